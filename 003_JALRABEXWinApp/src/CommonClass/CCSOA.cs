/*
 * Produces statement-of-account data for BPs by assembling T-SQL text over jalrabexGLSummary,
 * running it through JALRABEXUtility and reshaping each result row into report DataTables or
 * DataSets. getStatementDT and getStatementDS reject an empty chart list and turn the date range
 * and the reverse flag into SQL literals. They then stitch CTE and subquery fragments from the
 * getStatementQuery and ageing builders and hand the rows to a getSOADetail walker. The walkers
 * keep running state between rows: current BP, currency, job, running balance and an open header
 * row. That state depends on the ORDER BY of the query that fed them. Ageing comes either as
 * Cat0..Cat5 columns when no ageing type is given, or as Age0..AgeN columns from a
 * 'type|interval|range' string that getStatementAgeingType reads from a layout's metadata; a
 * second set of overloads further down builds comparable reports with other query shapes and
 * per-BP info lookups.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Xml;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Data.Sql;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Windows.Forms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Builds statement-of-account queries against jalrabexGLSummary and turns the results into
    /// report rows. It is a static class that keeps no state between calls. The company always
    /// comes from CurrentAccess.sCompanyCode.
    /// </summary>
    public static class CCSOA
    {
        #region Module 2.0

        /// <summary>
        /// Returns one string-formatted row per open document for an on-screen statement, with no
        /// ageing. It wraps getStatementQuery01a as the glao CTE and selects through
        /// getStatementQuery01b with job grouping off and no '_02_' collapse. Each amount is then
        /// formatted with the decimal format of its row's currency. sChart must already be a quoted
        /// SQL list such as getChartCode returns; sBP and sPersonInCharge accept "" or "'All'" to
        /// mean no filter.
        /// </summary>
        public static DataTable getStatementDT(DateTime dtFrom, DateTime dtTo, string sChart, bool bReverse, bool bZero, string sBP, string sPersonInCharge, int iAddrType)
        {
            // An empty chart list would leave the generated 'sChartCode IN ()' as invalid T-SQL,
            // so it is rejected first; iAddrType 1 and 2 pick the debtor and creditor wording, and
            // any other value the combined one.
            if (sChart == "")
            {
                if (iAddrType == 1) throw new Exception("Unable to generate records. No Trade Debtor Account");
                if (iAddrType == 2) throw new Exception("Unable to generate records. No Trade Creditor Account");
                throw new Exception("Unable to generate records. No Trade Debtor and Trade Creditor Account");
            }

            // sFrom only matters for the bZero test here, while sTo is the inclusive upper limit
            // of every date comparison; both are spliced into the SQL as quoted literals.
            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            // sDebit decides which ledger side counts as positive in every 'CASE WHEN isGLDebit =
            // sDebit THEN nGLTAmt ELSE -nGLTAmt' expression: a debit line of 100 yields +100
            // normally and -100 when bReverse is set.
            string sDebit = (bReverse ? "0" : "1");

            // The CTE has to be named glao because getStatementQuery01b selects FROM glao a.
            string sQuery = "WITH glao as (";
            sQuery += Environment.NewLine;
            sQuery += Environment.NewLine + getStatementQuery01a(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, false, "");
            sQuery += Environment.NewLine;
            sQuery += Environment.NewLine + ")";
            // doc carries the filtered document rows; this outer select only adds the BP name.
            sQuery += Environment.NewLine + " SELECT doc.*,bp.sBPName FROM ( ";
            sQuery += Environment.NewLine + getStatementQuery01b(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, false, "");
            sQuery += Environment.NewLine + " ) doc ";
            // OUTER APPLY keeps a document even when its BP has no jalrabexBP row, leaving sBPName
            // null for it.
            sQuery += Environment.NewLine + " OUTER APPLY ( SELECT sbpname FROM jalrabexBP where sBPCode=doc.sBPCode) bp ";
            // The loop below relies on this order: rows of one BP and currency arrive together, so
            // the format lookup repeats only when the currency differs from the previous row.
            sQuery += Environment.NewLine + "ORDER BY bp.sBPName, doc.sBPCode, doc.sCurrencyCode, dtGLDate, sDocuNum";

            DataTable dt = JALRABEXUtility.getDataTable(sQuery);
            // The columns are plain names with no '|Type' suffix, and every amount below is
            // written as already formatted text.
            DataTable dtResult = JALRABEXUtility.createDataTable("DocuType", "DocuRef", "Date", "BP", "Document", "Currency", "Invoice", "Paid", "Outstand");
            decimal nInvoice,nPaid,nOutstand;
            string sCurrency = "";
            string sFormat = "";
            foreach (DataRow dr in dt.Rows)
            {
                // sCurrency starts as "", so the first row always triggers a lookup; afterwards
                // getDecimalFormat runs again only when the currency differs from the row before,
                // which with this ordering can happen several times for a currency that appears
                // under several BPs.
                if(sCurrency != Convert.ToString(dr["sCurrencyCode"]))
                {
                    sCurrency = Convert.ToString(dr["sCurrencyCode"]);
                    sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                }
                // JALRABEXConvert.ToDecimal reads the three summed amounts of the document;
                // nOutstandAmt is their sum as computed in getStatementQuery01b.
                nInvoice = JALRABEXConvert.ToDecimal(dr["nInvoiceAmt"]);
                nPaid = JALRABEXConvert.ToDecimal(dr["nPaidAmt"]);
                nOutstand = JALRABEXConvert.ToDecimal(dr["nOutstandAmt"]);

                DataRow drNew = dtResult.Rows.Add();
                drNew["Date"] = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
                drNew["BP"] = dr["sBPName"];
                // Document label rules: no reference shows the document number; a reference on
                // types OI, SI, OS, SD or SC shows the reference alone; any other type shows both,
                // so number RV9 with reference CHQ5 becomes 'RV9 (CHQ5)'.
                if (Convert.ToString(dr["sDocuRef"]) == "") drNew["Document"] = dr["sDocuNum"];
                else
                {
                    string sDocuType = Convert.ToString(dr["sDocuType"]);
                    if (sDocuType == "OI" || sDocuType == "SI" || sDocuType == "OS" || sDocuType == "SD" || sDocuType == "SC")
                        drNew["Document"] = Convert.ToString(dr["sDocuRef"]);
                    else drNew["Document"] = Convert.ToString(dr["sDocuNum"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
                }
                drNew["Currency"] = dr["sCurrencyCode"];
                drNew["DocuType"] = dr["sDocuType"];
                // DocuRef receives the document number rather than sDocuRef; the reference text
                // only appears inside Document.
                drNew["DocuRef"] = dr["sDocuNum"];
                drNew["Invoice"] = nInvoice.ToString(sFormat);
                // Payments are summed with the opposite sign to invoices, so negating gives a
                // positive paid figure: an invoice of +500 and a payment of -200 show Invoice 500,
                // Paid 200 and Outstand 300.
                drNew["Paid"] = (-nPaid).ToString(sFormat);
                drNew["Outstand"] = nOutstand.ToString(sFormat);
            }

            return dtResult;
        }		
		
        /// <summary>
        /// Builds the chart-code list that the statement methods splice into 'sChartCode IN (...)'.
        /// iAddrType 1 takes charts of category '12', 2 takes '22' and any other value takes both.
        /// The codes come from the in-memory chart buffer, not from a query. The result is "" when
        /// no chart matches, which getStatementDT and getStatementDS turn into an exception.
        /// </summary>
        public static string getChartCode(int iAddrType)
        {
            string sAccExp = "('12', '22')";
            if (iAddrType == 1) sAccExp = "('12')";
            else if (iAddrType == 2) sAccExp = "('22')";
            string sChart = "";
            // DataTable.Select filters the buffered chart rows with the same IN syntax, for
            // example "sCategoryCode IN ('12')".
            DataRow[] cDR = CurrentAccess.buffer.bfChart.Data.Select("sCategoryCode IN " + sAccExp);
            foreach (DataRow dr in cDR)
            {
                // Only the first code goes in without a leading comma, so two codes A1 and A2 give
                // "'A1', 'A2'".
                if (sChart == "") sChart = "'" + dr["sChartCode"] + "'";
                else sChart = sChart + ", '" + dr["sChartCode"] + "'";
            }
            return sChart;
        }

        /// <summary>
        /// Normalises a BP filter into a T-SQL list of quoted literals. Input may hold quoted
        /// items, unquoted items or a mix, separated by commas. Inside quotes a doubled quote
        /// stands for one quote; outside quotes whitespace is dropped. Each item is re-quoted with
        /// its quotes doubled, so "'A01', 'B''02'" comes back unchanged and "A01 , B02" becomes
        /// "'A01', 'B02'".
        /// </summary>
        private static string toSqlList(string sList)
        {
            List<string> lItems = new List<string>();
            // sb stays null between items, and null means no item has started, so a bare or
            // trailing comma adds nothing.
            System.Text.StringBuilder sb = null;
            // bQuoted is true from an opening quote until the quote that closes it.
            bool bQuoted = false;
            for (int i = 0; i < sList.Length; i++)
            {
                char c = sList[i];
                if (bQuoted)
                {
                    // A quote followed by another quote inside a quoted part is kept as one
                    // literal quote, and the i++ consumes both characters; a lone quote ends the
                    // quoted part.
                    if (c != '\'') sb.Append(c);
                    else if (i + 1 < sList.Length && sList[i + 1] == '\'') { sb.Append(c); i++; }
                    else bQuoted = false;
                }
                else if (c == '\'')
                {
                    // Creating the builder on the opening quote lets an empty quoted item '' still
                    // yield an empty entry, whereas unquoted text only starts an item once a
                    // non-space character appears.
                    if (sb == null) sb = new System.Text.StringBuilder();
                    bQuoted = true;
                }
                else if (c == ',')
                {
                    // A comma outside quotes ends the current item; commas inside quotes are kept
                    // as text by the bQuoted branch.
                    if (sb != null) lItems.Add(sb.ToString());
                    sb = null;
                }
                else if (!char.IsWhiteSpace(c))
                {
                    if (sb == null) sb = new System.Text.StringBuilder();
                    sb.Append(c);
                }
            }
            // Flushes the last item, which has no trailing comma to end it.
            if (sb != null) lItems.Add(sb.ToString());
            // An input with no items, such as "" or ",", returns '' so the caller emits IN ('')
            // rather than the invalid IN ().
            if (lItems.Count == 0) return "''";
            // Quotes inside each item are doubled again on output, so an item B'02 is written as
            // 'B''02'.
            return "'" + string.Join("', '", lItems.ConvertAll(s => s.Replace("'", "''"))) + "'";
        }

        /// <summary>
        /// Main report entry point: validates the chart list, picks one of four query shapes by
        /// sAgeType and sType, runs it and hands the rows to the matching getSOADetail walker. An
        /// empty sAgeType gives Cat0..Cat5 ageing from AgeingQuery01 and string-formatted rows. A
        /// non-empty one, in the 'type|interval|range' form, gives Age columns from AgeingQuery and
        /// typed rows with BP, job, currency and location details. sType "dtSOA1" selects the
        /// invoice/paid/outstanding layout, anything else the debit/credit layout; sQuery carries
        /// the '_02_' or '_03_' mode to builders and walkers.
        /// </summary>
        public static DataSet getStatementDS(string sType, string sQuery, DateTime dtFrom, DateTime dtTo, string sChart, bool bReverse, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sAgeType)
        {
            // Same guard as getStatementDT, since an empty list would produce 'IN ()'.
            if (sChart == "")
            {
                if (iAddrType == 1) throw new Exception("Unable to generate report. No Trade Debtor Account");
                if (iAddrType == 2) throw new Exception("Unable to generate report. No Trade Creditor Account");
                throw new Exception("Unable to generate report. No Trade Debtor and Trade Creditor Account");
            }

            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sDebit = (bReverse ? "0" : "1");

            DataSet dsResult;
            // Both branches under this test pass the empty sAgeType on to AgeingQuery01, which
            // then defaults to 30-day steps and names its columns Cat0..Cat5 and Total, the names
            // getSOADetail1, getSOADetail2 and the Cat fillAgeing read.
            if (sAgeType == "")
            {
                if (sType == "dtSOA1")
                {
                    // Invoice layout without an ageing type: the glao CTE from
                    // getStatementQuery01a feeds both the document list and the ageing subquery.
                    string sQuery1 = "WITH glao as (";
                    sQuery1 += Environment.NewLine;
                    sQuery1 += Environment.NewLine + getStatementQuery01a(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery1 += Environment.NewLine;
                    sQuery1 += Environment.NewLine + ")";
                    sQuery1 += Environment.NewLine + " SELECT doc.*,aging.*,bp.sBPName FROM ( ";
                    sQuery1 += Environment.NewLine + getStatementQuery01b(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery1 += Environment.NewLine + " ) doc ";
                    sQuery1 += Environment.NewLine + " LEFT OUTER JOIN ( ";
                    // AgeingQuery01 reads FROM glao and sums its nTAmt column, which is why
                    // getStatementQuery01a computes nTAmt although getStatementQuery01b does not
                    // select it.
                    sQuery1 += Environment.NewLine + AgeingQuery01(sAgeType, dtTo, sChart, bReverse, sBP, bJob);
                    sQuery1 += Environment.NewLine + " ) aging ";
                    // Joining on job as well keeps per-job ageing apart; with bJob false both
                    // sides carry '' as the job, so the equality still holds.
                    sQuery1 += Environment.NewLine + " ON  doc.sBPCode= aging.BPCode and doc.sCurrencyCode= aging.CurrencyCode and doc.sJobCode= aging.JobCode ";
                    sQuery1 += Environment.NewLine + " OUTER APPLY ( SELECT sbpname FROM jalrabexBP where sBPCode=doc.sBPCode) bp ";       
                    sQuery1 += Environment.NewLine + "ORDER BY bp.sBPName, doc.sBPCode, doc.sCurrencyCode, dtGLDate, sDocuNum";
                    DataTable dt1 = JALRABEXUtility.getDataTable(sQuery1);
                    // getSOADetail1 reads sBPName, the document fields and the Cat columns by name
                    // from this result.
                    dsResult = getSOADetail1(dt1, dtTo, iAddrType);
                }
                else
                {
                    // Debit/credit layout without an ageing type: two CTEs, gldetail for the
                    // statement lines and glao for the ageing, separated by '), '.
                    string sQuery2 = "WITH gldetail as (";
                    sQuery2 += Environment.NewLine;
                    sQuery2 += Environment.NewLine + getStatementQuery02a(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery2 += Environment.NewLine;
                    sQuery2 += Environment.NewLine + "), ";
                    sQuery2 += Environment.NewLine + " glao as ( ";
                    // getStatementQuery02b also receives bReverse and sets its own sign from it;
                    // glao here feeds only AgeingQuery01.
                    sQuery2 += Environment.NewLine + getStatementQuery02b(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery,bReverse);
                    sQuery2 += Environment.NewLine + ") ";
                    sQuery2 += Environment.NewLine + " SELECT doc.*,aging.*,bp.sBPName FROM ( ";
                    // getStatementQuery02c selects FROM gldetail, so it only works inside this
                    // WITH clause.
                    sQuery2 += Environment.NewLine + getStatementQuery02c(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery2 += Environment.NewLine + " ) doc ";
                    sQuery2 += Environment.NewLine + "LEFT OUTER JOIN (";
                    sQuery2 += Environment.NewLine + AgeingQuery01(sAgeType, dtTo, sChart, bReverse, sBP, bJob);
                    sQuery2 += Environment.NewLine + " ) aging  ";
                    sQuery2 += Environment.NewLine + " on  doc.sBPCode= aging.BPCode and doc.sCurrencyCode= aging.CurrencyCode and doc.sJobCode= aging.JobCode ";
                    // The BP join is LEFT OUTER so lines of a BP missing from jalrabexBP are kept
                    // with a null name.
                    sQuery2 += Environment.NewLine + " LEFT OUTER JOIN jalrabexBP bp ON doc.sBPCode = bp.sBPCode ";
                    // iOrder is 0 for the Balance B/F row and 1 for in-period lines, so within
                    // each BP, currency and job the opening balance sorts first and
                    // getSOADetail2's running balance starts from it.
                    sQuery2 += Environment.NewLine + " ORDER BY bp.sBPName, doc.sBPCode, doc.sCurrencyCode, doc.sJobCode, iOrder, dtGLDate, sDocuNum";

                    DataTable dt2 = JALRABEXUtility.getDataTable(sQuery2);
                    dsResult = getSOADetail2(dt2, dtTo, iAddrType, sQuery);
                }
            }
            else
            {
                if (sType == "dtSOA1")
                {
                    // Invoice layout with an ageing type: a is the nested document query, b the
                    // ageing row with BPCode, CurrencyCode, JobCode, AgeTotal and Age0..AgeN, and
                    // the other joins add BP, job and currency details that the typed fillRow
                    // copies by name.
                    string sQuery1 = "SELECT a.*, b.*, bp.sBPName, sBPUEN, sCurrencyName, sCurrencySymbol,";
                    sQuery1 += Environment.NewLine + "sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent";
                    sQuery1 += Environment.NewLine + "FROM (";
                    sQuery1 += Environment.NewLine + getStatementQuery01(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery1 += Environment.NewLine + ") a";
                    sQuery1 += Environment.NewLine + "LEFT OUTER JOIN (";
                    sQuery1 += Environment.NewLine + AgeingQuery(sAgeType, dtTo, sChart, bReverse, sBP, bJob);
                    // Matching on job too means that with bJob true each BP and job pair gets its
                    // own ageing totals.
                    sQuery1 += Environment.NewLine + ") b ON a.sBPCode = b.BPCode AND a.sCurrencyCode = b.CurrencyCode AND a.sJobCode = b.JobCode";
                    sQuery1 += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
                    sQuery1 += Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON a.sJobCode = job.sJobCode";
                    sQuery1 += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency cur ON a.sCurrencyCode = cur.sCurrencyCode";
                    sQuery1 += Environment.NewLine + "ORDER BY bp.sBPName, a.sBPCode, a.sCurrencyCode, dtGLDate, sDocuNum";

                    DataTable dt1 = JALRABEXUtility.getDataTable(sQuery1);
                    // dt1's own columns decide the Age columns of the result, because
                    // getSOADetail3 builds its DataSet from them through getSOADetailColumnsList.
                    dsResult = getSOADetail3(dt1, dtTo, iAddrType, sQuery);
                }
                else
                {
                    // Debit/credit layout with an ageing type: getStatementQuery02 is
                    // self-contained, so no CTE is needed here.
                    string sQuery2 = "SELECT a.*, b.*, bp.sBPName, sBPUEN, sCurrencyName, sCurrencySymbol,";
                    sQuery2 += Environment.NewLine + "sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent";
                    sQuery2 += Environment.NewLine + "FROM (";
                    sQuery2 += Environment.NewLine + getStatementQuery02(sFrom, sTo, sChart, sDebit, bZero, sBP, sPersonInCharge, iAddrType, bJob, sQuery);
                    sQuery2 += Environment.NewLine;
                    sQuery2 += Environment.NewLine + ") a";
                    sQuery2 += Environment.NewLine + "LEFT OUTER JOIN (";
                    sQuery2 += Environment.NewLine + AgeingQuery(sAgeType, dtTo, sChart, bReverse, sBP, bJob);
                    sQuery2 += Environment.NewLine + ") b ON a.sBPCode = b.BPCode AND a.sCurrencyCode = b.CurrencyCode AND a.sJobCode = b.JobCode";
                    sQuery2 += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
                    sQuery2 += Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON a.sJobCode = job.sJobCode";
                    sQuery2 += Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency cur ON a.sCurrencyCode = cur.sCurrencyCode";
                    // As in the CTE branch, iOrder puts the Balance B/F row ahead of period lines
                    // before getSOADetail4 runs its balance.
                    sQuery2 += Environment.NewLine + "ORDER BY bp.sBPName, a.sBPCode, a.sCurrencyCode, a.sJobCode, iOrder, dtGLDate, sDocuNum";

                    DataTable dt2 = JALRABEXUtility.getDataTable(sQuery2);
                    dsResult = getSOADetail4(dt2, dtTo, iAddrType, sQuery);
                }
            }

            return dsResult;
        }

        #region module 1
        /// <summary>
        /// Returns the per-document SQL for the invoice layout as one nested query. The inner query
        /// groups GL lines by the document they refer to, sGLRef_1 as type and sGLRef_2 as number,
        /// and splits signed amounts into the document's own lines (nInvoiceAmt) and lines of other
        /// documents referring to it (nPaidAmt). The outer query fetches BP, currency, dates and
        /// reference from the document's own GL line and applies the date, BP, zero and
        /// person-in-charge filters. With sQuery '_02_' the result is wrapped so documents dated
        /// before sFrom fold into one Balance B/F row.
        /// </summary>
        public static string getStatementQuery01(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            string sSQL = "SELECT";
            // Outstanding is the sum of the two parts: an invoice IV1 posted +1000 and a receipt
            // referring to IV1 posted -400 give nInvoiceAmt 1000, nPaidAmt -400 and nOutstandAmt
            // 600.
            sSQL += Environment.NewLine + "  a.sDocuType, a.sDocuNum, a.sJobCode,";
            // For 'AO' groups the BP, currency and dates come from the grouped lines in a; for
            // every other type they come from the document's own GL line b, found through Id.
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END AS dtGLDate,";
            // 'AO' groups use their GL date in place of a due date.
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDueDate END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sDocuRef ELSE b.sDocuRef END AS sDocuRef,";
            sSQL += Environment.NewLine + "  nInvoiceAmt, nPaidAmt, nInvoiceAmt + nPaidAmt AS nOutstandAmt, sBPInfoCXml, sBPInfoVXml";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT";
            // Id is the highest iGL_Id among lines whose own type equals the referenced type, that
            // is the document's own posting; it is 0 when no such line passes the WHERE filter.
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType THEN iGL_Id ELSE 0 END) AS Id,";
            // MIN(dtGLDate) is only read for 'AO' groups; other types take b.dtGLDate.
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            // Non-'AO' types blank these columns in the grouping key so every line of a document
            // lands in one group whatever BP or currency it carries; 'AO' lines instead split by
            // BP, currency and sGLRef_4.
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            // Without bJob the job code is the constant '' and is left out of GROUP BY, so one row
            // covers all jobs of a document.
            sSQL += Environment.NewLine + "    sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum,"+(bJob ? " sJobCode,": " '' AS sJobCode,");
            // A line counts as invoice when its own sDocuType equals the referenced type; sDebit
            // decides which side is positive.
            sSQL += Environment.NewLine + "    SUM(CASE WHEN sDocuType = sGLRef_1 THEN (CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS nInvoiceAmt,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN sDocuType = sGLRef_1 THEN 0 ELSE (CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) END) AS nPaidAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            // Only lines up to sTo, on the chosen charts and carrying a reference are read.
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    sGLRef_1, sGLRef_2,"+ (bJob ? " sJobCode,": "");
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            // BP info is limited to the current company and matched on either the 'AO' BP in a or
            // the document's BP in b.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (SELECT sBPCode, sBPInfoCXml, sBPInfoVXml FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "') bp ON a.sBPCode = bp.sBPCode OR b.sBPCode = bp.sBPCode";
            // The document's own date, not the dates of the lines referring to it, must fall on or
            // before sTo.
            sSQL += Environment.NewLine + "WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sTo + "'";
            // "" and "'All'" both mean every BP; otherwise toSqlList rebuilds the list in quoted
            // form.
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + "AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + toSqlList(sBP) + ")";

         

            // Without bZero only documents with a non-zero outstanding amount remain; with bZero a
            // settled document also stays when its date is on or after sFrom, so documents issued
            // and paid within the period are still listed.
            if (!bZero) sSQL += Environment.NewLine + "AND nInvoiceAmt + nPaidAmt <> 0";
            else sSQL += Environment.NewLine + "AND (nInvoiceAmt + nPaidAmt <> 0 OR (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END)>= '" + sFrom + "')";

            // Person-in-charge filter: quotes are stripped and the text split on commas without
            // trimming, so "'P1','NULL'" gives the items P1 and NULL, while ' NULL' with a leading
            // space is handled as a name.
            if (sPersonInCharge != "" && sPersonInCharge != "'All'")
            {
                sSQL += Environment.NewLine + "AND (";
                string s;
                string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
                for (int i = 0; i < sPIC.Length; i++)
                {
                    // The first condition has no OR prefix, so the group reads (c1 OR c2 ...) and
                    // is ANDed with the rest of the WHERE clause.
                    if (i == 0) s = "";
                    else s = "OR";

                    // The NULL item matches BPs whose info XML has an empty PersonInCharge element
                    // or none at all; a NULL XML value satisfies neither test, so a BP with no
                    // jalrabexBPInfo row is not matched.
                    if (sPIC[i] == "NULL")
                    {
                        // iAddrType 1 tests sBPInfoCXml, 2 tests sBPInfoVXml, and any other value
                        // tests both, with the sBPInfoVXml test added as an extra OR term.
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        else
                        {
                            sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                            sSQL += Environment.NewLine + "OR" + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        }
                    }
                    else
                    {
                        // Other items match by substring on the XML text, so P1 matches only the
                        // exact element text <PersonInCharge>P1</PersonInCharge>; a % or _ in a
                        // name acts as a LIKE wildcard.
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else
                        {
                            sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                            sSQL += Environment.NewLine + "OR" + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        }
                    }
                }
                sSQL += Environment.NewLine + ")";
            }

            // '_02_' nests the finished query as soa2 and regroups it: rows dated before sFrom get
            // type 'IV', number 'Balance B/F', the sFrom date and an empty reference. They
            // therefore group into one row per job, BP, currency and info XML, whose nOutstandAmt
            // is their total and whose invoice and paid amounts are 0; later rows keep their
            // values. Two earlier documents with 300 and 200 outstanding become one Balance B/F
            // row of 500.
            if (sQuery == "_02_")
            {
                sSQL = "SELECT sJobCode, sBPCode, sCurrencyCode, sBPInfoCXml, sBPInfoVXml," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'IV' ELSE sDocuType END AS sDocuType," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END AS sDocuNum," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS dtGLDate," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END AS dtGLDueDate," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END AS sDocuRef," +
                    Environment.NewLine + " SUM(CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE nInvoiceAmt END) AS nInvoiceAmt," +
                    Environment.NewLine + " SUM(CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE nPaidAmt END) AS nPaidAmt," +
                    Environment.NewLine + " SUM(nOutstandAmt) AS nOutstandAmt" +
                    Environment.NewLine + "FROM (" +
                    Environment.NewLine + sSQL +
                    Environment.NewLine + ") soa2" +
                    Environment.NewLine + "GROUP BY sJobCode, sBPCode, sCurrencyCode, sBPInfoCXml, sBPInfoVXml," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'IV' ELSE sDocuType END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END";
            }
            return sSQL;
        }

        /// <summary>
        /// Body of the glao CTE, with the same grouping as getStatementQuery01's inner query. nTAmt
        /// takes its sign from sDebit. Filtering happens in
        /// getStatementQuery01b.
        /// </summary>
        public static string getStatementQuery01a(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            // The select list matches getStatementQuery01's inner query and adds nTAmt, the signed
            // total of every line in the group, which AgeingQuery01 sums into its buckets.
            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType THEN iGL_Id ELSE 0 END) AS Id,";
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            sSQL += Environment.NewLine + "    sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum," + (bJob ? " sJobCode," : " '' AS sJobCode,");
            sSQL += Environment.NewLine + "    SUM(CASE WHEN sDocuType = sGLRef_1 THEN (CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS nInvoiceAmt,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN sDocuType = sGLRef_1 THEN 0 ELSE (CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) END) AS nPaidAmt";
            // nTAmt equals nInvoiceAmt + nPaidAmt for the group, kept as one column for the ageing
            // sums.
            sSQL += Environment.NewLine + "    ,SUM(CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    sGLRef_1, sGLRef_2," + (bJob ? " sJobCode," : "");
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            return sSQL;
     
        }

        /// <summary>
        /// Selects document rows from the glao CTE with the same columns, filters and '_02_'
        /// Balance B/F wrapping as getStatementQuery01's outer query. The document's own GL line b
        /// is fetched by OUTER APPLY on iGL_Id = a.Id, and BP info by a second OUTER APPLY limited
        /// to the current company. It must follow a WITH glao clause, as in getStatementDT and
        /// getStatementDS.
        /// </summary>
        public static string getStatementQuery01b(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "     a.sDocuType, a.sDocuNum, a.sJobCode,";
            sSQL += Environment.NewLine + "     CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS sBPCode,";
            sSQL += Environment.NewLine + "     CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "     CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "     CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDueDate END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "     CASE WHEN a.sDocuType = 'AO' THEN a.sDocuRef ELSE b.sDocuRef END AS sDocuRef,";
            sSQL += Environment.NewLine + "     nInvoiceAmt, nPaidAmt, nInvoiceAmt + nPaidAmt AS nOutstandAmt, sBPInfoCXml, sBPInfoVXml";
            sSQL += Environment.NewLine + "  FROM glao a";
            sSQL += Environment.NewLine;
            // b supplies BP, dates, currency and reference for non-'AO' groups; the CASE
            // expressions below ignore it for 'AO' groups.
            sSQL += Environment.NewLine + "  OUTER APPLY (SELECT sBPCode,dtGLDate,dtGLDueDate,sCurrencyCode,sDocuRef FROM jalrabexGLSummary WHERE iGL_Id=a.Id) b";
            sSQL += Environment.NewLine;
            sSQL += Environment.NewLine + "  OUTER APPLY ( ";
            sSQL += Environment.NewLine;
            sSQL += Environment.NewLine + "     SELECT sBPCode, sBPInfoCXml, sBPInfoVXml FROM jalrabexBPInfo";
            sSQL += Environment.NewLine + "     WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // The info row is matched on either the 'AO' BP in a or the document's BP in b, within
            // the current company.
            sSQL += Environment.NewLine + "     AND (sBPCode = a.sBPCode  OR sBPCode= b.sBPCode)";
            sSQL += Environment.NewLine + "  ) bp";
            sSQL += Environment.NewLine;
            // The date test uses the document date, so a group whose b line is not found has a
            // null date and is dropped.
            sSQL += Environment.NewLine + " WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + " AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + toSqlList(sBP) + ")";

            // bZero keeps settled documents dated inside the period; otherwise only open balances
            // are listed.
            if (!bZero) sSQL += Environment.NewLine + " AND nInvoiceAmt + nPaidAmt <> 0";
            else sSQL += Environment.NewLine + " AND (nInvoiceAmt + nPaidAmt <> 0 OR (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END)>= '" + sFrom + "')";

            // Same person-in-charge expansion as in getStatementQuery01, including the NULL marker
            // and the iAddrType choice of XML column.
            if (sPersonInCharge != "" && sPersonInCharge != "'All'")
            {
                sSQL += Environment.NewLine + " AND (";
                string s;
                string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
                for (int i = 0; i < sPIC.Length; i++)
                {
                    if (i == 0) s = "";
                    else s = "OR";

                    if (sPIC[i] == "NULL")
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        else
                        {
                            sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                            sSQL += Environment.NewLine + "OR" + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        }
                    }
                    else
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else
                        {
                            sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                            sSQL += Environment.NewLine + "OR" + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        }
                    }
                }
                sSQL += Environment.NewLine + ")";
            }

            // With '_02_' this query is nested as soa2 and pre-period rows fold into one Balance
            // B/F row per job, BP, currency and info XML.
            if (sQuery == "_02_")
            {
                sSQL = "SELECT sJobCode, sBPCode, sCurrencyCode, sBPInfoCXml, sBPInfoVXml," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'IV' ELSE sDocuType END AS sDocuType," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END AS sDocuNum," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS dtGLDate," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END AS dtGLDueDate," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END AS sDocuRef," +
                    Environment.NewLine + " SUM(CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE nInvoiceAmt END) AS nInvoiceAmt," +
                    Environment.NewLine + " SUM(CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE nPaidAmt END) AS nPaidAmt," +
                    Environment.NewLine + " SUM(nOutstandAmt) AS nOutstandAmt" +
                    Environment.NewLine + "FROM (" +
                    Environment.NewLine + sSQL +
                    Environment.NewLine + ") soa2" +
                    Environment.NewLine + "GROUP BY sJobCode, sBPCode, sCurrencyCode, sBPInfoCXml, sBPInfoVXml," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'IV' ELSE sDocuType END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END," +
                    Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END";
            }

            return sSQL;
        }
        #endregion 

        #region module2

        /// <summary>
        /// Body of the gldetail CTE for the debit/credit layout without an ageing type. It groups
        /// GL lines by BP, currency, optional job and the line's own document. Every line dated
        /// before sFrom folds into one row per BP, currency and job: iOrder 0, number 'Balance
        /// B/F', date and due date sFrom, empty type and reference. Later lines keep iOrder 1 and
        /// their own document fields, so the caller can sort the opening balance first.
        /// </summary>
        public static string getStatementQuery02a(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            string sSQL = "SELECT ";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE 1 END AS iOrder,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuType END AS sDocuType,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END AS sDocuNum,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END AS sDocuRef,";
            // '_03_' drops the reference columns, so every line shows as its own document with no
            // link to a document it settles.
            if (sQuery == "_03_") sSQL += Environment.NewLine + "  '' AS sGLRef_1, '' AS sGLRef_2, '' AS sGLRef_4,";
            else
            {
                // A reference is shown only on in-period lines that belong to another document, so
                // a payment keeps the invoice it settles while an invoice's own lines show none;
                // getSOADetail2 treats an empty sGLRef_1 as a standalone row.
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_1 THEN '' ELSE sGLRef_1 END AS sGLRef_1,";
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_2 THEN '' ELSE sGLRef_2 END AS sGLRef_2,";
                // sGLRef_4 is also blanked on the document's own lines, where sDocuType equals
                // sGLRef_1.
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_4 THEN '' ELSE (CASE WHEN sDocuType <> sGLRef_1 THEN sGLRef_4 ELSE '' END) END AS sGLRef_4,";
            }
            // Id is the highest line id of the group; getStatementQuery02c does not select it.
            sSQL += Environment.NewLine + "  MAX(iGL_id) AS Id, " + (bJob ? " sJobCode,": " '' AS sJobCode,") + "sBPCode,sCurrencyCode,";
            // The sign here is fixed: debits add and credits subtract whatever sDebit holds, so
            // Debit and Credit in the layout follow the ledger side.
            sSQL += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nGLTAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY sBPCode, sCurrencyCode,";
            // With bJob the job joins the grouping key; it is appended on the same line as
            // sCurrencyCode.
            if (bJob) sSQL += "sJobCode,";
            // The GROUP BY repeats each CASE expression of the select list because T-SQL cannot
            // group by a select alias.
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE 1 END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuType END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_1 THEN '' ELSE sGLRef_1 END ,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_2 THEN '' ELSE sGLRef_2 END ,";
            sSQL += Environment.NewLine + " CASE WHEN dtGLDate < '" + sFrom + "' OR sDocuType = sGLRef_4 THEN '' ELSE (CASE WHEN sDocuType <> sGLRef_1 THEN sGLRef_4 ELSE '' END) END";

            return sSQL;
        }

        /// <summary>
        /// Body of the glao CTE for the debit/credit layout, grouped per referenced document like
        /// getStatementQuery01a but keeping only Id, the date, the key columns and the signed total
        /// nTAmt that AgeingQuery01 needs. bReverse set forces sDebit to '0'; otherwise the sDebit
        /// passed in is used.
        /// </summary>
        public static string getStatementQuery02b(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery, bool bReverse)
        {
            if(bReverse) sDebit = "0";
            string sSQL = Environment.NewLine + "  SELECT";
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType THEN iGL_Id ELSE 0 END) AS Id,";
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            sSQL += Environment.NewLine + "    sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum," + (bJob ? " sJobCode," : " '' AS sJobCode,");
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    sGLRef_1, sGLRef_2," + (bJob ? " sJobCode," : "");
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            return sSQL;
        }
        /// <summary>
        /// Outer query of the debit/credit layout without an ageing type. It reads the gldetail
        /// CTE, attaches the current company's BP info, applies the date, BP and person-in-charge
        /// filters and regroups so identical gldetail rows merge. HAVING drops lines whose signed
        /// total is zero. This layout has no bZero handling.
        /// </summary>
        public static string getStatementQuery02c(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            string sSQL = Environment.NewLine + "  SELECT";
            sSQL += Environment.NewLine + " iOrder,gldetail.sBPCode,sCurrencyCode,sJobCode,";
            sSQL += Environment.NewLine + " dtGLDate,dtGLDueDate,sDocuType,sDocuNum,sDocuRef,sGLRef_1,sGLRef_2,sGLRef_4,";
            sSQL += Environment.NewLine + " SUM(gldetail.nGLTAmt) AS nGLTAmt, sBPInfoCXml, sBPInfoVXml";
            sSQL += Environment.NewLine + " FROM gldetail ";
            sSQL += Environment.NewLine;
            sSQL += Environment.NewLine + " LEFT OUTER JOIN ( ";
            sSQL += Environment.NewLine;
            sSQL += Environment.NewLine + "     SELECT sBPCode, sBPInfoCXml, sBPInfoVXml FROM jalrabexBPInfo";
            sSQL += Environment.NewLine + "     WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // LEFT OUTER JOIN keeps lines of BPs without an info row; such lines carry NULL XML
            // and fail any person-in-charge test.
            sSQL += Environment.NewLine + " ) bp ON gldetail.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine;

            // gldetail already limits posting dates to sTo, and Balance B/F rows carry sFrom,
            // which lies on or before sTo for an ordered range.
            sSQL += Environment.NewLine + "WHERE dtGLDate <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + "AND gldetail.sBPCode IN (" + toSqlList(sBP) + ")";
            sSQL += Environment.NewLine;

            if (sPersonInCharge != "" && sPersonInCharge != "'All'")
            {
                sSQL += Environment.NewLine + "AND (";
                string s;
                string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
                for (int i = 0; i < sPIC.Length; i++)
                {
                    if (i == 0) s = "";
                    else s = "OR";

                    if (sPIC[i] == "NULL")
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        else
                        {
                            sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                            sSQL += Environment.NewLine + "OR" + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        }
                    }
                    else
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else
                        {
                            sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                            sSQL += Environment.NewLine + "OR" + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        }
                    }
                }
                sSQL += Environment.NewLine + ")";
            }

            sSQL += Environment.NewLine;
            // The grouping repeats every selected column, so the SUM only merges rows that agree
            // in all of them.
            sSQL += Environment.NewLine + " GROUP BY gldetail.sBPCode, sCurrencyCode, sJobCode, sBPInfoCXml, sBPInfoVXml,";
            sSQL += Environment.NewLine + " iOrder,dtGLDate,dtGLDueDate,sDocuType,sDocuNum,sDocuRef";
            sSQL += Environment.NewLine + " ,sGLRef_1,sGLRef_2,sGLRef_4";
            sSQL += Environment.NewLine;
            // HAVING compares the summed signed amount, so a line group netting to zero, such as a
            // Balance B/F of exactly zero, produces no row.
            sSQL += Environment.NewLine + " HAVING SUM(nGLTAmt) <> 0";
            return sSQL;
        }
        #endregion
        /// <summary>
        /// Builds the ageing subquery over the glao CTE, one row per BP, currency and job, with a
        /// total column and one bucket column per age range. sAgeType is 'type|interval|range'; ""
        /// stands for 'Day|30|5' with columns Cat0..Cat5 and Total, otherwise the columns are
        /// Age0..AgeN and AgeTotal. Documents are aged on the due date of their own GL line, or the
        /// GL date for 'AO' groups, against dtTo. It must sit inside a query that defines glao with
        /// an nTAmt column.
        /// </summary>
        public static string AgeingQuery01(string sAgeType, DateTime dtTo, string sChart, bool bReverse, string sBP, bool bJob)
        {
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            // A non-empty sAgeType needs at least three '|' parts; with fewer, sAgeArr[1] or
            // sAgeArr[2] below throws IndexOutOfRangeException.
            string[] sAgeArr = sAgeType.Split('|');
            string sHeader = "Age";
            if (sAgeType == "")
            {
                sAgeArr = new string[] { "Day", "30", "5" };
                sHeader = "Cat";
            }
            // iInterval is only used by 'Day' ageing, and iRange is the highest bucket index, so a
            // range of 5 yields six buckets.
            int iInterval = JALRABEXConvert.ToInt32(sAgeArr[1]);
            int iRange = JALRABEXConvert.ToInt32(sAgeArr[2]);

            System.DateTime dtAge = dtTo;
            // 'Month' anchors the buckets at the start of dtTo's month; 'Year' anchors them at the
            // date getCompanyStartAccPeriod returns for dtTo and always makes twelve buckets. Any
            // other type adds no bucket columns, only the total.
            if (sAgeArr[0] == "Month") dtAge = JALRABEXDate.MonthStart(dtTo);
            else if (sAgeArr[0] == "Year")
            {
                dtAge = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                iRange = 11;
            }

            // col is the date each document is aged on.
            string col = "CASE WHEN glao.sDocuType = 'AO' THEN glao.dtGLDate ELSE b.dtGLDueDate END";
            string sSQL = Environment.NewLine + "  SELECT";
            sSQL += Environment.NewLine + "  CASE WHEN glao.sDocuType = 'AO' THEN glao.sBPCode ELSE b.sBPCode END AS BPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN glao.sDocuType = 'AO' THEN glao.sCurrencyCode ELSE b.sCurrencyCode END AS CurrencyCode,";
            // Bucket columns are appended after this total, and the total covers every nTAmt
            // whether or not it falls in a bucket.
            sSQL += Environment.NewLine + "  glao.sJobCode AS JobCode, SUM(nTAmt) AS " + (sAgeType == "" ? " Total" : " AgeTotal");


            string sAmount = "";
            string sFrom = "";
            string sType;

            // create age categories
            if (sAgeArr[0] == "Day" || sAgeArr[0] == "Month")
            {
                for (int i = 0; i <= iRange; i++)
                {
                    sType = sHeader + i.ToString();
                    sFrom = sAmount;
                    sAmount = JALRABEXDate.DateToDBString(dtAge);
                    // Bucket 0 has no upper bound, so documents due on or after dtTo, not yet
                    // overdue, land there.
                    if (i == 0) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else if (i == iRange) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") < '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' AND " + col + " < '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;

                    // Month steps back one calendar month; Day steps back iInterval days.
                    if (sAgeArr[0] == "Month") dtAge = dtAge.AddMonths(-1);
                    else dtAge = dtAge.AddDays(-iInterval);
                }
            }
            else if (sAgeArr[0] == "Year")
            {
                for (int i = 0; i <= iRange; i++)
                {
                    sType = sHeader + i.ToString();
                    sAmount = JALRABEXDate.DateToDBString(dtAge);
                    // Here sAmount is the start of the bucket's month and sFrom its month end; the
                    // names are reused from the Day and Month loop with other meanings.
                    sFrom = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtAge));

                    if (i == 0) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") <= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else if (i == 11) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' AND " + col + " <= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;

                    dtAge = dtAge.AddMonths(1);
                }
            }
   

          
            sSQL += Environment.NewLine + " FROM glao";
            sSQL += Environment.NewLine;
            // b is the document's own GL line, found through glao.Id, supplying BP, currency and
            // due date for non-'AO' groups.
            sSQL += Environment.NewLine + " OUTER APPLY (SELECT sBPCode,dtGLDate,dtGLDueDate,sCurrencyCode FROM jalrabexGLSummary WHERE iGL_Id=glao.Id) b";
            sSQL += Environment.NewLine;
            // Same document-date and BP filters as getStatementQuery01b, so ageing covers the
            // listed documents; person in charge is not filtered here because the ageing is joined
            // onto rows that already passed that filter.
            sSQL += Environment.NewLine + " WHERE (CASE WHEN glao.sDocuType = 'AO' THEN glao.dtGLDate ELSE b.dtGLDate END) <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + " AND (CASE WHEN glao.sDocuType = 'AO' THEN glao.sBPCode ELSE b.sBPCode END) IN (" + toSqlList(sBP) + ")";
            // Grouping by job as well lets the caller join ageing per BP, currency and job.
            sSQL += Environment.NewLine + " GROUP BY CASE WHEN glao.sDocuType = 'AO' THEN glao.sBPCode ELSE b.sBPCode END, ";
            sSQL += Environment.NewLine + " CASE WHEN glao.sDocuType = 'AO' THEN glao.sCurrencyCode ELSE b.sCurrencyCode END, glao.sJobCode";
            
            return sSQL;
        }
        /// <summary>
        /// Self-contained debit/credit query for the ageing-type branch. The inner query a groups
        /// GL lines by their own document, the referenced document and the reference text, with
        /// debits positive; b is the group's highest-id GL line, supplying BP, currency, dates and
        /// reference. The outer query applies the filters and folds lines dated before sFrom into
        /// one Balance B/F row per BP, currency, job and info XML with iOrder 0. Rows with a zero
        /// total are dropped.
        /// </summary>
        public static string getStatementQuery02(string sFrom, string sTo, string sChart, string sDebit, bool bZero, string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sQuery)
        {
            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE 1 END AS iOrder,";
            sSQL += Environment.NewLine + "  b.sBPCode, sCurrencyCode, a.sJobCode,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS dtGLDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END AS dtGLDueDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE a.sDocuType END AS sDocuType,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE a.sDocuNum END AS sDocuNum,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END AS sDocuRef,";
            // As in getStatementQuery02a, '_03_' omits the reference columns so every line stands
            // alone.
            if (sQuery == "_03_") sSQL += Environment.NewLine + "  '' AS sGLRef_1, '' AS sGLRef_2, '' AS sGLRef_4,";
            else
            {
                // References are blanked on Balance B/F rows and where they repeat the line's own
                // document type.
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_1 THEN '' ELSE a.sGLRef_1 END AS sGLRef_1,";
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_2 THEN '' ELSE a.sGLRef_2 END AS sGLRef_2,";
                sSQL += Environment.NewLine + "  CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_4 THEN '' ELSE a.sGLRef_4 END AS sGLRef_4,";
            }
            sSQL += Environment.NewLine + "  SUM(a.nGLTAmt) AS nGLTAmt, sBPInfoCXml, sBPInfoVXml";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT";
            sSQL += Environment.NewLine + "    MAX(iGL_id) AS Id, sDocuType, sDocuNum," + (bJob ? " sJobCode," : " '' AS sJobCode,");
            // sGLRef_4 is kept only on lines belonging to a document other than the one
            // referenced.
            sSQL += Environment.NewLine + "    sGLRef_1, sGLRef_2, (CASE WHEN sDocuType <> sGLRef_1 THEN sGLRef_4 ELSE '' END) AS sGLRef_4,";
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nGLTAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY sDocuType, sDocuNum, sGLRef_1, sGLRef_2, (CASE WHEN sDocuType <> sGLRef_1 THEN sGLRef_4 ELSE '' END)";
            if (bJob) sSQL += ", sJobCode";
            // Groups whose summed nGLTAmt is zero are dropped before the outer filters run.
            sSQL += Environment.NewLine + "  HAVING SUM(nGLTAmt) <> 0";
            sSQL += Environment.NewLine + ") a";
            // b is the group's latest line; its BP, currency and dates stand for the whole group.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            // BP info is joined on b's BP within the current company, so the person-in-charge
            // tests below see that BP's XML.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (SELECT sBPCode, sBPInfoCXml, sBPInfoVXml FROM jalrabexBPInfo WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "') bp ON b.sBPCode = bp.sBPCode";
            // The inner filter already limits lines to sTo, so this test mainly removes groups
            // with no b line, whose date is NULL.
            sSQL += Environment.NewLine + "WHERE b.dtGLDate <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + "AND b.sBPCode IN (" + toSqlList(sBP) + ")";


            if (sPersonInCharge != "" && sPersonInCharge != "'All'")
            {
                sSQL += Environment.NewLine + "AND (";
                string s;
                string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
                for (int i = 0; i < sPIC.Length; i++)
                {
                    if (i == 0) s = "";
                    else s = "OR";

                    if (sPIC[i] == "NULL")
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        else
                        {
                            sSQL += Environment.NewLine + s + " (sBPInfoCXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoCXml) = 0)";
                            sSQL += Environment.NewLine + "OR" + " (sBPInfoVXml LIKE '%<PersonInCharge></PersonInCharge>%' OR CHARINDEX('<PersonInCharge>',sBPInfoVXml) = 0)";
                        }
                    }
                    else
                    {
                        if (iAddrType == 1) sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else if (iAddrType == 2) sSQL += Environment.NewLine + s + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        else
                        {
                            sSQL += Environment.NewLine + s + " sBPInfoCXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                            sSQL += Environment.NewLine + "OR" + " sBPInfoVXml LIKE '%<PersonInCharge>" + sPIC[i] + "</PersonInCharge>%'";
                        }
                    }
                }
                sSQL += Environment.NewLine + ")";
            }

            // Grouping repeats the CASE expressions so all pre-sFrom rows of one BP, currency, job
            // and info XML share a single Balance B/F key.
            sSQL += Environment.NewLine + "GROUP BY b.sBPCode, sCurrencyCode, a.sJobCode, sBPInfoCXml, sBPInfoVXml,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE 1 END,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDueDate END,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE a.sDocuType END,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE a.sDocuNum END,";
            sSQL += Environment.NewLine + "CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END";
            // Under '_03_' the reference columns are constants and need no grouping.
            if (sQuery != "_03_")
            {
                sSQL += Environment.NewLine + ", CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_1 THEN '' ELSE a.sGLRef_1 END";
                sSQL += Environment.NewLine + ", CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_2 THEN '' ELSE a.sGLRef_2 END";
                sSQL += Environment.NewLine + ", CASE WHEN dtGLDate < '" + sFrom + "' OR a.sDocuType = a.sGLRef_4 THEN '' ELSE a.sGLRef_4 END";
            }
            // Rows whose signed total nets to zero, such as a fully offset Balance B/F, are
            // omitted.
            sSQL += Environment.NewLine + "HAVING SUM(a.nGLTAmt) <> 0";
            return sSQL;
        }

        #region Module 1
        /// <summary>
        /// Ageing subquery for the ageing-type branches of getStatementDS, with the bucket rules of
        /// AgeingQuery01 but its own per-document grouping instead of the glao CTE, so it can stand
        /// in a plain subquery. bReverse sets the sign of nTAmt. Columns are Cat0..CatN and Total
        /// when sAgeType is "", Age0..AgeN and AgeTotal otherwise; getSOADetail3 and getSOADetail4
        /// read the Age form.
        /// </summary>
        public static string AgeingQuery(string sAgeType, DateTime dtTo, string sChart, bool bReverse, string sBP, bool bJob)
        {
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string[] sAgeArr = sAgeType.Split('|');
            string sHeader = "Age";
            if (sAgeType == "")
            {
                sAgeArr = new string[] { "Day", "30", "5" };
                sHeader = "Cat";
            }
            int iInterval = JALRABEXConvert.ToInt32(sAgeArr[1]);
            int iRange = JALRABEXConvert.ToInt32(sAgeArr[2]);
            // sDebit follows getStatementDS: '1' makes debits positive, '0' makes credits
            // positive.
            string sDebit = "1";
            if (bReverse) sDebit = "0";

            System.DateTime dtAge = dtTo;
            if (sAgeArr[0] == "Month") dtAge = JALRABEXDate.MonthStart(dtTo);
            else if (sAgeArr[0] == "Year")
            {
                dtAge = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                iRange = 11;
            }

            // Documents are aged on the due date of their own GL line, or the GL date for 'AO'
            // groups.
            string col = "CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDueDate END";
            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END AS BPCode,";
            sSQL += Environment.NewLine + "  CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END AS CurrencyCode,";
            sSQL += Environment.NewLine + "  a.sJobCode AS JobCode, SUM(nTAmt) AS " + (sAgeType=="" ? " Total" : " AgeTotal");
            
            string sAmount = "";
            string sFrom = "";
            string sType;

            // create age categories
            if (sAgeArr[0] == "Day" || sAgeArr[0] == "Month")
            {
                for (int i = 0; i <= iRange; i++)
                {
                    sType = sHeader + i.ToString();
                    sFrom = sAmount;
                    sAmount = JALRABEXDate.DateToDBString(dtAge);
                    if (i == 0) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else if (i == iRange) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") < '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' AND " + col + " < '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;

                    if (sAgeArr[0] == "Month") dtAge = dtAge.AddMonths(-1);
                    else dtAge = dtAge.AddDays(-iInterval);
                }
            }
            else if (sAgeArr[0] == "Year")
            {
                // Twelve forward monthly buckets from the accounting period start, the first and
                // last open-ended.
                for (int i = 0; i <= iRange; i++)
                {
                    sType = sHeader + i.ToString();
                    sAmount = JALRABEXDate.DateToDBString(dtAge);
                    sFrom = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtAge));

                    if (i == 0) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") <= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else if (i == 11) sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' THEN nTAmt ELSE 0 END) AS " + sType;
                    else sSQL += Environment.NewLine + ", SUM(CASE WHEN (" + col + ") >= '" + sAmount + "' AND " + col + " <= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS " + sType;

                    dtAge = dtAge.AddMonths(1);
                }
            }
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT";
            // The inner grouping repeats getStatementQuery01's, so ageing is computed over the
            // same documents as the listing.
            sSQL += Environment.NewLine + "    MAX(CASE WHEN sGLRef_1 = sDocuType THEN iGL_Id ELSE 0 END) AS Id,";
            sSQL += Environment.NewLine + "    MIN(dtGLDate) AS dtGLDate,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END AS sBPCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END AS sCurrencyCode,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END AS sDocuRef,";
            sSQL += Environment.NewLine + "    sGLRef_1 AS sDocuType, sGLRef_2 AS sDocuNum," + (bJob ? " sJobCode," : " '' AS sJobCode,");
            sSQL += Environment.NewLine + "    SUM(CASE WHEN isGLDebit = " + sDebit + " THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND sGLRef_1 IS NOT NULL";
            sSQL += Environment.NewLine + "  GROUP BY";
            sSQL += Environment.NewLine + "    sGLRef_1, sGLRef_2,"+ (bJob ? " sJobCode," : "");
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sBPCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sCurrencyCode ELSE '' END,";
            sSQL += Environment.NewLine + "    CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE '' END";
            sSQL += Environment.NewLine + ") a";
            // b is the document's own GL line, giving BP, currency and due date for non-'AO'
            // groups.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexGLSummary b ON a.Id = b.iGL_Id";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode OR b.sBPCode = bp.sBPCode";
            // Only documents dated on or before sTo are aged, as in the listing.
            sSQL += Environment.NewLine + "WHERE (CASE WHEN a.sDocuType = 'AO' THEN a.dtGLDate ELSE b.dtGLDate END) <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSQL += Environment.NewLine + "AND (CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END) IN (" + toSqlList(sBP) + ")";
            // One ageing row per BP, currency and job, matching the join keys used in
            // getStatementDS.
            sSQL += Environment.NewLine + "GROUP BY CASE WHEN a.sDocuType = 'AO' THEN a.sBPCode ELSE b.sBPCode END, CASE WHEN a.sDocuType = 'AO' THEN a.sCurrencyCode ELSE b.sCurrencyCode END, a.sJobCode";
            return sSQL;
        }
        #endregion
        #region NEW
        /// <summary>
        /// Returns the column specs for the ageing-type DataSets of getSOADetail3, getSOADetail4
        /// and getSOADetailDS. bInvoice true adds PaymentRef, Invoice, Paid and Outstand; false
        /// adds Debit and Credit. Every dtAge column whose name contains 'Age' is appended as a
        /// Double column, which covers AgeTotal and Age0..AgeN but not Cat columns. The names must
        /// match those that the typed fillRow, fillRowSOA and fillLocation write.
        /// </summary>
        public static string[] getSOADetailColumnsList(bool bInvoice, DataTable dtAge)
        {
            List<string> lDetail = new List<string>();
            // Entries use 'Name|Type' for typed columns and a bare name otherwise, the form passed
            // on to createDataSet.
            lDetail.Add("DocuDate|DateTime");
            lDetail.Add("DocuDueDate|DateTime");
            lDetail.Add("DocuType");
            lDetail.Add("DocuNum");
            lDetail.Add("DocuRef");
            lDetail.Add("DocuInfo");
            lDetail.Add("BPCode");
            if (bInvoice)
            {
                lDetail.Add("PaymentRef");
                lDetail.Add("Invoice|Double");
                lDetail.Add("Paid|Double");
                lDetail.Add("Outstand|Double");
            }
            else
            {
                lDetail.Add("Debit|Double");
                lDetail.Add("Credit|Double");
            }
            lDetail.Add("Balance|Double");
            lDetail.Add("sTotalAmountInWords");
            lDetail.Add("ToDate");
            lDetail.Add("sJobCode");
            lDetail.Add("sJobDescription");
            lDetail.Add("sJobRemark");
            lDetail.Add("sJobType");
            lDetail.Add("sJobLocation");
            lDetail.Add("sJobPerson");
            lDetail.Add("dtJobStart");
            lDetail.Add("dtJobEnd");
            lDetail.Add("nJobAmount");
            lDetail.Add("nJobCost");
            lDetail.Add("nJobPercent");
            lDetail.Add("sBPCode");
            lDetail.Add("sBPName");
            lDetail.Add("sBPUEN");
            lDetail.Add("sBPRef");
            lDetail.Add("sBPCreditLimit|Double");
            lDetail.Add("sPersonInCharge");
            lDetail.Add("sCurrencyCode");
            lDetail.Add("sCurrencyName");
            lDetail.Add("sCurrencySymbol");
            lDetail.Add("sCurrencyFormat");
            lDetail.Add("sBPLocationCode");
            lDetail.Add("sBPLocationName");
            lDetail.Add("sBPLocationAddr1");
            lDetail.Add("sBPLocationAddr2");
            lDetail.Add("sBPLocationAddr3");
            lDetail.Add("sBPLocationAttn");
            lDetail.Add("sBPLocationContact");
            lDetail.Add("sBPLocationFax");
            lDetail.Add("sBPLocationEmail");
            lDetail.Add("sBPLocationWebsite");
            // Columns are matched by substring, so any other dtAge column with 'Age' anywhere in
            // its name is added too.
            foreach (DataColumn dc in dtAge.Columns)
            {
                if (dc.ColumnName.Contains("Age")) lDetail.Add(dc.ColumnName + "|Double");
            }
            return lDetail.ToArray();
        }
        #endregion          



        #region Module 1
        /// <summary>
        /// Walks the invoice-layout rows from getStatementDS in order and writes one formatted row
        /// for each, for the Cat ageing shape. The address is fetched once per BP change and the
        /// decimal format once per currency change, relying on the query's ORDER BY to keep rows
        /// grouped. Every output row repeats its BP's Cat0..Cat5 and Total, and ToDate carries dtTo
        /// in the user's date format.
        /// </summary>
        public static DataSet getSOADetail1(DataTable dtSOA, DateTime dtTo, int iAddrType)
        {
            // Column names are those that fillRow and the Cat fillAgeing write; every value is
            // stored as text.
            DataSet dsResult = JALRABEXUtility.createDataSet("DocuType", "DocuRef", "Date", "BPCode", "BP", "Document", "Currency", "Invoice", "Paid", "Outstand", "Format", "Address", "ToDate", "Cat0", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Total");
            string sBPCode = "";
            string sAddress = "";
            string sCurrencyCode = "";
            string sFormat = "";
            string sJob = "";
            foreach (DataRow dr in dtSOA.Rows)
            {
                // sBPCode starts as "", so the first row always fetches an address.
                if (sBPCode != Convert.ToString(dr["sBPCode"]))
                {
                    sBPCode = Convert.ToString(dr["sBPCode"]);
                    sAddress = JALRABEXUtility.getBPAddress(Convert.ToString(dr["sBPCode"]), iAddrType);
                }
                if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]))
                {
                    sCurrencyCode = Convert.ToString(dr["sCurrencyCode"]);
                    sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                }
                // sJob tracks the current job for the 'BP - job' label in fillRow.
                if (sJob != Convert.ToString(dr["sJobCode"])) sJob = Convert.ToString(dr["sJobCode"]);
                DataRow drNew = dsResult.Tables[0].Rows.Add();
              
                fillRow(drNew, dr, sBPCode, sJob, sAddress, sCurrencyCode, sFormat);
                fillAgeing(drNew, dr, sFormat);
                drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
            }
            return dsResult;
        }
        #endregion
        #region Logic2

        /// <summary>
        /// Fills one invoice-layout row from a document row. Amounts are formatted with sFormat and
        /// Paid is negated for display, as in getStatementDT. BPCode shows the BP code alone or 'BP
        /// - job', for example C01 - J7. Document uses the shared rule: number alone without a
        /// reference, reference alone for OI, SI, OS, SD and SC, otherwise 'number (reference)'.
        /// </summary>
        private static void fillRow(DataRow drNew, DataRow dr, string sBPCode, string sJob, string sAddress, string sCurrencyCode, string sFormat)
        {
            decimal nInvoice = JALRABEXConvert.ToDecimal(dr["nInvoiceAmt"]);
            decimal nPaid = JALRABEXConvert.ToDecimal(dr["nPaidAmt"]);
            decimal nOutstand = JALRABEXConvert.ToDecimal(dr["nOutstandAmt"]);

            drNew["Date"] = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
            if (sJob != "") drNew["BPCode"] = sBPCode + " - " + sJob;
            else drNew["BPCode"] = sBPCode;
            drNew["BP"] = dr["sBPName"];
            if (Convert.ToString(dr["sDocuRef"]) == "") drNew["Document"] = dr["sDocuNum"];
            else
            {
                string sDocuType = Convert.ToString(dr["sDocuType"]);
                if (sDocuType == "OI" || sDocuType == "SI" || sDocuType == "OS" || sDocuType == "SD" || sDocuType == "SC")
                    drNew["Document"] = Convert.ToString(dr["sDocuRef"]);
                else drNew["Document"] = Convert.ToString(dr["sDocuNum"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
            }
            drNew["Currency"] = sCurrencyCode;
            drNew["DocuType"] = dr["sDocuType"];
            // DocuRef holds the document number here as well.
            drNew["DocuRef"] = dr["sDocuNum"];
            drNew["Invoice"] = nInvoice.ToString(sFormat);
            drNew["Paid"] = (-nPaid).ToString(sFormat);
            drNew["Outstand"] = nOutstand.ToString(sFormat);
            // Format is stored on the row so the report can format further figures the same way.
            drNew["Format"] = sFormat;
            drNew["Address"] = sAddress;
        }
        #endregion
        #region Module 2

        #region stable
        /// <summary>
        /// Walks the debit/credit rows from getStatementDS for the Cat ageing shape, keeping a
        /// running balance per BP, currency and job. In '_02_' mode a line linked to another
        /// document appears under a header row for its own document, followed by one indented
        /// detail row per linked document. The header later gets the document's net total appended.
        /// Unlinked lines, and every line in other modes, make one combined row.
        /// </summary>
        public static DataSet getSOADetail2(DataTable dtSOA, DateTime dtTo, int iAddrType, string sQuery)
        {
            DataSet dsResult = JALRABEXUtility.createDataSet("Date", "BPCode", "BP", "Document", "Currency", "Debit", "Credit", "Balance", "Format", "Address", "ToDate", "Cat0", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Total", "Rows|Int32", "TotalRows|Int32");
            string sBPCode = "";
            string sAddress = "";
            string sCurrencyCode = "";
            string sFormat = "";
            string sJob = "";
            // nAmount is the running balance; it restarts at 0 at each new BP, currency or job and
            // is increased before a row is written, so a row's Balance includes its own amount.
            decimal nAmount = 0;
            decimal nRowAmt;
            // drNew is the open header row in '_02_' mode, null when none is open; sOld holds its
            // 'type|number' key and nDocu the sum of its lines.
            DataRow drNew = null;
            string sOld = "";
            decimal nDocu = 0;

            foreach (DataRow dr in dtSOA.Rows)
            {
                // Rows arrive ordered by BP name, BP, currency, job and iOrder, so a change in any
                // of the three keys starts a new balance block.
                if (sBPCode != Convert.ToString(dr["sBPCode"]) || sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]) || sJob != Convert.ToString(dr["sJobCode"]))
                {
                    nAmount = 0;
                    if (sBPCode != Convert.ToString(dr["sBPCode"]))
                    {
                        sBPCode = Convert.ToString(dr["sBPCode"]);
                        sAddress = JALRABEXUtility.getBPAddress(Convert.ToString(dr["sBPCode"]), iAddrType);
                    }
                    if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]))
                    {
                        sCurrencyCode = Convert.ToString(dr["sCurrencyCode"]);
                        sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                    }
                    if (sJob != Convert.ToString(dr["sJobCode"])) sJob = Convert.ToString(dr["sJobCode"]);
                }
                nRowAmt = JALRABEXConvert.ToDecimal(dr["nGLTAmt"]);
                nAmount = nAmount + nRowAmt;
                string sDocuType = Convert.ToString(dr["sDocuType"]);
                string sRefType = Convert.ToString(dr["sGLRef_1"]);
                // sNext identifies the row's own document; consecutive rows with the same key
                // belong under one header.
                string sNext = Convert.ToString(dr["sDocuType"]) + "|" + Convert.ToString(dr["sDocuNum"]);
                if (sQuery == "_02_")
                {
                    // Same document as the open header: its total grows, and the code below writes
                    // another detail row.
                    if (drNew != null && sNext == sOld)
                    {
                        nDocu = nDocu + nRowAmt;
                    }
                    else if (drNew != null && sNext != sOld)
                    {
                        drNew["Document"] = Convert.ToString(drNew["Document"]) + ": [" + nDocu.ToString(sFormat) + "]";
                        drNew = null;
                        nDocu = 0;
                        sOld = "";
                    }
                    // An empty sGLRef_1 means the line is its own document or a Balance B/F row,
                    // so it gets one combined row with date, label and amounts.
                    if (sRefType == "")
                    {
                        DataRow drNew1 = dsResult.Tables[0].Rows.Add();
                        fillRow(drNew1, dr, true, true, sRefType, sBPCode, sAddress, sCurrencyCode, sFormat, nAmount);
                        fillAgeing(drNew1, dr, sFormat);
                        drNew1["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                    }
                    else
                    {
                        // The first linked line of a document opens the header, which carries only
                        // the date and document number; its amount starts nDocu.
                        if (drNew == null)
                        {
                            drNew = dsResult.Tables[0].Rows.Add();
                            fillRow(drNew, dr, true, false, sRefType, sBPCode, sAddress, sCurrencyCode, sFormat, nAmount);
                            fillAgeing(drNew, dr, sFormat);
                            drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                            sOld = sNext;
                            nDocu = nRowAmt;
                        }

                        // Each linked line adds a detail row labelled with the document it refers
                        // to, carrying the amount and running balance.
                        DataRow drNew2 = dsResult.Tables[0].Rows.Add();
                        fillRow(drNew2, dr, false, true, sRefType, sBPCode, sAddress, sCurrencyCode, sFormat, nAmount);
                        fillAgeing(drNew2, dr, sFormat);
                        drNew2["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                    }
                }
                else
                {
                    // Outside '_02_' every line is written as one combined row.
                    DataRow drNew2 = dsResult.Tables[0].Rows.Add();
                    fillRow(drNew2, dr, true, true, sRefType, sBPCode, sAddress, sCurrencyCode, sFormat, nAmount);
                    fillAgeing(drNew2, dr, sFormat);
                    drNew2["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                }
            }
            return dsResult;
        }
        #endregion
        /// <summary>
        /// Fills one debit/credit row. isHeader alone writes the date and document number; isDetail
        /// alone writes ' - ' and the linked document plus the amounts; both together write the
        /// date, a full label and the amounts. The linked document is sGLRef_4 when the reference
        /// type is OI, SI, OS, SD or SC, else sGLRef_2. BPCode becomes 'BP - job' when the row has
        /// a job.
        /// </summary>
        private static void fillRow(DataRow drNew, DataRow dr, bool isHeader, bool isDetail, string sRefType, string sBPCode, string sAddress, string sCurrencyCode, string sFormat, decimal nBalance)
        {
            if (isHeader) drNew["Date"] = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
            if (Convert.ToString(dr["sJobCode"]) != "") drNew["BPCode"] = Convert.ToString(dr["sBPCode"]) + " - " + Convert.ToString(dr["sJobCode"]);
            else drNew["BPCode"] = dr["sBPCode"];
            drNew["BP"] = dr["sBPName"];
            drNew["Address"] = sAddress;
            if (isHeader && !isDetail) drNew["Document"] = dr["sDocuNum"];
            else if (!isHeader && isDetail)
            {
                // Detail labels are indented under their header, for example ' - IV1'.
                if (sRefType == "OI" || sRefType == "SI" || sRefType == "OS" || sRefType == "SD" || sRefType == "SC") drNew["Document"] = " - " + dr["sGLRef_4"];
                else drNew["Document"] = " - " + dr["sGLRef_2"];
            }
            else
            {
                string sDocuType = Convert.ToString(dr["sDocuType"]);
                // Combined rows without a link use the shared label rule, except that OI, SI, OS,
                // SD and SC fall back to the number when their reference is empty.
                if (sRefType == "")
                {
                    string sDocuRef = Convert.ToString(dr["sDocuRef"]);
                    if (sDocuType == "OI" || sDocuType == "SI" || sDocuType == "OS" || sDocuType == "SD" || sDocuType == "SC")
                        drNew["Document"] = (sDocuRef == "" ? dr["sDocuNum"] : dr["sDocuRef"]);
                    else
                    {
                        if (sDocuRef == "") drNew["Document"] = dr["sDocuNum"];
                        else drNew["Document"] = Convert.ToString(dr["sDocuNum"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
                    }
                }
                else
                {
                    // Combined rows with a link show both, for example 'RV9 - IV1'.
                    if (sRefType == "OI" || sRefType == "SI" || sRefType == "OS" || sRefType == "SD" || sRefType == "SC")
                        drNew["Document"] = Convert.ToString(dr["sDocuNum"]) + " - " + Convert.ToString(dr["sGLRef_4"]);
                    else drNew["Document"] = Convert.ToString(dr["sDocuNum"]) + " - " + Convert.ToString(dr["sGLRef_2"]);
                }
            }
            drNew["Currency"] = sCurrencyCode;
            drNew["Format"] = sFormat;
            // Header-only rows get no amounts, so a document's lines are not counted twice in the
            // layout.
            if (isDetail)
            {
                decimal nAmount = JALRABEXConvert.ToDecimal(dr["nGLTAmt"]);
                // A negative net amount is shown as a positive Credit and any other as Debit, so a
                // -250 line shows Credit 250 and leaves Debit empty.
                if (nAmount < 0) drNew["Credit"] = (-nAmount).ToString(sFormat);
                else drNew["Debit"] = nAmount.ToString(sFormat);

                drNew["Balance"] = nBalance.ToString(sFormat);
            }
        }
        #endregion



        #region Module 3

        /// <summary>
        /// Typed invoice-layout walker for the ageing-type branch. Each row is copied with its BP,
        /// job and currency details, its location and its Age columns, and the running Balance sums
        /// nOutstandAmt within each BP, currency and job. BP extras (default location, reference,
        /// credit limit, person in charge) are parsed from the info XML at each BP change. The
        /// amount in words is taken from AgeTotal at each block change.
        /// </summary>
        public static DataSet getSOADetail3(DataTable dtSOA, DateTime dtTo, int iAddrType, string sQuery)
        {
            // The DataSet's Age columns come from dtSOA itself, which carries the AgeingQuery
            // columns through the b.* join.
            DataSet dsResult = JALRABEXUtility.createDataSet(getSOADetailColumnsList(true,dtSOA));
            string sBPCode = "";
            string sCurrencyCode = "";
            string sFormat = "";
            string sJob = "";
            decimal nAmount = 0;
            string sLimit = "";
            string sPIC = "";
            string sWords = "";
            string sLocation = "", sReference = "";
            // sTo is the cut-off that getPaymentReference uses for each row's payment references.
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataRow drLoc = null;

            foreach (DataRow dr in dtSOA.Rows)
            {
                // A change of BP, currency or job restarts the balance and refreshes the words for
                // the new block.
                if (sBPCode != Convert.ToString(dr["sBPCode"]) || sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]) || sJob != Convert.ToString(dr["sJobCode"]))
                {
                    nAmount = 0;
                    // Every row of a block carries the same AgeTotal from the ageing join, so the
                    // first row's value serves the whole block.
                    sWords = JALRABEXConvert.ConvertNumberToWords(JALRABEXConvert.ToDecimal(dr["AgeTotal"]), Convert.ToString(dr["sCurrencyCode"]));
                    if (sBPCode != Convert.ToString(dr["sBPCode"]))
                    {
                        sBPCode = Convert.ToString(dr["sBPCode"]);
                        // The extras are cleared first so a BP without XML, or without some
                        // element, shows blanks rather than the previous BP's values.
                        sLimit = ""; sReference = ""; sLocation = ""; sPIC = "";
                        XmlDocument xmlBPInfo = new XmlDocument();
                        try
                        {
                            // iAddrType 2 reads sBPInfoVXml and any other value sBPInfoCXml; a
                            // null or malformed value makes LoadXml throw and the XML is treated
                            // as absent.
                            if (iAddrType == 2) xmlBPInfo.LoadXml(Convert.ToString(dr["sBPInfoVXml"]));
                            else xmlBPInfo.LoadXml(Convert.ToString(dr["sBPInfoCXml"]));
                        }
                        catch
                        {
                            xmlBPInfo = null;
                        }
                        if (xmlBPInfo != null)
                        {
                            try
                            {
                                // Each element is optional: when it is missing the indexer yields
                                // null, reading InnerText throws, and the empty value stays.
                                sLocation = xmlBPInfo.GetElementsByTagName("DefaultLocation")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sReference = xmlBPInfo.GetElementsByTagName("Reference")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sLimit = xmlBPInfo.GetElementsByTagName("CreditLimit")[0].InnerText;
                            }
                            catch { }
                            try
                            {
                                sPIC = xmlBPInfo.GetElementsByTagName("PersonInCharge")[0].InnerText;
                            }
                            catch { }
                        }

                        // The location comes from the in-memory location buffer, matching the BP
                        // and its default location code; when none matches the location columns
                        // stay empty.
                        DataRow[] rows = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '"+sBPCode+"' AND sBPLocationCode = '"+sLocation+"'");
                        if (rows.Length != 0) drLoc = rows[0];
                        else drLoc = null;
                    }
                    if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]))
                    {
                        sCurrencyCode = Convert.ToString(dr["sCurrencyCode"]);
                        sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                    }
                    if (sJob != Convert.ToString(dr["sJobCode"])) sJob = Convert.ToString(dr["sJobCode"]);
                }
                // Balance adds each document's outstanding amount, so after documents of 600 and
                // 150 the second row shows 750.
                nAmount = nAmount + JALRABEXConvert.ToDecimal(dr["nOutstandAmt"]);

                DataRow drNew = dsResult.Tables[0].Rows.Add();
                fillRow(drNew, dr, sTo, sReference, sLimit, sPIC, nAmount);
                if (drLoc != null) fillLocation(drNew, drLoc);
                // Age columns are copied raw from the query row; they are the same for every row
                // of a block.
                fillAgeing(drNew, dtSOA, dr);
                drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                drNew["sCurrencyFormat"] = sFormat;
                drNew["sTotalAmountInWords"] = sWords;
            }
            return dsResult;
        }
        
        /// <summary>
        /// Rewrites the Year ageing headings in SOA.rdlc under CurrentAccess.sConfigPath. It builds
        /// twelve 'MMM yyyy' month labels starting at the company's accounting period start for
        /// dtTo. Every Value element whose whole text is one of the placeholders |Year00| to
        /// |Year11| gets the matching label, then the file is deleted and saved again. Any
        /// exception is swallowed, so a missing or unreadable file changes nothing and raises no
        /// error.
        /// </summary>
        public static void ReplaceSOAAgeingColumnName(DateTime dtTo)
        {
            try
            { 
            List<string> sDate = new List<string>();
            DateTime dtInterval = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
            
            // Label i matches Year bucket i of AgeingQuery, which also starts at the period start
            // and steps forward one month.
            for (int i = 0; i <= 11; i++)
            {
                DateTime x = dtInterval.AddMonths(i);
                sDate.Add(x.ToString("MMM yyyy"));
            }

            string filePath = CurrentAccess.sConfigPath + "\\Reports\\SOA.rdlc";
            XmlDocument reportXML = new XmlDocument();
            reportXML.Load(filePath);
            XmlNodeList xmlNodes = reportXML.GetElementsByTagName("Value");


            foreach (XmlNode node in xmlNodes)
            {              
                // Only exact matches are replaced; a Value holding other text around a placeholder
                // is left alone.
                switch (node.InnerText)
                {
                    case "|Year00|": node.InnerText = sDate[0]; break;
                    case "|Year01|": node.InnerText = sDate[1]; break;
                    case "|Year02|": node.InnerText = sDate[2]; break;
                    case "|Year03|": node.InnerText = sDate[3]; break;
                    case "|Year04|": node.InnerText = sDate[4]; break;
                    case "|Year05|": node.InnerText = sDate[5]; break;
                    case "|Year06|": node.InnerText = sDate[6]; break;
                    case "|Year07|": node.InnerText = sDate[7]; break;
                    case "|Year08|": node.InnerText = sDate[8]; break;
                    case "|Year09|": node.InnerText = sDate[9]; break;
                    case "|Year10|": node.InnerText = sDate[10]; break;
                    case "|Year11|": node.InnerText = sDate[11]; break;
                }
            }
            // The file is deleted before the document is saved to the same path.
            JALRABEXUtility.DeleteFile(filePath);
            reportXML.Save(filePath);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Typed debit/credit walker for the ageing-type branch: the header/detail grouping of
        /// getSOADetail2 combined with the BP, location and Age handling of getSOADetail3. Balance
        /// restarts at each BP, currency or job and adds nGLTAmt. In '_02_' mode a header's
        /// DocuInfo gets the document's net total appended when the next document starts.
        /// </summary>
        public static DataSet getSOADetail4(DataTable dtSOA, DateTime dtTo, int iAddrType, string sQuery)
        {
            DataSet dsResult = JALRABEXUtility.createDataSet(getSOADetailColumnsList(false, dtSOA));
            string sBPCode = "";
            string sCurrencyCode = "";
            string sFormat = "";
            string sJob = "";
            decimal nAmount = 0;
            decimal nRowAmt;
            string sLimit = "";
            string sPIC = "";
            string sWords = "";
            string sLocation = "", sReference = "";
            string sTo = JALRABEXDate.DateToDBString(dtTo,false);
            DataRow drLoc = null;

            // drNew2 is the open header row, sOld its 'type|number' key and nDocu its running
            // total.
            DataRow drNew2 = null;
            string sOld = "";
            decimal nDocu = 0;

            foreach (DataRow dr in dtSOA.Rows)
            {
                // Block boundaries follow getStatementDS's ORDER BY, which sorts by BP name, BP,
                // currency, job and iOrder.
                if (sBPCode != Convert.ToString(dr["sBPCode"]) || sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]) || sJob != Convert.ToString(dr["sJobCode"]))
                {
                    nAmount = 0;
                    // sWords is computed from this first row's AgeTotal, which every row of the
                    // block carries from the ageing join.
                    sWords = JALRABEXConvert.ConvertNumberToWords(JALRABEXConvert.ToDecimal(dr["AgeTotal"]), sCurrencyCode);
                    if (sBPCode != Convert.ToString(dr["sBPCode"]))
                    {
                        sBPCode = Convert.ToString(dr["sBPCode"]);
                        sLimit = ""; sReference = ""; sLocation = ""; sPIC = "";
                        XmlDocument xmlBPInfo = new XmlDocument();
                        try
                        {
                            if (iAddrType == 2) xmlBPInfo.LoadXml(Convert.ToString(dr["sBPInfoVXml"]));
                            else xmlBPInfo.LoadXml(Convert.ToString(dr["sBPInfoCXml"]));
                        }
                        catch
                        {
                            xmlBPInfo = null;
                        }
                        if (xmlBPInfo != null)
                        {
                            try
                            {
                                sLocation = xmlBPInfo.GetElementsByTagName("DefaultLocation")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sReference = xmlBPInfo.GetElementsByTagName("Reference")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sLimit = xmlBPInfo.GetElementsByTagName("CreditLimit")[0].InnerText;
                            }
                            catch { }
                            try
                            {
                                sPIC = xmlBPInfo.GetElementsByTagName("PersonInCharge")[0].InnerText;
                            }
                            catch { }
                        }

                        DataRow[] rows = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode + "' AND sBPLocationCode = '" + sLocation + "'");
                        if (rows.Length != 0) drLoc = rows[0];
                        else drLoc = null;
                    }
                    if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]))
                    {
                        sCurrencyCode = Convert.ToString(dr["sCurrencyCode"]);
                        sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                    }
                    if (sJob != Convert.ToString(dr["sJobCode"])) sJob = Convert.ToString(dr["sJobCode"]);
                }
                nRowAmt = JALRABEXConvert.ToDecimal(dr["nGLTAmt"]);
                // The running balance includes the current line before the line is written.
                nAmount = nAmount + nRowAmt;
                string sDocuType = Convert.ToString(dr["sDocuType"]);
                string sRefType = Convert.ToString(dr["sGLRef_1"]);
                string sNext = Convert.ToString(dr["sDocuType"]) + "|" + Convert.ToString(dr["sDocuNum"]);
                if (sQuery == "_02_")
                {
                    if (drNew2 != null && sNext == sOld)
                    {
                            nDocu = nDocu + nRowAmt;
                    }
                    else if (drNew2 != null && sNext != sOld)
                    {
                        // Closing a header appends its total to DocuInfo, giving for example 'RV9:
                        // [-500.00]'.
                        drNew2["DocuInfo"] = Convert.ToString(drNew2["DocuInfo"]) + ": [" + nDocu.ToString(sFormat) + "]";
                        drNew2 = null;
                        nDocu = 0;
                        sOld = "";
                    }
                    // Unlinked lines, including Balance B/F, become single combined rows.
                    if (sRefType == "")
                    {
                        DataRow drNew = dsResult.Tables[0].Rows.Add();
                        fillRow(drNew, dr, true, true, sRefType, sReference, sLimit, sPIC, nAmount);
                        if (drLoc != null) fillLocation(drNew, drLoc);
                        fillAgeing(drNew, dtSOA, dr);
                        drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                        drNew["sCurrencyFormat"] = sFormat;
                        drNew["sTotalAmountInWords"] = sWords;
                    }
                    else
                    {
                        // The first linked line of a document opens a header with the document's
                        // date and number and no amounts.
                        if (drNew2 == null)
                        {
                            drNew2 = dsResult.Tables[0].Rows.Add();
                            fillRow(drNew2, dr, true, false, sRefType, sReference, sLimit, sPIC, nAmount);
                            if (drLoc != null) fillLocation(drNew2, drLoc);
                            fillAgeing(drNew2, dtSOA, dr);
                            drNew2["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                            drNew2["sCurrencyFormat"] = sFormat;
                            drNew2["sTotalAmountInWords"] = sWords;
                            sOld = sNext;
                            nDocu = nRowAmt;
                        }

                        // Each linked line then adds a detail row with ' - ' and the linked
                        // document.
                        DataRow drNew = dsResult.Tables[0].Rows.Add();
                        fillRow(drNew, dr, false, true, sRefType, sReference, sLimit, sPIC, nAmount);
                        if (drLoc != null) fillLocation(drNew, drLoc);
                        fillAgeing(drNew, dtSOA, dr);
                        drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                        drNew["sCurrencyFormat"] = sFormat;
                        drNew["sTotalAmountInWords"] = sWords;
                    }
                }
                else
                {
                    // Outside '_02_' each line is one combined row.
                    DataRow drNew = dsResult.Tables[0].Rows.Add();
                    fillRow(drNew, dr, true, true, sRefType, sReference, sLimit, sPIC, nAmount);
                    if (drLoc != null) fillLocation(drNew, drLoc);
                    fillAgeing(drNew, dtSOA, dr);
                    drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                    drNew["sCurrencyFormat"] = sFormat;
                    drNew["sTotalAmountInWords"] = sWords;
                }
            }
            return dsResult;
        }

        #region Logic
        /// <summary>
        /// Copies one invoice-layout document row into a typed output row. DocuInfo follows the
        /// shared label rule. PaymentRef lists references of RV and PV lines settling the document
        /// up to sTo, which costs one query per row. Amounts are copied unformatted, and Paid keeps
        /// the sign of nPaidAmt. BPCode is 'BP - job' when a job exists while sBPCode keeps the
        /// plain BP code, and the credit limit text is converted to decimal.
        /// </summary>
        private static void fillRow(DataRow drNew, DataRow dr, string sTo, string sRef, string sLimit, string sPIC, decimal nBalance)
        {
            drNew["DocuDate"] = dr["dtGLDate"];
            drNew["DocuDueDate"] = dr["dtGLDueDate"];
            drNew["DocuType"] = dr["sDocuType"];
            drNew["DocuNum"] = dr["sDocuNum"];
            drNew["DocuRef"] = dr["sDocuRef"];
            if (Convert.ToString(dr["sDocuRef"]) == "") drNew["DocuInfo"] = dr["sDocuNum"];
            else
            {
                string sDocuType = Convert.ToString(dr["sDocuType"]);
                if (sDocuType == "OI" || sDocuType == "SI" || sDocuType == "OS" || sDocuType == "SD" || sDocuType == "SC")
                    drNew["DocuInfo"] = Convert.ToString(dr["sDocuRef"]);
                else drNew["DocuInfo"] = Convert.ToString(dr["sDocuNum"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
            }
            // getPaymentReference queries the ledger once for each row.
            drNew["PaymentRef"] = getPaymentReference(Convert.ToString(dr["sDocuType"]), Convert.ToString(dr["sDocuNum"]), sTo);
            drNew["Invoice"] = dr["nInvoiceAmt"];
            drNew["Paid"] = dr["nPaidAmt"];
            drNew["Outstand"] = dr["nOutstandAmt"];


            drNew["Balance"] = nBalance;
            drNew["sJobCode"] = dr["sJobCode"];
            drNew["sJobDescription"] = dr["sJobDescription"];
            drNew["sJobRemark"] = dr["sJobRemark"];
            drNew["sJobType"] = dr["sJobType"];
            drNew["sJobLocation"] = dr["sJobLocation"];
            drNew["sJobPerson"] = dr["sJobPerson"];
            drNew["dtJobStart"] = dr["dtJobStart"];
            drNew["dtJobEnd"] = dr["dtJobEnd"];
            drNew["nJobAmount"] = dr["nJobAmount"];
            drNew["nJobCost"] = dr["nJobCost"];
            drNew["nJobPercent"] = dr["nJobPercent"];
            if (Convert.ToString(dr["sJobCode"]) != "") drNew["BPCode"] = Convert.ToString(dr["sBPCode"]) + " - " + Convert.ToString(dr["sJobCode"]);
            else drNew["BPCode"] = dr["sBPCode"];
            drNew["sBPName"] = dr["sBPName"];
            drNew["sBPUEN"] = dr["sBPUEN"];
            drNew["sBPCode"] = dr["sBPCode"];
            drNew["sBPRef"] = sRef;
            drNew["sBPCreditLimit"] = JALRABEXConvert.ToDecimal(sLimit);
            drNew["sPersonInCharge"] = sPIC;
            drNew["sCurrencyCode"] = dr["sCurrencyCode"];
            drNew["sCurrencyName"] = dr["sCurrencyName"];
            drNew["sCurrencySymbol"] = dr["sCurrencySymbol"];
        }
        /// <summary>
        /// Debit/credit counterpart of the typed fillRow, with the header/detail split of
        /// getSOADetail2. Header-only rows get the document number as DocuInfo and no amounts,
        /// detail-only rows ' - ' plus the linked document, and combined rows a full label. Here
        /// sBPCode receives the 'BP - job' form and BPCode is not written.
        /// </summary>
        private static void fillRow(DataRow drNew, DataRow dr, bool isHeader, bool isDetail, string sRefType, string sRef, string sLimit, string sPIC, decimal nBalance)
        {
            if (isHeader) drNew["DocuDate"] = dr["dtGLDate"];
            drNew["DocuDate"] = dr["dtGLDate"];
            drNew["DocuDueDate"] = dr["dtGLDueDate"];
            drNew["DocuType"] = dr["sDocuType"];
            drNew["DocuNum"] = dr["sDocuNum"];
            drNew["DocuRef"] = dr["sDocuRef"];

            if (isHeader && !isDetail) drNew["DocuInfo"] = dr["sDocuNum"];
            else if (!isHeader && isDetail)
            {
                if (sRefType == "OI" || sRefType == "SI" || sRefType == "OS" || sRefType == "SD" || sRefType == "SC") drNew["DocuInfo"] = " - " + dr["sGLRef_4"];
                else drNew["DocuInfo"] = " - " + dr["sGLRef_2"];
            }
            else
            {
                string sType = Convert.ToString(dr["sDocuType"]);
                if (sRefType == "")
                {
                    string sDocuRef = Convert.ToString(dr["sDocuRef"]);
                    if (sType == "OI" || sType == "SI" || sType == "OS" || sType == "SD" || sType == "SC")
                        drNew["DocuInfo"] = (sDocuRef == "" ? dr["sDocuNum"] : dr["sDocuRef"]);
                    else
                    {
                        if (sDocuRef == "") drNew["DocuInfo"] = dr["sDocuNum"];
                        else drNew["DocuInfo"] = Convert.ToString(dr["sDocuNum"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
                    }
                }
                else
                {
                    if (sRefType == "OI" || sRefType == "SI" || sRefType == "OS" || sRefType == "SD" || sRefType == "SC")
                        drNew["DocuInfo"] = Convert.ToString(dr["sDocuNum"]) + " - " + Convert.ToString(dr["sGLRef_4"]);
                    else drNew["DocuInfo"] = Convert.ToString(dr["sDocuNum"]) + " - " + Convert.ToString(dr["sGLRef_2"]);
                }
            }

            drNew["sJobCode"] = dr["sJobCode"];
            drNew["sJobDescription"] = dr["sJobDescription"];
            drNew["sJobRemark"] = dr["sJobRemark"];
            drNew["sJobType"] = dr["sJobType"];
            drNew["sJobLocation"] = dr["sJobLocation"];
            drNew["sJobPerson"] = dr["sJobPerson"];
            drNew["dtJobStart"] = dr["dtJobStart"];
            drNew["dtJobEnd"] = dr["dtJobEnd"];
            drNew["nJobAmount"] = dr["nJobAmount"];
            drNew["nJobCost"] = dr["nJobCost"];
            drNew["nJobPercent"] = dr["nJobPercent"];
            if (Convert.ToString(dr["sJobCode"]) != "") drNew["sBPCode"] = Convert.ToString(dr["sBPCode"]) + " - " + Convert.ToString(dr["sJobCode"]);
            else drNew["sBPCode"] = dr["sBPCode"];
            drNew["sBPName"] = dr["sBPName"];
            drNew["sBPUEN"] = dr["sBPUEN"];
            drNew["sBPRef"] = sRef;
            drNew["sBPCreditLimit"] = JALRABEXConvert.ToDecimal(sLimit);
            drNew["sPersonInCharge"] = sPIC;
            drNew["sCurrencyCode"] = dr["sCurrencyCode"];
            drNew["sCurrencyName"] = dr["sCurrencyName"];
            drNew["sCurrencySymbol"] = dr["sCurrencySymbol"];

            // Only detail rows carry amounts: a negative net goes to Credit as a positive number,
            // anything else to Debit, and Balance is the running total.
            if (isDetail)
            {
                decimal nAmount = JALRABEXConvert.ToDecimal(dr["nGLTAmt"]);
                if (nAmount < 0) drNew["Credit"] = -nAmount;
                else drNew["Debit"] = nAmount;

                drNew["Balance"] = nBalance;
            }
        }
        #endregion

        /// <summary>
        /// Copies the ten location fields by name; the output table must have these columns, which
        /// getSOADetailColumnsList provides.
        /// </summary>
        private static void fillLocation(DataRow drNew, DataRow drLocation)
        {
            drNew["sBPLocationCode"] = drLocation["sBPLocationCode"];
            drNew["sBPLocationName"] = drLocation["sBPLocationName"];
            drNew["sBPLocationAddr1"] = drLocation["sBPLocationAddr1"];
            drNew["sBPLocationAddr2"] = drLocation["sBPLocationAddr2"];
            drNew["sBPLocationAddr3"] = drLocation["sBPLocationAddr3"];
            drNew["sBPLocationAttn"] = drLocation["sBPLocationAttn"];
            drNew["sBPLocationContact"] = drLocation["sBPLocationContact"];
            drNew["sBPLocationFax"] = drLocation["sBPLocationFax"];
            drNew["sBPLocationEmail"] = drLocation["sBPLocationEmail"];
            drNew["sBPLocationWebsite"] = drLocation["sBPLocationWebsite"];
        }
        /// <summary>
        /// Copies the fixed Cat0..Cat5 and Total ageing values as formatted strings; the source row
        /// needs these columns, as AgeingQuery01 with an empty sAgeType supplies.
        /// </summary>
        private static void fillAgeing(DataRow drNew, DataRow dr, string sFormat)
        {
            drNew["Cat0"] = JALRABEXConvert.ToDecimal(dr["Cat0"]).ToString(sFormat);
            drNew["Cat1"] = JALRABEXConvert.ToDecimal(dr["Cat1"]).ToString(sFormat);
            drNew["Cat2"] = JALRABEXConvert.ToDecimal(dr["Cat2"]).ToString(sFormat);
            drNew["Cat3"] = JALRABEXConvert.ToDecimal(dr["Cat3"]).ToString(sFormat);
            drNew["Cat4"] = JALRABEXConvert.ToDecimal(dr["Cat4"]).ToString(sFormat);
            drNew["Cat5"] = JALRABEXConvert.ToDecimal(dr["Cat5"]).ToString(sFormat);
            drNew["Total"] = JALRABEXConvert.ToDecimal(dr["Total"]).ToString(sFormat);
        }
        /// <summary>
        /// Copies by name every column of dt containing 'Age', so it follows however many buckets
        /// the query produced; drNew's table needs the same columns, as when its DataSet was built
        /// from dt.
        /// </summary>
        private static void fillAgeing(DataRow drNew, DataTable dt, DataRow dr)
        {

            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName.Contains("Age")) drNew[dc.ColumnName] = dr[dc.ColumnName];          
            }
        }
        #endregion

        #endregion

        #region Unused Codes


        /// <summary>
        /// Dispatches the chart-based report: computes fixed 30-day ageing with getAgeingAnalysis
        /// and passes it to the matching getSOADetail overload. sType 'dtSOA1' gives the invoice
        /// layout, 'dtSOA2' the debit/credit layout and any other value null.
        /// </summary>
        public static DataSet getStatementDSOld(string sType, string sQuery, string sChart, int iAddrType, DateTime dtFrom, DateTime dtTo, bool bReverse, string sBP, bool bZero, string sPersonInCharge)
        {
            DataTable dt = new DataTable();
            if (sChart == "")
            {
                if (iAddrType == 1) throw new Exception("Unable to generate report. No Trade Debtor Account");
                if (iAddrType == 2) throw new Exception("Unable to generate report. No Trade Creditor Account");
                throw new Exception("Unable to generate report. No Trade Debtor and Trade Creditor Account");
            }

            // getAgeingAnalysis builds and returns a new table; the empty dt passed in is not
            // filled.
            dt = getAgeingAnalysis(sChart, dtTo, dt, bReverse);

            if (sType == "dtSOA1") return getSOADetail1(sChart, iAddrType, dtFrom, dtTo, bReverse, sBP, bZero, sPersonInCharge, dt);
            else if (sType == "dtSOA2") return getSOADetail2(sChart, iAddrType, sQuery, dtFrom, dtTo, sBP, sPersonInCharge, dt);
            else return null;
        }

        /// <summary>
        /// Invoice layout built from one query that derives each document's BP, dates and reference
        /// through two lookups: docu, the latest GL line of each document, and adv, the latest GL
        /// line of each 'AO' reference key. Rows are then filtered in memory by person in charge
        /// and written as formatted strings. Cat ageing is looked up in dtAge by BP and currency.
        /// </summary>
        public static DataSet getSOADetail1(string sChart, int iAddrType, DateTime dtFrom, DateTime dtTo, bool bReverse, string sBP, bool bZero, string sPersonInCharge, DataTable dtAge)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataSet dsResult = JALRABEXUtility.createDataSet("DocuType", "DocuRef", "Date", "BPCode", "BP", "Document", "Currency", "Invoice", "Paid", "Outstand", "Format", "Address", "ToDate", "Cat0", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Total");

            string strQuery1 = "SELECT sCompanyCode, sChartCode, sGLRef_1, sGLRef_2, SOA.sBPCode, bp.sBPName, sCurrencyCode, sDocuRef, MIN(GLDate) AS dtGLDate, MIN(DueDate) AS DueDate, SUM(Invoiced) AS Invoiced, SUM(Paid) AS Paid, SUM(Invoiced + Paid) AS Outstand FROM(" + Environment.NewLine;
            strQuery1 += "SELECT " + Environment.NewLine;
            strQuery1 += "gl.sCompanyCode, gl.sChartCode, gl.sGLRef_1, gl.sGLRef_2, gl.sCurrencyCode, " + Environment.NewLine;
            strQuery1 += "(CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) AS GLDate, " + Environment.NewLine;
            strQuery1 += "(CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDueDate ELSE docu.dtGLDueDate END) AS DueDate, " + Environment.NewLine;
            strQuery1 += "(CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sGLRef_4 ELSE docu.sDocuRef END) AS sDocuRef, " + Environment.NewLine;
            strQuery1 += "(CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sBPCode ELSE docu.sBPCode END) AS sBPCode, " + Environment.NewLine;
            // bReverse flips which side counts as positive in both sums, as sDebit does in the
            // other builders.
            if (bReverse)
            {
                strQuery1 += "SUM(CASE WHEN gl.sDocuType = gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = 0 THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Invoiced, " + Environment.NewLine;
                strQuery1 += "SUM(CASE WHEN gl.sDocuType <> gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = 0 THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Paid " + Environment.NewLine;
            }
            else
            {
                strQuery1 += "SUM(CASE WHEN gl.sDocuType = gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = 1 THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Invoiced, " + Environment.NewLine;
                strQuery1 += "SUM(CASE WHEN gl.sDocuType <> gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = 1 THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Paid " + Environment.NewLine;
            }

            // Only the date limits gl; company and charts are applied to the grouped SOA rows
            // further down.
            strQuery1 += "FROM (SELECT * FROM jalrabexGLSummary WHERE dtGLDate <= '" + sTo + "') gl  " + Environment.NewLine;
            // The derived tables are wrapped in '{|' and '|}' markers rather than parentheses, and
            // the text is handed to getDataSet as it stands, with true.
            strQuery1 += "LEFT OUTER JOIN {|" + Environment.NewLine;
            strQuery1 += "SELECT sCompanyCode, sDocuType, sDocuNum, sDocuRef, sBPCode, dtGLDate, sCurrencyCode, dtGLDueDate FROM " + Environment.NewLine;
            strQuery1 += "(SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sGLRef_1 IS NOT NULL GROUP BY sCompanyCode, sDocuType, sDocuNum) id " + Environment.NewLine;
            strQuery1 += "LEFT OUTER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id " + Environment.NewLine;
            strQuery1 += "|} docu ON gl.sCompanyCode = docu.sCompanyCode AND gl.sGLRef_1 = docu.sDocuType AND gl.sGLRef_2 = docu.sDocuNum " + Environment.NewLine;
            strQuery1 += "LEFT OUTER JOIN {|" + Environment.NewLine;
            strQuery1 += "SELECT sCompanyCode, sGLRef_1, sGLRef_2, sGLRef_4, sDocuType, sDocuNum, sBPCode, dtGLDate, sCurrencyCode, dtGLDate AS dtGLDueDate FROM " + Environment.NewLine;
            strQuery1 += "(SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE jalrabexGLSummary.sGLRef_1 = 'AO' GROUP BY sCompanyCode, sDocuType, sDocuNum, sGLRef_2, sGLRef_4) id " + Environment.NewLine;
            strQuery1 += "LEFT OUTER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id " + Environment.NewLine;
            // adv matches on the whole reference key, comparing NULL sGLRef_4 values as ''.
            strQuery1 += "|} adv ON gl.sCompanyCode = adv.sCompanyCode AND gl.sGLRef_1 = adv.sGLRef_1 AND gl.sGLRef_2 = adv.sGLRef_2 AND ISNULL(gl.sGLRef_4, '') = ISNULL(adv.sGLRef_4, '') AND gl.sDocuType = adv.sDocuType AND gl.sDocuNum = adv.sDocuNum " + Environment.NewLine;
            strQuery1 += "GROUP BY gl.sCompanyCode, gl.sChartCode, gl.sGLRef_1, gl.sGLRef_2, gl.sCurrencyCode, docu.dtGLDate, docu.dtGLDueDate, docu.sDocuRef, docu.sBPCode, adv.dtGLDate, adv.dtGLDueDate, adv.sGLRef_4, adv.sBPCode " + Environment.NewLine;
            strQuery1 += ") SOA " + Environment.NewLine;
            strQuery1 += "LEFT OUTER JOIN jalrabexBP bp ON bp.sBPCode = SOA.sBPCode " + Environment.NewLine;
            strQuery1 += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN (" + sChart + ") AND GLDate <= '" + sTo + "' " + Environment.NewLine;
            if (sBP != "" && sBP != "'All'") strQuery1 += "AND SOA.sBPCode IN (" + toSqlList(sBP) + ") " + Environment.NewLine;
            strQuery1 += "GROUP BY sCompanyCode, sChartCode, sGLRef_1, sGLRef_2, SOA.sBPCode, bp.sBPName, sCurrencyCode, sDocuRef " + Environment.NewLine;
            // bZero works as in getStatementQuery01: settled documents stay when their first date
            // is on or after sFrom.
            if (!bZero) strQuery1 += "HAVING SUM(Invoiced + Paid) <> 0 " + Environment.NewLine;
            else strQuery1 += "HAVING (SUM(Invoiced + Paid) <> 0 OR MIN(GLDate) >= '" + sFrom + "') " + Environment.NewLine;
            strQuery1 += "ORDER BY bp.sBPName, MIN(GLDate) " + Environment.NewLine;

            DataSet dsSOA = JALRABEXUtility.getDataSet(strQuery1, true);

            // The person-in-charge list is split as in the SQL builders but compared in memory
            // against each row's PersonInCharge text.
            string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
            List<string> lsPIC = new List<string>(sPIC);
            string sCurrentPIC = string.Empty;

            foreach (DataRow dr in dsSOA.Tables[0].Rows)
            {
                XmlDocument xmlBPInfo = new XmlDocument();
                sCurrentPIC ="";
                try
                {
                    // getBPinfoXML returns "" when the BP has no info row, which makes LoadXml
                    // throw and leaves the person in charge empty.
                    xmlBPInfo.LoadXml(getBPinfoXML(Convert.ToString(dr["sBPCode"]), iAddrType));
                }
                catch
                {
                    xmlBPInfo = null;
                }
                if (xmlBPInfo != null)
                {
                    try
                    {
                        sCurrentPIC = xmlBPInfo.GetElementsByTagName("PersonInCharge")[0].InnerText;
                    }
                    catch { }
                }

                // With a filter set, a row is kept only when its BP's person in charge equals one
                // of the listed items exactly; an empty person in charge does not equal the item
                // NULL.
                if (sPersonInCharge != "" && sPersonInCharge != "'All'" && !lsPIC.Contains(sCurrentPIC)) continue;

                decimal nInvoice = JALRABEXConvert.ToDecimal(dr["Invoiced"]);
                decimal nPaid = JALRABEXConvert.ToDecimal(dr["Paid"]);
                decimal nOutstand = JALRABEXConvert.ToDecimal(dr["Outstand"]);
                // The format is looked up for every row in this method.
                string sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));

                DataRow drNew = dsResult.Tables[0].Rows.Add();
                drNew["Date"] = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
                drNew["BPCode"] = dr["sBPCode"];
                drNew["BP"] = dr["sBPName"];
                if (Convert.ToString(dr["sDocuRef"]) == "") drNew["Document"] = dr["sGLRef_2"];
                else
                {
                    string sDocuType = Convert.ToString(dr["sGLRef_1"]);
                    // This method shows the reference alone only for OI, SI and OS.
                    if (sDocuType == "OI" || sDocuType == "SI" || sDocuType == "OS") drNew["Document"] = Convert.ToString(dr["sDocuRef"]);
                    else drNew["Document"] = Convert.ToString(dr["sGLRef_2"]) + " (" + Convert.ToString(dr["sDocuRef"]) + ")";
                }
                drNew["Currency"] = dr["sCurrencyCode"];
                drNew["DocuType"] = dr["sGLRef_1"];
                drNew["DocuRef"] = dr["sGLRef_2"];
                drNew["Invoice"] = nInvoice.ToString(sFormat);
                drNew["Paid"] = (-nPaid).ToString(sFormat);
                drNew["Outstand"] = nOutstand.ToString(sFormat);
                drNew["Format"] = sFormat;
                drNew["Address"] = JALRABEXUtility.getBPAddress(Convert.ToString(dr["sBPCode"]), iAddrType); ;
                drNew["ToDate"] = JALRABEXConvert.ToDateTime(sTo).ToString(CurrentAccess.sDateFormat);

                // Ageing defaults to formatted zeros and is replaced by the BP and currency row
                // from dtAge when one exists.
                drNew["Cat0"] = (0).ToString(sFormat);
                drNew["Cat1"] = (0).ToString(sFormat);
                drNew["Cat2"] = (0).ToString(sFormat);
                drNew["Cat3"] = (0).ToString(sFormat);
                drNew["Cat4"] = (0).ToString(sFormat);
                drNew["Cat5"] = (0).ToString(sFormat);
                drNew["Total"] = (0).ToString(sFormat);

                // dtAge rows are keyed by BPCode and Currency, as getAgeingAnalysis(sChart, ...)
                // builds them.
                DataRow[] row = dtAge.Select("BPCode = '" + Convert.ToString(dr["sBPCode"]) + "' AND Currency = '" + Convert.ToString(dr["sCurrencyCode"]) + "'");
                if (row.Length != 0)
                {
                    drNew["Cat0"] = row[0]["Cat0"];
                    drNew["Cat1"] = row[0]["Cat1"];
                    drNew["Cat2"] = row[0]["Cat2"];
                    drNew["Cat3"] = row[0]["Cat3"];
                    drNew["Cat4"] = row[0]["Cat4"];
                    drNew["Cat5"] = row[0]["Cat5"];
                    drNew["Total"] = row[0]["Total"];
                }
            }
            return dsResult;
        }

        /// <summary>
        /// Debit/credit layout built by one query that groups signed GL lines by date, BP, currency
        /// and document. Lines before sFrom fold into a Balance B/F row dated sFrom, and the
        /// Document label is composed in SQL according to sQuery. The loop filters by person in
        /// charge and keeps a running balance per BP and currency. In '_02_' mode it puts an extra
        /// header row above RV, PV and JE lines.
        /// </summary>
        public static DataSet getSOADetail2(string sChart, int iAddrType, string sQuery, DateTime dtFrom, DateTime dtTo, string sBP, string sPersonInCharge, DataTable dtAge)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);

            string sDate = dtFrom.ToString(CurrentAccess.sDateFormat);
            DataSet dsResult = JALRABEXUtility.createDataSet("Date", "BPCode", "BP", "Document", "Currency", "Debit", "Credit", "Balance", "Format", "Address", "ToDate", "Cat0", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Total", "Rows|Int32", "TotalRows|Int32");

            DataRow[] drAge = new DataRow[] { };
            // Debit and Credit split the signed total of each group, so a group netting -250 shows
            // Debit 0 and Credit 250.
            string strQuery2 = "SELECT Date, BPCode, BP, Currency, Document, SUM(TAmt) AS Amount, sDocuType, sDocuNum," +
                    Environment.NewLine + "CASE WHEN SUM(TAmt) < 0 THEN 0 ELSE SUM(TAmt) END AS Debit," +
                    Environment.NewLine + "CASE WHEN SUM(TAmt) < 0 THEN -SUM(TAmt) ELSE 0 END AS Credit" +
                    Environment.NewLine + "FROM (" +
                    Environment.NewLine + "    SELECT gl.sBPCode AS BPCode, sBPName AS BP, gl.sCurrencyCode AS Currency," +
                    Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN 0 ELSE iGL_id END AS iID," +
                    Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuType END AS sDocuType," +
                    Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuNum END AS sDocuNum," +
                    Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS Date," +
                    Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE";

            // '_02_' labels linked lines with ' - ' and the linked document only, for display
            // under a header.
            if (sQuery == "_02_")
            {
                strQuery2 += Environment.NewLine + "        CASE WHEN sGLRef_1 = sDocuType THEN" +
                    Environment.NewLine + "            CASE WHEN ISNULL(sDocuRef, '') = '' THEN" +
                    Environment.NewLine + "                ISNULL(sGLRef_2, '')" +
                    Environment.NewLine + "            ELSE" +
                    Environment.NewLine + "                CASE WHEN sGLRef_1 = 'OI' OR sGLRef_1 = 'SI' OR sGLRef_1 = 'OS' OR sGLRef_1 = 'SD' OR sGLRef_1 = 'SC' THEN" +
                    Environment.NewLine + "                    ISNULL(sDocuRef, '')" +
                    Environment.NewLine + "                ELSE" +
                    Environment.NewLine + "                    ISNULL(sGLRef_2, '') + ' (' + ISNULL(sDocuRef, '') + ')'" +
                    Environment.NewLine + "                END" +
                    Environment.NewLine + "            END" +
                    Environment.NewLine + "        ELSE" +
                    Environment.NewLine + "            CASE WHEN sGLRef_1 = 'OI' OR sGLRef_1 = 'SI' OR sGLRef_1 = 'OS' OR sGLRef_1 = 'SD' OR sGLRef_1 = 'SC' THEN" +
                    Environment.NewLine + "                ' - ' + ISNULL(sGLRef_4, '')" +
                    Environment.NewLine + "            ELSE" +
                    Environment.NewLine + "                ' - ' + ISNULL(sGLRef_2, '')" +
                    Environment.NewLine + "            END" +
                    Environment.NewLine + "        END" +
                    Environment.NewLine + "    END AS Document,";
            }
            else if (sQuery == "_03_")
            {
                strQuery2 += Environment.NewLine + "        CASE WHEN sGLRef_1 = sDocuType THEN" +
                    Environment.NewLine + "            CASE WHEN ISNULL(sDocuRef, '') = '' THEN" +
                    Environment.NewLine + "                ISNULL(sGLRef_2, '')" +
                    Environment.NewLine + "            ELSE" +
                    Environment.NewLine + "                CASE WHEN sGLRef_1 = 'OI' OR sGLRef_1 = 'SI' OR sGLRef_1 = 'OS' OR sGLRef_1 = 'SD' OR sGLRef_1 = 'SC' THEN" +
                    Environment.NewLine + "                    ISNULL(sDocuRef, '')" +
                    Environment.NewLine + "                ELSE" +
                    Environment.NewLine + "                    ISNULL(sGLRef_2, '') + ' (' + ISNULL(sDocuRef, '') + ')'" +
                    Environment.NewLine + "                END" +
                    Environment.NewLine + "            END" +
                    Environment.NewLine + "        ELSE" +
                    Environment.NewLine + "            sDocuNum" +
                    Environment.NewLine + "        END" +
                    Environment.NewLine + "    END AS Document,";
            }
            else
            {
                strQuery2 += Environment.NewLine + "        CASE WHEN sGLRef_1 = sDocuType THEN" +
                    Environment.NewLine + "            CASE WHEN ISNULL(sDocuRef, '') = '' THEN" +
                    Environment.NewLine + "                ISNULL(sGLRef_2, '')" +
                    Environment.NewLine + "            ELSE" +
                    Environment.NewLine + "                CASE WHEN sGLRef_1 = 'OI' OR sGLRef_1 = 'SI' OR sGLRef_1 = 'OS' OR sGLRef_1 = 'SD' OR sGLRef_1 = 'SC' THEN" +
                    Environment.NewLine + "                    ISNULL(sDocuRef, '')" +
                    Environment.NewLine + "                ELSE" +
                    Environment.NewLine + "                    ISNULL(sGLRef_2, '') + ' (' + ISNULL(sDocuRef, '') + ')'" +
                    Environment.NewLine + "                END" +
                    Environment.NewLine + "            END" +
                    Environment.NewLine + "        ELSE" +
                    Environment.NewLine + "            CASE WHEN sGLRef_1 = 'OI' OR sGLRef_1 = 'SI' OR sGLRef_1 = 'OS' OR sGLRef_1 = 'SD' OR sGLRef_1 = 'SC' THEN" +
                    Environment.NewLine + "                sDocuNum + ' - ' + ISNULL(sGLRef_4, '')" +
                    Environment.NewLine + "            ELSE" +
                    Environment.NewLine + "                sDocuNum + ' - ' + ISNULL(sGLRef_2, '')" +
                    Environment.NewLine + "            END" +
                    Environment.NewLine + "        END" +
                    Environment.NewLine + "    END AS Document,";
            }

            // Signs are fixed here with debits positive.
            strQuery2 += Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END AS TAmt" +
                    Environment.NewLine + "    FROM jalrabexGLSummary gl" +
                    Environment.NewLine + "    LEFt OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode" +
                    Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN (" + sChart + ") AND dtGLDate <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") strQuery2 += Environment.NewLine + "AND gl.sBPCode IN (" + toSqlList(sBP) + ")";
            // MIN(iID) orders lines of the same date by their first line id; Balance B/F rows have
            // iID 0, so they sort before in-period lines dated sFrom.
            strQuery2 += Environment.NewLine + ") a" +
                Environment.NewLine + "GROUP BY Date, BPCode, BP, Currency, sDocuType, sDocuNum, Document" +
                Environment.NewLine + "HAVING SUM(TAmt) <> 0" +
                Environment.NewLine + "ORDER BY BP, BPCode, Currency, Date, MIN(iID)";

            DataTable dtSOA = JALRABEXUtility.getDataTable(strQuery2);


            string sBPCode = "";
            string sAddress = "";
            string sCurrencyCode = "";
            string sFormat = "";
            decimal nAmount = 0;
            DataRow drNewH = null;
            string sType = "";
            string sNum = "";
            decimal nDocu = 0;
            string[] sPIC = sPersonInCharge.Replace("'", "").Split(',');
            List<string> lsPIC = new List<string>(sPIC);
            string sCurrentPIC = string.Empty;

            foreach (DataRow dr in dtSOA.Rows)
            {
                // BP info is loaded for every row to read its person in charge.
                XmlDocument xmlBPInfo = new XmlDocument();
                sCurrentPIC ="";
                try
                {
                    xmlBPInfo.LoadXml(getBPinfoXML(Convert.ToString(dr["BPCode"]), iAddrType));
                }
                catch
                {
                    xmlBPInfo = null;
                }
                if (xmlBPInfo != null)
                {
                    try
                    {
                        sCurrentPIC = xmlBPInfo.GetElementsByTagName("PersonInCharge")[0].InnerText;
                    }
                    catch { }
                }

                if (sPersonInCharge != "" && sPersonInCharge != "'All'" && !lsPIC.Contains(sCurrentPIC)) continue;

                // A new BP or currency restarts the balance at this row's amount; otherwise the
                // amount is added.
                if (sBPCode != Convert.ToString(dr["BPCode"]) || sCurrencyCode != Convert.ToString(dr["Currency"]))
                {
                    if (sBPCode != Convert.ToString(dr["BPCode"]))
                    {
                        sBPCode = Convert.ToString(dr["BPCode"]);
                        sAddress = JALRABEXUtility.getBPAddress(sBPCode, iAddrType);
                    }
                    if (sCurrencyCode != Convert.ToString(dr["Currency"]))
                    {
                        sCurrencyCode = Convert.ToString(dr["Currency"]);
                        sFormat = JALRABEXUtility.getDecimalFormat(sCurrencyCode);
                    }
                    nAmount = JALRABEXConvert.ToDecimal(dr["Amount"]);
                    drAge = dtAge.Select("BPCode = '" + sBPCode + "' AND Currency = '" + sCurrencyCode + "'");
                }
                else nAmount = nAmount + JALRABEXConvert.ToDecimal(dr["Amount"]);

                // In '_02_' mode consecutive RV, PV and JE lines of one document share a header
                // row; its label 'number: [total]' is written when a different document or a line
                // of another type arrives.
                if (sQuery == "_02_")
                {
                    if (Convert.ToString(dr["sDocuType"]) == "RV" || Convert.ToString(dr["sDocuType"]) == "PV" || Convert.ToString(dr["sDocuType"]) == "JE")
                    {
                        if (sType == Convert.ToString(dr["sDocuType"]) && sNum == Convert.ToString(dr["sDocuNum"]))
                        {
                            nDocu = nDocu + JALRABEXConvert.ToDecimal(dr["Amount"]);
                        }
                        else
                        {
                            if (drNewH != null)
                            {
                                // Finalises the previous header with its total before opening the
                                // next one.
                                drNewH["Document"] = sNum + ": [" + nDocu.ToString(sFormat) + "]";

                                nDocu = JALRABEXConvert.ToDecimal(dr["Amount"]);
                                drNewH = dsResult.Tables[0].Rows.Add();
                                drNewH["Date"] = JALRABEXConvert.ToDateTime(dr["Date"]).ToString(CurrentAccess.sDateFormat);
                                drNewH["BPCode"] = dr["BPCode"];
                                drNewH["BP"] = dr["BP"];
                                drNewH["Currency"] = dr["Currency"];
                                drNewH["Address"] = sAddress;
                                drNewH["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                                if (drAge.Length != 0)
                                {
                                    drNewH["Cat0"] = drAge[0]["Cat0"];
                                    drNewH["Cat1"] = drAge[0]["Cat1"];
                                    drNewH["Cat2"] = drAge[0]["Cat2"];
                                    drNewH["Cat3"] = drAge[0]["Cat3"];
                                    drNewH["Cat4"] = drAge[0]["Cat4"];
                                    drNewH["Cat5"] = drAge[0]["Cat5"];
                                    drNewH["Total"] = drAge[0]["Total"];
                                }
                                else
                                {
                                    drNewH["Cat0"] = (0).ToString(sFormat);
                                    drNewH["Cat1"] = (0).ToString(sFormat);
                                    drNewH["Cat2"] = (0).ToString(sFormat);
                                    drNewH["Cat3"] = (0).ToString(sFormat);
                                    drNewH["Cat4"] = (0).ToString(sFormat);
                                    drNewH["Cat5"] = (0).ToString(sFormat);
                                    drNewH["Total"] = (0).ToString(sFormat);
                                }
                            }
                            else
                            {
                                nDocu = JALRABEXConvert.ToDecimal(dr["Amount"]);
                                drNewH = dsResult.Tables[0].Rows.Add();
                                drNewH["Date"] = JALRABEXConvert.ToDateTime(dr["Date"]).ToString(CurrentAccess.sDateFormat);
                                drNewH["BPCode"] = dr["BPCode"];
                                drNewH["BP"] = dr["BP"];
                                drNewH["Currency"] = dr["Currency"];
                                drNewH["Address"] = sAddress;
                                drNewH["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                                if (drAge.Length != 0)
                                {
                                    drNewH["Cat0"] = drAge[0]["Cat0"];
                                    drNewH["Cat1"] = drAge[0]["Cat1"];
                                    drNewH["Cat2"] = drAge[0]["Cat2"];
                                    drNewH["Cat3"] = drAge[0]["Cat3"];
                                    drNewH["Cat4"] = drAge[0]["Cat4"];
                                    drNewH["Cat5"] = drAge[0]["Cat5"];
                                    drNewH["Total"] = drAge[0]["Total"];
                                }
                                else
                                {
                                    drNewH["Cat0"] = (0).ToString(sFormat);
                                    drNewH["Cat1"] = (0).ToString(sFormat);
                                    drNewH["Cat2"] = (0).ToString(sFormat);
                                    drNewH["Cat3"] = (0).ToString(sFormat);
                                    drNewH["Cat4"] = (0).ToString(sFormat);
                                    drNewH["Cat5"] = (0).ToString(sFormat);
                                    drNewH["Total"] = (0).ToString(sFormat);
                                }
                            }
                            sType = Convert.ToString(dr["sDocuType"]);
                            sNum = Convert.ToString(dr["sDocuNum"]);
                        }
                    }
                    else
                    {
                        if (drNewH != null)
                        {
                            drNewH["Document"] = sNum + ": [" + nDocu.ToString(sFormat) + "]";
                            drNewH = null;
                        }
                    }
                }

                // Every line also gets its own row; in '_02_' mode RV, PV and JE lines leave Date
                // empty because their header shows it.
                DataRow drNew = dsResult.Tables[0].Rows.Add();
                if (sQuery == "_02_")
                {
                    if (Convert.ToString(dr["sDocuType"]) == "RV" || Convert.ToString(dr["sDocuType"]) == "PV" || Convert.ToString(dr["sDocuType"]) == "JE") { }
                    else drNew["Date"] = JALRABEXConvert.ToDateTime(dr["Date"]).ToString(CurrentAccess.sDateFormat);
                }
                else drNew["Date"] = JALRABEXConvert.ToDateTime(dr["Date"]).ToString(CurrentAccess.sDateFormat);
                drNew["BPCode"] = dr["BPCode"];
                drNew["BP"] = dr["BP"];
                drNew["Document"] = dr["Document"];
                drNew["Currency"] = dr["Currency"];
                drNew["Format"] = sFormat;
                drNew["Debit"] = dr["Debit"];
                drNew["Credit"] = dr["Credit"];
                drNew["Balance"] = nAmount.ToString(sFormat);
                drNew["Address"] = sAddress;
                drNew["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
                if (drAge.Length != 0)
                {
                    drNew["Cat0"] = drAge[0]["Cat0"];
                    drNew["Cat1"] = drAge[0]["Cat1"];
                    drNew["Cat2"] = drAge[0]["Cat2"];
                    drNew["Cat3"] = drAge[0]["Cat3"];
                    drNew["Cat4"] = drAge[0]["Cat4"];
                    drNew["Cat5"] = drAge[0]["Cat5"];
                    drNew["Total"] = drAge[0]["Total"];
                }
                else
                {
                    drNew["Cat0"] = (0).ToString(sFormat);
                    drNew["Cat1"] = (0).ToString(sFormat);
                    drNew["Cat2"] = (0).ToString(sFormat);
                    drNew["Cat3"] = (0).ToString(sFormat);
                    drNew["Cat4"] = (0).ToString(sFormat);
                    drNew["Cat5"] = (0).ToString(sFormat);
                    drNew["Total"] = (0).ToString(sFormat);
                }
            }
            return dsResult;
        }

        /// <summary>
        /// Computes fixed ageing per BP and currency in six buckets: not yet overdue at sTo (Cat0),
        /// 1-30 days overdue (Cat1), 31-60, 61-90, 91-120 and over 120 days (Cat5). Amounts are
        /// signed by bReverse. The returned table has columns BPcode, Currency, Cat0..Cat5 and
        /// Total, all holding formatted strings.
        /// </summary>
        public static DataTable getAgeingAnalysis(string sChart, DateTime dtTo, DataTable dtAge, bool bReverse)
        {
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            // The dtAge argument is replaced by a new table, so callers must use the return value.
            dtAge = JALRABEXUtility.createDataTable("BPcode", "Currency", "Cat0", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Total");
            string sAgeQry = "SELECT a.sBPCode, a.sCurrencyCode, SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLTAmt ELSE -a.nGLTAmt END) as nAmount, b.iCat";
            if (bReverse) sAgeQry = "SELECT a.sBPCode, a.sCurrencyCode, SUM(CASE WHEN a.isGLDebit = 0 THEN a.nGLTAmt ELSE -a.nGLTAmt END) as nAmount, b.iCat";
            sAgeQry += Environment.NewLine + "FROM (SELECT * FROM jalrabexGLSummary WHERE dtGLDate <= '" + sTo + "') a";
            sAgeQry += Environment.NewLine + "LEFT OUTER JOIN (";
            // iDay counts days from the due date, or the GL date for 'AO', to sTo, so a document
            // due 45 days before sTo falls in bucket 2.
            sAgeQry += Environment.NewLine + "    SELECT *, CASE WHEN iDay <= 0 THEN 0 WHEN iDay <= 30 THEN 1 WHEN iDay <= 60 THEN 2 WHEN iDay <= 90 THEN 3 WHEN iDay <= 120 THEN 4 ELSE 5 END AS iCat";
            sAgeQry += Environment.NewLine + "    FROM (";
            sAgeQry += Environment.NewLine + "        SELECT iGL_id, sCompanyCode, dtGLDate, sBPCode, sCurrencyCode,";
            sAgeQry += Environment.NewLine + "        (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_1 ELSE sDocuType END) AS sDocuType,";
            sAgeQry += Environment.NewLine + "        (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_2 ELSE sDocuNum END) AS sDocuNum,";
            sAgeQry += Environment.NewLine + "        (CASE WHEN sGLRef_1 = 'AO' THEN dtGLDate ELSE dtGLDueDate END) AS dtGLDueDate,";
            sAgeQry += Environment.NewLine + "        (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_4 ELSE sDocuRef END) AS sDocuRef,";
            sAgeQry += Environment.NewLine + "        DATEDIFF(DAY, (CASE WHEN sGLRef_1 = 'AO' THEN dtGLDate ELSE dtGLDueDate END), '" + sTo + "') AS iDay,";
            // ROW_NUMBER and RANK share the ordering by company, type and number, but only
            // ROW_NUMBER breaks ties by iGL_id descending. RANK gives every line of a document the
            // position of its first line, so _ROW = _RANK keeps exactly one line per document, the
            // one with the highest id. Lines with ids 9 and 7 at position 4 get ROW_NUMBER 4 and 5
            // and RANK 4, leaving id 9.
            sAgeQry += Environment.NewLine + "        ROW_NUMBER() OVER (ORDER BY sCompanyCode, (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_1 ELSE sDocuType END), (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_2 ELSE sDocuNum END), iGL_id DESC) AS _ROW,";
            sAgeQry += Environment.NewLine + "        RANK() OVER (ORDER BY sCompanyCode, (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_1 ELSE sDocuType END), (CASE WHEN sGLRef_1 = 'AO' THEN sGLRef_2 ELSE sDocuNum END)) AS _RANK";
            sAgeQry += Environment.NewLine + "        FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN (" + sChart + ")";
            sAgeQry += Environment.NewLine + "    ) RK WHERE _ROW = _RANK";
            // Each GL line is linked to the document it references and takes that document's
            // bucket.
            sAgeQry += Environment.NewLine + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sGLRef_1 = b.sDocuType AND a.sGLRef_2 = b.sDocuNum";
            sAgeQry += Environment.NewLine + "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN (" + sChart + ") AND b.dtGLDate <= '" + sTo + "'";
            sAgeQry += Environment.NewLine + "GROUP BY a.sBPCode, a.sCurrencyCode, b.iCat";
            // Groups whose debit-positive total is zero are left out.
            sAgeQry += Environment.NewLine + "HAVING SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLTAmt ELSE - a.nGLTAmt END) <> 0";
            sAgeQry += Environment.NewLine + "ORDER BY a.sBPCode, a.sCurrencyCode";

            DataSet ds3 = JALRABEXUtility.getDataSet(sAgeQry, false);
            // Rows arrive one per BP, currency and bucket; the first creates the BP's row filled
            // with zeros and later ones add into it.
            foreach (DataRow dr in ds3.Tables[0].Rows)
            {
                string sCat = "Cat" + dr["iCat"];
                string sFormat = JALRABEXUtility.getDecimalFormat(Convert.ToString(dr["sCurrencyCode"]));
                decimal nAmount = JALRABEXConvert.ToDecimal(dr["nAmount"]);

                DataRow[] row = dtAge.Select("BPcode = '" + dr["sBPCode"] + "' AND Currency = '" + dr["sCurrencyCode"] + "'");
                if (row.Length != 0)
                {
                    DataRow drNew = row[0];
                    // The stored strings are parsed back, added to and formatted again: a Cat2 of
                    // '100.00' plus 50 becomes '150.00', and Total grows the same way.
                    drNew[sCat] = (JALRABEXConvert.ToDecimal(drNew[sCat]) + nAmount).ToString(sFormat);
                    drNew["Total"] = (JALRABEXConvert.ToDecimal(drNew["Total"]) + nAmount).ToString(sFormat);
                }
                else
                {
                    DataRow drNew = dtAge.Rows.Add();
                    drNew["BPcode"] = dr["sBPCode"];
                    drNew["Currency"] = dr["sCurrencyCode"];
                    drNew["Cat0"] = (0).ToString(sFormat);
                    drNew["Cat1"] = (0).ToString(sFormat);
                    drNew["Cat2"] = (0).ToString(sFormat);
                    drNew["Cat3"] = (0).ToString(sFormat);
                    drNew["Cat4"] = (0).ToString(sFormat);
                    drNew["Cat5"] = (0).ToString(sFormat);
                    drNew[sCat] = nAmount.ToString(sFormat);
                    drNew["Total"] = nAmount.ToString(sFormat);
                }
            }
            return dtAge;
        }

        /// <summary>
        /// Dispatches the ageing-type report through getAgeingAnalysis(sAgeType, ...) and
        /// getSOADetailDS. sType 'dtSOA1' gives the invoice layout, 'dtSOA2' the debit/credit
        /// layout and any other value null.
        /// </summary>
        public static DataSet getStatementDS(string sType, string sQuery, string sChart, string sAgeType, DateTime dtFrom, DateTime dtTo, bool bReverse, string sBP, bool bJob, bool bZero, string sPersonInCharge, int iAddrType)
        {
            DataTable dt = new DataTable();
            if (sChart == "")
            {
                if (iAddrType == 1) throw new Exception("Unable to generate report. No Trade Debtor Account");
                if (iAddrType == 2) throw new Exception("Unable to generate report. No Trade Creditor Account");
                throw new Exception("Unable to generate report. No Trade Debtor and Trade Creditor Account");
            }

            // sGLDebit follows the same rule as sDebit in getStatementDS: '1' unless bReverse.
            string sGLDebit = "1";
            if (bReverse) sGLDebit = "0";

            // This overload indexes the sAgeType parts directly, so an empty sAgeType throws here
            // rather than falling back to Cat buckets.
            dt = getAgeingAnalysis(sAgeType, dtTo, sGLDebit, sBP, dt, sChart);
            if (sType == "dtSOA1") return getSOADetailDS(sQuery, 0, dtFrom, dtTo, sGLDebit, sChart, bJob, sBP, bZero, dt, sPersonInCharge, iAddrType);
            else if (sType == "dtSOA2") return getSOADetailDS(sQuery, dtFrom, dtTo, sChart, sBP, bJob, dt, sPersonInCharge, iAddrType);
            else return null;
        }

        /// <summary>
        /// Typed invoice layout from one grouped query; the int parameter only tells this overload
        /// apart. BP, dates, reference and job come from docu, the latest GL line of each document
        /// (per job when bJob), or from adv for 'AO' references. Value equals Outstand and feeds
        /// the running balance in fillSOADataSet. A PaymentRef column is added before the rows are
        /// walked.
        /// </summary>
        public static DataSet getSOADetailDS(string sType, int i, DateTime dtFrom, DateTime dtTo, string sGLDebit, string sChart, bool bJob, string sBP, bool bZero, DataTable dtAge, string sPersonInCharge, int iAddrType)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataSet dsSOADetail = JALRABEXUtility.createDataSet(getSOADetailColumnsList(true,dtAge));

            string sSOADetail = "";

            // '_03_' selects raw posting rows per document and reference, grouped by posting date,
            // with columns of its own.
            if (sType == "_03_")
            {
                sSOADetail = "SELECT dtGLPostDate, sDocuType, sDocuNum, sGLRef_1, sGLRef_2, sGLRef_4, sCurrencyCode, sJobCode," +
                    Environment.NewLine + "SUM(CASE WHEN sDocuType = sGLRef_1 THEN nGLTAmt ELSE 0 END) AS Invoiced," +
                    Environment.NewLine + "SUM(CASE WHEN sDocuType <> sGLRef_1 THEN nGLTAmt ELSE 0 END) AS Paid" +
                    Environment.NewLine + "FROM (" +
                    Environment.NewLine + "  SELECT" +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN dtGLPostDate ELSE @dtFrom END AS dtGLPostDate," +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN sDocuType ELSE '' END AS sDocuType," +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN sDocuNum ELSE '' END AS sDocuNum," +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN sGLRef_1 ELSE '' END AS sGLRef_1," +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN sGLRef_2 ELSE '' END AS sGLRef_2," +
                    Environment.NewLine + "  CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN sGLRef_4 ELSE '' END AS sGLRef_4," +
                    Environment.NewLine + "  sCurrencyCode, isGLDebit, sJobCode," +
                    Environment.NewLine + "  CASE WHEN isGLDebit = " + sGLDebit + " THEN nGLTAmt ELSE -nGLTAmt END AS nGLTAmt" +
                    Environment.NewLine + "  FROM jalrabexGLSummary" +
                    Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ") AND nGLTAmt <> 0" +
                    Environment.NewLine + ") a" +
                    Environment.NewLine + "GROUP BY dtGLPostDate, sDocuType, sDocuNum, sGLRef_1, sGLRef_2, sGLRef_4, sCurrencyCode, sJobCode" +
                    Environment.NewLine + "HAVING SUM(nGLTAmt) <> 0" +
                    Environment.NewLine + "ORDER BY  sGLRef_1, sGLRef_2, dtGLPostDate";
            }
            else
            {
                // DocuInfo is composed in SQL with the shared label rule, and Paid is negated so
                // payments show as positive.
                sSOADetail = "SELECT MIN(GLDate) AS DocuDate, MIN(DueDate) AS DocuDueDate , sGLRef_1 AS DocuType, sGLRef_2 AS DocuNum, sDocuRef AS DocuRef," +
                    Environment.NewLine + "CASE WHEN ISNULL(sDocuRef, '') = '' THEN sGLRef_2 ELSE (CASE WHEN sGLRef_1 IN ('OI', 'OS', 'SI', 'SD', 'SC') THEN sDocuRef ELSE sGLRef_2 + ' (' + sDocuRef + ')' END) END AS DocuInfo," +
                    Environment.NewLine + "SOA.sBPCode, sBPName, sBPUEN," +
                    Environment.NewLine + "SOA.sCurrencyCode, sCurrencyName, sCurrencySymbol," +
                    Environment.NewLine + "SOA.sJobCode, sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent," +
                    Environment.NewLine + "SUM(Invoiced) AS Invoice, SUM(Paid) * -1 AS Paid, SUM(Invoiced + Paid) AS Outstand, SUM(Invoiced + Paid) AS Value" +
                    Environment.NewLine + "FROM (" +
                    Environment.NewLine + "  SELECT";
                // In '_02_' mode every line of a document dated before sFrom counts as invoice,
                // and the document is relabelled 'IV', 'Balance B/F' and dated sFrom. The outer
                // grouping then folds all earlier documents into one opening row per BP, currency
                // and job: an earlier invoice of 1000 with 400 paid adds 600 to Invoice and
                // nothing to Paid.
                if (sType == "_02_")
                {
                    sSOADetail += Environment.NewLine + "  CASE WHEN (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN 'IV' ELSE gl.sGLRef_1 END AS sGLRef_1," +
                        Environment.NewLine + "  CASE WHEN (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN 'Balance B/F' ELSE gl.sGLRef_2 END AS sGLRef_2, gl.sCurrencyCode," +
                        Environment.NewLine + "  (CASE WHEN (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN '" + sFrom + "' WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) AS GLDate," +
                        Environment.NewLine + "  (CASE WHEN (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN '" + sFrom + "' WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDueDate ELSE docu.dtGLDueDate END) AS DueDate," +
                        Environment.NewLine + "  (CASE WHEN (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN '' WHEN gl.sGLRef_1 = 'AO' THEN adv.sGLRef_4 ELSE docu.sDocuRef END) AS sDocuRef," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sBPCode ELSE docu.sBPCode END) AS sBPCode," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sJobCode ELSE docu.sJobCode END) AS sJobCode," +
                        Environment.NewLine + "  SUM(CASE WHEN gl.sDocuType = gl.sGLRef_1 OR (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) < '" + sFrom + "' THEN (CASE WHEN gl.isGLDebit = " + sGLDebit + " THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Invoiced," +
                        Environment.NewLine + "  SUM(CASE WHEN gl.sDocuType <> gl.sGLRef_1 AND (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) >= '" + sFrom + "' THEN (CASE WHEN gl.isGLDebit = " + sGLDebit + " THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Paid";
                }
                else
                {
                    sSOADetail += Environment.NewLine + "  gl.sGLRef_1, gl.sGLRef_2, gl.sCurrencyCode," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) AS GLDate," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDueDate ELSE docu.dtGLDueDate END) AS DueDate," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sGLRef_4 ELSE docu.sDocuRef END) AS sDocuRef," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sBPCode ELSE docu.sBPCode END) AS sBPCode," +
                        Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sJobCode ELSE docu.sJobCode END) AS sJobCode," +
                        Environment.NewLine + "  SUM(CASE WHEN gl.sDocuType = gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = " + sGLDebit + " THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Invoiced," +
                        Environment.NewLine + "  SUM(CASE WHEN gl.sDocuType <> gl.sGLRef_1 THEN (CASE WHEN gl.isGLDebit = " + sGLDebit + " THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) ELSE 0 END) AS Paid";
                }
                sSOADetail += Environment.NewLine + "  FROM (" +
                    Environment.NewLine + "    SELECT sDocuType, sDocuNum, sGLRef_1, sGLRef_2, sGLRef_4, sCurrencyCode, isGLDebit, nGLTAmt";
                // Without bJob the job is the constant '' on both sides of the joins, so jobs
                // merge.
                if (bJob) sSOADetail += Environment.NewLine + "    , sJobCode";
                else sSOADetail += Environment.NewLine + "    , '' AS sJobCode";
                sSOADetail += Environment.NewLine + "    FROM jalrabexGLSummary" +
                    Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ")" +
                    Environment.NewLine + "  ) gl" +
                    Environment.NewLine + "  LEFT OUTER JOIN {|";
                if (bJob)
                {
                    sSOADetail += Environment.NewLine + "    SELECT sDocuType, sDocuNum, sDocuRef, sBPCode, dtGLDate, sCurrencyCode, sJobCode, dtGLDueDate " +
                        Environment.NewLine + "    FROM (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLRef_1 IS NOT NULL GROUP BY sCompanyCode, sDocuType, sDocuNum, sJobCode) id";
                }
                else
                {
                    sSOADetail += Environment.NewLine + "    SELECT sDocuType, sDocuNum, sDocuRef, sBPCode, dtGLDate, sCurrencyCode, '' AS sJobCode, dtGLDueDate" +
                        Environment.NewLine + "    FROM (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLRef_1 IS NOT NULL GROUP BY sCompanyCode, sDocuType, sDocuNum) id";
                }
                // The INNER JOIN keeps only ids that exist; docu is then joined on type, number
                // and job.
                sSOADetail += Environment.NewLine + "    INNER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id" +
                    Environment.NewLine + "  |} docu ON gl.sGLRef_1 = docu.sDocuType AND gl.sGLRef_2 = docu.sDocuNum AND gl.sjobCode = docu.sJobCode" +
                    Environment.NewLine + "  LEFT OUTER JOIN {|";
                if (bJob)
                {
                    sSOADetail += Environment.NewLine + "    SELECT sGLRef_1, sGLRef_2, sGLRef_4, sDocuType, sDocuNum, sBPCode, dtGLDate, sCurrencyCode, sJobCode, dtGLDate AS dtGLDueDate" +
                        Environment.NewLine + "    FROM (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND jalrabexGLSummary.sGLRef_1 = 'AO' GROUP BY sCompanyCode, sDocuType, sDocuNum, sGLRef_2, sGLRef_4, sJobCode) id";
                }
                else
                {
                    sSOADetail += Environment.NewLine + "    SELECT sGLRef_1, sGLRef_2, sGLRef_4, sDocuType, sDocuNum, sBPCode, dtGLDate, sCurrencyCode, '' AS sJobCode, dtGLDate AS dtGLDueDate" +
                        Environment.NewLine + "    FROM (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND jalrabexGLSummary.sGLRef_1 = 'AO' GROUP BY sCompanyCode, sDocuType, sDocuNum, sGLRef_2, sGLRef_4) id";
                }
                sSOADetail += Environment.NewLine + "    INNER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id" +
                    Environment.NewLine + "  |} adv ON gl.sGLRef_1 = adv.sGLRef_1 AND gl.sGLRef_2 = adv.sGLRef_2 AND ISNULL(gl.sGLRef_4, '') = ISNULL(adv.sGLRef_4, '') AND gl.sDocuType = adv.sDocuType AND gl.sDocuNum = adv.sDocuNum AND gl.sjobCode = adv.sJobCode" +
                    Environment.NewLine + "  GROUP BY gl.sGLRef_1, gl.sGLRef_2, gl.sCurrencyCode, gl.sJobCode, docu.dtGLDate, docu.dtGLDueDate, docu.sDocuRef, docu.sBPCode, docu.sJobCode, adv.dtGLDate, adv.dtGLDueDate, adv.sGLRef_4, adv.sBPCode, adv.sJobCode" +
                    Environment.NewLine + ") SOA" +
                    Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON SOA.sBPCode = bp.sBPCode" +
                    Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency cur ON SOA.sCurrencyCode = cur.sCurrencyCode" +
                    Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON SOA.sJobCode = job.sJobCode" +
                    Environment.NewLine + "WHERE GLDate <= '" + sTo + "'";
                if (sBP != "" && sBP != "'All'") sSOADetail += Environment.NewLine + "AND SOA.sBPCode IN (" + toSqlList(sBP) + ")";
                sSOADetail += Environment.NewLine + "GROUP BY sGLRef_1, sGLRef_2, sDocuRef, SOA.sBPCode, sBPName, sBPUEN, SOA.sCurrencyCode, sCurrencyName, sCurrencySymbol," +
                    Environment.NewLine + "SOA.sJobCode, sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent";
                // Without bZero settled documents are dropped; with it they stay when their first
                // date is on or after sFrom.
                if (!bZero) sSOADetail += Environment.NewLine + "HAVING SUM(Invoiced + Paid) <> 0";
                else sSOADetail += Environment.NewLine + "HAVING (SUM(Invoiced + Paid) <> 0 OR MIN(GLDate) >= '" + sFrom + "')";
                sSOADetail += Environment.NewLine + "ORDER BY sBPName, SOA.sBPCode, SOA.sJobCode, SOA.sCurrencyCode, MIN(GLDate)";
            }

            // PaymentRef is added afterwards because fillSOADataSet fills it for every row when
            // the column exists.
            DataTable dtSOA = JALRABEXUtility.getDataTable(sSOADetail, true);
            dtSOA.Columns.Add("PaymentRef");

            fillSOADataSet(dsSOADetail, dtSOA, true, "",dtAge,sPersonInCharge,iAddrType, dtTo);
         
            return dsSOADetail;
        }

        /// <summary>
        /// Typed debit/credit layout from one grouped query: lines dated before sFrom fold into a
        /// Balance B/F row per BP, currency and job, dated sFrom, and later lines group by date,
        /// document and label. Signs are fixed with debits positive. Debit, Credit and Value split
        /// the signed total, so -250 gives Debit 0, Credit 250 and Value -250. fillSOADataSet uses
        /// Value for the balance and the '_02_' header totals.
        /// </summary>
        public static DataSet getSOADetailDS(string sType, DateTime dtFrom, DateTime dtTo, string sChart, string sBP, bool bJob, DataTable dtAge, string sPersonInCharge, int iAddrType)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataSet dsSOADetail = JALRABEXUtility.createDataSet(getSOADetailColumnsList(false, dtAge));
            string sSOADetail = "SELECT DocuDate, NULL AS DocuDueDate, DocuType, DocuNum, DocuRef, DocuInfo," +
                Environment.NewLine + "SOA.sBPCode, sBPName, sBPUEN," +
                Environment.NewLine + "SOA.sCurrencyCode, sCurrencyName, sCurrencySymbol," +
                Environment.NewLine + "SOA.sJobCode, sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent," +
                Environment.NewLine + "CASE WHEN SUM(TAmt) < 0 THEN 0 ELSE SUM(TAmt) END AS Debit," +
                Environment.NewLine + "CASE WHEN SUM(TAmt) < 0 THEN -SUM(TAmt) ELSE 0 END AS Credit," +
                Environment.NewLine + "SUM(TAmt) AS Value" +
                Environment.NewLine + "FROM (";
            if (bJob)
                sSOADetail += Environment.NewLine + "    SELECT sBPCode, gl.sCurrencyCode, sJobCode,";
            else
                sSOADetail += Environment.NewLine + "    SELECT sBPCode, gl.sCurrencyCode, '' AS sJobCode,";
            sSOADetail += Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuType END AS DocuType," +
                Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuNum END AS DocuNum," +
                Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '' ELSE sDocuRef END AS DocuRef," +
                Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS DocuDate," +
                Environment.NewLine + "    CASE WHEN dtGLDate < '" + sFrom + "' THEN 'Balance B/F' ELSE" +
                Environment.NewLine + "        CASE WHEN sGLRef_1 = sDocuType THEN" +
                Environment.NewLine + "            CASE WHEN ISNULL(sDocuRef, '') = '' THEN" +
                Environment.NewLine + "                ISNULL(sGLRef_2, '')" +
                Environment.NewLine + "            ELSE" +
                Environment.NewLine + "                CASE WHEN sGLRef_1 IN ('OI', 'SI', 'OS', 'SD', 'SC') THEN" +
                Environment.NewLine + "                    ISNULL(sDocuRef, '')" +
                Environment.NewLine + "                ELSE" +
                Environment.NewLine + "                    ISNULL(sGLRef_2, '') + ' (' + ISNULL(sDocuRef, '') + ')'" +
                Environment.NewLine + "                END" +
                Environment.NewLine + "            END" +
                Environment.NewLine + "        ELSE";
            // '_03_' labels linked lines with their own document number, '_02_' with ' - ' and the
            // linked document, and other modes with both.
            if (sType == "_03_") sSOADetail += Environment.NewLine + "            sDocuNum";
            else
            {
                sSOADetail += Environment.NewLine + "            CASE WHEN sGLRef_1 IN ('OI', 'SI', 'OS', 'SD', 'SC') THEN";
                if (sType == "_02_")
                {
                    sSOADetail += Environment.NewLine + "                ' - ' + ISNULL(sGLRef_4, '')" +
                        Environment.NewLine + "            ELSE" +
                        Environment.NewLine + "                ' - ' + ISNULL(sGLRef_2, '')";
                }
                else
                {
                    sSOADetail += Environment.NewLine + "                sDocuNum + ' - ' + ISNULL(sGLRef_4, '')" +
                        Environment.NewLine + "            ELSE" +
                        Environment.NewLine + "                sDocuNum + ' - ' + ISNULL(sGLRef_2, '')";
                }
                sSOADetail += Environment.NewLine + "            END";
            }
            sSOADetail += Environment.NewLine + "        END" +
                Environment.NewLine + "    END AS DocuInfo," +
                Environment.NewLine + "    CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END AS TAmt" +
                Environment.NewLine + "    FROM jalrabexGLSummary gl" +
                Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN (" + sChart + ") AND dtGLDate <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") sSOADetail += Environment.NewLine + "AND sBPCode IN (" + toSqlList(sBP) + ")";
            sSOADetail += Environment.NewLine + ") SOA" +
                Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON SOA.sBPCode = bp.sBPCode" +
                Environment.NewLine + "LEFT OUTER JOIN jalrabexCurrency cur ON SOA.sCurrencyCode = cur.sCurrencyCode" +
                Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON SOA.sJobCode = job.sJobCode";
            if (sBP != "" && sBP != "'All'") sSOADetail += Environment.NewLine + "AND SOA.sBPCode IN (" + toSqlList(sBP) + ")";
            sSOADetail += Environment.NewLine + "GROUP BY DocuDate, DocuType, DocuNum, DocuRef, DocuInfo, SOA.sBPCode, sBPName, sBPUEN, SOA.sCurrencyCode, sCurrencyName, sCurrencySymbol," +
                Environment.NewLine + "SOA.sJobCode, sJobDescription, sJobRemark, sJobType, sJobLocation, sJobPerson, dtJobStart, dtJobEnd, nJobAmount, nJobCost, nJobPercent" +
                Environment.NewLine + "HAVING SUM(TAmt) <> 0" +
                Environment.NewLine + "ORDER BY sBPName, SOA.sBPCode, SOA.sJobCode, SOA.sCurrencyCode, DocuDate";
            DataTable dtSOA = JALRABEXUtility.getDataTable(sSOADetail);

            fillSOADataSet(dsSOADetail, dtSOA, false,sType, dtAge, sPersonInCharge, iAddrType, dtTo);

            return dsSOADetail;
           
        }
        /// <summary>
        /// Walks query rows sorted by BP and currency and writes them into dsSOA's first table. At
        /// each BP or currency change it refreshes the format and the ageing row from dtAge; on a
        /// BP change it also refreshes the info XML and default location. The running balance
        /// restarts at the row's Value and otherwise adds it. Rows are then skipped by person in
        /// charge or written through fillRowSOA, with RV, PV and JE header rows in '_02_'
        /// debit/credit mode.
        /// </summary>
        public static void fillSOADataSet(DataSet dsSOA,DataTable dtData, bool bInvoice, string sType, DataTable dtAge,  string sPersonInCharge, int iAddrType, DateTime dtTo)
        {
            string sCurrencyCode = "";
            string sFormat = "";
            string sBPCode = "";
            string sReference = "";
            string sLimit = "";
            string sPIC = "";
            string sLocation = "";
            string sOldType = "";
            string sOldNum = "";
            decimal nBalanced = 0;
            decimal nDocu = 0;
            DataRow drAge = null;
            DataRow drLoc = null;
            DataRow drNewH2 = null;
            
            string[] sArrPIC = sPersonInCharge.Replace("'", "").Split(',');
            List<string> lsPIC = new List<string>(sArrPIC);
            string sToDate = JALRABEXDate.DateToDBString(dtTo, false);
            foreach (DataRow dr in dtData.Rows)
	        {
                // Only the invoice query has a PaymentRef column, so only that path looks up
                // payment references, one query per row.
                if(dtData.Columns.Contains("PaymentRef"))
                {
                    dr["PaymentRef"] = getPaymentReference(Convert.ToString(dr["DocuType"]), Convert.ToString(dr["DocuNum"]), sToDate);
                }

                // Balance and ageing follow BP and currency; a change of job within them does not
                // restart the balance.
                if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"])||sBPCode != Convert.ToString(dr["sBPCode"]))
		        {
                    if (sCurrencyCode != Convert.ToString(dr["sCurrencyCode"]))
                    {
                        sCurrencyCode = Convert.ToString(dr["sCurrencyCode"]);
                        sFormat = JALRABEXUtility.getDecimalFormat(sCurrencyCode);
                    }
                    if (sBPCode != Convert.ToString(dr["sBPCode"]))
                    {
                        // The extras are cleared so a BP without info XML does not inherit the
                        // previous BP's values.
                        sLimit = ""; sReference = ""; sLocation = ""; sPIC = "";
                        sBPCode = Convert.ToString(dr["sBPCode"]);
                        XmlDocument xmlBPInfo = new XmlDocument();
                        try
                        {
                            // getBPinfoXML returns "" for a BP without info, which makes LoadXml
                            // throw, so the extras stay empty.
                            xmlBPInfo.LoadXml(getBPinfoXML(sBPCode, iAddrType));
                        }
                        catch
                        {
                            xmlBPInfo = null;
                        }

                        if (xmlBPInfo != null)
                        {
                            try
                            {
                                sLocation = xmlBPInfo.GetElementsByTagName("DefaultLocation")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sReference = xmlBPInfo.GetElementsByTagName("Reference")[0].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                sLimit = xmlBPInfo.GetElementsByTagName("CreditLimit")[0].InnerText;
                            }
                            catch { }
                            try
                            {
                                sPIC = xmlBPInfo.GetElementsByTagName("PersonInCharge")[0].InnerText;
                            }
                            catch { }
                        }
                        try
                        {
                            string sQ02 = "SELECT";
                            sQ02 += Environment.NewLine + "sBPLocationCode, sBPLocationName, sBPLocationAddr1, sBPLocationAddr2, sBPLocationAddr3,";
                            sQ02 += Environment.NewLine + "sBPLocationAttn, sBPLocationContact, sBPLocationFax, sBPLocationEmail, sBPLocationWebsite";
                            // The location is read from the database with quotes doubled; when no
                            // row comes back, Rows[0] throws and drLoc is null.
                            sQ02 += Environment.NewLine + "FROM jalrabexBPLocation WHERE sBPCode = '" + sBPCode.Replace("'", "''") + "' AND sBPLocationCode = '" + sLocation.Replace("'", "''") + "'";
                            try
                            {
                                drLoc = JALRABEXUtility.getDataTable(sQ02).Rows[0];
                            }
                            catch
                            {
                                drLoc = null;
                            }
                        }
                        catch {
                            drLoc = null;
                        }
                        
                    }
                    try
                    {
                        // dtAge comes from getAgeingAnalysis(sAgeType, ...), keyed by sBPCode and
                        // sCurrencyCode; with no match, indexing the empty result throws and drAge
                        // becomes null, so the rows get no Age values.
                        drAge = dtAge.Select("sBPCode = '" + sBPCode + "' AND sCurrencyCode = '" + sCurrencyCode + "'")[0];
                    }
                    catch { 
                        drAge = null;
                    }
                    // The first row of a block sets the balance to its own Value.
                    nBalanced = JALRABEXConvert.ToDecimal(dr["Value"]);
		        }
                else nBalanced =nBalanced + JALRABEXConvert.ToDecimal(dr["Value"]);

                // sPIC only changes with the BP, so all rows of a BP are kept or skipped together,
                // and the balance kept above restarts at the next BP anyway.
                if (sPersonInCharge != "" && sPersonInCharge != "'All'" && !lsPIC.Contains(sPIC)) continue;

                
                if(bInvoice)
                {
                    DataRow drSOA = dsSOA.Tables[0].Rows.Add();
                    fillRowSOA(false, drSOA, dr, drAge, drLoc, sReference, sFormat, sLimit, nBalanced, sPIC, dtTo);
    
                }
                else
                {
                    if(sType == "_02_")
                    {
                        // RV, PV and JE lines of one document share a header row built from the
                        // first of them, without Debit, Credit or Value.
                        if (Convert.ToString(dr["DocuType"]) == "RV" || Convert.ToString(dr["DocuType"]) == "PV" || Convert.ToString(dr["DocuType"]) == "JE") 
                        {
                            if (sOldType == Convert.ToString(dr["DocuType"]) && sOldNum == Convert.ToString(dr["DocuNum"]))
                            {
                                nDocu = nDocu + JALRABEXConvert.ToDecimal(dr["Value"]);
                            }
                            else
                            {
                                if (drNewH2 != null)
                                {
                                    // The previous header gets its label 'number: [total]' when a
                                    // new document starts.
                                    drNewH2["DocuInfo"] = sOldNum + ": [" + nDocu.ToString(sFormat) + "]";
                                }

                                nDocu = JALRABEXConvert.ToDecimal(dr["Value"]);
                                drNewH2 = dsSOA.Tables[0].Rows.Add();
                                fillRowSOA(true, drNewH2, dr, drAge, drLoc, sReference, sFormat, sLimit, nBalanced, sPIC, dtTo);


                                sOldType = Convert.ToString(dr["DocuType"]);
                                sOldNum = Convert.ToString(dr["DocuNum"]);
                            }
                        }
                        else
                        {
                            if (drNewH2 != null)
                            {
                                // A line of another type closes the open header with its total.
                                drNewH2["DocuInfo"] = sOldNum + ": [" + nDocu.ToString(sFormat) + "]";
                                drNewH2 = null;
                            }
                        }
                    }
                    DataRow drSOA = dsSOA.Tables[0].Rows.Add();
                    fillRowSOA(false, drSOA, dr, drAge, drLoc, sReference, sFormat, sLimit, nBalanced, sPIC, dtTo);
                    // Lines under a header leave DocuDate empty because the header shows it.
                    if (sType == "_02_")
                    {
                        if (Convert.ToString(dr["DocuType"]) == "RV" || Convert.ToString(dr["DocuType"]) == "PV" || Convert.ToString(dr["DocuType"]) == "JE") 
                            drSOA["DocuDate"] = DBNull.Value;
                    }
                }                     
            }
        }

        /// <summary>
        /// Returns the info XML of a BP in the current company: iAddrType 1 gives sBPInfoCXml, 2
        /// gives sBPInfoVXml, and any other value sBPInfoCXml when non-empty, else sBPInfoVXml.
        /// Returns "" when no info row exists; callers pass that to LoadXml, which rejects it, and
        /// treat the BP as having no info.
        /// </summary>
        public static string getBPinfoXML(string sBPCode, int iAddrType)
        {
            BPInfo bpInfo = new BPInfo(CurrentAccess.cnPublic);
            bpInfo.WhereFilter = BPInfo.WhereFilters.ISCDWhereCustom;
            bpInfo.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sBPCode = '" + sBPCode.Replace("'", "''") + "' ";
            bpInfo.Open(false);
            if (bpInfo.Read())
            {
                try
                {
                    if (iAddrType == 1) return bpInfo.sBPInfoCXml;
                    else if (iAddrType == 2) return bpInfo.sBPInfoVXml;
                    if (bpInfo.sBPInfoCXml != "") return bpInfo.sBPInfoCXml;
                    return bpInfo.sBPInfoVXml;
                }
                catch { }
            }
            return "";
        }
        
        /// <summary>
        /// Copies a query row into a report row by column name, so every column of drData must
        /// exist in drSOA's table or the DataRow indexer throws. Header rows skip Value, Debit and
        /// Credit so they show no amounts; other rows skip only Value, which is not a report
        /// column. Age columns and location fields follow, then the BP extras, format, running
        /// balance and dtTo.
        /// </summary>
        public static void fillRowSOA(bool bHeader, DataRow drSOA, DataRow drData, DataRow drAge, DataRow drLoc, string sRef, string sFormat, string sLimit, decimal nBalance, string sPIC, DateTime dtTo)
        {
            foreach (DataColumn dc in drData.Table.Columns)
            {
                if (bHeader)
                {
                    if (dc.ColumnName != "Value" && dc.ColumnName != "Debit" && dc.ColumnName != "Credit") drSOA[dc.ColumnName] = drData[dc.ColumnName];
                }
                else
                {
                    if (dc.ColumnName != "Value") drSOA[dc.ColumnName] = drData[dc.ColumnName];
                }
            }
            if (drAge != null)
            {
                foreach (DataColumn dc in drAge.Table.Columns)
                {
                    if (dc.ColumnName.Contains("Age")) drSOA[dc.ColumnName] = drAge[dc.ColumnName];
                    // AgeTotal is also spelled out in words, in the ageing row's currency.
                    if (dc.ColumnName == "AgeTotal") drSOA["sTotalAmountInWords"] = JALRABEXConvert.ConvertNumberToWords(JALRABEXConvert.ToDecimal(drAge[dc.ColumnName]), Convert.ToString(drAge["sCurrencyCode"]));
                }
            }
            if (drLoc != null)
            {
                foreach (DataColumn dc in drLoc.Table.Columns)
                    drSOA[dc.ColumnName] = drLoc[dc.ColumnName];
            }
            drSOA["sBPRef"] = sRef;
            drSOA["sBPCreditLimit"] = JALRABEXConvert.ToDecimal(sLimit);
            drSOA["sCurrencyFormat"] = sFormat;
            drSOA["sPersonInCharge"] = sPIC;
            drSOA["Balance"] = nBalance;
            drSOA["ToDate"] = dtTo.ToString(CurrentAccess.sDateFormat);
        }

        /// <summary>
        /// Ageing for the typed layouts, one row per BP and currency with AgeTotal and Age0..AgeN.
        /// 'Day|interval|range' buckets by days overdue at sTo: with 30 and 4, Age0 is 0 or fewer
        /// days, Age1 1-30, Age2 31-60, Age3 61-90 and Age4 over 90. 'Month' uses calendar months
        /// back from dtTo's month and 'Year' twelve months forward from the accounting period
        /// start, both open-ended at the extremes. BP and due date come from docu or adv as in
        /// getSOADetailDS.
        /// </summary>
        public static DataTable getAgeingAnalysis(string sAgeType, DateTime dtTo, string sGLDebit, string sBP, DataTable dtAge, string sChart)
        {
            string[] sAgeArr = sAgeType.Split('|');
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            int iInterval = JALRABEXConvert.ToInt32(sAgeArr[1]);
            int iRange = JALRABEXConvert.ToInt32(sAgeArr[2]);
            string strQuery3 = "SELECT";
            strQuery3 += Environment.NewLine + "sBPCode, sCurrencyCode, SUM(nTAmt) AS AgeTotal";
            if (sAgeArr[0] == "Day")
            {
                for (int i = 0; i <= iRange; i++)
                {
                    // Bucket 0 holds documents not yet overdue, including those due on sTo itself.
                    if (i <= 0) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DATEDIFF(DAY, DueDate, '" + sTo + "') <= 0 THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else if (i == iRange) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DATEDIFF(DAY, DueDate, '" + sTo + "') > " + (iInterval * (i - 1)).ToString() + " THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DATEDIFF(DAY, DueDate, '" + sTo + "') > " + (iInterval * (i - 1)).ToString() + " AND DATEDIFF(DAY, DueDate, '" + sTo + "') <= " + (iInterval * i).ToString() + " THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                }
            }
            else if (sAgeArr[0] == "Month")
            {
                // Month buckets step back from the first day of dtTo's month: Age0 is due from
                // that day on, each middle bucket covers one calendar month, and the last takes
                // its month and everything earlier.
                DateTime dtCal = JALRABEXDate.MonthStart(dtTo);
                for (int i = 0; i <= iRange; i++)
                {
                    string sFrom = JALRABEXDate.DateToDBString(dtCal, true);
                    string sTilll = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtCal), false);

                    if (i <= 0) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate >= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else if (i == iRange) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate <= '" + sTilll + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate >= '" + sFrom + "' AND DueDate <= '" + sTilll + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    dtCal = dtCal.AddMonths(-1);
                }
            }
            else if (sAgeArr[0] == "Year")
            {
                // Year always makes twelve buckets, whatever the interval and range parts hold.
                DateTime dtCal = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                for (int i = 0; i < 12; i++)
                {
                    string sFrom = JALRABEXDate.DateToDBString(dtCal, true);
                    string sTilll = JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtCal), false);

                    if (i == 0) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate <= '" + sTilll + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else if (i == 11) strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate >= '" + sFrom + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    else strQuery3 += Environment.NewLine + ", SUM(CASE WHEN DueDate >= '" + sFrom + "' AND DueDate <= '" + sTilll + "' THEN nTAmt ELSE 0 END) AS Age" + i.ToString();
                    dtCal = dtCal.AddMonths(1);
                }
            }

            strQuery3 += Environment.NewLine + "FROM (";
            strQuery3 += Environment.NewLine + "  SELECT";
            strQuery3 += Environment.NewLine + "  gl.sCurrencyCode,";
            strQuery3 += Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDate END) AS GLDate,";
            strQuery3 += Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.sBPCode ELSE docu.sBPCode END) AS sBPCode,";
            strQuery3 += Environment.NewLine + "  (CASE WHEN gl.sGLRef_1 = 'AO' THEN adv.dtGLDate ELSE docu.dtGLDueDate END) AS DueDate,";
            strQuery3 += Environment.NewLine + "  CASE WHEN gl.isGLDebit = " + sGLDebit + " THEN gl.nGLTAmt ELSE -gl.nGLTAmt END AS nTAmt";
            strQuery3 += Environment.NewLine + "  FROM (";
            strQuery3 += Environment.NewLine + "    SELECT sDocuType, sDocuNum, sGLRef_1, sGLRef_2, sGLRef_4, sCurrencyCode, isGLDebit, nGLTAmt FROM jalrabexGLSummary";
            strQuery3 += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLDate <= '" + sTo + "' AND sChartCode IN (" + sChart + ")";
            strQuery3 += Environment.NewLine + "  ) gl";
            strQuery3 += Environment.NewLine + "  LEFT OUTER JOIN {|";
            strQuery3 += Environment.NewLine + "    SELECT sDocuType, sDocuNum, sDocuRef, sBPCode, dtGLDate, dtGLDueDate FROM";
            strQuery3 += Environment.NewLine + "    (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE sGLRef_1 IS NOT NULL GROUP BY sCompanyCode, sDocuType, sDocuNum) id";
            strQuery3 += Environment.NewLine + "    LEFT OUTER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id";
            strQuery3 += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            strQuery3 += Environment.NewLine + "  |} docu ON gl.sGLRef_1 = docu.sDocuType AND gl.sGLRef_2 = docu.sDocuNum";
            strQuery3 += Environment.NewLine + "  LEFT OUTER JOIN {|";
            strQuery3 += Environment.NewLine + "    SELECT sGLRef_1, sGLRef_2, sGLRef_4, sDocuType, sDocuNum, sBPCode, dtGLDate FROM";
            strQuery3 += Environment.NewLine + "    (SELECT MAX(iGL_id) AS ID FROM jalrabexGLSummary WHERE jalrabexGLSummary.sGLRef_1 = 'AO' GROUP BY sCompanyCode, sDocuType, sDocuNum, sGLRef_2, sGLRef_4) id";
            strQuery3 += Environment.NewLine + "    LEFT OUTER JOIN jalrabexGLSummary ON id.ID = jalrabexGLSummary.iGL_id";
            strQuery3 += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            strQuery3 += Environment.NewLine + "  |} adv ON gl.sGLRef_1 = adv.sGLRef_1 AND gl.sGLRef_2 = adv.sGLRef_2 AND ISNULL(gl.sGLRef_4, '') = ISNULL(adv.sGLRef_4, '') AND gl.sDocuType = adv.sDocuType AND gl.sDocuNum = adv.sDocuNum";
            strQuery3 += Environment.NewLine + ") SOA";
            strQuery3 += Environment.NewLine + "WHERE GLDate <= '" + sTo + "'";
            if (sBP != "" && sBP != "'All'") strQuery3 += Environment.NewLine + "AND sBPCode IN (" + toSqlList(sBP) + ")";
            strQuery3 += Environment.NewLine + "GROUP BY sBPCode, sCurrencyCode";
            strQuery3 += Environment.NewLine + "ORDER BY sBPCode, sCurrencyCode";

            // The dtAge parameter is overwritten with the query result, which is what the caller
            // receives.
            dtAge = JALRABEXUtility.getDataTable(strQuery3, true);
            return dtAge;
        }

        /// <summary>
        /// Lists, one per line, the distinct sDocuRef values of RV and PV lines posted on or before
        /// sDate that reference the given document through sGLRef_1 and sGLRef_2, in sorted order;
        /// returns "" when there are none. A NULL reference sorts first and reads as "", so it adds
        /// nothing.
        /// </summary>
        public static string getPaymentReference(string sDocuType, string sDocuNum, string sDate)
        {
            string sQuery = "SELECT DISTINCT sDocuRef FROM jalrabexGLSummary";
            sQuery += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sGLRef_1 = '" + sDocuType.Replace("'", "''") + "' AND sGLRef_2 = '" + sDocuNum.Replace("'", "''") + "' AND dtGLDate <= '" + sDate + "' AND sDocuType IN ('RV', 'PV') ORDER BY sDocuRef";

            DataTable dt = JALRABEXUtility.getDataTable(sQuery);
            string sReturn = "";
            foreach (DataRow dr in dt.Rows)
            {
                // The first value starts the text and later ones follow after a newline, so CHQ1
                // and CHQ2 give two lines.
                if (sReturn == "") sReturn = Convert.ToString(dr["sDocuRef"]);
                else sReturn = sReturn + System.Environment.NewLine + dr["sDocuRef"];
            }

            return sReturn;
        }

        /// <summary>
        /// Reads the ageing settings of an SOA layout for the current company and returns them as
        /// 'AgeingFormat|SeparateDayBy|TotalRangeIn', the form that AgeingQuery and
        /// getAgeingAnalysis split on '|'. Returns "" when the layout is missing, its metadata is
        /// empty, or the Ageing element or any of the three attributes is missing. Passed to
        /// getStatementDS as sAgeType, "" selects the Cat ageing branches.
        /// </summary>
        public static string getStatementAgeingType(string sLayout)
        {
            DocuLayout dl = new DocuLayout(CurrentAccess.cnPublic);
            dl.sLayoutCode = sLayout;
            dl.sDocuType = "SOA";
            dl.sCompanyCode = CurrentAccess.sCompanyCode;
            dl.WhereFilter = DocuLayout.WhereFilters.IX_DocuLayout;
            dl.Open(false);
            if (dl.Read())
            {
                if (dl.sLayoutMetaBody != "")
                {
                    try
                    {
                        XmlDocument xmlMeta = new XmlDocument();
                        xmlMeta.LoadXml(dl.sLayoutMetaBody);
                        XmlNode xmlAgeing = xmlMeta.GetElementsByTagName("Ageing")[0];

                        return xmlAgeing.Attributes["AgeingFormat"].Value + "|" + xmlAgeing.Attributes["SeparateDayBy"].Value + "|" + xmlAgeing.Attributes["TotalRangeIn"].Value;
                    }
                    catch { }
                }
            }
            return "";
        }
        #endregion
        
    }
}
