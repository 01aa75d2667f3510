/*
 * Builds general-ledger report data from SQL queries on the ledger tables, shows it in a report
 * viewer, and posts opening journal entries. getGeneralLedgerDS builds one shared WHERE clause
 * from the company, account list, job list (via getAndJob), document and remark searches, and
 * document types. It can add one brought-forward row per account from the totals before the start
 * date, then appends ledger lines, keeping running debit, credit and net totals in its out
 * parameters. getGeneralLedgerSummaryDS nets each account with the same filters, PrintReport turns
 * options into report parameters, and InsertOpenGL saves a journal built from a table of amounts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

using System.Data;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCGL
    {
        /// <summary>
        /// Selection code 3 filters from dtFrom to dtTo, 2 filters up to dtTo, and any other value
        /// sets no date limit. sGLAccount, sJob and sDocuType are pasted inside SQL IN (...), so
        /// they must be comma-separated quoted lists. An empty string or the literal 'All' (quotes
        /// included) turns off the account and job filters. Every amount column holds a string
        /// already formatted for its currency; the out totals are raw company-currency figures.
        /// </summary>
        public static DataSet getGeneralLedgerDS(
            int iSelect, DateTime dtFrom, DateTime dtTo,
            out decimal nDebit, out decimal nCredit, out decimal nValue,
            bool isDocu, string sGLAccount, string sJob, string sSearchDoc, string sSearchRmk, string sDocuType, bool isInclude, bool isJob, int iDescType, 
            bool isShowAuditDetail, bool isShowZero)
        {
            String sFromDB = "";
            String sDateTo = "";
            // The from and to bounds differ in the boolean passed to DateToDBString; with code 2
            // only the upper bound is set, and sFromDB stays empty.
            if (iSelect == 3)
            {
                sFromDB = JALRABEXDate.DateToDBString(dtFrom, true);
                sDateTo = JALRABEXDate.DateToDBString(dtTo, false);
            }
            else if (iSelect == 2)
            {
                sDateTo = JALRABEXDate.DateToDBString(dtTo, false);
            }

            // Sixteen columns; "F" columns carry the transaction-currency amount, the plain
            // Debit/Credit/Value columns the company-currency amount.
            DataSet ds = JALRABEX.Utility.JALRABEXUtility.createDataSet(new string[] {
                "PDate" , "Date", "Group", "Account", "Description",
                "Document", "Job", "BP", "Currency", "DebitF", "Debit", "CreditF", "Credit", "Value", "DocuType", "DocuRef" });

            // Out parameters must be set before any row is read; both the brought-forward and the
            // detail loops add to these running totals.
            nDebit = 0;
            nCredit = 0;
            nValue = 0;

            // isDocu switches both the date filter and the sort from the posting date to the
            // document date.
            String dateField = "dtGLPostDate";
            if (isDocu) dateField = "dtGLDate";

            // iGL_id breaks ties between lines on the same date so their order is repeatable.
            String sSortOrderGL = "ORDER BY " + dateField + ", iGL_id ";

            // Filter already grouped for query performance
            String sWhereGLSummary = "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
            if ((sGLAccount != "") && (sGLAccount != "'All'"))
            {
                sWhereGLSummary += Environment.NewLine + "AND gl.sChartCode IN (" + sGLAccount + ") ";
            }
            sWhereGLSummary += getAndJob(sJob);
            if (sSearchDoc != "") sWhereGLSummary += Environment.NewLine + "AND sDocuNum " +
                JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchDoc);
            // A remark matches the business partner name when the line has a BP code, otherwise
            // the GL name, or else the GL description.
            if (sSearchRmk != "") sWhereGLSummary += Environment.NewLine + "AND ((CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END) " +
                JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchRmk) + " OR sGLDescription " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchRmk) + ")";

            if (sDocuType != "")
            {
                // The whole type test sits in brackets so the optional OR stays inside it. For
                // sDocuType "'JE','AO'" the clause becomes AND (sDocuType IN ('JE','AO') OR
                // sGLRef_1 = ('AO')). Contains is a plain substring test on the list text.
                sWhereGLSummary += Environment.NewLine + "AND (sDocuType IN (" + sDocuType + ")";
                if (sDocuType.Contains("AO")) sWhereGLSummary += Environment.NewLine + "OR sGLRef_1 = ('AO')";
                sWhereGLSummary += ")";
            }

            // Brought-forward figures use the filters built so far but not the period bounds,
            // which are added only after this block; moving those appends above here would wrongly
            // limit the opening balance to the period itself.
            if (isInclude)
            {
                // When isJob is false the job column is an empty literal and is left out of GROUP
                // BY, so balances per account and currency are not split by job.
                String sSQLStrBalanceBF = "SELECT gl.sChartCode, gl.sCurrencyCode," + (isJob ? "sJobCode," : "'' AS sJobCode,");
                sSQLStrBalanceBF += Environment.NewLine + "RTRIM(sChartDescription + ' ' + ISNULL(sDescription, '')) AS sChartDescription,";
                // Debits count positive and credits negative. An account with 500 debited and 200
                // credited nets to 300.
                sSQLStrBalanceBF += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS TAmount,";
                sSQLStrBalanceBF += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount";
                sSQLStrBalanceBF += Environment.NewLine + "FROM jalrabexGLSummary gl";
                sSQLStrBalanceBF += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
                sSQLStrBalanceBF += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
                sSQLStrBalanceBF += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
                sSQLStrBalanceBF += Environment.NewLine + sWhereGLSummary;
                sSQLStrBalanceBF += Environment.NewLine + "AND " + dateField + " < '" + sFromDB + "' ";
                sSQLStrBalanceBF += Environment.NewLine + "GROUP BY gl.sChartCode, gl.sCurrencyCode, sChartDescription, sDescription" + (isJob ? ", sJobCode" : "");
                sSQLStrBalanceBF += Environment.NewLine + "ORDER BY gl.sChartCode";

                var dsBalanceBF = JALRABEX.Utility.JALRABEXUtility.getDataSet(sSQLStrBalanceBF, false);
                foreach (DataRow drBF in dsBalanceBF.Tables[0].Rows)
                {
                    // Accounts netting to zero in company currency get no opening row, even if
                    // their transaction-currency net is non-zero.
                    if (JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]) == 0) continue;
                    DataRow dr = ds.Tables[0].Rows.Add();
                    // Both date columns show the start date; sFromDB is only filled for selection
                    // code 3.
                    dr["PDate"] = JALRABEX.Utility.JALRABEXDate.StirngToDate(sFromDB).ToString(CurrentAccess.sDateFormat);
                    dr["Date"] = JALRABEX.Utility.JALRABEXDate.StirngToDate(sFromDB).ToString(CurrentAccess.sDateFormat);
                    // Group 0 marks the opening rows.
                    dr["Group"] = 0;
                    dr["Account"] = drBF["sChartCode"] + " - " + drBF["sChartDescription"];
                    dr["Description"] = drBF["sChartDescription"];
                    dr["Document"] = "Balance B/F";
                    dr["BP"] = "Opening";
                    dr["Currency"] = drBF["sCurrencyCode"];
                    dr["Job"] = drBF["sJobCode"];
                    dr["DocuType"] = "";
                    dr["DocuRef"] = "";

                    // A positive net goes to the debit side; a negative net goes to the credit
                    // side with its sign flipped. For Amount -300, Credit shows 300 and Value
                    // shows -300, nCredit grows by 300 and nValue drops by 300.
                    if (JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]) > 0)
                    {
                        dr["DebitF"] = JALRABEXUtility.convertAmountToCurrencyFormat(drBF["sCurrencyCode"].ToString(), JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["TAmount"]));
                        dr["Debit"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]));
                        dr["Value"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]));

                        nDebit = nDebit + JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]);
                        nValue = nValue + JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]);
                    }
                    else
                    {
                        dr["CreditF"] = JALRABEXUtility.convertAmountToCurrencyFormat(drBF["sCurrencyCode"].ToString(), -JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["TAmount"]));
                        dr["Credit"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, -JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]));
                        dr["Value"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]));

                        nCredit = nCredit + -JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]);
                        nValue = nValue + JALRABEX.Utility.JALRABEXConvert.ToDecimal(drBF["Amount"]);
                    }
                }
            }
            String strGLDescription = "sGLDescription";
            // Code -1 keeps descriptions only on JE lines and blanks them on every other document
            // type.
            if (iDescType == -1) strGLDescription = "CASE WHEN sDocuType = 'JE' THEN sGLDescription ELSE '' END AS sGLDescription";

            // The period bounds are added only now, so the detail queries below see the range
            // while the brought-forward query above did not.
            if (sFromDB != "") sWhereGLSummary += Environment.NewLine + "AND " + dateField + " >= '" + sFromDB + "'";
            if (sDateTo != "") sWhereGLSummary += Environment.NewLine + "AND " + dateField + " <= '" + sDateTo + "'";

            // Get Data
            var glDrs = new List<DataTable>();

            // Audit detail reads single lines from jalrabexGL with their real group number.
            // Otherwise lines from jalrabexGLSummary are merged.
            if (isShowAuditDetail)
            {
                String sSQLStr = "SELECT iGL_id, dtGLPostDate, dtGLDate, iGLGroup, gl.sChartCode, gl.sCurrencyCode, sDocuType, sDocuNum, sDocuRef," + (isJob ? "sJobCode," : "'' AS sJobCode,");
                sSQLStr += Environment.NewLine + "CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END AS sBPName,";
                sSQLStr += Environment.NewLine + "RTRIM(sChartDescription + ' ' + ISNULL(sDescription, '')) AS sChartDescription, " + strGLDescription + ",";
                sSQLStr += Environment.NewLine + " isGLDebit, nGLTAmt, nGLAAmt";
                sSQLStr += Environment.NewLine + "FROM jalrabexGL gl";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
                sSQLStr += Environment.NewLine + sWhereGLSummary;
                // Here zero lines are removed one line at a time, before any merging.
                if (!isShowZero) sSQLStr += Environment.NewLine + "AND (nGLTAmt != 0 OR nGLAAmt != 0)";
                sSQLStr += Environment.NewLine + sSortOrderGL;
                glDrs.Add(JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQLStr, false));
            }
            else
            {
                // Lines with the same dates, account, descriptions, document, partner, job,
                // currency, type and side are merged into one with summed amounts. MAX(iGL_id)
                // keeps a value for the shared sort order, and the group comes back blank.
                String sSQLStr = "SELECT MAX(iGL_id) AS iGL_id, dtGLPostDate, dtGLDate, '' AS iGLGroup, sChartCode, sChartDescription, sGLDescription, sDocuRef, sDocuNum, sBPName, sJobCode, ";
                sSQLStr += "sCurrencyCode, sDocuType, isGLDebit, SUM(nGLTAmt) AS nGLTAmt, SUM(nGLAAmt) AS nGLAAmt";
                sSQLStr += Environment.NewLine + "FROM {|";
                sSQLStr += Environment.NewLine + "SELECT iGL_id, dtGLPostDate, dtGLDate, gl.sChartCode, gl.sCurrencyCode, sDocuType, sDocuNum, sDocuRef," + (isJob ? "sJobCode," : "'' AS sJobCode,");
                sSQLStr += Environment.NewLine + "CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END AS sBPName,";
                sSQLStr += Environment.NewLine + "RTRIM(sChartDescription + ' ' + ISNULL(sDescription, '')) AS sChartDescription, " + strGLDescription + ",";
                sSQLStr += Environment.NewLine + " isGLDebit, nGLTAmt, nGLAAmt";
                sSQLStr += Environment.NewLine + "FROM jalrabexGLSummary gl";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
                sSQLStr += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
                sSQLStr += Environment.NewLine + sWhereGLSummary;
                sSQLStr += Environment.NewLine + "|} A ";
                sSQLStr += Environment.NewLine + "GROUP BY dtGLPostDate, dtGLDate, sChartCode, sChartDescription, sGLDescription, sDocuRef, sDocuNum, sBPName, sJobCode, sCurrencyCode, sDocuType, isGLDebit";
                // In merged mode zero is tested on the summed amounts, so lines that cancel each
                // other out vanish together.
                if(!isShowZero) sSQLStr += Environment.NewLine + "HAVING (SUM(nGLTAmt) != 0 OR SUM(nGLAAmt) != 0)";
                sSQLStr += Environment.NewLine + sSortOrderGL;
                glDrs.Add(JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQLStr, true));
            }

            // Fill Data
            foreach (DataTable glDr in glDrs)
            {
                foreach (DataRow dr in glDr.Rows)
                {
                    DataRow drNew = ds.Tables[0].Rows.Add();
                    drNew["PDate"] = JALRABEXConvert.ToDateTime(dr["dtGLPostDate"]).ToString(CurrentAccess.sDateFormat);
                    drNew["Date"] = JALRABEXConvert.ToDateTime(dr["dtGLDate"]).ToString(CurrentAccess.sDateFormat);
                    // A group number is right-aligned to seven characters; the blank group from
                    // merged mode leaves the column empty.
                    if (dr["iGLGroup"].ToString() != "")
                        drNew["Group"] = dr["iGLGroup"].ToString().PadLeft(7);
                    drNew["Account"] = dr["sChartCode"] + " - " + dr["sChartDescription"];
                    drNew["Description"] = dr["sChartDescription"];
                    // A document with a reference shows the number and, on a second line, the
                    // reference in brackets.
                    if (dr["sDocuRef"].ToString() != "")
                        drNew["Document"] = dr["sDocuNum"] + Environment.NewLine + "(Ref: " + dr["sDocuRef"] + ") ";
                    else
                        drNew["Document"] = dr["sDocuNum"];
                    // bp chart
                    string sBPChart = "";
                    if (dr["sBPName"].ToString() != "") sBPChart = dr["sBPName"].ToString();
                    // The partner column joins the partner name and the line description with a
                    // line break. Code 1 keeps the full description; any other code keeps only its
                    // first line, cut to 100 characters.
                    if (dr["sGLDescription"].ToString() != "")
                    {
                        if (sBPChart != "") sBPChart += Environment.NewLine;
                        if (iDescType == 1) sBPChart += dr["sGLDescription"].ToString();
                        else sBPChart += shortGLDescription(dr["sGLDescription"].ToString());
                    }
                    drNew["BP"] = sBPChart;
                    drNew["Job"] = dr["sJobCode"];
                    drNew["Currency"] = dr["sCurrencyCode"];
                    drNew["DocuType"] = dr["sDocuType"];
                    // DocuRef is filled with the document number, not with sDocuRef.
                    drNew["DocuRef"] = dr["sDocuNum"];
                    // Stored amounts are positive and isGLDebit picks the side; only Value carries
                    // the sign. A 150 credit line shows Credit 150 and Value -150, adds 150 to
                    // nCredit and takes 150 from nValue. After both loops nValue equals nDebit
                    // minus nCredit.
                    if (JALRABEXConvert.ToBoolean(dr["isGLDebit"]))
                    {
                        drNew["DebitF"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nGLTAmt"]));
                        drNew["Debit"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nGLAAmt"]));
                        drNew["Value"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nGLAAmt"]));

                        nDebit = nDebit + JALRABEXConvert.ToDecimal(dr["nGLAAmt"]);            
                        nValue = nValue + JALRABEXConvert.ToDecimal(dr["nGLAAmt"]);
                    }
                    else
                    {
                        drNew["CreditF"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"].ToString(), JALRABEXConvert.ToDecimal(dr["nGLTAmt"]));
                        drNew["Credit"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nGLAAmt"]));
                        drNew["Value"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, -JALRABEXConvert.ToDecimal(dr["nGLAAmt"]));

                        nCredit = nCredit + JALRABEXConvert.ToDecimal(dr["nGLAAmt"]);
                        nValue = nValue - JALRABEXConvert.ToDecimal(dr["nGLAAmt"]);
                    }
                }
            }

            return ds;
        }

        /// <summary>
        /// Cuts the description at the first Environment.NewLine, then to at most 100 characters. A
        /// 250-character single-line text returns its first 100 characters; "Rent\r\nMarch" on
        /// Windows returns "Rent".
        /// </summary>
        public static string shortGLDescription(string sDesc)
        {
            string sShortDesc = sDesc;
            int intIndex = sShortDesc.IndexOf(Environment.NewLine);
            if (intIndex >= 0) sShortDesc = sShortDesc.Substring(0, intIndex);
            if (sShortDesc.Length > 100) sShortDesc = sShortDesc.Substring(0, 100);
            return sShortDesc;
        }

        /// <summary>
        /// Returns an AND clause, or an empty string for an empty or 'All' list. ISNULL maps lines
        /// without a job to the text 'NULL', so a list holding 'NULL' selects those lines.
        /// </summary>
        public static String getAndJob(String sJob)
        {
            String strReturn = "";
            if ((sJob != "") && (sJob != "'All'"))
            {
                strReturn = "AND ISNULL(sJobCode,'NULL') IN (" + sJob + ")";
            }
            return strReturn;
        }

        /// <summary>
        /// Returns one row per account with raw numeric Debit, Credit and Value instead of
        /// formatted strings. With code 3 and isInclude, the start bound is dropped, so each figure
        /// becomes the running balance up to dtTo rather than the movement in the period.
        /// </summary>
        public static DataSet getGeneralLedgerSummaryDS(bool isDocu, int iSelect, bool isInclude, DateTime dtFrom, DateTime dtTo, string sGLAccount, string sJob, string sSearchDoc, string sSearchRmk, string sDocuType)
        {
            String dateField = "dtGLPostDate";
            if (isDocu) dateField = "dtGLDate";

            String sFromDB = "";
            String sTo = "";
            if (iSelect == 3)
            {
                if (!isInclude)
                {
                    sFromDB = JALRABEXDate.DateToDBString(dtFrom, true);
                    sTo = JALRABEXDate.DateToDBString(dtTo, false);
                }
                else
                    sTo = JALRABEXDate.DateToDBString(dtTo, false);
            }
            else if (iSelect == 2)
            {
                sTo = JALRABEXDate.DateToDBString(dtTo, false);
            }
                                                
            // The inner query nets each account as signed company-currency amounts, and the outer
            // query splits them. Amount -75 gives Debit 0, Credit 75, Value -75.
            String sSQLStr = "SELECT Account, CASE WHEN Amount > 0 THEN Amount ELSE 0 END AS Debit, CASE WHEN Amount < 0 THEN -Amount ELSE 0 END AS Credit, Amount AS Value";
            sSQLStr += Environment.NewLine + "FROM (";
            sSQLStr += Environment.NewLine + "  SELECT gl.sChartCode,";
            // The extra description is added with a leading space only when it is not null;
            // otherwise a null would blank the whole label.
            sSQLStr += Environment.NewLine + "  gl.sChartCode + ' - ' + sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS Account,";
            sSQLStr += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS TAmount,";
            sSQLStr += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount,";
            sSQLStr += Environment.NewLine + "  0.00 AS Balance";
            sSQLStr += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSQLStr += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            sSQLStr += Environment.NewLine + "  LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode";
            sSQLStr += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQLStr += Environment.NewLine + "  WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            if ((sGLAccount != "") &&(sGLAccount != "'All'"))
            {
                sSQLStr += Environment.NewLine + "AND gl.sChartCode IN (" + sGLAccount + ")";
            }
            // getAndJob supplies its own AND, or nothing when no job filter applies.
            sSQLStr += Environment.NewLine + getAndJob(sJob);
            if (sSearchDoc != "") sSQLStr += Environment.NewLine + "AND sDocuNum " +
                JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchDoc);
            if (sSearchRmk != "") sSQLStr += Environment.NewLine + "AND ((CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END) " +
                JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchRmk) + " OR sGLDescription " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(sSearchRmk) + ")";

            if (sDocuType != "")
            {
                sSQLStr += Environment.NewLine + "AND (sDocuType IN (" + sDocuType + ")";
                if (sDocuType.Contains("AO")) sSQLStr += Environment.NewLine + "OR sGLRef_1 = ('AO')";
                sSQLStr += ")";
            }
            if (sFromDB != "") sSQLStr += Environment.NewLine + "AND " + dateField + " >= '" + sFromDB + "'";
            if (sTo != "") sSQLStr += Environment.NewLine + "AND " + dateField + " <= '" + sTo + "'";
            sSQLStr += Environment.NewLine + "  GROUP BY gl.sChartCode, sChartDescription, sDescription";
            // Accounts netting to zero in company currency are left out of the summary.
            sSQLStr += Environment.NewLine + "  HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
            sSQLStr += Environment.NewLine + ") a";
            sSQLStr += Environment.NewLine + "ORDER BY Account";

            return JALRABEX.Utility.JALRABEXUtility.getDataSet(sSQLStr, false);
        }

        /// <summary>
        /// sAcc and sJC are the filter texts shown on the report; l_ReportOptionParameter carries
        /// extra parameters as name|value pairs.
        /// </summary>
        public static void PrintReport(
            String l_ReportTitle, int iSelect, string l_TypeTitle, DateTime dtFrom, DateTime dtTo, string sAcc, string sJC,
            string l_ReportOptionParameter, String sRpt, DataSet ds, String l_FormTitle, String l_ReportName)
        {
            string strFilterString = string.Empty;
            string l_Filtered = "( Filtered )";
            // The "( Filtered )" tag goes into the subtitle unless both filter texts are empty.
            if (String.IsNullOrEmpty(sAcc) && String.IsNullOrEmpty(sJC))
            {
                l_Filtered = string.Empty;
                strFilterString = string.Empty;
            }

            List<ReportParameter> parms = new List<ReportParameter>();

            if (l_ReportOptionParameter != String.Empty)
            {
                // Items are read two at a time as name then value, so each name needs a value
                // after it. "IsShowFilter|True|ShowJob|False" yields FilterString set to sAcc +
                // "<br>" + sJC with the tag cleared, plus ShowJob passed through as "False".
                string[] aOptParams = l_ReportOptionParameter.Split(new char[] { '|' });
                for (int i = 0; i < aOptParams.Length; i = i + 2)
                {
                    // FilterString is added whenever IsShowFilter appears; when its value is not
                    // true the text stays empty and the tag remains in the subtitle.
                    if (aOptParams[i] == "IsShowFilter")
                    {
                        if (aOptParams[i + 1].ToUpper() == "TRUE")
                        {
                            l_Filtered = string.Empty;
                            strFilterString = String.IsNullOrEmpty(sAcc) ? "" : sAcc + "<br>";
                            strFilterString += sJC;
                        }
                        parms.Add(new ReportParameter("FilterString", strFilterString, false));
                    }
                    else
                        parms.Add(new ReportParameter(aOptParams[i], aOptParams[i + 1], false));
                }
            }

            parms.Add(new ReportParameter("Title", l_ReportTitle, false) );
            parms.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false) );
            // Code 3 shows the from/to range, 2 an as-at date, and 1 only the type; the tag is
            // appended to each.
            if (iSelect == 3)
                parms.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: From {1} To {2} {3}",
                    l_TypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat), l_Filtered), false) );
            else if (iSelect == 2)
                parms.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: As At {1} {2}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat), l_Filtered), false) );
            else if(iSelect == 1)
                parms.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0} {1}", l_TypeTitle, l_Filtered), false ));
            else
                parms.Add(new ReportParameter("Title", "", false) );
            // The number format comes from the company currency, matching the Debit, Credit and
            // Value columns.
            parms.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false) );

            // The data set is handed to the viewer under the data source name jalrabexGL_dtGL
            // together with the report file sRpt. ShowDialog blocks until the viewer window is
            // closed.
            JALRABEXPrint rptViewer = new JALRABEXPrint(sRpt, "jalrabexGL_dtGL", ds, parms.ToArray());
            rptViewer.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
            rptViewer.StartPosition = FormStartPosition.CenterScreen;
            rptViewer.ShowDialog();
        }

        /// <summary>
        /// Expects columns sChart, nTAmt, nAAmt, sCurrency and sJob in aGLTable, and writes one
        /// journal with one detail line per row. Company and user come from CurrentAccess, and
        /// sDate is stored as the journal date string.
        /// </summary>
        public static void InsertOpenGL(System.Data.DataTable aGLTable, string sDate, string sCompanyCode)
        {
            var pannelc = new JALRABEX.BusinessLogic.JEBL(CurrentAccess.cnPublic);

            pannelc.dtInsert_dt = JALRABEXDate.NowFormatted();
            pannelc.sInsert_id = CurrentAccess.sUserId;
            pannelc.sCompanyCode = CurrentAccess.sCompanyCode;
            pannelc.dtJEDate = sDate;
            pannelc.sJENum = "";
            pannelc.sJERemark = "";
            pannelc.sJESubject = "Opening Sales Invoice";
            pannelc.isJEVoid = false;

            // After clearing the list, the row's position equals the index of the detail just
            // added, so DtlList[i] always refers to the new line.
            pannelc.DtlList.Clear();
            foreach (DataRow dr in aGLTable.Rows)
            {
                int i = aGLTable.Rows.IndexOf(dr);

                pannelc.DtlList.Add(new JALRABEX.BusinessLogic.JEBL.DtlBO());
                pannelc.DtlList[i].sChartCode = dr["sChart"].ToString().Trim();
                pannelc.DtlList[i].sBPCode = "";
                pannelc.DtlList[i].sJERef = "";
                pannelc.DtlList[i].sJEDescription = "Opening Sales Invoice";

                // The sign of the transaction amount alone picks the side, and both amounts are
                // then negated together. Row nTAmt -40, nAAmt -40 becomes a credit of 40 and 40.
                if (JALRABEXConvert.ToDecimal(dr["nTAmt"]) < 0)
                {
                    pannelc.DtlList[i].isDebit = false;
                    pannelc.DtlList[i].nJEDtlTAmt = -JALRABEXConvert.ToDecimal(dr["nTAmt"]);
                    pannelc.DtlList[i].nJEDtlAAmt = -JALRABEXConvert.ToDecimal(dr["nAAmt"]);
                }
                else
                {
                    pannelc.DtlList[i].isDebit = true;
                    pannelc.DtlList[i].nJEDtlTAmt = JALRABEXConvert.ToDecimal(dr["nTAmt"]);
                    pannelc.DtlList[i].nJEDtlAAmt = JALRABEXConvert.ToDecimal(dr["nAAmt"]);
                }
                
                // Each detail gets a local amount of 0 and an exchange rate of 1 whatever its
                // currency.
                pannelc.DtlList[i].nJEDtlLAmt = 0;
                pannelc.DtlList[i].sCurrencyCode = dr["sCurrency"].ToString().Trim();
                pannelc.DtlList[i].nJEDtlExchange = JALRABEXConvert.ToDecimal(1);
                pannelc.DtlList[i].sJobCode = dr["sJob"].ToString().Trim();
            }

            // The journal is flagged as opening before tranOpenInsert saves it.
            pannelc.isJEOpen = true;
            pannelc.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            pannelc.sLastUpdate_id = CurrentAccess.sUserId;

            // The database token is held only around the insert and is released on both the
            // success and the failure path. A failure resets the business object's connection and
            // shows the message instead of throwing, so the caller is not told the insert failed.
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                pannelc.tranOpenInsert();
                JALRABEXDataBaseToken.releaseDataBaseToken();
            }
            catch (Exception f)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                pannelc.resetConnection();
                JALRABEXUtility.ShowMessage(f.Message, "ItemInsert()");
            }
        }
    }
}
