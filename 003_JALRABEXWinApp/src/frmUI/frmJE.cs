/*
 * Drives a journal-entry form: a header with date, number, subject and remark, plus a detail grid
 * of debit and credit lines. Each line carries its amount in the line currency (T), the company
 * account currency (A) and the company GST currency (L). FormShow copies a JEBL object into the
 * grid, grdDetail_CellEndEdit recalculates a row after each edit, and FormMoveToDataClass copies
 * the grid back before ItemInsert or ItemUpdate write it under a database token. A line with a tax
 * code is followed by a tax line whose row Tag is true, and CheckCellReadOnly, FormValidate,
 * FormMoveToDataClass and GridDeleteLine all rely on that pairing. FormDisplay and FormValueChange
 * stop the form's own cell writes from being taken as user edits.
 */
#region --- Using Directives ---

using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;

using JALRABEX.BusinessLogic;
using Microsoft.Reporting.WinForms;

#endregion

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// IFGridControl is why GridInsertLine, GridDeleteLine and the five empty update and move
    /// methods near the end are public.
    /// </summary>
    public class frmJE : JALRABEXFormBase, IFGridControl
    {
        #region --- Class variables ---

        /// <summary>
        /// Business object for the open journal. FormShow loads it, FormMoveToDataClass fills it,
        /// and the Item methods save, cancel or un-void it. ReportShow reaches it as this.BLdocu
        /// because its locals reuse the name BLdocu.
        /// </summary>
        private JEBL BLdocu;
        // JALRABEX control

        private ccTabControl tabDocu;
        private TabPage pgDetails;
        private ccDataGridView grdDetail;
        private ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private ccTextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private TabPage pgProperties;
        private Label lblTotal;
        private ccTextBox txtTotal;
        private Label lblRemark;
        private ccTextBox txtRemark;
        private ucDocuProperties ucDocuProperties;
        private ucGridControl ucGridCtrl;
        private Label lblSubject;
        private ccTextBox txtSubject;
        private ccComboBoxColumn DetailChart;
        private ccComboBoxColumn DetailBP;
        private DataGridViewTextBoxColumn DetailType;
        private DataGridViewTextBoxColumn DetailNum;
        private DataGridViewTextBoxColumn DetailReference;
        private DataGridViewTextBoxColumn DetailDescription;
        /// <summary>
        /// Line-currency amounts. Once only one side holds a value, CheckCellReadOnly locks the
        /// other side.
        /// </summary>
        private DataGridViewTextBoxColumn DetailDebit;
        private DataGridViewTextBoxColumn DetailCredit;
        private ccComboBoxColumn DetailCurrency;
        private DataGridViewTextBoxColumn DetailExchange;
        private ccComboBoxColumn DetailJob;
        /// <summary>
        /// Account (company-currency) amounts. CalculateTotal sums ADebit minus ACredit over every
        /// row, tax rows included, to test whether the entry balances.
        /// </summary>
        private DataGridViewTextBoxColumn DetailADebit;
        private DataGridViewTextBoxColumn DetailACredit;
        /// <summary>
        /// GST-currency amounts, hidden in the layout. setDetailLAmt fills them, or writes zero
        /// when the company is not GST registered.
        /// </summary>
        private DataGridViewTextBoxColumn DetailLDebit;
        private DataGridViewTextBoxColumn DetailLCredit;
        /// <summary>
        /// Picking a tax code in this column makes grdDetail_CellEndEdit insert a tax row directly
        /// below the line. Clearing the code removes that row again.
        /// </summary>
        private ccComboBoxColumn DetailTax;
        private DataGridViewTextBoxColumn DetailTTaxAmt;
        private DataGridViewTextBoxColumn DetailATaxAmt;
        private DataGridViewTextBoxColumn DetailLTaxAmt;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region --- Standard Delegates ---
        public frmJE()
        {
            InitializeComponent();
        }
        #endregion

        #region --- Form ---
        /// <summary>
        /// FormInit runs first, so BLdocu and DisplayString exist before the base form and the
        /// properties panel are initialised.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();
            InitialiseFormBase("JE", "JE", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, false, false, "JE");
            ucDocuProperties.InitialiseControl(JALRABEX.Utility.CurrentAccess.cnPublic, "JE", false);
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates the business object on the shared public connection and hands this form to the
        /// grid control strip under the document code JE.
        /// </summary>
        private void FormInit()
        {
            BLdocu = new JEBL(JALRABEX.Utility.CurrentAccess.cnPublic);

            ucGridCtrl.InitaliseControl(this, "JE");

            DisplayString = "Journal Entry";
        }

        /// <summary>
        /// A drill-down shows only the record with LastId and then clears the flag, so the next
        /// refresh goes back to the user's search filter. Without a drill-down, getSearchWhere
        /// builds the WHERE text from the empty starting string.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sSearch = "";

            if (bDrillDown)
            {
                sSearch = " WHERE Id = " + LastId.ToString();
                bDrillDown = false;
            }
            else
                sSearch = getSearchWhere(sSearch);

            BLdocu.loadDsGridList(sSearch, false);

            FillGrdList(BLdocu.dtGridList, false);
        }

        /// <summary>
        /// Loads the record in CurrentId before asking for its log rows, then shows them with
        /// FillGrdList in history mode (true).
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);
            BLdocu.loadDsGridList_Log();

            FillGrdList(BLdocu.dtGridList, true);
        }

        /// <summary>
        /// Builds the report preview. Nothing is shown unless preview is active and a record is
        /// selected; CurrentId 0 means no record. In log mode the live journal supplies the stored
        /// document properties and the log record supplies the data. Otherwise one live record
        /// serves both purposes.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            string sFieldType = "";
            string sReportLayoutCode = "";
            bool bShowModelDesc = false;
            bool bShowModelDb = false;
            bool bShowModelFAcc = false;
            bool bLastUpdated = false;
            string sDbDocuProperties = "";
            // Printing starts enabled. The live branch below turns it off while the journal is
            // unposted, that is, while isPrintLH is true.
            setReportViewerPrint(true);

            DataSet dsReport;
            List<string> ReportParameterList;
            string sCurrency;

            if (isLogMode())
            {
                // In log mode two records are involved: BLdocuTx is the live journal for TranId,
                // used only for its sJEDocuProperties, and the local BLdocu below is the log copy
                // for CurrentId.
                BusinessLayer.JE BLdocuTx = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLdocuTx.LoadByPK(TranId);

                // This local hides the BLdocu field, so the JEBL helper is reached as this.BLdocu
                // on the next lines, with the log record as the report source.
                BusinessLayer.JE_Log BLdocu = new BusinessLayer.JE_Log(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLdocu.LoadByPK(CurrentId);

                // Passes in the system-default JE properties, the journal's own properties and
                // PrintProperties. The out parameters return the layout code, field type and show
                // flags used below.
                JALRABEXReportTemplateWriter.LoadReportDocument("JE", JALRABEX.Utility.CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(), BLdocuTx.sJEDocuProperties, PrintProperties, bRecreateReport, out sReportLayoutCode, out  sFieldType, out bShowModelDesc, out bShowModelDb, out bShowModelFAcc, out bLastUpdated, out sDbDocuProperties);

                dsReport = this.BLdocu.dsReportDetail(BLdocu, "JE", sFieldType);
                ReportParameterList = this.BLdocu.ReportParameterList(BLdocu, dsReport, sReportLayoutCode);
                sCurrency = JALRABEX.Utility.CurrentAccess.sCompanyCurrency;
            }
            else
            {
                BusinessLayer.JE BLdocu = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLdocu.LoadByPK(CurrentId);

                // An unposted journal (isPrintLH true) gets no history and cannot be printed from
                // the viewer.
                this.HasHistory = !BLdocu.isPrintLH;
                setReportViewerPrint(!BLdocu.isPrintLH);

                JALRABEXReportTemplateWriter.LoadReportDocument("JE", JALRABEX.Utility.CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(), BLdocu.sJEDocuProperties, PrintProperties, bRecreateReport, out sReportLayoutCode, out  sFieldType, out bShowModelDesc, out bShowModelDb, out bShowModelFAcc, out bLastUpdated, out sDbDocuProperties);

                dsReport = this.BLdocu.dsReportDetail(BLdocu, "JE", sFieldType);
                ReportParameterList = this.BLdocu.ReportParameterList(BLdocu, dsReport, sReportLayoutCode);
                sCurrency = JALRABEX.Utility.CurrentAccess.sCompanyCurrency;
            }

            // In Preview state the layout code chosen by the properties is replaced by the fixed
            // preview layout.
            if (FormState == JALRABEXFormBase.FormStateEnum.Preview)
                sReportLayoutCode = "PreviewJE";

            // Sends dsReport with the table name dtJE and a parameter list built from the report
            // parameters, the company currency and the show flags. bShowModelDb is passed negated.
            LoadReportViewer(sReportLayoutCode, dsReport, "dtJE", sFieldType, JALRABEXReportLayout.GetDocumentParameter(ReportParameterList, sCurrency, bShowModelDesc, !bShowModelDb, bShowModelFAcc));
        }

        /// <summary>
        /// Opens the document-property dialog seeded with the journal's stored XML. In log mode the
        /// XML comes from TranId, because CurrentId then names a log row. The chosen print
        /// properties are kept for the next report. The document XML is written back only when the
        /// dialog sets updateProperties. Cancel leaves PrintProperties unchanged.
        /// </summary>
        protected override void SetProperties()
        {
            string sXml = "";

            if (isLogMode())
            {
                BusinessLayer.JE BLdocu = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);

                BLdocu.LoadByPK(TranId);
                sXml = BLdocu.sJEDocuProperties;
            }
            else
            {
                BusinessLayer.JE BLdocu = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);

                BLdocu.LoadByPK(CurrentId);
                sXml = BLdocu.sJEDocuProperties;
            }

            frmDocuProperty frmDocuProperty = new frmDocuProperty(JALRABEX.Utility.CurrentAccess.drSystemDefault["sJEDocuProperties"].ToString(), "JE", false, false, sXml);
            if (frmDocuProperty.ShowDialog() == DialogResult.Cancel)
                return;

            PrintProperties = frmDocuProperty.PropertyXML;
            if (frmDocuProperty.updateProperties)
                UpdateProperties(frmDocuProperty.DocuXML);
        }

        /// <summary>
        /// Writes the XML into jalrabexJE for the same journal that SetProperties read it from:
        /// TranId in log mode, CurrentId otherwise. The XML goes through sqlText so that its quotes
        /// stay inside the quoted literal.
        /// </summary>
        protected override void UpdateProperties(string sXml)
        {
            string sSql = "";
            if (isLogMode())
                sSql = "Update jalrabexJE SET sJEDocuProperties = '" + sqlText(sXml) + "' WHERE iJE_id = " + TranId.ToString();
            else
                sSql = "Update jalrabexJE SET sJEDocuProperties = '" + sqlText(sXml) + "' WHERE iJE_id = " + CurrentId.ToString();

            JALRABEX.Utility.JALRABEXUtility.executeSqlQuery(sSql);
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. Null becomes an empty string and each
        /// single quote is doubled, so it's becomes it''s.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }
        #endregion

        #region --- Method ---
        /// <summary>
        /// Resets the header to today's date and empty text, and gives the properties panel the
        /// system defaults. Audit info, post date and attachments are cleared, and the grid is
        /// emptied. CalculateTotal then shows the zero total in company-currency format.
        /// </summary>
        protected override void FormClear()
        {
            DataRow drSD = JALRABEX.Utility.CurrentAccess.drSystemDefault;

            dtpDate.Value = JALRABEX.Utility.JALRABEXDate.Now();
            txtNum.Text = "";
            txtSubject.Text = "";
            txtRemark.Text = "";

            ucDocuProperties.newInfo(drSD);
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");
            ucDocuProperties.setPostDate("");
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            grdDetail.Rows.Clear();

            CalculateTotal();
        }

        /// <summary>
        /// Loads the journal, or its log copy, into BLdocu and shows it on the form. The Import
        /// type is not supported: it shows a message and returns false before anything on the form
        /// changes.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    {
                        BLdocu.LoadByPK(CurrentId);
                        break;
                    }
                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    {
                        BLdocu.LoadByPK_Log(CurrentId);
                        break;
                    }
                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    {
                        JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                        return false;
                    }
            }

            dtpDate.Text = BLdocu.dtJEDate;
            txtNum.Text = BLdocu.sJENum;
            txtSubject.Text = BLdocu.sJESubject;
            txtRemark.Text = BLdocu.sJERemark;
            // isPrintLH true marks an unposted journal, as FormMoveToDataClass and DocuPrint show.
            // So the GL button and the panel's last flag are true only once the journal is posted.
            setGLbutton(!BLdocu.isPrintLH);
            ucDocuProperties.fillInfo(BLdocu.sLayoutCode, BLdocu.isPrintLH,
                BLdocu.sDocuTitle, BLdocu.sDocuRef1, BLdocu.sDocuRef2, BLdocu.sDocuRef3, BLdocu.sDocuRef4, BLdocu.sDocuRef5, BLdocu.sJEComment,
                !BLdocu.isPrintLH);
            ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id, BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);
            ucDocuProperties.setPostDate(BLdocu.dtPostDate);
            // Attachments can be edited only when the normal record is shown, not its log copy.
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sJENum, FormShowType == JALRABEXFormBase.FormShowTypeEnum.Normal);

            const decimal Zero = 0;

            string sCompanyAmtFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);
            string sCompanyGstAmtFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);

            // Row auto-sizing is off while the rows are filled and is restored after the loop, so
            // rows are not re-measured on each cell write.
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdDetail.Rows.Clear();
            string sTax = "";
            // Rebuilds the tax pairing from the tax codes alone. The first line with a code opens
            // a pair, and the next line with the same code closes it as the tax row. For example,
            // codes A, A, empty, B, B give Tags false, true, false, false, true. Because sTax is
            // reset after each pair, the loop relies on the stored order principal-then-tax.
            for (int i = 0; i < BLdocu.DtlList.Count; i++)
            {
                string sCurrencyDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sCurrencyCode);

                grdDetail.Rows.Add();
                if (sTax == "")
                {
                    sTax = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sTaxCode;
                    grdDetail.Rows[i].Tag = false;
                }
                else if (sTax == ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sTaxCode)
                {
                    sTax = "";
                    grdDetail.Rows[i].Tag = true;

                    // A tax row's account is the tax account, so its account cell is locked.
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailChart"], true);
                }
                else
                {
                    sTax = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sTaxCode;
                    grdDetail.Rows[i].Tag = false;
                }

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailChart"], ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sChartCode);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdDetail.Rows[i].Cells["DetailBP"], ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sBPCode, JALRABEX.Utility.JALRABEXUtility.getBPName(((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sBPCode));
                grdDetail.Rows[i].Cells["DetailType"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sDocuType;
                grdDetail.Rows[i].Cells["DetailNum"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sDocuNum;
                grdDetail.Rows[i].Cells["DetailReference"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sJERef;
                grdDetail.Rows[i].Cells["DetailDescription"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sJEDescription;

                // Each stored line has one amount per currency and an isDebit flag. The flag
                // decides which side receives the amounts; the other side shows zero. T uses the
                // line currency's decimal format, A the company currency's and L the GST
                // currency's.
                if (((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).isDebit)
                {
                    grdDetail.Rows[i].Cells["DetailDebit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlTAmt.ToString(sCurrencyDecimalFormat);
                    grdDetail.Rows[i].Cells["DetailADebit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlAAmt.ToString(sCompanyAmtFormat);
                    grdDetail.Rows[i].Cells["DetailLDebit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlLAmt.ToString(sCompanyGstAmtFormat);
                    grdDetail.Rows[i].Cells["DetailCredit"].Value = Zero.ToString(sCurrencyDecimalFormat);
                    grdDetail.Rows[i].Cells["DetailACredit"].Value = Zero.ToString(sCompanyAmtFormat);
                    grdDetail.Rows[i].Cells["DetailLCredit"].Value = Zero.ToString(sCompanyGstAmtFormat);
                }
                else
                {
                    grdDetail.Rows[i].Cells["DetailDebit"].Value = Zero.ToString(sCurrencyDecimalFormat);
                    grdDetail.Rows[i].Cells["DetailADebit"].Value = Zero.ToString(sCompanyAmtFormat);
                    grdDetail.Rows[i].Cells["DetailLDebit"].Value = Zero.ToString(sCompanyGstAmtFormat);
                    grdDetail.Rows[i].Cells["DetailCredit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlTAmt.ToString(sCurrencyDecimalFormat);
                    grdDetail.Rows[i].Cells["DetailACredit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlAAmt.ToString(sCompanyAmtFormat);
                    grdDetail.Rows[i].Cells["DetailLCredit"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlLAmt.ToString(sCompanyGstAmtFormat);
                }
                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailCurrency"], ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sCurrencyCode);
                grdDetail.Rows[i].Cells["DetailExchange"].Value = ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).nJEDtlExchange;

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailJob"], ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sJobCode);

                JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[i].Cells["DetailTax"], ((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sTaxCode);
                // Same rule as on an account edit: an account listed in jalrabexTaxChart locks the
                // tax cell.
                string sSql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + sqlText(((BusinessLayer.JEDtlDC)BLdocu.DtlList[i]).sChartCode) + "'";
                DataTable dt = JALRABEXUtility.getDataTable(sSql);

                if (dt.Rows.Count != 0)
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], true);
                else
                    JALRABEXUtility.setGrdCellReadOnly(grdDetail.Rows[i].Cells["DetailTax"], false);

                // For a tax row, CheckCellReadOnly copies the amount locks of the row above. That
                // row's locks were set in the previous pass, so this call must stay inside the
                // loop after the values are written.
                this.CheckCellReadOnly(grdDetail.Rows[i]);
            }
            grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            this.CalculateTotal();

            return true;
        }

        /// <summary>
        /// An empty type loads the Chart, Currency, Job and Tax lists; a named type reloads just
        /// that list, and any other name does nothing. The business-partner list is loaded in
        /// grdDetail_CellEnter instead, filtered by the row's account.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    {
                        JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailChart"], "");
                        JALRABEXLoadCombo.loadCboCurrency(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailCurrency"]);
                        JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailJob"]);
                        JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailTax"], "");
                        break;
                    }
                case "Chart":
                    {
                        JALRABEXLoadCombo.loadCboChart(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailChart"], "");
                        break;
                    }
                case "Currency":
                    {
                        JALRABEXLoadCombo.loadCboCurrency(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailCurrency"]);
                        break;
                    }
                case "Job":
                    {
                        JALRABEXLoadCombo.loadCboJob(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailJob"]);
                        break;
                    }
                case "Tax":
                    {
                        JALRABEXLoadCombo.loadCboTax(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailTax"], "");
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets which cells of one row the user may edit, from the row's Tag, account, currency and
        /// amounts. It must be called again after any of these change. For that reason
        /// grdDetail_CellEndEdit calls it for the edited row and its tax row, and FormShow calls it
        /// for every row loaded.
        /// </summary>
        private void CheckCellReadOnly(DataGridViewRow dr)
        {
            // A tax row mirrors its principal line, so every descriptive cell is locked. Its
            // account cell was already locked when the row was created or loaded.
            if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dr.Tag))
            {
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailBP"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailType"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailNum"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailReference"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailDescription"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailExchange"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailJob"], true);
                JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailTax"], true);
            }
            else
            {
                // A business-partner account gets its currency, document and reference from the
                // document picked in getDocument, so only the partner stays editable. For other
                // accounts, the currency is locked only for a bank account, whose currency
                // setDetailCurrency takes from the account itself.
                if (JALRABEX.Utility.JALRABEXUtility.isChartBP(JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailChart"]) ?? ""))
                {
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailBP"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], true);
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailNum"], true);
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailReference"], true);
                }
                else
                {
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailBP"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailNum"], false);
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailReference"], false);

                    if (JALRABEX.Utility.JALRABEXUtility.isChartBank(JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailChart"]) ?? ""))
                        JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], true);
                    else
                        JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCurrency"], false);
                }
                // For the company currency the exchange rate is fixed at 1 by setDetailExchange,
                // so the rate cell is locked.
                if (JALRABEX.Utility.CurrentAccess.sCompanyCurrency == (JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailCurrency"]) ?? ""))
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailExchange"], true);
                else
                    JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailExchange"], false);
            }

            bool bLReadonly = false;
            bool bLCReadonly = false;
            bool bAReadonly = false;
            bool bACReadony = false;
            bool bReadonly = false;
            bool bCReadonly = false;
            // A tax row takes the six amount locks of the principal row directly above it. This
            // needs the tax row never to be the first row.
            if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dr.Tag))
            {
                DataGridViewRow dgvr = this.grdDetail.Rows[dr.Index - 1];
                bReadonly = dgvr.Cells["DetailDebit"].ReadOnly;
                bCReadonly = dgvr.Cells["DetailCredit"].ReadOnly;
                bAReadonly = dgvr.Cells["DetailADebit"].ReadOnly;
                bACReadony = dgvr.Cells["DetailACredit"].ReadOnly;
                bLReadonly = dgvr.Cells["DetailLDebit"].ReadOnly;
                bLCReadonly = dgvr.Cells["DetailLCredit"].ReadOnly;
            }
            else
            {
                decimal dDebit = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr.Cells["DetailDebit"].Value);
                decimal dCredit = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr.Cells["DetailCredit"].Value);
                // For example, debit 100 and credit 0 lock Credit. Debit 0 and credit 100 lock
                // Debit. With both zero, or both non-zero, both sides stay open.
                if (dDebit != 0 && dCredit == 0)
                {
                    bCReadonly = true;
                }
                else if (dDebit == 0 && dCredit != 0)
                {
                    bReadonly = true;
                }
                string CurrencyCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dr.Cells["DetailCurrency"]);
                // In the company currency, setDetailAAmt copies the A amounts from T, so they are
                // locked. Otherwise each A side follows the lock of its T side.
                if (JALRABEX.Utility.CurrentAccess.sCompanyCurrency == CurrencyCode)
                {
                    bAReadonly = bACReadony = true;
                }
                else
                {
                    bAReadonly = bReadonly;
                    bACReadony = bCReadonly;
                }
                // L amounts are derived and locked when the line is already in the GST currency,
                // when the GST currency is the company currency, or when the company is not GST
                // registered. Otherwise each L side follows its T side.
                if ((JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == CurrencyCode || JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == JALRABEX.Utility.CurrentAccess.sCompanyCurrency) || !JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered)
                {
                    bLReadonly = bLCReadonly = true;
                }
                else
                {
                    bLReadonly = bReadonly;
                    bLCReadonly = bCReadonly;
                }
            }
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailDebit"], bReadonly);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailADebit"], bAReadonly);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailLDebit"], bLReadonly);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailCredit"], bCReadonly);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailACredit"], bACReadony);
            JALRABEXUtility.setGrdCellReadOnly(dr.Cells["DetailLCredit"], bLCReadonly);
        }

        /// <summary>
        /// The checks run in order and the first failure stops the save: accounts exist, no line
        /// posts to its own tax account, exchange rates exist for the date, the entry balances, tax
        /// codes pair up, and bank references pass.
        /// </summary>
        protected override bool FormValidate()
        {
            if (!JALRABEXUtility.checkChartCodeAvailable(grdDetail))
                return false;

            if (!this.checkChartCodeAgainstTaxChartCode())
                return false;

            if (!JALRABEXUtility.checkExchangeRate(grdDetail, dtpDate.Value, false))
                return false;

            // txtTotal holds the sum of ADebit minus ACredit. For example, 100 debit and 90 credit
            // give 10, which is rejected; 100 and 100 give 0.
            if (JALRABEX.Utility.JALRABEXConvert.ToDecimal(txtTotal.Text) != 0)
            {
                JALRABEX.Utility.JALRABEXMessageBox.Show("Amount not balance!", DisplayString);
                return false;
            }

            // Check same tax within 2 row
            string sTax = "";
            // Same pairing walk as in FormShow. A code opens a pair, the same code closes it, and
            // any other code while a pair is open is an error. For the row at index 3 the message
            // names rows 3 and 4, which are the previous row and this row, counted from 1.
            foreach (DataGridViewRow dgvr in grdDetail.Rows)
            {
                string sTaxCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailTax"]);
                if (sTax == "")
                    sTax = sTaxCode;
                else if (sTax == sTaxCode)
                    sTax = "";
                else
                {
                    JALRABEX.Utility.JALRABEXMessageBox.Show("Tax Code are not the same for the following s: " + dgvr.Index.ToString() + " & " + (dgvr.Index + 1).ToString(), DisplayString);
                    return false;
                }
            }
            if (!JALRABEXUtility.checkBankReference(grdDetail, true))
                return false;
            return true;
        }

        /// <summary>
        /// Copies the header and the grid into BLdocu for ItemInsert or ItemUpdate. The journal is
        /// saved as not void and not open. isPrintLH is saved as the opposite of the panel's posted
        /// flag.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            // The insert stamp is set only when adding. The last-update stamp at the end is set on
            // every save.
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = JALRABEX.Utility.CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = JALRABEX.Utility.CurrentAccess.sCompanyCode;
            BLdocu.dtJEDate = dtpDate.Text;
            BLdocu.sJENum = txtNum.Text;
            BLdocu.sJESubject = txtSubject.Text;
            BLdocu.sJERemark = txtRemark.Text;
            BLdocu.isJEVoid = false;
            BLdocu.sDocuTitle = ucDocuProperties.sTitle;
            BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
            BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
            BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
            BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
            BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;
            BLdocu.sJEComment = ucDocuProperties.sComment;
            BLdocu.isPrintLH = !ucDocuProperties.bPosted;

            // The list is rebuilt from scratch and addressed by grid row index. This keeps list
            // positions equal to row indexes only because the skipped new row is the last row.
            BLdocu.DtlList.Clear();
            foreach (DataGridViewRow dgvr in this.grdDetail.Rows)
            {
                if (dgvr.IsNewRow)
                    continue;
                BLdocu.DtlList.Add(new JEBL.DtlBO());

                BLdocu.DtlList[dgvr.Index].sChartCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"]);
                BLdocu.DtlList[dgvr.Index].sBPCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailBP"]);
                BLdocu.DtlList[dgvr.Index].sDocuType = Convert.ToString(dgvr.Cells["DetailType"].Value);
                BLdocu.DtlList[dgvr.Index].sDocuNum = Convert.ToString(dgvr.Cells["DetailNum"].Value);
                BLdocu.DtlList[dgvr.Index].sJERef = Convert.ToString(dgvr.Cells["DetailReference"].Value).Trim();
                BLdocu.DtlList[dgvr.Index].sJEDescription = Convert.ToString(dgvr.Cells["DetailDescription"].Value);
                BLdocu.DtlList[dgvr.Index].sCurrencyCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]);
                BLdocu.DtlList[dgvr.Index].nJEDtlExchange = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailExchange"].Value);
                BLdocu.DtlList[dgvr.Index].sJobCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailJob"]);
                BLdocu.DtlList[dgvr.Index].sTaxCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailTax"]);

                // A tax row takes its principal's side. Any other row is a debit only when all
                // three credit cells are zero; otherwise it is a credit.
                if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dgvr.Tag))
                    BLdocu.DtlList[dgvr.Index].isDebit = BLdocu.DtlList[dgvr.Index - 1].isDebit;
                else
                {
                    if (JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) == 0 && JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailACredit"].Value) == 0 && JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailLCredit"].Value) == 0)
                        BLdocu.DtlList[dgvr.Index].isDebit = true;
                    else
                        BLdocu.DtlList[dgvr.Index].isDebit = false;
                }
                if (BLdocu.DtlList[dgvr.Index].isDebit)
                {
                    BLdocu.DtlList[dgvr.Index].nJEDtlTAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value);
                    BLdocu.DtlList[dgvr.Index].nJEDtlAAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailADebit"].Value);
                    BLdocu.DtlList[dgvr.Index].nJEDtlLAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailLDebit"].Value);
                }
                else
                {
                    BLdocu.DtlList[dgvr.Index].nJEDtlTAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value);
                    BLdocu.DtlList[dgvr.Index].nJEDtlAAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailACredit"].Value);
                    BLdocu.DtlList[dgvr.Index].nJEDtlLAmt = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailLCredit"].Value);
                }
                // Cross-links a pair: the principal's tax amounts become the tax row's amounts,
                // and the tax row's tax amounts become the principal's. For example, a principal
                // at 100 and a tax row at 6 store 6 on the principal and 100 on the tax row. The
                // principal's zeros from its own pass are overwritten here, which depends on rows
                // being processed in order.
                if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dgvr.Tag))
                {
                    BLdocu.DtlList[dgvr.Index - 1].nTaxTAmt = BLdocu.DtlList[dgvr.Index].nJEDtlTAmt;
                    BLdocu.DtlList[dgvr.Index - 1].nTaxAAmt = BLdocu.DtlList[dgvr.Index].nJEDtlAAmt;
                    BLdocu.DtlList[dgvr.Index - 1].nTaxLAmt = BLdocu.DtlList[dgvr.Index].nJEDtlLAmt;
                    BLdocu.DtlList[dgvr.Index].nTaxTAmt = BLdocu.DtlList[dgvr.Index - 1].nJEDtlTAmt;
                    BLdocu.DtlList[dgvr.Index].nTaxAAmt = BLdocu.DtlList[dgvr.Index - 1].nJEDtlAAmt;
                    BLdocu.DtlList[dgvr.Index].nTaxLAmt = BLdocu.DtlList[dgvr.Index - 1].nJEDtlLAmt;
                }
                else
                {
                    BLdocu.DtlList[dgvr.Index].nTaxTAmt = 0;
                    BLdocu.DtlList[dgvr.Index].nTaxAAmt = 0;
                    BLdocu.DtlList[dgvr.Index].nTaxLAmt = 0;
                }
            }

            BLdocu.isJEOpen = false;
            BLdocu.dtLastUpdate_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = JALRABEX.Utility.CurrentAccess.sUserId;
        }

        /// <summary>
        /// Collects, as row numbers counted from 1, each principal line whose account equals the
        /// tax account of its own tax code. If any are found it lists them, selects the first one's
        /// account cell and returns false.
        /// </summary>
        private bool checkChartCodeAgainstTaxChartCode()
        {
            List<int> ListRowIndex = new List<int>();

            foreach (DataGridViewRow dgvr in grdDetail.Rows)
            {
                if (dgvr.IsNewRow)
                    continue;

                if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dgvr.Tag))
                    continue;

                string sTaxCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailTax"]);
                string sChartCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"]);

                if (sTaxCode != "" && JALRABEX.Utility.JALRABEXUtility.getTaxChartCode(sTaxCode, "") == sChartCode)
                    ListRowIndex.Add(dgvr.Index + 1);
            }

            if (ListRowIndex.Count != 0)
            {
                string Message = "Account Code cannot be the same as Tax Account.\nThe following row(s) that are the same:";

                foreach (int i in ListRowIndex)
                    Message += Environment.NewLine + i.ToString();

                JALRABEX.Utility.JALRABEXMessageBox.Show(Message, "Same Account Code");

                // Subtracts 1 to turn the first listed row number back into a grid index.
                grdDetail.CurrentCell = grdDetail["DetailChart", ListRowIndex[0] - 1];
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// While adding, the header number follows the run-number name whenever the base form
        /// changes it.
        /// </summary>
        protected override void changeRunNumName()
        {
            base.changeRunNumName();
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
                txtNum.Text = RunName;
        }
        #endregion

        #region --- Controls events ---
        /// <summary>
        /// Clears the stored number so the new journal shows the run-number name until ItemInsert
        /// passes RunName to tranInsert.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            BLdocu.sJENum = "";
            txtNum.Text = RunName;

            dtpDate.Focus();
        }

        /// <summary>
        /// A copy keeps the grid lines but is a new document. It gets a new number and today's
        /// date, and its post flag, audit info and attachments are cleared.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            BLdocu.sJENum = "";
            txtNum.Text = RunName;

            dtpDate.Value = JALRABEX.Utility.JALRABEXDate.Now();
            ucDocuProperties.clearPost();
            ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");

            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            dtpDate.Focus();
        }

        /// <summary>
        /// Remembers the record being edited before the base form switches to edit mode.
        /// </summary>
        protected override void ItemEdit()
        {
            LastId = CurrentId;
            base.ItemEdit();
            dtpDate.Focus();
        }

        /// <summary>
        /// Reloads the journal and checks its date and post date against the accounting period
        /// before asking to cancel it. Cancelling runs under the database token.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                this.BLdocu.LoadByPK(CurrentId);
                if (!JALRABEX.Utility.JALRABEXUtility.validateDatePeriod("JE", this.BLdocu.sJENum, this.BLdocu.dtJEDate, this.BLdocu.dtPostDate, true))
                    return;

                if (JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.tranCancel();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iJE_id;

                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On any failure the database token is released and the business object's
                // connection is reset before the message is shown.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Un-voids the current journal under the database token after a yes/no prompt, then hands
        /// over to the same base step as cancelling.
        /// </summary>
        protected override void ItemUnVoid()
        {
            try
            {
                if (JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo("Un-Void this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranUnVoid();
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    LastId = BLdocu.iJE_id;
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
        /// Period-checks BLdocu.dtJEDate. In this form only FormMoveToDataClass sets that value
        /// from the date picker, so it has to run before this method.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                if (!JALRABEXUtility.validateDatePeriod(BLdocu.dtJEDate, true))
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert(RunName);
                // Attachments are saved under the journal number that BLdocu holds after
                // tranInsert, still inside the token.
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sJENum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iJE_id;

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
        /// Loads the stored copy of the journal so the period check can compare the new date with
        /// the saved date and post date.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                BusinessLayer.JE BLdocuO = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);
                BLdocuO.LoadByPK(BLdocu.iJE_id);

                if (!JALRABEX.Utility.JALRABEXUtility.validateDatePeriod("JE", this.BLdocu.sJENum, this.BLdocu.dtJEDate, BLdocuO.dtJEDate, BLdocuO.dtPostDate, true))
                    return false;

                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sJENum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iJE_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();

                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                // An error message carrying the code [cx001] reloads the saved journal into the
                // form, dropping the unsaved edits.
                if (ex.Message.Contains("[cx001]"))
                    FormShow(JALRABEXFormBase.FormShowTypeEnum.Normal);
                return false;
            }
        }

        /// <summary>
        /// Reads the posting state fresh from the database. A journal whose isPrintLH is still true
        /// cannot be printed.
        /// </summary>
        protected override void DocuPrint()
        {
            BusinessLayer.JE BLCheck = new BusinessLayer.JE(JALRABEX.Utility.CurrentAccess.cnPublic);
            BLCheck.LoadByPK(CurrentId);
            if (!BLCheck.isPrintLH)
                base.DocuPrint();
            else
                JALRABEX.Utility.JALRABEXMessageBox.Show("Unable to print document. Transaction has not been posted.", "Print");
        }

        /// <summary>
        /// Cell writes made while FormDisplay is Yes are ignored. Any other change marks the form
        /// so that CellEndEdit will process it.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes)
                return;

            this.FormValueChange = JALRABEXFormBase.FormValueChangeEnum.Yes;
        }

        /// <summary>
        /// Recalculates a row after the user finishes a cell, but only when a value actually
        /// changed. Its own writes run with FormDisplay set to Yes, so they do not set
        /// FormValueChange again, and both flags are reset at the end.
        /// </summary>
        private void grdDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FormDisplay == FormDisplayEnum.Yes || FormValueChange == JALRABEXFormBase.FormValueChangeEnum.No)
                return;

            // Marking the cell dirty makes the grid treat the new-row edit as a change, so the row
            // becomes a real row.
            if (grdDetail.Rows[e.RowIndex].IsNewRow)
                grdDetail.NotifyCurrentCellDirty(true);
            DataGridViewRow dgvr = grdDetail.Rows[e.RowIndex];
            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            string sCurrencyCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]);
            string sTaxCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailTax"]);

            string sOldCurrencyCode = sCurrencyCode;
            DataGridViewRow dg = null;

            // dg becomes the tax row when the next row is tagged as one. On the last row the index
            // is out of range and the empty catch leaves dg null.
            try
            {
                if (JALRABEXConvert.ToBoolean(grdDetail.Rows[e.RowIndex + 1].Tag))
                    dg = grdDetail.Rows[e.RowIndex + 1];
            }
            catch
            {
            }

            this.FormDisplay = FormDisplayEnum.Yes;
            switch (sColumnName)
            {
                // A new account clears the partner and document, sets the currency the account
                // implies and re-locks the row. Exchange rate and amounts are redone only if that
                // currency differs from before. Then the tax row is created, refreshed or removed
                // to match the tax code.
                case "DetailChart":
                    {
                        JALRABEXCombobox.NullValue(dgvr.Cells["DetailBP"]);
                        dgvr.Cells["DetailType"].Value = "";
                        dgvr.Cells["DetailNum"].Value = "";

                        this.setDetailCurrency(dgvr);
                        sCurrencyCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]);
                        this.CheckCellReadOnly(dgvr);
                        if (sOldCurrencyCode != sCurrencyCode)
                        {
                            this.setDetailExchange(dgvr);
                            this.setDetailTAmt(dgvr, sCurrencyCode);
                            this.setDetailAAmt(dgvr, sCurrencyCode);
                            this.setDetailLAmt(dgvr, sCurrencyCode);
                        }

                        string sChartCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"]);
                        // An account listed in jalrabexTaxChart forces its tax code and locks the
                        // tax cell. Any other account leaves the tax cell open with its current
                        // value.
                        string sSql = "SELECT TOP 1 [sTaxCode] FROM [jalrabexTaxChart] WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + sqlText(sChartCode) + "'";
                        DataTable dt = JALRABEXUtility.getDataTable(sSql);
                        if (dt.Rows.Count != 0)
                        {
                            JALRABEXCombobox.SetSelectedValue(dgvr.Cells["DetailTax"], dt.Rows[0][0].ToString());

                            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["DetailTax"], true);
                        }
                        else
                            JALRABEXUtility.setGrdCellReadOnly(dgvr.Cells["DetailTax"], false);
                        sTaxCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailTax"]);
                        // Pair upkeep. With no tax code the existing tax row is removed. With a
                        // code and no tax row, one is inserted below and filled. With a code and a
                        // tax row, that row's account and amounts are refreshed.
                        if (sTaxCode == "" && dg != null)
                        {
                            grdDetail.Rows.RemoveAt(e.RowIndex + 1);
                            dg = null;
                        }
                        else if (sTaxCode != "" && dg == null)
                        {
                            // The code itself fills every value of the inserted row below. It is
                            // tagged as a tax row before CheckCellReadOnly runs on it.
                            grdDetail.Rows.InsertCopy(e.RowIndex, e.RowIndex + 1);
                            dg = grdDetail.Rows[e.RowIndex + 1];
                            dg.Tag = true;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailChart"], JALRABEX.Utility.JALRABEXUtility.getTaxChartCode(sTaxCode, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"])));
                            JALRABEXUtility.setGrdCellReadOnly(dg.Cells["DetailChart"], true);

                            string sBPCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailBP"]);

                            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dg.Cells["DetailBP"], sBPCode, JALRABEX.Utility.JALRABEXUtility.getBPName(sBPCode));
                            dg.Cells["DetailType"].Value = dgvr.Cells["DetailType"].Value;
                            dg.Cells["DetailNum"].Value = dgvr.Cells["DetailNum"].Value;
                            dg.Cells["DetailReference"].Value = dgvr.Cells["DetailReference"].Value;

                            dg.Cells["DetailDescription"].Value = dgvr.Cells["DetailDescription"].Value;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailCurrency"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]));

                            dg.Cells["DetailExchange"].Value = dgvr.Cells["DetailExchange"].Value;

                            string sDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrencyCode);

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            // Tax amounts are the principal's amounts times the tax rate. For
                            // example, a rate of 0.06 turns a principal debit of 100 into a tax
                            // debit of 6, written in the line currency's format.
                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormat);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormat);

                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailJob"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailJob"]));
                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailTax"], sTaxCode);

                            CheckCellReadOnly(dg);
                        }
                        else if (sTaxCode != "" && dg != null)
                        {
                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailChart"], JALRABEX.Utility.JALRABEXUtility.getTaxChartCode(sTaxCode, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"])));
                            string sTaxChartCCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dg.Cells["DetailCurrency"]);

                            string sDecimalFormatTax = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sTaxChartCCode);

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormatTax);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormatTax);

                            this.setDetailAAmt(dg, sTaxChartCCode);
                            this.setDetailLAmt(dg, sTaxChartCCode);

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailTax"], sTaxCode);
                            CheckCellReadOnly(dg);
                            // dg is cleared so the copy block below is skipped.
                            dg = null;
                        }
                        // Runs only for a tax row inserted just above, since the other branches
                        // leave dg null. It copies the principal's partner, document, currency and
                        // rate again and recomputes the tax amounts.
                        if (dg != null)
                        {
                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailBP"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailBP"]));
                            dg.Cells["DetailType"].Value = dgvr.Cells["DetailType"].Value;
                            dg.Cells["DetailNum"].Value = dgvr.Cells["DetailNum"].Value;
                            dg.Cells["DetailReference"].Value = dgvr.Cells["DetailReference"].Value;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailCurrency"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]));

                            dg.Cells["DetailExchange"].Value = dgvr.Cells["DetailExchange"].Value;

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            string sDecimalFormatTax = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrencyCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormatTax);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormatTax);

                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);
                        }
                        break;
                    }
                // Choosing a partner clears the document and opens the outstanding-document
                // picker. Because the picker may change the currency, that currency is read again
                // before the tax row is synced.
                case "DetailBP":
                    {
                        dgvr.Cells["DetailType"].Value = "";
                        dgvr.Cells["DetailNum"].Value = "";
                        this.getDocument(grdDetail.Rows[e.RowIndex]);
                        sCurrencyCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]);

                        if (dg != null)
                        {
                            JALRABEXCombobox.SetSelectedValue(dg.Cells[sColumnName], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells[sColumnName]));
                            dg.Cells["DetailType"].Value = dgvr.Cells["DetailType"].Value;
                            dg.Cells["DetailNum"].Value = dgvr.Cells["DetailNum"].Value;
                            dg.Cells["DetailReference"].Value = dgvr.Cells["DetailReference"].Value;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailCurrency"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]));

                            dg.Cells["DetailExchange"].Value = dgvr.Cells["DetailExchange"].Value;

                            string sDecimalFormatTax = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrencyCode);

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormatTax);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormatTax);

                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);
                        }
                        break;
                    }
                // Plain text cells are mirrored into the tax row unchanged.
                case "DetailType":
                case "DetailNum":
                case "DetailReference":
                case "DetailDescription":
                    {
                        if (dg != null)
                            dg.Cells[sColumnName].Value = dgvr.Cells[sColumnName].Value;
                        break;
                    }
                case "DetailJob":
                    {
                        if (dg != null)
                            JALRABEXCombobox.SetSelectedValue(dg.Cells[sColumnName], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells[sColumnName]));
                        break;
                    }
                // A new currency fetches the rate for the journal date and reformats and
                // reconverts the amounts. The tax row gets the same currency and rate, and its
                // amounts are recomputed.
                case "DetailCurrency":
                    {
                        this.setDetailExchange(dgvr);
                        this.setDetailTAmt(dgvr, sCurrencyCode);
                        this.setDetailAAmt(dgvr, sCurrencyCode);
                        this.setDetailLAmt(dgvr, sCurrencyCode);

                        if (dg != null)
                        {
                            JALRABEXCombobox.SetSelectedValue(dg.Cells[sColumnName], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells[sColumnName]));
                            dg.Cells["DetailExchange"].Value = dgvr.Cells["DetailExchange"].Value;

                            this.setDetailTAmt(dg, sCurrencyCode);
                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);
                        }
                        break;
                    }
                // After a T amount is typed it is formatted and the A and L amounts are derived.
                // The row is re-locked so the opposite side closes, and the tax row's amounts
                // follow.
                case "DetailDebit":
                case "DetailCredit":
                    {
                        JALRABEX.Utility.JALRABEXUtility.formatDetailCell(dgvr.Cells[sColumnName], sCurrencyCode);
                        this.setDetailAAmt(dgvr, sCurrencyCode);
                        this.setDetailLAmt(dgvr, sCurrencyCode);
                        this.CheckCellReadOnly(dgvr);
                        if (dg != null)
                        {
                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            string sDecimalFormatTax = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrencyCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormatTax);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormatTax);

                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);
                            this.CheckCellReadOnly(dg);
                        }
                        break;
                    }
                // A typed rate is reused for the A and L amounts of the row and its tax row. In
                // setDetailAAmt the rate comes from the cell, not from a lookup.
                case "DetailExchange":
                    {
                        this.setDetailAAmt(dgvr, sCurrencyCode);
                        this.setDetailLAmt(dgvr, sCurrencyCode);
                        if (dg != null)
                        {
                            dg.Cells[sColumnName].Value = dgvr.Cells[sColumnName].Value;
                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);
                            this.CheckCellReadOnly(dg);
                        }
                        break;
                    }
                // An A amount typed by hand is formatted in the company currency, and only the L
                // amount is derived from it.
                case "DetailADebit":
                case "DetailACredit":
                    {
                        JALRABEX.Utility.JALRABEXUtility.formatDetailCell(dgvr.Cells[sColumnName], JALRABEX.Utility.CurrentAccess.sCompanyCurrency);
                        this.setDetailLAmt(dgvr, sCurrencyCode);
                        break;
                    }
                // An L amount typed by hand is only formatted; nothing else depends on it.
                case "DetailLDebit":
                case "DetailLCredit":
                    {
                        JALRABEX.Utility.JALRABEXUtility.formatDetailCell(dgvr.Cells[sColumnName], JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);
                        break;
                    }
                // Same pair upkeep as for an account change, driven by the tax code just picked.
                case "DetailTax":
                    {
                        if (sTaxCode == "" && dg != null)
                        {
                            grdDetail.Rows.RemoveAt(e.RowIndex + 1);
                            dg = null;
                        }
                        else if (sTaxCode != "" && dg == null)
                        {
                            grdDetail.Rows.InsertCopy(e.RowIndex, e.RowIndex + 1);
                            dg = grdDetail.Rows[e.RowIndex + 1];
                            dg.Tag = true;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailChart"], JALRABEX.Utility.JALRABEXUtility.getTaxChartCode(sTaxCode, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"])));
                            JALRABEXUtility.setGrdCellReadOnly(dg.Cells["DetailChart"], true);

                            string sBPCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailBP"]);

                            JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dg.Cells["DetailBP"], sBPCode, JALRABEX.Utility.JALRABEXUtility.getBPName(sBPCode));
                            dg.Cells["DetailType"].Value = dgvr.Cells["DetailType"].Value;
                            dg.Cells["DetailNum"].Value = dgvr.Cells["DetailNum"].Value;
                            dg.Cells["DetailReference"].Value = dgvr.Cells["DetailReference"].Value;

                            dg.Cells["DetailDescription"].Value = dgvr.Cells["DetailDescription"].Value;

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailCurrency"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailCurrency"]));

                            dg.Cells["DetailExchange"].Value = dgvr.Cells["DetailExchange"].Value;

                            string sDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrencyCode);

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormat);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormat);

                            this.setDetailAAmt(dg, sCurrencyCode);
                            this.setDetailLAmt(dg, sCurrencyCode);

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailJob"], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailJob"]));
                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailTax"], sTaxCode);

                            CheckCellReadOnly(dg);
                        }
                        else if (sTaxCode != "" && dg != null)
                        {
                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailChart"], JALRABEX.Utility.JALRABEXUtility.getTaxChartCode(sTaxCode, JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"])));
                            string sTaxChartCCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dg.Cells["DetailCurrency"]);

                            string sDecimalFormatTax = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sTaxChartCCode);

                            decimal nTaxRate = JALRABEX.Utility.JALRABEXUtility.getTaxPercentage(sTaxCode);

                            dg.Cells["DetailDebit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailDebit"].Value) * nTaxRate).ToString(sDecimalFormatTax);
                            dg.Cells["DetailCredit"].Value = (JALRABEXConvert.ToDecimal(dgvr.Cells["DetailCredit"].Value) * nTaxRate).ToString(sDecimalFormatTax);

                            this.setDetailAAmt(dg, sTaxChartCCode);
                            this.setDetailLAmt(dg, sTaxChartCCode);

                            JALRABEXCombobox.SetSelectedValue(dg.Cells["DetailTax"], sTaxCode);
                            this.CheckCellReadOnly(dg);
                            dg = null;
                        }
                        break;
                    }
            }
            // The edited row is re-locked after every edit and the balance is recomputed,
            // whichever column changed.
            CheckCellReadOnly(dgvr);
            CalculateTotal();
            this.FormValueChange = JALRABEXFormBase.FormValueChangeEnum.No;
            this.FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// With no partner the document cells are simply cleared. Otherwise the picker's choice
        /// fills type, number, reference, job, currency, rate and the three amounts. Cancelling the
        /// picker leaves the row unchanged.
        /// </summary>
        private void getDocument(DataGridViewRow dgvr)
        {
            string sChartCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailChart"]);
            string sBPCode = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(dgvr.Cells["DetailBP"]);

            if (sBPCode == "")
            {
                dgvr.Cells["DetailType"].Value = "";
                dgvr.Cells["DetailNum"].Value = "";
            }
            else
            {
                frmDocuOutstandDialog frmDocuOutstandDialog = new frmDocuOutstandDialog(sBPCode, sChartCode);
                if (frmDocuOutstandDialog.ShowDialog() == DialogResult.OK)
                {
                    string sSql = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt,";
                    sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt,";
                    sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nLAmt";
                    sSql += Environment.NewLine + "FROM jalrabexGLSummary";
                    sSql += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(JALRABEX.Utility.CurrentAccess.sCompanyCode) + "' AND sBPCode = '" + sqlText(sBPCode) + "' AND sChartCode = '" + sqlText(sChartCode) + "'";
                    sSql += Environment.NewLine + "AND sGLRef_1 = '" + sqlText(frmDocuOutstandDialog.sType) + "' AND sGLRef_2 = '" + sqlText(frmDocuOutstandDialog.sNum) + "' AND sCurrencyCode = '" + sqlText(frmDocuOutstandDialog.sCurrencyCode) + "'";
                    DataRow dr = JALRABEXUtility.getDataTable(sSql).Rows[0];

                    dgvr.Cells["DetailType"].Value = frmDocuOutstandDialog.sType;
                    // AO numbers carry a reference in brackets. For example, X1[R2] splits on the
                    // bracket into number X1 and reference R2, dropping the closing bracket. Other
                    // types clear the reference.
                    if (frmDocuOutstandDialog.sType == "AO")
                    {
                        string[] arrValue = frmDocuOutstandDialog.sNum.Split('[');
                        if (arrValue.Length != 0)
                        {
                            string sNum = arrValue[0];
                            dgvr.Cells["DetailNum"].Value = sNum;
                        }
                        if (arrValue.Length > 1)
                        {
                            string sRef = arrValue[1].Substring(0, arrValue[1].Length - 1);
                            dgvr.Cells["DetailReference"].Value = sRef;
                        }
                    }
                    else
                    {
                        dgvr.Cells["DetailNum"].Value = frmDocuOutstandDialog.sNum;
                        dgvr.Cells["DetailReference"].Value = string.Empty;
                    }
                    JALRABEXCombobox.SetSelectedValue(dgvr.Cells["DetailJob"], frmDocuOutstandDialog.sJobCode);
                    JALRABEXCombobox.SetSelectedValue(dgvr.Cells["DetailCurrency"], frmDocuOutstandDialog.sCurrencyCode);
                    dgvr.Cells["DetailExchange"].Value = frmDocuOutstandDialog.nExchange;
                    string sCurrencyDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(frmDocuOutstandDialog.sCurrencyCode);
                    string sCompanyAmtFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);
                    string sCompanyGstAmtFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);

                    decimal nTAmt = frmDocuOutstandDialog.nTAmt;
                    decimal nAAmt = frmDocuOutstandDialog.nAAmt;
                    decimal nLAmt = frmDocuOutstandDialog.nLAmt;

                    const decimal Zero = 0;
                    // The sign of the T amount alone picks the side for all three amounts. For
                    // example, -250 becomes a credit of 250, and the A and L amounts are negated
                    // the same way.
                    if (frmDocuOutstandDialog.nTAmt >= Zero)
                    {
                        dgvr.Cells["DetailDebit"].Value = nTAmt.ToString(sCurrencyDecimalFormat);
                        dgvr.Cells["DetailADebit"].Value = nAAmt.ToString(sCompanyAmtFormat);
                        dgvr.Cells["DetailLDebit"].Value = nLAmt.ToString(sCompanyGstAmtFormat);
                        dgvr.Cells["DetailCredit"].Value = Zero.ToString(sCurrencyDecimalFormat);
                        dgvr.Cells["DetailACredit"].Value = Zero.ToString(sCompanyAmtFormat);
                        dgvr.Cells["DetailLCredit"].Value = Zero.ToString(sCompanyGstAmtFormat);
                    }
                    else
                    {

                        dgvr.Cells["DetailDebit"].Value = Zero.ToString(sCurrencyDecimalFormat);
                        dgvr.Cells["DetailADebit"].Value = Zero.ToString(sCompanyAmtFormat);
                        dgvr.Cells["DetailLDebit"].Value = Zero.ToString(sCompanyGstAmtFormat);
                        dgvr.Cells["DetailCredit"].Value = (-nTAmt).ToString(sCurrencyDecimalFormat);
                        dgvr.Cells["DetailACredit"].Value = (-nAAmt).ToString(sCompanyAmtFormat);
                        dgvr.Cells["DetailLCredit"].Value = (-nLAmt).ToString(sCompanyGstAmtFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Each time an editable partner cell is entered, the partner list is reloaded for the BP
        /// category of the row's current account.
        /// </summary>
        private void grdDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;
            if (sColumnName == "DetailBP")
            {
                string sChartBPCategory = JALRABEXUtility.getChartBPCategory(JALRABEXCombobox.GetSelectedValueString(grdDetail.Rows[e.RowIndex].Cells["DetailChart"]) ?? "");
                JALRABEXLoadCombo.loadCboBP(this, (ccComboBoxColumn)this.grdDetail.Columns["DetailBP"], sChartBPCategory);
            }
        }

        private void grdDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, on the row header ColumnIndex -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // A double-click on the Document cell, which is read-only in the layout, opens the
            // outstanding-document picker for that row.
            if (grdDetail.Columns[e.ColumnIndex].Name == "DetailNum")
                this.getDocument(grdDetail.Rows[e.RowIndex]);
        }

        /// <summary>
        /// Keeps the balance right when rows are deleted, including tax rows removed by the edit
        /// handler.
        /// </summary>
        private void grdDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.CalculateTotal();
        }

        /// <summary>
        /// If the current cell is on a tax row, it is moved to the principal row above first, so
        /// InsertLine acts on the principal and not inside the pair.
        /// </summary>
        public void GridInsertLine()
        {
            if (grdDetail.CurrentCell != null)
            {
                int iRowIndex = grdDetail.CurrentCell.RowIndex;
                int iColumnIndex = grdDetail.CurrentCell.ColumnIndex;

                if (JALRABEXConvert.ToBoolean(grdDetail.Rows[iRowIndex].Tag))
                    grdDetail.CurrentCell = grdDetail[iColumnIndex, iRowIndex - 1];

            }

            this.grdDetail.InsertLine();
        }

        /// <summary>
        /// Deleting never leaves half a pair. On a tax row the principal's tax code is cleared
        /// before the tax row goes. On a principal with a tax row below, both rows are deleted. The
        /// new row cannot be deleted.
        /// </summary>
        public void GridDeleteLine()
        {
            if (grdDetail.CurrentCell != null)
            {
                int iRowIndex = grdDetail.CurrentCell.RowIndex;
                int iColumnIndex = grdDetail.CurrentCell.ColumnIndex;

                if (!grdDetail.Rows[iRowIndex].IsNewRow)
                {
                    if (JALRABEXConvert.ToBoolean(grdDetail.Rows[iRowIndex].Tag))
                    {
                        JALRABEXCombobox.SetSelectedValue(grdDetail.Rows[iRowIndex - 1].Cells["DetailTax"], "");
                        this.grdDetail.DeleteLine();
                    }
                    else
                        if (JALRABEXConvert.ToBoolean(grdDetail.Rows[iRowIndex + 1].Tag))
                        {
                            // After the first deletion the tax row moves into the current
                            // position, so the second DeleteLine removes it.
                            this.grdDetail.DeleteLine();
                            iRowIndex = grdDetail.CurrentCell.RowIndex;
                            this.grdDetail.DeleteLine();
                        }
                        else
                            this.grdDetail.DeleteLine();
                }
            }
        }

        /// <summary>
        /// IFGridControl members with no effect on this form.
        /// </summary>
        public void updateGrid() { }
        public void updateGridItem() { }
        public void updateGridPrice() { }
        public void moveUpGridRow() { }
        public void moveDownGridRow() { }

        /// <summary>
        /// Sums ADebit minus ACredit across all rows; blank or unreadable cells count as whatever
        /// ToDecimal returns for them. For example, rows 100/0, 0/94 and 0/6 give 0, the balanced
        /// value FormValidate expects.
        /// </summary>
        private void CalculateTotal()
        {
            decimal dTotal = 0;
            foreach (DataGridViewRow dgvr in this.grdDetail.Rows)
                dTotal += JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailADebit"].Value) - JALRABEX.Utility.JALRABEXConvert.ToDecimal(dgvr.Cells["DetailACredit"].Value);

            this.txtTotal.Text = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat(JALRABEX.Utility.CurrentAccess.sCompanyCurrency, dTotal);
        }

        /// <summary>
        /// A bank account dictates its own currency; every other account uses the company currency.
        /// </summary>
        private void setDetailCurrency(DataGridViewRow dgvRow)
        {
            string sChartCode = JALRABEXCombobox.GetSelectedValueString(dgvRow.Cells["DetailChart"]);
            string sCurrencyCode = JALRABEXUtility.isChartBank(sChartCode)
                                    ? JALRABEXUtility.getChartCurrency(sChartCode)
                                    : JALRABEX.Utility.CurrentAccess.sCompanyCurrency;

            JALRABEXCombobox.SetSelectedValue(dgvRow.Cells["DetailCurrency"], sCurrencyCode);
        }

        /// <summary>
        /// The company currency gets rate 1. Any other currency gets the rate for the journal date,
        /// formatted with grouping and up to six decimals, so 1234.5 shows as 1,234.5.
        /// </summary>
        private void setDetailExchange(DataGridViewRow dgvRow)
        {
            string sCurrencyCode = JALRABEXCombobox.GetSelectedValueString(dgvRow.Cells["DetailCurrency"]);

            if (sCurrencyCode == JALRABEX.Utility.CurrentAccess.sCompanyCurrency)
                dgvRow.Cells["DetailExchange"].Value = 1;
            else
                dgvRow.Cells["DetailExchange"].Value = JALRABEXUtility.getExchangeRate(sCurrencyCode, dtpDate.Value).ToString("#,##0.######");
        }

        /// <summary>
        /// Only reformats Debit and Credit to the currency's decimal places. The values are parsed
        /// and written back unchanged.
        /// </summary>
        private void setDetailTAmt(DataGridViewRow dgvRow, string sCurrency)
        {
            string sDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(sCurrency);

            decimal nValue = JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailDebit"].Value);
            dgvRow.Cells["DetailDebit"].Value = nValue.ToString(sDecimalFormat);

            nValue = JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailCredit"].Value);
            dgvRow.Cells["DetailCredit"].Value = nValue.ToString(sDecimalFormat);
        }

        /// <summary>
        /// In the company currency the A cells take the T cell values as they are. Otherwise each
        /// side is converted with the row's rate and the journal date, then formatted in the
        /// company currency.
        /// </summary>
        private void setDetailAAmt(DataGridViewRow dgvRow, string sCurrency)
        {
            if (JALRABEX.Utility.CurrentAccess.sCompanyCurrency == sCurrency)
            {
                dgvRow.Cells["DetailADebit"].Value = dgvRow.Cells["DetailDebit"].Value;
                dgvRow.Cells["DetailACredit"].Value = dgvRow.Cells["DetailCredit"].Value;
            }
            else
            {
                decimal nExchange = (JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailExchange"].Value));
                decimal nADebit = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtpDate.Value, nExchange, JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailDebit"].Value));
                decimal nACredit = JALRABEXUtility.convertAmountToAccountCurrency(sCurrency, dtpDate.Value, nExchange, JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailCredit"].Value));

                string sDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyCurrency);

                dgvRow.Cells["DetailADebit"].Value = nADebit.ToString(sDecimalFormat);
                dgvRow.Cells["DetailACredit"].Value = nACredit.ToString(sDecimalFormat);
            }
        }

        /// <summary>
        /// Needs the A cells to be current, so callers run setDetailAAmt first. If the GST currency
        /// is the line currency, the T values are copied. If it is the company currency, the A
        /// values are copied. Otherwise A is converted with the GST rate for the journal date.
        /// Without GST registration both cells get 0.
        /// </summary>
        private void setDetailLAmt(DataGridViewRow dgvRow, string sCurrency)
        {
            if (JALRABEX.Utility.CurrentAccess.isCompanyGstRegistered)
            {
                if (JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == sCurrency)
                {
                    dgvRow.Cells["DetailLDebit"].Value = dgvRow.Cells["DetailDebit"].Value;
                    dgvRow.Cells["DetailLCredit"].Value = dgvRow.Cells["DetailCredit"].Value;
                }
                else if (JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency == JALRABEX.Utility.CurrentAccess.sCompanyCurrency)
                {
                    dgvRow.Cells["DetailLDebit"].Value = dgvRow.Cells["DetailADebit"].Value;
                    dgvRow.Cells["DetailLCredit"].Value = dgvRow.Cells["DetailACredit"].Value;
                }
                else
                {
                    decimal nExchange = JALRABEXUtility.getExchangeRate(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency, dtpDate.Value);

                    decimal nLDebit = JALRABEXUtility.convertAmountFromAccountCurrency(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency, dtpDate.Value, nExchange, JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailADebit"].Value));
                    decimal nLCredit = JALRABEXUtility.convertAmountFromAccountCurrency(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency, dtpDate.Value, nExchange, JALRABEXConvert.ToDecimal(dgvRow.Cells["DetailACredit"].Value));

                    string sDecimalFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(JALRABEX.Utility.CurrentAccess.sCompanyGstCurrency);

                    dgvRow.Cells["DetailLDebit"].Value = nLDebit.ToString(sDecimalFormat);
                    dgvRow.Cells["DetailLCredit"].Value = nLCredit.ToString(sDecimalFormat);
                }
            }
            else
            {
                dgvRow.Cells["DetailLDebit"].Value = 0;
                dgvRow.Cells["DetailLCredit"].Value = 0;
            }
        }
        #endregion

        /// <summary>
        /// Opens the GL report for the journal number held in BLdocu.
        /// </summary>
        protected override void OpenGLReport()
        {
            OpenGLReport(this.BLdocu.sJENum);
        }

        #region --- Class generated code ---

        /// <summary>
        /// Disposes the components container, if one was created, before the base form disposes
        /// itself.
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
        /// Builds the layout: a Details tab with header fields, total and a 19-column grid, and a
        /// Properties tab holding ucDocuProperties. Type and Document columns start read-only, and
        /// the L columns and the three principal-amount columns are hidden. The five grid event
        /// handlers and Form_Load are wired here.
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
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailChart = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailBP = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCurrency = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailADebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailACredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailATaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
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
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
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
            this.pgDetails.Controls.Add(this.lblSubject);
            this.pgDetails.Controls.Add(this.txtSubject);
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.lblTotal);
            this.pgDetails.Controls.Add(this.txtTotal);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.dtpDate);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Controls.Add(this.txtNum);
            this.pgDetails.Controls.Add(this.lblNum);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(10, 57);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 18;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 48);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 2;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 83);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 333);
            this.ucGridCtrl.TabIndex = 11;
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 8;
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
            this.txtRemark.TabIndex = 4;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(709, 433);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(37, 16);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(752, 427);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(180, 27);
            this.txtTotal.TabIndex = 10;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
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
            this.DetailChart,
            this.DetailBP,
            this.DetailType,
            this.DetailNum,
            this.DetailReference,
            this.DetailDescription,
            this.DetailDebit,
            this.DetailCredit,
            this.DetailCurrency,
            this.DetailExchange,
            this.DetailJob,
            this.DetailADebit,
            this.DetailACredit,
            this.DetailLDebit,
            this.DetailLCredit,
            this.DetailTax,
            this.DetailTTaxAmt,
            this.DetailATaxAmt,
            this.DetailLTaxAmt});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 83);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 336);
            this.grdDetail.TabIndex = 3;
            this.grdDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellDoubleClick);
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailChart
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailChart.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailChart.DropDownWidth = 200;
            this.DetailChart.HeaderText = "Account";
            this.DetailChart.ListItemString = null;
            this.DetailChart.Name = "DetailChart";
            // 
            // DetailBP
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailBP.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailBP.DropDownWidth = 200;
            this.DetailBP.HeaderText = "Business Partner";
            this.DetailBP.ListItemString = null;
            this.DetailBP.Name = "DetailBP";
            // 
            // DetailType
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailType.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailType.HeaderText = "Type";
            this.DetailType.Name = "DetailType";
            this.DetailType.ReadOnly = true;
            this.DetailType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailNum.HeaderText = "Document";
            this.DetailNum.MaxInputLength = 20;
            this.DetailNum.Name = "DetailNum";
            this.DetailNum.ReadOnly = true;
            this.DetailNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailReference
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailReference.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailReference.HeaderText = "Reference";
            this.DetailReference.MaxInputLength = 20;
            this.DetailReference.Name = "DetailReference";
            this.DetailReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 4000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDebit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailDebit.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailDebit.HeaderText = "Debit";
            this.DetailDebit.MaxInputLength = 20;
            this.DetailDebit.Name = "DetailDebit";
            this.DetailDebit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCredit
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailCredit.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailCredit.HeaderText = "Credit";
            this.DetailCredit.MaxInputLength = 20;
            this.DetailCredit.Name = "DetailCredit";
            this.DetailCredit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCurrency
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailCurrency.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailCurrency.DropDownWidth = 200;
            this.DetailCurrency.HeaderText = "Currency";
            this.DetailCurrency.ListItemString = null;
            this.DetailCurrency.Name = "DetailCurrency";
            // 
            // DetailExchange
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailExchange.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailExchange.HeaderText = "Exchange Rate";
            this.DetailExchange.MaxInputLength = 20;
            this.DetailExchange.Name = "DetailExchange";
            this.DetailExchange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailADebit
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailADebit.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailADebit.HeaderText = "Account Debit";
            this.DetailADebit.Name = "DetailADebit";
            this.DetailADebit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailACredit
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailACredit.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailACredit.HeaderText = "Account Credit";
            this.DetailACredit.Name = "DetailACredit";
            this.DetailACredit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailLDebit
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLDebit.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailLDebit.HeaderText = "Local Debit";
            this.DetailLDebit.MaxInputLength = 20;
            this.DetailLDebit.Name = "DetailLDebit";
            this.DetailLDebit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLDebit.Visible = false;
            // 
            // DetailLCredit
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLCredit.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailLCredit.HeaderText = "Local Credit";
            this.DetailLCredit.MaxInputLength = 20;
            this.DetailLCredit.Name = "DetailLCredit";
            this.DetailLCredit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLCredit.Visible = false;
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
            // DetailTTaxAmt
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTaxAmt.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailTTaxAmt.HeaderText = "Principal Amount";
            this.DetailTTaxAmt.MaxInputLength = 20;
            this.DetailTTaxAmt.Name = "DetailTTaxAmt";
            this.DetailTTaxAmt.Visible = false;
            // 
            // DetailATaxAmt
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailATaxAmt.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailATaxAmt.HeaderText = "Accounting Principal Amount";
            this.DetailATaxAmt.MaxInputLength = 20;
            this.DetailATaxAmt.Name = "DetailATaxAmt";
            this.DetailATaxAmt.Visible = false;
            // 
            // DetailLTaxAmt
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLTaxAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailLTaxAmt.HeaderText = "Local Principal Amount";
            this.DetailLTaxAmt.MaxInputLength = 20;
            this.DetailLTaxAmt.Name = "DetailLTaxAmt";
            this.DetailLTaxAmt.Visible = false;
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
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "Date";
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
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(590, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(72, 16);
            this.lblNum.TabIndex = 7;
            this.lblNum.Text = "Journal No.";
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
            // frmJE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmJE";
            this.Text = "Journal Entry";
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
    }
}
