/*
 * Builds and shows a debtor or creditor ledger report for the current company. getLedgerDS
 * assembles one SQL query over the GL summary that folds everything posted before the start date
 * into one opening row per business partner and currency, then splits each summed amount into
 * debit and credit columns. QuoteBPList turns the caller's partner list into the IN list for that
 * query. PrintReport takes the resulting DataSet, adds title, filter and format parameters, and
 * opens it in a modal JALRABEXPrint window.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCLedger
    {
        /// <summary>
        /// Returns the DataSet from JALRABEXUtility.getDataSet, with rows ordered by partner, name,
        /// dates, document and currency. An sBP of "" or the literal 'All', quotes included, means
        /// every partner.
        /// </summary>
        public static DataSet getLedgerDS(DateTime dtFrom, DateTime dtTo, bool bDebtor, string sBP)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);

            string sSQL = "SELECT a.sBPCode, sBPName, dtPostDate, dtDocuDate, sDocuNum, sCurrencyCode,";
            // Each group's net sum is split into two non-negative columns, and the signed sum is
            // kept as well. A sum of -150 gives debit 0 and credit 150, and a sum of 200 gives
            // debit 200 and credit 0.
            sSQL += Environment.NewLine + "CASE WHEN SUM(nTAmt) < 0 THEN 0 ELSE SUM(nTAmt) END AS nTDebit, CASE WHEN SUM(nTAmt) < 0 THEN -SUM(nTAmt) ELSE 0 END AS nTCredit, SUM(nTAmt) AS nTAmt,";
            sSQL += Environment.NewLine + "CASE WHEN SUM(nAAmt) < 0 THEN 0 ELSE SUM(nAAmt) END AS nDebit, CASE WHEN SUM(nAAmt) < 0 THEN -SUM(nAAmt) ELSE 0 END AS nCredit, SUM(nAAmt) AS nAmt";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT";
            sSQL += Environment.NewLine + "  sBPCode,";
            // Entries posted before sFrom all get sFrom as both dates and 'Balance B/F' as
            // document number, so the outer GROUP BY merges them into one opening row per partner
            // and currency. Entries from sFrom to sTo keep their own dates and numbers.
            sSQL += Environment.NewLine + "  CASE WHEN dtGLPostDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLPostDate END AS dtPostDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLPostDate < '" + sFrom + "' THEN '" + sFrom + "' ELSE dtGLDate END AS dtDocuDate,";
            sSQL += Environment.NewLine + "  CASE WHEN dtGLPostDate < '" + sFrom + "' THEN 'Balance B/F' ELSE sDocuNum END AS sDocuNum,";
            sSQL += Environment.NewLine + " gl.sCurrencyCode,";
            // Debits stay positive and credits are negated, so the outer SUM yields a net balance;
            // both amount columns are signed the same way.
            sSQL += Environment.NewLine + "  CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END AS nTAmt,";
            sSQL += Environment.NewLine + "  CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END AS nAAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSQL += Environment.NewLine + "  AND dtGLPostDate <= '" + sTo + "'";
            // bDebtor picks which of two sCategoryCode values is read.
            if (bDebtor)
                sSQL += Environment.NewLine + "  AND sCategoryCode = '12'";
            else
                sSQL += Environment.NewLine + "  AND sCategoryCode = '22'";
            if (sBP != "" && sBP != "'All'")
                sSQL += Environment.NewLine + "AND sBPCode IN (" + QuoteBPList(sBP) + ")";
            sSQL += Environment.NewLine + ") a ";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON a.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "GROUP BY a.sBPCode, sBPName, dtPostDate, dtDocuDate, sDocuNum, sCurrencyCode";
            // Drops groups whose two sums are both zero, such as an opening balance that nets to
            // nothing; a group with only one non-zero sum is kept.
            sSQL += Environment.NewLine + "HAVING NOT (SUM(nTAmt) = 0 AND SUM(nAAmt) = 0)";
            sSQL += Environment.NewLine + "ORDER BY a.sBPCode, sBPName, dtPostDate, dtDocuDate, sDocuNum, sCurrencyCode";

            return JALRABEXUtility.getDataSet(sSQL, false);
        }
        /// <summary>
        /// Parses a list of partner codes separated by commas or whitespace, each code bare or
        /// single-quoted with '' for an embedded quote, and rebuilds it as quoted SQL literals.
        /// Example: 'A''B', C1 ,D gives 'A''B','C1','D'.
        /// </summary>
        private static string QuoteBPList(string sBP)
        {
            List<string> codes = new List<string>();
            int i = 0;
            while (i < sBP.Length)
            {
                char c = sBP[i];
                // Separators between items are skipped, which also drops the leading spaces of a
                // bare code.
                if (c == ',' || char.IsWhiteSpace(c)) { i++; continue; }
                StringBuilder sb = new StringBuilder();
                if (c == '\'')
                {
                    i++;
                    while (i < sBP.Length)
                    {
                        if (sBP[i] == '\'')
                        {
                            // A doubled quote inside a quoted code is one literal quote, and a
                            // single quote ends the code. With no closing quote the code runs to
                            // the end of the input.
                            if (i + 1 < sBP.Length && sBP[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sBP[i]);
                        i++;
                    }
                }
                else
                {
                    // A bare code runs to the next comma, so inner spaces stay and trailing spaces
                    // are trimmed below. A quoted code is kept exactly, and an empty '' item
                    // yields an empty literal.
                    while (i < sBP.Length && sBP[i] != ',') { sb.Append(sBP[i]); i++; }
                }
                string code = c == '\'' ? sb.ToString() : sb.ToString().TrimEnd();
                // Quotes are doubled again on output so that each code forms one SQL string
                // literal.
                codes.Add("'" + code.Replace("'", "''") + "'");
            }
            return string.Join(",", codes);
        }
        /// <summary>
        /// sBP only feeds the filter text in the title or parameters; the rows in dsRpt are shown
        /// as given.
        /// </summary>
        public static void PrintReport(bool bDebtor, DateTime dtTo, string l_ReportOptionParameter, string sRpt, DataSet dsRpt, string l_ReportTitle, string l_ReportName, string sBP)
        {
            string h1 = "";
            if (bDebtor)
                h1 = "Debtor Ledger as at " + dtTo.ToString(CurrentAccess.sDateFormat);
            else
                h1 = "Creditor Ledger as at " + dtTo.ToString(CurrentAccess.sDateFormat);

            string sBPCon = string.Empty;
            if (!string.IsNullOrEmpty(sBP) && sBP != "'All'")
            {
                sBPCon = "<b>BP Code : </b>" + sBP.Replace("'", "");
            }

            string sFilter = string.Empty;

            // With a partner filter the title gets the "( Filtered )" suffix, unless IsShowFilter
            // is TRUE. In that case the suffix is dropped and the unquoted partner codes go to the
            // FilterString parameter instead.
            string sFilter1 = "( Filtered )";
            if (string.IsNullOrEmpty(sBPCon))
            {
                sFilter1 = string.Empty;
                sFilter = string.Empty;
            }

            List<Microsoft.Reporting.WinForms.ReportParameter> l_ReportParamList = new List<Microsoft.Reporting.WinForms.ReportParameter>();

            JALRABEXPrint report;

            if (l_ReportOptionParameter != string.Empty)
            {
                // l_ReportOptionParameter holds name|value pairs read two at a time;
                // IsShowFilter|true|Note|X, for example, adds FilterString and Note. The
                // IsShowFilter value is compared case-insensitively, and FilterString is added
                // only when that name appears.
                string[] sParaArray = l_ReportOptionParameter.Split('|');

                for (int ii = 0; ii < sParaArray.Length; ii += 2)
                {
                    if (sParaArray[ii] == "IsShowFilter")
                    {
                        if (sParaArray[ii + 1].ToUpper() == "TRUE")
                        {
                            sFilter1 = string.Empty;
                            sFilter = sBPCon;
                        }

                        l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter("FilterString", sFilter, false));
                    }
                    else
                        l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter(sParaArray[ii], sParaArray[ii + 1], false));
                }
            }

            // These four parameters follow the option pairs on every call. Title uses sFilter1 as
            // left by the IsShowFilter handling above.
            l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
            l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", h1 + " " + sFilter1, false));
            l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
            l_ReportParamList.Add(new Microsoft.Reporting.WinForms.ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            report = new JALRABEXPrint(sRpt, "dt", dsRpt, l_ReportParamList.ToArray());

            report.Text = "NorsaVexPrint - " + l_ReportTitle + " [" + l_ReportName + "]";
            report.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // ShowDialog blocks until the report window is closed.
            report.ShowDialog();
        }

    }
}
