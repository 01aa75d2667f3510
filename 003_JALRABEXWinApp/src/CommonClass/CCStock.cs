/*
 * Builds and runs a filtered stock query for the current company and shows stock reports from the
 * resulting DataSet. getStockDS assembles SQL text from optional filters and an exclusion mode and
 * returns the query result. The two printStock overloads take such a DataSet, build report
 * parameters from the filter values and company settings, and open a modal print form. Both read
 * company code, name and currency from CurrentAccess, so that must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCStock
    {
        /// <summary>
        /// Each text filter is applied only when it is not the empty string. Rows are always
        /// limited to the current company.
        /// </summary>
        public static DataSet getStockDS(string sItem, string sLot, string sWarehouse, string sLocation,
            string sCat1, string sCat2, string sCat3, int iExclude)
        {
            // ROW_NUMBER uses the same ordering as the final ORDER BY, so the No column counts
            // rows in display order.
            string sSQL = "SELECT ROW_NUMBER ( ) OVER (ORDER BY stk.sItemCode, sStockLot, sWarehouseCode, sStockLocation) AS No,";
            sSQL += Environment.NewLine + "stk.sItemCode AS Item, sItemDescription AS Description, sStockLot AS Lot, sWarehouseCode AS Warehouse, sStockLocation AS Location,";
            sSQL += Environment.NewLine + "nStockDOQty AS DOQty, nStockQty AS Qty, nStockCost AS Cost,";
            // Unit cost is cost divided by quantity, rounded to four places; cost 100 and quantity
            // 8 give 12.5. A zero quantity or zero cost yields 0, which avoids dividing by zero.
            sSQL += Environment.NewLine + "CASE WHEN nStockQty = 0 OR nStockCost = 0 THEN 0 ELSE ROUND(nStockCost / nStockQty, 4) END AS Unit,";
            sSQL += Environment.NewLine + "sItemCategory1 AS Cat1, sItemCategory2 AS Cat2, sItemCategory3 AS Cat3";
            sSQL += Environment.NewLine + "FROM jalrabexStock stk";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem item ON stk.sItemCode = item.sItemCode";
            // The detail join also matches on company code, so category columns come from the
            // current company's item detail.
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl dtl ON stk.sItemCode = dtl.sItemCode AND stk.sCompanyCode = dtl.sCompanyCode";
            sSQL += Environment.NewLine + "WHERE stk.sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";

            // The comparison text after each column name comes from
            // JALRABEXConvert.ToSQLLikeString.
            if (sItem != "") sSQL += Environment.NewLine + "AND stk.sItemCode " + JALRABEXConvert.ToSQLLikeString(sItem);
            if (sLot != "") sSQL += Environment.NewLine + "AND sStockLot " + JALRABEXConvert.ToSQLLikeString(sLot);
            if (sWarehouse != "") sSQL += Environment.NewLine + "AND sWarehouseCode " + JALRABEXConvert.ToSQLLikeString(sWarehouse);
            if (sLocation != "") sSQL += Environment.NewLine + "AND sStockLocation " + JALRABEXConvert.ToSQLLikeString(sLocation);
            if (sCat1 != "") sSQL += Environment.NewLine + "AND sItemCategory1 " + JALRABEXConvert.ToSQLLikeString(sCat1);
            if (sCat2 != "") sSQL += Environment.NewLine + "AND sItemCategory2 " + JALRABEXConvert.ToSQLLikeString(sCat2);
            if (sCat3 != "") sSQL += Environment.NewLine + "AND sItemCategory3 " + JALRABEXConvert.ToSQLLikeString(sCat3);

            // 1 keeps rows with on-hand or DO quantity, 2 keeps rows with cost, and 3 keeps rows
            // with any of the three. Any other value adds no exclusion.
            if (iExclude == 1) sSQL += Environment.NewLine + "AND (nStockQty <> 0 OR nStockDOQty <> 0)";
            else if (iExclude == 2) sSQL += Environment.NewLine + "AND nStockCost <> 0";
            else if (iExclude == 3) sSQL += Environment.NewLine + "AND (nStockQty <> 0 OR nStockDOQty <> 0 OR nStockCost <> 0)";

            sSQL += Environment.NewLine + "ORDER BY stk.sItemCode, sStockLot, sWarehouseCode, sStockLocation";

            return JALRABEXUtility.getDataSet(sSQL, false);
        }

        /// <summary>
        /// Each non-empty filter adds a "|"-prefixed piece to the title, and the first "|" is then
        /// dropped.
        /// </summary>
        public static void printStock(string sRpt, string sItem, string sLot, string sWarehouse, string sLocation
            , DataSet dsRpt1)
        {
            ReportParameter[] rpPara = new ReportParameter[3];
            rpPara[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);

            string sTitle = "";
            if (sItem != "") sTitle += "|Item: " + sItem;
            if (sLot != "") sTitle += "|Lot: " + sLot;
            if (sWarehouse != "") sTitle += "|Warehouse: " + sWarehouse;
            if (sLocation != "") sTitle += "|Location: " + sLocation;
            // Item A and lot L give "|Item: A|Lot: L", which becomes "Item: A|Lot: L".
            if (sTitle.Length > 0) { if (sTitle.Substring(0, 1) == "|") sTitle = sTitle.Substring(1); };
            rpPara[1] = new ReportParameter("Title", sTitle, false);
            rpPara[2] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);

            // Both overloads pass the same data set name to JALRABEXPrint.
            JALRABEXPrint oPrint = new JALRABEXPrint(sRpt, "jalrabexStock_dtStock", dsRpt1, rpPara);
            oPrint.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the print form is closed.
            oPrint.ShowDialog();
        }
        public static void printStock(string sRpt, string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, string sItem, string sLot
            , string sWarehouse, string sLocation, string sReportOptionParameter, DataSet dsRpt1)
        {
            // The "( Filtered )" marker is cleared below when no filter text is built or when
            // IsShowFilter is TRUE.
            string isFilter = "( Filtered )";
            List<ReportParameter> rpPara = new List<ReportParameter>();
            rpPara.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));

            string sTitle = "";
            // An item value of "'All'" is treated as no item filter. Single quotes are removed
            // from every shown value.
            if (sItem != "" && sItem != "'All'") sTitle += "<b>Item : </b>" + sItem.Replace("'", "");
            if (sLot != "") sTitle += "<br><b>Lot : </b>" + sLot.Replace("'", "");
            if (sWarehouse != "") sTitle += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
            if (sLocation != "") sTitle += "<br><b>Location : </b>" + sLocation.Replace("'", "");
            if (sTitle.Length > 0) { if (sTitle.Substring(0, 1) == "|") sTitle = sTitle.Substring(1); };
            if (string.IsNullOrEmpty(sTitle))
            {
                isFilter = string.Empty;
            }

            // The option string is read as alternating name|value segments.
            // "IsShowFilter|TRUE|Sort|Item" adds FilterString, clears the marker, and adds
            // Sort=Item.
            if (sReportOptionParameter != string.Empty)
            {
                String[] arrQ = sReportOptionParameter.Split('|');
                for (int j = 0; j < arrQ.Length; j = j + 2)
                {
                    if (arrQ[j] == "IsShowFilter")
                    {
                        if (arrQ[j + 1].ToUpper() == "TRUE")
                        {
                            isFilter = string.Empty;
                        }
                        // FilterString carries the filter text whether the flag is TRUE or not.
                        // Only the subtitle marker depends on the value.
                        rpPara.Add(new ReportParameter("FilterString", sTitle, false));
                    }
                    else
                        rpPara.Add(new ReportParameter(arrQ[j], arrQ[j + 1], false));
                }
            }

            rpPara.Add(new ReportParameter("Title", sReportTitle));
            // This gives, for example, "Type: X ( Filtered )", or "Type: X " when the marker is
            // cleared.
            rpPara.Add(new ReportParameter("SubTitle", string.Format("Type: {0} {1}", sTypeTitle, isFilter)));                   
            rpPara.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

            JALRABEXPrint oPrint = new JALRABEXPrint(sRpt, "jalrabexStock_dtStock", dsRpt1, rpPara.ToArray());
            // The window caption combines the form title and the report name.
            oPrint.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            oPrint.StartPosition = FormStartPosition.CenterScreen;
            oPrint.ShowDialog();
        }
    }
}
