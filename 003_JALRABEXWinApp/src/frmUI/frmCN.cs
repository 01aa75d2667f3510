/*
 * Edits, lists, prints and transmits customer credit notes on a Windows Forms document screen
 * built on JALRABEXFormBase. The base form calls the protected overrides here to list records,
 * show one, clear, validate, copy the controls into the shared CDBL object BLdocu, and insert,
 * update, cancel or un-void it. Line amounts live in grdDetail in three sets: T in the document
 * currency, A in the company currency and L in the GST currency. Each calculation step derives the
 * next, and CalculateTotal sums them into grdTotal. While code writes cells or combos, the
 * FormDisplay flag is Yes, so change handlers neither recalculate nor mark the form dirty. PEPPOL
 * output reloads the stored header and lines, checks company, partner, tax and address data,
 * writes the XML and posts it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.Utility.Resources;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public class frmCN : JALRABEXFormBase, IFupdateDetail, IFGridControl
    {
        /// <summary>
        /// Business object shared by the list, show, save, cancel and send paths. FormShow reads it
        /// into the controls and FormMoveToDataClass writes the controls back into it. Its DtlList
        /// is indexed in step with the grdDetail rows.
        /// </summary>
        CDBL BLdocu;
        /// <summary>
        /// Item group flags (inventory, remark, chart edit), one row per distinct item on the shown
        /// note. FormShow fills this table and then passes it to setGrdChartCellReadOnly while
        /// laying out each row, so a row's account cell is locked or opened by its item's group.
        /// </summary>
        System.Data.DataTable dtItem;
        System.Data.DataSet dsSimilarRef = new System.Data.DataSet();

        /// <summary>
        /// The designer sets txtExchange to the Normal text box type. The numeric type is therefore
        /// applied after InitializeComponent has run, and Form_Load applies it once more after
        /// FormInit.
        /// </summary>
        public frmCN()
        {
            InitializeComponent();
            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
        }

        #region Form Event

        /// <summary>
        /// Sets up the screen once: creates the business object and grid control through FormInit,
        /// then shows, hides and locks columns by licence and GST status. Next it registers AR and
        /// CN with the base form, prepares the properties tab and labels the fixed currency columns
        /// of the totals grid. The wait cursor covers all of these steps.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //initalise start //

            FormInit();

            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            // The line tax and GST columns and the inclusive check box are shown only for
            // GST-registered companies. For other companies lines carry no visible tax choice.
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;
            // With the multi-UOM licence the UOM code column is visible but read-only, and the
            // free-text UOM column is locked too. Codes then change only through frmUOMSelector,
            // opened by a double-click or the Insert key in grdDetail_CellDoubleClick and
            // grdDetail_KeyDown.
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            // Cost is held in the company currency. FormShow formats it with the company-currency
            // pattern sDECprice, and updateGridPrice rounds it to that currency's decimal places.
            grdDetail.Columns["DetailItemCost"].HeaderText = "Cost (" + CurrentAccess.sCompanyCurrency + ")";

            // start initialise base
            sImportType = "CN";
            InitialiseFormBase("AR", "CN", FormReportTypeEnum.Custom, true, true, true, true, false, "CN");

            
            // init properties
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "CN", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            // In the totals grid, the A column is labelled and formatted once for the company
            // currency and the L column for the GST currency. The T column is relabelled by
            // CalculateTotal each time it runs, because the document currency can change.
            grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            this.Cursor = Cursors.Default;
        }

        #endregion Form Event

        #region Form Function

        /// <summary>
        /// Must run before anything touches BLdocu, since it creates the business object on the
        /// public connection. It also binds the side grid control to this form. When the CN
        /// settings turn on auto serials, the S/N column becomes read-only, and FormMoveToDataClass
        /// fills it through updateAutoSerial.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new CDBL(CurrentAccess.cnPublic);
            ucGridCtrl.InitaliseControl(this, "CN");
            // set grid serial
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sCNOtherProperties"] + "")) grdDetail.Columns["DetailSN"].ReadOnly = true;

            // DisplayString is the noun used in the cancel and un-void prompts, giving for example
            // "Cancel this Credit Note?".
            DisplayString = "Credit Note";
        }

        #endregion Form Function

        #region Transaction Override

        /// <summary>
        /// Builds the list of notes shown in the base form's grid.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";

            // A drill-down lists only the record in LastId; for example, LastId 42 gives " WHERE
            // Id = 42". The flag is cleared at once, so the next refresh goes back to the user's
            // search filter from getSearchWhere.
            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                sWhere = getSearchWhere(sWhere);

            // Each has* flag tells loadDsGridList whether to add an optional column group (amount,
            // detail, employee, address, reference addresses). FillGrdList then binds dtGridList,
            // with false meaning these are not history rows.
            bool hasAmount = hasAmountColumn();
            bool bDetail = hasDetail();
            bool bEmployee = hasEmployee();
            bool bAddress = hasAddress();
            bool bRefAddr1 = hasRefAddr1();
            bool bRefAddr2 = hasRefAddr2();

            BLdocu.loadDsGridList(sWhere, true, false, hasAmount, bDetail, bEmployee, bAddress, bRefAddr1, bRefAddr2);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// The current record is loaded first so that loadDsGridList_Log knows whose log rows to
        /// list. The true flag then marks the bound rows as history for FillGrdList.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds the report for the selected note after the base step. Nothing is built outside
        /// preview or when CurrentId is 0, meaning no record is selected.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            // passing paramater
            string sRptLayoutCode = "";
            string sLayoutPath = "";
            bool isShowProductImage = false;
            bool isShowAttachment = false;
            bool isShowSignature = false;
            bool isShowRemarks = false;
            string sReportDefinition = "";
            setReportViewerPrint(true);

            // filter data for report
            System.Data.DataSet ds;
            List<string> parm;
            string sCurrency;
            // In log mode CurrentId is the log row and TranId the live header. Layout and document
            // properties come from the live header's XML. The data set, parameters and currency
            // come from the logged copy dh.
            if (isLogMode())
            {
                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(TranId);
                CD_Log dh = new CD_Log(CurrentAccess.cnPublic);
                dh.LoadByPK(CurrentId);

                JALRABEXReportTemplateWriter.LoadReportDocument("CN", CurrentAccess.drSystemDefault["sCNDocuProperties"] + "", hd.sCDDocuProperties, PrintProperties, bRecreateReport,
                    out sRptLayoutCode, out sLayoutPath, out isShowAttachment, out isShowProductImage, out isShowSignature, out isShowRemarks, out sReportDefinition);
                ds = BLdocu.dsReportDetail(dh, "CN", sLayoutPath);
                parm = BLdocu.ReportParameterList(dh, ds, "CN", sRptLayoutCode);
                sCurrency = dh.sCurrencyCode;
            }
            else
            {
                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(CurrentId);
                // isPrintLH is true for an unposted note, because FormMoveToDataClass stores it as
                // the negation of bPosted. History and printing from the viewer are therefore
                // enabled only after posting.
                HasHistory = !hd.isPrintLH;
                setReportViewerPrint(!hd.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("CN", CurrentAccess.drSystemDefault["sCNDocuProperties"] + "", hd.sCDDocuProperties, PrintProperties, bRecreateReport,
                    out sRptLayoutCode, out sLayoutPath, out isShowAttachment, out isShowProductImage, out isShowSignature, out isShowRemarks, out sReportDefinition);
                ds = BLdocu.dsReportDetail(hd, "CN", sLayoutPath);
                parm = BLdocu.ReportParameterList(hd, ds, "CN", sRptLayoutCode);
                sCurrency = hd.sCurrencyCode;
            }

            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            // When the chosen layout shows remarks, each trio of renames swaps two column names
            // through a temporary one. For example, DetailPrice becomes DetailPrice_1,
            // DetailPriceIncGst takes the name DetailPrice, then DetailPrice_1 takes
            // DetailPriceIncGst. Layout fields bound to DetailPrice, DetailAmount and
            // DetailDiscountTotal then print the GST-inclusive values. A missing column throws,
            // and the empty catch ends the swap at that point, keeping the renames already done.
            if (isShowRemarks)
            {
                try
                {
                    ds.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    ds.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    ds.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    ds.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    ds.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    ds.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    ds.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    ds.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    ds.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch { }
            }

            // Preview state replaces the layout chosen by LoadReportDocument with the fixed
            // PreviewCN layout. The data set and parameters stay the same.
            if (FormState == FormStateEnum.Preview) sLayoutPath = "PreviewCN";

            // The product image flag is negated on the way in, so GetDocumentParameter receives
            // true when images are to be hidden. The grid's data is bound under the
            // jalrabexDetail_dtDetail source name.
            LoadReportViewer(sLayoutPath, ds, "jalrabexDetail_dtDetail", sRptLayoutCode,
                JALRABEXReportLayout.GetDocumentParameter(parm, sCurrency, isShowAttachment, !isShowProductImage, isShowSignature));
        }

        /// <summary>
        /// Reads the stored document-properties XML from the live header (TranId in log mode) and
        /// lets the user edit it in frmDocuProperty. Unless the dialog is cancelled, the print
        /// settings are kept in PrintProperties for the next ReportShow. The document XML is
        /// written to the database only when the dialog sets updateProperties.
        /// </summary>
        protected override void SetProperties()
        {
            string sDocu = "";
            if (isLogMode())
            {
                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(TranId);
                sDocu = hd.sCDDocuProperties;
            }
            else
            {
                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(CurrentId);
                sDocu = hd.sCDDocuProperties;
            }

            frmDocuProperty frmProp = new frmDocuProperty(CurrentAccess.drSystemDefault["sCNDocuProperties"] + "", "CN", false, false, sDocu);
            if (frmProp.ShowDialog() == DialogResult.Cancel)
                return;

            PrintProperties = frmProp.PropertyXML;
            if (frmProp.updateProperties)
                UpdateProperties(frmProp.DocuXML);
        }

        /// <summary>
        /// The XML passes through SqlText, so apostrophes inside it are doubled within the quoted
        /// literal. Log mode updates the live header through TranId, never the log row.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSQL;
            if (isLogMode())
                sSQL = "Update jalrabexCD SET sCDDocuProperties = '" + SqlText(sXml) + "' WHERE iCD_id = " + TranId.ToString();
            else
                sSQL = "Update jalrabexCD SET sCDDocuProperties = '" + SqlText(sXml) + "' WHERE iCD_id = " + CurrentId.ToString();

            JALRABEXUtility.executeSqlQuery(sSQL);
        }

        /// <summary>
        /// Puts the screen into a blank new-note state: today's date, the company currency at rate
        /// 1, and subject, reference and remark defaults from the system-default row. Partner,
        /// address, term and employee are unselected, and the grid is empty. setCostReadOnly runs
        /// with the inventory box unchecked, so the cost column comes back read-only and green.
        /// CalculateTotal then rebuilds the totals rows with zeros.
        /// </summary>
        protected override void FormClear()
        {
            System.Data.DataRow dr = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            txtNum.Text = "";
            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with an empty partner code before it is nulled, so no
            // address of the previously shown partner stays selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");         

            JALRABEXCombobox.NullValue(cboAddress);
            txtSubject.Text = dr["sCNSubject"] + "";
            txtRef.Text = dr["sCNRef"] + "";           
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            // With no payment term selected, the due date simply equals the document date.
            dtpDue.Value = dtpDate.Value;
            JALRABEXCombobox.NullValue(cboEmployee);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";
            txtRemark.Text = dr["sCNRemark"] + "";
            chkInclusive.Checked = false;
            chkInventory.Checked = false;

            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.LoadData(false);

            grdDetail.Rows.Clear();
            setCostReadOnly(chkInventory.Checked);
            CalculateTotal();
        }

        /// <summary>
        /// Normal mode loads the live record and Log mode a logged copy by its log id. Both build
        /// dtItem from the note's lines joined to their item groups. Import is not handled: a
        /// message shows and false returns before any control changes. After loading, the header
        /// controls, document properties and PEPPOL panel are filled, then one grid row is written
        /// per stored line.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    // The inner query groups by company and item, so each item appears once
                    // however many lines use it. The left joins keep items that have no item or
                    // group row, and their flags come back null. Codes pass through SqlText before
                    // being quoted.
                    dtItem = JALRABEXUtility.getDataTable("SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                                "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl WHERE sCompanyCode ='" + SqlText(BLdocu.sCompanyCode) + "' AND sCDNum = '" + SqlText(BLdocu.sCDNum) + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                                "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                                "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    dtItem = JALRABEXUtility.getDataTable("SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                                "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl_Log WHERE iCD_id = " + BLdocu.iCD_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                                "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                                "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false);
                    break;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            // Dates are assigned through Text from the stored strings. The exchange rate shows up
            // to six decimals with grouping, so 1234.5 displays as "1,234.5".
            dtpDate.Text = BLdocu.dtCDDate;
            txtNum.Text = BLdocu.sCDNum;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtSubject.Text = BLdocu.sCDSubject;
            txtRef.Text = BLdocu.sCDRef;
            txtRef.BackColor = System.Drawing.Color.White;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sCDPayTerm);
            txtTerms.Text = BLdocu.sCDTerms;
            dtpDue.Text = BLdocu.dtCDDueDate;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            txtExchange.Text = BLdocu.nCDExchange.ToString("#,##0.######");
            txtRemark.Text = BLdocu.sCDRemark;
            chkInclusive.Checked = BLdocu.isCDInclusive;
            chkInventory.Checked = BLdocu.isCDInventory;

            // The GL button is enabled only for a posted note, that is when isPrintLH is false.
            setGLbutton(!BLdocu.isPrintLH);

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1,
                BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sCDComment,
                BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sCDNum, FormShowType == FormShowTypeEnum.Normal);
            ucPeppol1.LoadData(BLdocu.sPeppolData, false);

            // Amounts in the T set use the document currency's decimal pattern, A amounts and cost
            // the company currency's, and L amounts the GST currency's. Quantity and price use
            // fixed patterns. For example, quantity 2.5 shows as "2.5", while price 2.5 shows as
            // "2.50" and 2.12345 stays "2.12345".
            string sDECqty = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sDECprice = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sDECgst = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Row autosizing is switched off while rows are written and restored to
            // AllCellsExceptHeaders after the loop.
            grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid was just cleared and rows are added in DtlList order, so row i always holds
            // DtlList[i] and the index can address both.
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                grdDetail.Rows.Add();
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailAccount"], BLdocu.DtlList[i].sItemChart);
                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sCDDtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = BLdocu.DtlList[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sCDDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nCDDtlQty.ToString("#,##0.######");
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nCDDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nCDDtlAmount.ToString(sDECqty);
                // The UOM code is written only with the multi-UOM licence; otherwise the cell
                // stays empty and only the free-text UOM is shown.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sCDDtlUOM;

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nCDDtlTAmt.ToString(sDECqty);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nCDDtlTGst.ToString(sDECqty);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nCDDtlTTotal.ToString(sDECqty);
                grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nCDDtlAAmt.ToString(sDECprice);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nCDDtlAGst.ToString(sDECprice);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nCDDtlATotal.ToString(sDECprice);
                grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nCDDtlLAmt.ToString(sDECgst);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nCDDtlLGst.ToString(sDECgst);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nCDDtlLTotal.ToString(sDECgst);
                grdDetail.Rows[i].Cells["DetailItemCost"].Value = BLdocu.DtlList[i].nCDDtlCost.ToString(sDECprice);
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailWarehouse"], BLdocu.DtlList[i].sWarehouseCode);
                // The location cell gets both its code and its display text from getCboWHLocText.
                // Its column list is loaded per warehouse only when a location cell is entered
                // (grdDetail_CellEnter), so the text cannot be looked up from the list here.
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[i].Cells["DetailLocation"], BLdocu.DtlList[i].sStockLocation,
                    JALRABEXLoadCombo.getCboWHLocText(BLdocu.DtlList[i].sWarehouseCode, BLdocu.DtlList[i].sStockLocation));
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sCDDtlRemark;

                //initialise
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isCDItemRemark);

                // Per row, remark styling comes first, then the tax and GST cells are locked as
                // the tax code requires. The account cell is opened or locked from the item's
                // group flags in dtItem, and stock cells are locked when the note adjusts
                // inventory.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
                JALRABEXUtility.setGrdChartCellReadOnly(dtItem, BLdocu.DtlList[i].sItemCode, grdDetail.Rows[i].Cells["DetailAccount"], false);
                if (chkInventory.Checked)
                    JALRABEXUtility.setGrdStockCellReadOnly(grdDetail.Rows[i]);
            }

            // setCostReadOnly runs after the loop. When the inventory box is unchecked, every
            // shown cost is replaced by a formatted zero before CalculateTotal builds the totals.
            grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            setCostReadOnly(chkInventory.Checked);
            CalculateTotal();
            return true;
        }

        /// <summary>
        /// An empty type loads every header list and every grid column list. A named type reloads a
        /// single list. For header combos the selected code is read first and selected again after
        /// the reload, so a refresh keeps the user's choice. Grid column lists are reloaded without
        /// that step, and an unknown type does nothing.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sName;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                case "BP":
                    if (cboBP.SelectedIndex != -1)
                    {
                        sName = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sName);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        sName = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sName);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        sName = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sName);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sName = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sName);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sName = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sName);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, (ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        /// <summary>
        /// Checks run in this order, and the first failure stops the save: partner chosen,
        /// reference allowed by the isCNCheckRef setting, exchange rate, GST difference at the
        /// entered rate and inclusive flag, and default tax. Last, for inventory-adjusting notes,
        /// comes a zero-cost warning the user may override.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            if (!JALRABEXUtility.allowSimilarRef("isCNCheckRef", "jalrabexCD", "sCDRef", txtRef.Text, "sCDNum", txtNum.Text))
                return false;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal Rate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            if (!JALRABEXUtility.checkExchangeRate("AR", grdDetail, txtExchange, dtpDate.Value, sCurrency))
                return false;
            
            if (!JALRABEXUtility.checkGstDifference("CN", grdDetail, dtpDate.Value, sCurrency, Rate, chkInclusive.Checked))
                return false;
            if (!JALRABEXUtility.checkDefaultTax(grdDetail))
                return false;
            // Only inventory items are checked. Non-inventory lines may carry zero cost without
            // any warning.
            if (chkInventory.Checked)
            {
                List<string> ls = new List<string>();
                foreach (DataGridViewRow dr in grdDetail.Rows)
                {
                    string sCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
                    if (!JALRABEXUtility.isItemInventory(sCode)) continue;
                    decimal dItemCost = JALRABEXConvert.ToDecimal(dr.Cells["DetailItemCost"].Value);
                    if(dItemCost==0) ls.Add(sCode);
                }

                if (ls.Count != 0)
                {
                    string sMesg = "The following inventory item(s) contain zero cost:";
                    // More than ten codes are cut to the first nine plus a count, so 12 codes list
                    // nine and "& 3 other records". Ten or fewer are all listed.
                    if (ls.Count > 10)
                    {
                        for (int i = 0; i < 9; i++)
                            sMesg = sMesg + Environment.NewLine + ls[i];
                        int iOthers = ls.Count - 9;
                        sMesg = sMesg + Environment.NewLine + "& " + iOthers.ToString() + " other records";
                    }
                    else
                    {
                        foreach (string s in ls) sMesg = sMesg + Environment.NewLine + s;
                    }
                    sMesg = sMesg + Environment.NewLine + Environment.NewLine + "Do you want to save?";
                    // Answering No cancels the save; Yes goes on with the zero costs.
                    if (!JALRABEXMessageBox.MsgboxYesNo2(sMesg, "Warning")) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the screen into BLdocu for tranInsert or tranUpdate. Auto serials are filled into
        /// the grid first, so those rows are stored with their numbers. The insert stamp is set
        /// only while adding, and the update stamp is set on every save as the final step.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sCNOtherProperties"] + "");

            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtCDDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sCDNum = txtNum.Text;         
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sCDSubject = txtSubject.Text;
            BLdocu.sCDRef = txtRef.Text;           
            BLdocu.sCDPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sCDTerms = txtTerms.Text;
            BLdocu.dtCDDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nCDExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.sCDRemark = txtRemark.Text;
            BLdocu.isCDInclusive = chkInclusive.Checked;
            BLdocu.isCDInventory = chkInventory.Checked;
            // Whatever the loaded values were, the record is stored as not void, with isCDDebit
            // false and isCDCustomer true.
            BLdocu.isCDVoid = false;
            BLdocu.isCDDebit = false;
            BLdocu.isCDCustomer = true;
            
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;          
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sCDComment = ucDocuProperties.sComment;
            // isPrintLH is the negation of the posted flag, so an unposted note stores true.
            // DocuPrint, SendPEPPOL, SendC5, ItemInsert and ItemUpdate read this value to refuse
            // or skip unposted notes.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            BLdocu.sPeppolData = ucPeppol1.GetXml();

            // DtlList is rebuilt from the grid in row order and addressed by dr.Index. The index
            // matches the list position because the only skipped row, the new-row placeholder, is
            // last.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                BLdocu.DtlList.Add(new CDBL.DtlBO());
                BLdocu.DtlList[dr.Index].sItemChart = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailAccount"]);
                BLdocu.DtlList[dr.Index].sCDDtlSN = dr.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[dr.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
                BLdocu.DtlList[dr.Index].sStockLot = dr.Cells["DetailLot"].Value + "";
                BLdocu.DtlList[dr.Index].sCDDtlDescription = dr.Cells["DetailDescription"].Value + "";                
                BLdocu.DtlList[dr.Index].nCDDtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlDiscPct = 0;
                BLdocu.DtlList[dr.Index].nCDDtlDiscAmt = 0;
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    BLdocu.DtlList[dr.Index].sUOMCode = dr.Cells["DetailUOMCode"].Value + "";
                BLdocu.DtlList[dr.Index].sCDDtlUOM = dr.Cells["DetailUOM"].Value + "";
                BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailTax"]);
                BLdocu.DtlList[dr.Index].nCDDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                // When the document is in the company currency, the A amounts are taken straight
                // from the T cells; otherwise the computed A cells are used. For example, a
                // company-currency note with a T amount of 100 stores an A amount of 100.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    BLdocu.DtlList[dr.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[dr.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }
                // L amounts come from T when the document is in the GST currency, from A when the
                // company and GST currencies match, and otherwise from the L cells. Only with
                // three different currencies are three separate sets of cells read.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                {
                    BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }
                else
                {
                    BLdocu.DtlList[dr.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                    BLdocu.DtlList[dr.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                }

                BLdocu.DtlList[dr.Index].nCDDtlCost = JALRABEXConvert.ToDecimal(dr.Cells["DetailItemCost"].Value);
                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailJob"]);
                // A null warehouse or location selection is stored as an empty string, not null.
                BLdocu.DtlList[dr.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailWarehouse"]) == null ? "" : JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailWarehouse"]);
                BLdocu.DtlList[dr.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailLocation"]) == null ? "" : JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailLocation"]);
                BLdocu.DtlList[dr.Index].sCDDtlRemark = grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value + "";
            }

            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// While adding, the number box follows the run-number name chosen in the base form. In
        /// other states it keeps the saved number.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }

        /// <summary>
        /// BLdocu.sCDNum is blanked so the new note carries no earlier number. txtNum shows the
        /// run-number name, which ItemInsert passes to tranInsert.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            BLdocu.sCDNum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }

        /// <summary>
        /// Keeps the header and lines of the shown note but resets everything tied to the original.
        /// The number is cleared and the date set to today. The due date is recomputed from the
        /// kept term. Post info, audit info and attachments are cleared, as is the PEPPOL UUID, so
        /// the copy does not carry the source's UUID.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            BLdocu.sCDNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            string sCode = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sCode);

            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.ClearUUID();

            dtpDate.Focus();
        }

        /// <summary>
        /// LastId records the record being edited before the base edit starts. ItemUpdate sets it
        /// again after a successful save.
        /// </summary>
        protected override void ItemEdit()
        {
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// Cancels the note through tranCancel rather than removing it. The accounting-period check
        /// uses the stored number, date and post date, and returns silently when it fails. The
        /// database token is held only around tranCancel. On any exception the token is released,
        /// BLdocu's connection is reset and the message shown, so the token is not left held.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod("CN", BLdocu.sCDNum, BLdocu.dtCDDate, BLdocu.dtPostDate, false)) return;

                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iCD_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }     
        }

        /// <summary>
        /// Same token and error pattern as ItemDelete. Here the record is reloaded inside the token
        /// and tranUnVoid runs without a period check. Afterwards LastId is set and the base
        /// ItemDelete step runs, as for a cancel.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iCD_id;
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUnVoid()");
            }     
        }

        /// <summary>
        /// The period check looks only at the new date. tranInsert receives the run-number name,
        /// and attachments are then saved under BLdocu.sCDNum while the token is still held. A C5
        /// log entry is written only when C5 is ready and the note is posted.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtCDDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iCD_id;
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("CN", BLdocu.sCDNum, "INSERT");

                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// The stored header is reloaded so the period check sees the new date together with the
        /// stored date and post date. Saving follows the same token pattern as ItemInsert, and the
        /// C5 log entry is written under the same condition.
        /// </summary>
        protected override bool ItemUpdate()
        {
            
            try
            {

                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(BLdocu.iCD_id);

                if (!JALRABEXUtility.validateDatePeriod("CN", BLdocu.sCDNum, BLdocu.dtCDDate, hd.dtCDDate, hd.dtPostDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = CurrentId;
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("CN", BLdocu.sCDNum, "UPDATE");

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // When the error text carries the [cx001] marker, the record is reloaded from the
                // database, and FormShow overwrites the screen's unsaved edits.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }
        #endregion Transaction Override

        #region Action Control

        /// <summary>
        /// For a posted note, the partner's PEPPOL notification value decides what happens. Value 1
        /// sends the note through SendPEPPOL instead of printing. Value 2 opens the partner
        /// registration screen. Any other value prints through the base. An unposted note only gets
        /// a message.
        /// </summary>
        protected override void DocuPrint()
        {
            // peppol
            CD hd = new CD(CurrentAccess.cnPublic);
            hd.LoadByPK(CurrentId);
            if (!hd.isPrintLH)
            {
                int iPeppol = JALRABEXUtility.PeppolNotification(hd.sBPCode);
                if (iPeppol == 1)
                {
                    SendPEPPOL();
                    return;
                }
                else if (iPeppol == 2)
                {
                    Form cOpenForm = null;
                    // An already open frmBPReg child is simply activated. Otherwise one is created
                    // by reflection from its full type name in this assembly, placed 30 pixels
                    // right and down from this form, and shown only if gotoRecord finds the
                    // partner.
                    foreach (Form frmF in MdiParent.MdiChildren)
                    {
                        if (frmF.Name == "frmBPReg")
                        {
                            cOpenForm = frmF;
                            break;
                        }
                    }
                    if (cOpenForm == null)
                    {
                        string sNamespace = "JALRABEX.WinApp.frmUI.frmBPReg";
                        Type type = System.Reflection.Assembly.GetExecutingAssembly().GetType(sNamespace);
                        JALRABEXFormBase form = (JALRABEXFormBase)Activator.CreateInstance(type);
                        form.MdiParent = MdiParent;
                        form.Location = new System.Drawing.Point(Left + 30, Top + 30);
                        form.StartPosition = FormStartPosition.Manual;
                        if (form.gotoRecord(hd.sBPCode))
                            form.Show();
                    }
                    else
                    {
                        JALRABEXFormBase frm = (JALRABEXFormBase)cOpenForm;
                        frm.Activate();
                    }
                    return;
                }

                base.DocuPrint();
            }
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        /// <summary>
        /// Writes a PEPPOL credit note file for the stored note after checking the company id,
        /// partner id, GST number and line tax codes, and that the reference is not blank. Each
        /// failed check shows a message and returns before any file is made.
        /// </summary>
        protected override void ExportPEPPOLXML()
        {
            CD hd = new CD(CurrentAccess.cnPublic);
            hd.LoadByPK(CurrentId);

            List<CDDtl> dtls = new List<CDDtl>();
            CDDtl dtl = new CDDtl(CurrentAccess.cnPublic);
            dtl.sCDNum = hd.sCDNum;
            dtl.sCompanyCode = hd.sCompanyCode;
            dtl.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            dtl.OrderByFilter = CDDtl.OrderByFilters.VALNOLIAOrderByCustom;
            dtl.VALNOLIAOrderByCustom = "iCDDtl_id";
            dtl.Open(false);
            // Each row read is copied into a fresh CDDtl through reflection, so the list holds
            // separate objects rather than the single dtl object that Read is called on. Rows come
            // in iCDDtl_id order.
            while (dtl.Read())
            {
                CDDtl dl = new CDDtl();

                Type t = typeof(CDDtl);

                foreach (var item in t.GetProperties())
                {
                    if (item.CanWrite)
                    {
                        var property = t.GetProperty(item.Name);
                        property.SetValue(dl, item.GetValue(dtl, null), null);
                    }
                }

                // Public fields are copied as well as writable properties, so values held outside
                // properties are kept too.
                foreach (var item in t.GetFields())
                {
                    var field = t.GetField(item.Name);
                    field.SetValue(dl, item.GetValue(dtl));
                }
                dtls.Add(dl);
            }

            Company c = new Company(CurrentAccess.cnPublic);
            c.sCompanyCode = CurrentAccess.sCompanyCode;
            c.WhereFilter = Company.WhereFilters.sCompanyCode;
            c.Open(false);
            c.Read();
            string sCompanyId = "";
            string sBPId = "";
            try
            {
                // The company's PEPPOL id is the text of the first PEPPOL element in
                // sOtherProperties. Malformed XML or a missing element throws, and the catch shows
                // the same message as an empty id.
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(c.sOtherProperties);
                XmlNode nnPEPPOL = xd.GetElementsByTagName("PEPPOL")[0];
                sCompanyId = nnPEPPOL.InnerText;
                if (sCompanyId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return;
                }
            }
            catch 
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return;
            }

            // The partner id comes from sBPInfoOthers in the partner's jalrabexBPInfo row. When
            // there is no row, Rows[0] throws, and the catch reports the partner as not PEPPOL
            // ready.
            string sSQL = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(hd.sBPCode) + "'";
            System.Data.DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            bool isPeppol = true;
            try
            {
                sBPId = dt.Rows[0]["sBPInfoOthers"] + "";
                // A "[BIS]" marker in the partner's other-info text is stripped from the id. It
                // then selects the JALRABEXPeppol_CreditNote builder instead of
                // JALRABEXPint_CreditNote.
                if (sBPId.Contains("[BIS]"))
                {
                    sBPId = sBPId.Replace("[BIS]", "");
                    isPeppol = false;
                }
                if (sBPId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return;
            }


            // For GST-registered companies, the company needs a GST number and every non-remark
            // line a tax code. Remark lines are exempt from the tax code rule.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (c.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return;
                }

                foreach (CDDtl dtail in dtls)
                {
                    if (!dtail.isCDItemRemark)
                    {
                        if (dtail.sTaxCode == "")
                        {
                            JALRABEXMessageBox.Show("Unable to create file. Credit Note contain line that does not have Tax Code.");
                            return;
                        }
                    }
                }
            }

            // A blank reference blocks the file. The file name is the local time to the second in
            // yyyyMMddHHmmss form plus .xml, and a builder failure only shows a message.
            if (hd.sCDRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Invoice Reference cannot be blank.");
                return;
            }
            else if (isPeppol)
            {
                JALRABEXPint_CreditNote pint = new JALRABEXPint_CreditNote(c);
                try
                {
                    pint.CreateXML(DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml", hd, dtls, sCompanyId, sBPId, "");
                }
                catch { JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File"); }
            }
            else
            {
                JALRABEXPeppol_CreditNote uBL = new JALRABEXPeppol_CreditNote(c);
                try
                {
                    uBL.CreateXML(DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml", hd, dtls, sCompanyId, sBPId, "");
                }
                catch { JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File"); }
            }
        }

        /// <summary>
        /// Sends the stored note over PEPPOL in this order: posted check, UUID check, credit check,
        /// GST validation, file rebuild, send, then status, log and credit update. Any failure
        /// before the send returns with a message.
        /// </summary>
        protected override void SendPEPPOL()
        {
            BLdocu.LoadByPK(CurrentId);

            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post","Peppol Send");
                return;
            }

            // The UUID is read from the saved PEPPOL data. An empty UUID means the note must be
            // saved again before it can be sent.
            string sUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sUID == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "Peppol Send");
                return;
            }

            // credentialss
            if (!JALRABEXUtility.CheckPeppolCredit()) return;

            CD hd = new CD(CurrentAccess.cnPublic);
            hd.LoadByPK(CurrentId);
            // Tax codes of non-remark lines are validated with ValidateGST against the company
            // registration number and the note's date before any file is built.
            List<string > GSTCodes = new List<string>();
            foreach (CDDtl dtail in BLdocu.DtlList)
                if (!dtail.isCDItemRemark) GSTCodes.Add(dtail.sTaxCode);
            if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(BLdocu.dtCDDate), GSTCodes.ToArray()))
                return;

            // The file at sPeppolCredit is deleted and rebuilt for this note with its UUID.
            // Sending stops when CreatePeppolXml returns false, after it has shown its own
            // message.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolCredit);
            if (!CreatePeppolXml(false, sUID)) return;

            // Credential
            JALRABEXPeppolSetting s = new JALRABEXPeppolSetting();
            s.Load();
            // The client is created with the stored API key and secret. Its return string is saved
            // as the send status and also written as the C5 log text.
            NorsaVexDatapost o = new NorsaVexDatapost(s.ApiKey, s.ApiSecret);
            // Send Document
            string sReturn = o.SentDocument(NorsaVexDatapostDocumentType.CreditNote, sUID, CurrentAccess.sPeppolCredit);

            // The status time is UTC moved forward eight hours and formatted yyyy-MM-dd HH:mm:ss.
            // The PEPPOL credit is updated after the send whatever sReturn holds.
            JALRABEXPeppolDocu.SaveStatus("CN", hd.sCDNum, "CreditNote", sUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), sReturn);
            JALRABEXUtility.insertC5Log("CN", BLdocu.sCDNum, sReturn);
            JALRABEXUtility.UpdatePeppolCredit();
            JALRABEXMessageBox.Show("Credit Note Sent", "PEPPOL e-Invoice");
        }

        /// <summary>
        /// Follows SendPEPPOL but skips the credit check and the credit update. It builds the file
        /// with isC5 true, which selects the C5 builder and lets a partner with no stored id fall
        /// back to getPeppolId.
        /// </summary>
        protected override void SendC5()
        {
            BLdocu.LoadByPK(CurrentId);

            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }

            string sUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sUID == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send");
                return;
            }

            List<string> GSTCodes = new List<string>();
            foreach (CDDtl dtail in BLdocu.DtlList)
                if (!dtail.isCDItemRemark) GSTCodes.Add(dtail.sTaxCode);
            if (!JALRABEXUtility.ValidateGST(true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime(BLdocu.dtCDDate), GSTCodes.ToArray()))
                return;

            // Check File
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolCredit);
            if (!CreatePeppolXml(true, sUID)) return;

            // Credential
            JALRABEXPeppolSetting s = new JALRABEXPeppolSetting();
            s.Load();
            NorsaVexDatapost o = new NorsaVexDatapost(s.ApiKey, s.ApiSecret);
            // Send Document
            string sReturn = o.SentDocument(NorsaVexDatapostDocumentType.CreditNote, sUID, CurrentAccess.sPeppolCredit);

            JALRABEXPeppolDocu.SaveStatus("CN", BLdocu.sCDNum, "CreditNote", sUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), sReturn);
            JALRABEXUtility.insertC5Log("CN", BLdocu.sCDNum, sReturn);
            JALRABEXMessageBox.Show("Credit Note Sent", "GST InvoiceNow");
        }

        /// <summary>
        /// Rebuilds the XML for the stored note at CurrentAccess.sPeppolCredit, stamped with the
        /// given uid. Unlike ExportPEPPOLXML, it takes the company id from JALRABEXPeppolSetting
        /// and also requires a partner address and at least one line. Every failed check shows a
        /// message and returns false. True means the chosen builder ran without throwing.
        /// </summary>
        private bool CreatePeppolXml(bool isC5, string uid)
        {
            CD hd = new CD(CurrentAccess.cnPublic);
            hd.LoadByPK(CurrentId);

            List<CDDtl> dtls = new List<CDDtl>();
            CDDtl dtl = new CDDtl(CurrentAccess.cnPublic);
            dtl.sCDNum = hd.sCDNum;
            dtl.sCompanyCode = hd.sCompanyCode;
            dtl.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            dtl.OrderByFilter = CDDtl.OrderByFilters.VALNOLIAOrderByCustom;
            dtl.VALNOLIAOrderByCustom = "iCDDtl_id";
            dtl.Open(false);
            while (dtl.Read())
            {
                CDDtl dl = new CDDtl();

                Type t = typeof(CDDtl);

                foreach (var item in t.GetProperties())
                {
                    if (item.CanWrite)
                    {
                        var property = t.GetProperty(item.Name);
                        property.SetValue(dl, item.GetValue(dtl, null), null);
                    }
                }

                foreach (var item in t.GetFields())
                {
                    var field = t.GetField(item.Name);
                    field.SetValue(dl, item.GetValue(dtl));
                }
                dtls.Add(dl);
            }

            Company c = new Company(CurrentAccess.cnPublic);
            c.sCompanyCode = CurrentAccess.sCompanyCode;
            c.WhereFilter = Company.WhereFilters.sCompanyCode;
            c.Open(false);
            c.Read();
            string sCompanyId = "";
            string sBPId = "";
            try
            {
                JALRABEXPeppolSetting s = new JALRABEXPeppolSetting();
                s.Load();
                sCompanyId = s.PeppolId;
                if (sCompanyId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create");
                return false;
            }

            string sSQL = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + SqlText(hd.sBPCode) + "'";
            System.Data.DataTable dtb = JALRABEXUtility.getDataTable(sSQL, false);
            bool isPeppol = true;
            try
            {
                sBPId = dtb.Rows[0]["sBPInfoOthers"] + "";
                if (sBPId.Contains("[BIS]"))
                {
                    sBPId = sBPId.Replace("[BIS]", "");
                    isPeppol = false;
                }
                // Only the C5 path falls back to getPeppolId when the stored id is empty. The
                // [BIS] marker is stripped first, so a value that held only the marker also falls
                // back, still with isPeppol false.
                if (sBPId == "" && isC5) sBPId = JALRABEXUtility.getPeppolId(hd.sBPCode, false);
                if (sBPId == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                    return false;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner is not or has yet to check for PEPPOL ready.");
                return false;
            }

            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (c.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }

                foreach (CDDtl dtail in dtls)
                {
                    if (!dtail.isCDItemRemark)
                    {
                        if (dtail.sTaxCode == "")
                        {
                            JALRABEXMessageBox.Show("Unable to create file. Credit Note contain line that does not have Tax Code.");
                            return false;
                        }
                    }
                }
            }
            
            if (hd.sBPLocationCode == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Business Partner Address cannot be blank.");
                return false;
            }
            else if (dtls.Count == 0)
            {
                JALRABEXMessageBox.Show("Unable to create file. Details cannot be empty.");
                return false;
            }
            else
            {
                // isC5 takes precedence over the [BIS] choice: the C5 builder is used whatever
                // isPeppol holds.
                if (isC5)
                {
                    JALRABEXPintC5_CreditNote pint = new JALRABEXPintC5_CreditNote(c);
                    try
                    {
                        pint.CreateXML(CurrentAccess.sPeppolCredit, hd, dtls, sCompanyId, sBPId, uid);
                    }
                    catch { JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File"); return false; }
                }
                else
                {
                    if (isPeppol)
                    {
                        JALRABEXPint_CreditNote pint = new JALRABEXPint_CreditNote(c);
                        try
                        {
                            pint.CreateXML(CurrentAccess.sPeppolCredit, hd, dtls, sCompanyId, sBPId, uid);
                        }
                        catch { JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File"); return false; }
                    }
                    else
                    {
                        JALRABEXPeppol_CreditNote uBL = new JALRABEXPeppol_CreditNote(c);
                        try
                        {
                            uBL.CreateXML(CurrentAccess.sPeppolCredit, hd, dtls, sCompanyId, sBPId, uid);
                        }
                        catch { JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File"); return false; }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the PEPPOL invoice dialog modally with the SC code and returns false in every
        /// case.
        /// </summary>
        protected override bool ImportPEPPOL(string sSupplierPEPPOL)
        {
            frmPeppolInvoice frmPeppol = new frmPeppolInvoice("SC");
            frmPeppol.StartPosition = FormStartPosition.CenterScreen;
            frmPeppol.ShowDialog();
            return false;
        }

        /// <summary>
        /// Emails the note as a PDF to the partner location's address using the stored email
        /// template. Any exception, including a missing setting, partner or location row, is shown
        /// as a message.
        /// </summary>
        protected override void SendDocumentEmail()
        {
            try
            {
                // One email credit must be available before the PDF is made.
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;

                CD hd = new CD(CurrentAccess.cnPublic);
                hd.LoadByPK(CurrentId);

                // create pdf
                string sExcelFile = ExportPDF(hd.sCDNum);

                // email setting
                string sSubject = "";
                string sContent = "";
                string sSignature = "";
                // Subject and body templates come from email setting row 1. With no such row they
                // stay empty, but the sender fields below read Rows[0] and throw, and the outer
                // catch reports that.
                System.Data.DataTable dtb = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dtb.Rows.Count > 0)
                {
                    sSubject = dtb.Rows[0]["sEmailSubject"] + "";
                    sContent = dtb.Rows[0]["sEmailContent"] + "";
                }

                // The amount is the sum of nCDDtlTTotal over the stored lines, in the document
                // currency. For example, lines of 100 and 50.5 give "150.50" in the template.
                decimal dAmt = 0;
                System.Data.DataTable dtAmt = JALRABEXUtility.getDataTable("SELECT SUM(nCDDtlTTotal) AS nAmt FROM [jalrabexCDDtl] WHERE sCompanyCode = '" + SqlText(hd.sCompanyCode) + "' AND sCDNum = '" + SqlText(hd.sCDNum) + "'", false);
                foreach (System.Data.DataRow dr in dtAmt.Rows) dAmt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // Subject and body get the same eight placeholders. The date is inserted as the
                // stored string, and the amount always uses two decimals whatever the currency.
                sSubject = sSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sSubject = sSubject.Replace("[BPCode]", hd.sBPCode);
                sSubject = sSubject.Replace("[BPName]", JALRABEXUtility.getBPName(hd.sBPCode));
                sSubject = sSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(hd.sBPCode, true));
                sSubject = sSubject.Replace("[DocuNum]", hd.sCDNum);
                sSubject = sSubject.Replace("[DocuDate]", hd.dtCDDate);
                sSubject = sSubject.Replace("[DocuCurrency]", hd.sCurrencyCode);
                sSubject = sSubject.Replace("[DocuAmt]", dAmt.ToString("#,##0.00"));

                sContent = sContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sContent = sContent.Replace("[BPCode]", hd.sBPCode);
                sContent = sContent.Replace("[BPName]", JALRABEXUtility.getBPName(hd.sBPCode));
                sContent = sContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(hd.sBPCode, true));
                sContent = sContent.Replace("[DocuNum]", hd.sCDNum);
                sContent = sContent.Replace("[DocuDate]", hd.dtCDDate);
                sContent = sContent.Replace("[DocuCurrency]", hd.sCurrencyCode);
                sContent = sContent.Replace("[DocuAmt]", dAmt.ToString("#,##0.00"));

                // email address
                NorsaVexEmailAddress eFrom = new NorsaVexEmailAddress();
                eFrom.Company = CurrentAccess.sCompanyName;
                eFrom.Email = dtb.Rows[0]["sEmailAddress"] + "";
                eFrom.Name = dtb.Rows[0]["sEmailName"] + "";

                NorsaVexEmailAddress eTo = new NorsaVexEmailAddress();
                // The recipient company comes from the partner row; the email and name come from
                // the note's partner location. A missing row throws into the catch.
                dtb = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + SqlText(hd.sBPCode) + "'", false);
                eTo.Company = dtb.Rows[0]["sCompanyName"] + "";
                dtb = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE " +
                    "sBPCode = '" + SqlText(hd.sBPCode) + "' AND sBPLocationCode = '" + SqlText(hd.sBPLocationCode) + "'", false);
                eTo.Email = dtb.Rows[0]["sBPLocationEmail"] + "";
                eTo.Name = dtb.Rows[0]["sBPLocationName"] + "";

                List<string> att = new List<string>();
                att.Add(sExcelFile);

                // The email credit is charged only when the send reports success. The signature
                // passed is always empty.
                if (NorsaVexEmail.SendEmailWithAttachment(att.ToArray(), eFrom, eTo, sSubject, sContent,sSignature))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message, "Email Document");
            }
        }

        #endregion Action Control   
 
        #region Detail Grid

        /// <summary>
        /// Only user edits mark the form dirty; writes made by code while FormDisplay is Yes are
        /// ignored.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates one row after a user edit, choosing the steps by the edited column, then
        /// reapplies the tax lock and rebuilds the totals. Nothing runs while the form is
        /// displaying or when no value changed.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            if (FormValueChange == FormValueChangeEnum.No) return;
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);

            // variable //

            string sDefaultBP = JALRABEXCombobox.GetSelectedValueString(cboBP) == null ? "" : JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sCellName = grdDetail.Columns[e.ColumnIndex].Name;

            // FormDisplay stays Yes while the row is recalculated, so the writes below neither
            // mark the form dirty again nor trigger the RowsAdded defaults. Both flags are reset
            // only at the end of the handler.
            FormDisplay = FormDisplayEnum.Yes;
            switch (sCellName)
            {
                // Picking an item refills the row from the product, fills its cost and styles
                // remark rows. It then runs the chain price, T, A, L in that order, each step
                // reading cells the previous one wrote. The account lock follows the new item, and
                // the UOM code is cleared.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);

                    // retrive item price
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false,
                        sCurrency, dRate, sDefaultBP, dtpDate.Value);
                    JALRABEXUtility.fillProductCost(grdDetail.Rows[e.RowIndex], chkInventory.Checked);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]); // set reamrk line

                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], false);

                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;
                // A quantity change reformats the cell and asks getItemPrice for a price again
                // with the current partner, currency, date and rate before the full chain runs.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sDefaultBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, dRate, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;
                // Editing the pre-discount total skips calculateDetailPrice, so the typed amount
                // is kept and only T, A and L follow from it.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;
                // A typed GST amount is kept by calculateDetailTGst in place of the full T step; A
                // and L then follow.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    break;
                // Manual L edits work backwards: L totals are recomputed from the typed cells and
                // A is derived back from L, leaving T untouched.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailItemCost":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sCellName], sCurrency);
                    break;
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);
                    break;
                // The job can change the price, so the chain runs only when getItemPrice reports
                // that it set a price.
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sCellName);
                    if (JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sDefaultBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, dRate, true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dRate, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value);
                    }
                    break;
            }

            // The tax lock and totals are refreshed after every edited column, including columns
            // with no case above.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Entering an editable location cell reloads the location column's list for that row's
        /// warehouse, so the dropdown offers only that warehouse's locations. A null warehouse
        /// loads with an empty code.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;
            string sCellName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sCellName == "DetailLocation")
            {
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, (ccComboBoxColumn)grdDetail.Columns["DetailLocation"],
                    JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) == null ? "" : JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]));
            }
        }

        /// <summary>
        /// Rows typed by the user get defaults. Rows added while FormDisplay is Yes, as in
        /// FormShow, keep their loaded values. getRowsToCopy picks the row to fill and a source
        /// row, which is -1 when there is none; the job is copied from the source row.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int iRow = 0, iRowToCopy = -1;
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out iRow, out iRowToCopy);
            // copy value
            if (iRowToCopy >= 0)
            {
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRow], grdDetail.Rows[iRowToCopy], new string[] { "DetailJob" });
            }

            // check if company registered, get tax default
            if (CurrentAccess.isCompanyGstRegistered)
            {
                // Tax default order: the system DefaultTax first; if that is empty, the source
                // row's tax; with no source row, the customer's tax from getBPTax.
                string sTaxCode = CurrentAccess.drSystemDefault["DefaultTax"] + "";
                if (sTaxCode == "")
                {
                    if (iRowToCopy >= 0)
                        sTaxCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[iRowToCopy].Cells["DetailTax"]);
                    else
                        sTaxCode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "C");
                }
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iRow].Cells["DetailTax"], sTaxCode);
            }

            // readonly
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[iRow].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[iRow].Cells["DetailItem"], grdDetail.Rows[iRow].Cells["DetailAccount"], false);

            // The remark is copied from the source row only when the CN other-properties setting
            // turns remark copying on.
            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sCNOtherProperties"] + "")
                && iRowToCopy >= 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRow], grdDetail.Rows[iRowToCopy], new string[] { "DetailRemark" });
        }

        /// <summary>
        /// Totals are rebuilt after rows are removed, since the removed amounts are otherwise still
        /// counted.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        #endregion Detail Grid

        #region IFGridControl Members

        /// <summary>
        /// The IFGridControl line actions (insert, delete, move up, move down) delegate straight to
        /// grdDetail and do not rebuild totals themselves.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        /// <summary>
        /// Opens frmUpdate on the detail grid with the inclusive flag, currency, rate and date, so
        /// its changes use the same terms as the grid's own calculations.
        /// </summary>
        public void updateGrid()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);
            frmUpdate frmUp = new frmUpdate(this, "CN", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, dRate, dtpDate.Value);
            frmUp.ShowDialog();
        }

        /// <summary>
        /// Replaces the current row's item, lot, warehouse or location through frmItemDialog. Only
        /// inventory items pre-fill the dialog; a cancel or an empty choice changes nothing.
        /// </summary>
        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;
            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
            if (!JALRABEXUtility.isItemInventory(sCode)) sCode = "";                // only item need update
            frmItemDialog frmItemDialog1 = new frmItemDialog(sCode);
            if (frmItemDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            if (frmItemDialog1.sItem == "")
                return;
            
            string sOldItem = sCode;
            string sItem = frmItemDialog1.sItem;
            string sLot = frmItemDialog1.sLot;
            string sWarehouse = frmItemDialog1.sWarehouse;
            string sLocation = frmItemDialog1.sLocation;

            // Choosing the same item changes only lot, warehouse and location. A different item
            // also reruns the item validation, the product refill, remark styling and the chain
            // price, T, A, L.
            if (sOldItem == sItem)
            {
                dr.Cells["DetailLot"].Value = sLot;
                JALRABEXCombobox.SetSelectedValue(dr.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dr.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
            }
            else
            {
                //update
                JALRABEXCombobox.SetSelectedValue(dr.Cells["DetailItem"], sItem);
                dr.Cells["DetailLot"].Value = sLot;
                JALRABEXCombobox.SetSelectedValue(dr.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dr.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));

                string sBP = JALRABEXCombobox.GetSelectedValueString(cboBP) == null ? "" : JALRABEXCombobox.GetSelectedValueString(cboBP);
                string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

                JALRABEXUtility.validateDetailRow(dr, "DetailItem");
                JALRABEXUtility.fillDetailWithProductInfo(dr, chkInclusive.Checked, false,
                    sCurrency, dRate, dtpDate.Value, sBP);
                setGridRowRemark(dr);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, dRate, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            }
        }

        /// <summary>
        /// Sets the current row's price from frmPriceDialog. Nothing happens without a current
        /// cell, a partner, a currency or an item, nor for remark items or when no currency is
        /// returned.
        /// </summary>
        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;
            DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
            string sItem = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
            if (sItem == "")
                return;
            if (JALRABEXUtility.isItemRemark(sItem)) return;

            string sCustomer = JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog frmPri = new frmPriceDialog(sItem, sCustomer, "CN", sCurrency);
            if (frmPri.ShowDialog() == DialogResult.Cancel)
                return;

            if (frmPri.sCurrency == "") return;

            decimal dPrice = frmPri.nPrice;
            // A price quoted in another currency is converted at the document date, using the
            // dialog's rate and the document's rate.
            if (sCurrency != frmPri.sCurrency)
                dPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(
                    dtpDate.Value, frmPri.sCurrency, frmPri.nExch, sCurrency, dRate, dPrice);
            dr.Cells["DetailPrice"].Value = dPrice.ToString("#,##0.00####");
            // For inventory-adjusting notes, cost is the dialog's unit cost times the quantity,
            // rounded to the company currency's places. Cost 2.345 times quantity 3 gives 7.035,
            // which is stored as 7.04 with two places.
            if (chkInventory.Checked)
                dr.Cells["DetailItemCost"].Value = Math.Round(frmPri.nCost * JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value), JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));
            JALRABEXUtility.formatDetailCell(dr.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, dRate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            CalculateTotal();
        }

        public void moveUpGridRow()
        {
            grdDetail.moveRowUp();
        }

        public void moveDownGridRow()
        {
            grdDetail.moveRowDown();
        }

        #endregion

        /// <summary>
        /// Runs the chain price, T, A, L on the given row with the current currency, rate,
        /// inclusive flag and date, then rebuilds the totals.
        /// </summary>
        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
            JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrency, dRate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            CalculateTotal();
        }

        /// <summary>
        /// Rebuilds grdTotal from scratch on each call: headers and formats first, then column
        /// visibility and title width, then one row each for amount, GST and total.
        /// </summary>
        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sDecimal = JALRABEXUtility.getDecimalFormat(sCurrency);
            string sCurrencyA = CurrentAccess.sCompanyCurrency;
            string sCurrencyL = CurrentAccess.sCompanyGstCurrency;

            // The A column shows only when the document currency differs from the company
            // currency. L shows only for GST-registered companies whose GST currency differs from
            // both.
            grdTotal.Columns["cAAmount"].Visible = (sCurrency != sCurrencyA);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if(sCurrency != sCurrencyL && sCurrencyA != sCurrencyL )
                    grdTotal.Columns["cLAmount"].Visible = true;
                else
                    grdTotal.Columns["cLAmount"].Visible = false;
                
            }
            else
                grdTotal.Columns["cLAmount"].Visible = false;
            // The title width takes up the space freed by hidden columns: 70 with both extra
            // columns, 200 with one and 330 with none. Each case sums to 460 with the 130-wide
            // amount columns.
            if (grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 70;
            else if (!grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (!grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 330;

            // dec holds nine sums: 0 to 2 are amount, GST and total in T, 3 to 5 the same in A,
            // and 6 to 8 in L. The amount and GST rows appear only for GST-registered companies;
            // the total row always appears.
            decimal[] dec = JALRABEXUtility.caculateDetailTotal(grdDetail, true, CurrentAccess.isCompanyGstRegistered);
            int iRow;
            if (CurrentAccess.isCompanyGstRegistered)
            {
                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "Amount :";
                grdTotal["cTAmount", iRow].Value = dec[0];
                grdTotal["cAAmount", iRow].Value = dec[3];
                grdTotal["cLAmount", iRow].Value = dec[6];

                iRow = grdTotal.Rows.Add();
                grdTotal["cTitle", iRow].Value = "GST :";
                grdTotal["cTAmount", iRow].Value = dec[1];
                grdTotal["cAAmount", iRow].Value = dec[4];
                grdTotal["cLAmount", iRow].Value = dec[7];
            }

            iRow = grdTotal.Rows.Add();
            grdTotal["cTitle", iRow].Value = "Total :";
            grdTotal["cTAmount", iRow].Value = dec[2];
            grdTotal["cAAmount", iRow].Value = dec[5];
            grdTotal["cLAmount", iRow].Value = dec[8];
        }

        /// <summary>
        /// Asks before recalculating. Every line and the totals are recalculated here.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            // A RowCount above 1 means at least one line besides the new-row placeholder; with no
            // lines nothing is asked or recalculated. Declining flips the box back, since Click
            // fires after the check state has already changed.
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else return;

            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                // Each line's unit price is first reworked for the new inclusive setting, then the
                // chain price, T, A, L runs with the current rate and date.
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrency);
                JALRABEXUtility.calculateDetailT(dr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            }
            CalculateTotal();
        }

        /// <summary>
        /// The address list is rebuilt before the display guard, so it also follows partners set by
        /// FormShow. Only a user choice applies the partner's defaults: default location, inclusive
        /// flag, currency and term.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCode = "";
            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sCode);
                ucDocuProperties.refreshAddress(sCode);
            }
            

            if (FormDisplay == FormDisplayEnum.Yes) return;

            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sCode, true);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }
           
            // Setting Checked from code raises no Click, so the inclusive default applies without
            // the recalculation prompt. Setting the currency does raise
            // cboCurrency_SelectedIndexChanged, which fetches a rate and reruns A and L. A cleared
            // partner passes an empty code to these lookups.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sCode, "C");

            string sDefaultCurrency = JALRABEXUtility.getBPCurrency(sCode, "C");
            if (sDefaultCurrency != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sDefaultCurrency);
            else
                JALRABEXCombobox.NullValue(cboCurrency);

            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sCode, "C"));

            // The partner info panel follows the chkBPInfo toggle and is refreshed for the new
            // partner or closed.
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "CN", BLdocu.sCDNum);
            else
                closeBPInfo();
        }

        /// <summary>
        /// Only a user choice copies the term's name and recomputes the due date from the document
        /// date.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            string sCode = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            txtTerms.Text = JALRABEXUtility.getPayTermName(sCode);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sCode);
        }

        /// <summary>
        /// Enabling the rate box runs before the display guard, so shown records also get the right
        /// state: disabled for the company currency, enabled otherwise. A user change fetches the
        /// rate for the document date, shows up to six decimals and reruns A and L for all lines.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sName = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (sName == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes) return;
            if (cboCurrency.SelectedIndex == -1) return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(sName, dtpDate.Value).ToString("#,##0.######");

            recalcualteDetail();
        }

        /// <summary>
        /// The chosen terms value replaces the remark text outright. There is no display guard, so
        /// this also happens when the combo is set from code.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        /// <summary>
        /// The text on entry is kept in Tag so that Leave can tell whether the rate actually
        /// changed.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            // Values are compared as decimals, so 1.50 and 1.5 count as unchanged and skip the
            // recalculation.
            decimal dOld = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal dNew = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());

            if (dOld == dNew) return;
            recalcualteDetail();
        }

        /// <summary>
        /// Only A and L are rerun, since the T amounts in the document currency do not depend on
        /// the rate. The last grid row is skipped as the new-row placeholder, and the totals are
        /// rebuilt afterwards.
        /// </summary>
        private void recalcualteDetail()
        {
            string sName = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.Index >= grdDetail.RowCount - 1) continue;
                JALRABEXUtility.calculateDetailA(dr, sName, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sName, dtpDate.Value);
            }
            CalculateTotal();
        }

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sCDNum);
        }

        /// <summary>
        /// The date on entry is kept in Tag so that Validated can tell whether it changed.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        /// <summary>
        /// The due date is recomputed from the term only when the document date actually changed,
        /// so a due date typed by hand survives a visit to the date box.
        /// </summary>
        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime dt = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            if (dt != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// Unchecking inventory makes the cost column read-only and green and writes a formatted
        /// zero into every line's cost. Checking it makes the column editable and white but
        /// restores no earlier values.
        /// </summary>
        private void setCostReadOnly(bool isEnable)
        {
            DataGridViewColumn oDetailItemCost = grdDetail.Columns["DetailItemCost"];
            oDetailItemCost.ReadOnly = !isEnable;
            if (oDetailItemCost.ReadOnly)
            {
                oDetailItemCost.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                foreach (DataGridViewRow dr in grdDetail.Rows)
                {
                    if (dr.IsNewRow) continue;
                    dr.Cells["DetailItemCost"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, 0);
                }
            }
            else
                oDetailItemCost.DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Runs on a user click only, so each toggle of the box immediately locks or opens the cost
        /// column.
        /// </summary>
        private void chkInventory_Click(object sender, EventArgs e)
        {
            setCostReadOnly(chkInventory.Checked);
        }

        /// <summary>
        /// Nothing is printed when no partner is selected; otherwise the base overload prints an
        /// envelope for the partner code.
        /// </summary>
        protected override void printEnvelope()
        {
            string sCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (sCode == "") return;

            printEnvelope(sCode);  
        }

        private void chkBPInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBPInfo.Checked)
                showBPInfo(JALRABEXCombobox.GetSelectedValueString(cboBP), "CN", BLdocu.sCDNum);
            else
                closeBPInfo();
        }

        /// <summary>
        /// The totals grid uses EditOnEnter, so a selected cell opens its editor at once; making
        /// that editor read-only keeps the totals from being typed over.
        /// </summary>
        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.ReadOnly = true;
            }
        }

        /// <summary>
        /// Double-clicking a UOM code cell on a row with an item opens frmUOMSelector. An OK result
        /// stores the chosen code and reruns setDetailUOM for that row.
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string sColName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sCode == "") return ;

            if (sColName == "DetailUOMCode")
            {
                frmUOMSelector frmUOM = new frmUOMSelector(sCode);
                DialogResult dg = frmUOM.ShowDialog();
                if (dg == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frmUOM.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }

        }

        /// <summary>
        /// In a UOM code cell of a row with an item, Insert opens frmUOMSelector and Delete clears
        /// the code. Either key then reruns setDetailUOM, which recalculates only when the unit
        /// actually changed.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            int iRow, iColumn;
            if (grdDetail.SelectedCells.Count == 0) return;
            iColumn = grdDetail.SelectedCells[0].ColumnIndex;
            iRow = grdDetail.SelectedCells[0].RowIndex;
            string sCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[iRow].Cells["DetailItem"]);
            if (sCode == "") return;

            if (grdDetail.Columns[iColumn].Name == "DetailUOMCode")
            {
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frmUOM = new frmUOMSelector(sCode);

                    DialogResult dg = frmUOM.ShowDialog();
                    if (dg == DialogResult.OK)
                    {
                        grdDetail.Rows[iRow].Cells[iColumn].Value = frmUOM.sUOMCode;
                        setDetailUOM(iRow);
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[iRow].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(iRow);
                }
            }
        }

        /// <summary>
        /// Applies the row's UOM code through the shared utility. Only when it reports a change are
        /// the price reformatted, the chain price, T, A, L rerun and the totals rebuilt.
        /// </summary>
        private void setDetailUOM(int row)
        {
            string sDefaultBP = JALRABEXCombobox.GetSelectedValueString(cboBP) == null ? "" : JALRABEXCombobox.GetSelectedValueString(cboBP);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dRate = JALRABEXConvert.ToDecimal(txtExchange.Text);


            bool isChange = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!isChange) return;
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrency);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurrency, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurrency, dRate, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurrency, dtpDate.Value);
            CalculateTotal();
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so it's becomes it''s; null
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        #region Designer

        /// <summary>
        /// Disposes the designer components container when disposing from code, then hands the rest
        /// to the base form.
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
        /// Designer layout: each handler in this class is attached to its control here. txtExchange
        /// is set to Normal here, and the constructor then overrides that.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.chkInclusive = new JALRABEX.Utility.ccCheckBox();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.grdTotal = new System.Windows.Forms.DataGridView();
            this.cTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkBPInfo = new JALRABEX.Utility.ccCheckBox();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.chkInventory = new JALRABEX.Utility.ccCheckBox();
            this.dtpDue = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDue = new System.Windows.Forms.Label();
            this.cboTerm = new JALRABEX.Utility.ccComboBox();
            this.lblTerms = new System.Windows.Forms.Label();
            this.txtTerms = new JALRABEX.Utility.ccTextBox();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOMCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailItemCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailWarehouse = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLocation = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucPeppol1 = new JALRABEX.Utility.Resources.ucPeppol();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.tabDocu);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSubject.Location = new System.Drawing.Point(10, 92);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 20;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtSubject.Location = new System.Drawing.Point(100, 83);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 4;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSubject.TextForeColor = System.Drawing.Color.Empty;
            this.txtSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSubject.WaterMarkText = "";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblExchange.Location = new System.Drawing.Point(168, 160);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 23;
            this.lblExchange.Text = "Exch. Rate";
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtExchange.Location = new System.Drawing.Point(242, 151);
            this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(104, 27);
            this.txtExchange.TabIndex = 11;
            this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
            this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExchange.WaterMarkText = "";
            this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 19;
            this.lblRef.Text = "Reference";
            // 
            // txtRef
            // 
            this.txtRef.AcceptsTab = true;
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtRef.Location = new System.Drawing.Point(690, 49);
            this.txtRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRef.MaxLength = 50;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(210, 27);
            this.txtRef.TabIndex = 5;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBP.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(100, 46);
            this.cboBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 27);
            this.cboBP.TabIndex = 2;
            this.cboBP.SelectedIndexChanged += new System.EventHandler(this.cboBP_SelectedIndexChanged);
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCustomer.Location = new System.Drawing.Point(10, 57);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(63, 16);
            this.lblCustomer.TabIndex = 16;
            this.lblCustomer.Text = "Customer";
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 13);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(125, 27);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Enter += new System.EventHandler(this.dtpDate_Enter);
            this.dtpDate.Validated += new System.EventHandler(this.dtpDate_Validated);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(10, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 15;
            this.lblDate.Text = "Date";
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtNum.Location = new System.Drawing.Point(690, 13);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblNum.Location = new System.Drawing.Point(590, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(95, 16);
            this.lblNum.TabIndex = 18;
            this.lblNum.Text = "Credit Note No.";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(690, 84);
            this.cboEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(210, 27);
            this.cboEmployee.TabIndex = 9;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblEmployee.Location = new System.Drawing.Point(590, 90);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 21;
            this.lblEmployee.Text = "Employee";
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(100, 151);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 10;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCurrency.Location = new System.Drawing.Point(10, 162);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 22;
            this.lblCurrency.Text = "Currency";
            // 
            // chkInclusive
            // 
            this.chkInclusive.AutoSize = true;
            this.chkInclusive.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkInclusive.Location = new System.Drawing.Point(690, 162);
            this.chkInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInclusive.Name = "chkInclusive";
            this.chkInclusive.Size = new System.Drawing.Size(151, 20);
            this.chkInclusive.TabIndex = 12;
            this.chkInclusive.Text = "Price Inclusive of GST";
            this.chkInclusive.UseVisualStyleBackColor = true;
            this.chkInclusive.Click += new System.EventHandler(this.chkInclusive_Click);
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddress.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(406, 46);
            this.cboAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(144, 27);
            this.cboAddress.TabIndex = 3;
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;
            // 
            // pgDetails
            // 
            this.pgDetails.Controls.Add(this.grdTotal);
            this.pgDetails.Controls.Add(this.chkBPInfo);
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.chkInventory);
            this.pgDetails.Controls.Add(this.dtpDue);
            this.pgDetails.Controls.Add(this.lblDue);
            this.pgDetails.Controls.Add(this.cboTerm);
            this.pgDetails.Controls.Add(this.lblTerms);
            this.pgDetails.Controls.Add(this.txtTerms);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.dtpDate);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Controls.Add(this.cboCurrency);
            this.pgDetails.Controls.Add(this.txtNum);
            this.pgDetails.Controls.Add(this.lblExchange);
            this.pgDetails.Controls.Add(this.chkInclusive);
            this.pgDetails.Controls.Add(this.txtExchange);
            this.pgDetails.Controls.Add(this.cboAddress);
            this.pgDetails.Controls.Add(this.lblCurrency);
            this.pgDetails.Controls.Add(this.lblNum);
            this.pgDetails.Controls.Add(this.lblCustomer);
            this.pgDetails.Controls.Add(this.cboEmployee);
            this.pgDetails.Controls.Add(this.cboBP);
            this.pgDetails.Controls.Add(this.lblEmployee);
            this.pgDetails.Controls.Add(this.txtSubject);
            this.pgDetails.Controls.Add(this.txtRef);
            this.pgDetails.Controls.Add(this.lblRef);
            this.pgDetails.Controls.Add(this.lblSubject);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // grdTotal
            // 
            this.grdTotal.AllowUserToAddRows = false;
            this.grdTotal.AllowUserToDeleteRows = false;
            this.grdTotal.AllowUserToResizeColumns = false;
            this.grdTotal.AllowUserToResizeRows = false;
            this.grdTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTotal.BackgroundColor = System.Drawing.Color.White;
            this.grdTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTitle,
            this.cLAmount,
            this.cAAmount,
            this.cTAmount});
            this.grdTotal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdTotal.Location = new System.Drawing.Point(470, 460);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTotal.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTotal.Size = new System.Drawing.Size(470, 96);
            this.grdTotal.TabIndex = 90;
            this.grdTotal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdTotal_EditingControlShowing);
            // 
            // cTitle
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.cTitle.DefaultCellStyle = dataGridViewCellStyle2;
            this.cTitle.HeaderText = "";
            this.cTitle.Name = "cTitle";
            this.cTitle.ReadOnly = true;
            this.cTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTitle.Width = 70;
            // 
            // cLAmount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cLAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.cLAmount.HeaderText = "";
            this.cLAmount.Name = "cLAmount";
            this.cLAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cLAmount.Width = 130;
            // 
            // cAAmount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cAAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.cAAmount.HeaderText = "";
            this.cAAmount.Name = "cAAmount";
            this.cAAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cAAmount.Width = 130;
            // 
            // cTAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cTAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.cTAmount.HeaderText = "";
            this.cTAmount.Name = "cTAmount";
            this.cTAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTAmount.Width = 130;
            // 
            // chkBPInfo
            // 
            this.chkBPInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBPInfo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkBPInfo.Location = new System.Drawing.Point(556, 46);
            this.chkBPInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBPInfo.Name = "chkBPInfo";
            this.chkBPInfo.Size = new System.Drawing.Size(27, 27);
            this.chkBPInfo.TabIndex = 86;
            this.chkBPInfo.Text = "!";
            this.chkBPInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.chkBPInfo, "Business Partner Infomation");
            this.chkBPInfo.UseVisualStyleBackColor = true;
            this.chkBPInfo.CheckedChanged += new System.EventHandler(this.chkBPInfo_CheckedChanged);
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 230);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 85;
            // 
            // chkInventory
            // 
            this.chkInventory.AutoSize = true;
            this.chkInventory.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkInventory.Location = new System.Drawing.Point(690, 190);
            this.chkInventory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInventory.Name = "chkInventory";
            this.chkInventory.Size = new System.Drawing.Size(120, 20);
            this.chkInventory.TabIndex = 84;
            this.chkInventory.Text = "Adjust Inventory";
            this.chkInventory.UseVisualStyleBackColor = true;
            this.chkInventory.Click += new System.EventHandler(this.chkInventory_Click);
            // 
            // dtpDue
            // 
            this.dtpDue.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dtpDue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDue.Location = new System.Drawing.Point(425, 118);
            this.dtpDue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDue.Name = "dtpDue";
            this.dtpDue.Size = new System.Drawing.Size(125, 27);
            this.dtpDue.TabIndex = 8;
            this.dtpDue.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblDue
            // 
            this.lblDue.AutoSize = true;
            this.lblDue.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDue.Location = new System.Drawing.Point(359, 127);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(60, 16);
            this.lblDue.TabIndex = 33;
            this.lblDue.Text = "Due Date";
            // 
            // cboTerm
            // 
            this.cboTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTerm.DropDownWidth = 200;
            this.cboTerm.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboTerm.FormattingEnabled = true;
            this.cboTerm.Location = new System.Drawing.Point(100, 118);
            this.cboTerm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(65, 27);
            this.cboTerm.TabIndex = 6;
            this.cboTerm.SelectedIndexChanged += new System.EventHandler(this.cboTerm_SelectedIndexChanged);
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTerms.Location = new System.Drawing.Point(10, 127);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(45, 16);
            this.lblTerms.TabIndex = 28;
            this.lblTerms.Text = "Terms";
            // 
            // txtTerms
            // 
            this.txtTerms.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtTerms.Location = new System.Drawing.Point(171, 116);
            this.txtTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTerms.MaxLength = 50;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(175, 27);
            this.txtTerms.TabIndex = 7;
            this.txtTerms.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTerms.TextForeColor = System.Drawing.Color.Empty;
            this.txtTerms.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTerms.WaterMarkText = "";
            // 
            // cboTerms
            // 
            this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 430);
            this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 27);
            this.cboTerms.TabIndex = 15;
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 24;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 2000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 16;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailSN,
            this.DetailAccount,
            this.DetailItem,
            this.DetailLot,
            this.DetailDescription,
            this.DetailQty,
            this.DetailPrice,
            this.DetailTPrice,
            this.DetailUOMCode,
            this.DetailUOM,
            this.DetailTax,
            this.DetailTAmt,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailLAmt,
            this.DetailLGst,
            this.DetailLTotal,
            this.DetailItemCost,
            this.DetailJob,
            this.DetailWarehouse,
            this.DetailLocation,
            this.DetailRemark});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 230);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 192);
            this.grdDetail.TabIndex = 13;
            this.grdDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellDoubleClick);
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            this.grdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetail_KeyDown);
            // 
            // DetailSN
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailSN.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailSN.HeaderText = "S/N";
            this.DetailSN.MaxInputLength = 5;
            this.DetailSN.Name = "DetailSN";
            this.DetailSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailAccount.DropDownWidth = 200;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.ListItemString = null;
            this.DetailAccount.Name = "DetailAccount";
            this.DetailAccount.Visible = false;
            // 
            // DetailItem
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailLot
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLot.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailLot.HeaderText = "Lot No.";
            this.DetailLot.MaxInputLength = 10;
            this.DetailLot.Name = "DetailLot";
            this.DetailLot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailPrice.HeaderText = "Unit Price";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTPrice
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailTPrice.HeaderText = "Price Before Discount";
            this.DetailTPrice.Name = "DetailTPrice";
            this.DetailTPrice.Visible = false;
            // 
            // DetailUOMCode
            // 
            this.DetailUOMCode.HeaderText = "UOM Code";
            this.DetailUOMCode.Name = "DetailUOMCode";
            this.DetailUOMCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailUOM
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailUOM.HeaderText = "UOM";
            this.DetailUOM.MaxInputLength = 20;
            this.DetailUOM.Name = "DetailUOM";
            this.DetailUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.ReadOnly = true;
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle20;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.ReadOnly = true;
            this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle21;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.ReadOnly = true;
            this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle22;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailLAmt
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle23;
            this.DetailLAmt.HeaderText = "Local Amount";
            this.DetailLAmt.MaxInputLength = 20;
            this.DetailLAmt.Name = "DetailLAmt";
            this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLAmt.Visible = false;
            // 
            // DetailLGst
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle24;
            this.DetailLGst.HeaderText = "Local GST";
            this.DetailLGst.MaxInputLength = 20;
            this.DetailLGst.Name = "DetailLGst";
            this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLGst.Visible = false;
            // 
            // DetailLTotal
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle25;
            this.DetailLTotal.HeaderText = "Local Total";
            this.DetailLTotal.MaxInputLength = 20;
            this.DetailLTotal.Name = "DetailLTotal";
            this.DetailLTotal.ReadOnly = true;
            this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLTotal.Visible = false;
            // 
            // DetailItemCost
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailItemCost.DefaultCellStyle = dataGridViewCellStyle26;
            this.DetailItemCost.HeaderText = "Cost";
            this.DetailItemCost.MaxInputLength = 20;
            this.DetailItemCost.Name = "DetailItemCost";
            this.DetailItemCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle27;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailWarehouse
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle28;
            this.DetailWarehouse.DropDownWidth = 200;
            this.DetailWarehouse.HeaderText = "Warehouse";
            this.DetailWarehouse.ListItemString = null;
            this.DetailWarehouse.Name = "DetailWarehouse";
            // 
            // DetailLocation
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle29;
            this.DetailLocation.DropDownWidth = 200;
            this.DetailLocation.HeaderText = "Location";
            this.DetailLocation.ListItemString = null;
            this.DetailLocation.Name = "DetailLocation";
            // 
            // DetailRemark
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle30;
            this.DetailRemark.HeaderText = "Remark";
            this.DetailRemark.Name = "DetailRemark";
            this.DetailRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.ucPeppol1);
            this.pgProperties.Controls.Add(this.ucDocuProperties);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // ucPeppol1
            // 
            this.ucPeppol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPeppol1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucPeppol1.Location = new System.Drawing.Point(15, 350);
            this.ucPeppol1.Name = "ucPeppol1";
            this.ucPeppol1.Size = new System.Drawing.Size(350, 160);
            this.ucPeppol1.TabIndex = 32;
            // 
            // ucDocuProperties
            // 
            this.ucDocuProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocuProperties.Location = new System.Drawing.Point(3, 3);
            this.ucDocuProperties.Name = "ucDocuProperties";
            this.ucDocuProperties.sAddr = "";
            this.ucDocuProperties.sAddr2 = "";
            this.ucDocuProperties.sAddr3 = "";
            this.ucDocuProperties.Size = new System.Drawing.Size(943, 556);
            this.ucDocuProperties.TabIndex = 15;
            // 
            // frmCN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmCN";
            this.Text = "Credit Note (Credit Note to Customer)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblSubject;
        private ccTextBox txtSubject;
        private System.Windows.Forms.Label lblExchange;
        private ccTextBox txtExchange;
        private System.Windows.Forms.Label lblRef;
        private ccTextBox txtRef;
        private ccComboBox cboBP;
        private System.Windows.Forms.Label lblCustomer;
        private ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private ccTextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private ccComboBox cboEmployee;
        private System.Windows.Forms.Label lblEmployee;
        private ccComboBox cboCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private ccCheckBox chkInclusive;
        private ccComboBox cboAddress;
        private ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private System.Windows.Forms.TabPage pgProperties;
        /// <summary>
        /// Line grid whose column names are the keys used throughout this class. Its last row is
        /// the new-row placeholder that saving and recalculation skip.
        /// </summary>
        private ccDataGridView grdDetail;
        private System.Windows.Forms.Label lblRemark;
        private ccTextBox txtRemark;
        private ccComboBox cboTerms;
        private System.Windows.Forms.Label lblTerms;
        private ccTextBox txtTerms;
        private ccComboBox cboTerm;
        private System.Windows.Forms.Label lblDue;
        private ccDateTimePicker dtpDue;
        private ucDocuProperties ucDocuProperties;
        private ccCheckBox chkInventory;
        private ucGridControl ucGridCtrl;
        private ccCheckBox chkBPInfo;
        /// <summary>
        /// Holds the amount, GST and total rows that CalculateTotal rebuilds. Its cells can be
        /// selected, but their editor is read-only.
        /// </summary>
        private System.Windows.Forms.DataGridView grdTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cLAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTAmount;
        private ucPeppol ucPeppol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailSN;
        private ccComboBoxColumn DetailAccount;
        private ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOMCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOM;
        private ccComboBoxColumn DetailTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailAGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailATotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailItemCost;
        private ccComboBoxColumn DetailJob;
        private ccComboBoxColumn DetailWarehouse;
        private ccComboBoxColumn DetailLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;
        private System.ComponentModel.IContainer components = null;

    }
}
