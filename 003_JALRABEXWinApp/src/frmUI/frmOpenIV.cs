/*
 * Lets the user enter, view, save, cancel and print opening invoices, with a header and a grid of
 * detail lines. Every member works through the one business object in BLdocu, which FormInit
 * creates when the form loads. FormShow copies BLdocu into the controls, and FormMoveToDataClass
 * copies the controls back before ItemInsert or ItemUpdate call the tranOpen methods between
 * getting and releasing a database token. Grid and header events recompute line amounts with
 * JALRABEXUtility helpers, then CalculateTotal refreshes the totals panel. While FormDisplay is
 * Yes, the change handlers skip their recalculation, so values filled in by code do not set off a
 * second pass.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmOpenIV : JALRABEXFormBase, IFGridControl {
        /// <summary>
        /// Business object shared by every member below. It holds the loaded header fields and the
        /// DtlList of detail lines. It is null until FormInit runs from Form_Load.
        /// </summary>
        private IVBL BLdocu;

        #region General Programming
        public frmOpenIV() {
            InitializeComponent();
        }
        #endregion

        #region Standard Form Functions
        /// <summary>
        /// Sets up the form once on load. It creates the business object, makes the exchange box
        /// numeric, and shows the tax column, GST column, inclusive checkbox and GST total only
        /// when the company is GST registered. It then passes the "AR" and "IV" codes to the base
        /// form setup and prepares the properties and attachment panels.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            // Runs first so that BLdocu and the grid toolbar binding exist before the base form
            // setup further down.
            FormInit();
            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            ucDocuTAmt.ShowGSTAmt(CurrentAccess.isCompanyGstRegistered);
            // The accounting and local amount columns stay hidden as the designer set them; only
            // these two follow GST registration.
            grdDetail.Columns["DetailTax"].Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            chkInclusive.Visible = JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered;
            InitialiseFormBase("AR", "IV", FormReportTypeEnum.Custom, true, true, true, true, false, "");
            // The properties panel is set up for document type "IV", and its attachments are keyed
            // by this form's Name.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "IV", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates BLdocu on the public connection and passes this form, an IFGridControl, to the
        /// grid toolbar control with code "OI". It also sets DisplayString, which the confirm
        /// prompts use, giving for example "Cancel this Opening Invoice?".
        /// </summary>
        private void FormInit() {
            BLdocu = new IVBL(CurrentAccess.cnPublic);
            ucGridCtrl.InitaliseControl(this, "OI");
            DisplayString = "Opening Invoice";
        }

        /// <summary>
        /// This class should only be called when form is loaded or return from module
        /// This class should knows what kind of query to perform with BL using PK ()
        /// </summary>
        protected override void LoadTransationGridList() {
            // Builds the WHERE clause for the transaction list. A pending drill-down limits the
            // list to LastId; otherwise the base search criteria are appended to the empty string.
            string sCond = "";

            // bDrillDown is cleared as soon as it is used, so only the first reload after a
            // drill-down is filtered by id. For example, LastId 42 gives " WHERE Id = 42"; the
            // next refresh goes back to the search criteria.
            if (bDrillDown) {
                sCond = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            } else sCond = getSearchWhere(sCond);

            // BLdocu fills dtGridList from the clause, and the list is shown with false, where the
            // history list below passes true.
            BLdocu.loadDsGridList(sCond, true);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the invoice for CurrentId before asking for its log list, because
        /// loadDsGridList_Log takes no id of its own.
        /// </summary>
        protected override void LoadHistroyGridList() {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds and shows the print preview for the selected invoice. It returns early when
        /// isReportPreview is false or CurrentId is 0. The report layout always comes from the live
        /// invoice; the figures come from either the log row or the live row.
        /// </summary>
        protected override void ReportShow() {
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string sFilter = "";
            string sGroup = "";
            bool bZeroValue = false;
            bool bHeaderMode = false;
            bool bHideDiscamt = false;
            bool bHideBottomLine = false;
            string sPreview = "";
            DataSet ds;
            List<string> aPara;
            string sCurrency;

            // In log mode, CurrentId names the log row and TranId the live invoice. The layout
            // properties are read from the live invoice, while the dataset, parameters and
            // currency come from the log row.
            if (isLogMode()) {
                IV dataClass = new IV(CurrentAccess.cnPublic);
                dataClass.LoadByPK(TranId);

                IV_Log dataClassLog = new IV_Log(CurrentAccess.cnPublic);
                dataClassLog.LoadByPK(CurrentId);

                // Passes in the system default IV properties, this invoice's own property XML and
                // PrintProperties. Through out parameters it gets back the filter, grouping,
                // display flags and report name used below.
                JALRABEXReportTemplateWriter.LoadReportDocument("IV", CurrentAccess.drSystemDefault["sIVDocuProperties"].ToString(), dataClass.sIVDocuProperties, PrintProperties, bRecreateReport, out  sFilter, out  sGroup, out  bZeroValue, out  bHeaderMode, out  bHideDiscamt, out  bHideBottomLine, out  sPreview);

                ds = BLdocu.dsReportDetail(dataClassLog, "IV", sGroup);
                aPara = BLdocu.ReportParameterList(dataClassLog, ds, sFilter);
                sCurrency = dataClassLog.sCurrencyCode;
            } else {
                IV dataClass = new IV(CurrentAccess.cnPublic);
                dataClass.LoadByPK(CurrentId);

                // Same call as in the log branch, but the live invoice loaded by CurrentId
                // supplies the dataset, parameters and currency as well.
                JALRABEXReportTemplateWriter.LoadReportDocument("IV", CurrentAccess.drSystemDefault["sIVDocuProperties"].ToString(), dataClass.sIVDocuProperties, PrintProperties, bRecreateReport, out  sFilter, out  sGroup, out  bZeroValue, out  bHeaderMode, out  bHideDiscamt, out  bHideBottomLine, out  sPreview);

                ds = BLdocu.dsReportDetail(dataClass, "IV", sGroup);
                aPara = BLdocu.ReportParameterList(dataClass, ds, sFilter);
                sCurrency = dataClass.sCurrencyCode;
            }

            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);
            // When bHideBottomLine is set, each plain column is swapped with its IncGst partner,
            // so DetailPrice, DetailAmount and DetailDiscountTotal hold the GST-inclusive figures.
            // Each swap uses three renames through a temporary "_1" name, because two columns of
            // one table cannot share a name, even for a moment. If a column is missing, the catch
            // discards the error, and the renames after the failing one are not made.
            if (bHideBottomLine) {
                try {
                    ds.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    ds.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    ds.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    ds.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    ds.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    ds.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    ds.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    ds.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    ds.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                } catch {
                }
            }

            // In Preview form state, the fixed report "PreviewIV" replaces the name read from the
            // properties.
            if (FormState == FormStateEnum.Preview)
                sPreview = "PreviewIV";
            // The detail table is passed as "jalrabexDetail_dtDetail". The header-mode flag is
            // passed inverted into the document parameters.
            LoadReportViewer(sPreview, ds, "jalrabexDetail_dtDetail", sFilter, JALRABEXReportLayout.GetDocumentParameter(aPara, sCurrency, bZeroValue, !bHeaderMode, bHideDiscamt));
        }

        /// <summary>
        /// Opens the document property dialog, starting from the live invoice's stored XML: TranId
        /// in log mode, CurrentId otherwise. Cancel leaves PrintProperties as it was. Otherwise
        /// PrintProperties takes the dialog's XML for printing, and the stored document XML is
        /// rewritten only when the dialog's updateProperties flag is set.
        /// </summary>
        protected override void SetProperties() {
            string sDocuXML = "";
            if (isLogMode()) {
                IV dataClass = new IV(CurrentAccess.cnPublic);
                dataClass.LoadByPK(TranId);
                sDocuXML = dataClass.sIVDocuProperties;
            } else {
                IV dataClass = new IV(CurrentAccess.cnPublic);
                dataClass.LoadByPK(CurrentId);
                sDocuXML = dataClass.sIVDocuProperties;
            }

            frmDocuProperty frmDocu = new frmDocuProperty(CurrentAccess.drSystemDefault["sIVDocuProperties"].ToString(), "IV", false, false, sDocuXML);
            if (frmDocu.ShowDialog() == DialogResult.Cancel)
                return;

            PrintProperties = frmDocu.PropertyXML;
            if (frmDocu.updateProperties)
                UpdateProperties(frmDocu.DocuXML);
        }

        /// <summary>
        /// Writes the property XML into the jalrabexIV row, chosen by TranId in log mode and by
        /// CurrentId otherwise, the same choice as in SetProperties.
        /// </summary>
        protected override void UpdateProperties(string sXml) {
            string sSql;
            // A null argument becomes an empty string, and each single quote is doubled so that
            // the text stays inside the quoted SQL literal. For example, it's becomes it''s.
            string sSafeXml = (sXml ?? "").Replace("'", "''");
            if (isLogMode())
                sSql = "Update jalrabexIV SET sIVDocuProperties = '" + sSafeXml + "' WHERE iIV_id = " + TranId.ToString();
            else
                sSql = "Update jalrabexIV SET sIVDocuProperties = '" + sSafeXml + "' WHERE iIV_id = " + CurrentId.ToString();
            // The statement runs straight away through the shared utility, outside the token and
            // transaction calls used by the save methods.
            JALRABEXUtility.executeSqlQuery(sSql);
        }

        /// <summary>
        /// Resets every header control, the properties panel and the grid to a new-document state,
        /// taking the defaults from the system default row, then recalculates totals, which come
        /// out empty after the grid is cleared.
        /// </summary>
        protected override void FormClear() {
            DataRow drSysDefault = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXCombobox.NullValue(cboBP);
            // The address list is reloaded with an empty customer code before being cleared, so it
            // no longer lists the previous customer's locations.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = drSysDefault["sIVRef"].ToString();
            // Assigned after dtpDate, so the due date starts equal to today.
            dtpDue.Value = dtpDate.Value;
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";
            JALRABEXCombobox.NullValue(cboEmployee);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            // Set after the currency, so this value of 1 replaces any rate that the currency
            // change handler may have written.
            txtExchange.Text = "1";
            txtSubject.Text = drSysDefault["sIVSubject"].ToString();
            txtRemark.Text = drSysDefault["sIVRemark"].ToString();
            chkInclusive.Checked = false;
            ucDocuProperties.newInfo(drSysDefault);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            grdDetail.Rows.Clear();

            CalculateTotal();
        }

        /// <summary>
        /// Loads BLdocu from the source the show type names, then copies its header and detail
        /// fields into the controls. Normal reads by CurrentId, Log reads the log row by CurrentId,
        /// and Import takes the next pending import row. It returns false, leaving the controls
        /// untouched, when no import row is left.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) {
            switch (FormShowType) {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                case FormShowTypeEnum.Import:
                    if (!BLdocu.getNextImport(true)) return false;
                    break;
            }

            dtpDate.Text = BLdocu.dtIVDate;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            // The address list depends on the customer, so it must be reloaded before the stored
            // location code is selected on the next line.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sIVNum;
            txtRef.Text = BLdocu.sIVRef;
            dtpDue.Text = BLdocu.dtIVDueDate;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sIVPayTerm);
            txtTerms.Text = BLdocu.sIVTerms;
            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // Up to six decimals with thousands grouping: 1.5 shows as "1.5" and 1234.56789 as
            // "1,234.56789".
            txtExchange.Text = BLdocu.nIVExchange.ToString("#,##0.######");
            txtSubject.Text = BLdocu.sIVSubject;
            txtRemark.Text = BLdocu.sIVRemark;
            chkInclusive.Checked = BLdocu.isIVInclusive;
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sIVComment, BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // The second argument is true only for Normal display, not for Log or Import.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sIVNum, FormShowType == FormShowTypeEnum.Normal);

            // only for import
            if (FormShowType == FormShowTypeEnum.Import) {
                // An import row that had no exchange rate takes the rate for its currency on the
                // invoice date.
                if (BLdocu.NullFlagGet(IV_ImportDCSchema.nIVExchange) == VALNOLIANullFlagsEnum.IsNull)
                    txtExchange.Text = JALRABEXUtility.getExchangeRate(BLdocu.sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
            }

            // Three formats: the invoice currency for the T, price-before-discount and discount
            // columns, the company currency for the A columns, and the GST currency for the L
            // columns.
            string sDigitExchange = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sDigitCompanyCurrency = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sDigitGst = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);

            // Row auto-sizing is turned off so that rows are not resized on every cell write
            // during the bulk fill. It is turned back on after the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();

            // The grid is cleared first and rows are added in order, so grid row i always pairs
            // with DtlList[i].
            for (int i = 0; i < BLdocu.DtlList.Count; i++) {
                grdDetail.Rows.Add();

                grdDetail.Rows[i].Cells["DetailSN"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).sIVDtlSN;
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailItem"], ((IVBL.DtlBO)BLdocu.DtlList[i]).sItemCode);
                grdDetail.Rows[i].Cells["DetailDescription"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).sIVDtlDescription;
                // A quantity of 2 shows as "2"; the price keeps at least two decimals, so 12.5
                // shows as "12.50" and 12.123456 as "12.123456".
                grdDetail.Rows[i].Cells["DetailQty"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlQty.ToString("#,##0.######");
                grdDetail.Rows[i].Cells["DetailPrice"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlAmount.ToString(sDigitExchange);
                grdDetail.Rows[i].Cells["DetailUOM"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).sIVDtlUOM;
                grdDetail.Rows[i].Cells["DetailDiscPct"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlDiscPct.ToString("#,##0.00");
                grdDetail.Rows[i].Cells["DetailDiscAmt"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlDiscAmt.ToString(sDigitExchange);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailTax"], ((IVBL.DtlBO)BLdocu.DtlList[i]).sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlTAmt.ToString(sDigitExchange);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlTGst.ToString(sDigitExchange);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlTTotal.ToString(sDigitExchange);
                grdDetail.Rows[i].Cells["DetailAAmt"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlAAmt.ToString(sDigitCompanyCurrency);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlAGst.ToString(sDigitCompanyCurrency);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlATotal.ToString(sDigitCompanyCurrency);
                grdDetail.Rows[i].Cells["DetailLAmt"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlLAmt.ToString(sDigitGst);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlLGst.ToString(sDigitGst);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).nIVDtlLTotal.ToString(sDigitGst);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailJob"], ((IVBL.DtlBO)BLdocu.DtlList[i]).sJobCode);
                grdDetail.Rows[i].Cells["DetailRemark"].Value = ((IVBL.DtlBO)BLdocu.DtlList[i]).sIVDtlRemark;
                setGridRowRemark(grdDetail.Rows[i], ((IVBL.DtlBO)BLdocu.DtlList[i]).isIVItemRemark);

                // only for import
                if (FormShowType == FormShowTypeEnum.Import) {
                    // For imported lines, product details are filled in only for the description,
                    // UOM and price that the import left null. The price before discount is
                    // recomputed only when the imported amount is null, and the T, A and L amounts
                    // only when the imported accounting total is null, so totals that came with
                    // the import are kept.
                    DataGridViewRow dgr = grdDetail.Rows[i];
                    JALRABEXUtility.fillDetailWithProductInfo(dgr, chkInclusive.Checked, true, BLdocu.sCurrencyCode, txtExchange.Text.ToDecimal(), dtpDate.Value, ((IVBL.DtlBO)BLdocu.DtlList[i]).NullFlagGet(IVDtl_ImportDCSchema.sIVDtlDescription) == VALNOLIANullFlagsEnum.IsNull, ((IVBL.DtlBO)BLdocu.DtlList[i]).NullFlagGet(IVDtl_ImportDCSchema.sIVDtlUOM) == VALNOLIANullFlagsEnum.IsNull, ((IVBL.DtlBO)BLdocu.DtlList[i]).NullFlagGet(IVDtl_ImportDCSchema.nIVDtlPrice) == VALNOLIANullFlagsEnum.IsNull, BLdocu.sBPCode);

                    if (((IVBL.DtlBO)BLdocu.DtlList[i]).NullFlagGet(IVDtl_ImportDCSchema.nIVDtlAmount) == VALNOLIANullFlagsEnum.IsNull)
                        JALRABEXUtility.calculateDetailPrice(dgr, BLdocu.sCurrencyCode);

                    if (((IVBL.DtlBO)BLdocu.DtlList[i]).NullFlagGet(IVDtl_ImportDCSchema.nIVDtlATotal) == VALNOLIANullFlagsEnum.IsNull) {
                        JALRABEXUtility.calculateDetailT(dgr, BLdocu.sCurrencyCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(dgr, BLdocu.sCurrencyCode, txtExchange.Text.ToDecimal(), dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(dgr, BLdocu.sCurrencyCode, dtpDate.Value);
                    }
                }
            }

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            CalculateTotal();
            return true;
        }

        /// <summary>
        /// An empty sType loads every list: customers filtered by "C", pay terms, employees,
        /// currencies, terms texts, and the item, tax ("Output") and job grid columns. A named type
        /// reloads that one list. The header combos keep their current code across the reload; the
        /// grid columns are reloaded without restoring anything.
        /// </summary>
        public override void fillCombobox(string sType) {
            string sCodeSelected;
            switch (sType) {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "BP":
                    // SelectedIndex -1 means no customer is selected, so there is no code to
                    // restore after the reload.
                    if (cboBP.SelectedIndex != -1) {
                        sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sCodeSelected);
                    } else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1) {
                        sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, sCodeSelected);
                    } else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1) {
                        sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, sCodeSelected);
                    } else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1) {
                        sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sCodeSelected);
                    } else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1) {
                        sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sCodeSelected);
                    } else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailItem"]);
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailJob"]);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailTax"], "Output");
                    break;
            }
        }

        /// <summary>
        /// The only check is checkExchangeRate, given the grid, exchange box, date and selected
        /// currency. Its failure makes this method return false.
        /// </summary>
        protected override bool FormValidate() {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (!JALRABEXUtility.checkExchangeRate("IV", grdDetail, txtExchange, dtpDate.Value, sCurrency))
                return false; 

            return true;
        }

        /// <summary>
        /// Copies every header control and grid line into BLdocu. Insert stamps are set only while
        /// Adding; last-update stamps are set on every call. Dates are stored as "yyyy-MM-dd"
        /// strings.
        /// </summary>
        protected override void FormMoveToDataClass() {
            if (FormState == FormStateEnum.Adding) {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtIVDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sIVNum = txtNum.Text;
            BLdocu.sIVRef = txtRef.Text;
            BLdocu.dtIVDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sIVPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sIVTerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nIVExchange = txtExchange.Text.ToDecimal();
            BLdocu.isIVInclusive = chkInclusive.Checked;
            // Fixed flags: each invoice saved from this form is stored as not a cash sale, not
            // void, and open.
            BLdocu.isIVCashSale = false;
            BLdocu.sIVSubject = txtSubject.Text;
            BLdocu.sIVRemark = txtRemark.Text;
            BLdocu.isIVVoid = false;
            BLdocu.isIVOpen = true;

            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sIVComment = ucDocuProperties.sComment;

            // DtlList is rebuilt from scratch. The new-row placeholder is skipped, and because it
            // is the last grid row, each Add lands at the same index as dgvr.Index, which the
            // assignments below rely on.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dgvr in grdDetail.Rows) {
                if (dgvr.IsNewRow)
                    continue;

                BLdocu.DtlList.Add(new IVBL.DtlBO());
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sIVDtlSN = Convert.ToString(dgvr.Cells["DetailSN"].Value);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sItemCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["DetailItem"]);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sStockLot = "";
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sIVDtlDescription = Convert.ToString(dgvr.Cells["DetailDescription"].Value);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlQty = dgvr.Cells["DetailQty"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlPrice = dgvr.Cells["DetailPrice"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlAmount = dgvr.Cells["DetailTPrice"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sIVDtlUOM = Convert.ToString(dgvr.Cells["DetailUOM"].Value);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlDiscPct = dgvr.Cells["DetailDiscPct"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlDiscAmt = dgvr.Cells["DetailDiscAmt"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sTaxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["DetailTax"]);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlTAmt = dgvr.Cells["DetailTAmt"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlTGst = dgvr.Cells["DetailTGst"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlTTotal = dgvr.Cells["DetailTTotal"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlAAmt = dgvr.Cells["DetailAAmt"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlAGst = dgvr.Cells["DetailAGst"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlATotal = dgvr.Cells["DetailATotal"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlLAmt = dgvr.Cells["DetailLAmt"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlLGst = dgvr.Cells["DetailLGst"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).nIVDtlLTotal = dgvr.Cells["DetailLTotal"].Value.ToDecimal();
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sIVDtlRefNum = "";
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).FieldToNull(IVDtlDCSchema.iIVDtlRefLine);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sJobCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["DetailJob"]);
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sWarehouseCode = "";
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sStockLocation = "";
                ((IVBL.DtlBO)BLdocu.DtlList[dgvr.Index]).sIVDtlRemark = Convert.ToString(grdDetail.Rows[dgvr.Index].Cells["DetailRemark"].Value);
            }
            // Stamped on every save, after the detail lines have been copied.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// After the base import step, the number on BLdocu is cleared and focus goes to the date.
        /// </summary>
        protected override void ItemImportSingle()     // inherited
        {
            base.ItemImportSingle();
            BLdocu.sIVNum = "";
            dtpDate.Focus();
        }

        /// <summary>
        /// Hands the import status update to the business object.
        /// </summary>
        protected override void ItemImportStatusUpdate() {
            BLdocu.setImportStatus();
        }

        /// <summary>
        /// Checks the detail import table, keyed by iIVDtl_id with an extra iIV_id column, and then
        /// the header import table, keyed by iIV_id with status and result columns. It stops at the
        /// first failure.
        /// </summary>
        protected override bool checkImportTable() {
            if (!JALRABEXUtility.checkImportTable("jalrabexIVDtl", "iIVDtl_id", "iIV_id int  NOT NULL"))
                return false;
            if (!JALRABEXUtility.checkImportTable("jalrabexIV", "iIV_id", "sImportStatus nvarchar(1), sImportResult nvarchar(100)"))
                return false;
            return true;
        }

        /// <summary>
        /// A new document starts with no number on BLdocu.
        /// </summary>
        protected override void ItemNew() {
            base.ItemNew();
            BLdocu.sIVNum = "";
            dtpDate.Focus();
        }

        /// <summary>
        /// The copy keeps the header and lines shown, but clears the number and the audit info, so
        /// it saves as a separate document.
        /// </summary>
        protected override void ItemCopy() {
            base.ItemCopy();
            BLdocu.sIVNum = "";
            txtNum.Text = "";
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            dtpDate.Focus();
        }

        /// <summary>
        /// LastId keeps the record being edited before the base edit runs.
        /// </summary>
        protected override void ItemEdit() {
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// After a "CANCEL" confirmation, reloads the invoice by CurrentId and cancels it through
        /// the business object while holding the database token. LastId takes the reloaded id
        /// before the base delete step.
        /// </summary>
        protected override void ItemDelete() {
            try {
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL")) {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenCancel();

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iIV_id;     // used by report (not from findLastId()) 
                    base.ItemDelete();
                }
            } catch (Exception Ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Follows the same pattern as ItemDelete, with tranOpenUnVoid as the business call and
        /// base.ItemDelete as the final step.
        /// </summary>
        protected override void ItemUnVoid() {
            try {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL")) {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    LastId = BLdocu.iIV_id;     // used by report (not from findLastId()) 
                    base.ItemDelete();
                }
            } catch (Exception Ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUnVoid()");
            }
        }

        /// <summary>
        /// Inserts while holding the database token. Attachments are saved under sIVNum read after
        /// tranOpenInsert, which is cleared by ItemNew and ItemCopy beforehand. It returns false
        /// after releasing the token and resetting the connection if any step throws.
        /// </summary>
        protected override bool ItemInsert() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranOpenInsert();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sIVNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // The id is read from BLdocu after the insert.
                LastId = BLdocu.iIV_id;     // used by report (not from findLastId()) 
                return base.ItemInsert();
            } catch (Exception Ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Same sequence as ItemInsert, but with tranOpenUpdate.
        /// </summary>
        protected override bool ItemUpdate() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranOpenUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sIVNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iIV_id;     // used by report (not from findLastId()) 
                return base.ItemUpdate();
            } catch (Exception Ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUpdate()");
                return false;
            }
        }
        #endregion

        #region Grid event
        /// <summary>
        /// Ignores writes made while FormDisplay is Yes; any other change marks the form as
        /// changed, the flag that CellEndEdit checks.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (FormDisplay == FormDisplayEnum.Yes) return;

            // Value Changed
            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates the edited line only when the user actually changed a value. FormDisplay is
        /// set to Yes during the work so that the helpers' own cell writes do not mark the form
        /// changed again; both flags are reset at the end.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            if (FormValueChange == FormValueChangeEnum.No)
                return;

            // An edit in the placeholder row is flagged dirty so that the grid commits it as a
            // real line.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            // Empty when no customer is selected; the ?? turns a null result into "" too.
            string sBPcode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";                    // could be "";
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal dExchange = txtExchange.Text.ToDecimal();
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;

            FormDisplay = FormDisplayEnum.Yes;
            // The helpers run in the order price, T amounts, A amounts, and each edited column
            // enters at the step it affects. Item and quantity edits start at the price, discount
            // and tax edits at the T amounts, and GST edits use calculateDetailTGst. Edits to the
            // A amount or A GST only rerun the manual A calculation.
            switch (sColumnName) {
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false, sCurrency, dExchange, dtpDate.Value, sBPcode);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailDiscPct":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], 2, "#,##0.00");
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailDiscAmt":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sColumnName);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, dExchange, dtpDate.Value);
                    break;
                case "DetailAAmt":
                case "DetailAGst":
                    JALRABEXUtility.calculateDetailAManual(grdDetail.Rows[e.RowIndex]);
                    break;
            }

            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Does nothing for read-only cells; otherwise it acts according to the column name.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;

            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            switch (sColumnName) {
                case "DetailLocation":
                    JALRABEXLoadCombo.loadCboWarehouseLocation(this, (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdDetail.Columns["DetailLocation"], JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
                    break;
            }
        }

        /// <summary>
        /// Event used to auto copy
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            // Skipped while FormDisplay is Yes. The target is the current row, or the added row
            // when there is no current row. It takes the DetailTax value from the row above: for
            // example, a line at index 3 gets row 2's tax. Row 0 has nothing above it and is left
            // as it is.
            if (FormDisplay == FormDisplayEnum.Yes)
                return;
            int iRow;
            if (grdDetail.CurrentRow == null)
                iRow = e.RowIndex;
            else
                iRow = grdDetail.CurrentRow.Index;
            if (iRow > 0)   // Copy cell from above row
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[iRow], grdDetail.Rows[iRow - 1], new string[] { "DetailTax" });
        }

        /// <summary>
        /// Keeps the totals panel in step after lines are deleted.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            CalculateTotal();
        }
        #endregion

        #region Toolbar method
        /// <summary>
        /// Members of IFGridControl; this form was handed to the toolbar control in FormInit.
        /// </summary>
        public void GridInsertLine() {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine() {
            grdDetail.DeleteLine();
        }

        public void updateGrid() {
        }

        public void updateGridItem() {
        }

        public void updateGridPrice() {
        }

        public void moveUpGridRow() {
            grdDetail.moveRowUp();
        }

        public void moveDownGridRow() {
            grdDetail.moveRowDown();
        }
        #endregion

        #region calculate Amount
        /// <summary>
        /// Sums the grid lines in the selected currency and passes the first three results to the
        /// totals panel.
        /// </summary>
        private void CalculateTotal() {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            string[] sAmount = JALRABEXUtility.caculateDetailTotal(grdDetail, sCurrency, false);

            // Tamt, Tgst, Ttotal
            string[] aValue = { sAmount[0], sAmount[1], sAmount[2] };

            ucDocuTAmt.fillInfo(aValue);
        }

        /// <summary>
        /// After a rate or currency change, recomputes only the A amounts of each line, using the
        /// current exchange rate and date, then refreshes the totals. The last grid row is skipped:
        /// with three lines and the blank placeholder, RowCount is 4 and rows 0 to 2 are processed.
        /// </summary>
        private void recalcualteDetail() {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dgvr in grdDetail.Rows) {
                if (dgvr.Index >= grdDetail.RowCount - 1)
                    continue;   // may have new blank row
                JALRABEXUtility.calculateDetailA(dgvr, sCurrency, txtExchange.Text.ToDecimal(), dtpDate.Value);
            }
            CalculateTotal();
        }
        #endregion

        /// <summary>
        /// Click comes after the checkbox has already toggled. With only the placeholder row
        /// (RowCount 1 or less), nothing is recalculated. If the user declines the prompt, the
        /// toggle is undone. Otherwise each line's unit price, price, discount, T amounts and A
        /// amounts are recomputed in that order with the new inclusive setting.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e) {
            if (grdDetail.RowCount>1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            } else
                return;
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            foreach (DataGridViewRow dgr in grdDetail.Rows) {
                if (dgr.IsNewRow)
                    continue;
                JALRABEXUtility.calculateDetailUnitPrice(dgr, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(dgr, sCurrency);
                JALRABEXUtility.calculateDetailDiscount(dgr, chkInclusive.Checked, sCurrency);
                JALRABEXUtility.calculateDetailT(dgr, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(dgr, sCurrency, txtExchange.Text.ToDecimal(), dtpDate.Value);
            }
            CalculateTotal();
        }

        /// <summary>
        /// The address list is always reloaded, even during display, so it matches the selected
        /// customer. The customer's defaults are applied only on a user change: default location
        /// and address, inclusive flag, currency (cleared when the customer has none) and pay term.
        /// With no customer selected, these lookups run with an empty code.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e) {
            string sCodeSelected = "";
            if (cboBP.SelectedIndex == -1) 
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else {
                sCodeSelected = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, sCodeSelected);
                ucDocuProperties.refreshAddress(sCodeSelected);
            }
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            if (cboBP.SelectedIndex != -1) {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, sCodeSelected, true);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }
            // Setting the currency and the term below can set off their own change handlers, which
            // fetch a rate and recalculate, or set the terms text and due date.
            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(sCodeSelected, "C");
            string currency = JALRABEXUtility.getBPCurrency(sCodeSelected, "C");
            if (currency != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, currency);
            else
                JALRABEXCombobox.NullValue(cboCurrency);
            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(sCodeSelected, "C"));
        }

        /// <summary>
        /// On a user change, copies the term's name into the terms box and works out the due date
        /// from the invoice date and the term code.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e) {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            string sPayTermCode = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            txtTerms.Text = JALRABEXUtility.getPayTermName(sPayTermCode);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, sPayTermCode);
        }

        /// <summary>
        /// The exchange box is disabled for the company currency, and this enabling step also runs
        /// during display so that it matches the loaded document. Fetching a rate and recalculating
        /// the lines happen only on a user change with a currency selected.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e) {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();
        }

        /// <summary>
        /// Keeps the text at entry so that Leave can tell whether the rate really changed.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e) {
            txtExchange.Tag = txtExchange.Text;
        }

        /// <summary>
        /// Compares numeric values, so changing "1.50" to "1.5" does not set off a recalculation.
        /// </summary>
        private void txtExchange_Leave(object sender, EventArgs e) {
            decimal dPreValue = txtExchange.Tag.ToString().ToDecimal();
            decimal dNowValue = txtExchange.Text.ToString().ToDecimal();
            if (dPreValue == dNowValue)
                return;
            
            recalcualteDetail();
        }

        /// <summary>
        /// Replaces the whole remark with the selected terms value.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e) {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        protected override void OpenGLReport() {
            OpenGLReport(BLdocu.sIVNum);
        }

        /// <summary>
        /// Keeps the date at entry for the comparison in Validated.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e) {
            dtpDate.Tag = dtpDate.Value;
        }

        /// <summary>
        /// The due date is recomputed from the current term only when the date actually changed.
        /// </summary>
        private void dtpDate_Validated(object sender, EventArgs e) {
            DateTime dPreValue = dtpDate.Tag.ToDateTime();
            if (dPreValue != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// Does nothing when no customer is selected.
        /// </summary>
        protected override void printEnvelope() {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (sBPCode == "") return;
            printEnvelope(sBPCode);
        }
    }
}
