/*
 * Builds a quotation outstanding report. One SQL query lists each non-remark quotation line of the
 * current company, together with the delivery-order or invoice detail lines that reference it and
 * the per-line sums of those lines; optional filters from the form's choices are appended after
 * it. The rows read back are reshaped into the caller's report table with currency formatting. The
 * raw rows are then attached as a second table named "Total". The caller must pass a DataSet whose
 * first table already has every column written here.
 */
using JALRABEX.Utility;
using System;
using System.Data;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCOutstandQO
    {
        #region GET DATASET
        /// <summary>
        /// Each index parameter works the same way: 0 and 1 add opposite conditions, and any other
        /// index adds none, so a third "all" choice needs no branch. The first table of dsRpt is
        /// cleared and refilled, and the same instance is returned.
        /// </summary>
        public static DataSet GetDataSet(int cboTypeSelectedIndex, string txtDocumentText, bool radPeriodChecked, DateTime dtpFromValue, DateTime dtpToValue,
            int cboContractSelectedIndex, int cboApprovedSelectedIndex, int cboBaseSelectedIndex, int cboClosedSelectedIndex, string cboEmployeeValueString,
            DataSet dsRpt)
        {
            // The inner select is wrapped as derived table "a" so that the outer WHERE can filter
            // on its aliases (isInvoice, nQty, nTotalQtl and so on). SQL does not allow aliases in
            // the WHERE of the select that defines them.
            string strSQL = "SELECT * FROM (";
            strSQL += "SELECT jalrabexQO.dtQODate AS dtDate, jalrabexQO.sQONum AS sDocu, jalrabexQO.sCurrencyCode AS sCurrency, jalrabexQO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            // ISNULL turns a missing flag into 0, so a quotation with a null flag passes the "= 0"
            // filters below.
            strSQL += "ISNULL(jalrabexQO.isQOApproved, 0) AS isApproved, ISNULL(jalrabexQO.isQOClose, 0) AS isClose, ISNULL(jalrabexQO.isQOContract, 0) AS isContract, ISNULL(jalrabexQO.isQOInvoice, 0) AS isInvoice, ";
            strSQL += "jalrabexQODtl.iQODtlLine AS iLine, jalrabexQODtl.sItemCode AS sItem, jalrabexQODtl.nQODtlQty AS nQty, jalrabexQODtl.nQODtlTAmt AS nAmt, jalrabexQODtl.nQODtlTGst AS nGst, jalrabexQODtl.nQODtlTTotal AS nTotal, ";
            // A quotation flagged for invoicing takes its follow-up figures from invoice lines,
            // and any other quotation takes them from delivery-order lines.
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(jalrabexIVDtl.sIVNum, N'') ELSE ISNULL(jalrabexDODtl.sDONum, N'') END) AS sDtlDocu, ";
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(jalrabexIVDtl.nIVDtlQty, 0) ELSE ISNULL(jalrabexDODtl.nDODtlQty, 0) END) AS nDtlQty, ";
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(jalrabexIVDtl.nIVDtlTAmt, 0) ELSE ISNULL(jalrabexDODtl.nDODtlTAmt, 0) END) AS nDtlAmt, ";
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(jalrabexIVDtl.nIVDtlTGst, 0) ELSE ISNULL(jalrabexDODtl.nDODtlTGst, 0) END) AS nDtlGst, ";
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(jalrabexIVDtl.nIVDtlTTotal, 0) ELSE ISNULL(jalrabexDODtl.nDODtlTTotal, 0) END) AS nDtlTotal, ";
            // ttl1 and ttl2 hold, for each quotation line, the summed quantity and total of all DO
            // or IV lines that reference it. Every row of one line therefore carries the same
            // sums: DO lines of 4 and 3 against a line of 10 give two rows, each with nTotalQtl 7.
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(ttl2.nTotalQtl, 0) ELSE ISNULL(ttl1.nTotalQtl, 0) END) AS nTotalQtl, ";
            strSQL += "(CASE WHEN jalrabexQO.isQOInvoice = 1 THEN ISNULL(ttl2.nTotalAmt, 0) ELSE ISNULL(ttl1.nTotalAmt, 0) END) AS nTotalAmt ";
            strSQL += "FROM jalrabexQO ";
            strSQL += "LEFT OUTER JOIN jalrabexBP ON jalrabexQO.sBPCode = jalrabexBP.sBPCode ";
            strSQL += "LEFT OUTER JOIN jalrabexQODtl ON jalrabexQO.sCompanyCode = jalrabexQODtl.sCompanyCode AND jalrabexQO.sQONum = jalrabexQODtl.sQONum ";
            // Lines are matched by company, by quotation number in the reference column, and by
            // line number. The join yields one row per referencing detail line; a line with no
            // reference keeps one row with NULL detail columns.
            strSQL += "LEFT OUTER JOIN jalrabexDODtl ON jalrabexQODtl.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexQODtl.sQONum = jalrabexDODtl.sDODtlRefNum AND jalrabexQODtl.iQODtlLine = jalrabexDODtl.iDODtlRefLine ";
            strSQL += "LEFT OUTER JOIN jalrabexIVDtl ON jalrabexQODtl.sCompanyCode = jalrabexIVDtl.sCompanyCode AND jalrabexQODtl.sQONum = jalrabexIVDtl.sIVDtlRefNum AND jalrabexQODtl.iQODtlLine = jalrabexIVDtl.iIVDtlRefLine ";
            strSQL += "LEFT OUTER JOIN (";
            strSQL += "SELECT sCompanyCode, sDODtlRefNum, iDODtlRefLine, SUM(nDODtlQty) AS nTotalQtl, SUM(nDODtlTTotal) AS nTotalAmt FROM jalrabexDODtl GROUP BY sCompanyCode, sDODtlRefNum, iDODtlRefLine ";
            strSQL += ") ttl1 ON jalrabexQODtl.sCompanyCode = ttl1.sCompanyCode AND jalrabexQODtl.sQONum = ttl1.sDODtlRefNum AND jalrabexQODtl.iQODtlLine = ttl1.iDODtlRefLine ";
            strSQL += "LEFT OUTER JOIN (";
            strSQL += "SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nTotalQtl, SUM(nIVDtlTTotal) AS nTotalAmt FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine ";
            strSQL += ") ttl2 ON jalrabexQODtl.sCompanyCode = ttl2.sCompanyCode AND jalrabexQODtl.sQONum = ttl2.sIVDtlRefNum AND jalrabexQODtl.iQODtlLine = ttl2.iIVDtlRefLine ";
            // This condition tests a column of the outer-joined detail table, so a quotation with
            // no detail line gets NULL here and drops out. Quotes in the company code are doubled
            // so that it fits inside the string literal.
            strSQL += "WHERE jalrabexQODtl.isQOItemRemark = 0 AND jalrabexQO.sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            strSQL += ") a ";
            strSQL += "WHERE 1 = 1 ";
            // Index 0 keeps quotations not marked for invoicing, and index 1 keeps those that are
            // marked.
            if (cboTypeSelectedIndex == 0) strSQL += "AND isInvoice = 0 ";
            else if (cboTypeSelectedIndex == 1) strSQL += "AND isInvoice = 1 ";
            // ToSQLLikeString supplies the operator and pattern that follow "sDocu ".
            if (txtDocumentText != "") strSQL += "AND sDocu " + JALRABEXConvert.ToSQLLikeString(txtDocumentText);
            // Both bounds are inclusive. The lower bound is converted with true and the upper
            // bound with false.
            if (radPeriodChecked) strSQL += "AND dtDate >= '" + JALRABEXDate.DateToDBString(dtpFromValue, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpToValue, false) + "' ";
            // The mapping is inverted here: index 0 requires the flag to be set, and index 1
            // requires it to be clear.
            if (cboContractSelectedIndex == 0) strSQL += "AND isContract = 1 ";
            else if (cboContractSelectedIndex == 1) strSQL += "AND isContract = 0 ";
            if (cboApprovedSelectedIndex == 0) strSQL += "AND isApproved = 1 ";
            else if (cboApprovedSelectedIndex == 1) strSQL += "AND isApproved = 0 ";
            // Base 0 measures progress by quantity; any other base compares the line total with
            // the summed follow-up totals.
            if (cboBaseSelectedIndex == 0)
            {
                // A line is outstanding when it is not closed and its sum differs from the line:
                // quantity 10 against 7 is listed, 10 against 10 is not. Index 1 is the
                // complement.
                if (cboClosedSelectedIndex == 0) strSQL += "AND isClose = 0 AND nQty <> nTotalQtl ";
                else if (cboClosedSelectedIndex == 1) strSQL += "AND (isClose = 1 OR nQty = nTotalQtl) ";
            }
            else
            {
                if (cboClosedSelectedIndex == 0) strSQL += "AND isClose = 0 AND nTotal <> nTotalAmt ";
                else if (cboClosedSelectedIndex == 1) strSQL += "AND (isClose = 1 OR nTotal = nTotalAmt) ";
            }
            // A null value passes the != "" test and is compared as an empty string.
            if (cboEmployeeValueString != "") strSQL += "AND sEmp = '" + (cboEmployeeValueString ?? "").Replace("'", "''") + "'";
            strSQL += "ORDER BY dtDate, sDocu ";

            //Generate Source Data Table
            DataSet dsTemp = JALRABEXUtility.getDataSet(strSQL, false);

            //Get Value from Temp Data Table and Save to Main Data Table
            dsRpt.Tables[0].Rows.Clear();
            // There is one report row per query row, so a line referenced by several documents
            // appears several times.
            foreach (DataRow dr in dsTemp.Tables[0].Rows)
            {
                DataRow newDataRow = dsRpt.Tables[0].Rows.Add();
                // The date is stored as text in the user's date format.
                newDataRow["Date"] = JALRABEXConvert.ToDateTime(dr["dtDate"]).ToString(CurrentAccess.sDateFormat);
                newDataRow["Document"] = dr["sDocu"];
                newDataRow["BPName"] = dr["sName"];
                newDataRow["Item"] = dr["sItem"];
                newDataRow["Line"] = dr["iLine"];
                newDataRow["Qty"] = JALRABEXConvert.ToDecimal(dr["nQty"]);
                // Each amount is formatted as a string according to its row's currency.
                newDataRow["Amt"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nAmt"]));
                newDataRow["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nGst"]));
                newDataRow["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                newDataRow["Currency"] = dr["sCurrency"];
                newDataRow["Format"] = JALRABEXUtility.getDecimalFormat(dr["sCurrency"].ToString());
                // An empty sDtlDocu, which ISNULL produces as N'', means no document references
                // the line. Zeros and a blank Ref and Type are written instead.
                if (dr["sDtlDocu"].ToString() == "")
                {
                    newDataRow["Qty2"] = "0";
                    newDataRow["Amt2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Gst2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Total2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Ref"] = "";
                    newDataRow["Type"] = "";
                }
                else
                {
                    newDataRow["Qty2"] = JALRABEXConvert.ToDecimal(dr["nDtlQty"]);
                    newDataRow["Amt2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlAmt"]));
                    newDataRow["Gst2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlGst"]));
                    newDataRow["Total2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlTotal"]));
                    newDataRow["Ref"] = dr["sDtlDocu"];
                    // Type follows the same invoice flag that chose the source document in the
                    // SQL.
                    if (JALRABEXConvert.ToBoolean(dr["isInvoice"])) newDataRow["Type"] = "IV";
                    else newDataRow["Type"] = "DO";
                }
            }
            // The source rows go on as table "Total": the preview sums their quantities and amounts (frmCommonPreview.TotalDataTable).
            if (dsRpt.Tables.Contains("Total")) dsRpt.Tables.Remove("Total");
            // The table is copied because a DataTable can belong to only one DataSet. Removing any
            // earlier "Total" table avoids a duplicate-name error on Add. The copy keeps the raw
            // query column names.
            DataTable dtTotal = dsTemp.Tables[0].Copy();
            dtTotal.TableName = "Total";
            dsRpt.Tables.Add(dtTotal);
            return dsRpt;
        }
        #endregion
    }
}
