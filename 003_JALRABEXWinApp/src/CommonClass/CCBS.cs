/*
 * Builds balance-sheet data from the general-ledger summary and chart tables, and shows it in RDLC
 * report dialogs. Each query is assembled as SQL text with the current company code quoted by
 * toSqlText. Each query sums postings per chart as debits minus credits and can optionally drop
 * 'YE' postings dated from the period start and all 'UR' postings. getBalanceSheetDS and
 * getBalanceSheetDSWithPrviousClosing fold those sums into the caller's dtML chart table, group
 * each row by category code with sign flips, and end with a profit/loss row from
 * getProfitLossAmount. PrintReport picks one builder by report code, gathers report parameters and
 * opens the print form modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCBS
    {
        /// <summary>
        /// Returns one row per chart whose category is in the listed set, with a type letter,
        /// account, combined description and signed balance up to dtTo. Charts with no postings
        /// still appear, because the GL sums are left-joined and ISNULL turns a missing sum into 0.
        /// </summary>
        public static DataTable getBalanceSheetDT(DateTime dtTo, Boolean bIncludeClosing, Boolean bExcludeUnrealise)
        {
            // l_Date3 is the inclusive upper bound for posting dates. l_Date1 is the start of the
            // accounting period containing dtTo, and it is used only by the 'YE' filter.
            string l_Date3 = JALRABEXDate.DateToDBString(dtTo, false);

            string l_Date1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);

            // Codes 60/61 get 'E' and 20/21/22/91 get 'L'. Every other listed code gets 'A'. These
            // are the same codes the Amount column below negates.
            string l_SQL = "SELECT CASE WHEN sCategoryCode IN ('60', '61') THEN 'E' ELSE "
                    + "(CASE WHEN sCategoryCode IN ('20', '21', '22', '91') THEN 'L' ELSE 'A' END) END AS Type,";
                l_SQL = l_SQL + Environment.NewLine + "c1.sChartCode AS Account,";
                l_SQL = l_SQL + Environment.NewLine + "sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS Description,";
                // Sums are debit-minus-credit, so for the E and L codes the sign is flipped to
                // show credit balances as positive. For example, a net credit of 500 (sum -500) is
                // reported as 500.
                l_SQL = l_SQL + Environment.NewLine + "CASE WHEN sCategoryCode IN ('60', '61', '20', '21', '22', '91') THEN ISNULL(Amount, 0) * -1 ELSE ISNULL(Amount, 0) END AS Amount";
                l_SQL = l_SQL + Environment.NewLine + "FROM jalrabexChart c1";
                // The extra description is appended only when the cheque join finds a row for this
                // company. A null sDescription adds nothing, rather than making the whole
                // Description null.
                l_SQL = l_SQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexCheque c2 ON c1.sChartCode = c2.sChartCode AND sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "'";
                l_SQL = l_SQL + Environment.NewLine + "LEFT OUTER JOIN (";
                // The inner query collapses all postings for a chart into one signed total so the
                // outer join yields at most one amount per chart.
                l_SQL = l_SQL + Environment.NewLine + "  SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary";
                l_SQL = l_SQL + Environment.NewLine + "  WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND dtGLPostDate <= '" + l_Date3 + "'";
                // When closing entries are not wanted, 'YE' postings dated on or after the period
                // start are excluded. 'YE' postings from earlier periods stay in.
                if (!bIncludeClosing)
                    l_SQL = l_SQL + Environment.NewLine + "  AND NOT (dtGLPostDate >= '" + l_Date1 + "' AND sDocuType = 'YE')";
                if (bExcludeUnrealise)
                    l_SQL = l_SQL + Environment.NewLine + "  AND NOT (sDocuType = 'UR')";
                l_SQL = l_SQL + Environment.NewLine + "  GROUP BY sChartCode";
                l_SQL = l_SQL + Environment.NewLine + ") gl ON c1.sChartCode = gl.sChartCode";
                l_SQL = l_SQL + Environment.NewLine + "WHERE sCategoryCode IN ('10', '11', '12', '13', '70', '90', '20', '21', '22', '91', '60', '61')";
                l_SQL = l_SQL + Environment.NewLine + "ORDER BY c1.sChartCode";

            return JALRABEXUtility.getDataTable(l_SQL);
        }

        /// <summary>
        /// Builds the single-table balance-sheet DataSet for one date. GL sums per chart are folded
        /// into dtML, and each non-zero row is then classified by category into an A/L/E group.
        /// Sign flips, depreciation and level-dependent totals are applied along the way, and an E3
        /// profit/loss row is appended at the end. With bShowTransAmt the query also returns
        /// transaction amounts and currency, so the mapping step can pick them per row.
        /// </summary>
        public static DataSet getBalanceSheetDS(DataTable dtML, Boolean bShowTransAmt, DateTime dtTo, Boolean bIncludeClosing, Boolean bExcludeUnrealise)
        {
            // All rows below go into Tables[0] of this DataSet, which the report reads under the
            // data source name given in PrintReport.
            DataSet l_DS = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "iGroup", "MLGroup", "Account", "Description", "Amount|Double", "Amount2|Double", "Depreciation|Double", "Depreciation2|Double", "Net|Double", "Space", "Currency" });


            string l_Date3 = JALRABEXDate.DateToDBString(dtTo, false);
            string l_Date1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);

            // Rows come back one per chart, or one per chart and currency when bShowTransAmt adds
            // sCurrencyCode to the grouping.
            string l_SQL = "SELECT gl.sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            if (bShowTransAmt)
                l_SQL = l_SQL + Environment.NewLine + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, gl.sCurrencyCode";
            l_SQL = l_SQL + Environment.NewLine + "FROM jalrabexGLSummary gl LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode";
            l_SQL = l_SQL + Environment.NewLine + "WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND dtGLPostDate <= '" + l_Date3 + "'";
            l_SQL = l_SQL + Environment.NewLine + "AND sCategoryCode IN ('10', '11', '12', '13', '70', '90', '20', '21', '22', '91', '60', '61')";
            if (!bIncludeClosing)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (dtGLPostDate >= '" + l_Date1 + "' AND sDocuType = 'YE')";
            if (bExcludeUnrealise)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (sDocuType = 'UR')";
            l_SQL = l_SQL + Environment.NewLine + "GROUP BY gl.sChartCode";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", gl.sCurrencyCode";

            DataTable l_DT = JALRABEXUtility.getDataTable(l_SQL);

            // The loop reads nAmt, sOldCategory, sCategory, sChartCode, sDescription, iGroup and
            // sGroupName from the mapped table, so the mapping must supply those columns.
            DataTable dt = JALRABEXUtility.replaceChartWithMLChart(l_DT, dtML);
            foreach (DataRow dr in dt.Rows)
            {
                decimal l_Amount;
                decimal l_Amount1;
                decimal l_Amount2;

                // nAmt is the balance already accumulated onto the chart row during mapping, still
                // in debit-minus-credit sign.
                l_Amount = JALRABEXConvert.ToDecimal(dr["nAmt"]);

                String l_Chart;
                // Only rows whose sOldCategory is "11" get a depreciation chart. Its balance is
                // then summed from the raw query rows in l_DT rather than the mapped table, adding
                // across currencies when several rows share the chart.
                if (String.Concat(dr["sOldCategory"]) == "11")
                    l_Chart = JALRABEXUtility.getChartDeprication(String.Concat(dr["sChartCode"]));
                else
                    l_Chart = "";
                if (l_Chart != "")
                {
                    l_Amount1 = 0;
                    DataView dvDT = new DataView(l_DT);
                    // The chart code is quoted the same way as in SQL because DataView filter
                    // expressions also treat a doubled quote as a literal quote.
                    dvDT.RowFilter = "sChartCode = '" + toSqlText(l_Chart) + "'";
                    foreach (DataRowView drv in dvDT)
                    {
                        l_Amount1 = l_Amount1 + JALRABEXConvert.ToDecimal(drv["nAAmt"]);
                    } 
                }
                else
                    l_Amount1 = 0;

                // A row is dropped only when both its own balance and its depreciation balance are
                // zero. So a fully written-down asset with a non-zero depreciation sum is still
                // listed.
                if (l_Amount == 0 && l_Amount1 == 0)
                    continue;

                DataRow drNew = l_DS.Tables[0].Rows.Add();

                // Net defaults to the plain balance. Only category 11 replaces it with balance
                // less depreciation.
                l_Amount2 = l_Amount;

                switch (String.Concat(dr["sCategory"]))
                {
                    case "11":
                        drNew["Group"] = "A1";
                        drNew["Category"] = "FIXED ASSETS";
                        // Depreciation sums are normally credits, so they are negated before
                        // subtracting. For example, asset 1000 and depreciation sum -300 give
                        // Depreciation 300 and Net 1000 - 300 = 700.
                        l_Amount1 = -l_Amount1;
                        l_Amount2 = l_Amount - l_Amount1;
                        break;
                    case "10":
                    case "12":
                    case "13":
                    case "90":
                        drNew["Group"] = "A2";
                        drNew["Category"] = "CURRENT ASSETS";
                        break;
                    case "21":
                        drNew["Group"] = "L1";
                        drNew["Category"] = "L/TERM LIABILITIES";
                        // The liability and equity categories flip the sign so credit balances
                        // print as positive. Net keeps the unflipped value set above.
                        l_Amount = -l_Amount;
                        break;
                    case "20":
                    case "22":
                    case "91":
                        drNew["Group"] = "L2";
                        drNew["Category"] = "CURRENT LIABILITIES";
                        l_Amount = -l_Amount;
                        break;
                    case "60":
                        drNew["Group"] = "E1";
                        drNew["Category"] = "SHARE CAPITAL";
                        l_Amount = -l_Amount;
                        break;
                    case "61":
                        drNew["Group"] = "E2";
                        drNew["Category"] = "P/L UNAPPROPRIATED";
                        l_Amount = -l_Amount;
                        break;
                    default:
                        drNew["Group"] = "";
                        drNew["Category"] = "";
                        break;
                }
                
                drNew["Account"] = dr["sChartCode"];
                drNew["Description"] = dr["sDescription"];
                drNew["iGroup"] = dr["iGroup"];
                drNew["MLGroup"] = dr["sGroupName"];
                drNew["Amount"] = l_Amount;
                drNew["Depreciation"] = l_Amount1;
                // Only level-1 rows carry values in Amount2, Depreciation2 and Net. Deeper levels
                // get zero, which leaves totals to the level-1 rows alone.
                Int32 l_iGroup = JALRABEXConvert.ToInt32(dr["iGroup"]);
                if (l_iGroup == 1)
                {
                    drNew["Amount2"] = l_Amount;
                    drNew["Depreciation2"] = l_Amount1;
                }
                else
                {
                    drNew["Amount2"] = 0;
                    drNew["Depreciation2"] = 0;
                    l_Amount2 = 0;
                }

                drNew["Net"] = l_Amount2;

                // l_Date3 is not used for SQL after the query is built, so it is reused here as an
                // indent of three spaces per level below 1. For example, iGroup 3 runs i = 1 and 2
                // and gives six spaces.
                l_Date3 = "";
                for (int i = 1; i < l_iGroup; i++)
                    l_Date3 = l_Date3 + "   ";
                drNew["Space"] = l_Date3;

                // When a row was originally category 11 but has been mapped to a different
                // category, its depreciation is emitted as a separate row instead of being netted
                // as above.
                if (String.Concat(dr["sCategory"]) != "11")
                {
                    if (String.Concat(dr["sOldCategory"]) == "11")
                    {
                        if (l_Amount1 != 0)
                        {
                            // Net for the extra row takes the depreciation sum before the sign
                            // change below. For example, a sum of -300 mapped to category 21 gives
                            // Amount 300 and Net -300 when iGroup is 1.
                            l_Amount2 = l_Amount1;    // Net

                            // Current-asset categories keep the debit-minus-credit sign. All
                            // others negate it, like the main row's switch does.
                            switch (String.Concat(dr["sCategory"]))
                            {
                                case "10":
                                case "12":
                                case "13":
                                case "90":
                                    break;
                                default:
                                    l_Amount1 = -l_Amount1;
                                    break;
                            }

                            DataRow drNew1 = l_DS.Tables[0].Rows.Add();
                            drNew1["Group"] = drNew["Group"];
                            drNew1["Category"] = drNew["Category"];
                            drNew1["Account"] = l_Chart;
                            // The description is prefixed with the same indent as the parent row,
                            // so it lines up at the same level in the report.
                            drNew1["Description"] = l_Date3 + JALRABEXUtility.getChartDescription(l_Chart);
                            drNew1["iGroup"] = drNew["iGroup"];
                            // Below level 1 the group name gets an "x" suffix, so the depreciation
                            // row forms its own group next to its parent.
                            if (l_iGroup != 1)
                                drNew1["MLGroup"] = String.Concat(drNew["MLGroup"], "x");
                            else
                                drNew1["MLGroup"] = drNew["MLGroup"];
                            drNew1["Amount"] = l_Amount1;
                            drNew1["Depreciation"] = 0;
                            if (l_iGroup != 1)
                                l_Amount2 = 0;
                            drNew1["Net"] = l_Amount2;
                            drNew1["Space"] = drNew["Space"];
                        }
                    }
                }
            }

            // Income-statement categories up to dtTo are summed with the same filters, and the
            // result is placed in group E3. Amount is negated for display, while Net keeps the raw
            // debit-minus-credit total.
            Decimal l_ProfitLossAmount = getProfitLossAmount(dtTo, bIncludeClosing, bExcludeUnrealise);
            DataRow drNew2 = l_DS.Tables[0].Rows.Add();
            drNew2["Group"] = "E3";
            drNew2["Category"] = "";
            drNew2["Account"] = "";
            drNew2["Description"] = "";
            drNew2["Amount"] = l_ProfitLossAmount * -1;
            drNew2["Depreciation"] = 0;
            drNew2["Net"] = l_ProfitLossAmount;

            return l_DS;
        }

        /// <summary>
        /// Same layout as getBalanceSheetDS, with extra P-columns for the balance at the end of the
        /// previous accounting period. One SQL statement returns current and previous sums per
        /// chart. That statement also folds postings to a chart's sChartDep into the chart itself,
        /// so no separate depreciation row is produced here. The previous profit/loss comes from
        /// the two-date getProfitLossAmount overload.
        /// </summary>
        public static DataSet getBalanceSheetDSWithPrviousClosing(DataTable dtML, Boolean bShowTransAmt, DateTime dtTo, Boolean bIncludeClosing, Boolean bExcludeUnrealise)
        {
            DataSet l_DS = JALRABEXUtility.createDataSet(new string[] { "Group", "Category", "iGroup", "MLGroup", "Account", "Description", "Amount|Double", "Amount2|Double", "PAmount|Double", "PAmount2|Double", "Depreciation|Double", "Depreciation2|Double", 
                "Net|Double", "PNet|Double", "Space", "Currency" });


            string l_Date3 = JALRABEXDate.DateToDBString(dtTo, false);
            string l_Date1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);
            string l_PrvDate1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(JALRABEXUtility.getCompanyStartAccPeriod(dtTo).AddDays(-1)));
            // l_PrvDate3 is the day before the current period starts, which is the closing date of
            // the previous period.
            string l_PrvDate3 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo).AddDays(-1));

            // The outer query adds the current-side rows and previous-side rows per chart. Each
            // side leaves the other's columns at 0, so the sums keep them apart.
            string l_SQL = "SELECT sChartCode, SUM(nAAmt) AS nAAmt, SUM(nPAAmt) AS nPAAmt";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", SUM(nTAmt) AS nTAmt, SUM(nPTAmt) AS nPTAmt";

            l_SQL = l_SQL + Environment.NewLine + "FROM (";
            l_SQL = l_SQL + Environment.NewLine + "  SELECT c1.sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt, 0 AS nPAAmt";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nTAmt, 0 AS nPTAmt, gl.sCurrencyCode";
            // The OR condition attributes postings on a chart's sChartDep to that chart's own
            // code, because grouping is by c1.sChartCode.
            l_SQL = l_SQL + Environment.NewLine + "  FROM jalrabexGLSummary gl LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode OR gl.sChartCode = c1.sChartDep";
            l_SQL = l_SQL + Environment.NewLine + "  WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND dtGLPostDate <= '" + l_Date3 + "'";
            l_SQL = l_SQL + Environment.NewLine + "  AND sCategoryCode IN ('10', '11', '12', '13', '90', '20', '21', '22', '91', '60', '61')";
            if (!bIncludeClosing)
                l_SQL = l_SQL + Environment.NewLine + "  AND NOT (dtGLPostDate >= '" + l_Date1 + "' AND sDocuType = 'YE')";
            if (bExcludeUnrealise)
                l_SQL = l_SQL + Environment.NewLine + "  AND NOT (sDocuType = 'UR')";
            l_SQL = l_SQL + Environment.NewLine + "  GROUP BY c1.sChartCode";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", gl.sCurrencyCode";

            l_SQL = l_SQL + Environment.NewLine + "  UNION ALL";

            // UNION ALL takes its column names from the first SELECT, so this statement's third
            // column lands in nPAAmt, and the optional transaction sums follow the same pattern.
            l_SQL = l_SQL + Environment.NewLine + "  SELECT c1.sChartCode, 0 AS nAAmt,SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAAmt";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", 0 AS nTAmt, SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS nPTAmt, gl.sCurrencyCode";
            l_SQL = l_SQL + Environment.NewLine + "  FROM jalrabexGLSummary gl LEFT OUTER JOIN jalrabexChart c1 ON gl.sChartCode = c1.sChartCode OR gl.sChartCode = c1.sChartDep ";
            // The previous-period side has no 'YE' filter, so closing entries up to the previous
            // period end are always included.
            l_SQL = l_SQL + Environment.NewLine + "  WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND dtGLPostDate <= '" + l_PrvDate3 + "'";
            l_SQL = l_SQL + Environment.NewLine + "  AND sCategoryCode IN ('10', '11', '12', '13', '90', '20', '21', '22', '91', '60', '61')";
            if (bExcludeUnrealise)
                l_SQL = l_SQL + Environment.NewLine + "  AND NOT (sDocuType = 'UR')";
            l_SQL = l_SQL + Environment.NewLine + "  GROUP BY c1.sChartCode";
            if (bShowTransAmt)
                l_SQL = l_SQL + ", gl.sCurrencyCode";

            l_SQL = l_SQL + Environment.NewLine + ") a";
            l_SQL = l_SQL + Environment.NewLine + "GROUP BY sChartCode";

            DataTable l_DT = JALRABEXUtility.getDataTable(l_SQL);

            // replaceChartWithMLChart accumulates previous amounts into nPAmt, so the column has
            // to exist first. This changes the caller's table, and DataColumnCollection.Add throws
            // if the name is already present.
            dtML.Columns.Add("nPAmt");
            // The result is dtML itself, with amounts added into its existing rows. An empty dtML
            // comes straight back with no rows to loop over.
            DataTable dt = replaceChartWithMLChart(l_DT, dtML);
            foreach (DataRow dr in dt.Rows)
            {
                decimal l_Amount;
                decimal l_Amount1;
                decimal l_Amount2;

                decimal l_PAmount;
                decimal l_PAmount1;
                decimal l_PAmount2;

                l_Amount = JALRABEXConvert.ToDecimal(dr["nAmt"]);
                l_PAmount = JALRABEXConvert.ToDecimal(dr["nPAmt"]);

                String l_Chart = "";
                // l_Chart and the depreciation amounts stay empty and zero here. Depreciation
                // postings are already inside nAmt through the sChartDep join.
                l_Amount1 = 0;
                l_PAmount1 = 0;

                // A chart is skipped only when both the current and previous balances are zero.
                if (l_Amount == 0 && l_Amount1 == 0 && l_PAmount == 0)
                    continue;

                DataRow drNew = l_DS.Tables[0].Rows.Add();

                l_Amount2 = l_Amount;
                l_PAmount2 = l_PAmount;
                switch (String.Concat(dr["sCategory"]))
                {
                    case "11":
                        drNew["Group"] = "A1";
                        drNew["Category"] = "FIXED ASSETS";
                        // The same netting and sign rules as getBalanceSheetDS are applied in
                        // parallel to the previous-period value.
                        l_Amount1 = -l_Amount1;
                        l_Amount2 = l_Amount - l_Amount1;
                        l_PAmount1 = -l_PAmount1;
                        l_PAmount2 = l_PAmount - l_PAmount1;
                        break;
                    case "10":
                    case "12":
                    case "13":
                    case "90":
                        drNew["Group"] = "A2";
                        drNew["Category"] = "CURRENT ASSETS";
                        break;
                    case "21":
                        drNew["Group"] = "L1";
                        drNew["Category"] = "L/TERM LIABILITIES";
                        l_Amount = -l_Amount;
                        l_PAmount = -l_PAmount;
                        break;
                    case "20":
                    case "22":
                    case "91":
                        drNew["Group"] = "L2";
                        drNew["Category"] = "CURRENT LIABILITIES";
                        l_Amount = -l_Amount;
                        l_PAmount = -l_PAmount;
                        break;
                    case "60":
                        drNew["Group"] = "E1";
                        drNew["Category"] = "SHARE CAPITAL";
                        l_Amount = -l_Amount;
                        l_PAmount = -l_PAmount;
                        break;
                    case "61":
                        drNew["Group"] = "E2";
                        drNew["Category"] = "P/L UNAPPROPRIATED";
                        l_Amount = -l_Amount;
                        l_PAmount = -l_PAmount;
                        break;
                    default:
                        drNew["Group"] = "";
                        drNew["Category"] = "";
                        break;
                }

                drNew["Account"] = dr["sChartCode"];
                drNew["Description"] = dr["sDescription"];
                
                drNew["iGroup"] = dr["iGroup"];
                drNew["MLGroup"] = dr["sGroupName"];
                drNew["Amount"] = l_Amount;
                drNew["PAmount"] = l_PAmount;
                drNew["Depreciation"] = l_Amount1;
                Int32 l_iGroup = JALRABEXConvert.ToInt32(dr["iGroup"]);
                // PAmount2 follows Amount2, so previous values also appear only on level-1 rows.
                if (l_iGroup == 1)
                {
                    drNew["Amount2"] = l_Amount;
                    drNew["Depreciation2"] = l_Amount1;
                    drNew["PAmount2"] = l_PAmount;
                }
                else
                {
                    drNew["Amount2"] = 0;
                    drNew["Depreciation2"] = 0;
                    drNew["PAmount2"] = 0;
                    l_Amount2 = 0;
                    l_PAmount2 = 0;
                }


                drNew["Net"] = l_Amount2;
                drNew["PNet"] = l_PAmount2;

                // The indent is three spaces per level below 1, stored in the reused date
                // variable.
                l_Date3 = "";
                for (int i = 1; i < l_iGroup; i++)
                    l_Date3 = l_Date3 + "   ";
                drNew["Space"] = l_Date3;

                if (String.Concat(dr["sCategory"]) != "11")
                {
                    if (String.Concat(dr["sOldCategory"]) == "11")
                    {
                        if (l_Amount1 != 0)
                        {
                            l_Amount2 = l_Amount1;    // Net
                            l_PAmount2 = l_PAmount1;

                            switch (String.Concat(dr["sCategory"]))
                            {
                                case "10":
                                case "12":
                                case "13":
                                case "90":
                                    break;
                                default:
                                    l_Amount1 = -l_Amount1;
                                    l_PAmount1 = -l_PAmount1;
                                    break;
                            }

                            DataRow drNew1 = l_DS.Tables[0].Rows.Add();
                            drNew1["Group"] = drNew["Group"];
                            drNew1["Category"] = drNew["Category"];
                            drNew1["Account"] = l_Chart;
                            drNew1["Description"] = l_Date3 + JALRABEXUtility.getChartDescription(l_Chart);
                            drNew1["iGroup"] = drNew["iGroup"];
                            if (l_iGroup != 1)
                                drNew1["MLGroup"] = String.Concat(drNew["MLGroup"], "x");
                            else
                                drNew1["MLGroup"] = drNew["MLGroup"];
                            drNew1["Amount"] = l_Amount1;
                            drNew1["PAmount"] = l_PAmount1;
                            drNew1["Depreciation"] = 0;
                            if (l_iGroup != 1)
                            {
                                l_Amount2 = 0;
                                l_PAmount2 = 0;
                            }
                            drNew1["Net"] = l_Amount2;
                            drNew1["PNet"] = l_PAmount2;
                            drNew1["Space"] = drNew["Space"];
                        }
                    }
                }
            }

            Decimal l_ProfitLossAmount = getProfitLossAmount(dtTo, bIncludeClosing, bExcludeUnrealise);
            // The previous profit/loss runs from the start of the period before the current one to
            // the day before the current period starts. It always includes closing entries because
            // the third argument is true.
            Decimal l_PProfitLossAmount = getProfitLossAmount(JALRABEXUtility.getCompanyStartAccPeriod(JALRABEXUtility.getCompanyStartAccPeriod(dtTo).AddDays(-1)),
                JALRABEXUtility.getCompanyStartAccPeriod(dtTo).AddDays(-1),
                true, bExcludeUnrealise);

            DataRow drNew2 = l_DS.Tables[0].Rows.Add();
            drNew2["Group"] = "E3";
            drNew2["Category"] = "";
            drNew2["Account"] = "";
            drNew2["Description"] = "";
            drNew2["Amount"] = l_ProfitLossAmount * -1;
            // As in the current column, Amount shows the negated profit/loss and Net keeps the raw
            // sum.
            drNew2["PAmount"] = l_PProfitLossAmount * -1;
            drNew2["Depreciation"] = 0;
            drNew2["Net"] = l_ProfitLossAmount;
            drNew2["PNet"] = l_PProfitLossAmount;

            return l_DS;
        }

        /// <summary>
        /// Adds each GL summary row's amounts into every dtML row with the same sChartCode, and
        /// returns dtML itself. dt must provide sChartCode, nAAmt and nPAAmt. It also needs
        /// sCurrencyCode, nTAmt and nPTAmt once any matched dtML row has a non-empty sTCurrency.
        /// dtML must already hold nAmt and nPAmt columns.
        /// </summary>
        public static DataTable replaceChartWithMLChart(DataTable dt, DataTable dtML)
        {
            // With no dtML rows there is nothing to add into, so the empty table is returned as it
            // is.
            if (dtML.Rows.Count == 0)
                return dtML;

            foreach (DataRow drx in dt.Rows)
            {
                String l_Parent = String.Concat(drx["sChartCode"]);
                // GL rows with an empty chart code, such as those from an unmatched outer join,
                // cannot match any chart row and are skipped.
                if (l_Parent == "")
                    continue;
                DataRow[] ldrs = dtML.Select("sChartCode = '" + toSqlText(l_Parent) + "'");
                foreach (DataRow dr in ldrs)
                {
                    // A dtML row without sTCurrency takes base-currency amounts from every
                    // matching row, whatever the currency.
                    if (String.Concat(dr["sTCurrency"]) == "")
                    {
                        dr["nAmt"] = JALRABEXConvert.ToDecimal(dr["nAmt"]) + JALRABEXConvert.ToDecimal(drx["nAAmt"]);
                        dr["nPAmt"] = JALRABEXConvert.ToDecimal(dr["nPAmt"]) + JALRABEXConvert.ToDecimal(drx["nPAAmt"]);
                    }
                    else
                    {
                        // A dtML row with sTCurrency takes only rows in that currency. An empty
                        // sCurrency means it still uses base amounts. Otherwise it uses
                        // transaction-currency amounts, so each currency total stays separate.
                        if (String.Concat(dr["sTCurrency"]) == String.Concat(drx["sCurrencyCode"]))
                        {
                            if (String.Concat(dr["sCurrency"]) == "")
                            {
                                dr["nAmt"] = JALRABEXConvert.ToDecimal(dr["nAmt"]) + JALRABEXConvert.ToDecimal(drx["nAAmt"]);
                                dr["nPAmt"] = JALRABEXConvert.ToDecimal(dr["nPAmt"]) + JALRABEXConvert.ToDecimal(drx["nPAAmt"]);
                            }
                            else
                            {
                                dr["nAmt"] = JALRABEXConvert.ToDecimal(dr["nAmt"]) + JALRABEXConvert.ToDecimal(drx["nTAmt"]);
                                dr["nPAmt"] = JALRABEXConvert.ToDecimal(dr["nPAmt"]) + JALRABEXConvert.ToDecimal(drx["nPTAmt"]);
                            }
                        }
                    }
                }
            }

            return dtML;
        }

        /// <summary>
        /// Sums the income-statement categories up to dtTo, using the same date and document-type
        /// filters as the balance queries. The result is debit minus credit.
        /// </summary>
        public static decimal getProfitLossAmount(DateTime dtTo, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            string l_Date = JALRABEXDate.DateToDBString(dtTo, false);
            string l_Date1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtTo), true);

            Decimal l_ProfitLossAmount = (Decimal)0.00;

            string l_SQL = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary gl";
            l_SQL = l_SQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            l_SQL = l_SQL + Environment.NewLine + "WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            l_SQL = l_SQL + Environment.NewLine + "AND dtGLPostDate <= '" + l_Date + "'";
            if (!bIncludeClosing)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (dtGLPostDate >= '" + l_Date1 + "' AND sDocuType = 'YE')";
            if (bExcludeUnrealise)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (sDocuType = 'UR')";


            // With no GROUP BY the query yields a single aggregate row, so the loop adds that one
            // value to zero.
            DataTable l_DT = JALRABEXUtility.getDataTable(l_SQL);

            foreach (DataRow dr in l_DT.Rows)
            {
                l_ProfitLossAmount = l_ProfitLossAmount + JALRABEXConvert.ToDecimal(dr["Amount"]);
            }

            return l_ProfitLossAmount;
        }

        /// <summary>
        /// Same as the single-date overload, except that dtFrom only sets the period start used by
        /// the 'YE' filter. Postings before dtFrom are still summed up to dtTo.
        /// </summary>
        public static decimal getProfitLossAmount(DateTime dtFrom, DateTime dtTo, bool bIncludeClosing, bool bExcludeUnrealise)
        {
            string l_Date = JALRABEXDate.DateToDBString(dtTo, false);
            string l_Date1 = JALRABEXDate.DateToDBString(JALRABEXUtility.getCompanyStartAccPeriod(dtFrom), true);

            Decimal l_ProfitLossAmount = (Decimal)0.00;

            string l_SQL = "SELECT SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary gl";
            l_SQL = l_SQL + Environment.NewLine + "LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode";
            l_SQL = l_SQL + Environment.NewLine + "WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
            l_SQL = l_SQL + Environment.NewLine + "AND dtGLPostDate <= '" + l_Date + "'";
            if (!bIncludeClosing)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (dtGLPostDate >= '" + l_Date1 + "' AND sDocuType = 'YE')";
            if (bExcludeUnrealise)
                l_SQL = l_SQL + Environment.NewLine + "AND NOT (sDocuType = 'UR')";


            DataTable l_DT = JALRABEXUtility.getDataTable(l_SQL);

            foreach (DataRow dr in l_DT.Rows)
            {
                l_ProfitLossAmount = l_ProfitLossAmount + JALRABEXConvert.ToDecimal(dr["Amount"]);
            }

            return l_ProfitLossAmount;
        }

        /// <summary>
        /// Runs one of four report layouts by report code and shows it in a modal print form. Any
        /// other code does nothing. Every branch adds company, date and number-format parameters.
        /// It then appends name/value pairs taken from l_ReportOptionParameter and loads the .rdlc
        /// named l_ReportName from the Reports folder under sBinPath.
        /// </summary>
        public static void PrintReport(
                            string l_ReportCode
                            , DateTime dtTo
                            , string l_ReportTitle
                            , string l_TypeTitle
                            , string l_ReportOptionParameter
                            , string ucMLSelection1Code
                            , Int32 ucMLSelection1Level
                            , Int32 cboDisplayValue
                            , Boolean bIncludeClosing
                            , Boolean bExcludeUnrealise
                            , string l_ReportName
                            , string l_FormTitle)
        {
            if (l_ReportCode == "BS_S0001")
            {
                List<Microsoft.Reporting.WinForms.ReportParameter> parms = new List<Microsoft.Reporting.WinForms.ReportParameter>();

                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Date", dtTo.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", l_ReportTitle));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle", String.Format("Type: {0}      Date: As At {1}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat))));

                // The option string holds name|value pairs, such as "A|1|B|2", which give
                // parameters A=1 and B=2. It must split into an even number of pieces, because
                // each step reads index i + 1.
                if (l_ReportOptionParameter != String.Empty)
                {
                    String[] l_ary = l_ReportOptionParameter.Split('|');
                    for (Int32 i = 0; i < l_ary.Length; i = i + 2)
                    {
                        parms.Add(new Microsoft.Reporting.WinForms.ReportParameter(l_ary[i], l_ary[i + 1], false));
                    }
                }

                // The chart table is fetched with its last flag false, and the balance sheet is
                // built without transaction amounts.
                DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "BS", cboDisplayValue, false);
                DataSet l_DS = CCBS.getBalanceSheetDS(dtML, false, dtTo, bIncludeClosing, bExcludeUnrealise);
                JALRABEXPrint l_JALRABEXPrint = new JALRABEXPrint(
                        CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc"
                        , "dtBS"
                        , l_DS
                        , parms.ToArray()
                    );
                l_JALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                l_JALRABEXPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // ShowDialog blocks until the report form is closed.
                l_JALRABEXPrint.ShowDialog();
            }
            else if (l_ReportCode == "BS_S0101")
            {
                // The two column captions are dtTo and the day before the accounting period of
                // dtTo starts, which match the current and previous amounts built below.
                String l_D1 = dtTo.ToString(CurrentAccess.sDateFormat);
                DateTime dtd = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
                dtd = dtd.AddDays(-1);
                String l_D2 = dtd.ToString(CurrentAccess.sDateFormat);
                List<Microsoft.Reporting.WinForms.ReportParameter> parms = new List<Microsoft.Reporting.WinForms.ReportParameter>();

                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Date", dtTo.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Amount", "AS AT " + l_D1, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Amount2", "AS AT " + l_D2, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", l_ReportTitle));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle", String.Format("Type: {0}", l_TypeTitle)));

                if (l_ReportOptionParameter != String.Empty)
                {
                    String[] l_ary = l_ReportOptionParameter.Split('|');
                    for (Int32 i = 0; i < l_ary.Length; i = i + 2)
                    {
                        parms.Add(new Microsoft.Reporting.WinForms.ReportParameter(l_ary[i], l_ary[i + 1], false));
                    }
                }

                DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "BS", cboDisplayValue, false);
                DataSet l_DS = CCBS.getBalanceSheetDSWithPrviousClosing(dtML, false, dtTo, bIncludeClosing, bExcludeUnrealise);
                JALRABEXPrint l_JALRABEXPrint = new JALRABEXPrint(
                        CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc"
                        , "dtBS"
                        , l_DS
                        , parms.ToArray()
                    );
                l_JALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                l_JALRABEXPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                l_JALRABEXPrint.ShowDialog();
            }
            else if (l_ReportCode == "BS_S0002")
            {
                List<Microsoft.Reporting.WinForms.ReportParameter> parms = new List<Microsoft.Reporting.WinForms.ReportParameter>();

                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Date", dtTo.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", l_ReportTitle));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle", String.Format("Type: {0}      Date: As At {1}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat))));

                if (l_ReportOptionParameter != String.Empty)
                {
                    String[] l_ary = l_ReportOptionParameter.Split('|');
                    for (Int32 i = 0; i < l_ary.Length; i = i + 2)
                    {
                        parms.Add(new Microsoft.Reporting.WinForms.ReportParameter(l_ary[i], l_ary[i + 1], false));
                    }
                }

                // This layout fetches the chart table with its last flag true and builds the data
                // with transaction amounts and currencies, so rows can be mapped per currency.
                DataTable dtML = JALRABEXUtility.getMLChartDT(ucMLSelection1Code, ucMLSelection1Level, "BS", cboDisplayValue, true);
                DataSet l_DS = CCBS.getBalanceSheetDS(dtML, true, dtTo, bIncludeClosing, bExcludeUnrealise);
                JALRABEXPrint l_JALRABEXPrint = new JALRABEXPrint(
                        CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc"
                        , "dtBS"
                        , l_DS
                        , parms.ToArray()
                    );
                l_JALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                l_JALRABEXPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                l_JALRABEXPrint.ShowDialog();
            }
            else if (l_ReportCode == "BS_S0201")
            {
                List<Microsoft.Reporting.WinForms.ReportParameter> parms = new List<Microsoft.Reporting.WinForms.ReportParameter>();

                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Date", dtTo.ToString(CurrentAccess.sDateFormat), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", l_ReportTitle));
                parms.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle", String.Format("Type: {0}      Date: As At {1}", l_TypeTitle, dtTo.ToString(CurrentAccess.sDateFormat))));

                if (l_ReportOptionParameter != String.Empty)
                {
                    String[] l_ary = l_ReportOptionParameter.Split('|');
                    for (Int32 i = 0; i < l_ary.Length; i = i + 2)
                    {
                        parms.Add(new Microsoft.Reporting.WinForms.ReportParameter(l_ary[i], l_ary[i + 1], false));
                    }
                }

                // This layout has no chart mapping. It reads the equity DataSet and binds it under
                // a different data source name.
                DataSet l_DS = CCBS.getBalanceSheetDSEquity(dtTo);
                JALRABEXPrint l_JALRABEXPrint = new JALRABEXPrint(
                        CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc"
                        , "dtBSEquity"
                        , l_DS
                        , parms.ToArray()
                    );
                l_JALRABEXPrint.Text = "NorsaVexPrint - " + l_FormTitle + " [" + l_ReportName + "]";
                l_JALRABEXPrint.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                l_JALRABEXPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Returns three kinds of rows for equity up to dtTo. The first is a 'BBL' balance of
        /// categories 60/61 before the period starts. The second is one row per 60/61 chart for
        /// postings inside the period. The third is a 'Current Profit/Loss' row for the
        /// income-statement categories up to dtTo. Every amount is multiplied by -1, so credit
        /// balances appear positive.
        /// </summary>
        private static DataSet getBalanceSheetDSEquity(DateTime dtTo)
        {
            String l_Date3 = JALRABEXDate.DateToDBString(dtTo, false);
            DateTime dtAS = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);
            String l_Date1 = JALRABEXDate.DateToDBString(dtAS, true);

            // The opening row has no GROUP BY, so it always yields exactly one row, and ISNULL
            // turns an empty sum into 0. Its label shows the day before the period start.
            String l_SQL = " SELECT 'BBL' AS sChartCode, 'Balance As At " + dtAS.AddDays(-1).ToString(CurrentAccess.sDateFormat) + "' AS sChartDescription, ISNULL(SUM(CASE WHEN G.isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * (-1),0) AS Amount " + Environment.NewLine
                + " FROM jalrabexGLSummary AS G " + Environment.NewLine
                + " INNER JOIN jalrabexChart AS C " + Environment.NewLine
                + " ON G.sChartCode = C.sChartCode " + Environment.NewLine
                + " WHERE G.sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND C.sCategoryCode IN ( '60','61')  " + Environment.NewLine
                + " AND G.dtGLPostDate < '" + l_Date1 + "' ";
                l_SQL = l_SQL + Environment.NewLine
                + " UNION ALL " + Environment.NewLine
                + " SELECT G.sChartCode,C.sChartDescription, ISNULL(SUM(CASE WHEN G.isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * (-1),0) AS Amount " + Environment.NewLine
                + " FROM jalrabexGLSummary AS G " + Environment.NewLine
                + " INNER JOIN jalrabexChart AS C " + Environment.NewLine
                + " ON G.sChartCode = C.sChartCode " + Environment.NewLine
                + " WHERE G.sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND C.sCategoryCode IN ( '60','61') " + Environment.NewLine
                + " AND G.dtGLPostDate >= '" + l_Date1 + "' AND G.dtGLPostDate <= '" + l_Date3 + "'";
                // Unlike the other two parts, the profit/loss part sums everything up to dtTo from
                // all periods, not only postings within this period.
                l_SQL = l_SQL + Environment.NewLine
                + " GROUP BY G.sChartCode,C.sChartDescription " + Environment.NewLine
                + " UNION ALL " + Environment.NewLine
                + " SELECT NULL AS sChartCode, 'Current Profit/Loss' AS sChartDescription, ISNULL(SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) * (-1),0) AS Amount FROM jalrabexGLSummary gl " + Environment.NewLine
                + " LEFT OUTER JOIN jalrabexChart chart ON gl.sChartCode = chart.sChartCode " + Environment.NewLine
                + " WHERE sCompanyCode = '" + toSqlText(CurrentAccess.sCompanyCode) + "' AND sCategoryCode IN ('30', '31', '40', '41', '50', '51') " + Environment.NewLine
                + " AND dtGLPostDate <= '" + l_Date3 + "'";

            return JALRABEXUtility.getDataSet(l_SQL);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or filter literal,
        /// for example A'B becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string toSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
