/*
 * Lists the documents held for one business partner and chart, with their net balances from the
 * general-ledger summary, so the caller can pick one. FormShow builds the grouped query, binds it
 * through a BindingSource and enables OK only when rows exist. Ticking the checkbox reruns
 * FormShow, which then also shows fully settled documents. Pressing OK or double-clicking a row
 * runs setValues, which copies the chosen row into the public fields. The dialog then closes with
 * DialogResult.OK, and the caller reads those fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmDocuOutstandDialog : ccForm
    {
        /// <summary>
        /// Filled by setValues from the chosen row. They are meaningful only after the dialog
        /// returns OK.
        /// </summary>
        public String sType;
        public String sNum;
        public String sJobCode;
        public String sCurrencyCode;
        public Decimal nOutstanding;
        public Decimal nTAmt;
        public Decimal nAAmt;
        public Decimal nLAmt;
        public Decimal nExchange;
        private String sBP;
        private String sChart;

        private BindingSource bindSource;

        private JALRABEX.Utility.ccButton btnOK;
        private JALRABEX.Utility.ccButton btnCancel;
        private JALRABEX.Utility.ccDataGridView grdDcou;
        private JALRABEX.Utility.ccCheckBox chkDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocuNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocuJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocuCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocOutstanding;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The partner and chart codes are kept for the WHERE clause in FormShow.
        /// </summary>
        public frmDocuOutstandDialog(String sBP,String sChart)
        {
            InitializeComponent();

            this.sBP = sBP;
            this.sChart = sChart;
            this.nTAmt = 0;
            this.nAAmt = 0;
            this.nLAmt = 0;
        }

        private void frmDocuOutstandDialog_Load(object sender, EventArgs e)
        {
            btnOK.Initialise();
            btnCancel.Initialise();

            this.FormShow();

        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input returns null.
        /// </summary>
        private static String SqlText(String sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        private void FormShow()
        {
            // Element outstanding has to receive the correct currency and exchange rate for currency conversion to work properly

            String sSQL;
            sSQL = "SELECT sGLRef_1, ";
            // Rows of type 'AO' show sGLRef_4 in brackets after the number. A null sGLRef_4
            // becomes empty, so "123" shows as "123 []".
            sSQL = sSQL + Environment.NewLine + "CASE sGLRef_1 WHEN 'AO' THEN  sGLRef_2 + ' [' + ISNULL(sGLRef_4, '')  + ']' ELSE sGLRef_2 END AS sGLRef_2,";
            // Only rows whose sDocuType equals the group's type give their rate. MAX picks among
            // them, and a group with no such row gets 0.
            sSQL = sSQL + Environment.NewLine + "sJobCode, sCurrencyCode, MAX(CASE WHEN sDocuType = sGLRef_1 THEN nExchange ELSE 0 END) AS nExchange,";
            // Debits count positive and credits negative, so a debit of 100 and a credit of 40
            // give 60.
            sSQL = sSQL + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
            sSQL = sSQL + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt,";
            sSQL = sSQL + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nLAmt";
            sSQL = sSQL + Environment.NewLine + "FROM jalrabexGLSummary";
            sSQL = sSQL + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(this.sBP) + "' AND sChartCode = '" + SqlText(this.sChart) + "'";
            // The CASE expression is repeated because SQL Server does not accept a column alias in
            // GROUP BY.
            sSQL = sSQL + Environment.NewLine + "GROUP BY sGLRef_1, CASE sGLRef_1 WHEN 'AO' THEN  sGLRef_2 + ' [' + ISNULL(sGLRef_4, '')  + ']' ELSE sGLRef_2 END, sJobCode, sCurrencyCode";
            // Only the nTAmt total is tested, so a group with zero nTAmt but non-zero nAAmt or
            // nLAmt is still hidden.
            if (this.chkDisplay.Checked == false)
                sSQL = sSQL + Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0";
            sSQL = sSQL + Environment.NewLine + "ORDER BY sGLRef_1, sGLRef_2, sCurrencyCode";

            DataTable theTable = JALRABEXUtility.getDataTable(sSQL, false);

            // A new BindingSource is built on each run, so the current row goes back to the first
            // row.
            this.bindSource = new BindingSource();
            this.bindSource.DataSource = theTable;

            this.grdDcou.AutoGenerateColumns = false;
            this.grdDcou.Columns["DocuType"].DataPropertyName = "sGLRef_1";
            this.grdDcou.Columns["DocuNum"].DataPropertyName = "sGLRef_2";
            this.grdDcou.Columns["DocuJob"].DataPropertyName = "sJobCode";
            this.grdDcou.Columns["DocuCurrency"].DataPropertyName = "sCurrencyCode";
            this.grdDcou.Columns["DocOutstanding"].DataPropertyName = "nTAmt";
            this.grdDcou.DataSource = this.bindSource;
            // Keeps OK from reaching setValues when there is no current row.
            this.btnOK.Enabled = this.grdDcou.Rows.Count != 0;

        }

        /// <summary>
        /// btnOK has DialogResult OK in the designer, so the form closes after setValues returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.setValues();
        }

        private void grdDcou_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks when there is no current row, such as on an empty list, and
            // on the column header (row -1).
            if (e.RowIndex < 0 || this.bindSource == null || this.bindSource.Current == null)
                return;

            this.setValues();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void setValues()
        {
            // Relies on bindSource.Current, which the OK enable check and the double-click guard
            // make sure is set.
            DataRow theRow = ((DataRowView)this.bindSource.Current).Row;
            DataGridViewRow currentRow = this.grdDcou.Rows[this.grdDcou.CurrentCell.RowIndex];

            this.sType = "" + theRow["sGLRef_1"];
            this.sNum = "" + theRow["sGLRef_2"];
            this.sJobCode = "" + theRow["sJobCode"];
            this.sCurrencyCode = "" + theRow["sCurrencyCode"];
            // Home amount, exchange rate and foreign currency amounts
            this.nExchange =  JALRABEXConvert.ToDecimal(theRow["nExchange"]);
            // Each total is negated, so a net debit of 60 comes back as -60 and a net credit of 40
            // as 40.
            this.nTAmt = -JALRABEXConvert.ToDecimal(theRow["nTAmt"]);
            this.nAAmt = -JALRABEXConvert.ToDecimal(theRow["nAAmt"]);
            this.nLAmt = -JALRABEXConvert.ToDecimal(theRow["nLAmt"]);

        }

        /// <summary>
        /// Rebuilds the query with or without the HAVING filter, depending on the new checkbox
        /// state.
        /// </summary>
        private void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            this.FormShow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocuOutstandDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.grdDcou = new JALRABEX.Utility.ccDataGridView();
            this.chkDisplay = new JALRABEX.Utility.ccCheckBox();
            this.DocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocuNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocuJob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocuCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocOutstanding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdDcou)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "OkRO";
            this.btnOK.ImageMouseLeave = "Ok";
            this.btnOK.Location = new System.Drawing.Point(280, 330);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "CancelRO";
            this.btnCancel.ImageMouseLeave = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(370, 330);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grdDcou
            // 
            this.grdDcou.AllowUserToAddRows = false;
            this.grdDcou.AllowUserToDeleteRows = false;
            this.grdDcou.AllowUserToResizeColumns = false;
            this.grdDcou.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDcou.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDcou.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDcou.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DocuType,
            this.DocuNum,
            this.DocuJob,
            this.DocuCurrency,
            this.DocOutstanding});
            this.grdDcou.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDcou.Location = new System.Drawing.Point(10, 10);
            this.grdDcou.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDcou.Name = "grdDcou";
            this.grdDcou.ReadOnly = true;
            this.grdDcou.RowHeadersVisible = false;
            this.grdDcou.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDcou.Size = new System.Drawing.Size(440, 310);
            this.grdDcou.TabIndex = 0;
            this.grdDcou.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDcou_CellDoubleClick);
            // 
            // chkDisplay
            // 
            this.chkDisplay.AutoSize = true;
            this.chkDisplay.Location = new System.Drawing.Point(10, 330);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(244, 20);
            this.chkDisplay.TabIndex = 3;
            this.chkDisplay.Text = "Display Document with no outstanding";
            this.chkDisplay.UseVisualStyleBackColor = true;
            this.chkDisplay.CheckedChanged += new System.EventHandler(this.chkDisplay_CheckedChanged);
            // 
            // DocuType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DocuType.DefaultCellStyle = dataGridViewCellStyle1;
            this.DocuType.HeaderText = "Document Type";
            this.DocuType.Name = "DocuType";
            this.DocuType.ReadOnly = true;
            // 
            // DocuNum
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DocuNum.DefaultCellStyle = dataGridViewCellStyle2;
            this.DocuNum.HeaderText = "Document";
            this.DocuNum.Name = "DocuNum";
            this.DocuNum.ReadOnly = true;
            // 
            // DocuJob
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DocuJob.DefaultCellStyle = dataGridViewCellStyle3;
            this.DocuJob.HeaderText = "Job";
            this.DocuJob.Name = "DocuJob";
            this.DocuJob.ReadOnly = true;
            // 
            // DocuCurrency
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DocuCurrency.DefaultCellStyle = dataGridViewCellStyle4;
            this.DocuCurrency.HeaderText = "Currency";
            this.DocuCurrency.Name = "DocuCurrency";
            this.DocuCurrency.ReadOnly = true;
            // 
            // DocOutstanding
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DocOutstanding.DefaultCellStyle = dataGridViewCellStyle5;
            this.DocOutstanding.HeaderText = "Outstanding";
            this.DocOutstanding.Name = "DocOutstanding";
            this.DocOutstanding.ReadOnly = true;
            // 
            // frmDocuOutstandDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(461, 420);
            this.ControlBox = false;
            this.Controls.Add(this.chkDisplay);
            this.Controls.Add(this.grdDcou);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocuOutstandDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oustanding Document";
            this.Load += new System.EventHandler(this.frmDocuOutstandDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDcou)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
