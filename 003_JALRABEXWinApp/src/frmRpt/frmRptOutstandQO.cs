/*
 * Shows outstanding quotation lines, meaning quoted quantity or amount not yet consumed by
 * delivery orders or invoices, and prints them. Form_Load runs FormInit, which sets the filter
 * defaults. FormShow then fills the grid through CCOutstandQO.GetDataSet and computes the footer
 * totals with a separate SQL query built from the same filter controls. ReportPrint either hands a
 * snapshot of the filters to the report list form or prints the dataset from the last FormShow.
 * The grid's document and reference cells open the linked form on double-click.
 */
using System;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptOutstandQO : JALRABEXReportBase
    {
        public frmRptOutstandQO()
        {
            InitializeComponent();
        }

        #region Variable

        /// <summary>
        /// Stays 0 until FormShow first runs, then 1; ReportPrint checks it to refuse printing
        /// before any search.
        /// </summary>
        private int iSelect;
        /// <summary>
        /// Starts as an empty dataset with these columns. FormShow passes it to GetDataSet and
        /// replaces it with the result, and the RDLC print uses the current value.
        /// </summary>
        private DataSet dsRpt = JALRABEXUtility.createDataSet(new string[] { "Date", "Document", "BPName", "Item", "Line", "Qty", "Amt", "Gst", "Total", "Qty2", "Amt2", "Gst2", "Total2",
                                                                         "Ref", "Type", "Currency", "Format" });

        #endregion

        #region Event

        #region Form

        private void Form_Load(object sender, EventArgs e)
        {
            // Shows a wait cursor while FormInit loads the employee list and sets the filter
            // defaults.
            this.Cursor = Cursors.WaitCursor;
            this.FormInit();
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Group Box

        private void radBalance_Click(object sender, EventArgs e)
        {
            // The period filter is only added to the query when radPeriod is checked, so the date
            // pickers are disabled in Balance mode.
            if (this.radBalance.Checked == true)
            {
                this.dtpFrom.Enabled = false;
                this.dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, EventArgs e)
        {
            if (this.radPeriod.Checked == true)
            {
                this.dtpFrom.Enabled = true;
                this.dtpTo.Enabled = true;
            }
        }

        #endregion

        #region Grid View

        private void grdOutstand_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row, which has no document to open.
            if (e.RowIndex < 0)
                return;

            string sFormName;
            string sCode;
            // Only the document and reference columns are links; any other column ends the
            // handler.
            switch (((ccDataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "OutstandDocu":
                    // The document column always opens a quotation form with the row's document
                    // number.
                    sFormName = "QO";
                    sCode = ((ccDataGridView)sender).Rows[e.RowIndex].Cells["OutstandDocu"].Value.ToString();
                    break;
                case "OutstandRef":
                    // The hidden Type column names the form to open for the reference, so a row's
                    // reference and type must be bound together.
                    sFormName = ((ccDataGridView)sender).Rows[e.RowIndex].Cells["OutstandType"].Value.ToString();
                    sCode = ((ccDataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString();
                    break;
                default:
                    return;
            }

            // Rows without a reference leave nothing to open.
            if (sCode == "")
                return;

            Library.cUtility.openFormBase(sFormName, sCode, this);
        }

        private void grdOutstand_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // The hand cursor marks the cells that CellDoubleClick will open: the document cell on
            // every row, and the reference cell only when it is non-empty.
            if (((ccDataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandDocu")
                ((ccDataGridView)sender).Cursor = Cursors.Hand;
            else if (
                    (((ccDataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandRef") &&
                    (((ccDataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString() != string.Empty)
                    )
                ((ccDataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Resets the cursor set by CellMouseEnter whenever the pointer leaves any cell.
        /// </summary>
        private void grdOutstand_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((ccDataGridView)sender).Cursor = Cursors.Default;
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the default Period mode over the current calendar month without running a search.
        /// ReportDisplay is switched to Yes for the duration and set back to No at the end.
        /// </summary>
        public void InitialiseVaraible()
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.radBalance.Checked = false;
            this.radPeriod.Checked = true;
            this.dtpFrom.Enabled = this.radPeriod.Checked;
            this.dtpTo.Enabled = this.radPeriod.Checked;
            this.dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            this.dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Opens the form in Balance mode (no date filter) restricted to documents matching sText,
        /// and runs the search at once through FormShow. The dates are still set to the current
        /// month so that they are ready if the user switches to Period.
        /// </summary>
        public void InitialiseVaraible(string sText)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.radBalance.Checked = true;
            this.radPeriod.Checked = false;
            this.dtpFrom.Enabled = this.radPeriod.Checked;
            this.dtpTo.Enabled = this.radPeriod.Checked;
            this.dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            this.dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            this.txtDocument.Text = sText;
            this.FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }

        #endregion

        #region Method

        /// <summary>
        /// Method is to Initialise the form
        /// </summary>
        private void FormInit()
        {
            // With a report list form configured, ReportPrint opens frmRptReports instead of the
            // local RDLC preview.
            if (CurrentAccess.UseReportListForm)
                this.PrintButtonText = "Report";

            // Runs before the combo defaults are set, so the form starts in Period mode over the
            // current month.
            this.InitialiseVaraible();
            this.iSelect = 0;
            // Defaults: Type index 2 (ALL), Contract index 0 (Contract), Approved index 0
            // (Approved), Closed index 0 (Open).
            this.cboType.SelectedIndex = 2;
            this.cboContract.SelectedIndex = 0;
            this.cboApproved.SelectedIndex = 0;
            this.cboClosed.SelectedIndex = 0;
            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);

            // Index 0 (Quantity) and index 1 (Amount) choose whether the open/closed test compares
            // quantities or amounts, both in GetDataSet and in the footer query.
            this.cboBase.Items.Add("Quantity");
            this.cboBase.Items.Add("Amount");
            this.cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Method to Show the report - Overrided function
        /// </summary>
        protected override void FormShow()
        {
            this.iSelect = 1;

            // All filter values are passed as combo indexes, not display text, so reordering the
            // designer's combo items changes the meaning of each filter.
            this.dsRpt = CommonClass.CCOutstandQO.GetDataSet(this.cboType.SelectedIndex, this.txtDocument.Text, this.radPeriod.Checked, this.dtpFrom.Value, this.dtpTo.Value, this.cboContract.SelectedIndex,
                                                                this.cboApproved.SelectedIndex, this.cboBase.SelectedIndex, this.cboClosed.SelectedIndex, JALRABEXCombobox.GetSelectedValueString(cboEmployee), this.dsRpt);
            
            // With auto-generation off, only the designer's ten columns appear; each is bound by
            // DataPropertyName to a dataset field, and the amount columns show Total and Total2.
            this.grdOutstand.AutoGenerateColumns = false;
            this.grdOutstand.DataSource = dsRpt;
            this.grdOutstand.DataMember = dsRpt.Tables[0].TableName;
            this.grdOutstand.Columns["OutstandDate"].DataPropertyName = "Date";
            this.grdOutstand.Columns["OutstandDocu"].DataPropertyName = "Document";
            this.grdOutstand.Columns["OutstandBP"].DataPropertyName = "BPName";
            this.grdOutstand.Columns["OutstandItem"].DataPropertyName = "Item";
            this.grdOutstand.Columns["OutstandQty"].DataPropertyName = "Qty";
            this.grdOutstand.Columns["OutstandAmt"].DataPropertyName = "Total";
            this.grdOutstand.Columns["OutstandQty2"].DataPropertyName = "Qty2";
            this.grdOutstand.Columns["OutstandAmt2"].DataPropertyName = "Total2";
            this.grdOutstand.Columns["OutstandRef"].DataPropertyName = "Ref";
            this.grdOutstand.Columns["OutstandType"].DataPropertyName = "Type";
            
            // Builds the footer totals. The inner query yields one row per quotation detail line.
            // Its used quantity and amount come from summed delivery-order lines (ttl1) or, when
            // the quotation is flagged for invoice, from summed invoice lines (ttl2), matched on
            // company, quotation number and line. Unmatched lines count as 0. The outer SELECT
            // sums these values, and the quoted amount it sums is nQODtlTAmt.
            string sSQL = "SELECT SUM(a.nQty) AS Qty, SUM(a.nAmt) AS Amt, SUM(a.nTotalQtl) AS QtyU, SUM(a.nTotalAmt) AS AmtU FROM (";
                    sSQL = sSQL + "SELECT jalrabexQO.dtQODate AS dtDate, jalrabexQO.sQONum AS sDocu, jalrabexQO.sCurrencyCode AS sCurrency, jalrabexQO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
                    sSQL = sSQL + "ISNULL(jalrabexQO.isQOApproved, 0) AS isApproved, ISNULL(jalrabexQO.isQOClose, 0) AS isClose, ISNULL(jalrabexQO.isQOContract, 0) AS isContract, ISNULL(jalrabexQO.isQOInvoice, 0) AS isInvoice, ";
                    sSQL = sSQL + "jalrabexQODtl.sItemCode AS sItem, jalrabexQODtl.nQODtlQty AS nQty, jalrabexQODtl.nQODtlTAmt AS nAmt, jalrabexQODtl.nQODtlTGst AS nGst, jalrabexQODtl.nQODtlTTotal AS nTotal, ";
                    sSQL = sSQL + "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(ttl2.nTotalQtl, 0) ELSE ISNULL(ttl1.nTotalQtl, 0) END) AS nTotalQtl, ";
                    sSQL = sSQL + "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(ttl2.nTotalAmt, 0) ELSE ISNULL(ttl1.nTotalAmt, 0) END) AS nTotalAmt ";
                    sSQL = sSQL + "FROM jalrabexQO ";
                    sSQL = sSQL + "LEFT OUTER JOIN jalrabexBP ON jalrabexQO.sBPCode = jalrabexBP.sBPCode ";
                    sSQL = sSQL + "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
                    sSQL = sSQL + "LEFT OUTER JOIN (";
                    sSQL = sSQL + "SELECT sCompanyCode, sDODtlRefNum, iDODtlRefLine, SUM(nDODtlQty) AS nTotalQtl, SUM(nDODtlTAmt) AS nTotalAmt FROM jalrabexDODtl GROUP BY sCompanyCode, sDODtlRefNum, iDODtlRefLine ";
                    sSQL = sSQL + ") ttl1 ON jalrabexQODtl.sCompanyCode = ttl1.sCompanyCode AND jalrabexQODtl.sQONum = ttl1.sDODtlRefNum AND jalrabexQODtl.iQODtlLine = ttl1.iDODtlRefLine ";
                    sSQL = sSQL + "LEFT OUTER JOIN (";
                    sSQL = sSQL + "SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nTotalQtl, SUM(nIVDtlTAmt) AS nTotalAmt FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine ";
                    sSQL = sSQL + ") ttl2 ON jalrabexQODtl.sCompanyCode = ttl2.sCompanyCode AND jalrabexQODtl.sQONum = ttl2.sIVDtlRefNum AND jalrabexQODtl.iQODtlLine = ttl2.iIVDtlRefLine ";
                    // Remark lines are excluded and only the current company's quotations are
                    // included.
                    sSQL = sSQL + "WHERE jalrabexQODtl.isQOItemRemark = 0 AND jalrabexQO.sCompanyCode = '" + (JALRABEX.Utility.CurrentAccess.sCompanyCode ?? string.Empty).Replace("'", "''") + "' ";
                    sSQL = sSQL + ") a ";
                    // The constant condition lets every optional filter below start with AND.
                    sSQL = sSQL + "WHERE 1 = 1 ";

            // Index 2 (ALL) adds no type condition; Contract and Approved below follow the same
            // pattern.
            if (this.cboType.SelectedIndex == 0) //DO
                sSQL = sSQL + "AND isInvoice = 0 ";
            else if (this.cboType.SelectedIndex == 1) //Invoice
                sSQL = sSQL + "AND isInvoice = 1 ";

            if (txtDocument.Text != "")
                sSQL = sSQL + "AND sDocu " + JALRABEXConvert.ToSQLLikeString(this.txtDocument.Text);

            // Dates only restrict results in Period mode. The two bounds call DateToDBString with
            // different boolean arguments.
            if (this.radPeriod.Checked == true)
                sSQL = sSQL + "AND dtDate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "' ";

            if (this.cboContract.SelectedIndex == 0) //Contract
                sSQL = sSQL + "AND isContract = 1 ";
            else if (this.cboContract.SelectedIndex == 1) //Non-Contract
                sSQL = sSQL + "AND isContract = 0 ";

            if (this.cboApproved.SelectedIndex == 0) //Approved
                sSQL = sSQL + "AND isApproved = 1 ";
            else if (this.cboApproved.SelectedIndex == 1) //Non-Approved
                sSQL = sSQL + "AND isApproved = 0 ";

            // Open means not flagged closed and not fully used. Example with Quantity base: a line
            // of 10 with DO lines summing to 4 gives nQty 10 and nTotalQtl 4, so it is open. At 10
            // used, or with isClose set, it counts as Closed. ALL adds no condition.
            if (this.cboBase.SelectedIndex == 0)
            {
                if (this.cboClosed.SelectedIndex == 0)
                    sSQL = sSQL + "AND isClose = 0 AND nQty <> nTotalQtl ";
                else if (this.cboClosed.SelectedIndex == 1)
                    sSQL = sSQL + "AND (isClose = 1 OR nQty = nTotalQtl) ";
            }
            else
            {
                if (this.cboClosed.SelectedIndex == 0)
                    sSQL = sSQL + "AND isClose = 0 AND nAmt <> nTotalAmt ";
                else if (this.cboClosed.SelectedIndex == 1)
                    sSQL = sSQL + "AND (isClose = 1 OR nAmt = nTotalAmt) ";
            }
            
            // The employee filter is added only when an employee value is selected.
            if (JALRABEXCombobox.GetSelectedValueString(this.cboEmployee) != "")
                sSQL = sSQL + "AND sEmp = '" + (JALRABEXCombobox.GetSelectedValueString(this.cboEmployee) ?? string.Empty).Replace("'", "''") + "'";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // The aggregate query returns a single row, so this loop sets each footer box once.
            foreach (DataRow dr in dt.Rows)
            {
                this.txtQty.Text = JALRABEXConvert.ToDecimal(dr["Qty"]).ToString();
                this.txtQtyU.Text = JALRABEXConvert.ToDecimal(dr["QtyU"]).ToString();
                // Balance is total minus used. Example: Qty 10 and QtyU 4 gives 6.
                this.txtQtyB.Text = (JALRABEXConvert.ToDecimal(dr["Qty"]) - JALRABEXConvert.ToDecimal(dr["QtyU"])).ToString();
                // This format prints negatives in parentheses, so -1234.5 becomes (1,234.50).
                this.txtAmt.Text = JALRABEXConvert.ToDecimal(dr["Amt"]).ToString("#,##0.00;(#,##0.00)");
                this.txtAmtU.Text = JALRABEXConvert.ToDecimal(dr["AmtU"]).ToString("#,##0.00;(#,##0.00)");
                this.txtAmtB.Text = (JALRABEXConvert.ToDecimal(dr["Amt"]) - JALRABEXConvert.ToDecimal(dr["AmtU"])).ToString("#,##0.00;(#,##0.00)");
            }
        }

        /// <summary>
        /// Method to print report - Override Function
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                // The report list form receives the filter settings, not the dataset, so it does
                // not depend on FormShow having run.
                OutQOFormInfo outQOInfo = GetOutQOFormInfo();
                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = outQOInfo;
                frm.FormName = "OUT";
                frm.MenuCode = "RPQO";
                frm.ShowDialog();
            }
            else
            {
                // This checks only that a search has run; an empty result still prints.
                if (this.iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }

                ReportParameter[] parameter = new ReportParameter[2];
                parameter[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
                parameter[1] = new ReportParameter("Title", "Quotation Outstanding", false);

                // GST-registered companies get the GST variant of the layout. Both layouts read
                // the dataset under the name dtOutstand.
                string sReportPath = CurrentAccess.sBinPath + "\\Reports\\rptOutstand.rdlc";
                if (CurrentAccess.isCompanyGstRegistered)
                    sReportPath = CurrentAccess.sBinPath + "\\Reports\\rptOutstandGst.rdlc";

                JALRABEXPrint frm = new JALRABEXPrint(sReportPath, "dtOutstand", this.dsRpt, parameter);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Combos are captured by their display text rather than index, except the employee, which
        /// is captured by its selected value.
        /// </summary>
        private OutQOFormInfo GetOutQOFormInfo()
        {
            OutQOFormInfo objInfo = new OutQOFormInfo();
            objInfo.radBalanceValue = this.radBalance.Checked;
            objInfo.radPeriodValue = this.radPeriod.Checked;
            objInfo.dtpFromValue = this.dtpFrom.Value;
            objInfo.dtpToValue = this.dtpTo.Value;
            objInfo.cboTypeValue = this.cboType.Text;
            objInfo.cboContractValue = this.cboContract.Text;
            objInfo.cboApprovedValue = this.cboApproved.Text;
            objInfo.cboClosedValue = this.cboClosed.Text;
            objInfo.txtDocumentValue = this.txtDocument.Text;
            objInfo.cboEmployeeValue = JALRABEXCombobox.GetSelectedValueString(this.cboEmployee);
            objInfo.cboBaseValue = this.cboBase.Text;
            return objInfo;
        }

        #endregion
    }
}
