/*
 * Submits GST F5 returns and transaction listings to the IRAS web API and logs every attempt in
 * the jalrabexGSTSubmission table. The caller sets JsonF5 and JsonTLs. In the authenticated flow
 * it then calls SingPassLogin, which opens the Singpass login in a browser, and later calls
 * Submission. Submission fetches an authorisation code from a callback server, exchanges it for a
 * token, posts the F5 and then each listing chunk, and marks the GST period as submitted. The
 * shared field sType decides which endpoint getURL returns, so each request sets sType before
 * reading getURL. Submission reports failures only through ErrorMsg, while SingPassLogin shows its
 * own errors in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// One instance carries one period through login and submission. The sIdentifier created by
    /// SingPassLogin is read back by Submission, so both calls must go to the same instance, in
    /// that order.
    /// </summary>
    public class JALRABEXIras
    {
        #region Public Properties
        /// <summary>
        /// Holds one JSON payload per listing chunk, each posted as its own request. The list count
        /// becomes the "of N" total in logs and messages. It must be set through JsonTLs before
        /// Submission is called with submitTL true.
        /// </summary>
        private List<String> sTLJsons;
        /// <summary>
        /// Only the date-range constructor sets dtFrom and dtTo. getAP and getAR use them when
        /// CurrentAccess.isGstOptimise is on; otherwise they keep DateTime defaults.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// The properties are write-only inputs, stored as-is and sent without checks.
        /// </summary>
        public String JsonF5 { set { sF5Json = value; } }
        public List<String> JsonTLs { set { sTLJsons = value; } }
        /// <summary>
        /// Empty after a fully successful Submission; otherwise it holds the text describing the
        /// first failure or all listing failures.
        /// </summary>
        public String ErrorMsg { get { return sErrMsg; } }
        #endregion

        #region Local declaration
        /// <summary>
        /// Selects sandbox or production endpoints, the client credentials and the callback-server
        /// path.
        /// </summary>
        private bool isSandbox = false;
        /// <summary>
        /// When true, Submission skips Singpass and uses a fixed token. Only in sandbox does it
        /// also switch the submit URLs to their _UA variants.
        /// </summary>
        private bool isUnauthenticated = false;
        /// <summary>
        /// Sent as the state value at login and later used as the code key when polling the
        /// callback server. A new login replaces it.
        /// </summary>
        private String sIdentifier = "";

        private String sTitle = "GST Submission";
        /// <summary>
        /// Endpoint selector read by getURL. It is one of "SingPassAuth", "SingPassToken",
        /// "submitF5Return" or "submitTransactionListing"; any other value makes getURL return an
        /// empty string.
        /// </summary>
        private String sType = "";
        private String sF5Json = "";
        /// <summary>
        /// Period key written to sSubmitPeriod and matched against sF5Date in jalrabexGSTPeriod,
        /// and in non-optimised mode against the GL rows.
        /// </summary>
        private String sDate = "";
        private String sErrMsg = "";
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the period key exactly as given. dtFrom and dtTo stay at their defaults, so getAP
        /// and getAR with isGstOptimise on would query from DateTime.MinValue.
        /// </summary>
        public JALRABEXIras(Boolean sandbox, Boolean unauthenticated, String date)
        {
            isSandbox = sandbox;
            isUnauthenticated = unauthenticated;
            sDate = date;
        }
        /// <summary>
        /// Stores the range for date filtering and derives the period key from it.
        /// </summary>
        public JALRABEXIras(Boolean sandbox, Boolean unauthenticated, DateTime datefrom, DateTime dateto)
        {
            isSandbox = sandbox;
            isUnauthenticated = unauthenticated;
            dtFrom = datefrom;
            dtTo = dateto;
            // Produces "yyyy.MM.dd - yyyy.MM.dd"; it must match the sF5Date stored for the period,
            // or the period updates change no rows.
            sDate = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
        }
        #endregion

        #region Singpass Authentication and Token
        /// <summary>
        /// Starts a login by requesting an authorisation URL from IRAS and opening it in the
        /// default browser. On a non-success return code it shows the message code, the message and
        /// each field error. Any exception, including an HTTP error status raised by GetResponse,
        /// is shown in a message box titled with sTitle.
        /// </summary>
        public void SingPassLogin()
        {
            // create unique identifier
            Guid id = Guid.NewGuid();
            // Must be set before getURL is read, because the URL's [GUID] placeholder is filled
            // from this value.
            sIdentifier = id.ToString();

            try
            {
                // create auth url and open in default browser
                sType = "SingPassAuth";

                // sType was set just above, so getURL yields the SingPassAuth URL with its [GUID]
                // placeholder.
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getURL.Replace("[GUID]",sIdentifier));
                webRequest.Accept = "application/json";
                webRequest.ContentType = "application/json";
                webRequest.Headers.Add("x-ibm-client-id", getClientId);
                webRequest.Headers.Add("x-ibm-client-secret", getClientSecret);

                var httpResponse = (HttpWebResponse)webRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    // successful response will have "returnCode" = 10
                    var result = streamReader.ReadToEnd();
                    JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                    AuthResponsePayload resp = (AuthResponsePayload)javaScriptSerializer.Deserialize(result, typeof(AuthResponsePayload));
                    if (resp.returnCode == 10)
                        // open singpass login in browser
                        System.Diagnostics.Process.Start(resp.data.url);
                    else
                    {
                        // Builds text such as "123: message" followed by one "field : message"
                        // line per entry in fieldInfoList.
                        String sMsg = resp.info.messageCode.ToString() + ": " + resp.info.message + Environment.NewLine;
                        foreach (ResponsePayloadInfoList info in resp.info.fieldInfoList)
                            sMsg += Environment.NewLine + info.field + " : " + info.message;

                        JALRABEXMessageBox.Show(sMsg);
                    }

                }
            }
            catch (Exception e)
            {
                JALRABEXMessageBox.Show(e.Message, sTitle);
            }
        }

        /// <summary>
        /// Polls the callback server for the code stored under sIdentifier. Network or XML parse
        /// exceptions are not caught here and reach Submission's caller.
        /// </summary>
        private String SingPassAuthorisationCode()
        {
            // Get authorisation code from callback server
            String s = "https://callback.example/callback_live/SPAuthorisation?code=" + sIdentifier;
            // Only the path differs between sandbox and live; both use the same identifier.
            if (isSandbox)
                s = "https://callback.example/callback/SPAuthorisation?code=" + sIdentifier;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(s);
            var httpResponse = (HttpWebResponse)webRequest.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities in the returned text are not
                // fetched.
                xmlDoc.XmlResolver = null;
                // Wrapping the response in a single root lets a plain-text or multi-element
                // response parse as one document.
                xmlDoc.LoadXml("<head>" + result + "</head>");
                XmlNodeList xmlNodes = xmlDoc.GetElementsByTagName("span");
                foreach (XmlNode node in xmlNodes)
                {
                    // Returns the text of the first span only; later spans are ignored.
                    return node.InnerText;
                }
            }

            // Reached when the response has no span element; Submission treats the empty result as
            // no completed login.
            return "";
        }

        /// <summary>
        /// Exchanges the authorisation code for a token by filling [CODE] in the token URL. It
        /// returns the raw deserialised payload and leaves the returnCode check to Submission.
        /// </summary>
        private TokenResponsePayload SingPassToken(String sCode)
        {
            sType = "SingPassToken";

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getURL.Replace("[CODE]", sCode));
            webRequest.Accept = "application/json";
            webRequest.ContentType = "application/json";
            webRequest.Headers.Add("x-ibm-client-id", getClientId);
            webRequest.Headers.Add("x-ibm-client-secret", getClientSecret);

            // Get Token
            var httpResponse = (HttpWebResponse)webRequest.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                // a successful token response will have "returnCode" = 10
                var result = streamReader.ReadToEnd();
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                return (TokenResponsePayload)javaScriptSerializer.Deserialize(result, typeof(TokenResponsePayload));
            }

        }
        #endregion

        #region Submitting of F5 and TL
        /// <summary>
        /// Gets a token, submits the F5 when asked, then the listing chunks when asked. A failed F5
        /// returns before any listing is sent. With submitF5 false and submitTL true, the listing
        /// is sent alone. Exceptions from HTTP calls are not caught here.
        /// </summary>
        public void Submission(Boolean submitF5, Boolean submitTL)
        {
            String sToken = "";
            // Cleared first, so ErrorMsg reflects only this run.
            sErrMsg = "";

            // The fixed token is sent as access_token with no Singpass exchange.
            if (isUnauthenticated)
                sToken = "S1234567A";
            else
            {
                // Singpass Authentication
                String sCode = SingPassAuthorisationCode();

                // An empty code means the callback server held no code for this identifier, for
                // example when SingPassLogin was not used on this instance.
                if (sCode == "")
                {
                    sErrMsg = "Unable to submit. You have not login in with your singpass or your singpass session has already expired.";
                    return;
                }

                // Singpass Token
                TokenResponsePayload responseToken = SingPassToken(sCode);

                // Even with returnCode 10, an empty token is treated as an expired or missing
                // login.
                if (responseToken.returnCode == 10)
                {
                    sToken = responseToken.data.token;
                    if (sToken == "")
                    {
                        sErrMsg = "Unable to submit. You have not login in with your singpass or your singpass session has already expired.";
                        return;
                    }
                }
                else
                {
                    // Same layout as SingPassLogin's error text, with a heading line and a blank
                    // line first.
                    sErrMsg = "Unable to get token from SingPass" + Environment.NewLine + Environment.NewLine;
                    sErrMsg += responseToken.info.messageCode + ": " + responseToken.info.message + Environment.NewLine;
                    foreach (ResponsePayloadInfoList info in responseToken.info.fieldInfoList)
                        sErrMsg += Environment.NewLine + info.field + " : " + info.message;
                    return;
                }

            }

            // Submit F5
            if (submitF5)
            {
                if (!SubmitF5(sToken, submitTL))
                    return;
            }


            // Submit Transaction List
            if (submitTL)
            {
                // isListSubmitted is set only when every chunk returned 10. Failed chunks still
                // have their own log rows.
                if (SubmitTransList(sToken))
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isListSubmitted = 1 WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'");
            }

        }

        /// <summary>
        /// Posts sF5Json with the token and logs one F5 row whose two count columns are 1 and 1.
        /// The request and response texts are saved with quotes doubled. It returns true only for
        /// returnCode 10. An HTTP error status makes GetResponse throw before any row is logged.
        /// </summary>
        private Boolean SubmitF5(String sToken, Boolean submitTL)
        {
            sType = "submitF5Return";

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getURL);
            webRequest.Method = "POST";
            webRequest.Accept = "application/json";
            webRequest.ContentType = "application/json";
            webRequest.Headers.Add("access_token", sToken);
            webRequest.Headers.Add("x-ibm-client-id", getClientId);
            webRequest.Headers.Add("x-ibm-client-secret", getClientSecret);

            // Send F5 JSON stream
            using (var streamWriter = new StreamWriter(webRequest.GetRequestStream()))
            {
                // Disposing the writer flushes and closes the request stream; GetResponse needs
                // the body to be complete first.
                streamWriter.Write(sF5Json);
            }


            // Return response
            var httpResponse = (HttpWebResponse)webRequest.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                var result = streamReader.ReadToEnd();
                ResponsePayload resp = (ResponsePayload)javaScriptSerializer.Deserialize(result, typeof(ResponsePayload));

                String sStatement = "";

                if (resp.returnCode == 10)
                {
                    // Save to submit table and update GST Period if F5 is successfully submitted
                    sStatement = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    sStatement += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'F5', 1, 1, 1, '" + SqlText(sF5Json) + "', '" + SqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(sStatement);
                    // The period is marked only after the success row is inserted; both use the
                    // same company and period key.
                    JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'");

                    return true;
                }
                else
                {
                    // Save to submit table if F5 failed
                    sStatement = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                    sStatement += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'F5', 1, 1, 0, '" + SqlText(sF5Json) + "', '" + SqlText(result) + "')";
                    JALRABEXUtility.executeSqlQuery(sStatement);

                    // The wording tells the user whether listings were skipped because of this
                    // failure.
                    if (submitTL)
                        sErrMsg = "F5 Submission Failed. Transaction List will not be submitted" + Environment.NewLine + Environment.NewLine + resp.info.messageCode + ": " + resp.info.message + Environment.NewLine;
                    else
                        sErrMsg = "F5 Submission Failed." + Environment.NewLine + Environment.NewLine + resp.info.messageCode + ": " + resp.info.message + Environment.NewLine;

                    foreach (ResponsePayloadInfoList info in resp.info.fieldInfoList)
                        sErrMsg += Environment.NewLine + info.field + " : " + info.message;

                    return false;
                }

            }
        }

        /// <summary>
        /// Posts every chunk in list order and logs each one. Failures do not stop the loop. For
        /// example, with 3 chunks where the second fails, rows 1/3 and 3/3 are logged as successes
        /// and 2/3 as a failure, ErrorMsg gains "|Transaction List (2 of 3) Submission Failed.",
        /// and the method returns false. An empty list sends nothing and returns true.
        /// </summary>
        private Boolean SubmitTransList(String sToken)
        {
            int iRows = sTLJsons.Count;
            int iCount = 1;

            Boolean allSuccess = true;
            sType = "submitTransactionListing";

            // Send TL JSON stream

            foreach (String s in sTLJsons)
            {
                // Set connection properties
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getURL);
                webRequest.Method = "POST";
                webRequest.Accept = "application/json";
                webRequest.ContentType = "application/json";
                webRequest.Headers.Add("access_token", sToken);
                webRequest.Headers.Add("x-ibm-client-id", getClientId);
                webRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
                // 300000 ms is five minutes per chunk request.
                webRequest.Timeout = 300000;
                webRequest.KeepAlive = true;

                // As in SubmitF5, the body must be fully written and closed before GetResponse is
                // called.
                using (var streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    streamWriter.Write(s);

                }

                // Return response
                var httpResponse = (HttpWebResponse)webRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                    var result = streamReader.ReadToEnd();
                    ResponsePayload resp = (ResponsePayload)javaScriptSerializer.Deserialize(result, typeof(ResponsePayload));

                    if (resp.returnCode == 10)
                    {
                        String sStatement = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        // iCount and iRows fill the two count columns, giving the chunk's position
                        // and the total chunks.
                        sStatement += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'TL', " + iCount.ToString() + ", " + iRows.ToString() + ", 1, '" + SqlText(s) + "', '" + SqlText(result) + "')";
                        JALRABEXUtility.executeSqlQuery(sStatement);
                    }
                    else
                    {
                        String sStatement = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        sStatement += Environment.NewLine + "VALUES ('" + SqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + SqlText(sDate) + "', 'TL', " + iCount.ToString() + ", " + iRows.ToString() + ", 0, '" + SqlText(s) + "', '" + SqlText(result) + "')";
                        JALRABEXUtility.executeSqlQuery(sStatement);

                        // Appended rather than assigned, so failures from several chunks build up.
                        // Each block starts with "|".
                        sErrMsg += "|" + "Transaction List (" + iCount.ToString() + " of " + iRows.ToString() + ") Submission Failed." + Environment.NewLine;

                        foreach (ResponsePayloadInfoList info in resp.info.fieldInfoList)
                            sErrMsg += Environment.NewLine + "[ " + info.recordID + " ] " + info.field + " : " + info.message;

                        allSuccess = false;
                    }
                }
                // Advances after every chunk, whether it succeeded or failed, so positions stay
                // aligned with list order.
                iCount += 1;

            }

            return allSuccess;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Picks the endpoint from isSandbox and then sType. In production, isUnauthenticated is
        /// ignored. The auth and token URLs carry [GUID] or [CODE] placeholders for callers to
        /// replace.
        /// </summary>
        private String getURL
        {
            get
            {
                // The two scope names are joined with a literal "+" inside the query string.
                String scope = "GSTReturnsSub" + "+" + "GSTTransListSub";
                if (isSandbox)
                {
                    String sCallbackURL = "https://callback.example/callback/iras";
                    if (sType == "submitF5Return")
                    {
                        if (isUnauthenticated)
                            return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return_UA";
                        else
                            return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitF5Return";
                    }
                    else if (sType == "submitTransactionListing")
                    {
                        if (isUnauthenticated)
                            return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing_UA";
                        else
                            return "https://apisandbox.iras.gov.sg/iras/sb/gst/submitTransactionListing";
                    }
                    else if (sType == "SingPassAuth")
                        return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassAuth?scope=" + scope + "&callback_url=" + sCallbackURL + "&state=[GUID]";
                    else if (sType == "SingPassToken")
                        return "https://apisandbox.iras.gov.sg/iras/sb/Authentication/SingPassToken?scope=" + scope + "&callback_url=" + sCallbackURL + "&code=[CODE]";
                }
                else
                {
                    // The live callback path, which pairs with the live path polled by
                    // SingPassAuthorisationCode.
                    String sCallbackURL = "https://callback.example/callback_live/iras";
                    if (sType == "submitF5Return")
                        return "https://apiservices.iras.gov.sg/iras/prod/gst/submitF5Return";
                    else if (sType == "submitTransactionListing")
                        return "https://apiservices.iras.gov.sg/iras/prod/gst/submitTransactionListing";
                    else if (sType == "SingPassAuth")
                        return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassAuth?scope=" + scope + "&callback_url=" + sCallbackURL + "&state=[GUID]";
                    else if (sType == "SingPassToken")
                        return "https://apiservices.iras.gov.sg/iras/prod/Authentication/SingPassToken?scope=" + scope + "&callback_url=" + sCallbackURL + "&code=[CODE]";
                }

                // Returned for an unrecognised sType; WebRequest.Create would then fail on the
                // empty URI.
                return "";

            }
        }

        /// <summary>
        /// Sent as the x-ibm-client-id header on every request and chosen by environment.
        /// </summary>
        public String getClientId
        {
            get
            {
                if (isSandbox)
                    return "YOUR_SANDBOX_CLIENT_ID";
                else
                    return "YOUR_PRODUCTION_CLIENT_ID";
            }
        }

        /// <summary>
        /// Paired with getClientId and sent as x-ibm-client-secret on every request.
        /// </summary>
        public String getClientSecret
        {
            get
            {
                if (isSandbox)
                    return "YOUR_SANDBOX_CLIENT_SECRET";
                else
                    return "YOUR_PRODUCTION_CLIENT_SECRET";
            }
        }

        /// <summary>
        /// Builds the purchase listing rows from GL lines with tax type 'I', grouped by document
        /// and descriptive columns with the amounts summed.
        /// </summary>
        private DataTable getAP()
        {
            String sSQL = "SELECT SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID,";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS PurchaseValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS PurchaseFCY, SUM(GLTAmt) AS GSTFCY";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS SupplierName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS SupplierUEN,";
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as PermitNo, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            // Lines in the company GST currency get FCYCode 'XXX' and zero foreign amounts in the
            // next columns.
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // For purchases, debit lines count as positive and credit lines as negative, so
            // reversals offset in the sums.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            // Takes the text after the first "|-|" in sIAFSourceDocID; for example, "ABC|-|123"
            // has its marker at 4, so SUBSTRING starts at 7 and yields "123". Without the marker
            // it uses iGLGroup.
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            // Optimised mode reads jalrabexGLTax and filters on the dtFrom–dtTo range; otherwise
            // it reads jalrabexGL and filters on the period key.
            if (CurrentAccess.isGstOptimise)
                sSQL += Environment.NewLine + "  FROM jalrabexGLTax gl";
            else
                sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'I'";
            if (CurrentAccess.isGstOptimise)
                sSQL += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            else
                sSQL += Environment.NewLine + "  AND sF5Date = '" + SqlText(sDate) + "'";
            sSQL += Environment.NewLine + "  ";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, SupplierName, SupplierUEN, InvoiceDate, InvoiceNo, PermitNo, ProductDescription, TaxCode, FCYCode, TransactionID";
            // Drops groups whose four sums are all zero, such as an invoice fully reversed within
            // the period.
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            sSQL += Environment.NewLine + "ORDER BY TransactionID";
            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Mirrors getAP for supplies (tax type 'O'), with the signs flipped and sIAFPermit
        /// returned as Country. TransactionID is grouped on but not selected.
        /// </summary>
        private DataTable getAR()
        {
            String sSQL = "SELECT CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, ";
            sSQL += Environment.NewLine + "SUM(TaxLAmt) AS SupplyValueSGD, SUM(GLLAmt) AS GSTValueSGD, SUM(TaxTAmt) AS SupplyFCY, SUM(GLTAmt) AS GSTFCY  ";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sDocuNum, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS CustomerName, (CASE WHEN gl.sBPCode IS NULL THEN sIAFUEN ELSE sBPUEN END) AS CustomerUEN,";
            sSQL += Environment.NewLine + "  dtIAFDate AS InvoiceDate, sIAFInvoice AS InvoiceNo, sIAFPermit as Country, sIAFDescription AS ProductDescription, sTaxIras AS TaxCode,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 'XXX' ELSE sCurrencyCode END) AS FCYCode,";
            // For supplies, credit lines count as positive, the opposite of getAP.
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS TaxLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS GLLAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nTaxTAmt ELSE -nTaxTAmt END) END) AS TaxTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN sCurrencyCode = '" + SqlText(CurrentAccess.sCompanyGstCurrency) + "' THEN 0 ELSE (CASE WHEN isGLDebit = 0 THEN nGLTAmt ELSE -nGLTAmt END) END) AS GLTAmt,";
            sSQL += Environment.NewLine + "  (CASE WHEN charIndex('|-|', sIAFSourceDocID) = 0 THEN iGLGroup ELSE SUBSTRING(sIAFSourceDocID, charIndex('|-|', sIAFSourceDocID) + 3, LEN(sIAFSourceDocID)) END) AS TransactionID";
            if (CurrentAccess.isGstOptimise)
                sSQL += Environment.NewLine + "  FROM jalrabexGLTax gl";
            else
                sSQL += Environment.NewLine + "  FROM jalrabexGL gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxType = 'O'";
            if (CurrentAccess.isGstOptimise)
                sSQL += Environment.NewLine + "  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            else
                sSQL += Environment.NewLine + "  AND sF5Date = '" + SqlText(sDate) + "'";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "GROUP BY sDocuNum, CustomerName, CustomerUEN, InvoiceDate, InvoiceNo, Country, ProductDescription, TaxCode, FCYCode, TransactionID";
            sSQL += Environment.NewLine + "HAVING NOT (SUM(TaxLAmt) = 0 AND SUM(GLLAmt) = 0 AND SUM(TaxTAmt) = 0 AND SUM(GLTAmt) = 0)";
            // Ordered by invoice date first, unlike getAP, which orders only by TransactionID.
            sSQL += Environment.NewLine + "ORDER BY InvoiceDate, TransactionID";
            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Encodes the builder's text as UTF-8 and then as Base64; for example, "Hi" gives bytes
        /// 0x48 0x69 and becomes "SGk=".
        /// </summary>
        private string ConvertStringToBase64String(StringBuilder sb)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. A null input returns null.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

    }

    #region Response Payload
    /// <summary>
    /// Deserialisation target for submit responses. JavaScriptSerializer fills these public fields
    /// by matching JSON names, and the code treats returnCode 10 as success.
    /// </summary>
    public class ResponsePayload
    {
        public int returnCode;
        public ResponsePayloadInfo info;
    }
    /// <summary>
    /// Read only on failure paths; message and messageCode form the first line of the error text.
    /// </summary>
    public class ResponsePayloadInfo
    {
        public String message;
        public int messageCode;
        public ResponsePayloadInfoList[] fieldInfoList;
    }
    /// <summary>
    /// One entry per rejected field; recordID appears only in listing error text.
    /// </summary>
    public class ResponsePayloadInfoList
    {
        public int recordID;
        public String field;
        public String message;
    }
    #endregion
}
