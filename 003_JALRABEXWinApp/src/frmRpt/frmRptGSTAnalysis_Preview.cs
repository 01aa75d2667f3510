/*
 * Shows a GST analysis preview with two grids. The left grid lists GL posting details from the
 * first table of a supplied DataSet. The right grid summarises them from a supplied DataTable, and
 * both colour their rows by status. The constructor sets formats and headers from the company and
 * GST currencies, and drops the exchange-rate and converted-amount columns when those currencies
 * are the same. The Load handler binds both grids and colours them; RefreshPreview runs it again.
 * Double-clicking a document number opens that document through cUtility.openFormBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;


using System.Drawing;
using System.Drawing.Imaging;
using JALRABEX.WinApp.Library;





namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptGSTAnalysis_Preview : ccForm   
    {
        #region public property
        /// <summary>
        /// Source for the detail grid. Only Tables[0] is bound, and it must hold the columns named
        /// in the Load handler's DataPropertyName mappings.
        /// </summary>
        private DataSet mPreviewDataSet;
        public DataSet PreviewDataSet
        {
            set { mPreviewDataSet = value; }
            get { return mPreviewDataSet; }
        }

        /// <summary>
        /// Source for the summary grid. Its columns are generated automatically, but it must
        /// contain a ColName column and at least nine rows, because the Load handler relies on
        /// both.
        /// </summary>
        private DataTable mPreviewDataTable;
        public DataTable PreviewDataTable
        {
            set { mPreviewDataTable = value; }
            get { return mPreviewDataTable; }
        }
        #endregion
        #region variable
        /// <summary>
        /// Number format for amounts in the company currency (GL amounts).
        /// </summary>
        private string sFormat;
        /// <summary>
        /// Number format for amounts in the GST currency (F5 and converted amounts).
        /// </summary>
        private string sLFormat;
        #endregion
        #region "Form method & function"
        public frmRptGSTAnalysis_Preview(DataSet aPreviewDataSet, DataTable aPreviewDataTable)
        {
            InitializeComponent();

            // for Preview
            mPreviewDataSet = aPreviewDataSet;
            mPreviewDataTable = aPreviewDataTable;
            
            sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            sLFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true);
            
            //set gl table column
            grdAnalysis.Columns["DtlPDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            grdAnalysis.Columns["DtlF5Amt"].DefaultCellStyle.Format = sLFormat;
            grdAnalysis.Columns["DtlPostAmt"].DefaultCellStyle.Format = sFormat;
            grdAnalysis.Columns["DtlPostAmt"].HeaderText = "GL Amount (" + CurrentAccess.sCompanyCurrency + ")";
            grdAnalysis.Columns["DtlF5Amt"].HeaderText = "F5 Amount (" + CurrentAccess.sCompanyGstCurrency + ")";

            // With one currency there is nothing to convert, so both conversion columns are
            // removed. The Load handler checks the same condition before mapping them, because
            // indexing a removed column by name returns null and setting its DataPropertyName
            // would then throw.
            if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
            {
                ((DataGridView)grdAnalysis).Columns.Remove("DtlExch");
                ((DataGridView)grdAnalysis).Columns.Remove("DtlConvert");
            }
            else
            {

                grdAnalysis.Columns["DtlConvert"].HeaderText = "GL Amount (" + CurrentAccess.sCompanyGstCurrency + ")";
                
                grdAnalysis.Columns["DtlConvert"].DefaultCellStyle.Format = sLFormat;
                // Shows two to six decimals, so a rate of 1.3 appears as 1.30 and 1.234567 appears
                // in full.
                grdAnalysis.Columns["DtlExch"].DefaultCellStyle.Format = "0.00####";

                
            }
        }
        #endregion
        #region for Preview
        private void frmRptGSTAnalysis_Preview_Load(object sender, EventArgs e)
        {


            //set gl Data
            ((DataGridView)grdAnalysis).AutoGenerateColumns = false;
            // AutoGenerateColumns is switched off just before binding, so only the designer
            // columns appear. Each one is then tied to a table field by name.
            grdAnalysis.DataSource = mPreviewDataSet.Tables[0];
            grdAnalysis.Columns["DtlStatus"].DataPropertyName = "sStatus";
            grdAnalysis.Columns["DtlType"].DataPropertyName = "sDocuType";

            
            grdAnalysis.Columns["DtlPDate"].DataPropertyName = "dtGLPostDate";

            grdAnalysis.Columns["DtlDocument"].DataPropertyName = "sDocuNum";                       
            grdAnalysis.Columns["DtlAccount"].DataPropertyName = "schartCode";
            grdAnalysis.Columns["DtlTax"].DataPropertyName = "sTaxCode";
            grdAnalysis.Columns["DtlPostAmt"].DataPropertyName = "nPostAmt";
            grdAnalysis.Columns["DtlF5Amt"].DataPropertyName = "nF5Amt";

            if (CurrentAccess.sCompanyCurrency != CurrentAccess.sCompanyGstCurrency)
            {
                grdAnalysis.Columns["DtlExch"].DataPropertyName = "nExchangeRate";
                grdAnalysis.Columns["DtlConvert"].DataPropertyName = "nConvertAmt";
            }

            //set analysis table info grid
            ((DataGridView)grdInfo).AutoGenerateColumns = true;
            // Unlike the detail grid, this grid builds its columns from the table itself. ColName
            // therefore exists only if the table supplies it, and the next steps index it
            // directly.
            grdInfo.DataSource = mPreviewDataTable;


            //hide col
            grdInfo.Columns["ColName"].Visible = false;

            //colour according to type
            grdInfo.Rows[1].DefaultCellStyle.BackColor = Color.PaleGreen;
            grdInfo.Rows[3].DefaultCellStyle.BackColor = Color.PaleGoldenrod;
            grdInfo.Rows[5].DefaultCellStyle.BackColor = Color.LightSalmon;
            grdInfo.Rows[7].DefaultCellStyle.BackColor = Color.PaleVioletRed;
            grdInfo.Rows[8].DefaultCellStyle.BackColor = Color.PaleTurquoise;
            
            foreach (DataGridViewColumn dgvCol in grdInfo.Columns)
                dgvCol.SortMode = DataGridViewColumnSortMode.NotSortable;


            grdInfo.InitialiseGrid(Name);

            // Colours whole detail rows by status code with the same mapping as
            // grdAnalysis_CellFormatting. Prefixing "" turns a null cell into an empty string,
            // which matches no code and leaves the row uncoloured.
            foreach (DataGridViewRow dr in ((DataGridView)grdAnalysis).Rows)
            {
                string sStatus = "" + dr.Cells["DtlStatus"].Value;

                if (sStatus == "12")
                    dr.DefaultCellStyle.BackColor = Color.LightSalmon;
                else if (sStatus == "11")
                    dr.DefaultCellStyle.BackColor = Color.PaleGreen;
                else if (sStatus == "10")
                    dr.DefaultCellStyle.BackColor = Color.PaleGoldenrod;
                else if (sStatus == "00")
                    dr.DefaultCellStyle.BackColor = Color.PaleVioletRed;
                else if (sStatus == "01")
                    dr.DefaultCellStyle.BackColor = Color.PaleTurquoise;
            }


        }      

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region DataGridView

        #region grdAnalysis
        

        private void grdAnalysis_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell has row index -1 and has no document to open.
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "DtlDocument")
            {
                // The type cell is hidden but still bound, so it can supply the document type. A
                // null value in either cell would throw on ToString.
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["DtlType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["DtlDocument"].Value.ToString();
                
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }

        }


        /// <summary>
        /// Shows a hand cursor only over document cells, to mark them as openable by double-click.
        /// </summary>
        private void grdAnalysis_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0)
                return;
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "DtlDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Runs when the mouse leaves any cell, so the hand cursor never stays after the pointer
        /// moves on.
        /// </summary>
        private void grdAnalysis_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sets each cell's back colour as it is formatted, from its row's hidden status code. For
        /// example, status "11" gives PaleGreen, the colour of the first "OK" legend label. A code
        /// outside the five listed keeps the default colour.
        /// </summary>
        private void grdAnalysis_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdAnalysis.Rows.Count > 0
               && grdAnalysis.Columns.Contains("DtlStatus"))
            {
                if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value != null)
                {
                    if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "12")
                        e.CellStyle.BackColor = Color.LightSalmon;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "11")
                        e.CellStyle.BackColor = Color.PaleGreen;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "10")
                        e.CellStyle.BackColor = Color.PaleGoldenrod;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "00")
                        e.CellStyle.BackColor = Color.PaleVioletRed;
                    else if (grdAnalysis.Rows[e.RowIndex].Cells["DtlStatus"].Value.ToString() == "01")
                        e.CellStyle.BackColor = Color.PaleTurquoise;
            
                }
            }
        }
        #endregion
        #region grdInfo
        /// <summary>
        /// Colours summary cells by the hidden ColName key: nCol2, nCol4, nCol6, nCol8 and nCol9
        /// get the same colours as detail statuses 11, 10, 12, 00 and 01.
        /// </summary>
        private void grdInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdInfo.Rows.Count > 0
               && grdInfo.Columns.Contains("ColName"))
            {
                if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value != null)
                {
                    if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol2")
                        e.CellStyle.BackColor = Color.PaleGreen;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol4")
                        e.CellStyle.BackColor = Color.PaleGoldenrod;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol6")
                        e.CellStyle.BackColor = Color.LightSalmon;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol8")
                        e.CellStyle.BackColor = Color.PaleVioletRed;
                    else if (grdInfo.Rows[e.RowIndex].Cells["ColName"].Value.ToString() == "nCol9")
                        e.CellStyle.BackColor = Color.PaleTurquoise;

                }
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Passes nulls because the Load handler never reads sender or e. It rebinds to whatever
        /// mPreviewDataSet and mPreviewDataTable hold now, so assigning the properties first makes
        /// a refresh show new data.
        /// </summary>
        internal void RefreshPreview()
        {
            frmRptGSTAnalysis_Preview_Load(null,null);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        private ccDataGridView grdInfo;
        private ccDataGridView grdAnalysis;
        private DataGridViewTextBoxColumn DtlStatus;
        private DataGridViewTextBoxColumn DtlType;
        private DataGridViewTextBoxColumn DtlPDate;
        private DataGridViewTextBoxColumn DtlDocument;
        private DataGridViewTextBoxColumn DtlAccount;
        private DataGridViewTextBoxColumn DtlTax;
        private DataGridViewTextBoxColumn DtlPostAmt;
        private DataGridViewTextBoxColumn DtlExch;
        private DataGridViewTextBoxColumn DtlConvert;
        private DataGridViewTextBoxColumn DtlF5Amt;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnCancel;
        private Label label5;

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order in AddRange sets the display order. DtlStatus and DtlType are hidden, but
        /// they still carry the values used for colouring and for opening documents.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.grdInfo = new ccDataGridView();
            this.grdAnalysis = new ccDataGridView();
            this.DtlStatus = new DataGridViewTextBoxColumn();
            this.DtlType = new DataGridViewTextBoxColumn();
            this.DtlPDate = new DataGridViewTextBoxColumn();
            this.DtlDocument = new DataGridViewTextBoxColumn();
            this.DtlAccount = new DataGridViewTextBoxColumn();
            this.DtlTax = new DataGridViewTextBoxColumn();
            this.DtlPostAmt = new DataGridViewTextBoxColumn();
            this.DtlExch = new DataGridViewTextBoxColumn();
            this.DtlConvert = new DataGridViewTextBoxColumn();
            this.DtlF5Amt = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // grdInfo
            // 
            this.grdInfo.AllowUserToAddRows = false;
            this.grdInfo.AllowUserToDeleteRows = false;
            this.grdInfo.AllowUserToResizeColumns = false;
            this.grdInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdInfo.DataGridViewMode = default(ccDataGridView.DataGridViewModeEnum);
            this.grdInfo.Location = new Point(654, 29);
            this.grdInfo.Name = "grdInfo";
            this.grdInfo.ReadOnly = true;
            this.grdInfo.RowHeadersVisible = false;
            this.grdInfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdInfo.Size = new Size(330, 501);
            this.grdInfo.TabIndex = 1010;
            this.grdInfo.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grdInfo_CellFormatting);
            // 
            // grdAnalysis
            // 
            this.grdAnalysis.AllowUserToAddRows = false;
            this.grdAnalysis.AllowUserToDeleteRows = false;
            this.grdAnalysis.AllowUserToResizeColumns = false;
            this.grdAnalysis.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdAnalysis.Columns.AddRange(new DataGridViewColumn[] {
            this.DtlStatus,
            this.DtlType,
            this.DtlPDate,
            this.DtlDocument,
            this.DtlAccount,
            this.DtlTax,
            this.DtlPostAmt,
            this.DtlExch,
            this.DtlConvert,
            this.DtlF5Amt});
            this.grdAnalysis.DataGridViewMode = default(ccDataGridView.DataGridViewModeEnum);
            this.grdAnalysis.Location = new Point(0, 0);
            this.grdAnalysis.Name = "grdAnalysis";
            this.grdAnalysis.ReadOnly = true;
            this.grdAnalysis.RowHeadersVisible = false;
            this.grdAnalysis.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdAnalysis.Size = new Size(648, 618);
            this.grdAnalysis.TabIndex = 1009;
            this.grdAnalysis.CellDoubleClick += new DataGridViewCellEventHandler(this.grdAnalysis_CellDoubleClick);
            this.grdAnalysis.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grdAnalysis_CellFormatting);
            this.grdAnalysis.CellMouseEnter += new DataGridViewCellEventHandler(this.grdAnalysis_CellMouseEnter);
            this.grdAnalysis.CellMouseLeave += new DataGridViewCellEventHandler(this.grdAnalysis_CellMouseLeave);
            // 
            // DtlStatus
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DtlStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.DtlStatus.HeaderText = "Status";
            this.DtlStatus.Name = "DtlStatus";
            this.DtlStatus.ReadOnly = true;
            this.DtlStatus.Visible = false;
            // 
            // DtlType
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DtlType.DefaultCellStyle = dataGridViewCellStyle2;
            this.DtlType.HeaderText = "Type";
            this.DtlType.Name = "DtlType";
            this.DtlType.ReadOnly = true;
            this.DtlType.Visible = false;
            // 
            // DtlPDate
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DtlPDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.DtlPDate.HeaderText = "Post Date";
            this.DtlPDate.Name = "DtlPDate";
            this.DtlPDate.ReadOnly = true;
            // 
            // DtlDocument
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DtlDocument.DefaultCellStyle = dataGridViewCellStyle4;
            this.DtlDocument.HeaderText = "Document";
            this.DtlDocument.Name = "DtlDocument";
            this.DtlDocument.ReadOnly = true;
            // 
            // DtlAccount
            // 
            this.DtlAccount.HeaderText = "Account";
            this.DtlAccount.Name = "DtlAccount";
            this.DtlAccount.ReadOnly = true;
            // 
            // DtlTax
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DtlTax.DefaultCellStyle = dataGridViewCellStyle5;
            this.DtlTax.HeaderText = "Tax";
            this.DtlTax.Name = "DtlTax";
            this.DtlTax.ReadOnly = true;
            // 
            // DtlPostAmt
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopRight;
            this.DtlPostAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DtlPostAmt.HeaderText = "GL Amount";
            this.DtlPostAmt.Name = "DtlPostAmt";
            this.DtlPostAmt.ReadOnly = true;
            // 
            // DtlExch
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DtlExch.DefaultCellStyle = dataGridViewCellStyle7;
            this.DtlExch.HeaderText = "Exchange Rate";
            this.DtlExch.Name = "DtlExch";
            this.DtlExch.ReadOnly = true;
            // 
            // DtlConvert
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopRight;
            this.DtlConvert.DefaultCellStyle = dataGridViewCellStyle8;
            this.DtlConvert.HeaderText = "GL Amount";
            this.DtlConvert.Name = "DtlConvert";
            this.DtlConvert.ReadOnly = true;
            // 
            // DtlF5Amt
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopRight;
            this.DtlF5Amt.DefaultCellStyle = dataGridViewCellStyle9;
            this.DtlF5Amt.HeaderText = "F5 Amount";
            this.DtlF5Amt.Name = "DtlF5Amt";
            this.DtlF5Amt.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.BackColor = Color.PaleTurquoise;
            this.label4.Location = new Point(654, 596);
            this.label4.Name = "label4";
            this.label4.Size = new Size(244, 20);
            this.label4.TabIndex = 1014;
            this.label4.Text = "OK";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label4, "Value that are added after GST has been committed. \r\nNo Action Required as this value will be committed in the next period.");
            // 
            // label3
            // 
            this.label3.BackColor = Color.PaleVioletRed;
            this.label3.Location = new Point(654, 576);
            this.label3.Name = "label3";
            this.label3.Size = new Size(244, 20);
            this.label3.TabIndex = 1013;
            this.label3.Text = "Require Attention";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label3, "Note:\r\nNot committed value that are using GST account code without tax selected.\r\nRequire no action if this value is use to adjustment value to GST payable account code");
            // 
            // label2
            // 
            this.label2.BackColor = Color.PaleGoldenrod;
            this.label2.Location = new Point(654, 556);
            this.label2.Name = "label2";
            this.label2.Size = new Size(244, 20);
            this.label2.TabIndex = 1012;
            this.label2.Text = "Require Attention";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label2, "Note:\r\nCommitted value that are using GST account code without tax selected.\r\nRequire no action if this value is use to adjustment value to GST payable account code");
            // 
            // label1
            // 
            this.label1.BackColor = Color.PaleGreen;
            this.label1.Location = new Point(654, 536);
            this.label1.Name = "label1";
            this.label1.Size = new Size(244, 20);
            this.label1.TabIndex = 1011;
            this.label1.Text = "OK";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.label1, "Value that are are not committed in the previous period and\r\nis committed in the current period");
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(904, 535);
            this.btnCancel.Margin = new Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 80);
            this.btnCancel.TabIndex = 1039;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(654, 2);
            this.label5.Name = "label5";
            this.label5.Size = new Size(74, 24);
            this.label5.TabIndex = 1040;
            this.label5.Text = "Summary";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmRptGSTAnalysis_Preview
            // 
            this.ClientSize = new Size(984, 621);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdInfo);
            this.Controls.Add(this.grdAnalysis);
            this.Name = "frmRptGSTAnalysis_Preview";
            this.Load += new EventHandler(this.frmRptGSTAnalysis_Preview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnalysis)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
