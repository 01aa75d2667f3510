/*
 * Builds SQL for bank and petty-cash ledger reports from the general ledger tables, runs it
 * through JALRABEXUtility.getDataSet and shows the result in a modal JALRABEXPrint dialog. The two
 * ledger builders share a shape: a single "Balance B/F" row totalling entries before the start
 * date is joined by UNION ALL to the entries inside the range, and an outer query splits each
 * signed amount into debit and credit columns. A third builder returns closing balances per
 * account as at one date. PrintReport chooses by report code whether to use the caller's data set
 * or build one, then adds report parameters and opens the dialog. Every query is filtered on
 * CurrentAccess.sCompanyCode.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Stateless helpers: each call reads the current company, date format and currency from
    /// CurrentAccess at the moment it runs.
    /// </summary>
    public static class CCBank
    {
        /// <summary>
        /// Values are pasted straight into SQL text, so single quotes are doubled to keep the
        /// literal closed, e.g. A'B becomes A''B. A null value becomes an empty literal, so the
        /// WHERE clause matches codes equal to ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one table of ledger lines for one bank chart code between dtFrom and dtTo,
        /// preceded by an opening balance row. bDocuDate switches the date column used for the
        /// cut-off, the range and the sort; bAuditDetail gives one row per GL line; bVoucherDetail,
        /// used only without audit detail, keeps lines with different descriptions apart.
        /// </summary>
        public static DataSet getBankStatusDS(bool bDocuDate, DateTime dtFrom, DateTime dtTo, string sBankAccount, bool bAuditDetail, bool bVoucherDetail)
        {
            // The same column drives both the opening balance cut-off and the range filter, so the
            // brought-forward total and the listed rows never overlap or leave a gap.
            string strDate = "dtGLPostDate";
            if (bDocuDate) strDate = "dtGLDate";
            // Both bounds are formatted by JALRABEXDate.DateToDBString and pasted as quoted
            // literals; the flag differs between the lower and upper bound.
            string strFDate = JALRABEXDate.DateToDBString(dtFrom, true);
            string strTDate = JALRABEXDate.DateToDBString(dtTo, false);
            // Brought-forward row: ID 0 and the start date as both dates, so it sorts first on
            // that day ahead of rows with positive IDs. Debits add and credits subtract, e.g.
            // debits of 500 and a credit of 200 give Value 300. With no earlier entries SUM yields
            // NULL, so Debit and Credit stay NULL too. Column order must match strGL because UNION
            // ALL pairs columns by position.
            string strForward = "SELECT 0 AS ID, '" + strFDate + "' AS PDate, '" + strFDate + "' AS Date, '' AS Document, '' AS Ref, 'Balance B/F' AS BP, '' AS DtlDocument,  '' AS DtlRef, '' AS DocuType,"
                                + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc"
                                + Environment.NewLine + "FROM jalrabexGLSummary"
                                + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                                + Environment.NewLine + "AND " + strDate + " < '" + strFDate + "'";
            // All three variants produce the same eleven columns in the same order as strForward.
            string strGL;
            if (bAuditDetail)
            {
                // Audit detail reads per-line rows from jalrabexGL, the only variant that fills
                // DtlDocument and DtlRef. The other variants read jalrabexGLSummary.
                strGL = "SELECT iGL_id AS ID, dtGLPostDate AS PDate, dtGLDate AS Date,"
                        + Environment.NewLine + "sDocuNum AS Document, sDocuRef AS Ref,"
                        + Environment.NewLine + "(CASE WHEN gl.sBPCode IS NULL THEN ISNULL(sGLName, '') ELSE sBPName END) + (CASE WHEN sGLDescription IS NULL THEN '' ELSE ' - ' + sGLDescription END) AS BP,"
                        + Environment.NewLine + "sGLRef_6 AS DtlDocument, sGLRef_7 AS DtlRef, sDocuType AS DocuType,"
                        + Environment.NewLine + "(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value,"
                        + Environment.NewLine + "(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc"
                        + Environment.NewLine + "FROM jalrabexGL gl"
                        + Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode"
                        + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                        + Environment.NewLine + "AND " + strDate + " >= '" + strFDate + "' AND " + strDate + " <= '" + strTDate + "'";
            }
            else
            {
                // Summary variant: lines are collapsed per document, and MAX(iGL_id) gives each
                // group an ID used to order groups that share a date.
                strGL = "SELECT MAX(iGL_id) AS ID, dtGLPostDate AS PDate, dtGLDate AS Date,"
                        + Environment.NewLine + "sDocuNum AS Document, sDocuRef AS Ref,";
                // With voucher detail the BP text carries the line description as well, and
                // sGLDescription joins the GROUP BY below, so lines of one document with different
                // descriptions stay separate rows.
                if (bVoucherDetail)
                    strGL += Environment.NewLine + "(CASE WHEN gl.sBPCode IS NULL THEN ISNULL(sGLName, '') ELSE sBPName END) + (CASE WHEN sGLDescription IS NULL THEN '' ELSE ' - ' + sGLDescription END) AS BP,";
                else
                    strGL += Environment.NewLine + "CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END AS BP,";
                // Detail reference columns are blank here so the row shape still matches the audit
                // variant and the brought-forward row.
                strGL += Environment.NewLine + "'' AS DtlDocument, '' AS DtlRef, sDocuType AS DocuType,"
                        + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value,"
                        + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc"
                        + Environment.NewLine + "FROM jalrabexGLSummary gl"
                        + Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode"
                        + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                        + Environment.NewLine + "AND " + strDate + " >= '" + strFDate + "' AND " + strDate + " <= '" + strTDate + "'";
                // The GROUP BY must list every non-aggregated column in the select above; the two
                // lists differ only by sGLDescription, matching the two BP expressions.
                if (bVoucherDetail)
                    strGL += Environment.NewLine + "GROUP BY dtGLPostDate, dtGLDate, sDocuNum, sDocuRef, gl.sBPCode, sGLName, sBPName, sGLDescription, sDocuType";
                else
                    strGL += Environment.NewLine + "GROUP BY dtGLPostDate, dtGLDate, sDocuNum, sDocuRef, gl.sBPCode, sGLName, sBPName, sDocuType";
            }

            // Splits the signed Value into positive Debit or Credit columns, e.g. Value 300 gives
            // Debit 300 and Credit NULL, Value -120 gives Credit 120 and Debit NULL, and 0 leaves
            // both NULL. ValueAcc is split the same way into DebitAcc and CreditAcc.
            string strSQL = "SELECT PDate, Date, Document, Ref, BP, DtlDocument, DtlRef, Value, ValueAcc, DocuType,"
                            + Environment.NewLine + "CASE WHEN Value > 0 THEN Value ELSE NULL END AS Debit, CASE WHEN ValueAcc > 0 THEN ValueAcc ELSE NULL END AS DebitAcc,"
                            + Environment.NewLine + "CASE WHEN Value < 0 THEN -Value ELSE NULL END AS Credit, CASE WHEN ValueAcc < 0 THEN -ValueAcc ELSE NULL END AS CreditAcc"
                            + Environment.NewLine + "FROM ("
                            + Environment.NewLine + strForward
                            + Environment.NewLine + "UNION ALL"
                            + Environment.NewLine + strGL
                            + Environment.NewLine + ") a";
            // Sort follows the same date column as the filter, with ID as tie-breaker inside a
            // day.
            if (bDocuDate)
                strSQL += Environment.NewLine + "ORDER BY Date, ID";
            else
                strSQL += Environment.NewLine + "ORDER BY PDate, ID";

            return JALRABEXUtility.getDataSet(strSQL, false);
        }

        /// <summary>
        /// Same inputs as getBankStatusDS, but the BP text is only the line description, Debit and
        /// Credit are summed per line inside the inner queries, and the outer query groups again.
        /// Rows with equal dates, document, reference, detail references and type are added
        /// together into one output row.
        /// </summary>
        public static DataSet getPettyCashDS(bool bDocuDate, DateTime dtFrom, DateTime dtTo, string sBankAccount, bool bAuditDetail, bool bVoucherDetail)
        {
            string strDate = "dtGLPostDate";
            if (bDocuDate) 
                strDate = "dtGLDate";
            string strFDate = JALRABEXDate.DateToDBString(dtFrom, true);
            string strTDate = JALRABEXDate.DateToDBString(dtTo, false);
            // Debit and credit columns are NULL here so this row adds nothing to them in the outer
            // SUMs; only Value and ValueAcc carry the opening balance.
            string strForward = "SELECT 0 AS ID, '" + strFDate + "' AS PDate, '" + strFDate + "' AS Date, '' AS Document, '' AS Ref, 'Balance B/F' AS BP, '' AS DtlDocument,  '' AS DtlRef, "
                                + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc, '' AS DocuType,"
                                + Environment.NewLine + "NULL AS Debit,NULL AS DebitAcc,NULL AS Credit, NULL AS CreditAcc"
                                + Environment.NewLine + "FROM jalrabexGLSummary"
                                + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                                + Environment.NewLine + "AND " + strDate + " < '" + strFDate + "'";
            string strGL;
            if (bAuditDetail)
            {
                // Grouping on iGL_id keeps one row per GL line, so each SUM covers a single line.
                // Debit takes positive debit amounts; Credit takes everything else with sign
                // flipped for debit lines, e.g. a debit of -5 gives Debit 0 and Credit 5, a credit
                // of 30 gives Credit 30.
                strGL = "SELECT iGL_id AS ID, dtGLPostDate AS PDate, dtGLDate AS Date,"
                        + Environment.NewLine + "sDocuNum AS Document, sDocuRef AS Ref,"
                        + Environment.NewLine + "(CASE WHEN sGLDescription IS NULL THEN '' ELSE sGLDescription END) AS BP,"
                        + Environment.NewLine + "sGLRef_6 AS DtlDocument, sGLRef_7 AS DtlRef,"
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc, "
                        + Environment.NewLine + " sDocuType AS DocuType,"
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLTAmt > 0 THEN nGLTAmt ELSE 0 END) AS Debit, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLAAmt > 0 THEN nGLAAmt ELSE 0 END) AS DebitAcc, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLTAmt > 0 THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN -nGLTAmt ELSE nGLTAmt END) END) AS Credit, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLAAmt > 0 THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) END) AS CreditAcc "
                        + Environment.NewLine + "FROM jalrabexGL gl"
                        + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                        + Environment.NewLine + "AND " + strDate + " >= '" + strFDate + "' AND " + strDate + " <= '" + strTDate + "'"
                        + Environment.NewLine + "GROUP BY iGL_id, dtGLPostDate, dtGLDate, sDocuNum, sDocuRef, sGLDescription, sGLRef_6, sGLRef_7, sDocuType";
            }
            else
            {
                // Summary variant reads jalrabexGLSummary and collapses per document and
                // description; the Debit and Credit sums follow the same rule as the audit
                // variant, applied to each summary line before adding.
                strGL = "SELECT MAX(iGL_id) AS ID, dtGLPostDate AS PDate, dtGLDate AS Date,"
                        + Environment.NewLine + "sDocuNum AS Document, sDocuRef AS Ref,"
                        + Environment.NewLine + "(CASE WHEN sGLDescription IS NULL THEN '' ELSE sGLDescription END) AS BP,"
                        + Environment.NewLine + "'' AS DtlDocument, '' AS DtlRef,"
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc, "
                        + Environment.NewLine + " sDocuType AS DocuType,"
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLTAmt > 0 THEN nGLTAmt ELSE 0 END) AS Debit, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLAAmt > 0 THEN nGLAAmt ELSE 0 END) AS DebitAcc, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLTAmt > 0 THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN -nGLTAmt ELSE nGLTAmt END) END) AS Credit, "
                        + Environment.NewLine + " SUM(CASE WHEN isGLDebit = 1 AND nGLAAmt > 0 THEN 0 ELSE (CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) END) AS CreditAcc "
                        + Environment.NewLine + "FROM jalrabexGLSummary gl"
                        + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sChartCode = '" + SqlText(sBankAccount) + "'"
                        + Environment.NewLine + "AND " + strDate + " >= '" + strFDate + "' AND " + strDate + " <= '" + strTDate + "'"
                        + Environment.NewLine + "GROUP BY dtGLPostDate, dtGLDate, sDocuNum, sDocuRef, sGLName, sGLDescription, sDocuType";
            }

            // Regroups the union by its key columns, so rows sharing all of them are merged and BP
            // keeps the largest text among them.
            string strSQL = "SELECT PDate,Date,Document,Ref,MAX(BP) AS BP,DtlDocument,DtlRef,SUM(Value) AS Value,SUM(ValueAcc) AS ValueAcc,DocuType,SUM(Debit) AS Debit, SUM(DebitAcc) AS DebitAcc,SUM(Credit) AS Credit,SUM(CreditAcc) AS CreditAcc FROM " 
                            + Environment.NewLine + "("
                            + Environment.NewLine + strForward
                            + Environment.NewLine + "UNION ALL"
                            + Environment.NewLine + strGL
                            + Environment.NewLine + ") b"
                            + Environment.NewLine + "GROUP BY PDate,Date,Document,Ref,DtlDocument,DtlRef,DocuType";
            // Unlike the bank statement there is no ID tie-breaker, so rows on the same date come
            // back in whatever order the server returns.
            if (bDocuDate)
                strSQL += Environment.NewLine + "ORDER BY Date";
            else
                strSQL += Environment.NewLine + "ORDER BY PDate";

            return JALRABEXUtility.getDataSet(strSQL, false);
        }

        /// <summary>
        /// Returns one row per chart code and currency whose chart category is 90 or 91, holding
        /// the balance of all entries up to dtTo; there is no lower date bound.
        /// </summary>
        public static DataSet getBankSummaryDS(bool bDocuDate, DateTime dtTo)
        {
            string strDate = "dtGLPostDate";
            if (bDocuDate) strDate = "dtGLDate";
            string strTDate = JALRABEXDate.DateToDBString(dtTo, false);
            // DocuType is an empty placeholder that PrintReport fills per row. HAVING drops
            // accounts whose transaction and accounting totals are both zero, while a row with
            // only one total zero is kept.
            string strSQL = "SELECT gl.sChartCode AS Document, sChartDescription AS BP, gl.sCurrencyCode AS Ref, '' AS DocuType, "
                            + Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Value, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS ValueAcc"
                            + Environment.NewLine + "FROM jalrabexGLSummary gl"
                            + Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode"
                            + Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sCategoryCode IN ('90', '91') "
                            + Environment.NewLine + "AND " + strDate + " <= '" + strTDate + "'"
                            + Environment.NewLine + "GROUP BY gl.sChartCode, sChartDescription, gl.sCurrencyCode"
                            + Environment.NewLine + "HAVING NOT (SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) = 0 AND SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) = 0)"
                            + Environment.NewLine + "ORDER BY gl.sChartCode, sChartDescription, gl.sCurrencyCode";

            return JALRABEXUtility.getDataSet(strSQL, false);
        }

        /// <summary>
        /// Opens the report viewer for one of three layouts chosen by l_ReportCode. dsRpt is used
        /// only by the first branch; the petty-cash branch rebuilds it and any other code prints
        /// the bank summary. Every branch passes its data set under the name "dtBank".
        /// </summary>
        public static void PrintReport(string l_ReportCode, string sBankAccount, string l_ReportTitle, string l_TypeTitle, DateTime dtFrom, DateTime dtTo, 
                                        string sCurrency, string l_ReportOptionParameter, string sRpt, DataSet dsRpt, string l_FormTitle, string l_ReportName,
                                        bool bDocuDate, bool bAuditDetail, bool bVoucherDetail)
        {
            // Bank statement codes print dsRpt as given, so the caller must already have filled
            // it, typically from getBankStatusDS.
            if (l_ReportCode == "BB_S0001" || l_ReportCode == "BB_S0002")
            {
                // An empty account code leaves the account out of the subtitle.
                string strAccount = "";
                if (sBankAccount != "")
                    strAccount = " for Account " + sBankAccount;

                List<ReportParameter> rptParameter = new List<ReportParameter>();
                rptParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                rptParameter.Add(new ReportParameter("Title", l_ReportTitle, false));
                rptParameter.Add(new ReportParameter("SubTitle", "Type: " + l_TypeTitle + "      Date: From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + strAccount, false));
                // ValueFormat is the number format for sCurrency as returned by
                // JALRABEXUtility.getDecimalFormat.
                rptParameter.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(sCurrency, true), false));
                rptParameter.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
                // Only BB_S0002 also gets a format for the company currency, for the
                // accounting-currency amounts.
                if (l_ReportCode == "BB_S0002")
                    rptParameter.Add(new ReportParameter("ValueFormat2", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

                if (l_ReportOptionParameter != string.Empty)
                {
                    // Extra parameters arrive as name|value pairs, e.g. "A|1|B|2" adds A=1 and
                    // B=2, so the loop steps by two.
                    string[] s = l_ReportOptionParameter.Split(new char[] { '|' });
                    for (int i = 0; i < s.Length; i += 2)
                    {
                        rptParameter.Add(new ReportParameter(s[i], s[i + 1], false));
                    }
                }

                // ShowDialog blocks until the viewer is closed.
                JALRABEXPrint formPrint = new JALRABEXPrint(sRpt, "dtBank", dsRpt, rptParameter.ToArray());
                formPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                formPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                formPrint.ShowDialog();
            }
            else if (l_ReportCode == "BB_S02Z1" || l_ReportCode == "BB_S02Z2")
            {
                // Petty-cash codes discard the caller's data set and query again with the same
                // flags.
                dsRpt = JALRABEX.WinApp.CommonClass.CCBank.getPettyCashDS(bDocuDate, dtFrom, dtTo, sBankAccount, bAuditDetail, bVoucherDetail);
                string strAccount = "";
                if (sBankAccount != "")
                    strAccount = " for Account " + sBankAccount;

                List<ReportParameter> rptParameter = new List<ReportParameter>();
                rptParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                rptParameter.Add(new ReportParameter("Title", l_ReportTitle, false));
                rptParameter.Add(new ReportParameter("SubTitle", "Type: " + l_TypeTitle + "      Date: From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + strAccount, false));
                rptParameter.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(sCurrency, true), false));
                rptParameter.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
                // Only BB_S02Z2 gets explicit range dates; FromDate is the day before dtFrom, the
                // last day covered by the brought-forward balance.
                if (l_ReportCode == "BB_S02Z2")
                {
                    rptParameter.Add(new ReportParameter("FromDate", dtFrom.AddDays(-1).ToString(CurrentAccess.sDateFormat), false));
                    rptParameter.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));

                    // The second pair uses a fixed custom pattern instead of
                    // CurrentAccess.sDateFormat.
                    rptParameter.Add(new ReportParameter("FromDate2", dtFrom.AddDays(-1).ToString("d日M月yy年"), false));
                    rptParameter.Add(new ReportParameter("ToDate2", dtTo.ToString("d日M月yy年"), false));
                }

                if (l_ReportOptionParameter != string.Empty)
                {
                    string[] s = l_ReportOptionParameter.Split(new char[] { '|' });
                    for (int i = 0; i < s.Length; i += 2)
                    {
                        rptParameter.Add(new ReportParameter(s[i], s[i + 1], false));
                    }
                }

                JALRABEXPrint formPrint = new JALRABEXPrint(sRpt, "dtBank", dsRpt, rptParameter.ToArray());
                formPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                formPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                formPrint.ShowDialog();
            }
            else
            {
                // Any other report code prints the balance summary as at dtTo; dtFrom and the
                // detail flags are not used.
                DataSet dsBank = getBankSummaryDS(bDocuDate, dtTo);

                // Each row's DocuType is set to the number format for that row's currency, carried
                // in Ref, so amounts in different currencies are formatted separately.
                foreach (DataRow dr in dsBank.Tables[0].Rows)
                    dr["DocuType"] = JALRABEXUtility.getDecimalFormat(dr["Ref"].ToString(), true);

                List<ReportParameter> rptParameter = new List<ReportParameter>();
                rptParameter.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
                rptParameter.Add(new ReportParameter("Title", l_ReportTitle, false));
                // The subtitle shows only the closing date because the summary has no start date.
                rptParameter.Add(new ReportParameter("SubTitle", "Type: " + l_TypeTitle + "      Date: As At " + dtTo.ToString(CurrentAccess.sDateFormat), false));
                rptParameter.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(sCurrency, true), false));
                rptParameter.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
                if (l_ReportOptionParameter != string.Empty)
                {
                    string[] s = l_ReportOptionParameter.Split(new char[] { '|' });
                    for (int i = 0; i < s.Length; i += 2)
                    {
                        rptParameter.Add(new ReportParameter(s[i], s[i + 1], false));
                    }
                }

                // The freshly built summary set is passed, not dsRpt.
                JALRABEXPrint formPrint = new JALRABEXPrint(sRpt, "dtBank", dsBank, rptParameter.ToArray());
                formPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                formPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                formPrint.ShowDialog();
            }
        }
    }
}
