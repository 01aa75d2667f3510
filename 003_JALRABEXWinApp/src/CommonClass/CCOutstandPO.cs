/*
 * Lists PO lines of the current company with the lines that refer back to them and their summed
 * quantity and total. Those lines come from jalrabexSIDtl when the header's isPOInvoice is 1 and
 * from jalrabexRODtl otherwise. Filters for type, document, period, contract, approval, open or
 * closed state and employee are appended to the SQL from the form's selections. The rows are
 * written as display text into the first table of the caller's dsRpt, tagged SI or RO, and the raw
 * rows are attached as table Total before the same dsRpt is returned.
 */
using JALRABEX.Utility;
using System;
using System.Data;

namespace JALRABEX.WinApp.CommonClass
{
    public static class CCOutstandPO
    {
        /// <summary>
        /// Each selected index follows one pattern: index 0 and index 1 pick opposite values of a
        /// flag, and any other index leaves that flag unfiltered. cboBaseSelectedIndex 0 judges
        /// lines by quantity and any other value by total.
        /// </summary>
        public static DataSet GetDataSet(int cboTypeSelectedIndex, string txtDocumentText, bool radPeriodChecked, int cboContractSelectedIndex, int cboApprovedSelectedIndex, 
            int cboBaseSelectedIndex, int cboClosedSelectedIndex, DateTime dtpFromValue, DateTime dtpToValue, string cboEmployeeValueString, DataSet dsRpt)
        {
            string sSql = "SELECT * FROM (";
            sSql += "SELECT jalrabexPO.dtPODate AS dtDate, jalrabexPO.sPONum AS sDocu, jalrabexPO.sCurrencyCode AS sCurrency, jalrabexPO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            // Header flags read as 0 when NULL, so the filters below treat a NULL flag like false.
            sSql += "ISNULL(jalrabexPO.isPOApproved, 0) AS isApproved, ISNULL(jalrabexPO.isPOClose, 0) AS isClose, ISNULL(jalrabexPO.isPOContract, 0) AS isContract, ISNULL(jalrabexPO.isPOInvoice, 0) AS isInvoice, ";
            sSql += "jalrabexPODtl.iPODtlLine AS iLine, jalrabexPODtl.sItemCode AS sItem, jalrabexPODtl.nPODtlQty AS nQty, jalrabexPODtl.nPODtlTAmt AS nAmt, jalrabexPODtl.nPODtlTGst AS nGst, jalrabexPODtl.nPODtlTTotal AS nTotal, ";
            // Every referring-line column below uses the same isPOInvoice test, so one row never
            // mixes SI and RO figures. A NULL isPOInvoice falls to the RO side, which matches
            // isInvoice reading 0.
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(jalrabexSIDtl.sSINum, N'') ELSE ISNULL(jalrabexRODtl.sRONum, N'') END) AS sDtlDocu, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(jalrabexSIDtl.nSIDtlQty, 0) ELSE ISNULL(jalrabexRODtl.nRODtlQty, 0) END) AS nDtlQty, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(jalrabexSIDtl.nSIDtlTAmt, 0) ELSE ISNULL(jalrabexRODtl.nRODtlTAmt, 0) END) AS nDtlAmt, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(jalrabexSIDtl.nSIDtlTGst, 0) ELSE ISNULL(jalrabexRODtl.nRODtlTGst, 0) END) AS nDtlGst, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(jalrabexSIDtl.nSIDtlTTotal, 0) ELSE ISNULL(jalrabexRODtl.nRODtlTTotal, 0) END) AS nDtlTotal, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(ttl2.nTotalQtl, 0) ELSE ISNULL(ttl1.nTotalQtl, 0) END) AS nTotalQtl, ";
            sSql += "(CASE WHEN jalrabexPO.isPOInvoice = 1 THEN ISNULL(ttl2.nTotalAmt, 0) ELSE ISNULL(ttl1.nTotalAmt, 0) END) AS nTotalAmt ";
            sSql += "FROM jalrabexPO ";
            sSql += "LEFT OUTER JOIN jalrabexBP ON jalrabexPO.sBPCode = jalrabexBP.sBPCode ";
            sSql += "LEFT OUTER JOIN jalrabexPODtl ON jalrabexPO.sCompanyCode = jalrabexPODtl.sCompanyCode AND jalrabexPO.sPONum = jalrabexPODtl.sPONum ";
            sSql += "LEFT OUTER JOIN jalrabexRODtl ON jalrabexPODtl.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexPODtl.sPONum = jalrabexRODtl.sRODtlRefNum AND jalrabexPODtl.iPODtlLine = jalrabexRODtl.iRODtlRefLine ";
            sSql += "LEFT OUTER JOIN jalrabexSIDtl ON jalrabexPODtl.sCompanyCode = jalrabexSIDtl.sCompanyCode AND jalrabexPODtl.sPONum = jalrabexSIDtl.sSIDtlRefNum AND jalrabexPODtl.iPODtlLine = jalrabexSIDtl.iSIDtlRefLine ";
            sSql += "LEFT OUTER JOIN (";
            // ttl1 sums the RO lines and ttl2 the SI lines per company, PO number and line. The
            // CASE above picks the sum that matches the header type.
            sSql += "SELECT sCompanyCode, sRODtlRefNum, iRODtlRefLine, SUM(nRODtlQty) AS nTotalQtl, SUM(nRODtlTTotal) AS nTotalAmt FROM jalrabexRODtl GROUP BY sCompanyCode, sRODtlRefNum, iRODtlRefLine ";
            sSql += ") ttl1 ON jalrabexPODtl.sCompanyCode = ttl1.sCompanyCode AND jalrabexPODtl.sPONum = ttl1.sRODtlRefNum AND jalrabexPODtl.iPODtlLine = ttl1.iRODtlRefLine ";
            sSql += "LEFT OUTER JOIN (";
            sSql += "SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nTotalQtl, SUM(nSIDtlTTotal) AS nTotalAmt FROM jalrabexSIDtl GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine ";
            sSql += ") ttl2 ON jalrabexPODtl.sCompanyCode = ttl2.sCompanyCode AND jalrabexPODtl.sPONum = ttl2.sSIDtlRefNum AND jalrabexPODtl.iPODtlLine = ttl2.iSIDtlRefLine ";
            sSql += "WHERE jalrabexPODtl.isPOItemRemark = 0 AND jalrabexPO.sCompanyCode = '" + JALRABEX.Utility.CurrentAccess.sCompanyCode + "' ";
            sSql += ") a ";
            // WHERE 1 = 1 lets every optional filter below start with AND.
            sSql += "WHERE 1 = 1 ";

            // Type index 0 keeps PO with isInvoice 0, index 1 keeps those with isInvoice 1, and
            // any other index keeps both.
            if (cboTypeSelectedIndex == 0)
                sSql += "AND isInvoice = 0 ";
            else if (cboTypeSelectedIndex == 1)
                sSql += "AND isInvoice = 1 ";

            if (txtDocumentText != "")
                sSql += "AND sDocu " + JALRABEX.Utility.JALRABEXConvert.ToSQLLikeString(txtDocumentText);
            if (radPeriodChecked)
                sSql += "AND dtDate >= '" + JALRABEXDate.DateToDBString(dtpFromValue, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpToValue, false) + "' ";
            // The contract and approval indexes run the other way round: index 0 keeps flagged PO
            // and index 1 keeps unflagged ones.
            if (cboContractSelectedIndex == 0)
                sSql += "AND isContract = 1 ";
            else if (cboContractSelectedIndex == 1)
                sSql += "AND isContract = 0 ";

            if (cboApprovedSelectedIndex == 0)
                sSql += "AND isApproved = 1 ";
            else if (cboApprovedSelectedIndex == 1)
                sSql += "AND isApproved = 0 ";

            // Open lines (index 0) are those not closed and not yet fully matched, while index 1
            // takes the complement, closed or fully matched. Example on quantity: a line of 10
            // with 7 received and isClose 0 is open; with 10 received, or with isClose 1, it is
            // listed as closed.
            if (cboBaseSelectedIndex == 0)
            {
                if (cboClosedSelectedIndex == 0)
                    sSql += "AND isClose = 0 AND nQty <> nTotalQtl ";
                else if (cboClosedSelectedIndex == 1)
                    sSql += "AND (isClose = 1 OR nQty = nTotalQtl) ";
            }
            else
            {
                if (cboClosedSelectedIndex == 0)
                    sSql += "AND isClose = 0 AND nTotal <> nTotalAmt ";
                else if (cboClosedSelectedIndex == 1)
                    sSql += "AND (isClose = 1 OR nTotal = nTotalAmt) ";
            }

            if (cboEmployeeValueString != "")
                sSql += "AND sEmp = '" + cboEmployeeValueString.Replace("'", "''") + "'";

            sSql += "ORDER BY dtDate, sDocu ";

            DataSet ds = JALRABEXUtility.getDataSet(sSql, false);

            // The rows of the first table are replaced on each call. The table must already hold
            // every column written below, including Type.
            dsRpt.Tables[0].Rows.Clear();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DataRow dr1 = dsRpt.Tables[0].Rows.Add();

                // Dates are stored as strings in the current date format, and amounts as text
                // formatted for each row's own currency.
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

                // An empty sDtlDocu means no referring line of the chosen kind. Zeros are shown in
                // the row's currency format and Type stays empty.
                if ((dr["sDtlDocu"] + "") == "")
                {
                    dr1["Qty2"] = "0";
                    dr1["Amt2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Gst2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Total2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), 0);
                    dr1["Ref"] = "";
                    dr1["Type"] = "";
                }
                else
                {
                    dr1["Qty2"] = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlQty"]);
                    dr1["Amt2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlAmt"]));
                    dr1["Gst2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlGst"]));
                    dr1["Total2"] = JALRABEX.Utility.JALRABEXUtility.convertAmountToCurrencyFormat((dr["sCurrency"] + ""), JALRABEX.Utility.JALRABEXConvert.ToDecimal(dr["nDtlTotal"]));
                    dr1["Ref"] = dr["sDtlDocu"];
                    // Type follows the header flag, the same test that chose which table fed
                    // sDtlDocu.
                    if (JALRABEX.Utility.JALRABEXConvert.ToBoolean(dr["isInvoice"]))
                        dr1["Type"] = "SI";
                    else
                        dr1["Type"] = "RO";
                }
            }

            // The source rows go on as table "Total": the preview sums their quantities and amounts (frmCommonPreview.TotalDataTable).
            if (dsRpt.Tables.Contains("Total")) dsRpt.Tables.Remove("Total");
            // A DataTable can belong to only one DataSet, so a copy is added. Removing the old
            // Total first lets repeated calls on the same dsRpt avoid a duplicate-name error.
            DataTable dtTotal = ds.Tables[0].Copy();
            dtTotal.TableName = "Total";
            dsRpt.Tables.Add(dtTotal);
            return dsRpt;

        }
    }
}
