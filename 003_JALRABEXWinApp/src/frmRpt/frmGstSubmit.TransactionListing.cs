/*
 * Builds GST filing request bodies and submits a transaction listing to a remote service in one or
 * more parts. getJsonTransactionListing reads the AP and AR tables and writes each into a
 * delimited file with start, header, detail and end blocks. It splits the rows into files of at
 * most 10000 rows, base64-encodes each file and wraps it in JSON that carries one shared
 * submission id and a part number. submitTransactionListing posts those parts in order and records
 * every response in jalrabexGSTSubmission. When the whole listing is accepted, it also flags the
 * period in jalrabexGSTPeriod. The F5 and Test1 builders return fixed payloads, and all the
 * methods read form state such as isSandbox, sDate, dtFrom, dtTo and CurrentAccess.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Web.Script.Serialization;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit : ccForm
    {
        /// <summary>
        /// Returns an F5 return payload built only from literal values, with no form or database
        /// input. JavaScriptSerializer writes the anonymous type's properties in declared order, so
        /// the JSON keys follow the sections as written. Every amount and flag is a string,
        /// including the "true"/"false" check values.
        /// </summary>
        private string getJsonF5Return_Test6()
        {
            string jsonrequest =
                new JavaScriptSerializer().Serialize(new
                {
                    filingInfo = new { taxRefNo = "198701441Z", formType = "F5", dtPeriodStart = "2018-01-01", dtPeriodEnd = "2018-03-31" },
                    supplies = new { totStdSupply = "1083758", totZeroSupply = "1476236", totExemptSupply = "4835" },
                    purchases = new { totTaxPurchase = "3118945" },
                    taxes = new { outputTaxDue = "75863.06", inputTaxRefund = "117124.56" },
                    schemes = new { totValueScheme = "1027435", touristRefundChk = "false", touristRefundAmt = "0", badDebtChk = "false", badDebtReliefClaimAmt = "0", preRegistrationChk = "false", preRegistrationClaimAmt = "0" },
                    revenue = new { revenue = "2725614" },
                    igdScheme = new { defImpPayableAmt = "0", defTotalGoodsImp = "0" },
                    declaration = new { declarantDesgtn = "Director", contactPerson = "Sandbox Testing 6", contactNumber = "87654321", contactEmail = "test@sandbox.gov.sg" },
                    reasons = new
                    {
                        grp1BadDebtRecoveryChk = "false",
                        grp1PriorToRegChk = "false",
                        grp1OtherReasonChk = "false",
                        grp1OtherReasons = "",
                        grp2TouristRefundChk = "false",
                        grp2AppvBadDebtReliefChk = "false",
                        grp2CreditNotesChk = "false",
                        grp2OtherReasonsChk = "false",
                        grp2OtherReasons = "",
                        grp3CreditNotesChk = "false",
                        grp3OtherReasonsChk = "false",
                        grp3OtherReasons = ""
                    }
                });

            return jsonrequest;
        }
        /// <summary>
        /// Same fixed F5 payload shape as the previous builder, but with non-zero igdScheme amounts
        /// and a zero totValueScheme, so a different set of sections carries values.
        /// </summary>
        private string getJsonF5Return_Test7()
        {
            string jsonrequest =
                new JavaScriptSerializer().Serialize(new
                {
                    filingInfo = new { taxRefNo = "200209091W", formType = "F5", dtPeriodStart = "2018-03-01", dtPeriodEnd = "2018-03-31" },
                    supplies = new { totStdSupply = "1231706", totZeroSupply = "527097", totExemptSupply = "0" },
                    purchases = new { totTaxPurchase = "593540" },
                    taxes = new { outputTaxDue = "86219.59", inputTaxRefund = "41547.83" },
                    schemes = new { totValueScheme = "0", touristRefundChk = "false", touristRefundAmt = "0", badDebtChk = "false", badDebtReliefClaimAmt = "0", preRegistrationChk = "false", preRegistrationClaimAmt = "0" },
                    revenue = new { revenue = "1758803" },
                    igdScheme = new { defImpPayableAmt = "35240.5", defTotalGoodsImp = "503436" },
                    declaration = new { declarantDesgtn = "Director", contactPerson = "Sandbox Testing 7", contactNumber = "87654321", contactEmail = "test@sandbox.gov.sg" },
                    reasons = new
                    {
                        grp1BadDebtRecoveryChk = "false",
                        grp1PriorToRegChk = "false",
                        grp1OtherReasonChk = "false",
                        grp1OtherReasons = "",
                        grp2TouristRefundChk = "false",
                        grp2AppvBadDebtReliefChk = "false",
                        grp2CreditNotesChk = "false",
                        grp2OtherReasonsChk = "false",
                        grp2OtherReasons = "",
                        grp3CreditNotesChk = "false",
                        grp3OtherReasonsChk = "false",
                        grp3OtherReasons = ""
                    }
                });

            return jsonrequest;
        }
        /// <summary>
        /// Fixed F5 payload like the ones above, differing in its values and in
        /// grp1BadDebtRecoveryChk, the only reason flag set to "true".
        /// </summary>
        private string getJsonF5Return_Test8()
        {
            string jsonrequest =
                new JavaScriptSerializer().Serialize(new
                {
                    filingInfo = new { taxRefNo = "198300477M", formType = "F5", dtPeriodStart = "2017-09-29", dtPeriodEnd = "2018-01-03" },
                    supplies = new { totStdSupply = "34058", totZeroSupply = "4436634", totExemptSupply = "480975" },
                    purchases = new { totTaxPurchase = "3763235" },
                    taxes = new { outputTaxDue = "34058.91", inputTaxRefund = "25182.62" },
                    schemes = new { totValueScheme = "0", touristRefundChk = "false", touristRefundAmt = "0", badDebtChk = "false", badDebtReliefClaimAmt = "0", preRegistrationChk = "false", preRegistrationClaimAmt = "0" },
                    revenue = new { revenue = "5150690" },
                    igdScheme = new { defImpPayableAmt = "0", defTotalGoodsImp = "0" },
                    declaration = new { declarantDesgtn = "Managing Director", contactPerson = "Sandbox Testing 8", contactNumber = "87654321", contactEmail = "test@iras.gov.sg" },
                    reasons = new
                    {
                        grp1BadDebtRecoveryChk = "true",
                        grp1PriorToRegChk = "false",
                        grp1OtherReasonChk = "false",
                        grp1OtherReasons = "",
                        grp2TouristRefundChk = "false",
                        grp2AppvBadDebtReliefChk = "false",
                        grp2CreditNotesChk = "false",
                        grp2OtherReasonsChk = "false",
                        grp2OtherReasons = "",
                        grp3CreditNotesChk = "false",
                        grp3OtherReasonsChk = "false",
                        grp3OtherReasons = ""
                    }
                });

            return jsonrequest;
        }
        /// <summary>
        /// Returns a ready-made JSON string instead of serializing an anonymous object. Unlike the
        /// serialized builders, its three OtherReasons fields are JSON null rather than empty
        /// strings.
        /// </summary>
        private string getJsonF5Return_Test()
        {
            return "{\"filingInfo\":{\"taxRefNo\":\"198701441Z\",\"formType\":\"F5\",\"dtPeriodStart\":\"2018-01-01\",\"dtPeriodEnd\":\"2018-03-31\"},\"supplies\":{\"totStdSupply\":\"1083758\",\"totZeroSupply\":\"1476236\",\"totExemptSupply\":\"4835\"},\"purchases\":{\"totTaxPurchase\":\"3118945\"},\"taxes\":{\"outputTaxDue\":\"75863.06\",\"inputTaxRefund\":\"117124.56\"},\"schemes\":{\"totValueScheme\":\"1027435\",\"touristRefundChk\":\"false\",\"touristRefundAmt\":\"0\",\"badDebtChk\":\"false\",\"badDebtReliefClaimAmt\":\"0\",\"preRegistrationChk\":\"false\",\"preRegistrationClaimAmt\":\"0\"},\"revenue\":{\"revenue\":\"2725614\"},\"igdScheme\":{\"defImpPayableAmt\":\"0\",\"defTotalGoodsImp\":\"0\"},\"declaration\":{\"declarantDesgtn\":\"Director\",\"contactPerson\":\"Sandbox Testing 6\",\"contactNumber\":\"87654321\",\"contactEmail\":\"test@sandbox.com.sg\"},\"reasons\":{\"grp1BadDebtRecoveryChk\":\"false\",\"grp1PriorToRegChk\":\"false\",\"grp1OtherReasonChk\":\"false\",\"grp1OtherReasons\":null,\"grp2TouristRefundChk\":\"false\",\"grp2AppvBadDebtReliefChk\":\"false\",\"grp2CreditNotesChk\":\"false\",\"grp2OtherReasonsChk\":\"false\",\"grp2OtherReasons\":null,\"grp3CreditNotesChk\":\"false\",\"grp3OtherReasonsChk\":\"false\",\"grp3OtherReasons\":null}}";
        }
        /// <summary>
        /// Builds an F5 payload from the local period and reference values plus literal amounts,
        /// with preRegistrationChk set to "true" and a claim amount filled in. defTotalGoodsImp is
        /// an integer here, so it serializes as a bare number while the other amounts serialize as
        /// quoted strings.
        /// </summary>
        private string getJsonF5_PELLELIA()
        {
            string dtStart = "2019-02-01";
            string dtEnd = "2020-10-31";
            string taxRefNo = "200000001A";

            string jsonrequest =
                new JavaScriptSerializer().Serialize(new
                {
                    filingInfo = new { taxRefNo = taxRefNo, formType = "F5", dtPeriodStart = dtStart, dtPeriodEnd = dtEnd },
                    supplies = new { totStdSupply = "14534", totZeroSupply = "0", totExemptSupply = "0" },
                    purchases = new { totTaxPurchase = "1437767" },
                    taxes = new { outputTaxDue = "1017.43", inputTaxRefund = "100643.68" },
                    schemes = new { totValueScheme = "0", touristRefundChk = "false", touristRefundAmt = "0.00", badDebtChk = "false", badDebtReliefClaimAmt = "0.00", preRegistrationChk = "true", preRegistrationClaimAmt = "1442106.87" },
                    revenue = new { revenue = "14534" },
                    igdScheme = new { defImpPayableAmt = "0.00", defTotalGoodsImp = 0 },
                    declaration = new { declarantDesgtn = "Accounts Executive", contactPerson = "Alex Morgan", contactNumber = "60000000", contactEmail = "accounts@company.example" },
                    reasons = new
                    {
                        grp1BadDebtRecoveryChk = "false",
                        grp1PriorToRegChk = "false",
                        grp1OtherReasonChk = "false",
                        grp1OtherReasons = "",
                        grp2TouristRefundChk = "false",
                        grp2AppvBadDebtReliefChk = "false",
                        grp2CreditNotesChk = "false",
                        grp2OtherReasonsChk = "false",
                        grp2OtherReasons = "",
                        grp3CreditNotesChk = "false",
                        grp3OtherReasonsChk = "false",
                        grp3OtherReasons = ""
                    }
                });

            return jsonrequest;
        }
        /// <summary>
        /// Prepares text for embedding inside a single-quoted SQL literal by doubling every
        /// apostrophe, for example O'Neil becomes O''Neil. A null value becomes the empty string,
        /// so the concatenated queries below never contain the word null from this helper.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Posts every part from getJsonTransactionListing to the submitTransactionListing
        /// endpoint, one request per part, in list order. Each response is logged with its part
        /// index and total. Returns true only if every part came back with returnCode 10, and a
        /// rejected part does not stop the later parts from being sent.
        /// </summary>
        private bool submitTransactionListing(string sAuthorisationToken)
        {
            // Starts true and is only ever cleared. A single rejected part therefore makes the
            // method return false, and it also blocks the period flag update for the last part.
            bool resultPassed = true;

            // The endpoint depends on the isSandbox and isUnauthenticated flags that getURL
            // receives, so both must be set before this runs.
            string supplyUrl = getURL("submitTransactionListing", isSandbox, isUnauthenticated);
            // Builds every part up front, so totalParts is known before sending and each log row
            // can record "part n of total".
            List<string> jsonTransactionListing = getJsonTransactionListing();
            int totalParts = jsonTransactionListing.Count;
            int idxPart = 1;

            foreach (string sJsonTransactionListing in jsonTransactionListing)
            {
                // A new request object is needed for each part, because a request stream can be
                // opened and written only once.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(supplyUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                // The caller's access token and the client id/secret pair travel as custom headers
                // on every part.
                httpWebRequest.Headers.Add("access_token", sAuthorisationToken);
                httpWebRequest.Headers.Add("x-ibm-client-id", getClientId);
                httpWebRequest.Headers.Add("x-ibm-client-secret", getClientSecret);
                // With write buffering off, the body streams straight to the connection, which is
                // why ContentLength must be set exactly before GetRequestStream is called.
                httpWebRequest.AllowWriteStreamBuffering = false;
                // The length is the UTF-8 byte count, not the character count. It matches what the
                // StreamWriter writes, since StreamWriter encodes as UTF-8 by default. A payload
                // with multi-byte characters would otherwise be cut short or rejected.
                httpWebRequest.ContentLength = Encoding.UTF8.GetByteCount(sJsonTransactionListing);
                // Both timeouts are in milliseconds: 3000000 ms is 50 minutes, which leaves room
                // for large base64 parts.
                httpWebRequest.Timeout = 3000000;
                httpWebRequest.ReadWriteTimeout = 3000000;

                // Sandbox runs show the full outgoing JSON in a message box before sending, which
                // blocks until the user closes it.
                if (isSandbox) JALRABEXMessageBox.Show(sJsonTransactionListing, "Request Payload");

                // Disposing the writer flushes and closes the request stream, which completes the
                // body before GetResponse is called.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(sJsonTransactionListing);
                }

                // GetResponse throws a WebException for HTTP error statuses. This method does not
                // catch it, so such an error propagates to the caller, and later parts are not
                // sent.
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    string responsePayload = streamReader.ReadToEnd();
                    if (isSandbox) JALRABEXMessageBox.Show(responsePayload, "Response Payload");

                    // Only returnCode and, on failure, info.fieldInfoList are read from the
                    // deserialized response.
                    ResponsePayload postResult = (ResponsePayload)serializer.Deserialize(responsePayload, typeof(ResponsePayload));
                    // A returnCode of 10 is the only value treated as acceptance; any other code
                    // goes to the failure branch.
                    if (postResult.returnCode == 10)
                    {
                        string sqlQuery = "";
                        // Logs the accepted part with isSubmitSuccess = 1, submit type 'TL', the
                        // part index and the total, together with the exact request and response
                        // text. Every value from outside is passed through sqlText first.
                        sqlQuery = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        sqlQuery += System.Environment.NewLine + "VALUES ('" + sqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlText(sDate) + "', 'TL', " + idxPart.ToString() + ", " + totalParts.ToString() + ", 1, '" + sqlText(sJsonTransactionListing) + "', '" + sqlText(responsePayload) + "')";
                        JALRABEXUtility.executeSqlQuery(sqlQuery);
                        // This runs only when the last part is accepted and no earlier part was
                        // rejected, so the period is flagged once the whole listing is accepted.
                        if (idxPart == totalParts && resultPassed)
                            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + sqlText(sDate) + "'");
                    }
                    else
                    {
                        // The failure log row matches the success row except that isSubmitSuccess
                        // is 0.
                        string sqlQuery = "";
                        sqlQuery = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                        sqlQuery += System.Environment.NewLine + "VALUES ('" + sqlText(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlText(sDate) + "', 'TL', " + idxPart.ToString() + ", " + totalParts.ToString() + ", 0, '" + sqlText(sJsonTransactionListing) + "', '" + sqlText(responsePayload) + "')";
                        JALRABEXUtility.executeSqlQuery(sqlQuery);

                        string msgError = "";
                        // Collects one "field : message" line per entry in the response's
                        // fieldInfoList so the user can see which fields were rejected.
                        foreach (ResponsePayloadInfoList data in postResult.info.fieldInfoList)
                            msgError += System.Environment.NewLine + data.field + " : " + data.message;

                        // Restores the normal cursor before the blocking message box.
                        Cursor = Cursors.Default;
                        // Clearing the flag here makes the final return false and stops the period
                        // from being flagged when the last part arrives, even if that last part is
                        // accepted.
                        resultPassed = false;
                        JALRABEXMessageBox.Show("Transaction List (" + idxPart.ToString() + " of " + totalParts.ToString() + ") Submission Failed." + System.Environment.NewLine + msgError, "GST Submission");
                    }
                }

                // Keeps the part counter in step with the list position, and it runs for accepted
                // and rejected parts alike.
                idxPart++;
            }
            return resultPassed;
        }
        /// <summary>
        /// Turns the AP and AR rows for dtFrom to dtTo into base64-encoded listing files, then
        /// wraps each file in its own JSON request. With 10000 rows or fewer in total, a single
        /// file holds the AP section followed by the AR section. Otherwise each table is cut into
        /// chunks of up to 10000 rows, and each chunk becomes a separate file.
        /// </summary>
        private List<string> getJsonTransactionListing()
        {
            // Dates are formatted as yyyy-MM-dd both for the JSON filing info and for the
            // submission date taken from the local clock.
            string dtStart = dtFrom.ToString("yyyy-MM-dd");
            string dtEnd = dtTo.ToString("yyyy-MM-dd");
            string dtSubmit = DateTime.Now.ToString("yyyy-MM-dd");
            // This is the row limit per file. It is checked against the combined AP and AR count,
            // and then against each table alone.
            int maxRecordPerPart = 10000;
            int onRecord = 0;

            string dataLine = "";
            string InvoiceNo_Last = "";
            decimal TotalValue = 0;
            decimal TotalTax = 0;

            var finalList = new List<string>();


            // getAR and getAP are each called once, and every part is built from these two tables.
            DataTable dtAR = getAR();
            DataTable dtAP = getAP();
            int totalRecord = dtAR.Rows.Count + dtAP.Rows.Count;
            // Example: 6000 AP rows plus 3000 AR rows gives 9000, so one part is built. 6000 AP
            // rows plus 5000 AR rows gives 11000, so two parts are built: one AP-only and one
            // AR-only.
            if (totalRecord <= maxRecordPerPart)
            {
                StringBuilder csvData = new StringBuilder();

                //Generate AP list first in same IAF file
                InvoiceNo_Last = "";
                TotalValue = 0;
                TotalTax = 0;
                onRecord = 0;
                // The boolean picks the section. True is used with the AP rows and
                // PurchaseValueSGD, and false with the AR rows and SupplyValueSGD.
                csvData.AppendLine(OCACIAF.getDataStart(true));
                csvData.AppendLine(OCACIAF.getDataHeader(true));
                foreach (DataRow row in dtAP.Rows)
                {
                    // Each row's line number inside its invoice is tracked in onRecord.
                    string currInvoiceNo = Convert.ToString(row["InvoiceNo"]);

                    // An InvoiceNo of the form number|-|n sets both the invoice number and the
                    // line number explicitly. Contains guarantees that Split returns at least two
                    // pieces, and the second piece is read as an integer.
                    if (currInvoiceNo.Contains("|-|"))
                    {
                        string[] arrInvoiceAttachment = currInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        InvoiceNo_Last = arrInvoiceAttachment[0];
                        onRecord = JALRABEXConvert.ToInt32(arrInvoiceAttachment[1]);
                    }
                    else
                    {
                        // Consecutive rows with the same plain InvoiceNo are numbered 1, 2, 3 and
                        // so on. A new invoice restarts at 1. Example: A, A, B gives 1, 2, 1.
                        // After an explicit X|-|3, a following plain X continues at 4 because
                        // InvoiceNo_Last is already X.
                        if (InvoiceNo_Last != currInvoiceNo)
                        {
                            InvoiceNo_Last = Convert.ToString(row["InvoiceNo"]);
                            onRecord = 1;
                        }
                        else onRecord += 1;
                    }

                    // getDataLine receives the invoice number without any |-| suffix, together
                    // with the computed line number.
                    dataLine = OCACIAF.getDataLine(true, row, InvoiceNo_Last, onRecord);
                    csvData.AppendLine(dataLine);

                    // The running totals cover every row in this section and feed the trailer
                    // written by getDataEnd.
                    TotalValue += JALRABEXConvert.ToDecimal(row["PurchaseValueSGD"]);
                    TotalTax += JALRABEXConvert.ToDecimal(row["GSTValueSGD"]);
                }
                // The trailer carries this section's summed value, summed tax and row count.
                csvData.AppendLine(OCACIAF.getDataEnd(true, TotalValue, TotalTax, dtAP.Rows.Count));
                // A blank line separates the AP section from the AR section inside the same file.
                csvData.AppendLine("");

                //Generate AR list second in same IAF file
                InvoiceNo_Last = "";
                TotalValue = 0;
                TotalTax = 0;
                onRecord = 0;
                csvData.AppendLine(OCACIAF.getDataStart(false));
                csvData.AppendLine(OCACIAF.getDataHeader(false));
                foreach (DataRow row in dtAR.Rows)
                {
                    string currInvoiceNo = Convert.ToString(row["InvoiceNo"]);

                    if (currInvoiceNo.Contains("|-|"))
                    {
                        string[] arrInvoiceAttachment = currInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        InvoiceNo_Last = arrInvoiceAttachment[0];
                        onRecord = JALRABEXConvert.ToInt32(arrInvoiceAttachment[1]);
                    }
                    else
                    {
                        if (InvoiceNo_Last != currInvoiceNo)
                        {
                            InvoiceNo_Last = Convert.ToString(row["InvoiceNo"]);
                            onRecord = 1;
                        }
                        else onRecord += 1;
                    }

                    dataLine = OCACIAF.getDataLine(false, row, InvoiceNo_Last, onRecord);
                    csvData.AppendLine(dataLine);

                    TotalValue += JALRABEXConvert.ToDecimal(row["SupplyValueSGD"]);
                    TotalTax += JALRABEXConvert.ToDecimal(row["GSTValueSGD"]);
                }
                csvData.AppendLine(OCACIAF.getDataEnd(false, TotalValue, TotalTax, dtAR.Rows.Count));


                // The single file becomes the only entry in finalList, so the JSON loop below
                // produces one part numbered 1 of 1.
                finalList.Add(ConvertStringToBase64String(csvData));
            }
            else
            {
                //Create data table for each IAF file containing maximum record allowed (maxRecordPerPart)
                //Generate AP and AR file separately for each IAF file.

                List<DataTable> arrAR = new List<DataTable>();
                List<DataTable> arrAP = new List<DataTable>();

                // Tables above the limit are copied into fresh tables of at most maxRecordPerPart
                // rows. A table at or below the limit is used as it is. An empty table adds no
                // part at all.
                if (dtAP.Rows.Count > maxRecordPerPart)
                {
                    // Example: 25000 rows gives chunk starts 0, 10000 and 20000, which produce
                    // tables of 10000, 10000 and 5000 rows. The inner break stops the last chunk
                    // at the end of the table.
                    for (int i = 0; i < dtAP.Rows.Count; i += maxRecordPerPart)
                    {
                        // Clone copies only the column schema, so ImportRow is needed to bring the
                        // rows over with their values.
                        DataTable dtNew = dtAP.Clone();
                        for (int j = 0; j < maxRecordPerPart; j++)
                        {
                            int currIdx = i + j;
                            if (currIdx >= dtAP.Rows.Count) break;
                            dtNew.ImportRow(dtAP.Rows[currIdx]);
                        }
                        arrAP.Add(dtNew);
                    }
                }
                else if (dtAP.Rows.Count > 0) arrAP.Add(dtAP);
                foreach (DataTable dtNew in arrAP)
                {
                    StringBuilder csvData = new StringBuilder();

                    InvoiceNo_Last = "";
                    TotalValue = 0;
                    TotalTax = 0;
                    onRecord = 0;
                    csvData.AppendLine(OCACIAF.getDataStart(true));
                    csvData.AppendLine(OCACIAF.getDataHeader(true));
                    foreach (DataRow row in dtNew.Rows)
                    {
                        string currInvoiceNo = Convert.ToString(row["InvoiceNo"]);

                        if (currInvoiceNo.Contains("|-|"))
                        {
                            string[] arrInvoiceAttachment = currInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                            InvoiceNo_Last = arrInvoiceAttachment[0];
                            onRecord = JALRABEXConvert.ToInt32(arrInvoiceAttachment[1]);
                        }
                        else
                        {
                            if (InvoiceNo_Last != currInvoiceNo)
                            {
                                InvoiceNo_Last = Convert.ToString(row["InvoiceNo"]);
                                onRecord = 1;
                            }
                            else onRecord += 1;
                        }

                        dataLine = OCACIAF.getDataLine(true, row, InvoiceNo_Last, onRecord);
                        csvData.AppendLine(dataLine);

                        TotalValue += JALRABEXConvert.ToDecimal(row["PurchaseValueSGD"]);
                        TotalTax += JALRABEXConvert.ToDecimal(row["GSTValueSGD"]);
                    }
                    csvData.AppendLine(OCACIAF.getDataEnd(true, TotalValue, TotalTax, dtNew.Rows.Count));

                    csvData.AppendLine("");

                    // Every AP-only file still ends with an AR start, header and a zero trailer (0
                    // value, 0 tax, 0 rows), so each file keeps both sections.
                    csvData.AppendLine(OCACIAF.getDataStart(false));
                    csvData.AppendLine(OCACIAF.getDataHeader(false));
                    csvData.AppendLine(OCACIAF.getDataEnd(false, 0, 0, 0));

                    finalList.Add(ConvertStringToBase64String(csvData));
                }


                // arrAP is not used after this point.
                arrAP.Clear();
                // AR rows are chunked the same way as AP rows.
                if (dtAR.Rows.Count > maxRecordPerPart)
                {
                    for (int i = 0; i < dtAR.Rows.Count; i += maxRecordPerPart)
                    {
                        DataTable dtNew = dtAR.Clone();
                        for (int j = 0; j < maxRecordPerPart; j++)
                        {
                            int currIdx = i + j;
                            if (currIdx >= dtAR.Rows.Count) break;
                            dtNew.ImportRow(dtAR.Rows[currIdx]);
                        }
                        arrAR.Add(dtNew);
                    }
                }
                else if (dtAR.Rows.Count > 0) arrAR.Add(dtAR);
                // AR parts are added to finalList after all AP parts, so every AP part gets a
                // lower part number than any AR part.
                foreach (DataTable dtNew in arrAR)
                {
                    StringBuilder csvData = new StringBuilder();
                    // Each AR-only file opens with an empty AP section and its zero trailer before
                    // the real AR section, the mirror image of the AP-only files.
                    csvData.AppendLine(OCACIAF.getDataStart(true));
                    csvData.AppendLine(OCACIAF.getDataHeader(true));
                    csvData.AppendLine(OCACIAF.getDataEnd(true, 0, 0, 0));
                    InvoiceNo_Last = "";
                    TotalValue = 0;
                    TotalTax = 0;
                    onRecord = 0;
                    csvData.AppendLine(OCACIAF.getDataStart(false));
                    csvData.AppendLine(OCACIAF.getDataHeader(false));
                    foreach (DataRow row in dtNew.Rows)
                    {
                        string currInvoiceNo = Convert.ToString(row["InvoiceNo"]);

                        if (currInvoiceNo.Contains("|-|"))
                        {
                            string[] arrInvoiceAttachment = currInvoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                            InvoiceNo_Last = arrInvoiceAttachment[0];
                            onRecord = JALRABEXConvert.ToInt32(arrInvoiceAttachment[1]);
                        }
                        else
                        {
                            if (InvoiceNo_Last != currInvoiceNo)
                            {
                                InvoiceNo_Last = Convert.ToString(row["InvoiceNo"]);
                                onRecord = 1;
                            }
                            else onRecord += 1;
                        }

                        dataLine = OCACIAF.getDataLine(false, row, InvoiceNo_Last, onRecord);
                        csvData.AppendLine(dataLine);

                        TotalValue += JALRABEXConvert.ToDecimal(row["SupplyValueSGD"]);
                        TotalTax += JALRABEXConvert.ToDecimal(row["GSTValueSGD"]);
                    }
                    // This trailer covers only the rows in this chunk.
                    csvData.AppendLine(OCACIAF.getDataEnd(false, TotalValue, TotalTax, dtNew.Rows.Count));

                    // Each part's content is the base64 form of one whole file text.
                    finalList.Add(ConvertStringToBase64String(csvData));
                }

            }



            // The part numbers run from 1 to the list count, and every part reports the same
            // total.
            int total_part = finalList.Count;
            int part = 1;

            // One GUID is generated per call and placed in every part. This lets the receiver
            // group all parts of one submission, and a new call always starts a new submission id.
            Guid newGuid = Guid.NewGuid();
            string submission_id = newGuid.ToString();

            var finalJsonList = new List<string>();

            string taxRefNo = CurrentAccess.sCompanyRegNum;
            string gstRegNo = CurrentAccess.sCompanyGstNum;
            // In sandbox mode both identifiers are replaced by a single fixed value, while the
            // data and dates still come from the company's own records.
            if (isSandbox)
            {
                taxRefNo = "198300477M";
                gstRegNo = "198300477M";
            }
            foreach (string csvDataB64String in finalList)
            {
                // Every part repeats the same filingInfo, and only part and content change from
                // one part to the next. The numbers are sent as strings.
                string jsonrequest =
                    new JavaScriptSerializer().Serialize(new
                    {
                        filingInfo = new { taxRefNo = taxRefNo, gstRegNo = gstRegNo, dtPeriodStart = dtStart, dtPeriodEnd = dtEnd },
                        submissionFile = new { id = submission_id, part = part.ToString(), totalPart = total_part.ToString(), content = csvDataB64String, dtSubmission = dtSubmit, softwareName = "IAFv2.0.0" }
                    });
                finalJsonList.Add(jsonrequest);
                part += 1;
            }

            // The list order is the order in which submitTransactionListing sends the parts.
            return finalJsonList;
        }
        /// <summary>
        /// Builds a one-part listing from literal rows instead of the database, using the same
        /// envelope as getJsonTransactionListing but with fixed identifiers and dates.
        /// </summary>
        private List<string> getJsonTransactionListing_Test1()
        {
            var finalList = new List<string>();

            StringBuilder csvData = new StringBuilder();
            csvData.AppendLine(OCACIAF.getDataStart(true));
            csvData.AppendLine(OCACIAF.getDataHeader(true));
            // These detail lines are pipe-delimited and end with a trailing pipe. They are written
            // directly instead of through getDataLine.
            csvData.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-28|1142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            csvData.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-12|A1245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            // The trailer figures match the two AP lines: 30500.00 + 5000.00 = 35500 in value,
            // 0.00 + 350.00 = 350 in tax, over 2 rows.
            csvData.AppendLine(OCACIAF.getDataEnd(true, 35500, 350, 2));
            csvData.AppendLine("");
            csvData.AppendLine(OCACIAF.getDataStart(false));
            csvData.AppendLine(OCACIAF.getDataHeader(false));
            csvData.AppendLine("TEST_COLUMBIA POINTE||2017-09-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            csvData.AppendLine("TEST_COLUMBIA POINTE||2017-09-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // The trailer figures match the two AR lines: 15000.00 + 5000.00 = 20000 in value,
            // 1050.00 + 350.00 = 1400 in tax, over 2 rows.
            csvData.AppendLine(OCACIAF.getDataEnd(false, 20000, 1400, 2));
            finalList.Add(ConvertStringToBase64String(csvData));

            // With a single file, the loop below emits exactly one request, numbered part 1 of 1.
            int total_part = finalList.Count;
            int part = 1;

            Guid newGuid = Guid.NewGuid();
            string submission_id = newGuid.ToString();

            var finalJsonList = new List<string>();

            foreach (string csvDataB64String in finalList)
            {
                string jsonrequest =
                    new JavaScriptSerializer().Serialize(new
                    {
                        filingInfo = new { taxRefNo = "198300477M", gstRegNo = "198300477M", dtPeriodStart = "2017-07-01", dtPeriodEnd = "2017-09-30" },
                        submissionFile = new { id = submission_id, part = part.ToString(), totalPart = total_part.ToString(), content = csvDataB64String, dtSubmission = "2017-10-01", softwareName = "IAFv2.0.0" }
                    });
                finalJsonList.Add(jsonrequest);
                part += 1;
            }

            return finalJsonList;
        }

    }
}
