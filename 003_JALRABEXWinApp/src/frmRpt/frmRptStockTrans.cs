/*
 * Shows stock balances for the chosen filters in grdStock and, for the selected row, its
 * transaction history with running balances in grdTrans, then sends either grid or a fresh query
 * to a printout. Form_Load runs FormInit, which loads the filter combos and sets the defaults.
 * FormShow copies the filter controls into fields, loads dsRpt1 in one of three modes and binds
 * grdStock. Every selection change in grdStock then runs getStockTranDS for that row and binds
 * dsRpt2 to grdTrans. ReportPrint and the print helpers read the copied fields and the two
 * datasets rather than the live controls, so FormShow must run before printing gives meaningful
 * output.
 */
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptStockTrans : JALRABEXReportBase
    {
        #region Variable

        /// <summary>
        /// Business-logic object built in FormInit on the shared public connection; it is not read
        /// again in the code shown.
        /// </summary>
        private StockBL BLstock;

        /// <summary>
        /// Result of the last FormShow query, bound to grdStock and handed to
        /// CCStockTrans.printStock.
        /// </summary>
        private DataSet dsRpt1;
        /// <summary>
        /// Transactions for the currently selected grdStock row, rebuilt on each selection change;
        /// printTrans prints from it.
        /// </summary>
        private DataSet dsRpt2;

        /// <summary>
        /// Filter values copied from the controls at the last FormShow, so later edits to the
        /// pickers or combo-textboxes do not reach the grids or the printouts until FormShow runs
        /// again.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        private string sItem;
        private string sLot;
        private string sWarehouse;
        private string sLocation;
        private string sCat1, sCat2, sCat3;
        /// <summary>
        /// Query mode of the last FormShow: 0 before any run, 1 Balance, 2 As At (upper date only),
        /// 3 Period (both dates). gridSelectionChange and the print calls choose their date bounds
        /// from it.
        /// </summary>
        private int iSelect = 0;
        /// <summary>
        /// Value of the selected cboExclude entry (0 to 3, as added in FormInit).
        /// </summary>
        private int iExclude = 0;
        /// <summary>
        /// When true, getStockTranDS filters on dtStockTransDate instead of dtInsert_dt.
        /// </summary>
        private bool bDocu;
        private string sCurrencyFormat;

        private CCReportList mCCReportList;

        #endregion Variable

        #region Form Events

        public frmRptStockTrans()
        {
            // Builds the controls declared in the designer part, including the event wiring that
            // later calls the handlers in this class.
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Shows the wait cursor while the combos are filled, because FormInit loads several
            // lookup lists.
            this.Cursor = Cursors.WaitCursor;

            FormInit();

            this.Cursor = Cursors.Default;
        }

        #endregion Form Events

        #region Form Init & Validation

        private void FormInit()
        {
            // With the report list form in use, the printout picker is hidden and ReportPrint
            // opens frmRptReports instead of using cboPrint.
            if (CurrentAccess.UseReportListForm) {
                label4.Visible = false;
                cboPrint.Visible = false;
                PrintButtonText = "Report";
            }
            sCurrencyFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // Each dependent combo-textbox is initialised against its parent (lot under item,
            // location under warehouse, category 2 under 1 and 3 under 2) before the lists are
            // loaded.
            ucCTLot.Initilise(ucCTItem);
            JALRABEXLoadCombo.loadCTItem(ucCTItem.cbo);
            JALRABEXLoadCombo.loadCTLot(ucCTLot.cbo);

            ucCTLocation.Initilise(ucCTWarehouse);
            JALRABEXLoadCombo.loadCTWarehouse(ucCTWarehouse.cbo);
            JALRABEXLoadCombo.loadCTLocation(ucCTLocation.cbo);

            ucCTCat2.Initilise(ucCTCat1);
            ucCTCat3.Initilise(ucCTCat2);
            JALRABEXLoadCombo.loadCboItemCat1(ucCTCat1.cbo);
            JALRABEXLoadCombo.loadCTCat2(ucCTCat2.cbo);
            JALRABEXLoadCombo.loadCTCat3(ucCTCat3.cbo);

            BLstock = new StockBL(CurrentAccess.cnPublic);

            // The numeric values 0 to 3 are what JALRABEXCombobox.GetSelectedValue returns into
            // iExclude in FormShow.
            cboExclude.Items.Add(new JALRABEXListItem(0, "-----"));
            cboExclude.Items.Add(new JALRABEXListItem(1, "Zero Stock"));
            cboExclude.Items.Add(new JALRABEXListItem(2, "Zero Cost"));
            cboExclude.Items.Add(new JALRABEXListItem(3, "Zero Stock & Cost"));

            mCCReportList = new CCReportList();
            mCCReportList.LoadParentCboPrint(cboPrint, "STKD");

            // Index 3 selects the "Zero Stock & Cost" entry as the default exclusion.
            cboExclude.SelectedIndex = 3;

            // Balance mode needs no dates, so both pickers start disabled. The radio click
            // handlers enable them again for As At and Period.
            radBalance.Checked = true;
            dtpFrom.Enabled = false;
            dtpTo.Enabled = false;

            // The pickers get the month bounds for today as computed by JALRABEXDate, replacing
            // the fixed values set in the designer.
            dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
            dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);

            // Resets the mode so that ReportPrint reports "No Record" until FormShow has run.
            iSelect = 0;

            // Sets the printout selection through the shared helper; any resulting index change
            // goes through cboPrint_SelectedIndexChanged, which enables or disables chkDate and
            // chkDetail.
            JALRABEXCombobox.SetSelectedValue(cboPrint, "");

            // Applies the user's date format to the date columns of the transaction grid.
            grdTrans.Columns["TransUpdate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransPost"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
        }

        #endregion Form Init & Validation

        #region Abstact Method

        /// <summary>
        /// Reruns the stock query from the current filters and binds the results to grdStock.
        /// </summary>
        protected override void FormShow()
        {
            // Raises the flag that makes gridSelectionChange return at once, so the
            // SelectionChanged events raised while grdStock is rebound do not query transactions
            // for a half-bound grid.
            ReportDisplay = ReportDisplayEnum.Yes;

            // Every filter is copied into a field here; gridSelectionChange and the print methods
            // use these copies.
            iSelect = 1;
            dtFrom = dtpFrom.Value;
            dtTo = dtpTo.Value;
            sItem = ucCTItem.Txt;
            sLot = ucCTLot.Txt;
            sWarehouse = ucCTWarehouse.Txt;
            sLocation = ucCTLocation.Txt;
            bDocu = chkDocu.Checked;
            sCat1 = ucCTCat1.Txt;
            sCat2 = ucCTCat2.Txt;
            sCat3 = ucCTCat3.Txt;
            iExclude = JALRABEXCombobox.GetSelectedValue(cboExclude);

            // The radio buttons choose the mode. Period passes both dates, As At passes an empty
            // start date, and Balance uses the overload that takes no dates. The true and false
            // flags given to DateToDBString for from and to match those used in
            // gridSelectionChange.
            if (radPeriod.Checked)
            {
                iSelect = 3;
                dsRpt1 = CCStockTrans.getStockDS(JALRABEXDate.DateToDBString(dtpFrom.Value, true), JALRABEXDate.DateToDBString(dtpTo.Value, false), bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3);
            }
            else if (radTill.Checked)
            {
                iSelect = 2;
                dsRpt1 = CCStockTrans.getStockDS("", JALRABEXDate.DateToDBString(dtpTo.Value, false), bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3);
            }
            else
            {
                iSelect = 1;
                dsRpt1 = CCStockTrans.getStockDS(iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3);
            }

            // Quantity and unit columns show up to six decimals with thousands separators, for
            // example 1234.5 as "1,234.5". Cost uses the company currency format.
            grdStock.Columns["StockQty"].DefaultCellStyle.Format = "#,##0.######"; 
            grdStock.Columns["StockDOQty"].DefaultCellStyle.Format = "#,##0.######";
            grdStock.Columns["StockCost"].DefaultCellStyle.Format = sCurrencyFormat;
            grdStock.Columns["StockUnit"].DefaultCellStyle.Format = "#,##0.######";

            // Clears the detail grid so that transactions from the previous query do not stay on
            // screen if the new result has no selected row.
            grdTrans.DataSource = null;

            // Turning off auto-generation keeps only the designer columns. Each one is then mapped
            // by DataPropertyName to a column of the returned table.
            grdStock.AutoGenerateColumns = false;
            grdStock.DataSource = dsRpt1;
            grdStock.DataMember = dsRpt1.Tables[0].TableName;

            grdStock.Columns["StockItem"].DataPropertyName = "Item";
            grdStock.Columns["StockDescription"].DataPropertyName = "Description";
            grdStock.Columns["StockLot"].DataPropertyName = "Lot";
            grdStock.Columns["StockQty"].DataPropertyName = "Qty";
            grdStock.Columns["StockDOQty"].DataPropertyName = "DOQty";
            grdStock.Columns["StockUnit"].DataPropertyName = "Unit";
            grdStock.Columns["StockCost"].DataPropertyName = "Cost";
            grdStock.Columns["StockWarehouse"].DataPropertyName = "Warehouse";
            grdStock.Columns["StockLocation"].DataPropertyName = "Location";

            grdStock.Columns["StockCat1"].DataPropertyName = "Cat1";
            grdStock.Columns["StockCat2"].DataPropertyName = "Cat2";
            grdStock.Columns["StockCat3"].DataPropertyName = "Cat3";

            // Binding is complete, so the guard is lowered and the detail grid is filled once for
            // whatever row is now selected.
            ReportDisplay = ReportDisplayEnum.No;

            gridSelectionChange();

        }

        #endregion Abstact Method

        #region Function


        #endregion Function

        #region Event

        /// <summary>
        /// The pickers are enabled only for the dates a mode uses: none for Balance, dtpTo for As
        /// At, and both for Period.
        /// </summary>
        private void radBalance_Click(object sender, EventArgs e)
        {
            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void radTill_Click(object sender, EventArgs e)
        {
            if (radTill.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = true;
            }
        }

        private void radPeriod_Click(object sender, EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }

        private void grdStock_SelectionChanged(object sender, EventArgs e)
        {
            gridSelectionChange();
        }

        /// <summary>
        /// chkDate and chkDetail are enabled only while the selected printout code equals "S01".
        /// They are disabled when nothing is selected (index -1).
        /// </summary>
        private void cboPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bEnable = false;
            if (cboPrint.SelectedIndex != -1)
            {
                string sCode = JALRABEXCombobox.GetSelectedValueString(cboPrint);
                if (sCode == "S01") bEnable = true;
            }
            chkDate.Enabled = bEnable;
            chkDetail.Enabled = bEnable;
        }

        private void grpFilter_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the transactions of the selected stock row into grdTrans, using the date bounds of
        /// the mode captured by FormShow.
        /// </summary>
        private void gridSelectionChange()
        {
            // Skipped while FormShow is rebinding grdStock, and when no row is selected.
            if (ReportDisplay == ReportDisplayEnum.Yes) return;
            if (grdStock.SelectedRows.Count == 0) return;

            DataGridViewRow dgvr = grdStock.SelectedRows[0];

            // Concatenating with "" turns a null or DBNull cell into an empty string, which then
            // matches the ISNULL(..., '') comparisons in getStockTranDS for rows with no lot,
            // warehouse or location.
            string sDtlItem = "" + dgvr.Cells["StockItem"].Value;
            string sDtlLot = "" + dgvr.Cells["StockLot"].Value;
            string sDtlWH = "" + dgvr.Cells["StockWarehouse"].Value;
            string sDtlLoc = "" + dgvr.Cells["StockLocation"].Value;

            // Mode 3 bounds both dates, mode 2 only the upper date, and any other mode passes
            // empty strings so that getStockTranDS adds no date condition.
            if (iSelect == 3)
                dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false));
            else if (iSelect == 2)
                dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", JALRABEXDate.DateToDBString(dtTo, false));
            else
                dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", "");

            // Formats are reapplied on each selection so the bound columns display quantities,
            // costs and dates the same way as grdStock.
            grdTrans.Columns["TransQty"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransDOQty"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransCost"].DefaultCellStyle.Format = sCurrencyFormat;
            grdTrans.Columns["TransUnit"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransQtyBF"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransDOQtyBF"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransCostBF"].DefaultCellStyle.Format = sCurrencyFormat;
            grdTrans.Columns["TransUnitBF"].DefaultCellStyle.Format = "#,##0.######";
            grdTrans.Columns["TransDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdTrans.Columns["TransPost"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;

            grdTrans.AutoGenerateColumns = false;
            // Binds the new dataset in place of the previous row's data; the DataPropertyName
            // mappings below link the designer columns to the query's aliases.
            grdTrans.DataSource = dsRpt2;
            grdTrans.DataMember = dsRpt2.Tables[0].TableName;

            grdTrans.Columns["TransType"].DataPropertyName = "Type";
            grdTrans.Columns["TransDocu"].DataPropertyName = "Docu";
            grdTrans.Columns["TransRev"].DataPropertyName = "Revision";
            grdTrans.Columns["TransQty"].DataPropertyName = "Qty";
            grdTrans.Columns["TransDOQty"].DataPropertyName = "DOQty";
            grdTrans.Columns["TransUnit"].DataPropertyName = "Unit";
            grdTrans.Columns["TransCost"].DataPropertyName = "Cost";
            grdTrans.Columns["TransQtyBF"].DataPropertyName = "QtyBF";
            grdTrans.Columns["TransDOQtyBF"].DataPropertyName = "DOQtyBF";
            grdTrans.Columns["TransUnitBF"].DataPropertyName = "UnitBF";
            grdTrans.Columns["TransCostBF"].DataPropertyName = "CostBF";
            grdTrans.Columns["TransUpdate"].DataPropertyName = "Update";
            grdTrans.Columns["TransDate"].DataPropertyName = "Date";
            grdTrans.Columns["TransPost"].DataPropertyName = "Post";

        }
        /// <summary>
        /// Prints the printout chosen in cboPrint, or opens the report list form when that mode is
        /// on.
        /// </summary>
        protected override void ReportPrint()
        {
            // The report list path passes a snapshot of the live controls and returns. It skips
            // the iSelect check, so it works even before FormShow has run.
            if (CurrentAccess.UseReportListForm)
            {
                StockTransFormInfo oreportInfo = GetStockTransFormInfo();
                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = oreportInfo;
                frm.FormName = "STKD";
                frm.ShowDialog();
                return;
            }
            // The remaining path needs a FormShow result and a chosen printout.
            if (iSelect == 0)
            {
                JALRABEXMessageBox.Show("No Record", this.Text);
                return;
            }

            if (cboPrint.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("Select a report to print", this.Text);
                return;
            }

            string sRptTitle = JALRABEXCombobox.GetSelectedValueString(cboPrint);
            string sSubReportCode = string.Empty;
            string sSubReportName = string.Empty;
            string sRptName = string.Empty;
            string sRptTitle2 = string.Empty;
            string sRptTitle3 = string.Empty;
            string sComboCode = string.Empty;
            string sOptionParameter = string.Empty;
            bool isMultipleReport = false;

            // Runs once for a printout without child reports. When there are children, each OK in
            // the option dialog prints and loops to show the dialog again, preselecting the last
            // ComboCode and option string; Cancel returns.
            do
            {
                List<JALRABEXListItemString> icList = mCCReportList.GetChildList(sRptTitle, "STKD");
                ReportInfo rptInfo = mCCReportList.GetReportInfo(sRptTitle, "STKD");
                // If no report info is found, sSubReportCode is still empty on the first pass, no
                // branch below matches and nothing is printed.
                if (rptInfo != null)
                {
                    if (icList.Count > 0)
                    {
                        frmRptPrintOption frmO = new frmRptPrintOption("STKD", rptInfo.Code, rptInfo.Title, icList, sComboCode, sOptionParameter);
                        if (frmO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            isMultipleReport = true;
                            sComboCode = frmO.ComboCode;
                            sSubReportCode = frmO.SubReportCode;
                            sSubReportName = frmO.SubReportName;
                            sRptName = rptInfo.Title + " - " + frmO.SubReportTile;
                            sRptTitle2 = frmO.ReportTitle;
                            sRptTitle3 = frmO.TypeTitle;
                            sOptionParameter = frmO.ReportOptionParameterString;
                        }
                        else
                        {
                            isMultipleReport = false;
                            return;
                        }
                    }
                    else
                    {
                        // Without children the sub-report code is derived from the report code.
                        // For example, code "S00" gives "STKD_S0001" and the report file name
                        // "rptSTKD_S0001".
                        sSubReportCode = "STKD_" + rptInfo.Code + "01";
                        sSubReportName = "rpt" + sSubReportCode;
                        sRptName = rptInfo.Title;
                        sRptTitle2 = rptInfo.ReportTitle;
                        sRptTitle3 = rptInfo.TypeTitle;
                    }
                }

                // Dispatches on the sub-report code. The printStock codes print the already loaded
                // dsRpt1, and S0003 prints dsRpt2 for the selected row. S0101 and the S02xx, S03xx
                // and S04xx ranges query again from the captured filters together with the live
                // chkDate state.
                if (sSubReportCode == "STKD_S0001" || sSubReportCode == "STKD_S0002" || sSubReportCode == "STKD_S0004" || sSubReportCode == "STKD_S0005")
                    CCStockTrans.printStock(CurrentAccess.sBinPath + @"\Reports\" + sSubReportName + ".rdlc", sSubReportName, sRptName, sRptTitle2, sRptTitle3, iSelect, dtTo, sItem, sLot, sWarehouse, sLocation, sOptionParameter, dsRpt1);
                else if (sSubReportCode == "STKD_S0003")
                    printTrans(sSubReportName, sRptName, sRptTitle2, sRptTitle3, sOptionParameter);
                else if(sSubReportCode == "STKD_S0101")
                    printCard(sSubReportName, sRptName, sRptTitle2, sRptTitle3, sOptionParameter);
                else if (sSubReportCode == "STKD_S0201" || sSubReportCode == "STKD_S0202" || sSubReportCode == "STKD_S0203" || sSubReportCode == "STKD_S0204" ||
                    sSubReportCode == "STKD_S0205" || sSubReportCode == "STKD_S0206" || sSubReportCode == "STKD_S0207" || sSubReportCode == "STKD_S0208" ||
                    sSubReportCode == "STKD_S0209" || sSubReportCode == "STKD_S0210" || sSubReportCode == "STKD_S0211" || sSubReportCode == "STKD_S0212" || sSubReportCode == "STKD_S0213" || sSubReportCode == "STKD_S0214")
                    CCStockTrans.printCardNew(sSubReportName, sRptName, sRptTitle2, sRptTitle3, sSubReportCode, dtFrom, dtTo, chkDate.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3, sOptionParameter);
                else if (sSubReportCode == "STKD_S0301" || sSubReportCode == "STKD_S0302" || sSubReportCode == "STKD_S0303" || sSubReportCode == "STKD_S0304" ||
                    sSubReportCode == "STKD_S0305" || sSubReportCode == "STKD_S0306" || sSubReportCode == "STKD_S0307")
                    CCStockTrans.printCardSummary(sSubReportName, sRptName, sRptTitle2, sRptTitle3, sSubReportCode, dtFrom, dtTo, chkDate.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3, sOptionParameter);
                else if (sSubReportCode == "STKD_S0401" || sSubReportCode == "STKD_S0402" || sSubReportCode == "STKD_S0403")
                    CCStockTrans.printStockCategorySummary(sSubReportName, sRptName, sRptTitle2, sRptTitle3, sSubReportCode, dtFrom, dtTo, chkDate.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, true, sCat1, sCat2, sCat3, sOptionParameter);
            }
            while (isMultipleReport);
        }

        /// <summary>
        /// Prints dsRpt2 for the selected stock row with a fixed report file. The title joins item,
        /// lot, warehouse and location with "|" separators.
        /// </summary>
        private void printTrans()
        {
            if (grdStock.SelectedRows.Count == 0) return;

            DataGridViewRow dgvr = grdStock.SelectedRows[0];

            ReportParameter[] rptParameter ={
                                                new ReportParameter("Company", CurrentAccess.sCompanyName, false),
                                                new ReportParameter("Title", "Item: " + dgvr.Cells["StockItem"].Value + "|Lot: "+ dgvr.Cells["StockLot"].Value + "|Warehouse: " + dgvr.Cells["StockWarehouse"].Value + "|"
                                                + "Location: " + dgvr.Cells["StockLocation"].Value, false),
                                                new ReportParameter("FromDate",  dtFrom.ToString(CurrentAccess.sDateFormat), false),
                                                new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false),
                                                new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false)};

            JALRABEXPrint frm = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\rptStockTrans.rdlc", "jalrabexStockTrans_dtStockTrans", dsRpt2, rptParameter);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        /// <summary>
        /// Prints dsRpt2 with the chosen report file and with parameters built from the selected
        /// row and the option string.
        /// </summary>
        private void printTrans(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, String sReportOptionParameter)
        {
            if (grdStock.SelectedRows.Count == 0) return;

            DataGridViewRow dgvr = grdStock.SelectedRows[0];

            // The "( Filtered )" mark is appended to the subtitle. It is dropped when the row
            // gives no filter values, or when IsShowFilter is TRUE and the filter text is shown
            // instead.
            string sFilteredCheck = "( Filtered )";
            List<ReportParameter> pRptParameter = new List<ReportParameter>();
            pRptParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));

            string sFilterString = string.Empty;
            // Builds HTML-style filter text from the non-empty keys of the row, for example
            // "<b>Item : </b>A1<br><b>Lot : </b>L9".
            if (("" + dgvr.Cells["StockItem"].Value) != "")
                sFilterString += "<b>Item : </b>" + dgvr.Cells["StockItem"].Value;
            if (("" + dgvr.Cells["StockLot"].Value) != "")
                sFilterString += "<br><b>Lot : </b>" + dgvr.Cells["StockLot"].Value;
            if (("" + dgvr.Cells["StockWarehouse"].Value) != "")
                sFilterString += "<br><b>Warehouse : </b>" + dgvr.Cells["StockWarehouse"].Value;
            if (("" + dgvr.Cells["StockLocation"].Value) != "")
                sFilterString += "<br><b>Location : </b>" + dgvr.Cells["StockLocation"].Value;
            if (string.IsNullOrEmpty(sFilterString))
                sFilteredCheck = string.Empty;

            if (sReportOptionParameter != string.Empty)
            {
                // The option string holds name|value pairs. For example,
                // "IsShowFilter|True|ShowCost|False" adds FilterString and a ShowCost parameter
                // with value "False". IsShowFilter adds FilterString whatever its value, and its
                // value is compared case-insensitively.
                string[] arr_sReportOptionParameter = sReportOptionParameter.Split('|');
                for (int i = 0; i < arr_sReportOptionParameter.Length; i = i + 2)
                {
                    if (arr_sReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arr_sReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilteredCheck = string.Empty;
                        }
                        pRptParameter.Add(new ReportParameter("FilterString", sFilterString, false));
                    }
                    else
                    {
                        pRptParameter.Add(new ReportParameter(arr_sReportOptionParameter[i], arr_sReportOptionParameter[i + 1], false));
                    }
                }
            }

            // The subtitle uses the captured dtFrom and dtTo, even in Balance mode where the query
            // applied no dates.
            pRptParameter.Add(new ReportParameter("Title", sReportTitle, false));
            pRptParameter.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle,
                dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat), sFilteredCheck), false));
            pRptParameter.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            pRptParameter.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            pRptParameter.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            // The data source name must match the dataset name used inside the report file.
            JALRABEXPrint frm = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "jalrabexStockTrans_dtStockTrans", dsRpt2, pRptParameter.ToArray());
            frm.Text = "AlteBex - " + sFormTitle + " [" + sReportName + "]";
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

        /// <summary>
        /// Queries stock-card data from the captured filters and prints it with the fixed stock
        /// card report. DateTypeText is filled only when chkDate is ticked.
        /// </summary>
        private void printCard()
        {
            DataSet ds = CCStockTrans.getStockCardDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), bDocu, sItem, true, sLot, sWarehouse, sLocation, chkDetail.Checked);

            ReportParameter[] rptParameter = {
                                                 new ReportParameter("Company", CurrentAccess.sCompanyName, false),
                                                 new ReportParameter("FromDate",  dtFrom.ToString(CurrentAccess.sDateFormat), false),
                                                 new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false),
                                                 new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false),
                                                 new ReportParameter("DateTypeText", (chkDate.Checked)?" (Document Date)":"")
                                                 };

            JALRABEXPrint frm = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\rptStockCard.rdlc", "dtStockCard", ds, rptParameter);

            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        /// <summary>
        /// Like the overload without arguments, but it passes false as the fifth query argument and
        /// builds its subtitle and filter text the way printTrans does.
        /// </summary>
        private void printCard(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, String sReportOptionParameter)
        {
            DataSet ds = CCStockTrans.getStockCardDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false),
                bDocu, sItem, false, sLot, sWarehouse, sLocation, chkDetail.Checked);

            string sTitle2 = string.Empty;
            List<ReportParameter> pRptParameter = new List<ReportParameter>();

            pRptParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            pRptParameter.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            pRptParameter.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            pRptParameter.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
            // sTitle2 adds the same " (Document Date)" text after the To date in the subtitle.
            if (chkDate.Checked)
            {
                pRptParameter.Add(new ReportParameter("DateTypeText", " (Document Date)"));
                sTitle2 = " (Document Date)";
            }
            else
                pRptParameter.Add(new ReportParameter("DateTypeText", ""));

            // This check comes after the query, so with no selected stock row the card data is
            // fetched and then nothing is printed.
            if (grdStock.SelectedRows.Count == 0) return;

            DataGridViewRow dgvr = grdStock.SelectedRows[0];

            string sFilterString = string.Empty;
            if (("" + dgvr.Cells["StockItem"].Value) != "")
                sFilterString += "<b>Item : </b>" + dgvr.Cells["StockItem"].Value;
            if (("" + dgvr.Cells["StockLot"].Value) != "")
                sFilterString += "<br><b>Lot : </b>" + dgvr.Cells["StockLot"].Value;
            if (("" + dgvr.Cells["StockWarehouse"].Value) != "")
                sFilterString += "<br><b>Warehouse : </b>" + dgvr.Cells["StockWarehouse"].Value;
            if (("" + dgvr.Cells["StockLocation"].Value) != "")
                sFilterString += "<br><b>Location : </b>" + dgvr.Cells["StockLocation"].Value;

            string sFilteredCheck = "( Filtered )";

            // Same name|value parsing as in printTrans. The filter text comes from the selected
            // row even though the card query itself uses the captured filters.
            if (sReportOptionParameter != string.Empty)
            {
                string[] arr_sReportOptionParameter = sReportOptionParameter.Split('|');
                for (int i = 0; i < arr_sReportOptionParameter.Length; i = i + 2)
                {
                    if (arr_sReportOptionParameter[i] == "IsShowFilter")
                    {
                        if (arr_sReportOptionParameter[i + 1].ToUpper() == "TRUE")
                        {
                            sFilteredCheck = string.Empty;
                        }
                        pRptParameter.Add(new ReportParameter("FilterString", sFilterString, false));
                    }
                    else
                    {
                        pRptParameter.Add(new ReportParameter(arr_sReportOptionParameter[i], arr_sReportOptionParameter[i + 1], false));
                    }
                }
            }

            pRptParameter.Add(new ReportParameter("Title", sReportTitle));
            pRptParameter.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle,
                dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat) + sTitle2, sFilteredCheck)));


            JALRABEXPrint frm = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtStockCard", ds, pRptParameter.ToArray());
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        #endregion Event

        #region grid

        /// <summary>
        /// Opens the source document of a transaction. Header double-clicks (row -1) are ignored.
        /// </summary>
        private void grdTrans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            // TransType is hidden in the grid but still bound, so the document type can be read
            // from it here.
            string sDocuType = grdTrans.Rows[e.RowIndex].Cells["TransType"].Value.ToString();
            string sDocuNo = grdTrans.Rows[e.RowIndex].Cells["TransDocu"].Value.ToString();

            cUtility.openFormBase(sDocuType, sDocuNo,this);
        }

        /// <summary>
        /// Shows a hand cursor over data cells to mark rows as openable; header cells (row -1) keep
        /// the cursor unchanged.
        /// </summary>
        private void grdTrans_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor whenever the pointer leaves any cell.
        /// </summary>
        private void grdTrans_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        #endregion grid

        #region DataLibrary
        /// <summary>
        /// Returns the transactions of one item, lot, warehouse and location, with running
        /// balances, for gridSelectionChange.
        /// </summary>
        public DataSet getStockTranDS(string sDtlItem, string sDtlLot, string sDtlWH, string sDtlLoc, string sFrom, string sTo)
        {
            // bDocu chooses which date column the optional From and To bounds compare against;
            // both bounds are inclusive.
            string sQDate = "dtInsert_dt";
            if (bDocu) sQDate = "dtStockTransDate";

            string sQ = "WITH stk AS (";
            sQ += Environment.NewLine + "SELECT sItemCode,iStockTrans_id, sStockTransType AS Type, sStockTransDocu AS Docu, iStockRevision AS Revision,";
            sQ += Environment.NewLine + "nStockTransQty AS Qty, nStockDOQty AS DOQty, nStockTransCost AS Cost,";
            // Unit cost is cost divided by quantity rounded to 4 places, with 0 when either value
            // is 0 so that no division by zero occurs. For example, cost 10 over quantity 4 gives
            // 2.5.
            sQ += Environment.NewLine + "CASE WHEN nStockTransQty = 0 OR nStockTransCost = 0 THEN 0 ELSE ROUND(nStockTransCost / nStockTransQty, 4) END AS Unit,";
            sQ += Environment.NewLine + "dtInsert_dt AS [Update], dtStockTransDate AS Date, dtStockPostDate AS Post";
            sQ += Environment.NewLine + "FROM jalrabexStockTrans";
            // Text values are inlined through SqlEscape. Null lot, warehouse and location values
            // are compared as empty strings.
            sQ += Environment.NewLine + "WHERE sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "'";
            // The item code is written as an N'' Unicode literal; the other values are plain
            // literals.
            sQ += Environment.NewLine + "AND sItemCode = N'" + SqlEscape(sDtlItem) + "'";
            sQ += Environment.NewLine + "AND ISNULL(sStockTransLot, '') = '" + SqlEscape(sDtlLot) + "'";
            sQ += Environment.NewLine + "AND ISNULL(sWarehouseCode, '') = '" + SqlEscape(sDtlWH) + "'";
            sQ += Environment.NewLine + "AND ISNULL(sStockTransLocation, '') = '" + SqlEscape(sDtlLoc) + "'";
            // An empty bound adds no condition, which is how As At (no From) and Balance (neither
            // bound) are expressed.
            if (sFrom != "") sQ += Environment.NewLine + "AND " + sQDate + " >= '" + SqlEscape(sFrom) + "'";
            if (sTo != "") sQ += Environment.NewLine + "AND " + sQDate + " <= '" + SqlEscape(sTo) + "'";
            sQ += Environment.NewLine + ")";
            sQ += Environment.NewLine + "";
            sQ += Environment.NewLine + "SELECT a.Type, a.Docu, a.Revision, a.Qty, a.DOQty, a.Cost, a.Unit, a.[Update], a.Date, a.Post";
            // Running totals are ordered by iStockTrans_id over the rows that pass the filters, so
            // they start from the first transaction in range. For example, rows with quantity 10
            // at cost 50 and then -4 at cost -20 give QtyBF 10 then 6, CostBF 50 then 30 and
            // UnitBF 5 then 5.
            sQ += Environment.NewLine + ", SUM(a.Qty) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW) AS QtyBF";
            sQ += Environment.NewLine + ", SUM(a.DOQty) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW) AS DOQtyBF";
            sQ += Environment.NewLine + ", SUM(a.Cost) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW) AS CostBF";
            // UnitBF is 0 when either running total is 0; otherwise it is running cost over
            // running quantity, rounded to 4 places.
            sQ += Environment.NewLine + ",CASE WHEN";
            sQ += Environment.NewLine + "SUM(a.Qty) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW) = 0";
            sQ += Environment.NewLine + "OR";
            sQ += Environment.NewLine + "SUM(a.Cost) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW) = 0";
            sQ += Environment.NewLine + "THEN 0 ELSE ROUND(";
            sQ += Environment.NewLine + "SUM(a.Cost) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW)  /";
            sQ += Environment.NewLine + "SUM(a.Qty) OVER(PARTITION by a.sItemCode order by iStockTrans_id ROWS between UNBOUNDED PRECEDING AND CURRENT ROW),4) END";
            sQ += Environment.NewLine + "AS UnitBF";
            sQ += Environment.NewLine + "FROM stk a";
            // The grouping includes iStockTrans_id along with every output column, so rows with
            // different ids stay separate.
            sQ += Environment.NewLine + "GROUP BY a.sItemCode,a.iStockTrans_id, a.Type, a.Docu, a.Revision, a.Qty, a.DOQty, a.Cost, a.Unit, a.[Update], a.Date, a.Post";
            // Orders the rows by iStockTrans_id, the same order the running totals use, so each
            // balance belongs to the row above the next.
            sQ += Environment.NewLine + "ORDER BY a.iStockTrans_id";

            // The result goes straight to grdTrans. The second argument to getDataSet is passed as
            // true.
            return JALRABEXUtility.getDataSet(sQ, true);
        }

        /// <summary>
        /// Doubles single quotes and maps null to an empty string. For example, O'Neil becomes
        /// O''Neil inside the quoted literal.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        #endregion DataLibrary

        /// <summary>
        /// Copies the live filter controls, not the fields captured by FormShow, for the report
        /// list form.
        /// </summary>
        private StockTransFormInfo GetStockTransFormInfo()
        {
            StockTransFormInfo mFormInfo = new StockTransFormInfo();
            mFormInfo.radBalanceValue = radBalance.Checked;
            mFormInfo.radTillValue = radTill.Checked;
            mFormInfo.radPeriodValue = radPeriod.Checked;
            mFormInfo.chkDocuValue = chkDocu.Checked;
            mFormInfo.dtpFromValue = dtpFrom.Value;
            mFormInfo.dtpToValue = dtpTo.Value;
            // Stores the display text of cboExclude rather than its numeric value.
            mFormInfo.cboExcludeValue = cboExclude.Text;

            ListView lstView = new ListView();
            // An empty item leaves the list empty. Otherwise one entry is added, named by the item
            // code and showing "code - description" when a description is found.
            if (!string.IsNullOrEmpty(ucCTItem.Txt))
            {
                string Description = JALRABEXUtility.getItemDescription(ucCTItem.Txt);
                if(!string.IsNullOrEmpty(Description))
                {
                    ListViewItem lstViewItem = lstView.Items.Add(ucCTItem.Txt + " - " + Description);
                    lstViewItem.Name = ucCTItem.Txt;
                }else
                {
                    ListViewItem lstViewItem = lstView.Items.Add(ucCTItem.Txt);
                    lstViewItem.Name = ucCTItem.Txt;
                }             
                
            }
            mFormInfo.lstViewItemValue = lstView;
            mFormInfo.ucCTLotValue = ucCTLot.Txt;
            mFormInfo.ucCTWarehouseValue = ucCTWarehouse.Txt;
            mFormInfo.ucCTLocationValue = ucCTLocation.Txt;
            mFormInfo.ucCTCat1Value = ucCTCat1.Txt;
            mFormInfo.ucCTCat2Value = ucCTCat2.Txt;
            mFormInfo.ucCTCat3Value = ucCTCat3.Txt;
            // Passes the print checkboxes as they are now, even though they may be disabled or
            // hidden.
            mFormInfo.chkDateValue = chkDate.Checked;
            mFormInfo.chkDetailValue = chkDetail.Checked;

            return mFormInfo;
        }
    }
}
