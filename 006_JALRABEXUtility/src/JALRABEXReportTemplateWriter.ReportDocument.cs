/*
 * Turns report templates into RDLC report definitions and caches them as .rdlc files. One group of
 * helpers rewrites template cell expressions into report-expression syntax. ReplaceEx does the
 * case-insensitive string substitution; ChangeValue maps bracketed field names to Fields!
 * references. The background-worker handlers rebuild the stored layout document of every layout,
 * or of the selected layouts, and write it back through DocuLayout. The LoadReportDocument
 * overloads settle which layout, paper and printer to use and name the cache file.
 * createReportDocument then sizes the page, fixes the system lines, wraps SUM calls and writes the
 * file.
 */
using System;
using System.Runtime.InteropServices;  // Marshal
using System.IO;  // for using MemoryStream
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.Reporting.WinForms;

using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        #region Generate Drag and Drop Code

        /// <summary>
        /// Convert the Template Value Format to C# Report Designer Format
        /// </summary>
        /// <param name="sXml">Template Value Format</param>
        /// <returns>C# Report Designer Format</returns>
        private static string convertUIcodeToXMLcode(string sXml)
        {
            // Works on a copy of the template text; the input must not be null, since Substring is
            // called on it.
            string sReturn = sXml;

            //INV - SO
            if (sReturn == "") 
                return sReturn;   //convert '' to ''
            // Only text starting with "=" is an expression; anything else is literal cell text and
            // passes through untouched.
            if (sReturn.Substring(0, 1) != "=")
                return sReturn;   //convert 'XXX' to 'XXX'


            //get Header Key Word and replace
            XmlDocument xmlHeaderKeyWord = new XmlDocument();
            // The keyword list is read from disk on every call, so each conversion costs one XML
            // file load.
            xmlHeaderKeyWord.Load(CurrentAccess.sBinPath + "\\XML\\EditorValue.xml");

            // Every Value element's text K turns "[K]" into Code.f(Parameters, "K"), so the report
            // code looks the value up by name at render time.
            XmlNodeList xnHeadersNode = xmlHeaderKeyWord.GetElementsByTagName("Value");

            foreach (XmlNode xn in xnHeadersNode)
            {
                // ReplaceEx ignores case, so "[k]" and "[K]" are both replaced.
                sReturn = ReplaceEx(sReturn, "[" + xn.InnerText + "]", "Code.f(Parameters, \"" + xn.InnerText + "\")");
            }

            //switching of DocuImage Syntax
            sReturn = ReplaceEx(sReturn, "Code.DocuImage(", "Code.DocuImagexxx(");
            
            //System Function Covert
            sReturn = ReplaceEx(sReturn, "Image(", "Code.Image(Parameters, ");
            // "PSNewline(" must go before "Newline(": once it has become "Code.PSNewlinef(", the
            // trailing "f" keeps "Newline(" from matching inside it again.
            sReturn = ReplaceEx(sReturn, "PSNewline(", "Code.PSNewlinef(");
            sReturn = ReplaceEx(sReturn, "Newline(", "Code.Newlinef(");
            // Runs last of the system functions because "Code.PSf(" and the earlier results no
            // longer contain the text "PS(".
            sReturn = ReplaceEx(sReturn, "PS(", "Code.PSf(");

            //converting to perform image to base64 encoding
            sReturn = ReplaceEx(sReturn, "Code.DocuImagexxx(", "Code.DocuImage(");

            //remove code deliberately used to replace
            sReturn = ReplaceEx(sReturn, "[DocuImage1]", "Code.DocuImage(Parameters, 1)");
            // Bare [DocuImageN] tokens become DocuImage calls with the slot number passed as an
            // integer.
            sReturn = ReplaceEx(sReturn, "[DocuImage2]", "Code.DocuImage(Parameters, 2)");
            sReturn = ReplaceEx(sReturn, "[DocuImage3]", "Code.DocuImage(Parameters, 3)");
            sReturn = ReplaceEx(sReturn, "[DocuImage4]", "Code.DocuImage(Parameters, 4)");

            // These three tokens map straight to the report's ValueFormat parameter and the
            // built-in page-number globals.
            sReturn = ReplaceEx(sReturn, "[ValueFormat]", "Parameters!ValueFormat.Value");
            sReturn = ReplaceEx(sReturn, "[CurrentPage]", "Globals!PageNumber");
            sReturn = ReplaceEx(sReturn, "[TotalPage]", "Globals!TotalPages");

            // Example: "=[Total] & PS(1)", with Total listed in the keyword file, becomes
            // "=Code.f(Parameters, \"Total\") & Code.PSf(1)".
            return sReturn;
        }

        /// <summary>
        /// Convert the Template Value Format to C# Report Designer Format
        /// </summary>
        /// <param name="sXml">Template Value Format</param>
        /// <returns>C# Report Designer Format</returns>
        private static string convertSOAUIcodeToXMLcode(string sXml)
        {
            // Same expression rewrite as convertUIcodeToXMLcode, except that no keyword file is
            // read; bracketed names other than those listed below stay as written.
            string sReturn = sXml;

            //SOA
            if (sReturn == "")
                return sReturn;   //convert '' to ''
            // Empty or non-"=" text is literal and is returned unchanged; the value must not be
            // null.
            if (sReturn.Substring(0, 1) != "=")
                return sReturn;   //convert 'XXX' to 'XXX'

            //switching of DocuImage Syntax
            sReturn = ReplaceEx(sReturn, "Code.DocuImage(", "Code.DocuImagexxx(");

            //System Function Convert
            sReturn = ReplaceEx(sReturn, "Image(", "Code.Image(Parameters, ");
            // Existing "Code.DocuImage(" calls were renamed first because "Image(" would otherwise
            // match inside them and produce "Code.DocuCode.Image(Parameters, "; they are renamed
            // back after these replacements.
            sReturn = ReplaceEx(sReturn, "PSNewline(", "Code.PSNewlinef(");
            sReturn = ReplaceEx(sReturn, "Newline(", "Code.Newlinef(");
            sReturn = ReplaceEx(sReturn, "PS(", "Code.PSf(");

            //converting to perform image to base64 encoding
            sReturn = ReplaceEx(sReturn, "Code.DocuImagexxx(", "Code.DocuImage(");

            //remove code deliberately used to replace
            sReturn = ReplaceEx(sReturn, "[DocuImage1]", "Code.DocuImage(Parameters, 1)");
            // Tokens for image slots 1 to 4 are handled; a higher slot number is left as written.
            sReturn = ReplaceEx(sReturn, "[DocuImage2]", "Code.DocuImage(Parameters, 2)");
            sReturn = ReplaceEx(sReturn, "[DocuImage3]", "Code.DocuImage(Parameters, 3)");
            sReturn = ReplaceEx(sReturn, "[DocuImage4]", "Code.DocuImage(Parameters, 4)");

            // ValueFormat, CurrentPage and TotalPage tokens become the parameter value and
            // page-number globals.
            sReturn = ReplaceEx(sReturn, "[ValueFormat]", "Parameters!ValueFormat.Value");
            sReturn = ReplaceEx(sReturn, "[CurrentPage]", "Globals!PageNumber");
            sReturn = ReplaceEx(sReturn, "[TotalPage]", "Globals!TotalPages");

            return sReturn;
        }

        /// <summary>
        /// Replaces every occurrence of pattern, matched without regard to case, while copying the
        /// untouched text from the original so its casing is kept. pattern must not be empty,
        /// because its length is used as a divisor.
        /// </summary>
        private static string ReplaceEx(string original, string pattern, string replacement)
        {
            int count, position0, position1;
            // Sizes the buffer for the worst case: at most Length/pattern.Length matches, each
            // growing the text by the length difference. Example: "=Image(1)" (9 chars), pattern
            // "Image(" (6) and a 23-char replacement give 1*17 = 17 extra, so 26 chars, which is
            // exactly the result length.
            int inc = (original.Length / pattern.Length) * (replacement.Length - pattern.Length);
            // Math.Max keeps a shrinking replacement from making the buffer smaller than the
            // original.
            char[] chars = new char[original.Length + Math.Max(0, inc)];

            // position0 reads the original, position1 writes the buffer, and count holds the
            // latest match index.
            count = position0 = position1 = 0;

            // Both sides are upper-cased only for the search; indices found in upperString are
            // used to copy from original.
            string upperString = original.ToUpper();
            string upperPattern = pattern.ToUpper();

            // Each search starts after the previous match, so matches never overlap and replaced
            // text is never searched again.
            while ((count = upperString.IndexOf(upperPattern, position0)) != -1)
            {
                // Copies the unmatched text that lies between the previous match and this one.
                for (int i = position0; i < count; ++i)
                    chars[position1++] = original[i];

                for (int i = 0; i < replacement.Length; ++i)
                    chars[position1++] = replacement[i];

                // Skips past the matched text in the original.
                position0 = count + pattern.Length;
            }

            // position0 stays 0 only when nothing matched, so the original string object is
            // returned as is.
            if (position0 == 0)
                return original;

            // Appends whatever follows the last match.
            for (int i = position0; i < original.Length; ++i)
                chars[position1++] = original[i];

            // Only the filled part of the buffer becomes the result.
            return new string(chars, 0, position1);
        }

        /// <summary>
        /// True only for the exact expression "=[DetailPicture]" after all spaces are removed; the
        /// comparison is case-sensitive.
        /// </summary>
        public static bool isCellValueImage(string sValue)
        {
            return ((sValue.Replace(" ", "") == "=[DetailPicture]"));
        }

        /// <summary>
        /// Rewrites each bracketed field name in lstValue as a dataset field reference, e.g.
        /// "[Qty]" to "Fields!Qty.Value".
        /// </summary>
        private static string ChangeValue(string sValue, List<string> lstValue)
        {
            string sReturn = sValue;

            foreach (string val in lstValue)
            {
                // String.Replace here is case-sensitive, unlike ReplaceEx, so a field only matches
                // when its casing is exact; brackets are stripped to form the field name.
                sReturn = sReturn.Replace(val, "Fields!" + val.Replace("[", "").Replace("]", "") + ".Value");
            }

            // Runs after the field loop, so a "[ValueFormat]" entry in lstValue would already have
            // become a field reference.
            sReturn = sReturn.Replace("[ValueFormat]", "Parameters!ValueFormat.Value");
            // InclusiveGst is read through the report code by name; the match ignores case.
            sReturn = ReplaceEx(sReturn, "[InclusiveGst]", "Code.f(Parameters, \"InclusiveGst\")");

            return sReturn;
        }

        /// <summary>
        /// Same field rewrite as the two-argument overload, plus running-number tokens scoped to a
        /// group when one is given.
        /// </summary>
        private static string ChangeValue(string sValue, List<string> lstValue, string aGroupName)
        {
            string sReturn = sValue;

            foreach (string val in lstValue)
            {
                sReturn = sReturn.Replace(val, "Fields!" + val.Replace("[", "").Replace("]", "") + ".Value");
            }

            // "[RunningNumber]" cannot match inside "[GroupRunningNumber]", because the bracket
            // comes before "Group", so the replacement order is harmless.
            sReturn = sReturn.Replace("[RunningNumber]", "RowNumber(Nothing)");
            // With no group name, the group counter falls back to the whole-report row number;
            // with "grpCust" it becomes RowNumber("grpCust").
            if (String.IsNullOrEmpty(aGroupName))
                sReturn = sReturn.Replace("[GroupRunningNumber]", "RowNumber(Nothing)");
            else
                sReturn = sReturn.Replace("[GroupRunningNumber]", "RowNumber(\"" + aGroupName + "\")");
            // ValueFormat and InclusiveGst are handled the same way as in the two-argument
            // overload.
            sReturn = sReturn.Replace("[ValueFormat]", "Parameters!ValueFormat.Value");
            sReturn = ReplaceEx(sReturn, "[InclusiveGst]", "Code.f(Parameters, \"InclusiveGst\")");

            return sReturn;
        }

        #endregion

        #region Load Layout and Template Information

        /// <summary>
        /// Fills a combo box with the layouts of one company and document type, led by a "New"
        /// entry whose value is empty.
        /// </summary>
        public static void loadCboLayout(ccComboBox cbo, string sCompanyCode, string sType)
        {
            try
            {
                // Clearing first means repeated calls don't pile up entries.
                cbo.Items.Clear();
                cbo.Items.Add(new JALRABEXListItemString("", "New"));

                DocuLayout clsDocuLayout = new DocuLayout(CurrentAccess.cnPublic);
                clsDocuLayout.WhereFilter = JALRABEX.BusinessLayer.DocuLayout.WhereFilters.VALNOLIAWhereCustom;
                // Single quotes are doubled so the codes stay inside the SQL string literals; a
                // null code is treated as empty.
                clsDocuLayout.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (sCompanyCode ?? "").Replace("'", "''") + "' AND sDocuType = '" + (sType ?? "").Replace("'", "''") + "' ";
                clsDocuLayout.OrderByFilter = JALRABEX.BusinessLayer.DocuLayout.OrderByFilters.VALNOLIAOrderByCustom;
                // Layouts are listed by layout type, then by code.
                clsDocuLayout.VALNOLIAOrderByCustom = " sLayoutType, sLayoutCode";

                clsDocuLayout.Open(false);

                while (clsDocuLayout.Read())
                {
                    // Hidden layouts are still listed but are marked with a leading "*" in the
                    // display text.
                    if (clsDocuLayout.isLayoutHide)
                        cbo.Items.Add(new JALRABEXListItemString(clsDocuLayout.sLayoutCode, "*" + clsDocuLayout.sLayoutCode + " - " + clsDocuLayout.sLayoutName));
                    else
                        cbo.Items.Add(new JALRABEXListItemString(clsDocuLayout.sLayoutCode, clsDocuLayout.sLayoutCode + " - " + clsDocuLayout.sLayoutName));
                }

                // The "New" entry is always present, so this always selects it.
                if (cbo.Items.Count > 0)
                    cbo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and the combo keeps whatever items were added
                // before the error.
                JALRABEXUtility.ShowMessage(ex.Message, "loadCboLayout()");
            }
        }

        #endregion

        #region Report Rdlc Generation

        /// <summary>
        /// DoWork handler that rebuilds the layout document of every layout of the current company
        /// and saves each row back by primary key.
        /// </summary>
        private static void RegenerateAllDocument_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            decimal dCount = 0;
            int iPercentageComplete = 0;
            int iLastCompleted = 0;

            // Runs before any layout is rebuilt.
            JALRABEXUtility.clearReportFolder();

            DocuLayout clsDocu = new DocuLayout(CurrentAccess.cnPublic);
            clsDocu.sCompanyCode = CurrentAccess.sCompanyCode;
            clsDocu.WhereFilter = DocuLayout.WhereFilters.sCompanyCode;
            clsDocu.Open(false);

            // The total row count drives the percentage; with no rows the loop body never runs, so
            // no division by zero happens.
            decimal dRowCount = clsDocu.RowCount();

            try
            {
                while (clsDocu.Read())
                {
                    // Cancellation is checked once per row; a cancelled run leaves e.Result unset
                    // and keeps the rows already saved.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The percentage is computed before dCount is incremented, so with 4 rows the
                    // values are 0, 25, 50 and 75; 0 is never reported and the last report stays
                    // under 100.
                    iPercentageComplete = JALRABEXConvert.ToInt32(dCount / dRowCount * 100);
                    // Only increases are reported, which limits progress events to at most one per
                    // whole percent.
                    if (iPercentageComplete > iLastCompleted)
                    {
                        worker.ReportProgress(iPercentageComplete);
                        iLastCompleted = iPercentageComplete;
                    }
                    dCount++;

                    // Drag-and-drop layouts (SYSTEM2 or CUSTOM2 with meta body text) go through
                    // the drag-and-drop builder, which also needs the document type; all other
                    // layouts use the classic builder.
                    if ((clsDocu.sLayoutType == "SYSTEM2" || clsDocu.sLayoutType == "CUSTOM2") &&
                        clsDocu.sLayoutMetaBody != "")
                    {
                        clsDocu.sLayoutDocument = CreateDragAndDropDocumentRDLC(clsDocu.sLayoutBody, clsDocu.sLayoutMetaBody, clsDocu.sLayoutMetaHeader, clsDocu.sLayoutMetaFooter, clsDocu.sLayoutType, clsDocu.sDocuType);
                    }
                    else
                    {
                        clsDocu.sLayoutDocument = CreateDocumentRDLC(clsDocu.sLayoutBody, clsDocu.sLayoutMetaBody, clsDocu.sLayoutMetaHeader, clsDocu.sLayoutMetaFooter, clsDocu.sLayoutType);
                    }

                    // Stamps the update time and user before the row is saved.
                    clsDocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    clsDocu.sLastUpdate_id = CurrentAccess.sUserId;
                    clsDocu.UpdateByPK(clsDocu.iLayout_id);
                }

                // Reached only when every row was rebuilt and saved.
                e.Result = "Document Generation Completed!";
            }
            catch
            {
                // The try wraps the whole loop, so the first failing layout stops the run; its
                // code and document type are named in the result.
                e.Result = "Invalid Template: " + clsDocu.sLayoutCode + " (" + clsDocu.sDocuType + ")";
            }
        }

        /// <summary>
        /// DoWork handler for the chosen rows: it reads the static DocuInfos and
        /// lstReportSelectedIndices that RegenerateSelectedDocument sets before opening the dialog.
        /// </summary>
        private static void RegenerateSelectedDocument_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts empty because failures below are appended one line at a time.
            e.Result = "";

            BackgroundWorker worker = (BackgroundWorker)sender;

            decimal dCount = 0;
            int iPercentageComplete = 0;
            int iLastCompleted = 0;

            decimal dRowCount = lstReportSelectedIndices.Count;

            foreach (int lstCount in lstReportSelectedIndices)
            {
                // Each selected index points into DocuInfos and must be within its range.
                DocuInfo DocuInfo =  DocuInfos[lstCount];


                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Progress counts every selected entry, skipped ones included, and uses the same
                // 0-before-increment scheme as the all-documents handler.
                iPercentageComplete = JALRABEXConvert.ToInt32(dCount / dRowCount * 100);
                if (iPercentageComplete > iLastCompleted)
                {
                    worker.ReportProgress(iPercentageComplete);
                    iLastCompleted = iPercentageComplete;
                }
                dCount++;

                // Template entries and entries without a document type are skipped, since they
                // have no layout row to rebuild.
                if (DocuInfo.Type.ToUpper() == "TEMPLATE" || String.IsNullOrEmpty(DocuInfo.DocuType)) 
                    continue;

                DocuLayout clsDocu = new DocuLayout(CurrentAccess.cnPublic);
                // Looks up one layout by company, document type and layout code.
                clsDocu.WhereFilter = DocuLayout.WhereFilters.IX_DocuLayout;
                clsDocu.sCompanyCode = CurrentAccess.sCompanyCode;
                clsDocu.sDocuType = DocuInfo.DocuType;
                clsDocu.sLayoutCode = DocuInfo.DocuCode;

                clsDocu.Open(false);

                try
                {
                    // If no row matches, the entry is passed over silently.
                    if (clsDocu.Read())
                    {
                        if ((clsDocu.sLayoutType == "SYSTEM2" || clsDocu.sLayoutType == "CUSTOM2") &&
                            clsDocu.sLayoutMetaBody != "")
                        {
                            clsDocu.sLayoutDocument = CreateDragAndDropDocumentRDLC(clsDocu.sLayoutBody, clsDocu.sLayoutMetaBody, clsDocu.sLayoutMetaHeader, clsDocu.sLayoutMetaFooter, clsDocu.sLayoutType, clsDocu.sDocuType);
                        }
                        else
                        {
                            clsDocu.sLayoutDocument = CreateDocumentRDLC(clsDocu.sLayoutBody, clsDocu.sLayoutMetaBody, clsDocu.sLayoutMetaHeader, clsDocu.sLayoutMetaFooter, clsDocu.sLayoutType);
                        }

                        clsDocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                        clsDocu.sLastUpdate_id = CurrentAccess.sUserId;
                        clsDocu.UpdateByPK(clsDocu.iLayout_id);
                    }                  
                }
                catch
                {
                    // Unlike the all-documents run, one failure is recorded and the loop goes on
                    // with the next entry.
                    e.Result += "Invalid Template: " + clsDocu.sLayoutCode + " (" + clsDocu.sDocuType + ")" + Environment.NewLine;
                }
            }

            // The completion text is appended even when some entries failed, after any error
            // lines.
            e.Result += "Document Generation Completed!";
        }

        /// <summary>
        /// Attaches the all-documents handler to the dialog's background worker and blocks on the
        /// modal dialog; the dialog's Result is returned once it closes.
        /// </summary>
        public static String RegenerateAllDocument()
        {
            frmProgressBarMultithreadDialog progress = new frmProgressBarMultithreadDialog();
            progress.Text = "Generating Documents ..." ;
            progress.backgroundWorker.DoWork += new DoWorkEventHandler(RegenerateAllDocument_DoWork);
            progress.ShowDialog();

            return progress.Result;
        }

        /// <summary>
        /// Stores the list and indices in static fields so the worker handler can read them; a
        /// second call overwrites what a previous call left there.
        /// </summary>
        public static String RegenerateSelectedDocument(List<DocuInfo> aDocuInfos, List<int> alstReportSelectedIndices)
        {
            DocuInfos = aDocuInfos;
            lstReportSelectedIndices = alstReportSelectedIndices;

            frmProgressBarMultithreadDialog progress = new frmProgressBarMultithreadDialog();
            progress.Text = "Generating Documents ...";
            progress.backgroundWorker.DoWork += new DoWorkEventHandler(RegenerateSelectedDocument_DoWork);
            progress.ShowDialog();

            return progress.Result;
        }
          
        #endregion

        #region Report Template Creation
        /// <summary>
        /// Fills the |PageHeight|, |PageWidth| and |Printer| placeholders in a layout document,
        /// then fixes line and body sizes through DragAndDropChangeLineHeight.
        /// </summary>
        public static string ReplaceReportSize(string sCode, string sSize, string sPrinter)
        {
            string sReturn = sCode;

            // Custom sizes arrive as "Custom|width|height" in cm: "Custom|10|15" gives a width of
            // 10cm and a height of 15cm. This branch leaves mPageHeight and mPageWidth as they
            // were.
            if (sSize.Contains("Custom"))
            {
                string[] sCustomSize = sSize.Split('|');
                sReturn = sReturn.Replace("|PageHeight|", sCustomSize[2] + "cm");
                sReturn = sReturn.Replace("|PageWidth|", sCustomSize[1] + "cm");
            }
            else
            {
                // Named paper sizes fill the placeholders and set the static mPageHeight and
                // mPageWidth with the values written in each case.
                switch (sSize)
                {
                    case "A5":
                        sReturn = sReturn.Replace("|PageHeight|", "14.8cm");
                        mPageHeight = "14.8cm";
                        sReturn = sReturn.Replace("|PageWidth|", "21cm");
                        mPageWidth = "21cm";
                        break;
                    case "A5Landscape":
                        sReturn = sReturn.Replace("|PageHeight|", "21cm");
                        mPageHeight = "14.8cm";
                        sReturn = sReturn.Replace("|PageWidth|", "14.8cm");
                        mPageWidth = "21cm";
                        break;
                    case "Letter":
                        sReturn = sReturn.Replace("|PageHeight|", "27.94cm");
                        mPageHeight = "27.94cm";
                        sReturn = sReturn.Replace("|PageWidth|", "21.59cm");
                        mPageWidth = "21.59cm";
                        break;
                    case "LetterLandscape":
                        sReturn = sReturn.Replace("|PageHeight|", "21.59cm");
                        mPageHeight = "27.94cm";
                        sReturn = sReturn.Replace("|PageWidth|", "27.94cm");
                        mPageWidth = "21.59cm";
                        break;
                    case "A4":
                        sReturn = sReturn.Replace("|PageHeight|", "29.7cm");
                        mPageHeight = "21cm";
                        sReturn = sReturn.Replace("|PageWidth|", "21cm");
                        mPageWidth = "29.7cm";
                        break;
                    case "A4Landscape":
                        sReturn = sReturn.Replace("|PageHeight|", "21cm");
                        mPageHeight = "21cm";
                        sReturn = sReturn.Replace("|PageWidth|", "29.7cm");
                        mPageWidth = "29.7cm";
                        break;
                    // Any unrecognised size name gets a 29.7cm height and a 21cm width.
                    default:
                        sReturn = sReturn.Replace("|PageHeight|", "29.7cm");
                        mPageHeight = "29.7cm";
                        sReturn = sReturn.Replace("|PageWidth|", "21cm");
                        mPageWidth = "21cm";
                        break;
                }
            }

            // An empty printer name simply removes the placeholder.
            sReturn = sReturn.Replace("|Printer|", sPrinter);

            XmlDocument xmlMaster = new XmlDocument();
            // The filled text must be well-formed XML, or LoadXml throws.
            xmlMaster.LoadXml(sReturn);

            // mTotalPages multiplies the system line height; resetting it to 1 afterwards means
            // the next call uses one page unless it is set again.
            xmlMaster.InnerXml = DragAndDropChangeLineHeight(xmlMaster, mTotalPages);
            mTotalPages = 1;
            return xmlMaster.InnerXml;
        }

        /// <summary>
        /// Sets the report width from the page margins and repositions and resizes the named system
        /// lines to fit the page height, header and footer.
        /// </summary>
        private static string DragAndDropChangeLineHeight(XmlDocument xmlMaster, int aTotalPages)
        {
            Unit u = new Unit();

            #region Retrieve Reports Details
            float lLeftMargin = 0.0f;
            float lRightMargin = 0.0f;
            // The paper width is fixed at 20cm and not read from the document.
            float lPaperWidth = 20.0f;
            float lTopMargin = 0.0f;
            float lBottomMargin = 0.0f;
            float lHeaderHeight = 0.0f;
            float lFooterHeight = 0.0f;
            #endregion

            #region Calculate the PaperWidth
            // Only margins whose parent is Page are used; a missing margin counts as 0.
            XmlNodeList ListPageMarginLeft = xmlMaster.GetElementsByTagName("LeftMargin");
            foreach (XmlNode xmlNode in ListPageMarginLeft)
                if (xmlNode.ParentNode.Name == "Page")
                    lLeftMargin = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));

            XmlNodeList ListPageMarginRight = xmlMaster.GetElementsByTagName("RightMargin");
            foreach (XmlNode xmlNode in ListPageMarginRight)
                if (xmlNode.ParentNode.Name == "Page")
                    lRightMargin = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));

            XmlNodeList ListPageMarginTop = xmlMaster.GetElementsByTagName("TopMargin");
            foreach (XmlNode xmlNode in ListPageMarginTop)
                if (xmlNode.ParentNode.Name == "Page")
                    lTopMargin = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));

            XmlNodeList ListPageMarginBottom = xmlMaster.GetElementsByTagName("BottomMargin");
            foreach (XmlNode xmlNode in ListPageMarginBottom)
                if (xmlNode.ParentNode.Name == "Page")
                    lBottomMargin = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));

            // The report body width is the fixed width minus both side margins: 1cm margins give
            // 18cm.
            XmlNodeList ListPageWidgth = xmlMaster.GetElementsByTagName("Width");
            foreach (XmlNode xmlNode in ListPageWidgth)
                if (xmlNode.ParentNode.Name == "Report")
                    xmlNode.InnerXml = Convert.ToString(lPaperWidth - (lLeftMargin + lRightMargin)) + "cm";

            decimal dLineWidth = 0;
            #endregion

            #region Calculate the PaperHeight
            // Falls back to 29.7cm when no Page/PageHeight exists or its text won't parse as a
            // number.
            float lPaperHeight = 29.7f;
            XmlNodeList ListPageHeight = xmlMaster.GetElementsByTagName("PageHeight");
            foreach (XmlNode xmlNode in ListPageHeight)
                if (xmlNode.ParentNode.Name == "Page")
                {
                    float fParse = 0;
                    if (float.TryParse(xmlNode.InnerText.Replace("cm", ""), out fParse))
                    {
                        lPaperHeight = fParse;
                    }
                }


            // Height elements are told apart by parent, so only the page header and footer heights
            // are taken.
            XmlNodeList ListHeaderFooterHeight = xmlMaster.GetElementsByTagName("Height");
            foreach (XmlNode xmlNode in ListHeaderFooterHeight)
            {
                if (xmlNode.ParentNode.Name == "PageHeader")
                    lHeaderHeight = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));
                else if (xmlNode.ParentNode.Name == "PageFooter")
                    lFooterHeight = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", ""));
            }

            // The first Body element's Height is overwritten further down, so the document needs a
            // Body with a Height child whenever a SysLine has a Height.
            XmlNode xmlBodyNode = xmlMaster.GetElementsByTagName("Body")[0];
            XmlNode xmlBodyHeightNode = xmlBodyNode["Height"];
            #endregion

            XmlNodeList ListLine = xmlMaster.GetElementsByTagName("Line");

            #region Line Designer
            // Only lines placed directly in a ReportItems element are touched, and each must have
            // a Name attribute.
            foreach (XmlNode xmlNode in ListLine)
            {
                if (xmlNode.ParentNode.Name == "ReportItems")
                {
                    // The name checks use substring tests in this order; a line matching several
                    // tests is handled only by the first one.
                    if (xmlNode.Attributes["Name"].Value.Contains("SysLine"))
                    {
                        #region Vertical Normal  Line
                        foreach (XmlNode node in xmlNode)
                        {
                            switch (node.Name)
                            {
                                case "Top":
                                    // The vertical line is pinned to the top of the body.
                                    node.InnerText = "0cm";
                                    break;
                                case "Height":
                                    #region Vertical Line Height
                                    // Top margin, bottom margin and paper height are each
                                    // converted to inches and rounded to 2 places before being
                                    // subtracted.
                                    float lMarginHeight =
                                        (float)
                                            Math.Round(
                                                u.UnitConvertTo((decimal)lTopMargin, UnitTypes.Cm, UnitTypes.In).Value,
                                                2);
                                    float rMarginHeight =
                                        (float)
                                            Math.Round(
                                                u.UnitConvertTo((decimal)lBottomMargin, UnitTypes.Cm, UnitTypes.In).Value,
                                                2);
                                    float marginHeight = lMarginHeight + rMarginHeight;
                                    float heightPx =
                                        (float)
                                            Math.Round(u.UnitConvertTo((decimal)lPaperHeight, UnitTypes.Cm, UnitTypes.In).Value,
                                                2);
                                    float heightCm = heightPx - marginHeight;
                                    // The result is converted back to cm, header and footer are
                                    // taken off, and it is rounded to 5 places. With 2.54cm to the
                                    // inch, a 29.7cm page, 1cm margins, a 3cm header and a 2cm
                                    // footer give 11.69 - 0.78 = 10.91in, about 27.7114cm, then
                                    // 22.7114cm.
                                    float actualHeightCm =
                                        (float)
                                            Math.Round(
                                                (u.UnitConvertTo((decimal)heightCm, UnitTypes.In, UnitTypes.Cm).Value -
                                                 (decimal)lHeaderHeight - (decimal)lFooterHeight), 5);
                                    // Multiplied by the page count and clamped at 0, so margins
                                    // larger than the page give a zero height rather than a
                                    // negative one.
                                    float actualHeightCm2 = actualHeightCm * aTotalPages;
                                    if (actualHeightCm2 < 0) actualHeightCm2 = 0;
                                    node.InnerText = actualHeightCm2.ToString() + "cm";
                                    // The body gets the same height as the vertical line.
                                    xmlBodyHeightNode.InnerText = actualHeightCm2.ToString() + "cm";
                                    #endregion
                                    break;
                                case "Left":
                                    // The SysLine's Left position becomes the width of the first
                                    // and last lines; it only takes effect for those that come
                                    // after it in document order, and the last SysLine read wins.
                                    dLineWidth = JALRABEXConvert.ToDecimal(node.InnerText.Replace("cm",""));
                                    break;
                            }
                        }
                        #endregion
                    }
                    else if (xmlNode.Attributes["Name"].Value.Contains("SystemNameHeaderLine"))
                    {
                        #region Vertical Normal  Line
                        foreach (XmlNode node in xmlNode)
                        {
                            switch (node.Name)
                            {
                                case "Top":
                                    // Sits 0.1cm above the bottom of the page header, e.g. 2.9cm
                                    // for a 3cm header.
                                    node.InnerText = Convert.ToString(lHeaderHeight - 0.1) + "cm";
                                    break;
                            }
                        }
                        #endregion
                    }
                    else if (xmlNode.Attributes["Name"].Value.Contains("SystemNameFooterLine"))
                    {
                        #region Vertical Normal  Line
                        foreach (XmlNode node in xmlNode)
                        {
                            switch (node.Name)
                            {
                                case "Top":
                                    // Puts the footer line at a fixed offset just below the
                                    // footer's top edge.
                                    node.InnerText = "0.01411cm";
                                    break;
                            }
                        }
                        #endregion
                    }
                    else if (xmlNode.Attributes["Name"].Value.Contains("SysFirstLine"))
                    {
                        foreach (XmlNode node in xmlNode)
                        {
                            switch (node.Name)
                            {
                                case "Top":
                                    break;
                                case "Width":
                                    var val =  Convert.ToDecimal(dLineWidth);
                                    // Slightly narrower than the vertical line's Left position:
                                    // 18cm gives 17.98cm; with no SysLine before it, the base is
                                    // 0.
                                    node.InnerText = Convert.ToString(val - (decimal)0.02) + "cm";
                                    break;
                            }
                        }
                    }
                    else if (xmlNode.Attributes["Name"].Value.Contains("SysLastLine"))
                    {
                        foreach (XmlNode node in xmlNode)
                        {
                            switch (node.Name)
                            {
                                case "Top":
                                    // The page height less header, footer and both margins, less a
                                    // fixed 0.7325cm: 29.7 - (3 + 2 + 1 + 1) - 0.7325 = 21.9675cm.
                                    float dLastLineTop = lPaperHeight -
                                                         (lHeaderHeight + lFooterHeight +
                                                          lTopMargin + lBottomMargin) -
                                                         0.7325F;
                                    node.InnerText = Convert.ToString(dLastLineTop) + "cm";
                                    break;
                                case "Width":
                                    var val = Convert.ToDecimal(dLineWidth);
                                    node.InnerText = Convert.ToString(val - (decimal)0.02) + "cm";
                                    break;
                            }
                        }
                    }
                }
            }
            #endregion

            // Returns the whole document, which the caller assigns back to its own InnerXml.
            return xmlMaster.InnerXml;
        }

        /// <summary>
        /// Settles the layout, flags, query, paper and printer, names the cached .rdlc file and
        /// creates it when it is missing or must be rebuilt.
        /// </summary>
        public static void LoadReportDocument(string sType, string sDefaultProperties, string sDocumentProperties, string sOneTimeProperties, bool bRecreate,
                     out string sLayout, out string sQuery, out bool bLetterhead,
                     out bool bItem, out bool bLocal, out bool bInclusiveGST, out string sReportFile)
        {
            string sPaper = "", sPrinter = "";

            // All outputs get defaults first, so an early return leaves them set.
            bLetterhead = false;
            bItem = false;
            bLocal = false;
            bInclusiveGST = false;

            sLayout = "";
            sQuery = "";
            sReportFile = "";

            //one time & update Layout > Default Layout > 
            XmlDocument xmlProperites = new XmlDocument();
            try
            {
                // One-time properties, when given, replace the defaults entirely and also block
                // the document properties further down.
                if (sOneTimeProperties != "")
                    xmlProperites.LoadXml(sOneTimeProperties);
                else
                    xmlProperites.LoadXml(sDefaultProperties);

                #region Load Document Values

                // Reads the children of the first child node, so the root Properties element must
                // come first, with no XML declaration before it; element names match without
                // regard to case.
                foreach (XmlNode xn in xmlProperites.ChildNodes[0].ChildNodes) //<Properties>
                {
                    switch (xn.Name.ToUpper())
                    {
                        case "LAYOUT":
                            sLayout = xn.InnerText;
                            break;
                        case "LETTERHEAD":
                            bLetterhead = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "ITEM":
                            bItem = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "LOCALGST":
                            bLocal = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "INCLUSIVEGST":
                            bInclusiveGST = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "PRINTER":
                            sPrinter = xn.InnerText;
                            break;
                        case "PAPER":
                            sPaper = xn.InnerText;
                            break;
                        case "QUERY":
                            sQuery = xn.InnerText;
                            break;
                    }
                }

                #endregion
            }
            catch
            {
                // Malformed properties return with an empty layout and report file and create
                // nothing.
                sLayout = "";
                sReportFile = "";
                return;
            }

            //only update Layout are take this authority
            if (sOneTimeProperties == "" && sDocumentProperties != "")
            {
                // This parse is outside the try, so malformed document properties throw to the
                // caller.
                xmlProperites.LoadXml(sDocumentProperties);

                #region Load Document Values

                foreach (XmlNode xn in xmlProperites.ChildNodes[0].ChildNodes) //<Properties>
                {
                    switch (xn.Name.ToUpper())
                    {
                        case "LAYOUT":
                            sLayout = xn.InnerText;
                            break;
                        case "LETTERHEAD":
                            bLetterhead = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "ITEM":
                            bItem = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "LOCALGST":
                            bLocal = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "INCLUSIVEGST":
                            bInclusiveGST = JALRABEXConvert.ToBoolean(xn.InnerText);
                            break;
                        case "PRINTER":
                            sPrinter = xn.InnerText;
                            break;
                        case "PAPER":
                            sPaper = xn.InnerText;
                            break;
                        case "QUERY":
                            sQuery = xn.InnerText;
                            break;
                    }
                }

                #endregion
            }

            #region Create Report Unique Name

            string sFolder = JALRABEXUtility.getLocalFolder("Reports");
            // Custom sizes all share the "Custom" name because the actual size isn't part of the
            // name; type "INV", layout "L1", paper "A4" and no printer give "INVL1A4".
            if (sPaper.Contains("Custom"))
                sReportFile = sType + sLayout + "Custom" + sPrinter;
            else
                sReportFile = sType + sLayout + sPaper + sPrinter;
            string aFile = sFolder + "\\" + sReportFile + ".rdlc";

            // An existing file is reused unless the paper is custom or bRecreate is set; in those
            // cases it is deleted and rebuilt, so a custom size is rebuilt on every call.
            if (File.Exists(aFile))
            {
                if (sPaper.Contains("Custom") || bRecreate)
                    File.Delete(aFile);
                else
                    return;
            }

            #endregion

            #region Create RDLC File

            createReportDocument(sLayout, sType, sPaper, sPrinter, aFile);

            #endregion
        }

        /// <summary>
        /// Preview overload: it always uses A4 with no printer and reuses an existing file, which
        /// has the same name the full overload gives an A4 layout with no printer.
        /// </summary>
        public static void LoadReportDocument(string sType, string sLayout, out string sReportFile)
        {
            string sPaper = "", sPrinter = "";

            //will always take default value for generating preview document.
            sPaper = "A4";
            sPrinter = "";

            sReportFile = "";

            #region Create Report Unique Name

            string sFolder = JALRABEXUtility.getLocalFolder("Reports");

            // No printer part is added here, so the name is type, layout and "A4".
            sReportFile = sType + sLayout + sPaper;
            string aFile = sFolder + "\\" + sReportFile + ".rdlc";

            if (File.Exists(aFile))
            {
                return;
            }

            #endregion

            #region Create RDLC File

            createReportDocument(sLayout, sType, sPaper, sPrinter, aFile);

            #endregion
        }



        /// <summary>
        /// Reads layout, letterhead, printer, paper and query from one property set; other elements
        /// are ignored, and malformed XML throws because there is no try.
        /// </summary>
        public static void LoadReportDocument(string sType, string Properties, out string sLayout, out string sQuery, out bool bLetterhead)
        {
            string sPaper = "", sPrinter = "";

            bLetterhead = false;

            sLayout = "";
            sQuery = "";

            XmlDocument xmlProperites = new XmlDocument();
            xmlProperites.LoadXml(Properties);

            #region Load Document Values

            foreach (XmlNode xn in xmlProperites.ChildNodes[0].ChildNodes) //<Properties>
            {
                switch (xn.Name.ToUpper())
                {
                    case "LAYOUT":
                        sLayout = xn.InnerText;
                        break;
                    case "LETTERHEAD":
                        bLetterhead = JALRABEXConvert.ToBoolean(xn.InnerText);
                        break;
                    case "PRINTER":
                        sPrinter = xn.InnerText;
                        break;
                    case "PAPER":
                        sPaper = xn.InnerText;
                        break;
                    case "QUERY":
                        sQuery = xn.InnerText;
                        break;
                }
            }

            #endregion

            #region Create RDLC File

            string sFolder = JALRABEXUtility.getLocalFolder("Reports");
            // The file is named by type alone and there is no existence check, so the document is
            // regenerated on every call.
            string aFile = sFolder + "\\" + sType + ".rdlc";

            createReportDocument(sLayout, sType, sPaper, sPrinter, aFile);

            #endregion
        }

        /// <summary>
        /// Loads the stored layout document for the current company, type and layout code and
        /// writes it to sFile; if no row matches, nothing is written.
        /// </summary>
        private static void createReportDocument(string sLayout, string sType, string sPaper, string sPrinter, string sFile)
        {
            DocuLayout clsDocuLayout = new DocuLayout(CurrentAccess.cnPublic);
            clsDocuLayout.WhereFilter = DocuLayout.WhereFilters.VALNOLIAWhereCustom;
            // Quotes in the codes are doubled for the SQL literal; a null code is treated as
            // empty.
            clsDocuLayout.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sDocuType = '" + (sType ?? "").Replace("'", "''") + "' AND sLayoutCode = '" + (sLayout ?? "").Replace("'", "''") + "' ";

            clsDocuLayout.Open(false);

            if (clsDocuLayout.Read())
            {
                //Core Replacing Code
                string sFilter = ReplaceReportSize(clsDocuLayout.sLayoutDocument, sPaper, sPrinter);
                XmlDocument xmlMaster = new XmlDocument();
                // ReplaceReportSize returns XML text, so it is parsed again for the node edits
                // that follow.
                xmlMaster.LoadXml(sFilter);

                //Replace SUM to include IsRemark True(add)
                if (sType != "SOA" && sType != "JE") ReplaceSumFunction(xmlMaster);
                // Replace ExternalImage to EmbededImage
                if (string.Concat(CurrentAccess.drSystemDefault["EmbeddedImage"]) == "True") ReplaceExternalToEmbedded(xmlMaster, clsDocuLayout);

                // The file is written only after the size, SUM and image changes have all been
                // applied.
                JALRABEXUtility.createRDLCfile(xmlMaster, sFile);
            }
        }

        /// <summary>
        /// Wraps the argument of the first SUM call in each Value element so that rows flagged
        /// DetailIsRemark add 0.
        /// </summary>
        private static void ReplaceSumFunction(XmlDocument xml)
        {
            XmlNodeList listValue = xml.GetElementsByTagName("Value");

            foreach (XmlNode node in listValue)
            {
                string sValue = node.InnerText;

                // Matching ignores case, and only the first SUM( in each value is handled.
                if (sValue.ToUpper().IndexOf("SUM(") == -1) { continue; } //cannot find sum function

                int start = sValue.ToUpper().IndexOf("SUM(") + "SUM(".Length;
                // Skipped when any "(" follows the SUM opening anywhere later in the text, so
                // nested or later calls are left alone.
                if (sValue.ToUpper().IndexOf("(", start) != -1) { continue; }//have '(' inside the sum

                int end = sValue.ToUpper().IndexOf(")", start);
                int tmpend = sValue.ToUpper().IndexOf(",", start);
                // The argument ends at the first ")" or at an earlier ",", which keeps a scope
                // argument outside the wrapper.
                if (end > tmpend && tmpend != -1) end = tmpend;

                // The closing text is inserted first so that the start index is still valid for
                // the second insert. Example: "=Sum(Fields!Amt.Value)" becomes
                // "=Sum(CDbl(IIF(Fields!DetailIsRemark.Value = true, 0, Fields!Amt.Value)))".
                node.InnerText = node.InnerText.Insert(end, "))");
                node.InnerText = node.InnerText.Insert(start, "CDbl(IIF(Fields!DetailIsRemark.Value = true, 0, ");
            }
        }
        #endregion
    }
}
