/*
 * Works out job-level work-in-progress figures from jalrabexGLSummary for the company in
 * CurrentAccess and shows them in modal report windows. printEstimated reads the job record from
 * the job buffer, takes three sums from getWIPPaymentAmountDT and turns them into claim,
 * percentage, prorated estimate and gross parameters, with no data set. printPayment binds the
 * table built by getWorkInProgressDS, which adds per-category brought-forward rows ahead of the
 * detail rows the caller passes in. All three queries exclude year-end ('YE') postings and rows
 * that carry a tax code, and they narrow to the job through getAndJob.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCWIP
    {
        /// <summary>
        /// Shows a report that uses parameters only. sJob must match a row in the job buffer, which
        /// supplies the code, description, start and end dates, amount and cost. Money values are
        /// formatted with sFormat, and ValueFormat is passed separately for the report's own
        /// fields.
        /// </summary>
        public static void printEstimated(string sReportName, string sFormTitle, List<ReportParameter> newP,
            string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DateTime dtStart,
            string sJob, string sFormat)
        {
            List<ReportParameter> lParam = new List<ReportParameter>();
            lParam.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            lParam.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("StartDate", dtStart.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            DataRow dr = CurrentAccess.buffer.bfJob.getRowByPK(sJob);
            lParam.Add(new ReportParameter("Job", dr["sJobCode"] + " - " + dr["sJobDescription"], false));
            lParam.Add(new ReportParameter("Period", JALRABEXConvert.ToDateTime(dr["dtJobStart"]).ToString(CurrentAccess.sDateFormat) + " TO " + JALRABEXConvert.ToDateTime(dr["dtJobEnd"]).ToString(CurrentAccess.sDateFormat), false));
            decimal nAmt = JALRABEXConvert.ToDecimal(dr["nJobAmount"]);
            decimal nCost = JALRABEXConvert.ToDecimal(dr["nJobCost"]);
            lParam.Add(new ReportParameter("Amount", nAmt.ToString(sFormat), false));
            lParam.Add(new ReportParameter("Cost", nCost.ToString(sFormat), false));
            // Estimate is job amount less job cost: 100000 - 80000 = 20000.
            decimal nEst = nAmt - nCost;
            lParam.Add(new ReportParameter("Estimate", nEst.ToString(sFormat), false));

            // The query aggregates without GROUP BY, so it returns exactly one row and Rows[0]
            // exists.
            DataTable dtResult = getWIPPaymentAmountDT(dtFrom, dtTo, sJob);
            // Payment is the category '20' movement from dtFrom to dtTo, and Balance is the
            // category '20' total before dtFrom; both are credit-positive.
            decimal nPaid = JALRABEXConvert.ToDecimal(dtResult.Rows[0]["nAmt1"]);
            lParam.Add(new ReportParameter("Payment", nPaid.ToString(sFormat), false));
            decimal nBalance = JALRABEXConvert.ToDecimal(dtResult.Rows[0]["nAmt2"]);
            lParam.Add(new ReportParameter("Balance", nBalance.ToString(sFormat), false));
            // Claim is the category '20' total up to dtTo: 30000 paid plus 20000 balance gives
            // 50000.
            decimal nClaim = nBalance + nPaid;
            lParam.Add(new ReportParameter("Claim", nClaim.ToString(sFormat), false));
            decimal nPer = 0;
            // Percent is claim over job amount, rounded to two places, so 50000 over 100000 gives
            // 50.00. It stays 0 when the job amount is 0, which avoids dividing by zero.
            if (nAmt != 0) nPer = JALRABEXMath.Round(((nBalance + nPaid) / nAmt) * 100, 2);
            lParam.Add(new ReportParameter("Percent", nPer.ToString("0.00") + "%", false));
            // Prorate applies the already rounded percent to the estimate and then rounds to the
            // currency's decimal places: 20000 × 50.00 / 100 = 10000.
            decimal nPro = JALRABEXMath.Round(nEst * (nPer / 100), JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));
            lParam.Add(new ReportParameter("Prorate", nPro.ToString(sFormat), false));
            decimal nProfit = JALRABEXConvert.ToDecimal(dtResult.Rows[0]["nAmt3"]);
            // nAmt3 is the credit-positive category '50' total before dtFrom, and the Profit
            // parameter shows it with its sign flipped.
            lParam.Add(new ReportParameter("Profit", (-nProfit).ToString(sFormat), false));
            // Gross subtracts the unflipped nAmt3: with nAmt3 at 4000, Profit shows -4000 and
            // Gross is 10000 - 4000 = 6000.
            decimal nGross = nPro - nProfit;
            lParam.Add(new ReportParameter("Gross", nGross.ToString(sFormat), false));

            lParam.Add(new ReportParameter("Title", sReportTitle));
            lParam.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Job: {1}", sTypeTitle, dr["sJobCode"] + " - " + dr["sJobDescription"])));

            // Caller-supplied parameters go last, after all the computed ones.
            foreach (ReportParameter rp in newP)
            {
                lParam.Add(rp);
            }

            // This constructor takes no data source, so the layout can draw only on parameters.
            JALRABEXPrint frmRpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", lParam.ToArray());
            frmRpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmRpt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmRpt.ShowDialog();
        }

        /// <summary>
        /// Returns one row of three credit-positive sums for the job up to dtTo, where a credit
        /// adds and a debit subtracts. nAmt1 is category '20' on or after dtFrom, nAmt2 is category
        /// '20' before dtFrom, and nAmt3 is category '50' before dtFrom. For example, a 700 credit
        /// to a category '20' account before dtFrom adds 700 to nAmt2.
        /// </summary>
        public static DataTable getWIPPaymentAmountDT(DateTime dtFrom, DateTime dtTo, string sJob)
        {
            string sDateTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sDateFrom = JALRABEXDate.DateToDBString(dtFrom, true);

            string sSQL = "SELECT";
            sSQL += Environment.NewLine + "SUM(CASE WHEN sCategoryCode = '20' AND dtGLPostDate >= '" + sDateFrom + "' THEN (CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS nAmt1,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN sCategoryCode = '20' AND dtGLPostDate < '" + sDateFrom + "' THEN (CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS nAmt2,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN sCategoryCode = '50' AND dtGLPostDate < '" + sDateFrom + "' THEN (CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) AS nAmt3";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            // There is no lower date bound, because nAmt2 and nAmt3 cover everything before
            // dtFrom.
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('20', '50') AND dtGLPostDate <= '" + sDateTo + "'";
            sSQL += Environment.NewLine + "AND sDocuType <> 'YE' AND sTaxCode IS NULL";
            sSQL += Environment.NewLine + JALRABEXUtility.getAndJob(sJob, false);

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Returns per-account movements for categories '10' and '20' over two windows ending at
        /// dtTo: from dtFrom (Amount, Net) and from dtStart (Amount2, Net2). Net keeps debits
        /// positive. Amount keeps category '10' debit-positive and negates category '20', so that
        /// category reads credit-positive.
        /// </summary>
        public static DataTable getWIPDetailDT(DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob)
        {
            string sDateFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sDateTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sStartDate = JALRABEXDate.DateToDBString(dtStart, true);

            string sSQL = "SELECT sCategoryCode, Account, Description,";
            // Example: a 500 credit to a category '20' account after dtFrom has nAmt -500, so it
            // adds 500 to Amount and -500 to Net.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sDateFrom + "' THEN (CASE WHEN sCategoryCode = '10' THEN nAmt ELSE -nAmt END) ELSE 0 END) as Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sStartDate + "' THEN (CASE WHEN sCategoryCode = '10' THEN nAmt ELSE -nAmt END) ELSE 0 END) as Amount2,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sDateFrom + "' THEN nAmt ELSE 0 END) as Net,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sStartDate + "' THEN nAmt ELSE 0 END) as Net2";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT dtGLPostDate, sCategoryCode, gl.sChartCode AS Account, sChartDescription AS Description, CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END AS nAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('10', '20')";
            // The OR admits rows from whichever of dtFrom and dtStart is earlier, so one pass
            // feeds both windows, and each SUM then applies its own start date.
            sSQL += Environment.NewLine + "  AND (dtGLPostDate >= '" + sStartDate + "' OR dtGLPostDate >= '" + sDateFrom + "') AND dtGLPostDate <= '" + sDateTo + "'";
            sSQL += Environment.NewLine + "  AND sDocuType <> 'YE' AND sTaxCode IS NULL AND nGLAAmt <> 0";
            sSQL += Environment.NewLine + "  " + JALRABEXUtility.getAndJob(sJob, false);
            sSQL += Environment.NewLine + ") a";

            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, Account, Description";
            // An account is dropped when its net movement is zero in both windows.
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN dtGLPostDate >= '" + sDateFrom + "' THEN nAmt ELSE 0 END)<> 0";
            sSQL += Environment.NewLine + "OR SUM(CASE WHEN dtGLPostDate >= '" + sStartDate + "' THEN nAmt ELSE 0 END) <> 0";


            sSQL += Environment.NewLine + "ORDER BY Description";

            return JALRABEXUtility.getDataTable(sSQL, false);
        }

        /// <summary>
        /// Builds the report table in two steps. The query yields one 'Balance B/F' row per
        /// category '10' or '20', with sums before dtFrom (Amount, Net) and before dtStart
        /// (Amount2, Net2). Every row of dtWIP is then appended to the same table, so dtWIP must
        /// carry sCategoryCode, Account, Description, Amount, Amount2, Net and Net2, the columns
        /// getWIPDetailDT returns.
        /// </summary>
        public static DataSet getWorkInProgressDS(DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, DataTable dtWIP)
        {
            string sDateFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sDateTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sStartDate = JALRABEXDate.DateToDBString(dtStart, true);


            // Group and Category both hold the category code and Account is empty, so
            // brought-forward rows use the same columns as the detail rows added below.
            string sSQL = "SELECT sCategoryCode AS [Group], sCategoryCode AS Category, '' AS Account, 'Balance B/F' AS Description,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sDateFrom + "' THEN (CASE WHEN sCategoryCode = '10' THEN nAmt ELSE -nAmt END) ELSE 0 END) as Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sStartDate + "' THEN (CASE WHEN sCategoryCode = '10' THEN nAmt ELSE -nAmt END) ELSE 0 END) as Amount2,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sDateFrom + "' THEN nAmt ELSE 0 END) as Net,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sStartDate + "' THEN nAmt ELSE 0 END) as Net2";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT dtGLPostDate, sCategoryCode, CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END AS nAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('10', '20')";
            // The OR keeps rows dated before the later of the two dates, which covers both
            // windows; each SUM applies its own cut-off.
            sSQL += Environment.NewLine + "  AND (dtGLPostDate < '" + sStartDate + "' OR dtGLPostDate < '" + sDateFrom + "')";
            sSQL += Environment.NewLine + "  AND sDocuType <> 'YE' AND sTaxCode IS NULL AND nGLAAmt <> 0";
            sSQL += Environment.NewLine + "  " + JALRABEXUtility.getAndJob(sJob, false);
            sSQL += Environment.NewLine + ") a";

            sSQL += Environment.NewLine + "GROUP BY sCategoryCode";
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN dtGLPostDate < '" + sDateFrom + "' THEN nAmt ELSE 0 END)<> 0";
            sSQL += Environment.NewLine + "OR SUM(CASE WHEN dtGLPostDate < '" + sStartDate + "' THEN nAmt ELSE 0 END) <> 0";

            sSQL += Environment.NewLine + "ORDER BY Description";

            DataSet dsResult = JALRABEXUtility.getDataSet(sSQL, false);
            // Detail rows are added after the query has run, so they follow the brought-forward
            // rows in table order whatever the ORDER BY said.
            foreach (DataRow dr in dtWIP.Rows)
            {
                DataRow newRow = dsResult.Tables[0].Rows.Add();
                newRow["Group"] = dr["sCategoryCode"];
                newRow["Category"] = dr["sCategoryCode"];
                newRow["Account"] = dr["Account"];
                newRow["Description"] = dr["Description"];
                newRow["Amount"] = dr["Amount"];
                newRow["Amount2"] = dr["Amount2"];
                newRow["Net"] = dr["Net"];
                newRow["Net2"] = dr["Net2"];
            }
            return dsResult;
        }

        /// <summary>
        /// Shows the work-in-progress report for one job. Any dsRpt passed in is ignored and
        /// rebuilt from getWorkInProgressDS using dtWIP. sJob must match a job-buffer row, which
        /// supplies the caption, period and amount, and only the amount is formatted with sFormat.
        /// </summary>
        public static void printPayment(string sReportName, string sFormTitle, List<ReportParameter> newP,
        string sReportTitle, string sTypeTitle, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, DateTime dtStart,
        string sJob, DataTable dtWIP, string sFormat)
        {
            dsRpt = getWorkInProgressDS(dtFrom, dtTo, dtStart, sJob, dtWIP);

            List<ReportParameter> lParam = new List<ReportParameter>();
            lParam.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            lParam.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("StartDate", dtStart.ToString(CurrentAccess.sDateFormat), false));
            lParam.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            DataRow dr = CurrentAccess.buffer.bfJob.getRowByPK(sJob);
            lParam.Add(new ReportParameter("Job", dr["sJobCode"] + " - " + dr["sJobDescription"], false));
            lParam.Add(new ReportParameter("Period", JALRABEXConvert.ToDateTime(dr["dtJobStart"]).ToString(CurrentAccess.sDateFormat) + " TO " + JALRABEXConvert.ToDateTime(dr["dtJobEnd"]).ToString(CurrentAccess.sDateFormat), false));
            decimal nAmt = JALRABEXConvert.ToDecimal(dr["nJobAmount"]);
            lParam.Add(new ReportParameter("Amount", nAmt.ToString(sFormat), false));

            lParam.Add(new ReportParameter("Title", sReportTitle));
            lParam.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Job: {1}", sTypeTitle, dr["sJobCode"] + " - " + dr["sJobDescription"])));

            foreach (ReportParameter rp in newP)
            {
                lParam.Add(rp);
            }

            // "jalrabexPL_dtPL" is the data source name the data set is bound under.
            JALRABEXPrint frmRpt = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "jalrabexPL_dtPL", dsRpt, lParam.ToArray());
            frmRpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmRpt.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmRpt.ShowDialog();
        }
    }
}
