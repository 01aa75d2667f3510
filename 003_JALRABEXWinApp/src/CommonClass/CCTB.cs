/*
 * Builds SQL that sums posted GL amounts per chart account for the company in CurrentAccess and
 * shows the result in a modal report window. Both queries start from jalrabexChart and left-join
 * the filtered jalrabexGLSummary rows, so every chart account yields a row. Amounts are summed
 * with debits positive and credits negative, and the sign is then split into Debit and Credit
 * columns. PrintReport is the entry point: for TB_S0101 it throws away the data set it was given
 * and runs the by-period query itself, while for TB_S0001 it shows the data set the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JALRABEX.Utility;

using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Builds trial balance data sets from jalrabexGLSummary for the current company and shows them
    /// in a print-preview window.
    /// </summary>
    public static class CCTB
    {
        /// <summary>
        /// Returns one row per chart account with its signed net amount. iSelect picks the date
        /// window: 3 covers dtFrom to dtTo, 2 covers everything up to dtTo, and any other value (1
        /// included) applies no date bound. When bInclude is false, year-end ('YE') postings are
        /// filtered out, and bExcludeUnrealise drops 'UR' postings.
        /// </summary>
        public static DataSet getTrialBalanceDS(DateTime dtFrom, DateTime dtTo, int iSelect, bool bInclude, bool bExcludeUnrealise)
        {
            string sDateFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sDateTo = JALRABEXDate.DateToDBString(dtTo, false);

            // RANK restarts in each partition, so zero and non-zero balances are numbered
            // separately: with A (0), B (25) and C (0) in code order, A and C get 1 and 2 while B
            // gets 1. ISNULL turns the NULL sum of an account with no postings into 0.
            string sSQL = "SELECT RANK() OVER (PARTITION BY (CASE WHEN ISNULL(Value, 0) = 0 THEN 0 ELSE 1 END) ORDER BY Account) AS SNo, Account, Description, ISNULL(Value, 0) AS Value,";
            // Splits the signed value into two positive columns: 150 gives Debit 150 and Credit
            // NULL, -80 gives Debit NULL and Credit 80, and 0 leaves both NULL.
            sSQL += Environment.NewLine + "CASE WHEN Value > 0 THEN Value ELSE NULL END AS Debit, CASE WHEN Value < 0 THEN -Value ELSE NULL END AS Credit";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sCategoryCode, coa.sChartCode AS Account,";
            // Adds the matching jalrabexCheque description after a space when there is one;
            // otherwise the chart description stands alone.
            sSQL += Environment.NewLine + "  sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS Description,";
            sSQL += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Value";
            sSQL += Environment.NewLine + "  FROM jalrabexChart coa";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "    SELECT * FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            // These AND clauses extend the WHERE of the GL subquery, so they must be appended
            // before that subquery is closed below.
            if (iSelect == 3) sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sDateFrom + "' AND dtGLPostDate <= '" + sDateTo + "'";
            else if (iSelect == 2) sSQL += Environment.NewLine + "AND dtGLPostDate <= '" + sDateTo + "'";
            if (!bInclude)
            {
                // For iSelect 1, every year-end posting is excluded.
                if (iSelect == 1) sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";
                else
                {
                    // For any other iSelect, only year-end postings dated on or after the period
                    // start that getCompanyStartAccPeriod returns for dtTo are excluded, so
                    // earlier year-end entries still count.
                    string sStartAccDate = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);
                    sSQL += Environment.NewLine + "AND NOT (dtGLPostDate >= '" + sStartAccDate + "' AND sDocuType = 'YE')";

                }
            }
            if (bExcludeUnrealise) sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            // The join on chart code keeps chart accounts that have no matching postings.
            sSQL += Environment.NewLine + "  ) gl ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (SELECT sChartCode, sDescription FROM jalrabexCheque WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "') coa2 ON coa.sChartCode = coa2.sChartCode";
            sSQL += Environment.NewLine + "  GROUP BY sCategoryCode, coa.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "ORDER BY Account";

            return JALRABEXUtility.getDataSet(sSQL, false);
        }

        /// <summary>
        /// Returns two balances per account side by side. PValue, PDebit and PCredit run from the
        /// accounting-period start for dtTo through dtTo, and Value, Debit and Credit run from
        /// dtFrom through dtTo. Year-end postings are not filtered here; only bExcludeUnrealise
        /// removes 'UR' rows.
        /// </summary>
        public static DataSet getTrialBalanceDSByPeriod(DateTime dtFrom, DateTime dtTo, bool bExcludeUnrealise)
        {
            string sDateFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sDateTo = JALRABEXDate.DateToDBString(dtTo, false);

            string sStartAccDate = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);
            // Same string as sDateTo, so both branches end on the same date.
            string sPDateTo = JALRABEXDate.DateToDBString(dtTo, false);

            // The outer SELECT regroups the UNION ALL by account. Each branch fills only its own
            // columns and sets the others to NULL, and SUM skips NULLs. An account with 500 since
            // the period start and 200 since dtFrom therefore ends as one row: PValue 500, PDebit
            // 500, Value 200, Debit 200.
            string sSQL = "SELECT RANK() OVER (PARTITION BY (CASE WHEN ISNULL(SUM(Value), 0) = 0 AND ISNULL(SUM(PValue),0) = 0 THEN 0 ELSE 1 END) ORDER BY Account) AS SNo, Account,Description,SUM(PValue) AS PValue,SUM(PDebit) AS PDebit,SUM(PCredit) AS PCredit,SUM(Value) AS Value,SUM(Debit) AS Debit,SUM(Credit) AS Credit FROM " + Environment.NewLine +
                          "(" + Environment.NewLine +
                          "SELECT Account, Description, ISNULL(Value, 0) AS PValue, " + Environment.NewLine +
                          "CASE WHEN Value > 0 THEN Value ELSE NULL END AS PDebit, CASE WHEN Value < 0 THEN -Value ELSE NULL END AS PCredit, NULL AS Value, NULL AS Debit, NULL AS Credit";          
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sCategoryCode, coa.sChartCode AS Account,";
            sSQL += Environment.NewLine + "  sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS Description,";
            sSQL += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Value";
            sSQL += Environment.NewLine + "  FROM jalrabexChart coa";            
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "    SELECT * FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";            
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sStartAccDate + "' AND dtGLPostDate <= '" + sPDateTo + "'";
            if (bExcludeUnrealise) sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";          
            sSQL += Environment.NewLine + "  ) gl ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (SELECT sChartCode, sDescription FROM jalrabexCheque WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "') coa2 ON coa.sChartCode = coa2.sChartCode";
            sSQL += Environment.NewLine + "  GROUP BY sCategoryCode, coa.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + ") a" ;
            // UNION ALL keeps both branch rows for an account so the outer GROUP BY can merge
            // them.
            sSQL += Environment.NewLine + " UNION ALL "; 
            sSQL += Environment.NewLine + "SELECT Account,  Description, NULL AS PValue, " + Environment.NewLine +
                    "NULL AS PDebit, NULL AS PCredit, ISNULL(Value, 0) AS Value, CASE WHEN Value > 0 THEN Value ELSE NULL END AS Debit, CASE WHEN Value < 0 THEN -Value ELSE NULL END AS Credit";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sCategoryCode, coa.sChartCode AS Account,";
            sSQL += Environment.NewLine + "  sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS Description,";
            sSQL += Environment.NewLine + "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Value";
            sSQL += Environment.NewLine + "  FROM jalrabexChart coa";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "    SELECT * FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sDateFrom + "' AND dtGLPostDate <= '" + sDateTo + "'";
            if (bExcludeUnrealise) sSQL += Environment.NewLine + "AND sDocuType <> 'UR'"; 
            sSQL += Environment.NewLine + "  ) gl ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN (SELECT sChartCode, sDescription FROM jalrabexCheque WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "') coa2 ON coa.sChartCode = coa2.sChartCode";
            sSQL += Environment.NewLine + "  GROUP BY sCategoryCode, coa.sChartCode, sChartDescription, sDescription";
            sSQL += Environment.NewLine + ") a";
            // Closes the derived table that was opened right after the first FROM.
            sSQL += ") UnionTable " + Environment.NewLine + " GROUP BY Account,Description " + Environment.NewLine + " ORDER BY Account";

            return JALRABEXUtility.getDataSet(sSQL, false);
        }


        /// <summary>
        /// Builds the report parameters and opens the RDLC file named l_ReportName from the Reports
        /// folder under CurrentAccess.sBinPath as a modal dialog. l_ReportCode chooses the data
        /// source name and any extra parameters. Codes other than TB_S0001 and TB_S0101 build the
        /// parameters but open no window.
        /// </summary>
        public static void PrintReport(string l_ReportCode, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, bool bExcludeUnrealise, 
                                string l_ReportTitle, string l_TypeTitle, string l_ReportOptionParameter, string l_FormTitle, string l_ReportName, int iSelect)
        {
            // Because the dsRpt argument is replaced here, iSelect only changes the subtitle of
            // this report.
            if (l_ReportCode == "TB_S0101")
            {
                dsRpt = getTrialBalanceDSByPeriod(dtFrom, dtTo, bExcludeUnrealise);
            }
            List<ReportParameter> lParam = new List<ReportParameter>();

            lParam.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            lParam.Add(new ReportParameter("Title", l_ReportTitle));
            // SubTitle follows the same date window as getTrialBalanceDS: no date for 1, as at
            // dtTo for 2, dtFrom to dtTo for 3. Any other value adds no SubTitle parameter.
            if (iSelect == 1)
                lParam.Add(new ReportParameter("SubTitle", string.Format("Type: {0}", l_TypeTitle)));
            else if (iSelect == 2)
                lParam.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat))));
            else if (iSelect == 3)
                lParam.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2}", l_TypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat))));

            lParam.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            if (l_ReportOptionParameter != string.Empty)
            {
                // Names and values alternate in the pipe-separated string, so it must split into
                // an even number of pieces. For example, "ShowZero|1|Level|2" adds ShowZero=1 and
                // Level=2.
                string[] sRel = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sRel.Length; i += 2)
                {
                    lParam.Add(new ReportParameter(sRel[i], sRel[i + 1], false));
                }
            }

           


            if (l_ReportCode == "TB_S0001")
            {
              
                // The data set is bound under dtTB, which must match the data source name in the
                // report definition.
                JALRABEXPrint frmRpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc", "dtTB", dsRpt, lParam.ToArray());
                frmRpt.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                frmRpt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmRpt.ShowDialog();
            }
            else if(l_ReportCode == "TB_S0101")
            {             
                string sPFromDate = dtFrom.ToString(CurrentAccess.sDateFormat);
                string sPToDate = dtTo.ToString(CurrentAccess.sDateFormat);
                // Recomputes the same period start the query used, so PDateString describes the P
                // columns.
                string sStartAccDate = JALRABEXUtility.getCompanyStartAccPeriod(dtTo).ToString(CurrentAccess.sDateFormat);
                string sPDateTo = dtTo.ToString(CurrentAccess.sDateFormat);
                // DateString labels the range of the Value columns, and the \n puts each bound on
                // its own line.
                lParam.Add(new ReportParameter("DateString", string.Format("From : {0}\n To : {1}", sPFromDate, sPToDate)));
                lParam.Add(new ReportParameter("PDateString", string.Format("From : {0}\n To : {1}", sStartAccDate, sPDateTo)));

                // Bound under dtTBP, the name used by the by-period layout.
                JALRABEXPrint frmRpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc", "dtTBP", dsRpt, lParam.ToArray());
                
                frmRpt.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                frmRpt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmRpt.ShowDialog();
            }
        
            
        }
    }
}
