/*
 * Looks up master data for transactions: business-partner, tax, item, chart-of-account,
 * payment-term, job and country values. Most lookups read rows cached in CurrentAccess.buffer,
 * either by primary key through getRowByPK or by DataTable.Select with a filter. A few run SQL
 * through getDataTable instead. Nearly every lookup swallows any exception and returns a neutral
 * default ("", 0, false, the input date or the company currency), so callers cannot tell a missing
 * record from an empty field. Several results feed each other: item group flags come from
 * getItemGroup, and currency from getBankChartCode and getChartCurrency. The DataGridView helpers
 * at the end write the looked-up or formatted values straight into the detail-row cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Returns the partner's GstRegistration value as getBPDefaultValue gives it, with the
        /// second argument fixed to false.
        /// </summary>
        public static string getBPGSTNo(string sBP)
        {
            string sGST = "";

            sGST = getBPDefaultValue(sBP, false, "GstRegistration");

            return sGST;
        }

        /// <summary>
        /// Resolves the customer group through getBPGroup(sBP, "C") and picks one posting column
        /// from that group's row. sType is one of IV_D, IV_C, DN_D, DN_C, CN_D or CN_C, where the
        /// letter after the underscore chooses the debit or credit column. For example, "CN_C"
        /// returns sCNcredit. An unknown sType, or a group with no matching row, leads to "".
        /// </summary>
        public static string getCustomerChartCode(string sBP, string sType)
        {
            string sBP_GRP = getBPGroup(sBP, "C");

            try
            {

                // If no group row matches, the array is empty and arrDR[0] throws; the catch below
                // turns that into "".
                DataRow[] arrDR = CurrentAccess.buffer.bfBPCustomerGrp.Data.Select("sBPCustomerGrpName='" + sBP_GRP + "'");
                switch (sType)
                {
                    // Appending "" turns a DBNull or null column into "" rather than the text
                    // "null".
                    case "IV_D": return arrDR[0]["sIVdebit"] + "";
                    case "IV_C": return arrDR[0]["sIVcredit"] + "";
                    case "DN_D": return arrDR[0]["sDNdebit"] + "";
                    case "DN_C": return arrDR[0]["sDNcredit"] + "";
                    case "CN_D": return arrDR[0]["sCNdebit"] + "";
                    case "CN_C": return arrDR[0]["sCNcredit"] + "";
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Reads the isLastSellingPrice flag from the customer's group row, found the same way as
        /// in getCustomerChartCode; any lookup failure yields false.
        /// </summary>
        public static bool isBaseOnLastSellingPrice(string sBP)
        {
            string sBP_GRP = getBPGroup(sBP, "C");

            try
            {

                DataRow[] arrDR = CurrentAccess.buffer.bfBPCustomerGrp.Data.Select("sBPCustomerGrpName='" + sBP_GRP + "'");
                return JALRABEXConvert.ToBoolean(arrDR[0]["isLastSellingPrice"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Vendor counterpart of getCustomerChartCode, and it accepts the same IV_/DN_/CN_ keys.
        /// The group comes from getBPGroup(sBP, "V"), and the values are read from the vendor
        /// group's sSI, sSD and sSC debit and credit columns. For example, "DN_D" returns sSDdebit.
        /// </summary>
        public static string getVendorChartCode(string sBP, string sType)
        {
            string sBP_GRP = getBPGroup(sBP, "V");

            try
            {

                DataRow[] arrDR = CurrentAccess.buffer.bfBPVendorGrp.Data.Select("sBPVendorGrpName='" + sBP_GRP + "'");
                switch (sType)
                {
                    case "IV_D": return arrDR[0]["sSIdebit"] + "";
                    case "IV_C": return arrDR[0]["sSIcredit"] + "";
                    case "DN_D": return arrDR[0]["sSDdebit"] + "";
                    case "DN_C": return arrDR[0]["sSDcredit"] + "";
                    case "CN_D": return arrDR[0]["sSCdebit"] + "";     
                    case "CN_C": return arrDR[0]["sSCcredit"] + "";
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Finds the payment term whose sPayCode equals sTerm and returns its sPayName, or "" when
        /// there is no match.
        /// </summary>
        public static string getPayTermName(string sTerm)
        {
            try
            {
                DataRow[] arrDR = CurrentAccess.buffer.bfPayTerm.Data.Select("sPayCode='" + sTerm + "'");
                return arrDR[0]["sPayName"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Adds the term's iPayMonth months first and then its iPayDay days. The order matters
        /// because AddMonths clamps to the last day of a shorter month. With 1 month and 15 days,
        /// the 31st of a month followed by a 30-day month becomes the 30th, then 15 days later.
        /// Reversing the order can give a different date. An unknown term returns dtDate unchanged.
        /// </summary>
        public static DateTime getDueDate(DateTime dtDate, string sTerm)
        {
            try
            {
                DataRow[] arrDR = CurrentAccess.buffer.bfPayTerm.Data.Select("sPayCode='" + sTerm + "'");
                DateTime dt = dtDate.AddMonths(JALRABEXConvert.ToInt32(arrDR[0]["iPayMonth"]));
                return dt.AddDays(JALRABEXConvert.ToInt32(arrDR[0]["iPayDay"]));
            }
            catch { }

            return dtDate;
        }

        /// <summary>
        /// Returns nTaxPercent as stored; for a stored 9 this gives 9, where getTaxPercentage gives
        /// 0.09. An empty code or failed lookup gives 0.
        /// </summary>
        public static decimal getTaxPercent(string sTax)
        {
            if (sTax == "") return 0;
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);
                return JALRABEXConvert.ToDecimal(drTax["nTaxPercent"]);
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Same lookup as getTaxPercent but divided by 100, giving a fraction ready to multiply
        /// with an amount: 9 becomes 0.09.
        /// </summary>
        public static decimal getTaxPercentage(string sTax)
        {
            if (sTax == "") return 0;
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);
                return JALRABEXConvert.ToDecimal(drTax["nTaxPercent"]) / 100;
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Returns the tax row's sTaxDescription, or "" for an empty code or a failed lookup.
        /// </summary>
        public static string getTaxDescription(string sTax)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);
                return drTax["sTaxDescription"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the sTaxIras column. Unlike getTaxC5Code, an empty code gives "" instead of a
        /// default.
        /// </summary>
        public static string getTaxIrasCode(string sTax) {
            if (sTax == "") return "";
            try {
              DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);
              return drTax["sTaxIras"] + "";
            } catch { }

            return "";
        }

        public static string getTaxC5Code(string sTax, bool isAR)
        {   // If no tax code, 5C auto to NG(AR) NR(AP)
            if (sTax == "") { if (isAR) return "NG"; else return "NR"; }
            // Else follow tax code field, if empty, will be actual 5C empty value
            try
            {
                // Reads the same sTaxIras column as getTaxIrasCode, so the two differ only for an
                // empty sTax. A non-empty code that cannot be looked up still falls through to ""
                // below.
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);
                return drTax["sTaxIras"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Works purely on the string with no buffer lookup. When the company is not GST registered
        /// it returns "NG" even for an empty code. Otherwise a trailing 7, 8 or 9 is stripped. For
        /// example, "ABC8" becomes "ABC", "ABC5" is unchanged, and a bare "9" becomes "".
        /// </summary>
        public static string getTaxNonPEPPOLCode(string sTax)
        {
            if (!CurrentAccess.isCompanyGstRegistered) return "NG";

            if (sTax == "") return "";

            char ss = sTax[sTax.Length - 1];
            switch (ss)
            {
                case '7':
                case '8':
                case '9':
                    return sTax.Remove(sTax.Length - 1);
            }

            return sTax;
        }

        /// <summary>
        /// Returns the tax row's sTaxPeppol column. As in getTaxNonPEPPOLCode, a company that is
        /// not GST registered gets "NG" before the empty-code check.
        /// </summary>
        public static string getTaxPEPPOLCode(string sTax)
        {
            if (!CurrentAccess.isCompanyGstRegistered) return "NG";

            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK(sTax);
                return drTax["sTaxPeppol"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Reverse lookup from a PEPPOL code to a tax code, limited to input taxes (sTaxType 'I')
        /// that are not hidden. A NULL isTaxHidden counts as not hidden through ISNULL. Single
        /// quotes are doubled before the value is placed in the SQL literal. With several matches
        /// the first returned row wins; the query has no ORDER BY.
        /// </summary>
        public static string getTaCodeFromPeppol(string sTax)
        {

            if (sTax == "") return "";
            try
            {
                string sSQL = "SELECT * FROM jalrabexTax WHERE sTaxPeppol = '" + sTax.Replace("'", "''") + "' AND sTaxType = 'I' AND ISNULL(isTaxHidden, 0) = 0";
                DataTable dtl = getDataTable(sSQL);
                if (dtl.Rows.Count > 0)
                {
                    return dtl.Rows[0]["sTaxCode"] + "";

                }
                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Same as getTaCodeFromPeppol except it matches output taxes (sTaxType 'O').
        /// </summary>
        public static string getTaxCodeFromPeppolOutput(string sTax)
        {

            if (sTax == "") return "";
            try
            {
                string sSQL = "SELECT * FROM jalrabexTax WHERE sTaxPeppol = '" + sTax.Replace("'", "''") + "' AND sTaxType = 'O' AND ISNULL(isTaxHidden, 0) = 0";
                DataTable dtl = getDataTable(sSQL);
                if (dtl.Rows.Count > 0)
                {
                    return dtl.Rows[0]["sTaxCode"] + "";

                }
                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Maps an IRAS-style code to a PEPPOL tax category using fixed comparisons.
        /// </summary>
        public static string getPeppolTaxFromIrasTax(string irascode)
        {
            /*
            GST | 9% (Standard Rate) | TX
            GST | 0% (Zero Rated) | ZP
            GST | 0% (Exempt Supplies) | EP
            GST | Out-of-Scope Supplies | OP
            GST | Approved Trader Scheme | TXCA
            GST | 9% (Import) | IM
            GST Exempt (IGDS) | GST Exempt (IGDS) | IGDS
            GST BL | No GST (Broughtforwared)| BL
            (empty) or NR | No GST | NR
            GST | 0% (RE) | TXRC-TS
            GST | 0% (ESS) OSS) | TX-ESS
            GST | 0% (ESS) IOSS) | TXRC-ESS
            GST | 0% (ESS) IOSS) IMPORT | IM-ESS
            18% Export where supply of goods or services is taxed at a rate of 18 percent.' | X | TX-N33
            18% (RE) | TXRC-N33
            18% (IOSS) | IM-N33
            0% (Exempt Supplies) Regime 1 | TX-RE
            0% (Exempt Supplies) Regime 2 | TXRC-RE
            0% (Exempt Supplies) Regime 3 | IM-RE
            GST | Not Applicable for Tax Returns | TXNA 
             */
            if (irascode == "TX") return "SR";
            // Every comparison is exact and case-sensitive. Codes matched nowhere fall through and
            // are returned unchanged, while IGDS, BL and the ESS, N33 and RE import or
            // reverse-charge variants map deliberately to "".
            if (irascode == "ZP") return "ZR";
            if (irascode == "EP") return "ER";
            if (irascode == "OP") return "OS";
            if (irascode == "TXCA") return "SRCA-C";
            if (irascode == "IM") return "DS";
            if (irascode == "ME") return "SROVR";
            if (irascode == "IGDS" || irascode == "BL") return "";
            // An empty code is treated like NR here and gives "NG", whereas several other helpers
            // return "" for empty input.
            if (irascode == "NR" || irascode == "") return "NG";

            if (irascode == "TXRC-TS") return "SRRC";
            if (irascode == "TX-ESS") return "ES33";
            if (irascode == "TXRC-ESS" || irascode == "IM-ESS") return "";
            if (irascode == "TX-N33") return "ESN33";
            if (irascode == "TXRC-N33" || irascode == "IM-N33") return "";
            if (irascode == "TX-RE") return "SRCA-S";
            if (irascode == "TXRC-RE" || irascode == "IM-RE") return "";
            if (irascode == "TXNA") return "NA";

            return irascode;
        }

        /// <summary>
        /// Normally returns the tax's own sChartCode. When the tax's sTaxSetting JSON converts and
        /// its SameChart is true, the caller's sChartCode is returned instead, so the tax posts to
        /// the same account as the line.
        /// </summary>
        public static string getTaxChartCode(string sTax, string sChartCode)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                // The inner catch isolates JSON failures. An empty or malformed sTaxSetting falls
                // back to the tax's sChartCode instead of returning "".
                try
                {
                    NorsaVexTaxSetting ST = ConvertFromJson(drTax["sTaxSetting"] + "");
                    if (ST.SameChart) return sChartCode;
                }
                catch { }

                return drTax["sChartCode"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// True only when the tax row's sOtherProperties XML holds a PrescribedTax element whose
        /// text JALRABEXConvert.ToBoolean accepts as true. An empty code or missing row gives
        /// false.
        /// </summary>
        public static bool checkPrescribedTax(string sTax)
        {
            if (sTax == "") return false;
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    // A missing or malformed sOtherProperties XML makes getOtherProperties return
                    // "". That then converts to false here, unless JALRABEXConvert treats it
                    // differently.
                    return JALRABEXConvert.ToBoolean(getOtherProperties(sProp, "PrescribedTax"));
                }
                catch { }

                return false;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns the text of the PrescribedInputTax element in the tax's sOtherProperties XML, or
        /// "" if the code, row or element is missing.
        /// </summary>
        public static string getPrescribedInputTax(string sTax)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    return getOtherProperties(sProp, "PrescribedInputTax");
                }
                catch { }

                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Output-side partner of getPrescribedInputTax; reads the PrescribedOutputTax element.
        /// </summary>
        public static string getPrescribedOutputTax(string sTax)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    return getOtherProperties(sProp, "PrescribedOutputTax");
                }
                catch { }

                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Same pattern as checkPrescribedTax, reading the ReverseGST element instead.
        /// </summary>
        public static bool checkReverseTax(string sTax)
        {
            if (sTax == "") return false;
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    return JALRABEXConvert.ToBoolean(getOtherProperties(sProp, "ReverseGST"));
                }
                catch { }

                return false;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns the ReverseInputTax element's text from sOtherProperties, or "" when it is
        /// absent.
        /// </summary>
        public static string getReverseInputTax(string sTax)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    return getOtherProperties(sProp, "ReverseInputTax");
                }
                catch { }

                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the ReverseOutputTax element's text from sOtherProperties, or "" when it is
        /// absent.
        /// </summary>
        public static string getReverseOutputTax(string sTax)
        {
            if (sTax == "") return "";
            try
            {
                DataRow drTax = CurrentAccess.buffer.bfTax.getRowByPK( sTax);

                try
                {
                    string sProp = drTax["sOtherProperties"] + "";
                    return getOtherProperties(sProp, "ReverseOutputTax");
                }
                catch { }

                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Parses sXml and returns the text of the first element named sTag anywhere in the
        /// document. If that element has children, InnerText joins all their text. Empty or
        /// malformed XML makes LoadXml throw. A missing tag makes the node null, so reading
        /// InnerText throws. Both cases end in "".
        /// </summary>
        public static string getOtherProperties(string sXml, string sTag)
        {
            try
            {
                var doc = new System.Xml.XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities referenced
                // by the stored XML.
                doc.XmlResolver = null;
                doc.LoadXml(sXml);
                System.Xml.XmlNode node = doc.GetElementsByTagName(sTag)[0];
                return node.InnerText;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Returns the item's sItemDescription from the item buffer, or "" on any failure.
        /// </summary>
        public static string getItemDescription(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return drItem["sItemDescription"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the item's base unit from sItemDtlUOM; setDetailUOM uses it when no alternate
        /// UOM code is chosen.
        /// </summary>
        public static string getItemUOM(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return drItem["sItemDtlUOM"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Looks up the sUOMUnit of an alternate unit in jalrabexItemUOM. Null arguments become ""
        /// through the + "" before their quotes are doubled. No matching row, or an error, gives
        /// "".
        /// </summary>
        public static string getItemMultiUOM(string sItem, string sUOMCode)
        {
            try
            {
                string sSQL = "SELECT * FROM [jalrabexItemUOM] WHERe sItemCode = '" + (sItem + "").Replace("'", "''") + "' AND sUOMCode = '" + (sUOMCode + "").Replace("'", "''") + "'";
                DataTable dtl = getDataTable(sSQL);
                if (dtl.Rows.Count > 0) return dtl.Rows[0]["sUOMUnit"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Fills a detail row's DetailUOM and DetailPrice from the item in DetailItem and the code
        /// in DetailUOMCode. An empty code uses the base UOM and the item's base price. Otherwise
        /// it uses the alternate unit and the price for that UOM. A zero alternate price returns
        /// false and keeps the old DetailPrice, though DetailUOM has already been updated.
        /// </summary>
        public static bool setDetailUOM(DataGridViewRow grdRow)
        {
            string sItem = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"]);
            string sUOM = grdRow.Cells["DetailUOMCode"].Value + "";
            if (sUOM == "")
            {
                grdRow.Cells["DetailUOM"].Value = JALRABEXUtility.getItemUOM(sItem);
                // The format shows at least 2 and at most 6 decimals: 1234.5 gives "1,234.50" and
                // 1.2345678 gives "1.234568".
                grdRow.Cells["DetailPrice"].Value = JALRABEXUtility.getItemPrice(sItem).ToString("#,##0.00####");
            }
            else
            {
                grdRow.Cells["DetailUOM"].Value = JALRABEXUtility.getItemMultiUOM(sItem, sUOM);
                decimal nPrice = JALRABEXUtility.getItemPrice(sItem, sUOM);
                if (nPrice != 0) grdRow.Cells["DetailPrice"].Value = nPrice.ToString("#,##0.00####");
                else return false;
            }
            return true;
        }
            
    /// <summary>
    /// Returns the item's sItemGroupCode. The remark, inventory and chart-edit checks below all
    /// start from this value.
    /// </summary>
    public static string getItemGroup(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return drItem["sItemGroupCode"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// True when the item's group is flagged as a remark group. An unknown item gives group "",
        /// which normally gives false.
        /// </summary>
        public static bool isItemRemark(string sItem)
        {
            string sGRP = getItemGroup(sItem);
            return isItemGroupRemark(sGRP);
        }

        /// <summary>
        /// Reads isItemGroupRemark from the item group buffer by primary key; any failure gives
        /// false.
        /// </summary>
        public static bool isItemGroupRemark(string sGroup)
        {
            try
            {
                DataRow drGRP = CurrentAccess.buffer.bfItemGroup.getRowByPK( sGroup);
                return JALRABEXConvert.ToBoolean(drGRP["isItemGroupRemark"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Reads isItemDtlInactive. An unknown item counts as active (false), so checkItemCode lets
        /// it through.
        /// </summary>
        public static bool isItemInactive(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return JALRABEXConvert.ToBoolean(drItem["isItemDtlInactive"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Resolves the item's group and reads its isItemGroupInventory flag with a Select. An
        /// empty item, unknown group or missing row gives false.
        /// </summary>
        public static bool isItemInventory(string sItem)
        {
            if (sItem == "") return false;
            string sGroup = getItemGroup(sItem);
            try
            {
                DataRow[] arrDR = CurrentAccess.buffer.bfItemGroup.Data.Select("sItemGroupCode = '" + sGroup + "'");
                return JALRABEXConvert.ToBoolean(arrDR[0]["isItemGroupInventory"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Same group lookup as isItemInventory, reading isItemGroupChartEdit; it has no empty-item
        /// shortcut, so an empty item simply fails the lookup and gives false.
        /// </summary>
        public static bool isItemChartEdit(string sItem)
        {
            string sGroup = getItemGroup(sItem);
            try
            {
                DataRow[] arrDR = CurrentAccess.buffer.bfItemGroup.Data.Select("sItemGroupCode = '" + sGroup + "'");
                return JALRABEXConvert.ToBoolean(arrDR[0]["isItemGroupChartEdit"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Mixes two ways of reporting. A blank code returns a message string, while an inactive
        /// item throws an Exception. Callers need to check the return value and also catch. A
        /// valid, active item returns "".
        /// </summary>
        public static string checkItemCode(string sItem)
        {
            if (sItem == "") return "Item Code cannot be blank.";
            if (isItemInactive(sItem)) throw new Exception("Item " + sItem + " is inactive. Transaction not allowed for this item");
            return "";
        }

        /// <summary>
        /// Reads the group flags and accounts from the item's own buffer row, not from the group
        /// buffer. COG, STK and UNB accounts are returned only when isItemGroupInventory is true.
        /// INC and COS are returned only when isItemGroupPriority is true. Any other sType, an
        /// unset flag or a missing item gives "".
        /// </summary>
        public static string getItemChartCode(string sItem, string sType)
        {            
            try
            {
                DataRow[] arrDR = CurrentAccess.buffer.bfItem.Data.Select("sItemCode = '" + sItem + "'");
                bool isInven = JALRABEXConvert.ToBoolean(arrDR[0]["isItemGroupInventory"]);
                bool isProf = JALRABEXConvert.ToBoolean(arrDR[0]["isItemGroupPriority"]);

                switch (sType)
                {
                    case "COG": if (isInven) return arrDR[0]["sItemGroupCost"] + "";
                        break;
                    case "STK": if (isInven) return arrDR[0]["sItemGroupStock"] + "";
                        break;
                    case "UNB": if (isInven) return arrDR[0]["sItemGroupUnbill"] + "";
                        break;
                    case "INC": if (isProf) return arrDR[0]["sItemGroupIncome"] + "";
                        break;
                    case "COS": if (isProf) return arrDR[0]["sItemGroupCOS"] + "";
                        break;
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns nItemDtlCost, or 0 when the item cannot be read.
        /// </summary>
        public static decimal getItemCost(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return JALRABEXConvert.ToDecimal(drItem["nItemDtlCost"]);
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Number of quantity decimals for the item. On failure it returns 6, the same count the
        /// quantity format allows.
        /// </summary>
        public static int getItemDecimal(string sItem)
        {
            try
            {
                DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK( sItem);
                return JALRABEXConvert.ToInt32(drItem["iItemQtyDecimal"]);
            }
            catch { }

            return 6;
        }

        /// <summary>
        /// Builds a numeric format from the item's decimal count. 0 gives "#,##0" and 3 gives
        /// "#,##0.000", padded with exactly iPlace zeros. A negative count gives "".
        /// </summary>
        public static string getItemDecimalFormat(string sItem)
        {
            int iPlace = getItemDecimal(sItem);
            if (iPlace < 0) return "";

            string sFormat = "#,##0";
            if (iPlace > 0)
            {
                sFormat = "#,##0.";
                sFormat = sFormat.PadRight(sFormat.Length + iPlace, '0');
            }

            return sFormat;
        }

        /// <summary>
        /// Reads nReOrderQty1 for the item in the current company straight from the database. The N
        /// prefix makes the literal Unicode. Several rows leave the last one's value, and no rows
        /// leave 0. The call is not wrapped in a try here, so any exception getDataTable raises
        /// reaches the caller.
        /// </summary>
        public static decimal getItemMinQty(string sItem)
        {
            decimal Tqty = 0;
            string sSQL = "SELECT nReOrderQty1 FROM jalrabexItemDtl WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sItemCode = N'" + (sItem + "").Replace("'", "''") + "'";
            DataTable dtl = getDataTable(sSQL);
            foreach (DataRow drItem in dtl.Rows)
                Tqty = JALRABEXConvert.ToDecimal(drItem["nReOrderQty1"]);
            return Tqty;
        }

        /// <summary>
        /// Reads isItemCatControl for a category-1 code; a failed lookup gives false.
        /// </summary>
        public static bool isItemCategory1Ctrl(string sCat)
        {
            try
            {
                DataRow drCat = CurrentAccess.buffer.bfItemCategory1.getRowByPK( sCat);
                return JALRABEXConvert.ToBoolean(drCat["isItemCatControl"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Same as isItemCategory1Ctrl but against the category-2 buffer.
        /// </summary>
        public static bool isItemCategory2Ctrl(string sCat)
        {
            try
            {
                DataRow drCat = CurrentAccess.buffer.bfItemCategory2.getRowByPK( sCat);
                return JALRABEXConvert.ToBoolean(drCat["isItemCatControl"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns the adjustment's sAdjType, or "" on failure.
        /// </summary>
        public static string getAdjustmentType(string sCode)
        {
            try
            {
                DataRow drAdj = CurrentAccess.buffer.bfAdjustment.getRowByPK( sCode);
                return drAdj["sAdjType"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the adjustment's sAdjChart account, or "" on failure.
        /// </summary>
        public static string getAdjustmentChartCode(string sCode)
        {
            try
            {
                DataRow drAdj = CurrentAccess.buffer.bfAdjustment.getRowByPK( sCode);
                return drAdj["sAdjChart"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Currency of a payment mode, taken from the currency of the mode's bank account. An
        /// unknown mode gives chart "", and getChartCurrency then falls back to the company
        /// currency. The check below also covers a chart that exists but has an empty
        /// sCurrencyCode.
        /// </summary>
        public static string getModeCurrency(string sMode)
        {
            string sChart = getBankChartCode(sMode);
            string sCurr = getChartCurrency(sChart);

            if (sCurr == "") sCurr = CurrentAccess.sCompanyCurrency;

            return sCurr;
        }

        /// <summary>
        /// Returns the mode's sChartBank account, or "" on failure.
        /// </summary>
        public static string getBankChartCode(string sMode)
        {
            try
            {
                DataRow drMode = CurrentAccess.buffer.bfMode.getRowByPK( sMode);
                return drMode["sChartBank"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Reads sChartCharges. The row is found with DataRowCollection.Find directly instead of
        /// getRowByPK, which needs a primary key on the mode table. A missing row gives "".
        /// </summary>
        public static string getChargesChartCode(string sMode)
        {
            try
            {
                DataRow drMode = CurrentAccess.buffer.bfMode.Data.Rows.Find(sMode);
                return drMode["sChartCharges"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Picks the default cheque layout for a bank account. The chart's currency and bank are
        /// joined as "&lt;currency&gt;-&lt;bank&gt;", for example "USD-B1", and matched against
        /// sChequeType with isChequeDefault = 1. With several defaults, sorting by sChequeCode
        /// makes the lowest code win. No match gives "".
        /// </summary>
        public static string getChequeLayout(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK( sChart);
                string sCurr = drChart["sCurrencyCode"] + "";
                string sBank = drChart["sChartBank"] + "";
                DataView dv = new DataView(CurrentAccess.buffer.bfCheque.Data);
                dv.RowFilter = "sChequeType = '" + sCurr + "-" + sBank + "' AND isChequeDefault = 1";
                dv.Sort = "sChequeCode";
                DataTable dt = dv.ToTable();

                return dt.Rows[0]["sChequeCode"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the account's sChartDescription, or "" on failure.
        /// </summary>
        public static string getChartDescription(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK( sChart);
                return drChart["sChartDescription"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Unlike most lookups here, failure falls back to CurrentAccess.sCompanyCurrency, not "".
        /// An existing account with an empty currency still returns "".
        /// </summary>
        public static string getChartCurrency(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK( sChart);
                return drChart["sCurrencyCode"] + "";
            }
            catch { }

            return CurrentAccess.sCompanyCurrency;
        }

        /// <summary>
        /// True only for category code "90"; an unknown account gives false.
        /// </summary>
        public static bool isChartBank(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                string sCat = drChart["sCategoryCode"] + "";

                if (sCat == "90")
                    return true;
                else
                    return false;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// True for category codes "12" and "22", the two codes getChartBPCategory maps to "C" and
        /// "V".
        /// </summary>
        public static bool isChartBP(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                string sCat = drChart["sCategoryCode"] + "";

                if (sCat == "12" || sCat == "22")
                    return true;
                else
                    return false;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Maps category "12" to "C" and "22" to "V", the same letters passed to getBPGroup. Any
        /// other category or failed lookup gives "".
        /// </summary>
        public static string getChartBPCategory(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                string sCat = drChart["sCategoryCode"] + "";

                if (sCat == "12")
                    return "C";
                else if (sCat == "22")
                    return "V";
                else
                    return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// True only when the category is one of the thirteen codes listed; every other or unknown
        /// category gives false.
        /// </summary>
        public static bool isChartNegative(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                string sCat = drChart["sCategoryCode"] + "";

                if (sCat == "31" || sCat == "32" || sCat == "33" || sCat == "34" ||
                    sCat == "35" || sCat == "36" || sCat == "37" || sCat == "38" ||
                    sCat == "40" || sCat == "41" || sCat == "50" || sCat == "51" || sCat == "71")
                    return true;
                else
                    return false;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns the raw sCategoryCode, or "" on failure.
        /// </summary>
        public static string getChartCategory(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                return drChart["sCategoryCode"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Returns the account's sChartDep column, or "" on failure.
        /// </summary>
        public static string getChartDeprication(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                return drChart["sChartDep"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Despite its name this returns a string: the first character of sChartGrpCode. An empty
        /// group code, or a failed lookup, gives "0".
        /// </summary>
        public static string isChartShowTrans(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                string sGRP = drChart["sChartGrpCode"] + "";
                if (sGRP.Length >= 1) return sGRP.Substring(0, 1);
                else return "0";
            }
            catch { }

            return "0";
        }

        /// <summary>
        /// Reads the account's isInactive flag; unknown accounts count as active.
        /// </summary>
        public static bool isChartInactive(string sChart)
        {
            try
            {
                DataRow drChart = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
                return JALRABEXConvert.ToBoolean(drChart["isInactive"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Linear search of CurrentAccess.CategoryList, returning the Text of the first item whose
        /// Value equals sCode, or "".
        /// </summary>
        public static string getChartCategoryName(string sCode)
        {
            foreach (JALRABEX.Utility.JALRABEXListItemString item in CurrentAccess.CategoryList)
            {
                if (item.Value == sCode) return item.Text;
            }
            return "";
        }

        /// <summary>
        /// Returns the job's sJobDescription, or "" on failure.
        /// </summary>
        public static string getJobDescription(string sCode)
        {
            try
            {
                DataRow drJob = CurrentAccess.buffer.bfJob.getRowByPK(sCode);
                return drJob["sJobDescription"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Unlike checkItemCode it never throws: a completed job returns a message, anything else,
        /// including an unknown job, returns "".
        /// </summary>
        public static string checkJobCode(string sJob)
        {
            if (isJobComplete(sJob)) return "Job " + sJob + " is completed. Transaction not allowed for this job";
            return "";
        }

        /// <summary>
        /// Reads isJobComplete; a job that cannot be read counts as not complete.
        /// </summary>
        public static bool isJobComplete(string sJob)
        {
            try
            {
                DataRow drJob = CurrentAccess.buffer.bfJob.getRowByPK( sJob);
                return JALRABEXConvert.ToBoolean(drJob["isJobComplete"]);
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns sCountryName for the code, with "" for an empty code or failed lookup.
        /// </summary>
        public static string getCountryName(string sCode)
        {
            if (sCode == "") return "";
            try
            {
                DataRow drCountry = CurrentAccess.buffer.bfCountry.getRowByPK(sCode);
                return drCountry["sCountryName"] + "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Truth table: customer and debit give "DN", customer and credit "CN", vendor and debit
        /// "SD", vendor and credit "SC".
        /// </summary>
        public static string getCDType(bool isCustomer, bool isDebit)
        {
            if (isCustomer && isDebit) return "DN";
            else if (isCustomer && !isDebit) return "CN";
            else if (!isCustomer && isDebit) return "SD";
            else return "SC";
        }

        /// <summary>
        /// Replaces the cell value with a decimal, not a formatted string. A value that fails
        /// conversion becomes 0.
        /// </summary>
        public static void formatDetailCell(DataGridViewCell grdCell)
        {
            try
            {
                grdCell.Value = JALRABEXConvert.ToDecimal(grdCell.Value);
            }
            catch { grdCell.Value = 0; }
        }

        /// <summary>
        /// Looks up the currency's decimal places and format, then formats the cell as in the
        /// overload below.
        /// </summary>
        public static void formatDetailCell(DataGridViewCell grdCell, string sCurrency)
        {
            int iDecimal = JALRABEXUtility.getDecimalPlace(sCurrency);
            string sFormat = JALRABEXUtility.getDecimalFormat(sCurrency);
            formatDetailCell(grdCell, iDecimal, sFormat);
        }

        /// <summary>
        /// Rounds the cell value with JALRABEXMath.Round to iDecimal places and stores it as text
        /// formatted with sFormat. A value that fails conversion is replaced by 0 in the same
        /// format.
        /// </summary>
        public static void formatDetailCell(DataGridViewCell grdCell, int iDecimal, string sFormat)
        {
            try
            {
                grdCell.Value = (JALRABEXMath.Round(JALRABEXConvert.ToDecimal(grdCell.Value), iDecimal)).ToString(sFormat);
            }
            catch { grdCell.Value = (0).ToString(sFormat); }
        }

        /// <summary>
        /// Rounds DetailQty to the item's decimal count; a negative count is treated as 6. The
        /// format drops trailing zeros and shows at most six decimals. With 2 places, 3.456 becomes
        /// "3.46" and 5.00 becomes "5". Any failure leaves the cell unchanged.
        /// </summary>
        public static void formatDetailQtyCell(DataGridViewRow grdRow)
        {
            try
            {
                string sItem = JALRABEXCombobox.GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"]);
                int iPlace = getItemDecimal(sItem);
                if (iPlace < 0) iPlace = 6;

                decimal nPrice = JALRABEXConvert.ToDecimal(grdRow.Cells["DetailQty"].Value);
                grdRow.Cells["DetailQty"].Value = (JALRABEXMath.Round(nPrice, iPlace)).ToString("#,##0.######");
            }
            catch { }
        }

        /// <summary>
        /// Applies only to custom combo-box cells: their Value is replaced by the selected display
        /// text. Other cell types are left as they are.
        /// </summary>
        public static void validateDetailRow(DataGridViewRow grdRow, string sCol)
        {
            if (grdRow.Cells[sCol] is DataGridViewCustomColumn.ccComboBoxCell)
                grdRow.Cells[sCol].Value = JALRABEXCombobox.GetSelectedText((DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells[sCol]);
        }
    }
}
