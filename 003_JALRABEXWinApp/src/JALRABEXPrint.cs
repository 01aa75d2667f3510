/*
 * A form that hosts a report viewer for a local report file and feeds it the DataSet tables and
 * parameters given to one of its constructors when the form loads. When the user prints through
 * the viewer, the chosen printer and page range are copied back into the viewer. For the cheque
 * and envelope sources, that printer is also stored for the next run. PDF export is taken over: a
 * BackgroundWorker renders the PDF bytes, and a separate STA thread shows a save dialog. The file
 * is written only if a path was chosen. A step code kept in one field names the failing step in
 * each error dialog title.
 */
#region

using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace JALRABEX.WinApp
{
    public class JALRABEXPrint : ccForm
    {
        /// <summary>
        /// Path of the report definition, assigned to LocalReport.ReportPath on load.
        /// </summary>
        private string sRpt;
        /// <summary>
        /// Data source name; when non-empty, only the first table of dsRpt is bound under it, and
        /// dtCheque or dtEnvelope also select a stored printer.
        /// </summary>
        private string sSource;
        /// <summary>
        /// Code of the last step reached, set before each risky call so the catch block can put it
        /// in the error dialog title.
        /// </summary>
        private string sErrCode;
        private DataSet dsRpt;
        /// <summary>
        /// Report parameters; a null or empty array means SetParameters is never called.
        /// </summary>
        private ReportParameter[] p;

        /// <summary>
        /// Filled with the viewer's page count only in temp mode, once rendering completes.
        /// </summary>
        public int getTotalPages;
        private ccReportViewer reportViewer;

        /// <summary>
        /// Set to true when loading the report fails; reset at the start of every load.
        /// </summary>
        public bool IsErrorOccur { get { return mIsErrorOccur; } set { mIsErrorOccur = value; } }
        /// <summary>
        /// True once the viewer has raised RenderingComplete; nothing here resets it.
        /// </summary>
        public bool RenderComplete { get { return bRenderComplete; } }

        /// <summary>
        /// Temp mode: a load error closes the form, and a rendered report of more than one page
        /// hides and closes it.
        /// </summary>
        public bool mIsTemp = false;
        /// <summary>
        /// Set by the export worker only after the PDF file was written; decides whether the
        /// completion message appears.
        /// </summary>
        private bool mIsExportCompleted = false;
        /// <summary>
        /// Path picked in the save dialog on the STA thread, read by the worker after Join; empty
        /// means no file is written.
        /// </summary>
        private string mSavingPath = string.Empty;
        private bool mIsErrorOccur = false;
        private bool bRenderComplete = false;

        #region --- INITIALIZATION ---

        /// <summary>
        /// Full form: report, named data source, its DataSet and parameters, with no printer
        /// lookup.
        /// </summary>
        public JALRABEXPrint(string sRpt, string sSource, DataSet dsRpt, ReportParameter[] p)
        {
            InitializeComponent();

            this.sRpt = sRpt;
            this.sSource = sSource;
            this.dsRpt = dsRpt;
            this.p = p;
        }

        public JALRABEXPrint(string sRpt, string sSource, DataSet dsRpt)
        {
            InitializeComponent();

            this.sRpt = sRpt;
            this.sSource = sSource;
            this.dsRpt = dsRpt;
            p = null;

            // For cheque and envelope sources, dropping the "dt" prefix gives the printing
            // function name (dtCheque becomes Cheque) used to look up a configured printer; an
            // empty result keeps the viewer's default printer.
            if (sSource == "dtCheque" || sSource == "dtEnvelope")
            {
                string printFunction = sSource.Replace("dt", "");

                string printerName = JALRABEXUtility.loadPrinterConfig(printFunction);

                if (printerName != "")
                    reportViewer.PrinterSettings.PrinterName = printerName;
            }
        }

        /// <summary>
        /// Parameters only; with an empty source and a null DataSet, Load binds no data source.
        /// </summary>
        public JALRABEXPrint(string sRpt, ReportParameter[] p)
        {
            InitializeComponent();

            this.sRpt = sRpt;
            this.sSource = "";
            this.dsRpt = null;
            this.p = p;
        }

        public JALRABEXPrint(string sRpt)
        {
            InitializeComponent();

            this.sRpt = sRpt;
            this.sSource = "";
            this.dsRpt = null;
            this.p = null;
        }

        #endregion

        /// <summary>
        /// Configures the viewer from the constructor values when the form loads, stopping early if
        /// the viewer is already disposed.
        /// </summary>
        private void JALRABEXPrint_Load(object sender, EventArgs e)
        {
            mIsErrorOccur = false;
            this.ShowIcon = false;

            if (reportViewer.IsDisposed)
                return;

            try
            {
                sErrCode = "Px000001";
                reportViewer.LocalReport.ReportPath = sRpt;

                sErrCode = "Px000002";
                // A named source binds only Tables[0] of dsRpt; without a name, every table is
                // bound under its own TableName, and a null DataSet binds nothing.
                if (sSource != "")
                {
                    sErrCode = "Px000003";
                    reportViewer.LocalReport.DataSources.Add(new ReportDataSource(sSource, dsRpt.Tables[0]));
                }
                else
                {
                    sErrCode = "Px000004";
                    if (dsRpt != null)
                    {
                        sErrCode = "Px000005";
                        foreach (DataTable dt in dsRpt.Tables)
                            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(dt.TableName, dt));
                    }
                }

                sErrCode = "Px000006";
                // Parameters are applied only when the array is non-null and has at least one
                // entry.
                if (p != null)
                {
                    sErrCode = "Px000007";
                    if (p.Length > 0)
                        reportViewer.LocalReport.SetParameters(p);
                }

                sErrCode = "Px000008";
                reportViewer.SetDisplayMode(DisplayMode.PrintLayout);

                sErrCode = "Px000009";
                reportViewer.ZoomMode = ZoomMode.PageWidth;

            }
            catch (Exception ex)
            {
                mIsErrorOccur = true;

                // In temp mode the form closes itself, but the message below is still shown.
                if (mIsTemp)
                    this.Close();

                // Shows the outer message plus the deepest inner message, up to two levels: with a
                // chain A, B, C the text is A then C, skipping B; with A, B it is A then B.
                if (ex.InnerException == null)
                    JALRABEXMessageBox.Show(ex.Message, "NorsaVexPrint : " + sErrCode);
                else
                    if (ex.InnerException.InnerException == null)
                    JALRABEXMessageBox.Show(ex.Message + System.Environment.NewLine + ex.InnerException.Message, "NorsaVexPrint : " + sErrCode);
                else
                    JALRABEXMessageBox.Show(ex.Message + System.Environment.NewLine + ex.InnerException.InnerException.Message, "NorsaVexPrint : " + sErrCode);
            }
        }

        private void JALRABEXPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!reportViewer.IsDisposed)
                reportViewer.Dispose();
        }

        /// <summary>
        /// Copies the printer and page range picked in the print dialog into the viewer's own
        /// settings, so later prints from this form start from them.
        /// </summary>
        private void reportViewer_PrintingBegin(object sender, ReportPrintEventArgs e)
        {
            if (!reportViewer.IsDisposed)
            {
                reportViewer.PrinterSettings.PrinterName = e.PrinterSettings.PrinterName;
                reportViewer.PrinterSettings.FromPage = e.PrinterSettings.FromPage;
                reportViewer.PrinterSettings.ToPage = e.PrinterSettings.ToPage;
            }

            // Cheque and envelope printing saves the chosen printer under Cheque or Envelope,
            // which the three-argument constructor reads back next time.
            if (sSource == "dtCheque" || sSource == "dtEnvelope")
            {
                string printFunction = sSource.Replace("dt", "");

                //update default printer to application printer config
                JALRABEXUtility.updatePrinterConfig(printFunction, reportViewer.PrinterSettings.PrinterName);
            }
        }

        /// <summary>
        /// Hides the layout button after each render and marks rendering as done.
        /// </summary>
        private void reportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (!reportViewer.IsDisposed)
                reportViewer.hideLayoutButton();

            bRenderComplete = true;

            // In temp mode a single-page report stays visible at full opacity; a multi-page one is
            // hidden and closed, with getTotalPages holding the count.
            if (mIsTemp)
            {
                getTotalPages = reportViewer.GetTotalPages();
                if (this.reportViewer.GetTotalPages() > 1)
                {
                    this.Opacity = 0;
                    this.Close();
                }
                else
                    this.Opacity = 1;
            }
        }

        /// <summary>
        /// Only PDF export is intercepted; other formats are left to the viewer's own export.
        /// </summary>
        private void reportViewer_ReportExport(object sender, ReportExportEventArgs e)
        {
            try
            {
                sErrCode = "Px100001";
                if (e.Extension.Name == "PDF")
                {
                    sErrCode = "Px100002";
                    // Cancelling stops the viewer's built-in PDF export, so the render and save
                    // below replace it.
                    e.Cancel = true;

                    sErrCode = "Px100003";
                    // The wait cursors stay until RunWorkerCompleted resets them, or until the
                    // catch below does if starting the worker fails.
                    this.Cursor = Cursors.WaitCursor;

                    sErrCode = "Px100004";
                    reportViewer.Cursor = Cursors.WaitCursor;

                    sErrCode = "Px100005";
                    // A new worker is created for each export; its completion handler restores the
                    // cursors and reports success.
                    BackgroundWorker l_BackgroundWorker = new BackgroundWorker();

                    sErrCode = "Px100006";
                    l_BackgroundWorker.WorkerReportsProgress = true;

                    sErrCode = "Px100007";
                    l_BackgroundWorker.DoWork += new DoWorkEventHandler(l_BackgroundWorker_DoWork);

                    sErrCode = "Px100008";
                    l_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(l_BackgroundWorker_ProgressChanged);

                    sErrCode = "Px100009";
                    l_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(l_BackgroundWorker_RunWorkerCompleted);

                    sErrCode = "Px100010";
                    l_BackgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NorsaVexPrint : " + sErrCode);

                this.Cursor = Cursors.Default;
                reportViewer.Cursor = Cursors.Default;
            }
        }

        void l_BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a worker thread: renders the report to PDF bytes, gets a save path through a
        /// dialog on its own STA thread, then writes the file.
        /// </summary>
        void l_BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {

                sErrCode = "Px200001";
                ((BackgroundWorker)sender).ReportProgress(10);

                sErrCode = "Px200002";
                mIsExportCompleted = false;


                sErrCode = "Px200003";
                sErrCode = "Px200004";
                sErrCode = "Px200005";
                Warning[] warnings;
                string[] streamIds;
                string mimeType = string.Empty;
                sErrCode = "Px200006";
                string encoding = string.Empty;
                sErrCode = "Px200007";
                string extension = string.Empty;

                sErrCode = "Px200008";
                // A fresh PrinterSettings supplies the default printer's page settings, whose
                // resolution goes into the device info.
                PrinterSettings ps = new PrinterSettings();

                sErrCode = "Px200009";
                ReportPageSettings psr = reportViewer.LocalReport.GetDefaultPageSettings();

                sErrCode = "Px200010";
                string deviceInfo = BuildDeviceInfo(ps.DefaultPageSettings, psr);

                sErrCode = "Px200011";
                ((BackgroundWorker)sender).ReportProgress(30);
                sErrCode = "Px200012";
                // The whole report is rendered before the dialog opens, so the work is done even
                // if the user then cancels.
                byte[] bytes = reportViewer.LocalReport.Render("PDF", deviceInfo, out mimeType, out encoding, out extension, out streamIds, out warnings);
                sErrCode = "Px200013";
                ((BackgroundWorker)sender).ReportProgress(50);

                sErrCode = "Px200014";
                // Cleared so that a path from an earlier export is not reused when this dialog is
                // cancelled.
                mSavingPath = string.Empty;

                sErrCode = "Px200015";
                // SaveFileDialog needs a single-threaded apartment, which thread-pool threads used
                // by BackgroundWorker are not, so the dialog runs on a new STA thread.
                Thread t = new Thread(() => this.DoWork(bytes));

                sErrCode = "Px200016";
                t.SetApartmentState(ApartmentState.STA);
                sErrCode = "Px200017";
                t.Start();
                
                sErrCode = "Px200018";
                ((BackgroundWorker)sender).ReportProgress(70);
               
                sErrCode = "Px200019";
                // Join blocks the worker until the dialog closes, so mSavingPath is final before
                // it is read.
                t.Join();
                sErrCode = "Px200020";
                ((BackgroundWorker)sender).ReportProgress(80);

                sErrCode = "Px200021";
                // No file is written and no completion message appears when the dialog was
                // cancelled or failed.
                if (mSavingPath != string.Empty)
                {
                    sErrCode = "Px200022";
                    // File.Create overwrites any existing file at that path.
                    using (FileStream fs = File.Create(mSavingPath))
                    {
                        sErrCode = "Px200023";
                        fs.Write(bytes, 0, bytes.Length);

                        sErrCode = "Px200024";
                        mIsExportCompleted = true;
                    }
                }

                sErrCode = "Px200025";
                ((BackgroundWorker)sender).ReportProgress(100);
            }
            catch (Exception ex)
            {
                // A failure before the file is written leaves mIsExportCompleted false, so no
                // success message follows.
                MessageBox.Show(ex.Message, "NorsaVexPrint : " + sErrCode);
            }
        }

        /// <summary>
        /// Runs once the worker ends and restores both cursors, whether or not a file was written.
        /// </summary>
        void l_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            reportViewer.Cursor = Cursors.Default;

            if (mIsExportCompleted)
                MessageBox.Show("Export Completed.");
        }

        /// <summary>
        /// Shows the save dialog on the STA thread; only an OK result sets mSavingPath.
        /// </summary>
        private void DoWork(byte[] bytes)
        {
            try
            {
                sErrCode = "Px300001";
                string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                sErrCode = "Px300002";
                SaveFileDialog dialog = new SaveFileDialog();
                sErrCode = "Px300003";
                dialog.Filter = "PDF(.pdf)|*pdf";
                sErrCode = "Px300004";
                dialog.DefaultExt = "pdf";
                sErrCode = "Px300005";
                dialog.ValidateNames = true;
                sErrCode = "Px300006";
                // The default name is the report file's base name plus .pdf; a report path ending
                // in Invoice.rdlc gives Invoice.pdf.
                dialog.FileName = Path.GetFileNameWithoutExtension(reportViewer.LocalReport.ReportPath) + ".pdf";
                sErrCode = "Px300007";
                dialog.InitialDirectory = myDocuments;
                sErrCode = "Px300008";
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    sErrCode = "Px300009";
                    mSavingPath = dialog.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NorsaVexPrint : " + sErrCode);
            }
        }

        /// <summary>
        /// Builds the XML device-info string passed to LocalReport.Render; when defaultPageSettings
        /// is null, only OutputFormat is written.
        /// </summary>
        private string BuildDeviceInfo(System.Drawing.Printing.PageSettings defaultPageSettings, ReportPageSettings l_ReportPageSettings)
        {
            StringBuilder deviceInfo = new StringBuilder(1024);
            XmlWriter writer = XmlWriter.Create(deviceInfo);
            writer.WriteStartElement("DeviceInfo");
            writer.WriteElementString("OutputFormat", "EMF");
            if (defaultPageSettings != null)
            {
                writer.WriteElementString("PrintDpiX", defaultPageSettings.PrinterResolution.X.ToString());
                writer.WriteElementString("PrintDpiY", defaultPageSettings.PrinterResolution.Y.ToString());
                // Margins arrive in hundredths of an inch and are written in inches with the
                // invariant culture so the separator is a dot: Top 50 becomes 0.5in.
                writer.WriteElementString("MarginTop", ((decimal)l_ReportPageSettings.Margins.Top / 100).ToString(CultureInfo.InvariantCulture) + "in");
                writer.WriteElementString("MarginLeft", ((decimal)l_ReportPageSettings.Margins.Left / 100).ToString(CultureInfo.InvariantCulture) + "in");
                writer.WriteElementString("MarginRight", ((decimal)l_ReportPageSettings.Margins.Right / 100).ToString(CultureInfo.InvariantCulture) + "in");
                writer.WriteElementString("MarginBottom", ((decimal)l_ReportPageSettings.Margins.Bottom / 100).ToString(CultureInfo.InvariantCulture) + "in");
                // For landscape the dimensions swap: a paper size of Width 850 and Height 1100
                // gives PageHeight 8.50in and PageWidth 11.00in.
                if (l_ReportPageSettings.IsLandscape)
                {
                    writer.WriteElementString("PageHeight", (((decimal)l_ReportPageSettings.PaperSize.Width / 100)).ToString("F2", CultureInfo.InvariantCulture) + "in");
                    writer.WriteElementString("PageWidth", (((decimal)l_ReportPageSettings.PaperSize.Height / 100)).ToString("F2", CultureInfo.InvariantCulture) + "in");
                }
                else
                {
                    // Portrait keeps the paper dimensions as given, formatted to two decimals:
                    // Width 850 becomes 8.50in.
                    writer.WriteElementString("PageWidth", (((decimal)l_ReportPageSettings.PaperSize.Width / 100)).ToString("F2", CultureInfo.InvariantCulture) + "in");
                    writer.WriteElementString("PageHeight", (((decimal)l_ReportPageSettings.PaperSize.Height / 100)).ToString("F2", CultureInfo.InvariantCulture) + "in");
                }
            }
            // Closing the writer flushes the XML into the StringBuilder before it is read.
            writer.Close();
            return deviceInfo.ToString();
        }

        #region Designer Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JALRABEXPrint));
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.IsAllowExportExcel = true;
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(984, 662);
            this.reportViewer.TabIndex = 1;
            this.reportViewer.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.reportViewer_ReportExport);
            this.reportViewer.PrintingBegin += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer_PrintingBegin);
            this.reportViewer.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(this.reportViewer_RenderingComplete);
            // 
            // JALRABEXPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.reportViewer);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "JALRABEXPrint";
            this.Text = "NorsaVexPrint";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JALRABEXPrint_FormClosed);
            this.Load += new System.EventHandler(this.JALRABEXPrint_Load);
            this.ResumeLayout(false);

        }

        #endregion //Designer Code
    }
}
