/*
 * Runs a monthly bank reconciliation screen on top of the shared document form base. The user
 * picks a bank, month and year, and generateReconInfo loads detail rows into BLdocu.dsRecon. Two
 * DataViews over that one table, split on ReconPost, feed the Unpresented and Presented grids.
 * Toggling a row flips ReconPost, rebinds both grids and recomputes the totals. On save,
 * FormValidate checks for a duplicate month and asks how to treat rows with errors, and
 * FormMoveToDataClass then copies the presented rows into DtlList. ReportShow builds a report
 * dataset in one of two layouts, chosen by a company setting loaded in FormInit.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;
using System.ComponentModel;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmReconNew : JALRABEXFormBase
    {
        /// <summary>
        /// Number format for the selected bank's currency. getCurrencyFormat sets it, and it is
        /// used for every amount the form shows or writes back into dsRecon.
        /// </summary>
        private string sFormat = "";              //Format
        /// <summary>
        /// Read from the company properties in FormInit. The value "00" selects the rptRecon2
        /// report and the layout that lists only unpresented rows; any other value, including
        /// empty, uses the other layout.
        /// </summary>
        private string sReconLayout = "";
        /// <summary>
        /// Base name of a .jpg under the config CompanyImage folder, used as the report footer
        /// image. When it is empty the FooterImagePath parameter is sent empty.
        /// </summary>
        private string sReconImage = "";

        /// <summary>
        /// Type and document number of the row most recently presented, kept so btnUndoP can
        /// reverse it. Both are cleared by FormClear, FormShow and any unpresent done through
        /// UpdateReconValue.
        /// </summary>
        private string sLastPresentedType = "";
        private string sLastPresentedDocu = "";

        /// <summary>
        /// Business object for the current record: header fields, the dsRecon detail table both
        /// grids view, and the DtlList filled on save.
        /// </summary>
        private JALRABEX.BusinessLogic.ReconBL BLdocu;

        /// <summary>
        /// Set by FormValidate and read by FormMoveToDataClass. Only the value Yes makes the save
        /// skip presented rows that carry an error.
        /// </summary>
        private DialogResult result;
        /// <summary>
        /// Captured by generateReconInfo and read by bindDatagrid for the previous and bank
        /// balances, so a generate must run before the grids are bound.
        /// </summary>
        private string sBank;
        /// <summary>
        /// Month-end date of the chosen month and year, set together with sBank.
        /// </summary>
        private DateTime dtReconDate;

        #region Constructor


        public frmReconNew()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// FormInit must run before the report name is chosen, because it loads sReconLayout from
        /// the company settings.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();

            string sReportName = "rptRecon";
            // Layout "00" switches the base form to the second report definition. The matching
            // dataset shape is built in ReportShow.
            if(sReconLayout == "00") sReportName = "rptRecon2";
            // Registers the form with the base under the name "Recon" and the chosen report. The
            // boolean flags are passed through to InitialiseFormBase as they are.
            InitialiseFormBase("Recon", sReportName, JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, false, false, false, "");    //Setup Form

            //ucDocuProperties
            ucDocuProperties.InitialiseControl(CurrentAccess.cnPublic, "Recon", true);
            // The attachment control is keyed by this form's Name. Per record it is shown and
            // saved by sReconNum.
            ucDocuProperties.ucAttachment.InitialiseControl(this.Name, false);

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Form Setting


        /// <summary>
        /// Creates the business object, fills the bank and month lists, and reads the layout and
        /// footer image settings. The DisplayString set at the end is used in the cancel and
        /// un-void prompts.
        /// </summary>
        private void FormInit()
        {            
            //Class Initialization
            BLdocu = new JALRABEX.BusinessLogic.ReconBL(CurrentAccess.cnPublic);


            //Load Combobox
            JALRABEXLoadCombo.loadCboChart(cboBank, "Bank");

            // Adds months 1 to 12, each with its number as the value and its full month name as
            // the text. The year 1900 is only there to build a valid date for formatting.
            for (int i = 1; i < 13; i++)
            {
                DateTime dtTemp = new DateTime(1900, i, 1);
                cboMonth.Items.Add(new JALRABEXListItem(i, dtTemp.ToString("MMMM")));
            }

            //setting
            try
            {
                // Reads the company's default record, filtered by company code, to get the extra
                // property XML.
                JALRABEX.BusinessLayer.Default dfInfo = new JALRABEX.BusinessLayer.Default(CurrentAccess.cnPublic);
                dfInfo.sCompanyCode = CurrentAccess.sCompanyCode;
                dfInfo.WhereFilter = JALRABEX.BusinessLayer.Default.WhereFilters.sCompanyCode;
                dfInfo.Open(false);
                if (dfInfo.Read())
                {
                    System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                    // The stored properties are wrapped in a root element so the text parses as
                    // one XML document. Any failure here, including a missing element, is caught
                    // and leaves the settings empty. ReconLayout is read first, so a failure on it
                    // also leaves sReconImage empty.
                    xmldoc.LoadXml("<Properties>" + dfInfo.sSOAOtherProperties + "</Properties>");

                    sReconLayout = xmldoc.GetElementsByTagName("ReconLayout")[0].InnerText;
                    sReconImage = xmldoc.GetElementsByTagName("ReconImage")[0].InnerText;
                }
            }
            catch { }

            //FormCode
            DisplayString = "Bank Reconciliation";
        }
        #endregion

        #region Virtual Method

        /// <summary>
        /// Fills the document list with no fixed where clauses. isAdvanceSearch tells the business
        /// object whether to apply the advanced search.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            List<string> WhereList = new List<string>();

            BLdocu.loadDsGridList(WhereList, isAdvanceSearch());

            FillGrdList(BLdocu.dsGridList, BLdocu.dsGridListWidth);
        }

        /// <summary>
        /// The record is loaded by CurrentId first, so loadDsGridList_Log lists the log rows of
        /// that record.
        /// </summary>
        protected override void LoadHistroyGridList()
        {
            BLdocu.LoadByPK(CurrentId);

            BLdocu.loadDsGridList_Log();

            FillGrdList(BLdocu.dsGridList, BLdocu.dsGridListWidth);
        }
        
        #region Report

        /// <summary>
        /// Builds and shows the reconciliation statement for the current record. It returns early
        /// when there is no preview or no record, and builds nothing in log mode.
        /// </summary>
        protected override void ReportShow()
        {
            //clear seach textbox
            txtSearchUnpresented.Text = String.Empty;
            // Both quick-search boxes are emptied before the base report step runs.
            txtSearchPresented.Text = String.Empty;

            base.ReportShow();

            if (isReportPreview() == false) { return; }
            // A CurrentId of 0 means no record is loaded, so there is nothing to print.
            if (CurrentId == 0) { return; }

            List<String> alParaValue  = new List<string>();

            //ReportMode
            if (!isLogMode())
            {
                //RecordMode

                //1. Get Data
                JALRABEX.BusinessLayer.Recon doc = new JALRABEX.BusinessLayer.Recon(CurrentAccess.cnPublic);
                doc.LoadByPK(CurrentId);
                string sValueFormat = "";
                // Falls back to the raw bank code. If the chart lookup below fails, the bank shows
                // as its code and sValueFormat stays empty.
                string sBankText = doc.sReconBank;
                
                try
                {
                    DataRow bankRow = CurrentAccess.buffer.bfChart.getRowByPK(doc.sReconBank);
                    // Uses the bank's own currency for the value format, unlike the form grids,
                    // which fall back to the company currency in getCurrencyFormat.
                    sValueFormat = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat(bankRow["sCurrencyCode"] + "", true);
                    sBankText = bankRow["sChartCode"] + " - " + bankRow["sChartDescription"] + "";
                }
                catch
                {}

                //Para
                List<Microsoft.Reporting.WinForms.ReportParameter> alReportPara = new List<Microsoft.Reporting.WinForms.ReportParameter>();

                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("Bank", sBankText, false));
                // The title shows the recon date as an abbreviated month and a four-digit year.
                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", "Bank Reconciliation Statement For The Month of " + doc.dtReconDate.ToDateTime().ToString("MMM/yyyy"), false));
                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", sValueFormat, false));
                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("Balance", doc.nReconBalance.ToString(sValueFormat), false));
                alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

                // When an image is set, the path has the form File:<config
                // path>\CompanyImage\<name>.jpg.
                if (String.IsNullOrEmpty(sReconImage))
                    alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("FooterImagePath", string.Empty, false));
                else
                    alReportPara.Add(new Microsoft.Reporting.WinForms.ReportParameter("FooterImagePath", "File:" + CurrentAccess.sConfigPath + "\\CompanyImage\\" + sReconImage + ".jpg", false));
               
                
                //Data
                DataSet dsReport = JALRABEX.Utility.JALRABEXUtility.createDataSet("Post|Boolean", "Date|DateTime", "Document", "Reference", "BP", "DRef", "Description", "Deposit", "Payment", "Value");  //prepare dataset

                // Layout "00" lists only unpresented rows. Document holds "A" for a non-negative
                // amount and "B" for a negative one, and Value is the amount with its sign
                // flipped: ReconAmount -150 gives Document "B" and Value 150.
                if (sReconLayout == "00")
                {
                    //old
                    BLdocu.getReconDetail(doc.sReconBank, doc.dtReconDate.ToDateTime(), doc.sReconNum);

                    foreach (DataRow row in BLdocu.dsRecon.Tables[0].Rows)
                    {
                        bool bPresent = row["ReconPost"].ToBoolean();
                        // Presented rows are skipped in this layout.
                        if (bPresent == true) { continue; }

                        //Used temp
                        DataRow drData = dsReport.Tables[0].Rows.Add();

                        decimal nAmount = row["ReconAmount"].ToDecimal();
                        if (nAmount < 0) drData["Document"] = "B"; else drData["Document"] = "A";

                        drData["Date"] = row["ReconDate"];
                        drData["Reference"] = row["ReconRef"];
                        drData["BP"] = row["ReconName"];
                        drData["Deposit"] = row["ReconDeposit"];
                        drData["Payment"] = row["ReconWithdrawal"];
                        drData["Value"] = nAmount * -1;
                    }
                }
                else
                {
                    //New
                    decimal nPreviousBalance = BLdocu.getPreviousBalance(doc.sReconBank, doc.dtReconDate.ToDateTime(), doc.sReconNum);

                    DataRow drData = dsReport.Tables[0].Rows.Add();
                    drData["Post"] = true;
                    drData["BP"] = "Balance";
                    // A negative balance goes to Payment as its absolute value and a positive one
                    // to Deposit. -200 gives Payment "200" (in sValueFormat), and Value then comes
                    // back as -200 from Deposit minus Payment.
                    if (nPreviousBalance < 0)
                        drData["Payment"] = Math.Abs(nPreviousBalance).ToString(sValueFormat);
                    else
                        drData["Deposit"] = nPreviousBalance.ToString(sValueFormat);
                    
                    drData["Value"] = drData["Deposit"].ToDecimal() - drData["Payment"].ToDecimal();

                    BLdocu.getReconDetail(doc.sReconBank, doc.dtReconDate.ToDateTime(), doc.sReconNum);

                    // Copies each detail row as it is. Here Document is the real document number
                    // and Value keeps ReconAmount's sign.
                    foreach (DataRow row in BLdocu.dsRecon.Tables[0].Rows)
                    {
                        //Used temp
                        drData = dsReport.Tables[0].Rows.Add();

                        drData["Post"] = row["ReconPost"];
                        drData["Date"] = row["ReconDate"];
                        drData["Document"] = row["ReconDocu"];
                        drData["Reference"] = row["ReconRef"];
                        drData["BP"] = row["ReconName"];
                        drData["Deposit"] = row["ReconDeposit"];
                        drData["Payment"] = row["ReconWithdrawal"];
                        drData["Value"] = row["ReconAmount"];
                    }
                }

                //4. Load Report
                LoadReportViewer(dsReport, "dtRecon", alReportPara.ToArray());
            }
        }
        #endregion

        //Specific
        #region FormClear
        protected override void FormClear()
        {
            DataRow drDefault = CurrentAccess.drSystemDefault;

            JALRABEXCombobox.NullValue(cboBank);                        //Bank
            // Defaults to the month before the current one. In January this gives December with
            // the previous year in txtYear.
            DateTime dt = JALRABEXDate.MonthStart().AddMonths(-1);      //use last month
            JALRABEXCombobox.SetSelectedValue(cboMonth, dt.Month);      //Month
            txtYear.Text = dt.ToString("yyyy");     //Year
            // Empties dsRecon and both grids, so no rows from an earlier record stay after a
            // clear.
            resetReconInfo();

            //AuditInformation
            this.ucDocuProperties.ucAuditInfo.fillInfo("", "", "", "");

            //Attachment
            ucDocuProperties.ucAttachment.ShowAttachment("", true);

            // Resets the undo state, since there is no last-presented row for a cleared form.
            sLastPresentedType = ""; sLastPresentedDocu = "";
            btnUndoP.Enabled = false;
        }

        #endregion

        #region FormShow
        /// <summary>
        /// Loads the record, or its log version, into BLdocu and fills the controls. It then
        /// regenerates the detail rows so both grids show the saved state. Import is not supported
        /// and returns false.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal: BLdocu.LoadByPK(CurrentId); break;
                case FormShowTypeEnum.Log: BLdocu.LoadByPK_Log(CurrentId); break;
                case FormShowTypeEnum.Import: JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", ""); return false;
            }

            //View
            JALRABEXCombobox.SetSelectedValue(cboBank, BLdocu.sReconBank);      //Bank
            // Must follow the bank selection, because getCurrencyFormat reads the bank from
            // cboBank. The format is used just below for txtExact.
            getCurrencyFormat();

            JALRABEXCombobox.SetSelectedValue(cboMonth, JALRABEXConvert.ToDateTime(BLdocu.dtReconDate).Month);      //Month
            txtYear.Text = JALRABEXConvert.ToDateTime(BLdocu.dtReconDate).ToString("yyyy");     //Year
            
            // The stored statement balance is shown in the bank's currency format.
            txtExact.Text = BLdocu.nReconBalance.ToString(sFormat);
            txtRemark.Text = BLdocu.sReconRemark;

            //AuditInformation
            this.ucDocuProperties.ucAuditInfo.fillInfo(BLdocu.dtInsert_dt, BLdocu.sInsert_id,
                                                       BLdocu.dtLastUpdate_dt, BLdocu.sLastUpdate_id);

            //Attachment
            ucDocuProperties.ucAttachment.ShowAttachment(BLdocu.sReconNum, (FormShowType == FormShowTypeEnum.Normal) ? true : false);

            //Form
            generateReconInfo();
            sLastPresentedType = ""; sLastPresentedDocu = "";
            btnUndoP.Enabled = false;

            return true;
        }
        #endregion

        #region FormValidate

        /// <summary>
        /// Blocks the save when bank, month or year is empty, or when another non-void recon exists
        /// for the same company, bank and month end. A non-zero difference only warns. It then asks
        /// how to treat presented rows that carry an error, and Cancel stops the save.
        /// </summary>
        protected override bool FormValidate()
        {
            if (cboBank.SelectedIndex == -1 || cboMonth.SelectedIndex == -1 || txtYear.Text == "")
            { return JALRABEXUtility.ShowMessage("MANDATORY"); }
            else
            {
                // Builds the first day of the chosen month; the duplicate check compares its
                // month-end date.
                DateTime checkDate = new DateTime(txtYear.Text.ToInt32(), JALRABEXCombobox.GetSelectedValue(cboMonth), 1);

                //Check other after
                JALRABEX.BusinessLayer.Recon docCheck = new JALRABEX.BusinessLayer.Recon(CurrentAccess.cnPublic);
                docCheck.WhereFilter = JALRABEX.BusinessLayer.ReconDC.WhereFilters.VALNOLIAWhereCustom;

                // A new record (empty sReconNum) is checked against all records. An existing one
                // leaves out its own iRecon_id so it does not count as its own duplicate. Single
                // quotes in the company and bank codes are doubled.
                if (BLdocu.sReconNum == "") docCheck.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sReconBank = '" + (cboBank.GetSelectedValueString() + "").Replace("'", "''") + "' AND dtReconDate = '" + JALRABEXDate.MonthEnd(checkDate).ToString("yyyy-MM-dd") + "' AND isReconVoid = 0 ";
                else docCheck.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sReconBank = '" + (cboBank.GetSelectedValueString() + "").Replace("'", "''") + "' AND dtReconDate = '" + JALRABEXDate.MonthEnd(checkDate).ToString("yyyy-MM-dd") + "' AND iRecon_id <> " + BLdocu.iRecon_id + " AND isReconVoid = 0 ";
                docCheck.Open(false);

                if (docCheck.Read())
                {
                    JALRABEXMessageBox.Show("Duplicate Bank Recon Info");
                    return false;
                }
                else
                {
                    // A mismatch between reconciled and statement balances produces only a
                    // warning; the save goes on.
                    if (JALRABEXConvert.ToDecimal(txtDifference.Text) != 0) JALRABEXMessageBox.Show("Warning: Bank Statement Balance & Reconciled Balance are not equal.", "Bank Reconciliation");

                    result = DialogResult.Yes;
                    // Each presented row in dsRecon that carries an error raises the prompt
                    // again, and result keeps only the last answer. With no such rows, result
                    // stays Yes. Cancel stops the save; Yes and No are read later by
                    // FormMoveToDataClass.
                    foreach (DataRow dr in BLdocu.dsRecon.Tables[0].Rows)
                    {
                        if (JALRABEXConvert.ToBoolean(dr["ReconPost"]) && dr["ReconError"] + "" != "")
                        {
                            string message = "Invalid Recon";
                            message += Environment.NewLine + "Yes - Save recon exclude error";
                            message += Environment.NewLine + "No - Save recon include error";
                            message += Environment.NewLine + "Cancel - Save recon without error";
                            result = JALRABEXMessageBox.MsgboxYesNoCancel(message);
                        }
                    }
                    // Yes and No let the save go on; only Cancel returns false here.
                    if (result == DialogResult.Cancel) return false;

                    return true;
                }
            }
        }

        #endregion

        #region FormMoveToDataClass

        /// <summary>
        /// Copies the header from the controls into BLdocu and rebuilds DtlList from the presented
        /// rows of dsRecon. Insert user and time are set only while adding; last-update fields are
        /// set every time.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            //Get from control to BL
            //Header
            if (FormState == FormStateEnum.Adding)
            {
                BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLdocu.sInsert_id = CurrentAccess.sUserId;
            }

            BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;     
            BLdocu.sReconBank = cboBank.GetSelectedValueString();   //bank

            //Normalise date to MonthEnd yyyy-MM-dd
            DateTime checkDate = new DateTime(txtYear.Text.ToInt32(), JALRABEXCombobox.GetSelectedValue(cboMonth), 1);
            // Stored as the month-end date in yyyy-MM-dd, the same value the duplicate check in
            // FormValidate compares. Month 4 always gives day 30.
            BLdocu.dtReconDate = JALRABEXDate.MonthEnd(checkDate).ToString("yyyy-MM-dd");

            BLdocu.nReconBalance = txtExact.Text.ToDecimal();
            BLdocu.sReconRemark = txtRemark.Text;
            BLdocu.isReconVoid = false;

            // DtlList is rebuilt from scratch on each save. i tracks the index of the entry just
            // added, so it only advances when a row is kept.
            BLdocu.DtlList.Clear();
            int i = 0;
            foreach (DataRow dr in BLdocu.dsRecon.Tables[0].Rows)
            {
                if (JALRABEXConvert.ToBoolean(dr["ReconPost"]) == false) continue;
                // When the user answered Yes, presented rows with a non-empty ReconError are left
                // out. With No they are saved with the rest.
                if (result == DialogResult.Yes && dr["ReconError"] + "" != "") continue;

                BLdocu.DtlList.Add(new JALRABEX.BusinessLogic.ReconBL.DtlBO());
                BLdocu.DtlList[i].sDocuType = dr["ReconType"] + "";
                BLdocu.DtlList[i].sDocuNum = dr["ReconDocu"] + "";
                // The detail amount is deposit minus withdrawal: deposit 0 and withdrawal 150
                // gives -150.
                BLdocu.DtlList[i].nAmt = JALRABEXConvert.ToDecimal(dr["ReconDeposit"]) - JALRABEXConvert.ToDecimal(dr["ReconWithdrawal"]);
                i++;
            }

            //System Information
            BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
        }

        #endregion

        #region FormMode
        /// <summary>
        /// Bank, month and year are unlocked for a new record.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            cboBank.Enabled = true;
            cboMonth.Enabled = true;
            txtYear.Enabled = true;
            tabRecon.TabPages["pgUnpresent"].Select();

            // An empty sReconNum makes FormValidate run the duplicate check with no self-exclusion
            // and makes getReconDetail load detail rows with no recon number.
            BLdocu.sReconNum = "";
            cboBank.Focus();

            txtSearchPresented.initilise();
            txtSearchUnpresented.initilise();
        }

        /// <summary>
        /// Same setup as ItemNew. Clearing sReconNum makes the copy save as a new recon and not as
        /// the source.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            cboBank.Enabled = true;
            cboMonth.Enabled = true;
            txtYear.Enabled = true;
            tabRecon.TabPages["pgUnpresent"].Select();

            BLdocu.sReconNum = "";
            cboBank.Focus();

            txtSearchPresented.initilise();
            txtSearchUnpresented.initilise();
        }

        //Edit
        protected override void ItemEdit()
        {
            // Bank, month and year are locked while editing, since they identify the recon; only
            // the detail, balance and remark change.
            LastId = CurrentId;

            cboBank.Enabled = false;
            cboMonth.Enabled = false;
            txtYear.Enabled = false;
            
            base.ItemEdit();

            tabRecon.TabPages["pgUnpresent"].Select();
            btnGenerate.Focus();

            txtSearchPresented.initilise();
            txtSearchUnpresented.initilise();
        }

        #endregion

        #region Tran function
        /// <summary>
        /// After the Yes/No prompt, the record is reloaded and tranDelete runs while the database
        /// token is held. On any exception the token is released, the connection reset and the
        /// message shown, so the token is not left held.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Cancel this " + DisplayString + "?", "CANCEL"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLdocu.LoadByPK(CurrentId);
                    BLdocu.tranDelete();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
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
                    // After un-voiding, LastId points at the record and the same base step as
                    // ItemDelete runs.
                    LastId = BLdocu.iRecon_id;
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
        /// Runs the insert and the attachment save while the token is held. The attachment is keyed
        /// by sReconNum, read after tranInsert. LastId takes the record id so the base form can
        /// show the saved record.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranInsert();

                //attachment
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sReconNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BLdocu.iRecon_id;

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

        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLdocu.tranUpdate();

                 //attachment
                ucDocuProperties.ucAttachment.UpdateAttachmentDatabase(BLdocu.sReconNum);
                JALRABEXDataBaseToken.releaseDataBaseToken();

                //ReShow the same Doc
                LastId = CurrentId;

                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                BLdocu.resetConnection();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");

                // When the error message contains the tag "[cx001]", the record is reloaded from
                // the database into the form.
                if (ex.Message.Contains("[cx001]")) FormShow(FormShowTypeEnum.Normal);

                return false;
            }
        }

        #endregion

        #endregion

        #region Private Method Specific
        
        #region CurrencyChange

        /// <summary>
        /// Enter stores the current bank in Tag, and Validated compares against it. Changing the
        /// bank clears the generated rows so they never show under a different bank.
        /// </summary>
        private void cboBank_Enter(object sender, EventArgs e)
        {
            cboBank.Tag = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboBank);
        }

        private void cboBank_Validated(object sender, EventArgs e)
        {
            if (cboBank.Tag + "" != JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(cboBank))
                resetReconInfo();
        }

        #endregion
        
        #region MonthChange

        private void cboMonth_Enter(object sender, EventArgs e)
        {
            // Month values are ints, so Validated compares through ToInt32.
            cboMonth.Tag = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValue(cboMonth);
        }

        private void cboMonth_Validated(object sender, EventArgs e)
        {
            if (cboMonth.Tag.ToInt32() != JALRABEX.Utility.JALRABEXCombobox.GetSelectedValue(cboMonth))
                resetReconInfo();
        }

        #endregion

        #region YearChange

        private void txtYear_Enter(object sender, EventArgs e)
        {
            // Same pattern for the year: a changed year clears the generated rows.
            txtYear.Tag = txtYear.Text;
        }

        private void txtYear_Validated(object sender, EventArgs e)
        {
            if (txtYear.Tag + "" != txtYear.Text)
                resetReconInfo();
        }

        #endregion

        #region Generate

        /// <summary>
        /// Manual trigger for loading the detail rows of the chosen bank and month.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            generateReconInfo();
        }

        /// <summary>
        /// Reformats the typed statement balance and recomputes the difference as an absolute
        /// value. Current 1000 and exact 950 give 50, shown red; 0 is shown green.
        /// </summary>
        private void txtExact_Validated(object sender, EventArgs e)
        {
            txtExact.Text = txtExact.Text.ToDecimal().ToString(sFormat);
            txtDifference.Text = (Math.Abs(txtCurrent.Text.ToDecimal() - txtExact.Text.ToDecimal())).ToString(sFormat);

            if (txtDifference.Text.ToDecimal() == 0) txtDifference.BackColor = Color.LimeGreen;
            else txtDifference.BackColor = Color.Red;
        }

        /// <summary>
        /// Clears the entered and computed amounts and the dsRecon rows. txtCurrent, txtUnpresent
        /// and txtBank keep their text until the next calculation.
        /// </summary>
        private void resetReconInfo()
        {
            txtPrevious.Text = "";
            txtExact.Text = "";
            txtDeposit.Text = "";
            txtWithdrawal.Text = "";
            txtDifference.Text = "";
            txtDifference.BackColor = Color.LimeGreen;

            //Recon
            BLdocu.dsRecon.Tables[0].Rows.Clear();

            // The grids are unbound before Rows.Clear, because a bound DataGridView does not allow
            // its rows to be cleared directly.
            grdUnpresent.DataSource = null; grdPresent.DataSource = null;
            grdUnpresent.Rows.Clear();  grdPresent.Rows.Clear();
        }

        /// <summary>
        /// Loads the detail rows into dsRecon and binds them; if bank, month or year is missing it
        /// only shows a message. It sets the sBank and dtReconDate fields that bindDatagrid relies
        /// on.
        /// </summary>
        private void generateReconInfo()
        {
            //Error Check
            if (cboBank.SelectedIndex == -1 || cboMonth.SelectedIndex == -1 || txtYear.Text == "")
            {
                //Message Box
                JALRABEXMessageBox.Show("Unable to generate recon. Field missing");
            }
            else
            {
                sBank = cboBank.GetSelectedValueString();
                // Month end of the chosen month. Applying MonthEnd twice gives the same date as
                // applying it once.
                dtReconDate = JALRABEXDate.MonthEnd(JALRABEXDate.MonthEnd(new DateTime(txtYear.Text.ToInt32(), JALRABEXCombobox.GetSelectedValue(cboMonth), 1)));

                getCurrencyFormat();

                // Passes sReconNum so an existing recon gets its own saved rows back. A new one
                // passes an empty number.
                BLdocu.getReconDetail(sBank, dtReconDate, BLdocu.sReconNum);
                bindDatagrid();
            }
        }

        #endregion



        #region BindDatagrid
        /// <summary>
        /// Rebinds both grids to new filtered views of dsRecon, keeping each grid's sort column and
        /// direction. It refreshes the previous and bank balances from sBank and dtReconDate, then
        /// recalculates the totals. Every present and unpresent action runs through here.
        /// </summary>
        private void bindDatagrid()
        {
            string sColUnpresent = ""; string sColPresent = "";
            SortOrder sortdirectionUnpresent = SortOrder.Ascending;
            SortOrder sortdirectionPresent = SortOrder.Ascending;

            // The sort is read before the DataSource is replaced, then reapplied after binding.
            if (grdUnpresent.SortedColumn != null)
            {
                sColUnpresent = grdUnpresent.SortedColumn.Name;
                sortdirectionUnpresent = grdUnpresent.SortOrder;
            }

            if (grdPresent.SortedColumn != null)
            {
                sColPresent = grdPresent.SortedColumn.Name;
                sortdirectionPresent = grdPresent.SortOrder;
            }

            // Both balances come from the business layer and do not depend on which rows are
            // presented.
            txtPrevious.Text = BLdocu.getPreviousBalance(sBank, dtReconDate, BLdocu.sReconNum).ToString(sFormat);
            txtBank.Text = BLdocu.getBankBalance(sBank, dtReconDate).ToString(sFormat);

            grdUnpresent.Columns["UnpresentDeposit"].DefaultCellStyle.Format = sFormat;
            grdUnpresent.Columns["UnpresentWithdrawal"].DefaultCellStyle.Format = sFormat;

            grdPresent.Columns["PresentDeposit"].DefaultCellStyle.Format = sFormat;
            grdPresent.Columns["PresentWithdrawal"].DefaultCellStyle.Format = sFormat;

            DataView dvUnpresent = new DataView(BLdocu.dsRecon.Tables[0]);
            // The Unpresented view shows only rows not posted whose ReconError is not 'Y2'.
            // calculateReconInfo uses the same filter for the unpresented total.
            dvUnpresent.RowFilter = "ReconPost = false AND ReconError <> 'Y2'";  /*hide for to bank*/
            string sSearchUnpresent = txtSearchUnpresented.Text;

            if (!string.IsNullOrEmpty(sSearchUnpresent))
            {
                // Adds the quick-search text as an OR match on document, reference and name, using
                // the pattern ToSQLLikeString returns.
                dvUnpresent.RowFilter += " AND " +
                                                    "(" +
                                                            "ReconDocu " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchUnpresent) + " " +
                                                            "OR ReconRef  " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchUnpresent) + " " +
                                                            "OR ReconName " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchUnpresent) + " " +
                                                    ")";
            }

            DataView dvPresent = new DataView(BLdocu.dsRecon.Tables[0]);
            dvPresent.RowFilter = "ReconPost = true";
            string sSearchPresent = txtSearchPresented.Text;

            if (!string.IsNullOrEmpty(sSearchPresent))
            {
                dvPresent.RowFilter += " AND " +
                                                    "(" +
                                                            "ReconDocu " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchPresent) + " " +
                                                            "OR ReconRef  " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchPresent) + " " +
                                                            "OR ReconName " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchPresent) + " " +
                                                    ")";
            }

            // Only the designer columns are shown, each mapped by DataPropertyName to a dsRecon
            // column.
            grdUnpresent.AutoGenerateColumns = false;
            grdUnpresent.Columns["UnpresentType"].DataPropertyName = "ReconType";
            grdUnpresent.Columns["UnpresentStatus"].DataPropertyName = "ReconError";
            grdUnpresent.Columns["UnpresentDate"].DataPropertyName = "ReconDate";
            grdUnpresent.Columns["UnpresentDocu"].DataPropertyName = "ReconDocu";
            grdUnpresent.Columns["UnpresentRef"].DataPropertyName = "ReconRef";
            grdUnpresent.Columns["UnpresentBP"].DataPropertyName = "ReconName";
            grdUnpresent.Columns["UnpresentDeposit"].DataPropertyName = "ReconDeposit";
            grdUnpresent.Columns["UnpresentWithdrawal"].DataPropertyName = "ReconWithdrawal";
            // Only the Unpresented grid shows ReconDate2.
            grdUnpresent.Columns["UnpresentRDate"].DataPropertyName = "ReconDate2";
            grdUnpresent.DataSource = dvUnpresent;

            grdPresent.AutoGenerateColumns = false;
            grdPresent.Columns["PresentType"].DataPropertyName = "ReconType";
            grdPresent.Columns["PresentStatus"].DataPropertyName = "ReconError";
            grdPresent.Columns["PresentDate"].DataPropertyName = "ReconDate";
            grdPresent.Columns["PresentDocu"].DataPropertyName = "ReconDocu";
            grdPresent.Columns["PresentRef"].DataPropertyName = "ReconRef";
            grdPresent.Columns["PresentBP"].DataPropertyName = "ReconName";
            grdPresent.Columns["PresentDeposit"].DataPropertyName = "ReconDeposit";
            grdPresent.Columns["PresentWithdrawal"].DataPropertyName = "ReconWithdrawal";
            grdPresent.DataSource = dvPresent;

            // Reapplies the saved sort by column name in its earlier direction.
            if (sColUnpresent != "")
            {
                if (sortdirectionUnpresent == SortOrder.Ascending) grdUnpresent.Sort(grdUnpresent.Columns[sColUnpresent], ListSortDirection.Ascending);
                else grdUnpresent.Sort(grdUnpresent.Columns[sColUnpresent], ListSortDirection.Descending);
            }

            if (sColPresent != "")
            {
                if (sortdirectionPresent == SortOrder.Ascending) grdPresent.Sort(grdPresent.Columns[sColPresent], ListSortDirection.Ascending);
                else grdPresent.Sort(grdPresent.Columns[sColPresent], ListSortDirection.Descending);
            }

            calculateReconInfo();
        }

        /// <summary>
        /// Fills the summary boxes from dsRecon. Reconciled balance (4) = previous (1) + presented
        /// deposits (2) - presented withdrawals (3). Previous 1000, deposits 300 and withdrawals
        /// 200 give 1100; with a statement balance of 1050 the difference is 50 and turns red.
        /// </summary>
        private void calculateReconInfo()
        {
            // Commits pending row edits in dsRecon before the sums are computed.
            BLdocu.dsRecon.Tables[0].AcceptChanges();

            txtDeposit.Text = BLdocu.dsRecon.Tables[0].Compute("SUM(ReconDeposit)", "ReconPost = true").ToDecimal().ToString(sFormat);
            txtWithdrawal.Text = BLdocu.dsRecon.Tables[0].Compute("SUM(ReconWithdrawal)", "ReconPost = true").ToDecimal().ToString(sFormat);

            // The unpresented amount is the deposits minus withdrawals of rows the Unpresented
            // grid can show.
            decimal nUnpresentDeposit = BLdocu.dsRecon.Tables[0].Compute("SUM(ReconDeposit)", "ReconPost = false AND ReconError <> 'Y2'" ).ToDecimal(); 
            decimal nUnpresentWithdrawal = BLdocu.dsRecon.Tables[0].Compute("SUM(ReconWithdrawal)", "ReconPost = false AND ReconError <> 'Y2'").ToDecimal();
            txtUnpresent.Text = (nUnpresentDeposit - nUnpresentWithdrawal).ToString(sFormat);

            //Current Balance
            txtCurrent.Text = (txtPrevious.Text.ToDecimal() + txtDeposit.Text.ToDecimal() - txtWithdrawal.Text.ToDecimal()).ToString(sFormat);

            // The difference is kept as an absolute value, so a shortfall and an excess look the
            // same.
            txtDifference.Text = Math.Abs(txtCurrent.Text.ToDecimal() - txtExact.Text.ToDecimal()).ToString(sFormat);

            if (txtDifference.Text.ToDecimal() == 0) txtDifference.BackColor = Color.LimeGreen;
            else txtDifference.BackColor = Color.Red;
        }

        /// <summary>
        /// Picks the currency format for the bank chosen in cboBank. It starts from the company
        /// currency and switches to the bank's currency code only when that code is non-empty; a
        /// failed lookup keeps the company currency.
        /// </summary>
        private void getCurrencyFormat()
        {
            //Obtain currency of selected bank
            string sCurr = CurrentAccess.sCompanyCurrency;

            try
            {
                // This local variable reads the combo directly and hides the sBank field inside
                // this method.
                string sBank = cboBank.GetSelectedValueString();
                DataRow drBankRow = CurrentAccess.buffer.bfChart.getRowByPK(sBank);
                if (drBankRow["sCurrencyCode"] + "" != "") sCurr = drBankRow["sCurrencyCode"] + "";
            }
            catch
            { }

            //Obtain standard currency format
            sFormat = JALRABEXUtility.getDecimalFormat(sCurr, true);
        }
        #endregion

        private void tabRecon_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the "+" button on an unpresented row marks it presented, rebinds, and restores
        /// the scroll and selection. Only rows with an empty status can be presented. While
        /// FormDisplay is Yes the handler exits at once.
        /// </summary>
        private void grdUnpresent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            
            // Commits any pending cell edit in both grids before the data underneath is changed.
            this.grdUnpresent.EndEdit();
            this.grdPresent.EndEdit();

            if (this.FormDisplay == FormDisplayEnum.Yes) return;
            this.FormDisplay = FormDisplayEnum.Yes;

            if (grdUnpresent.Columns[e.ColumnIndex].Name == "UnpresentPost")
            {
                DataGridViewRow dr = grdUnpresent.Rows[e.RowIndex];
                if (dr.Cells["UnpresentStatus"].Value + "" == "")
                {
                    // Rebinding resets the grid's scroll position, so the first visible row and
                    // the clicked row are saved here and restored afterwards.
                    int iFistDisplayRow = grdUnpresent.FirstDisplayedScrollingRowIndex;
                    int iSelectedRow = e.RowIndex;

                    UpdateReconValue(dr.Cells["UnpresentType"].Value.ToString(), dr.Cells["UnpresentDocu"].Value.ToString(), true);

                    grdUnpresent.TabStop = false;

                    bindDatagrid();

                    grdUnpresent.ClearSelection();
                    setDataGridViewFirstDisplayRow(grdUnpresent, iFistDisplayRow, iSelectedRow);

                    grdUnpresent.TabStop = true;
                }
            }
            this.FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Double-clicking the document cell opens the source document by its type and number, with
        /// this form passed as the caller.
        /// </summary>
        private void grdUnpresent_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView dgvAccess = (DataGridView)sender;

            if (dgvAccess.Columns[e.ColumnIndex].Name == "UnpresentDocu")
            {
                string sDocuType = dgvAccess.Rows[e.RowIndex].Cells["UnpresentType"].Value.ToString();
                string sDocuNum = dgvAccess.Rows[e.RowIndex].Cells["UnpresentDocu"].Value.ToString();

                JALRABEX.WinApp.Library.cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }

        /// <summary>
        /// The hand cursor appears only over the document column, the one that opens on
        /// double-click.
        /// </summary>
        private void grdUnpresent_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "UnpresentDocu") ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        private void grdUnpresent_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Colours each unpresented row by its status after binding. 'Y' rows are red and 'F' rows
        /// light grey, and both have a read-only Post button. 'Y2' rows are left unstyled. All
        /// other rows are light green with the button active.
        /// </summary>
        private void grdUnpresent_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in grdUnpresent.Rows)
            {
                if (dr.Cells["UnpresentStatus"].Value + "" == "Y")
                {
                    dr.Cells["UnpresentPost"].ReadOnly = true;
                    dr.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                }
                else if (dr.Cells["UnpresentStatus"].Value + "" == "Y2")
                {
                    continue;
                }
                else if (dr.Cells["UnpresentStatus"].Value + "" == "F")
                {
                    //F data read in 'FSubJournalCheckRecon'
                    dr.Cells["UnpresentPost"].ReadOnly = true;
                    dr.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                else
                {
                    dr.Cells["UnpresentPost"].ReadOnly = false;
                    dr.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Clicking "-" on a presented row moves it back to unpresented. Unlike the Unpresented
        /// grid, there is no status check here.
        /// </summary>
        private void grdPresent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            this.grdUnpresent.EndEdit();
            this.grdPresent.EndEdit();

            if (this.FormDisplay == FormDisplayEnum.Yes) return;
            this.FormDisplay = FormDisplayEnum.Yes;
            if (grdPresent.Columns[e.ColumnIndex].Name == "PresentPost")
            {
                int iFistDisplayRow = grdPresent.FirstDisplayedScrollingRowIndex;
                int iSelectedRow = e.RowIndex;


                DataGridViewRow dr = grdPresent.Rows[e.RowIndex];

                UpdateReconValue(dr.Cells["PresentType"].Value.ToString(), dr.Cells["PresentDocu"].Value.ToString(), false);

                grdPresent.TabStop = false;

                bindDatagrid();

                grdPresent.ClearSelection();
                setDataGridViewFirstDisplayRow(grdPresent, iFistDisplayRow, iSelectedRow);

                grdPresent.TabStop = true;
            }

            this.FormDisplay = FormDisplayEnum.No;
        }

        /// <summary>
        /// Same document-opening behaviour as the Unpresented grid.
        /// </summary>
        private void grdPresent_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridView dgvAccess = (DataGridView)sender;

            if (dgvAccess.Columns[e.ColumnIndex].Name == "PresentDocu")
            {
                string sDocuType = dgvAccess.Rows[e.RowIndex].Cells["PresentType"].Value.ToString();
                string sDocuNum = dgvAccess.Rows[e.RowIndex].Cells["PresentDocu"].Value.ToString();

                JALRABEX.WinApp.Library.cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }

        private void grdPresent_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "PresentDocu") ((DataGridView)sender).Cursor = Cursors.Hand;
         }
        private void grdPresent_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Presented rows with any status are red, all others light green.
        /// </summary>
        private void grdPresent_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in grdPresent.Rows)
            {
                if (dr.Cells["PresentStatus"].Value + "" != "") dr.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                else dr.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Restores the view after a rebind. The selected row is clamped to the last row when the
        /// list is now shorter: row 10 with 8 rows left becomes row 7. An empty grid is left as it
        /// is.
        /// </summary>
        private void setDataGridViewFirstDisplayRow(DataGridView dgv, int iFistDisplayRow, int iSelectedRow)
        {
            if (dgv.Rows.Count != 0)
            {
                if (iSelectedRow >= dgv.Rows.Count) iSelectedRow = dgv.Rows.Count - 1;

                dgv.FirstDisplayedScrollingRowIndex = iFistDisplayRow;
                dgv.Refresh();
                dgv.CurrentCell = dgv.Rows[iSelectedRow].Cells[0];
                dgv.Rows[iSelectedRow].Selected = true;
            }
        }


        /// <summary>
        /// Finds the dsRecon row by document type and number (quotes doubled for the filter) and
        /// sets its presented flag. The first match is used. Presenting records the row for undo
        /// and unpresenting clears the undo state. Unpresenting a row whose error is neither empty
        /// nor 'Y2' clears the error and rebuilds deposit and withdrawal from ReconAmount.
        /// </summary>
        private void UpdateReconValue(string sDocuType, string sDocuNum, bool bPresent)
        {
            DataRow drRow = BLdocu.dsRecon.Tables[0].Select("ReconType = '" + (sDocuType + "").Replace("'", "''") + "' AND ReconDocu = '" + (sDocuNum + "").Replace("'", "''") + "'")[0];
            drRow["ReconPost"] = bPresent;

            if (bPresent) setLastPresented(sDocuType, sDocuNum);
            else setLastPresented("","");

            if (bPresent == false)  //Revert back
            {
                if (drRow["ReconError"] + "" == "" ||drRow["ReconError"] + "" == "Y2" ) return;

                drRow["ReconError"] = "";   //clear error message
                decimal nAmount = drRow["ReconAmount"].ToDecimal();
                // A negative amount becomes a withdrawal and a non-negative one a deposit, written
                // as text in sFormat: -75 gives withdrawal "75" formatted and a null deposit.
                if (nAmount < 0)
                {
                    drRow["ReconWithdrawal"] = Math.Abs(nAmount).ToString(sFormat);
                    drRow["ReconDeposit"] = DBNull.Value;
                }
                else
                {
                    drRow["ReconWithdrawal"] = DBNull.Value;
                    drRow["ReconDeposit"] = nAmount.ToString(sFormat);
                }
            }
        }

        /// <summary>
        /// Present All marks every unposted row with an empty error as presented. The grids are
        /// detached during the loop and rebound after it. The undo state is not changed.
        /// </summary>
        private void cmsPresent_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            grdUnpresent.DataSource = null; grdPresent.DataSource = null;

            foreach (DataRow row in BLdocu.dsRecon.Tables[0].Rows)
            {
                bool isPost = row["ReconPost"].ToBoolean();
                string isError = row["ReconError"].ToString();

                if (!isPost && isError == "")
                    row["ReconPost"] = true;
            }

            bindDatagrid();
        }

        /// <summary>
        /// Unpresent All reverts every presented row, with the same error-clearing and amount
        /// rebuild as UpdateReconValue. It also leaves the undo state as it is.
        /// </summary>
        private void cmsUnpresent_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            grdUnpresent.DataSource = null; grdPresent.DataSource = null;

            foreach (DataRow row in BLdocu.dsRecon.Tables[0].Rows)
            {
                bool isPost = row["ReconPost"].ToBoolean();
                string isError = row["ReconError"].ToString();

                if (isPost)
                {
                    row["ReconPost"] = false;

                    if (isError == "" || isError == "Y2") continue;   //Revert back

                    row["ReconError"] = "";   //clear error message
                    decimal nAmount = row["ReconAmount"].ToDecimal();
                    if (nAmount < 0)
                    {
                        row["ReconWithdrawal"] = Math.Abs(nAmount).ToString(sFormat);
                        row["ReconDeposit"] = DBNull.Value;
                    }
                    else
                    {
                        row["ReconWithdrawal"] = DBNull.Value;
                        row["ReconDeposit"] = nAmount.ToString(sFormat);
                    }

                }
            }

            bindDatagrid();
        }

        /// <summary>
        /// A right click opens Present All on the Unpresented grid. On the Presented grid it opens
        /// Unpresent All.
        /// </summary>
        private void grdUnpresent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.cmsPresent.Show(sender as Control, this.grdUnpresent.getMousePoint);
        }

        private void grdPresent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.cmsUnpresent.Show(sender as Control, this.grdUnpresent.getMousePoint);
        }

        /// <summary>
        /// Selection colours are set equal to the normal colours, so the status colours stay
        /// visible. The selected row is marked instead by the border drawn in RowPostPaint.
        /// </summary>
        private void grdUnpresent_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
        /// <summary>
        /// For a selected row, draws a highlight border as wide as the visible columns together.
        /// The left edge has width 0 and the top, right and bottom edges width 2.
        /// </summary>
        private void grdUnpresent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid.Rows[e.RowIndex].Selected)
            {
                int gridWidth = 0;

                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible) gridWidth += column.Width;

                }
                Rectangle rowHeaderBounds = grid.GetRowDisplayRectangle(e.RowIndex, false);
                Rectangle modRowBounds = new Rectangle(0, rowHeaderBounds.Y, gridWidth + 1, rowHeaderBounds.Height - 1);

                ControlPaint.DrawBorder(e.Graphics, modRowBounds, SystemColors.Highlight, 0, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid);

            }
        }


        private void grdPresent_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        private void grdPresent_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid.Rows[e.RowIndex].Selected)
            {
                int gridWidth = 0;

                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible) gridWidth += column.Width;

                }
                Rectangle rowHeaderBounds = grid.GetRowDisplayRectangle(e.RowIndex, false);
                Rectangle modRowBounds = new Rectangle(0, rowHeaderBounds.Y, gridWidth + 1, rowHeaderBounds.Height - 1);

                ControlPaint.DrawBorder(e.Graphics, modRowBounds, SystemColors.Highlight, 0, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid);

            }
        }

        /// <summary>
        /// KeyDown sets Tag to true only for Return, because KeyPress has no key code. KeyPress
        /// then rebinds only when Tag says Return was pressed.
        /// </summary>
        private void txtSearchUnpresented_KeyDown(object sender, KeyEventArgs e)
        {
            txtSearchUnpresented.Tag = false;
            if (e.KeyCode == Keys.Return) txtSearchUnpresented.Tag = true;
        }

        private void txtSearchUnpresented_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!txtSearchUnpresented.Tag.ToBoolean()) return;

            bindDatagrid();
        }

        private void txtSearchPresented_KeyDown(object sender, KeyEventArgs e)
        {
            txtSearchPresented.Tag = false;
            if (e.KeyCode == Keys.Return) txtSearchPresented.Tag = true;
        }

        private void txtSearchPresented_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!txtSearchPresented.Tag.ToBoolean()) return;

            bindDatagrid();
        }

        /// <summary>
        /// Leaving a search box also applies its text.
        /// </summary>
        private void txtSearchUnpresented_Validated(object sender, EventArgs e)
        {
            bindDatagrid();
        }

        private void txtSearchPresented_Validated(object sender, EventArgs e)
        {
            bindDatagrid();
        }

        /// <summary>
        /// Moves the last presented row back to unpresented and selects it again in the Unpresented
        /// grid. If no presented row is recorded, it only shows a message.
        /// </summary>
        private void btnUndoP_Click(object sender, EventArgs e)
        {
            if (sLastPresentedType == "")
            {
                JALRABEXMessageBox.Show("No available presented transaction to undo", "Bank Recon");
            }
            else
            {
                // Type and number are copied first, because UpdateReconValue with false calls
                // setLastPresented and clears the fields before the row is searched for below.
                string sType = sLastPresentedType;
                string sDocu = sLastPresentedDocu;

                int iFistDisplayRow = grdUnpresent.FirstDisplayedScrollingRowIndex;

                UpdateReconValue(sLastPresentedType, sLastPresentedDocu, false);

                grdUnpresent.TabStop = false;

                bindDatagrid();

                grdUnpresent.ClearSelection();

                // If the row is hidden by the current search filter, no match is found and nothing
                // is selected.
                foreach(DataGridViewRow dr in grdUnpresent.Rows)
                {
                    if (dr.Cells["UnpresentType"].Value.ToString() == sType && dr.Cells["UnpresentDocu"].Value.ToString() == sDocu)
                    {
                        setDataGridViewFirstDisplayRow(grdUnpresent, iFistDisplayRow, dr.Index);
                        break;
                    }
                }

                grdUnpresent.TabStop = true;
            }

        }

        /// <summary>
        /// An empty type disables the Undo button. Any other value enables it and stores the row to
        /// undo.
        /// </summary>
        private void setLastPresented(string type,string docu)
        {
            if (type == "") btnUndoP.Enabled = false;
            else btnUndoP.Enabled = true;

            sLastPresentedType = type;
            sLastPresentedDocu = docu;
        }
        #endregion
    }
}
