/*
 * Lists DO lines of the current company against the IV lines that refer back to them by number and
 * line, and carries the summed quantity and total of all those IV lines. Optional filters for
 * document, period, employee and completion are appended to one SQL query. The result rows are
 * written as display text into the first table of the caller's dsRpt, whose columns must already
 * exist, and the raw rows are attached as a second table named Total. The same dsRpt object is
 * returned.
 */
using JALRABEX.Utility;
using System;
using System.Data;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCOutstandDO
    {
        /// <summary>
        /// Form control values arrive as plain arguments. cboBaseSelectedIndex 0 compares
        /// quantities and any other value compares totals. cboCompletedSelectedIndex 0 keeps
        /// unfinished lines, 1 keeps finished ones, and any other value keeps both.
        /// </summary>
        public static DataSet GetDataSet(string txtDocumentText, bool radPeriodChecked, int cboBaseSelectedIndex, DateTime dtpFromValue, DateTime dtpToValue, int cboCompletedSelectedIndex, string cboEmployeeValueString, DataSet dsRpt)
        {
            string sSql = "SELECT * FROM (";
            sSql += "SELECT jalrabexDO.dtDODate AS dtDate, jalrabexDO.sDONum AS sDocu, jalrabexDO.sCurrencyCode AS sCurrency, jalrabexDO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            sSql += "jalrabexDODtl.iDODtlLine AS iLine, jalrabexDODtl.sItemCode AS sItem, jalrabexDODtl.nDODtlQty AS nQty, jalrabexDODtl.nDODtlTAmt AS nAmt, jalrabexDODtl.nDODtlTGst AS nGst, jalrabexDODtl.nDODtlTTotal AS nTotal, ";
            // A DO line with no referring IV line still appears once, with an empty document and
            // zeros from ISNULL. A line referred to by several IV lines appears once per IV line.
            sSql += "ISNULL(jalrabexIVDtl.sIVNum, N'') AS sDtlDocu, ISNULL(jalrabexIVDtl.nIVDtlQty, 0) AS nDtlQty, ";
            sSql += "ISNULL(jalrabexIVDtl.nIVDtlTAmt, 0) AS nDtlAmt, ISNULL(jalrabexIVDtl.nIVDtlTGst, 0) AS nDtlGst, ISNULL(jalrabexIVDtl.nIVDtlTTotal, 0) AS nDtlTotal, ";
            sSql += "ISNULL(ttl.nTotalQtl, 0) AS nTotalQtl, ISNULL(ttl.nTotalAmt, 0) AS nTotalAmt ";
            sSql += "FROM jalrabexDO ";
            sSql += "LEFT OUTER JOIN jalrabexBP ON jalrabexDO.sBPCode = jalrabexBP.sBPCode ";
            sSql += "LEFT OUTER JOIN jalrabexDODtl ON jalrabexDO.sCompanyCode = jalrabexDODtl.sCompanyCode AND jalrabexDO.sDONum = jalrabexDODtl.sDONum ";
            sSql += "LEFT OUTER JOIN jalrabexIVDtl ON jalrabexDODtl.sCompanyCode = jalrabexIVDtl.sCompanyCode AND jalrabexDODtl.sDONum = jalrabexIVDtl.sIVDtlRefNum AND jalrabexDODtl.iDODtlLine = jalrabexIVDtl.iIVDtlRefLine ";
            sSql += "LEFT OUTER JOIN (";
            // Sums over every IV line that refers to the same company, DO number and line, so each
            // output row carries the line's overall figures and not just those of its own IV line.
            sSql += "SELECT sCompanyCode, sIVDtlRefNum, iIVDtlRefLine, SUM(nIVDtlQty) AS nTotalQtl, SUM(nIVDtlTTotal) AS nTotalAmt FROM jalrabexIVDtl GROUP BY sCompanyCode, sIVDtlRefNum, iIVDtlRefLine ";
            sSql += ") ttl ON jalrabexDODtl.sCompanyCode = ttl.sCompanyCode AND jalrabexDODtl.sDONum = ttl.sIVDtlRefNum AND jalrabexDODtl.iDODtlLine = ttl.iIVDtlRefLine ";
            sSql += "WHERE jalrabexDODtl.isDOItemRemark = 0 AND jalrabexDO.sCompanyCode = '" + JALRABEX.Utility.CurrentAccess.sCompanyCode + "' ";
            sSql += ") a ";
            // WHERE 1 = 1 lets every optional filter below start with AND.
            sSql += "WHERE 1 = 1 ";

            if (txtDocumentText != "")
                sSql += "AND sDocu " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(txtDocumentText);
            if (radPeriodChecked)
                sSql += "AND dtDate >= '" + JALRABEXDate.DateToDBString(dtpFromValue, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpToValue, false) + "' ";
            // Example on quantity: a line of 10 with IV lines of 4 and 6 has nTotalQtl 10 and
            // counts as completed, while with only the 4 it is outstanding. The same rule applies
            // to nTotal against nTotalAmt.
            if (cboBaseSelectedIndex == 0)
            {
                if (cboCompletedSelectedIndex == 0)
                    sSql += "AND nQty <> nTotalQtl ";
                else if (cboCompletedSelectedIndex == 1)
                    sSql += "AND nQty = nTotalQtl ";
            }
            else
            {
                if (cboCompletedSelectedIndex == 0)
                    sSql += "AND nTotal <> nTotalAmt ";
                else if (cboCompletedSelectedIndex == 1)
                    sSql += "AND nTotal = nTotalAmt ";
            }
            if (cboEmployeeValueString != "")
                sSql += "AND sEmp = '" + cboEmployeeValueString.Replace("'", "''") + "'";

            sSql += "ORDER BY dtDate, sDocu ";

            DataSet ds = JALRABEXUtility.getDataSet(sSql, false);

            // The rows of the first table are replaced on each call, and its columns must already
            // carry the names written below.
            dsRpt.Tables[0].Rows.Clear();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DataRow dr1 = dsRpt.Tables[0].Rows.Add();

                // Dates are stored as strings in the current date format. Amounts are stored as
                // text formatted for the row's currency, with that currency's decimal format put
                // in Format.
                dr1["Date"] = JALRABEX.Utility.JALRABEXConvert.ToDateTime(dr["dtDate"]).ToString(JALRABEX.Utility.CurrentAccess.sDateFormat);
                dr1["Document"] = dr["sDocu"];
                dr1["BPName"] = dr["sName"];
                dr1["Item"] = dr["sItem"];
                dr1["Line"] = dr["iLine"];
                dr1["Qty"] = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nQty"]);
                dr1["Amt"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nAmt"]));
                dr1["Gst"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nGst"]));
                dr1["Total"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nTotal"]));
                dr1["Currency"] = dr["sCurrency"];
                dr1["Format"] = JALRABEX.Utility.JALRABEXUtility.getDecimalFormat((dr["sCurrency"] + ""));

                // An empty sDtlDocu marks a line with no IV. Its second set of figures is shown as
                // zeros in the same currency format.
                if ((dr["sDtlDocu"] + "") == "")
                {
                    dr1["Qty2"] = "0";
                    dr1["Amt2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Gst2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Total2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Ref"] = "";
                }
                else
                {
                    dr1["Qty2"] = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlQty"]);
                    dr1["Amt2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlAmt"]));
                    dr1["Gst2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlGst"]));
                    dr1["Total2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlTotal"]));
                    dr1["Ref"] = dr["sDtlDocu"];
                }
            }

            // The source rows go on as table "Total": the preview sums their quantities and amounts (frmCommonPreview.TotalDataTable).
            if (dsRpt.Tables.Contains("Total")) dsRpt.Tables.Remove("Total");
            // A DataTable can belong to only one DataSet, so a copy is added. Removing the old
            // Total first lets the method run again on the same dsRpt without a duplicate-name
            // error.
            DataTable dtTotal = ds.Tables[0].Copy();
            dtTotal.TableName = "Total";
            dsRpt.Tables.Add(dtTotal);
            return dsRpt;

        }
    }
}
