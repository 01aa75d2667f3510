/*
 * Shows a read-only preview of GST entries from two DataTables, a current one and a previous one,
 * each split into three grids: output rows, allowed input rows and disallowed input rows. The
 * constructor stores both tables and hides the Previous tab. On Load each table is filtered into
 * DataViews by TaxType and Disallow, and the Gst column is summed into a text box per grid. A net
 * total is then worked out as output minus allowed input, plus the previous table's output minus
 * input when the previous grids hold any rows. Double-clicking a document cell opens that document
 * through cUtility.openFormBase. RefreshPreview reruns the whole load sequence after the tables
 * have been replaced.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;

#endregion

namespace JALRABEX.WinApp.frmRpt
{
    /// <summary>
    /// Preview form. Both tables must carry the columns TaxType, Disallow, Type, PDate, Date, Docu,
    /// Tax, Amt, Gst and Total, because the row filters, the Compute sums and the grid bindings all
    /// refer to them by name.
    /// </summary>
    public class frmRptGST_Preview : ccForm
    {
        #region Constructors and Destructors

        /// <summary>
        /// Stores both tables but does not bind them yet; binding and totals happen in
        /// frmRptGST_Preview_Load.
        /// </summary>
        public frmRptGST_Preview(DataTable aCurrentTable, DataTable aPreviousTable)
        {
            InitializeComponent();
            mCurrentPreviewTable = aCurrentTable;
            mPreviousPreviewTable = aPreviousTable;
            // InitializeComponent adds both pages to tabGst, so the Previous page is taken out
            // here and is added back on Load only when the previous table has rows.
            tabGst.TabPages.Remove(pgPrevious);
            // Seeds the output box with a formatted zero until Load replaces it with the real sum.
            txtOutput.Text = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, 0M);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read only in the Load handler, for IsTrial, and only when the previous table has rows,
        /// so it must be set before the form loads in that case.
        /// </summary>
        public GSTInformation GSTInfo
        {
            get { return mGSTInfo; }
            set { mGSTInfo = value; }
        }

        /// <summary>
        /// Assigning a new table does not rebind the grids; call RefreshPreview afterwards.
        /// </summary>
        public DataTable CurrentPreviewTable
        {
            get { return mCurrentPreviewTable; }
            set { mCurrentPreviewTable = value; }
        }

        /// <summary>
        /// Same as CurrentPreviewTable: the Previous tab shows the new table only after
        /// RefreshPreview or Load.
        /// </summary>
        public DataTable PreviousPreviewTable
        {
            get { return mPreviousPreviewTable; }
            set { mPreviousPreviewTable = value; }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Number format for every amount column and every total box, taken once from the company
        /// GST currency when the form is created.
        /// </summary>
        private readonly string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
        private System.ComponentModel.IContainer components = null;
        private GSTInformation mGSTInfo;
        private DataTable mCurrentPreviewTable;
        private DataTable mPreviousPreviewTable;

        private JALRABEX.Utility.ccTabControl tabGst;
        private System.Windows.Forms.TabPage pgCurrent;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtDisallowed;
        private JALRABEX.Utility.ccDataGridView grdDisallowed;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedPDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisallowedTotal;
        private JALRABEX.Utility.ccTextBox txtInput;
        private JALRABEX.Utility.ccDataGridView grdInput;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputPDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputTotal;
        private JALRABEX.Utility.ccTextBox txtOutput;
        private JALRABEX.Utility.ccDataGridView grdOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputPDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage pgPrevious;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtDisallowed2;
        private JALRABEX.Utility.ccDataGridView grdDisallowed2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2PDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disallowed2Total;
        private JALRABEX.Utility.ccTextBox txtInput2;
        private JALRABEX.Utility.ccDataGridView grdInput2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2PDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input2Total;
        private JALRABEX.Utility.ccTextBox txtOutput2;
        private JALRABEX.Utility.ccDataGridView grdOutput2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2PDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Docu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output2Total;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnCancel;

        #endregion
        #region Methods

        /// <summary>
        /// Closes the form. The button also has DialogResult Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Binds all six grids, fills their totals, decides whether the Previous tab is shown and
        /// writes the net total. It is also reached again through RefreshPreview.
        /// </summary>
        private void frmRptGST_Preview_Load(object sender, EventArgs e)
        {
            // The three populate calls must run before the next line, because detdamt is parsed
            // back from the text boxes they fill.
            populateGrdOutput(mCurrentPreviewTable);
            populateGrdInput(mCurrentPreviewTable);
            populateGrdDisallowed(mCurrentPreviewTable);
            // Net equals output GST minus allowed input GST; the disallowed total is shown but
            // never subtracted. Example: output 100.00 and input 30.00 give 70.00.
            decimal detdamt = JALRABEXConvert.ToDecimal(txtOutput.Text) - JALRABEXConvert.ToDecimal(txtInput.Text);

            // The page is added only when a single page is present, so a second pass through
            // RefreshPreview does not add pgPrevious twice.
            if (tabGst.TabPages.Count == 1) tabGst.TabPages.Add(pgPrevious);
            // The previous grids are bound before the row check below, which counts the rows they
            // end up with.
            populateGrdOutput2(mPreviousPreviewTable);
            populateGrdInput2(mPreviousPreviewTable);
            populateGrdDisallowed2(mPreviousPreviewTable);
            // A non-zero sum means the previous table produced at least one row in any of the
            // three filtered views.
            if (grdOutput2.RowCount + grdInput2.RowCount + grdDisallowed2.RowCount != 0)
            {
                // The warning appears only when GSTInfo reports a trial run; the previous figures
                // are added to the net total either way.
                if (mGSTInfo.IsTrial) JALRABEXMessageBox.Show("Previous uncommited transaction found");
                // Carrying on the example: previous output 20.00 and previous input 5.00 turn
                // 70.00 into 85.00.
                detdamt = detdamt + JALRABEXConvert.ToDecimal(txtOutput2.Text);
                detdamt = detdamt - JALRABEXConvert.ToDecimal(txtInput2.Text);
            }
            else
            {
                // No previous rows, so the tab is hidden again and the net is the current figure
                // alone.
                tabGst.TabPages.Remove(pgPrevious);
            }
            // The net is formatted with the same currency format as the per-grid totals.
            txtTotal.Text = detdamt.ToString(sFormat);
        }

        /// <summary>
        /// Binds the current output grid to rows with TaxType 'O' and writes their GST sum to
        /// txtOutput.
        /// </summary>
        private void populateGrdOutput(DataTable dt)
        {
            // The filter string is repeated in Compute below, so the grid and its total always
            // cover the same rows; change both together.
            var dv = new DataView(dt) {RowFilter = "TaxType = 'O'"};
            grdOutput.Columns["OutputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput.Columns["OutputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput.Columns["OutputAmt"].DefaultCellStyle.Format = sFormat;
            grdOutput.Columns["OutputGst"].DefaultCellStyle.Format = sFormat;
            grdOutput.Columns["OutputTotal"].DefaultCellStyle.Format = sFormat;
            // With auto generation off, only the designer columns show, and each one is linked to
            // a table column by the DataPropertyName lines that follow.
            grdOutput.AutoGenerateColumns = false;
            grdOutput.DataSource = dv;
            grdOutput.Columns["OutputType"].DataPropertyName = "Type";
            grdOutput.Columns["OutputPDate"].DataPropertyName = "PDate";
            grdOutput.Columns["OutputDate"].DataPropertyName = "Date";
            grdOutput.Columns["OutputDocu"].DataPropertyName = "Docu";
            grdOutput.Columns["OutputTax"].DataPropertyName = "Tax";
            grdOutput.Columns["OutputAmt"].DataPropertyName = "Amt";
            grdOutput.Columns["OutputGst"].DataPropertyName = "Gst";
            grdOutput.Columns["OutputTotal"].DataPropertyName = "Total";
            // Sums Gst over the table with the same filter as the view, without reading the grid.
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O'"));
            txtOutput.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Binds the current input grid to input rows that are not disallowed and writes their GST
        /// sum to txtInput, which is the figure subtracted in the net total.
        /// </summary>
        private void populateGrdInput(DataTable dt)
        {
            // Disallow = 0 keeps disallowed input rows out of this grid; they go to grdDisallowed
            // instead.
            var dv = new DataView(dt) {RowFilter = "TaxType = 'I' AND Disallow = 0"};
            grdInput.Columns["InputPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput.Columns["InputDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput.Columns["InputAmt"].DefaultCellStyle.Format = sFormat;
            grdInput.Columns["InputGst"].DefaultCellStyle.Format = sFormat;
            grdInput.Columns["InputTotal"].DefaultCellStyle.Format = sFormat;
            grdInput.AutoGenerateColumns = false;
            grdInput.DataSource = dv;
            grdInput.Columns["InputType"].DataPropertyName = "Type";
            grdInput.Columns["InputPDate"].DataPropertyName = "PDate";
            grdInput.Columns["InputDate"].DataPropertyName = "Date";
            grdInput.Columns["InputDocu"].DataPropertyName = "Docu";
            grdInput.Columns["InputTax"].DataPropertyName = "Tax";
            grdInput.Columns["InputAmt"].DataPropertyName = "Amt";
            grdInput.Columns["InputGst"].DataPropertyName = "Gst";
            grdInput.Columns["InputTotal"].DataPropertyName = "Total";
            // The filter matches the view, so txtInput equals the sum of the Gst column shown in
            // grdInput.
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0"));
            txtInput.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Binds the disallowed input rows of the current table and writes their GST sum to
        /// txtDisallowed; this figure is not part of the net total.
        /// </summary>
        private void populateGrdDisallowed(DataTable dt)
        {
            // Together with the Disallow = 0 view, this splits the input rows whose Disallow is 0
            // or 1; rows with any other value appear in neither grid.
            var dv = new DataView(dt) {RowFilter = "TaxType = 'I' AND Disallow = 1"};
            grdDisallowed.Columns["DisallowedPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed.Columns["DisallowedDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed.Columns["DisallowedAmt"].DefaultCellStyle.Format = sFormat;
            grdDisallowed.Columns["DisallowedGst"].DefaultCellStyle.Format = sFormat;
            grdDisallowed.Columns["DisallowedTotal"].DefaultCellStyle.Format = sFormat;
            grdDisallowed.AutoGenerateColumns = false;
            grdDisallowed.DataSource = dv;
            grdDisallowed.Columns["DisallowedType"].DataPropertyName = "Type";
            grdDisallowed.Columns["DisallowedPDate"].DataPropertyName = "PDate";
            grdDisallowed.Columns["DisallowedDate"].DataPropertyName = "Date";
            grdDisallowed.Columns["DisallowedDocu"].DataPropertyName = "Docu";
            grdDisallowed.Columns["DisallowedTax"].DataPropertyName = "Tax";
            grdDisallowed.Columns["DisallowedAmt"].DataPropertyName = "Amt";
            grdDisallowed.Columns["DisallowedGst"].DataPropertyName = "Gst";
            grdDisallowed.Columns["DisallowedTotal"].DataPropertyName = "Total";
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1"));
            txtDisallowed.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Same as populateGrdOutput but for the previous table, writing to the grids and boxes
        /// whose names end in 2 on the Previous tab.
        /// </summary>
        private void populateGrdOutput2(DataTable dt)
        {
            var dv = new DataView(dt) {RowFilter = "TaxType = 'O'"};
            grdOutput2.Columns["Output2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput2.Columns["Output2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdOutput2.Columns["Output2Amt"].DefaultCellStyle.Format = sFormat;
            grdOutput2.Columns["Output2Gst"].DefaultCellStyle.Format = sFormat;
            grdOutput2.Columns["Output2Total"].DefaultCellStyle.Format = sFormat;
            grdOutput2.AutoGenerateColumns = false;
            grdOutput2.DataSource = dv;
            grdOutput2.Columns["Output2Type"].DataPropertyName = "Type";
            grdOutput2.Columns["Output2PDate"].DataPropertyName = "PDate";
            grdOutput2.Columns["Output2Date"].DataPropertyName = "Date";
            grdOutput2.Columns["Output2Docu"].DataPropertyName = "Docu";
            grdOutput2.Columns["Output2Tax"].DataPropertyName = "Tax";
            grdOutput2.Columns["Output2Amt"].DataPropertyName = "Amt";
            grdOutput2.Columns["Output2Gst"].DataPropertyName = "Gst";
            grdOutput2.Columns["Output2Total"].DataPropertyName = "Total";
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'O'"));
            txtOutput2.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Previous-table version of populateGrdInput; txtInput2 is subtracted from the net only
        /// when the previous grids have rows.
        /// </summary>
        private void populateGrdInput2(DataTable dt)
        {
            var dv = new DataView(dt) {RowFilter = "TaxType = 'I' AND Disallow = 0"};
            grdInput2.Columns["Input2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput2.Columns["Input2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdInput2.Columns["Input2Amt"].DefaultCellStyle.Format = sFormat;
            grdInput2.Columns["Input2Gst"].DefaultCellStyle.Format = sFormat;
            grdInput2.Columns["Input2Total"].DefaultCellStyle.Format = sFormat;
            grdInput2.AutoGenerateColumns = false;
            grdInput2.DataSource = dv;
            grdInput2.Columns["Input2Type"].DataPropertyName = "Type";
            grdInput2.Columns["Input2PDate"].DataPropertyName = "PDate";
            grdInput2.Columns["Input2Date"].DataPropertyName = "Date";
            grdInput2.Columns["Input2Docu"].DataPropertyName = "Docu";
            grdInput2.Columns["Input2Tax"].DataPropertyName = "Tax";
            grdInput2.Columns["Input2Amt"].DataPropertyName = "Amt";
            grdInput2.Columns["Input2Gst"].DataPropertyName = "Gst";
            grdInput2.Columns["Input2Total"].DataPropertyName = "Total";
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 0"));
            txtInput2.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Previous-table version of populateGrdDisallowed; its total is displayed only.
        /// </summary>
        private void populateGrdDisallowed2(DataTable dt)
        {
            var dv = new DataView(dt) {RowFilter = "TaxType = 'I' AND Disallow = 1"};
            grdDisallowed2.Columns["Disallowed2PDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed2.Columns["Disallowed2Date"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDisallowed2.Columns["Disallowed2Amt"].DefaultCellStyle.Format = sFormat;
            grdDisallowed2.Columns["Disallowed2Gst"].DefaultCellStyle.Format = sFormat;
            grdDisallowed2.Columns["Disallowed2Total"].DefaultCellStyle.Format = sFormat;
            grdDisallowed2.AutoGenerateColumns = false;
            grdDisallowed2.DataSource = dv;
            grdDisallowed2.Columns["Disallowed2Type"].DataPropertyName = "Type";
            grdDisallowed2.Columns["Disallowed2PDate"].DataPropertyName = "PDate";
            grdDisallowed2.Columns["Disallowed2Date"].DataPropertyName = "Date";
            grdDisallowed2.Columns["Disallowed2Docu"].DataPropertyName = "Docu";
            grdDisallowed2.Columns["Disallowed2Tax"].DataPropertyName = "Tax";
            grdDisallowed2.Columns["Disallowed2Amt"].DataPropertyName = "Amt";
            grdDisallowed2.Columns["Disallowed2Gst"].DataPropertyName = "Gst";
            grdDisallowed2.Columns["Disallowed2Total"].DataPropertyName = "Total";
            decimal totGst = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Gst)", "TaxType = 'I' AND Disallow = 1"));
            txtDisallowed2.Text = totGst.ToString(sFormat);
        }

        /// <summary>
        /// Reruns the load sequence so that callers can swap the tables through the properties and
        /// then redraw; the handler does not read its sender or event arguments.
        /// </summary>
        internal void RefreshPreview()
        {
            frmRptGST_Preview_Load(null, null);
        }

        /// <summary>
        /// Shared by all six grids. A double-click on a Document cell opens that document, using
        /// the hidden Type column of the same row as its kind.
        /// </summary>
        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row index means the column header was clicked, which has no document behind
            // it.
            if (e.RowIndex < 0) return;
            var grdSender = (DataGridView) sender;
            string columnName = grdSender.Columns[e.ColumnIndex].Name;
            string docuType;
            string docuID;
            // Each grid has its own column names, so the Document column name also tells which
            // grid fired the event and which Type column to read.
            switch (columnName)
            {
                case "OutputDocu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["OutputType"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["OutputDocu"].Value.ToString();
                    break;
                case "InputDocu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["InputType"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["InputDocu"].Value.ToString();
                    break;
                case "DisallowedDocu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["DisallowedType"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["DisallowedDocu"].Value.ToString();
                    break;
                case "Output2Docu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["Output2Type"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["Output2Docu"].Value.ToString();
                    break;
                case "Input2Docu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["Input2Type"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["Input2Docu"].Value.ToString();
                    break;
                case "Disallowed2Docu":
                    docuType = grdSender.Rows[e.RowIndex].Cells["Disallowed2Type"].Value.ToString();
                    docuID = grdSender.Rows[e.RowIndex].Cells["Disallowed2Docu"].Value.ToString();
                    break;
                // Any column other than a Document column does nothing.
                default:
                    return;
            }
            // Passes the type, the id and this form to the shared opener.
            cUtility.openFormBase(docuType, docuID, this);
        }

        /// <summary>
        /// Shows a hand cursor only over the Document columns, marking the cells that respond to a
        /// double-click.
        /// </summary>
        private void grd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var grdSender = (DataGridView) sender;
            string columnName = grdSender.Columns[e.ColumnIndex].Name;

            if (columnName == "OutputDocu" || columnName == "InputDocu" || columnName == "DisallowedDocu" ||
                columnName == "Output2Docu" || columnName == "Input2Docu" || columnName == "Disallowed2Docu")
                grdSender.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor on leaving any cell, so the hand never stays after the
        /// pointer leaves a Document column.
        /// </summary>
        private void grd_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView) sender).Cursor = Cursors.Default;
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the DataTables come from the caller
            // and are not disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both tab pages go into tabGst, every grid is read-only with its Type
        /// column hidden, all six grids share the three cell handlers, and the Load handler is
        /// wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGST_Preview));
            this.tabGst = new JALRABEX.Utility.ccTabControl();
            this.pgCurrent = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDisallowed = new JALRABEX.Utility.ccTextBox();
            this.grdDisallowed = new JALRABEX.Utility.ccDataGridView();
            this.DisallowedType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisallowedTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput = new JALRABEX.Utility.ccTextBox();
            this.grdInput = new JALRABEX.Utility.ccDataGridView();
            this.InputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput = new JALRABEX.Utility.ccTextBox();
            this.grdOutput = new JALRABEX.Utility.ccDataGridView();
            this.OutputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputPDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pgPrevious = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDisallowed2 = new JALRABEX.Utility.ccTextBox();
            this.grdDisallowed2 = new JALRABEX.Utility.ccDataGridView();
            this.Disallowed2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disallowed2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInput2 = new JALRABEX.Utility.ccTextBox();
            this.grdInput2 = new JALRABEX.Utility.ccDataGridView();
            this.Input2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtOutput2 = new JALRABEX.Utility.ccTextBox();
            this.grdOutput2 = new JALRABEX.Utility.ccDataGridView();
            this.Output2Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2PDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Docu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output2Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabGst.SuspendLayout();
            this.pgCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).BeginInit();
            this.pgPrevious.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGst
            // 
            this.tabGst.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabGst.Controls.Add(this.pgCurrent);
            this.tabGst.Controls.Add(this.pgPrevious);
            this.tabGst.Location = new System.Drawing.Point(5, 5);
            this.tabGst.Name = "tabGst";
            this.tabGst.SelectedIndex = 0;
            this.tabGst.Size = new System.Drawing.Size(970, 480);
            this.tabGst.TabIndex = 1032;
            // 
            // pgCurrent
            // 
            this.pgCurrent.Controls.Add(this.label1);
            this.pgCurrent.Controls.Add(this.txtDisallowed);
            this.pgCurrent.Controls.Add(this.grdDisallowed);
            this.pgCurrent.Controls.Add(this.txtInput);
            this.pgCurrent.Controls.Add(this.grdInput);
            this.pgCurrent.Controls.Add(this.txtOutput);
            this.pgCurrent.Controls.Add(this.grdOutput);
            this.pgCurrent.Controls.Add(this.label3);
            this.pgCurrent.Controls.Add(this.label2);
            this.pgCurrent.Location = new System.Drawing.Point(4, 4);
            this.pgCurrent.Name = "pgCurrent";
            this.pgCurrent.Padding = new System.Windows.Forms.Padding(3);
            this.pgCurrent.Size = new System.Drawing.Size(962, 454);
            this.pgCurrent.TabIndex = 0;
            this.pgCurrent.Text = "Current";
            this.pgCurrent.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 1012;
            this.label1.Text = "GST Output";
            // 
            // txtDisallowed
            // 
            this.txtDisallowed.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisallowed.Location = new System.Drawing.Point(766, 424);
            this.txtDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisallowed.Name = "txtDisallowed";
            this.txtDisallowed.ReadOnly = true;
            this.txtDisallowed.Size = new System.Drawing.Size(187, 23);
            this.txtDisallowed.TabIndex = 9;
            this.txtDisallowed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisallowed.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdDisallowed
            // 
            this.grdDisallowed.AllowUserToAddRows = false;
            this.grdDisallowed.AllowUserToDeleteRows = false;
            this.grdDisallowed.AllowUserToResizeColumns = false;
            this.grdDisallowed.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDisallowed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisallowedType,
            this.DisallowedPDate,
            this.DisallowedDate,
            this.DisallowedDocu,
            this.DisallowedTax,
            this.DisallowedAmt,
            this.DisallowedGst,
            this.DisallowedTotal});
            this.grdDisallowed.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdDisallowed.Location = new System.Drawing.Point(3, 324);
            this.grdDisallowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDisallowed.Name = "grdDisallowed";
            this.grdDisallowed.ReadOnly = true;
            this.grdDisallowed.RowHeadersVisible = false;
            this.grdDisallowed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDisallowed.Size = new System.Drawing.Size(950, 100);
            this.grdDisallowed.TabIndex = 8;
            this.grdDisallowed.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdDisallowed.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdDisallowed.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // DisallowedType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedType.DefaultCellStyle = dataGridViewCellStyle1;
            this.DisallowedType.HeaderText = "Type";
            this.DisallowedType.Name = "DisallowedType";
            this.DisallowedType.ReadOnly = true;
            this.DisallowedType.Visible = false;
            // 
            // DisallowedPDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DisallowedPDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.DisallowedPDate.HeaderText = "Post Date";
            this.DisallowedPDate.Name = "DisallowedPDate";
            this.DisallowedPDate.ReadOnly = true;
            // 
            // DisallowedDate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DisallowedDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.DisallowedDate.HeaderText = "Date";
            this.DisallowedDate.Name = "DisallowedDate";
            this.DisallowedDate.ReadOnly = true;
            // 
            // DisallowedDocu
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedDocu.DefaultCellStyle = dataGridViewCellStyle4;
            this.DisallowedDocu.HeaderText = "Document";
            this.DisallowedDocu.Name = "DisallowedDocu";
            this.DisallowedDocu.ReadOnly = true;
            // 
            // DisallowedTax
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DisallowedTax.DefaultCellStyle = dataGridViewCellStyle5;
            this.DisallowedTax.HeaderText = "Tax";
            this.DisallowedTax.Name = "DisallowedTax";
            this.DisallowedTax.ReadOnly = true;
            // 
            // DisallowedAmt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DisallowedAmt.HeaderText = "Amount";
            this.DisallowedAmt.Name = "DisallowedAmt";
            this.DisallowedAmt.ReadOnly = true;
            // 
            // DisallowedGst
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedGst.DefaultCellStyle = dataGridViewCellStyle7;
            this.DisallowedGst.HeaderText = "GST";
            this.DisallowedGst.Name = "DisallowedGst";
            this.DisallowedGst.ReadOnly = true;
            // 
            // DisallowedTotal
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DisallowedTotal.DefaultCellStyle = dataGridViewCellStyle8;
            this.DisallowedTotal.HeaderText = "Total";
            this.DisallowedTotal.Name = "DisallowedTotal";
            this.DisallowedTotal.ReadOnly = true;
            // 
            // txtInput
            // 
            this.txtInput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new System.Drawing.Point(763, 297);
            this.txtInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInput.Name = "txtInput";
            this.txtInput.ReadOnly = true;
            this.txtInput.Size = new System.Drawing.Size(187, 23);
            this.txtInput.TabIndex = 7;
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdInput
            // 
            this.grdInput.AllowUserToAddRows = false;
            this.grdInput.AllowUserToDeleteRows = false;
            this.grdInput.AllowUserToResizeColumns = false;
            this.grdInput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputType,
            this.InputPDate,
            this.InputDate,
            this.InputDocu,
            this.InputTax,
            this.InputAmt,
            this.InputGst,
            this.InputTotal});
            this.grdInput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdInput.Location = new System.Drawing.Point(3, 172);
            this.grdInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInput.Name = "grdInput";
            this.grdInput.ReadOnly = true;
            this.grdInput.RowHeadersVisible = false;
            this.grdInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdInput.Size = new System.Drawing.Size(947, 125);
            this.grdInput.TabIndex = 6;
            this.grdInput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdInput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdInput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // InputType
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputType.DefaultCellStyle = dataGridViewCellStyle9;
            this.InputType.HeaderText = "Type";
            this.InputType.Name = "InputType";
            this.InputType.ReadOnly = true;
            this.InputType.Visible = false;
            // 
            // InputPDate
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.InputPDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.InputPDate.HeaderText = "Post Date";
            this.InputPDate.Name = "InputPDate";
            this.InputPDate.ReadOnly = true;
            // 
            // InputDate
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.InputDate.DefaultCellStyle = dataGridViewCellStyle11;
            this.InputDate.HeaderText = "Date";
            this.InputDate.Name = "InputDate";
            this.InputDate.ReadOnly = true;
            // 
            // InputDocu
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputDocu.DefaultCellStyle = dataGridViewCellStyle12;
            this.InputDocu.HeaderText = "Document";
            this.InputDocu.Name = "InputDocu";
            this.InputDocu.ReadOnly = true;
            // 
            // InputTax
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.InputTax.DefaultCellStyle = dataGridViewCellStyle13;
            this.InputTax.HeaderText = "Tax";
            this.InputTax.Name = "InputTax";
            this.InputTax.ReadOnly = true;
            // 
            // InputAmt
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputAmt.DefaultCellStyle = dataGridViewCellStyle14;
            this.InputAmt.HeaderText = "Amount";
            this.InputAmt.Name = "InputAmt";
            this.InputAmt.ReadOnly = true;
            // 
            // InputGst
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputGst.DefaultCellStyle = dataGridViewCellStyle15;
            this.InputGst.HeaderText = "GST";
            this.InputGst.Name = "InputGst";
            this.InputGst.ReadOnly = true;
            // 
            // InputTotal
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.InputTotal.DefaultCellStyle = dataGridViewCellStyle16;
            this.InputTotal.HeaderText = "Total";
            this.InputTotal.Name = "InputTotal";
            this.InputTotal.ReadOnly = true;
            // 
            // txtOutput
            // 
            this.txtOutput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput.Location = new System.Drawing.Point(763, 145);
            this.txtOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.Size = new System.Drawing.Size(187, 23);
            this.txtOutput.TabIndex = 5;
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdOutput
            // 
            this.grdOutput.AllowUserToAddRows = false;
            this.grdOutput.AllowUserToDeleteRows = false;
            this.grdOutput.AllowUserToResizeColumns = false;
            this.grdOutput.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutputType,
            this.OutputPDate,
            this.OutputDate,
            this.OutputDocu,
            this.OutputTax,
            this.OutputAmt,
            this.OutputGst,
            this.OutputTotal});
            this.grdOutput.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdOutput.Location = new System.Drawing.Point(3, 20);
            this.grdOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutput.Name = "grdOutput";
            this.grdOutput.ReadOnly = true;
            this.grdOutput.RowHeadersVisible = false;
            this.grdOutput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutput.Size = new System.Drawing.Size(947, 125);
            this.grdOutput.TabIndex = 4;
            this.grdOutput.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdOutput.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdOutput.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // OutputType
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputType.DefaultCellStyle = dataGridViewCellStyle17;
            this.OutputType.HeaderText = "Type";
            this.OutputType.Name = "OutputType";
            this.OutputType.ReadOnly = true;
            this.OutputType.Visible = false;
            // 
            // OutputPDate
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutputPDate.DefaultCellStyle = dataGridViewCellStyle18;
            this.OutputPDate.HeaderText = "Post Date";
            this.OutputPDate.Name = "OutputPDate";
            this.OutputPDate.ReadOnly = true;
            // 
            // OutputDate
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutputDate.DefaultCellStyle = dataGridViewCellStyle19;
            this.OutputDate.HeaderText = "Date";
            this.OutputDate.Name = "OutputDate";
            this.OutputDate.ReadOnly = true;
            // 
            // OutputDocu
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputDocu.DefaultCellStyle = dataGridViewCellStyle20;
            this.OutputDocu.HeaderText = "Document";
            this.OutputDocu.Name = "OutputDocu";
            this.OutputDocu.ReadOnly = true;
            // 
            // OutputTax
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutputTax.DefaultCellStyle = dataGridViewCellStyle21;
            this.OutputTax.HeaderText = "Tax";
            this.OutputTax.Name = "OutputTax";
            this.OutputTax.ReadOnly = true;
            // 
            // OutputAmt
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputAmt.DefaultCellStyle = dataGridViewCellStyle22;
            this.OutputAmt.HeaderText = "Amount";
            this.OutputAmt.Name = "OutputAmt";
            this.OutputAmt.ReadOnly = true;
            // 
            // OutputGst
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputGst.DefaultCellStyle = dataGridViewCellStyle23;
            this.OutputGst.HeaderText = "GST";
            this.OutputGst.Name = "OutputGst";
            this.OutputGst.ReadOnly = true;
            // 
            // OutputTotal
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutputTotal.DefaultCellStyle = dataGridViewCellStyle24;
            this.OutputTotal.HeaderText = "Total";
            this.OutputTotal.Name = "OutputTotal";
            this.OutputTotal.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 304);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 1010;
            this.label3.Text = "GST Input (Disallowed)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 1011;
            this.label2.Text = "GST Input";
            // 
            // pgPrevious
            // 
            this.pgPrevious.Controls.Add(this.label4);
            this.pgPrevious.Controls.Add(this.txtDisallowed2);
            this.pgPrevious.Controls.Add(this.grdDisallowed2);
            this.pgPrevious.Controls.Add(this.txtInput2);
            this.pgPrevious.Controls.Add(this.grdInput2);
            this.pgPrevious.Controls.Add(this.txtOutput2);
            this.pgPrevious.Controls.Add(this.grdOutput2);
            this.pgPrevious.Controls.Add(this.label5);
            this.pgPrevious.Controls.Add(this.label6);
            this.pgPrevious.Location = new System.Drawing.Point(4, 4);
            this.pgPrevious.Name = "pgPrevious";
            this.pgPrevious.Padding = new System.Windows.Forms.Padding(3);
            this.pgPrevious.Size = new System.Drawing.Size(962, 454);
            this.pgPrevious.TabIndex = 1;
            this.pgPrevious.Text = "Previous";
            this.pgPrevious.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 16);
            this.label4.TabIndex = 1021;
            this.label4.Text = "GST Output";
            // 
            // txtDisallowed2
            // 
            this.txtDisallowed2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisallowed2.Location = new System.Drawing.Point(766, 424);
            this.txtDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisallowed2.Name = "txtDisallowed2";
            this.txtDisallowed2.ReadOnly = true;
            this.txtDisallowed2.Size = new System.Drawing.Size(187, 23);
            this.txtDisallowed2.TabIndex = 1018;
            this.txtDisallowed2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisallowed2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdDisallowed2
            // 
            this.grdDisallowed2.AllowUserToAddRows = false;
            this.grdDisallowed2.AllowUserToDeleteRows = false;
            this.grdDisallowed2.AllowUserToResizeColumns = false;
            this.grdDisallowed2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDisallowed2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Disallowed2Type,
            this.Disallowed2PDate,
            this.Disallowed2Date,
            this.Disallowed2Docu,
            this.Disallowed2Tax,
            this.Disallowed2Amt,
            this.Disallowed2Gst,
            this.Disallowed2Total});
            this.grdDisallowed2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdDisallowed2.Location = new System.Drawing.Point(3, 324);
            this.grdDisallowed2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDisallowed2.Name = "grdDisallowed2";
            this.grdDisallowed2.ReadOnly = true;
            this.grdDisallowed2.RowHeadersVisible = false;
            this.grdDisallowed2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDisallowed2.Size = new System.Drawing.Size(950, 100);
            this.grdDisallowed2.TabIndex = 1017;
            this.grdDisallowed2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdDisallowed2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdDisallowed2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Disallowed2Type
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Type.DefaultCellStyle = dataGridViewCellStyle25;
            this.Disallowed2Type.HeaderText = "Type";
            this.Disallowed2Type.Name = "Disallowed2Type";
            this.Disallowed2Type.ReadOnly = true;
            this.Disallowed2Type.Visible = false;
            // 
            // Disallowed2PDate
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Disallowed2PDate.DefaultCellStyle = dataGridViewCellStyle26;
            this.Disallowed2PDate.HeaderText = "Post Date";
            this.Disallowed2PDate.Name = "Disallowed2PDate";
            this.Disallowed2PDate.ReadOnly = true;
            // 
            // Disallowed2Date
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Disallowed2Date.DefaultCellStyle = dataGridViewCellStyle27;
            this.Disallowed2Date.HeaderText = "Date";
            this.Disallowed2Date.Name = "Disallowed2Date";
            this.Disallowed2Date.ReadOnly = true;
            // 
            // Disallowed2Docu
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Docu.DefaultCellStyle = dataGridViewCellStyle28;
            this.Disallowed2Docu.HeaderText = "Document";
            this.Disallowed2Docu.Name = "Disallowed2Docu";
            this.Disallowed2Docu.ReadOnly = true;
            // 
            // Disallowed2Tax
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Disallowed2Tax.DefaultCellStyle = dataGridViewCellStyle29;
            this.Disallowed2Tax.HeaderText = "Tax";
            this.Disallowed2Tax.Name = "Disallowed2Tax";
            this.Disallowed2Tax.ReadOnly = true;
            // 
            // Disallowed2Amt
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Amt.DefaultCellStyle = dataGridViewCellStyle30;
            this.Disallowed2Amt.HeaderText = "Amount";
            this.Disallowed2Amt.Name = "Disallowed2Amt";
            this.Disallowed2Amt.ReadOnly = true;
            // 
            // Disallowed2Gst
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Gst.DefaultCellStyle = dataGridViewCellStyle31;
            this.Disallowed2Gst.HeaderText = "GST";
            this.Disallowed2Gst.Name = "Disallowed2Gst";
            this.Disallowed2Gst.ReadOnly = true;
            // 
            // Disallowed2Total
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Disallowed2Total.DefaultCellStyle = dataGridViewCellStyle32;
            this.Disallowed2Total.HeaderText = "Total";
            this.Disallowed2Total.Name = "Disallowed2Total";
            this.Disallowed2Total.ReadOnly = true;
            // 
            // txtInput2
            // 
            this.txtInput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput2.Location = new System.Drawing.Point(763, 297);
            this.txtInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInput2.Name = "txtInput2";
            this.txtInput2.ReadOnly = true;
            this.txtInput2.Size = new System.Drawing.Size(187, 23);
            this.txtInput2.TabIndex = 1016;
            this.txtInput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdInput2
            // 
            this.grdInput2.AllowUserToAddRows = false;
            this.grdInput2.AllowUserToDeleteRows = false;
            this.grdInput2.AllowUserToResizeColumns = false;
            this.grdInput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdInput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Input2Type,
            this.Input2PDate,
            this.Input2Date,
            this.Input2Docu,
            this.Input2Tax,
            this.Input2Amt,
            this.Input2Gst,
            this.Input2Total});
            this.grdInput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdInput2.Location = new System.Drawing.Point(3, 172);
            this.grdInput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdInput2.Name = "grdInput2";
            this.grdInput2.ReadOnly = true;
            this.grdInput2.RowHeadersVisible = false;
            this.grdInput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdInput2.Size = new System.Drawing.Size(947, 125);
            this.grdInput2.TabIndex = 1015;
            this.grdInput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdInput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdInput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Input2Type
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Type.DefaultCellStyle = dataGridViewCellStyle33;
            this.Input2Type.HeaderText = "Type";
            this.Input2Type.Name = "Input2Type";
            this.Input2Type.ReadOnly = true;
            this.Input2Type.Visible = false;
            // 
            // Input2PDate
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Input2PDate.DefaultCellStyle = dataGridViewCellStyle34;
            this.Input2PDate.HeaderText = "Post Date";
            this.Input2PDate.Name = "Input2PDate";
            this.Input2PDate.ReadOnly = true;
            // 
            // Input2Date
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Input2Date.DefaultCellStyle = dataGridViewCellStyle35;
            this.Input2Date.HeaderText = "Date";
            this.Input2Date.Name = "Input2Date";
            this.Input2Date.ReadOnly = true;
            // 
            // Input2Docu
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Docu.DefaultCellStyle = dataGridViewCellStyle36;
            this.Input2Docu.HeaderText = "Document";
            this.Input2Docu.Name = "Input2Docu";
            this.Input2Docu.ReadOnly = true;
            // 
            // Input2Tax
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Input2Tax.DefaultCellStyle = dataGridViewCellStyle37;
            this.Input2Tax.HeaderText = "Tax";
            this.Input2Tax.Name = "Input2Tax";
            this.Input2Tax.ReadOnly = true;
            // 
            // Input2Amt
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Amt.DefaultCellStyle = dataGridViewCellStyle38;
            this.Input2Amt.HeaderText = "Amount";
            this.Input2Amt.Name = "Input2Amt";
            this.Input2Amt.ReadOnly = true;
            // 
            // Input2Gst
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Gst.DefaultCellStyle = dataGridViewCellStyle39;
            this.Input2Gst.HeaderText = "GST";
            this.Input2Gst.Name = "Input2Gst";
            this.Input2Gst.ReadOnly = true;
            // 
            // Input2Total
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Input2Total.DefaultCellStyle = dataGridViewCellStyle40;
            this.Input2Total.HeaderText = "Total";
            this.Input2Total.Name = "Input2Total";
            this.Input2Total.ReadOnly = true;
            // 
            // txtOutput2
            // 
            this.txtOutput2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutput2.Location = new System.Drawing.Point(763, 145);
            this.txtOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOutput2.Name = "txtOutput2";
            this.txtOutput2.ReadOnly = true;
            this.txtOutput2.Size = new System.Drawing.Size(187, 23);
            this.txtOutput2.TabIndex = 1014;
            this.txtOutput2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // grdOutput2
            // 
            this.grdOutput2.AllowUserToAddRows = false;
            this.grdOutput2.AllowUserToDeleteRows = false;
            this.grdOutput2.AllowUserToResizeColumns = false;
            this.grdOutput2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutput2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Output2Type,
            this.Output2PDate,
            this.Output2Date,
            this.Output2Docu,
            this.Output2Tax,
            this.Output2Amt,
            this.Output2Gst,
            this.Output2Total});
            this.grdOutput2.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdOutput2.Location = new System.Drawing.Point(3, 20);
            this.grdOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutput2.Name = "grdOutput2";
            this.grdOutput2.ReadOnly = true;
            this.grdOutput2.RowHeadersVisible = false;
            this.grdOutput2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutput2.Size = new System.Drawing.Size(947, 125);
            this.grdOutput2.TabIndex = 1013;
            this.grdOutput2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
            this.grdOutput2.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseEnter);
            this.grdOutput2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellMouseLeave);
            // 
            // Output2Type
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Type.DefaultCellStyle = dataGridViewCellStyle41;
            this.Output2Type.HeaderText = "Type";
            this.Output2Type.Name = "Output2Type";
            this.Output2Type.ReadOnly = true;
            this.Output2Type.Visible = false;
            // 
            // Output2PDate
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Output2PDate.DefaultCellStyle = dataGridViewCellStyle42;
            this.Output2PDate.HeaderText = "Post Date";
            this.Output2PDate.Name = "Output2PDate";
            this.Output2PDate.ReadOnly = true;
            // 
            // Output2Date
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Output2Date.DefaultCellStyle = dataGridViewCellStyle43;
            this.Output2Date.HeaderText = "Date";
            this.Output2Date.Name = "Output2Date";
            this.Output2Date.ReadOnly = true;
            // 
            // Output2Docu
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Docu.DefaultCellStyle = dataGridViewCellStyle44;
            this.Output2Docu.HeaderText = "Document";
            this.Output2Docu.Name = "Output2Docu";
            this.Output2Docu.ReadOnly = true;
            // 
            // Output2Tax
            // 
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Output2Tax.DefaultCellStyle = dataGridViewCellStyle45;
            this.Output2Tax.HeaderText = "Tax";
            this.Output2Tax.Name = "Output2Tax";
            this.Output2Tax.ReadOnly = true;
            // 
            // Output2Amt
            // 
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Amt.DefaultCellStyle = dataGridViewCellStyle46;
            this.Output2Amt.HeaderText = "Amount";
            this.Output2Amt.Name = "Output2Amt";
            this.Output2Amt.ReadOnly = true;
            // 
            // Output2Gst
            // 
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Gst.DefaultCellStyle = dataGridViewCellStyle47;
            this.Output2Gst.HeaderText = "GST";
            this.Output2Gst.Name = "Output2Gst";
            this.Output2Gst.ReadOnly = true;
            // 
            // Output2Total
            // 
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Output2Total.DefaultCellStyle = dataGridViewCellStyle48;
            this.Output2Total.HeaderText = "Total";
            this.Output2Total.Name = "Output2Total";
            this.Output2Total.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 16);
            this.label5.TabIndex = 1019;
            this.label5.Text = "GST Input (Disallowed)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 16);
            this.label6.TabIndex = 1020;
            this.label6.Text = "GST Input";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(720, 486);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(258, 23);
            this.txtTotal.TabIndex = 1031;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(677, 489);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 16);
            this.label14.TabIndex = 1033;
            this.label14.Text = "Total";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(898, 517);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 1038;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmRptGST_Preview
            // 
            this.ClientSize = new System.Drawing.Size(984, 602);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tabGst);
            this.Controls.Add(this.txtTotal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptGST_Preview";
            this.Load += new System.EventHandler(this.frmRptGST_Preview_Load);
            this.tabGst.ResumeLayout(false);
            this.pgCurrent.ResumeLayout(false);
            this.pgCurrent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput)).EndInit();
            this.pgPrevious.ResumeLayout(false);
            this.pgPrevious.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisallowed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutput2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
