/*
 * Builds cash-flow report data from the jalrabexGLSummary table and passes it, with formatting and
 * balance parameters, to a report viewer form. PrintReport picks one of three builders by report
 * code. getCashFlowDS runs six separate queries and fills a DataSet row by row in C#, while
 * getCashFlowDSDirect and getCashFlowDSIndirect each send one long UNION ALL statement assembled
 * from a placeholder template. Every branch then calls setCashFlowAmountParameter to add period,
 * brought-forward and carried-forward balances to the same parameter list before opening the
 * viewer. Date and bank values placed in SQL go through escapeSql first, and each query that reads
 * ledger rows filters on CurrentAccess.sCompanyCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Every member is static and the context (company code, currencies, bin path) is read from
    /// CurrentAccess at call time, so results follow whichever company is current when a method
    /// runs.
    /// </summary>
    public static class CCCashFlow
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. Null comes back as null, and every other character is left as
        /// it is.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Direct-method statement made of eight templated branches, three zero-amount header rows
        /// and one brought-forward row, joined by UNION ALL. Each branch nets the period postings
        /// per chart as credit minus debit, and the HAVING sign test sends a chart to either the
        /// receipt-type line or the payment-type line of its pair. Example: a chart with credits of
        /// 500 and debits of 120 in the range nets 380, passes &gt; 0 and lands under 1.Receipts. A
        /// chart netting exactly 0 appears in neither line.
        /// </summary>
        public static DataSet getCashFlowDSDirect(string sDateFrom, string sDateTo)
        {
            // Escaped here because both dates are pasted inside quotes, in the template and in the
            // brought-forward branch. The range is inclusive at both ends (>= and <=).
            sDateFrom = escapeSql(sDateFrom);
            sDateTo = escapeSql(sDateTo);
            // Template with four placeholders. string.Replace swaps every occurrence, so
            // [TypeGroup] and [Type] become literal labels inside the quotes, [CategoryFilter]
            // becomes a WHERE condition and [HavingFilter] becomes the sign test. The GROUP BY
            // repeats the full description expression instead of using its SELECT-list alias.
            string sSQL = @"SELECT '[TypeGroup]' AS TypeGroup, '[Type]' AS Type, gl.sChartCode,
                            sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS sChartDescription,
                            SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS nGLAAmt, 0 AS nPGLAAmt
                            FROM jalrabexGLSummary gl
                            LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode
                            LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode
                            WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGLPostDate >= '" + sDateFrom + @"' AND dtGLPostDate <= '" + sDateTo + @"'
                            AND [CategoryFilter]
                            GROUP BY gl.sChartCode, sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END)
                            HAVING [HavingFilter]";
            // Operating lines take every category except 90, 91, 11, 21 and 60. Investing lines
            // take 11, and financing takes 60 for the share lines and 21 or 91 for the debt lines.
            // The three rows with NULL Type give each TypeGroup at least one row even when no
            // chart qualifies. The last branch sums credit minus debit for all postings before
            // sDateFrom outside category 90 into nPGLAAmt. Because it has no GROUP BY, it always
            // yields exactly one row, and that row holds NULL when nothing matches.
            string sSQLFull = sSQL.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "1.Receipts").Replace("[CategoryFilter]", "sCategoryCode NOT IN ('90','91','11','21','60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "2.Payment").Replace("[CategoryFilter]", "sCategoryCode NOT IN ('90','91','11','21','60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "2.Investing Activities").Replace("[Type]", "1.Sales/Disposal of Fixed Assets").Replace("[CategoryFilter]", "sCategoryCode IN ('11')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "2.Investing Activities").Replace("[Type]", "2.Acqusition of Fixed Assets").Replace("[CategoryFilter]", "sCategoryCode IN ('11')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "1.Issuance of Ordinary Share").Replace("[CategoryFilter]", "sCategoryCode IN ('60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "2.Redemption of Ordinary Share / Payment of Dividends").Replace("[CategoryFilter]", "sCategoryCode IN ('60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "3.Issuance of Debt").Replace("[CategoryFilter]", "sCategoryCode IN ('21', '91')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "4.Payment of Debt").Replace("[CategoryFilter]", "sCategoryCode IN ('21', '91')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '1.Operating Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '2.Investing Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '3.Financing Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT NULL AS TypeGroup, NULL AS Type, NULL AS sChartCode,NULL AS sChartDescription, 0 AS nGLAAmt,
            SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS nPGLAAmt
            FROM jalrabexGLSummary gl
            LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode
            WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGLPostDate < '" + sDateFrom + @"'
            AND sCategoryCode NOT IN ('90')";
            // PrintReport binds this DataSet under the name dtCashFlowNew for report code
            // CF_S0101. The result's column names come from the first branch of the UNION ALL.
            return JALRABEXUtility.getDataSet(sSQLFull, false);
        }

        /// <summary>
        /// Indirect-method statement. It starts from one net-profit row and adds adjustment,
        /// investing and financing lines, using the same template, zero header rows and
        /// brought-forward row as getCashFlowDSDirect. Unlike the direct version, the operating
        /// adjustments use &lt;&gt; 0, so each chart appears once with its signed net. Tax keeps
        /// only negative nets, and the investing and financing pairs still split by sign.
        /// </summary>
        public static DataSet getCashFlowDSIndirect(string sDateFrom, string sDateTo)
        {
            // Both dates go into quotes in sSQL1, sSQL2 and the brought-forward branch, so they
            // are escaped once here before any of them is built.
            sDateFrom = escapeSql(sDateFrom);
            sDateTo = escapeSql(sDateTo);
            // Same placeholder template as in getCashFlowDSDirect, kept as a separate copy, so a
            // change to one method's template does not carry over to the other.
            string sSQL1 = @"SELECT '[TypeGroup]' AS TypeGroup, '[Type]' AS Type, gl.sChartCode,
                            sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END) AS sChartDescription,
                            SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS nGLAAmt, 0 AS nPGLAAmt
                            FROM jalrabexGLSummary gl
                            LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode
                            LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode
                            WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGLPostDate >= '" + sDateFrom + @"' AND dtGLPostDate <= '" + sDateTo + @"'
                            AND [CategoryFilter]
                            GROUP BY gl.sChartCode, sChartDescription + (CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END)
                            HAVING [HavingFilter]";
            // Net profit row: sums credit minus debit across categories 30, 40, 41, 50 and 51 for
            // the range. It has no GROUP BY, so it yields one row even when nothing matches, with
            // nGLAAmt NULL in that case. Example: credits of 1,000 and debits of 650 in those
            // categories give 350.
            string sSQL2 = @"SELECT '1.Operating Activities' AS TypeGroup, '1.Net Profit Before Tax' AS Type, NULL AS sChartCode, NULL AS sChartDescription,
                            SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS nGLAAmt, 0 AS nPGLAAmt
                            FROM jalrabexGLSummary gl
                            LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode
                            LEFT OUTER JOIN jalrabexCheque c2 ON gl.sCompanyCode = c2.sCompanyCode AND gl.sChartCode = c2.sChartCode
                            WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGLPostDate >= '" + sDateFrom + @"' AND dtGLPostDate <= '" + sDateTo + @"'
                            AND sCategoryCode IN ('30','40','41','50','51')";
            // sSQL2 comes first, so its six column names name the whole result, and every later
            // branch must keep the same columns in the same order for UNION ALL to line up.
            // Operating adjustments take category 70, then 10/12/13, then 20/22, then 61, with 31
            // as tax. The investing and financing pairs use the same categories and sign tests as
            // the direct method.
            string sSQLFull = sSQL2 + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "2.Depreciation").Replace("[CategoryFilter]", "sCategoryCode IN ('70')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) <> 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "3.Adjustment in Current Assets").Replace("[CategoryFilter]", "sCategoryCode IN ('10', '12', '13')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) <> 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "4.Adjustment in Current Liabilities").Replace("[CategoryFilter]", "sCategoryCode IN ('20', '22')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) <> 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "5.Other Adjustment").Replace("[CategoryFilter]", "sCategoryCode IN ('61')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) <> 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "1.Operating Activities").Replace("[Type]", "6.Tax").Replace("[CategoryFilter]", "sCategoryCode IN ('31')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "2.Investing Activities").Replace("[Type]", "1.Sales/Disposal of Fixed Assets").Replace("[CategoryFilter]", "sCategoryCode IN ('11')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "2.Investing Activities").Replace("[Type]", "2.Acqusition of Fixed Assets").Replace("[CategoryFilter]", "sCategoryCode IN ('11')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "1.Issuance of Ordinary Share").Replace("[CategoryFilter]", "sCategoryCode IN ('60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "2.Redemption of Capital Stock / Payment of Dividends").Replace("[CategoryFilter]", "sCategoryCode IN ('60')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "3.Issuance of Debt").Replace("[CategoryFilter]", "sCategoryCode IN ('21', '91')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) > 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            sSQL1.Replace("[TypeGroup]", "3.Financing Activities").Replace("[Type]", "4.Payment of Debt").Replace("[CategoryFilter]", "sCategoryCode IN ('21', '91')").Replace("[HavingFilter]", "SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) < 0") + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '1.Operating Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '2.Investing Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT '3.Financing Activities' AS TypeGroup, NULL AS Type, NULL AS sChartCode, NULL AS sChartDescription, 0 AS nGLAAmt, 0 AS nPGLAAmt" + Environment.NewLine +
            @"UNION ALL" + Environment.NewLine +
            @"SELECT NULL AS TypeGroup, NULL AS Type, NULL AS sChartCode,NULL AS sChartDescription, 0 AS nGLAAmt,
            SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS nPGLAAmt
            FROM jalrabexGLSummary gl
            LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode
            WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGLPostDate < '" + sDateFrom + @"'
            AND sCategoryCode NOT IN ('90')";
            // PrintReport binds this result as dtCashFlowNew, the same data-source name as the
            // direct method, so both reports rely on these six columns.
            return JALRABEXUtility.getDataSet(sSQLFull, false);
        }

        /// <summary>
        /// Adds six balance parameters to p, computed in one aggregate query. They cover the period
        /// movement (Amt), the balance before sDateFrom (BF) and the balance up to sDateTo (CF),
        /// each for the T and the A amount columns. Signs run debit minus credit here, the opposite
        /// of the two UNION ALL builders. CF equals BF plus the period figure because the WHERE
        /// already stops at sDateTo: BF 500 plus period 200 gives CF 700.
        /// </summary>
        public static void setCashFlowAmountParameter(List<ReportParameter> p, string sDateFrom, string sDateTo, string sBank, string sBankCurrency)
        {
            sDateFrom = escapeSql(sDateFrom);
            sDateTo = escapeSql(sDateTo);
            // sBank is escaped because it is compared as a quoted chart code. An empty string
            // means no single chart was chosen.
            sBank = escapeSql(sBank);
            // The SELECT has only aggregates and no GROUP BY, so the query returns one row even
            // when no posting matches.
            string sSQL = @"SELECT";
            // Putting a CASE inside each SUM lets one pass over the rows produce the period,
            // brought-forward and carried-forward totals together.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sDateFrom + "' AND dtGLPostDate <= '" + sDateTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS BalanceTAmt,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sDateFrom + "' AND dtGLPostDate <= '" + sDateTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS BalanceAAmt,";
            // Brought forward takes only postings strictly before sDateFrom, so a posting dated on
            // sDateFrom counts in the period figure, not here.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sDateFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) ELSE 0 END) AS BalanceTBF,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sDateFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS BalanceABF,";
            // Carried forward has no date CASE. The WHERE clause's dtGLPostDate <= sDateTo bound
            // is what makes it the closing balance.
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS BalanceTCF,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS BalanceACF";
            // The chart table is joined for sCategoryCode, which the empty-sBank branch of the
            // filter below needs.
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sDateTo + "'";
            // With a chart code, the balances cover that one chart. With an empty string, they
            // cover every chart in category 90 together.
            if (sBank != "") sSQL += Environment.NewLine + "AND gl.sChartCode = '" + sBank + "' "; else sSQL += Environment.NewLine + "AND sCategoryCode IN ('90')";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // These zeros stay only if the table has no rows; the loop overwrites them from the
            // aggregate row.
            decimal BalanceTAmt = 0, BalanceAAmt = 0, BalanceTBF = 0, BalanceABF = 0, BalanceTCF = 0, BalanceACF = 0;
            foreach (DataRow dr in dt.Rows)
            {
                BalanceTAmt = JALRABEXConvert.ToDecimal(dr["BalanceTAmt"]);
                BalanceAAmt = JALRABEXConvert.ToDecimal(dr["BalanceAAmt"]);
                BalanceTBF = JALRABEXConvert.ToDecimal(dr["BalanceTBF"]);
                BalanceABF = JALRABEXConvert.ToDecimal(dr["BalanceABF"]);
                BalanceTCF = JALRABEXConvert.ToDecimal(dr["BalanceTCF"]);
                BalanceACF = JALRABEXConvert.ToDecimal(dr["BalanceACF"]);
            }
            // T amounts use the format for sBankCurrency and A amounts use the company currency
            // format, so the parameters reach the report as preformatted strings rather than
            // numbers.
            string ValueTFormat = JALRABEXUtility.getDecimalFormat(sBankCurrency, true);
            string ValueAFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            // Parameter names must match those declared in the report definition. The false
            // argument marks each parameter as not visible.
            p.Add(new ReportParameter("BalanceTAmt", BalanceTAmt.ToString(ValueTFormat), false));
            p.Add(new ReportParameter("BalanceAAmt", BalanceAAmt.ToString(ValueAFormat), false));
            p.Add(new ReportParameter("BalanceTBF", BalanceTBF.ToString(ValueTFormat), false));
            p.Add(new ReportParameter("BalanceABF", BalanceABF.ToString(ValueAFormat), false));
            p.Add(new ReportParameter("BalanceTCF", BalanceTCF.ToString(ValueTFormat), false));
            p.Add(new ReportParameter("BalanceACF", BalanceACF.ToString(ValueAFormat), false));
        }

        /// <summary>
        /// Builds a cash flow for one selected chart from six queries whose rows are appended to
        /// one table. Type1 and Type2 carry the in/out and line labels, and Type3 carries the other
        /// chart for expense lines. sBank selects one chart; an empty string means all charts in
        /// categories 90 and 91. Queries one, two and four read lines posted to the selected charts
        /// themselves. Queries three, five and six read the lines on other charts in documents that
        /// also post to the selected charts.
        /// </summary>
        public static DataSet getCashFlowDS(string sBank, string sDateFrom, string sDateTo)
        {
            // Description is OPENING for document type OJ; otherwise it is whatever
            // dbo.jalrabexBPName2 returns for the row's sBPCode and sGLName. The outer SELECT *
            // also carries the row's sBPCode and dtGLPostDate, which later filters use.
            string sCommonSQL = "SELECT *, CASE WHEN sDocuType = 'OJ' THEN 'OPENING' ELSE dbo.jalrabexBPName2(sBPCode, sGLName) END AS Description FROM (";
            // ROW_NUMBER orders all rows by company, document type, number and iGL_id descending.
            // RANK gives every row of a document the position of that document's first row.
            // Example: document A with iGL_id 5 and 3 and document B with 7 get (_ROW,_RANK) of
            // (1,1), (2,1) and (3,3).
            sCommonSQL += "SELECT *, ROW_NUMBER() OVER (ORDER BY sCompanyCode, sDocuType, sDocuNum, iGL_id desc) AS _ROW, RANK() OVER (ORDER BY sCompanyCode, sDocuType, sDocuNum) AS _RANK FROM jalrabexGLSummary";
            // _ROW = _RANK keeps one row per document, the one with the highest iGL_id (A5 and B7
            // in the example). All later date and sBPCode tests on alias b use this one row, so
            // each ledger line is dated and classified by its document's kept row rather than by
            // its own values.
            sCommonSQL += ") info WHERE _ROW = _RANK ";
            string sBankCurrency = CurrentAccess.sCompanyCurrency;
            if (sBank != "") sBankCurrency = JALRABEXUtility.getChartCurrency(sBank);
            sBank = escapeSql(sBank);
            sDateFrom = escapeSql(sDateFrom);
            sDateTo = escapeSql(sDateTo);
            // Maps each chart code to display text, appending the jalrabexCheque description for
            // the current company when one exists. ISNULL with LTRIM/RTRIM avoids NULL and stray
            // spaces when either part is missing.
            string sJESQL = "SELECT c1.sChartCode, LTRIM(RTRIM(ISNULL(c1.sChartDescription, '') + ' ' + ISNULL(c2.sDescription, ''))) AS sChartDescription FROM jalrabexChart c1 LEFT OUTER JOIN jalrabexCheque c2 ON c1.sChartCode = c2.sChartCode AND c2.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            string sSQL;
            DataTable dt;
            // Result container with columns Description, Type1, Type2, Type3, TAmt and AAmt. Every
            // loop below appends to Tables[0] in query order.
            DataSet ds = JALRABEXUtility.createDataSet("Description", "Type1", "Type2", "Type3", "TAmt", "AAmt");
            DataRow dr;
            // Query one: debit lines on the selected charts, from documents of any type other than
            // JE whose kept row has an sBPCode, summed per Description. Amounts are summed
            // unsigned because only debit lines pass the WHERE.
            sSQL = "SELECT b.Description, SUM(a.nGLTAmt) AS nTAmount, SUM(a.nGLAAmt) AS nAAmount FROM jalrabexGLSummary a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sDocuType <> 'JE' AND a.isGLDebit = 1 AND b.sBPCode IS NOT NULL ";
            if (sBank != "") sSQL += "AND a.sChartCode = '" + sBank + "' "; else sSQL += "AND a.sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            // The range test uses b.dtGLPostDate. A line whose document has no kept row is also
            // dropped, because the comparison with NULL is not true, so the LEFT OUTER JOIN acts
            // like an inner join here.
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            sSQL += "GROUP BY b.Description ";
            // Groups whose nGLTAmt total is 0 are dropped, whatever their nGLAAmt total.
            sSQL += "HAVING SUM(a.nGLTAmt) <> 0 ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                // Each result row becomes one report row under the revenue label. Type3 stays
                // empty for inflow lines.
                dr = ds.Tables[0].Rows.Add();
                dr["Description"] = dr2["Description"];
                dr["Type1"] = "1. Cash In Flow";
                dr["Type2"] = "1. Cash Received from Revenue";
                dr["Type3"] = "";
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Query two repeats query one with b.sBPCode IS NULL. Together the two split the same
            // debit lines between the revenue and miscellaneous-income labels, according to
            // whether the document's kept row has an sBPCode.
            sSQL = "SELECT b.Description, SUM(a.nGLTAmt) AS nTAmount, SUM(a.nGLAAmt) AS nAAmount FROM jalrabexGLSummary a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sDocuType <> 'JE' AND a.isGLDebit = 1 AND b.sBPCode IS NULL ";
            if (sBank != "") sSQL += "AND a.sChartCode = '" + sBank + "' "; else sSQL += "AND a.sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            sSQL += "GROUP BY b.Description ";
            sSQL += "HAVING SUM(a.nGLTAmt) <> 0 ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                dr = ds.Tables[0].Rows.Add();
                dr["Description"] = dr2["Description"];
                dr["Type1"] = "1. Cash In Flow";
                dr["Type2"] = "2. Cash Received from Miscellaneous Income";
                dr["Type3"] = "";
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Query three covers JE documents with no sBPCode on the kept row. For those that
            // debit a selected chart on a line without an sBPCode, it takes their lines on every
            // other chart and nets them as credit minus debit per chart description. There is no
            // HAVING, so a chart netting to 0 still produces a row.
            sSQL = "SELECT c.sChartDescription AS Chart, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 0 THEN a.nGLTAmt ELSE -a.nGLTAmt END) AS nTAmount, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 0 THEN a.nGLAAmt ELSE -a.nGLAAmt END) AS nAAmount ";
            sSQL += "FROM jalrabexGLSummary a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "LEFT OUTER JOIN (" + sJESQL + ") c ON a.sChartCode = c.sChartCode ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sBPCode IS NULL AND a.sDocuType = 'JE' ";
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            if (sBank != "") sSQL += "AND a.sChartCode <> '" + sBank + "' "; else sSQL += "AND a.sChartCode NOT IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            // Matching on the concatenated company, type and number keys picks documents that have
            // at least one qualifying line on a selected chart. This subquery tests sBPCode on
            // that line itself, not on the document's kept row.
            sSQL += "AND b.sCompanyCode + b.sDocuType + b.sDocuNum IN (SELECT  sCompanyCode + sDocuType + sDocuNum AS Docu FROM jalrabexGLSummary ";
            sSQL += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isGLDebit = 1 AND sBPCode IS NULL AND sDocuType = 'JE' ";
            if (sBank != "") sSQL += "AND sChartCode = '" + sBank + "' "; else sSQL += "AND sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "GROUP BY sCompanyCode, sDocuType, sDocuNum) ";
            sSQL += "GROUP BY c.sChartDescription ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                dr = ds.Tables[0].Rows.Add();
                // Grouping here is by chart, so Description takes the chart description.
                dr["Description"] = dr2["Chart"];
                dr["Type1"] = "1. Cash In Flow";
                dr["Type2"] = "2. Cash Received from Miscellaneous Income";
                dr["Type3"] = "";
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Query four mirrors query one for credit lines on the selected charts in documents
            // whose kept row has an sBPCode, reported under the purchases label. Amounts are
            // credit totals summed unsigned.
            sSQL = "SELECT b.Description, SUM(a.nGLTAmt) AS nTAmount, SUM(a.nGLAAmt) AS nAAmount FROM jalrabexGLSummary a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sDocuType <> 'JE' AND a.isGLDebit = 0 AND b.sBPCode IS NOT NULL ";
            if (sBank != "") sSQL += "AND a.sChartCode = '" + sBank + "' "; else sSQL += "AND a.sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            sSQL += "GROUP BY b.Description ";
            sSQL += "HAVING SUM(a.nGLTAmt) <> 0 ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                dr = ds.Tables[0].Rows.Add();
                dr["Description"] = dr2["Description"];
                dr["Type1"] = "2. Cash Out Flow";
                dr["Type2"] = "1. Cash Paid to Purchases";
                dr["Type3"] = "";
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Query five covers documents of any type other than JE that credit a selected chart
            // on a line without an sBPCode. It takes their debit lines on other charts, grouped by
            // chart description and document Description. The WHERE keeps only debit lines, so the
            // CASE always takes its positive branch.
            sSQL = "SELECT c.sChartDescription AS Chart, b.Description, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLTAmt ELSE -a.nGLTAmt END) AS nTAmount, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLAAmt ELSE -a.nGLAAmt END) AS nAAmount ";
            sSQL += "FROM jalrabexGLSummary a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "LEFT OUTER JOIN (" + sJESQL + ") c ON a.sChartCode = c.sChartCode ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND a.sDocuType <> 'JE' AND a.isGLDebit = 1 AND b.sBPCode IS NULL ";
            if (sBank != "") sSQL += "AND a.sChartCode <> '" + sBank + "' "; else sSQL += "AND a.sChartCode NOT IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            sSQL += "AND b.sCompanyCode + b.sDocuType + b.sDocuNum IN (SELECT  sCompanyCode + sDocuType + sDocuNum AS Docu FROM jalrabexGLSummary ";
            sSQL += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isGLDebit = 0 AND sBPCode IS NULL AND sDocuType <> 'JE' ";
            if (sBank != "") sSQL += "AND sChartCode = '" + sBank + "' "; else sSQL += "AND sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "GROUP BY sCompanyCode, sDocuType, sDocuNum) ";
            sSQL += "GROUP BY c.sChartDescription, b.Description ";
            sSQL += "HAVING SUM(a.nGLTAmt) <> 0 ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                dr = ds.Tables[0].Rows.Add();
                dr["Description"] = dr2["Description"];
                dr["Type1"] = "2. Cash Out Flow";
                dr["Type2"] = "2. Cash Paid to Expenses";
                // Type3 holds the description of the debited chart, while Description keeps the
                // document's Description.
                dr["Type3"] = dr2["Chart"];
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Query six is the JE counterpart of query five. It reads lines from jalrabexGL
            // instead of jalrabexGLSummary and nets debit minus credit per chart, while the
            // document-selection subquery still reads jalrabexGLSummary. There is no HAVING, so
            // zero nets remain.
            sSQL = "SELECT c.sChartDescription AS Chart, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLTAmt ELSE -a.nGLTAmt END) AS nTAmount, ";
            sSQL += "SUM(CASE WHEN a.isGLDebit = 1 THEN a.nGLAAmt ELSE -a.nGLAAmt END) AS nAAmount ";
            sSQL += "FROM jalrabexGL a ";
            sSQL += "LEFT OUTER JOIN (" + sCommonSQL + ") b ON a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND a.sDocuNum = b.sDocuNum ";
            sSQL += "LEFT OUTER JOIN (" + sJESQL + ") c ON a.sChartCode = c.sChartCode ";
            sSQL += "WHERE a.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND b.sBPCode IS NULL AND a.sDocuType = 'JE' ";
            sSQL += "AND b.dtGLPostDate >= '" + sDateFrom + "' AND b.dtGLPostDate <= '" + sDateTo + "' ";
            if (sBank != "") sSQL += "AND a.sChartCode <> '" + sBank + "' "; else sSQL += "AND a.sChartCode NOT IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "AND b.sCompanyCode + b.sDocuType + b.sDocuNum IN (SELECT  sCompanyCode + sDocuType + sDocuNum AS Docu FROM jalrabexGLSummary ";
            sSQL += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND isGLDebit = 0 AND sBPCode IS NULL AND sDocuType = 'JE' ";
            if (sBank != "") sSQL += "AND sChartCode = '" + sBank + "' "; else sSQL += "AND sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode IN ('90', '91')) ";
            sSQL += "GROUP BY sCompanyCode, sDocuType, sDocuNum) ";
            sSQL += "GROUP BY c.sChartDescription ";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr2 in dt.Rows)
            {
                dr = ds.Tables[0].Rows.Add();
                // This query groups only by chart, so both Description and Type3 take the chart
                // description.
                dr["Description"] = dr2["Chart"];
                dr["Type1"] = "2. Cash Out Flow";
                dr["Type2"] = "2. Cash Paid to Expenses";
                dr["Type3"] = dr2["Chart"];
                dr["TAmt"] = JALRABEXConvert.ToDecimal(dr2["nTAmount"]);
                dr["AAmt"] = JALRABEXConvert.ToDecimal(dr2["nAAmount"]);
            }
            // Rows stay in query order (revenue, miscellaneous, JE miscellaneous, purchases,
            // expenses, JE expenses); no sorting is applied here.
            return ds;
        }

        /// <summary>
        /// Shows one of three cash-flow reports in a modal viewer, chosen by l_ReportCode. CF_S0001
        /// uses getCashFlowDS bound as dtCashFlow. CF_S0101 uses the direct statement and CF_S0102
        /// the indirect one, both bound as dtCashFlowNew. Any other code does nothing. sBank feeds
        /// the dataset only for CF_S0001; for the other two codes it only picks the T format and
        /// the balance parameters.
        /// </summary>
        public static void PrintReport(string l_ReportCode, string sBank, string sDateFrom, string sDateTo, string l_ReportName, string l_ReportTitle, string l_TypeTitle, string dtpFromValue, string dtpToValue, string l_ReportOptionParameter, string l_FormTitle)
        {
            string sBankCurrency = string.Empty;
            if (l_ReportCode == "CF_S0001")
            {
                // The dataset is built before any parameter, so a failing query stops the method
                // before the viewer is created.
                DataSet ds = getCashFlowDS(sBank, sDateFrom, sDateTo);
                // The report definition is loaded from the Reports folder under
                // CurrentAccess.sBinPath, named after l_ReportName with an .rdlc extension.
                string strFileName = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";
                sBankCurrency = CurrentAccess.sCompanyCurrency;
                // The currency is the selected chart's currency, or the company currency when
                // sBank is empty.
                if (sBank != "") sBankCurrency = JALRABEXUtility.getChartCurrency(sBank);
                List<ReportParameter> p = new List<ReportParameter>();
                p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                p.Add(new ReportParameter("Title", l_ReportTitle, false));
                // SubTitle uses the display strings dtpFromValue and dtpToValue, not the SQL date
                // strings, so the header text can differ in format from what the queries receive.
                p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2}", l_TypeTitle, dtpFromValue, dtpToValue), false));
                // ValueFormat and ValueAFormat hold the same company-currency format, while
                // ValueTFormat follows sBankCurrency.
                p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                p.Add(new ReportParameter("ValueTFormat", JALRABEXUtility.getDecimalFormat(sBankCurrency, true), false));
                p.Add(new ReportParameter("ValueAFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                // l_ReportOptionParameter is a flat name|value list: A|1|B|2 adds parameters A=1
                // and B=2. The piece count must be even; with A|1|B, arrParameters[i + 1] throws
                // IndexOutOfRangeException at i = 2.
                if (l_ReportOptionParameter != string.Empty)
                {
                    string[] arrParameters = l_ReportOptionParameter.Split('|');
                    for (int i = 0; i < arrParameters.Length; i += 2)
                    {
                        p.Add(new ReportParameter(arrParameters[i], arrParameters[i + 1], false));
                    }
                }
                // Called last, so the six balance parameters follow the fixed and optional ones.
                // The method escapes the dates and bank itself, so the raw values are passed.
                setCashFlowAmountParameter(p, sDateFrom, sDateTo, sBank, sBankCurrency);
                // dtCashFlow is the data-source name handed to the viewer for this layout,
                // together with the DataSet and the parameter array.
                JALRABEXPrint frmJALRABEXPrint = new JALRABEXPrint(strFileName, "dtCashFlow", ds, p.ToArray());
                frmJALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                frmJALRABEXPrint.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the viewer closes, so PrintReport returns only after the
                // report window is dismissed.
                frmJALRABEXPrint.ShowDialog();
            }
            else if (l_ReportCode == "CF_S0101")
            {
                // The direct statement takes no sBank; its chart filters are fixed by category
                // code inside the query.
                DataSet ds = getCashFlowDSDirect(sDateFrom, sDateTo);
                string strFileName = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";
                sBankCurrency = CurrentAccess.sCompanyCurrency;
                if (sBank != "") sBankCurrency = JALRABEXUtility.getChartCurrency(sBank);
                List<ReportParameter> p = new List<ReportParameter>();
                p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                p.Add(new ReportParameter("Title", l_ReportTitle, false));
                p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2}", l_TypeTitle, dtpFromValue, dtpToValue), false));
                p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                p.Add(new ReportParameter("ValueTFormat", JALRABEXUtility.getDecimalFormat(sBankCurrency, true), false));
                p.Add(new ReportParameter("ValueAFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                if (l_ReportOptionParameter != string.Empty)
                {
                    string[] arrParameters = l_ReportOptionParameter.Split('|');
                    for (int i = 0; i < arrParameters.Length; i += 2)
                    {
                        p.Add(new ReportParameter(arrParameters[i], arrParameters[i + 1], false));
                    }
                }
                setCashFlowAmountParameter(p, sDateFrom, sDateTo, sBank, sBankCurrency);
                // dtCashFlowNew is shared with the indirect report, which returns the same six
                // columns.
                JALRABEXPrint frmJALRABEXPrint = new JALRABEXPrint(strFileName, "dtCashFlowNew", ds, p.ToArray());
                frmJALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                frmJALRABEXPrint.StartPosition = FormStartPosition.CenterScreen;
                frmJALRABEXPrint.ShowDialog();
            }
            else if (l_ReportCode == "CF_S0102")
            {
                // Apart from the dataset builder, this branch repeats CF_S0101, including the
                // dtCashFlowNew name.
                DataSet ds = getCashFlowDSIndirect(sDateFrom, sDateTo);
                string strFileName = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";
                sBankCurrency = CurrentAccess.sCompanyCurrency;
                if (sBank != "") sBankCurrency = JALRABEXUtility.getChartCurrency(sBank);
                List<ReportParameter> p = new List<ReportParameter>();
                p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                p.Add(new ReportParameter("Title", l_ReportTitle, false));
                p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2}", l_TypeTitle, dtpFromValue, dtpToValue), false));
                p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                p.Add(new ReportParameter("ValueTFormat", JALRABEXUtility.getDecimalFormat(sBankCurrency, true), false));
                p.Add(new ReportParameter("ValueAFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                if (l_ReportOptionParameter != string.Empty)
                {
                    string[] arrParameters = l_ReportOptionParameter.Split('|');
                    for (int i = 0; i < arrParameters.Length; i += 2)
                    {
                        p.Add(new ReportParameter(arrParameters[i], arrParameters[i + 1], false));
                    }
                }
                setCashFlowAmountParameter(p, sDateFrom, sDateTo, sBank, sBankCurrency);
                JALRABEXPrint frmJALRABEXPrint = new JALRABEXPrint(strFileName, "dtCashFlowNew", ds, p.ToArray());
                frmJALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                frmJALRABEXPrint.StartPosition = FormStartPosition.CenterScreen;
                frmJALRABEXPrint.ShowDialog();
            }
        }
    }
}
