/*
 * Runs read-only consistency checks against the accounting and stock tables, each as one SQL query
 * sent through JALRABEXUtility.getDataTable. Each check builds its query line by line, runs it,
 * and reports whether any mismatching rows came back; true means a discrepancy was found, and
 * checkInvoiceItem returns how many rows came back instead. The checks share no state and can be
 * called in any order. CheckError builds its status string apart from the checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public class CheckBR
    {
        private const string _SEPARATOR = ", ";

        public CheckBR()
        {
        }

        /// <summary>
        /// Starts from an empty message and turns it into "OK!" when nothing has been added to it,
        /// so as written the result is "OK!".
        /// </summary>
        public string CheckError()
        {
            string s = "";

            if (s == "") s = "OK!";

            return s;
        }

        /// <summary>
        /// Compares, per item code, the summed nStockCost in jalrabexStock with the signed GL
        /// balance (debits positive, credits negative) posted to charts whose category code is
        /// '13'. The FULL JOIN with ISNULL to 0 means an item that appears on only one side is
        /// still compared. For example, stock cost 500 with no GL rows gives 500 &lt;&gt; 0 and is
        /// reported. Stock cost 500 against GL debits of 700 and credits of 200 nets 500 = 500 and
        /// is not reported.
        /// </summary>
        private bool checkStockInventory()
        {
            string sSQL = "SELECT stk.sItemCode, stk.nStockCost, gl.sItemCode, gl.nTotal FROM (";
            sSQL += Environment.NewLine + "  SELECT sItemCode, SUM(nStockCost) AS nStockCost FROM jalrabexStock GROUP BY sItemCode ) stk";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "SELECT sItemCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nTotal FROM jalrabexGL";
            sSQL += Environment.NewLine + "WHERE sChartCode IN (SELECT sChartCode FROM jalrabexChart WHERE sCategoryCode = '13')";
            sSQL += Environment.NewLine + "GROUP BY sItemCode";
            sSQL += Environment.NewLine + ") gl on stk.sItemCode = gl.sItemCode";
            sSQL += Environment.NewLine + "WHERE ISNULL(stk.nStockCost, 0) <> ISNULL(gl.nTotal, 0)";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // Each returned row is a mismatching item, so a non-empty result means the check found
            // a discrepancy.
            if (dt.Rows.Count != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Looks for documents whose GL postings do not net to zero per chart. Rows with no
        /// document number are skipped. Rows in a document's highest iGLGroup with isCurrentDocu =
        /// 1 are excluded by matching a key built from company, type, number, group and flag. The
        /// remaining rows are grouped by document, by GRP (iGLVersion plus isCurrentDocu) and by
        /// chart. A group is reported when either signed total is non-zero; a debit of 100 and a
        /// credit of 100 on one chart net to 0 and are not reported.
        /// </summary>
        public bool checkGLChart()
        {
            string sQuery = "SELECT sCompanyCode, sDocuType, sDocuNum, GRP, sChartCode, ";
            // The columns named Debit and Credit are signed net totals of nGLTAmt and nGLAAmt
            // respectively, not separate debit and credit sums.
            sQuery += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) AS Debit, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Credit ";
            sQuery += Environment.NewLine + "FROM (";
            sQuery += Environment.NewLine + "SELECT iGLVersion + isCurrentDocu AS GRP, * FROM jalrabexGL ";
            sQuery += Environment.NewLine + "WHERE NOT sDocuNum IS NULL AND ";
            sQuery += Environment.NewLine + "NOT (sCompanyCode + '_' + sDocuType + '_' + sDocuNum  + '___' + CONVERT(nvarchar, iGLGroup)+ '___' + CONVERT(nvarchar, isCurrentDocu) ";
            sQuery += Environment.NewLine + "IN (SELECT sCompanyCode + '_' + sDocuType + '_' + sDocuNum + '___' + CONVERT(nvarchar, MAX(iGLGroup)) + '___1' FROM jalrabexGL WHERE NOT sDocuNum IS NULL GROUP BY sCompanyCode, sDocuType, sDocuNum)) ";
            sQuery += Environment.NewLine + ") A ";
            sQuery += Environment.NewLine + "GROUP BY sCompanyCode, sDocuType, sDocuNum, GRP, sChartCode ";
            sQuery += Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE -nGLTAmt END) <> 0 OR SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0 ";

            DataTable dt = JALRABEXUtility.getDataTable(sQuery, false);
            if (dt.Rows.Count != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reconciles jalrabexGLSummary against jalrabexGL per company, document type, document
        /// number and chart, using signed nGLAAmt totals. Null document numbers match each other
        /// through ISNULL to ''. A key present on only one side counts as 0 on the other. For
        /// example, a summary of 300 against a GL total of 250 gives nDiff 50 and is reported.
        /// </summary>
        public bool checkGLSummary()
        {
            string sSQL = "SELECT a.*, b.*, a.nAmt - b.nAmt AS nDiff FROM (";
            sSQL += Environment.NewLine + "  SELECT sCompanyCode, sDocuType, sDocuNum, sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt FROM jalrabexGLSummary";
            sSQL += Environment.NewLine + "  GROUP BY sCompanyCode, sDocuType, sDocuNum, sChartCode";
            sSQL += Environment.NewLine + ") a";
            sSQL += Environment.NewLine + "FULL JOIN (";
            sSQL += Environment.NewLine + "  SELECT  sCompanyCode, sDocuType, sDocuNum, sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nAmt";
            sSQL += Environment.NewLine + "  FROM jalrabexGL GROUP BY  sCompanyCode, sDocuType, sDocuNum, sChartCode";
            sSQL += Environment.NewLine + ") b On a.sCompanyCode = b.sCompanyCode AND a.sDocuType = b.sDocuType AND ISNULL(a.sDocuNum, '') = ISNULL(b.sDocuNum, '') AND a.sChartCode = b.sChartCode";
            sSQL += Environment.NewLine + "WHERE isnull(a.nAmt, 0) - isnull(b.nAmt, 0) <> 0";
            sSQL += Environment.NewLine + "ORDER BY a.sCompanyCode, a.sDocuType, a.sDocuNum";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            if (dt.Rows.Count != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Compares each jalrabexStock row's nStockQty and nStockDOQty with the summed
        /// jalrabexStockTrans quantities for the same company, item, lot, warehouse and location.
        /// Null lot, warehouse and location values count as equal to each other.
        /// </summary>
        private bool checkStockTransaction()
        {
            string sSQL = "SELECT stk.sCompanyCode, stk.sItemCode, stk.sStockLot, stk.sWarehouseCode, stk.sStockLocation, stk.nStockQty, stk.nStockDOQty, dtl.Qty, dtl.DOQty";
            sSQL += Environment.NewLine + "FROM jalrabexStock stk";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + "SELECT sCompanyCode, sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation, SUM(nStockTransQty) AS Qty, SUM(nStockDOQty) DOQty ";
            sSQL += Environment.NewLine + "FROM jalrabexStockTrans";
            sSQL += Environment.NewLine + "GROUP BY sCompanyCode, sItemCode, sStockTransLot, sWarehouseCode, sStockTransLocation";
            sSQL += Environment.NewLine + ") dtl ON stk.sCompanyCode = dtl.sCompanyCode AND stk.sItemCode = dtl.sItemCode ";
            sSQL += Environment.NewLine + "AND ISNULL(stk.sStockLot, '') = ISNULL(dtl.sStockTransLot, '')";
            sSQL += Environment.NewLine + "AND ISNULL(stk.sWarehouseCode, '') = ISNULL(dtl.sWarehouseCode, '')";
            sSQL += Environment.NewLine + "AND ISNULL(stk.sStockLocation, '') = ISNULL(dtl.sStockTransLocation, '')";
            // When a stock row has no transactions, the joined totals are null, neither <> test is
            // true, and that row is not returned.
            sSQL += Environment.NewLine + "WHERE stk.nStockQty <> dtl.Qty OR stk.nStockDOQty <> dtl.DOQty";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            if (dt.Rows.Count != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts closed invoice lines (isIVOpen = 0) whose isIVItemInventory flag differs from the
        /// inventory flag of the item's group. Only lines last updated on or after a fixed cutoff
        /// are counted. A line whose item or group is missing has a null group flag, fails the
        /// &lt;&gt; test and is not counted.
        /// </summary>
        private int checkInvoiceItem()
        {
            string sSQL = "SELECT iv.sCompanyCode, iv.sIVNum, iv.sItemCode, iv.isIVItemInventory, grp.isItemGroupInventory, isIVOpen, iv.dtLastUpdate_dt FROM jalrabexIVDtl iv";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemDtl item ON iv.sCompanyCode = item.sCompanyCode AND iv.sItemCode = item.sItemCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItemGroup grp ON item.sItemGroupCode = grp.sItemGroupCode";
            sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexIV ON  iv.sCompanyCode = jalrabexIV.sCompanyCode AND iv.sIVNum = jalrabexIV.sIVNum";
            sSQL += Environment.NewLine + "WHERE isIVOpen = 0 AND iv.isIVItemInventory <> grp.isItemGroupInventory AND iv.dtLastUpdate_dt >= '2014-05-25'";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            return dt.Rows.Count;
        }
    }
}
