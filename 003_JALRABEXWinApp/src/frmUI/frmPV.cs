/*
 * Runs a payment voucher form. Form_Load creates the BLdocu business object on the public
 * connection, then sets up the import control, the form base and the document-properties control.
 * After that the form answers the base class's hooks. The two list hooks pass a WHERE clause or
 * the current record to BLdocu and hand its dtGridList to FillGrdList. Report preview and property
 * editing read the voucher's stored document-property XML, using TranId in log mode and CurrentId
 * otherwise. FormClear resets the header inputs from the system-default row, empties all three
 * detail grids and then recalculates the totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.Utility.Resources;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmPV : JALRABEXFormBase, IFucDocuImportNew {
        /// <summary>
        /// Created in FormInit, so every override below that uses it depends on Form_Load having
        /// run first.
        /// </summary>
        private RPBL BLdocu;
        private DataSet dsSimilarRef = new DataSet();
        private DateTime dtChequeDate;

        private ccTabControl tabDocu;
        private TabPage pgDetails;
        private ccDateTimePicker dtpDate;
        private Label lblDate;
        private ccComboBox cboCurrency;
        private ccTextBox txtNum;
        private Label lblExchange;
        private ccTextBox txtExchange;
        private Label lblCurrency;
        private Label lblNum;
        private Label lblVendor;
        private ccComboBox cboBP;
        private Label lblMode;
        private ccTextBox txtRef;
        private ccComboBox cboMode;
        private Label lblRef;
        private TabPage pgProperties;
        private Button btnImportDocu;
        private ccDataGridView grdDetail;
        private Button btnDeleteLine;
        private Button btnInsertLine;
        private Label lblRemark;
        private ccTextBox txtRemark;
        private Label lblCharges;
        private ccTextBox txtCharges;
        private Label lblTotal;
        private ccTextBox txtTotal;
        private ccComboBox cboTerms;
        private ccComboBox cboAddress;
        private Panel pDocu;
        private ucDocuImportNew ucImport;
        private ccCheckBox chkBearer;
        private ccCheckBox chkAC;
        private Button btnCheque;
        private ccCheckBox chkRemark;
        private Label lblCheque;
        private ccComboBox cboCheque;
        private ccTabControl tabType;
        private TabPage pg1;
        private TabPage pg2;
        private ccDataGridView grdDetail2;
        private ccTextBox txtBP;
        private Label lblSub2;
        private ccTextBox txtSub2;
        private Label lblSub1;
        private ccTextBox txtSub1;
        private ucDocuProperties ucDocuProperties;
        private Button btnOther;
        private TabPage pg3;
        private ccDataGridView grdDetail3;
        private RadioButton radBank;
        private RadioButton radMisc;
        private RadioButton radTrade;
        private GroupBox grpPayeeType;
        private ccTextBox txtChqName;
        private Label label1;
        private ccComboBox cboTax;
        private Label lblTax;
        private DataGridViewTextBoxColumn DetailType;
        private DataGridViewTextBoxColumn DetailAccountx;
        private DataGridViewTextBoxColumn DetailDocu;
        private DataGridViewTextBoxColumn DetailRef;
        private DataGridViewTextBoxColumn DetailJobCode;
        private DataGridViewTextBoxColumn DetailDescription;
        private DataGridViewTextBoxColumn DetailCurrency;
        private DataGridViewTextBoxColumn DetailExchange;
        private DataGridViewTextBoxColumn DetailDocuTAmt;
        private DataGridViewTextBoxColumn DetailDocuAAmt;
        private DataGridViewTextBoxColumn DetailBExch;
        private DataGridViewTextBoxColumn DetailPayTAmt;
        private DataGridViewTextBoxColumn DetailPayAAmt;
        private ccComboBoxColumn Detail3Account;
        private DataGridViewTextBoxColumn Detail3Desc;
        private DataGridViewTextBoxColumn Detail3Currency;
        private DataGridViewTextBoxColumn Detail3Exchange;
        private DataGridViewTextBoxColumn Detail3TAmt;
        private DataGridViewTextBoxColumn Detail3AAmt;
        private DataGridViewTextBoxColumn Detail3PayTAmt;
        private DataGridViewTextBoxColumn Detail3PayAAmt;
        private Button btnDown;
        private Button btnUp;
        private ccComboBoxColumn DetailAccount;
        private DataGridViewTextBoxColumn DetailCompany;
        private DataGridViewTextBoxColumn DetailUEN;
        private ccDateTimePickerColumn DetailDate;
        private DataGridViewTextBoxColumn DetailInvoice;
        private DataGridViewTextBoxColumn DetailPermit;
        private DataGridViewTextBoxColumn DetailDesc;
        private ccComboBoxColumn DetailJob;
        private DataGridViewTextBoxColumn DetailTAmt;
        private ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTGst;
        private DataGridViewTextBoxColumn DetailTTotal;
        private DataGridViewTextBoxColumn DetailAAmt;
        private DataGridViewTextBoxColumn DetailAGst;
        private DataGridViewTextBoxColumn DetailATotal;
        private DataGridViewTextBoxColumn DetailLAmt;
        private DataGridViewTextBoxColumn DetailLGst;
        private DataGridViewTextBoxColumn DetailLTotal;
        private ccReportViewer reportViewer;
        private ucPeppol ucPeppol1;

        public frmPV() {
            InitializeComponent();
        }

        /// <summary>
        /// The wait cursor stays on while FormInit, the form base and both property controls are
        /// set up, and is reset only after the attachment control is initialised.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e) {
            Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("PV", "PV", FormReportTypeEnum.Custom, true, true, true, true, false, "PV");
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "PV", false);
            ucDocuProperties.ucAttachment.InitialiseControl(Name, false);
            Cursor = Cursors.Default;
        }

        private void FormInit() {
            BLdocu = new RPBL(CurrentAccess.cnPublic);
            // Passes this form to the import control along with its name, the "PV" code and the
            // system colour.
            ucImport.InitialiseControl(this, true, Name, "PV", CurrentAccess.SystemColor);
            DisplayString = "Payment Voucher";
        }

        /// <summary>
        /// Builds the filter for the transaction list and passes it, with two column flags, to
        /// loadDsGridList; FillGrdList then receives the result with false, where the history list
        /// passes true.
        /// </summary>
        protected override void LoadTransationGridList() {
            var strWhere = "";
            // A drill-down shows only the record LastId. For example, LastId 42 gives " WHERE Id =
            // 42". The flag is cleared so the next load falls back to the search filter.
            if (bDrillDown) {
                strWhere = " WHERE Id = " + LastId;
                bDrillDown = false;
            }
            else {
                // getSearchWhere starts from an empty clause, so any search conditions come from
                // the base form.
                strWhere = getSearchWhere(strWhere);
            }

            // Both flags go straight to loadDsGridList together with the clause and a literal
            // false.
            var bAmount = hasAmountColumn();
            var bDetail2 = hasDetail2();

            BLdocu.loadDsGridList(strWhere, false, bAmount, bDetail2);
            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the current record by CurrentId before asking for the log list, so
        /// loadDsGridList_Log works on that record; the list is filled with the history flag set to
        /// true.
        /// </summary>
        protected override void LoadHistroyGridList() {
            BLdocu.LoadByPK(CurrentId);

            BLdocu.loadDsGridList_Log();
            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Always runs the base behaviour first. It returns before doing any report work unless a
        /// preview is wanted and CurrentId is not 0.
        /// </summary>
        protected override void ReportShow() {
            base.ReportShow();

            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            var strSource = "";
            var strFilter = "";
            var owner = false;
            var owner2 = false;
            var @override = false;
            var isAC = false;
            var strDocuTempl = "";

            // Printing starts enabled; outside log mode it is then replaced by the inverse of the
            // voucher's isPrintLH.
            setReportViewerPrint(true);

            DataSet ds;
            List<string> parameterList;
            string strCurrencyCode;

            // In log mode the template properties come from the header loaded by TranId. The
            // detail dataset, parameters and currency code come from the log entry loaded by
            // CurrentId.
            if (isLogMode()) {
                var rp = new JALRABEX.BusinessLayer.RP(CurrentAccess.cnPublic);
                rp.LoadByPK(TranId);

                var rpd = new JALRABEX.BusinessLayer.RP_Log(CurrentAccess.cnPublic);
                rpd.LoadByPK(CurrentId);

                // Receives the system-default PV properties, the record's own properties,
                // PrintProperties and bRecreateReport. Returns the source, filter, owner flags,
                // override flag, AC flag and template name through out parameters.
                JALRABEXReportTemplateWriter.LoadReportDocument("PV",
                    CurrentAccess.drSystemDefault["sPVDocuProperties"].ToString(), rp.sRPDocuProperties,
                    PrintProperties, bRecreateReport, out strSource, out strFilter, out owner, out owner2,
                    out @override, out isAC, out strDocuTempl);

                ds = BLdocu.dsReportDetail(rpd, "PV", strFilter);
                parameterList = BLdocu.ReportParameterList(rpd, ds, "PV", strSource);
                strCurrencyCode = rpd.sCurrencyCode;
            }
            else {
                var rp = new JALRABEX.BusinessLayer.RP(CurrentAccess.cnPublic);
                rp.LoadByPK(CurrentId);

                // HasHistory and the print flag both follow the inverse of isPrintLH, so a voucher
                // with isPrintLH set has neither.
                HasHistory = !rp.isPrintLH;
                setReportViewerPrint(!rp.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("PV",
                    CurrentAccess.drSystemDefault["sPVDocuProperties"].ToString(), rp.sRPDocuProperties,
                    PrintProperties, bRecreateReport, out strSource, out strFilter, out owner, out owner2,
                    out @override, out isAC, out strDocuTempl);

                ds = BLdocu.dsReportDetail(rp, "PV", strFilter);
                parameterList = BLdocu.ReportParameterList(rp, ds, "PV", strSource);
                strCurrencyCode = rp.sCurrencyCode;
            }

            // Applied to the dataset from either branch before it reaches the viewer.
            JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

            // In Preview state the template named by the properties is replaced with "PreviewPV".
            if (FormState == FormStateEnum.Preview) strDocuTempl = "PreviewPV";
            // The detail table is bound under the name "jalrabexDetail_dtDetail"; owner2 is
            // negated when passed to GetDocumentParameter while owner and override are passed as
            // they are.
            LoadReportViewer(strDocuTempl, ds, "jalrabexDetail_dtDetail", strSource,
                JALRABEXReportLayout.GetDocumentParameter(parameterList, strCurrencyCode, owner, !owner2, @override));
        }

        /// <summary>
        /// Reads the stored property XML, with the same TranId or CurrentId choice as ReportShow,
        /// and opens the property dialog on it.
        /// </summary>
        protected override void SetProperties() {
            string documentPropertyTag;

            if (isLogMode()) {
                var rpd = new JALRABEX.BusinessLayer.RP(CurrentAccess.cnPublic);
                rpd.LoadByPK(TranId);
                documentPropertyTag = rpd.sRPDocuProperties;
            }
            else {
                var rp = new JALRABEX.BusinessLayer.RP(CurrentAccess.cnPublic);
                rp.LoadByPK(CurrentId);
                documentPropertyTag = rp.sRPDocuProperties;
            }

            var frm = new frmDocuProperty(CurrentAccess.drSystemDefault["sPVDocuProperties"].ToString(), "PV", false,
                false, documentPropertyTag);

            // Cancel leaves PrintProperties unchanged. Otherwise the dialog's PropertyXML becomes
            // the print settings that ReportShow passes on next. The document XML is saved only
            // when the dialog sets updateProperties.
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            PrintProperties = frm.PropertyXML;
            if (frm.updateProperties) UpdateProperties(frm.DocuXML);
        }

        /// <summary>
        /// Writes the XML into the jalrabexRP header row.
        /// </summary>
        protected override void UpdateProperties(string sXml) {
            string strQuery;
            // Null becomes an empty string and each single quote is doubled so the value fits
            // inside the quoted SQL literal; for example "it's" becomes "it''s".
            var strXml = (sXml ?? "").Replace("'", "''");

            // Properties live on the jalrabexRP header row, so log mode updates the parent voucher
            // by TranId rather than the log entry.
            if (isLogMode())
                strQuery = "Update jalrabexRP SET sRPDocuProperties = '" + strXml + "' WHERE iRP_id = " + TranId;
            else
                strQuery = "Update jalrabexRP SET sRPDocuProperties = '" + strXml + "' WHERE iRP_id = " + CurrentId;

            JALRABEXUtility.executeSqlQuery(strQuery);
        }

        protected override void FormClear() {
            var dr = CurrentAccess.drSystemDefault;

            // The date is reset first because the exchange rate below is looked up for
            // dtpDate.Value.
            dtpDate.Value = JALRABEXDate.Now();
            radTrade.Checked = true;
            JALRABEXCombobox.NullValue(cboBP);
            txtBP.Text = "";
            // The address list is reloaded with an empty business-partner code before the
            // selection is cleared, so no previous partner's addresses remain.
            JALRABEXLoadCombo.loadCboBPLocation(cboAddress, "");
            JALRABEXCombobox.NullValue(cboAddress);
            txtNum.Text = "";
            txtRef.Text = "";
            txtChqName.Text = "";

            // The payment mode comes from sPVMode, and the currency is derived from that mode
            // rather than taken from the defaults row.
            JALRABEXCombobox.SetSelectedValue(cboMode, dr["sPVMode"].ToString());
            var strCurrency = JALRABEXUtility.getModeCurrency(dr["sPVMode"].ToString());
            JALRABEXCombobox.SetSelectedValue(cboCurrency, strCurrency);
            // The rate for that currency on the reset date is shown with up to six decimals and
            // group separators; for example 1234.5 shows as "1,234.5" and 1 as "1".
            txtExchange.Text = JALRABEXUtility.getExchangeRate(strCurrency, dtpDate.Value).ToString("#,##0.######");

            // Charges are reset to zero in the format of the selected currency.
            txtCharges.Text = JALRABEXUtility.convertAmountToCurrencyFormat(strCurrency, 0);

            // When the company is GST registered, the company exchange tax code is both selected
            // and kept in cboTax.Tag; otherwise the selection is cleared and Tag is set to an
            // empty string.
            if (CurrentAccess.isCompanyGstRegistered) {
                JALRABEXCombobox.SetSelectedValue(cboTax, JALRABEXUtility.getCompanyExchangeTax());
                cboTax.Tag = JALRABEXUtility.getCompanyExchangeTax();
            }
            else {
                JALRABEXCombobox.NullValue(cboTax);
                cboTax.Tag = "";
            }

            txtRemark.Text = dr["sPVRemark"].ToString();

            // Resets the property control from the defaults row and blanks the audit info, post
            // date and attachments; the Peppol control is then reloaded with false.
            ucDocuProperties.newInfo(dr);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);
            ucPeppol1.LoadData(false);

            MiscellaneousTransaction();

            // The cheque layout list is reloaded for the bank chart code of the selected mode, and
            // that chart code's layout is selected.
            var strChartCode = JALRABEXUtility.getBankChartCode(JALRABEXCombobox.GetSelectedValueString(cboMode));

            JALRABEXLoadCombo.loadCboChequeLayout(this, cboCheque, strChartCode);
            JALRABEXCombobox.SetSelectedValue(cboCheque, JALRABEXUtility.getChequeLayout(strChartCode));

            // The three cheque checkboxes take their defaults from isPVAC, isPVBearer and
            // isPVRemark.
            chkAC.Checked = JALRABEXConvert.ToBoolean(dr["isPVAC"]);
            chkBearer.Checked = JALRABEXConvert.ToBoolean(dr["isPVBearer"]);
            chkRemark.Checked = JALRABEXConvert.ToBoolean(dr["isPVRemark"]);

            // All three detail grids are emptied before the mode-dependent bank-charge and cheque
            // settings are applied.
            grdDetail.Rows.Clear();
            grdDetail2.Rows.Clear();
            grdDetail3.Rows.Clear();

            showBankCharges(JALRABEXCombobox.GetSelectedValueString(cboMode));
            enableChequeModule(JALRABEXCombobox.GetSelectedValueString(cboMode));

            // Runs last, so the totals are recalculated with the detail grids already emptied.
            CalculateTotal();
        }
    }
}
