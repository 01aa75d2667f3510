/*
 * Builds budget-versus-actual tables for the current company. Budget amounts per chart account
 * come from the budget header and detail tables, and actual amounts come from the GL summary. Both
 * are bucketed into consecutive intervals of iMonth months starting at dtFrom. getBudgetDateList
 * builds the interval list once, getPeriod maps each month to its interval number, and the add
 * helpers add estimated and actual amounts either into a wide grid (one Est/Act column pair per
 * interval) or into a long report table (one row per account and interval). The budget pass runs
 * first and collects the chart codes it reads, so the GL query can be limited to those codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCBudget
    {
        /// <summary>
        /// Grid-only variant. Each row is keyed by the text "code - description". Example: dtFrom 1
        /// Jan 2024, dtTo 31 Dec 2024 and iMonth 3 give intervals 1 to 4 starting Jan, Apr, Jul and
        /// Oct, so the columns are Account, Est 1, Act 1 through Est 4, Act 4.
        /// </summary>
        public static DataSet getBudgetDS(string sJob, string sCode, DateTime dtFrom, DateTime dtTo, bool bDocu, int iMonth)
        {
            List<BudgetDateInterval> lst = getBudgetDateList(dtFrom, dtTo, iMonth);

            DataTable dt = new DataTable();
            dt.Columns.Add("Account");
            foreach (BudgetDateInterval bd in lst)
            {
                // Column names carry ColNum so addBudgetToDataTable can address them as "Est "
                // plus the period number.
                dt.Columns.Add("Est " + bd.ColNum);
                dt.Columns.Add("Act " + bd.ColNum);
            }

            string sql;
            sql = "SELECT DISTINCT jalrabexBudget.sBudgetPeriod, jalrabexBudget.iBudgetMonth, jalrabexBudgetDtl.* FROM jalrabexBudget ";
            sql += "LEFT OUTER JOIN jalrabexBudgetDtl ON jalrabexBudget.iBudget_id = jalrabexBudgetDtl.iBudget_id ";
            sql += "WHERE jalrabexBudget.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND jalrabexBudget.sBudgetCode = '" + sqlEscape(sCode) + "' ";
            // sJob is placed into the IN list unchanged, so callers must pass it already as a
            // comma-separated list of quoted codes.
            if (sJob != "") sql += "AND jalrabexBudget.sJobCode IN (" + sJob + ") ";
            // Budgets are filtered only by the year in the first four characters of sBudgetPeriod.
            // Months of those years outside the intervals are dropped later, when getPeriod
            // returns 0.
            sql += "AND CONVERT(int, LEFT(jalrabexBudget.sBudgetPeriod,4)) >= " + dtFrom.Year + " AND CONVERT(int, LEFT(jalrabexBudget.sBudgetPeriod,4)) <= " + dtTo.Year + " ";
            sql += "ORDER BY sChartCode ";

            DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
            string sChartListString = "";
            #region Budget
            foreach (DataRow dr in dt1.Rows)
            {
                // string.Concat turns a DBNull chart code from the outer join into an empty string
                // instead of throwing.
                string sChart = string.Concat(dr["sChartCode"]);
                // Every code read is appended with a trailing comma and space, and the last one is
                // trimmed before the GL query. Repeated codes are harmless inside IN.
                sChartListString += "'" + sqlEscape(sChart) + "', ";
                sChart = sChart + " - " + JALRABEXUtility.getChartDescription(sChart);
                // Day 01 is appended so the budget period parses as the first day of its month.
                DateTime dtBudgetPeriodStart = JALRABEXConvert.ToDateTime(dr["sBudgetPeriod"] + "/01");
                // One budget row spans iBudgetMonth consecutive months, and month i reads column
                // nBudgetAmt01, nBudgetAmt02 and so on. Example: period 2024/11 with 3 months puts
                // nBudgetAmt03 on Jan 2025.
                for (int i = 1; i <= JALRABEXConvert.ToInt32(dr["iBudgetMonth"]); i++)
                {
                    DateTime dtCurr = dtBudgetPeriodStart.AddMonths(i - 1);
                    int iCol = getPeriod(dtCurr, lst);
                    // A column of 0 means the month falls in no interval, so the amount is
                    // skipped.
                    if (iCol != 0) addBudgetToDataTable(sChart, iCol, JALRABEXConvert.ToDecimal(dr["nBudgetAmt" + i.ToString("00")]), Decimal.Zero, dt);
                }
            }
            #endregion
            #region Actual (GL)
            // bDocu switches between document date and posting date. The same column must be used
            // in the SELECT, WHERE and GROUP BY below.
            string sDate = "dtGLPostDate";
            if (bDocu) sDate = "dtGLDate";

            // Style 120 cut to seven characters gives "yyyy-mm", so amounts are netted (debits
            // positive, credits negative) per month and chart. Year-end documents (type YE) are
            // excluded.
            sql = "SELECT CONVERT(CHAR(7), " + sDate + ", 120) AS Period, sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary ";
            sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType <> 'YE' ";
            // If the budget pass found no codes, the GL query is not limited by chart at all.
            if (sChartListString != "")
            {
                sChartListString = sChartListString.Remove(sChartListString.Length - 2);
                sql += "AND sChartCode IN (" + sChartListString + ") ";
            }
            if (sJob != "") sql += "AND sJobCode IN (" + sJob + ") ";
            sql += "AND " + sDate + " >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND " + sDate + " <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "' ";
            sql += "GROUP BY CONVERT(CHAR(7), " + sDate + " , 120), sChartCode ";

            dt1 = JALRABEXUtility.getDataTable(sql, false);            
            foreach (DataRow dr in dt1.Rows)
            {
                string sChart = string.Concat(dr["sChartCode"]);
                decimal nAmt = JALRABEXConvert.ToDecimal(dr["Amount"]);
                // For charts flagged negative, the sign is flipped so actuals compare
                // like-for-like with the budget figures.
                if (JALRABEXUtility.isChartNegative(sChart)) nAmt = -nAmt;
                sChart = sChart + " - " + JALRABEXUtility.getChartDescription(sChart);
                // "-01" turns the "yyyy-mm" period into the first day of that month for the
                // interval lookup.
                int iCol = getPeriod(JALRABEXConvert.ToDateTime(dr["Period"] + "-01"), lst);
                if (iCol != 0) addBudgetToDataTable(sChart, iCol, Decimal.Zero, nAmt, dt);
            }
            #endregion

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Same two passes, but isRpt selects the long report table and dtML remaps chart codes
        /// through replaceChartWithMLChart3. The chart list is built from the raw codes before
        /// remapping, because the GL table stores raw codes. The GL result is then remapped the
        /// same way, so both passes add into the same keys.
        /// </summary>
        public static DataSet getBudgetDS(string sJob, bool isRpt, DataTable dtML, string sCode, DateTime dtFrom, DateTime dtTo, bool bDocu, int iMonth)
        {
            List<BudgetDateInterval> lst = getBudgetDateList(dtFrom, dtTo, iMonth);

            DataTable dt = new DataTable();
            if (isRpt) dt = JALRABEXUtility.createDataTable(new string[] { "Account", "Description", "Category", "Period", "PeriodDesc", "Estimated", "Actual", "Diff", "Group" });
            else
            {
                dt.Columns.Add("Account");
                foreach (BudgetDateInterval bd in lst)
                {
                    dt.Columns.Add("Est " + bd.ColNum);
                    dt.Columns.Add("Act " + bd.ColNum);
                }
            }
            
            string sql;
            sql = "SELECT DISTINCT jalrabexBudget.sBudgetPeriod, jalrabexBudget.iBudgetMonth, jalrabexBudgetDtl.* FROM jalrabexBudget ";
            sql += "LEFT OUTER JOIN jalrabexBudgetDtl ON jalrabexBudget.iBudget_id = jalrabexBudgetDtl.iBudget_id ";
            sql += "WHERE jalrabexBudget.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND jalrabexBudget.sBudgetCode = '" + sqlEscape(sCode) + "' ";
            if (sJob != "") sql += "AND jalrabexBudget.sJobCode IN (" + sJob + ") ";
            sql += "AND CONVERT(int, LEFT(jalrabexBudget.sBudgetPeriod,4)) >= " + dtFrom.Year + " AND CONVERT(int, LEFT(jalrabexBudget.sBudgetPeriod,4)) <= " + dtTo.Year + " ";
            sql += "ORDER BY sChartCode ";

            DataTable dt1 = JALRABEXUtility.getDataTable(sql, false);
            string sChartListString = "";
            foreach (DataRow dr in dt1.Rows) sChartListString += "'" + sqlEscape(string.Concat(dr["sChartCode"])) + "', ";
            JALRABEXUtility.replaceChartWithMLChart3(dt1, dtML);
            #region Budget
            foreach (DataRow dr in dt1.Rows)
            {
                string sChart = string.Concat(dr["sChartCode"]);
                // In report mode the bare code is kept, since addBudgetToReportTable writes the
                // description into its own column.
                if (!isRpt) sChart = sChart + " - " + JALRABEXUtility.getChartDescription(sChart);
                DateTime dtBudgetPeriodStart = JALRABEXConvert.ToDateTime(dr["sBudgetPeriod"] + "/01");
                for (int i = 1; i <= JALRABEXConvert.ToInt32(dr["iBudgetMonth"]); i++)
                {
                    DateTime dtCurr = dtBudgetPeriodStart.AddMonths(i - 1);
                    int iCol = getPeriod(dtCurr, lst);
                    if (iCol != 0)
                    {
                        if (isRpt) addBudgetToReportTable(sChart, iCol, JALRABEXConvert.ToDecimal(dr["nBudgetAmt" + i.ToString("00")]), Decimal.Zero, dt);
                        else addBudgetToDataTable(sChart, iCol, JALRABEXConvert.ToDecimal(dr["nBudgetAmt" + i.ToString("00")]), Decimal.Zero, dt);
                    }
                }
            }
            #endregion
            #region Actual (GL)
            string sDate = "dtGLPostDate";
            if (bDocu) sDate = "dtGLDate";

            sql = "SELECT CONVERT(CHAR(7), " + sDate + ", 120) AS Period, sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary ";
            sql += "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sDocuType <> 'YE' ";
            if (sChartListString != "")
            {
                sChartListString = sChartListString.Remove(sChartListString.Length - 2);
                sql += "AND sChartCode IN (" + sChartListString + ") ";
            }
            if (sJob != "") sql += "AND sJobCode IN (" + sJob + ") ";
            sql += "AND " + sDate + " >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND " + sDate + " <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "' ";
            sql += "GROUP BY CONVERT(CHAR(7), " + sDate + ", 120), sChartCode ";

            dt1 = JALRABEXUtility.getDataTable(sql, false);
            JALRABEXUtility.replaceChartWithMLChart3(dt1, dtML);
            foreach (DataRow dr in dt1.Rows)
            {
                string sChart = string.Concat(dr["sChartCode"]);
                decimal nAmt = JALRABEXConvert.ToDecimal(dr["Amount"]);
                if (JALRABEXUtility.isChartNegative(sChart)) nAmt = -nAmt;
                if (!isRpt) sChart = sChart + " - " + JALRABEXUtility.getChartDescription(sChart);
                int iCol = getPeriod(JALRABEXConvert.ToDateTime(dr["Period"] + "-01"), lst);
                if (iCol != 0)
                {
                    if (isRpt) addBudgetToReportTable(sChart, iCol, Decimal.Zero, nAmt, dt);
                    else addBudgetToDataTable(sChart, iCol, Decimal.Zero, nAmt, dt);
                }
            }
            #endregion

            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. A null value is
        /// returned unchanged.
        /// </summary>
        private static string sqlEscape(string sValue)
        {
            if (sValue == null) return sValue;
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds half-open intervals [start, start + iMonth months), numbered from 1. The last
        /// interval may run past dtTo. If dtFrom is not before dtTo, the list is empty. iMonth must
        /// be at least 1, otherwise tmpDate never advances past dtTo.
        /// </summary>
        private static List<BudgetDateInterval> getBudgetDateList(DateTime dtFrom, DateTime dtTo, int iMonth)
        {
            List<BudgetDateInterval> lst = new List<BudgetDateInterval>();
            DateTime tmpDate = dtFrom;
            int i = 1;
            while(tmpDate < dtTo)
            {
                lst.Add(new BudgetDateInterval(tmpDate, tmpDate.AddMonths(iMonth), i));
                tmpDate = tmpDate.AddMonths(iMonth);
                i++;
            }
            return lst;
        }

        /// <summary>
        /// Linear search that returns the first interval containing dt. Since ColNum starts at 1, 0
        /// serves as the not-found value.
        /// </summary>
        private static int getPeriod(DateTime dt, List<BudgetDateInterval> lst)
        {
            foreach (BudgetDateInterval bd in lst)
            {
                if (bd.DateFrom <= dt && bd.DateTo > dt)
                    return bd.ColNum;
            }
            return 0;
        }

        /// <summary>
        /// Scans the rows for a matching Account text and adds into that row's Est/Act cells for
        /// the period, or starts a new row. Columns added by name alone are string-typed, so totals
        /// are stored as text and re-read with ToDecimal on each addition.
        /// </summary>
        private static void addBudgetToDataTable(string sChart, int iPeriod, decimal nEstimated, decimal nActual, DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (string.Concat(dr["Account"]) == sChart)
                {
                    dr["Est " + iPeriod.ToString()] = JALRABEXConvert.ToDecimal(dr["Est " + iPeriod.ToString()]) + nEstimated;
                    dr["Act " + iPeriod.ToString()] = JALRABEXConvert.ToDecimal(dr["Act " + iPeriod.ToString()]) + nActual;
                    return;
                }
            }

            // A new row sets only this period's pair; the other period cells stay DBNull until a
            // later call fills them.
            DataRow dr1 = dt.Rows.Add();
            dr1["Account"] = sChart;
            dr1["Est " + iPeriod.ToString()] = nEstimated;
            dr1["Act " + iPeriod.ToString()] = nActual;
        }

        /// <summary>
        /// The row key is account plus period. Diff is recomputed as Actual minus Estimated after
        /// each addition. Example: estimated 100, then actual 120 added later, gives Diff 20.
        /// </summary>
        private static void addBudgetToReportTable(string sChart, int iPeriod, decimal nEstimated, decimal nActual, DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Period is stored padded as "003", so it is compared through ToInt32 to match the
                // integer 3.
                if (string.Concat(dr["Account"]) == sChart && JALRABEXConvert.ToInt32(dr["Period"]) == iPeriod)
                {
                    dr["Estimated"] = JALRABEXConvert.ToDecimal(dr["Estimated"]) + nEstimated;
                    dr["Actual"] = JALRABEXConvert.ToDecimal(dr["Actual"]) + nActual;
                    dr["Diff"] = JALRABEXConvert.ToDecimal(dr["Actual"]) - JALRABEXConvert.ToDecimal(dr["Estimated"]);
                    return;
                }
            }

            DataRow dr1 = dt.Rows.Add();
            dr1["Account"] = sChart;
            dr1["Description"] = JALRABEXUtility.getChartDescription(sChart);
            // Maps the chart's category code to a numbered heading used for report sorting. Codes
            // not listed leave Category empty.
            string sTmp = JALRABEXUtility.getChartCategory(sChart);
            if (sTmp == "11") dr1["Category"] = "01.FIXED ASSETS";
            else if (sTmp == "10" || sTmp == "12" || sTmp == "13" || sTmp == "90") dr1["Category"] = "02.CURRENT ASSETS";
            else if (sTmp == "21" || sTmp == "90") dr1["Category"] = "03.L/TERM LIABILITIES";
            else if (sTmp == "20" || sTmp == "22") dr1["Category"] = "04.CURRENT LIABILITIES";
            else if (sTmp == "50" || sTmp == "51" || sTmp == "91") dr1["Category"] = "05.SALES/REVENUE";
            else if (sTmp == "40") dr1["Category"] = "06.COST OF SALES";
            else if (sTmp == "41") dr1["Category"] = "06.COST OF GOODS";
            else if (sTmp == "30" || sTmp == "31" || sTmp == "32" || sTmp == "33" || sTmp == "34" || sTmp == "35" || sTmp == "36" || sTmp == "37" || sTmp == "38" || sTmp == "71") dr1["Category"] = "07.EXPENSES";
            else if (sTmp == "60" || sTmp == "61") dr1["Category"] = "EQUITY";
            // Zero-padding to three digits keeps text sorting in period order, so 010 sorts after
            // 009.
            dr1["Period"] = iPeriod.ToString("000");
            dr1["PeriodDesc"] = "Period " + iPeriod.ToString();
            dr1["Estimated"] = nEstimated;
            dr1["Actual"] = nActual;
            dr1["Diff"] = JALRABEXConvert.ToDecimal(dr1["Actual"]) - JALRABEXConvert.ToDecimal(dr1["Estimated"]);
            // Expense, cost and revenue category codes are put in group 0, and every other code in
            // group 1.
            if (sTmp == "30" || sTmp == "31" || sTmp == "32" || sTmp == "33" || sTmp == "34" || sTmp == "35" || sTmp == "36" || sTmp == "37" || sTmp == "38"
                || sTmp == "40" || sTmp == "41" || sTmp == "50" || sTmp == "51" || sTmp == "71") dr1["Group"] = "0";
            else dr1["Group"] = "1";
        }

        /// <summary>
        /// Prints the report-shaped table through rptBudget.rdlc in a modal form. A job count of
        /// zero passes an empty job string, so no job filter is applied.
        /// </summary>
        public static void PrintReport(string ucMLSelection1Code, int ucMLSelection1Level, int clbJobItemsCount, string sJob, string sCode, DateTime dtFrom, DateTime dtTo, bool bDocu, int iMonth, string cboTypeString)
        {
            string sFilePath = CurrentAccess.sBinPath + "\\Reports\\rptBudget.rdlc";
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "", 0);
            DataSet ds;
            if (clbJobItemsCount == 0) ds = CCBudget.getBudgetDS("", true, dtML, sCode, dtFrom, dtTo, bDocu, iMonth);
            else ds = CCBudget.getBudgetDS(sJob, true, dtML, sCode, dtFrom, dtTo, bDocu, iMonth);
            // The names Company, Title and ValueFormat must match the parameters declared in the
            // report definition.
            ReportParameter[] arMyReportParam = new ReportParameter[3];
            arMyReportParam[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
            arMyReportParam[1] = new ReportParameter("Title", cboTypeString + " Budgeting Report For Period " + dtFrom.ToString("MMM/yyyy") + " - " + dtTo.ToString("MMM/yyyy"), false);
            arMyReportParam[2] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);
            // "dtBudget" is the data source name the report definition binds to; the table built
            // by getBudgetDS is supplied under that name.
            JALRABEXPrint frmPrint = new JALRABEXPrint(sFilePath, "dtBudget", ds, arMyReportParam);
            frmPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmPrint.ShowDialog();
        }
    }

    /// <summary>
    /// A half-open date interval [DateFrom, DateTo) paired with the 1-based column number used in
    /// grid column names and in the report Period value.
    /// </summary>
    public class BudgetDateInterval
    {
        // col number
        private int iCol;
        private DateTime dtFrom;
        private DateTime dtTo;

        public int ColNum
        {
            get { return iCol; }
            set { iCol = value; }
        }

        public DateTime DateFrom
        {
            get { return dtFrom; }
            set { dtFrom = value; }
        }

        public DateTime DateTo
        {
            get { return dtTo; }
            set { dtTo = value; }
        }
        public BudgetDateInterval(DateTime dFrom, DateTime dTo, int iColumnNumber)
        {
            iCol = iColumnNumber;
            dtFrom = dFrom;
            dtTo = dTo;
        }
    }
}
