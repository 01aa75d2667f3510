/*
 * Builds GST reports, return-form box values and tax listings from general-ledger tax lines, and
 * shows them in a modal report viewer. It also stamps or clears the sF5Date commit key on those
 * lines. There are two sets of methods. One reads jalrabexGL by trial state (no key yet) or
 * committed state (a given key). The other reads jalrabexGLTax by a dtGstDate range. In each set,
 * a PrintReport or PrintReportMY entry turns the pipe-separated option string into report
 * parameters and picks a printer by report code; the printer calls a query method that returns a
 * DataSet or appends box values to the parameter list. Every query is limited to
 * CurrentAccess.sCompanyCode and shaped by CurrentAccess.sGstCountry, and committed reports find
 * lines only after updateF5Date has stamped them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.CommonClass
{
    // Common Class for GST
    public static class CCGST
    {
        //Print Report
        public static void PrintReport(String l_ReportOptionParameter, String l_ReportCode, String l_ReportName, String l_FormTitle, String l_ReportTitle, String l_TypeTitle, DateTime dtFrom, DateTime dtTo, bool isTrial, string sDate)
        {
            // Entry for the trial/committed set: maps the report code to one of the printers below
            // and refuses combinations the trial state does not allow. The DataSet made here is
            // only handed on, and each printer replaces it with its own.
            DataSet dsRpt = new DataSet();
            List<ReportParameter> newP = new List<ReportParameter>();
            // The option string holds name|value pairs, e.g. "A|1|B|2" gives parameters A=1 and
            // B=2. The token count must be even, because sp[i + 1] is read for each name. An empty
            // string adds no parameters.
            if (l_ReportOptionParameter != string.Empty)
            {
                // Split keeps empty tokens, so "A||B|2" gives A an empty value and B the value 2.
                string[] sp = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sp.Length; i += 2)
                {
                    // The third constructor argument marks each option parameter as not visible in
                    // the viewer's parameter area.
                    newP.Add(new ReportParameter(sp[i], sp[i + 1], false));
                }
            }
            // The GST_ and GSTM_ forms of a code lead to the same printer. Code 0001 passes
            // iExempt 0 and 0002 passes 1, which printGST forwards to getGstDS as its
            // exempt-supply filter.
            if (l_ReportCode == "GST_S0001" || l_ReportCode == "GSTM_S0001")              // GST - Comprehensive actual
                printGST(0, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            else if (l_ReportCode == "GST_S0002" || l_ReportCode == "GSTM_S0002") //GST - Comprehensive actual and exempt
                printGST(1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            else if (l_ReportCode == "GST_S0101" || l_ReportCode == "GSTM_S0101")              // GST - Comprehensive actual
            {
                // Code 0101 runs only in trial mode. It passes -1, so getGstDS reads uncommitted
                // lines between the two dates and applies no exempt-supply filter.
                if(isTrial == false)
                    JALRABEXMessageBox.Show("Only Trial Generation is allowed to print Tax listing!");
                else
                    printGST(-1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            }
            else if (l_ReportCode == "GST_S0003" || l_ReportCode == "GSTM_S0003") // Form F5
            {
                // The form needs committed data, because printF5 reads box values only by the
                // sDate commit key.
                if (isTrial == true)
                    JALRABEXMessageBox.Show("Only committed GST is allowed to print F5!");
                else
                    printF5(l_ReportName, l_FormTitle, newP, dtFrom, dtTo, sDate);
            }
            else if (l_ReportCode == "GST_S0201" || l_ReportCode == "GST_S0202" ||
                    l_ReportCode == "GST_S0203" || l_ReportCode == "GST_S0204" ||
                    l_ReportCode == "GST_S0301" || l_ReportCode == "GST_S0302" ||
                    l_ReportCode == "GST_S0303" || l_ReportCode == "GST_S0304" ||
                    l_ReportCode == "GSTM_S0201" || l_ReportCode == "GSTM_S0202" ||
                    l_ReportCode == "GSTM_S0203" || l_ReportCode == "GSTM_S0204" ||
                    l_ReportCode == "GSTM_S0301" || l_ReportCode == "GSTM_S0302" ||
                    l_ReportCode == "GSTM_S0303" || l_ReportCode == "GSTM_S0304")            // GST Listing
            {
                // Listings also read only by the commit key, so in trial mode a message is shown
                // and nothing is printed.
                if (isTrial == true)
                    JALRABEXMessageBox.Show("Only committed GST is allowed to print GST Listing!");
                else
                {
                    // 02xx codes set bOutput true and 03xx codes set it false. Within each group,
                    // 01 and 02 keep descriptions (isDocu false) while 03 and 04 blank them
                    // (isDocu true). For example, GSTM_S0303 prints with bOutput false and isDocu
                    // true.
                    if (l_ReportCode == "GST_S0201" || l_ReportCode == "GSTM_S0201" || l_ReportCode == "GST_S0202" || l_ReportCode == "GSTM_S0202")
                        printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GST_S0301" || l_ReportCode == "GSTM_S0301" || l_ReportCode == "GST_S0302" || l_ReportCode == "GSTM_S0302")
                        printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GST_S0203" || l_ReportCode == "GSTM_S0203" || l_ReportCode == "GST_S0204" || l_ReportCode == "GSTM_S0204")
                        printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GST_S0303" || l_ReportCode == "GSTM_S0303" || l_ReportCode == "GST_S0304" || l_ReportCode == "GSTM_S0304")
                        printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                }
            }
        }
        /// <summary>
        /// Same flow and trial rules as PrintReport, but only GSTM_ codes are accepted; a GST_ code
        /// falls through every branch and nothing is printed.
        /// </summary>
        public static void PrintReportMY(String l_ReportOptionParameter, String l_ReportCode, String l_ReportName, String l_FormTitle, String l_ReportTitle, String l_TypeTitle, DateTime dtFrom, DateTime dtTo, bool isTrial, string sDate)
        {
            DataSet dsRpt = new DataSet();
            List<ReportParameter> newP = new List<ReportParameter>();
            if (l_ReportOptionParameter != string.Empty)
            {
                string[] sp = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sp.Length; i += 2)
                {
                    newP.Add(new ReportParameter(sp[i], sp[i + 1], false));
                }
            }
            if (l_ReportCode == "GSTM_S0001")              // GST - Comprehensive actual
                printGST(0, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            else if (l_ReportCode == "GSTM_S0002") //GST - Comprehensive actual and exempt
                printGST(1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            else if (l_ReportCode == "GSTM_S0101")              // GST - Comprehensive actual
            {
                if (isTrial == false)
                    JALRABEXMessageBox.Show("Only Trial Generation is allowed to print Tax listing!");
                else
                    printGST(-1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, isTrial, sDate);
            }
            else if (l_ReportCode == "GSTM_S0003") // Form F5
            {
                if (isTrial == true)
                    JALRABEXMessageBox.Show("Only committed GST is allowed to print F5!");
                else
                    printF5(l_ReportName, l_FormTitle, newP, dtFrom, dtTo, sDate);
            }
            else if (l_ReportCode == "GSTM_S0201" || l_ReportCode == "GSTM_S0202" ||
                    l_ReportCode == "GSTM_S0203" || l_ReportCode == "GSTM_S0204" ||
                    l_ReportCode == "GSTM_S0301" || l_ReportCode == "GSTM_S0302" ||
                    l_ReportCode == "GSTM_S0303" || l_ReportCode == "GSTM_S0304")            // GST Listing
            {
                if (isTrial == true)
                    JALRABEXMessageBox.Show("Only committed GST is allowed to print GST Listing!");
                else
                {
                    // Each GSTM_ listing code gets the same bOutput and isDocu flags as in
                    // PrintReport; the branches are just listed one code at a time.
                    if (l_ReportCode == "GSTM_S0201")
                        printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0301")
                        printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0203")
                        printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0303")
                        printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0202")
                        printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0302")
                        printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0204")
                        printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                    else if (l_ReportCode == "GSTM_S0304")
                        printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt, sDate);
                }
            }
        }

        /// <summary>
        /// Builds the data set and header parameters for the tax-code report and shows it modally.
        /// The dsRpt argument is replaced inside, so nothing comes back to the caller through it.
        /// iExempt -1 reads uncommitted lines from dtFrom to dtTo. For 0 and 1, trial reads
        /// uncommitted lines up to dtTo and committed reads the lines stamped with sDate.
        /// </summary>
        public static void printGST(int iExempt,
             string sReportName, string sFormTitle, List<ReportParameter> newP,
             string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DataSet dsRpt, bool isTrial, string sDate)
        {
            // sTo is the display text for the end date. It also receives the state suffix and is
            // used in both the ToDate and SubTitle parameters.
            string sTo = dtTo.ToString(CurrentAccess.sDateFormat);
            if (iExempt == -1)
                dsRpt = getGstDS("", JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo), iExempt);
            else
            {
                if (isTrial == true)
                {
                    // Trial has no lower date bound, so older uncommitted lines are included.
                    // ToDate then reads like "<date> (Trial)".
                    dsRpt = getGstDS("", "", JALRABEXDate.DateToDBString(dtTo), iExempt);
                    sTo += " (Trial)";
                }
                else
                {
                    // Committed reads only by the commit key; dtFrom and dtTo are used only as
                    // header text.
                    dsRpt = getGstDS(sDate, "", "", iExempt);
                    sTo += " (Committed)";
                }
            }

            // Fixed header parameters come first, then the caller's option pairs are appended
            // after them.
            List<ReportParameter> newList = new List<ReportParameter>();
            // Company name and date format are read from CurrentAccess when the report is printed.
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            newList.Add(new ReportParameter("ToDate", sTo, false));
            // ValueFormat is the GST currency's number format string, fetched with the true flag,
            // and is passed to the report as a parameter.
            newList.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true), false));
            newList.Add(new ReportParameter("Title", sReportTitle));
            newList.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: From {1} To {2}",
                    sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), sTo)));
            foreach (ReportParameter p in newP)
            {
                newList.Add(p);
            }
            // The report definition path is built from CurrentAccess.sBinPath, the Reports folder
            // and the report name; e.g. name R1 gives <bin>\Reports\R1.rdlc. "jalrabexGST_dtGST"
            // is the data-source name passed together with dsRpt.
            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc",
                                                "jalrabexGST_dtGST", dsRpt, newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the viewer closes, so the calling form waits.
            frmReport.ShowDialog();
        }


        // GST Form F5
        public static void printF5(string sReportName, string sFormTitle, List<ReportParameter> newP, 
                            DateTime dtFrom, DateTime dtTo, string sDate)
        {
            // Form printer for the trial/committed set. It builds header parameters and then adds
            // box values read by the commit key sDate. No data set is bound; the report gets only
            // parameters.
            List<ReportParameter> newList = new List<ReportParameter>();
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("RegNum", CurrentAccess.sCompanyGstNum, false));
            // For country "MY" the dates print as day, month and year separated by spaced dashes;
            // other countries use the company date format.
            if(CurrentAccess.sGstCountry == "MY"){
                newList.Add(new ReportParameter("FromDate", dtFrom.ToString("dd   -   MM   -   yyyy"), false));
                newList.Add(new ReportParameter("ToDate", dtTo.ToString("dd   -   MM   -   yyyy"), false));
            }
            else{
                newList.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
                newList.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            }

            foreach (ReportParameter p in newP)
                newList.Add(p);

            // The box builders append to newList, so they must run before the ToArray call below.
            // "MY" uses the GST03 boxes and every other country uses the F5 boxes.
            if (CurrentAccess.sGstCountry == "MY")
                getGST03Value(newList, sDate);
            else
                getF5Value(newList, sDate);

            // This constructor takes only parameters, so the form has no rows behind it.
            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.StartPosition = FormStartPosition.CenterScreen;
            frmReport.ShowDialog();
        }

        // GST Listing
        public static void printGSTListing(bool bOutput, bool isDocu,
            string sReportName, string sFormTitle, List<ReportParameter> newP,
            string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DataSet dsRpt, string sDate)
        {
            // Listing printer for the committed set. It reads only by sDate, and dtFrom and dtTo
            // appear only in the header. The incoming dsRpt is replaced.
            dsRpt = getGstListDS(bOutput, isDocu, sDate);
            List<ReportParameter> newList = new List<ReportParameter>();
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            newList.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            newList.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true), false));
            newList.Add(new ReportParameter("Title", sReportTitle, false));
            newList.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: From {1} To {2}",
                    sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat)), false));
            foreach (ReportParameter p in newP)
            {
                newList.Add(p);
            }
            // The listing rows are passed under the data-source name "dtGst".
            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtGst", dsRpt, newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.ShowDialog();
        }

        // Get GST Output/ Input Tax From jalrabexGL
        public static DataTable getGstDetailDT(bool isTrial, string sDate, DateTime dtFrom, DateTime dtTo)
        {
            // Returns one row per document, tax code and dates, with signed sums, from jalrabexGL.
            // Trial takes uncommitted lines dated before the end-date string. Committed takes the
            // lines stamped with sDate.
            sDate = escapeSql(sDate);
            string sSQL = "SELECT";
            // For "MY" the text 'M|' is removed from tax codes, e.g. 'M|X1' becomes 'X1'; other
            // countries keep the code as stored.
            if (CurrentAccess.sGstCountry == "MY")
                sSQL += @"
Type, PDate, Date, Docu, REPLACE(Tax, 'M|', '') AS Tax, TaxType, Disallow,";
            else
                sSQL += @"
Type, PDate, Date, Docu, Tax, TaxType, Disallow,";

            // isCurrent is 0 for lines dated before dtFrom and 1 otherwise. In trial mode, earlier
            // uncommitted lines are still returned but flagged as not current.
            sSQL += @"
(CASE WHEN Date < '" + JALRABEXDate.DateToDBString(dtFrom, true) + @"' THEN 0 ELSE 1 END) AS isCurrent,";
            // The inner sums are debit-positive. For TaxType 'O' the sign is flipped so credits
            // read positive: an output line credited 100 with GST 7 sums to -100 and -7 and comes
            // out as 100 and 7.
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Amt ELSE Amt END) AS Amt,";
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Gst ELSE Gst END) AS Gst,";
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Total ELSE Total END) as Total";

            // Disallow is 1 when the tax setting JSON text contains "Disallow":true. Grouping
            // includes tax.sTaxSetting, so it is kept per row.
            sSQL += @"
FROM (
SELECT gl.sDocuType AS Type, gl.dtGLPostDate AS PDate, gl.dtGLDate AS Date, gl.sDocuNum AS Docu, gl.sTaxCode AS Tax,
tax.sTaxType AS TaxType, CASE WHEN sTaxSetting LIKE '%""Disallow"":true%' THEN 1 ELSE 0 END AS Disallow,
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amt,
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst,
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLTotal ELSE -nTaxLTotal END) as Total
FROM (
  SELECT sDocuType, sDocuNum, dtGLPostDate, dtGLDate, sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal
  FROM jalrabexGL
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sTaxCode IS NOT NULL";

            // Trial takes lines with no commit key whose dtGLDate is strictly before the end-date
            // string. Committed matches the key text exactly.
            if(isTrial)
                sSQL += @"
  AND sF5Date IS NULL AND dtGLDate < '" + JALRABEXDate.DateToDBString(dtTo) + @"' ";
            else
                sSQL += @"
  AND sF5Date = '" + sDate + @"' ";
            // jalrabexTax is inner-joined, so GL lines whose tax code has no row there are left
            // out. Groups where amount, GST and total are all zero are dropped.
            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode
GROUP BY gl.sDocuType, gl.dtGLPostDate, gl.dtGLDate, gl.sDocuNum, gl.sTaxCode, tax.sTaxType, tax.sTaxSetting
) a WHERE Amt <> 0 OR Gst <> 0 OR Total <> 0 ";
            sSQL += @"
ORDER BY Date, Docu
";
            return JALRABEXUtility.getDataTable(sSQL);
        }

        // Get GST Listing Dataset
        public static DataSet getGstListDS(bool bOutput, bool isDocument, string sDate)
        {
            // Builds the listing for one commit key. GL lines stamped with sDate are joined to a
            // BP subquery that adds a GstNo column, filtered to the listed tax codes, then grouped
            // by date, invoice, name, number and description.
            sDate = escapeSql(sDate);
            // The permit column falls back to sIAFUEN when sIAFPermit is NULL. Invoice keeps only
            // the text before the first '|-|', e.g. 'A12|-|B' gives 'A12'; text with no '|-|' is
            // kept whole.
            string sTaxGLDetail =
@"SELECT sTaxCode, sBPCode, dtIAFDate, sGLName, sIAFName, CASE WHEN sIAFPermit IS NULL THEN sIAFUEN ELSE sIAFPermit END AS sIAFPermit,
CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS Invoice,";
            
            // With isDocument set, every description is blank, so lines of one invoice merge into
            // a single row whatever their descriptions were.
            if (isDocument)
                sTaxGLDetail += @"
'' AS sIAFDescription,";
            else
                sTaxGLDetail += @"
sIAFDescription,";
            
            // With bOutput, sums are credit-positive (isGLDebit 0 adds); otherwise they are
            // debit-positive. A credit of 100 with GST 7 gives 100 and 7 when bOutput is true, and
            // -100 and -7 when it is false.
            if (bOutput)
                sTaxGLDetail += @"
(CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amount, (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst";
            else
                sTaxGLDetail += @"
(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amount, (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst";
            
            // Only lines that have a tax code and carry exactly the commit key sDate are listed.
            sTaxGLDetail += @"
FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sTaxCode IS NOT NULL AND sF5Date = '" + sDate + @"'";

            // BP subquery: GstNo is blank for the output side. For the other side it is cut out of
            // sBPInfoVXml from between the GstRegistration tags.
            string sBPDetail =
@"SELECT a.sBPCode, sBPName,";
            
            // Trace for the non-output side, with '<a><GstRegistration>123</GstRegistration>': the
            // opening tag starts at 4 and the closing tag at 24. LEFT keeps the first 23
            // characters, RIGHT keeps the last 20 of those ('<GstRegistration>123'), and REPLACE
            // drops the opening tag, leaving '123'. If either tag is missing, GstNo is ''.
            if (bOutput)
                sBPDetail += @"
'' AS GstNo";
            else
                sBPDetail += @"
CASE WHEN charindex('<GstRegistration>', sBPInfoVXml) = 0 OR charindex('</GstRegistration>', sBPInfoVXml) = 0 THEN '' ELSE REPLACE(RIGHT(LEFT(sBPInfoVXml, charindex('</GstRegistration>', sBPInfoVXml) - 1), charindex('</GstRegistration>', sBPInfoVXml) - charindex('<GstRegistration>', sBPInfoVXml)), '<GstRegistration>', '') END AS GstNo";
            
            sBPDetail += @"
FROM jalrabexBP a";
            sBPDetail += @"
LEFT OUTER JOIN jalrabexBPInfo b ON a.sBPCode = b.sBPCode";
            // The company filter sits on the BP side. jalrabexBPInfo is left-joined, so BP rows
            // without an info row still appear.
            sBPDetail += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";


            string sSQL;
            // When a line has no BP code, Name falls back to sGLName on the output side and to
            // sIAFName on the other side.
            if (bOutput)
                sSQL = @"SELECT dtIAFDate AS Date, Invoice, (CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END) AS Name, sIAFDescription AS Description, SUM(Amount) AS Amount, SUM(Gst) AS Gst,";
            else
                sSQL = @"SELECT dtIAFDate AS Date, Invoice, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS Name, sIAFDescription AS Description, SUM(Amount) AS Amount, SUM(Gst) AS Gst,";

            // The last column is named Destination for output and UEN otherwise. UEN uses the
            // line's permit when there is no BP code and GstNo when there is one.
            if (bOutput)
                sSQL += @"
sIAFPermit AS Destination";
            else
                sSQL += @"
CASE WHEN gl.sBPCode IS NULL THEN sIAFPermit ELSE GstNo END AS UEN";
            // The derived tables are wrapped in {| and |} rather than parentheses, and the whole
            // string goes to getDataSet with the true flag. Keep that pairing when editing the
            // text.
            sSQL += @"
FROM {|" + sTaxGLDetail + @"|} gl";
            sSQL += @"
LEFT OUTER JOIN {|" + sBPDetail + @"|} bp ON gl.sBPCode = bp.sBPCode";
            // Lines whose tax code has no row in jalrabexTax drop out through this inner join.
            sSQL += @"
INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";

            // Picks which tax codes feed the listing. For "MY" it uses Box flags in the
            // sOtherProperties XML text (5a or 10 for output, 6a otherwise); elsewhere it uses
            // flags in the sTaxSetting JSON text. These are plain text matches, so the stored text
            // must be spelled exactly as written here, e.g. <Box5a>true</Box5a>.
            if (CurrentAccess.sGstCountry == "MY")
            {
                if (bOutput)
                    sSQL += @"
WHERE sOtherProperties LIKE '%<Box5a>true</Box5a>%' OR sOtherProperties LIKE '%<Box10>true</Box10>%'";
                else
                    sSQL += @"
WHERE sOtherProperties LIKE '%<Box6a>true</Box6a>%'";
            }
            else
            {
                if (bOutput)
                    sSQL += @"
WHERE sTaxSetting LIKE '%""totStdSupply"":true%' OR sTaxSetting LIKE '%""totZeroSupply"":true%'";
                else
                    sSQL += @"
WHERE sTaxSetting LIKE '%""totTaxPurchase"":true%'";
            }

            // The grouping repeats the Name expression and includes GstNo, sIAFPermit and the
            // description. One invoice splits into several rows if any of these differ across its
            // lines.
            if (bOutput)
                sSQL += @"
GROUP BY dtIAFDate, Invoice, gl.sBPCode, (CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END), GstNo, sIAFPermit, sIAFDescription";
            else
                sSQL += @"
GROUP BY dtIAFDate, Invoice, gl.sBPCode, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END), GstNo, sIAFPermit, sIAFDescription";

            // Groups are dropped only when both the amount and the GST sum to zero; a group with
            // just one of them at zero is kept.
            sSQL += @"
HAVING NOT (SUM(Amount) = 0 AND SUM(Gst) = 0)";
            sSQL += @"
ORDER BY dtIAFDate, Invoice ";

            return JALRABEXUtility.getDataSet(sSQL, true);
        }

        // Get Gst Dataset
        public static DataSet getGstDS(string sDate, string sFrom, string sTo, int iTaxES)
        {
            // Builds the tax-code report rows as text. The line filter depends on which arguments
            // are empty. If sFrom is empty and sDate is set, it reads by commit key. If both are
            // empty, it reads uncommitted lines up to sTo. Otherwise it reads uncommitted lines
            // from sFrom to sTo, both inclusive. iTaxES 0 or 1 filters on the exempt-supply flag;
            // any other value, such as -1, adds no filter.
            sDate = escapeSql(sDate);
            sFrom = escapeSql(sFrom);
            sTo = escapeSql(sTo);
            // Each column is filled with text below; amounts are stored already formatted in the
            // GST currency.
            DataSet dsRpt = JALRABEXUtility.createDataSet(new string[] { "Category", "Type", "Tax", "Date", "Document", "BP", "Amount", "Gst", "Total" });

            string sSQL = "SELECT * FROM (";
            // Category is 'O' for output tax codes, otherwise 'I', or 'ID' when the setting JSON
            // contains "Disallow":true. Type holds the matching label.
            sSQL += @"
  SELECT
  CASE WHEN sTaxType = 'O' THEN 'O' ELSE (CASE WHEN sTaxSetting NOT LIKE '%""Disallow"":true%' THEN 'I' ELSE 'ID' END) END AS sCategory,
  CASE WHEN sTaxType = 'O' THEN 'Output Tax' ELSE (CASE WHEN sTaxSetting NOT LIKE '%""Disallow"":true%' THEN 'Input Tax' ELSE 'Input Tax (Disallowed)' END) END AS sType,";
            // 'M|' is removed from the code here for every country, whereas getGstDetailDT removes
            // it only for "MY".
            sSQL += @"
  REPLACE(tax.sTaxCode, 'M|', '') + ' - ' + sTaxDescription AS sTax,";

            // Document appends the reference in brackets when there is one, e.g. 'D1' with
            // reference 'R1' gives 'D1 (R1) '. A NULL or empty reference adds nothing.
            sSQL += @"
  dtGLDate AS dtDate,
  sDocuNum + CASE WHEN ISNULL(sDocuRef, '') = '' THEN '' ELSE ' (' + sDocuRef + ') ' END AS sDocument,";
            // With iTaxES 1, sGLRef_9 is also selected and grouped, so exempt rows split per that
            // value and it is appended to the Tax label.
            if (iTaxES == 1)
                sSQL += @"
  sGLRef_9,";
            // Name comes from the BP row when the line's BP code matches one, otherwise from
            // sGLName. The GL description is kept only for 'JE' documents and is used later when
            // the name is blank.
            sSQL += @"
  CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS sBPName,
  CASE WHEN sDocuType <> 'JE' THEN '' ELSE sGLDescription END AS sGLDescription,
  SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,
  SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
  FROM (";
    sSQL += @"
    SELECT sDocuType, sDocuNum, dtGLPostDate, dtGLDate,";
    sSQL += @"
    sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal,";
    sSQL += @"
    sBPCode, sDocuRef, sGLName, sGLDescription, sGLRef_9";
    sSQL += @"
    FROM jalrabexGL";
    sSQL += @"
    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
    // sTo and sFrom are compared with dtGLDate as quoted literals, so they must be in the DB date
    // string form the callers produce.
    if(sFrom == "" && sDate != "")
        sSQL += @"
  AND sF5Date = '" + sDate + @"'";
    else if (sFrom == "" && sDate == "")
        sSQL += @"
  AND sF5Date IS NULL AND dtGLDate <= '" + sTo + @"'";
    else
        sSQL += @"
  AND sF5Date IS NULL AND dtGLDate >= '" + sFrom + @"' AND dtGLDate <= '" + sTo + @"'";
    sSQL += @"
  ) gl";
  sSQL += @"
  INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
  sSQL += @"
  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            // The flag is matched in the JSON text with no space after the colon; a setting
            // written any other way matches neither 0 nor 1.
            if (iTaxES == 0)
                sSQL += @"
  WHERE CHARINDEX('""totExemptSupply"":false', sTaxSetting) > 0";
            else if (iTaxES == 1)
                sSQL += @"
  WHERE CHARINDEX('""totExemptSupply"":true', sTaxSetting) > 0";
            sSQL += @"
  GROUP BY sTaxType, sTaxSetting, tax.sTaxCode, sTaxDescription,";
  sSQL += @"
  dtGLDate, sDocuNum, sDocuRef, ";
            if (iTaxES == 1)
                sSQL += @"
  sGLRef_9,";
            sSQL += @"
  bp.sBPCode, sGLName, sBPName, CASE WHEN sDocuType <> 'JE' THEN '' ELSE sGLDescription END";
            // Groups where both sums are zero are removed before the rows reach the loop below.
            sSQL += @"
) Gst WHERE nTaxAmt <> 0 OR nTaxGst <> 0";
            sSQL += @"
ORDER BY dtDate
";
            // The query gives one row per category, tax code, date, document and name, and each
            // one becomes one report row.
            DataTable dtjvd = JALRABEXUtility.getDataTable(sSQL);
            // Signs: nTotal is the negated debit-positive GST, taken before any flip; then output
            // rows negate amount and GST. An output group of -100 and -7 gives Amount 100, Gst 7,
            // Total 7. An input group of 100 and 7 gives 100, 7 and -7.
            foreach (DataRow drjvd in dtjvd.Rows)
            {
                decimal nAmt = JALRABEXConvert.ToDecimal(drjvd["nTaxAmt"]);
                decimal nGst = JALRABEXConvert.ToDecimal(drjvd["nTaxGst"]);
                decimal nTotal = -nGst;
                if (string.Concat(drjvd["sCategory"]) == "O")
                {
                    nAmt = -nAmt;
                    nGst = -nGst;
                }

                // Rows.Add() with no values appends an empty row, which is then filled column by
                // column.
                DataRow drptp = dsRpt.Tables[0].Rows.Add();
                drptp["Category"]= drjvd["sCategory"];
                drptp["Type"] = drjvd["sType"];
                // For exempt rows the tax label gets the sGLRef_9 value in brackets, e.g. 'X -
                // Desc (4000)'.
                if (iTaxES == 1)
                    drptp["Tax"] = drjvd["sTax"] + " (" + drjvd["sGLRef_9"] + ")";
                else
                    drptp["Tax"] = drjvd["sTax"];
                // Date is stored as text in the company date format, not as a date value.
                drptp["Date"] = JALRABEXConvert.ToDateTime(drjvd["dtDate"]).ToString(CurrentAccess.sDateFormat);
                drptp["Document"] = drjvd["sDocument"];
                // A blank name falls back to shortGLDescription of the JE description, which is
                // itself blank for non-JE documents.
                string BP = string.Concat(drjvd["sBPName"]);
                if (BP != "")
                    drptp["BP"] = BP;
                else
                    drptp["BP"] = JALRABEXUtility.shortGLDescription(string.Concat(drjvd["sGLDescription"]));
                drptp["Amount"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nAmt);
                drptp["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nGst);
                drptp["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nTotal);
            }
            // Only the non-exempt report (iTaxES 0) gets these extra 'Output Tax' rows. There is
            // one per tax code and sGLRef_9, with sGLRef_9 as Document and the chart description
            // as BP.
            if (iTaxES == 0)
            {
                sSQL = @"SELECT REPLACE(gl.sTaxCode, 'M|', '') AS sTaxCode, sGLRef_9, sChartDescription, sCategoryCode, sTaxType, sTaxDescription,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLTotal ELSE -nTaxLTotal END) as nTaxTotal";
                sSQL += @"
FROM (";
                sSQL += @"
  SELECT sDocuType, sDocuNum, dtGLPostDate, dtGLDate, sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal, sGLRef_9";
                sSQL += @"
  FROM jalrabexGL";
                sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
                // With a commit key, only lines carrying that key count. Without one, lines whose
                // key is empty text or uncommitted lines up to sTo count. sFrom is not part of
                // this filter.
                if (sDate != "")
                    sSQL += @"
AND sF5Date = '" + sDate + @"'";
                else
                    sSQL += @"
AND (sF5Date = '" + sDate + @"' OR (sF5Date IS NULL AND dtGLDate <= '" + sTo + "')) ";
                sSQL += @"
) gl";
                sSQL += @"
INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
                sSQL += @"
LEFT OUTER JOIN jalrabexChart coa ON gl.sGLRef_9 = coa.sChartCode";
                // Outside "MY", only tax codes with isTaxES = 1 are summed. For "MY", every tax
                // code joined from the lines is summed.
                if (CurrentAccess.sGstCountry != "MY")
                    sSQL += @"
WHERE isTaxES = 1";
                sSQL += @"
GROUP BY gl.sTaxCode, sGLRef_9, sChartDescription, sCategoryCode, sTaxType, sTaxDescription";

                DataTable dtTax = JALRABEXUtility.getDataTable(sSQL);
                String stringDate;
                // The date column is the end of the commit key or sTo. updateF5Date builds the key
                // as 'yyyy.MM.dd - yyyy.MM.dd', so Split('-')[1] is the end date with a leading
                // space.
                if (sDate != "")
                    stringDate = JALRABEXConvert.ToDateTime(sDate.Split('-')[1]).ToString(CurrentAccess.sDateFormat);
                else
                    stringDate = JALRABEXConvert.ToDateTime(sTo).ToString(CurrentAccess.sDateFormat);
                // Amount, GST and Total are shown as magnitudes, so the sign of each sum is not
                // shown, and Total equals the GST magnitude.
                foreach (DataRow drType in dtTax.Rows)
                {
                    decimal nAmt = -JALRABEXConvert.ToDecimal(drType["nTaxAmt"]); //Get Reverse of OVR
                    decimal nGst = -JALRABEXConvert.ToDecimal(drType["nTaxGst"]); //Get Reverse of OVR
                    decimal nTotal = nGst;
                    DataRow drValue = dsRpt.Tables[0].Rows.Add();
                    drValue["Type"] = "Output Tax";
                    drValue["Category"] = "O";
                    drValue["Tax"] = drType["sTaxCode"] + " - " + drType["sTaxDescription"];
                    drValue["Date"] = stringDate;
                    drValue["Document"] = drType["sGLRef_9"];
                    drValue["BP"] = drType["sChartDescription"];
                    drValue["Amount"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nAmt));
                    drValue["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nGst));
                    drValue["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nTotal));
                }
            }

            return dsRpt;
        }

        // Get F5 Data
        public static void getF5Value(List<ReportParameter> p, string sDate)
        {
            // F5 box builder for one commit key. It sums signed amounts per tax code, reads each
            // code's JSON settings into flags, and adds the sums into every box whose flag is set,
            // so a code with several flags counts in several boxes.
            sDate = escapeSql(sDate);
            string sSQL = "SELECT gl.sTaxCode, sTaxType, sTaxSetting,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
FROM (";
            sSQL += @"
  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGL";
            sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sTaxCode IS NOT NULL AND sF5Date = '" + sDate + @"'";
            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += @"
GROUP BY gl.sTaxCode, sTaxType, sTaxSetting";

	        DataTable dt = JALRABEXUtility.getDataTable(sSQL);
            // nValue[n] feeds parameter Valuen, and every entry starts at zero.
            decimal[] nValue = new decimal[30];
            foreach(DataRow dr in dt.Rows)
            {
		        NorsaVexTaxSetting tax = JALRABEXUtility.ConvertFromJson(dr["sTaxSetting"].ToString());
                // Boxes 1, 2 and 13 to 17 negate the amount sum, and box 6 negates the GST sum, so
                // credits add as positive. Boxes 5 and 9 (amount) and 7 (GST) count debits as
                // positive. Box 3 adds each code's magnitude, so codes summing -50 and 30 give 80.
                if (tax.totStdSupply)       nValue[1]   += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.totZeroSupply)      nValue[2]   += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
		        if (tax.totExemptSupply)    nValue[3]   +=  Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));
		        if (tax.totTaxPurchase)     nValue[5]   +=  JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
		        if (tax.outputTaxDue)       nValue[6]   += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
		        if (tax.inputTaxRefund)     nValue[7]   +=  JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
		        if (tax.totValueScheme)     nValue[9]   +=  JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
		        if (tax.revenue)            nValue[13]  += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.RCLVGChk)           nValue[14]  += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.OVRRSChk)           nValue[15]  += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.RedlvrMktOprLVGChk) nValue[16]  += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.OwnImpLVGChk)       nValue[17]  += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.defImpPayableAmt) // Deferred Import Payable
                {
                    nValue[19]  +=  JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                    nValue[21]  +=  JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                }
            }

	        // Boxes 1, 2, 3, 5 and 9 are rounded to whole units with decimal's default banker's
	        // rounding, e.g. 2.5 becomes 2 and 3.5 becomes 4. Box 4 is the sum of the already
	        // rounded boxes 1 to 3.
	        nValue[1]	= Math.Round(nValue[1]);
	        nValue[2]	= Math.Round(nValue[2]);
	        nValue[3]	= Math.Round(nValue[3]);
	        nValue[4]	= nValue[1] + nValue[2] + nValue[3];
	        nValue[5]	= Math.Round(nValue[5]);
	        // Box 8 is box 6 minus box 7, read before its sign is dropped. With 6 = 700 and 7 =
	        // 900 it is -200, giving the label "claimed from" and a printed 200; zero or more
	        // gives "paid to".
	        nValue[8]	= nValue[6] - nValue[7];
	        nValue[9]	= Math.Round(nValue[9]);
	        // Boxes 13 to 15 are rounded to two places. Boxes 6 and 7 are not rounded, so they
	        // depend on the format f for their shown decimals.
	        nValue[13]  = Math.Round(nValue[13], 2);
	        nValue[14]  = Math.Round(nValue[14], 2);
	        nValue[15]  = Math.Round(nValue[15], 2);
	        string RefStr;
	        if (nValue[8] < 0)  RefStr = "claimed from";
            else  RefStr = "paid to";
	        nValue[8] = Math.Abs(nValue[8]);

	        // Whole-unit boxes use "#,##0", e.g. 12345 prints as 12,345. The other boxes use the
	        // currency format f, which is fetched here without the extra flag used for
	        // ValueFormat.
	        string f = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            p.Add(new ReportParameter("Value1", nValue[1].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value2", nValue[2].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value3", nValue[3].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value4", nValue[4].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value5", nValue[5].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value6", nValue[6].ToString(f), false));
	        p.Add(new ReportParameter("Value7", nValue[7].ToString(f), false));
	        p.Add(new ReportParameter("Value8", nValue[8].ToString(f), false));
	        p.Add(new ReportParameter("Value9", nValue[9].ToString("#,##0"), false));
	        p.Add(new ReportParameter("Value13", nValue[13].ToString(f), false));
            p.Add(new ReportParameter("Box8Label", RefStr, false));
            p.Add(new ReportParameter("Value10", nValue[10].ToString(f), false));
	        p.Add(new ReportParameter("Value11", nValue[11].ToString(f), false));
	        p.Add(new ReportParameter("Value12", nValue[12].ToString(f), false));
            p.Add(new ReportParameter("Value14", nValue[14].ToString(f), false));
            p.Add(new ReportParameter("Value15", nValue[15].ToString(f), false));
        }

        // Get GST03 Value
        public static void getGST03Value(List<ReportParameter> p, string sDate)
        {
            // GST03 box builder for one commit key. It sums per tax code and sGLRef_9, parses each
            // code's sOtherProperties XML, and adds the sums into every BoxNN element whose text
            // is TRUE in any casing.
            sDate = escapeSql(sDate);
            string sSQL = "SELECT gl.sTaxCode, sGLRef_9, sCategoryCode, sTaxType, sOtherProperties,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
FROM (";
            sSQL += @"
  SELECT sTaxCode, sGLRef_9, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGL";
            sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sTaxCode IS NOT NULL AND sF5Date = '" + sDate + @"'";
            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += @"
LEFT OUTER JOIN jalrabexChart ON gl.sGLRef_9 = jalrabexChart.sChartCode";
            sSQL += @"
GROUP BY gl.sTaxCode, sGLRef_9, sCategoryCode, sTaxType, sOtherProperties";

	        DataTable dt = JALRABEXUtility.getDataTable(sSQL);
	        // Box7 and Box8 are never summed in the loop; they are set only from the 5b and 6b net
	        // below.
	        decimal Box5a = 0, Box5b = 0, Box6a = 0, Box6b = 0;
	        decimal Box7 = 0, Box8 = 0, Box10 = 0, Box11 = 0, Box12 = 0;
	        decimal Box13 = 0, Box14 = 0, Box15 = 0, Box16 = 0;
	        decimal Box17 = 0, Box18 = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // A row whose XML does not load, or that throws while summing, is skipped from
                // that point with no message; boxes already added for it keep their additions.
                try
                {
                    // The children of the document's first node are read as box elements, so
                    // <p><Box5a>true</Box5a><Box6b>True</Box6b></p> adds to 5a and 6b. If that
                    // first node is not the root element, such as an XML declaration, no box
                    // matches.
                    XmlDocument xD = new XmlDocument();
                    xD.LoadXml(dr["sOtherProperties"].ToString());
                    foreach (XmlNode node in xD.ChildNodes[0].ChildNodes)
                    {
                        // Signs: 5a and 5b negate, so credits add as positive. 6a, 6b and 10 to 16
                        // count debits as positive. 17 adds amount plus GST and 18 adds amount
                        // minus GST, so amount 100 with GST 6 gives 106 in 17 and 94 in 18.
                        if (node.Name == "Box5a" && node.InnerText.ToUpper() == "TRUE") Box5a += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box5b" && node.InnerText.ToUpper() == "TRUE") Box5b += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box6a" && node.InnerText.ToUpper() == "TRUE") Box6a += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box6b" && node.InnerText.ToUpper() == "TRUE") Box6b += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box10" && node.InnerText.ToUpper() == "TRUE") Box10 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box11" && node.InnerText.ToUpper() == "TRUE") Box11 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box12" && node.InnerText.ToUpper() == "TRUE") Box12 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box13" && node.InnerText.ToUpper() == "TRUE") Box13 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box14" && node.InnerText.ToUpper() == "TRUE") Box14 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box15" && node.InnerText.ToUpper() == "TRUE") Box15 += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box16" && node.InnerText.ToUpper() == "TRUE") Box16 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box17" && node.InnerText.ToUpper() == "TRUE") Box17 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) + JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box18" && node.InnerText.ToUpper() == "TRUE") Box18 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) + -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                    }
                }
                catch
                {
                }
            }
            // Each box is rounded to two places with decimal's default banker's rounding, e.g.
            // 1.005 becomes 1.00.
            Box5a = Math.Round(Box5a, 2);
            Box5b = Math.Round(Box5b, 2);
            Box6a = Math.Round(Box6a, 2);
            Box6b = Math.Round(Box6b, 2);
            // Boxes 7 and 8 split the net of 5b and 6b. With 5b = 500 and 6b = 800 the net is
            // -300, so Box8 = 300 and Box7 stays 0; a net of zero or more goes to Box7 instead.
            decimal nBox7 = Box5b - Box6b;
            if (nBox7 < 0)
                Box8  = Math.Round(-nBox7, 2);
            else
                Box7 = Math.Round(nBox7, 2);
            Box10 = Math.Round(Box10, 2);
            Box11 = Math.Round(Box11, 2);
            Box12 = Math.Round(Box12, 2);
            Box13 = Math.Round(Box13, 2);
            Box14 = Math.Round(Box14, 2);
            Box15 = Math.Round(Box15, 2);
            Box16 = Math.Round(Box16, 2);
            Box17 = Math.Round(Box17, 2);
            Box18 = Math.Round(Box18, 2);

            // All GST03 values use the currency's decimal format; none is printed in whole units
            // as some F5 boxes are.
            string fGst = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            p.Add(new ReportParameter("Value5a", Box5a.ToString(fGst), false));
            p.Add(new ReportParameter("Value5b", Box5b.ToString(fGst), false));
            p.Add(new ReportParameter("Value6a", Box6a.ToString(fGst), false));
            p.Add(new ReportParameter("Value6b", Box6b.ToString(fGst), false));
            p.Add(new ReportParameter("Value7", Box7.ToString(fGst), false));
            p.Add(new ReportParameter("Value8", Box8.ToString(fGst), false));
            p.Add(new ReportParameter("Value10", Box10.ToString(fGst), false));
            p.Add(new ReportParameter("Value11", Box11.ToString(fGst), false));
            p.Add(new ReportParameter("Value12", Box12.ToString(fGst), false));
            p.Add(new ReportParameter("Value13", Box13.ToString(fGst), false));
            p.Add(new ReportParameter("Value14", Box14.ToString(fGst), false));
            p.Add(new ReportParameter("Value15", Box15.ToString(fGst), false));
            p.Add(new ReportParameter("Value16", Box16.ToString(fGst), false));
            p.Add(new ReportParameter("Value17", Box17.ToString(fGst), false));
            p.Add(new ReportParameter("Value18", Box18.ToString(fGst), false));
        }


        // Update Gst F5 Date
        public static void updateF5Date(string sFrom, string sTo, bool isTrial, string sDate)
        {
            // With isTrial true this commits: every uncommitted line of the company dated up to
            // sTo gets a key built from sFrom and sTo. With isTrial false it uncommits, clearing
            // the lines that carry key sDate. Both paths update jalrabexGL and jalrabexGLSummary
            // in one SQL text and write a log entry.
            sTo = escapeSql(sTo);
            sDate = escapeSql(sDate);
            string sSQL;
            // The key has the form 'yyyy.MM.dd - yyyy.MM.dd'. getGstDS splits it on '-' to get the
            // end date, so the format must keep exactly one dash between the two dates.
            string dtRef = JALRABEXConvert.ToDateTime(sFrom).ToString("yyyy.MM.dd") + " - " + JALRABEXConvert.ToDateTime(sTo).ToString("yyyy.MM.dd");
            if (isTrial)
            {
                // A one-row probe: if no uncommitted line exists up to sTo, the user gets a
                // message and nothing is updated or logged.
                sSQL = @"SELECT TOP 1 [sDocuNum] FROM jalrabexGL";
                sSQL += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sF5Date IS NULL";
                sSQL += @"
AND dtGLDate <= '" + sTo + @"'";
                DataTable dtChk = JALRABEXUtility.getDataTable(sSQL);
                if (dtChk.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("No data to commit");
                    return;
                }
                // The commit has no lower date bound, so any older uncommitted line is stamped
                // with this period's key as well.
                sSQL = "UPDATE jalrabexGL SET sF5Date = '" + dtRef + @"'";
                sSQL += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
                sSQL += @"
AND sF5Date IS NULL AND dtGLDate <= '" + sTo + @"'";
                // jalrabexGLSummary duplicates each GL line (AccountBL.duplicateGL), its sF5Date too (the GST analysis reads it there).
                sSQL += Environment.NewLine + sSQL.Replace("UPDATE jalrabexGL SET", "UPDATE jalrabexGLSummary SET");
                String sRptType = "CommitGst";
                // The combined SQL is handed to frmLoading under the mode name "CommitGst". The
                // log entry is written after that dialog closes.
                frmLoading nFrm = new frmLoading(sRptType, sSQL);
                nFrm.ShowDialog();
                // The log receives the new key, an empty table and the action name "GstCommit".
                JALRABEXRegLog.InsertGSTLog("jalrabexGL", dtRef, new DataTable(), "GstCommit", "");
                nFrm.Dispose();
            }
            else
            {
                String sTempGL = "";
                // Before clearing, the ids of the affected lines are packed into ranges for the
                // log. ROW_NUMBER over iGL_id gives 1, 2, 3 and so on, and iGL_id minus that
                // number stays the same across a run of consecutive ids, so each group is one run.
                // Ids 5, 6, 7, 10, 11 give differences 4, 4, 4, 5, 5 and ranges 5-7 and 10-11.
                sSQL = @"SELECT MIN(iGL_id) AS iMin, MAX(iGL_id) AS iMax";
                sSQL += @"
FROM (";
                sSQL += @"
  SELECT ROW_NUMBER ( ) OVER(ORDER BY iGL_id) AS iRow, *";
                sSQL += @"
  FROM jalrabexGL WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sF5Date = '" + sDate + @"'";
                sSQL += @"
) a";
                sSQL += @"
GROUP BY iGL_id - iRow";
                sSQL += @"
ORDER BY MIN(iGL_id)";
                DataTable dtTemp = JALRABEXUtility.getDataTable(sSQL);
                // Ranges are joined with '|', e.g. "5-7|10-11". With no matching lines the logged
                // text is empty.
                foreach (DataRow drTemp in dtTemp.Rows)
                {
                    if (sTempGL == "")
                        sTempGL = drTemp["iMin"] + "-" + drTemp["iMax"];
                    else
                        sTempGL += "|" + drTemp["iMin"] + "-" + drTemp["iMax"];
                }
                // Clears the key on both tables; the id ranges logged below record which lines
                // held it.
                sSQL = "UPDATE jalrabexGL SET sF5Date = NULL";
                sSQL += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
                sSQL += @"
AND sF5Date = '" + sDate + "'";
                // jalrabexGLSummary duplicates each GL line (AccountBL.duplicateGL), its sF5Date too (the GST analysis reads it there).
                sSQL += Environment.NewLine + sSQL.Replace("UPDATE jalrabexGL SET", "UPDATE jalrabexGLSummary SET");
                frmLoading nFrm = new frmLoading("UncommitGst", sSQL);
                nFrm.ShowDialog();
                JALRABEXRegLog.InsertGSTLog("jalrabexGL", sDate, new DataTable(), "GstUncommit", sTempGL);
                nFrm.Dispose();
            }
        }
        /// <summary>
        /// Commits with key sDate but skips documents whose tax lines do not net to zero. It first
        /// lists uncommitted documents dated up to sTo. If there are none, nothing is updated or
        /// logged, yet the completion message still shows. sFrom is not used.
        /// </summary>
        public static void updateF5Date(string sFrom, string sTo, string sDate)
        {
            sTo = escapeSql(sTo);
            sDate = escapeSql(sDate);
            string sSQL;

            sSQL = @"SELECT sDocuType, sDocuNum FROM jalrabexGL";
            sSQL += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sF5Date IS NULL";
            sSQL += @"
AND dtGLDate <= '" + sTo + @"'";
            sSQL += @"
GROUP BY sDocuType, sDocuNum";
            DataTable dtTemp = JALRABEXUtility.getDataTable(sSQL);
            if (dtTemp.Rows.Count != 0)
            {
                // The HAVING is appended to the same grouped query, so it keeps documents whose
                // signed amount plus signed GST is non-zero. A document debited 100 + 7 and
                // credited 100 + 7 sums to 0 and gets committed; one with only a debit of 100 + 7
                // sums to 107 and is left out.
                sSQL += @"
HAVING SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) + SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) <> 0";
                dtTemp = JALRABEXUtility.getDataTable(sSQL);
                String sTempGL = "";
                foreach (DataRow drTemp in dtTemp.Rows)
                {
                    // Each excluded document becomes its type and number joined by '|', escaped
                    // and quoted, e.g. 'INV|0001', 'JE|0002', for the NOT IN list below.
                    if (sTempGL == "")
                        sTempGL = "'" + escapeSql(drTemp["sDocuType"] + "|" + drTemp["sDocuNum"]) + "'";
                    else
                        sTempGL += ", '" + escapeSql(drTemp["sDocuType"] + "|" + drTemp["sDocuNum"]) + "'";
                }

                sSQL = "UPDATE jalrabexGL SET sF5Date = '" + sDate + @"'";
                sSQL += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND sF5Date IS NULL";
                sSQL += @"
AND dtGLDate <= '" + sTo + @"'";
                // With no documents to exclude, the NOT IN clause is left off, since an empty list
                // would not be valid SQL.
                if(sTempGL != "")
                    sSQL += @"
AND sDocuType + '|' + sDocuNum NOT IN (" + sTempGL + ")";
                // jalrabexGLSummary duplicates each GL line (AccountBL.duplicateGL), its sF5Date too (the GST analysis reads it there).
                sSQL += Environment.NewLine + sSQL.Replace("UPDATE jalrabexGL SET", "UPDATE jalrabexGLSummary SET");
                // The SQL runs through frmLoading under "UpdateGst", and the log records
                // "GstRecommit" with key sDate.
                frmLoading nFrm = new frmLoading("UpdateGst", sSQL);
                nFrm.ShowDialog();
                JALRABEXRegLog.InsertGSTLog("jalrabexGL", sDate, new DataTable(), "GstRecommit", "");
            }
            JALRABEXMessageBox.Show("F5 Data Update Completed", "Complete");
        }

        // Get GST Output/ Input Tax From jalrabexGLTax
        public static DataTable getGstDetailDT(DateTime dtFrom, DateTime dtTo)
        {
            // Range version of the detail table. It reads jalrabexGLTax lines whose dtGstDate lies
            // between dtFrom and dtTo, both inclusive, and applies the same sign flip for output
            // codes. Here PDate holds dtGstDate and isCurrent is always 1.
            string sSQL = "SELECT";
            if (CurrentAccess.sGstCountry == "MY")
                sSQL += @"
Type, PDate, Date, Docu, REPLACE(Tax, 'M|', '') AS Tax, TaxType, Disallow,";
            else
                sSQL += @"
Type, PDate, Date, Docu, Tax, TaxType, Disallow,";
            sSQL += @"
1 AS isCurrent,";
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Amt ELSE Amt END) AS Amt,";
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Gst ELSE Gst END) AS Gst,";
            sSQL += @"
(CASE WHEN TaxType = 'O' THEN -Total ELSE Total END) as Total";

            // dtGLPostDate is selected as GDate in the inner query but not returned by the outer
            // one; grouping by it still keeps lines with different post dates in separate rows.
            sSQL += @"
FROM (
SELECT gl.sDocuType AS Type, gl.dtGLPostDate AS GDate, gl.dtGstDate AS PDate, gl.dtGLDate AS Date, gl.sDocuNum AS Docu, gl.sTaxCode AS Tax,
tax.sTaxType AS TaxType, CASE WHEN sTaxSetting LIKE '%""Disallow"":true%' THEN 1 ELSE 0 END AS Disallow,
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amt,
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst,
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLTotal ELSE -nTaxLTotal END) as Total
FROM (
  SELECT sDocuType, sDocuNum, dtGLPostDate, dtGstDate, dtGLDate, sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal
  FROM jalrabexGLTax
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";

            sSQL += @"
  AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + @"' AND dtGstDate <= '" + JALRABEXDate.DateToDBString(dtTo) + @"' ";

            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode
GROUP BY gl.sDocuType, gl.dtGLPostDate, gl.dtGstDate, gl.dtGLDate, gl.sDocuNum, gl.sTaxCode, tax.sTaxType, tax.sTaxSetting
) a WHERE Amt <> 0 OR Gst <> 0 OR Total <> 0 ";
            sSQL += @"
ORDER BY Date, Docu
";
            return JALRABEXUtility.getDataTable(sSQL);
        }
        /// <summary>
        /// Same listing as the committed overload, taken from jalrabexGLTax rows whose dtGstDate
        /// falls between dtFrom and dtTo, both inclusive.
        /// </summary>
        public static DataSet getGstListDS(bool bOutput, bool isDocument, DateTime dtFrom, DateTime dtTo)
        {
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo);

            string sTaxGLDetail =
@"SELECT sTaxCode, sBPCode, dtIAFDate, sGLName, sIAFName, CASE WHEN sIAFPermit IS NULL THEN sIAFUEN ELSE sIAFPermit END AS sIAFPermit,
CASE WHEN charIndex('|-|', sIAFInvoice) = 0 THEN sIAFInvoice ELSE SUBSTRING(sIAFInvoice, 1, charIndex('|-|', sIAFInvoice) - 1) END AS Invoice,";

            if (isDocument)
                sTaxGLDetail += @"
'' AS sIAFDescription,";
            else
                sTaxGLDetail += @"
sIAFDescription,";

            if (bOutput)
                sTaxGLDetail += @"
(CASE WHEN isGLDebit = 0 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amount, (CASE WHEN isGLDebit = 0 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst";
            else
                sTaxGLDetail += @"
(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS Amount, (CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS Gst";

            // Only the source table and date filter differ from the committed listing; the BP
            // subquery, tax-code filters, grouping and HAVING below are the same.
            sTaxGLDetail += @"
FROM jalrabexGLTax WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'"
            + @" AND dtGstDate >= '" + sFrom + @"' AND dtGstDate <= '" + sTo + @"'";

            string sBPDetail =
@"SELECT a.sBPCode, sBPName,";

            if (bOutput)
                sBPDetail += @"
'' AS GstNo";
            else
                sBPDetail += @"
CASE WHEN charindex('<GstRegistration>', sBPInfoVXml) = 0 OR charindex('</GstRegistration>', sBPInfoVXml) = 0 THEN '' ELSE REPLACE(RIGHT(LEFT(sBPInfoVXml, charindex('</GstRegistration>', sBPInfoVXml) - 1), charindex('</GstRegistration>', sBPInfoVXml) - charindex('<GstRegistration>', sBPInfoVXml)), '<GstRegistration>', '') END AS GstNo";

            sBPDetail += @"
FROM jalrabexBP a";
            sBPDetail += @"
LEFT OUTER JOIN jalrabexBPInfo b ON a.sBPCode = b.sBPCode";
            sBPDetail += @"
WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";


            string sSQL;
            if (bOutput)
                sSQL = @"SELECT dtIAFDate AS Date, Invoice, (CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END) AS Name, sIAFDescription AS Description, SUM(Amount) AS Amount, SUM(Gst) AS Gst,";
            else
                sSQL = @"SELECT dtIAFDate AS Date, Invoice, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END) AS Name, sIAFDescription AS Description, SUM(Amount) AS Amount, SUM(Gst) AS Gst,";

            if (bOutput)
                sSQL += @"
sIAFPermit AS Destination";
            else
                sSQL += @"
CASE WHEN gl.sBPCode IS NULL THEN sIAFPermit ELSE GstNo END AS UEN";
            sSQL += @"
FROM {|" + sTaxGLDetail + @"|} gl";
            sSQL += @"
LEFT OUTER JOIN {|" + sBPDetail + @"|} bp ON gl.sBPCode = bp.sBPCode";
            sSQL += @"
INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";

            if (CurrentAccess.sGstCountry == "MY")
            {
                if (bOutput)
                    sSQL += @"
WHERE sOtherProperties LIKE '%<Box5a>true</Box5a>%' OR sOtherProperties LIKE '%<Box10>true</Box10>%'";
                else
                    sSQL += @"
WHERE sOtherProperties LIKE '%<Box6a>true</Box6a>%'";
            }
            else
            {
                if (bOutput)
                    sSQL += @"
WHERE sTaxSetting LIKE '%""totStdSupply"":true%' OR sTaxSetting LIKE '%""totZeroSupply"":true%'";
                else
                    sSQL += @"
WHERE sTaxSetting LIKE '%""totTaxPurchase"":true%'";
            }


            if (bOutput)
                sSQL += @"
GROUP BY dtIAFDate, Invoice, gl.sBPCode, (CASE WHEN gl.sBPCode IS NULL THEN sGLName ELSE sBPName END), GstNo, sIAFPermit, sIAFDescription";
            else
                sSQL += @"
GROUP BY dtIAFDate, Invoice, gl.sBPCode, (CASE WHEN gl.sBPCode IS NULL THEN sIAFName ELSE sBPName END), GstNo, sIAFPermit, sIAFDescription";

            sSQL += @"
HAVING NOT (SUM(Amount) = 0 AND SUM(Gst) = 0)";
            sSQL += @"
ORDER BY dtIAFDate, Invoice ";
            return JALRABEXUtility.getDataSet(sSQL, true);
        }

        // Get Gst Dataset
        public static DataSet getGstDS(string sFrom, string sTo, int iTaxES)
        {
            // Same rows and sign rules as the committed overload, but read from jalrabexGLTax by
            // dtGstDate, with both ends inclusive.
            sFrom = escapeSql(sFrom);
            sTo = escapeSql(sTo);
            DataSet dsRpt = JALRABEXUtility.createDataSet(new string[] { "Category", "Type", "Tax", "Date", "Document", "BP", "Amount", "Gst", "Total" });

            string sSQL = "SELECT * FROM (";
            sSQL += @"
  SELECT
  CASE WHEN sTaxType = 'O' THEN 'O' ELSE (CASE WHEN sTaxSetting NOT LIKE '%""Disallow"":true%' THEN 'I' ELSE 'ID' END) END AS sCategory,
  CASE WHEN sTaxType = 'O' THEN 'Output Tax' ELSE (CASE WHEN sTaxSetting NOT LIKE '%""Disallow"":true%'THEN 'Input Tax' ELSE 'Input Tax (Disallowed)' END) END AS sType,";

            sSQL += @"
  REPLACE(tax.sTaxCode, 'M|', '') + ' - ' + sTaxDescription AS sTax,";

            sSQL += @"
  dtGLDate AS dtDate,
  sDocuNum + CASE WHEN ISNULL(sDocuRef, '') = '' THEN '' ELSE ' (' + sDocuRef + ') ' END AS sDocument,";
            if (iTaxES == 1)
                sSQL += @"
  sGLRef_9,";
            sSQL += @"
  CASE WHEN bp.sBPCode IS NULL THEN sGLName ELSE sBPName END AS sBPName,
  CASE WHEN sDocuType <> 'JE' THEN '' ELSE sGLDescription END AS sGLDescription,
  SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,
  SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
  FROM (";
            sSQL += @"
    SELECT sDocuType, sDocuNum, dtGLPostDate, dtGLDate,";
            sSQL += @"
    sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal,";
            sSQL += @"
    sBPCode, sDocuRef, sGLName, sGLDescription, sGLRef_9";
            sSQL += @"
    FROM jalrabexGLTax";
            sSQL += @"
    WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
            sSQL += @"
    AND dtGstDate >= '" + sFrom + @"' AND dtGstDate <= '" + sTo + @"'";
            sSQL += @"
  ) gl";
            sSQL += @"
  INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += @"
  LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode";
            // iTaxES -1 (used for code 0101) takes every tax code in the range; 0 and 1 filter on
            // the exempt-supply flag as in the committed overload.
            if (iTaxES == 0)
                sSQL += @"
  WHERE CHARINDEX('""totExemptSupply"":false', sTaxSetting) > 0";
            else if (iTaxES == 1)
                sSQL += @"
  WHERE CHARINDEX('""totExemptSupply"":true', sTaxSetting) > 0";
            sSQL += @"
  GROUP BY sTaxType, sTaxSetting, tax.sTaxCode, sTaxDescription,";
            sSQL += @"
  dtGLDate, sDocuNum, sDocuRef, ";
            if (iTaxES == 1)
                sSQL += @"
  sGLRef_9,";
            sSQL += @"
  bp.sBPCode, sGLName, sBPName, CASE WHEN sDocuType <> 'JE' THEN '' ELSE sGLDescription END";
            sSQL += @"
) Gst WHERE nTaxAmt <> 0 OR nTaxGst <> 0";
            sSQL += @"
ORDER BY dtDate
";
            DataTable dtjvd = JALRABEXUtility.getDataTable(sSQL);
            foreach (DataRow drjvd in dtjvd.Rows)
            {
                decimal nAmt = JALRABEXConvert.ToDecimal(drjvd["nTaxAmt"]);
                decimal nGst = JALRABEXConvert.ToDecimal(drjvd["nTaxGst"]);
                decimal nTotal = -nGst;
                if (string.Concat(drjvd["sCategory"]) == "O")
                {
                    nAmt = -nAmt;
                    nGst = -nGst;
                }

                DataRow drptp = dsRpt.Tables[0].Rows.Add();
                drptp["Category"] = drjvd["sCategory"];
                drptp["Type"] = drjvd["sType"];
                if (iTaxES == 1)
                    drptp["Tax"] = drjvd["sTax"] + " (" + drjvd["sGLRef_9"] + ")";
                else
                    drptp["Tax"] = drjvd["sTax"];
                drptp["Date"] = JALRABEXConvert.ToDateTime(drjvd["dtDate"]).ToString(CurrentAccess.sDateFormat);
                drptp["Document"] = drjvd["sDocument"];
                string BP = string.Concat(drjvd["sBPName"]);
                if (BP != "")
                    drptp["BP"] = BP;
                else
                    drptp["BP"] = JALRABEXUtility.shortGLDescription(string.Concat(drjvd["sGLDescription"]));
                drptp["Amount"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nAmt);
                drptp["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nGst);
                drptp["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, nTotal);
            }
            // The extra output rows for iTaxES 0 use the same dtGstDate range and are all dated at
            // the end of that range.
            if (iTaxES == 0)
            {
                sSQL = @"SELECT REPLACE(gl.sTaxCode, 'M|', '') AS sTaxCode, sGLRef_9, sChartDescription, sCategoryCode, sTaxType, sTaxDescription,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst,";
                sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLTotal ELSE -nTaxLTotal END) as nTaxTotal";
                sSQL += @"
FROM (";
                sSQL += @"
  SELECT sDocuType, sDocuNum, dtGLPostDate, dtGLDate, sTaxCode, isGLDebit, nTaxLAmt, nGLLAmt, nTaxLTotal, sGLRef_9";
                sSQL += @"
  FROM jalrabexGLTax";
                sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"'";
                sSQL += @"
AND dtGstDate >= '" + sFrom + @"' AND dtGstDate <= '" + sTo + @"'";
                sSQL += @"
) gl";
                sSQL += @"
INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
                sSQL += @"
LEFT OUTER JOIN jalrabexChart coa ON gl.sGLRef_9 = coa.sChartCode";
                if (CurrentAccess.sGstCountry != "MY")
                    sSQL += @"
WHERE isTaxES = 1";
                sSQL += @"
GROUP BY gl.sTaxCode, sGLRef_9, sChartDescription, sCategoryCode, sTaxType, sTaxDescription";

                DataTable dtTax = JALRABEXUtility.getDataTable(sSQL);
                // sTo arrives as the DB date string from printGST and is converted back for
                // display.
                String stringDate = JALRABEXConvert.ToDateTime(sTo).ToString(CurrentAccess.sDateFormat);
                foreach (DataRow drType in dtTax.Rows)
                {
                    decimal nAmt = -JALRABEXConvert.ToDecimal(drType["nTaxAmt"]);
                    decimal nGst = -JALRABEXConvert.ToDecimal(drType["nTaxGst"]);
                    decimal nTotal = nGst;
                    DataRow drValue = dsRpt.Tables[0].Rows.Add();
                    drValue["Type"] = "Output Tax";
                    drValue["Category"] = "O";
                    drValue["Tax"] = drType["sTaxCode"] + " - " + drType["sTaxDescription"];
                    drValue["Date"] = stringDate;
                    drValue["Document"] = drType["sGLRef_9"];
                    drValue["BP"] = drType["sChartDescription"];
                    drValue["Amount"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nAmt));
                    drValue["Gst"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nGst));
                    drValue["Total"] = JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyGstCurrency, Math.Abs(nTotal));
                }
            }

            return dsRpt;
        }

        // Get F5 Data
        public static void getF5Value(List<ReportParameter> p, DateTime dtFrom, DateTime dtTo)
        {
            // Same box rules as the committed overload, summed over jalrabexGLTax rows by
            // dtGstDate.
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo);

            string sSQL = "SELECT gl.sTaxCode, sTaxType, sTaxSetting,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
FROM (";
            sSQL += @"
  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGstDate >= '" + sFrom + @"' AND dtGstDate <= '" + sTo + @"'";
            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += @"
GROUP BY gl.sTaxCode, sTaxType, sTaxSetting";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL);
            decimal[] nValue = new decimal[30];
            foreach (DataRow dr in dt.Rows)
            {
                NorsaVexTaxSetting tax = JALRABEXUtility.ConvertFromJson(dr["sTaxSetting"].ToString());
                if (tax.totStdSupply) nValue[1] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.totZeroSupply) nValue[2] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.totExemptSupply) nValue[3] += Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));
                if (tax.totTaxPurchase) nValue[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.outputTaxDue) nValue[6] += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (tax.inputTaxRefund) nValue[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (tax.totValueScheme) nValue[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.revenue) nValue[13] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.RCLVGChk) nValue[14] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.OVRRSChk) nValue[15] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.RedlvrMktOprLVGChk) nValue[16] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.OwnImpLVGChk) nValue[17] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (tax.defImpPayableAmt) // Deferred Import Payable
                {
                    nValue[19] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                    nValue[21] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                }
            }

            nValue[1] = Math.Round(nValue[1]);
            nValue[2] = Math.Round(nValue[2]);
            nValue[3] = Math.Round(nValue[3]);
            nValue[4] = nValue[1] + nValue[2] + nValue[3];
            nValue[5] = Math.Round(nValue[5]);
            nValue[8] = nValue[6] - nValue[7];
            nValue[9] = Math.Round(nValue[9]);
            // Only box 13 is rounded to two places here; boxes 14 and 15 are formatted with f as
            // summed.
            nValue[13] = Math.Round(nValue[13], 2);
            string RefStr;
            if (nValue[8] < 0)
                RefStr = "claimed from";
            else
                RefStr = "paid to";
            nValue[8] = Math.Abs(nValue[8]);

            string f = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            p.Add(new ReportParameter("Value1", nValue[1].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value2", nValue[2].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value3", nValue[3].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value4", nValue[4].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value5", nValue[5].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value6", nValue[6].ToString(f), false));
            p.Add(new ReportParameter("Value7", nValue[7].ToString(f), false));
            p.Add(new ReportParameter("Value8", nValue[8].ToString(f), false));
            p.Add(new ReportParameter("Value9", nValue[9].ToString("#,##0"), false));
            p.Add(new ReportParameter("Value13", nValue[13].ToString(f), false));
            p.Add(new ReportParameter("Box8Label", RefStr, false));
            p.Add(new ReportParameter("Value10", nValue[10].ToString(f), false));
            p.Add(new ReportParameter("Value11", nValue[11].ToString(f), false));
            p.Add(new ReportParameter("Value12", nValue[12].ToString(f), false));
            p.Add(new ReportParameter("Value14", nValue[14].ToString(f), false));
            p.Add(new ReportParameter("Value15", nValue[15].ToString(f), false));
        }

        // Get GST03 Value
        public static void getGST03Value(List<ReportParameter> p, DateTime dtFrom, DateTime dtTo)
        {
            // Same box rules, root-element rule and parse handling as the committed overload, over
            // jalrabexGLTax rows by dtGstDate.
            string sFrom = JALRABEXDate.DateToDBString(dtFrom, true);
            string sTo = JALRABEXDate.DateToDBString(dtTo);

            string sSQL = "SELECT gl.sTaxCode, sGLRef_9, sCategoryCode, sTaxType, sOtherProperties,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSQL += @"
SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += @"
FROM (";
            sSQL += @"
  SELECT sTaxCode, sGLRef_9, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sSQL += @"
  WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + @"' AND dtGstDate >= '" + sFrom + @"' AND dtGstDate <= '" + sTo + @"'";
            sSQL += @"
) gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += @"
LEFT OUTER JOIN jalrabexChart ON gl.sGLRef_9 = jalrabexChart.sChartCode";
            sSQL += @"
GROUP BY gl.sTaxCode, sGLRef_9, sCategoryCode, sTaxType, sOtherProperties";

            DataTable dt = JALRABEXUtility.getDataTable(sSQL);
            decimal Box5a = 0, Box5b = 0, Box6a = 0, Box6b = 0;
            decimal Box7 = 0, Box8 = 0, Box10 = 0, Box11 = 0, Box12 = 0;
            decimal Box13 = 0, Box14 = 0, Box15 = 0, Box16 = 0;
            decimal Box17 = 0, Box18 = 0;
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    XmlDocument xD = new XmlDocument();
                    xD.LoadXml(dr["sOtherProperties"].ToString());
                    foreach (XmlNode node in xD.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name == "Box5a" && node.InnerText.ToUpper() == "TRUE") Box5a += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box5b" && node.InnerText.ToUpper() == "TRUE") Box5b += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box6a" && node.InnerText.ToUpper() == "TRUE") Box6a += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box6b" && node.InnerText.ToUpper() == "TRUE") Box6b += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box10" && node.InnerText.ToUpper() == "TRUE") Box10 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box11" && node.InnerText.ToUpper() == "TRUE") Box11 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box12" && node.InnerText.ToUpper() == "TRUE") Box12 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box13" && node.InnerText.ToUpper() == "TRUE") Box13 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box14" && node.InnerText.ToUpper() == "TRUE") Box14 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box15" && node.InnerText.ToUpper() == "TRUE") Box15 += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box16" && node.InnerText.ToUpper() == "TRUE") Box16 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                        else if (node.Name == "Box17" && node.InnerText.ToUpper() == "TRUE") Box17 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) + JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                        else if (node.Name == "Box18" && node.InnerText.ToUpper() == "TRUE") Box18 += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) + -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                    }
                }
                catch
                {
                }
            }
            Box5a = Math.Round(Box5a, 2);
            Box5b = Math.Round(Box5b, 2);
            Box6a = Math.Round(Box6a, 2);
            Box6b = Math.Round(Box6b, 2);
            decimal nBox7 = Box5b - Box6b;
            if (nBox7 < 0)
                Box8 = Math.Round(-nBox7, 2);
            else
                Box7 = Math.Round(nBox7, 2);
            Box10 = Math.Round(Box10, 2);
            Box11 = Math.Round(Box11, 2);
            Box12 = Math.Round(Box12, 2);
            Box13 = Math.Round(Box13, 2);
            Box14 = Math.Round(Box14, 2);
            Box15 = Math.Round(Box15, 2);
            Box16 = Math.Round(Box16, 2);
            Box17 = Math.Round(Box17, 2);
            Box18 = Math.Round(Box18, 2);

            string fGst = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency);
            p.Add(new ReportParameter("Value5a", Box5a.ToString(fGst), false));
            p.Add(new ReportParameter("Value5b", Box5b.ToString(fGst), false));
            p.Add(new ReportParameter("Value6a", Box6a.ToString(fGst), false));
            p.Add(new ReportParameter("Value6b", Box6b.ToString(fGst), false));
            p.Add(new ReportParameter("Value7", Box7.ToString(fGst), false));
            p.Add(new ReportParameter("Value8", Box8.ToString(fGst), false));
            p.Add(new ReportParameter("Value10", Box10.ToString(fGst), false));
            p.Add(new ReportParameter("Value11", Box11.ToString(fGst), false));
            p.Add(new ReportParameter("Value12", Box12.ToString(fGst), false));
            p.Add(new ReportParameter("Value13", Box13.ToString(fGst), false));
            p.Add(new ReportParameter("Value14", Box14.ToString(fGst), false));
            p.Add(new ReportParameter("Value15", Box15.ToString(fGst), false));
            p.Add(new ReportParameter("Value16", Box16.ToString(fGst), false));
            p.Add(new ReportParameter("Value17", Box17.ToString(fGst), false));
            p.Add(new ReportParameter("Value18", Box18.ToString(fGst), false));
        }

        // GST report over a tax date range
        public static void printGST(int iExempt,
             string sReportName, string sFormTitle, List<ReportParameter> newP,
             string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DataSet dsRpt)
        {
            // Rows come from jalrabexGLTax by dtGstDate, so there is no trial or committed state
            // and no suffix on ToDate. iExempt -1 uses the same range as 0 and 1.
            string sFrom = dtFrom.ToString(CurrentAccess.sDateFormat);
            string sTo = dtTo.ToString(CurrentAccess.sDateFormat);
            // The same two dates feed both the query and the header, so FromDate, ToDate and
            // SubTitle match the data range exactly.
            dsRpt = getGstDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo), iExempt);

            List<ReportParameter> newList = new List<ReportParameter>();
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("FromDate", sFrom, false));
            newList.Add(new ReportParameter("ToDate", sTo, false));
            newList.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true), false));
            newList.Add(new ReportParameter("Title", sReportTitle));
            newList.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: From {1} To {2}",
                    sTypeTitle, sFrom, sTo)));
            foreach (ReportParameter p in newP)
            {
                newList.Add(p);
            }
            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc",
                                                "jalrabexGST_dtGST", dsRpt, newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.StartPosition = FormStartPosition.CenterScreen;
            frmReport.ShowDialog();
        }

        // GST Form F5 over a tax date range
        public static void printF5(string sReportName, string sFormTitle, List<ReportParameter> newP,
                            DateTime dtFrom, DateTime dtTo)
        {
            // Same layout as the committed form printer, but box values come from the dtGstDate
            // range rather than a commit key, so there is no state check.
            List<ReportParameter> newList = new List<ReportParameter>();
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("RegNum", CurrentAccess.sCompanyGstNum, false));
            if (CurrentAccess.sGstCountry == "MY")
            {
                newList.Add(new ReportParameter("FromDate", dtFrom.ToString("dd   -   MM   -   yyyy"), false));
                newList.Add(new ReportParameter("ToDate", dtTo.ToString("dd   -   MM   -   yyyy"), false));
            }
            else
            {
                newList.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
                newList.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            }

            foreach (ReportParameter p in newP)
                newList.Add(p);

            if (CurrentAccess.sGstCountry == "MY")
                getGST03Value(newList, dtFrom, dtTo);
            else
                getF5Value(newList, dtFrom, dtTo);

            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.StartPosition = FormStartPosition.CenterScreen;
            frmReport.ShowDialog();
        }

        // GST Listing over a tax date range
        public static void printGSTListing(bool bOutput, bool isDocu,
            string sReportName, string sFormTitle, List<ReportParameter> newP,
            string sReportTitle, string sTypeTitle, DateTime dtFrom, DateTime dtTo, DataSet dsRpt)
        {
            // Listing rows come from the same dtFrom to dtTo range that the header shows.
            dsRpt = getGstListDS(bOutput, isDocu, dtFrom, dtTo);
            List<ReportParameter> newList = new List<ReportParameter>();
            newList.Add(new ReportParameter("Company", CurrentAccess.sCompanyName, false));
            newList.Add(new ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
            newList.Add(new ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
            newList.Add(new ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyGstCurrency, true), false));
            newList.Add(new ReportParameter("Title", sReportTitle, false));
            newList.Add(new ReportParameter("SubTitle",
                    string.Format("Type: {0}      Date: From {1} To {2}",
                    sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat), dtTo.ToString(CurrentAccess.sDateFormat)), false));
            foreach (ReportParameter p in newP)
            {
                newList.Add(p);
            }
            JALRABEXPrint frmReport = new JALRABEXPrint(CurrentAccess.sBinPath + @"\Reports\" + sReportName + ".rdlc", "dtGst", dsRpt, newList.ToArray());
            frmReport.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
            frmReport.ShowDialog();
        }

        //Print Report over a tax date range
        public static void PrintReport(String l_ReportOptionParameter, String l_ReportCode, String l_ReportName, String l_FormTitle, String l_ReportTitle, String l_TypeTitle, DateTime dtFrom, DateTime dtTo)
        {
            // Range dispatcher: uses the same code-to-printer mapping as the trial/committed
            // PrintReport but has no state checks, so code 0101, the form and the listings all
            // print for any range.
            DataSet dsRpt = new DataSet();
            List<ReportParameter> newP = new List<ReportParameter>();
            if (l_ReportOptionParameter != string.Empty)
            {
                string[] sp = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sp.Length; i += 2)
                {
                    newP.Add(new ReportParameter(sp[i], sp[i + 1], false));
                }
            }
            if (l_ReportCode == "GST_S0001" || l_ReportCode == "GSTM_S0001")
                printGST(0, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GST_S0002" || l_ReportCode == "GSTM_S0002")
                printGST(1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GST_S0101" || l_ReportCode == "GSTM_S0101")
                printGST(-1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GST_S0003" || l_ReportCode == "GSTM_S0003") // Form F5
                printF5(l_ReportName, l_FormTitle, newP, dtFrom, dtTo);
            else if (l_ReportCode == "GST_S0201" || l_ReportCode == "GST_S0202" ||
                    l_ReportCode == "GST_S0203" || l_ReportCode == "GST_S0204" ||
                    l_ReportCode == "GST_S0301" || l_ReportCode == "GST_S0302" ||
                    l_ReportCode == "GST_S0303" || l_ReportCode == "GST_S0304" ||
                    l_ReportCode == "GSTM_S0201" || l_ReportCode == "GSTM_S0202" ||
                    l_ReportCode == "GSTM_S0203" || l_ReportCode == "GSTM_S0204" ||
                    l_ReportCode == "GSTM_S0301" || l_ReportCode == "GSTM_S0302" ||
                    l_ReportCode == "GSTM_S0303" || l_ReportCode == "GSTM_S0304")            // GST Listing
            {
                if (l_ReportCode == "GST_S0201" || l_ReportCode == "GSTM_S0201" || l_ReportCode == "GST_S0202" || l_ReportCode == "GSTM_S0202")
                    printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GST_S0301" || l_ReportCode == "GSTM_S0301" || l_ReportCode == "GST_S0302" || l_ReportCode == "GSTM_S0302")
                    printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GST_S0203" || l_ReportCode == "GSTM_S0203" || l_ReportCode == "GST_S0204" || l_ReportCode == "GSTM_S0204")
                    printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GST_S0303" || l_ReportCode == "GSTM_S0303" || l_ReportCode == "GST_S0304" || l_ReportCode == "GSTM_S0304")
                    printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            }
        }
        /// <summary>
        /// Accepts only GSTM_ codes, mapped as in the range PrintReport; a GST_ code prints
        /// nothing.
        /// </summary>
        public static void PrintReportMY(String l_ReportOptionParameter, String l_ReportCode, String l_ReportName, String l_FormTitle, String l_ReportTitle, String l_TypeTitle, DateTime dtFrom, DateTime dtTo)
        {
            DataSet dsRpt = new DataSet();
            List<ReportParameter> newP = new List<ReportParameter>();
            if (l_ReportOptionParameter != string.Empty)
            {
                string[] sp = l_ReportOptionParameter.Split('|');
                for (int i = 0; i < sp.Length; i += 2)
                {
                    newP.Add(new ReportParameter(sp[i], sp[i + 1], false));
                }
            }
            if (l_ReportCode == "GSTM_S0001")
                printGST(0, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GSTM_S0002")
                printGST(1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GSTM_S0101")
                printGST(-1, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            else if (l_ReportCode == "GSTM_S0003")
                printF5(l_ReportName, l_FormTitle, newP, dtFrom, dtTo);
            else if (l_ReportCode == "GSTM_S0201" || l_ReportCode == "GSTM_S0202" ||
                    l_ReportCode == "GSTM_S0203" || l_ReportCode == "GSTM_S0204" ||
                    l_ReportCode == "GSTM_S0301" || l_ReportCode == "GSTM_S0302" ||
                    l_ReportCode == "GSTM_S0303" || l_ReportCode == "GSTM_S0304")            // GST Listing
            {
                if (l_ReportCode == "GSTM_S0201")
                    printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0301")
                    printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0203")
                    printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0303")
                    printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0202")
                    printGSTListing(true, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0302")
                    printGSTListing(false, false, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0204")
                    printGSTListing(true, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
                else if (l_ReportCode == "GSTM_S0304")
                    printGSTListing(false, true, l_ReportName, l_FormTitle, newP, l_ReportTitle, l_TypeTitle, dtFrom, dtTo, dsRpt);
            }
        }

        // Double single quotes in values pasted into SQL text
        private static string escapeSql(string sValue)
        {
            // Doubles each single quote so the value stays one literal when placed between quotes,
            // e.g. it's becomes it''s. Null is returned unchanged and then concatenates as empty
            // text.
            if (sValue == null)
                return sValue;
            return sValue.Replace("'", "''");
        }
    }
}
