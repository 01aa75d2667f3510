/*
 * Shows purchase order lines that are still outstanding against the RO and SI detail lines that
 * reference them. The user filters by type, document, period, contract, approval, open or closed
 * state and employee. FormShow fills the grid from CCOutstandPO.GetDataSet into dsRpt, then runs
 * its own aggregate SQL to fill the total and balance boxes below the grid. ReportPrint either
 * sends a snapshot of the filters to frmRptReports or prints dsRpt through an rdlc layout. iSelect
 * is shared state: FormShow sets it, and ReportPrint checks it before printing directly.
 */
using System.Diagnostics;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptOutstandPO : JALRABEXReportBase 
    {
        /// <summary>
        /// Starts as an empty data set with the columns that the grid and the rdlc layouts read.
        /// FormShow passes it to GetDataSet and replaces it with the result, so printing always
        /// uses the last shown data.
        /// </summary>
        private System.Data.DataSet dsRpt = JALRABEXUtility.createDataSet(new[]
        {
            "Date",
            "Document",
            "BPName",
            "Item",
            "Line",
            "Qty",
            "Amt",
            "Gst",
            "Total",
            "Qty2",
            "Amt2",
            "Gst2",
            "Total2",
            "Ref",
            "Type",
            "Currency",
            "Format"
        });
        /// <summary>
        /// Set to 0 by FormInit and to 1 by FormShow. While it is 0, direct printing stops with "No
        /// Record" instead of printing the empty starting dsRpt.
        /// </summary>
        private int iSelect;

        public frmRptOutstandPO()
        {
            InitializeComponent();
        }

        #region Control Event Handler

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Initialise

        /// <summary>
        /// Default selections: cboType index 2 is "ALL", while cboContract, cboApproved and
        /// cboClosed index 0 are "Contract", "Approved" and "Open". Employees load before cboBase,
        /// whose items exist only after this runs.
        /// </summary>
        private void FormInit()
        {
            if (CurrentAccess.UseReportListForm)
                PrintButtonText = "Report";

            InitialiseVaraible();

            iSelect = 0;
            this.cboType.SelectedIndex = 2;
            this.cboContract.SelectedIndex = 0;
            this.cboApproved.SelectedIndex = 0;
            this.cboClosed.SelectedIndex = 0;

            JALRABEXLoadCombo.loadCboEmployee(this.cboEmployee);
            
            // FormShow branches on cboBase.SelectedIndex, so index 0 must stay "Quantity" and
            // index 1 "Amount".
            this.cboBase.Items.Add("Quantity");
            this.cboBase.Items.Add("Amount");
            this.cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Puts the form in period mode with the pickers set to the current month. ReportDisplay is
        /// Yes during these control changes and No once they are done.
        /// </summary>
        public void InitialiseVaraible()
        {
            ReportDisplay = ReportDisplayEnum.Yes;

            this.radBalance.Checked = false;
            this.radPeriod.Checked = true;
            // The pickers are enabled only in period mode, because the date range is applied in
            // FormShow only when radPeriod is checked.
            this.dtpFrom.Enabled = this.radPeriod.Checked;
            this.dtpTo.Enabled = this.radPeriod.Checked;

            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());

            ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Opens the form pre-filtered on one document in balance mode, with no date limit, and
        /// runs FormShow at once. It does not set the combo selections. If FormInit has not run
        /// yet, their index is -1, no type, contract, approval or closed branch matches, and those
        /// filters are left out.
        /// </summary>
        public void InitialiseVaraible(string sText)
        {
            ReportDisplay = ReportDisplayEnum.Yes;

            this.radBalance.Checked = true;
            this.radPeriod.Checked = false;
            this.dtpFrom.Enabled = this.radPeriod.Checked;
            this.dtpTo.Enabled = this.radPeriod.Checked;

            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());

            txtDocument.Text = sText;

            FormShow();

            ReportDisplay = ReportDisplayEnum.No;
        }
        #endregion

        #region Button Event Handler

        /// <summary>
        /// Acts only when the button becomes checked. radPeriod_Click re-enables the pickers, so
        /// the two handlers together keep the pickers in step with the mode.
        /// </summary>
        private void radBalance_Click(object sender, System.EventArgs e)
        {
            if (this.radBalance.Checked)
            {
                this.dtpFrom.Enabled = false;
                this.dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, System.EventArgs e)
        {
            if (this.radPeriod.Checked)
            {
                this.dtpFrom.Enabled = true;
                this.dtpTo.Enabled = true;
            }
        }

        #endregion

        #region Process Method

        protected override void FormShow()
        {
            // Set before the query runs, so ReportPrint allows printing after any call to
            // FormShow, even one that returned no rows.
            iSelect = 1;
            // GetDataSet gets the raw SelectedIndex values, not the combo text, so its index
            // meanings must match the SQL branches below.
            dsRpt = CommonClass.CCOutstandPO.GetDataSet(this.cboType.SelectedIndex, this.txtDocument.Text,
                this.radPeriod.Checked, this.cboContract.SelectedIndex, this.cboApproved.SelectedIndex,
                this.cboBase.SelectedIndex, this.cboClosed.SelectedIndex, this.dtpFrom.Value, this.dtpTo.Value,
                JALRABEXCombobox.GetSelectedValueString(cboEmployee), dsRpt);
            
            // With auto-generation off, only the designer columns appear, each bound here to a
            // dsRpt column by name. The amount columns show Total and Total2, and OutstandType
            // stays hidden.
            grdOutstand.AutoGenerateColumns = false;
            grdOutstand.DataSource = dsRpt;
            // Binds to the first table, so GetDataSet must return a set with at least one table.
            grdOutstand.DataMember = dsRpt.Tables[0].TableName;
            grdOutstand.Columns["OutstandDate"].DataPropertyName = "Date";
            grdOutstand.Columns["OutstandDocu"].DataPropertyName = "Document";
            grdOutstand.Columns["OutstandBP"].DataPropertyName = "BPName";
            grdOutstand.Columns["OutstandItem"].DataPropertyName = "Item";
            grdOutstand.Columns["OutstandQty"].DataPropertyName = "Qty";
            grdOutstand.Columns["OutstandAmt"].DataPropertyName = "Total";
            grdOutstand.Columns["OutstandQty2"].DataPropertyName = "Qty2";
            grdOutstand.Columns["OutstandAmt2"].DataPropertyName = "Total2";
            grdOutstand.Columns["OutstandRef"].DataPropertyName = "Ref";
            grdOutstand.Columns["OutstandType"].DataPropertyName = "Type";

            // The inner select gives one row per PO detail line, with its header flags and its
            // used quantity and amount. The outer select sums these into Qty, Amt, QtyU and AmtU
            // for the summary boxes.
            string sqlCmd =
                "SELECT SUM(a.nQty) AS Qty, SUM(a.nAmt) AS Amt, SUM(a.nTotalQtl) AS QtyU, SUM(a.nTotalAmt) AS AmtU FROM (";
            sqlCmd +=
                "SELECT jalrabexPO.dtPODate AS dtDate, jalrabexPO.sPONum AS sDocu, jalrabexPO.sCurrencyCode AS sCurrency, jalrabexPO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            sqlCmd +=
                "ISNULL(jalrabexPO.isPOApproved, 0) AS isApproved, ISNULL(jalrabexPO.isPOClose, 0) AS isClose, ISNULL(jalrabexPO.isPOContract, 0) AS isContract, ISNULL(jalrabexPO.isPOInvoice, 0) AS isInvoice, ";
            sqlCmd +=
                "jalrabexPODtl.sItemCode AS sItem, jalrabexPODtl.nPODtlQty AS nQty, jalrabexPODtl.nPODtlTAmt AS nAmt, jalrabexPODtl.nPODtlTGst AS nGst, jalrabexPODtl.nPODtlTTotal AS nTotal, ";
            // Invoice POs count their used figures from SI lines, and other POs count them from RO
            // lines. ISNULL gives 0 for a line that nothing references. For example, a line of 10
            // referenced by RO lines of 4 and 3 has nTotalQtl 7.
            sqlCmd +=
                "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(ttl2.nTotalQtl, 0) ELSE ISNULL(ttl1.nTotalQtl, 0) END) AS nTotalQtl, ";
            sqlCmd +=
                "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(ttl2.nTotalAmt, 0) ELSE ISNULL(ttl1.nTotalAmt, 0) END) AS nTotalAmt ";
            sqlCmd += "FROM jalrabexPO ";
            sqlCmd +=
                "LEFT OUTER JOIN jalrabexBP ON jalrabexPO.sBPCode = jalrabexBP.sBPCode ";
            sqlCmd +=
                "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
            // Each subquery is grouped by company, reference number and reference line before the
            // join. That gives each PO line at most one match, so the sums are not multiplied by
            // several RO or SI rows.
            sqlCmd += "LEFT OUTER JOIN (";
            sqlCmd += "SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, SUM(nRODtlQty) AS nTotalQtl, SUM(nRODtlTAmt) AS nTotalAmt FROM jalrabexRODtl GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine ";
            sqlCmd += ") ttl1 ON jalrabexPODtl.sCompanyCode = ttl1.sCompanyCode AND jalrabexPODtl.sPONum = ttl1.sRODtlRefNum AND jalrabexPODtl.iPODtlLine = ttl1.iRODtlRefLine ";
            sqlCmd += "LEFT OUTER JOIN (";
            sqlCmd += "SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nTotalQtl, SUM(nSIDtlTAmt) AS nTotalAmt FROM jalrabexSIDtl GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine ";
            sqlCmd += ") ttl2 ON jalrabexPODtl.sCompanyCode = ttl2.sCompanyCode AND jalrabexPODtl.sPONum = ttl2.sSIDtlRefNum AND jalrabexPODtl.iPODtlLine = ttl2.iSIDtlRefLine ";
            // Remark lines are left out. Single quotes in the company code are doubled to keep the
            // literal intact. This condition is on a jalrabexPODtl column, so a PO with no detail
            // rows drops out despite the LEFT JOIN.
            sqlCmd +=
                "WHERE jalrabexPODtl.isPOItemRemark = 0 AND jalrabexPO.sCompanyCode = '" +
                (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            sqlCmd += ") a ";
            // The constant true condition lets every optional filter below append with a leading
            // AND.
            sqlCmd += "WHERE 1 = 1 ";
            // Index 0 ("RO") keeps non-invoice POs, 1 ("Invoice") keeps invoice POs, and 2 ("ALL")
            // adds no filter. The contract and approval combos follow the same 0, 1, 2 pattern.
            if (this.cboType.SelectedIndex == 0)
                sqlCmd += "AND isInvoice = 0 ";
            else if (this.cboType.SelectedIndex == 1)
                sqlCmd += "AND isInvoice = 1 ";
            // The helper's output follows sDocu directly, so it has to supply the comparison
            // itself.
            if (this.txtDocument.Text != "")
                sqlCmd += "AND sDocu " +
                          JALRABEXConvert.ToSQLLikeString(this.txtDocument.Text);
            // In balance mode there is no date condition at all, so every PO date qualifies.
            if (this.radPeriod.Checked)
                sqlCmd += "AND dtDate >= '" +
                          JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) +
                          "' AND dtDate <= '" +
                          JALRABEXDate.DateToDBString(this.dtpTo.Value, false) +
                          "' ";
            if (this.cboContract.SelectedIndex == 0)
                sqlCmd += "AND isContract = 1 ";
            else if (this.cboContract.SelectedIndex == 1)
                sqlCmd += "AND isContract = 0 ";
            if (this.cboApproved.SelectedIndex == 0)
                sqlCmd += "AND isApproved = 1 ";
            else if (this.cboApproved.SelectedIndex == 1)
                sqlCmd += "AND isApproved = 0 ";
            // The base decides which pair marks a line as done. Quantity compares nQty with
            // nTotalQtl, and Amount compares nAmt with nTotalAmt. "Open" means the PO is not
            // closed and the used figure differs from the ordered one. "Closed" means the PO is
            // closed or the figures are equal. For example, 10 ordered and 7 used is open, and 10
            // used is closed. 12 used is still open, because the test is inequality.
            if (this.cboBase.SelectedIndex == 0)
            {
                if (this.cboClosed.SelectedIndex == 0)
                    sqlCmd += "AND isClose = 0 AND nQty <> nTotalQtl ";
                else if (this.cboClosed.SelectedIndex == 1)
                    sqlCmd += "AND (isClose = 1 OR nQty = nTotalQtl) ";
            }
            else
            {
                if (this.cboClosed.SelectedIndex == 0)
                    sqlCmd += "AND isClose = 0 AND nAmt <> nTotalAmt ";
                else if (this.cboClosed.SelectedIndex == 1)
                    sqlCmd += "AND (isClose = 1 OR nAmt = nTotalAmt) ";
            }
            // An empty selected value means no employee filter. The value is quoted with single
            // quotes doubled.
            if (JALRABEXCombobox.GetSelectedValueString(cboEmployee) != "")
                sqlCmd += "AND sEmp = '" + JALRABEXCombobox.GetSelectedValueString(cboEmployee).Replace("'", "''") + "'";

            // An aggregate without GROUP BY returns one row, so this loop writes each summary box
            // once.
            System.Data.DataTable dt = JALRABEXUtility.getDataTable(sqlCmd, false);
            foreach (System.Data.DataRow drd in dt.Rows)
            {
                txtQty.Text = JALRABEXConvert.ToDecimal(drd["Qty"]).ToString();
                txtQtyU.Text = JALRABEXConvert.ToDecimal(drd["QtyU"]).ToString();
                // Balance is total minus used, e.g. 10 - 7 = 3. Quantities are shown unformatted.
                // Amounts use thousands separators and show negatives in parentheses, so -1234.5
                // displays as (1,234.50).
                txtQtyB.Text = (JALRABEXConvert.ToDecimal(drd["Qty"]) - JALRABEXConvert.ToDecimal(drd["QtyU"])).ToString();
                txtAmt.Text = JALRABEXConvert.ToDecimal(drd["Amt"]).ToString("#,##0.00;(#,##0.00)");
                txtAmtU.Text = JALRABEXConvert.ToDecimal(drd["AmtU"]).ToString("#,##0.00;(#,##0.00)");
                txtAmtB.Text = (JALRABEXConvert.ToDecimal(drd["Amt"]) - JALRABEXConvert.ToDecimal(drd["AmtU"])).ToString("#,##0.00;(#,##0.00)");
            }
        }

        /// <summary>
        /// In list-form mode the report form gets the current filter values and builds its own
        /// report, so iSelect is not checked. Otherwise the data already in dsRpt is printed, which
        /// requires an earlier FormShow.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                OutPOFormInfo oCurrentPage = GetOutPOFormInfo();

                frmRptReports frmRptReports = new frmRptReports();
                frmRptReports.ParameterObjectInfo = oCurrentPage;
                frmRptReports.FormName = "OUT";
                frmRptReports.MenuCode = "RPPO";
                frmRptReports.ShowDialog();
            }
            else
            {
                if (iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }

                Microsoft.Reporting.WinForms.ReportParameter[] oPara = new Microsoft.Reporting.WinForms.ReportParameter[2];
                oPara[0] = new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false);
                oPara[1] = new Microsoft.Reporting.WinForms.ReportParameter("Title", "Purchase Order Outstanding", false);

                // Companies registered for GST use the Gst layout. Both layouts read dsRpt under
                // the data source name "dtOutstand", with Company and Title parameters.
                string spath = CurrentAccess.sBinPath + "\\Reports\\rptOutstand.rdlc";
                if (CurrentAccess.isCompanyGstRegistered)
                    spath = CurrentAccess.sBinPath + "\\Reports\\rptOutstandGst.rdlc";
                JALRABEXPrint oCCOutPO = new JALRABEXPrint(spath, "dtOutstand", dsRpt, oPara);
                oCCOutPO.StartPosition = FormStartPosition.CenterScreen;
                oCCOutPO.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. A Document cell opens "PO" with that
        /// number. A Reference cell opens the form named in the hidden Type column with the
        /// reference value. Other columns and empty values do nothing.
        /// </summary>
        private void grdOutstand_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string sDim1;
            string sVar;
            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "OutstandDocu":
                    sDim1 = "PO";
                    sVar = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandDocu"].Value.ToString();
                    break;
                case "OutstandRef":
                    sDim1 = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandType"].Value.ToString();
                    sVar = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString();
                    break;
                default:
                    return;
            }

            if (sVar == "") return;

            Library.cUtility.openFormBase(sDim1, sVar, this);
        }

        /// <summary>
        /// Matches the double-click rules: Document cells always get the hand cursor, and Reference
        /// cells get it only when they hold a value.
        /// </summary>
        private void grdOutstand_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandDocu")
                ((DataGridView)sender).Cursor = Cursors.Hand;
            else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandRef")
                if (((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString() != string.Empty)
                    ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Resets the cursor on every cell exit, so the hand from CellMouseEnter lasts only over a
        /// linkable cell.
        /// </summary>
        private void grdOutstand_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Captures the combos' display text, not their indices, along with the employee's selected
        /// value, so frmRptReports receives labels such as "Open" or "ALL".
        /// </summary>
        private OutPOFormInfo GetOutPOFormInfo()
        {
            OutPOFormInfo oFormInfo = new OutPOFormInfo();

            oFormInfo.radBalanceValue = this.radBalance.Checked;
            oFormInfo.radPeriodValue = this.radPeriod.Checked;
            oFormInfo.dtpFromValue = this.dtpFrom.Value;
            oFormInfo.dtpToValue = this.dtpTo.Value;
            oFormInfo.cboTypeValue = this.cboType.Text;
            oFormInfo.cboContractValue = this.cboContract.Text;
            oFormInfo.cboApprovedValue = this.cboApproved.Text;
            oFormInfo.cboClosedValue = this.cboClosed.Text;
            oFormInfo.txtDocumentValue = this.txtDocument.Text;
            oFormInfo.cboEmployeeValue = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            oFormInfo.cboBaseValue = this.cboBase.Text;

            return oFormInfo;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer checks radBalance, but FormInit later switches to period mode. OutstandType
        /// is hidden and not sortable, and exists only to supply the form type for Reference
        /// double-clicks.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptOutstandPO));
            this.grdOutstand = new JALRABEX.Utility.ccDataGridView();
            this.OutstandDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandQty2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboClosed = new JALRABEX.Utility.ccComboBox();
            this.cboApproved = new JALRABEX.Utility.ccComboBox();
            this.cboContract = new JALRABEX.Utility.ccComboBox();
            this.txtDocument = new JALRABEX.Utility.ccTextBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.cboBase = new JALRABEX.Utility.ccComboBox();
            this.lblBase = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQty = new JALRABEX.Utility.ccTextBox();
            this.txtQtyU = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQtyB = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAmt = new JALRABEX.Utility.ccTextBox();
            this.txtAmtU = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAmtB = new JALRABEX.Utility.ccTextBox();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstand)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.label3);
            this.tpgPreview.Controls.Add(this.txtQty);
            this.tpgPreview.Controls.Add(this.txtQtyU);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.txtQtyB);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.txtAmt);
            this.tpgPreview.Controls.Add(this.txtAmtU);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.txtAmtB);
            this.tpgPreview.Controls.Add(this.cboBase);
            this.tpgPreview.Controls.Add(this.lblBase);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.Add(this.grdOutstand);
            this.tpgPreview.Controls.SetChildIndex(this.grdOutstand, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmtB, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmtU, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQtyB, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQtyU, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQty, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label3, 0);
            // 
            // grdOutstand
            // 
            this.grdOutstand.AllowUserToAddRows = false;
            this.grdOutstand.AllowUserToDeleteRows = false;
            this.grdOutstand.AllowUserToResizeColumns = false;
            this.grdOutstand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOutstand.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutstand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOutstand.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutstandDate,
            this.OutstandDocu,
            this.OutstandBP,
            this.OutstandItem,
            this.OutstandQty,
            this.OutstandAmt,
            this.OutstandQty2,
            this.OutstandAmt2,
            this.OutstandRef,
            this.OutstandType});
            this.grdOutstand.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdOutstand.Location = new System.Drawing.Point(10, 140);
            this.grdOutstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutstand.Name = "grdOutstand";
            this.grdOutstand.ReadOnly = true;
            this.grdOutstand.RowHeadersVisible = false;
            this.grdOutstand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutstand.Size = new System.Drawing.Size(960, 363);
            this.grdOutstand.TabIndex = 1;
            this.grdOutstand.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellDoubleClick);
            this.grdOutstand.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellMouseEnter);
            this.grdOutstand.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellMouseLeave);
            // 
            // OutstandDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.OutstandDate.HeaderText = "Date";
            this.OutstandDate.Name = "OutstandDate";
            this.OutstandDate.ReadOnly = true;
            // 
            // OutstandDocu
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandDocu.DefaultCellStyle = dataGridViewCellStyle2;
            this.OutstandDocu.HeaderText = "Document";
            this.OutstandDocu.Name = "OutstandDocu";
            this.OutstandDocu.ReadOnly = true;
            // 
            // OutstandBP
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandBP.DefaultCellStyle = dataGridViewCellStyle3;
            this.OutstandBP.HeaderText = "Customer";
            this.OutstandBP.Name = "OutstandBP";
            this.OutstandBP.ReadOnly = true;
            // 
            // OutstandItem
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandItem.DefaultCellStyle = dataGridViewCellStyle4;
            this.OutstandItem.HeaderText = "Item";
            this.OutstandItem.Name = "OutstandItem";
            this.OutstandItem.ReadOnly = true;
            // 
            // OutstandQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutstandQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.OutstandQty.HeaderText = "Qty";
            this.OutstandQty.Name = "OutstandQty";
            this.OutstandQty.ReadOnly = true;
            // 
            // OutstandAmt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.OutstandAmt.HeaderText = "Amount";
            this.OutstandAmt.Name = "OutstandAmt";
            this.OutstandAmt.ReadOnly = true;
            // 
            // OutstandQty2
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutstandQty2.DefaultCellStyle = dataGridViewCellStyle7;
            this.OutstandQty2.HeaderText = "Qty (Used)";
            this.OutstandQty2.Name = "OutstandQty2";
            this.OutstandQty2.ReadOnly = true;
            // 
            // OutstandAmt2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandAmt2.DefaultCellStyle = dataGridViewCellStyle8;
            this.OutstandAmt2.HeaderText = "Amount (Used)";
            this.OutstandAmt2.Name = "OutstandAmt2";
            this.OutstandAmt2.ReadOnly = true;
            // 
            // OutstandRef
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandRef.DefaultCellStyle = dataGridViewCellStyle9;
            this.OutstandRef.HeaderText = "Reference";
            this.OutstandRef.Name = "OutstandRef";
            this.OutstandRef.ReadOnly = true;
            // 
            // OutstandType
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandType.DefaultCellStyle = dataGridViewCellStyle10;
            this.OutstandType.HeaderText = "Type";
            this.OutstandType.Name = "OutstandType";
            this.OutstandType.ReadOnly = true;
            this.OutstandType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutstandType.Visible = false;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.cboType);
            this.grpFilter.Controls.Add(this.cboEmployee);
            this.grpFilter.Controls.Add(this.lblEmployee);
            this.grpFilter.Controls.Add(this.cboClosed);
            this.grpFilter.Controls.Add(this.cboApproved);
            this.grpFilter.Controls.Add(this.cboContract);
            this.grpFilter.Controls.Add(this.txtDocument);
            this.grpFilter.Controls.Add(this.lblDocument);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 115);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "RO",
            "Invoice",
            "ALL"});
            this.cboType.Location = new System.Drawing.Point(435, 22);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(121, 24);
            this.cboType.TabIndex = 17;
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(571, 85);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(258, 24);
            this.cboEmployee.TabIndex = 8;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployee.Location = new System.Drawing.Point(500, 88);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 16;
            this.lblEmployee.Text = "Employee";
            // 
            // cboClosed
            // 
            this.cboClosed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClosed.FormattingEnabled = true;
            this.cboClosed.Items.AddRange(new object[] {
            "Open",
            "Closed",
            "ALL"});
            this.cboClosed.Location = new System.Drawing.Point(835, 22);
            this.cboClosed.Name = "cboClosed";
            this.cboClosed.Size = new System.Drawing.Size(121, 24);
            this.cboClosed.TabIndex = 6;
            // 
            // cboApproved
            // 
            this.cboApproved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApproved.FormattingEnabled = true;
            this.cboApproved.Items.AddRange(new object[] {
            "Approved",
            "Non-Approved",
            "ALL"});
            this.cboApproved.Location = new System.Drawing.Point(705, 22);
            this.cboApproved.Name = "cboApproved";
            this.cboApproved.Size = new System.Drawing.Size(121, 24);
            this.cboApproved.TabIndex = 5;
            // 
            // cboContract
            // 
            this.cboContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContract.FormattingEnabled = true;
            this.cboContract.Items.AddRange(new object[] {
            "Contract",
            "Non-Contract",
            "ALL"});
            this.cboContract.Location = new System.Drawing.Point(570, 22);
            this.cboContract.Name = "cboContract";
            this.cboContract.Size = new System.Drawing.Size(121, 24);
            this.cboContract.TabIndex = 4;
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(571, 56);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Size = new System.Drawing.Size(258, 23);
            this.txtDocument.TabIndex = 7;
            this.txtDocument.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Location = new System.Drawing.Point(500, 59);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(65, 16);
            this.lblDocument.TabIndex = 13;
            this.lblDocument.Text = "Document";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(200, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(250, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(200, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(250, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(200, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 10;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPeriod.Location = new System.Drawing.Point(20, 80);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(71, 20);
            this.radPeriod.TabIndex = 1;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBalance.Location = new System.Drawing.Point(20, 20);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // cboBase
            // 
            this.cboBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBase.FormattingEnabled = true;
            this.cboBase.Location = new System.Drawing.Point(224, 504);
            this.cboBase.Name = "cboBase";
            this.cboBase.Size = new System.Drawing.Size(107, 24);
            this.cboBase.TabIndex = 1011;
            // 
            // lblBase
            // 
            this.lblBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = System.Drawing.Color.Transparent;
            this.lblBase.Location = new System.Drawing.Point(7, 507);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(211, 16);
            this.lblBase.TabIndex = 1010;
            this.lblBase.Text = "Oustanding Documents are base on";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(388, 514);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 16);
            this.label3.TabIndex = 1026;
            this.label3.Text = "Total Qty :";
            // 
            // txtQty
            // 
            this.txtQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(463, 511);
            this.txtQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(100, 23);
            this.txtQty.TabIndex = 1022;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtQtyU
            // 
            this.txtQtyU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQtyU.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyU.Location = new System.Drawing.Point(563, 511);
            this.txtQtyU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyU.Name = "txtQtyU";
            this.txtQtyU.ReadOnly = true;
            this.txtQtyU.Size = new System.Drawing.Size(100, 23);
            this.txtQtyU.TabIndex = 1023;
            this.txtQtyU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtyU.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(396, 541);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1025;
            this.label4.Text = "Balance :";
            // 
            // txtQtyB
            // 
            this.txtQtyB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQtyB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyB.Location = new System.Drawing.Point(463, 538);
            this.txtQtyB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyB.Name = "txtQtyB";
            this.txtQtyB.ReadOnly = true;
            this.txtQtyB.Size = new System.Drawing.Size(200, 23);
            this.txtQtyB.TabIndex = 1024;
            this.txtQtyB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQtyB.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(691, 514);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 1021;
            this.label1.Text = "Total Amt :";
            // 
            // txtAmt
            // 
            this.txtAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmt.Location = new System.Drawing.Point(770, 511);
            this.txtAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.ReadOnly = true;
            this.txtAmt.Size = new System.Drawing.Size(100, 23);
            this.txtAmt.TabIndex = 1017;
            this.txtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtAmtU
            // 
            this.txtAmtU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmtU.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtU.Location = new System.Drawing.Point(870, 511);
            this.txtAmtU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmtU.Name = "txtAmtU";
            this.txtAmtU.ReadOnly = true;
            this.txtAmtU.Size = new System.Drawing.Size(100, 23);
            this.txtAmtU.TabIndex = 1018;
            this.txtAmtU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmtU.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(703, 541);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 16);
            this.label2.TabIndex = 1020;
            this.label2.Text = "Balance :";
            // 
            // txtAmtB
            // 
            this.txtAmtB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmtB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtB.Location = new System.Drawing.Point(770, 538);
            this.txtAmtB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmtB.Name = "txtAmtB";
            this.txtAmtB.ReadOnly = true;
            this.txtAmtB.Size = new System.Drawing.Size(200, 23);
            this.txtAmtB.TabIndex = 1019;
            this.txtAmtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmtB.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // frmRptOutstandPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptOutstandPO";
            this.Text = "Purchase Order Outstanding";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstand)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ccDataGridView grdOutstand;
        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccTextBox txtDocument;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radBalance;
        private JALRABEX.Utility.ccComboBox cboClosed;
        private JALRABEX.Utility.ccComboBox cboApproved;
        private JALRABEX.Utility.ccComboBox cboContract;
        private System.Windows.Forms.Label lblEmployee;
        private JALRABEX.Utility.ccComboBox cboEmployee;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandQty2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAmt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandRef;
        /// <summary>
        /// Its hidden cell value is used as the form type when a Reference cell is double-clicked.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandType;
        private JALRABEX.Utility.ccComboBox cboBase;
        private System.Windows.Forms.Label lblBase;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The six read-only summary boxes are filled only by FormShow's aggregate query, not from
        /// the grid rows. They keep their values until the next FormShow.
        /// </summary>
        private JALRABEX.Utility.ccTextBox txtQty;
        private JALRABEX.Utility.ccTextBox txtQtyU;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtQtyB;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtAmt;
        private JALRABEX.Utility.ccTextBox txtAmtU;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtAmtB;

        #endregion
    }
}
