/*
 * Builds an outstanding report for RO documents matched against SI detail lines. A SQL query joins
 * each non-remark RO line of the current company to every SI line that references it and to the
 * per-line SI sums. Filters from the form's choices are appended to the query. The result rows are
 * copied into the caller's first report table with currency formatting, and the raw rows are
 * attached as table "Total". The first table of dsRpt must already contain the columns written
 * here.
 */
using JALRABEX.Utility;
using System.Data;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCOutstandRO
    {
        #region GET DATASET
        /// <summary>
        /// Index 0 and index 1 of the base and completed choices add opposite conditions, and any
        /// other index adds none. dsRpt is refilled and returned.
        /// </summary>
        public static DataSet GetDataSet(string txtDocumentText, bool radPeriodChecked, System.DateTime dtpFromValue, System.DateTime dtpToValue,
            int cboBaseSelectedIndex, int cboCompletedSelectedIndex, string cboEmployeeValueString, DataSet dsRpt)
        {
            // The derived table "a" lets the outer WHERE use the aliases nQty, nTotalQtl, nTotal
            // and nTotalAmt.
            string strSQL = "SELECT * FROM (";
            strSQL += "SELECT jalrabexRO.dtRODate AS dtDate, jalrabexRO.sRONum AS sDocu, jalrabexRO.sCurrencyCode AS sCurrency, jalrabexRO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            strSQL += "jalrabexRODtl.iRODtlLine AS iLine, jalrabexRODtl.sItemCode AS sItem, jalrabexRODtl.nRODtlQty AS nQty, jalrabexRODtl.nRODtlTAmt AS nAmt, jalrabexRODtl.nRODtlTGst AS nGst, jalrabexRODtl.nRODtlTTotal AS nTotal, ";
            // Without a matching SI line, these columns become an empty string and zeros rather
            // than NULL.
            strSQL += "ISNULL(jalrabexSIDtl.sSINum, N'') AS sDtlDocu, ISNULL(jalrabexSIDtl.nSIDtlQty, 0) AS nDtlQty, ";
            strSQL += "ISNULL(jalrabexSIDtl.nSIDtlTAmt, 0) AS nDtlAmt, ISNULL(jalrabexSIDtl.nSIDtlTGst, 0) AS nDtlGst, ISNULL(jalrabexSIDtl.nSIDtlTTotal, 0) AS nDtlTotal, ";
            // ttl sums every SI line referencing one RO line, so all rows of that line share these
            // sums. SI lines of 6 and 4 against a line of 10 give two rows, each with nTotalQtl
            // 10.
            strSQL += "ISNULL(ttl.nTotalQtl, 0) AS nTotalQtl, ISNULL(ttl.nTotalAmt, 0) AS nTotalAmt ";
            strSQL += "FROM jalrabexRO ";
            strSQL += "LEFT OUTER JOIN jalrabexBP ON jalrabexRO.sBPCode = jalrabexBP.sBPCode ";
            strSQL += "LEFT OUTER JOIN jalrabexRODtl ON jalrabexRO.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexRO.sRONum = jalrabexRODtl.sRONum ";
            // The join adds one row per referencing SI line.
            strSQL += "LEFT OUTER JOIN jalrabexSIDtl ON jalrabexRODtl.sCompanyCode = jalrabexSIDtl.sCompanyCode AND jalrabexRODtl.sRONum = jalrabexSIDtl.sSIDtlRefNum AND jalrabexRODtl.iRODtlLine = jalrabexSIDtl.iSIDtlRefLine ";
            strSQL += "LEFT OUTER JOIN (";
            strSQL += "SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nTotalQtl, SUM(nSIDtlTTotal) AS nTotalAmt FROM jalrabexSIDtl GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine ";
            strSQL += ") ttl ON jalrabexRODtl.sCompanyCode = ttl.sCompanyCode AND jalrabexRODtl.sRONum = ttl.sSIDtlRefNum AND jalrabexRODtl.iRODtlLine = ttl.iSIDtlRefLine ";
            // This filter is on the outer-joined detail table, so an RO with no detail lines drops
            // out. Quotes in the company code are doubled to fit inside the literal.
            strSQL += "WHERE jalrabexRODtl.isROItemRemark = 0 AND jalrabexRO.sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' ";
            strSQL += ") a ";
            strSQL += "WHERE 1 = 1 ";
            // The LIKE operator and pattern come from ToSQLLikeString.
            if (txtDocumentText != "") strSQL += "AND sDocu " + JALRABEXConvert.ToSQLLikeString(txtDocumentText);
            // Both date bounds are inclusive.
            if (radPeriodChecked) strSQL += "AND dtDate >= '" + JALRABEXDate.DateToDBString(dtpFromValue, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpToValue, false) + "' ";
            // Base 0 compares quantities; any other base compares the line total with the summed
            // SI totals.
            if (cboBaseSelectedIndex == 0)
            {
                // There is no closed flag here, so completion depends only on the sums. With
                // quantity 10 and a sum of 10, the line counts as complete and index 0 hides it.
                if (cboCompletedSelectedIndex == 0) strSQL += "AND nQty <> nTotalQtl ";
                else if (cboCompletedSelectedIndex == 1) strSQL += "AND nQty = nTotalQtl ";
            }
            else
            {
                if (cboCompletedSelectedIndex == 0) strSQL += "AND nTotal <> nTotalAmt ";
                else if (cboCompletedSelectedIndex == 1) strSQL += "AND nTotal = nTotalAmt ";
            }
            // A null employee value passes the != "" check and is matched as an empty string.
            if (cboEmployeeValueString != "") strSQL += "AND sEmp = '" + (cboEmployeeValueString ?? "").Replace("'", "''") + "'";
            strSQL += "ORDER BY dtDate, sDocu ";

            //Generate Source Data Table
            DataSet dsTemp = JALRABEXUtility.getDataSet(strSQL, false);

            //Get Value from Temp Data Table and Save to Main Data Table
            dsRpt.Tables[0].Rows.Clear();
            // An RO line referenced by several SI lines produces several report rows.
            foreach (DataRow dr in dsTemp.Tables[0].Rows)
            {
                DataRow newDataRow = dsRpt.Tables[0].Rows.Add();
                newDataRow["Date"] = JALRABEXConvert.ToDateTime(dr["dtDate"]).ToString(CurrentAccess.sDateFormat);
                newDataRow["Document"] = dr["sDocu"];
                newDataRow["BPName"] = dr["sName"];
                newDataRow["Item"] = dr["sItem"];
                newDataRow["Line"] = dr["iLine"];
                newDataRow["Qty"] = JALRABEXConvert.ToDecimal(dr["nQty"]);
                newDataRow["Amt"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nAmt"]));
                newDataRow["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nGst"]));
                newDataRow["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nTotal"]));
                newDataRow["Currency"] = dr["sCurrency"];
                // getDecimalFormat is called here with a second argument of true.
                newDataRow["Format"] = JALRABEXUtility.getDecimalFormat(dr["sCurrency"].ToString(), true);
                // An empty sDtlDocu means no SI line references this RO line, so zero amounts and
                // a blank Ref are written.
                if (dr["sDtlDocu"].ToString() == "")
                {
                    newDataRow["Qty2"] = "0";
                    newDataRow["Amt2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Gst2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Total2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), 0);
                    newDataRow["Ref"] = "";
                }
                else
                {
                    newDataRow["Qty2"] = JALRABEXConvert.ToDecimal(dr["nDtlQty"]);
                    newDataRow["Amt2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlAmt"]));
                    newDataRow["Gst2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlGst"]));
                    newDataRow["Total2"] = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrency"].ToString(), JALRABEXConvert.ToDecimal(dr["nDtlTotal"]));
                    newDataRow["Ref"] = dr["sDtlDocu"];
                }
            }
            // The source rows go on as table "Total": the preview sums their quantities and amounts (frmCommonPreview.TotalDataTable).
            if (dsRpt.Tables.Contains("Total")) dsRpt.Tables.Remove("Total");
            // The table is copied because a DataTable can belong to only one DataSet. Any earlier
            // "Total" table is removed first so the name is free for Add.
            DataTable dtTotal = dsTemp.Tables[0].Copy();
            dtTotal.TableName = "Total";
            dsRpt.Tables.Add(dtTotal);
            return dsRpt;
        }
        #endregion
    }
}
