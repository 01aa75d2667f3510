/*
 * Prepares the inputs that report layouts consume: ReportParameter arrays and DataSets whose
 * columns follow common Detail* naming. The get...Info helpers append "key=value" strings to a
 * list the caller owns. Their no-code overloads write bracketed placeholder text, and their code
 * overloads read values from the CurrentAccess buffers, with most lookups falling back to empty
 * values. GetDocumentParameter, getReportParameter and getReportParameterList then wrap each list
 * entry in pipes and pack all of them into one "Info" parameter. dsReportDetail(DataSet, ...)
 * renames per-document detail columns and derives display and GST-inclusive fields;
 * filterDatasetRemarkStatus then turns remark rows into subtotal rows or removes them. The
 * parameterless dsReport* and ReportParameterList methods build sample data with the same names,
 * for working on a layout without a real document.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Has only static methods and no fields, so no state is kept between calls; shared data is
    /// read from CurrentAccess, and lists and DataSets passed in are changed in place.
    /// </summary>
    public class JALRABEXReportLayout
    {
        /// <summary>
        /// Returns exactly three parameters, in this order: Info, Hidden and ValueFormat. Unlike
        /// getReportParameter it adds no Company or Title parameter and no per-currency formats;
        /// the value format is only the one for sCurrency.
        /// </summary>
        public static ReportParameter[] GetDocumentParameter(List<string> sList, string sCurrency, bool bPrintLH, bool bHideImage, bool bHideLocal)
        {
            ReportParameter[] arp = new ReportParameter[3];
            string stmp, sNewPath, sHidden;

            // Each entry is wrapped as |entry|, so neighbouring entries meet as "||". For example,
            // sList ["a=1", "b=2"] gives "|a=1||b=2|" before the image folder entry is appended.
            // An empty list leaves only the image folder entry.
            stmp = "";
            foreach (string s in sList) 
                stmp += "|" + s + "|";

            // The folder path always ends with a backslash. The ImageFolder entry is appended
            // after the caller's entries, so it is always the last pair in Info.
            sNewPath = CurrentAccess.sConfigPath + "\\CompanyImage\\";
            stmp += "|ImageFolder=" + sNewPath + "|";
            
            // The third argument of the ReportParameter constructor is the visible flag, and it is
            // false for every parameter built in this class.
            arp[0] = new ReportParameter("Info", stmp, false);

            // Hidden is a three-character string of 0s and 1s in a fixed order: letterhead, image,
            // local. The first flag is inverted, because it is 1 when bPrintLH is false. For
            // example, bPrintLH true, bHideImage true and bHideLocal false give "010".
            sHidden = "";
            if (bPrintLH == false) sHidden += "1"; else sHidden += "0";
            if (bHideImage == true) sHidden += "1"; else sHidden += "0";
            if (bHideLocal == true) sHidden += "1"; else sHidden += "0";
            
            arp[1] = new ReportParameter("Hidden", sHidden, false);
            // The value format string depends only on sCurrency, through getDecimalFormat with its
            // second argument set to true.
            arp[2] = new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(sCurrency, true), false);
            return arp;
        }

        /// <summary>
        /// Returns Company, Info and Title, in that order. Info holds the caller's entries, then
        /// the image folder, then one number format entry for each row of the currency buffer.
        /// </summary>
        public static ReportParameter[] getReportParameter(List<string> sList, string sTitle)
        {
            ReportParameter[] arp = new ReportParameter[3];
            // The company name always comes from CurrentAccess, whatever company the entries in
            // sList describe.
            arp[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);

            string stmp, sNewPath;

            stmp = "";
            foreach (string s in sList)
                stmp += "|" + s + "|";
            
            sNewPath = CurrentAccess.sConfigPath + "\\CompanyImage\\";
            stmp += "|ImageFolder=" + sNewPath + "|";

            // Each currency row adds "|CODE=F;(F)|", where F is the format for that currency's
            // decimal count. In a .NET custom numeric format the section after the semicolon
            // applies to negative values, so negatives print in parentheses without a minus sign.
            foreach (DataRow row in CurrentAccess.buffer.bfCurrency.Data.Rows)
            {
                // Appending "" turns a DBNull code into an empty string rather than throwing.
                string sCurrencyCode = row["sCurrencyCode"] + "";
                int sCurrencyDecimals = JALRABEXConvert.ToInt32(row["sCurrencyDecimals"]);
                string sFormat = JALRABEXUtility.getDecimalFormat(sCurrencyDecimals);
                stmp += "|" + sCurrencyCode + "=" + sFormat + ";(" + sFormat + ")|";
            }

            arp[1] = new ReportParameter("Info", stmp, false);
            arp[2] = new ReportParameter("Title", sTitle, false);
            return arp;
        }

        /// <summary>
        /// Builds the same Company, Info and Title parameters as getReportParameter and then adds
        /// caller-defined extras. The report file at sRptPath is loaded first, so a missing or
        /// malformed file throws before any parameter is built.
        /// </summary>
        public static ReportParameter[] getReportParameterList(List<string> sList, string sTitle, List<JALRABEXListItemString> l_CustomParametersList, string sRptPath)
        {
            XmlDocument xmlValue = new XmlDocument();
            xmlValue.Load(sRptPath);

            // A List is used here because the number of parameters depends on how many custom
            // parameters the report declares.
            List<ReportParameter> arp = new List<ReportParameter>();
            arp.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));

            string stmp, sNewPath;

            stmp = "";
            foreach (string s in sList)
                stmp += "|" + s + "|";

            sNewPath = CurrentAccess.sConfigPath + "\\CompanyImage\\";
            stmp += "|ImageFolder=" + sNewPath + "|";

            foreach (DataRow row in CurrentAccess.buffer.bfCurrency.Data.Rows)
            {
                string sCurrencyCode = row["sCurrencyCode"] + "";
                int sCurrencyDecimals = JALRABEXConvert.ToInt32(row["sCurrencyDecimals"]);
                string sFormat = JALRABEXUtility.getDecimalFormat(sCurrencyDecimals);
                stmp += "|" + sCurrencyCode + "=" + sFormat + ";(" + sFormat + ")|";
            }

            arp.Add(new ReportParameter("Info", stmp, false));
            arp.Add(new ReportParameter("Title", sTitle, false));

            // Each custom item supplies the parameter name in Value and the parameter value in
            // Text.
            foreach (JALRABEXListItemString lis in l_CustomParametersList)
            {
                // This is a plain text match against the serialized report XML. A parameter is
                // added only if the report contains exactly <ReportParameter Name="X"> with no
                // further attributes on that element. Items whose name does not appear in that
                // form are skipped silently.
                if (xmlValue.InnerXml.Contains("<ReportParameter Name=\"" + lis.Value + "\">"))
                    arp.Add(new ReportParameter(lis.Value, lis.Text, false));
            }

            // The order is Company, Info, Title, then the custom parameters in list order.
            return arp.ToArray();
        }

        /// <summary>
        /// Appends the company's details for sCompanyCode. Unlike the other lookups in this class,
        /// there is no try/catch, so a failed lookup or a missing column is passed up to the
        /// caller.
        /// </summary>
        public static void getCompanyInfo(List<string> sList, string sCompanyCode)
        {
            // Values are appended to the key with string concatenation, so DBNull columns become
            // "key=" with nothing after the equals sign.
            DataRow drCompay = CurrentAccess.buffer.bfCompany.getRowByPK(sCompanyCode);
            sList.Add("sCompanyCode=" + drCompay["sCompanyCode"]);
            sList.Add("sCompanyName=" + drCompay["sCompanyName"]);
            sList.Add("sCompanyAddr1=" + drCompay["sCompanyAddr1"]);
            sList.Add("sCompanyAddr2=" + drCompay["sCompanyAddr2"]);
            sList.Add("sCompanyAddr3=" + drCompay["sCompanyAddr3"]);
            sList.Add("sCompanyContact=" + drCompay["sCompanyContact"]);
            sList.Add("sCompanyFax=" + drCompay["sCompanyFax"]);
            sList.Add("sCompanyEmail=" + drCompay["sCompanyEmail"]);
            sList.Add("sCompanyWebsite=" + drCompay["sCompanyWebsite"]);
            sList.Add("sCompanyRegNum=" + drCompay["sCompanyRegNum"]);
            sList.Add("sCompanyGstNum=" + drCompay["sCompanyGstNum"]);
            sList.Add("sQuantityFormat=" + CurrentAccess.sQuantityFormat);
            // The company currency comes from the row's sCurrencyAcc column, not from
            // CurrentAccess.sCompanyCurrency. The sCompanyFormat entry below is derived from it.
            string srCompanyCurrency = drCompay["sCurrencyAcc"] + "";
            sList.Add("sCompanyCurrency=" + srCompanyCurrency);
            sList.Add("sCompanyFormat=" + JALRABEXUtility.getDecimalFormat(srCompanyCurrency, true));
            sList.Add("sGstCurrency=" + drCompay["sCurrencyGst"]);

            // The GST flag is read from CurrentAccess for the logged-in company and not from the
            // requested company row; it is written as 1 or 0.
            if (CurrentAccess.isCompanyGstRegistered) sList.Add("isGstRegistered=1"); else sList.Add("isGstRegistered=0");
        }

        /// <summary>
        /// Placeholder overload: it writes the same five keys as the lookup overload, with
        /// bracketed text in place of real values, so a layout can be shown with sample values.
        /// </summary>
        public static void getBPInfo(List<string> sList)
        {
            sList.Add("sBPCode=[Business Partner Code]");
            sList.Add("sBPName=[Business Partner Name]");
            sList.Add("sBPUEN=[UEN No.]");
            sList.Add("sBPCRef=[Customer Ref.]");
            sList.Add("sBPVRef=[Vendor Ref.]");
        }

        /// <summary>
        /// Always writes sBPCode first and then, in every case, exactly one each of the sBPName,
        /// sBPUEN, sBPCRef and sBPVRef keys, with empty values for whatever could not be read.
        /// </summary>
        public static void getBPInfo(List<string> sList, string sBPCode)
        {
            sList.Add("sBPCode=" + sBPCode);
            // If the partner row cannot be read, for example because getRowByPK fails or returns
            // nothing to index, control jumps to the outer catch before sBPName is added. The
            // outer catch then writes all four keys empty.
            try
            {
                DataRow drBP = CurrentAccess.buffer.bfBP.getRowByPK(sBPCode);
                sList.Add("sBPName=" + drBP["sBPName"]);
                sList.Add("sBPUEN=" + drBP["sBPUEN"]);

                XmlDocument xmlValue = new XmlDocument();

                // Each reference is read in its own try, so a bad customer XML does not stop the
                // vendor reference from being read, and the reverse.
                try
                {
                    // LoadXml replaces whatever the shared XmlDocument held before, so reusing it
                    // for the vendor XML is fine. An empty or malformed string throws
                    // XmlException, which the catch turns into an empty reference.
                    xmlValue.LoadXml(drBP["sBPInfoCXml"] + "");
                    // Only the first Reference element is used. If there is none, the indexer
                    // returns null, and the resulting NullReferenceException also ends in the
                    // catch.
                    sList.Add("sBPCRef=" + xmlValue.GetElementsByTagName("Reference")[0].InnerText);
                }
                catch
                {
                    sList.Add("sBPCRef=");
                }

                try
                {
                    xmlValue.LoadXml(drBP["sBPInfoVXml"] + "");
                    sList.Add("sBPVRef=" + xmlValue.GetElementsByTagName("Reference")[0].InnerText);
                }
                catch
                {
                    sList.Add("sBPVRef=");
                }
            }
            catch
            {
                sList.Add("sBPName=");
                sList.Add("sBPUEN=");
                sList.Add("sBPCRef=");
                sList.Add("sBPVRef=");
            }
        }

        /// <summary>
        /// Placeholder overload for the first partner location; it writes the same keys as the
        /// lookup overload below.
        /// </summary>
        public static void getBPLocationInfo(List<string> sList)
        {
            sList.Add("sBPLocationCode=[Location Code]");
            sList.Add("sBPLocationName=[Location Name]");
            sList.Add("sBPLocationAddr1=[Address 1]");
            sList.Add("sBPLocationAddr2=[Address 2]");
            sList.Add("sBPLocationAddr3=[Address 3]");
            sList.Add("sBPLocationAttn=[Attention]");
            sList.Add("sBPLocationContact=[Contact]");
            sList.Add("sBPLocationFax=[Fax]");
            sList.Add("sBPLocationEmail=[Email]");
            sList.Add("sBPLocationWebsite=[Website]");
        }

        /// <summary>
        /// Looks up one location of a partner by partner code and location code and writes its
        /// fields under the sBPLocation prefix. The location code key is written before the try, so
        /// it is present even when the lookup fails.
        /// </summary>
        public static void getBPLocationInfo(List<string> sList, string sBPCode, string sBPLocationCode)
        {
            sList.Add("sBPLocationCode=" + sBPLocationCode);
            try
            {
                // Select returns every matching row, but only the first is used. With no match,
                // drBP[0] throws IndexOutOfRangeException, and the catch block runs.
                DataRow[] drBP = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode + "' AND sBPLocationCode = '" + sBPLocationCode + "'");
                sList.Add("sBPLocationName=" + drBP[0]["sBPLocationName"]);
                sList.Add("sBPLocationAddr1=" + drBP[0]["sBPLocationAddr1"]);
                sList.Add("sBPLocationAddr2=" + drBP[0]["sBPLocationAddr2"]);
                sList.Add("sBPLocationAddr3=" + drBP[0]["sBPLocationAddr3"]);
                sList.Add("sBPLocationAttn=" + drBP[0]["sBPLocationAttn"]);
                sList.Add("sBPLocationContact=" + drBP[0]["sBPLocationContact"]);
                sList.Add("sBPLocationFax=" + drBP[0]["sBPLocationFax"]);
                sList.Add("sBPLocationEmail=" + drBP[0]["sBPLocationEmail"]);
                sList.Add("sBPLocationWebsite=" + drBP[0]["sBPLocationWebsite"]);
            }
            catch
            {
                // Empty values are written so that the layout still finds these keys in Info when
                // the location is unknown.
                sList.Add("sBPLocationAddr1=");
                sList.Add("sBPLocationAddr2=");
                sList.Add("sBPLocationAddr3=");
                sList.Add("sBPLocationAttn=");
                sList.Add("sBPLocationContact=");
                sList.Add("sBPLocationFax=");
                sList.Add("sBPLocationEmail=");
                sList.Add("sBPLocationWebsite=");
            }
        }

        /// <summary>
        /// Placeholder overload for the second location; the keys end with the "2" suffix.
        /// </summary>
        public static void getBPLocation2Info(List<string> sList)
        {
            sList.Add("sBPLocation2Code=[Location2 Code]");
            sList.Add("sBPLocation2Name=[Location2 Name]");
            sList.Add("sBPLocation2Addr1=[Address2 1]");
            sList.Add("sBPLocation2Addr2=[Address2 2]");
            sList.Add("sBPLocation2Addr3=[Address2 3]");
            sList.Add("sBPLocation2Attn=[Attention2]");
            sList.Add("sBPLocation2Contact=[Contact2]");
            sList.Add("sBPLocation2Fax=[Fax2]");
            sList.Add("sBPLocation2Email=[Email2]");
            sList.Add("sBPLocation2Website=[Website2]");
        }

        /// <summary>
        /// Reads the same buffer and columns as getBPLocationInfo but writes keys with the
        /// sBPLocation2 prefix, so both results can sit in one list without clashing. The partner
        /// code is shared, and only the location code differs.
        /// </summary>
        public static void getBPLocation2Info(List<string> sList, string sBPCode, string sBPLocationCode2)
        {
            sList.Add("sBPLocation2Code=" + sBPLocationCode2);
            try
            {
                // When there are several matches, the first row is used. When there is none,
                // indexing throws and the empty fallbacks below are written.
                DataRow[] drBP = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode + "' AND sBPLocationCode = '" + sBPLocationCode2 + "'");
                sList.Add("sBPLocation2Name=" + drBP[0]["sBPLocationName"]);
                sList.Add("sBPLocation2Addr1=" + drBP[0]["sBPLocationAddr1"]);
                sList.Add("sBPLocation2Addr2=" + drBP[0]["sBPLocationAddr2"]);
                sList.Add("sBPLocation2Addr3=" + drBP[0]["sBPLocationAddr3"]);
                sList.Add("sBPLocation2Attn=" + drBP[0]["sBPLocationAttn"]);
                sList.Add("sBPLocation2Contact=" + drBP[0]["sBPLocationContact"]);
                sList.Add("sBPLocation2Fax=" + drBP[0]["sBPLocationFax"]);
                sList.Add("sBPLocation2Email=" + drBP[0]["sBPLocationEmail"]);
                sList.Add("sBPLocation2Website=" + drBP[0]["sBPLocationWebsite"]);
            }
            catch
            {
                sList.Add("sBPLocation2Addr1=");
                sList.Add("sBPLocation2Addr2=");
                sList.Add("sBPLocation2Addr3=");
                sList.Add("sBPLocation2Attn=");
                sList.Add("sBPLocation2Contact=");
                sList.Add("sBPLocation2Fax=");
                sList.Add("sBPLocation2Email=");
                sList.Add("sBPLocation2Website=");
            }
        }

        /// <summary>
        /// Placeholder overload for the third location; the keys end with the "3" suffix.
        /// </summary>
        public static void getBPLocation3Info(List<string> sList)
        {
            sList.Add("sBPLocation3Code=[Location3 Code]");
            sList.Add("sBPLocation3Name=[Location3 Name]");
            sList.Add("sBPLocation3Addr1=[Address3 1]");
            sList.Add("sBPLocation3Addr2=[Address3 2]");
            sList.Add("sBPLocation3Addr3=[Address3 3]");
            sList.Add("sBPLocation3Attn=[Attention3]");
            sList.Add("sBPLocation3Contact=[Contact3]");
            sList.Add("sBPLocation3Fax=[Fax3]");
            sList.Add("sBPLocation3Email=[Email3]");
            sList.Add("sBPLocation3Website=[Website3]");
        }

        /// <summary>
        /// Same lookup as getBPLocationInfo, with keys under the sBPLocation3 prefix and the
        /// location code taken from sBPLocationCode3.
        /// </summary>
        public static void getBPLocation3Info(List<string> sList, string sBPCode, string sBPLocationCode3)
        {
            sList.Add("sBPLocation3Code=" + sBPLocationCode3);
            try
            {
                DataRow[] drBP = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode + "' AND sBPLocationCode = '" + sBPLocationCode3 + "'");
                sList.Add("sBPLocation3Name=" + drBP[0]["sBPLocationName"]);
                sList.Add("sBPLocation3Addr1=" + drBP[0]["sBPLocationAddr1"]);
                sList.Add("sBPLocation3Addr2=" + drBP[0]["sBPLocationAddr2"]);
                sList.Add("sBPLocation3Addr3=" + drBP[0]["sBPLocationAddr3"]);
                sList.Add("sBPLocation3Attn=" + drBP[0]["sBPLocationAttn"]);
                sList.Add("sBPLocation3Contact=" + drBP[0]["sBPLocationContact"]);
                sList.Add("sBPLocation3Fax=" + drBP[0]["sBPLocationFax"]);
                sList.Add("sBPLocation3Email=" + drBP[0]["sBPLocationEmail"]);
                sList.Add("sBPLocation3Website=" + drBP[0]["sBPLocationWebsite"]);
            }
            catch
            {
                sList.Add("sBPLocation3Addr1=");
                sList.Add("sBPLocation3Addr2=");
                sList.Add("sBPLocation3Addr3=");
                sList.Add("sBPLocation3Attn=");
                sList.Add("sBPLocation3Contact=");
                sList.Add("sBPLocation3Fax=");
                sList.Add("sBPLocation3Email=");
                sList.Add("sBPLocation3Website=");
            }
        }

        /// <summary>
        /// Placeholder overload for the fourth location; the keys end with the "4" suffix.
        /// </summary>
        public static void getBPLocation4Info(List<string> sList)
        {
            sList.Add("sBPLocation4Code=[Location4 Code]");
            sList.Add("sBPLocation4Name=[Location4 Name]");
            sList.Add("sBPLocation4Addr1=[Address4 1]");
            sList.Add("sBPLocation4Addr2=[Address4 2]");
            sList.Add("sBPLocation4Addr3=[Address4 3]");
            sList.Add("sBPLocation4Attn=[Attention4]");
            sList.Add("sBPLocation4Contact=[Contact4]");
            sList.Add("sBPLocation4Fax=[Fax4]");
            sList.Add("sBPLocation4Email=[Email4]");
            sList.Add("sBPLocation4Website=[Website4]");
        }

        /// <summary>
        /// Same lookup as getBPLocationInfo, with keys under the sBPLocation4 prefix and the
        /// location code taken from sBPLocationCode4.
        /// </summary>
        public static void getBPLocation4Info(List<string> sList, string sBPCode, string sBPLocationCode4)
        {
            sList.Add("sBPLocation4Code=" + sBPLocationCode4);
            try
            {
                DataRow[] drBP = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode + "' AND sBPLocationCode = '" + sBPLocationCode4 + "'");
                sList.Add("sBPLocation4Name=" + drBP[0]["sBPLocationName"]);
                sList.Add("sBPLocation4Addr1=" + drBP[0]["sBPLocationAddr1"]);
                sList.Add("sBPLocation4Addr2=" + drBP[0]["sBPLocationAddr2"]);
                sList.Add("sBPLocation4Addr3=" + drBP[0]["sBPLocationAddr3"]);
                sList.Add("sBPLocation4Attn=" + drBP[0]["sBPLocationAttn"]);
                sList.Add("sBPLocation4Contact=" + drBP[0]["sBPLocationContact"]);
                sList.Add("sBPLocation4Fax=" + drBP[0]["sBPLocationFax"]);
                sList.Add("sBPLocation4Email=" + drBP[0]["sBPLocationEmail"]);
                sList.Add("sBPLocation4Website=" + drBP[0]["sBPLocationWebsite"]);
            }
            catch
            {
                sList.Add("sBPLocation4Addr1=");
                sList.Add("sBPLocation4Addr2=");
                sList.Add("sBPLocation4Addr3=");
                sList.Add("sBPLocation4Attn=");
                sList.Add("sBPLocation4Contact=");
                sList.Add("sBPLocation4Fax=");
                sList.Add("sBPLocation4Email=");
                sList.Add("sBPLocation4Website=");
            }
        }

        /// <summary>
        /// Placeholder overload; it writes the same two keys as the lookup overload.
        /// </summary>
        public static void getEmployeeInfo(List<string> sList)
        {
            sList.Add("sEmployeeCode=[Employee Code]");
            sList.Add("sEmployeeName=[Employee Name]");
        }

        /// <summary>
        /// The employee code is always written; the name falls back to empty when the lookup or the
        /// column read throws.
        /// </summary>
        public static void getEmployeeInfo(List<string> sList, string sEmployeeCode)
        {
            sList.Add("sEmployeeCode=" + sEmployeeCode);
            try
            {
                DataRow drEmployee = CurrentAccess.buffer.bfEmployee.getRowByPK(sEmployeeCode);
                sList.Add("sEmployeeName=" + drEmployee["sEmployeeName"]);
            }
            catch
            {
                sList.Add("sEmployeeName=");
            }
        }

        /// <summary>
        /// Placeholder overload for payment mode keys.
        /// </summary>
        public static void getPaymentModeInfo(List<string> sList)
        {
            sList.Add("sModeCode=[Mode Code]");
            sList.Add("sModeDescription=[Mode Description]");
            sList.Add("sModeBank=[Mode Bank]");
            sList.Add("sModeBankName=[Mode Bank Name]");
        }

        /// <summary>
        /// Writes the mode code, then its description, bank account code and bank account
        /// description. All three fall back to empty when any step throws.
        /// </summary>
        public static void getPaymentModeInfo(List<string> sList, string sModeCode)
        {
            sList.Add("sModeCode=" + sModeCode);
            try
            {
                DataRow drPaymentMode = CurrentAccess.buffer.bfMode.getRowByPK(sModeCode);
                sList.Add("sModeDescription=" + drPaymentMode["sModeDescription"]);
                // sModeBank holds the chart code stored on the mode row (sChartBank), not a bank
                // name.
                sList.Add("sModeBank=" + drPaymentMode["sChartBank"]);
                // The name is resolved through getChartDescription using the same chart code.
                // Appending "" passes an empty string rather than DBNull when the mode has no
                // chart.
                sList.Add("sModeBankName=" + JALRABEXUtility.getChartDescription(drPaymentMode["sChartBank"]+""));
            }
            catch
            {
                sList.Add("sModeDescription=");
                sList.Add("sModeBank=");
                sList.Add("sModeBankName=");
            }
        }

        /// <summary>
        /// Writes the given currency's details under sCurrency keys, then always appends the
        /// accounting and local currency blocks. This happens even when the lookup of sCurrencyCode
        /// fails, so a caller always gets all three blocks.
        /// </summary>
        public static void getCurrencyInfo(List<string> sList, string sCurrencyCode)
        {
            sList.Add("sCurrencyCode=" + sCurrencyCode);
            try
            {
                // This lookup uses the primary key. The receive, accounting and local variants
                // below use DataTable.Select and take the first match.
                DataRow drCurrency = CurrentAccess.buffer.bfCurrency.getRowByPK(sCurrencyCode);
                sList.Add("sCurrencySymbol=" + drCurrency["sCurrencySymbol"]);
                sList.Add("sCurrencyName=" + drCurrency["sCurrencyName"]);
                sList.Add("sCurrencyCent=" + drCurrency["sCurrencyCent"]);
                sList.Add("sCurrencyCents=" + drCurrency["sCurrencyCents"]);
                // The format is derived from the row's decimal count via getDecimalFormat with its
                // second argument set to true, the same call used for the R, Acc and Local
                // variants.
                sList.Add("sCurrencyFormat=" + JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(drCurrency["sCurrencyDecimals"]), true));
            }
            catch
            {
                sList.Add("sCurrencySymbol=");
                sList.Add("sCurrencyName=");
                sList.Add("sCurrencyCent=");
                sList.Add("sCurrencyCents=");
                sList.Add("sCurrencyFormat=");
            }

            // The order matters for anyone reading Info in sequence: the sCurrency block first,
            // then sAccCurrency, then sLocalCurrency.
            getAccCurrencyInfo(sList);
            getLocalCurrencyInfo(sList);
        }

        /// <summary>
        /// Same fields as getCurrencyInfo under the sRCurrency prefix, for a second currency on the
        /// same document. It does not append the accounting or local blocks.
        /// </summary>
        public static void getReceiveCurrencyInfo(List<string> sList, string sCurrencyCode)
        {
            sList.Add("sRCurrencyCode=" + sCurrencyCode);
            try
            {
                // If no row matches, drCurrency[0] throws and every field except the code is
                // written empty.
                DataRow[] drCurrency = CurrentAccess.buffer.bfCurrency.Data.Select("sCurrencyCode = '" + sCurrencyCode + "'");
                sList.Add("sRCurrencySymbol=" + drCurrency[0]["sCurrencySymbol"]);
                sList.Add("sRCurrencyName=" + drCurrency[0]["sCurrencyName"]);
                sList.Add("sRCurrencyCent=" + drCurrency[0]["sCurrencyCent"]);
                sList.Add("sRCurrencyCents=" + drCurrency[0]["sCurrencyCents"]);
                sList.Add("sRCurrencyFormat=" + JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(drCurrency[0]["sCurrencyDecimals"]), true));
            }
            catch
            {
                sList.Add("sRCurrencySymbol=");
                sList.Add("sRCurrencyName=");
                sList.Add("sRCurrencyCent=");
                sList.Add("sRCurrencyCents=");
                sList.Add("sRCurrencyFormat=");
            }
        }

        /// <summary>
        /// Describes the company's accounting currency taken from CurrentAccess.sCompanyCurrency.
        /// It takes no code argument, so it always reflects the logged-in company.
        /// </summary>
        public static void getAccCurrencyInfo(List<string> sList)
        {
            // The code key is written before the lookup, so it is present even when the currency
            // row is missing.
            sList.Add("sAccCurrencyCode=" + CurrentAccess.sCompanyCurrency);
            try
            {
                DataRow[] drCurrency = CurrentAccess.buffer.bfCurrency.Data.Select("sCurrencyCode = '" + CurrentAccess.sCompanyCurrency + "'");
                sList.Add("sAccCurrencySymbol=" + drCurrency[0]["sCurrencySymbol"]);
                sList.Add("sAccCurrencyName=" + drCurrency[0]["sCurrencyName"]);
                sList.Add("sAccCurrencyCent=" + drCurrency[0]["sCurrencyCent"]);
                sList.Add("sAccCurrencyCents=" + drCurrency[0]["sCurrencyCents"]);
                sList.Add("sAccCurrencyFormat=" + JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(drCurrency[0]["sCurrencyDecimals"]), true));
            }
            catch
            {
                sList.Add("sAccCurrencySymbol=");
                sList.Add("sAccCurrencyName=");
                sList.Add("sAccCurrencyCent=");
                sList.Add("sAccCurrencyCents=");
                sList.Add("sAccCurrencyFormat=");
            }
        }

        /// <summary>
        /// Describes the currency held in CurrentAccess.sCompanyGstCurrency under sLocalCurrency
        /// keys; it is built the same way as getAccCurrencyInfo.
        /// </summary>
        public static void getLocalCurrencyInfo(List<string> sList)
        {
            // The code key is written unconditionally, and the other fields fall back to empty
            // below.
            sList.Add("sLocalCurrencyCode=" + CurrentAccess.sCompanyGstCurrency);
            try
            {
                DataRow[] drCurrency = CurrentAccess.buffer.bfCurrency.Data.Select("sCurrencyCode = '" + CurrentAccess.sCompanyGstCurrency + "'");
                sList.Add("sLocalCurrencySymbol=" + drCurrency[0]["sCurrencySymbol"]);
                sList.Add("sLocalCurrencyName=" + drCurrency[0]["sCurrencyName"]);
                sList.Add("sLocalCurrencyCent=" + drCurrency[0]["sCurrencyCent"]);
                sList.Add("sLocalCurrencyCents=" + drCurrency[0]["sCurrencyCents"]);
                sList.Add("sLocalCurrencyFormat=" + JALRABEXUtility.getDecimalFormat(JALRABEXConvert.ToInt32(drCurrency[0]["sCurrencyDecimals"]), true));
            }
            catch
            {
                sList.Add("sLocalCurrencySymbol=");
                sList.Add("sLocalCurrencyName=");
                sList.Add("sLocalCurrencyCent=");
                sList.Add("sLocalCurrencyCents=");
                sList.Add("sLocalCurrencyFormat=");
            }
        }

        /// <summary>
        /// Writes DocuImage1 to DocuImage4 for a layout. It prefers the images of sLayoutCode and
        /// falls back to the system default layout for the document type; if neither row exists,
        /// all four are empty.
        /// </summary>
        public static void getDocuImageInfo(List<string> sList, string sDocuType, string sLayoutCode)
        {
            // The column name is built from the document type, so sDocuType "IV" reads column
            // sIVLayoutCode. A missing column throws here, outside any try.
            string sDefaultLayoutCode = CurrentAccess.drSystemDefault["s" + sDocuType + "LayoutCode"] + "";
            string sSQL = "SELECT sLayoutCode, sLayoutImage1, sLayoutImage2 ,sLayoutImage3, sLayoutImage4";
            sSQL += Environment.NewLine + "FROM jalrabexDocuLayout";
            // Every value placed in the SQL text has its single quotes doubled, so a code such as
            // O'Neil stays one literal.
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sDocuType = '" + (sDocuType + "").Replace("'", "''") + "'" ;
            // Both layout codes are fetched in one query; the loop below decides which one wins.
            sSQL += Environment.NewLine + "AND sLayoutCode IN ('" + (sLayoutCode + "").Replace("'", "''") + "', '" + sDefaultLayoutCode.Replace("'", "''") + "')";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // These hold the default layout's images until the loop ends; they stay empty if the
            // default row is not found.
            string s1 = "", s2 = "", s3 = "", s4 = "";

            // Row order does not matter. A row for the requested layout returns at once, even if
            // the default row was already seen; if the requested code equals the default code, the
            // first branch handles it.
            foreach (DataRow dr in dt.Rows)
            {
                // The comparison is exact and case-sensitive, so a row that the database matched
                // with a different letter case fits neither branch and is ignored.
                if (dr["sLayoutCode"]+"" == sLayoutCode)
                {
                    sList.Add("DocuImage1=" + dr["sLayoutImage1"]);
                    sList.Add("DocuImage2=" + dr["sLayoutImage2"]);
                    sList.Add("DocuImage3=" + dr["sLayoutImage3"]);
                    sList.Add("DocuImage4=" + dr["sLayoutImage4"]);
                    // Returning here skips the fallback writes below, so the four keys are never
                    // added twice.
                    return;
                }

                // The default row's values are kept with DBNull turned into "", ready for the
                // fallback after the loop.
                if (dr["sLayoutCode"] + "" == sDefaultLayoutCode)
                {
                    s1 = dr["sLayoutImage1"]+"";
                    s2 = dr["sLayoutImage2"] + "";
                    s3 = dr["sLayoutImage3"] + "";
                    s4 = dr["sLayoutImage4"] + "";
                }
            }
            // This is reached only when no row matched the requested layout code; it writes the
            // default images, or empty strings.
            sList.Add("DocuImage1=" + s1);
            sList.Add("DocuImage2=" + s2);
            sList.Add("DocuImage3=" + s3);
            sList.Add("DocuImage4=" + s4);
        }

        /// <summary>
        /// Changes the given DataSet in place and returns the same instance; only Tables[0] is
        /// touched. Known per-document detail columns are renamed to Detail* names, display columns
        /// are added, and each row's quantity text, remark flags, tax percent and GST-inclusive
        /// values are filled. Tables[0] must not already hold any of the names this method adds or
        /// renames to, because DataColumn names must be unique within a table.
        /// </summary>
        public static DataSet dsReportDetail(DataSet ds, bool includeGST, string sCurrency)
        {
            // dsr is another reference to ds, not a copy, so the caller sees every change.
            DataSet dsr = ds;
            // These flags record which source columns were found. They decide later which columns
            // are added and which per-row steps run.
            bool ibItem = false;
            bool ibQty = false;
            bool ibTax = false;
            bool ibRemark = false;
            bool ibAmount = false;
            bool ibPrice = false;
            // Decimal places of sCurrency, used to round the recalculated amounts below.
            int iDecimals = JALRABEXUtility.getDecimalPlace(sCurrency);

            // Renaming a column does not change the Columns collection, so doing it inside the
            // foreach is allowed. Columns that match no case keep their names.
            foreach (DataColumn dc in dsr.Tables[0].Columns)
            {
                // Each group maps one column from each of several document types to one target
                // name. A table should hold at most one source column per group, since a second
                // rename to the same name would throw DuplicateNameException.
                switch (dc.ColumnName)
                {
                    case "sCDDtlSN":
                    case "sDODtlSN":
                    case "sIVDtlSN":
                    case "sPIDtlSN":
                    case "sPODtlSN":
                    case "sQODtlSN":
                    case "sRODtlSN":
                    // Every case ends with continue, which moves straight to the next column.
                    case "sSIDtlSN": dc.ColumnName = "DetailSN"; continue;
                    case "sItemCode": dc.ColumnName = "DetailItem"; ibItem = true; continue;
                    case "sStockLot": dc.ColumnName = "DetailLot"; continue;
                    case "sChartCode": dc.ColumnName = "DetailChart"; continue;

                    case "sCDDtlDescription":
                    case "sDODtlDescription":
                    case "sIVDtlDescription":
                    case "sPCDtlDescription":
                    case "sPIDtlDescription":
                    case "sPODtlDescription":
                    case "sQODtlDescription":
                    case "sRODtlDescription":
                    case "sRPDtlDescription":
                    case "sSIDtlDescription": dc.ColumnName = "DetailDescription"; continue;
                    case "sRPDtlRef": dc.ColumnName = "DetailDocu"; continue;

                    case "sDODtlRefNum":
                    case "sIVDtlRefNum":
                    case "sRODtlRefNum":
                    case "sSIDtlRefNum":
                    case "sRPDtlRefNum": dc.ColumnName = "DetailRef"; continue;
                    case "sRPDtlInfo": dc.ColumnName = "DetailInfo"; continue;

                    case "nCDDtlQty":
                    case "nDODtlQty":
                    case "nIVDtlQty":
                    case "nPIDtlQty":
                    case "nPODtlQty":
                    case "nQODtlQty":
                    case "nRODtlQty":
                    // The numeric quantity is renamed DetailQtyOld so that a new DetailQty column
                    // can hold the formatted text.
                    case "nSIDtlQty": dc.ColumnName = "DetailQtyOld"; ibQty = true; continue;

                    case "nCDDtlPrice":
                    case "nDODtlPrice":
                    case "nIVDtlPrice":
                    case "nPIDtlPrice":
                    case "nPODtlPrice":
                    case "nQODtlPrice":
                    case "nRODtlPrice":
                    // ibPrice is the only gate for the GST-inclusive calculation further down.
                    case "nSIDtlPrice": ibPrice = true; dc.ColumnName = "DetailPrice"; continue;

                    case "nCDDtlAmount":
                    case "nDODtlAmount":
                    case "nIVDtlAmount":
                    case "nPIDtlAmount":
                    case "nPODtlAmount":
                    case "nQODtlAmount":
                    case "nRODtlAmount":
                    // ibAmount records that DetailAmount came from the source, so no zero-filled
                    // column is added for it.
                    case "nSIDtlAmount": dc.ColumnName = "DetailAmount"; ibAmount = true; continue;

                    case "sCDDtlUOM":
                    case "sDODtlUOM":
                    case "sIVDtlUOM":
                    case "sPIDtlUOM":
                    case "sPODtlUOM":
                    case "sQODtlUOM":
                    case "sRODtlUOM":
                    case "sSIDtlUOM": dc.ColumnName = "DetailUOM"; continue;

                    case "nCDDtlDiscPct":
                    case "nDODtlDiscPct":
                    case "nIVDtlDiscPct":
                    case "nPIDtlDiscPct":
                    case "nQODtlDiscPct": dc.ColumnName = "DetailPercent"; continue;

                    case "nCDDtlDiscAmt":
                    case "nDODtlDiscAmt":
                    case "nIVDtlDiscAmt":
                    case "nPIDtlDiscAmt":
                    case "nQODtlDiscAmt": dc.ColumnName = "DetailDiscount"; continue;

                    //G2015 - BEGIN
                    case "sTaxCode": dc.ColumnName = "DetailTax"; ibTax = true; continue;
                    //G2015 - END

                    case "nCDDtlTAmt":
                    case "nDODtlTAmt":
                    case "nIVDtlTAmt":
                    case "nPCDtlTAmt":
                    case "nPIDtlTAmt":
                    case "nPODtlTAmt":
                    case "nQODtlTAmt":
                    case "nRODtlTAmt":
                    case "nRPDtlTAmt":
                    case "nSIDtlTAmt": dc.ColumnName = "DetailTAmt"; continue;

                    case "nCDDtlTGst":
                    case "nDODtlTGst":
                    case "nIVDtlTGst":
                    case "nPCDtlTGst":
                    case "nPIDtlTGst":
                    case "nPODtlTGst":
                    case "nQODtlTGst":
                    case "nRODtlTGst":
                    case "nRPDtlTGst":
                    case "nSIDtlTGst": dc.ColumnName = "DetailTGst"; continue;

                    case "nCDDtlTTotal":
                    case "nDODtlTTotal":
                    case "nIVDtlTTotal":
                    case "nPCDtlTTotal":
                    case "nPIDtlTTotal":
                    case "nPODtlTTotal":
                    case "nQODtlTTotal":
                    case "nRODtlTTotal":
                    case "nRPDtlPayTAmt":
                    case "nRPDtlTTotal":
                    // Both nRPDtlPayTAmt and nRPDtlTTotal map to DetailTTotal, so an input table
                    // may carry only one of them.
                    case "nSIDtlTTotal": dc.ColumnName = "DetailTTotal"; continue;
                    
                    case "nCDDtlAAmt":
                    case "nIVDtlAAmt":
                    case "nSIDtlAAmt": dc.ColumnName = "DetailAAmt"; continue;

                    case "nCDDtlAGst":
                    case "nIVDtlAGst":
                    case "nSIDtlAGst": dc.ColumnName = "DetailAGst"; continue;

                    case "nCDDtlATotal":
                    case "nIVDtlATotal":
                    case "nSIDtlATotal": dc.ColumnName = "DetailATotal"; continue;

                    case "nCDDtlLAmt":
                    case "nIVDtlLAmt":
                    case "nPCDtlLAmt":
                    case "nPIDtlLAmt":
                    case "nRPDtlLAmt":
                    case "nSIDtlLAmt": dc.ColumnName = "DetailLAmt"; continue;

                    case "nCDDtlLGst":
                    case "nIVDtlLGst":
                    case "nPCDtlLGst":
                    case "nPIDtlLGst":
                    case "nRPDtlLGst":
                    case "nSIDtlLGst": dc.ColumnName = "DetailLGst"; continue;

                    case "nCDDtlLTotal":
                    case "nIVDtlLTotal":
                    case "nPCDtlLTotal":
                    case "nPIDtlLTotal":
                    case "nRPDtlLTotal":
                    case "nSIDtlLTotal": dc.ColumnName = "DetailLTotal"; continue;

                    //G2014 - BEGIN
                    case "sJobCode": dc.ColumnName = "DetailJob";continue;
                    //G2014 - END

                    //WMS Start
                    case "sWarehouseCode": dc.ColumnName = "DetailWarehouse"; continue;
                    case "sStockLocation": dc.ColumnName = "DetailLocation"; continue;
                    //WMS End

                    case "sCDDtlRemark":
                    case "sDODtlRemark":
                    case "sIVDtlRemark":
                    case "sPIDtlRemark":
                    case "sPODtlRemark":
                    case "sQODtlRemark":
                    case "sRODtlRemark":
                    case "sSIDtlRemark": dc.ColumnName = "DetailRemark"; continue;

                    case "isCDItemRemark":
                    case "isDOItemRemark":
                    case "isIVItemRemark":
                    case "isPIItemRemark":
                    case "isPOItemRemark":
                    case "isQOItemRemark":
                    case "isROItemRemark":
                    // When the source has its own remark flag, that flag is kept. Otherwise a
                    // Boolean column is added below and set to false for every row.
                    case "isSIItemRemark": dc.ColumnName = "DetailIsRemark"; ibRemark = true; continue;
                }
            }
            // DetailQty is a string column. Later numeric use of it goes through
            // JALRABEXConvert.ToDecimal.
            dsr.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.String"));
            // The added columns are filled for every row in the loop below, so later code can read
            // them without null checks.
            if (ibRemark == false) dsr.Tables[0].Columns.Add("DetailIsRemark", System.Type.GetType("System.Boolean"));
            dsr.Tables[0].Columns.Add("DetailRemarkStatus", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            dsr.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            // The tax percent column is added only when a tax code column exists, and only then is
            // it filled.
            if (ibTax) dsr.Tables[0].Columns.Add("DetailTaxPercent", System.Type.GetType("System.Double"));

            //G2014 - BEGIN
            if (ibAmount == false) dsr.Tables[0].Columns.Add("DetailAmount", System.Type.GetType("System.Double"));
            // The GST-inclusive columns are always added, but they are filled only for tables that
            // have a price column.
            dsr.Tables[0].Columns.Add("DetailPriceIncGst", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("DetailAmountIncGst", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("DetailDiscountTotalIncGst", System.Type.GetType("System.Double"));
            //G2014 - END

            DataTable dtTax = CurrentAccess.buffer.bfTax.Data;

            // Each row is processed in this order: tax percent, quantity text, default flags,
            // remark visibility, then GST-inclusive values. The GST step reads the tax percent and
            // the quantity text written earlier for the same row.
            foreach (DataRow dtrow in dsr.Tables[0].Rows)
            {
                // DetailTaxPercent exists only when ibTax is true, so this guard keeps the row
                // from indexing a missing column.
                if (ibTax)
                {
                    string sTaxCode = dtrow["DetailTax"] + "";

                    try
                    {
                        // Rows.Find needs a primary key on the tax buffer. A missing key or an
                        // unknown code throws, or yields null and then throws on indexing, and
                        // either way the catch stores 0.
                        DataRow drTax = dtTax.Rows.Find(sTaxCode);
                        dtrow["DetailTaxPercent"] = drTax["nTaxPercent"];

                    }
                    catch
                    {
                        // A tax percent of 0 later makes the GST-inclusive values equal the plain
                        // ones.
                        dtrow["DetailTaxPercent"] = 0;
                    }
                }

                // When the source had no quantity column, DetailQty is set to 0 instead of
                // formatted text.
                if (ibQty == true)
                {
                    // "#,##0.######" adds thousands separators and shows up to six decimals
                    // without trailing zeros: 1234.5 becomes "1,234.5" and 2 becomes "2". An
                    // item's own decimal format is used instead when getItemDecimalFormat returns
                    // one.
                    decimal decQtyOld = JALRABEXConvert.ToDecimal(dtrow["DetailQtyOld"]);
                    if (ibItem == true)
                    {
                        string sItemCode = dtrow["DetailItem"] + "";
                        string sItemDecimalFormat = JALRABEXUtility.getItemDecimalFormat(sItemCode);
                        if (sItemDecimalFormat != "")
                            dtrow["DetailQty"] = decQtyOld.ToString(sItemDecimalFormat);
                        else
                            dtrow["DetailQty"] = decQtyOld.ToString("#,##0.######");
                    }
                    else
                        dtrow["DetailQty"] = decQtyOld.ToString("#,##0.######");
                }
                else
                    dtrow["DetailQty"] = 0;

                // The zero-filled DetailAmount keeps the GST step and the subtotal step working on
                // tables with no amount column.
                if (ibAmount == false)
                    dtrow["DetailAmount"] = 0;

                // These defaults describe a normal row: no remark status, and both quantity and
                // amount visible.
                if (ibRemark == false) dtrow["DetailIsRemark"] = false;
                dtrow["DetailRemarkStatus"] = "";
                dtrow["DetailIsShowQty"] = true;
                dtrow["DetailIsShowAmt"] = true;
                // The flag is read back from the row, so it covers both a source flag and the
                // false value added above.
                bool blrow = JALRABEXConvert.ToBoolean(dtrow["DetailIsRemark"]);

                // Remark rows hide quantity and amount unless their item group's type string turns
                // them back on. If that lookup fails at any point, the empty catch leaves them
                // hidden.
                if (blrow == true)
                {
                    dtrow["DetailRemarkStatus"] = "";
                    dtrow["DetailIsShowQty"] = false;
                    dtrow["DetailIsShowAmt"] = false;
                    // DetailItem exists only when sItemCode was present; otherwise indexing throws
                    // outside the try.
                    string sItemCode = dtrow["DetailItem"] + "";
                    string sGroup = JALRABEXUtility.getItemGroup(sItemCode);
                    try
                    {
                        // The item group's type string controls how the remark row is shown; only
                        // the first matching group row is used.
                        DataRow[] drgroup = CurrentAccess.buffer.bfItemGroup.Data.Select(@"sItemGroupCode = '" + sGroup + "'");
                        string sitemgroup = drgroup[0]["sItemGroupType"] + "";
                        if (sitemgroup != "")
                        {
                            // The first two characters become DetailRemarkStatus, which
                            // filterDatasetRemarkStatus reads as a level digit and a mode letter.
                            // For example, a type of "1A11" gives status "1A" and shows both
                            // quantity and amount.
                            dtrow["DetailRemarkStatus"] = sitemgroup.Substring(0, 2); // ATTENTION: no check effect on chinese language

                            // A type shorter than four characters throws in Substring after the
                            // status has been set, so the row keeps its status while quantity and
                            // amount stay hidden.
                            if (sitemgroup.Substring(2, 1) == "1")
                                dtrow["DetailIsShowQty"] = true;
                            if (sitemgroup.Substring(3, 1) == "1")
                                dtrow["DetailIsShowAmt"] = true;
                        }
                    }
                    catch
                    {
                    }
                }


                //G2014 - BEGIN
                if (ibPrice)
                {
                    // A new decimal is 0, so when there is no tax column the GST step below is
                    // skipped.
                    decimal decTaxPercent = new decimal();
                    if (ibTax) decTaxPercent = JALRABEXConvert.ToDecimal(dtrow["DetailTaxPercent"]);
                    // The GST-inclusive columns start as copies of the plain ones. Rows with a
                    // zero tax percent keep these copies unchanged.
                    dtrow["DetailPriceIncGst"] = dtrow["DetailPrice"];
                    dtrow["DetailAmountIncGst"] = dtrow["DetailAmount"];
                    dtrow["DetailDiscountTotalIncGst"] = dtrow["DetailDiscountTotal"];

                    // All recalculation is skipped when the tax percent is zero.
                    if (decTaxPercent != 0)
                    {
                        // The percent becomes a multiplier: 7 gives 1.07.
                        decTaxPercent = decTaxPercent / 100 + 1;

                        decimal decAmount = JALRABEXConvert.ToDecimal(dtrow["DetailAmount"]);
                        decimal decDiscount = JALRABEXConvert.ToDecimal(dtrow["DetailDiscountTotal"]);

                        // With includeGST true, the stored amounts include GST, so the plain
                        // columns are rewritten to exclude it. Otherwise the plain columns stay as
                        // they are and only the IncGst columns are derived.
                        if (includeGST == true)
                        {
                            // Without a discount, the GST-exclusive amount is taken directly from
                            // DetailTAmt, with no division.
                            if (decDiscount == 0)
                                dtrow["DetailAmount"] = dtrow["DetailTAmt"];
                            else
                            {
                                // With a discount, the amount is divided by the multiplier: 107 at
                                // 7% with two decimals gives 100.00. The discount total then
                                // becomes DetailTAmt minus that amount.
                                dtrow["DetailAmount"] = JALRABEXMath.Round(decAmount / decTaxPercent, iDecimals);
                                dtrow["DetailDiscountTotal"] = JALRABEXConvert.ToDecimal(dtrow["DetailTAmt"]) - JALRABEXConvert.ToDecimal(dtrow["DetailAmount"]);
                            }
                            // The unit price is the amount divided by the quantity, rounded to six
                            // places. For example, 100.00 over a quantity of 3 gives 33.333333. A
                            // quantity of 0 copies the amount to avoid dividing by zero.
                            if(JALRABEXConvert.ToDecimal(dtrow["DetailQty"]) == 0)
                                dtrow["DetailPrice"] = dtrow["DetailAmount"];
                            else
                                dtrow["DetailPrice"] = JALRABEXMath.Round(JALRABEXConvert.ToDecimal(dtrow["DetailAmount"]) / JALRABEXConvert.ToDecimal(dtrow["DetailQty"]), 6);
                        }
                        else
                        {
                            // Without a discount, the GST-inclusive amount is taken directly from
                            // DetailTTotal.
                            if (decDiscount == 0)
                                dtrow["DetailAmountIncGst"] = dtrow["DetailTTotal"];
                            else
                            {
                                // With a discount, the amount is multiplied instead: 100 at 7%
                                // gives 107.00. The GST-inclusive discount total is DetailTTotal
                                // minus that figure.
                                dtrow["DetailAmountIncGst"] = JALRABEXMath.Round(decAmount * decTaxPercent, iDecimals);
                                dtrow["DetailDiscountTotalIncGst"] = JALRABEXConvert.ToDecimal(dtrow["DetailTTotal"]) - JALRABEXConvert.ToDecimal(dtrow["DetailAmountIncGst"]);
                            }
                            // The GST-inclusive unit price follows the same rule as above: six
                            // decimal places, or the amount itself when the quantity is 0.
                            if(JALRABEXConvert.ToDecimal(dtrow["DetailQty"]) == 0)
                                dtrow["DetailPriceIncGst"] = dtrow["DetailAmountIncGst"];
                            else
                                dtrow["DetailPriceIncGst"] = JALRABEXMath.Round(JALRABEXConvert.ToDecimal(dtrow["DetailAmountIncGst"]) / JALRABEXConvert.ToDecimal(dtrow["DetailQty"]), 6);
                        }
                    }
                }
                //G2014 - END
            }
            // The caller's own DataSet is returned, now carrying the renamed and added columns.
            return dsr;
        }

        //column name and properties under pseudocode and normal tag (H)
        public static DataSet dsReportDetail()
        {
            // Builds a sample table with the Detail* names and two rows, for working on a layout.
            // The first row is an ordinary line. The second is a remark row with status "1_",
            // which filterDatasetRemarkStatus treats as a level 1 subtotal, because "_" is neither
            // R nor A.
            DataSet dsr = new DataSet();
            dsr.Tables.Add();
            dsr.Tables[0].Columns.Add("DetailSN", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailItem", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailLot", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailChart", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailDescription", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailRef", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("DetailQty", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("DetailPrice", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailAmount", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailUOM", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailPercent", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailDiscount", System.Type.GetType("System.Decimal"));

            dsr.Tables[0].Columns.Add("DetailTax", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailTAmt", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailTGst", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailTTotal", System.Type.GetType("System.Decimal"));

            dsr.Tables[0].Columns.Add("DetailLAmt", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailLGst", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailLTotal", System.Type.GetType("System.Decimal"));

            //G2014 - BEGIN
            dsr.Tables[0].Columns.Add("DetailJob", System.Type.GetType("System.String"));
            //G2014 - END

            //WMS Start
            dsr.Tables[0].Columns.Add("DetailWarehouse", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailLocation", System.Type.GetType("System.String"));
            //WMS End

            dsr.Tables[0].Columns.Add("DetailRemark", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("DetailIsRemark", System.Type.GetType("System.Boolean"));
            dsr.Tables[0].Columns.Add("DetailRemarkStatus", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailIsShowQty", System.Type.GetType("System.Boolean"));
            dsr.Tables[0].Columns.Add("DetailIsShowAmt", System.Type.GetType("System.Boolean"));
            //G2014 - BEGIN
            dsr.Tables[0].Columns.Add("DetailPriceIncGst", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailAmountIncGst", System.Type.GetType("System.Decimal"));
            //G2014 - END

            DataRow dtrow = dsr.Tables[0].Rows.Add();

            // The sample values are the field captions themselves, so a layout shows which column
            // each field is bound to.
            dtrow["DetailSN"] = "1.";
            dtrow["DetailItem"] = "Item";
            dtrow["DetailLot"] = "Lot";
            dtrow["DetailChart"] = "Account";
            dtrow["DetailDescription"] = "Description";
            dtrow["DetailRef"] = "Reference";

            dtrow["DetailQty"] = 0;
            dtrow["DetailPrice"] = 0;
            dtrow["DetailAmount"] = 0;
            dtrow["DetailUOM"] = "UOM";
            dtrow["DetailPercent"] = 0;
            dtrow["DetailDiscount"] = 0;

            dtrow["DetailTax"] = "Tax";
            dtrow["DetailTAmt"] = 0;
            dtrow["DetailTGst"] = 0;
            dtrow["DetailTTotal"] = 0;

            dtrow["DetailLAmt"] = 0;
            dtrow["DetailLGst"] = 0;
            dtrow["DetailLTotal"] = 0;

            //G2014 - BEGIN
            dtrow["DetailJob"] = "Job";
            //G2014 - END

            //WMS Start
            dtrow["DetailWarehouse"] = "Warehouse";
            dtrow["DetailLocation"] = "Location";
            //WMS End

            dtrow["DetailRemark"] = "Remark";
            // An ordinary line: not a remark, no status, quantity and amount shown.
            dtrow["DetailIsRemark"] = false;
            dtrow["DetailRemarkStatus"] = "";
            dtrow["DetailIsShowQty"] = true;
            dtrow["DetailIsShowAmt"] = true;

            //G2014 - BEGIN
            dtrow["DetailPriceIncGst"] = 0;
            dtrow["DetailAmountIncGst"] = 0;
            //G2014 - END


            dtrow = dsr.Tables[0].Rows.Add();
            // The second sample row mirrors the first but acts as a remark row, with
            // DetailDescription set to "Remark".
            dtrow["DetailSN"] = "1.";
            dtrow["DetailItem"] = "Item";
            dtrow["DetailLot"] = "Lot";
            dtrow["DetailChart"] = "Account";
            dtrow["DetailDescription"] = "Remark";
            dtrow["DetailRef"] = "Reference";

            dtrow["DetailQty"] = 0;
            dtrow["DetailPrice"] = 0;
            dtrow["DetailAmount"] = 0;
            dtrow["DetailUOM"] = "UOM";
            dtrow["DetailPercent"] = 0;
            dtrow["DetailDiscount"] = 0;

            dtrow["DetailTax"] = "Tax";
            dtrow["DetailTAmt"] = 0;
            dtrow["DetailTGst"] = 0;
            dtrow["DetailTTotal"] = 0;

            dtrow["DetailLAmt"] = 0;
            dtrow["DetailLGst"] = 0;
            dtrow["DetailLTotal"] = 0;

            //G2014 - BEGIN
            dtrow["DetailJob"] = "Job";
            //G2014 - END

            //WMS Start
            dtrow["DetailWarehouse"] = "Warehouse";
            dtrow["DetailLocation"] = "Location";
            //WMS End

            dtrow["DetailRemark"] = "Remark";
            // Traced through filterDatasetRemarkStatus, the first row adds its zeros to every
            // level, and this row gets the level 1 totals (all zero); since its mode is not "A",
            // level 1 is then reset.
            dtrow["DetailIsRemark"] = true;
            dtrow["DetailRemarkStatus"] = "1_";
            dtrow["DetailIsShowQty"] = true;
            dtrow["DetailIsShowAmt"] = true;

            //G2014 - BEGIN
            dtrow["DetailPriceIncGst"] = 0;
            dtrow["DetailAmountIncGst"] = 0;
            //G2014 - END

            return dsr;
        }

        //column name and properties under pseudocode and normal tag (JE)
        public static DataSet dsReportJEDetail()
        {
            // Builds a two-row sample table for journal layouts. The rows are identical, use zero
            // amounts, and carry the company currency code.
            DataSet dsr = new DataSet();
            dsr.Tables.Add();
            dsr.Tables[0].Columns.Add("DetailAcc", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailAccDesc", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailDescription", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailRemark", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("DetailDebit", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailADebit", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailCredit", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailACredit", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailCurrency", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DetailExcahnge", System.Type.GetType("System.Decimal"));
            dsr.Tables[0].Columns.Add("DetailTAmt", System.Type.GetType("System.Decimal"));

            dsr.Tables[0].Columns.Add("DetailAAmt", System.Type.GetType("System.Decimal"));

            // Rows.Add with no values appends a row of nulls, which is then filled through its
            // index.
            dsr.Tables[0].Rows.Add();
            dsr.Tables[0].Rows[0]["DetailAcc"] = "Account";
            dsr.Tables[0].Rows[0]["DetailAccDesc"] = "Account Description";
            dsr.Tables[0].Rows[0]["DetailDescription"] = "Description";
            dsr.Tables[0].Rows[0]["DetailRemark"] = "Remark";

            dsr.Tables[0].Rows[0]["DetailDebit"] = 0;
            dsr.Tables[0].Rows[0]["DetailADebit"] = 0;
            dsr.Tables[0].Rows[0]["DetailCredit"] = 0;
            dsr.Tables[0].Rows[0]["DetailACredit"] = 0;
            // The currency is the logged-in company's accounting currency, so a layout shows a
            // real code.
            dsr.Tables[0].Rows[0]["DetailCurrency"] = CurrentAccess.sCompanyCurrency;
            dsr.Tables[0].Rows[0]["DetailExcahnge"] = 0;
            dsr.Tables[0].Rows[0]["DetailTAmt"] = 0;

            dsr.Tables[0].Rows[0]["DetailAAmt"] = 0;

            dsr.Tables[0].Rows.Add();
            dsr.Tables[0].Rows[1]["DetailAcc"] = "Account";
            dsr.Tables[0].Rows[1]["DetailAccDesc"] = "Account Description";
            dsr.Tables[0].Rows[1]["DetailDescription"] = "Description";
            dsr.Tables[0].Rows[1]["DetailRemark"] = "Remark";

            dsr.Tables[0].Rows[1]["DetailDebit"] = 0;
            dsr.Tables[0].Rows[1]["DetailADebit"] = 0;
            dsr.Tables[0].Rows[1]["DetailCredit"] = 0;
            dsr.Tables[0].Rows[1]["DetailACredit"] = 0;
            dsr.Tables[0].Rows[1]["DetailCurrency"] = CurrentAccess.sCompanyCurrency;
            dsr.Tables[0].Rows[1]["DetailExcahnge"] = 0;
            dsr.Tables[0].Rows[1]["DetailTAmt"] = 0;

            dsr.Tables[0].Rows[1]["DetailAAmt"] = 0;
            return dsr;
        }

        /// <summary>
        /// Builds a sample table for the newer statement layout: fixed typed columns, then extra
        /// columns defined in an XML file, then three sample rows.
        /// </summary>
        public static DataSet dsReportDetailSOANew()
        {
            DataSet dsr = new DataSet();
            dsr.Tables.Add();

            dsr.Tables[0].Columns.Add("DocuDate", System.Type.GetType("System.DateTime"));
            dsr.Tables[0].Columns.Add("DocuDueDate", System.Type.GetType("System.DateTime"));
            dsr.Tables[0].Columns.Add("DocuType", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DocuInfo", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DocuRef", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("sBPCode", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("sBPName", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("DocuNum", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Invoice", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Paid", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Outstand", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Debit", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Credit", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Balance", System.Type.GetType("System.Double"));

            dsr.Tables[0].Columns.Add("sCurrencyName", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("sCurrencyFormat", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("ToDate", System.Type.GetType("System.DateTime"));

            dsr.Tables[0].Columns.Add("Cat0", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat1", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat2", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat3", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat4", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat5", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Age0", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age1", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age2", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age3", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age4", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age5", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age6", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age7", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age8", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age9", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age10", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Age11", System.Type.GetType("System.Double"));

            dsr.Tables[0].Columns.Add("AgeTotal", System.Type.GetType("System.Double"));
            dsr.Tables[0].Columns.Add("Total", System.Type.GetType("System.String"));

            //load user define value
            XmlDocument xmlValue = new XmlDocument();
            // The extra columns come from XML\EditorSOAValue.xml under the bin path. A missing or
            // malformed file throws here, since there is no try.
            xmlValue.Load(CurrentAccess.sBinPath + "\\XML\\EditorSOAValue.xml");
            XmlNodeList xmlValueList = xmlValue.GetElementsByTagName("Value");

            // Each Value element becomes one column. Its Name attribute gives the column name, its
            // DataType attribute the type name, and its inner text the default value.
            foreach (XmlNode xmlNode in xmlValueList)
            {
                string ColumnName = JALRABEXXml.GetAttributes(xmlNode, "Name");
                string DataValue = xmlNode.InnerText;
                string DataType = JALRABEXXml.GetAttributes(xmlNode, "DataType");

                //check column not exist
                if (dsr.Tables[0].Columns.Contains(ColumnName) == false)
                {
                    // A name already defined above is skipped, so the XML cannot redefine a
                    // built-in column.
                    if (string.IsNullOrEmpty(DataType) == false)
                    {
                        dsr.Tables[0].Columns.Add(ColumnName, System.Type.GetType(DataType));

                        // Default values are set before any row is added, so the three sample rows
                        // below receive them.
                        if (DataType == "System.DateTime")
                        {
                            // A DateTime column defaults to the current time rather than to the
                            // element's text.
                            dsr.Tables[0].Columns[ColumnName].DefaultValue = JALRABEXDate.Now();
                        }
                        else if (DataType == "System.String")
                        {
                            // A String column takes its default from the element's text.
                            dsr.Tables[0].Columns[ColumnName].DefaultValue = DataValue;
                        }
                        else
                        {
                            // Any other declared type defaults to 0.
                            dsr.Tables[0].Columns[ColumnName].DefaultValue = 0;
                        }
                    }
                    else
                    {
                        // Without a DataType attribute, the column gets the DataColumn default
                        // type, which is String, and takes its default from the element's text.
                        dsr.Tables[0].Columns.Add(ColumnName);
                        dsr.Tables[0].Columns[ColumnName].DefaultValue = DataValue;
                    }
                }
            }


            // Each of the three sample rows has an invoice of 100. For i = 1, 2, 3, Paid is 100,
            // 50.00 and 33.33, Outstand is 0, 50 and 66.67, and Balance is 100, 200 and 300, all
            // formatted with the company currency format.
            decimal decFig = 100;
            string sformat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            // i runs from 1 to 3, giving three rows with document numbers INV.0001 to INV.0003.
            for (int i = 1; i < 4; i++)
            {
                DataRow drow = dsr.Tables[0].Rows.Add();

                drow["DocuDate"] = JALRABEXDate.Now();
                drow["DocuDueDate"] = JALRABEXDate.Now();
                drow["DocuType"] = "INV";
                drow["DocuInfo"] = "INV.000" + i.ToString();
                drow["DocuRef"] = "REF.000" + i.ToString();
                drow["sBPCode"] = "C001";
                drow["sBPName"] = "Customer 1";
                drow["DocuNum"] = "INV.000" + i.ToString();
                drow["Invoice"] = decFig.ToString(sformat);
                // Rounding to two places before formatting fixes 100/3 at 33.33 whatever the
                // currency's decimal count.
                drow["Paid"] = (JALRABEXMath.Round(decFig / i, 2)).ToString(sformat);
                drow["Outstand"] = (decFig - JALRABEXMath.Round(decFig / i, 2)).ToString(sformat);
                drow["Debit"] = decFig.ToString(sformat);
                drow["Credit"] = (0).ToString(sformat);
                // The balance grows by 100 with each row, like a running total.
                drow["Balance"] = (decFig * i).ToString(sformat);
                drow["sCurrencyName"] = CurrentAccess.sCompanyCurrency;
                drow["sCurrencyFormat"] = sformat;
                drow["ToDate"] = JALRABEXDate.Now();

                drow["Cat0"] = (0).ToString(sformat);
                drow["Cat1"] = (0).ToString(sformat);
                drow["Cat2"] = (0).ToString(sformat);
                drow["Cat3"] = (0).ToString(sformat);
                drow["Cat4"] = (0).ToString(sformat);
                drow["Cat5"] = (0).ToString(sformat);

                drow["Age0"] = (0).ToString(sformat);
                drow["Age1"] = (0).ToString(sformat);
                drow["Age2"] = (0).ToString(sformat);
                drow["Age3"] = (0).ToString(sformat);
                drow["Age4"] = (0).ToString(sformat);
                drow["Age5"] = (0).ToString(sformat);
                drow["Age6"] = (0).ToString(sformat);
                drow["Age7"] = (0).ToString(sformat);
                drow["Age8"] = (0).ToString(sformat);
                drow["Age9"] = (0).ToString(sformat);
                drow["Age10"] = (0).ToString(sformat);
                drow["Age11"] = (0).ToString(sformat);

                drow["AgeTotal"] = (0).ToString(sformat);
                drow["Total"] = (0).ToString(sformat);
            }
            return dsr;
        }

        /// <summary>
        /// Builds a sample table for the statement layout in which every column is a string,
        /// including dates and amounts. The amount values are the same three rows as
        /// dsReportDetailSOANew.
        /// </summary>
        public static DataSet dsReportDetailSOA()
        {
            DataSet dsr = new DataSet();
            dsr.Tables.Add();
            // Dates are stored as text already formatted with CurrentAccess.sDateFormat, so a
            // layout prints them as given.
            dsr.Tables[0].Columns.Add("Date", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("BPCode", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("BP", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Document", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("PaymentRef", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Invoice", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Paid", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Outstand", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Debit", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Credit", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Balance", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Currency", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Format", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Address", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("ToDate", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Cat0", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat1", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat2", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat3", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat4", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Cat5", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("Age0", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age1", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age2", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age3", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age4", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age5", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age6", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age7", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age8", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age9", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age10", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Age11", System.Type.GetType("System.String"));

            dsr.Tables[0].Columns.Add("AgeTotal", System.Type.GetType("System.String"));
            dsr.Tables[0].Columns.Add("Total", System.Type.GetType("System.String"));

            decimal decFig = 100;
            // Every amount below is formatted with this one company currency format, and the
            // format string itself is stored in the Format column.
            string sformat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

            for (int i = 1; i < 4; i++)
            {
                DataRow drow = dsr.Tables[0].Rows.Add();

                // Date and ToDate are today's date, formatted with the same date format.
                drow["Date"] = JALRABEXDate.NowFormatted(CurrentAccess.sDateFormat);
                drow["BPCode"] = "C001";
                drow["BP"] = "Customer 1";
                drow["Document"] = "INV.000" + i.ToString();
                drow["PaymentRef"] = "Payment Ref";
                drow["Invoice"] = decFig.ToString(sformat);
                // For i = 1, 2, 3, Paid is 100, 50.00 and 33.33, and Outstand is the remainder: 0,
                // 50 and 66.67.
                drow["Paid"] = (JALRABEXMath.Round(decFig / i, 2)).ToString(sformat);
                drow["Outstand"] = (decFig - JALRABEXMath.Round(decFig / i, 2)).ToString(sformat);
                drow["Debit"] = decFig.ToString(sformat);
                drow["Credit"] = (0).ToString(sformat);
                drow["Balance"] = (decFig * i).ToString(sformat);
                drow["Currency"] = CurrentAccess.sCompanyCurrency;
                drow["Format"] = sformat;
                // The address is three placeholder lines joined by Environment.NewLine, so a
                // layout can show a multi-line address.
                drow["Address"] = "###" + Environment.NewLine + "###" + Environment.NewLine + "###";
                drow["ToDate"] = JALRABEXDate.NowFormatted(CurrentAccess.sDateFormat);

                drow["Cat0"] = (0).ToString(sformat);
                drow["Cat1"] = (0).ToString(sformat);
                drow["Cat2"] = (0).ToString(sformat);
                drow["Cat3"] = (0).ToString(sformat);
                drow["Cat4"] = (0).ToString(sformat);
                drow["Cat5"] = (0).ToString(sformat);

                drow["Age0"] = (0).ToString(sformat);
                drow["Age1"] = (0).ToString(sformat);
                drow["Age2"] = (0).ToString(sformat);
                drow["Age3"] = (0).ToString(sformat);
                drow["Age4"] = (0).ToString(sformat);
                drow["Age5"] = (0).ToString(sformat);
                drow["Age6"] = (0).ToString(sformat);
                drow["Age7"] = (0).ToString(sformat);
                drow["Age8"] = (0).ToString(sformat);
                drow["Age9"] = (0).ToString(sformat);
                drow["Age10"] = (0).ToString(sformat);
                drow["Age11"] = (0).ToString(sformat);

                drow["AgeTotal"] = (0).ToString(sformat);
                drow["Total"] = (0).ToString(sformat);
            }
            return dsr;
        }

        /// <summary>
        /// Rewrites remark rows as subtotal rows, or removes them, based on DetailRemarkStatus. The
        /// status is "" for a normal line, "0R" to drop the row and reset every level, or a level
        /// digit followed by a mode letter. Mode "R" removes the row and resets that level, "A"
        /// writes the running total without resetting it, and any other letter writes the total and
        /// then resets the level.
        /// </summary>
        public static void filterDatasetRemarkStatus(DataSet ds)
        {
            // Tables without the status column, such as ones not passed through dsReportDetail,
            // are left unchanged.
            if (!ds.Tables[0].Columns.Contains("DetailRemarkStatus"))
                return;

            // Rows are collected and removed after the loop, because removing from Rows inside the
            // foreach would break the enumeration.
            List<DataRow> rowsToRemove = new List<DataRow>();
            // The UOM carry-over below runs only when a DetailUOM column exists.
            bool blunitUOM = false;
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                if (dc.ColumnName == "DetailUOM")
                {
                    blunitUOM = true;
                    break;
                }
            }


            // There is one accumulator slot per level digit, 0 to 9. The loops update only slots 1
            // to 9, so a status starting with "0", other than "0R", always reads zeros.
            decimal[] decqty = new decimal[10];
            decimal[] decamt = new decimal[10];
            decimal[] decamtgst = new decimal[10];
            decimal[] decTAmt = new decimal[10];
            decimal[] decTTotal = new decimal[10];
            string[] sunitUOM = new string[10];
            for (int z = 0; z < 10; z++)
            {
                decqty[z] = 0;
                decamt[z] = 0;
                decamtgst[z] = 0;
                decTAmt[z] = 0;
                decTTotal[z] = 0;
                sunitUOM[z] = "";
            }

            // For example, take lines of quantity 2 and 3, then "1S", then a line of quantity 1,
            // then "2A". The 1S row shows 5 and resets level 1. The 2A row shows 6, because level
            // 2 was never reset.
            foreach (DataRow dtrow in ds.Tables[0].Rows)
            {
                // Appending "" reads a DBNull status as "", so such rows count as normal lines.
                string sremarkstatus = dtrow["DetailRemarkStatus"] + "";
                // A normal line is added to every level at once; nested levels work because each
                // level is reset on its own.
                if (sremarkstatus == "")
                {
                    for (int i = 1; i < 10; i++)
                    {
                        decqty[i] += JALRABEXConvert.ToDecimal(dtrow["DetailQty"]);
                        decamt[i] += JALRABEXConvert.ToDecimal(dtrow["DetailAmount"]);
                        decamtgst[i] += JALRABEXConvert.ToDecimal(dtrow["DetailAmountIncGst"]);
                        decTAmt[i] += JALRABEXConvert.ToDecimal(dtrow["DetailTAmt"]);
                        decTTotal[i] += JALRABEXConvert.ToDecimal(dtrow["DetailTTotal"]);
                        // The UOM is remembered per level from the last line that is not a remark,
                        // so a subtotal shows the unit of the lines it sums.
                        if(blunitUOM ==true)
                        {
                            if(JALRABEXConvert.ToBoolean(dtrow["DetailIsRemark"])==false)
                                sunitUOM[i] = dtrow["DetailUOM"]+"";
                        }
                    }
                }
                else if (sremarkstatus == "0R")
                {
                    // A "0R" row is removed and starts every level over from zero.
                    rowsToRemove.Insert(0, dtrow);

                    for (int i = 1; i < 10; i++)
                    {
                        decqty[i] = 0;
                        decamt[i] = 0;
                        decTAmt[i] = 0;
                        sunitUOM[i] = "";
                        decamtgst[i] = 0;
                        decTTotal[i] = 0;
                    }
                }
                else 
                {
                    // The first character is the level and must parse as a number; the second
                    // character is the mode.
                    int i = JALRABEXConvert.ToInt32(sremarkstatus.Substring(0, 1));
                    string srow = sremarkstatus.Substring(1, 1);
                    
                    //G2014 - BEGIN
                    string sItemDecimalFormat = JALRABEXUtility.getItemDecimalFormat(dtrow["DetailItem"] + "");
                    //G2014 - END
                    if (srow != "R")
                    {
                        // The subtotal quantity is written as text using the subtotal row's item
                        // format if it has one, otherwise with decimal's default ToString.
                        if (sItemDecimalFormat != "")
                            dtrow["DetailQty"] = decqty[i].ToString(sItemDecimalFormat);
                        else
                            dtrow["DetailQty"] = decqty[i].ToString();

                        // The subtotal row's own amounts are overwritten with the level's sums,
                        // and they are not added to any level.
                        dtrow["DetailAmount"] = decamt[i];
                        dtrow["DetailTAmt"] = decTAmt[i];
                        dtrow["DetailAmountIncGst"] = decamtgst[i];
                        dtrow["DetailTTotal"] = decTTotal[i];
                        if(blunitUOM ==true)
                            dtrow["DetailUOM"] = sunitUOM[i];
                    }
                    else
                        rowsToRemove.Insert(0, dtrow);

                    // Every mode except "A" empties the level after use, including "R", which was
                    // not written out; "A" keeps adding into later subtotals.
                    if (srow != "A")
                    {
                        decqty[i] = 0;
                        decamt[i] = 0;
                        decamtgst[i] = 0;
                        decTAmt[i] = 0;
                        decTTotal[i] = 0;
                        if(blunitUOM ==true)
                            sunitUOM[i] = "";
                    }
                }
            }

            // Each collected row is removed by reference, so the order of the list does not
            // matter.
            foreach (var row in rowsToRemove)
            {
                ds.Tables[0].Rows.Remove(row);
            }
        }

        /// <summary>
        /// Builds the parameter list for a sample document: bracketed placeholders for the document
        /// fields, today's date, and InclusiveGst=0. Company and currency details are real, for the
        /// logged-in company, and partner, location, employee and payment-mode fields are
        /// placeholders.
        /// </summary>
        public static List<string> ReportParameterList()
        {
            List<string> sList = new List<string>();

            // The keys match those written for real documents, so a layout can be previewed with
            // the same Info entries.
            sList.Add("sDocuNum=[Number]");
            sList.Add("sDocuRevise=[Revise]");
            // The date is today's date formatted with the user's date format, not a placeholder.
            sList.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuRef=[Reference]");
            sList.Add("sDocuSubject=[Subject]");
            sList.Add("sDocuTerms=[Terms]");
            sList.Add("sDocuRemark=[Remark]");
            sList.Add("sDocuJob=[Job]");
            sList.Add("sDocuTitle=[Document]");
            sList.Add("sDocuRef1=[Document Ref 1]");
            sList.Add("sDocuRef2=[Document Ref 2]");
            sList.Add("sDocuRef3=[Document Ref 3]");
            sList.Add("sDocuRef4=[Document Ref 4]");
            sList.Add("sDocuRef5=[Document Ref 5]");
            sList.Add("sDocuExchange=[Exchange Rate]");
            // The sample marks prices as not GST-inclusive.
            sList.Add("InclusiveGst=0");

            // These are the real company details for the current company; a failed lookup here
            // throws, as described at getCompanyInfo.
            getCompanyInfo(sList, CurrentAccess.sCompanyCode);
            getBPInfo(sList);
            getBPLocationInfo(sList);
            getBPLocation2Info(sList);
            getBPLocation3Info(sList);
            getBPLocation4Info(sList);
            getEmployeeInfo(sList);
            // This also appends the accounting and local currency blocks through getCurrencyInfo.
            getCurrencyInfo(sList, CurrentAccess.sCompanyCurrency);
            getPaymentModeInfo(sList);

            JALRABEXAmount amountClass = new JALRABEXAmount();
            // Amount entries for the sample are added by JALRABEXAmount with the company currency
            // and an amount of 0.
            amountClass.addAmountToParamater(sList, CurrentAccess.sCompanyCurrency, 0);

            return sList;
        }


        //parameter column and properties under pseudocode and normal tag (JE)
        public static List<string> ReportJEParameterList()
        {
            // Builds the sample parameter list for journal layouts: fewer document fields, the
            // current company's details, and amount entries from addAmountToParamater without a
            // currency or amount.
            List<string> sList = new List<string>();

            sList.Add("sDocuNum=[Number]");
            sList.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
            sList.Add("sDocuSubject=[Subject]");
            sList.Add("sDocuRemark=[Remark]");
            sList.Add("sDocuTitle=[Document]");
            sList.Add("sDocuRef1=[Document Ref 1]");
            sList.Add("sDocuRef2=[Document Ref 2]");
            sList.Add("sDocuRef3=[Document Ref 3]");
            sList.Add("sDocuRef4=[Document Ref 4]");
            sList.Add("sDocuRef5=[Document Ref 5]");
            sList.Add("sDocuJob=[Job]");

            getCompanyInfo(sList, CurrentAccess.sCompanyCode);

            JALRABEXAmount amountClass = new JALRABEXAmount();
            // The parameterless call is used here, unlike ReportParameterList, which passes the
            // company currency and 0.
            amountClass.addAmountToParamater(sList);

            return sList;
        }


        /// <summary>
        /// Reads a template name stored between the markers "xxxTemplateNamexxx:" and
        /// ":xxxTemplateNamexxx" inside the first Code element of an XML file. It returns "" when
        /// the markers are absent or anything fails.
        /// </summary>
        public static string getTemplateName(string sFilePathName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(sFilePathName);
                // InnerXml returns markup, so characters such as & come back escaped. With no Code
                // element, indexing gives null and the catch returns "".
                string templateCode = xmlDoc.GetElementsByTagName("Code")[0].InnerXml;
                string pattern = "xxxTemplateNamexxx";

                // Both markers must be present: for example, "xxxTemplateNamexxx:Invoice
                // A:xxxTemplateNamexxx" yields "Invoice A".
                if (templateCode.Contains(pattern + ":") && templateCode.Contains(":" + pattern))
                {
                    // Only the first occurrence of each marker counts. If the closing marker comes
                    // before the opening one, the length is negative, Substring throws and the
                    // result is "".
                    int startIndex = templateCode.IndexOf(pattern + ":") + (pattern + ":").Length;
                    int endIndex = templateCode.IndexOf(":" + pattern);

                    // The name is everything between the two markers, taken exactly as written,
                    // including any spaces.
                    return templateCode.Substring(startIndex, endIndex - startIndex);
                }
            }
            catch
            {
                //do nothing
            }

            // Also reached when the markers are missing, so callers cannot tell a failure from a
            // template without a name.
            return "";
        }


        /// <summary>
        /// Returns the Name attribute of the first DataSet element in the .rdlc file named sFile
        /// under the Reports folder; ".rdlc" is appended to sFile.
        /// </summary>
        public static string getDatasetName(string sFile)
        {
            string sresult;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // The file name is built from sFile alone, so callers pass it without folder or
                // extension.
                xmldoc.Load(CurrentAccess.sConfigPath + "\\Reports\\" + sFile + ".rdlc");
                // Only the first DataSet element is read; a report without one throws and takes
                // the error path below.
                sresult = xmldoc.GetElementsByTagName("DataSet")[0].Attributes["Name"].Value;
            }
            catch (Exception ex)
            {
                // Unlike getTemplateName, any failure is shown to the user in a message box before
                // "" is returned.
                JALRABEXMessageBox.Show(ex.Message);
                sresult = "";
            }

            return sresult;
        }

        /// <summary>
        /// Same lookup as the other overload, but sRpt is either a file path (isFile true) or the
        /// report XML text itself (isFile false).
        /// </summary>
        public static string getDatasetName(string sRpt, bool isFile)
        {
            string sresult;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // Load reads from a path, and LoadXml parses the string as XML content.
                if (isFile)
                    xmldoc.Load(sRpt);
                else
                    xmldoc.LoadXml(sRpt);

                sresult = xmldoc.GetElementsByTagName("DataSet")[0].Attributes["Name"].Value;
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
                sresult = "";
            }

            return sresult;
        }
    }
}
