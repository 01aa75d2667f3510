/*
 * Builds a transaction listing for the period in sDate from the AP and AR tables and posts it as
 * one or more JSON requests, logging each reply it parses to jalrabexGSTSubmission.
 * submitTransactionListing calls getJsonTransactionListing, which renders chunks of up to 10000
 * rows as text through the OCACIAF helpers, passes each chunk to ConvertStringToBase64String and
 * wraps it with filing information and one generated id shared by all chunks. The chunks are
 * posted in sequence order with the token, client id and secret headers. The reply's returnCode
 * decides the success flag of each log row. The remaining methods return fixed sample payloads
 * with the same shapes.
 */
namespace JALRABEX.WinApp.frmRpt
{
    #region Using Directives

    using JALRABEX.BusinessLayer;
    using JALRABEX.Utility;
    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Net;
    using System.Web.Script.Serialization;
    using JALRABEX.BusinessLogic;
    using System.Linq;
    using Ionic.Zip;

    #endregion

    public partial class frmGstSubmit2 : ccForm
    {
        #region String Access Token

        /// <summary>
        /// Serializes an anonymous object with fixed filing, supply, purchase, tax, scheme,
        /// revenue, igdScheme, declaration and reason groups. Every value, flags and amounts alike,
        /// is emitted as a JSON string because each property is given a string literal.
        /// </summary>
        private string getJsonF5Return_Test8()
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Serialize(new
            {
                filingInfo = new { taxRefNo = "198300477M", formType = "F5", dtPeriodStart = "2017-09-29", dtPeriodEnd = "2018-01-03" },
                supplies = new { totStdSupply = "34058", totZeroSupply = "4436634", totExemptSupply = "480975" },
                purchases = new { totTaxPurchase = "3763235" },
                taxes = new { outputTaxDue = "34058.91", inputTaxRefund = "25182.62" },
                schemes = new { totValueScheme = "0", touristRefundChk = "false", touristRefundAmt = "0", badDebtChk = "false", badDebtReliefClaimAmt = "0", preRegistrationChk = "false", preRegistrationClaimAmt = "0" },
                revenue = new { revenue = "5150690" },
                igdScheme = new { defImpPayableAmt = "0", defTotalGoodsImp = "0" },
                declaration = new { declarantDesgtn = "Managing Director", contactPerson = "Sandbox Testing 8", contactNumber = "87654321", contactEmail = "test@iras.gov.sg" },
                reasons = new { grp1BadDebtRecoveryChk = "true", grp1PriorToRegChk = "false", grp1OtherReasonChk = "false", grp1OtherReasons = "", grp2TouristRefundChk = "false", grp2AppvBadDebtReliefChk = "false", grp2CreditNotesChk = "false", grp2OtherReasonsChk = "false", grp2OtherReasons = "", grp3CreditNotesChk = "false", grp3OtherReasonsChk = "false", grp3OtherReasons = "" }
            });
        }

        /// <summary>
        /// Returns a fixed JSON text with the same groups and field names as getJsonF5Return_Test8.
        /// Unlike that method, the three free-text reason fields are null rather than empty
        /// strings.
        /// </summary>
        private string getJsonF5Return_Test()
        {
            return @"{""filingInfo"":{""taxRefNo"":""198701441Z"",""formType"":""F5"",""dtPeriodStart"":""2018-01-01"",""dtPeriodEnd"":""2018-03-31""},""supplies"":{""totStdSupply"":""1083758"",""totZeroSupply"":""1476236"",""totExemptSupply"":""4835""},""purchases"":{""totTaxPurchase"":""3118945""},""taxes"":{""outputTaxDue"":""75863.06"",""inputTaxRefund"":""117124.56""},""schemes"":{""totValueScheme"":""1027435"",""touristRefundChk"":""false"",""touristRefundAmt"":""0"",""badDebtChk"":""false"",""badDebtReliefClaimAmt"":""0"",""preRegistrationChk"":""false"",""preRegistrationClaimAmt"":""0""},""revenue"":{""revenue"":""2725614""},""igdScheme"":{""defImpPayableAmt"":""0"",""defTotalGoodsImp"":""0""},""declaration"":{""declarantDesgtn"":""Director"",""contactPerson"":""Sandbox Testing 6"",""contactNumber"":""87654321"",""contactEmail"":""test@sandbox.com.sg""},""reasons"":{""grp1BadDebtRecoveryChk"":""false"",""grp1PriorToRegChk"":""false"",""grp1OtherReasonChk"":""false"",""grp1OtherReasons"":null,""grp2TouristRefundChk"":""false"",""grp2AppvBadDebtReliefChk"":""false"",""grp2CreditNotesChk"":""false"",""grp2OtherReasonsChk"":""false"",""grp2OtherReasons"":null,""grp3CreditNotesChk"":""false"",""grp3OtherReasonsChk"":""false"",""grp3OtherReasons"":null}}";
        }

        /// <summary>
        /// Posts each chunk from getJsonTransactionListing to the URL from getURL, one request per
        /// chunk in list order, and returns true only when every parsed reply carried returnCode
        /// 10. A rejected chunk does not stop the loop: the remaining chunks are still posted and
        /// logged, but the result stays false. Transport errors, non-success statuses and replies
        /// the serializer cannot parse leave the method as exceptions.
        /// </summary>
        private bool submitTransactionListing(string sAuthorisationToken)
        {
            // Starts true and can only turn false; a later accepted chunk never sets it back, so
            // one rejection makes the whole call report failure.
            bool isSubmitted = true;

            string sUrl = getURL("submitTransactionListing", isSandbox, isUnauthenticated);
            List<string> listJsonString = getJsonTransactionListing();
            // Written into every log row as iSubmitTC and compared with iSequenceNo to recognise
            // the last chunk; it is at least 1, because getJsonTransactionListing yields one chunk
            // or more on both of its paths.
            int iTotalCC = listJsonString.Count;
            // Counts from 1 in list order, the same numbering getJsonTransactionListing wrote into
            // each payload, so log rows and payloads agree on which chunk is which.
            int iSequenceNo = 1;

            foreach (string requestPayload in listJsonString)
            {
                // A new request is created for every chunk because an HttpWebRequest can be sent
                // only once.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers.Add("access_token", sAuthorisationToken);
                request.Headers.Add("x-ibm-client-id", getClientId);
                request.Headers.Add("x-ibm-client-secret", getClientSecret);
                // With write buffering off the body streams straight to the connection, so
                // ContentLength must be set before GetRequestStream and must equal the number of
                // bytes actually written.
                request.AllowWriteStreamBuffering = false;
                // The StreamWriter below encodes UTF-8 without a byte-order mark, so this UTF-8
                // byte count matches the bytes written; a character count would differ for any
                // non-ASCII text in the payload.
                request.ContentLength = Encoding.UTF8.GetByteCount(requestPayload);
                // Both timeouts are in milliseconds: 3000000 ms is 50 minutes for a single chunk
                // that may carry up to 10000 rows.
                request.Timeout = 3000000;
                request.ReadWriteTimeout = 3000000;

                // In sandbox mode the outgoing payload is shown in a modal box before sending, and
                // sending waits until the user closes it.
                if (isSandbox) JALRABEXMessageBox.Show(requestPayload, "Request Payload");

                // Disposing the writer flushes the body and closes the request stream; GetResponse
                // has to come after that, which the using block guarantees.
                using (StreamWriter sr = new StreamWriter(request.GetRequestStream()))
                {
                    sr.Write(requestPayload);
                }

                // to get response from server
                using (HttpWebResponse hwr = (HttpWebResponse)request.GetResponse())
                {
                    // This is only reached when GetResponse did not throw. A non-success HTTP
                    // status raises WebException out of this method, so later chunks are not sent
                    // and that chunk gets no row in jalrabexGSTSubmission.
                    using (StreamReader sr = new StreamReader(hwr.GetResponseStream()))
                    {
                        JavaScriptSerializer serializer = new JavaScriptSerializer();
                        string serverResponse = sr.ReadToEnd();

                        if (isSandbox) JALRABEXMessageBox.Show(serverResponse, "Response Payload");
                        // The reply is mapped onto ResponsePayload; this method reads only
                        // returnCode and, on rejection, info.fieldInfoList.
                        ResponsePayload responsePayload = (ResponsePayload)serializer.Deserialize(serverResponse, typeof(ResponsePayload));

                        // Only returnCode 10 counts as acceptance; every other code goes to the
                        // rejection branch.
                        if (responsePayload.returnCode == 10)
                        {
                            // The log row stores the chunk's sequence number as iSubmitCC, the
                            // chunk total as iSubmitTC, success flag 1 and the full request and
                            // reply text. Every text value goes through sqlEscape because the
                            // statement is assembled as a literal SQL string.
                            string sSql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                            sSql += Environment.NewLine + "VALUES ('" + sqlEscape(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlEscape(sDate) + "', 'TL', " + iSequenceNo.ToString() + ", " + iTotalCC.ToString() + ", 1, '" + sqlEscape(requestPayload) + "', '" + sqlEscape(serverResponse) + "')";
                            JALRABEXUtility.executeSqlQuery(sSql);

                            // This runs only when the last chunk is accepted and no earlier
                            // chunk was rejected, so the period is flagged once the whole listing is accepted.
                            if (iSequenceNo == iTotalCC && isSubmitted)
                                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexGSTPeriod SET isF5Submitted = 1 WHERE sCompanyCode = '" + sqlEscape(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + sqlEscape(sDate) + "'");
                        }
                        else
                        {
                            // Same log row as the success branch but with isSubmitSuccess 0; it is
                            // written before the error text is built, so it exists even if reading
                            // the error list below throws.
                            string sSql = "INSERT INTO [jalrabexGSTSubmission] (sCompanyCode, dtSubmitDate, sSubmitPeriod, sSubmitType, iSubmitCC, iSubmitTC, isSubmitSuccess, sSubmitData, sSubmitResult)";
                            sSql += Environment.NewLine + "VALUES ('" + sqlEscape(CurrentAccess.sCompanyCode) + "', GETDATE(), '" + sqlEscape(sDate) + "', 'TL', " + iSequenceNo.ToString() + ", " + iTotalCC.ToString() + ", 0, '" + sqlEscape(requestPayload) + "', '" + sqlEscape(serverResponse) + "')";
                            JALRABEXUtility.executeSqlQuery(sSql);

                            // Collects one line per field error as field : message, each preceded
                            // by a newline. If info or fieldInfoList is null, the foreach throws a
                            // NullReferenceException after the log row has been written.
                            string sResult = "";
                            foreach (ResponsePayloadInfoList arrItem in responsePayload.info.fieldInfoList)
                                sResult += Environment.NewLine + arrItem.field + " : " + arrItem.message;

                            // Restores the default cursor before the modal message box appears.
                            Cursor = Cursors.Default;
                            isSubmitted = false;

                            // Names the rejected chunk by position, for example Transaction List
                            // (2 of 3) Submission Failed, followed by the field errors.
                            JALRABEXMessageBox.Show("Transaction List (" + iSequenceNo.ToString() + " of " + iTotalCC.ToString() + ") Submission Failed." + Environment.NewLine + sResult, "GST Submission");
                        }

                    }
                }

                // Advances after both outcomes, so numbering stays aligned with the payload order
                // even after a rejection.
                iSequenceNo++;
            }

            return isSubmitted;
        }

        /// <summary>
        /// Doubles every single quote so the value fits inside a single-quoted SQL literal, e.g.
        /// it's becomes it''s; null becomes an empty string instead of throwing.
        /// </summary>
        private static string sqlEscape(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Reads the period from sDate and the rows from getAP and getAR, renders them as one or
        /// more text chunks and returns one serialized TransactionListing per chunk. When AP and AR
        /// together have at most 10000 rows, one chunk carries both sections. Otherwise each table
        /// is paged on its own, and each chunk holds data in one section and an empty other
        /// section.
        /// </summary>
        private List<string> getJsonTransactionListing()
        {
            // sDate needs a hyphen between the two dates, and the dates themselves must use dots,
            // since the split is on hyphens. Each part is trimmed and its dots become hyphens, so
            // 2018.01.01 - 2018.03.31 yields 2018-01-01 and 2018-03-31. A value without a hyphen
            // throws on arrPeriod[1].
            string[] arrPeriod = sDate.Split('-');
            string sPeriodFr = arrPeriod[0].Trim().Replace('.', '-');
            string sPeriodTo = arrPeriod[1].Trim().Replace('.', '-');
            // The submission date is the local machine date at build time, formatted yyyy-MM-dd.
            string sSubmitDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Row cap per chunk. It is checked against the combined AP and AR count for the
            // single-chunk path, and against each table separately when paging.
            int iRowLimit = 10000;
            int iRowCount = 0;
            string sSql = "";
            string sInvoiceNo = "";

            decimal decTotalInvValueSGD;
            decimal decTotalInvGSTValueSGD;

            List<string> listJsonString = new List<string>();

            DataTable dtblAR = this.getAR();
            DataTable dtblAP = this.getAP();
            int iRowC = dtblAR.Rows.Count + dtblAP.Rows.Count;

            // Example: 4000 AP rows and 5000 AR rows total 9000, so both go into one chunk; 6000
            // and 5000 total 11000, so AP becomes one chunk and AR another, even though each table
            // alone fits under the cap.
            if (iRowC <= iRowLimit)
            {
                StringBuilder sbTransactionListingRowData;
                sbTransactionListingRowData = new StringBuilder();
                // Per-section state holds the current invoice number, its running line number and
                // the two SGD totals; it is reset before each section.
                sInvoiceNo = "";
                decTotalInvValueSGD = 0;
                decTotalInvGSTValueSGD = 0;
                iRowCount = 0;

                // Row Data For Purchase

                sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(true));
                // The purchase section comes first with the AP rows and passes true to every
                // OCACIAF call; the supply section follows with false.
                sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(true));

                foreach (DataRow dtRow in dtblAP.Rows)
                {
                    // Concatenating with an empty string turns a null or DBNull value into an
                    // empty string instead of throwing.
                    string invoiceNo = dtRow["InvoiceNo"] + "";

                    if (invoiceNo.Contains("|-|"))
                    {
                        string[] arrItem = invoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        sInvoiceNo = arrItem[0];
                        iRowCount = JALRABEXConvert.ToInt32(arrItem[1]);
                    }
                    else
                    {
                        // Plain rows are numbered by runs of equal InvoiceNo values, so rows must
                        // arrive grouped by invoice: A, A, B gives A1, A2, B1, while A, B, A gives
                        // A1, B1, A1.
                        if (sInvoiceNo != invoiceNo)
                        {
                            sInvoiceNo = dtRow["InvoiceNo"] + "";
                            iRowCount = 1;
                        }
                        else
                        {
                            iRowCount = iRowCount + 1;
                        }
                    }

                    // sSql here holds one rendered text line built from the row, the resolved
                    // invoice number and the line number; it is not a query.
                    sSql = OCACIAF.getDataLine(true, dtRow, sInvoiceNo, iRowCount);
                    sbTransactionListingRowData.AppendLine(sSql);

                    // Footer totals sum PurchaseValueSGD and GSTValueSGD over all AP rows, each
                    // converted by JALRABEXConvert.ToDecimal.
                    decTotalInvValueSGD += JALRABEXConvert.ToDecimal(dtRow["PurchaseValueSGD"]);
                    decTotalInvGSTValueSGD += JALRABEXConvert.ToDecimal(dtRow["GSTValueSGD"]);
                }

                // The footer receives both totals and the AP row count, so it describes exactly
                // the lines written above.
                sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(true, decTotalInvValueSGD, decTotalInvGSTValueSGD, dtblAP.Rows.Count));

                // Row Data For Supply
                sbTransactionListingRowData.AppendLine("");
                // Resetting here keeps the first supply row from continuing the line numbering of
                // an AP invoice that happens to share the last InvoiceNo.
                sInvoiceNo = "";
                decTotalInvValueSGD = 0;
                decTotalInvGSTValueSGD = 0;
                iRowCount = 0;

                sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(false));
                sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(false));

                foreach (DataRow dtRow in dtblAR.Rows)
                {
                    string invoiceNo = dtRow["InvoiceNo"] + "";

                    if (invoiceNo.Contains("|-|"))
                    {
                        string[] arrItem = invoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                        sInvoiceNo = arrItem[0];
                        iRowCount = JALRABEXConvert.ToInt32(arrItem[1]);
                    }
                    else
                    {
                        if (sInvoiceNo != invoiceNo)
                        {

                            sInvoiceNo = dtRow["InvoiceNo"] + "";
                            iRowCount = 1;
                        }
                        else
                        {
                            iRowCount = iRowCount + 1;
                        }
                    }

                    sSql = OCACIAF.getDataLine(false, dtRow, sInvoiceNo, iRowCount);
                    sbTransactionListingRowData.AppendLine(sSql);

                    // Supply totals use SupplyValueSGD where the purchase loop used
                    // PurchaseValueSGD; GSTValueSGD is summed in both sections.
                    decTotalInvValueSGD += JALRABEXConvert.ToDecimal(dtRow["SupplyValueSGD"]);
                    decTotalInvGSTValueSGD += JALRABEXConvert.ToDecimal(dtRow["GSTValueSGD"]);
                }

                sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(false, decTotalInvValueSGD, decTotalInvGSTValueSGD, dtblAR.Rows.Count));

                // This path always produces exactly one chunk. When both tables are empty, that
                // chunk holds two sections with headers and footers carrying zero totals and a
                // zero count.
                listJsonString.Add(ConvertStringToBase64String(sbTransactionListingRowData));
            }
            else
            {
                // Holds the pages for one side at a time: first AP, then, after clearing, AR.
                List<DataTable> dtRtnTmp = new List<DataTable>();

                // An empty table adds no page, a table within the cap is used as is, and a larger
                // table is copied into pages of iRowLimit rows.
                if (dtblAP.Rows.Count == 0)
                { }
                else if (dtblAP.Rows.Count <= iRowLimit)
                    dtRtnTmp.Add(dtblAP);
                else
                {
                    // Example: 25000 AP rows give pages starting at rows 0, 10000 and 20000,
                    // holding 10000, 10000 and 5000 rows; the inner break ends the last page at
                    // the end of the table.
                    for (int i = 0; i < dtblAP.Rows.Count; i = i + iRowLimit)
                    {
                        // Clone copies only the schema, so ImportRow can add rows with the same
                        // columns into the empty page.
                        DataTable dtblTmp = dtblAP.Clone();

                        for (int j = 0; j < iRowLimit; j++)
                        {
                            int row_index = i + j;
                            if (row_index >= dtblAP.Rows.Count)
                            {
                                break;
                            }
                            dtblTmp.ImportRow(dtblAP.Rows[row_index]);
                        }

                        dtRtnTmp.Add(dtblTmp);
                    }
                }

                foreach (DataTable dtblDataTable in dtRtnTmp)
                {
                    StringBuilder sbTransactionListingRowData;
                    sbTransactionListingRowData = new StringBuilder();
                    sInvoiceNo = "";
                    decTotalInvValueSGD = 0;
                    decTotalInvGSTValueSGD = 0;
                    iRowCount = 0;

                    // Row Data For Purchase

                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(true));
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(true));

                    foreach (DataRow dtRow in dtblDataTable.Rows)
                    {
                        string invoiceNo = dtRow["InvoiceNo"] + "";

                        if (invoiceNo.Contains("|-|"))
                        {
                            string[] arrItem = invoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                            sInvoiceNo = arrItem[0];
                            iRowCount = JALRABEXConvert.ToInt32(arrItem[1]);
                        }
                        else
                        {
                            if (sInvoiceNo != invoiceNo)
                            {
                                sInvoiceNo = dtRow["InvoiceNo"] + "";
                                iRowCount = 1;
                            }
                            else
                            {
                                iRowCount = iRowCount + 1;
                            }
                        }

                        sSql = OCACIAF.getDataLine(true, dtRow, sInvoiceNo, iRowCount);
                        sbTransactionListingRowData.AppendLine(sSql);

                        decTotalInvValueSGD += JALRABEXConvert.ToDecimal(dtRow["PurchaseValueSGD"]);
                        decTotalInvGSTValueSGD += JALRABEXConvert.ToDecimal(dtRow["GSTValueSGD"]);
                    }

                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(true, decTotalInvValueSGD, decTotalInvGSTValueSGD, dtblDataTable.Rows.Count));

                    // Row Data For Supply
                    sbTransactionListingRowData.AppendLine("");

                    // Each AP page closes with an empty supply section whose footer has zero
                    // totals and a zero count, so every chunk still contains both sections.
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(false));
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(false));
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(false, 0, 0, 0));

                    listJsonString.Add(ConvertStringToBase64String(sbTransactionListingRowData));
                }

                // Clearing empties only the page list; the AP chunks already added to
                // listJsonString stay, and the AR chunks follow them, so on this path AP chunks
                // always come first in sequence.
                dtRtnTmp.Clear();

                // AR is paged by the same rule as AP.
                if (dtblAR.Rows.Count == 0)
                { }
                else if (dtblAR.Rows.Count <= iRowLimit)
                    dtRtnTmp.Add(dtblAR);
                else
                {
                    for (int i = 0; i < dtblAR.Rows.Count; i = i + iRowLimit)
                    {
                        DataTable dtblTmp = dtblAR.Clone();

                        for (int j = 0; j < iRowLimit; j++)
                        {
                            int row_index = i + j;
                            if (row_index >= dtblAR.Rows.Count)
                            {
                                break;
                            }
                            dtblTmp.ImportRow(dtblAR.Rows[row_index]);
                        }

                        dtRtnTmp.Add(dtblTmp);
                    }
                }

                foreach (DataTable dtblDataTable in dtRtnTmp)
                {
                    StringBuilder sbTransactionListingRowData;
                    sbTransactionListingRowData = new StringBuilder();

                    // Row Data For Purchase
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(true));
                    // Each AR page opens with an empty purchase section whose footer has zero
                    // totals and a zero count, the counterpart of the AP pages.
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(true));
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(true, 0, 0, 0));

                    // Row Data For Supply
                    sInvoiceNo = "";
                    // Reset for each AR page, so invoice numbering and totals cover only that
                    // page's rows.
                    decTotalInvValueSGD = 0;
                    decTotalInvGSTValueSGD = 0;
                    iRowCount = 0;

                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(false));
                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(false));

                    foreach (DataRow dtRow in dtblDataTable.Rows)
                    {
                        string invoiceNo = dtRow["InvoiceNo"] + "";

                        if (invoiceNo.Contains("|-|"))
                        {
                            string[] arrItem = invoiceNo.Split(new string[] { "|-|" }, StringSplitOptions.None);
                            sInvoiceNo = arrItem[0];
                            iRowCount = JALRABEXConvert.ToInt32(arrItem[1]);
                        }
                        else
                        {
                            if (sInvoiceNo != invoiceNo)
                            {

                                sInvoiceNo = dtRow["InvoiceNo"] + "";
                                iRowCount = 1;
                            }
                            else
                            {
                                iRowCount = iRowCount + 1;
                            }
                        }

                        sSql = OCACIAF.getDataLine(false, dtRow, sInvoiceNo, iRowCount);
                        sbTransactionListingRowData.AppendLine(sSql);

                        decTotalInvValueSGD += JALRABEXConvert.ToDecimal(dtRow["SupplyValueSGD"]);
                        decTotalInvGSTValueSGD += JALRABEXConvert.ToDecimal(dtRow["GSTValueSGD"]);
                    }

                    sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(false, decTotalInvValueSGD, decTotalInvGSTValueSGD, dtblDataTable.Rows.Count));
                    sbTransactionListingRowData.AppendLine("");

                    listJsonString.Add(ConvertStringToBase64String(sbTransactionListingRowData));
                }
            }

            // Parameter For JSON
            int iTotalCC = listJsonString.Count;
            // Every chunk's JSON carries its 1-based sequence number and the chunk count as
            // strings, e.g. 2 and 3 for the second of three chunks.
            int iSequenceNo = 1;
            // One id is generated per call and shared by all chunks of that call, so building the
            // listing again produces a new id.
            Guid objGuid = System.Guid.NewGuid();
            string sClientGenId = objGuid.ToString();
            List<string> listJson = new List<string>();

            string sCompanyRegNum = CurrentAccess.sCompanyRegNum;
            string sCompanyGstNum = CurrentAccess.sCompanyGstNum;

            // In sandbox mode fixed registration and GST numbers replace the company's own values
            // from CurrentAccess.
            if (isSandbox)
            {
                sCompanyRegNum = "198300477M";
                sCompanyGstNum = "198300477M";
            }

            foreach (string sString in listJsonString)
            {
                // Each chunk is wrapped with the registration number, GST number, period start and
                // end, the shared id, sequence number, chunk total, chunk payload, submission date
                // and a fixed format string, then serialized on its own.
                string jsonString = new JavaScriptSerializer().Serialize(
                    new TransactionListing(
                        new TransactionListingFilingInformation(sCompanyRegNum, sCompanyGstNum, sPeriodFr, sPeriodTo),
                        new TransactionListingSubmissionDetail(sClientGenId, iSequenceNo.ToString(), iTotalCC.ToString(), sString, sSubmitDate, "IAFv2.0.0")));
                listJson.Add(jsonString);
                iSequenceNo++;
            }

            return listJson;
        }

        /// <summary>
        /// Builds one fixed sample chunk with two purchase lines and two supply lines. It is
        /// wrapped the same way as in getJsonTransactionListing, but with fixed numbers, a fixed
        /// filing period and a fixed submission date.
        /// </summary>
        private List<string> getJsonTransactionListing_Test1()
        {

            List<string> listJsonString = new List<string>();
            StringBuilder sbTransactionListingRowData;

            sbTransactionListingRowData = new StringBuilder();
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(true));
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(true));
            sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-28|1142|A201701|1|Consultancy services|30500.00|0.00|OP|USD|25000.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE|200506924N|2017-09-12|A1245|1|1|PSS4 game sets|5000.00|350.00|TX|AUD|100.00|0.00|");
            // Footer figures are given by hand: 35500 is 30500.00 plus 5000.00, 350 is the sum of
            // the GST column and 2 is the line count.
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(true, 35500m, 350m, 2));
            sbTransactionListingRowData.AppendLine("");
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(false));
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(false));
            sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE||2017-09-14|1002C|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE||2017-09-28|1110F|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            // Supply footer: 20000 is 15000.00 plus 5000.00, 1400 is 1050.00 plus 350.00, and 2 is
            // the line count.
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(false, 20000m, 1400m, 2));
            listJsonString.Add(ConvertStringToBase64String(sbTransactionListingRowData));

            // Only one chunk is added above, so the loop emits exactly one JSON with sequence 1 of
            // 1.
            int iTotalCC = listJsonString.Count;
            int iSequenceNo = 1;
            Guid objGuid = System.Guid.NewGuid();
            string sClientGenId = objGuid.ToString();

            List<string> listJson = new List<string>();

            foreach (string sString in listJsonString)
            {
                string jsonString = new JavaScriptSerializer().Serialize(
                    new TransactionListing(
                        new TransactionListingFilingInformation("198300477M", "198300477M", "2017-07-01", "2017-09-30"),
                        new TransactionListingSubmissionDetail(sClientGenId, iSequenceNo.ToString(), iTotalCC.ToString(), sString, "2017-10-01", "IAFv2.0.0")));
                listJson.Add(jsonString);
                iSequenceNo++;
            }

            return listJson;
        }

        /// <summary>
        /// Builds one fixed sample chunk whose purchase lines include empty, blank, asterisk and
        /// otherwise irregular field values, followed by 42 generated supply lines. It is wrapped
        /// with a fixed period, submission date and a format string that differs from the one the
        /// other builders use.
        /// </summary>
        private List<string> getJsonTransactionListing_Test2()
        {
            List<string> listJsonString = new List<string>();
            StringBuilder sbTransactionListingRowData;

            sbTransactionListingRowData = new StringBuilder();

            sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(true));
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(true));
            sbTransactionListingRowData.AppendLine(" |198300477M|2017-10-28|1142||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES ||28!10-2017|1143||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1144||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|**||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M| | ||1|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1150||||30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1169||1|Consultancy services|0.0||SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1174||1|Consultancy services|30000.00|*|ZR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1188||1|Consultancy services|30000.00|2100.00|TX-RE|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1200||1|Consultancy services|30000.00|2100.00|*|XXX|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1222||1|Consultancy services|30000.00|2100.00|SR|XXX|1500.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1310||1|Consultancy services|30000.00|2100.00|TX|KRW|1500.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1410||1|Consultancy services|30000.00|2100.00|TX|KRW|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1444||1|Consultancy services|30000.00|2100.00|SR|USD|2000.00|200.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1500||1|Consultancy services|30000.00|2100.00|SR|USD|2000.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1556||1|Consultancy services|30000.00|2100.00|SR|*|2000.00| |");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1578||1|Consultancy services|30000.00|*.00|SR|SGD|0.00|**|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-10-28|1600||1|Consultancy services|*.00|0.0|SR|SGD|0.00|0.0|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477M|2017-11-28|1700||a|Consultancy services|30000.00|2100.00|SR|SGD|0.00|0.00|");
            sbTransactionListingRowData.AppendLine("TEST_NE OHIO LEGAL SERVICES |198300477*|2018-10-28|**|*|*|Consultancy services|0.00|2100.00|SR|SGD|0.00|0.*0|");
            // The purchase footer gets fixed totals and a count of 20, the number of lines
            // appended above.
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(true, 600000m, 39900m, 20));
            sbTransactionListingRowData.AppendLine("");
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataStart(false));
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataHeader(false));

            // Odd iLine values add a 15000.00/1050.00 line and even values a 5000.00/350.00 line.
            // The invoice number is iLine padded to five digits, e.g. 00001 and 00002, so each
            // generated line is its own invoice with line number 1.
            for (int iLine = 1; iLine <= 42; iLine++)
            {
                if (iLine % 2 == 1)
                    sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE||2017-10-14|" + iLine.ToString("00000") + "|1|Hitichi Television sets|15000.00|1050.00|SR||XXX|0.00|0.00|");
                else
                    sbTransactionListingRowData.AppendLine("TEST_COLUMBIA POINTE||2017-10-28|" + iLine.ToString("00000") + "|1|SOFA|5000.00|350.00|SR||XXX|0.00|0.00|");
            }

            // The count of 42 matches the number of lines the loop wrote; the two totals are fixed
            // literals.
            sbTransactionListingRowData.AppendLine(OCACIAF.getDataEnd(false, 20000m, 1400m, 42));
            listJsonString.Add(ConvertStringToBase64String(sbTransactionListingRowData));

            int iTotalCC = listJsonString.Count;
            int iSequenceNo = 1;
            Guid objGuid = System.Guid.NewGuid();
            string sClientGenId = objGuid.ToString();

            List<string> listJson = new List<string>();

            foreach (string sString in listJsonString)
            {
                string jsonString = new JavaScriptSerializer().Serialize(
                    new TransactionListing(
                        new TransactionListingFilingInformation("198300477M", "198300477M", "2017-10-01", "2017-10-31"),
                        new TransactionListingSubmissionDetail(sClientGenId, iSequenceNo.ToString(), iTotalCC.ToString(), sString, "2017-11-01", "IAFv2.0.1")));
                listJson.Add(jsonString);
                iSequenceNo++;
            }

            return listJson;
        }
        #endregion
    }
}
