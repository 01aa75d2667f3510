/*
 * Lets a user pick a GST period, totals the company's ledger tax lines into an F5 or F8 return,
 * shows it in an editable form control and submits it after a Corppass login. Form_Load fills the
 * period pickers and defaults them to the three months ending at the GST lock month. btnLoad_Click
 * checks the period, stores dtFrom, dtTo and sDate, and passes the result of gstreturn to ucForm5
 * or ucForm8. btnLogin_Click stores a Corppass session in cp, and btnSubmit_Click sends the
 * control's JSON with that session's token. The buttons keep this order: Load enables Login, Login
 * enables Submit, and switching the form type disables both again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt {
    public partial class frmGstSubmit3 : ccForm {
        /// <summary>
        /// Selects sandbox rather than live endpoints and credentials in getURL, getClientId,
        /// getClientSecret and SingPassAuthorisationCode.
        /// </summary>
        bool isSandbox = false;
        /// <summary>
        /// When set together with isSandbox, getURL returns the _UA variants of the sandbox submit
        /// endpoints. The live branch ignores it.
        /// </summary>
        bool isUnauthenticated = false;
        /// <summary>
        /// Set to true by gstreturn, gstreturn_old and LoadForm when any ESN33 tax line falls in
        /// the period. Nothing shown resets it, so it stays true for the life of the form once a
        /// load finds such a line.
        /// </summary>
        bool hasESN33 = false;
        /// <summary>
        /// Period label built in btnLoad_Click as two dotted dates joined by " - ". It is passed
        /// with every submission, logged as sSubmitPeriod, and used as the sF5Date key when the
        /// period row is marked as submitted.
        /// </summary>
        string sDate;
        int iState = 0;
        /// <summary>
        /// Appended to the callback query string in SingPassAuthorisationCode, so it must be set
        /// before that call.
        /// </summary>
        string sIdentifier = "";
        /// <summary>
        /// Assigned only in btnLogin_Click and read in btnSubmit_Click for the session token, so
        /// Login must run before Submit.
        /// </summary>
        NorsaVexCorppass cp;

        /// <summary>
        /// Period bounds shared by the load, query and submit steps. btnLoad_Click must set them
        /// before gstreturn runs, because the SQL date filters read them.
        /// </summary>
        DateTime dtFrom;
        DateTime dtTo;

        List<string> jsons;

        public frmGstSubmit3() {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the period pickers and the initial panel and button states. No ledger data is
        /// read until Load is pressed.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            // Sets the process-wide protocol used by every later HttpWebRequest on this form, so
            // it has to run before any web call below.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            CurrentApp.fMenu.MenuTextStatus("");

            #region LoadData
            // The lock date is cut back to the first of its month. The defaults therefore cover
            // whole months that end at the lock month.
            DateTime dtLockDate = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            dtLockDate = new DateTime(dtLockDate.Year, dtLockDate.Month, 1);

            List<JALRABEXListItem> lMonths = new List<JALRABEXListItem>();
            lMonths.Add(new JALRABEXListItem(1, "Jan"));
            lMonths.Add(new JALRABEXListItem(2, "Feb"));
            lMonths.Add(new JALRABEXListItem(3, "Mar"));
            lMonths.Add(new JALRABEXListItem(4, "Apr"));
            lMonths.Add(new JALRABEXListItem(5, "May"));
            lMonths.Add(new JALRABEXListItem(6, "Jun"));
            lMonths.Add(new JALRABEXListItem(7, "Jul"));
            lMonths.Add(new JALRABEXListItem(8, "Aug"));
            lMonths.Add(new JALRABEXListItem(9, "Sep"));
            lMonths.Add(new JALRABEXListItem(10, "Oct"));
            lMonths.Add(new JALRABEXListItem(11, "Nov"));
            lMonths.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> lDay = new List<JALRABEXListItem>();
            // The day list offers 1 to 31 whatever month is picked. An impossible day such as 31
            // with February is only caught when btnLoad_Click builds the DateTime.
            for (int ii = 1; ii <= 31; ii++) lDay.Add(new JALRABEXListItem(ii, ii.ToString("00")));

            List<JALRABEXListItem> lYears = new List<JALRABEXListItem>();
            // The year range is based on the month after the lock date. With a lock date in
            // December of year Y, iYear becomes Y+1 and the loop lists Y-5 through Y+1, which is
            // seven entries. For any other month it lists Y-6 through Y.
            int iYear = dtLockDate.AddMonths(1).Year;
            for (int ii = iYear - 6; ii < iYear + 1; ii++) lYears.Add(new JALRABEXListItem(ii, ii.ToString()));

            cboFromDay.Items.AddRange(lDay.ToArray());
            cboFromMonth.Items.AddRange(lMonths.ToArray());
            cboToMonth.Items.AddRange(lMonths.ToArray());
            cboFromYear.Items.AddRange(lYears.ToArray());
            cboToYear.Items.AddRange(lYears.ToArray());

            // Default period: with a lock month of March, dtFrom is the first of January and dtTo
            // is the first of March. With a lock month of January, dtFrom falls in November of the
            // year before.
            dtFrom = dtLockDate.AddMonths(-2);
            dtTo = dtLockDate;

            cboFromDay.SetSelectedValue(1);
            cboFromMonth.SetSelectedValue(dtFrom.Month);
            cboToMonth.SetSelectedValue(dtTo.Month);
            cboFromYear.SetSelectedValue(dtFrom.Year);
            cboToYear.SetSelectedValue(dtTo.Year);

            // Login and Submit start disabled. btnLoad_Click enables Login, and btnLogin_Click
            // enables Submit.
            btnLogin.Enabled = false;
            btnLogin.Initialise();
            btnSubmit.Enabled = false;
            btnSubmit.Initialise();

            // Only the F5 panel starts visible, matching radF5, which the designer marks as
            // checked.
            pForm5.Visible = true;
            radF7.Visible = false;
            pForm7.Visible = false;
            pForm8.Visible = false;

            // Only developer accounts see the sandbox test choice. The cboTest values 1, 2 and 3
            // are the values btnSubmit_Click maps to the F5, F8 and F7 sandbox cases.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Developer) {
                radTest.Visible = true;
                cboTest.Visible = true;
                cboTest.Items.Add(new JALRABEXListItem(1, "F5"));
                cboTest.Items.Add(new JALRABEXListItem(2, "F8"));
                cboTest.Items.Add(new JALRABEXListItem(3, "F7"));
            }
            #endregion

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Validates the chosen period, computes the return for it and fills the visible form
        /// control, then enables Login.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e) {
            // In test mode the sandbox cases supply the data, so no period is loaded.
            if (radTest.Checked) return;

            #region Load
            try {
                // The DateTime constructor throws on an impossible date, for example day 31 with
                // February, and the catch turns that into the "Invalid Period" message. dtTo
                // always starts at day 1 of the To month before MonthEnd adjusts it.
                dtFrom = new DateTime(cboFromYear.GetSelectedValue(), cboFromMonth.GetSelectedValue(), cboFromDay.GetSelectedValue());
                dtTo = new DateTime(cboToYear.GetSelectedValue(), cboToMonth.GetSelectedValue(), 1);
                dtTo = JALRABEXDate.MonthEnd(dtTo);
            } catch {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                return;
            }

            // Uses the stored lock date without cutting it to the first of the month. The period
            // is refused if either end, after MonthEnd, falls after the lock date.
            DateTime dtLock = JALRABEXUtility.GetGstLockDate(CurrentAccess.sCompanyCode);
            if ((dtLock < dtFrom) || (dtLock < dtTo)) {
                JALRABEXMessageBox.Show("Invalid Period. Date Cannot Be Later Than GST Lock Date", "GST Submission");
                return;
            }

            // Refuses a To date that is not after the From date, which also catches a To month
            // earlier than the From month.
            if (dtTo <= dtFrom) {
                JALRABEXMessageBox.Show("Invalid Period.", "GST Submission");
                return;
            }
            #endregion

            Cursor = Cursors.WaitCursor;
            // The label is built only after every check has passed. A refused period therefore
            // leaves the previous sDate unchanged.
            sDate = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");

            // Any choice other than F5 fills the F8 control, including F7, because radF7 is hidden
            // in Form_Load.
            if (radF5.Checked) {
                ucForm5.Generate(CurrentAccess.sCompanyName, CurrentAccess.sCompanyGstNum, CurrentAccess.sCompanyRegNum, dtFrom, dtTo);
                ucForm5.LoadData(gstreturn());
            } else {
                ucForm8.Generate(CurrentAccess.sCompanyName, CurrentAccess.sCompanyGstNum, CurrentAccess.sCompanyRegNum, dtFrom, dtTo);
                ucForm8.LoadData(gstreturn());
            }

            Cursor = Cursors.Default;
            btnLogin.Enabled = true;
        }

        /// <summary>
        /// Starts a Corppass login with a scope chosen from the form type. The test radio comes
        /// first, so test mode always uses the F5/F8 scope with the extra true argument.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e) {
            string jsonStr = ucForm5.GetJson();

            if (radTest.Checked) cp = new NorsaVexCorppass(NorsaVexCorppassScope.GSTF5F8SubCP, true);
            else if (radF7.Checked) cp = new NorsaVexCorppass(NorsaVexCorppassScope.GSTF7SubCP);
            else cp = new NorsaVexCorppass(NorsaVexCorppassScope.GSTF5F8SubCP);
            // The Tax Agent radio decides the flag passed to the authorisation call. Business Tax
            // is the designer default.
            cp.CorpPassAuth(radTaxAgent.Checked);

            // Submit becomes available only once a session object exists in cp.
            btnSubmit.Enabled = true;
        }

        /// <summary>
        /// Sends a return using the Corppass token in cp. Test mode sends a fixed sandbox case
        /// chosen in cboTest. Otherwise the visible form control is validated and its JSON is sent.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e) {
            NorsaVexIras iras;
            NorsaVexGstReturn gst = new NorsaVexGstReturn(NorsaVexGstReturnType.F5);
            string strJson;

            if (radTest.Checked) {
                #region Corppass Test
                // The values 1, 2 and 3 match the cboTest items added in Form_Load. Any other
                // value, including no choice, shows a prompt and sends nothing.
                int i = cboTest.GetSelectedValue();
                if (i == 1) strJson = gst.GenerateJson(NorsaVexGstReturnCase.Sandbox_GST_F5);
                else if (i == 2) strJson = gst.GenerateJson(NorsaVexGstReturnCase.Sandbox_GST_F8);
                else if (i == 3) strJson = gst.GenerateJson(NorsaVexGstReturnCase.Sandbox_GST_F7);
                else {
                    NorsaVexMessageBox.Show("Please select a testing scenario.", "Sanbox Testing");
                    return;
                }

                // Test submissions build NorsaVexIras with the true argument, while live
                // submissions use the parameterless constructor.
                iras = new NorsaVexIras(true);
                iras.SubmitF5F8ReturnCorpPass(cp.CorpPassToken(), strJson, sDate);

                #endregion
            } else {
                iras = new NorsaVexIras();

                if (radF5.Checked) {
                    #region F5
                    // If the control's own validation fails, the handler returns and the form
                    // stays open for corrections.
                    if (!ucForm5.ValidateFrontend()) return;
                    gst = new NorsaVexGstReturn(NorsaVexGstReturnType.F5);
                    strJson = ucForm5.GetJson();

                    // The form closes only when the submit call returns true. On false it stays
                    // open, so the user can try again.
                    if (iras.SubmitF5F8ReturnCorpPass(cp.CorpPassToken(), strJson, sDate)) Close();

                    #endregion
                } else if (radF8.Checked) {
                    #region F8
                    if (!ucForm8.ValidateFrontend()) return;
                    gst = new NorsaVexGstReturn(NorsaVexGstReturnType.F8);
                    strJson = ucForm8.GetJson();

                    if (iras.SubmitF5F8ReturnCorpPass(cp.CorpPassToken(), strJson, sDate)) Close();

                    #endregion
                } else if (radF7.Checked) {
                    #region F7
                    if (!ucForm7.ValidateFrontend()) return;
                    gst = new NorsaVexGstReturn(NorsaVexGstReturnType.F7);
                    strJson = ucForm8.GetJson();

                    #endregion
                }
            }
        }

        #region NORSAVEX AUTH
        /// <summary>
        /// Fetches the callback page for sIdentifier and returns the text of its first span
        /// element, or "" when the page has none.
        /// </summary>
        private string SingPassAuthorisationCode() {
            string url = "https://callback.example/callback_live/SPAuthorisation?code=";
            if (isSandbox) url = "https://callback.example/callback/SPAuthorisation?code=";
            // sIdentifier is appended unencoded, so its value becomes part of the query string
            // exactly as stored.
            url += sIdentifier;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream())) {
                string result = streamReader.ReadToEnd();

                //get code inside the <span/> html tag
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities named in the
                // downloaded page.
                doc.XmlResolver = null;
                // Wrapping the body in one root element lets a page with several top-level
                // elements load as XML. A body that is not well-formed XML makes LoadXml throw.
                doc.LoadXml("<head>" + result + "</head>");
                XmlNodeList elemList = doc.GetElementsByTagName("span");
                // The return inside the loop ends the search at the first span found, in document
                // order.
                foreach (XmlNode xNode in elemList) {
                    return xNode.InnerText;
                }
            }
            return "";
        }
        /// <summary>
        /// Swaps the authorisation code into the [CODE] slot of the token URL and sends a GET, the
        /// default method, with the client id and secret headers. The JSON reply is deserialised
        /// into TokenResponsePayload.
        /// </summary>
        private TokenResponsePayload SingPassToken(string sAuthorisationCode) {
            // getURL returns "" for an unknown type, and Replace on "" still gives "", so
            // WebRequest.Create would then throw.
            string strURL = getURL("SingPassToken", isSandbox, isUnauthenticated).Replace("[CODE]", sAuthorisationCode);
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(strURL);
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Headers.Add("x-ibm-client-id", getClientId);
            request.Headers.Add("x-ibm-client-secret", getClientSecret);

            // GetResponse throws a WebException for HTTP error statuses, so such failures reach
            // the caller as exceptions, not as a payload.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream())) {
                string result = streamReader.ReadToEnd();
                JavaScriptSerializer deserializer = new JavaScriptSerializer();
                return (TokenResponsePayload)deserializer.Deserialize(result, typeof(TokenResponsePayload));
            }
        }

        /// <summary>
        /// Every attempt is logged to jalrabexGSTSubmission with isSubmitSuccess set to 1 or 0.
        /// Only a success also marks the period row as submitted.
        /// </summary>
        private bool submitF5Return(string sAuthorisationToken) {
            // POSTs jsonStr to the F5 submit endpoint with the access_token header, then logs the
            // call in the database. It returns true only when the reply's returnCode is 10.
            bool bRet = false;
            string strURL = getURL("submitF5Return", isSandbox, isUnauthenticated);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.Method = "POST";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Headers.Add("access_token", sAuthorisationToken);
            request.Headers.Add("x-ibm-client-id", getClientId);
            request.Headers.Add("x-ibm-client-secret", getClientSecret);

            string jsonStr = "";
            // The body has to be written and the writer closed before GetResponse, because
            // request.GetRequestStream cannot be written after the request is sent.
            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream())) {
                streamWriter.Write(jsonStr);
            }

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream())) {
                JavaScriptSerializer deserializer = new JavaScriptSerializer();
                string result = streamReader.ReadToEnd();
                // The whole reply text is kept in result, so it can be stored in sSubmitResult
                // whether or not the submission succeeded.
                ResponsePayload returnPayload = (ResponsePayload)deserializer.Deserialize(result, typeof(ResponsePayload));

                // Only returnCode 10 counts as success. Any other code takes the failure branch,
                // logs isSubmitSuccess 0 and shows the field errors.
                if (returnPayload.returnCode == 10) {
                    string sql1 = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    sql1 += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'F5', 1, 1, 1, '" + SqlText(jsonStr) + "', '" + SqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(sql1);

                    // The period row is matched on sF5Date equal to sDate. It matches only if the
                    // row stores exactly the text btnLoad_Click produced, in the same dotted
                    // format.
                    string sql2 = "UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'";
                    JALRABEXUtility.executeSqlQuery(sql2);

                    bRet = true;
                } else {
                    string sql1 = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    sql1 += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'F5', 1, 1, 0, '" + SqlText(jsonStr) + "', '" + SqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(sql1);

                    string errMsg = "";
                    // Each fieldInfoList entry adds a line of the form "field : message". The loop
                    // expects info and fieldInfoList to be present in a failure reply.
                    foreach (ResponsePayloadInfoList info in returnPayload.info.fieldInfoList) errMsg += Environment.NewLine + info.field + " : " + info.message;

                    // The cursor is reset before the modal message, so it does not stay in the
                    // wait state while the message is shown.
                    Cursor = Cursors.Default;
                    JALRABEXMessageBox.Show("F5 Submission Failed." + Environment.NewLine + errMsg, "GST Submission");
                }
            }

            return bRet;
        }
        #endregion

        #region F5 F8 F7
        /// <summary>
        /// Switching the form type clears all three controls and disables Login and Submit, so the
        /// user must press Load again for the new type.
        /// </summary>
        private void radF5_Click(object sender, EventArgs e) {
            // Clicking the type that is already shown returns early, so loaded data is not cleared
            // by a repeat click.
            if (pForm5.Visible) return;

            pForm5.Visible = true; ucForm5.Clear();
            pForm8.Visible = false; ucForm8.Clear();
            pForm7.Visible = false; ucForm7.Clear();
            btnLogin.Enabled = false;
            btnSubmit.Enabled = false;
        }
        private void radF8_Click(object sender, EventArgs e) {
            if (pForm8.Visible) return;

            pForm5.Visible = false; ucForm5.Clear();
            pForm8.Visible = true; ucForm8.Clear();
            pForm7.Visible = false; ucForm7.Clear();
            btnLogin.Enabled = false;
            btnSubmit.Enabled = false;
        }
        private void radF7_Click(object sender, EventArgs e) {
            if (pForm7.Visible) return;

            pForm5.Visible = false; ucForm5.Clear();
            pForm8.Visible = false; ucForm8.Clear();
            pForm7.Visible = true; ucForm7.Clear();
            btnLogin.Enabled = false;
            btnSubmit.Enabled = false;
        }
        /// <summary>
        /// Test mode shows the F5 panel and enables both Login and Submit without a Load, because
        /// btnSubmit_Click builds its JSON from the sandbox cases.
        /// </summary>
        private void radTest_Click(object sender, EventArgs e) {
            pForm5.Visible = true; ucForm5.Clear();
            pForm8.Visible = false; ucForm8.Clear();

            btnLogin.Enabled = true;
            btnSubmit.Enabled = true;
        }
        #endregion

        #region GST
        /// <summary>
        /// Builds the return object for the checked form type from ledger totals per tax code for
        /// dtFrom to dtTo. Each tax code's sTaxSetting flags decide which totals it feeds.
        /// </summary>
        private NorsaVexGstReturn gstreturn() {
            NorsaVexGstReturn taxReturn;
            if (radF8.Checked) taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F8);
            else if (radF7.Checked) taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F7);
            else taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F5);

            // This first query only detects ESN33 lines in the period, and only sets hasESN33.
            string sql = "SELECT iGL_id, sTaxIras FROM jalrabexGLTax a";
            sql += Environment.NewLine + "INNER JOIN jalrabexTax b ON a.sTaxCode = b.sTaxCode";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxIras = 'ESN33'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if (dt.Rows.Count > 0) hasESN33 = true;

            // Totals are grouped by tax code. In both sums a debit adds and a credit subtracts, so
            // a code with 1,000 of credits and 200 of debits gives nTaxAmt = -800.
            sql = "SELECT gl.sTaxCode, tax.sTaxType, tax.sTaxSetting,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sql += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "GROUP BY gl.sTaxCode, tax.sTaxType, tax.sTaxSetting";
            DataTable dtCat = JALRABEXUtility.getDataTable(sql, false);

            // Fixed slots by index. Only slots 1, 2, 3, 5, 6, 7, 9, 13 to 17, 19 and 21 are filled
            // below. A tax code with several flags set adds to each of their slots.
            decimal[] resultCat = new decimal[30];
            foreach (DataRow dr in dtCat.Rows) {
                // Each row's settings are parsed from its JSON sTaxSetting. The flags on that
                // object decide where the row's amounts go.
                NorsaVexTaxSetting ots = JALRABEXUtility.ConvertFromJson(dr["sTaxSetting"].ToString());

                // Supply totals are negated, so credit balances become positive. The -800 from the
                // example above adds 800 to slot 1.
                if (ots.totStdSupply) resultCat[1] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.totZeroSupply) resultCat[2] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                // Math.Abs makes exempt supplies count as positive whatever the balance sign: -300
                // and 300 both add 300.
                if (ots.totExemptSupply) resultCat[3] += Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));

                // Purchases and input tax keep the debit-positive sign. Output tax in slot 6 is
                // negated from nTaxGst, the summed nGLLAmt column.
                if (ots.totTaxPurchase) resultCat[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.outputTaxDue) resultCat[6] += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (ots.inputTaxRefund) resultCat[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);

                if (ots.totValueScheme) resultCat[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);

                if (ots.revenue) resultCat[13] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.RCLVGChk) resultCat[14] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.OVRRSChk) resultCat[15] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.RedlvrMktOprLVGChk) resultCat[16] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (ots.OwnImpLVGChk) resultCat[17] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);

                // The deferred-import flag feeds two slots: the GST column to slot 19 and the
                // taxable amount to slot 21.
                if (ots.defImpPayableAmt) {
                    resultCat[19] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                    resultCat[21] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                }
            }

            // Value totals go through JALRABEXConvert.ToInt32, while the tax amounts in slots 6, 7
            // and 19 keep their decimal values.
            taxReturn._totStdSupply = JALRABEXConvert.ToInt32(resultCat[1]);
            taxReturn._totZeroSupply = JALRABEXConvert.ToInt32(resultCat[2]);
            taxReturn._totExemptSupply = JALRABEXConvert.ToInt32(resultCat[3]);
            taxReturn._totTaxPurchase = JALRABEXConvert.ToInt32(resultCat[5]);
            taxReturn._outputTaxDue = resultCat[6];
            taxReturn._inputTaxRefund = resultCat[7];
            taxReturn._totValueScheme = JALRABEXConvert.ToInt32(resultCat[9]);
            taxReturn._touristRefundChk = false;
            taxReturn._touristRefundAmt = 0;
            taxReturn._badDebtChk = false;
            taxReturn._badDebtReliefClaimAmt = 0;
            taxReturn._preRegistrationChk = false;
            taxReturn._preRegistrationClaimAmt = 0;
            taxReturn._revenue = JALRABEXConvert.ToInt32(resultCat[13]);
            // Each check box is true whenever its slot total is non-zero, including a negative
            // total. Its amount field gets the same slot.
            taxReturn._RCLVGChk = (resultCat[14] != 0);
            taxReturn._totImpServLVGAmt = JALRABEXConvert.ToInt32(resultCat[14]);
            taxReturn._OVRRSChk = (resultCat[15] != 0);
            taxReturn._totRemServAmt = JALRABEXConvert.ToInt32(resultCat[15]);
            taxReturn._RedlvrMktOprLVGChk = (resultCat[16] != 0);
            taxReturn._totRedlvrMktOprLVGAmt = JALRABEXConvert.ToInt32(resultCat[16]);
            taxReturn._OwnImpLVGChk = (resultCat[17] != 0);
            taxReturn._totOwnImpLVGAmt = JALRABEXConvert.ToInt32(resultCat[17]);
            taxReturn._defImpPayableAmt = resultCat[19];
            taxReturn._defTotalGoodsImp = JALRABEXConvert.ToInt32(resultCat[21]);
            // The declaration, contact and reason fields start empty or false. They are left for
            // the form control to fill before validation.
            taxReturn._declareTrueCompleteChk = false;
            taxReturn._declareIncRtnFalseInfoChk = false;
            taxReturn._declarantDesgtn = "";
            taxReturn._contactPerson = "";
            taxReturn._contactNumber = "";
            taxReturn._contactEmail = "";
            taxReturn._grp1BadDebtRecoveryChk = false;
            taxReturn._grp1PriorToRegChk = false;
            taxReturn._grp1OtherReasonChk = false;
            taxReturn._grp1OtherReasons = "";
            taxReturn._grp2TouristRefundChk = false;
            taxReturn._grp2AppvBadDebtReliefChk = false;
            taxReturn._grp2CreditNotesChk = false;
            taxReturn._grp2OtherReasonsChk = false;
            taxReturn._grp2OtherReasons = "";
            taxReturn._grp3CreditNotesChk = false;
            taxReturn._grp3OtherReasonsChk = false;
            taxReturn._grp3OtherReasons = "";

            return taxReturn;
        }

        /// <summary>
        /// Builds the return from boolean tax columns and not from sTaxSetting. Only slot 13 reads
        /// sOtherProperties, and the reverse-charge, digital-service and deferred-import fields are
        /// set to zero or false.
        /// </summary>
        private NorsaVexGstReturn gstreturn_old() {
            NorsaVexGstReturn taxReturn;
            if (radF8.Checked) taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F8);
            else if (radF7.Checked) taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F7);
            else taxReturn = new NorsaVexGstReturn(NorsaVexGstReturnType.F5);

            string sql = "SELECT iGL_id, sTaxIras FROM jalrabexGLTax a";
            sql += Environment.NewLine + "INNER JOIN jalrabexTax b ON a.sTaxCode = b.sTaxCode";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxIras = 'ESN33'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if (dt.Rows.Count > 0) hasESN33 = true;

            // Groups by every flag column as well as the tax code. Each flag is fixed per tax
            // code, so the groups still match one tax code each.
            sql = "SELECT gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sql += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "GROUP BY gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties";
            DataTable dtCat = JALRABEXUtility.getDataTable(sql, false);

            decimal[] resultCat = new decimal[14];
            foreach (DataRow dr in dtCat.Rows) {
                bool showF5 = false;
                try {
                    // Concatenating with "" turns a DBNull or null column into an empty string
                    // before the text is searched.
                    string sOtherProperties = dr["sOtherProperties"] + "";
                    // Spaces are removed and the text upper-cased on both sides. For example
                    // "<F5Revenue> true </F5Revenue>" still matches.
                    sOtherProperties = sOtherProperties.Replace(" ", "").ToUpper();
                    string str = "<F5Revenue>True</F5Revenue>";
                    showF5 = sOtherProperties.Contains(str.ToUpper());
                } catch {
                }

                // Same sign rules as gstreturn: supplies are negated, exempt supplies use the
                // absolute value, and purchases and input tax keep their sign.
                if (JALRABEXConvert.ToBoolean(dr["isTaxSR"])) resultCat[1] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxZR"])) resultCat[2] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxES"])) resultCat[3] += Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));

                if (JALRABEXConvert.ToBoolean(dr["isTaxTP"])) resultCat[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxOT"])) resultCat[6] += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxIT"])) resultCat[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);

                if (JALRABEXConvert.ToBoolean(dr["isTaxSS"])) resultCat[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);

                // The revenue slot is filled only for tax codes whose sOtherProperties carry the
                // F5Revenue marker. Any error while reading it leaves showF5 false.
                if (showF5) resultCat[13] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
            }

            taxReturn._totStdSupply = JALRABEXConvert.ToInt32(resultCat[1]);
            taxReturn._totZeroSupply = JALRABEXConvert.ToInt32(resultCat[2]);
            taxReturn._totExemptSupply = JALRABEXConvert.ToInt32(resultCat[3]);
            taxReturn._totTaxPurchase = JALRABEXConvert.ToInt32(resultCat[5]);
            taxReturn._outputTaxDue = resultCat[6];
            taxReturn._inputTaxRefund = resultCat[7];
            taxReturn._totValueScheme = JALRABEXConvert.ToInt32(resultCat[9]);
            taxReturn._touristRefundChk = false;
            taxReturn._touristRefundAmt = 0;
            taxReturn._badDebtChk = false;
            taxReturn._badDebtReliefClaimAmt = 0;
            taxReturn._preRegistrationChk = false;
            taxReturn._preRegistrationClaimAmt = 0;
            taxReturn._revenue = JALRABEXConvert.ToInt32(resultCat[13]);
            taxReturn._RCChk = false;
            taxReturn._totImpServAmt = 0;
            taxReturn._OVRChk = false;
            taxReturn._totDigitalServAmt = 0;
            taxReturn._defImpPayableAmt = 0;
            taxReturn._defTotalGoodsImp = 0;
            taxReturn._declareTrueCompleteChk = false;
            taxReturn._declareIncRtnFalseInfoChk = false;
            taxReturn._declarantDesgtn = "";
            taxReturn._contactPerson = "";
            taxReturn._contactNumber = "";
            taxReturn._contactEmail = "";
            taxReturn._grp1BadDebtRecoveryChk = false;
            taxReturn._grp1PriorToRegChk = false;
            taxReturn._grp1OtherReasonChk = false;
            taxReturn._grp1OtherReasons = "";
            taxReturn._grp2TouristRefundChk = false;
            taxReturn._grp2AppvBadDebtReliefChk = false;
            taxReturn._grp2CreditNotesChk = false;
            taxReturn._grp2OtherReasonsChk = false;
            taxReturn._grp2OtherReasons = "";
            taxReturn._grp3CreditNotesChk = false;
            taxReturn._grp3OtherReasonsChk = false;
            taxReturn._grp3OtherReasons = "";

            return taxReturn;
        }
        #endregion

        #region F5 Test Debtors/Credit
        /// <summary>
        /// Maps a request type and the two flags to an endpoint URL. SingPassAuth and SingPassToken
        /// include scope and callback parameters plus a [GUID] or [CODE] slot that callers replace.
        /// An unknown type returns "".
        /// </summary>
        private string getURL(string sType, bool isSandbox, bool isUnauthenticated) {
            // The scope joins the return-submission and transaction-listing scopes with '+', which
            // a query string reads as a space.
            string param = "GSTReturnsSub+GSTTransListSub";
            if (isSandbox) {
                string redirectURL = "https://callback.example/callback/iras";
                // Only the sandbox branch looks at isUnauthenticated. The live branch always
                // returns the normal submit URLs.
                if (sType == "submitF5Return") {
                    if (isUnauthenticated) return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return_UA";
                    else return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return";
                } else if (sType == "submitTransactionListing") {
                    if (isUnauthenticated) return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing_UA";
                    else return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing";
                } else if (sType == "SingPassAuth") return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassAuth?scope=" + param + "&callback_url=" + redirectURL + "&state=[GUID]";
                else if (sType == "SingPassToken") return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassToken?scope=" + param + "&callback_url=" + redirectURL + "&code=[CODE]";
            } else {
                string redirectURL = "https://callback.example/callback_live/iras";
                if (sType == "submitF5Return") return "https://apiservices.iras.gov.sg/iras/prod/gst/submitF5Return";
                else if (sType == "submitTransactionListing") return "https://apiservices.iras.gov.sg/iras/prod/gst/submitTransactionListing";
                else if (sType == "SingPassAuth") return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassAuth?scope=" + param + "&callback_url=" + redirectURL + "&state=[GUID]";
                else if (sType == "SingPassToken") return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassToken?scope=" + param + "&callback_url=" + redirectURL + "&code=[CODE]";
            }
            return "";
        }
        /// <summary>
        /// The client id and secret are chosen by isSandbox and sent as x-ibm headers by
        /// SingPassToken and submitF5Return.
        /// </summary>
        public string getClientId {
            get { if (isSandbox) return "YOUR_SANDBOX_CLIENT_ID"; else return "YOUR_CLIENT_ID"; }
        }
        public string getClientSecret {
            get { if (isSandbox) return "YOUR_SANDBOX_CLIENT_SECRET"; else return "YOUR_CLIENT_SECRET"; }
        }
        /// <summary>
        /// Runs the same two queries and flag sums as gstreturn_old, but returns the 14-slot total
        /// array without building a return object.
        /// </summary>
        private decimal[] LoadForm() {
            string sql = "SELECT iGL_id, sTaxIras FROM jalrabexGLTax a";
            sql += Environment.NewLine + "INNER JOIN jalrabexTax b ON a.sTaxCode = b.sTaxCode";
            sql += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxIras = 'ESN33'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            if (dt.Rows.Count > 0) hasESN33 = true;

            sql = "SELECT gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sql += Environment.NewLine + "FROM (";
            sql += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sql += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "'";
            sql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sql += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sql += Environment.NewLine + "GROUP BY gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties";
            DataTable dtCat = JALRABEXUtility.getDataTable(sql, false);

            decimal[] resultCat = new decimal[14];
            foreach (DataRow dr in dtCat.Rows) {
                bool showF5 = false;
                try {
                    string sOtherProperties = dr["sOtherProperties"] + "";
                    sOtherProperties = sOtherProperties.Replace(" ", "").ToUpper();
                    string str = "<F5Revenue>True</F5Revenue>";
                    showF5 = sOtherProperties.Contains(str.ToUpper());
                } catch {
                }

                if (JALRABEXConvert.ToBoolean(dr["isTaxSR"])) resultCat[1] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxZR"])) resultCat[2] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxES"])) resultCat[3] += Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));

                if (JALRABEXConvert.ToBoolean(dr["isTaxTP"])) resultCat[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxOT"])) resultCat[6] += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxIT"])) resultCat[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);

                if (JALRABEXConvert.ToBoolean(dr["isTaxSS"])) resultCat[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);

                if (showF5) resultCat[13] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
            }

            // Index 0 and any slot with no flagged rows stay 0, because a new decimal array starts
            // zeroed.
            return resultCat;
        }

        /// <summary>
        /// Returns "" for null and doubles each single quote, so "A'B" becomes "A''B" inside the
        /// quoted SQL literals built above.
        /// </summary>
        private static string SqlText(string value) {
            return (value ?? "").Replace("'", "''");
        }
        #endregion
    }
}
