/*
 * Builds GST reconciliation data by composing SQL text against the general ledger tables, and
 * sends the results to a report viewer. Both query builders first ask getTaxChartCode for the
 * quoted list of tax-related chart codes, and return null when that list is empty.
 * getGstAnalysisDS returns per-document rows tagged with a status code. GetGstAnalysisInfoTable
 * returns eleven summary lines, pivoted so that each chart code becomes a column of formatted
 * strings. PrintReport takes an already built DataSet, adds company and format parameters, and
 * shows the report modally; company, currency and country come from CurrentAccess at each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCGSTAnalysis
    {
        /// <summary>
        /// Returns rows grouped per F5 date match, posting date, document and tax code, where
        /// nF5Amt is the signed amount filed under sDate and nPostAmt is the signed amount posted
        /// in the period, and one row can carry both. When chkHideChecked is true, a row is kept if
        /// its two amounts differ, or if it has no tax code and is not zero on both.
        /// </summary>
        public static DataSet getGstAnalysisDS(string sDate, DateTime dtFrom, DateTime dtTo, bool chkHideChecked)
        {
            string sChartCode = getTaxChartCode();
            // An empty string means jalrabexTax gave no chart codes, so there is nothing to filter
            // by and the caller receives null instead of a DataSet.
            if (sChartCode == "") return null;

            // Doubling single quotes lets the F5 date sit inside the quoted SQL literals below; a
            // null date becomes an empty string, which matches only rows whose sF5Date is exactly
            // empty.
            string sDateSql = (sDate ?? "").Replace("'", "''");
            // When the company currency is also the GST currency no conversion is needed, so the
            // simpler query without the exchange join is built.
            bool isSingleCurrency = CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency;
            string sPeriod = "dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            // Debits count positive and credits negative, so a credit of 50 adds -50 to a sum; the
            // L form feeds nF5Amt and the A form feeds nPostAmt.
            string sDebitLAmt = "CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END";
            string sDebitAAmt = "CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END";
            string sCheckF5Amt = "sF5Date = '" + sDateSql + "'";
            // ISNULL makes a row with no F5 date count as not matching; without it a NULL sF5Date
            // would fail both this test and the matching one.
            string sNotCheckF5Amt = "ISNULL(sF5Date, '') <> '" + sDateSql + "'";

            string CSSQL = "SELECT *,";
            CSSQL += Environment.NewLine + "CASE";
            // The CASE takes the first branch that matches, so a disallowed row is always '12'
            // whatever its dates. For example, a row matching sDate with a tax code and a posting
            // date outside the period gives '11', while the same row posted inside the period
            // falls through every branch and gives ''.
            CSSQL += Environment.NewLine + "WHEN isTaxDisallow = 1 THEN '12'"; //STATUS
            CSSQL += Environment.NewLine + " WHEN " + sCheckF5Amt + " AND sTaxCode IS NOT NULL AND NOT (" + sPeriod + ") THEN '11'";
            CSSQL += Environment.NewLine + " WHEN " + sCheckF5Amt + " AND sTaxCode IS NULL AND " + sPeriod + " THEN '10'";
            CSSQL += Environment.NewLine + " WHEN " + sNotCheckF5Amt + " AND sTaxCode IS NULL AND " + sPeriod + " THEN '00'";
            CSSQL += Environment.NewLine + " WHEN " + sNotCheckF5Amt + " AND " + sPeriod + " THEN '01'";
            CSSQL += Environment.NewLine + " ELSE ''";
            CSSQL += Environment.NewLine + "END  AS sStatus";
            CSSQL += Environment.NewLine + "FROM (";
            CSSQL += Environment.NewLine + "  SELECT dtGLPostDate, dtGLDate, sDocuType, sDocuNum, gl.sTaxCode, gl.sChartCode, isTaxDisallow";
            // F5 dates other than sDate collapse to an empty string here and in GROUP BY, so rows
            // filed under different other dates merge into one group per document.
            CSSQL += Environment.NewLine + "  , CASE WHEN " + sCheckF5Amt + " THEN sF5Date ELSE '' END AS sF5Date";
            CSSQL += Environment.NewLine + "  , SUM(CASE WHEN " + sCheckF5Amt + " AND gl.sTaxCode IS NOT NULL THEN (" + sDebitLAmt + ") ELSE 0 END) AS nF5Amt";
            CSSQL += Environment.NewLine + "  , SUM(CASE WHEN (" + sPeriod + ") THEN (" + sDebitAAmt + ") ELSE 0 END) AS nPostAmt";
            if (isSingleCurrency)
            {
                CSSQL += Environment.NewLine + "  FROM (";
                CSSQL += Environment.NewLine + "    SELECT dtGLPostDate, dtGLDate, sDocuType, sDocuNum, sTaxCode, sChartCode, sF5Date, nGLLAmt, nGLAAmt, isGLDebit";
                CSSQL += Environment.NewLine + "    FROM jalrabexGLSummary";
                CSSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN " + sChartCode;
                // A ledger row is read only when it matches the F5 date or falls in the period;
                // rows meeting neither never reach the sums.
                CSSQL += Environment.NewLine + "    AND (" + sCheckF5Amt + " OR (" + sPeriod + "))";
                CSSQL += Environment.NewLine + "  ) gl";
                CSSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
                CSSQL += Environment.NewLine + "  GROUP BY CASE WHEN " + sCheckF5Amt + " THEN sF5Date ELSE '' END ,dtGLPostDate, dtGLDate, sDocuType, sDocuNum, gl.sTaxCode, gl.sChartCode, isTaxDisallow";
            }
            else
            {
                // The GST currency's decimal places set the rounding of every converted amount.
                decimal i_GSTCurrencyDecimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
                // The rate is nExchangeRate divided by nExchangeMultiply, rounded to six places.
                // For example, 320 over 100 gives 3.2, and a signed sum of 100 divided by it gives
                // 31.25 at two decimal places.
                string sConvertAmtDiv = "ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) / ROUND(nExchangeRate / nExchangeMultiply, 6), " + i_GSTCurrencyDecimalPlace + ")";
                string sConvertAmtMul = "ROUND(SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * ROUND(nExchangeRate / nExchangeMultiply, 6), " + i_GSTCurrencyDecimalPlace + ")";
                CSSQL += Environment.NewLine + "  , ROUND(nExchangeRate / nExchangeMultiply, 6) AS nExchangeRate";
                // isExchangeDivision = 0 selects division and any other value selects
                // multiplication; a ledger row with no exchange range covering its posting date
                // gets NULL for both the rate and nConvertAmt through the outer join.
                CSSQL += Environment.NewLine + "  , CASE WHEN isExchangeDivision = 0 THEN " + sConvertAmtDiv + " ELSE " + sConvertAmtMul + " END AS nConvertAmt";
                CSSQL += Environment.NewLine + "  FROM jalrabexGLSummary gl";
                CSSQL += Environment.NewLine + "  LEFT OUTER JOIN (SELECT * FROM jalrabexExchange WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "') ex";
                // Exchange ranges are matched inclusively at both ends on the posting date.
                CSSQL += Environment.NewLine + "  ON gl.dtGLPostDate >= ex.dtExchangeFrom AND gl.dtGLPostDate <= ex.dtExchangeTo";
                CSSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
                CSSQL += Environment.NewLine + "  WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND gl.sChartCode IN " + sChartCode;
                CSSQL += Environment.NewLine + "  AND (" + sCheckF5Amt + " OR (" + sPeriod + "))";
                // The exchange columns are listed in GROUP BY because they are selected outside
                // aggregates.
                CSSQL += Environment.NewLine + "  GROUP BY CASE WHEN " + sCheckF5Amt + " THEN sF5Date ELSE '' END ,dtGLPostDate, dtGLDate, sDocuType, sDocuNum, gl.sTaxCode, gl.sChartCode, isTaxDisallow, nExchangeRate, nExchangeMultiply, isExchangeDivision";
            }
            // Wrapping the grouped query as a lets the outer SELECT compute sStatus and filter on
            // the aggregated nF5Amt and nPostAmt by name.
            CSSQL += Environment.NewLine + ") a";
            //Hide Checked//
            if (chkHideChecked)
                CSSQL += Environment.NewLine + "WHERE (sTaxCode IS NULL AND NOT (ISNULL(nF5Amt, 0) = 0 AND ISNULL(nPostAmt, 0) = 0)) OR NOT (ISNULL(nF5Amt, 0) = ISNULL(nPostAmt, 0)) ";
            CSSQL += Environment.NewLine + "ORDER BY sChartCode, sDocuType, sDocuNum, sTaxCode, dtGLPostDate, dtGLDate";
            return JALRABEXUtility.getDataSet(CSSQL, false);
        }

        /// <summary>
        /// Returns chart codes from jalrabexTax as a parenthesised, comma separated list of quoted
        /// values ready to follow IN, so rows A and B give ('A', 'B'); no rows give "".
        /// </summary>
        public static string getTaxChartCode()
        {
            string SQL = "SELECT DISTINCT sChartCode FROM jalrabexTax";
            // "SG" keeps only tax codes without a pipe, "MY" keeps only codes beginning "M|", and
            // any other country takes every chart code in the table.
            if (CurrentAccess.sGstCountry == "SG")
                SQL += Environment.NewLine + "WHERE sTaxCode NOT LIKE '%|%'";
            else if (CurrentAccess.sGstCountry == "MY")
                SQL += Environment.NewLine + "WHERE sTaxCode LIKE 'M|%'";

            DataTable dt = JALRABEXUtility.getDataTable(SQL, false);

            // The first value starts the list without a leading comma; later ones are appended
            // after ", ".
            string sCode = "";
            foreach (DataRow dr in dt.Rows)
            {
                if (sCode == "")
                    sCode = "'" + dr["sChartCode"] + "'";
                else
                    sCode += ", '" + dr["sChartCode"] + "'";
            }

            // Brackets are added only when something was found, so callers can compare the result
            // with "" to detect an empty list.
            if (sCode != "")
                sCode = "(" + sCode + ")";

            return sCode;
        }

        /// <summary>
        /// Produces a pivot for one period and F5 date: an "Account" column with the eleven line
        /// labels, a "ColName" column naming each source column, and one extra column per chart
        /// code holding that line's amount formatted with sFormat.
        /// </summary>
        public static DataTable GetGstAnalysisInfoTable(DateTime dtFrom, DateTime dtTo, string sF5Date, string sFormat)
        {
            string sChartCode = getTaxChartCode();
            if (sChartCode == "") return null;

            string sF5DateSql = (sF5Date ?? "").Replace("'", "''");
            string sPeriod = "dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";

            string CSSQL = "SELECT gl.sChartCode,";
            // Only columns 1 to 3 use the local amount nGstAmt. Columns that test isTaxDisallow =
            // 0 or 1 skip rows whose tax code has no jalrabexTax match, because the outer join
            // leaves it NULL; column 5 counts those rows through ISNULL.
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND gl.sTaxCode IS NOT NULL AND isTaxDisallow = 0 THEN nGstAmt ELSE 0 END) AS nCol1,";//1
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND gl.sTaxCode IS NOT NULL AND isTaxDisallow = 0 AND isPost = 0 THEN nGstAmt ELSE 0 END) AS nCol2,";//2
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND gl.sTaxCode IS NOT NULL AND isTaxDisallow = 0 AND isPost = 1 THEN nGstAmt ELSE 0 END) AS nCol3,";//3
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND gl.sTaxCode IS NULL THEN nGLAmt ELSE 0 END) AS nCol4,";//4
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND ISNULL(isTaxDisallow, 0) = 0 AND isPost = 1 THEN nGLAmt ELSE 0 END) AS nCol5,";//5
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND isTaxDisallow = 1 AND isPost = 1 THEN nGLAmt ELSE 0 END) AS nCol6,";//6
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 1 AND isPost = 1 THEN nGLAmt ELSE 0 END) AS nCol7,";//7
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 0 AND isPost = 1 AND gl.sTaxCode IS NULL THEN nGLAmt ELSE 0 END) AS nCol8,";//8
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 0 AND isPost = 1 AND gl.sTaxCode IS NOT NULL THEN nGLAmt ELSE 0 END) AS nCol9,";//9
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isCommit = 0 AND isPost = 1 THEN nGLAmt ELSE 0 END) AS nCol10,";//10
            CSSQL += Environment.NewLine + "SUM(CASE WHEN isPost = 1 THEN nGLAmt ELSE 0 END) AS nCol11"; //11
            CSSQL += Environment.NewLine + "FROM (";
            CSSQL += Environment.NewLine + "  SELECT sChartCode, isGLDebit, sTaxCode,";
            CSSQL += Environment.NewLine + "  CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END AS nGstAmt,";
            CSSQL += Environment.NewLine + "  CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END AS nGLAmt,";
            // isCommit marks rows filed under the given F5 date and isPost marks rows posted in
            // the period; both are only 0 or 1, so nCol11 equals nCol7 plus nCol10, and nCol1
            // equals nCol2 plus nCol3.
            CSSQL += Environment.NewLine + "  CASE WHEN sF5Date = '" + sF5DateSql + "' THEN 1 ELSE 0 END AS isCommit,";
            CSSQL += Environment.NewLine + "  CASE WHEN " + sPeriod + " THEN 1 ELSE 0 END AS isPost";
            // Reads the detailed jalrabexGL table, not the summary table used by getGstAnalysisDS,
            // and applies no currency conversion.
            CSSQL += Environment.NewLine + "  FROM jalrabexGL";
            CSSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sChartCode IN " + sChartCode;
            CSSQL += Environment.NewLine + "  AND (sF5Date = '" + sF5DateSql + "' OR (" + sPeriod + "))";
            CSSQL += Environment.NewLine + ") gl";
            CSSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            CSSQL += Environment.NewLine + "GROUP BY gl.sChartCode";
            DataTable dt = JALRABEXUtility.getDataTable(CSSQL, false);

            // Each Rows.Add below passes a single value, so the label lands in the first column,
            // "Account".
            DataTable dtNew = new DataTable();
            DataColumn dcAc = dtNew.Columns.Add("Account"); ;
            dtNew.Columns.Add("ColName");
            dtNew.Rows.Add(new object[] { "(1) F5 Value" });
            dtNew.Rows.Add(new object[] { "(2) F5 Value Outside Period" });
            dtNew.Rows.Add(new object[] { "(3) F5 Value Within Period (1) - (2)" });
            dtNew.Rows.Add(new object[] { "(4) Committed Value Without Tax" });
            dtNew.Rows.Add(new object[] { "(5) Committed Value (3) + (4)" });
            dtNew.Rows.Add(new object[] { "(6) Tax Disallow Value" });
            dtNew.Rows.Add(new object[] { "(7) Committed Value + Disallow (5) + (6)" });
            dtNew.Rows.Add(new object[] { "(8) Not Committed Value Without Tax" });
            dtNew.Rows.Add(new object[] { "(9) Not Committed Value With Tax" });
            dtNew.Rows.Add(new object[] { "(10) Not Committed Value (8) + (9)" });
            dtNew.Rows.Add(new object[] { "(11) GL Value (7) + (10)" });

            // Each chart code adds a column named after itself and fills it down all eleven rows.
            // ColName is rewritten with the same values on each pass, so with no result rows it
            // stays empty and only the labels remain.
            foreach (DataRow dr in dt.Rows)
            {
                string sColCode = "" + dr["sChartCode"];
                dcAc = dtNew.Columns.Add("" + dr["sChartCode"]);
                // Amounts are turned into strings through sFormat, so the table is ready for
                // display rather than further arithmetic.
                dtNew.Rows[0]["ColName"] = "nCol1"; dtNew.Rows[0][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol1"]).ToString(sFormat);
                dtNew.Rows[1]["ColName"] = "nCol2"; dtNew.Rows[1][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol2"]).ToString(sFormat);
                dtNew.Rows[2]["ColName"] = "nCol3"; dtNew.Rows[2][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol3"]).ToString(sFormat);
                dtNew.Rows[3]["ColName"] = "nCol4"; dtNew.Rows[3][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol4"]).ToString(sFormat);
                dtNew.Rows[4]["ColName"] = "nCol5"; dtNew.Rows[4][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol5"]).ToString(sFormat);
                dtNew.Rows[5]["ColName"] = "nCol6"; dtNew.Rows[5][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol6"]).ToString(sFormat);
                dtNew.Rows[6]["ColName"] = "nCol7"; dtNew.Rows[6][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol7"]).ToString(sFormat);
                dtNew.Rows[7]["ColName"] = "nCol8"; dtNew.Rows[7][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol8"]).ToString(sFormat);
                dtNew.Rows[8]["ColName"] = "nCol9"; dtNew.Rows[8][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol9"]).ToString(sFormat);
                dtNew.Rows[9]["ColName"] = "nCol10"; dtNew.Rows[9][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol10"]).ToString(sFormat);
                dtNew.Rows[10]["ColName"] = "nCol11"; dtNew.Rows[10][sColCode] = JALRABEXConvert.ToDecimal(dr["nCol11"]).ToString(sFormat);
            }
            return dtNew;
        }

        #region PrintReport

        /// <summary>
        /// Hands dsRpt to the print form under the data source name dtGSTAnalysis, with parameters
        /// built from the arguments and CurrentAccess; the report file is Reports\l_ReportName.rdlc
        /// under sBinPath.
        /// </summary>
        public static void PrintReport(string l_ReportTitle, string l_TypeTitle, string sDate, string l_ReportOptionParameter, string l_FormTitle, string l_ReportName, DataSet dsRpt)
        {
            List<ReportParameter> ReportParameterList1 = new List<ReportParameter>();
            // The false argument creates a hidden parameter; Title is the only one here left with
            // default visibility.
            ReportParameterList1.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            ReportParameterList1.Add(new ReportParameter("Title", l_ReportTitle));
            ReportParameterList1.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: {1}", l_TypeTitle, sDate), false));
            // ValueFormat follows the GST currency's decimal format, the same currency used for
            // rounding converted amounts.
            ReportParameterList1.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true), false));
            ReportParameterList1.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            if (l_ReportOptionParameter != string.Empty)
            {
                // The option string is read as alternating names and values separated by '|', so
                // "A|1|B|2" adds A with value 1 and B with value 2.
                var options = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < options.Length; i += 2)
                {
                    ReportParameterList1.Add(new ReportParameter(options[i], options[i + 1], false));
                }
            }

            JALRABEXPrint ShowPrint = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc", "dtGSTAnalysis", dsRpt, ReportParameterList1.ToArray());
            ShowPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
            ShowPrint.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks the caller until the preview window closes.
            ShowPrint.ShowDialog();
        }
        #endregion

    }
}
