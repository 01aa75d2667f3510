/*
 * Builds document numbers from format templates, checks whether a number is already taken, and
 * seeds default numbering rows for a new company. FormatDocuNumber expands the date, user-symbol
 * and zero-width tokens. isDocuNumberUsed maps a two-letter type to its table and, for most types,
 * filters by CurrentAccess.sCompanyCode. insertNewCompanyRunningNum adds one DocuNum insert per
 * type to the caller's transaction, each with the format "<type>.[00000000]", which
 * FormatDocuNumber can expand.
 */
using System;
using System.Data;
using JALRABEX.BusinessLayer;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    public class JALRABEXDocumentNumber
    {
        public static string FormatDocuNumber(string sFormat, int iNum)
        {
            string sStr = sFormat;
            // Date tokens use the local clock at call time, read separately for each token.
            sStr = sStr.Replace("[YYYY]", (DateTime.Now.ToString("yyyy")));
            sStr = sStr.Replace("[YY]", (DateTime.Now.ToString("yy")));
            sStr = sStr.Replace("[MM]", (DateTime.Now.ToString("MM")));
            sStr = sStr.Replace("[DD]", (DateTime.Now.ToString("dd")));
            // A null sUserSymbol makes Replace remove the [UU] token entirely.
            sStr = sStr.Replace("[UU]", CurrentAccess.sUserSymbol);
                   
            // Tries widths 1 to 10, adding one zero per pass; a token such as [00000] is replaced
            // by iNum padded to that width, e.g. 42 gives 00042, while a number wider than the
            // token prints in full.
            string sLen = "";
            for (int j = 0; j < 10; j++)
            {
                sLen += "0";
                if (sStr.IndexOf("[" + sLen + "]") != -1) sStr = sStr.Replace("[" + sLen + "]", iNum.ToString(sLen));
            }

            return sStr;
        }
        /// <summary>
        /// Returns true if a row with this number exists in the type's table for the current
        /// company; unknown types return false. DN, CN, SD and SC share one table, as do RV and PV,
        /// so a number is checked across the whole group; BP checks codes with no company filter.
        /// </summary>
        public static bool isDocuNumberUsed(string sType, string sNum)
        {
            string sSQL = "";
            string sNumText = sNum == null ? null : sNum.Replace("'", "''");
            string sCompanyText = CurrentAccess.sCompanyCode == null ? null : CurrentAccess.sCompanyCode.Replace("'", "''");
            switch (sType)
            {
                case "QO": //Quotation
                    sSQL = "SELECT sQONum FROM jalrabexQO WHERE sQONum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "DO": //Delvery Order
                    sSQL = "SELECT sDONum FROM jalrabexDO WHERE sDONum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "PI": //Proformer Invioce
                    sSQL = "SELECT sPINum FROM jalrabexPI WHERE sPINum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "IV": //Invioce
                    sSQL = "SELECT sIVNum FROM jalrabexIV WHERE sIVNum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "PO": //Purchase Order
                    sSQL = "SELECT sPONum FROM jalrabexPO WHERE sPONum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "RO": //Read Order
                    sSQL = "SELECT sRONum FROM jalrabexRO WHERE sRONum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "SI": //Self Invioce
                    sSQL = "SELECT sSINum FROM jalrabexSI WHERE sSINum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "DN": //Debit Note
                case "CN": //Credit Note
                case "SD": //Sales Debit Note
                case "SC": //Sales Credit Note
                    sSQL = "SELECT sCDNum FROM jalrabexCD WHERE sCDNum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "RV": //Receipt Voucher
                case "PV": //Payment Voucher
                    sSQL = "SELECT sRPNum FROM jalrabexRP WHERE sRPNum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "PC": //Petty Cash
                    sSQL = "SELECT sPCNum FROM jalrabexPC WHERE sPCNum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "JE": //Journal 
                    sSQL = "SELECT sJENum FROM jalrabexJE WHERE sJENum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "SA": //Stock Adjustment 
                    sSQL = "SELECT sSANum FROM jalrabexSA WHERE sSANum = '" + sNumText + "' AND sCompanyCode = '" + sCompanyText + "'";
                    break;
                case "BP":
                    sSQL = "SELECT sBPCode FROM jalrabexBP WHERE sBPCode = '" + sNumText + "'";
                    break;
                default:
                    return false;
            }
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            if (dt.Rows.Count == 0) return false; else return true;
        }
        /// <summary>
        /// Adds to tran one DocuNum per listed type, covering every type isDocuNumberUsed knows
        /// except BP. Each starts with next number 1, reset 0 and an empty last number, so the
        /// first QO formats to QO.00000001.
        /// </summary>
        public static void insertNewCompanyRunningNum(VALNOLIATransaction tran, string sCompany)
        {
            string[] sArr = { "QO", "DO", "PI", "IV", "DN", "CN", "RV", "PO", "RO", "SI", "SD", "SC", "PV", "PC", "JE", "SA" };
            foreach (string s in sArr)
            {
                // Each DocuNum is built on CurrentAccess.cnPublic and marked for insert.
                DocuNum docuNum = new DocuNum(CurrentAccess.cnPublic);
                docuNum.TransType = VALNOLIATransTypeEnum.Insert;
                docuNum.sCompanyCode = sCompany;
                docuNum.sNumType = s;
                docuNum.sNumName = "Default";
                docuNum.sNumFormat = s + ".[00000000]";
                docuNum.iNumNext = 1;
                docuNum.iNumReset = 0;
                docuNum.sNumLast = "";
                docuNum.sInsert_id = CurrentAccess.sUserId;
                docuNum.dtInsert_dt = JALRABEXDate.NowFormatted();
                docuNum.sLastUpdate_id = CurrentAccess.sUserId;
                docuNum.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                tran.Add(docuNum);
            }
        }
    }
}
