/*
 * Lists delivery order lines with how much of each has been invoiced, and shows grand totals for
 * the lines that match the filters. Form_Load runs FormInit, which sets default filters, fills the
 * combos and sets iSelect to 0. FormShow, called by the base report form or by the text overload
 * of InitialiseVaraible, fills dsRpt through CCOutstandDO.GetDataSet and binds it to the grid. It
 * then runs its own aggregate SQL to fill the quantity and amount total boxes. ReportPrint either
 * passes a snapshot of the filters to frmRptReports or renders dsRpt through an rdlc file, and the
 * rdlc path needs iSelect to be 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptOutstandDO : JALRABEXReportBase
    {
        #region "Fields..."
        #endregion

        #region "Propreties..."
        #endregion

        #region "Constructors..."
        public frmRptOutstandDO()
        {
            InitializeComponent();
        }
        #endregion

        #region "Events..."
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region "Methods..."
        #region "Local"
        /// <summary>
        /// Order matters here: iSelect starts at 0 so the rdlc print path says "No Record" until
        /// FormShow has run. cboBase gets its items here, so index 0 means Quantity and index 1
        /// means Amount, which is what FormShow tests. Index 0 of cboCompleted is "Open".
        /// </summary>
        private void FormInit()
        {
            // Same flag ReportPrint tests to choose the report list form over direct rdlc
            // printing.
            if (CurrentAccess.UseReportListForm)
                this.PrintButtonText = "Report";
            InitialiseVaraible();
            this.iSelect = 0;
            this.cboCompleted.SelectedIndex = 0;
            JALRABEXLoadCombo.loadCboEmployee(this.cboEmployee);
            this.cboBase.Items.Add("Quantity");
            this.cboBase.Items.Add("Amount");
            this.cboBase.SelectedIndex = 0;
        }
        /// <summary>
        /// Default state: Period mode, with the dates enabled and set to the first and last day of
        /// the current month. ReportDisplay is set to Yes for the changes and back to No at the
        /// end.
        /// </summary>
        public void InitialiseVaraible()
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.radBalance.Checked = false;
            this.radPeriod.Checked = true;
            this.dtpFrom.Enabled = radPeriod.Checked;
            this.dtpTo.Enabled = radPeriod.Checked;
            this.dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            this.dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            this.ReportDisplay = ReportDisplayEnum.No;
        }
        /// <summary>
        /// Opens the report in Balance mode (no date filter) for one document and runs FormShow at
        /// once. The dates are still set, but they are disabled and ignored because radPeriod is
        /// unchecked.
        /// </summary>
        public void InitialiseVaraible(string sText)
        {
            this.ReportDisplay = ReportDisplayEnum.Yes;
            this.radBalance.Checked = true;
            this.radPeriod.Checked = false;
            this.dtpFrom.Enabled = radPeriod.Checked;
            this.dtpTo.Enabled = radPeriod.Checked;
            this.dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            this.dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            this.txtDocument.Text = sText;

            this.FormShow();
            this.ReportDisplay = ReportDisplayEnum.No;
        }
        /// <summary>
        /// Click fires after the radio button has become checked, so the Checked test is normally
        /// true. Only the enabled state of the dates changes here; FormShow reads radPeriod.Checked
        /// directly.
        /// </summary>
        private void radBalance_Click(System.Object sender, System.EventArgs e)
        {
            if ((this.radBalance.Checked))
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }
        private void radPeriod_Click(System.Object sender, System.EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }
        #endregion
        #region "Override"
        #region "FormTIDShow"
        /// <summary>
        /// iSelect = 1 marks that data now exists for printing. The grid uses fixed designer
        /// columns (AutoGenerateColumns off), each mapped to a dsRpt column by name. The amount
        /// columns show Total and Total2, not Amt.
        /// </summary>
        protected override void FormShow()
        {
            this.iSelect = 1;
            this.dsRpt = CCOutstandDO.GetDataSet(this.txtDocument.Text, this.radPeriod.Checked, this.cboBase.SelectedIndex, this.dtpFrom.Value, this.dtpTo.Value, this.cboCompleted.SelectedIndex, JALRABEXCombobox.GetSelectedValueString(this.cboEmployee), this.dsRpt);
            this.grdOutstand.AutoGenerateColumns = false;
            this.grdOutstand.DataSource = this.dsRpt;
            this.grdOutstand.DataMember = this.dsRpt.Tables[0].TableName;

            this.grdOutstand.Columns["OutstandDate"].DataPropertyName = "Date";
            this.grdOutstand.Columns["OutstandDocu"].DataPropertyName = "Document";
            this.grdOutstand.Columns["OutstandBP"].DataPropertyName = "BPName";
            this.grdOutstand.Columns["OutstandItem"].DataPropertyName = "Item";
            this.grdOutstand.Columns["OutstandQty"].DataPropertyName = "Qty";
            this.grdOutstand.Columns["OutstandAmt"].DataPropertyName = "Total";
            this.grdOutstand.Columns["OutstandQty2"].DataPropertyName = "Qty2";
            this.grdOutstand.Columns["OutstandAmt2"].DataPropertyName = "Total2";
            this.grdOutstand.Columns["OutstandRef"].DataPropertyName = "Ref";

            // The inner query gives one row per delivery order line of the current company,
            // skipping lines where isDOItemRemark is set. Each row carries the sum of invoice
            // detail qty and amount that reference that DO number and line. ISNULL makes lines
            // with no invoice compare as 0. Example: a DO line with qty 10 and invoice lines of 4
            // and 6 gets nTotalQtl = 10.
            string sSQL = "SELECT SUM(a.nQty) AS Qty, SUM(a.nAmt) AS Amt, SUM(a.nTotalQtl) AS QtyU, SUM(a.nTotalAmt) AS AmtU FROM (";
            sSQL += "SELECT jalrabexDO.dtDODate AS dtDate, jalrabexDO.sDONum AS sDocu, jalrabexDO.sCurrencyCode AS sCurrency, jalrabexDO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            sSQL += "jalrabexDODtl.sItemCode AS sItem, jalrabexDODtl.nDODtlQty AS nQty, jalrabexDODtl.nDODtlTAmt AS nAmt, jalrabexDODtl.nDODtlTGst AS nGst, jalrabexDODtl.nDODtlTTotal AS nTotal, ";
            sSQL += "ISNULL(ttl.nTotalQtl, 0) AS nTotalQtl, ISNULL(ttl.nTotalAmt, 0) AS nTotalAmt ";
            sSQL += "FROM jalrabexDO ";
            sSQL += "LEFT OUTER JOIN jalrabexBP ON jalrabexDO.sBPCode = jalrabexBP.sBPCode ";
            sSQL += "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum ";
            sSQL += "LEFT OUTER JOIN (";
            sSQL += "SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nTotalQtl, SUM(nIVDtlTAmt) AS nTotalAmt FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine ";
            sSQL += ") ttl ON jalrabexDODtl.sCompanyCode = ttl.sCompanyCode AND jalrabexDODtl.sDONum = ttl.sIVDtlRefNum AND jalrabexDODtl.iDODtlLine = ttl.iIVDtlRefLine ";
            // Single quotes in the company code are doubled so the string literal stays intact.
            sSQL += "WHERE jalrabexDODtl.isDOItemRemark = 0 AND jalrabexDO.sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            sSQL += ") a ";
            sSQL += "WHERE 1 = 1 ";
            // The text from ToSQLLikeString is appended directly after "sDocu", so it must supply
            // the operator and the trailing space.
            if (this.txtDocument.Text != "")
                sSQL += "AND sDocu " + JALRABEXConvert.ToSQLLikeString(this.txtDocument.Text);
            // Both bounds are inclusive. The true and false flags are passed to DateToDBString for
            // the From and To ends respectively.
            if (this.radPeriod.Checked)
                sSQL += "AND dtDate >= '" + JALRABEXDate.DateToDBString(this.dtpFrom.Value, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(this.dtpTo.Value, false) + "' ";
            // Base picks the pair to compare: Quantity uses nQty against nTotalQtl, and Amount
            // uses nAmt against nTotalAmt. Open keeps lines where the two differ, Completed keeps
            // equal ones, and "ALL" (index 2) adds no condition. Example: qty 10 with 4 invoiced
            // is Open under Quantity.
            if (this.cboBase.SelectedIndex == 0)
            {
                if (this.cboCompleted.SelectedIndex == 0)
                    sSQL += "AND nQty <> nTotalQtl ";
                else if (this.cboCompleted.SelectedIndex == 1)
                    sSQL += "AND nQty = nTotalQtl ";
            }
            else
            {
                if (this.cboCompleted.SelectedIndex == 0)
                    sSQL += "AND nAmt <> nTotalAmt ";
                else if (this.cboCompleted.SelectedIndex == 1)
                    sSQL += "AND nAmt = nTotalAmt ";
            }

            // This is the last clause, so it needs no trailing space.
            if (JALRABEXCombobox.GetSelectedValueString(this.cboEmployee) != "")
                sSQL += "AND sEmp = '" + (JALRABEXCombobox.GetSelectedValueString(this.cboEmployee) ?? "").Replace("'", "''") + "'";

            // SUM with no GROUP BY returns exactly one row, even when no line matches, so this
            // loop sets the boxes once.
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            foreach (DataRow drRow in dt.Rows)
            {
                // Balance is total minus used, e.g. Qty 25 and QtyU 15 give txtQtyB "10". Amounts
                // use "#,##0.00;(#,##0.00)", so -1234.5 shows as "(1,234.50)".
                this.txtQty.Text = JALRABEXConvert.ToDecimal(drRow["Qty"]).ToString();
                this.txtQtyU.Text = JALRABEXConvert.ToDecimal(drRow["QtyU"]).ToString();
                this.txtQtyB.Text = (JALRABEXConvert.ToDecimal(drRow["Qty"]) - JALRABEXConvert.ToDecimal(drRow["QtyU"])).ToString();
                this.txtAmt.Text = JALRABEXConvert.ToDecimal(drRow["Amt"]).ToString("#,##0.00;(#,##0.00)");
                this.txtAmtU.Text = JALRABEXConvert.ToDecimal(drRow["AmtU"]).ToString("#,##0.00;(#,##0.00)");
                this.txtAmtB.Text = (JALRABEXConvert.ToDecimal(drRow["Amt"]) - JALRABEXConvert.ToDecimal(drRow["AmtU"])).ToString("#,##0.00;(#,##0.00)");
            }
        }
        #endregion
        #region "FormTIDPrint"
        /// <summary>
        /// With UseReportListForm, the filters are handed over as an OutDOFormInfo with FormName
        /// "OUT" and MenuCode "RPDO", and iSelect is not checked. Otherwise dsRpt from the last
        /// FormShow is printed, using the Gst layout when the company is GST registered.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                var parameterObject = this.GetOutDOFormInfo();
                var formReport = new frmRptReports();
                formReport.ParameterObjectInfo = parameterObject;
                formReport.FormName = "OUT";
                formReport.MenuCode = "RPDO";
                formReport.ShowDialog();
            }
            else
            {
                if (this.iSelect == 0)
                {
                    JALRABEXMessageBox.Show("No Record", this.Text);
                    return;
                }

                ReportParameter[] rptParameter = new ReportParameter[2];
                rptParameter[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
                rptParameter[1] = new ReportParameter("Title", "Delivery Order Outstanding", false);

                string sReport = CurrentAccess.sBinPath + "\\Reports\\rptOutstand.rdlc";
                if (CurrentAccess.isCompanyGstRegistered)
                    sReport = CurrentAccess.sBinPath + "\\Reports\\rptOutstandGst.rdlc";
                // "dtOutstand" must match the dataset name inside the rdlc, or the report gets no
                // data.
                JALRABEXPrint rptViewer = new JALRABEXPrint(sReport, "dtOutstand", this.dsRpt, rptParameter);
                rptViewer.StartPosition = FormStartPosition.CenterScreen;
                rptViewer.ShowDialog();
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// A double-click on the Document cell opens that delivery order (form "DO"), and one on
        /// the Reference cell opens the invoice (form "IV"). Header row clicks (RowIndex -1), other
        /// columns and empty values do nothing.
        /// </summary>
        private void grdOutstand_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string sForm = "";
            string sStr = "";
            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "OutstandDocu":
                    sForm = "DO";
                    sStr = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandDocu"].Value.ToString();
                    break;

                case "OutstandRef":
                    sForm = "IV";
                    sStr = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString();
                    break;

                default:
                    return;
            }

            if (sStr == "") return;

            cUtility.openFormBase(sForm, sStr, this);
        }

        private void grdOutstand_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandDocu")
                ((DataGridView)sender).Cursor = Cursors.Hand;
            else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandRef" && ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString() != string.Empty)
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdOutstand_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the current filters for frmRptReports. The combos give their display text
        /// ("Open", "Quantity") rather than their indexes, and the employee gives its selected
        /// value string.
        /// </summary>
        private OutDOFormInfo GetOutDOFormInfo()
        {
            OutDOFormInfo info = new OutDOFormInfo();
            info.radBalanceValue = this.radBalance.Checked;
            info.radPeriodValue = this.radPeriod.Checked;
            info.dtpFromValue = this.dtpFrom.Value;
            info.dtpToValue = this.dtpTo.Value;
            info.cboCompletedValue = this.cboCompleted.Text;
            info.txtDocumentValue = this.txtDocument.Text;
            info.cboEmployeeValue = JALRABEXCombobox.GetSelectedValueString(this.cboEmployee);
            info.cboBaseValue = this.cboBase.Text;

            return info;
        }
    }
}
