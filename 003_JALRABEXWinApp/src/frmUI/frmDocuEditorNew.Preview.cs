/*
 * Builds a preview of the document layout being edited by turning the editor's panels and grid
 * into XML meta strings and handing them to the report template writer to produce an RDLC file.
 * preview and previewForm follow the same path: read flags from the properties XML in
 * btnProperties.Tag, take the PaperSize from pnlPaper.Tag, then build the header, footer and body
 * meta strings. The header must be built first, since it sets l_ReportHeaderHeight. The RDLC is
 * then resized, saved under the local Reports folder and rendered with a dataset and parameters
 * chosen by sType. The template writer's static flags are shared state that must be set before
 * ReplaceReportSize runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// Renders the layout in up to two passes. The first pass is a hidden print form (Opacity
        /// 0) that reports the page count. If that count is above one, the RDLC is rebuilt with
        /// that count and shown in a second, visible form. Any exception from any step is shown in
        /// a message box, and the method then returns normally.
        /// </summary>
        private void preview()
        {
            try
            {
                // A true result from CheckDuplicateName ends the preview before anything is built
                // or saved.
                if (CheckDuplicateName()) return;
                ResetImageIndex();

                // Runs before any meta string is built, so GetStringMeta's detail-value
                // conversions see the table for this document type and body code.
                JALRABEX.Utility.ConvertEditorValue.LoadNameValeListTable(sType,mPaperSize.BodyColumns);
                string sPaperSize = "";
                bool bLetterHead = false;
                bool bHasItem = false;
                bool bLocalGST = false;
                bool bInclusiveGST = false;
                string sQuery = "";
                string sPrinter = "";
                var doc = new XmlDocument();
                // The root's child elements are matched by upper-cased name, so the tags are
                // case-insensitive. Unknown names are skipped, and a repeated tag overwrites the
                // value read earlier.
                doc.LoadXml(btnProperties.Tag.ToString());
                var node = doc.ChildNodes[0];

                foreach (XmlNode n in node.ChildNodes)
                {
                    switch (n.Name.ToUpper())
                    {
                        case "LETTERHEAD":
                            bLetterHead = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "ITEM":
                            bHasItem = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "LOCALGST":
                            bLocalGST = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "INCLUSIVEGST":
                            bInclusiveGST = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "PRINTER":
                            sPrinter = n.InnerText;
                            continue;
                        case "PAPER":
                            sPaperSize = n.InnerText;
                            continue;
                        case "QUERY":
                            sQuery = n.InnerText;
                            continue;
                    }
                }

                // From here on every paper dimension, margin, image and body code comes from the
                // PaperSize held in pnlPaper.Tag.
                mPaperSize = (PaperSize)pnlPaper.Tag;

                // These fields must be set before the GetStringMeta* calls, because the footer
                // meta reads l_ReportFooterHeight and GetStringMetaHeader recomputes the header
                // height from zero.
                l_ReportHeaderHeight = 0;
                l_ReportFooterHeight = mPaperSize.FooterHeight;

                // The header meta is built first because it assigns l_ReportHeaderHeight as a side
                // effect.
                string sRepotHeaderMeta = GetStringMetaHeader();
                string sRepotFooterMeta = GetStringMetaFooter();
                string sRepotBodyMeta = GetStringMeta();

                string sDataset = "";
                DataSet ds;
                List<string> listParameter;
                // sType picks the dataset, the parameter list and the dataset name. SOA builds its
                // parameters by hand: today's date in the user's date format, plus company and
                // currency info. JE uses "dtJE", and every other type uses
                // "jalrabexDetail_dtDetail".
                if (sType == "SOA")
                {
                    ds = JALRABEXReportLayout.dsReportDetailSOANew();
                    listParameter = new List<string>();
                    listParameter.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                    JALRABEXReportLayout.getCompanyInfo(listParameter, CurrentAccess.sCompanyCode);
                    JALRABEXReportLayout.getCurrencyInfo(listParameter, CurrentAccess.sCompanyCurrency);
                }
                else if (sType == "JE")
                {
                    ds = JALRABEXReportLayout.dsReportJEDetail();
                    listParameter = JALRABEXReportLayout.ReportJEParameterList();
                    sDataset = "dtJE";
                }
                else
                {
                    ds = JALRABEXReportLayout.dsReportDetail();
                    listParameter = JALRABEXReportLayout.ReportParameterList();
                    sDataset = "jalrabexDetail_dtDetail";
                }
                // The image values use the same "name=value" form as the other entries, which
                // GetDocumentParameter later turns into report parameters.
                listParameter.Add("DocuImage1=" + mPaperSize.DocumentImage1);
                listParameter.Add("DocuImage2=" + mPaperSize.DocumentImage2);
                listParameter.Add("DocuImage3=" + mPaperSize.DocumentImage3);
                listParameter.Add("DocuImage4=" + mPaperSize.DocumentImage4);
                var BodyColumns = mPaperSize.BodyColumns;
                var rdlc = JALRABEXReportTemplateWriter.CreateDragAndDropDocumentRDLC(BodyColumns, sRepotBodyMeta, sRepotHeaderMeta, sRepotFooterMeta, mPaperSize.Type, sType);
                
                // For SOA, sDataset stays empty until here, because its name is read out of the
                // generated RDLC.
                if (sType == "SOA") sDataset = JALRABEXReportLayout.getDatasetName(rdlc, false);

                // These static writer fields are read by ReplaceReportSize. mTotalPages is 1 for
                // the first, page-counting pass.
                JALRABEXReportTemplateWriter.sType=sType;
                JALRABEXReportTemplateWriter.bLetterHead = bLetterHead;
                JALRABEXReportTemplateWriter.bItem = bHasItem;
                JALRABEXReportTemplateWriter.bLocal = bLocalGST;
                JALRABEXReportTemplateWriter.mTotalPages = 1;

                var sRDLCTemplate = JALRABEXReportTemplateWriter.ReplaceReportSize(rdlc,mPaperSize.Paper.ToString(),sPrinter);

                var sNewDoc = new XmlDocument();
                sNewDoc.LoadXml(sRDLCTemplate);
                // The file path is fixed, so each preview deletes and overwrites the previous
                // Preview.rdlc.
                var sTempPrintingFileName = JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc";
                JALRABEXUtility.DeleteFile(sTempPrintingFileName);
                sNewDoc.Save(sTempPrintingFileName);
                // The item flag is passed inverted: a document with items passes false here.
                var parameters = JALRABEXReportLayout.GetDocumentParameter(listParameter, CurrentAccess.sCompanyCurrency,
                    bLetterHead, !bHasItem, bLocalGST);
                JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

                // Opacity 0 and mIsTemp true make this a hidden render. ShowDialog blocks until
                // the form closes, after which getTotalPages and IsErrorOccur are read from it.
                var frm = new JALRABEXPrint(sTempPrintingFileName, sDataset, ds, parameters);
                frm.Opacity=0;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.mIsTemp = true;
                frm.ShowDialog();
                mIsErrorOccur = frm.IsErrorOccur;
                // The rebuild happens only for multi-page output. Example: if the hidden pass
                // reports 3 pages, mTotalPages becomes 3, the same rdlc string is resized again,
                // Preview.rdlc is overwritten and a visible form opens. With one page, no second
                // form opens.
                if (frm.getTotalPages > 1)
                {
                    JALRABEXReportTemplateWriter.mTotalPages = frm.getTotalPages;
                    var sNewRDLC = JALRABEXReportTemplateWriter.ReplaceReportSize(rdlc, mPaperSize.Paper.ToString(), sPrinter);
                    var sNewReport = new XmlDocument();
                    sNewReport.LoadXml(sNewRDLC);
                    var splitFileName = JALRABEXUtility.getLocalFolder("Reports") + "\\Preview.rdlc";
                    JALRABEXUtility.DeleteFile(splitFileName);
                    sNewReport.Save(splitFileName);
                    // The filter is applied again to the same DataSet before the second render.
                    JALRABEXReportLayout.filterDatasetRemarkStatus(ds);
                    var frm1 = new JALRABEXPrint(splitFileName, sDataset, ds, parameters);
                    frm1.mIsTemp = false;
                    frm1.StartPosition = FormStartPosition.CenterScreen;
                    frm1.ShowDialog();
                    // The second render's error flag replaces the one from the hidden pass.
                    mIsErrorOccur = frm1.IsErrorOccur;
                }
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Produces a Page element holding the footer height and height adjustment, followed by the
        /// XML of the controls on pnlFooter. It relies on l_ReportFooterHeight already being set by
        /// the caller.
        /// </summary>
        private string GetStringMetaFooter()
        {
            string sBody;
            // The editor's millimetres are written in centimetres for the template writer.
            sBody = "<Page Height=\""+ mUnit.UnitConvertTo(l_ReportFooterHeight,UnitTypes.Mm,UnitTypes.Cm).ToString()+"\" HeightAdj=\"" + mUnit.UnitConvertTo(mPaperSize.FooterAdjHeight, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\"/>" +
                  getXml(pnlFooter);

            return sBody;
        }

        /// <summary>
        /// Sets l_ReportHeaderHeight, then returns a Page element with the header heights in cm and
        /// the paper attributes, followed by pnlHeader's XML. For non-SOA documents, the report
        /// header part built for that height is appended.
        /// </summary>
        private string GetStringMetaHeader()
        {
            string sBody;
            // SOA documents and papers without a body use the paper's header height unchanged.
            if (sType == "SOA"|| mPaperSize.IsNoBody) l_ReportHeaderHeight = mPaperSize.HeaderHeight;
            else
            {
                // Otherwise the title row (grid row 0) adds its height to the header, but only
                // when at least one of its cells has text. Example: a 40 px row at zoom factor 2
                // is treated as 20 px, converted to mm, added to HeaderHeight and rounded to 2
                // places.
                bool bIsLargerThanZero =false;
                for (int i = 0; i < dgvView.Columns.Count; i++)
                {
                    // String.Concat turns a null cell value into "", so null and empty cells both
                    // count as empty.
                    if (!string.IsNullOrEmpty(String.Concat(dgvView.Rows[0].Cells[i].Value)))
                    {
                        bIsLargerThanZero = true;
                        break;
                    }
                }
                if(bIsLargerThanZero)
                l_ReportHeaderHeight = Math.Round(mPaperSize.HeaderHeight + mUnit.UnitConvertTo((decimal)dgvView.Rows[0].Height / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value, 2);
                else l_ReportHeaderHeight = mPaperSize.HeaderHeight;
            }
            sBody = "<Page Height=\"" + mUnit.UnitConvertTo(l_ReportHeaderHeight, UnitTypes.Mm, UnitTypes.Cm).Value.ToString() + "\" HeightAdj=\"" + mUnit.UnitConvertTo(mPaperSize.HeaderAdjHeight, UnitTypes.Mm, UnitTypes.Cm) + "\"" + GetPapoerSizeString() + "/>" +
                    getXml(pnlHeader);
            // SOA gets no report-header part here. Its header controls are written by
            // GetStringMeta from pnlSOAHeader.
            if (sType != "SOA") sBody += getReportHeader(l_ReportHeaderHeight);
            return sBody;
        }

        /// <summary>
        /// Returns attribute text with a leading space, so it can be placed straight inside the
        /// Page tag. The paper name, height and width are written as stored, with no unit
        /// conversion.
        /// </summary>
        private string GetPapoerSizeString()
        {
            return " Paper=\"" + mPaperSize.Paper.ToString() + "\" PaperHeight=\"" + mPaperSize.Height + "\" " + "PaperWidth=\"" + mPaperSize.Width + "\"";
        }

        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        private void ResetImageIndex()
        {
        }

        

        /// <summary>
        /// Builds the RDLC the same way preview does, but passes it through CheckForDragAndDrop and
        /// saves it to a per-type file. It then prepares the dataset and parameters for sType and
        /// finishes by calling frmBase.ReportPreview instead of opening a print form.
        /// </summary>
        private void previewForm()
        {
            try
            {
                if (CheckDuplicateName()) return;
                JALRABEX.Utility.ConvertEditorValue.LoadNameValeListTable(sType, mPaperSize.BodyColumns);
                string sPaperSize = "";
                bool bLetterHead = false;
                bool bHasItem = false;
                bool bLocalGST = false;
                bool bInclusiveGST = false;
                string sQuery = "";
                string sPrinter = "";
                var doc = new XmlDocument();
                doc.LoadXml(btnProperties.Tag.ToString());
                var node = doc.ChildNodes[0];

                foreach (XmlNode n in node.ChildNodes)
                {
                    switch (n.Name.ToUpper())
                    {
                        case "LETTERHEAD":
                            bLetterHead = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "ITEM":
                            bHasItem = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "LOCALGST":
                            bLocalGST = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "INCLUSIVEGST":
                            bInclusiveGST = JALRABEXConvert.ToBoolean(n.InnerText);
                            continue;
                        case "PRINTER":
                            sPrinter = n.InnerText;
                            continue;
                        case "PAPER":
                            sPaperSize = n.InnerText;
                            continue;
                        case "QUERY":
                            sQuery = n.InnerText;
                            continue;
                    }
                }

                mPaperSize = (PaperSize)pnlPaper.Tag;

                l_ReportHeaderHeight = 0;
                l_ReportFooterHeight = mPaperSize.FooterHeight;

                string sRepotHeaderMeta = GetStringMetaHeader();
                string sRepotFooterMeta = GetStringMetaFooter();
                string sRepotBodyMeta = GetStringMeta();

                var BodyColumns = mPaperSize.BodyColumns;
                var sRDLC = JALRABEXReportTemplateWriter.CreateDragAndDropDocumentRDLC(BodyColumns, sRepotBodyMeta, sRepotHeaderMeta,sRepotFooterMeta,mPaperSize.Type, sType);

                var sNewRDLC = JALRABEXReportTemplateWriter.ReplaceReportSize(sRDLC, mPaperSize.Paper.ToString(), sPrinter);
                // The drag-and-drop check runs after resizing and before parsing. The SOA dataset
                // name below is read from this checked text.
                sNewRDLC = CheckForDragAndDrop(sNewRDLC);
                var sNewDoc = new XmlDocument();
                sNewDoc.LoadXml(sNewRDLC);
            
                // sType is part of the name, for example "PreviewSOA.rdlc", so each document type
                // has its own temp file.
                var sTempPrintingFileName = JALRABEXUtility.getLocalFolder("Reports") + "\\Preview"+ sType + ".rdlc";
                JALRABEXUtility.DeleteFile(sTempPrintingFileName);
                sNewDoc.Save(sTempPrintingFileName);
                
                string sDataset;
                DataSet ds;
                List<string> listParameter;
                if (sType == "SOA")
                {
                    ds = JALRABEXReportLayout.dsReportDetailSOA();
                    listParameter = new List<string>();
                    listParameter.Add("sDocuDate=" + JALRABEXDate.Now().ToString(CurrentAccess.sDateFormat));
                    JALRABEXReportLayout.getCompanyInfo(listParameter, CurrentAccess.sCompanyCode);
                    JALRABEXReportLayout.getCurrencyInfo(listParameter, CurrentAccess.sCompanyCurrency);
                    // Unlike preview, the SOA dataset here comes from dsReportDetailSOA, and its
                    // name is read after the template has been saved.
                    sDataset = JALRABEXReportLayout.getDatasetName(sNewRDLC, false);
                }
                else if (sType == "JE")
                {
                    ds = JALRABEXReportLayout.dsReportJEDetail();
                    listParameter = JALRABEXReportLayout.ReportJEParameterList();
                    sDataset = "dtJE";
                }
                else
                {
                    ds = JALRABEXReportLayout.dsReportDetail();
                    listParameter = JALRABEXReportLayout.ReportParameterList();
                    sDataset = "jalrabexDetail_dtDetail";
                }
                listParameter.Add("DocuImage1=" + mPaperSize.DocumentImage1);
                listParameter.Add("DocuImage2=" + mPaperSize.DocumentImage2);
                listParameter.Add("DocuImage3=" + mPaperSize.DocumentImage3);
                listParameter.Add("DocuImage4=" + mPaperSize.DocumentImage4);
                var parameters = JALRABEXReportLayout.GetDocumentParameter(listParameter, CurrentAccess.sCompanyCurrency,
                    bLetterHead, !bHasItem, bLocalGST);
                JALRABEXReportLayout.filterDatasetRemarkStatus(ds);

                frmBase.ReportPreview();
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }

        }
        #region StringMeta
        /// <summary>
        /// Builds the body meta: an opening Rows tag with the master name, grid line and start
        /// settings, margins and header/footer heights. Unless the paper has no body, one Row per
        /// grid column follows in display order. SOA documents then get a filler column and their
        /// header and ageing sections. w1 adds up the column widths in cm.
        /// </summary>
        private string GetStringMeta()
        {
            decimal w1;
            w1 = 0;
            ReportDataGridView dgvMaster = (ReportDataGridView)dgvView.Tag;

            string _sMaster = string.Empty;

            // Single quotes in the body code are doubled before it is placed inside the SQL
            // literal.
            DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexBodyTemplate WHERE sBodyCode = '" + (mPaperSize.BodyColumns ?? "").Replace("'", "''") + "'");

            // A built-in master is used when the body code is empty, is the "__CUSTOM__" entry, or
            // matches no template row: "MJOURNAL_1R_0S" for JE and "MDOCUMENT_2R_2S" otherwise. In
            // every other case the body code itself is the master.
            if (mPaperSize.BodyColumns == "" || mPaperSize.BodyColumns == "__CUSTOM__" || dt == null || dt.Rows.Count == 0)
            {
                if (sType == "JE")
                    _sMaster = "MJOURNAL_1R_0S";
                else
                    _sMaster = "MDOCUMENT_2R_2S";
            }
            else
                _sMaster = mPaperSize.BodyColumns;

            string sBody = "<Rows Master=\"" + _sMaster + "\"" + " LineWidthPx=\"" + dgvMaster.VerticalLinePx + "\"" + " HorizontalLinePx=\"" + dgvMaster.HorizontalLinePx + "\"" + " StartCm=\"" + dgvMaster.StartCm + "\"" + " StartPx=\"" + dgvMaster.StartPx + "\"" + GetMargin() + GetHeaderFooterHeight() + " >" + System.Environment.NewLine;

            if (!mPaperSize.IsNoBody)
            {
                // The outer loop walks display positions and the inner loop finds the column at
                // each one, so Rows follow the on-screen order. Example: columns with Index 0,1,2
                // and DisplayIndex 2,0,1 are written as Index 1, then 2, then 0.
                for (int i = 0; i < dgvView.Columns.Count; i++)
                {
                    foreach (DataGridViewColumn dgvcol in dgvView.Columns)
                    {
                        if (dgvcol.DisplayIndex != i) continue;
                        sBody += "<Row ";

                        // Row 0 is the title row. Its text and its textbox format become the Title
                        // and Title_Format attributes, both XML-escaped.
                        sBody += "Title=\"" + JALRABEXUtility.convertStringtoXML(String.Concat(dgvView.Rows[0].Cells[dgvcol.Index].Value)) + "\" ";

                        ReportDataGridViewTextBox dgvTxt = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[dgvcol.Index].Tag;
                        sBody += "Title_Format=\"" + JALRABEXUtility.convertStringtoXML(dgvTxt.convertPropertyToXml() ?? "") + "\" ";

                        int index = 0;
                        int indexSummary = 0;
                        // Rows 1 to Count-2 are scanned, which skips the title row and the last
                        // grid row. "Details" rows give Cell_n and "Footer" rows give Sum_n, each
                        // numbered from 1 on its own. Example: rows tagged Details, Details,
                        // Footer give Cell_1, Cell_2, Sum_1.
                        for (int j = 1; j < dgvView.Rows.Count-1; j++)
                        {


                            if ((ReportDataGridViewTextBox)dgvView.Rows[j].Cells[dgvcol.Index].Tag != null)
                            {
                                ReportDataGridViewTextBox dgvTextBox =
                                    (ReportDataGridViewTextBox)dgvView.Rows[j].Cells[dgvcol.Index].Tag;

                                // The span is stored on the textbox itself, so its
                                // convertPropertyToXml output carries it. Example: a filled cell
                                // whose next two cells to the right are empty, followed by a
                                // filled one, gets ColumnSpan "3".
                                int intNextEmpty = GetNumberOfNextEmptyColumn(dgvView.Rows[j], dgvcol.Index);
                                dgvTextBox.ColumnSpan = (intNextEmpty + 1).ToString();
                                if (dgvView.Rows[j].Tag.ToString() == "Details")
                                {
                                    index++;
                                    // Double spaces are removed from the cell text before it is
                                    // converted to a name. A null result is written as an empty
                                    // attribute.
                                    sBody += "Cell_" + index + "=\"" + JALRABEXUtility.convertStringtoXML(JALRABEX.Utility.ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[j].Cells[dgvcol.Index].Value.ToString().Replace("  ", "")) ?? "") + "\" ";
                                    sBody += "Cell_" + index + "_Format=\"" + JALRABEXUtility.convertStringtoXML(dgvTextBox.convertPropertyToXml() ?? "") + "\" ";
                                }
                                else if (dgvView.Rows[j].Tag.ToString() == "Footer")
                                {
                                    
                                    indexSummary++;
                                    sBody += "Sum_" + indexSummary + "=\"" + JALRABEXUtility.convertStringtoXML(JALRABEX.Utility.ConvertEditorValue.ConvertDetailsValueToName(dgvView.Rows[j].Cells[dgvcol.Index].Value.ToString().Replace("  ", "")) ?? "") +
                                             "\" ";
                                    sBody += "Sum_" + indexSummary + "_Format=\"" + JALRABEXUtility.convertStringtoXML(dgvTextBox.convertPropertyToXml() ?? "") + "\" ";
                                }
                            }
                            else
                            {
                                // A cell without a textbox still adds empty Cell_n/Sum_n
                                // attributes, so the numbering stays aligned with the other
                                // columns.
                                if (dgvView.Rows[j].Tag != null)
                                {
                                    if (dgvView.Rows[j].Tag.ToString() == "Details")
                                    {
                                        index++;
                                        sBody += "Cell_" + index + "=\"\"";
                                        sBody += "Cell_" + index + "_Format=\"\"";
                                    }
                                    else if (dgvView.Rows[j].Tag.ToString() == "Footer")
                                    {
                                        indexSummary++;
                                        sBody += "Sum_" + indexSummary + "=\"\"";
                                        sBody += "Sum_" + indexSummary + "_Format=\"\"";
                                    }
                                }
                            }
                        }

                        decimal w3 = 0;
                        // A title textbox supplies its width in mm, written in cm. Otherwise the grid
                        // column width is unscaled by the zoom factor, treated as pixels and
                        // converted to cm, rounded to 2 places.
                        if (dgvView.Rows[0].Cells[dgvcol.Index].Tag != null)
                        {
                            ReportDataGridViewTextBox dgvR0 =
                                (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[dgvcol.Index].Tag;
                            w3 = mUnit.UnitConvertTo(dgvR0.Size.Width, UnitTypes.Mm, UnitTypes.Cm).Value;
                            w1 = w1 + w3;
                        }
                        else
                        {
                            w3 = Math.Round(
                                mUnit.UnitConvertTo((decimal) dgvcol.Width / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm)
                                    .Value, 2);
                            w1 = w1 + w3;
                        }

                        // Width is written in cm, through an identity cm-to-cm conversion. Pixel
                        // holds the same width converted to pixels.
                        sBody += "Width=\"" + JALRABEXUtility.convertStringtoXML((mUnit.UnitConvertTo(w3, UnitTypes.Cm, UnitTypes.Cm).Value.ToString())??"") + "\" ";

                        sBody += "Pixel=\"" + JALRABEXUtility.convertStringtoXML(mUnit.UnitConvertTo(w3, UnitTypes.Cm, UnitTypes.Px).Value.ToString()) + "\" ";

                        sBody += "/>" + System.Environment.NewLine;
                    }
                }
            }

            // Special for SOA
            if (sType == "SOA")
            {
                string sBody2;
                // For SOA, a filler column is added when the summed widths plus 2 are less than
                // the paper width minus the left and right margins. Example: width 210, margins 10
                // and 10, w1 150: 152 < 190, so the filler gets width 38.
                if (w1 + 2 < mPaperSize.Width - mPaperSize.Left-mPaperSize.Right)
                {
                    sBody2 = GetEmptyColumnXml(mPaperSize.Width - mPaperSize.Left - mPaperSize.Right- w1 -2);
                    sBody += sBody2;   
                }

                // Nests a second Rows block holding a hidden NewPage textbox, the SOA header
                // controls, and an inner Rows block with the ageing format. The block is then
                // closed twice.
                sBody2 = "<Rows>";
                // The textbox has zero height and width and white text. Its value calls the
                // report's Code.IsNewPage with the BP, currency and job codes joined by "|" and
                // the count of DocuNum. Ampersands and quotes are written as entities so the
                // expression is valid inside an XML attribute.
                sBody2 += "<Textbox Name=\"NewPage\" Value=\"=Code.IsNewPage([sBPCode] &amp; &quot;|&quot; &amp; [sCurrencyCode] &amp; &quot;|&quot; &amp; [sJobCode] ,  Count([DocuNum]))\" Top=\"0\" Left=\"0.02\" Height=\"0\" Width=\"0\"  BorderStyle.Default=\"Default\" BorderStyle.Left=\"\" BorderStyle.Right=\"\" BorderStyle.Top=\"\"  BorderStyle.Bottom=\"\" BorderWidth.Default=\"1\" BorderWidth.Left=\"\" BorderWidth.Right=\"\" BorderWidth.Top=\"\" BorderWidth.Bottom=\"\"  BorderColor.Default=\"#000000\" BorderColor.Left=\"\" BorderColor.Right=\"\" BorderColor.Top=\"\" BorderColor.Bottom=\"\"  BorderWidth=\"1pt\" BorderStyle=\"Default\" BorderGraphic=\"No\" FontStyle=\"Default\" FontFamily=\"Tahoma\" FontSize=\"8pt\"  FontWeight=\"Bold\" Color=\"#FFFFFF\" TextDecoration=\"Default\" PaddingLeft=\"2pt\" PaddingRight=\"2pt\" PaddingTop=\"2pt\"  PaddingBottom=\"2pt\" VerticalAlign=\"Default\" TextAlign=\"Right\" GroupID=\"0\" />";


                // Each control is type-tested in turn, and only the first matching branch writes
                // XML. A control that matches none adds only a line break.
                foreach (Control ctl in pnlSOAHeader.Controls)
                {
                    if (ctl is ReportTextBox)
                        sBody2 += ((ReportTextBox)ctl).convertPropertyToXml();
                    else if (ctl is ReportLabel)
                        sBody2 += ((ReportTextBox)((ReportLabel)ctl)).convertPropertyToXml(); 
                    else if (ctl is ReportImage)
                        sBody2 += ((ReportImage)ctl).convertPropertyToXml();
                    else if (ctl is ReportLine)
                        sBody2 += ((ReportLine)ctl).convertPropertyToXml();
                    else if (ctl.Tag is TemplateSetting)
                        sBody2 += ((TemplateSetting)ctl.Tag).convertPropertyToXml();

                    sBody2 += System.Environment.NewLine;
                }
                sBody2 += "<Rows>";
                sBody2 += ((AgeingFormatClass)splSOAFooter.Panel1.Tag).convertPropertyToXml();
                sBody2 += "</Rows>";
                sBody2 += " </Rows>";

                sBody += sBody2;

            }
            // Closes the outermost Rows tag opened at the top of the method.
            sBody += "</Rows>";
            return sBody;
        }

        /// <summary>
        /// Counts the consecutive empty cells to the right of aColIndex and stops at the first
        /// filled one. The bound Count-1 means the last column is never examined. Example: with 6
        /// columns, aColIndex 2 and cells 3 and 4 empty, the result is 2.
        /// </summary>
        private int GetNumberOfNextEmptyColumn(DataGridViewRow aDataGridViewRow,int aColIndex)
        {
            int intNextEmpty = 0;
            for (int i = (aColIndex+1); i < dgvView.Columns.Count-1; i++)
            {
                if (aDataGridViewRow.Cells[i].Value == null || String.Concat(aDataGridViewRow.Cells[i].Value) == "")
                    intNextEmpty++;
                else
                {
                    break;
                }
            }
            return intNextEmpty;
        }

        /// <summary>
        /// Builds a blank Row with an empty title and empty Cell_n/Sum_n attributes for every
        /// Details and Footer row. The count matches the columns written by GetStringMeta, and the
        /// width is aWidth, written in cm and pixels. Every row from 1 to Count-2 needs a Tag here,
        /// since ToString is called on it without a null check.
        /// </summary>
        private string GetEmptyColumnXml(decimal aWidth)
        {
            string sBody = string.Empty;
            sBody += "<Row ";

            sBody += " Title=\"\" ";


            sBody += " Title_Format=\"\" ";

            int index = 0;
            int indexSummary = 0;
            for (int j = 1; j < dgvView.Rows.Count-1; j++)
            {
                
                if (dgvView.Rows[j].Tag.ToString() == "Details")
                {
                    index++;
                    sBody += " Cell_" + index + "=\"\"";
                    sBody += " Cell_" + index + "_Format=\"\"";
                }
                else if (dgvView.Rows[j].Tag.ToString() == "Footer")
                {

                    indexSummary++;
                    sBody += " Sum_" + indexSummary + "=\"\"";
                    sBody += " Sum_" + indexSummary + "_Format=\"\"";
                }
            }

            sBody += " Width=\"" + JALRABEXUtility.convertStringtoXML((mUnit.UnitConvertTo(aWidth, UnitTypes.Cm, UnitTypes.Cm).Value.ToString()) ?? "") + "\" ";

            sBody += " Pixel=\"" + JALRABEXUtility.convertStringtoXML(mUnit.UnitConvertTo(aWidth, UnitTypes.Cm, UnitTypes.Px).Value.ToString()) + "\" ";

            sBody += "/>" + System.Environment.NewLine;

            return sBody;
        }
        #endregion

        /// <summary>
        /// Opens the property dialog on the current properties XML. Cancel leaves everything
        /// unchanged. Otherwise the new XML replaces btnProperties.Tag, the paper name is read from
        /// it, custom sizes are applied, and the layout and property grid are refreshed.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            frmDocuProperty frmDocuprop = new frmDocuProperty(btnProperties.Tag.ToString(), sType,true,true);
            if (frmDocuprop.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            btnProperties.Tag = frmDocuprop.PropertyXML;
            displayProperties();

            // This local shadows the pnlPaper field. It is the PaperSize taken from the panel's
            // Tag.
            PaperSize pnlPaper = (PaperSize)this.pnlPaper.Tag;
            pnlPaper.Paper=getPaperSizeFromXML(btnProperties.Tag.ToString());
            if (pnlPaper.Paper.Contains("Custom"))
            {
                // A custom paper given as "Custom|width|height" carries centimetres, which are
                // converted to the panel's millimetres. A custom entry without "|" keeps the current
                // size.
                if (pnlPaper.Paper.Contains("|"))
                {
                    // Example: "Custom|21|29.7" splits into arrPage[1] = "21" and arrPage[2] =
                    // "29.7", which become the width and height after conversion from cm to mm.
                    string[] arrPage = pnlPaper.Paper.Split('|');
                    pnlPaper.Width = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(arrPage[1]), UnitTypes.Cm, UnitTypes.Mm).Value;
                    pnlPaper.Height = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(arrPage[2]), UnitTypes.Cm, UnitTypes.Mm).Value;
                }
            }

            // The relayout runs after the size change, and the grid then shows the panel's updated
            // PaperSize.
            RefreshLayout("pnlPaper");
            propGrid.SelectedObject = this.pnlPaper.Tag;
            
        }

        private void displayProperties()
        {
           
        }

        private void txtHeaderHeight_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFooterHeight_TextChanged(object sender, EventArgs e)
        {
        }

        private void btnBT_Click(object sender, EventArgs e)
        {
        }

        private void btnCreateTitle_Click(object sender, EventArgs e)
        {
        }

        #region Load_the_Last_BodyTemplate
        /// <summary>
        /// Rebuilds l_BodyList from PredefineBody.xml in the bin XML folder, with comments ignored.
        /// Entries are read from the children of the second top-level node (index 1), so exactly
        /// one node must come before the body list's root.
        /// </summary>
        private void loadCboBody()
        {
            l_BodyList = new List<JALRABEXListItemString>();

            XmlDocument oBodyXML = new XmlDocument();
            XmlReaderSettings oSetting = new XmlReaderSettings();
            oSetting.IgnoreComments = true;
            XmlReader READER = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\PredefineBody.xml", oSetting);
            oBodyXML.Load(READER);

            foreach (XmlNode objNode in oBodyXML.ChildNodes[1].ChildNodes)
            {
                string docuType = JALRABEXXml.GetAttributes(objNode, "DocuType");
                string bodyName = JALRABEXXml.GetAttributes(objNode, "BodyName");
                string bodyCode = JALRABEXXml.GetAttributes(objNode, "Code");
                // DocuType is a pipe-delimited list with pipes at both ends. Example: "|SOA|JE|"
                // matches sType "SOA", but "SOA" with no pipes matches nothing.
                if (docuType.Contains("|" + sType + "|"))
                {
                    l_BodyList.Add(new  JALRABEXListItemString(bodyCode, bodyName));
                }
            }

            // The customize entry is always added last. GetStringMeta treats its "__CUSTOM__" code
            // as having no template.
            if (isAllowCustomize) l_BodyList.Add(new JALRABEXListItemString("__CUSTOM__", "Customize..."));

        }

        #endregion
        
        private void cboBody_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses the meta string, takes the first Page element and returns the named attribute
        /// with "cm" removed, for example Height="2.5cm" gives "2.5". It returns "0" when the
        /// attribute is absent.
        /// </summary>
        private string getDocuCmAttribute(string sMeta, string sAttribute)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(sMeta);
            XmlNode node = xmlDocument.GetElementsByTagName("Page")[0];
            foreach (XmlAttribute attribNode in node.Attributes)
            {
                if (attribNode.Name == sAttribute)
                    return attribNode.Value.Replace("cm", "");
            }

            return "0";
        }

    }


}
