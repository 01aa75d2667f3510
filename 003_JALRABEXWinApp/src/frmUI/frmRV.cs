/*
 * Receipt voucher form. It reads one RP record through RPBL into header controls and two grids:
 * grdDetail holds the partner's documents being settled, and grdDetail2 holds free ledger lines.
 * On save it copies everything back into the same RPBL object. Outstanding documents come in
 * through the ucImport panel, which calls back into this form's IFucDocuImportNew methods. Those
 * callbacks, the grid edit handlers and the header handlers all end in CalculateTotal, which keeps
 * the subtotals, the total and the partner and mode locks current. While the form itself writes
 * values into controls, FormDisplay is set to Yes so that change handlers skip their
 * recalculation.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRV : JALRABEXFormBase, IFucDocuImportNew
    {
        /// <summary>
        /// The one business object behind loading, saving, cancelling and import. Its sRPNum is
        /// also used by lstType2_Click to leave this voucher's own postings out of the import
        /// lists.
        /// </summary>
        private RPBL BLdocu;
        private DataSet dsSimilarRef = new DataSet();
        public frmRV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, for
        /// example it's becomes it''s. Concatenating with "" turns a null argument into an empty
        /// string, so the result is never null.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue + "").Replace("'", "''");
        }

        /// <summary>
        /// Shows a wait cursor for the whole setup. FormInit runs first, so BLdocu and ucImport
        /// already exist when the base form and the properties control are initialised.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            // Registers this form with the base class under the document type "RV". The base class
            // supplies the list, history, report and toolbar behaviour that the overrides below
            // plug into.
            InitialiseFormBase("RV", "RV", FormReportTypeEnum.Custom, true, true, true, true, false, "RV");
            // The properties control and its attachment list are bound to the "RV" type and to
            // this form's name. The attachments are later keyed by voucher number.
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "RV", false);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Creates the business object on the shared connection and hands this form to ucImport as
        /// its callback target. It also sets the caption used in confirmation prompts.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new RPBL(CurrentAccess.cnPublic);
            // Passing this makes ucImport call lstType2_Click, ImportDetails_Click,
            // ImportDetail_Click, btnDistribution_Click and Back_Click on this form.
            ucImport.InitialiseControl(this, false, this.Name, "RV", CurrentAccess.SystemColor);
            // DisplayString is used in the cancel and un-void prompts, for example "Cancel this
            // Receipt Voucher?".
            DisplayString = "Receipt Voucher";
            //special depend on country
            if (CurrentAccess.sGstCountry == "MY")
            {
                // For companies whose GST country is MY, the three IAF columns of the
                // miscellaneous grid are relabelled, for example "Date (IAF)" becomes "Date
                // (GAF)". Only the header text changes, and column names stay the same.
                grdDetail2.Columns["DetailDate"].HeaderText = grdDetail2.Columns["DetailDate"].HeaderText.Replace("IAF", "GAF");
                grdDetail2.Columns["DetailInvoice"].HeaderText = grdDetail2.Columns["DetailInvoice"].HeaderText.Replace("IAF", "GAF");
                grdDetail2.Columns["DetailCountry"].HeaderText = grdDetail2.Columns["DetailCountry"].HeaderText.Replace("IAF", "GAF");
            }
        }
        /// <summary>
        /// Fills the base form's transaction list. A drill-down shows exactly one record, and every
        /// other call uses the current search filter.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sWhere = "";
            // bDrillDown is cleared at once, so only this one refresh is limited to LastId and the
            // next refresh goes back to the search filter.
            if (bDrillDown)
            {
                sWhere = " WHERE Id = " + LastId;
                bDrillDown = false;
            }
            else sWhere = getSearchWhere(sWhere);
            // These two flags tell the business layer whether the list must carry amount columns
            // and second-grid data, so it only loads what the list view shows.
            bool isAmount = hasAmountColumn();
            bool isDetail2 = hasDetail2();
            BLdocu.loadDsGridList(sWhere, true, isAmount, isDetail2);

            // The false argument marks this as the live list. LoadHistroyGridList passes true for
            // the log list.
            FillGrdList(BLdocu.dtGridList, false);
        }
        /// <summary>
        /// Loads the current record first, so the business object knows which voucher's change log
        /// to list. It then fills the list in history mode.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }
        /// <summary>
        /// Builds the printed voucher after the base class has done its part. It does nothing
        /// unless a preview is requested and a record is selected (CurrentId 0 means none).
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            string sFileName = "";
            string sWhere = "";
            bool bCompny = false;
            bool bProperty = false;
            bool bView = false;
            bool bDesign = false;
            string sFileType = "";

            // Printing is enabled by default. The normal branch below turns it off again for
            // unposted vouchers.
            setReportViewerPrint(true);
            // In log mode CurrentId is a log row id and TranId is the voucher id. So the header
            // (for its stored properties XML) and the log row (for the data) are loaded
            // separately.
            if (isLogMode())
            {
                RP iRP = new RP(CurrentAccess.cnPublic);
                iRP.LoadByPK(TranId);
                RP_Log iRP_Log = new RP_Log(CurrentAccess.cnPublic);
                iRP_Log.LoadByPK(CurrentId);
                //preload Document Properties
                JALRABEXReportTemplateWriter.LoadReportDocument("RV", CurrentAccess.drSystemDefault["sRVDocuProperties"] + "", iRP.sRPDocuProperties, PrintProperties, bRecreateReport, out sFileName, out sWhere, out bCompny, out bProperty, out bView, out bDesign, out sFileType);
                //load data
                DataSet ds = BLdocu.dsReportDetail(iRP_Log, "RV", sWhere);
                //parameter
                List<string> iTextList = BLdocu.ReportParameterList(iRP_Log, ds, "RV", sFileName);
                //currency
                string sCurrency = iRP_Log.sCurrencyCode;

                // Both branches apply the same remark-status filter to the dataset before it
                // reaches the viewer.
                JALRABEXReportLayout.filterDatasetRemarkStatus(ds);
                // In Preview state the template's file type is replaced by "PreviewRV", whatever
                // the template specified.
                if (FormState == FormStateEnum.Preview) sFileType = "PreviewRV";
                // The report gets the detail table under the name jalrabexDetail_dtDetail. The
                // show-properties flag is passed inverted (!bProperty) into the parameter builder.
                LoadReportViewer(sFileType, ds, "jalrabexDetail_dtDetail", sFileName,
                JALRABEXReportLayout.GetDocumentParameter(iTextList, sCurrency, bCompny, !bProperty, bView));
            }
            else
            {
                RP iRP = new RP(CurrentAccess.cnPublic);
                iRP.LoadByPK(CurrentId);
                // isPrintLH is true while the voucher is unposted (DocuPrint refuses to print in
                // that case). So an unposted voucher has no history and cannot be printed from the
                // viewer.
                HasHistory = !iRP.isPrintLH;
                setReportViewerPrint(!iRP.isPrintLH);
                //preload Document Properties
                JALRABEXReportTemplateWriter.LoadReportDocument("RV", CurrentAccess.drSystemDefault["sRVDocuProperties"] + "", iRP.sRPDocuProperties, PrintProperties, bRecreateReport, out sFileName, out sWhere, out bCompny, out bProperty, out bView, out bDesign, out sFileType);
                //load data
                DataSet ds = BLdocu.dsReportDetail(iRP, "RV", sWhere);
                //parameter
                List<string> iTextList = BLdocu.ReportParameterList(iRP, ds, "RV", sFileName);
                //currency
                string sCurrency = iRP.sCurrencyCode;
                JALRABEXReportLayout.filterDatasetRemarkStatus(ds);
                if (FormState == FormStateEnum.Preview) sFileType = "PreviewRV";
                LoadReportViewer(sFileType, ds, "jalrabexDetail_dtDetail", sFileName,
                JALRABEXReportLayout.GetDocumentParameter(iTextList, sCurrency, bCompny, !bProperty, bView));
            }
        }
        /// <summary>
        /// Opens the document-properties dialog on the stored XML of the current voucher. In log
        /// mode that is the voucher behind the log row, found by TranId.
        /// </summary>
        protected override void SetProperties()
        {
            string sXml;
            if (isLogMode())
            {
                RP iBO = new RP(CurrentAccess.cnPublic);
                iBO.LoadByPK(TranId);
                sXml = iBO.sRPDocuProperties;
            }
            else
            {
                RP iBO = new RP(CurrentAccess.cnPublic);
                iBO.LoadByPK(CurrentId);
                sXml = iBO.sRPDocuProperties;
            }
            frmDocuProperty frm = new frmDocuProperty(CurrentAccess.drSystemDefault["sRVDocuProperties"] + "", "RV", false, false, sXml);
            // Cancel leaves both the print settings and the stored XML unchanged.
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            // The chosen print properties only affect the next report build. They are persisted
            // only when the dialog asks for it through updateProperties.
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties) UpdateProperties(frm.DocuXML);
        }
        /// <summary>
        /// Writes the document-properties XML straight into the voucher header row. The value goes
        /// through sqlText before being quoted.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSql = "";
            // Log mode must target TranId, because CurrentId there is a log id and not an iRP_id.
            if (isLogMode())
                sSql = "Update jalrabexRP SET sRPDocuProperties = '" + sqlText(sXml) + "' WHERE iRP_id = " + TranId;
            else
                sSql = "Update jalrabexRP SET sRPDocuProperties = '" + sqlText(sXml) + "' WHERE iRP_id = " + CurrentId;
            JALRABEXUtility.executeSqlQuery(sSql);
        }
        /// <summary>
        /// Resets the form for a new voucher from the system-default row. Later steps depend on
        /// earlier ones: the mode decides the currency, and the currency decides the exchange rate,
        /// the amount formats and the bank-rate defaults.
        /// </summary>
        protected override void FormClear()
        {
            DataRow dr = CurrentAccess.drSystemDefault;
            // Today's date is set before the exchange rate is read, because the rate lookup uses
            // dtpDate.Value.
            dtpDate.Value = JALRABEXDate.Now();
            // Setting Checked from code does not raise the Click handlers. That is why
            // MiscellaneousTransaction is called explicitly further down.
            radTrade.Checked = true;
            JALRABEXCombobox.NullValue(cboBP);
            txtBP.Text = "";
            // An empty partner code loads a location list with no partner, and the selection is
            // then cleared.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = "";
            txtUEN.Text = "";
            JALRABEXCombobox.SetSelectedValue(cboMode, dr["sRVMode"] + "");
            // The voucher currency follows the default mode's currency, the same rule
            // cboMode_SelectedIndexChanged applies when the user changes the mode.
            String sCurrency = JALRABEXUtility.getModeCurrency(dr["sRVMode"] + "");
            JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            // The format shows up to six decimals with thousands separators, for example 1.3456
            // gives "1.3456" and 1234.5 gives "1,234.5".
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, 0M);
            txtPAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, 0M);
            // The received-amount currency starts equal to the bank currency, so the bank rate is
            // 1 and the bank amount simply equals the received amount.
            JALRABEXCombobox.SetSelectedValue(cboPCurrency, sCurrency);
            txtPExch.Text = "1";
            txtBAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, 0M);
            // Only GST-registered companies use the exchange-tax code. The default is also kept in
            // cboTax.Tag so MiscellaneousTransaction can restore it when the user switches back to
            // Trade.
            if (CurrentAccess.isCompanyGstRegistered)
            {
                JALRABEXCombobox.SetSelectedValue(cboTax, JALRABEXUtility.getCompanyExchangeTax());
                cboTax.Tag = JALRABEXUtility.getCompanyExchangeTax();
            }
            else
            {
                JALRABEXCombobox.NullValue(cboTax);
                // The empty Tag keeps the later Tag.ToString() call in MiscellaneousTransaction
                // from receiving null.
                cboTax.Tag = "";
            }
            txtRemark.Text = dr["sRVRemark"] + "";
            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            // Applies the Trade layout, which also makes sure pg1 is present. It must run before
            // the grids are cleared because in Non-Trade mode it clears grdDetail itself.
            MiscellaneousTransaction();
            grdDetail.Rows.Clear();
            grdDetail2.Rows.Clear();
            // May force the bank charges to 0.00 and hide them when the default mode has no
            // charges account.
            showBankCharges(JALRABEXCombobox.GetSelectedValueString(cboMode));
            // Recomputes the subtotals and total from the now-empty grids (all zero) and
            // re-enables the partner and mode boxes.
            CalculateTotal();
        }
        /// <summary>
        /// Loads a voucher into the form. Normal reads the live record, Log reads a log row, and
        /// Import takes the next pending import. The method returns false only when no import is
        /// pending; every other path returns true.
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
                    if (!BLdocu.getNextImport("RV"))
                        return false;
                    break;
            }
            // The business object keeps the date as text, so it is assigned through Text and not
            // Value.
            dtpDate.Text = BLdocu.dtRPDate;
            // Setting Checked here raises no Click, so the Trade or Non-Trade layout is applied by
            // the explicit MiscellaneousTransaction call below.
            if (BLdocu.isRPMisc) radMisc.Checked = true;
            else radTrade.Checked = true;
            // Selecting the partner fires cboBP_SelectedIndexChanged. The location list is then
            // reloaded and set from the stored code, so the stored location wins.
            JALRABEXCombobox.SetSelectedValue(cboBP, BLdocu.sBPCode);
            txtBP.Text = BLdocu.sRPName;
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, BLdocu.sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddress, BLdocu.sBPLocationCode);
            txtNum.Text = BLdocu.sRPNum;
            txtRef.Text = BLdocu.sRPRef;
            // Resets the reference box to a white background when a record is shown.
            txtRef.BackColor = Color.White;
            txtUEN.Text = BLdocu.sRPUEN;
            // The mode change handler may set the currency from the mode. The next line then sets
            // the stored voucher currency, so the saved value wins over the mode's default.
            JALRABEXCombobox.SetSelectedValue(cboMode, BLdocu.sRPMode);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, BLdocu.sCurrencyCode);
            // Shows the stored voucher exchange rate, not today's rate, so reopening a voucher
            // does not change its amounts.
            txtExchange.Text = BLdocu.nRPExchange.ToString("#,##0.######");
            txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode, BLdocu.nRPCharges);
            // The received amount is formatted in its own currency (sRPTransCurrency). The bank
            // amount is formatted in the voucher currency.
            txtPAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sRPTransCurrency, BLdocu.nRPTransAmount);
            JALRABEXCombobox.SetSelectedValue(cboPCurrency, BLdocu.sRPTransCurrency);
            txtPExch.Text = BLdocu.nRPTransExchange.ToString("#,##0.######");
            txtBAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode, BLdocu.nRPBankAmount);
            if (CurrentAccess.isCompanyGstRegistered)
            {
                // For GST-registered companies the exchange tax is stored in sLayoutCode. It is
                // also put in Tag for restoring after a Non-Trade to Trade switch.
                JALRABEXCombobox.SetSelectedValue(cboTax, BLdocu.sLayoutCode);
                cboTax.Tag = BLdocu.sLayoutCode;
            }
            else
            {
                JALRABEXCombobox.NullValue(cboTax);
                cboTax.Tag = "";
            }
            txtRemark.Text = BLdocu.sRPRemark;

            // The GL button is offered only for posted vouchers, since isPrintLH true means
            // unposted.
            setGLbutton(!BLdocu.isPrintLH);

            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH, BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sRPComment, !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // Attachments can be edited only when the live record is shown, not a log row or an
            // import.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sRPNum, FormShowType == FormShowTypeEnum.Normal);
            // Must run before the grids are filled. In Non-Trade mode it removes pg1 and clears
            // grdDetail, which would otherwise wipe the loaded document lines.
            MiscellaneousTransaction();
            //Detail
            string sDecFormat = JALRABEXUtility.getDecimalFormat(BLdocu.sCurrencyCode);
            // There are three number formats. sDecFormat is for the voucher currency,
            // sDecFormatAcc for the company (accounting) currency, and sDecFormatLoc for the GST
            // (local) currency.
            string sDecFormatAcc = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
            string sDecFormatLoc = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            // Row auto-sizing is switched off while rows are added and switched back on
            // afterwards, so the grid resizes once instead of once per row.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                // Each document line is formatted in the document's own currency, which can differ
                // from the voucher currency.
                string sDecFormat1 = JALRABEXUtility.getDecimalFormat(((RPDtl1DC)BLdocu.DtlList[i]).sCurrencyCode);
                // grdDetail does not allow user-added rows, so the row just added has index i and
                // matches DtlList[i].
                grdDetail.Rows.Add();
                grdDetail.Rows[i].Cells["DetailType"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlType;
                grdDetail.Rows[i].Cells["DetailAccountx"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sChartCode;
                grdDetail.Rows[i].Cells["DetailDocu"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlRef;
                grdDetail.Rows[i].Cells["DetailRef"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlRefNum;
                grdDetail.Rows[i].Cells["DetailJobCode"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sJobCode;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sRPDtlDescription;
                grdDetail.Rows[i].Cells["DetailDocuTAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlTAmt.ToString(sDecFormat1);
                grdDetail.Rows[i].Cells["DetailDocuAAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlAAmt.ToString(sDecFormatAcc);
                grdDetail.Rows[i].Cells["DetailCurrency"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).sCurrencyCode;
                grdDetail.Rows[i].Cells["DetailExchange"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlExchange;
                // The received amount of a line is in the voucher currency, so it uses the voucher
                // currency's format, not the document's.
                grdDetail.Rows[i].Cells["DetailPayTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(BLdocu.sCurrencyCode, ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlPayTAmt);
                grdDetail.Rows[i].Cells["DetailPayAAmt"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).nRPDtlPayAAmt.ToString(sDecFormatAcc);
                grdDetail.Rows[i].Cells["DetailDeposit"].Value = ((RPDtl1DC)BLdocu.DtlList[i]).isRPDtlDeposit;
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            grdDetail2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail2.Rows.Clear();
            for (int i = 0; i < BLdocu.DtlList2.Count; i++)
            {
                grdDetail2.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailAccount"], ((RPDtl2DC)BLdocu.DtlList2[i]).sChartCode);
                // A date equal to the database's null date is shown as a blank cell instead of
                // that placeholder date.
                if (JALRABEXConvert.ToDateTime(((RPDtl2DC)BLdocu.DtlList2[i]).dtRPDtlDate).ToString("yyyy-MM-dd") == JALRABEXDate.NullDBDate)
                    grdDetail2.Rows[i].Cells["DetailDate"].Value = "";
                else
                    grdDetail2.Rows[i].Cells["DetailDate"].Value = JALRABEXConvert.ToDateTime(((RPDtl2DC)BLdocu.DtlList2[i]).dtRPDtlDate).ToString("yyyy-MM-dd");
                grdDetail2.Rows[i].Cells["DetailInvoice"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlInvoice;
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailCountry"], ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlPermit);
                grdDetail2.Rows[i].Cells["DetailDesc"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).sRPDtlDescription;
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailJob"], ((RPDtl2DC)BLdocu.DtlList2[i]).sJobCode);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail2.Rows[i].Cells["DetailTax"], ((RPDtl2DC)BLdocu.DtlList2[i]).sTaxCode);
                grdDetail2.Rows[i].Cells["DetailTAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTAmt.ToString(sDecFormat);
                grdDetail2.Rows[i].Cells["DetailTGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTGst.ToString(sDecFormat);
                grdDetail2.Rows[i].Cells["DetailTTotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlTTotal.ToString(sDecFormat);
                grdDetail2.Rows[i].Cells["DetailAAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlAAmt.ToString(sDecFormatAcc);
                grdDetail2.Rows[i].Cells["DetailAGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlAGst.ToString(sDecFormatAcc);
                grdDetail2.Rows[i].Cells["DetailATotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlATotal.ToString(sDecFormatAcc);
                grdDetail2.Rows[i].Cells["DetailLAmt"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLAmt.ToString(sDecFormatLoc);
                grdDetail2.Rows[i].Cells["DetailLGst"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLGst.ToString(sDecFormatLoc);
                grdDetail2.Rows[i].Cells["DetailLTotal"].Value = ((RPDtl2DC)BLdocu.DtlList2[i]).nRPDtlLTotal.ToString(sDecFormatLoc);
                // This is the same tax-lock rule as when the account is chosen in the grid: an
                // account listed in jalrabexTaxChart keeps its tax cell read-only.
                string sSql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + sqlText(((RPDtl2DC)BLdocu.DtlList2[i]).sChartCode) + "'";
                // The second argument of getDataTable is false here, as in the matching lookup in
                // grdDetail2_CellEndEdit.
                DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                if (dt.Rows.Count != 0)
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], true);
                else
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], false);
                // Runs after the account-based lock, so its decision based on the GST cell is the
                // last one applied to the tax cell.
                JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[i].Cells["DetailTax"], grdDetail2.Rows[i].Cells["DetailTGst"]);
            }
            grdDetail2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            // When the stored mode has no charges account, this hides the charges box and resets
            // it to 0.00, overriding the loaded charges.
            showBankCharges(BLdocu.sRPMode);

            //for old data, no bank transaction
            if (BLdocu.sRPTransCurrency == "")
            {
                txtPAmt.Text = txtTotal.Text;
                JALRABEXCombobox.SetSelectedValue(cboPCurrency, BLdocu.sCurrencyCode);
                // Old vouchers without a bank currency are treated as received in the voucher
                // currency, so the bank rate is 1 and the bank amount equals the received amount.
                txtPExch.Text = "1";
                txtBAmt.Text = txtTotal.Text;
            }
            // Recomputes the subtotals from the loaded lines. With lines present it also disables
            // the partner box, and with an AO line the mode box.
            CalculateTotal();
            return true;
        }
        /// <summary>
        /// Loads lookup lists. An empty sType loads all of them; any other value reloads only that
        /// list. For the header combos the current selection is read first, the list reloaded, and
        /// the value selected again, because reloading clears the selection.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sValue;
            switch (sType)
            {
                case "":
                    // The partner list is filtered with "C" and the mode list with "P". The header
                    // tax list uses "Exempt", while the grid tax column below uses "Output".
                    JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                    JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                    JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    JALRABEXLoadCombo.loadCboCurrency(this, cboPCurrency);
                    JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                    JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    // Grid columns have no single selection to keep, so they are simply reloaded.
                    // The account list uses the "StdExcludeBank" filter.
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail2.Columns["DetailAccount"], "StdExcludeBank");
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail2.Columns["DetailTax"], "Output");
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail2.Columns["DetailJob"]);
                    JALRABEXLoadCombo.loadCboCountry(this, (ccComboBoxColumn)grdDetail2.Columns["DetailCountry"]);
                    break;
                case "Employee":
                case "Payee":
                    // Employee and Payee changes only affect the free-text payer autocomplete list
                    // used in Non-Trade mode.
                    JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                    break;
                case "BP":
                    // A partner change refreshes both the free-text payer suggestions and the
                    // partner combo.
                    JALRABEXLoadCombo.loadCboPayee(this, txtBP);
                    if (cboBP.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboBP);
                        JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                        JALRABEXCombobox.SetSelectedValue(cboBP, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboBP(this, cboBP, "C");
                    break;
                case "Mode":
                    if (cboMode.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboMode);
                        JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                        JALRABEXCombobox.SetSelectedValue(cboMode, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboMode(this, cboMode, "P");
                    break;
                // A currency change refreshes both currency combos: the voucher (bank) currency
                // and the received-amount currency.
                case "Currency":
                    if (cboCurrency.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboCurrency, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboCurrency(this, cboCurrency);
                    if (cboPCurrency.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboPCurrency);
                        JALRABEXLoadCombo.loadCboCurrency(this, cboPCurrency);
                        JALRABEXCombobox.SetSelectedValue(cboPCurrency, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboCurrency(this, cboPCurrency);
                    break;
                case "Terms":
                    if (cboTerms.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTerms);
                        JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                        JALRABEXCombobox.SetSelectedValue(cboTerms, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboTerms(this, cboTerms);
                    break;
                case "Chart":
                    JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)grdDetail2.Columns["DetailAccount"], "StdExcludeBank");
                    break;
                case "Tax":
                    if (cboTax.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboTax);
                        JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                        JALRABEXCombobox.SetSelectedValue(cboTax, sValue);
                    }
                    else JALRABEXLoadCombo.loadCboTax(this, cboTax, "Exempt");
                    // A tax change refreshes both the header exchange-tax combo and the grid's
                    // output-tax column.
                    JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)grdDetail2.Columns["DetailTax"], "Output");
                    break;
                case "Job":
                    JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)grdDetail2.Columns["DetailJob"]);
                    break;
                case "Country":
                    JALRABEXLoadCombo.loadCboCountry(this, (ccComboBoxColumn)grdDetail2.Columns["DetailCountry"]);
                    break;
            }
        }
        /// <summary>
        /// Checks run in a fixed order and the first failure stops the save. The order is: partner
        /// (Trade only), duplicate reference, bank amount balance, a document on every debtor line,
        /// and finally the exchange-rate and GST-difference checks.
        /// </summary>
        protected override bool FormValidate()
        {
            if (radTrade.Checked)
            {
                // A Trade voucher needs a partner, while Non-Trade uses the free-text payer
                // instead. The check's outcome is ShowMessage's return value.
                if (cboBP.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("Business Partner Not Selected");
            }
            // The reference is checked against sRPRef in jalrabexRP. The current voucher number is
            // passed as well, so the voucher being edited can be told apart from others.
            if (!JALRABEXUtility.allowSimilarRef("isRVCheckRef", "jalrabexRP", "sRPRef", txtRef.Text, "sRPNum", txtNum.Text))
                return false;
            // The bank amount must equal the total less the bank charges, rounded to the voucher
            // currency's decimal places. For example, total 1,000.00 less charges 12.50 requires a
            // bank amount of 987.50.
            if (JALRABEXConvert.ToDecimal(txtBAmt.Text) != Math.Round(JALRABEXConvert.ToDecimal(txtTotal.Text) - JALRABEXConvert.ToDecimal(txtCharges.Text), JALRABEXUtility.getDecimalPlace(JALRABEXCombobox.GetSelectedValueString(cboCurrency))))
            {
                // With equal currencies the user may let the form set the received amount to total
                // less charges and recompute the bank amount. Validation still returns false, so
                // the user must save again after the correction.
                if (JALRABEXCombobox.GetSelectedValueString(cboCurrency) == JALRABEXCombobox.GetSelectedValueString(cboPCurrency))
                {
                    if (JALRABEXMessageBox.MsgboxYesNo("Bank Amount and Transaction Amount Not Equal. Do you want to update the Receive Amount?"))
                    {
                        txtPAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEXCombobox.GetSelectedValueString(cboPCurrency), JALRABEXConvert.ToDecimal(txtTotal.Text) - JALRABEXConvert.ToDecimal(txtCharges.Text));
                        calculateBankAmount();
                    }
                    return false;
                }
                else
                    return JALRABEXUtility.ShowMessage("AMOUNT NOT EQUAL");
            }
            // Every debtor line must name a document. Row numbers in the message count from 1.
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                if (dr.Cells["DetailDocu"].Value + "" == "")
                {
                    JALRABEXMessageBox.Show("Missing Document at Row " + (dr.Index + 1));
                    return false;
                }
            }

            var sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            var nExchangeRate = JALRABEXConvert.ToDecimal(txtExchange.Text);

            // The exchange-rate check gets both grids, the rate box, the voucher currency and the
            // date. It runs before the GST difference check.
            if (!JALRABEXUtility.checkExchangeRate(grdDetail, grdDetail2, txtExchange, JALRABEXCombobox.GetSelectedValueString(cboCurrency), dtpDate.Value)) return false;
            // The GST difference check looks only at the miscellaneous lines, using the voucher
            // currency and rate read above.
            if (!JALRABEXUtility.checkGstDifference("RV", grdDetail2, dtpDate.Value, sCurrencyCode, nExchangeRate, false)) return false;
            return true;
        }
        /// <summary>
        /// Copies the form into BLdocu before insert or update. The audit insert fields are set
        /// only when adding. isRPBank, isRPVoid and isRPReceipt are fixed values for this form.
        /// isPrintLH is the inverse of the posted flag.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }
            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
            BLdocu.dtRPDate = dtpDate.Text;
            // A Non-Trade voucher is stored with isRPMisc true, and FormShow uses that flag to
            // choose the radio button.
            BLdocu.isRPMisc = radMisc.Checked;
            BLdocu.isRPBank = false;
            // sBPCode is set here, before the detail loop, because lines with no account use the
            // partner's "IV_D" chart code.
            BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            BLdocu.sRPName = txtBP.Text;
            BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString(cboAddress);
            BLdocu.sRPNum = txtNum.Text;
            BLdocu.sRPRef = txtRef.Text;
            BLdocu.sRPUEN = txtUEN.Text;
            BLdocu.sRPMode = JALRABEXCombobox.GetSelectedValueString(cboMode);
            BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            BLdocu.nRPExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            BLdocu.nRPCharges = JALRABEXConvert.ToDecimal(txtCharges.Text);
            BLdocu.nRPTransAmount = JALRABEXConvert.ToDecimal(txtPAmt.Text);
            BLdocu.sRPTransCurrency = JALRABEXCombobox.GetSelectedValueString(cboPCurrency);
            BLdocu.nRPTransExchange = JALRABEXConvert.ToDecimal(txtPExch.Text);
            BLdocu.nRPBankAmount = JALRABEXConvert.ToDecimal(txtBAmt.Text);
            // The header exchange-tax choice is stored in sLayoutCode, the same field FormShow
            // reads it back from.
            BLdocu.sLayoutCode = JALRABEXCombobox.GetSelectedValueString(cboTax);
            BLdocu.sRPRemark = txtRemark.Text;
            BLdocu.isRPVoid = false;
            BLdocu.isRPReceipt = true;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sRPComment = ucDocuProperties.sComment;
            // isPrintLH is stored as the inverse of the posted flag, so an unposted voucher is
            // saved with isPrintLH true and cannot be printed.
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;
            //Detail1
            BLdocu.DtlList.Clear();
            // DtlList is rebuilt from scratch in row order. The grid has no user-added row, so
            // dr.Index equals the list position just added.
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                BLdocu.DtlList.Add(new RPBL.DtlBO());
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sRPDtlType = dr.Cells["DetailType"].Value + "";
                // Lines without their own account, such as AO lines from btnOther with
                // DetailAccountx set to "", fall back to the partner's "IV_D" chart code.
                if (dr.Cells["DetailAccountx"].Value + "" == "")//master account
                    ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sChartCode = JALRABEXUtility.getBPChartCode(BLdocu.sBPCode, "IV_D");
                else
                    ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sChartCode = dr.Cells["DetailAccountx"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sRPDtlRef = dr.Cells["DetailDocu"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sRPDtlRefNum = dr.Cells["DetailRef"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sJobCode = dr.Cells["DetailJobCode"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sRPDtlDescription = dr.Cells["DetailDescription"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).nRPDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDocuTAmt"].Value);
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailDocuAAmt"].Value);
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).sCurrencyCode = dr.Cells["DetailCurrency"].Value + "";
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).nRPDtlExchange = JALRABEXConvert.ToDecimal(dr.Cells["DetailExchange"].Value);
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).nRPDtlPayTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailPayTAmt"].Value);
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).nRPDtlPayAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailPayAAmt"].Value);
                ((RPDtl1DC)BLdocu.DtlList[dr.Index]).isRPDtlDeposit = JALRABEXConvert.ToBoolean(dr.Cells["DetailDeposit"].Value, false);
            }
            //Detail2
            BLdocu.DtlList2.Clear();
            // grdDetail2's trailing new row is always last, so skipping it keeps dr.Index equal to
            // the DtlList2 position.
            foreach (DataGridViewRow dr in grdDetail2.Rows)
            {
                if (dr.IsNewRow) continue;
                BLdocu.DtlList2.Add(new RPBL.DtlBO2());
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).dtRPDtlDate = JALRABEXConvert.ToDateTime(dr.Cells["DetailDate"].Value).ToString("yyyy-MM-dd");
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sRPDtlInvoice = dr.Cells["DetailInvoice"].Value + "";
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sRPDtlPermit = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailCountry"]);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sRPDtlDescription = dr.Cells["DetailDesc"].Value + "";
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sJobCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailJob"]);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).sTaxCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailTax"]);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);

                // If the voucher currency is the company currency, the accounting amounts equal
                // the transaction amounts. Otherwise the hidden accounting columns, filled by
                // calculateDetail2A, are used.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                {
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else
                {
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlAAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlAGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlATotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }
                // The local (GST) amounts come from the first column set whose currency matches.
                // For example, a voucher in USD for a company whose company and GST currencies are
                // both EUR takes the accounting columns.
                if (BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                {
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailTAmt"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailTGst"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailTTotal"].Value);
                }
                else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                {
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailAAmt"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailAGst"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailATotal"].Value);
                }
                else
                {
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLAmt = JALRABEXConvert.ToDecimal(dr.Cells["DetailLAmt"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLGst = JALRABEXConvert.ToDecimal(dr.Cells["DetailLGst"].Value);
                    ((RPDtl2DC)BLdocu.DtlList2[dr.Index]).nRPDtlLTotal = JALRABEXConvert.ToDecimal(dr.Cells["DetailLTotal"].Value);
                }
            }
            // The last-update stamp is set on every save, inserts included.
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }
        /// <summary>
        /// Shows the base form's next running number while adding. Existing vouchers keep their own
        /// number.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == FormStateEnum.Adding)
                txtNum.Text = RunName;
        }
        /// <summary>
        /// Returns from the import panel to the header panel and clears the voucher number. With a
        /// blank number, lstType2_Click excludes no postings as this voucher's own.
        /// </summary>
        protected override void ItemImportSingle()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemImportSingle();
            BLdocu.sRPNum = "";
            dtpDate.Focus();
        }
        /// <summary>
        /// Marks the current import as processed in the business layer.
        /// </summary>
        protected override void ItemImportStatusUpdate()
        {
            BLdocu.setImportStatus();
        }
        /// <summary>
        /// A new voucher starts with a blank stored number, so import lists exclude nothing, and
        /// the next running number is shown.
        /// </summary>
        protected override void ItemNew()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemNew();
            BLdocu.sRPNum = "";
            txtNum.Text = RunName;
            dtpDate.Focus();
        }
        /// <summary>
        /// A copy keeps the copied header and lines but gets a new number and today's date. Posting
        /// state, audit info and attachments are cleared, so nothing carries over from the source
        /// voucher.
        /// </summary>
        protected override void ItemCopy()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            base.ItemCopy();
            BLdocu.sRPNum = "";
            txtNum.Text = RunName;
            dtpDate.Value = JALRABEXDate.Now();
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            dtpDate.Focus();

        }
        /// <summary>
        /// LastId is saved so the list can return to this record after the edit ends.
        /// </summary>
        protected override void ItemEdit()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }
        /// <summary>
        /// Cancels the current voucher. It reloads the record, checks the accounting period, asks
        /// for confirmation, and then calls tranCancel while holding the database token.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                BLdocu.LoadByPK(CurrentId);
                // The period check gets the document type, number, date and post date. A closed
                // period stops the cancel before any prompt appears.
                if (!JALRABEXUtility.validateDatePeriod("RV", BLdocu.sRPNum, BLdocu.dtRPDate, BLdocu.dtPostDate, false)) return;
                if (!JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL")) return;
                // The token is taken just before the write and released just after it. The catch
                // block releases it too, so a failed cancel does not leave it held.
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranCancel();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iRP_id;
                // LastId is set before the base step so the refreshed list can find the cancelled
                // voucher again.
                base.ItemDelete();
            }
            catch (Exception errmsg)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(errmsg.Message, "ItemDelete()");
            }
        }
        /// <summary>
        /// Un-voids the current voucher under the database token. After that it calls the base
        /// delete step to end the action and refresh, the same way ItemDelete does.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL")) return;
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.LoadByPK(CurrentId);//retrieve till last update for checking
                BLdocu.tranUnVoid();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLdocu.iRP_id;
                base.ItemDelete();
            }
            catch (Exception errmsg)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(errmsg.Message, "ItemUnVoid()");
            }
        }
        /// <summary>
        /// Inserts the voucher that FormMoveToDataClass prepared. The date-period check runs before
        /// the token is taken, so a closed period stops the insert without locking.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtRPDate, false)) return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                // tranInsert receives the running number. The attachments are then saved under the
                // voucher number set on BLdocu.
                BLdocu.tranInsert(RunName);
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRPNum);
                // If the import panel is still open, the form switches back to the header panel
                // after a successful insert.
                if (ucImport.Visible)
                    JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // LastId becomes the new header id so the list can show the saved voucher.
                LastId = BLdocu.iRP_id;
                return base.ItemInsert();
            }
            catch (Exception errmsg)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(errmsg.Message, "ItemInsert()");
                return false;
            }
        }
        /// <summary>
        /// The stored version is loaded first so the period check can compare the old date and post
        /// date with the new date. This stops a voucher from being moved into or out of a closed
        /// period.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                RP _oldRP = new RP(CurrentAccess.cnPublic);
                _oldRP.LoadByPK(BLdocu.iRP_id);
                if (!JALRABEXUtility.validateDatePeriod("RV", BLdocu.sRPNum, BLdocu.dtRPDate, _oldRP.dtRPDate, _oldRP.dtPostDate, false)) return false;
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sRPNum);
                if (ucImport.Visible)
                    JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = CurrentId;
                return base.ItemUpdate();
            }
            catch (Exception errmsg)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(errmsg.Message, "ItemUpdate()");
                // An error message containing "[cx001]" reloads the voucher from the database, so
                // the form shows its current stored state after the failed update.
                if (errmsg.Message.Contains("[cx001]"))
                    FormShow(FormShowTypeEnum.Normal);
                return false;
            }
        }
        /// <summary>
        /// Prints only posted vouchers. isPrintLH true means unposted, and then the user gets a
        /// message instead.
        /// </summary>
        protected override void DocuPrint()
        {
            RP iRP = new RP(CurrentAccess.cnPublic);
            iRP.LoadByPK(CurrentId);
            if (!iRP.isPrintLH)
                base.DocuPrint();
            else
                JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }
        /// <summary>
        /// Both grids are wired to this handler. It marks the form as changed unless the form
        /// itself is writing values, and that mark is what lets the CellEndEdit handlers
        /// recalculate.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            FormValueChange = FormValueChangeEnum.Yes;
        }
        /// <summary>
        /// Both grids use this handler, so deleting a line from either one updates the subtotals
        /// and total.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotal();
        }
        /// <summary>
        /// Recalculates a debtor line after the user edits it. It acts only when a cell value
        /// really changed, and FormDisplay is set during the recalculation so the handler's own
        /// writes do not mark the form changed again.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            if (grdDetail.Rows[e.RowIndex].IsNewRow) grdDetail.NotifyCurrentCellDirty(true);
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sHeader = grdDetail.Columns[e.ColumnIndex].Name;
            DataGridViewRow dr = grdDetail.Rows[e.RowIndex];
            FormDisplay = FormDisplayEnum.Yes;
            switch (sHeader)
            {
                // A new document amount first refreshes the document's accounting amount, then the
                // transaction figures, then the accounting figures at the header rate.
                case "DetailDocuTAmt":// Document - Transaction Amount
                    dr.Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount(dr, "RV", txtNum.Text, cboBP.GetSelectedValueString(), dtpDate.Value));

                    JALRABEXUtility.calculateVoucherT(dr, sCurrency);
                    JALRABEXUtility.calculateVoucherA(dr, sCurrency, nExchange, dtpDate.Value);
                    break;
                // A changed received amount only needs its accounting figures recomputed at the
                // header rate.
                case "DetailPayTAmt":// Payment - Transaction Amount
                    JALRABEXUtility.calculateVoucherA(dr, sCurrency, nExchange, dtpDate.Value);
                    break;
            }
            CalculateTotal();
            // Clearing the change flag means the next CellEndEdit does nothing unless another
            // value change happens first.
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// The received amount can be edited only on lines whose currency differs from the voucher
        /// currency. Lines in the voucher currency take their document amount (see
        /// recalcualteDetail). The setting applies to the whole column and is re-applied each time
        /// a row is entered.
        /// </summary>
        private void grdDetail_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            string[] sCurrency = { grdDetail.Rows[e.RowIndex].Cells["DetailCurrency"].Value + "", JALRABEXCombobox.GetSelectedValueString(cboCurrency) };
            if (sCurrency[0] == sCurrency[1])
                grdDetail.Columns["DetailPayTAmt"].ReadOnly = true;
            else
                grdDetail.Columns["DetailPayTAmt"].ReadOnly = false;
        }
        /// <summary>
        /// Recalculates a miscellaneous line after a user edit. It uses the same FormDisplay and
        /// FormValueChange guard as grdDetail_CellEndEdit, then recomputes the transaction,
        /// accounting and local amounts depending on which column changed.
        /// </summary>
        private void grdDetail2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No) return;
            if (grdDetail2.Rows[e.RowIndex].IsNewRow) grdDetail2.NotifyCurrentCellDirty(true);
            string sCurrency = cboCurrency.GetSelectedValueString();
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            string sHeader = grdDetail2.Columns[e.ColumnIndex].Name;
            DataGridViewRow dr = grdDetail2.Rows[e.RowIndex];
            FormDisplay = FormDisplayEnum.Yes;
            switch (sHeader)
            {
                case "DetailAccount":
                    // An account with a fixed tax code in jalrabexTaxChart forces that tax, locks
                    // the tax cell and recalculates the amounts. Any other account leaves the tax
                    // cell free to edit.
                    string sChartCode = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dr.Cells["DetailAccount"]);
                    string sSql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + sqlText(sChartCode) + "'";
                    DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                    if (dt.Rows.Count != 0)
                    {
                        JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dr.Cells["DetailTax"], dt.Rows[0][0] + "");
                        JALRABEXUtility.calculateDetail2T(dr, sCurrency);
                        JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, dtpDate.Value);
                        JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
                        JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], true);
                    }
                    else
                        JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], false);
                    break;
                // A changed amount or tax code recomputes the GST and total from the amount
                // (calculateDetail2T), then the accounting and local figures.
                case "DetailTAmt":
                    JALRABEXUtility.calculateDetail2T(dr, sCurrency);
                    JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
                    break;
                case "DetailTax":
                    JALRABEXUtility.calculateDetail2T(dr, sCurrency);
                    JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
                    break;
                // A GST typed by hand goes through calculateDetail2TGst instead, which starts from
                // that GST value, before the accounting and local figures are refreshed.
                case "DetailTGst":
                    JALRABEXUtility.calculateDetail2TGst(dr, sCurrency);
                    JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, dtpDate.Value);
                    JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
                    break;
                default:
                    break;
            }
            // After any edit, the tax cell's read-only state is set again from the line's tax and
            // GST cells.
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[e.RowIndex].Cells["DetailTax"], grdDetail2.Rows[e.RowIndex].Cells["DetailTGst"]);
            // CalculateTotal runs after every edit to a miscellaneous line, so the Misc. total and
            // the overall total always include the latest change.
            CalculateTotal();
            FormValueChange = FormValueChangeEnum.No;
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// When a row is added by the user, this passes the row and the row above it to CopyGrdCell
        /// for the DetailTax column. Rows added while FormDisplay is Yes are left alone.
        /// </summary>
        private void grdDetail2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes) return;
            int iRow = 0;
            // The current row decides which line is filled, and the added row's index is used only
            // when no row is current. Row 0 has no row above, so nothing is copied.
            if (grdDetail2.CurrentRow == null)
                iRow = e.RowIndex;
            else
                iRow = grdDetail2.CurrentRow.Index;
            if (iRow > 0)
                JALRABEXUtility.CopyGrdCell(grdDetail2.Rows[iRow], grdDetail2.Rows[iRow - 1], new string[] { "DetailTax" });
            JALRABEXUtility.setGrdTaxCellReadOnly(grdDetail2.Rows[iRow].Cells["DetailTax"], grdDetail2.Rows[e.RowIndex].Cells["DetailTGst"]);
        }
        /// <summary>
        /// These four buttons act on the grid of the selected tab. In Non-Trade mode pg1 is
        /// removed, so they can only reach grdDetail2.
        /// </summary>
        private void btnInsertLine_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.InsertLine();
                    break;
                case "pg2":
                    grdDetail2.InsertLine();
                    break;
            }
        }
        private void btnDeleteLine_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.DeleteLine();
                    break;
                case "pg2":
                    grdDetail2.DeleteLine();
                    break;
            }
        }
        private void btnUp_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.moveRowUp();
                    break;
                case "pg2":
                    grdDetail2.moveRowUp();
                    break;
            }
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            switch (tabType.SelectedTab.Name)
            {
                case "pg1":
                    grdDetail.moveRowDown();
                    break;
                case "pg2":
                    grdDetail2.moveRowDown();
                    break;
            }
        }
        /// <summary>
        /// Adds one "AO" line to the debtor grid from the dialog. A partner is required, and a
        /// dialog closed without a document adds nothing.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            if (cboBP.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("Business Partner Not Selected");
                return;
            }
            var sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            // The dialog receives the voucher date, currency and rate text, and returns the
            // document, reference, currency, rate and job for the new line.
            frmAdvanceOverPaymentDialog frm = new frmAdvanceOverPaymentDialog(dtpDate.Value, sCurrency, txtExchange.Text);
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            if (frm.sDocument == "") return;
            //Transfer data from dialog to grid
            int iRow = grdDetail.Rows.Add();
            grdDetail.Rows[iRow].Cells["DetailType"].Value = "AO";
            grdDetail.Rows[iRow].Cells["DetailAccountx"].Value = "";
            grdDetail.Rows[iRow].Cells["DetailDocu"].Value = frm.sDocument;
            grdDetail.Rows[iRow].Cells["DetailRef"].Value = frm.sReference;
            // The document amount starts at zero. calculateVoucherT and calculateVoucherA then
            // derive the line's figures from the amounts present.
            grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = "0";
            grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, 0);
            grdDetail.Rows[iRow].Cells["DetailCurrency"].Value = frm.sCurrency;
            grdDetail.Rows[iRow].Cells["DetailExchange"].Value = frm.sExchange;
            grdDetail.Rows[iRow].Cells["DetailJobCode"].Value = frm.sJob;
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            JALRABEXUtility.calculateVoucherT(grdDetail.Rows[iRow], sCurrency);
            JALRABEXUtility.calculateVoucherA(grdDetail.Rows[iRow], sCurrency, nExchange, dtpDate.Value);
            // CalculateTotal also disables cboMode now that an AO line exists.
            CalculateTotal();
        }
        /// <summary>
        /// Recomputes the three totals in the voucher currency. For the Debtor total it adds each
        /// line's received amount, and for the Misc. total each line's total incl. GST. For
        /// example, debtor 500.00 and misc 120.00 make a total of 620.00.
        /// </summary>
        private void CalculateTotal()
        {
            string sCurrency = cboCurrency.GetSelectedValueString();
            int iDec = JALRABEXUtility.getDecimalPlace(sCurrency);
            string sDecFormat = JALRABEXUtility.getDecimalFormat(sCurrency);

            decimal nTotal = 0;
            decimal nTotal1 = 0;
            // User-added rows are skipped so an empty trailing row adds nothing.
            foreach (DataGridViewRow item in grdDetail.Rows)
            {
                if (item.IsNewRow) continue;
                nTotal += JALRABEXConvert.ToDecimal(item.Cells["DetailPayTAmt"].Value);
                nTotal1 += JALRABEXConvert.ToDecimal(item.Cells["DetailPayTAmt"].Value);
            }
            txtSub1.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, nTotal1);
            decimal nTotal2 = 0;
            foreach (DataGridViewRow item in grdDetail2.Rows)
            {
                if (item.IsNewRow) continue;
                nTotal += JALRABEXConvert.ToDecimal(item.Cells["DetailTTotal"].Value);
                nTotal2 += JALRABEXConvert.ToDecimal(item.Cells["DetailTTotal"].Value);
            }
            txtSub2.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, nTotal2);
            txtTotal.Text = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, nTotal);
            // Runs on every total recalculation, so the partner and mode locks always match the
            // current grid.
            CheckDetailContainImport();
        }
        /// <summary>
        /// Locks header choices that the debtor lines depend on. Any line fixes the partner, since
        /// the lines belong to that partner's ledger. An AO line also fixes the mode.
        /// </summary>
        private void CheckDetailContainImport()
        {
            //If detail contained imported AO
            if (grdDetail.Rows.Count > 0)
                cboBP.Enabled = false;
            else
                cboBP.Enabled = true;

            bool enabled = true;
            foreach (DataGridViewRow item in grdDetail.Rows)
            {
                if (item.Cells["DetailType"].Value + "" == "AO")
                {
                    enabled = false;
                    break;
                }
            }
            cboMode.Enabled = enabled;
        }
        /// <summary>
        /// Reloads the selected partner's locations. The partner's default location is picked only
        /// for user changes; when a record is shown, FormShow selects the stored location instead.
        /// </summary>
        private void cboBP_SelectedIndexChanged(object sender, EventArgs e)
        {
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, JALRABEXCombobox.GetSelectedValueString(cboBP));
            if (FormDisplay != FormDisplayEnum.Yes)
                JALRABEXUtility.getBPDefaultLocation(cboAddress, JALRABEXCombobox.GetSelectedValueString(cboBP), true);
        }
        /// <summary>
        /// Updates the voucher to the selected payment mode. The voucher currency follows the
        /// mode's currency (for user changes only), the charges box follows the mode, and the
        /// received-amount header shows the currency code.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sMode = JALRABEXCombobox.GetSelectedValueString(cboMode);
            string sCurrency = JALRABEXUtility.getModeCurrency(sMode);
            if (FormDisplay != FormDisplayEnum.Yes)
                JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            showBankCharges(sMode);
            //display detail amount column caption with sCurrency
            FormDisplay = FormDisplayEnum.Yes;
            // The header text is set with FormDisplay at Yes. FormDisplay is then set to No,
            // whatever its value was before.
            grdDetail.Columns["DetailPayTAmt"].HeaderText = "Receive Amount (" + sCurrency + ")";
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// The exchange-rate box is enabled only for foreign currencies. For user changes, it also
        /// fetches the rate for the voucher date, recalculates every line, and matches the
        /// bank-rate fields to the received-amount currency.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            if (sCurrency == CurrentAccess.sCompanyCurrency)
                txtExchange.Enabled = false;
            else
                txtExchange.Enabled = true;
            // When a record is being shown, or no currency is selected, only the enabled state of
            // the rate box is updated and the stored rate and amounts are kept.
            if (FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1) return;
            txtExchange.Text = JALRABEXUtility.getExchangeRate(sCurrency, dtpDate.Value).ToString("#,##0.######");
            recalcualteDetail();

            // If the bank currency equals the received-amount currency, the bank rate is fixed at
            // 1 and the bank amount becomes read-only and derived. Otherwise both can be typed in.
            if (JALRABEXCombobox.GetSelectedValueString(cboCurrency) == JALRABEXCombobox.GetSelectedValueString(cboPCurrency))
            {
                txtPExch.Text = "1";
                calculateBankAmount();
                txtPExch.Enabled = false;
                txtBAmt.Enabled = false;
            }
            else
            {
                txtPExch.Enabled = true;
                txtBAmt.Enabled = true;
            }
        }
        /// <summary>
        /// Applies the same rule when the received-amount currency changes: same currency means
        /// rate 1 with a derived, read-only bank amount, and a different currency lets the user
        /// type both.
        /// </summary>
        private void cboPCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (JALRABEXCombobox.GetSelectedValueString(cboCurrency) == JALRABEXCombobox.GetSelectedValueString(cboPCurrency))
            {
                txtPExch.Text = "1";
                calculateBankAmount();
                txtPExch.Enabled = false;
                txtBAmt.Enabled = false;
            }
            else
            {
                txtPExch.Enabled = true;
                txtBAmt.Enabled = true;
            }
        }
        /// <summary>
        /// Enter stores the text in Tag, and Leave compares the two numerically. So editing that
        /// does not change the value, such as 1.5 against 1.50, does not trigger recalculation.
        /// </summary>
        private void txtExchange_Enter(object sender, EventArgs e)
        {
            txtExchange.Tag = txtExchange.Text;
        }
        private void txtExchange_Leave(object sender, EventArgs e)
        {
            decimal ndOriginal = JALRABEXConvert.ToDecimal(txtExchange.Tag.ToString());
            decimal ndCurrent = JALRABEXConvert.ToDecimal(txtExchange.Text.ToString());
            if (ndOriginal != ndCurrent)
                recalcualteDetail();
        }
        /// <summary>
        /// Recalculates every line after the voucher currency or rate changes. Debtor lines in the
        /// voucher currency get a received amount equal to their document amount, and all lines get
        /// their accounting figures recomputed. Miscellaneous lines also get their local figures.
        /// </summary>
        private void recalcualteDetail()
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            
            foreach (DataGridViewRow dr in grdDetail.Rows)
            {
                if (dr.IsNewRow) continue;
                if (sCurrency == dr.Cells["DetailCurrency"].Value + "")
                    dr.Cells["DetailPayTAmt"].Value = dr.Cells["DetailDocuTAmt"].Value;
                JALRABEXUtility.calculateVoucherA(dr, sCurrency, nExchange, dtpDate.Value);
            }


            foreach (DataGridViewRow dr in grdDetail2.Rows)
            {
                if (dr.IsNewRow) continue;
                JALRABEXUtility.calculateDetail2A(dr, sCurrency, nExchange, dtpDate.Value);
                JALRABEXUtility.calculateDetailL(dr, sCurrency, dtpDate.Value);
            }
        }
        /// <summary>
        /// Stores the received amount on entry so that Leave recalculates only on a real numeric
        /// change.
        /// </summary>
        private void txtPAmt_Enter(object sender, EventArgs e)
        {
            txtPAmt.Tag = txtPAmt.Text;
        }
        /// <summary>
        /// A changed received amount is reformatted in its own currency, and then the bank amount
        /// is derived again from it.
        /// </summary>
        private void txtPAmt_Leave(object sender, EventArgs e)
        {
            decimal ndOriginal = JALRABEXConvert.ToDecimal(txtPAmt.Tag.ToString());
            decimal ndCurrent = JALRABEXConvert.ToDecimal(txtPAmt.Text.ToString());
            if (ndOriginal != ndCurrent)
            {
                txtPAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEXCombobox.GetSelectedValueString(cboPCurrency), ndCurrent);
                calculateBankAmount();
            }
        }
        private void txtPExch_Enter(object sender, EventArgs e)
        {
            txtPExch.Tag = txtPExch.Text;
        }
        /// <summary>
        /// Only a numeric change of the bank rate recomputes the bank amount.
        /// </summary>
        private void txtPExch_Leave(object sender, EventArgs e)
        {
            decimal ndOriginal = JALRABEXConvert.ToDecimal(txtPExch.Tag.ToString());
            decimal ndCurrent = JALRABEXConvert.ToDecimal(txtPExch.Text.ToString());
            if (ndOriginal != ndCurrent)
                calculateBankAmount();
        }
        /// <summary>
        /// The bank amount is the received amount times the bank rate, formatted in the voucher
        /// currency. For example, 100.00 at 1.35 gives 135.00.
        /// </summary>
        private void calculateBankAmount()
        {
            decimal nPAmt = JALRABEXConvert.ToDecimal(txtPAmt.Text.ToString());
            decimal nPExch = JALRABEXConvert.ToDecimal(txtPExch.Text.ToString());
            txtBAmt.Text = JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency), nPAmt * nPExch);
        }
        /// <summary>
        /// Choosing terms replaces the whole remark with the selected terms value, so any earlier
        /// remark text is lost.
        /// </summary>
        private void cboTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRemark.Text = JALRABEXCombobox.GetSelectedValueString(cboTerms);
        }
        /// <summary>
        /// Text that is not numeric becomes zero. Valid input is reformatted in the voucher
        /// currency, for example 12.5 becomes 12.50 for a two-decimal currency.
        /// </summary>
        private void txtCharges_Leave(object sender, EventArgs e)
        {
            if (JALRABEXUtility.IsNumeric(txtCharges.Text))
                txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency), JALRABEXConvert.ToDecimal(txtCharges.Text));
            else
                txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEXCombobox.GetSelectedValueString(cboCurrency), 0);
        }
        /// <summary>
        /// The charges box is shown only when the mode has a charges account. When hidden it is
        /// reset to 0.00, so charges the user cannot see never reduce the expected bank amount in
        /// FormValidate.
        /// </summary>
        private void showBankCharges(string sMode)
        {
            bool isVisible = true;
            string sChartCode = JALRABEXUtility.getChargesChartCode(sMode);
            if (sChartCode == "")
                isVisible = false;
            lblCharges.Visible = isVisible;
            txtCharges.Visible = isVisible;
            if (!isVisible) //MUST CLEAR
                txtCharges.Text = "0.00";
        }
        /// <summary>
        /// Opens the import panel for the selected partner. It first selects the Debtor tab,
        /// because imports only fill grdDetail, and clears the previous lists.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cboBP.SelectedIndex != -1)
            {
                tabType.SelectedIndex = 0;
                ucImport.Clear();
                JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, false);
            }
            else JALRABEXUtility.ShowMessage("IMPORT_NO_CUSTOMER");
        }

        /// <summary>
        /// Part of the import interface. It returns null, as this form supplies no type-1 list.
        /// </summary>
        public JALRABEXListItem[] lstType1_Click(string sType, string sSearch)
        {
            return null;
        }
        /// <summary>
        /// Builds the import lists for the selected partner from jalrabexGLSummary. RP1 lists open
        /// documents and RP2 settled ones. RP3 lists open advance (AO) entries and RP4 settled
        /// ones. Postings made by this voucher (type RV with its number) are always left out.
        /// </summary>
        public DataTable lstType2_Click(string sType, string sSearch)
        {
            // The ?? "" guard and sqlText make sure a missing partner gives an empty quoted code.
            string sBPCode = sqlText(JALRABEXCombobox.GetSelectedValueString(cboBP) ?? "");
            DataTable dt = new DataTable();
            string sSql = "";
            if (sType == "RP1" || sType == "RP2")
            {
                sSql = "SELECT ImportAccountx, ImportDate, ImportDue,  ImportCurrency, ImportExchange, ImportType, ImportDocu, ImportRef, ImportJob, ImportAmount, ImportOutstandAmt";
                sSql += Environment.NewLine + "FROM {|";
                sSql += Environment.NewLine + "  SELECT sGLRef_1 AS ImportType, sGLRef_2 AS ImportDocu,";
                sSql += Environment.NewLine + "  sCurrencyCode AS ImportCurrency, sChartCode AS ImportAccountx, ISNULL(sJobCode, '') AS ImportJob,";
                // ImportAmount adds only the document's own postings (sGLRef_1 equal to
                // sDocuType). ImportOutstandAmt adds every signed posting against it. For example,
                // an invoice debit of 1,000 and a later receipt credit of 400 give amount 1,000
                // and outstanding 600.
                sSql += Environment.NewLine + "  SUM(CASE WHEN sGLRef_1 = sDocuType THEN (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS ImportAmount,";
                sSql += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                sSql += Environment.NewLine + "  FROM jalrabexGLSummary";
                sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sBPCode + "'";
                // AO entries are left out here because RP3 and RP4 list them separately.
                sSql += Environment.NewLine + "  AND sGLRef_1 IS NOT NULL AND sGLRef_1 <> 'AO' AND NOT (sDocuType = 'RV' AND sDocuNum = '" + sqlText(BLdocu.sRPNum) + "')";
                sSql += Environment.NewLine + "  GROUP BY sGLRef_1, sGLRef_2, sCurrencyCode, sChartCode, sJobCode";
                // Documents whose own postings net to zero are left out, so every listed row has a
                // non-zero original amount.
                sSql += Environment.NewLine + "  HAVING SUM(CASE WHEN sGLRef_1 = sDocuType THEN (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) <> 0";
                sSql += Environment.NewLine + "|} a";
                sSql += Environment.NewLine + "LEFT OUTER JOIN {|";
                sSql += Environment.NewLine + "  SELECT sDocuType, sDocuNum,";
                sSql += Environment.NewLine + "  dtGLDate AS ImportDate, dtGLDueDate AS ImportDue, sDocuRef AS ImportRef, nExchange AS ImportExchange";
                sSql += Environment.NewLine + "  FROM (";
                // For each document, the highest iGL_id picks one posting row. That row supplies
                // the date, due date, reference and exchange rate shown in the list.
                sSql += Environment.NewLine + "    SELECT MAX(iGL_id) AS ID";
                sSql += Environment.NewLine + "    FROM jalrabexGLSummary";
                sSql += Environment.NewLine + "    WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sBPCode + "' AND sGLRef_1 = sDocuType";
                sSql += Environment.NewLine + "    GROUP BY sCompanyCode, sDocuType, sDocuNum";
                sSql += Environment.NewLine + "  ) id";
                sSql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexGLSummary gl ON id.ID = gl.iGL_id";
                sSql += Environment.NewLine + "|} b ON a.ImportType = b.sDocuType AND a.ImportDocu = b.sDocuNum";
                // RP2 keeps fully settled documents (outstanding exactly zero), and RP1 keeps
                // everything still open.
                if (sType == "RP2")
                    sSql += Environment.NewLine + "WHERE ImportOutstandAmt = 0";
                else
                    sSql += Environment.NewLine + "WHERE ImportOutstandAmt <> 0";
                // The search text is turned into a LIKE condition on the document number.
                if (sSearch != "")
                    sSql += Environment.NewLine + "AND ImportDocu " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "ORDER BY ImportDocu";

                this.Cursor = Cursors.WaitCursor;

                dt = JALRABEXUtility.getDataTable(sSql, true);
            }
            else if (sType == "RP3" || sType == "RP4")
            {
                // AO entries are grouped by account, reference, job, currency and rate. Advances
                // with the same number but a different rate therefore stay separate rows.
                sSql = "SELECT sChartCode AS ImportAccountx, sGLRef_1 AS ImportType, sGLRef_2 AS ImportDocu, sGLRef_4 AS ImportRef, sJobCode AS ImportJob, sCurrencyCode AS ImportCurrency, nExchange AS ImportExchange,";
                sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportAmount,";
                sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS ImportOutstandAmt";
                sSql += Environment.NewLine + "FROM jalrabexGLSummary";
                sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sBPCode + "' AND sGLRef_1 = 'AO'";
                sSql += Environment.NewLine + "AND NOT (sDocuType = 'RV' AND sDocuNum = '" + sqlText(BLdocu.sRPNum) + "')";
                if (sSearch != "")
                    sSql += Environment.NewLine + "AND sGLRef_2 " + JALRABEXConvert.ToSQLLikeString(sSearch);
                sSql += Environment.NewLine + "GROUP BY sChartCode, sGLRef_1, sGLRef_2, sGLRef_4, sJobCode, sCurrencyCode, nExchange ";
                // RP4 shows advances that net to zero, and RP3 shows those with a balance left.
                if (sType == "RP4")
                    sSql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) = 0 ";
                else
                    sSql += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0 ";
                sSql += Environment.NewLine + "ORDER BY sGLRef_2 ";
                this.Cursor = Cursors.WaitCursor;
                dt = JALRABEXUtility.getDataTable(sSql, false);
            }
            // Any other type returns the empty table created above. The cursor is reset on both
            // paths that run a query.
            this.Cursor = Cursors.Default;
            return dt;
        }
        public DataTable lstDocu_Click(string sType, int iId)
        {
            return null;
        }
        public void ImportHeader_Click(string sType, int iId)
        {
        }
        public void ImportHeader_Click2(string sType, string sNum)
        {
            if (sNum == "")
            {
            }
        }
        /// <summary>
        /// Replaces the whole debtor grid with the rows chosen in the import panel. If any chosen
        /// AO row's currency differs from the voucher currency, nothing is imported. The user is
        /// also asked before existing lines are dropped.
        /// </summary>
        public void ImportDetails_Click(string sType, int iId, DataGridViewRowCollection drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportType"].Value + "" == "AO" && dr.Cells["ImportCurrency"].Value + "" != JALRABEXCombobox.GetSelectedValueString(cboCurrency))
                {
                    JALRABEXMessageBox.Show("Unable to import. Advance Payment Currency Different From Bank Currency");
                    return;
                }
            }
            if (grdDetail.RowCount != 0)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to re-import?", "CANCEL")) return;
            }

            grdDetail.Rows.Clear();
            // FormDisplay is Yes while the rows are written, so the change and edit handlers skip
            // them and the totals are computed once at the end.
            FormDisplay = FormDisplayEnum.Yes;
            foreach (DataGridViewRow dr1 in drc)
                importDetail(dr1, null, null);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// Adds the chosen rows to the lines already in the grid. It refuses the whole batch if any
        /// row is already present: AO rows match on document, type and reference, and other rows on
        /// document, type and job.
        /// </summary>
        public void ImportDetail_Click(string sType, int iId, List<DataGridViewRow> drc)
        {
            foreach (DataGridViewRow dr in drc)
            {
                if (dr.Cells["ImportType"].Value + "" == "AO" && dr.Cells["ImportCurrency"].Value + "" != JALRABEXCombobox.GetSelectedValueString(cboCurrency))
                {
                    JALRABEXMessageBox.Show("Unable to import. Advance Payment Currency Different From Bank Currency");
                    return;
                }
            }
            foreach (DataGridViewRow dr in drc)
            {
                foreach (DataGridViewRow dr1 in grdDetail.Rows)
                {
                    if (dr.Cells["ImportType"].Value + "" == "AO")
                    {
                        if (dr1.Cells["DetailDocu"].Value + "" == dr.Cells["ImportDocu"].Value + ""
                        && dr1.Cells["DetailType"].Value + "" == dr.Cells["ImportType"].Value + ""
                        && dr1.Cells["DetailRef"].Value + "" == dr.Cells["ImportRef"].Value + "")
                        {
                            JALRABEXMessageBox.Show("Unable to import. Item is already imported.");
                            return;
                        }
                    }
                    else
                    {
                        if (dr1.Cells["DetailDocu"].Value + "" == dr.Cells["ImportDocu"].Value + ""
                        && dr1.Cells["DetailType"].Value + "" == dr.Cells["ImportType"].Value + ""
                        && dr1.Cells["DetailJobCode"].Value + "" == dr.Cells["ImportJob"].Value + "")
                        {
                            JALRABEXMessageBox.Show("Unable to import. Item is already imported.");
                            return;
                        }
                    }
                }
            }
            // Rows are imported only after every duplicate check has passed, so a batch is added
            // in full or not at all.
            FormDisplay = FormDisplayEnum.Yes;
            foreach (DataGridViewRow dr in drc)
                importDetail(dr, null, null);
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }
        public void btnBatch_Click()
        {
        }
        /// <summary>
        /// Spreads an amount over the chosen rows in order. The dialog starts at the bank amount,
        /// the Misc. total is subtracted, and each row is paid in full until the rest only covers
        /// part of one. For example, 1,000 less 200 misc leaves 800, so outstanding 500 and 500
        /// become 500 paid and 300 paid.
        /// </summary>
        public void btnDistribution_Click(DataGridViewRowCollection drc)
        {
            frmAmountDialog dialog = new frmAmountDialog(JALRABEXConvert.ToDecimal(txtBAmt.Text));
            if (dialog.ShowDialog() == DialogResult.Cancel) return;
            // A cancelled dialog or a zero amount stops here. So does a remainder of zero or less
            // after the misc total is subtracted.
            if (dialog.Amount == 0M) return;

            decimal nAmount = dialog.Amount;
            decimal nOutstand = JALRABEXConvert.ToDecimal(txtSub2.Text);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);
            nAmount -= nOutstand;
            if (nAmount <= 0) return;

            if (grdDetail.RowCount - 1 != 0)
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to re-distribution?")) return;
                grdDetail.Rows.Clear();
            }
            FormDisplay = FormDisplayEnum.Yes;
            foreach (DataGridViewRow dr in drc)
            {
                decimal outstand = JALRABEXConvert.ToDecimal(dr.Cells["ImportOutstandAmt"].Value);
                string currency = dr.Cells["ImportCurrency"].Value + "";
                decimal exchange = JALRABEXConvert.ToDecimal(dr.Cells["ImportExchange"].Value);
                // A row in the voucher currency is compared directly. A full payment imports the
                // whole outstanding, and a partial one imports the remainder as both document and
                // paid amount.
                if (sCurrency == currency)
                {
                    if (nAmount >= outstand)
                    {
                        importDetail(dr, null, null);
                        nAmount -= outstand;
                    }
                    else
                    {
                        importDetail(dr, nAmount, null);
                        nAmount = 0;
                    }
                }
                else
                {
                    // For a foreign row, its outstanding is first converted into the voucher
                    // currency at the two rates on the voucher date, so it can be compared with
                    // the remaining amount.
                    decimal nAComputed = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, currency, exchange, sCurrency, nExchange, outstand);
                    if (nAmount >= nAComputed)
                    {
                        importDetail(dr, null, nAComputed);
                        nAmount -= nAComputed;
                    }
                    else
                    {
                        // For a partial foreign payment, the remainder is converted back into the
                        // row's currency. That gives the document amount to settle, while the
                        // remainder itself is the received amount.
                        decimal nTComputed = JALRABEXUtility.convertAmountFromCurrencyToCurrency(dtpDate.Value, sCurrency, nExchange, currency, exchange, nAmount);
                        importDetail(dr, nTComputed, nAmount);
                        nAmount = 0;
                    }
                }
                // The loop stops once the amount is used up, so later rows are not imported.
                if (nAmount <= 0)
                    break;
            }
            CalculateTotal();
            FormDisplay = FormDisplayEnum.No;
        }
        /// <summary>
        /// Appends one debtor line from an import row. With a null nOutstand the full outstanding
        /// is the document amount; otherwise nOutstand is, formatted in the row's currency. When
        /// nPay is given it becomes the received amount in the voucher currency. The line's
        /// transaction and accounting figures are then derived.
        /// </summary>
        private void importDetail(DataGridViewRow dr, decimal? nOutstand, decimal? nPay)
        {
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            decimal nExchange = JALRABEXConvert.ToDecimal(txtExchange.Text);

            int iRow = grdDetail.Rows.Add();
            grdDetail.Rows[iRow].Cells["DetailType"].Value = dr.Cells["ImportType"].Value;
            grdDetail.Rows[iRow].Cells["DetailAccountx"].Value = dr.Cells["ImportAccountx"].Value;
            grdDetail.Rows[iRow].Cells["DetailDocu"].Value = dr.Cells["ImportDocu"].Value;
            grdDetail.Rows[iRow].Cells["DetailRef"].Value = dr.Cells["ImportRef"].Value;
            grdDetail.Rows[iRow].Cells["DetailJobCode"].Value = dr.Cells["ImportJob"].Value;
            grdDetail.Rows[iRow].Cells["DetailCurrency"].Value = dr.Cells["ImportCurrency"].Value;
            grdDetail.Rows[iRow].Cells["DetailExchange"].Value = dr.Cells["ImportExchange"].Value;
            if (nOutstand == null)
            {
                grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = dr.Cells["ImportOutstandAmt"].Value;
                // The document's accounting amount is looked up from the import row, the voucher
                // number, the partner and the date. The overload on the partial branch also takes
                // the partial amount.
                grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount2(dr, "RV", txtNum.Text, cboBP.GetSelectedValueString(), dtpDate.Value));
            }
            else
            {
                decimal nTRef = JALRABEXConvert.ToDecimal(nOutstand);
                grdDetail.Rows[iRow].Cells["DetailDocuTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(dr.Cells["ImportCurrency"].Value + "", nTRef);
                grdDetail.Rows[iRow].Cells["DetailDocuAAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXUtility.getDocumentAAmount2(dr, "RV", txtNum.Text, cboBP.GetSelectedValueString(), dtpDate.Value, nTRef));
            }
            if (nPay != null)
                grdDetail.Rows[iRow].Cells["DetailPayTAmt"].Value = JALRABEXUtility.convertAmountToCurrencyFormat(sCurrency, JALRABEXConvert.ToDecimal(nPay));
            JALRABEXUtility.calculateVoucherT(grdDetail.Rows[iRow], sCurrency);
            JALRABEXUtility.calculateVoucherA(grdDetail.Rows[iRow], sCurrency, nExchange, dtpDate.Value);
        }
        /// <summary>
        /// Called by the import panel's back action; it switches back to the header panel.
        /// </summary>
        public void Back_Click()
        {
            JALRABEXUtility.ImportScreenAnimation(pDocu, ucImport, true);
        }
        /// <summary>
        /// Opens the ledger report for this voucher's number.
        /// </summary>
        protected override void OpenGLReport()
        {
            OpenGLReport(BLdocu.sRPNum);
        }
        /// <summary>
        /// Both radio buttons rebuild the layout on click. Setting them from code does not raise
        /// Click, so that code calls MiscellaneousTransaction itself.
        /// </summary>
        private void radTrade_Click(object sender, EventArgs e)
        {
            MiscellaneousTransaction();
        }
        private void radMisc_Click(object sender, EventArgs e)
        {
            MiscellaneousTransaction();
        }
        /// <summary>
        /// Switches between the Trade layout (partner combo, import, AO button, exchange tax for
        /// GST-registered companies) and the Non-Trade layout (free-text payer and UEN). It clears
        /// the fields of the layout being hidden, then adds or removes the Debtor tab.
        /// </summary>
        private void MiscellaneousTransaction()
        {
            cboBP.Visible = radTrade.Checked;
            txtBP.Visible = radMisc.Checked;
            lblUEN.Visible = radMisc.Checked;
            txtUEN.Visible = radMisc.Checked;
            btnImportDocu.Visible = radTrade.Checked;
            btnOther.Visible = radTrade.Checked;
            if (CurrentAccess.isCompanyGstRegistered)
            {
                lblTax.Visible = radTrade.Checked;
                cboTax.Visible = radTrade.Checked;
            }
            else
            {
                lblTax.Visible = false;
                cboTax.Visible = false;
            }
            if (radMisc.Checked)
            {
                // Non-Trade vouchers have no partner and no exchange tax, so both selections are
                // cleared.
                cboBP.NullValue();
                cboTax.NullValue();
            }
            if (radTrade.Checked)
            {
                txtBP.Text = "";
                txtUEN.Text = "";
                // Returning to Trade restores the exchange tax that was saved in Tag by FormClear
                // or FormShow.
                if (CurrentAccess.isCompanyGstRegistered)
                    JALRABEXCombobox.SetSelectedValue(cboTax, cboTax.Tag.ToString());
            }

            //Show Correct Tab
            TabPageConfiguration(radMisc.Checked);
        }
        /// <summary>
        /// Removes or restores the Debtor tab. The loop first checks whether pg1 is currently in
        /// the tab control, so it is never removed twice or inserted twice.
        /// </summary>
        private void TabPageConfiguration(bool isMisc)
        {
            var hasDetail1 = false;
            foreach (TabPage item in tabType.TabPages)
            {
                if (item == pg1)
                {
                    hasDetail1 = true;
                    break;
                }
            }

            // Non-Trade clears the debtor lines; the RowsRemoved handler then updates the totals.
            // pg2 is selected before pg1 is removed, and the Debtor subtotal is hidden.
            if (isMisc)
            {
                //Remove Details tab 
                grdDetail.Rows.Clear();
                tabType.SelectedTab = pg2;
                if (hasDetail1) tabType.TabPages.Remove(pg1);

                lblSub1.Visible = false;
                txtSub1.Visible = false;
            }
            else
            {
                //Bring back Details tab
                if (!hasDetail1) tabType.TabPages.Insert(0, pg1);
                tabType.SelectedTab = pg1;
                lblSub1.Visible = true;
                txtSub1.Visible = true;
            }
        }

        /// <summary>
        /// Prints an envelope for the selected partner. With no partner selected, as in Non-Trade
        /// mode, nothing is printed.
        /// </summary>
        protected override void printEnvelope()
        {
            string sBPCode = JALRABEXCombobox.GetSelectedValueString(cboBP);
            if (sBPCode == "") return;
            printEnvelope(sBPCode);
        }
    }
}
