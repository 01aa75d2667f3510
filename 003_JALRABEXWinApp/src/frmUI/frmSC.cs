/*
 * A Windows Forms screen built on JALRABEXFormBase that enters, shows, prints, emails and
 * exchanges one "Supplier Credit Note" record through the shared business object BLdocu. FormShow
 * copies a loaded record into the header controls and grdDetail. Cell edits then run each row
 * through the JALRABEXUtility chain calculateDetailPrice, calculateDetailT, calculateDetailA and
 * calculateDetailL, and CalculateTotal rebuilds the grdTotal summary. On save, FormValidate runs
 * first, FormMoveToDataClass copies the controls back into BLdocu, and ItemInsert or ItemUpdate
 * writes it while holding the database token. The FormDisplay flag is set to Yes while controls
 * are filled by code, and event handlers check it so that programmatic changes do not count as
 * user edits or trigger recalculation.
 */
using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.BusinessLogic;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSC : JALRABEXFormBase, IFupdateDetail, IFGridControl
    {

        /// <summary>
        /// Shared business object for the record on screen. FormInit creates it, FormShow and
        /// ItemDelete load it, FormMoveToDataClass fills it, and the Item* methods write it.
        /// Several methods declare a local variable also called BLdocu of type CD, which hides this
        /// field inside those methods.
        /// </summary>
        private CDBL BLdocu;
        /// <summary>
        /// Per-item group flags (inventory, remark, chart edit) for the items used by the loaded
        /// record. FormShow fills it and passes it to setGrdChartCellReadOnly for each row.
        /// </summary>
        private DataTable dtItem;
        private DataSet dsSimilarRef = new DataSet();

        public frmSC()
        {
            InitializeComponent();
            // Switches the exchange box to numeric entry right after the designer setup. Form_Load
            // sets the same type again after FormInit.
            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The wait cursor covers all setup below and is reset to the default at the end of
            // Form_Load.
            Cursor = Cursors.WaitCursor;

            // FormInit must run first because it creates BLdocu, which the base-form
            // initialisation and the later overrides rely on.
            FormInit();

            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;

            //GST Setting
            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            // The tax code and GST columns and the inclusive check box appear only for a
            // GST-registered company. When they are hidden, the GST rows in CalculateTotal are
            // also skipped.
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;

            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            //Multi UOM Setting
            grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            // With a multi-UOM licence the UOM code column is shown and both UOM columns become
            // read-only. The code can then change only through the selector opened by double-click
            // or the Insert key, or be cleared with the Delete key.
            grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            // Import type tag read by the base form.
            sImportType = "SC";

            // Registers the form with the base class under the "AP" module and the "SC" document
            // code. The same "SC" code is used by reports, properties, C5 logs and PEPPOL status
            // below.
            InitialiseFormBase("AP", "SC", FormReportTypeEnum.Custom, true, true, true, true, false,"SC");
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic,"SC", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            //Currency Header
            grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
            // The accounting column of the totals grid is headed and formatted with the company
            // currency, and the local column with the GST currency. CalculateTotal sets the
            // transaction column from the selected currency on each refresh.
            grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
            grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Opens the business object on the shared public connection, so every later load,
            // insert, update and cancel goes through this one instance.
            BLdocu = new CDBL(CurrentAccess.cnPublic);

            //2. Other
            ucGridCtrl.InitaliseControl(this, "SC");

            //3. Other Setting

            // Auto Serial Setting
            if (JALRABEXUtility.isAutoSerial(CurrentAccess.drSystemDefault["sSCOtherProperties"] + ""))
                grdDetail.Columns["DetailSN"].ReadOnly = true;

            // Text used in confirmation prompts such as "Cancel this Supplier Credit Note?".
            DisplayString = "Supplier Credit Note";
        }

        protected override void LoadTransationGridList()
        {
            String Where = "";
            // A drill-down shows only the row with LastId, then clears the flag so the next
            // refresh goes back to the user's search filter.
            if (bDrillDown)
            {
                Where = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                Where = getSearchWhere(Where);

            // The has* calls select which optional columns the list query includes. dtGridList
            // then feeds FillGrdList.
            BLdocu.loadDsGridList(Where, false, false, hasAmountColumn(), hasDetail(), hasEmployee(), hasAddress(), hasRefAddr1(), hasRefAddr2());

            FillGrdList(BLdocu.dtGridList, false);
        }

        protected override void LoadHistroyGridList()
        {
            // Loads the current record first so that loadDsGridList_Log knows which document's
            // history to list.
            BLdocu.LoadByPK(CurrentId);

            BLdocu.loadDsGridList_Log();

            FillGrdList(BLdocu.dtGridList, true);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // Nothing is rendered unless the base form is in report preview and a record is
            // selected. CurrentId 0 means no record is selected.
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            String SPname = "";
            String PropertyList = "";
            Boolean isShowCompany = false;
            Boolean isShowEmpty = false;
            Boolean isShowEmail = false;
            Boolean isGstPrintMode = false;
            String ReportName = "";

            // Printing is enabled here and then disabled again below for records whose isPrintLH
            // is set, so only records with isPrintLH false can be printed from preview.
            setReportViewerPrint(true);

            DataSet ds;
            System.Collections.Generic.List<String> ReportParameter;
            String sCurrency;
            // In log mode the header comes from TranId and the version being viewed from
            // CurrentId. The report dataset and parameters are built from the log copy, but the
            // layout properties come from the current header.
            if (isLogMode())
            {
                CD docu = new CD(CurrentAccess.cnPublic);
                docu.LoadByPK(TranId);
                CD_Log BLdocu_Log = new CD_Log(CurrentAccess.cnPublic);
                BLdocu_Log.LoadByPK(CurrentId);
                // Merges the system default property XML, the record's own sCDDocuProperties and
                // any PrintProperties chosen in SetProperties. Through its out parameters it
                // returns the stored procedure, property list, display switches and report name
                // used below.
                JALRABEXReportTemplateWriter.LoadReportDocument("SC", CurrentAccess.drSystemDefault["sSCDocuProperties"] + "", docu.sCDDocuProperties,
                    PrintProperties, bRecreateReport, out SPname, out PropertyList, out isShowCompany,
                    out isShowEmpty, out isShowEmail, out isGstPrintMode, out ReportName);

                ds = BLdocu.dsReportDetail(BLdocu_Log, "SC", PropertyList);

                ReportParameter = BLdocu.ReportParameterList(BLdocu_Log, ds, "SC", SPname);

                sCurrency = BLdocu_Log.sCurrencyCode;
            }
            else
            {
                CD docu = new CD(CurrentAccess.cnPublic);
                docu.LoadByPK(CurrentId);
                // Records with isPrintLH set have no history and cannot be printed. DocuPrint
                // applies the same rule and shows a message saying the transaction has not been
                // posted.
                HasHistory = !docu.isPrintLH;
                setReportViewerPrint(!docu.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("SC", CurrentAccess.drSystemDefault["sSCDocuProperties"] + "", docu.sCDDocuProperties,
                    PrintProperties, bRecreateReport, out SPname, out PropertyList, out isShowCompany,
                    out isShowEmpty, out isShowEmail, out isGstPrintMode, out ReportName);

                ds = BLdocu.dsReportDetail(docu, "SC", PropertyList);

                ReportParameter = BLdocu.ReportParameterList(docu, ds, "SC", SPname);

                sCurrency = docu.sCurrencyCode;
            }

            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            // Swaps the GST-exclusive and GST-inclusive column pairs so the report's DetailPrice,
            // DetailAmount and DetailDiscountTotal fields show inclusive figures. Each swap goes
            // through a temporary "_1" name because two columns in one DataTable cannot share a
            // name at the same moment. For example, DetailPrice becomes DetailPrice_1,
            // DetailPriceIncGst becomes DetailPrice, and DetailPrice_1 becomes DetailPriceIncGst.
            // Any exception stops the remaining renames with no message, and pairs already swapped
            // stay swapped.
            if (isGstPrintMode)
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

            // Preview state always uses the "PreviewSC" layout, whatever report name the template
            // lookup returned.
            if (FormState == FormStateEnum.Preview) ReportName = "PreviewSC";
            LoadReportViewer(ReportName, ds, "jalrabexDetail_dtDetail", SPname,
                JALRABEXReportLayout.GetDocumentParameter(ReportParameter, sCurrency, isShowCompany, !isShowEmpty, isShowEmail));
        }

        /// <summary>
        /// Opens the document property dialog seeded with the record's stored XML. TranId is used
        /// in log mode and CurrentId otherwise.
        /// </summary>
        protected override void SetProperties()
        {
            string sXml;
            if (isLogMode())
            {
                CD BLdocu_Log = new CD(CurrentAccess.cnPublic);
                BLdocu_Log.LoadByPK(TranId);
                sXml = BLdocu_Log.sCDDocuProperties;
            }
            else
            {
                CD BLdocu = new CD(CurrentAccess.cnPublic);
                BLdocu.LoadByPK(CurrentId);
                sXml = BLdocu.sCDDocuProperties;
            }

            frmDocuProperty frm = new frmDocuProperty(
                CurrentAccess.drSystemDefault["sSCDocuProperties"] + "",
                "SC", false, false, sXml);
            // Cancel leaves PrintProperties unchanged. On OK the new print properties are used by
            // the next ReportShow, and they are written to the database only when the dialog
            // reports updateProperties.
            if (frm.ShowDialog() == DialogResult.Cancel) return;

            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties)
                UpdateProperties(frm.DocuXML);
        }

        /// <summary>
        /// Stores the property XML in sCDDocuProperties of the header row. It targets TranId in log
        /// mode and CurrentId otherwise, matching the id SetProperties read from. EscapeSql doubles
        /// single quotes so the XML fits inside the quoted SQL literal.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string Sql;
            if (isLogMode())
                Sql = "Update jalrabexCD SET sCDDocuProperties = '" + EscapeSql(sXml) + "' WHERE iCD_id = " + TranId.ToString();
            else
                Sql = "Update jalrabexCD SET sCDDocuProperties = '" + EscapeSql(sXml) + "' WHERE iCD_id = " + CurrentId.ToString();

            JALRABEXUtility.executeSqlQuery(Sql);
        }

        protected override void FormClear()
        {
            // Blank-record state: subject, reference and remark come from the system defaults row,
            // the currency is the company currency with a rate of 1, and the due date equals
            // today's date until a pay term is chosen.
            DataRow DefaultSetting = CurrentAccess.drSystemDefault;
            ////*** Document Information
            //1. Date
            dtpDate.Value = JALRABEXDate.Now();

            // 2. Num
            txtNum.Text = "";

            // 3. Business Partner
            JALRABEXCombobox.NullValue(cboBP);

            // 4. Address
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            // The address list is reloaded for no business partner before being nulled, so no
            // address from a previous record remains.
            JALRABEXCombobox.NullValue(cboAddress);

            // 5. Subject
            txtSubject.Text = DefaultSetting["sSCSubject"] + "";

            // 6. Reference
            txtRef.Text = DefaultSetting["sSCRef"] + "";

            // 7. Pay Terms
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";

            // 8. Due Date
            dtpDue.Value = dtpDate.Value;

            // 9. Employee
            JALRABEXCombobox.NullValue(cboEmployee);

            // 10. Currency & Exchange
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            // A rate of 1 matches the company currency selected above.
            // cboCurrency_SelectedIndexChanged disables this box for that currency.
            txtExchange.Text = "1";

            // 15. Remark
            txtRemark.Text = DefaultSetting["sSCRemark"] + "";

            chkInclusive.Checked = false;
            chkInventory.Checked = false;

            // Resets the property, audit, attachment and PEPPOL panels. The empty strings show an
            // unsaved record with no post date and no attachments.
            ucDocuProperties.newInfo(DefaultSetting);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.LoadData(true);

            ////*** Detail Grid
            grdDetail.Rows.Clear();

            // Rebuilds grdTotal for the now empty detail grid so that totals from the previous
            // record are not left on screen.
            CalculateTotal();
        }

        protected override Boolean FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                // Normal mode loads the live header by id, then queries item flags for the detail
                // lines matched on company code and document number.
                case FormShowTypeEnum.Normal: BLdocu.LoadByPK(CurrentId);
                    // The inner SELECT groups detail lines by company and item so each item code
                    // appears once. The LEFT OUTER JOINs add inventory, remark and chart-edit
                    // flags from the item's group, and lines whose item or group has no match get
                    // null flags.
                    dtItem = JALRABEXUtility.getDataTable (
                        "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                        "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl WHERE sCompanyCode ='" + EscapeSql(BLdocu.sCompanyCode) + "' AND sCDNum = '" + EscapeSql(BLdocu.sCDNum) + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false); break;
                // Log mode loads the logged version and reads its lines from the log detail table
                // by iCD_id instead of by document number.
                case FormShowTypeEnum.Log: BLdocu.LoadByPK_Log(CurrentId);
                    dtItem = JALRABEXUtility.getDataTable (
                        "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
                        "FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl_Log WHERE iCD_id = " + BLdocu.iCD_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
                        "LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode", false); break;
                // Import through FormShow is not supported for this form. It shows a message and
                // returns false, so nothing below runs.
                case FormShowTypeEnum.Import: JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
 
            ////*** Document Information
            // 1. Date
            dtpDate.Text = BLdocu.dtCDDate;

            // 2. Num
            txtNum.Text = BLdocu.sCDNum;

            // 3. Business Partner
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);

            // 4. Address
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            // The address list depends on the business partner, so it is reloaded for sBPCode
            // before the stored location is selected.
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);

            // 5. Subject
            txtSubject.Text = BLdocu.sCDSubject;

            // 6. Reference
            txtRef.Text = BLdocu.sCDRef;
            txtRef.BackColor = System.Drawing.Color.White;

            // 7. Pay Terms
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sCDPayTerm);
            txtTerms.Text = BLdocu.sCDTerms;

            // 8. Due Date
            dtpDue.Text = BLdocu.dtCDDueDate;

            // 9. Employee
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);

            // 10. Currency & Exchange
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // The rate is written with default decimal formatting.
            // cboCurrency_SelectedIndexChanged does not replace it because FormDisplay is Yes
            // while the form is being filled.
            txtExchange.Text = BLdocu.nCDExchange.ToString();

            // 15. Remark
            txtRemark.Text = BLdocu.sCDRemark;

            //Tax Inclusive
            chkInclusive.Checked = BLdocu.isCDInclusive;

            //Adjust Inventory
            chkInventory.Checked = BLdocu.isCDInventory;

            //GL Button
            setGLbutton(!BLdocu.isPrintLH);

            // The last argument is true only for records whose isPrintLH is false, the same
            // records that can be printed and have history.
            ucDocuProperties.fillInfo(
                BLdocu.sLayoutCode, 
                BLdocu.isPrintLH,
                BLdocu.sDocuTitle,
                BLdocu.sDocuRef1,
                BLdocu.sDocuRef2,
                BLdocu.sDocuRef3,
                BLdocu.sDocuRef4,
                BLdocu.sDocuRef5,
                BLdocu.sCDComment,
                BLdocu.sBPCode,
                BLdocu.sBPLocationCode2,
                BLdocu.sBPLocationCode3,
                BLdocu.sBPLocationCode4,
                !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(
                BLdocu.dtInsert_dt,
                BLdocu.sInsert_id,
                BLdocu.dtLastUpdate_dt,
                BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // Attachments can be edited only in Normal mode. Log views show them read-only.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sCDNum, FormShowType == FormShowTypeEnum.Normal);
            ucPeppol1.LoadData(BLdocu.sPeppolData, true);

            // Three format strings: Digit for the document currency (transaction and price
            // columns), DigitA for the company accounting currency, and DigitL for the GST
            // reporting currency.
            String Digit = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            String DigitA = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            String DigitL = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            //Detail Grid
            grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // The grid was just cleared, so the row added on each pass has index i and matches
            // DtlList[i].
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                grdDetail.Rows.Add();

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailAccount"], BLdocu.DtlList[i].sItemChart);

                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sCDDtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = BLdocu.DtlList[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sCDDtlDescription;
                // Quantities show up to six decimals with no trailing zeros: 2.5 shows as "2.5"
                // and 1234 as "1,234". Unit prices keep at least two decimals: 3 shows as "3.00"
                // and 1.23456 as "1.23456".
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nCDDtlQty.ToString("#,##0.######");
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nCDDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nCDDtlAmount.ToString(Digit);
                // The UOM code is shown only with the multi-UOM licence, the same condition under
                // which the column is visible.
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sCDDtlUOM;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nCDDtlTAmt.ToString(Digit);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nCDDtlTGst.ToString(Digit);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nCDDtlTTotal.ToString(Digit);

                grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nCDDtlAAmt.ToString(DigitA);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nCDDtlAGst.ToString(DigitA);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nCDDtlATotal.ToString(DigitA);

                grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nCDDtlLAmt.ToString(DigitL);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nCDDtlLGst.ToString(DigitL);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nCDDtlLTotal.ToString(DigitL);

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailWarehouse"], BLdocu.DtlList[i].sWarehouseCode);
                // Location values depend on the warehouse, and their list is loaded only in
                // CellEnter. The display text is therefore passed in with the code so the cell can
                // show it before that list exists.
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailLocation"], BLdocu.DtlList[i].sStockLocation,
                    JALRABEXLoadCombo.getCboWHLocText(BLdocu.DtlList[i].sWarehouseCode, BLdocu.DtlList[i].sStockLocation));

                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sCDDtlRemark;
                grdDetail.Rows[i].Cells["DetailPermit"].Value = BLdocu.DtlList[i].sCDDtlPermit;

                //Document Item VS Product
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isCDItemRemark);
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"]);
                JALRABEXUtility.setGrdChartCellReadOnly(dtItem, BLdocu.DtlList[i].sItemCode, grdDetail.Rows[i].Cells["DetailAccount"],true);
            }
            // Restores row auto-sizing to the designer setting used during editing.
            grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Totals are computed from the grid cells just filled, not from header fields.
            CalculateTotal();
            return true;
        }

        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                // An empty type loads every list. Partners are filtered to "V", accounts use the
                // "StdExcludeBank" list, and tax codes use the "Input" list.
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
                // Each named single reload keeps the current choice: it reads the selected code,
                // reloads the list, then reselects that code. If nothing was selected, it only
                // reloads.
                case "BP":
                    if (cboBP.SelectedIndex != -1)
                    {
                        string Code = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        JALRABEXCombobox.SetSelectedValue(cboBP, Code);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        string Code = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, Code);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        string Code = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, Code);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        string Code = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, Code);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        string Code = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, Code);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                // Grid column lists are reloaded without saving a selection, because each cell
                // keeps its own value.
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Input");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Warehouse":
                    JALRABEXLoadCombo.loadCboWarehouse(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailWarehouse"]);
                    break;
            }
        }

        protected override Boolean FormValidate()
        {
            // Checks run in order and stop at the first failure: a business partner is required,
            // then the duplicate reference rule, then exchange-rate validity, then GST difference.
            // The ShowMessage return value becomes the result of the first check.
            if (cboBP.SelectedIndex == -1)
                return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            else if (!JALRABEXUtility.allowSimilarRef("isSCCheckRef", "jalrabexCD", "sCDRef", txtRef.Text, "sCDNum", txtNum.Text))
                return false;
            else
            {
                String Currency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                // The rate is parsed once for the GST check. checkExchangeRate receives the text
                // box and reads it itself.
                decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
                if (!JALRABEXUtility.checkExchangeRate("AP", grdDetail, txtExchange, dtpDate.Value, Currency))
                    return false;
                else if (!JALRABEXUtility.checkGstDifference("SC", grdDetail, dtpDate.Value, Currency, nExch, chkInclusive.Checked))
                    return false;
                return true;
            }
        }

        protected override void FormMoveToDataClass()
        {
            // Auto serial numbers are written into the S/N cells first so the copy below picks
            // them up.
            JALRABEXUtility.updateAutoSerial(grdDetail, CurrentAccess.drSystemDefault["sSCOtherProperties"] + "");

            ////Insert UserID
            if (FormState == FormStateEnum.Adding)
            {
                // Insert stamps are set only while adding, so an update keeps the original creator
                // and time.
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            ////Document Information
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            // 1. Date
            BLdocu.dtCDDate = dtpDate.Value.ToString("yyyy-MM-dd");
            // 2. Num
            BLdocu.sCDNum = txtNum.Text;
            // 3. Business Partner
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP); 
            // 4. Address
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            // 5. Subject
            BLdocu.sCDSubject = txtSubject.Text;
            // 6. Reference
            BLdocu.sCDRef = txtRef.Text;
            // 7. Pay Terms
            BLdocu.sCDPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sCDTerms = txtTerms.Text;
            // 8. Due Date
            BLdocu.dtCDDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            // 9. Employee
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee); 
            // 10. Currency & Exchange
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // An empty or invalid rate text becomes whatever JALRABEXConvert.ToDecimal returns for
            // it.
            BLdocu.nCDExchange = JALRABEXConvert.ToDecimal(txtExchange.Text); ;
            // 15. Memo
            BLdocu.sCDRemark = txtRemark.Text;
            BLdocu.isCDInclusive = chkInclusive.Checked;
            BLdocu.isCDInventory = chkInventory.Checked;

            
            // This form always saves with the void, debit and customer flags false.
            BLdocu.isCDVoid = false;
            BLdocu.isCDDebit = false;
            BLdocu.isCDCustomer = false;
            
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
            // isPrintLH is stored as the inverse of the property panel's bPosted. That one flag
            // then gates printing, history, C5 logging and PEPPOL sending.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            BLdocu.sPeppolData = ucPeppol1.GetXml();

            ////Detail
            BLdocu.DtlList.Clear();

            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow)
                    continue;

                BLdocu.DtlList.Add(new CDBL.DtlBO());
                BLdocu.DtlList[dr.Index].sItemChart = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailAccount"]);

                BLdocu.DtlList[dr.Index].sCDDtlSN = dr.Cells["DetailSN"].Value + "";
                BLdocu.DtlList[dr.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailItem"]);
                BLdocu.DtlList[dr.Index].sStockLot = dr.Cells["DetailLot"].Value + "";
                BLdocu.DtlList[dr.Index].sCDDtlDescription = dr.Cells["DetailDescription"].Value + "";
                BLdocu.DtlList[dr.Index].nCDDtlQty = JALRABEXConvert.ToDecimal(dr.Cells["DetailQty"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlPrice = JALRABEXConvert.ToDecimal(dr.Cells["DetailPrice"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlAmount = JALRABEXConvert.ToDecimal(dr.Cells["DetailTPrice"].Value);
                // This form has no discount columns, so discount percent and amount are saved as
                // zero.
                BLdocu.DtlList[dr.Index].nCDDtlDiscPct = 0;
                BLdocu.DtlList[dr.Index].nCDDtlDiscAmt = 0;
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    BLdocu.DtlList[dr.Index].sUOMCode = dr.Cells["DetailUOMCode"].Value + "";
                BLdocu.DtlList[dr.Index].sCDDtlUOM = dr.Cells["DetailUOM"].Value + "";
                BLdocu.DtlList[dr.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailTax"]);
                BLdocu.DtlList[dr.Index].nCDDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                BLdocu.DtlList[dr.Index].nCDDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                // When the document currency is the company currency, the accounting amounts are
                // the transaction amounts. Otherwise the DetailA* cells computed by
                // calculateDetailA are used.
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

                // Local GST-currency amounts use the first match of three rules: the transaction
                // amounts if the document is in the GST currency, else the accounting amounts if
                // the company currency is the GST currency, else the DetailL* cells. For example,
                // a EUR document in a USD company reporting GST in SGD takes the DetailL* cells.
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

                BLdocu.DtlList[dr.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailJob"]);
                // An empty warehouse or location combo is saved as an empty string rather than
                // null.
                BLdocu.DtlList[dr.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailWarehouse"]) ?? "";
                BLdocu.DtlList[dr.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailLocation"]) ?? "";
                BLdocu.DtlList[dr.Index].sCDDtlRemark = grdDetail.Rows[dr.Index].Cells["DetailRemark"].Value + "";
                BLdocu.DtlList[dr.Index].sCDDtlPermit = grdDetail.Rows[dr.Index].Cells["DetailPermit"].Value + "";
            }

            // The last-update stamp is set on every save, both insert and update.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            // While adding, the number box follows the base form's current run number name.
            if (FormState == FormStateEnum.Adding) txtNum.Text = RunName;
        }

        protected override void ItemNew()
        {
            base.ItemNew();

            // Clearing sCDNum marks the object as new. The box shows RunName, which ItemInsert
            // passes to tranInsert.
            BLdocu.sCDNum = "";
            txtNum.Text = RunName;

            dtpDate.Focus();
        }

        /// <summary>
        /// A copy keeps the header and lines already on screen but takes a new number and today's
        /// date. The due date is recomputed from the current pay term.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            BLdocu.sCDNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();

            string sKey = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sKey);

            // Post state, audit info, attachments and the PEPPOL UUID are cleared so the copy does
            // not carry over the source document's identity.
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.ClearUUID();
            dtpDate.Focus();
        }

        protected override void ItemEdit()
        {
            // LastId is saved before base.ItemEdit so the list can go back to this record after
            // the edit.
            LastId = CurrentId;
            base.ItemEdit();

            dtpDate.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                // Reloads from the database rather than trusting the on-screen state.
                // validateDatePeriod can block cancelling based on the document and post dates.
                BLdocu.LoadByPK(CurrentId);
                if (!JALRABEXUtility.validateDatePeriod("SC", BLdocu.sCDNum, BLdocu.dtCDDate, BLdocu.dtPostDate, false)) return;

                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    // tranCancel runs while the database token is held. The catch block releases
                    // the token and resets the connection, so a failed cancel does not leave
                    // either one held.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iCD_id;
                    base.ItemDelete();
                }
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemDelete()");
            }
        }

        protected override void ItemUnVoid()
        {
            try
            {
                // Un-void uses the same token pattern, then sets LastId and runs the same
                // base.ItemDelete step as ItemDelete.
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
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUnVoid()");
            }
        }

        protected override Boolean ItemInsert()
        {
            try
            {
                // A new document's date must fall in an open period. Failing this returns false
                // before the token is taken.
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtCDDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                // Attachments are saved under BLdocu.sCDNum after tranInsert, and before the token
                // is released.
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iCD_id;

                // A C5 "INSERT" log entry is written only when C5 is enabled and the record's
                // isPrintLH is false.
                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SC", BLdocu.sCDNum, "INSERT");
                return base.ItemInsert();
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override Boolean ItemUpdate()
        {
            try
            {
                // Loads the stored version so validateDatePeriod can compare the new date with the
                // saved date and post date.
                CD BLtemp = new CD(CurrentAccess.cnPublic);
                BLtemp.LoadByPK(BLdocu.iCD_id);
                if (!JALRABEXUtility.validateDatePeriod("SC", BLdocu.sCDNum, BLdocu.dtCDDate, BLtemp.dtCDDate, BLtemp.dtPostDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sCDNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = CurrentId;

                if (CurrentAccess.isC5Ready && !BLdocu.isPrintLH) JALRABEXUtility.insertC5Log("SC", BLdocu.sCDNum, "UPDATE");
                return base.ItemUpdate();
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUpdate()");
                // If the error message contains "[cx001]", the form reloads the record from the
                // database so the user sees the stored state after the failed update.
                if (Ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }

        protected override void DocuPrint()
        {
            // Printing reloads the record and calls the base print only when isPrintLH is false.
            CD CD = new CD(CurrentAccess.cnPublic);
            CD.LoadByPK(CurrentId);
            if (!CD.isPrintLH) base.DocuPrint();
            else JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        protected override void SendDocumentEmail()
        {
            try
            {
                // One email credit must be available before anything is exported or sent.
                if (!JALRABEXUtility.CheckEmailCredit(1)) return;

                CD BLdocu = new CD(CurrentAccess.cnPublic);
                BLdocu.LoadByPK(CurrentId);
                String sFile = ExportPDF(BLdocu.sCDNum);

                String sSubject = "";
                String sContent = "";
                String sSignature = "";
                // Subject and body templates come from email setting row 1. If that row is
                // missing, both stay empty.
                DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1", false);
                if (dt.Rows.Count > 0)
                {
                    sSubject = dt.Rows[0]["sEmailSubject"] + "";
                    sContent = dt.Rows[0]["sEmailContent"] + "";
                }

                Decimal Amt = 0;
                // Sums the line totals in document currency. With lines of 100 and 50.5, [DocuAmt]
                // becomes "150.50".
                DataTable dtAmt = JALRABEXUtility.getDataTable("SELECT SUM(nCDDtlTTotal) AS nAmt FROM [jalrabexCDDtl] WHERE sCompanyCode = '" + EscapeSql(BLdocu.sCompanyCode) + "' AND sCDNum = '" + EscapeSql(BLdocu.sCDNum) + "'", false);
                foreach (DataRow dr in dtAmt.Rows) Amt += JALRABEXConvert.ToDecimal(dr["nAmt"]);

                // The same placeholder tokens are replaced in the subject and the body. Tokens not
                // in this list stay as literal text.
                sSubject = sSubject.Replace("[Company]", CurrentAccess.sCompanyName);
                sSubject = sSubject.Replace("[BPCode]", BLdocu.sBPCode);
                sSubject = sSubject.Replace("[BPName]", JALRABEXUtility.getBPName(BLdocu.sBPCode));
                sSubject = sSubject.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(BLdocu.sBPCode, false));
                sSubject = sSubject.Replace("[DocuNum]", BLdocu.sCDNum);
                sSubject = sSubject.Replace("[DocuDate]", BLdocu.dtCDDate);
                sSubject = sSubject.Replace("[DocuCurrency]", BLdocu.sCurrencyCode);
                sSubject = sSubject.Replace("[DocuAmt]", Amt.ToString("#,##0.00"));

                sContent = sContent.Replace("[Company]", CurrentAccess.sCompanyName);
                sContent = sContent.Replace("[BPCode]", BLdocu.sBPCode);
                sContent = sContent.Replace("[BPName]", JALRABEXUtility.getBPName(BLdocu.sBPCode));
                sContent = sContent.Replace("[BPEmail]", JALRABEXUtility.getBPEmail(BLdocu.sBPCode, false));
                sContent = sContent.Replace("[DocuNum]", BLdocu.sCDNum);
                sContent = sContent.Replace("[DocuDate]", BLdocu.dtCDDate);
                sContent = sContent.Replace("[DocuCurrency]", BLdocu.sCurrencyCode);
                sContent = sContent.Replace("[DocuAmt]", Amt.ToString("#,##0.00"));

                // The sender is read from the email setting row before dt is reused for the
                // partner queries below. Moving these lines after that reuse would read the wrong
                // table.
                NorsaVexEmailAddress SendTo = new NorsaVexEmailAddress();
                SendTo.Company = CurrentAccess.sCompanyName;
                SendTo.Email = dt.Rows[0]["sEmailAddress"] + "";
                SendTo.Name = dt.Rows[0]["sEmailName"] + "";

                NorsaVexEmailAddress ReceiveBy = new NorsaVexEmailAddress();
                // The recipient company name comes from the partner. The email address and name
                // come from the document's partner location.
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + EscapeSql(BLdocu.sBPCode) + "'", false);
                ReceiveBy.Company = dt.Rows[0]["sBPName"] + "";
                dt = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + EscapeSql(BLdocu.sBPCode) + "' AND sBPLocationCode = '" + EscapeSql(BLdocu.sBPLocationCode) + "'", false);
                ReceiveBy.Email = dt.Rows[0]["sBPLocationEmail"] + "";
                ReceiveBy.Name = dt.Rows[0]["sBPLocationName"] + "";

                System.Collections.Generic.List<String> Attachment = new System.Collections.Generic.List<string>();
                Attachment.Add(sFile);

                // A credit is deducted only after a successful send. Any exception in this method
                // is shown as a message and nothing is sent.
                if (NorsaVexEmail.SendEmailWithAttachment(Attachment.ToArray(), SendTo, ReceiveBy, sSubject, sContent, sSignature))
                {
                    JALRABEXUtility.UpdateEmailCredit();
                    JALRABEXMessageBox.Show("Email Sent", "Email");
                }
                else
                    JALRABEXMessageBox.Show("Failed", "Email");
            }
            catch (Exception Ex)
            {
                JALRABEXMessageBox.Show(Ex.Message, "Email Document");
            }
        }

        protected override Boolean ImportPEPPOL(string sSupplierPEPPOL)
        {
            // The "CR" dialog supplies the chosen document content. An empty sContent means the
            // user picked nothing, and the form is left unchanged.
            frmPeppolInvoice frm = new frmPeppolInvoice("CR");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.sContent == "") return false;

            // The form is cleared before parsing, so a parse failure returns false with an empty
            // form.
            FormClear();
            CD BLdocu_Temp = new CD(CurrentAccess.cnPublic);
            System.Collections.Generic.List<CDDtl> Dtl = new System.Collections.Generic.List<CDDtl>();

            JALRABEXPeppol_CreditNote PeppolInvoice = new JALRABEXPeppol_CreditNote();

            // LoadXML fills the temporary header and the line list from the selected content,
            // matched against the supplier's PEPPOL id.
            Boolean bResult = PeppolInvoice.LoadXML(BLdocu_Temp, Dtl, sSupplierPEPPOL, frm.sContent);
            if (!bResult) return false;

            //Date
            dtpDate.Text = BLdocu_Temp.dtCDDate;

            // 3. Business Partner
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu_Temp.sBPCode);

            // 4. Address
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu_Temp.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu_Temp.sBPLocationCode);

            // 2. Num
            txtNum.Text = BLdocu_Temp.sCDNum;

            // 6. Reference
            txtRef.Text = BLdocu_Temp.sCDRef;
            txtRef.BackColor = System.Drawing.Color.White;

            // 8. Due Date
            dtpDue.Text = BLdocu_Temp.dtCDDueDate;

            // 7. Pay Terms
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu_Temp.sCDPayTerm);
            txtTerms.Text = BLdocu_Temp.sCDTerms;

            // 9. Employee
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu_Temp.sEmployeeCode);

            // 10. Currency & Exchange
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu_Temp.sCurrencyCode);
            // The imported rate is shown with up to six decimals and no trailing zeros.
            txtExchange.Text = BLdocu_Temp.nCDExchange.ToString("#,##0.######");

            // 5. Subject
            txtSubject.Text = BLdocu_Temp.sCDSubject;

            // 15. Remark
            txtRemark.Text = BLdocu_Temp.sCDRemark;

            //Tax Inclusive
            chkInclusive.Checked = BLdocu_Temp.isCDInclusive;

            //GL Button
            setGLbutton(!BLdocu_Temp.isPrintLH);

            String Digit = JALRABEXUtility.getDecimalFormat(BLdocu_Temp.sCurrencyCode);
            String DigitA = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            String DigitL = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            //Detail Grid
            grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            // Parsed line values, including the transaction, accounting and local amounts, go
            // straight into the cells without the row calculation chain. Job, warehouse, location
            // and UOM code are not set here.
            for (int i = 0; i < Dtl.Count; i++)
            {
                grdDetail.Rows.Add();

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailAccount"], Dtl[i].sItemChart);

                grdDetail.Rows[i].Cells["DetailSN"].Value = Dtl[i].sCDDtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], Dtl[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailLot"].Value = Dtl[i].sStockLot;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = Dtl[i].sCDDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = Dtl[i].nCDDtlQty.ToString("#,##0.######");
                grdDetail.Rows[i].Cells["DetailPrice"].Value = Dtl[i].nCDDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = Dtl[i].nCDDtlAmount.ToString(Digit);
                grdDetail.Rows[i].Cells["DetailUOM"].Value = Dtl[i].sCDDtlUOM;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], Dtl[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = Dtl[i].nCDDtlTAmt.ToString(Digit);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = Dtl[i].nCDDtlTGst.ToString(Digit);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = Dtl[i].nCDDtlTTotal.ToString(Digit);

                grdDetail.Rows[i].Cells["DetailAAmt"].Value = Dtl[i].nCDDtlAAmt.ToString(DigitA);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = Dtl[i].nCDDtlAGst.ToString(DigitA);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = Dtl[i].nCDDtlATotal.ToString(DigitA);

                grdDetail.Rows[i].Cells["DetailLAmt"].Value = Dtl[i].nCDDtlLAmt.ToString(DigitL);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = Dtl[i].nCDDtlLGst.ToString(DigitL);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = Dtl[i].nCDDtlLTotal.ToString(DigitL);

                grdDetail.Rows[i].Cells["DetailRemark"].Value = Dtl[i].sCDDtlRemark;
                grdDetail.Rows[i].Cells["DetailPermit"].Value = Dtl[i].sCDDtlPermit;
            }

            return true;
        }

        protected override void SendC5()
        {
            BLdocu.LoadByPK(CurrentId);
            // Only records with isPrintLH false can be sent.
            if (BLdocu.isPrintLH)
            {
                JALRABEXMessageBox.Show("Unable to send transaction that has yet to post", "GST InvoiceNow Send");
                return;
            }

            // The document UUID comes from the stored PEPPOL data. An empty UUID means the record
            // must be saved again before sending.
            String sPeppolUUID = JALRABEXUtility.getDocumentUUID(BLdocu.sPeppolData);
            if (sPeppolUUID == "")
            {
                JALRABEXMessageBox.Show("Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send");
                return;
            }

            DataRow dr = JALRABEXUtility.getBP(BLdocu.sBPCode);
            String sBPUEN = JALRABEXUtility.getBPUEN(BLdocu.sBPCode);
            System.Collections.Generic.List<String> TaxCode = new System.Collections.Generic.List<String>();
            // Remark lines are left out of the tax code list passed to ValidateGST.
            foreach (CDDtl doc in BLdocu.DtlList)
            {
                if (!doc.isCDItemRemark) TaxCode.Add(doc.sTaxCode);
            }
            if (!JALRABEXUtility.ValidateGST(true, sBPUEN, CurrentAccess.sCompanyRegNum, JALRABEXConvert.ToDateTime(BLdocu.dtCDDate), TaxCode.ToArray())) return;

            // Deletes the previous output file, then rebuilds it at the same path. Sending stops
            // if the XML cannot be created.
            JALRABEXUtility.DeleteFile(CurrentAccess.sPeppolCredit);
            if (!CreatePeppolXml(true, sPeppolUUID)) return;
            JALRABEXPeppolSetting Pepppol = new JALRABEXPeppolSetting();
            Pepppol.Load();
            NorsaVexDatapost oInvoice = new NorsaVexDatapost(Pepppol.ApiKey, Pepppol.ApiSecret);
            String sResult = oInvoice.SentDocument(NorsaVexDatapostDocumentType.CreditNote, sPeppolUUID, CurrentAccess.sPeppolCredit);
            // The status timestamp is UTC shifted forward by eight hours, formatted as "yyyy-MM-dd
            // HH:mm:ss". sResult is stored both as status and in the C5 log.
            JALRABEXPeppolDocu.SaveStatus("SC", BLdocu.sCDNum, "CreditNote", sPeppolUUID, DateTime.UtcNow.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"), sResult); //SaveStatus
            JALRABEXUtility.insertC5Log("SC", BLdocu.sCDNum, sResult); //insert LOG
            JALRABEXMessageBox.Show("S.Credit Note Sent", "GST InvoiceNow");
        }

        private Boolean CreatePeppolXml(bool isC5, String uid)
        {
            // Builds the PEPPOL file from freshly loaded database rows rather than from the grid,
            // so unsaved edits are not included.
            CD BLdocu = new CD(CurrentAccess.cnPublic);
            BLdocu.LoadByPK(CurrentId);

            System.Collections.Generic.List<CDDtl> d = new System.Collections.Generic.List<CDDtl>();
            CDDtl docuDtl = new CDDtl(CurrentAccess.cnPublic);
            docuDtl.sCDNum = BLdocu.sCDNum;
            docuDtl.sCompanyCode = BLdocu.sCompanyCode;
            docuDtl.WhereFilter = CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
            docuDtl.OrderByFilter = CDDtl.OrderByFilters.VALNOLIAOrderByCustom;
            docuDtl.VALNOLIAOrderByCustom = "iCDDtl_id";
            // Opens the detail lines by document number and company, ordered by iCDDtl_id so the
            // file keeps the entry order.
            docuDtl.Open(false);
            while (docuDtl.Read())
            {
                // The same docuDtl object is reused on every Read. Each row's writable properties
                // and public fields are copied by reflection into a new CDDtl before the next Read
                // replaces them.
                CDDtl docu = new CDDtl();
                Type DtlType = typeof(CDDtl);
                foreach (System.Reflection.PropertyInfo p in DtlType.GetProperties())
                {
                    if (p.CanWrite)
                    {
                        System.Reflection.PropertyInfo P = DtlType.GetProperty(p.Name);
                        P.SetValue(docu, p.GetValue(docuDtl, null), null);
                    }
                }
                foreach (System.Reflection.FieldInfo f in DtlType.GetFields())
                {
                    System.Reflection.FieldInfo F = DtlType.GetField(f.Name);
                    F.SetValue(docu, f.GetValue(docuDtl));
                }
                d.Add(docu);
            }

            // Reads the company row for its GST number and for the report writer's constructor.
            Company c = new Company(CurrentAccess.cnPublic);
            c.sCompanyCode = CurrentAccess.sCompanyCode;
            c.WhereFilter = Company.WhereFilters.sCompanyCode;
            c.Open(false);
            c.Read();
            String sEmailAddress = ""; //BPE-EMAIL-ADDRESS: Email-Address
            String sIdType = ""; //BPI-ID-TYPE: CompanyID-MainSchemeID
            // A missing PEPPOL id, or any error while loading the settings, is reported as "not
            // PEPPOL ready" and no file is made.
            try
            {
                JALRABEXPeppolSetting oPPLS = new JALRABEXPeppolSetting();
                oPPLS.Load();
                sIdType = oPPLS.PeppolId;
                if (sIdType == "")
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

            String sWhereBPInfo = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + EscapeSql(BLdocu.sBPCode) + "'";
            DataTable dtBPInfo = JALRABEXUtility.getDataTable(sWhereBPInfo, false);
            try
            {
                // The partner contact email comes from the first info row's sBPInfoOthers. If
                // there is no row, it stays empty.
                sEmailAddress = dtBPInfo.Rows[0]["sBPInfoOthers"] + "";
            }
            catch { }

            // A GST-registered company must have a GST number. A reference is always required.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (c.sCompanyGstNum == "")
                {
                    JALRABEXMessageBox.Show("Unable to create file. Company does not have GST Registration Number.");
                    return false;
                }
            }
            if (BLdocu.sCDRef == "")
            {
                JALRABEXMessageBox.Show("Unable to create file. Credit Note Reference cannot be blank.");
                return false;
            }

            JALRABEXPintC5_SupplierCreditNote CNReport = new JALRABEXPintC5_SupplierCreditNote(c);
            try
            {
                // Any exception from the writer becomes a single generic message and a false
                // result.
                CNReport.CreateXML(CurrentAccess.sPeppolCredit, BLdocu, d, sEmailAddress, sIdType, uid);
            }
            catch
            {
                JALRABEXMessageBox.Show("Unable to generate file", "Generate PEPPOL File");
                return false;
            }
            return true;
        }

        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes made while the form is being filled are not counted as user edits.
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }

        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Skips end-of-edit work while the form is being filled, or when no value changed
            // since the last pass.
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            // Editing the placeholder row marks the cell dirty so the grid commits it as a real
            // row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string ColName = grdDetail.Columns[e.ColumnIndex].Name;

            // FormDisplay is Yes while calculations write into cells, so their CellValueChanged
            // events do not mark the form as edited again. It is set back at the end.
            FormDisplay = FormDisplayEnum.Yes;
            switch (ColName)
            {
                // A new item validates the row, pulls product defaults and the remark flag, then
                // runs the full chain in order: price, transaction, accounting, local. Each step
                // reads cells the previous step wrote. The UOM code is then cleared.
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], ColName);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, true, sCurrCode, nExch, sBPCode, dtpDate.Value);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrCode);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailItem"], grdDetail.Rows[e.RowIndex].Cells["DetailAccount"], true);

                    grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
                    break;
                // A quantity change is formatted, then the price list is looked up for the
                // partner, currency and date before the chain runs.
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBPCode, sCurrCode, true, chkInclusive.Checked, dtpDate.Value, nExch, true);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrCode);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[ColName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrCode);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    break;
                // Editing the line price skips calculateDetailPrice, which would otherwise
                // overwrite it from quantity and unit price.
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[ColName], sCurrCode);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], ColName);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    break;
                // A typed GST amount goes through calculateDetailTGst instead of calculateDetailT,
                // so the entered GST is not replaced by a calculated one.
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[ColName], sCurrCode);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    break;
                // Manually entered local amounts are formatted in the GST currency. Local totals
                // are recalculated, then accounting amounts are derived back from them.
                case "DetailLAmt":
                case "DetailLGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[ColName], CurrentAccess.sCompanyGstCurrency);
                    JALRABEXUtility.calculateDetailLManual(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailABack(grdDetail.Rows[e.RowIndex]);
                    break;
                case "DetailWarehouse":
                case "DetailLocation":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], ColName);
                    break;
                case "DetailJob":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], ColName);
                    // A job change reruns the chain only when getItemPrice returns true.
                    if (JALRABEXUtility.getItemPrice(grdDetail.Rows[e.RowIndex], sBPCode, sCurrCode, true, chkInclusive.Checked, dtpDate.Value, nExch, true))
                    {
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrCode);
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrCode, nExch, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[e.RowIndex], sCurrCode, dtpDate.Value);
                    }
                    break;
            }
            // After every handled edit the tax cells' read-only state is reapplied and totals are
            // rebuilt. Then both flags return to their idle values.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"]);
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Read-only cells need no list loading.
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;
            string ColName = grdDetail.Columns[e.ColumnIndex].Name;
            switch (ColName)
            {
                // The location list is rebuilt from the current row's warehouse each time a
                // location cell is entered, because locations differ by warehouse.
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailLocation"], 
                        JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
            }
        }

        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added while the form is being filled keep exactly the values written by the
            // filling code.
            if (FormDisplay == FormDisplayEnum.Yes) return;

            int RowToAdd, RowToCopy;
            // getRowsToCopy returns the new row and the source row to copy from. RowToCopy is
            // negative when there is no source, and the job is copied only when one exists.
            JALRABEXUtility.getRowsToCopy(grdDetail, e.RowIndex, out RowToAdd, out RowToCopy);
            if (RowToCopy >= 0) JALRABEXUtility.CopyGrdCell(grdDetail.Rows[RowToAdd], grdDetail.Rows[RowToCopy], "DetailJob");

            // For a GST-registered company the new row's tax code comes from the source row, or
            // from the partner's vendor tax default when there is no source.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                string TaxCode = "";
                if (TaxCode == "")
                {
                    if (RowToCopy >= 0) TaxCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[RowToCopy].Cells["DetailTax"]);
                    else TaxCode = JALRABEXUtility.getBPTax(JALRABEXCombobox.GetSelectedValueString(cboBP), "V");
                }
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[RowToAdd].Cells["DetailTax"], TaxCode);
            }

            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail.Rows[RowToAdd].Cells["DetailTax"], grdDetail.Rows[RowToAdd].Cells["DetailTGst"]);
            JALRABEXUtility.setGrdChartCellReadOnly(grdDetail.Rows[RowToAdd].Cells["DetailItem"], grdDetail.Rows[RowToAdd].Cells["DetailAccount"], true);


            // Remarks are copied to new rows only when the system option for this form allows it.
            if (JALRABEXUtility.isCopyRemark(CurrentAccess.drSystemDefault["sSCOtherProperties"] + ""))
            {
                if (RowToCopy >= 0) JALRABEXUtility.CopyGrdCell(grdDetail.Rows[RowToAdd], grdDetail.Rows[RowToCopy], "DetailRemark");
            }
        }

        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Totals follow row deletions.
            CalculateTotal();
        }

        #region IFGridControl Members

        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        #endregion

        #region IFupdateDetail Members

        public void updateGrid()
        {
            string sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);
            // Opens the bulk update dialog with the current currency, rate, inclusive flag and
            // date, so lines it changes are priced on the same basis.
            frmUpdate frm = new frmUpdate(this, "SC", grdDetail, "DetailItem", chkInclusive.Checked, sCurrCode, nExch, dtpDate.Value);
            frm.ShowDialog();
        }

        public void updateGridItem()
        {
            if (grdDetail.CurrentCell == null) return;
            DataGridViewRow dgr = grdDetail.CurrentCell.OwningRow;

            // The current item is passed to the dialog only if it is an inventory item. Otherwise
            // the dialog starts blank.
            string sItemOldCode = JALRABEXCombobox.GetSelectedValueString(dgr.Cells["DetailItem"]);
            if (!JALRABEXUtility.isItemInventory(sItemOldCode)) sItemOldCode = "";

            frmItemDialog frm = new frmItemDialog(sItemOldCode);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            if (frm.sItem == "") return;

            string sItemCode = frm.sItem;
            string sLot = frm.sLot;
            string sWarehouse = frm.sWarehouse;
            string sLocation = frm.sLocation;

            // Picking the same item changes only lot, warehouse and location, so existing prices
            // stay as they are.
            if (sItemOldCode == sItemCode)
            {
                dgr.Cells["DetailLot"].Value = sLot;
                JALRABEXCombobox.SetSelectedValue(dgr.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgr.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));
            }
            else
            {
                // A different item is set along with its stock placement, then product defaults
                // and the full calculation chain are applied to the row.
                JALRABEXCombobox.SetSelectedValue(dgr.Cells["DetailItem"], sItemCode);
                dgr.Cells["DetailLot"].Value = sLot;
                JALRABEXCombobox.SetSelectedValue(dgr.Cells["DetailWarehouse"], sWarehouse);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgr.Cells["DetailLocation"], sLocation, JALRABEXLoadCombo.getCboWHLocText(sWarehouse, sLocation));

                String sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
                String sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

                JALRABEXUtility.validateDetailRow(dgr, "DetailItem");
                JALRABEXUtility.fillDetailWithProductInfo(dgr, chkInclusive.Checked, false, sCurrCode, nExch, dtpDate.Value, sBPCode);
                setGridRowRemark(dgr);
                JALRABEXUtility.calculateDetailPrice(dgr, sCurrCode);
                JALRABEXUtility.calculateDetailT(dgr, sCurrCode, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dgr, sCurrCode, nExch, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dgr, sCurrCode, dtpDate.Value);
            }
        }

        public void updateGridPrice()
        {
            if (grdDetail.CurrentCell == null) return;
            // Price lookup needs a partner, a currency and a non-remark item on the current row.
            if (cboBP.SelectedIndex == -1 || cboCurrency.SelectedIndex == -1) return;
            DataGridViewRow dgr = grdDetail.CurrentCell.OwningRow;

            String sItemCode = JALRABEXCombobox.GetSelectedValueString(dgr.Cells["DetailItem"]);
            if (sItemCode == "") return;
            if (JALRABEXUtility.isItemRemark(sItemCode)) return;

            String sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            String sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            frmPriceDialog frm = new frmPriceDialog(sItemCode, sBPCode, "SC", sCurrCode);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            if (frm.sCurrency == "") return;

            decimal nPrice = frm.nPrice;
            // A price quoted in another currency is converted at the document date from the
            // dialog's rate to this document's rate.
            if (sCurrCode != frm.sCurrency)
                nPrice = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, frm.sCurrency, frm.nExch, sCurrCode, nExch, nPrice);

            // The chosen unit price is written with at least two decimals, then the row chain and
            // totals are rerun.
            dgr.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
            JALRABEXUtility.formatDetailCell(dgr.Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(dgr, sCurrCode);
            JALRABEXUtility.calculateDetailT(dgr, sCurrCode, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dgr, sCurrCode, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dgr, sCurrCode, dtpDate.Value);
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

        public void RecalculateDetailRow(DataGridViewRow dr)
        {
            // Runs the full row calculation chain for one row with the header's current currency,
            // rate and date, then refreshes totals.
            string sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            JALRABEXUtility.calculateDetailPrice(dr, sCurrCode);
            JALRABEXUtility.calculateDetailT(dr, sCurrCode, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(dr, sCurrCode, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(dr, sCurrCode, dtpDate.Value);

            CalculateTotal();
        }

        #endregion

        private void CalculateTotal()
        {
            grdTotal.Rows.Clear();
            // The transaction column is headed with the selected currency code and formatted to
            // that currency's decimals.
            grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency));
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            string sAccCurrency = CurrentAccess.sCompanyCurrency;
            string sGstCurrency = CurrentAccess.sCompanyGstCurrency;
            // The accounting column is shown only for foreign-currency documents. The local column
            // is shown only when the company is GST-registered and both the document and company
            // currencies differ from the GST currency.
            grdTotal.Columns["cAAmount"].Visible = (sCurrency != sAccCurrency);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                if (sCurrency != sGstCurrency && sAccCurrency != sGstCurrency)
                    grdTotal.Columns["cLAmount"].Visible = true;
                else
                    grdTotal.Columns["cLAmount"].Visible = false;
            }
            else
                grdTotal.Columns["cLAmount"].Visible = false;

            // The title column fills the space the amount columns leave: 70 + 3×130, 200 + 2×130
            // and 330 + 130 each come to 460, within the grid's 470 width.
            if (grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 70;
            else if (!grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 200;
            else if (!grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible)
                grdTotal.Columns["cTitle"].Width = 330;

            // Totals come back as nine values: indices 0–2 are transaction amount, GST and total;
            // 3–5 are the same for accounting; 6–8 are the same for local.
            decimal[] total = JALRABEXUtility.caculateDetailTotal(grdDetail, true, CurrentAccess.isCompanyGstRegistered);

            int idx;
            // Amount and GST rows appear only for a GST-registered company. The Total row is
            // always added.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                idx = grdTotal.Rows.Add();
                grdTotal["cTitle", idx].Value = "Amount :";
                grdTotal["cTAmount", idx].Value = total[0];
                grdTotal["cAAmount", idx].Value = total[3];
                grdTotal["cLAmount", idx].Value = total[6];

                idx = grdTotal.Rows.Add();
                grdTotal["cTitle", idx].Value = "GST :";
                grdTotal["cTAmount", idx].Value = total[1];
                grdTotal["cAAmount", idx].Value = total[4];
                grdTotal["cLAmount", idx].Value = total[7];
            }

            idx = grdTotal.Rows.Add();
            grdTotal["cTitle", idx].Value = "Total :";
            grdTotal["cTAmount", idx].Value = total[2];
            grdTotal["cAAmount", idx].Value = total[5];
            grdTotal["cLAmount", idx].Value = total[8];
        }

        private void chkInclusive_Click(object sender, EventArgs e)
        {
            // More than one row means at least one entered line besides the placeholder row. With
            // no lines the new setting is kept with no prompt.
            if (grdDetail.RowCount > 1)
            {
                if (JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    //cont
                }
                else
                {
                    // Click fires after the box has toggled, so declining the prompt flips it
                    // back.
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else return;

            String sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                // Switching inclusive or exclusive converts the unit price and line price, then
                // rebuilds tax, accounting and local amounts from them.
                if (dr.IsNewRow) continue;
                //Recalculate Unit Price
                JALRABEXUtility.calculateDetailUnitPrice(dr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dr, sCurrCode);
                JALRABEXUtility.calculateDetailT(dr, sCurrCode, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dr, sCurrCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrCode, dtpDate.Value);
            }
            CalculateTotal();
        }

        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            String sBPCode = "";
            // The address list follows the partner even while the form is being filled. A cleared
            // partner empties it.
            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sBPCode);
                ucDocuProperties.refreshAddress(sBPCode);
            }
            // Partner defaults below apply only to user changes, so loading a saved record does
            // not overwrite its stored choices.
            if (FormDisplay == FormDisplayEnum.Yes) return;
            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sBPCode, false);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }
            // Inclusive flag, currency and pay term come from the partner's vendor settings.
            // Setting the currency runs the currency handler, which fetches a rate and
            // recalculates lines.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sBPCode, "V");

            string sValue = JALRABEXUtility.getBPCurrency(sBPCode, "V");
            if (sValue != "") JALRABEXCombobox.SetSelectedValue(cboCurrency, sValue); else JALRABEXCombobox.NullValue(cboCurrency);
            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sBPCode, "V"));
        }

        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a term fills the term text and moves the due date relative to the document
            // date.
            if (FormDisplay == FormDisplayEnum.Yes) return;
            String sKey = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            txtTerms.Text = JALRABEXUtility.getPayTermName(sKey);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sKey);
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            String sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The rate box is disabled for the company currency.
            if (sCurrCode == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            // The local GST column shows only when the document currency is not the GST currency
            // and the company is GST-registered.
            if (sCurrCode != CurrentAccess.sCompanyGstCurrency && CurrentAccess.isCompanyGstRegistered)
                grdDetail.Columns["DetailLGst"].Visible = true;
            else
                grdDetail.Columns["DetailLGst"].Visible = false;
                
            // Column visibility is updated even while the form is being filled. Rate lookup and
            // recalculation happen only for user changes with a currency selected.
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;
            
            // The new rate is looked up for the document date. Only accounting and local amounts
            // change, because line amounts stay in document currency.
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrCode, dtpDate.Value).ToString("#,##0.######");
            
            recalcualteDetail();
        }

        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a terms entry replaces the whole remark text with its value.
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        private void txtExchange_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so Leave can tell whether it changed.
            txtExchange.Tag = txtExchange.Text;
        }

        private void txtExchange_Leave(object sender, EventArgs e)
        {
            Decimal OldValue = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            Decimal NewValue = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            // Values are compared as decimals, so "1" and "1.000000" count as unchanged and skip
            // recalculation.
            if (OldValue == NewValue) return;
            recalcualteDetail();
        }

        private void recalcualteDetail()
        {
            String sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                // The last grid row is the new-row placeholder and is skipped. Each other row gets
                // accounting and local amounts recalculated with the current rate.
                if (dr.Index >= grdDetail.RowCount - 1) continue;
                JALRABEXUtility.calculateDetailA(dr, sCurrCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrCode, dtpDate.Value);
            }
            CalculateTotal();
        }

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sCDNum);
        }

        private void dtpDate_Enter(object sender, EventArgs e)
        {
            // Keeps the date on entry so Validated can detect a real change.
            dtpDate.Tag = dtpDate.Value;
        }

        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime dtOriginalValue = JALRABEXConvert.ToDateTime(dtpDate.Tag);
            // The due date is recomputed from the pay term only when the date actually changed.
            if (dtOriginalValue != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        protected override void printEnvelope()
        {
            // No envelope is printed without a selected partner.
            string BPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (BPCode == "") return;
            printEnvelope(BPCode);
        }

        private void grdTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Totals cells can take focus but not typed input.
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                tb.ReadOnly = true;
            }
        }

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Clicks on header cells have a negative index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string ItemCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailItem"]);
            string Header = grdDetail.Columns[e.ColumnIndex].Name;

            if (ItemCode == "") return;

            // Double-clicking the UOM code of a line with an item opens the selector. On OK it
            // sets the code and reprices the row.
            if (Header == "DetailUOMCode")
            {
                frmUOMSelector frm = new frmUOMSelector(ItemCode);
                DialogResult dr = frm.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
                    setDetailUOM(e.RowIndex);
                }
            }
        }

        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts on the first selected cell. Rows without an item are ignored.
            if (grdDetail.SelectedCells.Count == 0) return;
            int c = grdDetail.SelectedCells[0].ColumnIndex;
            int r = grdDetail.SelectedCells[0].RowIndex;
            String sItemCode = JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[r].Cells["DetailItem"]);
            if (sItemCode == "") return;
            if (grdDetail.Columns[c].Name == "DetailUOMCode")
            {



                // In the UOM code column, Insert opens the selector and Delete clears the code.
                // Both then reprice the row.
                if (e.KeyData == Keys.Insert)
                {
                    frmUOMSelector frm = new frmUOMSelector(sItemCode);
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        grdDetail.Rows[r].Cells[c].Value = frm.sUOMCode;
                        setDetailUOM(r);
                    }
                } // Inserting a UOM Code.
                else if (e.KeyData == Keys.Delete)
                {
                    grdDetail.Rows[r].Cells["DetailUOMCode"].Value = "";
                    setDetailUOM(r);
                } // Deleting a UOM Code.
            }
        }

        private void setDetailUOM(int row)
        {
            //re-calculate
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            string sCurrCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExch = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // setDetailUOM returning false means the row was not updated, so no recalculation
            // follows.
            bool result = JALRABEXUtility.setDetailUOM(grdDetail.Rows[row]);
            if (!result) return;

            // Reformats the unit price, then reruns the full chain and totals.
            JALRABEXUtility.formatDetailCell(grdDetail.Rows[row].Cells["DetailPrice"]);
            JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[row], sCurrCode);
            JALRABEXUtility.calculateDetailT(grdDetail.Rows[row], sCurrCode, chkInclusive.Checked, grdDetail);
            JALRABEXUtility.calculateDetailA(grdDetail.Rows[row], sCurrCode, nExch, dtpDate.Value);
            JALRABEXUtility.calculateDetailL(grdDetail.Rows[row], sCurrCode, dtpDate.Value);
            CalculateTotal();
        }

        private static string EscapeSql(string sValue)
        {
            // Concatenating with "" turns null into an empty string. Single quotes are doubled so
            // the value fits inside a quoted SQL literal: "it's" becomes "it''s".
            return (sValue + "").Replace("'", "''");
        }
    }
}
