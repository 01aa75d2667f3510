/*
 * Files GST returns with the IRAS API through CorpPass. Login asks for a login URL tied to a new
 * GUID state and opens it. CorpPassToken() then reads the authorisation code that the gateway
 * callback recorded for that state and exchanges it for an access token. SubmitF5 and
 * SubmitTransList post the JSON bodies set through JsonF5 and JsonTLs with that token and log each
 * reply to jalrabexGSTSubmission. All requests share instance state: sType picks the URL in
 * getURL, while sScope and sIdentifier come from Login, so Login must run first on the same
 * instance. The file also fetches expense claims over RestSharp and adds NorsaVexConvert, whose
 * conversions fall back to a default value when they throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using System.Net;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Xml.Linq;

namespace JALRABEX.Utility
{
    public class JALRABEXIras_Corppass
    {
        private class AuthPayload
        {
            public string scope { get; set; }
            public string state { get; set; }
            public string callback_url { get; set; }
            public bool tax_agent { get; set; }
        }
        /// <summary>
        /// Reply shape shared by both submit endpoints; a returnCode of 10 is taken as success, and
        /// info carries the failure detail that is turned into ErrorMsg.
        /// </summary>
        private class ResponsePayload
        {
            public string status { get; set; }
            public string errorCode { get; set; }
            public string message { get; set; }
            public int returnCode { get; set; }
            public ResponsePayloadInfo info { get; set; }
        }
        /// <summary>
        /// Failure detail of a reply; fieldInfoList can be null, which SubmitF5 and SubmitTransList
        /// check before looping over it.
        /// </summary>
        public class ResponsePayloadInfo
        {
            public long messageCode { get; set; }
            public string message { get; set; }
            public List<ResponsePayloadInfoList> fieldInfoList { get; set; }
        }
        /// <summary>
        /// One entry per rejected field; recordID is shown only in the transaction listing error
        /// text.
        /// </summary>
        public class ResponsePayloadInfoList
        {
            public string message { get; set; }
            public string field { get; set; }
            public int index { get; set; }
            public string recordID { get; set; }
        }
        /// <summary>
        /// Reply to the authorisation call; when returnCode is 10, data.url is the login page that
        /// Login opens.
        /// </summary>
        private class AuthResponsePayload
        {
            public string status { get; set; }
            public string errorCode { get; set; }
            public string message { get; set; }
            public int returnCode { get; set; }
            public AuthResponsePayloadData data { get; set; }
            public ResponsePayloadInfo info { get; set; }
        }
        private class AuthResponsePayloadData
        {
            public string url { get; set; }
            public int referenceID { get; set; }
            public int createdOn { get; set; }
            public string createdBy { get; set; }
        }
        /// <summary>
        /// JavaScriptSerializer uses property names as the JSON keys, so these names are the keys
        /// sent in the token request body.
        /// </summary>
        public class TokenRequestPayload
        {
            public string scope { get; set; }
            public string callback_url { get; set; }
            public string code { get; set; }
            public string state { get; set; }
        }
        public class TokenResponsePayload
        {
            public string status { get; set; }
            public string errorCode { get; set; }
            public string message { get; set; }
            public int returnCode { get; set; }
            public TokenResponsePayloadData data { get; set; }
            public ResponsePayloadInfo info { get; set; }
        }
        /// <summary>
        /// On a successful token reply, token is the value that the submit methods take as sToken.
        /// </summary>
        public class TokenResponsePayloadData
        {
            public string token { get; set; }
            public string referenceID { get; set; }
            public string createdOn { get; set; }
            public string createdBy { get; set; }
        }
        /// <summary>
        /// Chooses the client credentials, the callback and the base URL; it is set only in the
        /// constructor.
        /// </summary>
        private bool isSandbox = false;
        /// <summary>
        /// GUID state created by Login; it is sent again as state in the token request and used as
        /// the lookup key in getAuthorisationCode.
        /// </summary>
        private string sIdentifier = "";
        private string sTitle = "F5 Submission";
        /// <summary>
        /// Selects the endpoint that getURL returns, so each request method sets it just before it
        /// reads getURL.
        /// </summary>
        private string sType = "";
        private string sF5Json = "";
        private string sResult = "";
        /// <summary>
        /// Period text in the form yyyy.MM.dd - yyyy.MM.dd, written to every submission row and
        /// matched by the F5 period update.
        /// </summary>
        private string sDate = "";
        /// <summary>
        /// SubmitF5 replaces this text, while SubmitTransList appends to it with a leading "|", so
        /// after several calls it can hold text from earlier submissions.
        /// </summary>
        private string sErrMsg = "";
        /// <summary>
        /// Set only by Login; until then the token request sends an empty scope.
        /// </summary>
        private string sScope = "";
        private string sCallback = "";
        private string sWebApi = "";

        /// <summary>
        /// One JSON body per transaction listing part; it must be set through JsonTLs before
        /// SubmitTransList, which reads its Count.
        /// </summary>
        private List<string> sTLJsons;
        private DateTime dtFrom, dtTo;
        public string Result {
            get { return sResult; }
            set { sResult = value; }
        }
        /// <summary>
        /// Write-only; SubmitF5 and SubmitF5Error send the value as the request body unchanged.
        /// </summary>
        public string JsonF5
        {
            set { sF5Json = value; }
        }
        public List<string> JsonTLs
        {
            set { sTLJsons = value; }
        }
        public string ErrorMsg
        {
            get { return sErrMsg; }
        }

        /// <summary>
        /// The client id and secret chosen here are sent as headers on every request this class
        /// makes.
        /// </summary>
        private string getClientId
        {
            get
            {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_ID";
                else return "YOUR_LIVE_CLIENT_ID";
            }
        }
        private string getClientSecret
        {
            get
            {
                if (isSandbox) return "YOUR_SANDBOX_CLIENT_SECRET";
                else return "YOUR_LIVE_CLIENT_SECRET";
            }
        }
        /// <summary>
        /// Joins sWebApi with the path for sType; any sType not listed yields an empty string. The
        /// auth URL keeps a [STATE] placeholder that Login replaces with sIdentifier, and it embeds
        /// sScope and sCallback, so both must be set before it is read.
        /// </summary>
        private string getURL
        {
            get
            {
                switch (sType)
                {
                    case "CorpPassAuth":
                        return sWebApi + "Authentication/CorpPassAuth?scope=" + sScope + "&callback_url=" + sCallback + "&tax_agent=false&state=[STATE]";
                    case "CorpPassToken":
                        return sWebApi + "Authentication/CorpPassToken";
                    case "submitF5ReturnCorpPass":
                        return sWebApi + "gst/submitF5ReturnCorpPass";
                    case "submitTransactionListingCorpPass":
                        return sWebApi + "gst/submitTransactionListingCorpPass";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The date range gives the period text that the submissions log and mark as submitted,
        /// in the same form as the period key of jalrabexGstPeriod.
        /// </summary>
        public JALRABEXIras_Corppass( bool sandbox, DateTime from, DateTime to)
        {
            isSandbox = sandbox; dtFrom = from; dtTo = to;
            // SubmitF5 compares this text with jalrabexGSTPeriod.sF5Date, so the two formats have
            // to match for the period to be flagged.
            sDate = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
            Initalise();      
        }
        private void Initalise()
        {
            // SecurityProtocol is a static setting, so this forces TLS 1.2 for every later
            // HttpWebRequest in the process, not only for this instance.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (isSandbox)
            {
                sCallback = "https://gateway-host.example/callback/iras";
                sWebApi = "https://apisandbox.iras.gov.sg/iras/sb/";
            }
            else
            {
                sCallback = "https://gateway-host.example/callback_live/iras";
                sWebApi = "https://apiservices.iras.gov.sg/iras/prod/";
            }
        }
        
        /// <summary>
        /// Starts a CorpPass login and returns before the user finishes it. The resulting code is
        /// picked up later by CorpPassToken() through getAuthorisationCode. Errors from the request
        /// or the reply are shown in a message box and are not thrown.
        /// </summary>
        public void Login(bool taxagent)
        {
            // The same scope string is sent again in the token request body, so both calls agree
            // on it.
            sScope = "GSTF5F8SubCP+GSTTxnLstgSubCP";
            Guid gid = Guid.NewGuid();
            // A new state on every call; a second Login replaces it, and the code obtained for the
            // earlier state is then no longer looked up.
            sIdentifier = gid.ToString();

            try
            {
                sType = "CorpPassAuth";
                string requestURL = getURL.Replace("[STATE]", sIdentifier);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestURL);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-ibm-client-id", getClientId);
                httpWebRequest.Headers.Add("x-ibm-client-secret", getClientSecret);

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    string result = streamReader.ReadToEnd();
                    var serializer = new JavaScriptSerializer();
                    AuthResponsePayload respPayload = (AuthResponsePayload)serializer.Deserialize(result, typeof(AuthResponsePayload));
                    // Process.Start on a URL passes it to the shell, which opens it in the default
                    // browser for the user to sign in.
                    if (respPayload.returnCode == 10) System.Diagnostics.Process.Start(respPayload.data.url);
                    else
                    {
                        // Builds the error text as "messageCode: message" followed by one "field :
                        // message" line for each rejected field.
                        string errMsg = respPayload.info.messageCode.ToString() + ": " + respPayload.info.message + Environment.NewLine;
                        foreach (ResponsePayloadInfoList f in respPayload.info.fieldInfoList) errMsg += Environment.NewLine + f.field + " : " + f.message;
                        JALRABEXMessageBox.Show(errMsg, "CorpPass");
                    }
                }
            }
            catch (Exception e)
            {
                JALRABEXMessageBox.Show(e.Message, sTitle);
            }
        }

        /// <summary>
        /// Posts sCode with this login's scope, callback and state. It
        /// returns the raw reply, failures included, and throws on HTTP errors.
        /// </summary>
        public TokenResponsePayload CorpPassToken(string sCode)
        {
            sType = "CorpPassToken";
            string requestURL = getURL.Replace("[CODE]", sCode);
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestURL);
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("x-ibm-client-id", getClientId);
            httpWebRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
            // The body combines the caller's code with this instance's scope, callback and state,
            // so it has to run on the same instance that called Login.
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) streamWriter.Write(new JavaScriptSerializer().Serialize(new TokenRequestPayload { scope = sScope, callback_url = sCallback, code = sCode, state = sIdentifier }));

            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                string result = streamReader.ReadToEnd();
                var serializer = new JavaScriptSerializer();
                return (TokenResponsePayload)serializer.Deserialize(result, typeof(TokenResponsePayload));
            }
        }

        /// <summary>
        /// Exchanges the code that the gateway recorded for this login for an access token. It
        /// returns the token when returnCode is 10 and an empty string for any other reply. Network
        /// and HTTP errors are not caught and reach the caller.
        /// </summary>
        public string CorpPassToken()
        {
            // The code is read once with no retry, so this must run only after the user has
            // completed the login that Login opened.
            string sCode = getAuthorisationCode();
            sType = "CorpPassToken";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(getURL);
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("x-ibm-client-id", getClientId);
            httpWebRequest.Headers.Add("x-ibm-client-secret", getClientSecret);

            var serializer = new JavaScriptSerializer();
            // The property names here match TokenRequestPayload (callback_url),
            // and the anonymous type is what gets sent.
            var data = new { scope = sScope, callback_url = sCallback, code = sCode, state = sIdentifier };
            string s = serializer.Serialize(data);

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) streamWriter.Write(s);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                var serializer2 = new JavaScriptSerializer();
                string result = streamReader.ReadToEnd();
                TokenResponsePayload respPayload = (TokenResponsePayload)serializer2.Deserialize(result, typeof(TokenResponsePayload));
                if (respPayload.returnCode == 10) return respPayload.data.token;
            }
            return "";
        }

        /// <summary>
        /// GETs the gateway page keyed by sIdentifier and returns the text of its span elements.
        /// When there are several spans the last one wins; when there are none the result is an
        /// empty string.
        /// </summary>
        private string getAuthorisationCode()
        {
            string sCode = "";
            string url = "https://gateway-host.example/callback_live/SPAuthorisation?code=" + sIdentifier;
            if ( isSandbox ) url = "https://gateway-host.example/callback/SPAuthorisation?code=" + sIdentifier;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                string result = streamReader.ReadToEnd();
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With a null resolver, no external DTD or entity is fetched while the reply is
                // parsed.
                doc.XmlResolver = null;
                // Wrapping the reply in a single root lets a fragment with several top-level
                // elements parse as one document; a reply that is not well-formed XML throws
                // XmlException.
                doc.LoadXml("<head>" + result + "</head>");
                XmlNodeList nodelist = doc.GetElementsByTagName("span");
                foreach (XmlNode n in nodelist)
                {
                    sCode = n.InnerText;
                }
            }
            return sCode;
        }

        /// <summary>
        /// A SqlParameter can belong to only one collection at a time, so each query gets a fresh
        /// array. The ?? "" matters because a parameter whose Value is null counts as not supplied.
        /// </summary>
        private SqlParameter[] getSubmissionParams(string data, string result)
        {
            return new SqlParameter[] {
                new SqlParameter("CompanyCode", CurrentAccess.sCompanyCode),
                new SqlParameter("SubmitPeriod", sDate ?? ""),
                new SqlParameter("SubmitData", data ?? ""),
                new SqlParameter("SubmitResult", result ?? "")
            };
        }

        /// <summary>
        /// Posts sF5Json as the F5 return and logs the reply with isSubmitSuccess set to 1 or 0. On
        /// success it also flags the jalrabexGSTPeriod row for this period; on failure it stores
        /// the detail in ErrorMsg and returns false. An HTTP error throws from GetResponse before
        /// anything is logged.
        /// </summary>
        public bool SubmitF5(string sToken)
        {
            sType = "submitF5ReturnCorpPass";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(getURL);
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("access_token", sToken);
            httpWebRequest.Headers.Add("X-IBM-Client-Id", getClientId);
            httpWebRequest.Headers.Add("X-IBM-Client-Secret", getClientSecret);

            // Writing a null string writes nothing, so if JsonF5 was never set the request goes
            // out with an empty body.
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) streamWriter.Write(sF5Json); ;
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                var serializer2 = new JavaScriptSerializer();
                string result = streamReader.ReadToEnd();
                ResponsePayload respPayload = (ResponsePayload)serializer2.Deserialize(result, typeof(ResponsePayload));
                if (respPayload.returnCode == 10)
                {
                    string sql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    // An F5 return is always a single part, so iSubmitCC and iSubmitTC are both
                    // fixed at 1.
                    sql += Environment.NewLine + "VALUES (@CompanyCode, GETDATE(), @SubmitPeriod, 'F5', 1, 1, 1, @SubmitData, @SubmitResult)";
                    JALRABEXUtility.executeSqlQuery(sql, getSubmissionParams(sF5Json, result));
                    // Only the period row whose sF5Date text equals sDate for the current company
                    // is marked as submitted.
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = @CompanyCode AND sF5Date = @SubmitPeriod", getSubmissionParams(sF5Json, result));
                    return true;
                }
                else
                {
                    string sql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    sql += Environment.NewLine + "VALUES (@CompanyCode, GETDATE(), @SubmitPeriod, 'F5', 1, 1, 0, @SubmitData, @SubmitResult)";
                    JALRABEXUtility.executeSqlQuery(sql, getSubmissionParams(sF5Json, result));
                    string errMsg = "F5 Submission Failed." + Environment.NewLine + Environment.NewLine + respPayload.info.messageCode + ": " + respPayload.info.message + Environment.NewLine;
                    if (respPayload.info.fieldInfoList != null) foreach (ResponsePayloadInfoList f in respPayload.info.fieldInfoList) errMsg += Environment.NewLine + f.field + " : " + f.message;
                    sErrMsg = errMsg;
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends the same request as SubmitF5 but only shows the raw reply in a message box. It
        /// writes nothing to the database, leaves ErrorMsg unchanged and returns true only when
        /// returnCode is 10.
        /// </summary>
        public bool SubmitF5Error(string sToken)
        {
            sType = "submitF5ReturnCorpPass";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(getURL);
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("access_token", sToken);
            httpWebRequest.Headers.Add("X-IBM-Client-Id", getClientId);
            httpWebRequest.Headers.Add("X-IBM-Client-Secret", getClientSecret);

            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) streamWriter.Write(sF5Json);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                var serializer2 = new JavaScriptSerializer();
                string result = streamReader.ReadToEnd();
                ResponsePayload respPayload = (ResponsePayload)serializer2.Deserialize(result, typeof(ResponsePayload));
                JALRABEXMessageBox.Show(result);
                return respPayload.returnCode == 10;
            }
        }

        /// <summary>
        /// Builds a fixed F5 body from literal figures. Every amount and flag is serialised as a
        /// JSON string, not as a number or a boolean.
        /// </summary>
        private string getJsonF5()
        {
            string d1 = "2019-10-01";
            string d2 = "2019-12-31";
            string json = "";
            string json2 = new JavaScriptSerializer().Serialize(new
            {
                extraInfo = new { gstRegistrationNumber = "180002904N", returnPeriod = "F5", dateFrom = d1, dateTo = d2 },
                standardRatedSupplies = new { otherSupplies = "11220", selfBilledImports = "0", badDebtRecoveries = "4031" },
                outOfScopeSupplies = new { exportAmount = "0" },
                tourist = new { valueSGD = "785.4", refundClaimedSGD = "383.74" },
                standardRatedPurAndInputTaxClaimed = new { capitalGoodsAcq = "0", capitalGoodsImp = "false", otherGoodsAcq = "0", otherGoodsImp = "false", servicesAcq = "0", servicesImp = "false", impNotSetForGST = "0" },
                taxableSuppliesAndTourist = new { taxableSuppliesAndTourist = "11220" },
                schemeDetails = new { voucher_Operator_Goods = "0", domestic_Reverse_Charge = "0" },
                declaration = new { name = "Accountant", authorisedPersonDesignation = "Sandbox Testing", authorisedPersonTelNo = "87654321", authorisedPersonEmail = "tester@mail.example" },
                triggerFlags = new { hasDeposits = "false", hasCommodities = "false", hasSezAndOther2004Incentive = "false", cFAnnexNumber = "", gSTFurtherClaim = "false", hasClaimForOverseas = "false", hasBDClaim14 = "false", hasOnlyBox5EqualsZeroList = "true", onlyBox5EqualsZeroListText = "Box 5 equals 0 and Box 7 greater than 0.", hasDailyClaimExceed360KSGD = "false", hasRemoteGamblingBusiness = "false", remoteGamblingBusinessText = "" }
            });
            json = json2;
            return json;
        }

        /// <summary>
        /// Posts each body in sTLJsons in order with the same token and logs every part with its
        /// position. It keeps going after a failure. For example, with 3 parts where the second is
        /// rejected, it writes rows for 1 of 3, 2 of 3 and 3 of 3 with success flags 1, 0 and 1,
        /// and returns false. An empty list sends nothing and returns true.
        /// </summary>
        public bool SubmitTransList(string sToken)
        {
            bool allOk = true;
            sType = "submitTransactionListingCorpPass";

            int tCC = sTLJsons.Count;
            int tC = 1;
            foreach (string sTLJson in sTLJsons) { 
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(getURL);
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("access_token", sToken);
                httpWebRequest.Headers.Add("x-ibm-client-id", getClientId);
                httpWebRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
                // 300000 ms gives each part five minutes, longer than the 100-second default of
                // HttpWebRequest.
                httpWebRequest.Timeout = 300000;
                httpWebRequest.KeepAlive = true;
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream())) streamWriter.Write(sTLJson);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    var serializer2 = new JavaScriptSerializer();
                    string result = streamReader.ReadToEnd();
                    ResponsePayload respPayload = (ResponsePayload)serializer2.Deserialize(result, typeof(ResponsePayload));
                    if (respPayload.returnCode == 10)
                    {
                        string sql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        // tC and tCC are integers placed straight into the SQL text; only the
                        // company, period, data and result go through parameters.
                        sql += Environment.NewLine + "VALUES (@CompanyCode, GETDATE(), @SubmitPeriod, 'TL', " + tC.ToString() + ", " + tCC.ToString() + ", 1, @SubmitData, @SubmitResult)";
                        JALRABEXUtility.executeSqlQuery(sql, getSubmissionParams(sTLJson, result));
                    }
                    else
                    {
                        string sql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        sql += Environment.NewLine + "VALUES (@CompanyCode, GETDATE(), @SubmitPeriod, 'TL', " + tC.ToString() + ", " + tCC.ToString() + ", 0, @SubmitData, @SubmitResult)";
                        JALRABEXUtility.executeSqlQuery(sql, getSubmissionParams(sTLJson, result));
                        // Each failed part adds its own "|"-prefixed block, so ErrorMsg lists
                        // every failed part in the order it was sent.
                        sErrMsg += "|Transaction List (" + tC.ToString() + " of " + tCC.ToString() + ") Submission Failed." + Environment.NewLine;
                        if (respPayload.info != null && respPayload.info.fieldInfoList != null) foreach (ResponsePayloadInfoList f in respPayload.info.fieldInfoList) sErrMsg += Environment.NewLine + "[ " + f.recordID + " ] " + f.field + " : " + f.message;
                        allOk = false;
                    }
                }
                tC++;
            }
            return allOk;
        }
        /// <summary>
        /// Builds a fixed sample listing as pipe-delimited text with a purchase section and a
        /// supply section, then wraps it as a single-part JSON body.
        /// </summary>
        private List<string> getJsonTransactionListing()
        {
            List<string> sJsons = new List<string>();
            StringBuilder  builder = new StringBuilder();

            builder.AppendLine("PurcDataStart|");
            builder.AppendLine("SupplierName|SupplierUEN|InvoiceDate|InvoiceNo|PermitNo|LineNo|ProductDescription|PurchaseValueSGD|GSTValueSGD|TaxCode|FCYCode|PurchaseFCY|GSTFCY| ");

            builder.AppendLine("TEST_COLUMBIA POINTE|200506924N|2019-10-28|1142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|21960.00|0.00|");
            builder.AppendLine("TEST_COLUMBIA POINTE|200506924N|2019-11-12|A1245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|5200.00|364.00|");
            // The end row carries the section totals and the line count: 30500.00 + 5000.00 =
            // 35500.00 purchase value, 0.00 + 350.00 = 350.00 GST, and 2 lines.
            builder.AppendLine("PurcDataEnd|35500.00|350.00|2|");
            builder.AppendLine("");
            builder.AppendLine("SuppDataStart|");
            builder.AppendLine("CustomerName|CustomerUEN|InvoiceDate|InvoiceNo|LineNo|ProductDescription|SupplyValueSGD|GSTValueSGD|TaxCode|Country|FCYCode|SupplyFCY|GSTFCY|");
            builder.AppendLine("TEST_COLUMBIA POINTE||2019-11-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            builder.AppendLine("TEST_COLUMBIA POINTE||2019-11-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // Supply totals follow the same rule: 15000.00 + 5000.00 = 20000.00, 1050.00 + 350.00
            // = 1400.00, and 2 lines.
            builder.AppendLine("SuppDataEnd|20000.00|1400.00|2|");
            
            sJsons.Add(ConvertStringToBase64String(builder));

            int total = sJsons.Count;
            int count = 1;
            // One GUID is shared by every part as submissionId, while sequenceNumber counts up
            // from 1 to sequenceCount; with a single part this gives 1 of 1.
            Guid g = Guid.NewGuid();
            string gid = g.ToString();
            List<string> lines = new List<string>();
            foreach ( string s in sJsons)
            {
                string json2 = new JavaScriptSerializer().Serialize(new
                {
                    extraInfo = new { gstRegistrationNumber = "180002904N", organisationUen="180002904N", dateFrom = "2019-10-01", dateTo = "2019-12-31" },
                    transactionListing = new { dataArray = new { submissionId=gid, sequenceNumber=count.ToString(), sequenceCount=total.ToString(), startTransaction=s, startTransactionTime="2020-01-01", iafVersion="IAFv2.0.0" } }
                });
                lines.Add(json2);
                count++;
            }
            return lines;
        }
        /// <summary>
        /// Encodes the builder text as UTF-8 bytes and then as Base64, which is the form placed in
        /// startTransaction.
        /// </summary>
        private string ConvertStringToBase64String(StringBuilder sb)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
            return System.Convert.ToBase64String(plainTextBytes);
        }
    }

    public class JALRABEXClaim
    {
        /// <summary>
        /// Posts the company id and the date strings to the claims function and deserialises the
        /// reply content into NorsaVexClaim with Newtonsoft.Json. Nothing is caught, so request and
        /// parse errors reach the caller.
        /// </summary>
        public static NorsaVexClaim GetClaimData(string companyid, string startdate, string enddate)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            //Get Claims
            var clientGet = new RestSharp.RestClient("https://claims-service.example/api/apps/YOUR_APP_ID/functions/getClaimsApi");
            var requestGet = new RestSharp.RestRequest(RestSharp.Method.POST);
            requestGet.AddHeader("content-type", "application/json");
            requestGet.AddHeader("X-API-Key", "YOUR_API_KEY");
            // Each $ placeholder in the template is replaced with the argument text exactly as
            // given.
            string sbody = "{ \"company_id\" : \"$COMPANY_ID\", \"start_date\" : \"$START_DATE\", \"end_date\" : \"$END_DATE\" }";
            sbody = sbody.Replace("$COMPANY_ID", companyid);
            sbody = sbody.Replace("$START_DATE", startdate);
            sbody = sbody.Replace("$END_DATE", enddate);
            requestGet.AddJsonBody(sbody);
            RestSharp.IRestResponse responseGet = clientGet.Execute(requestGet);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<NorsaVexClaim>(responseGet.Content);
        }
    }
    public class NorsaVexClaim
    {
        public bool success { get; set; }
        public int count { get; set; }
        public NorsaVexClaimData[] data { get; set; }
    }

    public class NorsaVexClaimData
    {
        public string claim_id { get; set; }
        public string name { get; set; }
        public string category { get; set; }
        public string mapping_coa { get; set; }
        public string document_date { get; set; }
        public string vendor { get; set; }
        public string vendor_uen { get; set; }
        public string document_number { get; set; }
        public string description { get; set; }
        public string currency { get; set; }
        public decimal sub_total { get; set; }
        public decimal gst_amount { get; set; }
        public decimal total_amount { get; set; }
        public bool is_company_card { get; set; }
    }

    /// <summary>
    /// Each converter catches any exception and returns either the fixed default or the dvalue the
    /// caller supplies.
    /// </summary>
    public class NorsaVexConvert
    {
        public static bool ToBoolean(object value)
        {
            try { return Convert.ToBoolean(value); }
            catch { return false; }
        }
        public static bool ToBoolean(object value, bool dvalue)
        {
            try { return Convert.ToBoolean(value); }
            catch { return dvalue; }
        }
        public static decimal ToDecimal(object value)
        {
            try { return Convert.ToDecimal(value); }
            catch { return 0; }
        }
        public static decimal ToDecimal(object value, decimal dvalue)
        {
            try { return Convert.ToDecimal(value); }
            catch { return dvalue; }
        }
        /// <summary>
        /// Performs the same conversion as ToDecimal and returns a decimal.
        /// </summary>
        public static decimal ToDouble(object value)
        {
            try { return Convert.ToDecimal(value); }
            catch { return 0; }
        }
        public static decimal ToDouble(object value, decimal dvalue)
        {
            try { return Convert.ToDecimal(value); }
            catch { return dvalue; }
        }
        /// <summary>
        /// Commas are removed first, so "1,234" becomes 1234. "12.5" fails to convert and gives the
        /// default, and a null value also gives the default because ToString throws.
        /// </summary>
        public static int ToInt(object value)
        {
            try { return Convert.ToInt32(value.ToString().Replace(",", "")); }
            catch { return 0; }
        }
        public static int ToInt(object value, int dvalue)
        {
            try { return Convert.ToInt32(value.ToString().Replace(",", "")); }
            catch { return dvalue; }
        }
        /// <summary>
        /// The 1900 fallback applies only when the conversion throws; a null value returns
        /// DateTime.MinValue because Convert.ToDateTime does not throw on null.
        /// </summary>
        public static DateTime ToDateTime(object value)
        {
            try { return Convert.ToDateTime(value); }
            catch { return new DateTime(1900, 1, 1); }
        }
        public static DateTime ToDateTime(object value, DateTime dvalue)
        {
            try { return Convert.ToDateTime(value); }
            catch { return dvalue; }
        }
        /// <summary>
        /// The image is saved in its own RawFormat, so the bytes keep the original image encoding.
        /// </summary>
        public static byte[] ToByteArray(Image value)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                value.Save(ms, value.RawFormat);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// isUTF8 chooses between encoding the text as UTF-8 and decoding it as Base64; invalid
        /// Base64 throws FormatException.
        /// </summary>
        public static byte[] ToByteArray(string value, bool isUTF8)
        {
            if (isUTF8) return System.Text.Encoding.UTF8.GetBytes(value);
            else return Convert.FromBase64String(value);
        }
        /// <summary>
        /// An empty array returns null. The first stream is used only to check the length; the
        /// image is read from a second stream that stays open, because an Image created from a
        /// stream needs that stream for as long as the image lives.
        /// </summary>
        public static Image ToImage(byte[] value)
        {
            using (MemoryStream ms = new MemoryStream(value))
            {
                if (ms.Length > 0) return Image.FromStream(new MemoryStream(value));
                else return null;
            }
        }
        public static string ToBase64String(string value)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string ToBase64String(byte[] value)
        {
            return Convert.ToBase64String(value);
        }
    }
}
