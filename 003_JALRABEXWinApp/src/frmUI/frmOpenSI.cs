/*
 * Edits opening supplier invoices: a header of vendor, dates, terms, currency and remarks, plus a
 * grid of invoice lines. JALRABEXFormBase drives the form through the overrides here. FormShow
 * copies a loaded SIBL record (normal, log or import) into the controls, and FormMoveToDataClass
 * copies the controls back before ItemInsert or ItemUpdate saves them under the database token.
 * BLdocu is the single SIBL instance shared by the list grids, display, saving, cancelling and
 * reporting. A user edit to a grid cell goes through grdDetail_CellEndEdit, which recalculates
 * that row with JALRABEXUtility and refreshes the totals panel through CalculateTotal. Handlers
 * return early while FormDisplay is Yes, which CellEndEdit sets while it writes cells, so its own
 * writes do not start more recalculation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmOpenSI : JALRABEXFormBase, JALRABEX.Utility.IFGridControl
    {
        #region Constructor

        /// <summary>
        /// Only builds the controls; business object, lists and base-form setup wait until
        /// Form_Load.
        /// </summary>
        public frmOpenSI()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Event

        /// <summary>
        /// Setup order matters: FormInit creates BLdocu before any later step can touch it, and the
        /// base form and properties control come after the GST visibility settings. The wait cursor
        /// stays on for the whole sequence.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            FormInit();

            txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;

            // GST figures are shown only for a GST-registered company. The GST grid columns and
            // the inclusive check box below follow the same flag.
            ucDocuTAmt.ShowGSTAmt(CurrentAccess.isCompanyGstRegistered);

            grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
            grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;

            chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

            // Registers the form with the base under the "AP" module and "SI" document codes, with
            // a custom report type; the boolean flags are passed as they stand.
            InitialiseFormBase("AP", "SI", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, true, false, "");

            // The properties panel and its attachment list are keyed to the "SI" document type and
            // to this form's Name.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "SI", true);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            Cursor = Cursors.Default;
        }

        #endregion

        #region General Function

        /// <summary>
        /// Creates the shared BLdocu on the public connection, hands this form (which exposes the
        /// IFGridControl grid methods further down) to the side grid control, and sets the name
        /// used in confirmation prompts.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new SIBL(CurrentAccess.cnPublic);

            ucGridCtrl.InitaliseControl(this, "OS");

            DisplayString = "Opening Supplier Invoice";
        }

        /// <summary>
        /// Fills the list grid. After a drill-down it shows only the record in LastId, for example
        /// " WHERE Id = 42". It then clears bDrillDown, so the next refresh goes back to the user's
        /// search filter.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string whereClase = "";

            if (bDrillDown)
            {
                whereClase = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                whereClase = getSearchWhere(whereClase);

            // Rows land in BLdocu.dtGridList. The false flag marks them as current records rather
            // than history.
            BLdocu.loadDsGridList(whereClase, true);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// History list: the record at CurrentId is loaded first, so the log query has a record to
        /// read from. The log rows are then shown with the history flag set.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);

            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds and shows the printed invoice. The base runs first. Nothing is shown unless the
        /// report is in preview or there is a current record (CurrentId 0 means none).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview())
                return;
            if (CurrentId == 0)
                return;

            // These defaults are always overwritten by the out arguments of LoadReportDocument in
            // whichever branch runs.
            string reportName = "";
            string reportLayout = "";
            bool bShowQR = false;
            bool bShowLogo = false;
            bool bShowDetailRemark = false;
            bool isConsolidated = false;
            bool bRemarkLastPage = false;
            string previewReportName = "";

            DataSet dsDetailReport;
            List<string> paramList;
            string sCurrencyCode;


            // In log mode the layout comes from the live SI row (TranId), while the detail data
            // and parameters come from the log row at CurrentId. In normal mode both come from the
            // record at CurrentId.
            if (isLogMode())
            {
                SI BL = new SI(CurrentAccess.cnPublic);
                BL.LoadByPK(TranId);

                SI_Log BLlog = new SI_Log(CurrentAccess.cnPublic);
                BLlog.LoadByPK(CurrentId);

                // Get Layout
                JALRABEXReportTemplateWriter.LoadReportDocument("SI", JALRABEX.Utility.CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(),
                                                       BL.sSIDocuProperties, PrintProperties,
                                                       bRecreateReport, out reportName, out reportLayout,
                                                       out bShowQR, out bShowLogo, out bShowDetailRemark, out bRemarkLastPage,
                                                       out previewReportName);

                // The layout picked above decides what dsReportDetail puts into the dataset, so
                // this call must follow LoadReportDocument.
                dsDetailReport = BLdocu.dsReportDetail(BLlog, "SI", reportLayout);
                paramList = BLdocu.ReportParameterList(BLlog, dsDetailReport, reportName);
                sCurrencyCode = BLlog.sCurrencyCode;
            }
            else
            {
                SI BL = new SI(CurrentAccess.cnPublic);
                BL.LoadByPK(CurrentId);

                // Get Layout
                JALRABEXReportTemplateWriter.LoadReportDocument("SI", JALRABEX.Utility.CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(),
                                                       BL.sSIDocuProperties, PrintProperties,
                                                       bRecreateReport, out reportName, out reportLayout,
                                                       out bShowQR, out bShowLogo, out bShowDetailRemark, out bRemarkLastPage,
                                                       out previewReportName);

                // The same layout-then-data order as the log branch, but built from the live
                // record.
                dsDetailReport = BLdocu.dsReportDetail(BL, "SI", reportLayout);
                paramList = BLdocu.ReportParameterList(BL, dsDetailReport, reportName);
                sCurrencyCode = BL.sCurrencyCode;
            }

            // Filter remark and status

            JALRABEXReportLayout.filterDatasetRemarkStatus(dsDetailReport);

            // When the layout asks for detail remarks, the price, amount and discount-total
            // columns swap names with their IncGst partners. Report fields bound to DetailPrice,
            // DetailAmount and DetailDiscountTotal then show the GST-inclusive data.
            if (bShowDetailRemark)
            {
                try
                {
                    // Each swap needs three renames through a _1 name, because a DataTable cannot
                    // hold two columns with the same name at once: DetailPrice→DetailPrice_1,
                    // DetailPriceIncGst→DetailPrice, then DetailPrice_1→DetailPriceIncGst.
                    dsDetailReport.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsDetailReport.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsDetailReport.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";

                    dsDetailReport.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsDetailReport.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsDetailReport.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";

                    dsDetailReport.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsDetailReport.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsDetailReport.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";

                }
                catch
                {

                }

            }

            // In Preview state the report name is replaced, but the layout and data chosen above
            // are kept.
            if (FormState == FormStateEnum.Preview)
                reportName = "PreviewSI";

            // Detail rows bind to "jalrabexDetail_dtDetail". The print-properties argument is true
            // only when PrintProperties holds a non-empty string from SetProperties.
            LoadReportViewer(reportName, dsDetailReport, "jalrabexDetail_dtDetail", reportLayout,
                                   JALRABEXReportLayout.GetDocumentParameter(paramList, sCurrencyCode, bShowQR, !String.IsNullOrEmpty(PrintProperties), bShowLogo));
        }

        /// <summary>
        /// Reads the stored properties XML from the SI row (TranId in log mode, CurrentId
        /// otherwise) and opens the properties dialog with the system default and that XML. On
        /// Cancel, PrintProperties stays as it was.
        /// </summary>
        protected override void SetProperties()
        {
            string sXml = "";

            if (isLogMode())
            {
                SI BLlog = new SI(CurrentAccess.cnPublic);
                BLlog.LoadByPK(TranId);

                sXml = BLlog.sSIDocuProperties;
            }
            else
            {
                SI BL = new SI(CurrentAccess.cnPublic);
                BL.LoadByPK(CurrentId);

                sXml = BL.sSIDocuProperties;
            }

            frmDocuProperty frmProperty = new frmDocuProperty(CurrentAccess.drSystemDefault["sSIDocuProperties"].ToString(), "SI", false, false, sXml);

            if (frmProperty.ShowDialog() == DialogResult.Cancel)
                return;

            // The chosen print properties are kept on the form and picked up by the next
            // ReportShow. The row is written only when the dialog reports updateProperties.
            PrintProperties = frmProperty.PropertyXML;

            if (frmProperty.updateProperties)
                UpdateProperties(frmProperty.DocuXML);
        }

        /// <summary>
        /// Writes the document properties XML to the same row SetProperties read from. A null value
        /// becomes an empty string, and each single quote is doubled as a SQL string literal
        /// requires for a quote inside it.
        /// </summary>
        protected override void UpdateProperties(String sXml)
        {
            string cmdString;
            string sSafeXml = (sXml ?? "").Replace("'", "''");
            if (isLogMode())
                cmdString = "Update jalrabexSI SET sSIDocuProperties = '" + sSafeXml + "' WHERE iSI_id = " + TranId.ToString();

            else
                cmdString = "Update jalrabexSI SET sSIDocuProperties = '" + sSafeXml + "' WHERE iSI_id = " + CurrentId.ToString();


            // Runs as a single statement outside the database-token pattern used by the save
            // methods.
            JALRABEXUtility.executeSqlQuery(cmdString);
        }

        #endregion

        #region Basic Component Event

        /// <summary>
        /// Resets the header for a new document. The date is today and the due date matches it, the
        /// currency is the company currency at rate 1, and reference, subject and remark come from
        /// the system default row.
        /// </summary>
        protected override void FormClear()
        {
            DataRow drSys = CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEXDate.Now();
            JALRABEXCombobox.NullValue(cboBP);

            // The address list is reloaded for an empty vendor code before it is nulled, so no
            // locations from the previous vendor stay selectable.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");

            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = drSys["sSIRef"].ToString();

            dtpDue.Value = dtpDate.Value;
            JALRABEXCombobox.NullValue(cboTerm);
            txtTerms.Text = "";

            JALRABEXCombobox.NullValue(cboEmployee);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, CurrentAccess.sCompanyCurrency);
            txtExchange.Text = "1";

            txtSubject.Text = drSys["sSISubject"].ToString();
            txtRemark.Text = drSys["sSIRemark"].ToString();

            chkInclusive.Checked = false;

            // The properties panel takes its defaults from the system row, while audit, post date
            // and attachments are blanked.
            ucDocuProperties.newInfo(drSys);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // Clearing the lines and then totalling makes the totals panel match the empty grid.
            grdDetail.Rows.Clear();

            CalculateTotal();
        }

        /// <summary>
        /// Loads the record for the given mode and copies it into the controls. For Import it
        /// returns false when getNextImport finds nothing, and nothing is copied. Every other path
        /// returns true.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLdocu.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    BLdocu.LoadByPK_Log(CurrentId);
                    break;
                case FormShowTypeEnum.Import:
                    if (!BLdocu.getNextImport(true))
                        return false;
                    break;
            }

            dtpDate.Text = BLdocu.dtSIDate;
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);

            // The location list is loaded for this vendor before the saved location is selected,
            // since SetSelectedValue can only pick an entry that is already in the list.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);

            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sSINum;
            txtRef.Text = BLdocu.sSIRef;

            dtpDue.Text = BLdocu.dtSIDueDate;
            JALRABEXCombobox.SetSelectedValue(cboTerm, BLdocu.sSIPayTerm);
            txtTerms.Text = BLdocu.sSITerms;

            JALRABEXCombobox.SetSelectedValue(cboEmployee, BLdocu.sEmployeeCode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // "#,##0.######" gives thousands separators and up to six decimals without padding,
            // for example 1234.5 → "1,234.5" and 1.35 → "1.35".
            txtExchange.Text = BLdocu.nSIExchange.ToString("#,##0.######");

            txtSubject.Text = BLdocu.sSISubject;
            txtRemark.Text = BLdocu.sSIRemark;

            chkInclusive.Checked = BLdocu.isSIInclusive;

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sSIComment,
                                      BLdocu.sBPCode, BLdocu.sBPLocationCode2, BLdocu.sBPLocationCode3, BLdocu.sBPLocationCode4);

            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);

            // The attachment list is keyed by the document number. The second argument is true
            // only in Normal mode.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sSINum, FormShowType == FormShowTypeEnum.Normal);


            // For an imported row whose exchange-rate null flag is 0, the rate is looked up for
            // the currency and document date instead of using the imported value.
            if (FormShowType == FormShowTypeEnum.Import)
            {
                if (BLdocu.NullFlagGet(SI_ImportDCSchema.nSIExchange) == 0)
                {
                    txtExchange.Text = JALRABEXUtility.getExchangeRate(BLdocu.sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
                }
            }

            // Three display formats: the document currency formats the first amount set
            // (TAmt/TGst/TTotal), the company currency formats the Accounting set, and the company
            // GST currency formats the Local set.
            string sForeignFormat = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            string sLocalFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sLocalGFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);


            // Row auto-sizing is switched off while rows are added, so rows are not re-measured on
            // each add. It is restored to AllCellsExceptHeaders after the loop.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            grdDetail.Rows.Clear();

            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                // The grid was cleared just above, so the new row's index equals i and lines up
                // with DtlList[i].
                grdDetail.Rows.Add();

                grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sSIDtlSN;
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailItem"], BLdocu.DtlList[i].sItemCode);
                grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sSIDtlDescription;
                grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nSIDtlQty.ToString("#,##0.######");
                // "#,##0.00####" keeps at least two and up to six decimals, for example 5 → "5.00"
                // and 1.234567 → "1.234567".
                grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nSIDtlPrice.ToString("#,##0.00####");
                grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nSIDtlAmount.ToString(sForeignFormat);

                grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sSIDtlUOM;

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], BLdocu.DtlList[i].sTaxCode);
                grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nSIDtlTAmt.ToString(sForeignFormat);
                grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nSIDtlTGst.ToString(sForeignFormat);
                grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nSIDtlTTotal.ToString(sForeignFormat);

                grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nSIDtlAAmt.ToString(sLocalFormat);
                grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nSIDtlAGst.ToString(sLocalFormat);
                grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nSIDtlATotal.ToString(sLocalFormat);

                grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nSIDtlLAmt.ToString(sLocalGFormat);
                grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nSIDtlLGst.ToString(sLocalGFormat);
                grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nSIDtlLTotal.ToString(sLocalGFormat);

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], BLdocu.DtlList[i].sJobCode);
                grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sSIDtlRemark;
                // Applies the row's item-remark flag to the row through setGridRowRemark.
                setGridRowRemark(grdDetail.Rows[i], BLdocu.DtlList[i].isSIItemRemark);

                // For import, product details fill description, UOM and price only where that
                // field's null flag is 0. The price is recalculated when the amount flag is 0. The
                // three amount sets are recalculated in T, A, L order when the ATotal flag is 0.
                if (FormShowType == FormShowTypeEnum.Import)
                {
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[i], chkInclusive.Checked, true, BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text),
                                                          dtpDate.Value, BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.sSIDtlDescription) == 0,
                                                          BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.sSIDtlUOM) == 0,
                                                          BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlPrice) == 0,
                                                          BLdocu.sBPCode);

                    if (BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlAmount) == 0)
                        JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[i], BLdocu.sCurrencyCode);

                    if (BLdocu.DtlList[i].NullFlagGet(SIDtl_ImportDCSchema.nSIDtlATotal) == 0)
                    {
                        JALRABEXUtility.calculateDetailT(grdDetail.Rows[i], BLdocu.sCurrencyCode, chkInclusive.Checked, grdDetail);
                        JALRABEXUtility.calculateDetailA(grdDetail.Rows[i], BLdocu.sCurrencyCode, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(grdDetail.Rows[i], BLdocu.sCurrencyCode, dtpDate.Value);
                    }
                }
            }

            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // Totals are refreshed once after all lines are in place.
            CalculateTotal();

            return true;
        }

        /// <summary>
        /// An empty sType loads every header and grid list. A named type reloads just that list.
        /// For header combos the selected value is read, the list reloaded, and the value
        /// reselected, so a refresh keeps the user's choice. Vendors use the "V" filter and taxes
        /// the "Input" filter.
        /// </summary>
        public override void fillCombobox(String sType)
        {
            String cbo;

            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);

                    JALRABEXLoadCombo.loadCboItem(this, grdDetail.Columns["DetailItem"] as ccComboBoxColumn);
                    JALRABEXLoadCombo.loadCboTax(this, grdDetail.Columns["DetailTax"] as ccComboBoxColumn, "Input");
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as ccComboBoxColumn);
                    break;
                case "BP":
                    // Example: with vendor A selected, the list is reloaded and A is selected
                    // again. With nothing selected, it is only reloaded.
                    if (cboBP.SelectedIndex != -1)
                    {
                        cbo = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                        JALRABEXCombobox.SetSelectedValue(cboBP, cbo);
                    }
                    else
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "V");
                    break;
                case "PayTerm":
                    if (cboTerm.SelectedIndex != -1)
                    {
                        cbo = JALRABEXCombobox.GetSelectedValueString(cboTerm);
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                        JALRABEXCombobox.SetSelectedValue(cboTerm, cbo);
                    }
                    else
                        JALRABEXLoadCombo.loadCboPayTerm(this, cboTerm);
                    break;
                case "Employee":
                    if (cboEmployee.SelectedIndex != -1)
                    {
                        cbo = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                        JALRABEXCombobox.SetSelectedValue(cboEmployee, cbo);
                    }
                    else
                        JALRABEXLoadCombo.loadCboEmployee(this, cboEmployee);
                    break;
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        cbo = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, cbo);
                    }
                    else
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    break;

                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        cbo = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, cbo);
                    }
                    else
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;


                // Grid column lists are reloaded without reselection; each cell keeps its own
                // value.
                case "Item":
                    JALRABEXLoadCombo.loadCboItem(this, grdDetail.Columns["DetailItem"] as ccComboBoxColumn);
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, grdDetail.Columns["DetailJob"] as ccComboBoxColumn);
                    break;
                case "Tax":
                    JALRABEXLoadCombo.loadCboTax(this, grdDetail.Columns["DetailTax"] as ccComboBoxColumn, "Input");
                    break;
            }
        }

        /// <summary>
        /// The only check here is the exchange rate, done by checkExchangeRate against the grid,
        /// rate box, date and currency. Returning false reports failure to the base.
        /// </summary>
        protected override bool FormValidate()
        {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            if (!JALRABEXUtility.checkExchangeRate("SI", grdDetail, txtExchange, dtpDate.Value, sCurrency))
                return false;

            return true;
        }

        /// <summary>
        /// Copies the controls into BLdocu. Insert stamps are set only while Adding, dates are
        /// written as yyyy-MM-dd, and every save forces the record to not-void and open.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtSIDate = dtpDate.Value.ToString("yyyy-MM-dd");
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sSINum = txtNum.Text;
            BLdocu.sSIRef = txtRef.Text;
            BLdocu.dtSIDueDate = dtpDue.Value.ToString("yyyy-MM-dd");
            BLdocu.sSIPayTerm = JALRABEXCombobox.GetSelectedValueString(cboTerm);
            BLdocu.sSITerms = txtTerms.Text;
            BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString(cboEmployee);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nSIExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.isSIInclusive = chkInclusive.Checked;

            BLdocu.sSISubject = txtSubject.Text;
            BLdocu.sSIRemark = txtRemark.Text;

            BLdocu.isSIVoid = false;
            BLdocu.isSIOpen = true;

            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            
            // The extra address codes and comment come from the properties panel, not the header.
            BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
            BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
            BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;
            BLdocu.sSIComment = ucDocuProperties.sComment;

            // The line list is rebuilt from the grid on every save. DtlList[r.Index] works because
            // the new-entry row is skipped: each earlier row's index equals the list count just
            // before its Add.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow r in grdDetail.Rows)
            {
                if (r.IsNewRow)
                    continue;
                else
                {
                    BLdocu.DtlList.Add(new SIBL.DtlBO());
                    BLdocu.DtlList[r.Index].sSIDtlSN = string.Concat(r.Cells["DetailSN"].Value);
                    BLdocu.DtlList[r.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailItem"]);

                    // Stock lot, reference number, warehouse and stock location are always blank
                    // on these lines, and the reference line is set to null.
                    BLdocu.DtlList[r.Index].sStockLot = "";

                    BLdocu.DtlList[r.Index].sSIDtlDescription = string.Concat(r.Cells["DetailDescription"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlQty = JALRABEXConvert.ToDecimal(r.Cells["DetailQty"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlPrice = JALRABEXConvert.ToDecimal(r.Cells["DetailPrice"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlAmount = JALRABEXConvert.ToDecimal(r.Cells["DetailTPrice"].Value);

                    BLdocu.DtlList[r.Index].sSIDtlUOM = string.Concat(r.Cells["DetailUOM"].Value);


                    BLdocu.DtlList[r.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailTax"]);

                    BLdocu.DtlList[r.Index].nSIDtlTAmt = JALRABEXConvert.ToDecimal(r.Cells["DetailTAmt"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlTGst = JALRABEXConvert.ToDecimal(r.Cells["DetailTGst"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlTTotal = JALRABEXConvert.ToDecimal(r.Cells["DetailTTotal"].Value);

                    BLdocu.DtlList[r.Index].nSIDtlAAmt = JALRABEXConvert.ToDecimal(r.Cells["DetailAAmt"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlAGst = JALRABEXConvert.ToDecimal(r.Cells["DetailAGst"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlATotal = JALRABEXConvert.ToDecimal(r.Cells["DetailATotal"].Value);

                    BLdocu.DtlList[r.Index].nSIDtlLAmt = JALRABEXConvert.ToDecimal(r.Cells["DetailLAmt"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlLGst = JALRABEXConvert.ToDecimal(r.Cells["DetailLGst"].Value);
                    BLdocu.DtlList[r.Index].nSIDtlLTotal = JALRABEXConvert.ToDecimal(r.Cells["DetailLTotal"].Value);

                    BLdocu.DtlList[r.Index].sSIDtlRefNum = "";
                    BLdocu.DtlList[r.Index].FieldToNull(SIDtlDCSchema.iSIDtlRefLine);

                    BLdocu.DtlList[r.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString(r.Cells["DetailJob"]);

                    BLdocu.DtlList[r.Index].sWarehouseCode = "";
                    BLdocu.DtlList[r.Index].sStockLocation = "";

                    BLdocu.DtlList[r.Index].sSIDtlRemark = string.Concat(grdDetail.Rows[r.Index].Cells["DetailRemark"].Value);
                }
            }

            // The last-update stamp is applied on every save, after the lines are built.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        #endregion

        #region Advance Function

        /// <summary>
        /// After the base import step, the document number on BLdocu is cleared and focus goes to
        /// the date.
        /// </summary>
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();

            BLdocu.sSINum = "";

            dtpDate.Focus();
        }

        protected override void ItemImportStatusUpdate()
        {
            BLdocu.setImportStatus();
        }

        /// <summary>
        /// Checks the detail import table first, then the header table. The first failure returns
        /// false and the second check is skipped.
        /// </summary>
        protected override bool checkImportTable()
        {
            if (!JALRABEXUtility.checkImportTable("jalrabexSIDtl", "iSIDtl_id", "iSI_id int NOT NULL"))
                return false;

            if (!JALRABEXUtility.checkImportTable("jalrabexSI", "iSI_id", "sImportStatus nvarchar(1), sImportResult nvarchar(100)"))
                return false;

            return true;
        }

        /// <summary>
        /// The document number on BLdocu is cleared after the base creates the new item, and focus
        /// goes to the date.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            BLdocu.sSINum = "";

            dtpDate.Focus();
        }

        /// <summary>
        /// A copy keeps the copied header and lines but clears the number on both BLdocu and the
        /// text box, and blanks the audit details so the copy doesn't show the source's history.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            BLdocu.sSINum = "";
            txtNum.Text = "";
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");

            dtpDate.Focus();
        }

        /// <summary>
        /// LastId is recorded before the base switches to editing, so the form can return to this
        /// record afterwards.
        /// </summary>
        protected override void ItemEdit()
        {
            LastId = CurrentId;
            base.ItemEdit();

            dtpDate.Focus();
        }

        /// <summary>
        /// Cancels the record after a Yes/No prompt. The record is reloaded from CurrentId so
        /// tranOpenCancel acts on the stored data rather than unsaved control values. The database
        /// token is held around the change.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenCancel();

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // LastId is taken from the record that was just cancelled before the base
                    // refreshes.
                    LastId = BLdocu.iSI_id;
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
        /// Un-voids the record after a prompt, with the same reload, token and error handling as
        /// ItemDelete.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranOpenUnVoid();

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iSI_id;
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
        /// Inserts the record, then saves attachments under the number now on BLdocu, all while
        /// holding the database token. LastId takes the new iSI_id so the form can show the saved
        /// record.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                BLdocu.tranOpenInsert();

                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sSINum);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iSI_id;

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
        /// Same token, attachment and LastId sequence as ItemInsert, using tranOpenUpdate.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                BLdocu.tranOpenUpdate();

                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sSINum);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iSI_id;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        #endregion

        #region Detail Grid

        /// <summary>
        /// Marks the form as changed only for user edits. Writes made while FormDisplay is Yes are
        /// ignored.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            FormValueChange = FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates the edited row, but only after a user change. If the edited row is the
        /// new-entry row, the cell is marked dirty first so the row is committed.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No)
                return;

            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);

            // An empty string stands in for no selected vendor in the product lookup.
            String sCode = JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "";
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            String sHeaderName = grdDetail.Columns[e.ColumnIndex].Name;

            // Set before any calculation writes cells, so those writes don't re-flag the form
            // through CellValueChanged.
            FormDisplay = FormDisplayEnum.Yes;

            // Each case runs formatting or validation first, then price, then the first amount
            // set, then the Accounting set. Each later call comes after the cells it is given to
            // work from. Manual Accounting edits only run calculateDetailAManual.
            switch (sHeaderName)
            {
                case "DetailItem":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sHeaderName);
                    JALRABEXUtility.fillDetailWithProductInfo(grdDetail.Rows[e.RowIndex], chkInclusive.Checked, true, sCurrency, nExchange, dtpDate.Value, sCode);
                    setGridRowRemark(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailQty":
                    JALRABEXUtility.formatDetailQtyCell(grdDetail.Rows[e.RowIndex]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sHeaderName]);
                    JALRABEXUtility.calculateDetailPrice(grdDetail.Rows[e.RowIndex], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailTPrice":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sHeaderName], sCurrency);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.validateDetailRow(grdDetail.Rows[e.RowIndex], sHeaderName);
                    JALRABEXUtility.calculateDetailT(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailTGst":
                    JALRABEXUtility.formatDetailCell(grdDetail.Rows[e.RowIndex].Cells[sHeaderName], sCurrency);
                    JALRABEXUtility.calculateDetailTGst(grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked);
                    JALRABEXUtility.calculateDetailA(grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value);
                    break;
                case "DetailAAmt":
                case "DetailAGst":
                    JALRABEXUtility.calculateDetailAManual(grdDetail.Rows[e.RowIndex]);
                    break;
            }

            // Totals are refreshed and both flags reset whichever column was edited, including
            // columns with no case.
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Read-only cells are skipped before any list loading.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            String sHeaderName = grdDetail.Columns[e.ColumnIndex].Name;

            if (sHeaderName == "DetailLocation")
                JALRABEXLoadCombo.loadCboWarehouseLocation(this, grdDetail.Columns["DetailLocation"] as ccComboBoxColumn,
                                                               JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"]) ?? "");
        }

        /// <summary>
        /// A row added by the user takes the tax code of the row above it. For example, with
        /// current row 3, row 3 gets row 2's tax. Row 0 has no row above and is left alone.
        /// </summary>
        private void grdDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            int row;

            if (grdDetail.CurrentRow == null)
                row = e.RowIndex;
            else
                row = grdDetail.CurrentRow.Index;

            if (row > 0)
                JALRABEXUtility.CopyGrdCell(grdDetail.Rows[row], grdDetail.Rows[row - 1], new String[] { "DetailTax" });
        }

        /// <summary>
        /// Totals are refreshed after any removal.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }

        /// <summary>
        /// Line insert, delete and move are passed straight to the grid control.
        /// </summary>
        public void GridInsertLine()
        {
            grdDetail.InsertLine();
        }

        public void GridDeleteLine()
        {
            grdDetail.DeleteLine();
        }

        public void updateGrid()
        {

        }

        public void updateGridItem()
        {

        }

        public void updateGridPrice()
        {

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

        #region Advanced Handle

        /// <summary>
        /// Sums the grid lines in the document currency and passes the first three values of the
        /// result to the totals panel.
        /// </summary>
        private void CalculateTotal()
        {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            String[] trow = JALRABEXUtility.caculateDetailTotal(grdDetail, sCurrency, false);

            String[] sheadTotal = new String[3];
            sheadTotal[0] = trow[0];
            sheadTotal[1] = trow[1];
            sheadTotal[2] = trow[2];

            ucDocuTAmt.fillInfo(sheadTotal);
        }


        /// <summary>
        /// Recomputes only the Accounting set of each line with the current rate and date, then the
        /// totals. The RowCount - 1 test skips the last row; for example, with RowCount 4, rows 0
        /// to 2 are recalculated.
        /// </summary>
        private void recalcualteDetail()
        {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            foreach (DataGridViewRow r in grdDetail.Rows)
            {
                if (r.Index < grdDetail.RowCount - 1)
                    JALRABEXUtility.calculateDetailA(r, sCurrency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }

            CalculateTotal();
        }

        /// <summary>
        /// Runs after the click has toggled the check. If the grid holds no more than one row there
        /// is nothing to recalculate. If the user declines, the check is flipped back.
        /// </summary>
        private void chkInclusive_Click(object sender, EventArgs e)
        {
            if (grdDetail.RowCount > 1)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("System Re-calculate GST?", "RE-CALCULATE"))
                {
                    chkInclusive.Checked = !chkInclusive.Checked;
                    return;
                }
            }
            else
                return;

            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            // Each line is recalculated from the unit price under the new inclusive setting: unit
            // price, then price, then the first amount set, then the Accounting set.
            foreach (DataGridViewRow r in grdDetail.Rows)
            {
                if (r.IsNewRow)
                    continue;

                JALRABEXUtility.calculateDetailUnitPrice(r, chkInclusive.Checked);
                JALRABEXUtility.calculateDetailPrice(r, sCurrency);
                JALRABEXUtility.calculateDetailT(r, sCurrency, chkInclusive.Checked, grdDetail);
                JALRABEXUtility.calculateDetailA(r, sCurrency, JALRABEXConvert.ToDecimal(txtExchange.Text), dtpDate.Value);
            }

            CalculateTotal();
        }

        /// <summary>
        /// The location list and properties address are refreshed even while the form is displaying
        /// a record, so FormShow can then select the saved location. Only after that does the early
        /// return skip the vendor defaults.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            String cboValue = "";

            if (cboBP.SelectedIndex == -1)
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            else
            {
                cboValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                JALRABEXLoadCombo.loadCboBPLocation(cboAddress, cboValue);
                ucDocuProperties.refreshAddress(cboValue);
            }

            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            // For a user's choice the vendor ("V") supplies the default location, inclusive
            // setting, currency and pay term. A blank currency leaves the currency combo empty.
            if (cboBP.SelectedIndex != -1)
            {
                JALRABEXUtility.getBPDefaultLocation(cboAddress, cboValue, false);
                ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            }

            chkInclusive.Checked = JALRABEXUtility.getBPInclusive(cboValue, "V");

            String sCurrency = JALRABEXUtility.getBPCurrency(cboValue, "V");
            if (sCurrency != "")
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            else
                JALRABEXCombobox.NullValue(cboCurrency);

            JALRABEXCombobox.SetSelectedValue(cboTerm, JALRABEXUtility.getBPTerms(cboValue, "V"));
        }

        /// <summary>
        /// On a user change, fills the term text and recomputes the due date from the document
        /// date.
        /// </summary>
        private void cboTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            String cboValue = JALRABEXCombobox.GetSelectedValueString(cboTerm);

            txtTerms.Text = JALRABEXUtility.getPayTermName(cboValue);
            dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, cboValue);
        }

        /// <summary>
        /// The exchange rate is editable only for a foreign currency; this runs even during
        /// display. Only a user's selection fetches a new rate for the document date and
        /// recalculates the lines.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            String sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);

            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;

            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1)
                return;

            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");

            recalcualteDetail();
        }

        /// <summary>
        /// Saves the rate as it was when the box was entered, for comparison on Leave.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }

        /// <summary>
        /// Compares as decimals, so "1" and "1.0" count as equal. Lines are recalculated only when
        /// the rate really changed.
        /// </summary>
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal oldValue = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal newValue = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());

            if (oldValue == newValue)
                return;

            recalcualteDetail();
        }

        /// <summary>
        /// Copies the selected terms value into the remark, replacing whatever was typed there.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }

        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sSINum);
        }

        /// <summary>
        /// Saves the date on entry; dtpDate_Validated compares against it.
        /// </summary>
        private void dtpDate_Enter(object sender, EventArgs e)
        {
            dtpDate.Tag = dtpDate.Value;
        }

        /// <summary>
        /// When the date changes, the due date is recomputed from the new date and the current pay
        /// term.
        /// </summary>
        private void dtpDate_Validated(object sender, EventArgs e)
        {
            DateTime oldValue = JALRABEXConvert.ToDateTime(dtpDate.Tag);

            if (oldValue != dtpDate.Value)
                dtpDue.Value = JALRABEXUtility.getDueDate(dtpDate.Value, JALRABEXCombobox.GetSelectedValueString(cboTerm));
        }

        /// <summary>
        /// Prints an envelope only when a vendor is selected.
        /// </summary>
        protected override void printEnvelope()
        {
            String cboValue = JALRABEXCombobox.GetSelectedValueString(cboBP);

            if (cboValue == "")
                return;

            printEnvelope(cboValue);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, then the base form.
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
        /// Designer layout. The grid columns are looked up by their Name strings throughout this
        /// class, so renaming one here breaks those lookups. Price and every Accounting and Local
        /// column start hidden. Amount and the three totals are read-only.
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
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.dtpDue = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDue = new System.Windows.Forms.Label();
            this.cboTerm = new JALRABEX.Utility.ccComboBox();
            this.lblTerms = new System.Windows.Forms.Label();
            this.txtTerms = new JALRABEX.Utility.ccTextBox();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.chkInclusive = new JALRABEX.Utility.ccCheckBox();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.ucDocuTAmt = new JALRABEX.Utility.ucDocuAmt();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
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
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 26;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 14;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;
            // 
            // pgDetails
            // 
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.dtpDue);
            this.pgDetails.Controls.Add(this.lblDue);
            this.pgDetails.Controls.Add(this.cboTerm);
            this.pgDetails.Controls.Add(this.lblTerms);
            this.pgDetails.Controls.Add(this.txtTerms);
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
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.ucDocuTAmt);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 230);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 58;
            // 
            // dtpDue
            // 
            this.dtpDue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblDue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDue.Location = new System.Drawing.Point(359, 127);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(60, 16);
            this.lblDue.TabIndex = 57;
            this.lblDue.Text = "Due Date";
            // 
            // cboTerm
            // 
            this.cboTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTerm.DropDownWidth = 200;
            this.cboTerm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblTerms.TabIndex = 56;
            this.lblTerms.Text = "Terms";
            // 
            // txtTerms
            // 
            this.txtTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(171, 118);
            this.txtTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTerms.MaxLength = 50;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(175, 27);
            this.txtTerms.TabIndex = 7;
            this.txtTerms.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblDate.TabIndex = 47;
            this.lblDate.Text = "Date";
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(100, 151);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 10;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(690, 13);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblExchange.Location = new System.Drawing.Point(168, 160);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 55;
            this.lblExchange.Text = "Exch. Rate";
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
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(242, 151);
            this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(104, 27);
            this.txtExchange.TabIndex = 11;
            this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(406, 48);
            this.cboAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(144, 27);
            this.cboAddress.TabIndex = 3;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCurrency.Location = new System.Drawing.Point(10, 162);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 54;
            this.lblCurrency.Text = "Currency";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblNum.Location = new System.Drawing.Point(590, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(71, 16);
            this.lblNum.TabIndex = 50;
            this.lblNum.Text = "Invoice No.";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCustomer.Location = new System.Drawing.Point(10, 57);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(49, 16);
            this.lblCustomer.TabIndex = 48;
            this.lblCustomer.Text = "Vendor";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(690, 84);
            this.cboEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(210, 27);
            this.cboEmployee.TabIndex = 9;
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(100, 46);
            this.cboBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 27);
            this.cboBP.TabIndex = 2;
            this.cboBP.SelectedIndexChanged += new System.EventHandler(this.cboBP_SelectedIndexChanged);
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblEmployee.Location = new System.Drawing.Point(590, 90);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 53;
            this.lblEmployee.Text = "Employee";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 83);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 4;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtRef
            // 
            this.txtRef.AcceptsTab = true;
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(690, 49);
            this.txtRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRef.MaxLength = 50;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(210, 27);
            this.txtRef.TabIndex = 5;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 51;
            this.lblRef.Text = "Reference";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSubject.Location = new System.Drawing.Point(10, 92);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 52;
            this.lblSubject.Text = "Subject";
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
            this.DetailItem,
            this.DetailDescription,
            this.DetailQty,
            this.DetailPrice,
            this.DetailTPrice,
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
            this.DetailJob,
            this.DetailRemark});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 230);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 192);
            this.grdDetail.TabIndex = 12;
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailSN
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailSN.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailSN.HeaderText = "S/N";
            this.DetailSN.MaxInputLength = 5;
            this.DetailSN.Name = "DetailSN";
            this.DetailSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailItem
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailPrice.HeaderText = "Unit Price";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTPrice
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailTPrice.HeaderText = "Price";
            this.DetailTPrice.Name = "DetailTPrice";
            this.DetailTPrice.Visible = false;
            // 
            // DetailUOM
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailUOM.HeaderText = "UOM";
            this.DetailUOM.MaxInputLength = 20;
            this.DetailUOM.Name = "DetailUOM";
            this.DetailUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.ReadOnly = true;
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailLAmt
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailLAmt.HeaderText = "Local Amount";
            this.DetailLAmt.MaxInputLength = 20;
            this.DetailLAmt.Name = "DetailLAmt";
            this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLAmt.Visible = false;
            // 
            // DetailLGst
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailLGst.HeaderText = "Local GST";
            this.DetailLGst.MaxInputLength = 20;
            this.DetailLGst.Name = "DetailLGst";
            this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLGst.Visible = false;
            // 
            // DetailLTotal
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailLTotal.HeaderText = "Local Total";
            this.DetailLTotal.MaxInputLength = 20;
            this.DetailLTotal.Name = "DetailLTotal";
            this.DetailLTotal.ReadOnly = true;
            this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLTotal.Visible = false;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailRemark
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailRemark.HeaderText = "Remark";
            this.DetailRemark.Name = "DetailRemark";
            this.DetailRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cboTerms
            // 
            this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 430);
            this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 27);
            this.cboTerms.TabIndex = 13;
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // ucDocuTAmt
            // 
            this.ucDocuTAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDocuTAmt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDocuTAmt.Location = new System.Drawing.Point(717, 476);
            this.ucDocuTAmt.Name = "ucDocuTAmt";
            this.ucDocuTAmt.Size = new System.Drawing.Size(215, 97);
            this.ucDocuTAmt.TabIndex = 16;
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.ucDocuProperties);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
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
            this.ucDocuProperties.TabIndex = 30;
            // 
            // frmOpenSI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmOpenSI";
            this.Text = "Opening Supplier Invoice";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variable

        /// <summary>
        /// The one business object for this form, created in FormInit and reused for every record
        /// shown, saved or printed.
        /// </summary>
        private SIBL BLdocu;

        private ccTabControl tabDocu;
        private TabPage pgDetails;
        private Label lblRemark;
        private ccTextBox txtRemark;
        private TabPage pgProperties;
        private ucDocuAmt ucDocuTAmt;
        private ccComboBox cboTerms;

        private ccComboBox cboTerm;

        /// <summary>
        /// The invoice line grid. Its columns are addressed by name, and its rows are mapped by
        /// index to BLdocu.DtlList.
        /// </summary>
        private ccDataGridView grdDetail;
        private ccDateTimePicker dtpDue;
        private Label lblDue;
        private Label lblTerms;
        private ccTextBox txtTerms;
        private ccDateTimePicker dtpDate;
        private Label lblDate;
        private ccComboBox cboCurrency;
        private ccTextBox txtNum;
        private Label lblExchange;
        private ccCheckBox chkInclusive;
        private ccTextBox txtExchange;
        private ccComboBox cboAddress;
        private Label lblCurrency;
        private Label lblNum;
        private Label lblCustomer;
        private ccComboBox cboEmployee;
        private ccComboBox cboBP;
        private Label lblEmployee;
        private ccTextBox txtSubject;
        private ccTextBox txtRef;
        private Label lblRef;
        private Label lblSubject;
        private ucDocuProperties ucDocuProperties;
        private ucGridControl ucGridCtrl;
        private DataGridViewTextBoxColumn DetailSN;
        private ccComboBoxColumn DetailItem;
        private DataGridViewTextBoxColumn DetailDescription;
        private DataGridViewTextBoxColumn DetailQty;
        private DataGridViewTextBoxColumn DetailPrice;
        private DataGridViewTextBoxColumn DetailTPrice;
        private DataGridViewTextBoxColumn DetailUOM;
        private ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTAmt;
        private DataGridViewTextBoxColumn DetailTGst;
        private DataGridViewTextBoxColumn DetailTTotal;
        private DataGridViewTextBoxColumn DetailAAmt;
        private DataGridViewTextBoxColumn DetailAGst;
        private DataGridViewTextBoxColumn DetailATotal;
        private DataGridViewTextBoxColumn DetailLAmt;
        private DataGridViewTextBoxColumn DetailLGst;
        private DataGridViewTextBoxColumn DetailLTotal;
        private ccComboBoxColumn DetailJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    }

}
