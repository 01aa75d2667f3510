/*
 * Collects documents of one chosen type into a batch and prints them or exports them as PDF files
 * through RDLC local reports. A companion selection form stays docked to the right edge and passes
 * document ids to addId. The ids live in lstId, and populateGrid turns them into a type-specific
 * SQL query that fills the grid. For each grid row, the print and export handlers call one of four
 * DocuDataset methods, which load the document, resolve its report template, and set the shared
 * parameters field and sDocuNum before the LocalReport is built. Printing renders each report into
 * in-memory EMF page streams in m_streams, which PrintPage draws one by one, and DisposeStream
 * releases them after the batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmBatchPrintDocu : ccForm, IFSubSelection
    {
        #region "Declaration"
        /// <summary>
        /// The companion selection form. It is created in Form_Load, so it is null until then, and
        /// it is closed together with this form.
        /// </summary>
        private frmBatchPrintDocuSelection frm;
        /// <summary>
        /// True while the selection form sits flush against this form's right edge. It starts true,
        /// and SubForm_Move resets it from how close the user left the sub form.
        /// </summary>
        private bool bDock = true;
        /// <summary>
        /// Set near the end of Form_Load. Until it is true, the Activated and Move handlers return
        /// at once and SizeChanged does not re-show the sub form.
        /// </summary>
        private bool bLoaded = false;
        /// <summary>
        /// Raised only while SubForm_Activate brings this form forward, so that the Activated
        /// handler does not in turn bring the sub form forward again.
        /// </summary>
        private bool bActivate = false;
        /// <summary>
        /// Index of the next page stream that PrintPage draws. Print resets it to 0 before each
        /// print job.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// Rendered EMF page streams for the current document, one per page in render order. Each
        /// call to the two-argument Export replaces the list, and DisposeStream closes it.
        /// </summary>
        private IList<Stream> m_streams;
        /// <summary>
        /// Report parameters computed by the most recent DocuDataset call. The button loops read
        /// this field right after that call, so nothing may overwrite it between the two.
        /// </summary>
        private ReportParameter[] parameters;
        /// <summary>
        /// True during Form_Load, so that selection changes on cboType made while loading skip the
        /// body of cboType_SelectedIndexChanged.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Ids of the documents in the batch, all of the type selected in cboType. addId keeps them
        /// distinct, and changing the type clears them.
        /// </summary>
        private List<int> lstId = new List<int>();
        /// <summary>
        /// Number of the document last loaded by a DocuDataset method. The folder Export uses it as
        /// the PDF file name.
        /// </summary>
        private string sDocuNum = "";
        #endregion

        #region "Form Events"
        public frmBatchPrintDocu()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Raised before the combo is filled and its value set, because the selection handler
            // uses frm, which is only created further down.
            isLoading = true;
            CurrentApp.fMenu.MenuTextStatus("");
            btnPrint.Initialise();

            // Each item pairs a two-letter type code with its display text. Every branch in this
            // form compares against these codes, so a new type needs matching branches in the
            // print, export, dataset and grid code.
            cboType.Items.Add(new JALRABEXListItemString("IV", "Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("QO", "Quotation"));
            cboType.Items.Add(new JALRABEXListItemString("DO", "Delivery Order"));
            cboType.Items.Add(new JALRABEXListItemString("PI", "Proforma Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("DN", "Debit Note"));
            cboType.Items.Add(new JALRABEXListItemString("CN", "Credit Note"));
            cboType.Items.Add(new JALRABEXListItemString("RV", "Receipt Voucher"));
            cboType.Items.Add(new JALRABEXListItemString("PO", "Purchase Order"));
            cboType.Items.Add(new JALRABEXListItemString("RO", "Receive Order"));
            cboType.Items.Add(new JALRABEXListItemString("SI", "Supplier Invoice"));
            cboType.Items.Add(new JALRABEXListItemString("SD", "Supplier Debit Note"));
            cboType.Items.Add(new JALRABEXListItemString("SC", "Supplier Credit Note"));
            cboType.Items.Add(new JALRABEXListItemString("PV", "Payment Voucher"));
            cboType.Items.Add(new JALRABEXListItemString("PC", "Petty Cash"));
            cboType.Items.Add(new JALRABEXListItemString("JE", "Journal Entry"));
            // Invoice is the starting type.
            JALRABEXCombobox.SetSelectedValue(cboType, "IV");

            // The selection form is given a reference to this form, through which it can call the
            // IFSubSelection members. It opens docked just to the right of this form's current
            // position.
            frm = new frmBatchPrintDocuSelection(this);
            frm.MdiParent = CurrentApp.fMain;
            frm.Location = new Point(Location.X + Width, Location.Y);
            // A manual start position makes Windows Forms keep the Location set above when the
            // form is shown.
            frm.StartPosition = FormStartPosition.Manual;
            frm.DocuType = JALRABEXCombobox.GetSelectedValueString(cboType);
            frm.Show();

            // bLoaded is set before FormInit so the docking and activation handlers work from here
            // on. FormInit queries with the still-empty id list, which yields an empty grid.
            bLoaded = true;
            FormInit();
            isLoading = false;
            Cursor = Cursors.Default;
            frm.DocuType = JALRABEXCombobox.GetSelectedValueString(cboType);
        }

        private void frmBatchPrintDocu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The selection form created in Form_Load is closed along with this form.
            frm.Close();
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormInit()
        {
            this.DisplayString = "Document Batch Print";

            grdDocument.AutoGenerateColumns = false;
            // Date cells use the configured application date format. Amounts get thousands
            // separators and two decimals, so 12345.5 shows as 12,345.50.
            grdDocument.Columns["cDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdDocument.Columns["cAmount"].DefaultCellStyle.Format = @"#,##0.00";

            populateGrid();
        }
        #endregion

        #region "Button Events"
        /// <summary>
        /// Removes the ids of all selected rows from the batch, then re-queries so the grid shows
        /// only what is left. An id that is not in the list is ignored by List.Remove.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgr in grdDocument.SelectedRows)
                lstId.Remove(JALRABEXConvert.ToInt32(dgr.Cells["cId"].Value));
            populateGrid();
        }

        /// <summary>
        /// Prints each row of the grid as its own print job, on the printer picked once in the
        /// dialog. Nothing happens unless at least one row is selected, and the whole batch is
        /// abandoned if the dialog is cancelled.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (grdDocument.SelectedRows.Count == 0) return;

            string sType = JALRABEXCombobox.GetSelectedValueString(cboType);
            string sReportFile = "";

            PrintDialog pdi = new PrintDialog();
            if (pdi.ShowDialog() == DialogResult.Cancel) return;

            foreach (DataGridViewRow dtr in grdDocument.Rows)
            {
                int iDocuId = JALRABEXConvert.ToInt32(dtr.Cells["cId"].Value);
                DataSet dsData;
                // The type code decides which DocuDataset method builds the data. Each call also
                // sets sReportFile, the shared parameters field and sDocuNum, so it must run
                // before the report is assembled. A code outside these four groups skips the row.
                if (sType == "IV" || sType == "QO" || sType == "DO" || sType == "PI" || sType == "PO" || sType == "RO" || sType == "SI")
                    dsData = DocuDataset(sType, iDocuId, out sReportFile);
                else if (sType == "DN" || sType == "CN" || sType == "SD" || sType == "SC")
                    dsData = DocuDataset2(sType, iDocuId, out sReportFile);
                else if (sType == "RV" || sType == "PV")
                    dsData = DocuDataset3(sType, iDocuId, out sReportFile);
                else if (sType == "PC" || sType == "JE")
                    dsData = DocuDataset4(sType, iDocuId, out sReportFile);
                else
                    continue;

                LocalReport report = new LocalReport();
                // The template is read from the Reports folder under the configured path. For
                // example, a report file name INV1 gives the path <config path>\Reports\INV1.rdlc.
                report.ReportPath = CurrentAccess.sConfigPath + @"\Reports\" + sReportFile + ".rdlc";
                // The data source name must match the dataset name inside the .rdlc. Journal entry
                // templates use "dtJE", and all other templates use "jalrabexDetail_dtDetail".
                if (sType == "JE")
                    report.DataSources.Add(new ReportDataSource("dtJE", dsData.Tables[0]));
                else
                    report.DataSources.Add(new ReportDataSource("jalrabexDetail_dtDetail", dsData.Tables[0]));
                // External images are enabled, so templates may refer to image files outside the
                // report definition.
                report.EnableExternalImages = true;
                // parameters was filled by the DocuDataset call for this same row.
                report.SetParameters(parameters);
                // Export renders the report into page streams in m_streams using the template's
                // default page settings, and Print then sends those pages to the chosen printer.
                // The next row's Export replaces the list.
                ReportPageSettings rps = report.GetDefaultPageSettings();
                Export(report, rps);
                Print(pdi, rps);
            }
            
            // Closes the page streams left over from the last document printed.
            DisposeStream();
        }

        /// <summary>
        /// Writes one PDF per grid row into a folder the user picks. As with printing, it needs at
        /// least one selected row and does nothing if the dialog is cancelled.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (grdDocument.SelectedRows.Count == 0) return;

            string sType = JALRABEXCombobox.GetSelectedValueString(cboType);
            string sReportFile = "";
            FolderBrowserDialog dig = new FolderBrowserDialog();
            if (dig.ShowDialog() == DialogResult.Cancel) return;

            foreach (DataGridViewRow dtr in grdDocument.Rows)
            {
                int iDocuId = JALRABEXConvert.ToInt32(dtr.Cells["cId"].Value);
                DataSet dsData;
                // Same type dispatch as printing. Here the side effect that matters is sDocuNum,
                // which names the output file.
                if (sType == "IV" || sType == "QO" || sType == "DO" || sType == "PI" || sType == "PO" || sType == "RO" || sType == "SI")
                    dsData = DocuDataset(sType, iDocuId, out sReportFile);
                else if (sType == "DN" || sType == "CN" || sType == "SD" || sType == "SC")
                    dsData = DocuDataset2(sType, iDocuId, out sReportFile);
                else if (sType == "RV" || sType == "PV")
                    dsData = DocuDataset3(sType, iDocuId, out sReportFile);
                else if (sType == "PC" || sType == "JE")
                    dsData = DocuDataset4(sType, iDocuId, out sReportFile);
                else
                    continue;

                LocalReport report = new LocalReport();
                report.ReportPath = CurrentAccess.sConfigPath + @"\Reports\" + sReportFile + ".rdlc";
                if (sType == "JE")
                    report.DataSources.Add(new ReportDataSource("dtJE", dsData.Tables[0]));
                else
                    report.DataSources.Add(new ReportDataSource("jalrabexDetail_dtDetail", dsData.Tables[0]));
                report.EnableExternalImages = true;
                report.SetParameters(parameters);
                ReportPageSettings rps = report.GetDefaultPageSettings();
                // The folder overload writes the PDF straight to disk and does not touch
                // m_streams.
                Export(report, dig.SelectedPath, rps);
            }
            
            DisposeStream();
            // A single completion message is shown after all rows have been written.
            JALRABEXMessageBox.Show("Export Completed", "Export PDF");
        }
        #endregion

        #region "Export/Print"
        private void Export(LocalReport report, string folder, ReportPageSettings rps)
        {
            string allowChar = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789_- .";
            string sDocuFilter = "";
            // Every character of sDocuNum other than letters, digits, underscore, hyphen, space
            // and dot becomes an underscore. A number such as IV/001#A is therefore written as
            // IV_001_A.pdf.
            foreach (char c in sDocuNum)
            {
                if (allowChar.Contains(c.ToString()))
                    sDocuFilter += c.ToString();
                else
                    sDocuFilter += "_";
            }

            Warning[] warnings;
            string[] streamIDs;
            string mimeType;
            string encoding;
            string extension;

            string deviceInfo = "";
            // Paper size and margins are in hundredths of an inch and are divided by 100 to give
            // inches. For landscape, the paper's width and height are swapped. For example, a
            // paper size of 850 by 1100 with margins of 50 gives a page 11in wide and 8.5in high
            // with 0.5in margins.
            if (rps.IsLandscape)
                deviceInfo = "<DeviceInfo>" + Environment.NewLine +
                             "<OutputFormat>EMF</OutputFormat>" + Environment.NewLine +
                             "<PageWidth>" + (rps.PaperSize.Height / 100.00).ToString() + "in</PageWidth>" + Environment.NewLine +
                             "<PageHeight>" + (rps.PaperSize.Width / 100.00).ToString() + "in</PageHeight>" + Environment.NewLine +
                             "<MarginTop>" + (rps.Margins.Top / 100.00).ToString() + "in</MarginTop>" + Environment.NewLine +
                             "<MarginLeft>" + (rps.Margins.Left / 100.00).ToString() + "in</MarginLeft>" + Environment.NewLine +
                             "<MarginRight>" + (rps.Margins.Right / 100.00).ToString() + "in</MarginRight>" + Environment.NewLine +
                             "<MarginBottom>" + (rps.Margins.Bottom / 100.00).ToString() + "in</MarginBottom>" + Environment.NewLine +
                             "</DeviceInfo>";
            else
                deviceInfo = "<DeviceInfo>" + Environment.NewLine +
                             "<OutputFormat>EMF</OutputFormat>" + Environment.NewLine +
                             "<PageWidth>" + (rps.PaperSize.Width / 100.00).ToString() + "in</PageWidth>" + Environment.NewLine +
                             "<PageHeight>" + (rps.PaperSize.Height / 100.00).ToString() + "in</PageHeight>" + Environment.NewLine +
                             "<MarginTop>" + (rps.Margins.Top / 100.00).ToString() + "in</MarginTop>" + Environment.NewLine +
                             "<MarginLeft>" + (rps.Margins.Left / 100.00).ToString() + "in</MarginLeft>" + Environment.NewLine +
                             "<MarginRight>" + (rps.Margins.Right / 100.00).ToString() + "in</MarginRight>" + Environment.NewLine +
                             "<MarginBottom>" + (rps.Margins.Bottom / 100.00).ToString() + "in</MarginBottom>" + Environment.NewLine +
                             "</DeviceInfo>";

            // The name comes from the sanitised number of the document most recently loaded by a
            // DocuDataset method, so that call must come before this one.
            string fileName = folder + "\\" + sDocuFilter + ".pdf";

            // Render returns the whole PDF as one byte array. The warnings and stream ids it
            // reports are not inspected.
            byte[] bytes = report.Render(
                "PDF", deviceInfo, out mimeType, out encoding, out extension,
                out streamIDs, out warnings);

            // FileMode.Create replaces any existing file with the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Renders the report as EMF page images into fresh memory streams collected in m_streams,
        /// ready for Print.
        /// </summary>
        private void Export(LocalReport report, ReportPageSettings rps)
        {
            string deviceInfo = "";
            // Same inch conversion and landscape swap as in the folder Export.
            if (rps.IsLandscape)
                deviceInfo = "<DeviceInfo>" + Environment.NewLine +
                             "<OutputFormat>EMF</OutputFormat>" + Environment.NewLine +
                             "<PageWidth>" + (rps.PaperSize.Height / 100.00).ToString() + "in</PageWidth>" + Environment.NewLine +
                             "<PageHeight>" + (rps.PaperSize.Width / 100.00).ToString() + "in</PageHeight>" + Environment.NewLine +
                             "<MarginTop>" + (rps.Margins.Top / 100.00).ToString() + "in</MarginTop>" + Environment.NewLine +
                             "<MarginLeft>" + (rps.Margins.Left / 100.00).ToString() + "in</MarginLeft>" + Environment.NewLine +
                             "<MarginRight>" + (rps.Margins.Right / 100.00).ToString() + "in</MarginRight>" + Environment.NewLine +
                             "<MarginBottom>" + (rps.Margins.Bottom / 100.00).ToString() + "in</MarginBottom>" + Environment.NewLine +
                             "</DeviceInfo>";
            else
                deviceInfo = "<DeviceInfo>" + Environment.NewLine +
                             "<OutputFormat>EMF</OutputFormat>" + Environment.NewLine +
                             "<PageWidth>" + (rps.PaperSize.Width / 100.00).ToString() + "in</PageWidth>" + Environment.NewLine +
                             "<PageHeight>" + (rps.PaperSize.Height / 100.00).ToString() + "in</PageHeight>" + Environment.NewLine +
                             "<MarginTop>" + (rps.Margins.Top / 100.00).ToString() + "in</MarginTop>" + Environment.NewLine +
                             "<MarginLeft>" + (rps.Margins.Left / 100.00).ToString() + "in</MarginLeft>" + Environment.NewLine +
                             "<MarginRight>" + (rps.Margins.Right / 100.00).ToString() + "in</MarginRight>" + Environment.NewLine +
                             "<MarginBottom>" + (rps.Margins.Bottom / 100.00).ToString() + "in</MarginBottom>" + Environment.NewLine +
                             "</DeviceInfo>";

            // A new list is created for each document. Render calls CreateStream once for each
            // stream it needs.
            m_streams = new List<Stream>();
            Warning[] warnings;

            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Writing leaves each stream positioned at its end, and PrintPage builds a Metafile
            // from each stream, so they are rewound to the start here.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }

        /// <summary>
        /// The stream callback for Render. It supplies a new MemoryStream and records it, so
        /// m_streams holds the pages in the order they are rendered. The name, extension, encoding,
        /// MIME type and seek flag are not used.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Prints the pages in m_streams as one job on the printer chosen in the dialog. It throws
        /// if there are no pages, if that printer is not valid, or if the printer offers no paper
        /// size of the same kind as the report's.
        /// </summary>
        private void Print(PrintDialog pdi, ReportPageSettings rps)
        {
            if (m_streams == null || m_streams.Count == 0)
                throw new Exception("Error: no stream to print.");
            PrintDocument printDoc = new PrintDocument();
            
            printDoc.PrinterSettings.PrinterName = pdi.PrinterSettings.PrinterName;
            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the printer.");

            PaperSize ps;
            bool bSize = false;
            for (int i = 0; i <= printDoc.PrinterSettings.PaperSizes.Count - 1; i++)
            {
                // Paper sizes are matched by the name of their kind, so a report on A4 needs an A4
                // entry in the printer's list. The first match is used.
                if (printDoc.PrinterSettings.PaperSizes[i].Kind.ToString() == rps.PaperSize.Kind.ToString())
                {
                    ps = printDoc.PrinterSettings.PaperSizes[i];
                    printDoc.DefaultPageSettings.PaperSize = ps;
                    bSize = true;
                    break;
                }
            }

            if (!bSize) throw new Exception("Error: Invalid Paper Size.");
            // Orientation follows the report's default page settings.
            printDoc.DefaultPageSettings.Landscape = rps.IsLandscape;
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            // The page index is shared with PrintPage, so it is reset before each job.
            // printDoc.Print then raises PrintPage once per page.
            m_currentPageIndex = 0;
            printDoc.Print();
        }

        /// <summary>
        /// Draws one rendered page per call and asks for another while streams remain. With three
        /// streams it draws pages 0, 1 and 2. After the third call the index is 3, which is not
        /// less than 3, so the job ends.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            // The rectangle is shifted up and left by the printer's hard margins so the image
            // lines up with the physical page rather than the printable area. Its width and height
            // are those of the full page.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw a white background for the report
            ev.Graphics.FillRectangle(Brushes.White, adjustedRect);

            // Draw the report content
            ev.Graphics.DrawImage(pageImage, adjustedRect);
            
            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Closes every page stream and drops the list. It does nothing when the list is already
        /// null.
        /// </summary>
        public void DisposeStream()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }
        #endregion

        #region "Document Dataset"
        // Invoice/Quotation/Delivery Order/Proforma Invoice/Purchase Order/Receive Order/Supplier Invoice
        private DataSet DocuDataset(string sType, int iId, out string sReportFile)
        {
            // Loads one document by id, resolves its report template, and builds the report data
            // set and parameter list. Besides the returned data set and sReportFile, it sets the
            // parameters field and sDocuNum.
            sReportFile = "";
            string sPropertiesFile = "";
            string ccode = "";
            string sPages = "";
            bool bReportEmptyLine = false;
            bool bReportFlexibleColumn = false;
            bool bReportPageNumberOnFirstPage = false;
            bool bReportTabAfterTotalAmount = false;
            DataSet dsData = new DataSet();
            List<string> lstParameter = new List<string>();
            // Each branch follows the same order. It loads the record, takes its currency and
            // number, and resolves the template from the type's system default properties and the
            // document's own properties. It then builds the detail data for the returned page
            // setting and the parameter list from that data.
            if (sType == "IV")
            {
                IV ivBL = new IV(CurrentAccess.cnPublic);
                ivBL.LoadByPK(iId);
                ccode = ivBL.sCurrencyCode;
                sDocuNum = ivBL.sIVNum;
                IVBL classBL = new IVBL(CurrentAccess.cnPublic);

                // LoadReportDocument fills the properties file, the page setting, four layout
                // flags and the report file name. The data set and parameter calls below use those
                // outputs, so it must run first.
                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sIVDocuProperties"]), ivBL.sIVDocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(ivBL, "IV", sPages);
                lstParameter = classBL.ReportParameterList(ivBL, dsData, sPropertiesFile);
            }
            else if (sType == "QO")
            {
                QO qoBL = new QO(CurrentAccess.cnPublic);
                qoBL.LoadByPK(iId);
                ccode = qoBL.sCurrencyCode;
                sDocuNum = qoBL.sQONum;
                QOBL classBL = new QOBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sQODocuProperties"]), qoBL.sQODocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(qoBL, "QO", sPages);
                lstParameter = classBL.ReportParameterList(qoBL, dsData, sPropertiesFile);
            }
            else if (sType == "DO")
            {
                DO doBL = new DO(CurrentAccess.cnPublic);
                doBL.LoadByPK(iId);
                ccode = doBL.sCurrencyCode;
                sDocuNum = doBL.sDONum;
                DOBL classBL = new DOBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sDODocuProperties"]), doBL.sDODocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(doBL, "DO", sPages);
                lstParameter = classBL.ReportParameterList(doBL, dsData, sPropertiesFile);
            }
            else if (sType == "PI")
            {
                PI piBL = new PI(CurrentAccess.cnPublic);
                piBL.LoadByPK(iId);
                ccode = piBL.sCurrencyCode;
                sDocuNum = piBL.sPINum;
                PIBL classBL = new PIBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sPIDocuProperties"]), piBL.sPIDocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(piBL, "PI", sPages);
                lstParameter = classBL.ReportParameterList(piBL, dsData, sPropertiesFile);
            }
            else if (sType == "PO")
            {
                PO poBL = new PO(CurrentAccess.cnPublic);
                poBL.LoadByPK(iId);
                ccode = poBL.sCurrencyCode;
                sDocuNum = poBL.sPONum;
                POBL classBL = new POBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sPODocuProperties"]), poBL.sPODocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(poBL, "PO", sPages);
                lstParameter = classBL.ReportParameterList(poBL, dsData, sPropertiesFile);
            }
            else if (sType == "RO")
            {
                RO roBL = new RO(CurrentAccess.cnPublic);
                roBL.LoadByPK(iId);
                ccode = roBL.sCurrencyCode;
                sDocuNum = roBL.sRONum;
                ROBL classBL = new ROBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sRODocuProperties"]), roBL.sRODocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(roBL, "RO", sPages);
                lstParameter = classBL.ReportParameterList(roBL, dsData, sPropertiesFile);
            }
            else if (sType == "SI")
            {
                SI siBL = new SI(CurrentAccess.cnPublic);
                siBL.LoadByPK(iId);
                ccode = siBL.sCurrencyCode;
                sDocuNum = siBL.sSINum;
                SIBL classBL = new SIBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sSIDocuProperties"]), siBL.sSIDocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(siBL, "SI", sPages);
                lstParameter = classBL.ReportParameterList(siBL, dsData, sPropertiesFile);
            }

            // Applied to every document type before the parameters are built.
            JALRABEXReportLayout.filterDatasetRemarkStatus(dsData);
            if (bReportTabAfterTotalAmount)
            {
                // A missing column throws, and the empty catch ends the swap there, leaving any
                // renames already made in place.
                try
                {
                    // Each pair of columns is swapped so the GST-inclusive values appear under the
                    // base names the template binds to. A column cannot take a name already used
                    // in the same table, so each swap goes through a temporary _1 name.
                    // DetailPrice becomes DetailPrice_1, DetailPriceIncGst becomes DetailPrice,
                    // and DetailPrice_1 then becomes DetailPriceIncGst.
                    dsData.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsData.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsData.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    dsData.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsData.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsData.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    dsData.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsData.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsData.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch
                {
                }
            }
            // The flags go in as the document forms pass them (letterhead, item negated, local GST). Every output of LoadReportDocument must be
            // filled in before this call, and the result goes into the parameters field that the
            // button loop reads.
            parameters = JALRABEXReportLayout.GetDocumentParameter(lstParameter, ccode, bReportEmptyLine, !bReportFlexibleColumn, bReportPageNumberOnFirstPage);
            return dsData;
        }
        
        // Debit Note// Credit Note// Supplier Debit Note// Supplier Credit Note
        private DataSet DocuDataset2(string sType, int iId, out string sReportFile)
        {
            // The four note types share the CD record and business classes. sType picks the system
            // default properties key, so SC reads sSCDocuProperties, and it is also passed on to
            // the data and parameter builders.
            sReportFile = "";
            string sPropertiesFile = "";
            string ccode = "";
            string sPages = "";
            bool bReportEmptyLine = false;
            bool bReportFlexibleColumn = false;
            bool bReportPageNumberOnFirstPage = false;
            bool bReportTabAfterTotalAmount = false;
            DataSet dsData = new DataSet();
            List<string> lstParameter = new List<string>();

            CD cdBL = new CD(CurrentAccess.cnPublic);
            cdBL.LoadByPK(iId);
            ccode = cdBL.sCurrencyCode;
            sDocuNum = cdBL.sCDNum;
            CDBL classBL = new CDBL(CurrentAccess.cnPublic);

            JALRABEXReportTemplateWriter.LoadReportDocument(
                sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["s" + sType + "DocuProperties"]), cdBL.sCDDocuProperties, "", false,
                out sPropertiesFile, out sPages,
                out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                out sReportFile);

            dsData = classBL.dsReportDetail(cdBL, sType, sPages);
            // This ReportParameterList overload also receives the type code, unlike the calls in
            // DocuDataset.
            lstParameter = classBL.ReportParameterList(cdBL, dsData, sType, sPropertiesFile);

            JALRABEXReportLayout.filterDatasetRemarkStatus(dsData);
            // Same column swap as in DocuDataset.
            if (bReportTabAfterTotalAmount)
            {
                try
                {
                    dsData.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
                    dsData.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
                    dsData.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";
                    dsData.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
                    dsData.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
                    dsData.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";
                    dsData.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
                    dsData.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
                    dsData.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
                }
                catch
                {
                }
            }
            parameters = JALRABEXReportLayout.GetDocumentParameter(lstParameter, ccode, bReportEmptyLine, !bReportFlexibleColumn, bReportPageNumberOnFirstPage);
            return dsData;
        }
        
        // Receipt Voucher// Payment Voucher
        private DataSet DocuDataset3(string sType, int iId, out string sReportFile)
        {
            // Receipt and payment vouchers share the RP classes, and the properties key is built
            // as in DocuDataset2, so RV reads sRVDocuProperties. No column swap is done here, so
            // the template's tab-after-total flag does not change the data for these types.
            sReportFile = "";
            string sPropertiesFile = "";
            string ccode = "";
            string sPages = "";
            bool bReportEmptyLine = false;
            bool bReportFlexibleColumn = false;
            bool bReportPageNumberOnFirstPage = false;
            bool bReportTabAfterTotalAmount = false;
            DataSet dsData = new DataSet();
            List<string> lstParameter = new List<string>();

            RP rpBL = new RP(CurrentAccess.cnPublic);
            rpBL.LoadByPK(iId);
            ccode = rpBL.sCurrencyCode;
            sDocuNum = rpBL.sRPNum;
            RPBL classBL = new RPBL(CurrentAccess.cnPublic);

            JALRABEXReportTemplateWriter.LoadReportDocument(
                sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["s" + sType + "DocuProperties"]), rpBL.sRPDocuProperties, "", false,
                out sPropertiesFile, out sPages,
                out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                out sReportFile);

            dsData = classBL.dsReportDetail(rpBL, sType, sPages);
            lstParameter = classBL.ReportParameterList(rpBL, dsData, sType, sPropertiesFile);

            JALRABEXReportLayout.filterDatasetRemarkStatus(dsData);
            parameters = JALRABEXReportLayout.GetDocumentParameter(lstParameter, ccode, bReportEmptyLine, !bReportFlexibleColumn, bReportPageNumberOnFirstPage);
            return dsData;
        }
        
        // Petty Cash// Journal Entry
        private DataSet DocuDataset4(string sType, int iId, out string sReportFile)
        {
            // Petty cash and journal entries each use their own classes. The branches follow the
            // same order as in DocuDataset, and no column swap is applied.
            sReportFile = "";
            string sPropertiesFile = "";
            string ccode = "";
            string sPages = "";
            bool bReportEmptyLine = false;
            bool bReportFlexibleColumn = false;
            bool bReportPageNumberOnFirstPage = false;
            bool bReportTabAfterTotalAmount = false;
            DataSet dsData = new DataSet();
            List<string> lstParameter = new List<string>();

            if (sType == "PC")
            {
                PC pcBL = new PC(CurrentAccess.cnPublic);
                pcBL.LoadByPK(iId);
                ccode = pcBL.sCurrencyCode;
                sDocuNum = pcBL.sPCNum;
                PCBL classBL = new PCBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sPCDocuProperties"]), pcBL.sPCDocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(pcBL, "PC", sPages);
                lstParameter = classBL.ReportParameterList(pcBL, dsData, sPropertiesFile);
            }
            else if (sType == "JE")
            {
                JE jeBL = new JE(CurrentAccess.cnPublic);
                jeBL.LoadByPK(iId);
                // The journal entry branch takes the company currency rather than a currency from
                // the record.
                ccode = CurrentAccess.sCompanyCurrency;
                sDocuNum = jeBL.sJENum;
                JEBL classBL = new JEBL(CurrentAccess.cnPublic);

                JALRABEXReportTemplateWriter.LoadReportDocument(
                    sType, JALRABEXConvert.ToString(CurrentAccess.drSystemDefault["sJEDocuProperties"]), jeBL.sJEDocuProperties, "", false, 
                    out sPropertiesFile, out sPages, 
                    out bReportEmptyLine, out bReportFlexibleColumn, out bReportPageNumberOnFirstPage, out bReportTabAfterTotalAmount,
                    out sReportFile);

                dsData = classBL.dsReportDetail(jeBL, "JE", sPages);
                lstParameter = classBL.ReportParameterList(jeBL, dsData, sPropertiesFile);
            }

            // The flexible-column flag is passed inverted, as in the other dataset builders.
            JALRABEXReportLayout.filterDatasetRemarkStatus(dsData);
            parameters = JALRABEXReportLayout.GetDocumentParameter(lstParameter, ccode, bReportEmptyLine, !bReportFlexibleColumn, bReportPageNumberOnFirstPage);
            return dsData;
        }
        
        #endregion

        #region "Get Data"
        /// <summary>
        /// Rebuilds the grid from a query over the ids in lstId for the selected type. Each branch
        /// produces the same six columns (iId, dtDate, sDocument, sBP, sRef, nAmount) inside a
        /// derived table named docu, so the outer SELECT and ORDER BY are the same for every type.
        /// </summary>
        private void populateGrid()
        {
            string sType = JALRABEXCombobox.GetSelectedValueString(cboType);

            grdDocument.DataSource = null;

            string sSQL = "SELECT iId, dtDate, sDocument, sBP, sRef, nAmount";
            sSQL += Environment.NewLine + "FROM (";
            // Table and column names are built from the type code: IV gives jalrabexIV, iIV_id,
            // sIVNum and nIVDtlTTotal. Detail lines are joined on company code and document number
            // and summed per document. A document with no lines still appears, with a null amount.
            if (sType == "IV" || sType == "SI")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    i" + sType + "_id AS iId,";
                sSQL += Environment.NewLine + "    dt" + sType + "Date AS dtDate,";
                sSQL += Environment.NewLine + "    a.s" + sType + "Num AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    s" + sType + "Ref AS sRef,";
                sSQL += Environment.NewLine + "    SUM(n" + sType + "DtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabex" + sType + " a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabex" + sType + "Dtl b ON a.sCompanyCode = b.sCompanyCode AND a.s" + sType + "Num = b.s" + sType + "Num";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE i" + sType + "_id IN (" + changeListIdToString() + ")";
                sSQL += Environment.NewLine + "GROUP BY i" + sType + "_id, dt" + sType + "Date, a.s" + sType + "Num, sBPName, s" + sType + "Ref";
            }
            else if (sType == "QO" || sType == "DO" || sType == "PI" || sType == "PO" || sType == "RO")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    i" + sType + "_id AS iId,";
                sSQL += Environment.NewLine + "    dt" + sType + "Date AS dtDate,";
                sSQL += Environment.NewLine + "    a.s" + sType + "Num AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    s" + sType + "Ref AS sRef,";
                sSQL += Environment.NewLine + "    SUM(n" + sType + "DtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabex" + sType + " a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabex" + sType + "Dtl b ON a.sCompanyCode = b.sCompanyCode AND a.s" + sType + "Num = b.s" + sType + "Num";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE i" + sType + "_id IN (" + changeListIdToString() + ")";
                sSQL += Environment.NewLine + "  GROUP BY i" + sType + "_id, dt" + sType + "Date, a.s" + sType + "Num, sBPName, s" + sType + "Ref";
            }
            else if (sType == "DN" || sType == "CN" || sType == "SD" || sType == "SC")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iCD_id AS iId,";
                sSQL += Environment.NewLine + "    dtCDDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sCDNum AS sDocument,";
                sSQL += Environment.NewLine + "    sBPName AS sBP,";
                sSQL += Environment.NewLine + "    sCDRef AS sRef,";
                sSQL += Environment.NewLine + "    SUM(nCDDtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexCD a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexCDDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sCDNum = b.sCDNum";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE iCD_id IN (" + changeListIdToString() + ")";
                sSQL += Environment.NewLine + "  GROUP BY iCD_id, dtCDDate, a.sCDNum, sBPName, sCDRef";
            }
            else if (sType == "RV" || sType == "PV")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iRP_id AS iId,";
                sSQL += Environment.NewLine + "    dtRPDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sRPNum AS sDocument,";
                // The party shown is the business partner's name, or the voucher's own name when
                // it has no business partner code.
                sSQL += Environment.NewLine + "    CASE WHEN a.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sBP,";
                sSQL += Environment.NewLine + "    sRPRef AS sRef,";
                // The amount adds up three detail tables. Each is summed per document in its own
                // subquery before the join, so their rows do not multiply each other. A table with
                // no lines contributes 0 through ISNULL, so totals of 100, none and 25 give 125.
                sSQL += Environment.NewLine + "    ISNULL(b1.nAmount, 0) + ISNULL(b2.nAmount, 0) + ISNULL(b3.nAmount, 0) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexRP a";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmount FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b1 ON a.sCompanyCode = b1.sCompanyCode AND a.sRPNum = b1.sRPNum";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nAmount FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b2 ON a.sCompanyCode = b2.sCompanyCode AND a.sRPNum = b2.sRPNum";
                sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
                sSQL += Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nAmount FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
                sSQL += Environment.NewLine + ") b3 ON a.sCompanyCode = b3.sCompanyCode AND a.sRPNum = b3.sRPNum";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexBP c ON a.sBPCode = c.sBPCode";
                sSQL += Environment.NewLine + "  WHERE iRP_id IN (" + changeListIdToString() + ")";
            }
            else if (sType == "PC")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iPC_id AS iId,";
                sSQL += Environment.NewLine + "    dtPCDate AS dtDate,";
                sSQL += Environment.NewLine + "    a.sPCNum AS sDocument,";
                // Petty cash has no business partner join, and its own name column fills sBP.
                sSQL += Environment.NewLine + "    sPCName AS sBP,";
                sSQL += Environment.NewLine + "    sPCRef AS sRef,";
                sSQL += Environment.NewLine + "    SUM(nPCDtlTTotal) AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexPC a";
                sSQL += Environment.NewLine + "  LEFT OUTER JOIN jalrabexPCDtl b ON a.sCompanyCode = b.sCompanyCode AND a.sPCNum = b.sPCNum";
                sSQL += Environment.NewLine + "  WHERE iPC_id IN (" + changeListIdToString() + ")";
                sSQL += Environment.NewLine + "GROUP BY iPC_id, dtPCDate, a.sPCNum, sPCName, sPCRef";
            }
            else if (sType == "JE")
            {
                sSQL += Environment.NewLine + "  SELECT";
                sSQL += Environment.NewLine + "    iJE_id AS iId,";
                sSQL += Environment.NewLine + "    dtJEDate AS dtDate,";
                sSQL += Environment.NewLine + "    sJENum AS sDocument,";
                // Journal entries have no partner, reference or amount here, so the grid gets
                // empty text and 0.
                sSQL += Environment.NewLine + "    '' AS sBP,";
                sSQL += Environment.NewLine + "    '' AS sRef,";
                sSQL += Environment.NewLine + "    0 AS nAmount";
                sSQL += Environment.NewLine + "  FROM jalrabexJE";
                sSQL += Environment.NewLine + "  WHERE iJE_id IN (" + changeListIdToString() + ")";
            }
            sSQL += Environment.NewLine + ") docu";
            // Rows come out in date order, then by document number.
            sSQL += Environment.NewLine + "ORDER BY dtDate, sDocument";

            if (sSQL == "") return;
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            grdDocument.AutoGenerateColumns = false;
            grdDocument.Columns["cDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            // Columns are bound by name to the query's aliases. With AutoGenerateColumns off, only
            // these six designer columns appear.
            grdDocument.Columns["cId"].DataPropertyName = "iId";
            grdDocument.Columns["cDate"].DataPropertyName = "dtDate";
            grdDocument.Columns["cDocument"].DataPropertyName = "sDocument";
            grdDocument.Columns["cBP"].DataPropertyName = "sBP";
            grdDocument.Columns["cRef"].DataPropertyName = "sRef";
            grdDocument.Columns["cAmount"].DataPropertyName = "nAmount";
            grdDocument.DataSource = dt;
        }

        /// <summary>
        /// Joins the batch ids with commas for the IN clause, so [3, 7, 12] gives "3, 7, 12". An
        /// empty list gives "0" so the clause stays valid SQL.
        /// </summary>
        private string changeListIdToString()
        {
            string sSQL = "";
            foreach (int iId in lstId)
            {
                if (sSQL != "") sSQL += ", ";
                sSQL += iId.ToString();
            }
            if (sSQL == "") return "0";
            return sSQL;
        }
        #endregion
        
        #region "IFSubSelection Member"
        /// <summary>
        /// Called by the selection form with the chosen ids. An id already in the batch is skipped,
        /// so repeated adds create no duplicate rows, and the grid is re-queried once after the
        /// whole array.
        /// </summary>
        public void addId(int[] iIds)
        {
            foreach (int iId in iIds)
            {
                if (!lstId.Contains(iId))
                    lstId.Add(iId);
            }
            populateGrid();
        }

        public void add(DataGridViewSelectedRowCollection drs) { }

        /// <summary>
        /// Called when the selection form moves. If its top-left corner is within 5 pixels of this
        /// form's top-right corner on both axes, it snaps into place and docking is switched on;
        /// otherwise docking is off until it comes close again. With this form at X 100 and width
        /// 600, a sub form at X 703 and 2 pixels lower is 3 and 2 pixels away, so it snaps to X
        /// 700.
        /// </summary>
        public void SubForm_Move()
        {
            int iX = Math.Abs(frm.Location.X - Location.X - Width);
            int iY = Math.Abs(frm.Location.Y - Location.Y);
            if (iX <= 5 && iY <= 5)
            {
                bDock = true;
                // bUserMove is false only while this form sets the sub form's location itself.
                frm.bUserMove = false;
                frm.Location = new Point(Location.X + Width, Location.Y);
                frm.bUserMove = true;
            }
            else
                bDock = false;
        }

        public void SubForm_Activate()
        {
            // bActivate blocks the Activated handler during BringToFront, so the two forms do not
            // keep bringing each other forward.
            this.bActivate = true;
            this.BringToFront();
            this.bActivate = false;
        }
        #endregion

        #region "Local Events"
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during Form_Load, when frm may not exist yet. Otherwise the selection form
            // is told the new type, and the batch and grid are emptied because the collected ids
            // belong to the previous type's table.
            if (isLoading) return;
            frm.DocuType = JALRABEXCombobox.GetSelectedValueString(cboType);
            grdDocument.DataSource = null;
            lstId.Clear();
        }

        private void frmBatchPrintDocu_Activated(object sender, EventArgs e)
        {
            // Skipped before loading finishes and while SubForm_Activate is bringing this form
            // forward.
            if (!bLoaded || bActivate) return;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // frm.bActivate is raised around the call that brings the selection form forward,
            // mirroring this form's own bActivate guard.
            frm.bActivate = true;
            this.frm.BringToFront();
            frm.bActivate = false;
        }

        private void frmBatchPrintDocu_Move(object sender, EventArgs e)
        {
            if (!bLoaded) return;
            // While docked, the selection form follows this form so it stays against the right
            // edge.
            if (bDock)
            {
                frm.bUserMove = false;
                frm.Location = new Point(Location.X + Width, Location.Y);
                frm.bUserMove = true;
            }
        }

        private void frmBatchPrintDocu_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the selection form. Any other resize shows it again once loading is
            // done and, while docked, moves it to the new right edge.
            if (this.WindowState == FormWindowState.Minimized)
                frm.Hide();
            else
            {
                if (bLoaded && !frm.Visible)
                    frm.Show();
                if (bDock)
                {
                    // The empty catch absorbs any exception from repositioning, for example while
                    // frm is still null before Form_Load.
                    try
                    {
                        frm.bUserMove = false;
                        frm.Location = new Point(Location.X + Width, Location.Y);
                        frm.bUserMove = true;
                    }
                    catch { }
                }
            }
        }
        #endregion
    }
}
