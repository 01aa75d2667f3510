/*
 * Builds profit-and-loss, stock, comparison and job-costing report data from the general-ledger
 * summary table and shows it in RDLC report viewers. Most print methods first load a chart layout
 * through JALRABEXUtility.getMLChartDT or getMLChartJobDT. Each print method then calls a get...DS
 * builder in this class, which queries jalrabexGLSummary joined to jalrabexChart and fills one
 * flat table with category labels, signed amounts, net figures, revenue percentages and indent
 * strings. It then adds ReportParameter values and opens JALRABEXPrint on the matching .rdlc file.
 * Amounts are summed debit-positive, so the revenue categories 50 and 51 are negated for display
 * and Net carries the negation of each level-1 amount. The only shared state is CurrentAccess
 * (company code, name, currency, date format, bin path); job filters arrive as prebuilt quoted
 * lists that getAndJob turns into an IN clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    /// <summary>
    /// Holds only static methods and no fields of its own. Every query and caption reads
    /// CurrentAccess, so the current company, currency, date format and bin path must be set before
    /// any builder or print method runs.
    /// </summary>
    public static class CCPL
    {
        #region Profit and Loss printSummary Stock

        /// <summary>
        /// Prints the summary-with-stock layout. The caller supplies dtPL, which already holds
        /// per-chart current and year-to-date amounts, and p, which may already hold parameters
        /// such as Company. The order of work is: map dtPL onto the chart layout, turn it into text
        /// rows with getProfitLossDS2, append Title and SubTitle, append the opening and closing
        /// stock, append the derived purchase figures, then open the viewer on sReportName.rdlc.
        /// </summary>
        public static void printSummaryStock(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DataTable dtPL, DateTime dtFrom, DateTime dtTo, DateTime dtStart)
        {
            // Loads the "PL" chart layout for the chosen code and level. cboDisplayValue and the
            // trailing false are passed straight through to the utility; this method does not read
            // them itself.
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            // Rebuilds the report rows with getProfitLossDS2, which writes amounts as preformatted
            // strings rather than numbers.
            dsRpt = getProfitLossDS2(dtML, dtPL);

            // Title is added without a visibility flag. The stock and purchase figures further
            // down are added as hidden parameters (third argument false), so the .rdlc can use
            // them without prompting for them.
            p.Add(new ReportParameter("Title", sReportTitle));
            // Example: type "Detail" and dates 1 Jan to 31 Mar give "Type: Detail      Date: From
            // 01/01/2024 To 31/03/2024" under a dd/MM/yyyy format. sJobCode is appended with no
            // separator, so it must carry its own leading space or text.
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                  + "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + sJobCode));

            Decimal nOpen1, nOpen2, nClose;
            // Fills three balances of the category-13 accounts: nOpen1 at dtFrom, nOpen2 at
            // dtStart, and nClose at dtTo.
            getStockAmount(out nOpen1, out nOpen2, out nClose, dtStart, dtFrom, dtTo);
            // The format "#,##0.######" adds thousands separators and keeps up to six decimals
            // without padding. For example, 12345.5 becomes "12,345.5" and 100 becomes "100".
            p.Add(new ReportParameter("OStock", nOpen1.ToString("#,##0.######"), false));
            p.Add(new ReportParameter("OStock2", nOpen2.ToString("#,##0.######"), false));
            p.Add(new ReportParameter("CStock", nClose.ToString("#,##0.######"), false));

            Decimal nCost1, nCost2;
            // nCost1 is the category-41 movement from dtFrom, and nCost2 is the movement from
            // dtStart, both up to dtTo.
            getCostofGoodsAmount(out nCost1, out nCost2, dtStart, dtFrom, dtTo);
            // Works the purchase back from cost of goods sold = opening + purchases - closing.
            // Example: opening 100, closing 150 and cost 400 give purchases 400 + 150 - 100 = 450.
            // The period column uses nOpen1; the next line repeats the calculation for the
            // year-to-date column with nOpen2.
            decimal nCost = nCost1 + nClose - nOpen1;
            p.Add(new ReportParameter("Purchase1", nCost.ToString("#,##0.######"), false));
            decimal nCost3 = nCost2 + nClose - nOpen2;
            p.Add(new ReportParameter("Purchase2", nCost3.ToString("#,##0.######"), false));

            // The report file is resolved under the Reports folder of CurrentAccess.sBinPath, and
            // its data source must be named "dtPL". ShowDialog keeps this call waiting until the
            // viewer window closes.
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL", dsRpt, p.ToArray());
            // The window caption combines the caller's title with the report file name in
            // brackets.
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Turns the chart-mapped P&amp;L rows into report rows whose amounts are already formatted
        /// text. Each row gets a group code, a category label, a sign-corrected Amount and Amount2,
        /// Net figures that are filled only for level-1 rows, and an indent string. Rows whose two
        /// amounts are both zero are left out.
        /// </summary>
        public static DataSet getProfitLossDS2(DataTable dtML, DataTable dtPL)
        {
            // Every column is created from a plain name with no "|Type" suffix, unlike the other
            // builders. The values written below are strings.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "iGroup", "MLGroup", "Account", "Description", "Amount", "Amount2", "Net", "Net2", "Space" });
            DataRow dr;
            decimal nAmt, nAmt2, nNet, nNet2;

            // The loop below reads nAmt, nAmt2, iGroup, sCategory, sChartCode, sDescription and
            // sGroupName from this mapped table, so replaceChartWithMLChart2 must supply those
            // columns.
            DataTable dtPL2 = JALRABEXUtility.replaceChartWithMLChart2(dtPL, dtML);
            // sDecimal formats the Net columns. sFormat, created next with isNegative, formats the
            // Amount columns. Both are derived from the company currency.
            string sDecimal = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);

            // Format the value display.
            var sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true);

            foreach (DataRow r in dtPL2.Rows)
            {
                nAmt = JALRABEXConvert.ToDecimal(r["nAmt"]);
                nAmt2 = JALRABEXConvert.ToDecimal(r["nAmt2"]);

                // Skips rows where both the period and the year-to-date amount are zero, so
                // accounts with no movement add no row.
                if (nAmt == 0 && nAmt2 == 0)
                {
                    continue;
                }

                // Only level-1 rows carry Net. Net is the negated debit-positive sum, so revenue
                // (a credit, for example nAmt -1000) gives Net 1000, and an expense of 300 gives
                // Net -300. Adding up Net then gives profit. Deeper rows get 0, so they are not
                // counted a second time in any total of Net.
                if (JALRABEXConvert.ToInt32(r["iGroup"]) == 1)
                {
                    nNet = -nAmt;
                    nNet2 = -nAmt2;
                }
                else
                {
                    nNet = 0;
                    nNet2 = 0;
                }

                dr = ds.Tables[0].Rows.Add();

                // Adding "" turns a null or DBNull category into an empty string, which falls to
                // the default branch and leaves the group and category blank.
                switch (r["sCategory"] + "")
                {
                    case "50":
                        dr["Group"] = "01";
                        dr["Category"] = "SALES/REVENUE";
                        // Revenue is stored as a credit, which is negative here, so it is negated
                        // to print as a positive figure. Net was already computed above from the
                        // unflipped value, so this step does not affect Net.
                        nAmt = -nAmt;
                        nAmt2 = -nAmt2;
                        break;

                    case "40":
                        dr["Group"] = "02";
                        dr["Category"] = "COST OF SALES";
                        break;

                    // In this builder, categories 40 and 41 get separate group codes ("02" and
                    // "03") but the same label. The typed builder, getProfitLossDS, puts both in
                    // group "02".
                    case "41":
                        dr["Group"] = "03";
                        dr["Category"] = "COST OF SALES";
                        break;

                    case "51":
                        dr["Group"] = "04";
                        dr["Category"] = "OTHER INCOME";
                        nAmt = -nAmt;
                        nAmt2 = -nAmt2;
                        break;

                    case "30":
                        dr["Group"] = "05";
                        dr["Category"] = "EXPENSES";
                        break;

                    case "31":
                        dr["Group"] = "06";
                        dr["Category"] = "TAXATION";
                        break;

                    default:
                        dr["Group"] = "";
                        dr["Category"] = "";
                        break;
                }

                dr["Account"] = r["sChartCode"];
                dr["Description"] = r["sDescription"];
                dr["iGroup"] = r["iGroup"];
                dr["MLGroup"] = r["sGroupName"];
                // The Amount columns use the negative-aware currency format, while the Net columns
                // use the plain currency decimal format.
                dr["Amount"] = nAmt.ToString(sFormat);
                dr["Amount2"] = nAmt2.ToString(sFormat);
                dr["Net"] = nNet.ToString(sDecimal);
                dr["Net2"] = nNet2.ToString(sDecimal);

                // The indent is three spaces for each level above 1. For example, iGroup 3 gives
                // six spaces, and iGroup 1 or lower gives an empty string.
                int iLevel = JALRABEXConvert.ToInt32(r["iGroup"]);
                string sSpace = "";
                for (int i = 1; i < iLevel; i++)
                    sSpace += "   ";
                dr["Space"] = sSpace;
            }

            return ds;
        }

        // Get the Opening And Closing Stock
        public static void getStockAmount(out Decimal nOpen1, out Decimal nOpen2, out Decimal nClose, DateTime dtStart, DateTime dtFrom, DateTime dtTo)
        {
            // getStockAmount: returns the opening and closing balances of the category-13 accounts
            // for the current company. All three figures come from one aggregate query over every
            // posting up to sTo.
            string sStart = JALRABEXDate.DateToDBString(dtStart, true);
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sSQL;
            DataTable dtTemp;
            // The outputs start at zero, so they stay zero if the query returns no rows.
            nOpen1 = nOpen2 = nClose = 0;

            // Categerory 13 is for Inventory
            // Must take all adjustment to close stock
            sSQL = "SELECT";
            // Amount adds up only the postings dated before sFrom, which gives the balance at the
            // start of the reporting period.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount,";
            // Amount2 uses the same rule with sStart, which gives the balance at the start of the
            // wider year-to-date range.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate < '" + sStart + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount2,";
            // Amount3 has no date condition of its own, so it is the full balance up to sTo, which
            // is the closing stock.
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) as Amount3";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            // There is no lower date bound, so the balances are running totals from the earliest
            // posting. The company code is concatenated straight into the SQL text.
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode = '13' AND dtGLPostDate <= '" + sTo + "'";
            dtTemp = JALRABEXUtility.getDataTable(sSQL);
            // An aggregate without GROUP BY returns a single row, so this loop normally runs once
            // and simply copies the three sums.
            foreach (DataRow dr in dtTemp.Rows)
            {
                nOpen1 += JALRABEXConvert.ToDecimal(dr["Amount"]);
                nOpen2 += JALRABEXConvert.ToDecimal(dr["Amount2"]);
                nClose += JALRABEXConvert.ToDecimal(dr["Amount3"]);
            }
        }

        // Get the Cost of Goods Sold Amount
        public static void getCostofGoodsAmount(out Decimal nCost1, out Decimal nCost2, DateTime dtStart, DateTime dtFrom, DateTime dtTo)
        {
            // getCostofGoodsAmount: sums the debit-positive movement on category-41 accounts.
            // nCost1 covers sFrom to sTo, and nCost2 covers sStart to sTo.
            string sStart = JALRABEXDate.DateToDBString(dtStart, true);
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sSQL;
            // Both outputs start at zero for the same reason as in getStockAmount.
            nCost1 = nCost2 = 0;

            // Categerory 41 is for COST OF GOODS SOLD
            sSQL = "SELECT";
            // Amount counts only postings on or after sFrom. Because the WHERE clause also
            // requires sStart or later, a sFrom earlier than sStart still counts only from sStart.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) as Amount2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode = '41'";
            // The lower bound sStart and the upper bound sTo limit both sums. Amount2 therefore
            // equals the whole filtered movement.
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sStart + "' AND dtGLPostDate <= '" + sTo + "'";
            DataTable dtTemp = JALRABEXUtility.getDataTable(sSQL);
            foreach (DataRow dr in dtTemp.Rows)
            {
                nCost1 += JALRABEXConvert.ToDecimal(dr["Amount"]);
                nCost2 += JALRABEXConvert.ToDecimal(dr["Amount2"]);
            }
        }

        #endregion

        #region Profit and Loss printSummary

        /// <summary>
        /// Prints the plain P&amp;L summary. It builds the standard parameters (Company,
        /// ValueFormat, Title, SubTitle and the two column headers) into a new list and then
        /// appends the caller's extra parameters from newP. Finally it maps dtPL through the chart
        /// layout with getProfitLossDS and shows sReportName.rdlc.
        /// </summary>
        public static void printSummary(string sReportName, string sTitle, List<ReportParameter> p, List<ReportParameter> newP, string sJobTitle, string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataTable dtPL)
        {
            p = new List<ReportParameter>();
            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            // ValueFormat hands the negative-aware currency format to the report, because this
            // builder stores numbers rather than formatted text.
            p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true), false));
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                  + "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + sJobTitle));
            // Header1 labels the period column (dtFrom to dtTo), and Header2 labels the wider
            // column that starts at dtStart. Each label is split over two lines with
            // Environment.NewLine.
            p.Add(new ReportParameter("Header1", "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + System.Environment.NewLine
                + " To " + dtTo.ToString(CurrentAccess.sDateFormat), false));
            p.Add(new ReportParameter("Header2", "From " + dtStart.ToString(CurrentAccess.sDateFormat) + System.Environment.NewLine
                + " To " + dtTo.ToString(CurrentAccess.sDateFormat), false));

            // The caller's parameters are appended after the standard ones, in the caller's order.
            foreach (ReportParameter r in newP)
            {
                p.Add(r);
            }

            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            // The typed builder stores Double values and percentages of sales, and the report
            // applies ValueFormat to them.
            DataSet dsRpt = getProfitLossDS(dtML, dtPL);
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Builds typed P&amp;L rows from the chart-mapped table. Each row holds display amounts,
        /// level-1 amounts, net figures, and a percentage of sales for each of them, for the period
        /// column and for the year-to-date column.
        /// </summary>
        public static DataSet getProfitLossDS(DataTable dtML, DataTable dtPL)
        {
            // The "|Double" suffix on a name sets the column type for that column; names without a
            // suffix, such as Group and Space, take text.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "iGroup", "MLGroup", "Account", "Description", "DisplayAmount|Double", "DisplayAmountPercent|Double",
                "DisplayAmount2|Double", "DisplayAmount2Percent|Double", "Amount|Double", "AmountPercent|Double", "Amount2|Double", "Amount2Percent|Double", "Net|Double", "NetPercent|Double", "Net2|Double", "Net2Percent|Double", "Space" });
            DataRow dr;
            decimal nAmt, nAmt2, nNet, nNet2, nSales, nSales2;

            DataTable dtPL2 = JALRABEXUtility.replaceChartWithMLChart2(dtPL, dtML);

            // Adds up the raw (credit-negative) amounts of every category-50 row once, before the
            // loop, as the revenue base for the percentages.
            object objSales = dtPL2.Compute("Sum(nAmt)", "sCategory = 50");
            object objSales2 = dtPL2.Compute("Sum(nAmt2)", "sCategory = 50");

            foreach (DataRow r in dtPL2.Rows)
            {
                nAmt = JALRABEXConvert.ToDecimal(r["nAmt"]);
                nAmt2 = JALRABEXConvert.ToDecimal(r["nAmt2"]);

                // The sales base is negated back to a positive number on every pass. This matters
                // because the else branch below sets it to zero for non-level-1 rows.
                nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                nSales = -nSales;
                nSales2 = JALRABEXConvert.ToDecimal(objSales2.ToString());
                nSales2 = -nSales2;

                // Rows with no movement in either column are skipped before any percentage is
                // worked out.
                if (nAmt == 0 && nAmt2 == 0)
                {
                    continue;
                }

                if (JALRABEXConvert.ToInt32(r["iGroup"]) == 1)
                {
                    nNet = -nAmt;
                    nNet2 = -nAmt2;
                }
                else
                {
                    // For rows below level 1, the sales base is set to zero as well. Every
                    // percentage on such a row is then written as 0 by the nSales checks below.
                    nNet = 0;
                    nNet2 = 0;
                    nSales = 0;
                    nSales2 = 0;
                }

                dr = ds.Tables[0].Rows.Add();

                switch (r["sCategory"] + "")
                {
                    case "50":
                        dr["Group"] = "01";
                        dr["Category"] = "REVENUE";
                        nAmt = -nAmt;
                        nAmt2 = -nAmt2;
                        break;

                    // In this builder, categories 40 and 41 share group "02", so both kinds of
                    // cost appear under one cost-of-sales heading.
                    case "40":
                    case "41":
                        dr["Group"] = "02";
                        dr["Category"] = "COST OF SALES";
                        break;

                    case "51":
                        dr["Group"] = "03";
                        dr["Category"] = "OTHER INCOME";
                        nAmt = -nAmt;
                        nAmt2 = -nAmt2;
                        break;

                    case "30":
                        dr["Group"] = "04";
                        dr["Category"] = "EXPENSES";
                        break;

                    case "31":
                        dr["Group"] = "05";
                        dr["Category"] = "TAXATION";
                        break;

                    default:
                        dr["Group"] = "";
                        dr["Category"] = "";
                        break;
                }

                dr["Account"] = r["sChartCode"];
                dr["Description"] = r["sDescription"];
                dr["iGroup"] = r["iGroup"];
                dr["MLGroup"] = r["sGroupName"];
                // DisplayAmount is filled at every level for showing on screen. Example: sales
                // base 2000 and an expense of 500 on a level-1 row give 500 / 2000 * 100 = 25.00
                // percent. A row below level 1 shows 0 percent because its base was set to zero.
                dr["DisplayAmount"] = nAmt;
                if (nSales == 0)
                    dr["DisplayAmountPercent"] = 0;
                else
                    dr["DisplayAmountPercent"] = Math.Round((nAmt / nSales * 100), 2);
                dr["DisplayAmount2"] = nAmt2;
                if (nSales2 == 0)
                    dr["DisplayAmount2Percent"] = 0;
                else
                    dr["DisplayAmount2Percent"] = Math.Round((nAmt2 / nSales2 * 100), 2);

                int iLevel = JALRABEXConvert.ToInt32(r["iGroup"]);
                // Only level-1 rows fill Amount and AmountPercent; deeper rows write zeros. This
                // means a report total over Amount adds each account only once.
                if (iLevel == 1)
                {
                    dr["Amount"] = nAmt;
                    if (nSales == 0)
                        dr["AmountPercent"] = 0;
                    else
                        dr["AmountPercent"] = Math.Round((nAmt / nSales * 100), 2);
                    dr["Amount2"] = nAmt2;
                    if (nSales2 == 0)
                        dr["Amount2Percent"] = 0;
                    else
                        dr["Amount2Percent"] = Math.Round((nAmt2 / nSales2 * 100), 2);
                }
                else
                {
                    dr["Amount"] = 0;
                    dr["AmountPercent"] = 0;
                    dr["Amount2"] = 0;
                    dr["Amount2Percent"] = 0;
                }

                // NetPercent is worked out from the signed Net. For example, an expense Net of
                // -500 on sales of 2000 gives -25.00, and revenue of 2000 gives 100.00.
                dr["Net"] = nNet;
                if (nSales == 0)
                    dr["NetPercent"] = 0;
                else
                    dr["NetPercent"] = Math.Round((nNet / nSales * 100), 2);
                dr["Net2"] = nNet2;
                if (nSales2 == 0)
                    dr["Net2Percent"] = 0;
                else
                    dr["Net2Percent"] = Math.Round((nNet2 / nSales2 * 100), 2);

                // The indent uses the same three spaces per level above 1 as getProfitLossDS2.
                string sSpace = "";
                for (int i = 1; i < iLevel; i++)
                    sSpace += "   ";
                dr["Space"] = sSpace;
            }

            return ds;
        }

        #endregion

        #region Profit and Loss Monthly Stock

        /// <summary>
        /// Fixed-layout variant of the stock summary. It always opens rptPLStock.rdlc, uses the
        /// typed getProfitLossDS rows, and puts the date range into a hidden Title with no SubTitle
        /// or window caption. The stock and purchase parameters are worked out exactly as in the
        /// first overload.
        /// </summary>
        public static void printSummaryStock(List<ReportParameter> p, string sJobCode, string ucMLSelection1Code, int ucMLSelection1Level, DataSet dsRpt, DataTable dtPL, int cboDisplayValue, DateTime dtFrom, DateTime dtTo, DateTime dtStart)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossDS(dtML, dtPL);

            // Example Title: "PROFIT AND LOSS REPORT FROM 01/01/2024 TO 31/03/2024" followed
            // directly by sJobCode.
            p.Add(new ReportParameter("Title", "PROFIT AND LOSS REPORT FROM " + dtFrom.ToString(CurrentAccess.sDateFormat) + " TO " + dtTo.ToString(CurrentAccess.sDateFormat)
                                        + sJobCode, false));

            Decimal nOpen1, nOpen2, nClose;
            getStockAmount(out nOpen1, out nOpen2, out nClose, dtStart, dtFrom, dtTo);
            p.Add(new ReportParameter("OStock", nOpen1.ToString("#,##0.######"), false));
            p.Add(new ReportParameter("OStock2", nOpen2.ToString("#,##0.######"), false));
            p.Add(new ReportParameter("CStock", nClose.ToString("#,##0.######"), false));

            Decimal nCost1, nCost2;
            getCostofGoodsAmount(out nCost1, out nCost2, dtStart, dtFrom, dtTo);
            // This is the same purchase derivation as above: cost of goods plus closing stock
            // minus the opening stock for each column.
            decimal nCost = nCost1 + nClose - nOpen1;
            p.Add(new ReportParameter("Purchase1", nCost.ToString("#,##0.######"), false));
            decimal nCost3 = nCost2 + nClose - nOpen2;
            p.Add(new ReportParameter("Purchase2", nCost3.ToString("#,##0.######"), false));

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptPLStock.rdlc", "dtPL", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        #endregion

        #region Profit and Loss Summary

        /// <summary>
        /// Fixed-layout plain summary. It maps dtPL with getProfitLossDS, appends a hidden Title
        /// that includes the date range and sJobCode, and opens rptPL.rdlc with the caller's p
        /// list.
        /// </summary>
        public static void printSummary(List<ReportParameter> p, string sJobCode, string ucMLSelection1Code, int ucMLSelection1Level, DataSet dsRpt, DataTable dtPL, int cboDisplayValue, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossDS(dtML, dtPL);
            p.Add(new ReportParameter("Title", "PROFIT AND LOSS REPORT FROM " + dtFrom.ToString(CurrentAccess.sDateFormat) + " TO " + dtTo.ToString(CurrentAccess.sDateFormat) + sJobCode, false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptPL.rdlc", "dtPL", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        #endregion

        #region Profit and Loss Monthly

        /// <summary>
        /// Prints the month-by-month P&amp;L on sReportName.rdlc. The data comes from
        /// getProfitLossMonthly, which runs its own ledger query, so unlike the summary methods it
        /// needs no dtPL from the caller. isFY is accepted but not read here.
        /// </summary>
        public static void printMonthly(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, bool isFY, DateTime dateFrom, DateTime dateTo, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthly(dateFrom, dateTo, dtML, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            // The SubTitle shows months only, for example "From Jan/2024 To Mar/2024", because the
            // builder pads the range out to whole months.
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                     + "From " + dateFrom.ToString("MMM/yyyy") + " To " + dateTo.ToString("MMM/yyyy") + sJobCode));
            // The monthly builders put their rows in a data source named "dtPL2", which the .rdlc
            // must use.
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Fixed-layout monthly print on rptPL2.rdlc, with a hidden Title in place of Title,
        /// SubTitle and caption.
        /// </summary>
        public static void printMonthly(List<ReportParameter> p, string sJobCode, bool isFY, DateTime dateFrom, DateTime dateTo, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthly(dateFrom, dateTo, dtML, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", "PROFIT AND LOSS MONTHLY REPORT FROM " + dateFrom.ToString("MMM/yyyy") + " TO " + dateTo.ToString("MMM/yyyy") + sJobCode, false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptPL2.rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Prints the P&amp;L in three-month columns. It has the same parameters and viewer set-up
        /// as printMonthly, but the rows come from getProfitLossMonthQuarterly.
        /// </summary>
        public static void printMonthQuarterly(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, bool isFY, DateTime dateFrom, DateTime dateTo, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthQuarterly(dateFrom, dateTo, dtML, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                     + "From " + dateFrom.ToString("MMM/yyyy") + " To " + dateTo.ToString("MMM/yyyy") + sJobCode));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Prints one column for each financial-year period found in jalrabexPeriodControlDtl
        /// between dateFrom and dateTo. The rows come from getProfitLossFinancialYearly.
        /// </summary>
        public static void printFinancialYearly(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, bool isFY, DateTime dateFrom, DateTime dateTo, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossFinancialYearly(dateFrom, dateTo, dtML, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                     + "From " + dateFrom.ToString("MMM/yyyy") + " To " + dateTo.ToString("MMM/yyyy") + sJobCode));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Fixed-layout job summary on rptJobSummary.rdlc. It builds its own parameter list, and
        /// its title shows only the end date in dd/MMM/yyyy form, for example "JOB SUMMARY AS AT
        /// 31/Mar/2024", followed by sJobCode.
        /// </summary>
        public static void printJobSummary(string sJobCode, bool bExcludeComplete, DataSet dsRpt, DateTime dtTo, int cboDisplayValue, DateTime dtFrom, bool bIncludeClosing, bool bExcludeUnrealise, string sJob)
        {
            dsRpt = getJobSummaryDS(bExcludeComplete, cboDisplayValue, dtFrom, dtTo, bIncludeClosing, bExcludeUnrealise, sJob);

            List<ReportParameter> p = new List<ReportParameter>();
            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            p.Add(new ReportParameter("Title", "JOB SUMMARY AS AT " + dtTo.ToString("dd/MMM/yyyy") + sJobCode, false));
            p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true), false));

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptJobSummary.rdlc", "dtJob", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }


        /// <summary>
        /// Builds one block of rows for each calendar month, from the month of dateFrom through the
        /// month of dateTo. Each block has one row for each chart-layout account with a nonzero
        /// amount in that month, or a single placeholder row if there are none. A second pass then
        /// works out each row's percentage of that month's revenue.
        /// </summary>
        public static DataSet getProfitLossMonthly(DateTime dateFrom, DateTime dateTo, DataTable dtML, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            // "Date|DateTime" stores the first day of each month as a real date, and the
            // percentage pass filters on that date.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Date|DateTime", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Decimal", "AmountPercent|Decimal", "Net|Decimal", "NetPercent|Decimal", "MLGroup", "Space" });

            // The loop cursor starts at the first day of dateFrom's month, so a mid-month start
            // still covers the whole month.
            DateTime dtStart = JALRABEXDate.MonthStart(dateFrom);
            decimal nAmt;
            string sSQLAdd = getAndJob(sJob, isCode);
            // Groups the debit-positive sums by chart code, year and month, so each (account,
            // year, month) appears at most once in dtPL.
            string sSQL = "SELECT gl.sChartCode, Year(dtGLPostDate) AS dtYear, MONTH(dtGLPostDate) AS dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            // Rows with document type 'YE' are left out unless bIncludeClosing is set, and rows of
            // type 'UR' are left out when bExcludeUnrealise is set.
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            // The query range is widened to the full months at both ends, using the month start of
            // dateFrom and the month end of dateTo.
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dateFrom), true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dateTo), false) + "'";
            // sSQLAdd is either empty or the job IN clause from getAndJob.
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, Year(dtGLPostDate), MONTH(dtGLPostDate)";
            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);
            // The cursor moves by whole months. Example: dateFrom 15 Jan and dateTo 10 Mar give
            // the months 1 Jan, 1 Feb and 1 Mar, because 1 Mar is still on or before 10 Mar.
            while (dtStart <= dateTo)
            {
                // The flag becomes true as soon as any nonzero row is added for the current month.
                // It stays false only when the month has nothing to show.
                bool bEmpty = false;

                foreach (DataRow dr in dtML.Rows)
                {
                    nAmt = 0;
                    // Looks up the grouped amount for this account and month in memory. The chart
                    // code is placed between single quotes in the DataTable filter expression.
                    DataRow[] dRow = dtPL.Select("sChartCode = '" + dr["sChartCode"] + "' AND dtYear = " + dtStart.Year.ToString() + " AND dtMonth = " + dtStart.Month.ToString());
                    // The GROUP BY allows at most one match, so an account with no postings that
                    // month keeps nAmt at 0.
                    if (dRow.Length == 1)
                        nAmt += JALRABEXConvert.ToDecimal(dRow[0]["nAmt"]);

                    // Zero-amount accounts add no row for the month.
                    if (nAmt != 0)
                    {
                        bEmpty = true;
                        DataRow dr2 = ds.Tables[0].Rows.Add();
                        int iGroup = JALRABEXConvert.ToInt32(dr["iGroup"]);
                        dr2["Group"] = ""; // To fix the bug of showing empty on category 

                        // This switch has no default, so a category outside the six codes leaves
                        // Category empty on the row.
                        switch (dr["sCategory"] + "")
                        {
                            case "50":
                                dr2["Category"] = "1.Revenue";
                                break;

                            case "40":
                            case "41":
                                dr2["Category"] = "2.Cost";
                                break;

                            case "51":
                                dr2["Category"] = "3.Other Income";
                                break;

                            case "30":
                                dr2["Category"] = "4.Expense";
                                break;

                            case "31":
                                dr2["Category"] = "5.Taxation";
                                break;
                        }

                        dr2["Account"] = dr["sChartCode"];
                        dr2["Description"] = dr["sDescription"];
                        dr2["Date"] = dtStart;

                        // Revenue and other income (50, 51) are negated to show as positive, and
                        // costs keep their debit sign.
                        if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                        {
                            dr2["DisplayAmount"] = -nAmt;
                        }
                        else
                        {
                            dr2["DisplayAmount"] = nAmt;
                        }

                        // Amount is filled only for level-1 rows, so a total over Amount counts
                        // each account once. Other rows get 0, and their DisplayAmountPercent is
                        // set to 0 here before the percentage pass overwrites it.
                        if (iGroup == 1)
                        {
                            if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                            {
                                dr2["Amount"] = -nAmt;
                            }
                            else
                            {
                                dr2["Amount"] = nAmt;
                            }
                        }
                        else
                        {
                            dr2["Amount"] = 0;
                            dr2["DisplayAmountPercent"] = 0;
                        }

                        // Net is the negated debit-positive amount for level-1 rows. For example,
                        // revenue of -1000 gives Net 1000 and cost of 400 gives Net -400, so Net
                        // adds up to the month's profit.
                        if (iGroup == 1)
                        {
                            dr2["Net"] = -nAmt;
                        }
                        else
                        {
                            dr2["Net"] = 0;
                            dr2["NetPercent"] = 0;
                        }
                        dr2["MLGroup"] = dr["sGroupName"];

                        string sSpace = "";
                        for (int i = 1; i < iGroup; i++)
                            sSpace += "   ";
                        dr2["Space"] = sSpace;
                    }
                }

                // Adds a placeholder row with Category "0" and zero amounts so that a month with
                // no movement still gets its column in the report.
                if (bEmpty == false)
                {

                    DataRow dr2 = ds.Tables[0].Rows.Add();
                    dr2["Group"] = "";
                    dr2["Category"] = "0";
                    dr2["Account"] = null;
                    dr2["Description"] = null;
                    dr2["Date"] = dtStart;
                    dr2["Amount"] = 0;
                    dr2["Net"] = 0;
                    dr2["MLGroup"] = null;
                    dr2["Space"] = null;
                }

                dtStart = dtStart.AddMonths(1);
            }

            // The second pass runs after every month has been added, because each row's percentage
            // needs the month's full revenue total.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Date = '" + dr["Date"] + "'");
                decimal nSales = 0;
                // Compute returns DBNull when the month has no "1.Revenue" rows, and DBNull turns
                // into an empty string, so nSales stays 0 and every percentage on the row becomes
                // 0.
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr["DisplayAmountPercent"] = 0;
                    dr["AmountPercent"] = 0;
                    dr["NetPercent"] = 0;
                }
                else
                {
                    // Example: revenue of 2000 for the month and an expense DisplayAmount of 300
                    // give 15.00. Amount and Net use the same base, so a level-1 revenue row gets
                    // NetPercent 100.00.
                    dr["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["DisplayAmount"]) / nSales * 100, 2);
                    dr["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Amount"]) / nSales * 100, 2);
                    dr["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Net"]) / nSales * 100, 2);
                }
            }
            return ds;
        }

        /// <summary>
        /// Turns a prebuilt job list into an extra WHERE condition. sJob must already be a
        /// comma-separated list of quoted codes, for example "'J01','J02'", which gives "AND
        /// ISNULL(sJobCode,'NULL') IN ('J01','J02')". An empty string or "'All'" adds no filter.
        /// isCode is not read.
        /// </summary>
        public static string getAndJob(string sJob, bool isCode)
        {
            string sAndJob = "";
            if (sJob != "" && sJob != "'All'")
            {
                // ISNULL maps ledger rows without a job to the literal 'NULL', so a list that
                // contains 'NULL' selects those rows. The column is not qualified, so callers that
                // join another table with sJobCode must qualify it themselves.
                sAndJob = "AND ISNULL(sJobCode,'NULL') IN (" + sJob + ")";
            }
            return sAndJob;
        }

        /// <summary>
        /// Builds three-month columns. Each step sums an account's monthly amounts over the cursor
        /// month and the next two months, labels the column with its date range as text, and then
        /// works out percentages of each column's revenue in a final pass.
        /// </summary>
        public static DataSet getProfitLossMonthQuarterly(DateTime dateFrom, DateTime dateTo, DataTable dtML, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            // Date has no type suffix here, because the column holds the text range label instead
            // of a DateTime.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Date", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Decimal", "AmountPercent|Decimal", "Net|Decimal", "NetPercent|Decimal", "MLGroup", "Space" });

            DateTime dtStart = JALRABEXDate.MonthStart(dateFrom);
            decimal nAmt;
            string sSQLAdd = getAndJob(sJob, isCode);
            // dtDate is the year followed by a two-digit month. For example, March 2024 gives
            // "202403", so yyyyMM values can be compared in order.
            string sSQL = "SELECT gl.sChartCode, CAST(Year(dtGLPostDate) AS varchar) + CAST(RIGHT('00' + CONVERT(VARCHAR, MONTH(dtGLPostDate)),2) AS varchar) AS dtDate, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dateFrom), true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dateTo), false) + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, Year(dtGLPostDate), MONTH(dtGLPostDate)";
            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);
            while (dtStart <= dateTo)
            {
                bool bEmpty = false;

                foreach (DataRow dr in dtML.Rows)
                {
                    nAmt = 0;
                    // Sums the account's rows from the cursor month through two months later. For
                    // example, a cursor of Jan 2024 takes dtDate 202401 to 202403.
                    object objSales = dtPL.Compute("SUM(nAmt)", "sChartCode = '" + dr["sChartCode"] + "' AND ( dtDate >= " + dtStart.ToString("yyyyMM") + " AND dtDate <= " + dtStart.AddMonths(2).ToString("yyyyMM") + ")");
                    // Compute gives DBNull when no months match, which is checked through its
                    // empty string before converting.
                    if (objSales != null && !string.IsNullOrEmpty(objSales.ToString()))
                        nAmt += JALRABEXConvert.ToDecimal(objSales.ToString());

                    if (nAmt != 0)
                    {
                        bEmpty = true;
                        DataRow dr2 = ds.Tables[0].Rows.Add();
                        int iGroup = JALRABEXConvert.ToInt32(dr["iGroup"]);
                        dr2["Group"] = ""; // To fix the bug of showing empty on category

                        switch (dr["sCategory"] + "")
                        {
                            case "50":
                                dr2["Category"] = "1.Revenue";
                                break;

                            case "40":
                            case "41":
                                dr2["Category"] = "2.Cost";
                                break;

                            case "51":
                                dr2["Category"] = "3.Other Income";
                                break;

                            case "30":
                                dr2["Category"] = "4.Expense";
                                break;

                            case "31":
                                dr2["Category"] = "5.Taxation";
                                break;
                        }

                        dr2["Account"] = dr["sChartCode"];
                        dr2["Description"] = dr["sDescription"];
                        // The label runs from the first day of the cursor month to the last day of
                        // the third month. Rows and placeholders in the same quarter get the
                        // identical string, and the percentage pass groups by it.
                        dr2["Date"] = "From : " + JALRABEXDate.MonthStart(dtStart).ToString(CurrentAccess.sDateFormat) + Environment.NewLine + "To : " + JALRABEXDate.MonthEnd(dtStart.AddMonths(2)).ToString(CurrentAccess.sDateFormat);

                        if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                            dr2["DisplayAmount"] = -nAmt;
                        else
                            dr2["DisplayAmount"] = nAmt;

                        if (iGroup == 1)
                        {
                            if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                                dr2["Amount"] = -nAmt;
                            else
                                dr2["Amount"] = nAmt;
                        }
                        else
                        {
                            dr2["Amount"] = 0;
                        }

                        if (iGroup == 1)
                        {
                            dr2["Net"] = -nAmt;
                        }
                        else
                        {
                            dr2["Net"] = 0;
                        }
                        dr2["MLGroup"] = dr["sGroupName"];

                        string sSpace = "";
                        for (int i = 1; i < iGroup; i++)
                            sSpace += "   ";
                        dr2["Space"] = sSpace;
                    }
                }

                if (bEmpty == false)
                {

                    DataRow dr2 = ds.Tables[0].Rows.Add();
                    dr2["Group"] = "";
                    dr2["Category"] = "0";
                    dr2["Account"] = null;
                    dr2["Description"] = null;
                    // The placeholder uses the same label format, so an empty quarter still shows
                    // as a column.
                    dr2["Date"] = "From : " + JALRABEXDate.MonthStart(dtStart).ToString(CurrentAccess.sDateFormat) + Environment.NewLine + "To : " + JALRABEXDate.MonthEnd(dtStart.AddMonths(2)).ToString(CurrentAccess.sDateFormat);
                    dr2["Amount"] = 0;
                    dr2["Net"] = 0;
                    dr2["MLGroup"] = null;
                    dr2["Space"] = null;
                }

                // Moves the cursor three months forward. For October to December it builds the
                // date from next year and the month three ahead. For example, Nov 2023 gives year
                // 2024 and month 2, so 1 Feb 2024. Other months use AddMonths(3), for example Apr
                // to Jul.
                if ((dtStart.Month == 10 || dtStart.Month == 11) || dtStart.Month == 12)
                {
                    dtStart = new DateTime(dtStart.AddYears(1).Year, dtStart.AddMonths(3).Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second, dtStart.Millisecond, dtStart.Kind);
                }
                else
                {
                    dtStart = dtStart.AddMonths(3);
                }
            }

            // As in the monthly builder, the revenue base is found separately for each range
            // label. A quarter with no revenue rows gets 0 percent on every row.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Date = '" + dr["Date"] + "'");
                decimal nSales = 0;
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr["DisplayAmountPercent"] = 0;
                    dr["AmountPercent"] = 0;
                    dr["NetPercent"] = 0;
                }
                else
                {
                    dr["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["DisplayAmount"]) / nSales * 100, 2);
                    dr["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Amount"]) / nSales * 100, 2);
                    dr["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Net"]) / nSales * 100, 2);
                }
            }

            return ds;
        }

        /// <summary>
        /// Builds one column for each period row returned by GetFinancialYearTable. For each period
        /// it runs the ledger query over that period's exact start and end dates and adds each
        /// account's amounts across the period. The percentages are then worked out for each period
        /// label.
        /// </summary>
        public static DataSet getProfitLossFinancialYearly(DateTime dateFrom, DateTime dateTo, DataTable dtML, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Date", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Decimal", "AmountPercent|Decimal", "Net|Decimal", "NetPercent|Decimal", "MLGroup", "Space" });

            decimal nAmt;
            string sSQLAdd = getAndJob(sJob, isCode);
            string sSQL;

            string aFromDate = JALRABEXDate.DateToDBString(DateTime.MinValue, true);
            string aToDate = JALRABEXDate.DateToDBString(DateTime.MaxValue, false);

            // Only periods that lie completely inside dateFrom to dateTo are returned. A period
            // that overlaps either end is left out.
            DataTable dtTemp = GetFinancialYearTable(JALRABEXDate.DateToDBString(dateFrom), JALRABEXDate.DateToDBString(dateTo));
            // If the table is null or has no rows, no rows are added, and the method returns the
            // empty DataSet.
            if (dtTemp != null)
            {
                foreach (DataRow dr1 in dtTemp.Rows)
                {
                    aFromDate = dr1["dtStartDate"].ToString();
                    aToDate = dr1["dtEndDate"].ToString();

                    // The period dates go through text and back to DateTime with the utility
                    // parser, so the query and the labels use the stored period bounds.
                    DateTime dtStart = JALRABEXDate.StirngToDate(aFromDate);
                    DateTime dtTo = JALRABEXDate.StirngToDate(aToDate);

                    // A fresh query runs for each period, and its monthly groups are added up per
                    // account by Compute below.
                    sSQL = "SELECT gl.sChartCode, Year(dtGLPostDate) AS dtYear, MONTH(dtGLPostDate) AS dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
                    sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
                    sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
                    if (!bIncludeClosing)
                        sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

                    if (bExcludeUnrealise)
                        sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

                    sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtStart, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
                    sSQL += Environment.NewLine + sSQLAdd;
                    sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, Year(dtGLPostDate), MONTH(dtGLPostDate)";
                    DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

                    bool bEmpty = false;

                    foreach (DataRow dr in dtML.Rows)
                    {
                        nAmt = 0;
                        // Adds every monthly group of this account within the period. DBNull,
                        // which means no postings, is caught by the empty-string check.
                        object objSales = dtPL.Compute("SUM(nAmt)", "sChartCode = '" + dr["sChartCode"] + "'");
                        if (objSales != null && !string.IsNullOrEmpty(objSales.ToString()))
                            nAmt += JALRABEXConvert.ToDecimal(objSales.ToString());

                        if (nAmt != 0)
                        {
                            bEmpty = true;
                            DataRow dr2 = ds.Tables[0].Rows.Add();
                            int iGroup = JALRABEXConvert.ToInt32(dr["iGroup"]);
                            dr2["Group"] = ""; // To fix the bug of showing empty on category

                            switch (dr["sCategory"] + "")
                            {
                                case "50":
                                    dr2["Category"] = "1.Revenue";
                                    break;

                                case "40":
                                case "41":
                                    dr2["Category"] = "2.Cost";
                                    break;

                                case "51":
                                    dr2["Category"] = "3.Other Income";
                                    break;

                                case "30":
                                    dr2["Category"] = "4.Expense";
                                    break;

                                case "31":
                                    dr2["Category"] = "5.Taxation";
                                    break;
                            }

                            dr2["Account"] = dr["sChartCode"];
                            dr2["Description"] = dr["sDescription"];
                            // The label runs from the first day of the period's first month to the
                            // last day of its last month. The placeholder row uses the same label
                            // so that the percentage pass can group by it.
                            dr2["Date"] = "From : " + JALRABEXDate.MonthStart(dtStart).ToString(CurrentAccess.sDateFormat) + Environment.NewLine + "To : " + JALRABEXDate.MonthEnd(dtTo).ToString(CurrentAccess.sDateFormat);

                            if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                                dr2["DisplayAmount"] = -nAmt;
                            else
                                dr2["DisplayAmount"] = nAmt;

                            if (iGroup == 1)
                            {
                                if (dr["sCategory"] + "" == "50" || dr["sCategory"] + "" == "51")
                                    dr2["Amount"] = -nAmt;
                                else
                                    dr2["Amount"] = nAmt;
                            }
                            else
                            {
                                dr2["Amount"] = 0;
                            }

                            if (iGroup == 1)
                            {
                                dr2["Net"] = -nAmt;
                            }
                            else
                            {
                                dr2["Net"] = 0;
                            }
                            dr2["MLGroup"] = dr["sGroupName"];

                            string sSpace = "";
                            for (int i = 1; i < iGroup; i++)
                                sSpace += "   ";
                            dr2["Space"] = sSpace;
                        }
                    }

                    if (bEmpty == false)
                    {
                        DataRow dr2 = ds.Tables[0].Rows.Add();
                        dr2["Group"] = "";
                        dr2["Category"] = "0";
                        dr2["Account"] = null;
                        dr2["Description"] = null;
                        dr2["Date"] = "From : " + JALRABEXDate.MonthStart(dtStart).ToString(CurrentAccess.sDateFormat) + Environment.NewLine + "To : " + JALRABEXDate.MonthEnd(dtTo).ToString(CurrentAccess.sDateFormat);
                        dr2["Amount"] = 0;
                        dr2["Net"] = 0;
                        dr2["MLGroup"] = null;
                        dr2["Space"] = null;
                    }
                }
            }

            // Percentages are worked out against the revenue of the same period label.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Date = '" + dr["Date"] + "'");
                decimal nSales = 0;
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr["DisplayAmountPercent"] = 0;
                    dr["AmountPercent"] = 0;
                    dr["NetPercent"] = 0;
                }
                else
                {
                    dr["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["DisplayAmount"]) / nSales * 100, 2);
                    dr["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Amount"]) / nSales * 100, 2);
                    dr["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr["Net"]) / nSales * 100, 2);
                }
            }

            return ds;
        }

        /// <summary>
        /// Returns the company's period rows that lie completely within the given dates: start on
        /// or after aFromDate and end on or before aToDate. Example: with a range of 1 Jan 2023 to
        /// 31 Dec 2024, a period from 1 Jul 2024 to 30 Jun 2025 is left out. Both dates are
        /// compared as the strings passed in.
        /// </summary>
        public static DataTable GetFinancialYearTable(string aFromDate, string aToDate)
        {
            // filter do not fall within the date range.
            string strSql = "SELECT * FROM jalrabexPeriodControlDtl AS P " +
                            " WHERE P.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'" +
                            " AND P.dtStartDate >= '" + aFromDate + "'" +
                            " AND '" + aToDate + "' >= P.dtEndDate ";
            return JALRABEXUtility.getDataTable(strSql);
        }

        /// <summary>
        /// Returns one row for each job with its contract value, amount invoiced, invoiced
        /// fraction, amount not yet invoiced, cost, expense, profit and profit fraction. The
        /// figures come from an inner query grouped by job and an outer query that derives the
        /// ratios and numbers the rows.
        /// </summary>
        public static DataSet getJobSummaryDS(bool bExcludeComplete, int cboDisplayValue, DateTime dtFrom, DateTime dtTo, bool bIncludeClosing, bool bExcludeUnrealise, string sJob)
        {
            string sSQL;

            // SNo numbers the rows in the same order as the formatted JobCode label, which is also
            // the final ORDER BY.
            sSQL = "SELECT ROW_NUMBER() OVER (ORDER BY JobCode) AS SNo, JobCode, ContractAmount, InvoicedAmount,";
            // InvoicedPercent is a fraction, not a percentage. For example, 80000 invoiced on a
            // 100000 contract gives 0.8, and a zero contract value gives 1.
            sSQL += Environment.NewLine + "CASE WHEN ContractAmount = 0 THEN 1 ELSE InvoicedAmount/ContractAmount END AS InvoicedPercent,";
            // YetInvoiced cannot go below zero. For example, a contract of 100000 with 120000
            // invoiced gives 0.
            sSQL += Environment.NewLine + "CASE WHEN InvoicedAmount >= ContractAmount THEN 0 ELSE ContractAmount - InvoicedAmount END AS YetInvoiced,";
            sSQL += Environment.NewLine + "Cost, Expense, InvoicedAmount - Cost - Expense AS PNL,";
            // SalesPercent is profit divided by the amount invoiced. For example, 100000 invoiced
            // with 70000 of cost and expense gives 0.3, and nothing invoiced gives 0.
            sSQL += Environment.NewLine + "CASE WHEN InvoicedAmount = 0 THEN 0 ELSE (InvoicedAmount - Cost - Expense) / InvoicedAmount END AS SalesPercent";
            sSQL += Environment.NewLine + "FROM (";
            // Chooses the job label. For job J1 described as "Tower": 0 gives "Tower", 1 gives
            // "Tower (J1)", and any other value gives "J1 - Tower".
            switch (cboDisplayValue)
            {
                case 0:
                    sSQL += Environment.NewLine + "  SELECT CASE WHEN gl.sJobCode IS NULL THEN 'NO JOB' ELSE ISNULL(sJobDescription, '') END AS JobCode,";
                    break;

                case 1:
                    sSQL += Environment.NewLine + "  SELECT CASE WHEN gl.sJobCode IS NULL THEN 'NO JOB' ELSE ISNULL(sJobDescription, '') + ' (' + gl.sJobCode + ')' END AS JobCode,";
                    break;

                default:
                    sSQL += Environment.NewLine + "  SELECT CASE WHEN gl.sJobCode IS NULL THEN 'NO JOB' ELSE gl.sJobCode + ' - ' + ISNULL(sJobDescription, '') END AS JobCode,";
                    break;
            }
            sSQL += Environment.NewLine + "  ISNULL(nJobAmount, 0) AS ContractAmount,";
            // Invoiced uses credit-positive signs for categories 50 and 51, while Cost (40, 41)
            // and Expense (30, 31) use debit-positive signs, so each total comes out positive in
            // normal use.
            sSQL += Environment.NewLine + "  SUM(CASE WHEN sCategoryCode IN ('50', '51') THEN CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END ELSE 0 END) AS InvoicedAmount,";
            sSQL += Environment.NewLine + "  SUM(CASE WHEN sCategoryCode IN ('40', '41') THEN CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END ELSE 0 END) AS Cost,";
            sSQL += Environment.NewLine + "  SUM(CASE WHEN sCategoryCode IN ('30', '31') THEN CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END ELSE 0 END) AS Expense";
            sSQL += Environment.NewLine + "  FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexJob job ON gl.sJobCode = job.sJobCode";
            sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sSQL += Environment.NewLine + "  AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sSQL += Environment.NewLine + "  AND sCategoryCode IN ('30', '31', '40', '41', '50', '51') AND gl.sJobCode IS NOT NULL";
            // When bExcludeComplete is set, only jobs whose isJobComplete is 0 are kept.
            if (bExcludeComplete)
                sSQL += Environment.NewLine + "  AND isJobComplete = 0";

            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "  AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "  AND sDocuType <> 'UR'";

            // The job filter is added inline with gl.sJobCode instead of through getAndJob,
            // because jalrabexJob is joined here and also has an sJobCode column.
            if (sJob != "" && sJob != "'All'")
                sSQL += " AND ISNULL(gl.sJobCode,'NULL') IN (" + sJob + ")";

            // The grouping includes the description and the contract amount, so each job yields
            // one inner row as long as those values are single-valued per job.
            sSQL += Environment.NewLine + "  GROUP BY gl.sJobCode, sJobDescription, nJobAmount";
            sSQL += Environment.NewLine + ") a ORDER BY JobCode";
            return JALRABEXUtility.getDataSet(sSQL);
        }

        #endregion

        #region Profit and lost Monthly Coompare

        /// <summary>
        /// Returns raw per-account totals for two windows that end at dtTo. Amount covers dtFrom
        /// onward and Amount2 covers dtStart onward. Accounts where both totals are zero are
        /// dropped, and the rows are ordered by chart code.
        /// </summary>
        public static DataTable getProfitLossDT(string sJob, bool isCode, DateTime dtStart, DateTime dtFrom, DateTime dtTo, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            string sSQL, sSQLAdd;
            sSQLAdd = getAndJob(sJob, isCode);

            string sStart = JALRABEXDate.DateToDBString(dtStart, true);
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);

            sSQL = "SELECT sCategoryCode, gl.sChartCode, sChartDescription,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sStart + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            // The OR keeps any posting on or after either start date, so the rows cover the
            // earlier of the two windows. The CASE sums then cut each column down to its own
            // window.
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND (dtGLPostDate >= '" + sStart + "' OR dtGLPostDate >= '" + sFrom + "') AND dtGLPostDate <= '" + sTo + "'";
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, gl.sChartCode, sChartDescription";
            // HAVING repeats the two CASE sums, because the column aliases cannot be used there.
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN dtGLPostDate >= '" + sFrom + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) <> 0";
            sSQL += Environment.NewLine + "OR SUM(CASE WHEN dtGLPostDate >= '" + sStart + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) <> 0";
            sSQL += Environment.NewLine + "ORDER BY gl.sChartCode";

            return JALRABEXUtility.getDataTable(sSQL);
        }

        /// <summary>
        /// Builds comparison rows for two closed date windows. Amount takes the window from sPFrom
        /// to sPTo, and Amount2 takes the window from sCFrom to sCTo. printPLCompare passes the
        /// comparison window as sP and the reporting window as sC. The rows are then mapped onto
        /// the chart layout and given categories, signs, level-1 amounts, net figures and indents.
        /// </summary>
        public static DataSet getProfitLossCompareDS(DataTable dtML, string sCFrom, string sCTo, string sPFrom, string sPTo, bool bIncludeClosing, bool bExcludeUnrealise, string sJob, bool isCode)
        {
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "iGroup", "MLGroup", "Account", "Description", "DisplayAmount|Double", "DisplayAmount2|Double", "Amount|Double", "Amount2|Double", "Net|Double", "Net2|Double", "Space" });
            DataRow dr;
            decimal nAmt, nAmt2, nNet, nNet2;

            string sSQL = "SELECT sCategoryCode, gl.sChartCode, sChartDescription,";
            // Each column counts only the postings inside its own window, inclusive at both ends.
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sPFrom + "' AND dtGLPostDate <= '" + sPTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN dtGLPostDate >= '" + sCFrom + "' AND dtGLPostDate <= '" + sCTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) as Amount2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode";
            // The outer filter runs from sPFrom to sCTo. This assumes the comparison window comes
            // before the reporting window, otherwise rows from the comparison window are cut off.
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate >= '" + sPFrom + "' AND dtGLPostDate <= '" + sCTo + "'";
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";
            sSQL += Environment.NewLine + getAndJob(sJob, isCode);
            sSQL += Environment.NewLine + "GROUP BY sCategoryCode, gl.sChartCode, sChartDescription";
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN dtGLPostDate >= '" + sPFrom + "' AND dtGLPostDate <= '" + sPTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END)  <> 0";
            sSQL += Environment.NewLine + "OR SUM(CASE WHEN dtGLPostDate >= '" + sCFrom + "' AND dtGLPostDate <= '" + sCTo + "' THEN (CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) ELSE 0 END) <> 0";
            sSQL += Environment.NewLine + "ORDER BY gl.sChartCode";
            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

            // The loop below reads nAmt, nAmt2, iGroup and sCategory from the mapped table, so the
            // mapping must turn Amount and Amount2 into those columns.
            DataTable dtPL2 = JALRABEXUtility.replaceChartWithMLChart2(dtPL, dtML);

            foreach (DataRow r in dtPL2.Rows)
            {
                nAmt = JALRABEXConvert.ToDecimal(r["nAmt"]);
                nAmt2 = JALRABEXConvert.ToDecimal(r["nAmt2"]);

                // The empty branch skips accounts that have no movement in either window.
                if (nAmt == 0 && nAmt2 == 0)
                {
                }
                else
                {
                    // Net is the negated amount for level-1 rows only, as in the summary builders,
                    // so Net adds up to profit for each window.
                    if (JALRABEXConvert.ToInt32(r["iGroup"]) == 1)
                    {
                        nNet = -nAmt;
                        nNet2 = -nAmt2;
                    }
                    else
                    {
                        nNet = 0;
                        nNet2 = 0;
                    }

                    dr = ds.Tables[0].Rows.Add();

                    switch (r["sCategory"] + "")
                    {
                        case "50":
                            dr["Group"] = "01";
                            dr["Category"] = "REVENUE";
                            nAmt = -nAmt;
                            nAmt2 = -nAmt2;
                            break;

                        // Categories 40 and 41 both map to group "02" here, matching
                        // getProfitLossDS.
                        case "40":
                            dr["Group"] = "02";
                            dr["Category"] = "COST OF SALES";
                            break;

                        case "41":
                            dr["Group"] = "02";
                            dr["Category"] = "COST OF SALES";
                            break;

                        case "51":
                            dr["Group"] = "03";
                            dr["Category"] = "OTHER INCOME";
                            nAmt = -nAmt;
                            nAmt2 = -nAmt2;
                            break;

                        case "30":
                            dr["Group"] = "04";
                            dr["Category"] = "EXPENSES";
                            break;

                        case "31":
                            dr["Group"] = "05";
                            dr["Category"] = "TAXATION";
                            break;

                        default:
                            dr["Group"] = "";
                            dr["Category"] = "";
                            break;
                    }
                    dr["Account"] = r["sChartCode"];
                    dr["Description"] = r["sDescription"];
                    dr["iGroup"] = r["iGroup"];
                    dr["MLGroup"] = r["sGroupName"];
                    dr["DisplayAmount"] = nAmt;
                    dr["DisplayAmount2"] = nAmt2;

                    int iLevel = JALRABEXConvert.ToInt32(r["iGroup"]);
                    // Only level-1 rows fill Amount and Amount2, and deeper rows get 0, so column
                    // totals count each account once.
                    if (iLevel == 1)
                    {
                        dr["Amount"] = nAmt;
                        dr["Amount2"] = nAmt2;
                    }
                    else
                    {
                        dr["Amount"] = 0;
                        dr["Amount2"] = 0;
                    }

                    dr["Net"] = nNet;
                    dr["Net2"] = nNet2;

                    string sSpace = "";
                    for (int i = 1; i < iLevel; i++)
                        sSpace += "   ";
                    dr["Space"] = sSpace;
                }
            }

            return ds;
        }

        #endregion

        #region JOB Profit Loss - Report

        /// <summary>
        /// Builds one row for each (account, job) pair in the job chart layout that has a nonzero
        /// amount between dtFrom and dtTo. It then works out each row's percentage of that job's
        /// revenue.
        /// </summary>
        public static DataSet getProfitLossJob(DataTable dtML, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            string sSQL, sSQLAdd;
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Job", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Double", "AmountPercent|Double", "Net|Double", "NetPercent|Double", "MLGroup", "Space" });
            Decimal nAmt;
            DataRow dr;
            sSQLAdd = getAndJob(sJob, isCode);

            // Groups by account and job, and writes a missing job as an empty string so that rows
            // without a job can be matched.
            sSQL = "SELECT gl.sChartCode, ISNULL(sJobCode, '') AS sJobCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sFrom + "' AND dtGLPostDate <= '" + sTo + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, sJobCode";
            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

            // The chart layout drives the output. An account that has postings but is not in dtML
            // does not appear.
            foreach (DataRow dr1 in dtML.Rows)
            {
                nAmt = 0;
                // Matches on chart code and on dtML's sJob value. Rows in dtPL without a job were
                // already changed to '' by the query, so a blank sJob matches them.
                DataRow[] dRow = dtPL.Select("sChartCode = '" + dr1["sChartCode"] + "' AND ISNULL(sJobCode, '') = '" + dr1["sJob"] + "'");
                // Chart and job are both in the GROUP BY, so there is at most one match.
                if (dRow.Length == 1)
                    nAmt += JALRABEXConvert.ToDecimal(dRow[0]["nAmt"]);


                if (nAmt != 0)
                {

                    dr = ds.Tables[0].Rows.Add();
                    int iGroup = JALRABEXConvert.ToInt32(dr1["iGroup"]);
                    dr["Group"] = ""; // To fix the bug of showing empty on category

                    switch (dr1["sCategory"] + "")
                    {
                        case "50":
                            dr["Category"] = "1.Revenue";
                            break;

                        case "40":
                        case "41":
                            dr["Category"] = "2.Cost";
                            break;

                        case "51":
                            dr["Category"] = "3.Other Income";
                            break;

                        case "30":
                            dr["Category"] = "4.Expense";
                            break;

                        case "31":
                            dr["Category"] = "5.Taxation";
                            break;
                    }

                    dr["Account"] = dr1["sChartCode"];
                    dr["Description"] = dr1["sDescription"];
                    dr["Job"] = dr1["sJob"];

                    if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                        dr["DisplayAmount"] = -nAmt;
                    else
                        dr["DisplayAmount"] = nAmt;

                    if (iGroup == 1)
                    {
                        if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                            dr["Amount"] = -nAmt;
                        else
                            dr["Amount"] = nAmt;
                    }
                    else
                        dr["Amount"] = 0;

                    if (iGroup == 1)
                        dr["Net"] = -nAmt;
                    else
                        dr["Net"] = 0;
                    dr["MLGroup"] = dr1["sGroupName"];

                    string sSpace = "";
                    for (int i = 1; i < iGroup; i++)
                        sSpace += "   ";
                    dr["Space"] = sSpace;
                }
            }

            // The revenue base is worked out separately for each job. For example, job J1 with
            // revenue of 5000 and a cost of 1000 gives 20.00 on the cost row, and a job with no
            // revenue shows 0 throughout.
            foreach (DataRow dr2 in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Job = '" + dr2["Job"] + "'");
                decimal nSales = 0;
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr2["DisplayAmountPercent"] = 0;
                    dr2["AmountPercent"] = 0;
                    dr2["NetPercent"] = 0;
                }
                else
                {
                    dr2["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["DisplayAmount"]) / nSales * 100, 2);
                    dr2["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["Amount"]) / nSales * 100, 2);
                    dr2["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["Net"]) / nSales * 100, 2);
                }
            }

            return ds;
        }

        /// <summary>
        /// Same as getProfitLossJob, but each row also carries the job's start date, end date and
        /// contract amount, which are read from jalrabexJob in the same query.
        /// </summary>
        public static DataSet getProfitLossJobVico(DataTable dtML, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            string sSQL, sSQLAdd;
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Job", "JobStart", "JobEnd", "JobAmount", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Double", "AmountPercent|Double", "Net|Double", "NetPercent|Double", "MLGroup", "Space" });
            Decimal nAmt;
            DataRow dr;
            // Qualifies the job column as gl.sJobCode in the filter, because jalrabexJob is joined
            // here and also has sJobCode.
            sSQLAdd = getAndJob(sJob, isCode).Replace("ISNULL(sJobCode,", "ISNULL(gl.sJobCode,");

            sSQL = "SELECT gl.sChartCode, ISNULL(gl.sJobCode, '') AS sJobCode, job.dtJobStart, job.dtJobEnd, job.nJobAmount, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            // Joining on ISNULL(gl.sJobCode, '') lets rows without a job match a job record whose
            // code is '', if there is one; otherwise the job fields are null.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexJob job ON ISNULL(gl.sJobCode, '') = job.sJobCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + sFrom + "' AND dtGLPostDate <= '" + sTo + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, gl.sJobCode, job.dtJobStart, job.dtJobEnd, job.nJobAmount";
            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

            foreach (DataRow dr1 in dtML.Rows)
            {
                nAmt = 0;
                DataRow[] dRow = dtPL.Select("sChartCode = '" + dr1["sChartCode"] + "' AND ISNULL(sJobCode, '') = '" + dr1["sJob"] + "'");
                if (dRow.Length == 1)
                    nAmt += JALRABEXConvert.ToDecimal(dRow[0]["nAmt"]);


                if (nAmt != 0)
                {
                    dr = ds.Tables[0].Rows.Add();
                    int iGroup = JALRABEXConvert.ToInt32(dr1["iGroup"]);
                    dr["Group"] = ""; // To fix the bug of showing empty on category

                    switch (dr1["sCategory"] + "")
                    {
                        case "50":
                            dr["Category"] = "1.Revenue";
                            break;

                        case "40":
                        case "41":
                            dr["Category"] = "2.Cost";
                            break;

                        case "51":
                            dr["Category"] = "3.Other Income";
                            break;

                        case "30":
                            dr["Category"] = "4.Expense";
                            break;

                        case "31":
                            dr["Category"] = "5.Taxation";
                            break;
                    }

                    dr["Account"] = dr1["sChartCode"];
                    dr["Description"] = dr1["sDescription"];
                    dr["Job"] = dr1["sJob"];
                    // A null date becomes an empty string through the concatenation and is left
                    // blank; otherwise it is shown as dd/MM/yyyy, for example "05/03/2024".
                    string sDate = dRow[0]["dtJobStart"] + "";
                    if (sDate == "")
                        dr["JobStart"] = "";
                    else
                        dr["JobStart"] = JALRABEXConvert.ToDateTime(sDate).ToString("dd/MM/yyyy");
                    string sDate2 = dRow[0]["dtJobEnd"] + "";
                    if (sDate2 == "")
                        dr["JobEnd"] = "";
                    else
                        dr["JobEnd"] = JALRABEXConvert.ToDateTime(sDate2).ToString("dd/MM/yyyy");

                    // A contract amount of zero or none is shown as an empty string; otherwise it
                    // is formatted with two decimals, for example "125,000.00".
                    decimal nJobAmount = JALRABEXConvert.ToDecimal(dRow[0]["nJobAmount"]);
                    if (nJobAmount == 0)
                        dr["JobAmount"] = "";
                    else
                        dr["JobAmount"] = nJobAmount.ToString("#,##0.00");

                    if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                        dr["DisplayAmount"] = -nAmt;
                    else
                        dr["DisplayAmount"] = nAmt;

                    if (iGroup == 1)
                    {
                        if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                            dr["Amount"] = -nAmt;
                        else
                            dr["Amount"] = nAmt;
                    }
                    else
                        dr["Amount"] = 0;

                    if (iGroup == 1)
                        dr["Net"] = -nAmt;
                    else
                        dr["Net"] = 0;
                    dr["MLGroup"] = dr1["sGroupName"];

                    string sSpace = "";
                    for (int i = 1; i < iGroup; i++)
                        sSpace += "   ";
                    dr["Space"] = sSpace;
                }
            }

            foreach (DataRow dr2 in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Job = '" + dr2["Job"] + "'");
                decimal nSales = 0;
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr2["DisplayAmountPercent"] = 0;
                    dr2["AmountPercent"] = 0;
                    dr2["NetPercent"] = 0;
                }
                else
                {
                    dr2["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["DisplayAmount"]) / nSales * 100, 2);
                    dr2["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["Amount"]) / nSales * 100, 2);
                    dr2["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr2["Net"]) / nSales * 100, 2);
                }
            }

            return ds;
        }

        /// <summary>
        /// Builds month columns for each (account, job) pair that has data. For each pair it adds
        /// one zero placeholder row for every month from dtFrom to dtTo, then a row for each
        /// nonzero monthly amount, plus one undated row for the total from dtStart up to dtFrom. No
        /// percentage pass runs here.
        /// </summary>
        public static DataSet getProfitLossMonthlyJob(DataTable dtML, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Job", "Date|DateTime", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Double", "AmountPercent|Double", "Net|Double", "NetPercent|Double", "MLGroup", "Space" });

            DateTime dtStart2 = JALRABEXDate.MonthStart(dtFrom);
            decimal nAmt;
            DataRow dr;
            string sSQLAdd = getAndJob(sJob, isCode);
            string sSQL = "SELECT gl.sChartCode, ISNULL(sJobCode, '') AS sJobCode, Year(dtGLPostDate) AS dtYear, MONTH(dtGLPostDate) AS dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtFrom), true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtTo), false) + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, sJobCode, Year(dtGLPostDate), MONTH(dtGLPostDate)";

            // The second query in the UNION ALL returns one extra row for each account and job,
            // with dtYear and dtMonth set to 0. This marks it as the earlier-balance bucket.
            sSQL += Environment.NewLine + "UNION ALL";
            sSQL += Environment.NewLine + "SELECT gl.sChartCode, ISNULL(sJobCode, '') AS sJobCode, 0 AS dtYear, 0 dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            // The bucket covers the first day of dtStart's month up to, but not including, the
            // first day of dtFrom's month. If dtStart is in the same month as dtFrom or later, the
            // bucket has no rows.
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtStart), true) + "' AND dtGLPostDate < '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtFrom), true) + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, sJobCode";

            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

            foreach (DataRow dr1 in dtML.Rows)
            {
                nAmt = 0;
                String sJobCode = dr1["sJob"] + "";
                DataRow[] dRow = dtPL.Select("sChartCode = '" + dr1["sChartCode"] + "' AND ISNULL(sJobCode, '') = '" + sJobCode + "'");
                // Pairs with no rows in either part of the query are skipped, so they get no
                // placeholders.
                if (dRow.Length == 0)
                    continue;

                // Add zero record in the result for every row for all months
                // All chart Code + JOB code will show all month even there is not movement
                dtStart2 = JALRABEXDate.MonthStart(dtFrom);
                // Example: dtFrom 10 Jan and dtTo 31 Mar give placeholders dated 1 Jan, 1 Feb and
                // 1 Mar for this job. Every job then has every month, even if the real rows below
                // cover only some of them.
                for (; dtStart2 <= dtTo; dtStart2 = dtStart2.AddMonths(1))
                {
                    dr = ds.Tables[0].Rows.Add();
                    dr["Group"] = "";
                    dr["Category"] = "0";
                    dr["Account"] = null;
                    dr["Description"] = null;
                    dr["Job"] = sJobCode;
                    dr["Date"] = dtStart2;
                    dr["Amount"] = 0;
                    dr["Net"] = 0;
                    dr["MLGroup"] = null;
                    dr["Space"] = null;
                }

                // dRow holds the monthly groups and possibly the earlier bucket, and each nonzero
                // one becomes its own row.
                foreach (DataRow dr2 in dRow)
                {
                    nAmt = JALRABEXConvert.ToDecimal(dr2["nAmt"]);
                    if (nAmt != 0)
                    {
                        dr = ds.Tables[0].Rows.Add();
                        int iGroup = JALRABEXConvert.ToInt32(dr1["iGroup"]);
                        dr["Group"] = ""; // To fix the bug of showing empty on category

                        switch (dr1["sCategory"] + "")
                        {
                            case "50":
                                dr["Category"] = "1.Revenue";
                                break;

                            case "40":
                            case "41":
                                dr["Category"] = "2.Cost";
                                break;

                            case "51":
                                dr["Category"] = "3.Other Income";
                                break;

                            case "30":
                                dr["Category"] = "4.Expense";
                                break;

                            case "31":
                                dr["Category"] = "5.Taxation";
                                break;
                        }

                        dr["Account"] = dr1["sChartCode"];
                        dr["Description"] = dr1["sDescription"];
                        dr["Job"] = sJobCode;
                        int iYear = JALRABEXConvert.ToInt32(dr2["dtYear"]);
                        int iMonth = JALRABEXConvert.ToInt32(dr2["dtMonth"]);

                        // The earlier bucket has year 0, so it is given a null Date instead of a
                        // month. This keeps it apart from the dated month rows.
                        if (iYear == 0)
                            dr["Date"] = DBNull.Value;
                        else
                            dr["Date"] = new DateTime(iYear, iMonth, 1);

                        if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                            dr["DisplayAmount"] = -nAmt;
                        else
                            dr["DisplayAmount"] = nAmt;

                        if (iGroup == 1)
                        {
                            if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                                dr["Amount"] = -nAmt;
                            else
                                dr["Amount"] = nAmt;
                        }
                        else
                            dr["Amount"] = 0;

                        if (iGroup == 1)
                            dr["Net"] = -nAmt;
                        else
                            dr["Net"] = 0;
                        dr["MLGroup"] = dr1["sGroupName"];

                        string sSpace = "";
                        for (int i = 1; i < iGroup; i++)
                            sSpace += "   ";
                        dr["Space"] = sSpace;
                    }
                }
            }

            return ds;
        }

        /// <summary>
        /// Variant of getProfitLossMonthlyJob whose Date is a sortable text label. Its union adds a
        /// range-total row for each account and job that carries Total and TotalNet. The method
        /// ends with a percentage pass that groups by job and label.
        /// </summary>
        public static DataSet getProfitLossMonthlyJobPercentage(DataTable dtML, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "Account", "Description", "Job", "Date", "DisplayAmount|Decimal", "DisplayAmountPercent|Decimal", "Amount|Double", "AmountPercent|Double", "Net|Double", "NetPercent|Double", "Total|Double", "TotalNet|Double", "MLGroup", "Space" });

            DateTime dtStart2 = JALRABEXDate.MonthStart(dtFrom);
            decimal nAmt, nTotal;
            DataRow dr;
            string sSQLAdd = getAndJob(sJob, isCode);
            // Monthly rows return nTotal as 0, so only the union's total row carries a Total
            // value.
            string sSQL = "SELECT gl.sChartCode, ISNULL(sJobCode, '') AS sJobCode, Year(dtGLPostDate) AS dtYear, MONTH(dtGLPostDate) AS dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt, 0 AS nTotal FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtFrom), true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtTo), false) + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, sJobCode, Year(dtGLPostDate), MONTH(dtGLPostDate)";

            sSQL += Environment.NewLine + "UNION ALL";
            // The total row fills nAmt and nTotal with the same sum, so it also gets a
            // DisplayAmount.
            sSQL += Environment.NewLine + "SELECT gl.sChartCode, ISNULL(sJobCode, '') AS sJobCode, 0 AS dtYear, 0 dtMonth, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nTotal FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            if (!bIncludeClosing)
                sSQL += Environment.NewLine + "AND sDocuType <> 'YE'";

            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sDocuType <> 'UR'";

            // Unlike the earlier-balance bucket in getProfitLossMonthlyJob, this sum runs from
            // dtStart's month through the end of dtTo's month. It is therefore the total of the
            // whole range.
            sSQL += Environment.NewLine + "AND dtGLPostDate >= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthStart(dtStart), true) + "' AND dtGLPostDate <= '" + JALRABEXDate.DateToDBString(JALRABEXDate.MonthEnd(dtTo), true) + "'";
            sSQL += Environment.NewLine + sSQLAdd;
            sSQL += Environment.NewLine + "GROUP BY gl.sChartCode, sJobCode";

            DataTable dtPL = JALRABEXUtility.getDataTable(sSQL);

            foreach (DataRow dr1 in dtML.Rows)
            {
                nAmt = 0;
                nTotal = 0;
                String sJobCode = dr1["sJob"] + "";
                DataRow[] dRow = dtPL.Select("sChartCode = '" + dr1["sChartCode"] + "' AND ISNULL(sJobCode, '') = '" + sJobCode + "'");
                if (dRow.Length == 0)
                    continue;

                // Add zero record in the result for every row for all months
                // All chart Code + JOB code will show all month even there is not movement
                dtStart2 = JALRABEXDate.MonthStart(dtFrom);
                for (; dtStart2 <= dtTo; dtStart2 = dtStart2.AddMonths(1))
                {
                    dr = ds.Tables[0].Rows.Add();
                    dr["Group"] = "";
                    dr["Category"] = "0";
                    dr["Account"] = null;
                    dr["Description"] = null;
                    dr["Job"] = sJobCode;
                    // The label puts the yyyyMM key in front of the readable month, for example
                    // "202403Mar 2024", so an ascending text sort keeps the months in date order.
                    dr["Date"] = dtStart2.ToString("yyyyMM") + dtStart2.ToString("MMM yyyy");
                    dr["Amount"] = 0;
                    dr["Net"] = 0;
                    dr["MLGroup"] = null;
                    dr["Space"] = null;
                }

                foreach (DataRow dr2 in dRow)
                {
                    nAmt = JALRABEXConvert.ToDecimal(dr2["nAmt"]);
                    nTotal = JALRABEXConvert.ToDecimal(dr2["nTotal"]);

                    if (nAmt != 0)
                    {
                        dr = ds.Tables[0].Rows.Add();
                        int iGroup = JALRABEXConvert.ToInt32(dr1["iGroup"]);
                        dr["Group"] = ""; // To fix the bug of showing empty on category

                        switch (dr1["sCategory"] + "")
                        {
                            case "50":
                                dr["Category"] = "1.Revenue";
                                break;

                            case "40":
                            case "41":
                                dr["Category"] = "2.Cost";
                                break;

                            case "51":
                                dr["Category"] = "3.Other Income";
                                break;

                            case "30":
                                dr["Category"] = "4.Expense";
                                break;

                            case "31":
                                dr["Category"] = "5.Taxation";
                                break;
                        }

                        dr["Account"] = dr1["sChartCode"];
                        dr["Description"] = dr1["sDescription"];
                        dr["Job"] = sJobCode;
                        int iYear = JALRABEXConvert.ToInt32(dr2["dtYear"]);
                        int iMonth = JALRABEXConvert.ToInt32(dr2["dtMonth"]);

                        // The total row's label starts with "ZZZZZZ", so an ascending text sort
                        // places it after every label that starts with digits. Its readable part
                        // shows the from and to months on two lines.
                        if (iYear == 0)
                            dr["Date"] = "ZZZZZZFrom : " + JALRABEXDate.MonthStart(dtStart).ToString("MMM yyyy") + Environment.NewLine + "To :" + JALRABEXDate.MonthEnd(dtTo).ToString("MMM yyyy");
                        else
                            dr["Date"] = new DateTime(iYear, iMonth, 1).ToString("yyyyMM") + new DateTime(iYear, iMonth, 1).ToString("MMM yyyy");

                        // Total follows the same sign rule as DisplayAmount: revenue and other
                        // income are negated to show as positive.
                        if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                        {
                            dr["DisplayAmount"] = -nAmt;
                            dr["Total"] = -nTotal;
                        }
                        else
                        {
                            dr["DisplayAmount"] = nAmt;
                            dr["Total"] = nTotal;
                        }

                        if (iGroup == 1)
                        {
                            if (dr1["sCategory"] + "" == "50" || dr1["sCategory"] + "" == "51")
                                dr["Amount"] = -nAmt;
                            else
                                dr["Amount"] = nAmt;
                        }
                        else
                            dr["Amount"] = 0;

                        // TotalNet is the negated total for level-1 rows, matching how Net is
                        // derived for each month.
                        if (iGroup == 1)
                        {
                            dr["Net"] = -nAmt;
                            dr["TotalNet"] = -nTotal;
                        }
                        else
                        {
                            dr["Net"] = 0;
                            dr["TotalNet"] = 0;
                        }
                        dr["MLGroup"] = dr1["sGroupName"];

                        string sSpace = "";
                        for (int i = 1; i < iGroup; i++)
                            sSpace += "   ";
                        dr["Space"] = sSpace;
                    }
                }
            }

            // Percentages are worked out against the revenue for the same job and the same label.
            // The total row is therefore measured against the revenue of the total row.
            foreach (DataRow dr3 in ds.Tables[0].Rows)
            {
                // Get Revives
                object objSales = ds.Tables[0].Compute("Sum(DisplayAmount)", "Category = '1.Revenue' AND Job = '" + dr3["Job"] + "' ANd Date = '" + dr3["Date"] + "'");
                decimal nSales = 0;
                if (!string.IsNullOrEmpty(objSales.ToString()))
                {
                    nSales = JALRABEXConvert.ToDecimal(objSales.ToString());
                }
                if (nSales == 0)
                {
                    dr3["DisplayAmountPercent"] = 0;
                    dr3["AmountPercent"] = 0;
                    dr3["NetPercent"] = 0;
                }
                else
                {
                    dr3["DisplayAmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr3["DisplayAmount"]) / nSales * 100, 2);
                    dr3["AmountPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr3["Amount"]) / nSales * 100, 2);
                    dr3["NetPercent"] = Math.Round(JALRABEXConvert.ToDecimal(dr3["Net"]) / nSales * 100, 2);
                }
            }

            return ds;
        }

        /// <summary>
        /// Lists ledger movements for each document between dtFrom and dtTo in the six P&amp;L
        /// categories, grouped into Type 1 (50, 51), 2 (40, 41) and 3 (everything else). Each line
        /// has signed amount, cost, net and balance columns, and lines that sum to zero are
        /// dropped.
        /// </summary>
        public static DataSet getJobDetailDS(DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bExcludeUnrealise)
        {
            string sSQL;

            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);

            sSQL = "SELECT";
            sSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN 1 ELSE (CASE WHEN sCategoryCode IN ('40', '41') THEN 2 ELSE 3 END) END AS Type";
            sSQL += Environment.NewLine + ", CASE WHEN sCategoryCode IN ('50', '51') THEN 'Income' ELSE (CASE WHEN sCategoryCode IN ('40', '41') THEN 'Cost of Sales' ELSE 'Expenses' END) END AS TypeDescription";
            sSQL += Environment.NewLine + ", dtGLDate AS Date";
            sSQL += Environment.NewLine + ", sDocuNum AS Document";
            sSQL += Environment.NewLine + ", gl.sChartCode AS Account";
            // Uses the business partner's name when there is one, otherwise the ledger line's
            // name.
            sSQL += Environment.NewLine + ", CASE WHEN sBPName IS NULL THEN sGLName ELSE sBPName END AS Remark";
            // Amount is credit-positive for income and debit-positive otherwise. For example, an
            // invoice posted as a 1000 credit shows 1000, and a 400 cost debit shows 400.
            sSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END AS Amount";
            // Cost is zeroed for income rows, so adding up Cost gives only cost of sales and
            // expenses.
            sSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN 0 ELSE 1 END AS Cost";
            // Net is credit-minus-debit and Balance is debit-minus-credit for every row, whatever
            // the category.
            sSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) AS Net";
            sSQL += Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Balance";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'AND dtGLPostDate >= '" + sFrom + "' AND dtGLPostDate <= '" + sTo + "'";
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            sSQL += Environment.NewLine + getAndJob(sJob, isCode);
            // Here bExcludeUnrealise filters on sGLRef_10 ending in "EXCH" instead of on document
            // type, and no 'YE' filter is applied.
            if (bExcludeUnrealise)
                sSQL += Environment.NewLine + "AND sGLRef_10 NOT LIKE '%EXCH'";
            sSQL += Environment.NewLine + "GROUP BY dtGLDate, sDocuNum, gl.sChartCode, sBPName, sGLName, sCategoryCode";
            // Groups whose credit-positive sum is zero add no row.
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) <> 0";
            return JALRABEXUtility.getDataSet(sSQL);
        }

        /// <summary>
        /// Returns income and cost documents up to dtTo for the selected jobs. Each document is
        /// left-joined to other ledger entries whose sGLRef_1 and sGLRef_2 point back to it. Only
        /// the first row of each repeated income document keeps its document fields and amount.
        /// </summary>
        public static DataSet getJobCostingDocumentDS(DateTime dtTo, string sJob, bool isCode)
        {
            string sSQL;

            string sTo = JALRABEXDate.DateToDBString(dtTo, false);

            // Type, Docu, BP, Date1, Ref1 and Amt1 describe the document. Date2, Ref2 and Amt2
            // come from the matched entry and are null when nothing matches.
            sSQL = "SELECT Type, Docu, BP, Date1, Ref1, Amt1, Date2, Ref2, Amt2";
            sSQL += Environment.NewLine + "FROM {|";
            // DocuType is filled only for income rows, so only income documents can match in the
            // join below.
            sSQL += Environment.NewLine + "SELECT CASE WHEN sCategoryCode IN ('50', '51') THEN sDocuType ELSE '' END AS DocuType,";
            sSQL += Environment.NewLine + "CASE WHEN sCategoryCode IN ('50', '51') THEN 1 ELSE 2 END AS Type, sDocuNum AS Docu, ";
            sSQL += Environment.NewLine + "CASE WHEN sBPName IS NULL THEN sGLName ELSE sBPName END AS BP,";
            sSQL += Environment.NewLine + "dtGLDate AS Date1, CASE WHEN sCategoryCode IN ('50', '51') THEN sDocuRef1 ELSE '' END AS Ref1,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * CASE WHEN sCategoryCode IN ('50', '51') THEN -1 ELSE 1 END AS Amt1";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary gl";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexIV iv ON gl.sCompanyCode = iv.sCompanyCode AND gl.sIVNum = iv.sIVNum";
            sSQL += Environment.NewLine + "WHERE gl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sTo + "'";
            // This category list leaves out 31, unlike the other job queries.
            sSQL += Environment.NewLine + "AND sCategoryCode IN ('30', '40', '41', '50', '51')";
            sSQL += Environment.NewLine + getAndJob(sJob, isCode);
            sSQL += Environment.NewLine + "GROUP BY sDocuType, dtGLDate, sDocuNum, sBPName, sGLName, sCategoryCode, sDocuRef1";
            sSQL += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) <> 0";
            sSQL += Environment.NewLine + "|} a";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN {|";
            sSQL += Environment.NewLine + "SELECT sGLRef_1, sGLRef_2,";
            sSQL += Environment.NewLine + "dtGLDate AS Date2, sDocuRef AS Ref2, SUM(CASE WHEN isGLDebit = 1 THEN -nGLAAmt ELSE nGLAAmt END) AS Amt2";
            sSQL += Environment.NewLine + "FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtGLPostDate <= '" + sTo + "'";
            // The matched entries are rows whose reference fields differ from their own document
            // type and number. They are grouped and summed credit-positive by reference, date and
            // document reference.
            sSQL += Environment.NewLine + "AND sDocuType <> sGLRef_1 AND sDocuNum <> sGLRef_2";
            sSQL += Environment.NewLine + "GROUP BY sGLRef_1, sGLRef_2, dtGLDate, sDocuRef";
            sSQL += Environment.NewLine + "|} b ON DocuType = sGLRef_1 AND Docu = sGLRef_2";

            sSQL += Environment.NewLine + "ORDER BY Type, Date1, Docu";
            // The text is run with hasTempTable set to true, and the utility handles the braces
            // around the subqueries.
            DataSet dsBalance = JALRABEXUtility.getDataSet(sSQL, hasTempTable:true);

            // One income document can join to several matched entries and produce repeated rows,
            // and the ORDER BY Type, Date1, Docu puts those repeats next to each other. Example:
            // INV1 with two matched rows keeps its first row; on the second, Date1, Docu, BP and
            // Ref1 are cleared and Amt1 is set to 0, so totals over Amt1 count it once.
            DataRow[] dr = dsBalance.Tables[0].Select("Type = 1");
            string sDocu = "";
            foreach (DataRow r in dr)
            {
                if (sDocu == r["Docu"] + "")
                {
                    r["Date1"] = DBNull.Value;
                    r["Docu"] = "";
                    r["BP"] = "";
                    r["Ref1"] = "";
                    r["Amt1"] = 0;
                }
                else
                    sDocu = r["Docu"] + "";
            }
            return dsBalance;
        }

        /// <summary>
        /// Prints getJobDetailDS rows on sReportName.rdlc with the data source named "dtJob". It
        /// builds a fresh parameter list (Company, Title, SubTitle, DateFormat, ValueFormat and an
        /// empty Job) and then appends newP.
        /// </summary>
        public static void printJobDetail(string sReportName, string sFormTitle, List<ReportParameter> newP, string sJobTitle, string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bExcludeUnrealise)
        {
            DataSet dsBalance = getJobDetailDS(dtFrom, dtTo, sJob, isCode, bExcludeUnrealise);
            List<ReportParameter> p = new List<ReportParameter>();
            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            p.Add(new ReportParameter("Title", sReportTitle));
            // Example: "Type: Detail      Date: From 01/Jan/2024 To 31/Mar/2024 " followed by
            // sJobTitle after the single space.
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: From {1} To {2} {3}", sTypeTitle, dtFrom.ToString("dd/MMM/yyyy"), dtTo.ToString("dd/MMM/yyyy"), sJobTitle)));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));
            p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true), false));
            // Job is sent as an empty hidden value, so a report that expects the parameter still
            // receives one.
            p.Add(new ReportParameter("Job", "", false));
            foreach (ReportParameter r in newP)
            {
                p.Add(r);
            }

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtJob", dsBalance, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        #endregion

        #region Profit and Loss - Job (Print)
        /// <summary>
        /// Fixed-layout job P&amp;L on rptPLJob.rdlc. It uses the job-aware chart layout, builds
        /// the rows with getProfitLossJob, and appends a hidden Title that includes the date range.
        /// </summary>
        public static void printJob(List<ReportParameter> p, string sJobCode, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            // getMLChartJobDT provides the sJob column that the job builders filter on. The plain
            // getMLChartDT is used only by the builders that do not work by job.
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossJob(dtML, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);

            p.Add(new ReportParameter("Title", "PROFIT AND LOSS REPORT BY JOB FROM " + dtFrom.ToString(CurrentAccess.sDateFormat) + " TO " + dtTo.ToString(CurrentAccess.sDateFormat)
                                        + sJobCode, false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptPLJob.rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// The same job P&amp;L as the overload above, on sReportName.rdlc, with Title, SubTitle
        /// and a window caption.
        /// </summary>
        public static void printJob(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossJob(dtML, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                    + "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + sJobCode));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Job P&amp;L that also shows job dates and contract amounts, built by
        /// getProfitLossJobVico and printed on sReportName.rdlc.
        /// </summary>
        public static void printJobVico(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossJobVico(dtML, dtFrom, dtTo, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                    + "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + " To " + dtTo.ToString(CurrentAccess.sDateFormat) + sJobCode));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Fixed-layout monthly job report on rptPL2Job.rdlc. dateStart, dateFrom and dateTo only
        /// set the title and the Period label; dtFrom, dtTo and dtStart drive the data. The caller
        /// must keep the two sets of dates consistent.
        /// </summary>
        public static void printMonthlyJob(List<ReportParameter> p, string sJobCode, DateTime dateStart, DateTime dateFrom, DateTime dateTo, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthlyJob(dtML, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", "PROFIT AND LOSS MONTHLY BY JOB REPORT FROM " + dateFrom.ToString("MMM/yyyy") + " TO " + dateTo.ToString("MMM/yyyy") + sJobCode, false));
            // Period labels the earlier-balance column over three lines, for example "Jan 2024",
            // "to", "Mar 2024". It uses dateTo as its end, not the day before dateFrom.
            p.Add(new ReportParameter("Period", dateStart.ToString("MMM yyyy") + "\nto\n" + dateTo.ToString("MMM yyyy"), false));

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptPL2Job.rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// The same monthly job report as the overload above, on sReportName.rdlc, with Title,
        /// SubTitle, Period and a window caption.
        /// </summary>
        public static void printMonthlyJob(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, DateTime dateStart, DateTime dateFrom, DateTime dateTo, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthlyJob(dtML, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                    + "From " + dateFrom.ToString("MMM/yyyy") + " To " + dateTo.ToString("MMM/yyyy") + sJobCode));
            p.Add(new ReportParameter("Period", dateStart.ToString("MMM yyyy") + "\nto\n" + dateTo.ToString("MMM yyyy"), false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// Prints the monthly job report that includes total and percentage columns from
        /// getProfitLossMonthlyJobPercentage. The caller's dates are used the same way as in
        /// printMonthlyJob.
        /// </summary>
        public static void printMonthlyJobPercentage(string sReportName, string sTitle, List<ReportParameter> p, string sJobCode, DateTime dateStart, DateTime dateFrom, DateTime dateTo, string sReportTitle, string sTypeTitle, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue,
            DataSet dsRpt, DateTime dtFrom, DateTime dtTo, DateTime dtStart, string sJob, bool isCode, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            DataTable dtML = JALRABEXUtility.getMLChartJobDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            dsRpt = getProfitLossMonthlyJobPercentage(dtML, dtFrom, dtTo, dtStart, sJob, isCode, bIncludeClosing, bExcludeUnrealise);
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                    + "From " + dateFrom.ToString("MMM/yyyy") + " To " + dateTo.ToString("MMM/yyyy") + sJobCode));
            p.Add(new ReportParameter("Period", dateStart.ToString("MMM yyyy") + "\nto\n" + dateTo.ToString("MMM yyyy"), false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL2", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        #endregion

        #region Profit and Loss - Compare (print)
        /// <summary>
        /// Prints current figures against a comparison window. It builds a fresh parameter list and
        /// appends newP. iType chooses how the comparison window is worked out: 3 uses periods from
        /// jalrabexPeriodControlDtl, 2 uses the same number of months just before dtFrom, and any
        /// other value uses the same dates one year earlier. The method then builds the rows with
        /// getProfitLossCompareDS and opens sReportName.rdlc.
        /// </summary>
        public static void printPLCompare(string sReportName, string sTitle, List<ReportParameter> p, List<ReportParameter> newP, string sJobTitle, int iType, string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, string ucMLSelection1Code, int ucMLSelection1Level, int cboDisplayValue, bool bIncludeClosing, bool bExcludeUnrealise, string sJob, bool isCode)
        {
            p = new List<ReportParameter>();
            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true), false));
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0} " + sJobTitle, sTypeTitle)));
            foreach (ReportParameter r in newP)
            {
                p.Add(r);
            }

            // By default the reporting window is dtFrom to dtTo. iType 3 can replace it with
            // stored period bounds.
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo, false);
            string sFromC = "";
            string sToC = "";

            // iType 3 compares whole financial periods: the latest period that starts on or before
            // dtTo, against the period before it.
            if (iType == 3)
            {
                DataTable dtTemp = GetCurrentAndPreviousTable(JALRABEXDate.DateToDBString(dtTo, true));
                if (dtTemp != null)
                {
                    // The rows come newest first. Rows[0] becomes the reporting window and Rows[1]
                    // becomes the comparison window.
                    if (dtTemp.Rows.Count == 2)
                    {
                        sFrom = JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(dtTemp.Rows[0]["dtStartDate"] + ""), true);
                        sTo = JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(dtTemp.Rows[0]["dtEndDate"] + ""), false);
                        sFromC = JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(dtTemp.Rows[1]["dtStartDate"] + ""), true);
                        sToC = JALRABEXDate.DateToDBString(JALRABEXConvert.ToDateTime(dtTemp.Rows[1]["dtEndDate"] + ""), false);
                    }
                    else if (dtTemp.Rows.Count == 1)
                    {
                        // With only one period on record, the comparison window is that period
                        // moved back one year. For example, 1 Jul 2024 to 30 Jun 2025 is compared
                        // with 1 Jul 2023 to 30 Jun 2024.
                        DateTime dt = JALRABEXConvert.ToDateTime(dtTemp.Rows[0]["dtStartDate"] + "");
                        sFrom = JALRABEXDate.DateToDBString(dt, true);
                        sFromC = JALRABEXDate.DateToDBString(dt.AddYears(-1), true);
                        dt = JALRABEXConvert.ToDateTime(dtTemp.Rows[0]["dtEndDate"] + "");
                        sTo = JALRABEXDate.DateToDBString(dt, false);
                        sToC = JALRABEXDate.DateToDBString(dt.AddYears(-1), false);
                    }
                }

                // Header1 labels the comparison window, which matches Amount in
                // getProfitLossCompareDS. Header2 labels the reporting window, which matches
                // Amount2.
                p.Add(new ReportParameter("Header1", "From " + JALRABEXDate.StirngToDate(sFromC).ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                     + " To " + JALRABEXDate.StirngToDate(sToC).ToString(CurrentAccess.sDateFormat), false));
                p.Add(new ReportParameter("Header2", "From " + JALRABEXDate.StirngToDate(sFrom).ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                    + " To " + JALRABEXDate.StirngToDate(sTo).ToString(CurrentAccess.sDateFormat), false));
            }
            else if (iType == 2)
            {
                // Counts the months covered, including both ends, and sets the comparison window
                // to the same number of months ending the day before dtFrom. Example: 1 Apr to 30
                // Jun 2024 gives 6 - 4 + 1 = 3, so the comparison runs from 1 Jan to 31 Mar 2024.
                int iCount = dtTo.Month - dtFrom.Month + 12 * (dtTo.Year - dtFrom.Year);
                iCount++;
                sFromC = JALRABEXDate.DateToDBString(dtFrom.AddMonths(-iCount), true);
                sToC = JALRABEXDate.DateToDBString(dtFrom.AddDays(-1), false);

                p.Add(new ReportParameter("Header1", "From " + dtFrom.AddMonths(-iCount).ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                      + " To " + dtFrom.AddDays(-1).ToString(CurrentAccess.sDateFormat), false));
                p.Add(new ReportParameter("Header2", "From " + dtFrom.ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                    + " To " + dtTo.ToString(CurrentAccess.sDateFormat), false));
            }
            else
            {
                // Year-on-year comparison. A month-end date is moved to the last day of the same
                // month a year earlier. For example, 28 Feb 2025 becomes 29 Feb 2024, whereas
                // AddYears(-1) alone would give 28 Feb 2024. Other dates simply move back one
                // year.
                if (IsEndOfMonth(dtFrom) == true)
                {
                    int d = DateTime.DaysInMonth(dtFrom.AddYears(-1).Year, dtFrom.AddYears(-1).Month);
                    sFromC = JALRABEXDate.DateToDBString(new DateTime(dtFrom.AddYears(-1).Year, dtFrom.AddYears(-1).Month, d));
                }
                else
                {
                    sFromC = JALRABEXDate.DateToDBString(dtFrom.AddYears(-1), true);
                }

                if (IsEndOfMonth(dtTo) == true)
                {
                    int d = DateTime.DaysInMonth(dtTo.AddYears(-1).Year, dtTo.AddYears(-1).Month);
                    sToC = JALRABEXDate.DateToDBString(new DateTime(dtTo.AddYears(-1).Year, dtTo.AddYears(-1).Month, d));
                }
                else
                {
                    sToC = JALRABEXDate.DateToDBString(dtTo.AddYears(-1), false);
                }

                p.Add(new ReportParameter("Header1", "From " + JALRABEXDate.StirngToDate(sFromC).ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                     + " To " + JALRABEXDate.StirngToDate(sToC).ToString(CurrentAccess.sDateFormat), false));
                p.Add(new ReportParameter("Header2", "From " + JALRABEXDate.StirngToDate(sFrom).ToString(CurrentAccess.sDateFormat) + Environment.NewLine
                    + " To " + JALRABEXDate.StirngToDate(sTo).ToString(CurrentAccess.sDateFormat), false));
            }

            DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "PL", cboDisplayValue, false);
            // The reporting window goes in as the sC arguments and the comparison window as the sP
            // arguments, which is why Amount holds the comparison figures.
            DataSet dsRpt = getProfitLossCompareDS(dtML, sFrom, sTo, sFromC, sToC, bIncludeClosing, bExcludeUnrealise, sJob, isCode);

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtPL", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }

        /// <summary>
        /// A date is the last day of its month when the next day is the 1st. For example, 31 Jan
        /// gives 1 Feb, so the result is true, while 30 Jan gives false.
        /// </summary>
        public static bool IsEndOfMonth(DateTime date)
        {
            return date.AddDays(1).Day == 1;
        }

        /// <summary>
        /// Returns at most the two latest periods that start on or before aToDate, newest first.
        /// Zero, one or two rows can come back, and printPLCompare handles each count.
        /// </summary>
        public static DataTable GetCurrentAndPreviousTable(string aToDate)
        {
            string strSql = "SELECT TOP 2 * FROM jalrabexPeriodControlDtl";
            strSql += Environment.NewLine + "WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND dtStartDate <= '" + aToDate + "'";
            strSql += Environment.NewLine + "ORDER BY dtStartDate DESC";
            return JALRABEXUtility.getDataTable(strSql);
        }

        #endregion

        #region Profit and Loss - Summary (Print)
        /// <summary>
        /// Prints getJobSummaryDS rows on sReportName.rdlc with the data source named "dtJob". It
        /// builds a fresh parameter list with the date range in upper-case "FROM ... TO ..." form
        /// and then appends newP.
        /// </summary>
        public static void printJobSummary(string sReportName, string sTitle, List<ReportParameter> newP, string sJobCode, bool bExcludeComplete, string sReportTitle, string sTypeTitle, DataSet dsRpt, DateTime dtFrom, DateTime dtTo, int cboDisplayValue, bool bIncludeClosing, bool bExcludeUnrealise, string sJob)
        {
            dsRpt = getJobSummaryDS(bExcludeComplete, cboDisplayValue, dtFrom, dtTo, bIncludeClosing, bExcludeUnrealise, sJob);
            List<ReportParameter> p = new List<ReportParameter>();
            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", "Type: " + sTypeTitle + "      " + "Date: "
                 + "FROM " + dtFrom.ToString("dd/MMM/yyyy") + " TO " + dtTo.ToString("dd/MMM/yyyy") + sJobCode));
            p.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, isNegative: true), false));

            foreach (ReportParameter r in newP)
            {
                p.Add(r);
            }

            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtJob", dsRpt, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }
        #endregion

        #region Profit and Loss - Job Percentage (print)
        /// <summary>
        /// Prints the document-level job costing from getJobCostingDocumentDS as at dtTo, using the
        /// data source "dtJobPLDocu". The caller's p list is extended, and the caller chooses the
        /// value format. Two summary totals are worked out from the rows and passed as parameters.
        /// </summary>
        public static void printJobPercentage(string sReportName, string sFormTitle, List<ReportParameter> p, string sJobTitle, string sReportTitle, string sTypeTitle, DateTime dtTo, string sJob, bool isCode, string sFormat)
        {
            DataSet dsBalance = getJobCostingDocumentDS(dtTo, sJob, isCode);

            p.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            p.Add(new ReportParameter("ValueFormat", sFormat, false));
            p.Add(new ReportParameter("Title", sReportTitle));
            p.Add(new ReportParameter("SubTitle", string.Format("Type: {0}      Date: As At {1} {2}",
                                      sTypeTitle, dtTo.ToString("dd/MMM/yyyy"), sJobTitle)));
            p.Add(new ReportParameter("Job", "", false));
            p.Add(new ReportParameter("DateFormat", CurrentAccess.sDateFormat, false));

            // The totals are worked out from the returned rows after the repeated income documents
            // have had their Amt1 zeroed, so each document counts once.
            decimal nSales = 0, nNet = 0;
            foreach (DataRow r in dsBalance.Tables[0].Rows)
            {
                int iType = JALRABEXConvert.ToInt32(r["Type"]);
                if (iType == 0) // No Data
                {
                    continue;
                }
                else if (iType == 1)
                {
                    // Income rows (Type 1) add their amount to the running margin.
                    nSales += JALRABEXConvert.ToDecimal(r["Amt1"]);
                }
                else if (iType == 2)
                {
                    // Cost rows (Type 2) add to the cost total and are taken off the margin. For
                    // example, income of 1000 and cost of 600 give Amount 400 and CostExpenses
                    // 600.
                    nNet += JALRABEXConvert.ToDecimal(r["Amt1"]);
                    nSales -= JALRABEXConvert.ToDecimal(r["Amt1"]);
                }
            }
            // Both totals are formatted with the caller's sFormat and sent as hidden parameters.
            p.Add(new ReportParameter("Amount", nSales.ToString(sFormat), false));
            p.Add(new ReportParameter("CostExpenses", nNet.ToString(sFormat), false));
            JALRABEXPrint rptJALRABEX = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc", "dtJobPLDocu", dsBalance, p.ToArray());
            rptJALRABEX.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            rptJALRABEX.StartPosition = FormStartPosition.CenterScreen;
            rptJALRABEX.ShowDialog();
        }
        #endregion
    }
}
