/*
 * Provides document behaviour shared by the forms that derive from this base. This covers locking
 * grid rows for remark items, swapping the history checkbox background, opening the layout editor,
 * PDF export from the report viewer, the business partner and envelope windows, and CSV import.
 * PDF export starts in the viewer's export event and moves to a BackgroundWorker that renders the
 * bytes. An STA thread then shows a save dialog and stores the chosen path in mSavingPath. The
 * worker reads that path after Join, writes the file, and sets mIsExportCompleted for the
 * completion handler. ImportRO reads a CSV in which "1" rows start an order header and "2" rows
 * add detail lines to it, then inserts each order and lists every failure in one message.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.WinApp.frmUI; 

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        /// <summary>
        /// Passes isRemark to setGrdCellReadOnlyClear for three groups of columns. The entry
        /// columns (quantity, price, discount, tax, amount, warehouse, job, location) are always
        /// passed. DetailUOM is passed only when the multi-UOM licence flag is off. The total and
        /// reference columns are passed only when isRemark is true. Cells in any other column are
        /// never touched.
        /// </summary>
        protected void setGridRowRemark(DataGridViewRow grdRow, bool isRemark)
        {
            foreach (DataGridViewCell grdCell in grdRow.Cells)
            {
                // Both the column name and each literal are upper-cased, so matching ignores case;
                // a column named "detailqty" matches "DetailQty".
                string sColNo = grdCell.OwningColumn.Name.ToUpper();
                if (sColNo == "DetailLot".ToUpper() ||
                    sColNo == "DetailQty".ToUpper() ||
                    sColNo == "DetailPrice".ToUpper() ||
                    sColNo == "DetailTPrice".ToUpper() ||
                    sColNo == "DetailDiscPct".ToUpper() ||
                    sColNo == "DetailDiscAmt".ToUpper() ||
                    sColNo == "DetailTax".ToUpper() ||
                    sColNo == "DetailTGst".ToUpper() ||
                    sColNo == "DetailLAmt".ToUpper() ||
                    sColNo == "DetailLGst".ToUpper() || 
                    sColNo == "DetailWarehouse".ToUpper() ||
                    sColNo == "DetailJob".ToUpper() ||
                    sColNo == "DetailLocation".ToUpper())
                {
                    JALRABEXUtility.setGrdCellReadOnlyClear(grdCell, isRemark);
                }
                else if (sColNo == "DetailUOM".ToUpper())
                {
                    // With multiple units of measure licensed, the UOM cell keeps its state,
                    // because the unit stays selectable there.
                    if (!JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                        JALRABEXUtility.setGrdCellReadOnlyClear(grdCell, isRemark);
                }

                // These columns go to the helper only when isRemark is true. Turning a remark row
                // back into an item row leaves them in whatever state they already had.
                if (isRemark)
                    if (sColNo == "DetailTAmt".ToUpper() ||
                        sColNo == "DetailTTotal".ToUpper() ||
                        sColNo == "DetailAAmt".ToUpper() ||
                        sColNo == "DetailAGst".ToUpper() ||
                        sColNo == "DetailATotal".ToUpper() ||
                        sColNo == "DetailLTotal".ToUpper() ||
                        sColNo == "DetailRefNum".ToUpper() ||
                        sColNo == "DetailRefLine".ToUpper() ||
                        sColNo == "DetailRefDocu".ToUpper())
                    { JALRABEXUtility.setGrdCellReadOnlyClear(grdCell, isRemark); }
            }
        }

        /// <summary>
        /// Takes the remark flag from the item chosen in the row's DetailItem cell. The cast throws
        /// if that cell is not a ccComboBoxCell.
        /// </summary>
        protected void setGridRowRemark(DataGridViewRow grdRow)
        {
            bool isRemark = JALRABEXUtility.isItemRemark(JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdRow.Cells["DetailItem"]));

            setGridRowRemark(grdRow, isRemark);
        }

        /// <summary>
        /// Hovering shows the "HistoryRO" background, and leaving restores "History".
        /// </summary>
        private void chkHistory_MouseEnter(object sender, EventArgs e)
        {
            JALRABEXScreenLayout.ChangeControlBackground(chkHistory, "HistoryRO");
        }

        private void chkHistory_MouseLeave(object sender, EventArgs e)
        {
            JALRABEXScreenLayout.ChangeControlBackground(chkHistory, "History");
        }

        /// <summary>
        /// Picks "History" or "HistoryDisabled" from the checkbox's Enabled state.
        /// </summary>
        private void chkHistory_EnabledChanged(object sender, EventArgs e)
        {
            if (chkHistory.Enabled) 
                JALRABEXScreenLayout.ChangeControlBackground(chkHistory, "History");
            else JALRABEXScreenLayout.ChangeControlBackground(chkHistory, "HistoryDisabled");
        }

        /// <summary>
        /// Copies the printer settings from the print event back onto the viewer, so the next print
        /// starts with them. The IsDisposed check skips this once the viewer is gone.
        /// </summary>
        private void reportViewer_PrintingBegin(object sender, ReportPrintEventArgs e)
        {
            if (!reportViewer.IsDisposed)
            {
                reportViewer.PrinterSettings = e.PrinterSettings;
            }
        }

        /// <summary>
        /// Prefixing "" turns null into an empty string. Each apostrophe is doubled so the value
        /// stays inside a single-quoted SQL literal; O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return ("" + sValue).Replace("'", "''");
        }

        public void EditDocument(string sDocType)
        {
            // A non-null frmEditor blocks a second editor from opening from this form.
            if (frmEditor != null)
            {
                JALRABEXMessageBox.Show("Module is already opened", "Document Layout");
                return;
            }
            if (chkHistory.Checked)
            {
                JALRABEXMessageBox.Show("No edit of layout is allowed while viewing history log", "Document Layout");
                return;
            }

            // IndexId() returning -1 is treated as having no layout selected.
            if (IndexId() == -1)
            {
                JALRABEXMessageBox.Show("There is no document layout to edit", "Document Layout");
                return;
            }

            // The layout being shown is read from the viewer's Tag; a null Tag gives "".
            string sLayoutCode = "" + reportViewer.Tag;

            frmEditor = null;
            // Looks up the layout row by company, document type and layout code, with each value
            // passed through SqlText.
            JALRABEX.BusinessLayer.DocuLayout ldo = new JALRABEX.BusinessLayer.DocuLayout(CurrentAccess.cnPublic);
            ldo.WhereFilter = 
                JALRABEX.BusinessLayer.DocuLayout.WhereFilters.VALNOLIAWhereCustom;
            ldo.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = '" + SqlText(sDocType) + "' AND sLayoutCode = '" + SqlText(sLayoutCode) + "' ";
            ldo.Open(false);
            if (ldo.Read())
            {
                // SYSTEM layouts can only be duplicated (Yes) or left alone (No). For any other
                // layout, Yes duplicates it, No edits it and Cancel aborts.
                if (ldo.sLayoutType.ToUpper() == "SYSTEM")
                {
                    bool dr = JALRABEXMessageBox.MsgboxYesNo("This is a System Standard Document Layout. Not modification is allowed." + Environment.NewLine + Environment.NewLine + "Do You Want To Duplicate This Layout?", "Document Layout");
                    if (dr)
                    {
                        string sqlTaxInv = "SELECT * FROM jalrabexDocuLayout WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = '" + SqlText(sDocType) + "' AND sLayoutType = 'CUSTOM2'";
                        DataTable dt = JALRABEXUtility.getDataTable(sqlTaxInv, false);
                        // When duplicating, the third argument is empty. The source company, type
                        // and code from the found row tell the editor what to copy.
                        frmEditor = new frmDocuEditorNew(sDocType, this.Text, "", ldo.sCompanyCode, ldo.sDocuType, ldo.sLayoutCode, this, true);
                    }
                    else return;
                }
                else
                {
                    // Button2 is the default, so pressing Enter chooses No, which edits the
                    // layout.
                    DialogResult dr = MessageBox.Show("Do You Want To Duplicate This Layout?\nClick 'Yes' for Duplicate.\nClick 'No' for Edit.", "Document Layout", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        string sqlTaxInv = "SELECT * FROM jalrabexDocuLayout WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = '" + SqlText(sDocType) + "' AND sLayoutType = 'CUSTOM2'";
                        DataTable dt = JALRABEXUtility.getDataTable(sqlTaxInv, false);
                        frmEditor = new frmDocuEditorNew(sDocType, this.Text, "", ldo.sCompanyCode, ldo.sDocuType, ldo.sLayoutCode, this, true);
                    }
                    else if (dr == DialogResult.No)
                    {
                        // When editing, the current layout code is passed as the third argument,
                        // together with the same source identifiers.
                        frmEditor = new frmDocuEditorNew(sDocType, this.Text, sLayoutCode, ldo.sCompanyCode, ldo.sDocuType, ldo.sLayoutCode, this, true);
                    }
                    else return;
                }
            }
            else
            {
                // If no row matches, the editor gets the layout code with empty source
                // identifiers.
                frmEditor = new frmDocuEditorNew(sDocType, this.Text, sLayoutCode, "", "", "", this, true);
            }

            // The editor opens as an MDI child at the top-left. This form then switches to Preview
            // and saves its old position in ptOriginal.
            frmEditor.MdiParent = CurrentApp.fMain;
            frmEditor.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            frmEditor.Location = new Point(0, 0);
            frmEditor.Show();

            FormState = JALRABEXFormBase.FormStateEnum.Preview;
            ptOriginal = this.Location;

            // Moves this form flush to the right edge of the MDI parent. For example, a parent
            // 1600 wide and a form 600 wide puts the form at x = 1000. This needs MdiParent to be
            // non-null.
            int clientWidth = this.MdiParent.Width;

            this.Location = new Point(clientWidth - this.Width, 0);
        }

        /// <summary>
        /// Each public entry point below forwards to a protected virtual hook that derived forms
        /// override.
        /// </summary>
        public void ExportPEPPOL()
        {
            ExportPEPPOLXML();
        }

        /// <summary>
        /// By default this only shows an "Under Construction" notice.
        /// </summary>
        protected virtual void ExportPEPPOLXML()
        {
            JALRABEXMessageBox.Show("Under Construction", "PEPPOL");
        }

        public void UploadPEPPOL()
        {
            SendPEPPOL();
        }

        public void UploadC5()
        {
            SendC5();
        }

        /// <summary>
        /// Sending by email is allowed only when the user has print rights; otherwise a message
        /// explains that.
        /// </summary>
        public void SendEmail()
        {
            if(FormRight.Printable)
                SendDocumentEmail();
            else
                JALRABEXMessageBox.Show("You do not have the permission to send the doucment through email. Please contact your system administrator to provide you access to print the document in order to send email.", "Email");
        }

        /// <summary>
        /// The empty bodies of these three hooks make the matching action do nothing unless a
        /// derived form overrides it.
        /// </summary>
        protected virtual void SendPEPPOL()
        {
        }

        protected virtual void SendDocumentEmail()
        {
        }

        protected virtual void SendC5()
        {
        }

        /// <summary>
        /// Always returns true and does no rendering itself.
        /// </summary>
        public bool RenderReport()
        {
            return true;
        }

        public int getTotalPage()
        { 
            // The page count comes directly from the viewer's current rendering.
            return reportViewer.GetTotalPages();
        }

        private void btnPrintEnv_Click(object sender, EventArgs e)
        {
            printEnvelope();
        }

        /// <summary>
        /// Empty hook called by the envelope button; derived forms supply the partner code.
        /// </summary>
        protected virtual void printEnvelope()
        {
        }

        /// <summary>
        /// Looks up the partner's id from the buffered partner table. If anything throws, including
        /// indexing a null row for an unknown code, the id stays 0 and the dialog still opens with
        /// 0.
        /// </summary>
        public void printEnvelope(string sCode)
        {
            int iBP_id = 0;

            try
            {
                DataRow dr = CurrentAccess.buffer.bfBP.getRowByPK(sCode);
                iBP_id = JALRABEXConvert.ToInt32(dr["iBP_id"]);
            }
            catch { }

            frmEnvelopePrint frmEnv = new frmEnvelopePrint(iBP_id);
            frmEnv.ShowDialog();
        }

        public void showBPInfo(string sBP, string sDocuType, string sDocuNum)
        {
            // The detail window is created once, as an MDI child at LastLocation, and reused on
            // later calls.
            if (frmBPdetail == null)
            {
                frmBPdetail = new frmBPDetail();
                frmBPdetail.MdiParent = MdiParent;
                frmBPdetail.Location = LastLocation;
                frmBPdetail.Show();
            }
            // While a new document is being added, the window gets empty document type and number.
            if (FormState == FormStateEnum.Adding) frmBPdetail.FormShow(sBP, "", "");
            else frmBPdetail.FormShow(sBP, sDocuType, sDocuNum);
        }

        /// <summary>
        /// Saves the window's position in LastLocation so the next showBPInfo reopens it there.
        /// Clearing the field lets showBPInfo create a new window. Any exception while closing is
        /// swallowed.
        /// </summary>
        public void closeBPInfo()
        {
            try
            {
                if (frmBPdetail != null)
                {
                    LastLocation = new Point(frmBPdetail.Left, frmBPdetail.Top);
                    frmBPdetail.Close();
                    frmBPdetail = null;
                }
            }
            catch { }
        }

        private void reportViewer_ReportExport(object sender, ReportExportEventArgs e)
        {
            try
            {
                // Only PDF is intercepted. Setting e.Cancel stops the viewer's own export, and
                // other formats export normally.
                if (e.Extension.Name == "PDF")
                {
                    e.Cancel = true;
                    Cursor = Cursors.WaitCursor;
                    reportViewer.Cursor = Cursors.WaitCursor;

                    BackgroundWorker l_BackgroundWorker = new BackgroundWorker();
                    l_BackgroundWorker.WorkerReportsProgress = true;
                    l_BackgroundWorker.DoWork += new DoWorkEventHandler(l_BackgroundWorker_DoWork);
                    l_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(l_BackgroundWorker_ProgressChanged);
                    l_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(l_BackgroundWorker_RunWorkerCompleted);
                    // RunWorkerAsync returns at once, so the wait cursors stay until the
                    // completion handler resets them. The catch below resets them only if setup
                    // itself throws.
                    l_BackgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                Cursor = Cursors.Default;
                reportViewer.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Progress reports from DoWork land here and change nothing on screen.
        /// </summary>
        private void l_BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void l_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                ((BackgroundWorker)sender).ReportProgress(10);
                // Cleared first, so a success flag from an earlier export cannot trigger a new
                // "Export Completed" message.
                this.mIsExportCompleted = false;
                Warning[] Warnings;
                string[] Streams;
                // Variables

                string mimeType = string.Empty;
                string encoding = string.Empty;
                string extension = string.Empty;
                PrinterSettings setting = new PrinterSettings();
                // Margins and paper size come from the report's own defaults. Only the DPI comes
                // from the default printer.
                ReportPageSettings pageSettings = reportViewer.LocalReport.GetDefaultPageSettings();
                // Setup the report viewer object and get the array of bytes

                string deviceInfo = BuildDeviceInfo(setting.DefaultPageSettings, pageSettings);
                ((BackgroundWorker)sender).ReportProgress(30);
                // Renders the whole local report to PDF bytes on the worker thread.
                byte[] bytes = reportViewer.LocalReport.Render("PDF", deviceInfo, out mimeType, out encoding, out extension, out Streams, out Warnings);
                ((BackgroundWorker)sender).ReportProgress(50);
                // Cleared before the dialog runs, so cancelling leaves it empty.
                mSavingPath = "";
                // SaveFileDialog needs an STA thread, and BackgroundWorker threads come from the
                // pool, which is MTA. A separate STA thread shows the dialog, and Join blocks the
                // worker until it closes.
                System.Threading.Thread t = new System.Threading.Thread(() => DoWork(bytes));
                t.SetApartmentState(System.Threading.ApartmentState.STA);
                t.Start();
                ((BackgroundWorker)sender).ReportProgress(70);
                t.Join();
                ((BackgroundWorker)sender).ReportProgress(80);
                // An empty path means the dialog was cancelled, so nothing is written.
                if (this.mSavingPath != "")
                {
                    // File.Create overwrites any existing file at the chosen path.
                    using (FileStream stream = System.IO.File.Create(this.mSavingPath))
                    {
                        stream.Write(bytes, 0, bytes.Length);
                        this.mIsExportCompleted = true;
                    }
                }
                ((BackgroundWorker)sender).ReportProgress(100);

            }
            catch(Exception ex)
            {
                // If rendering or writing throws, the error is shown and mIsExportCompleted stays
                // false unless the write had already finished.
                System.Windows.Forms.MessageBox.Show(ex.Message);    
            }
        }

        /// <summary>
        /// Runs after DoWork ends. It restores both cursors and confirms only when a file was
        /// actually written.
        /// </summary>
        private void l_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            this.reportViewer.Cursor = Cursors.Default;
            if (mIsExportCompleted)
                System.Windows.Forms.MessageBox.Show("Export Completed.");
        }

        /// <summary>
        /// Runs on the STA thread from the worker. The suggested name is the report file's base
        /// name plus ".pdf", so "Invoice.rdlc" becomes "Invoice.pdf", and the dialog starts in My
        /// Documents.
        /// </summary>
        private void DoWork(byte[] bytes)
        {
            try
            {
                string l_MyDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                SaveFileDialog l_SaveFileDialog = new SaveFileDialog();
                l_SaveFileDialog.Filter = "PDF(.pdf)|*pdf";
                l_SaveFileDialog.DefaultExt = "pdf";
                l_SaveFileDialog.ValidateNames = true;
                l_SaveFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(reportViewer.LocalReport.ReportPath) + ".pdf";
                l_SaveFileDialog.InitialDirectory = l_MyDocumentsPath;
                // mSavingPath is set only on OK; the worker reads it after Join.
                if (l_SaveFileDialog.ShowDialog() == DialogResult.OK)
                    this.mSavingPath = l_SaveFileDialog.FileName;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the DeviceInfo XML passed to Render. The report's margins and paper size are in
        /// hundredths of an inch, so each is divided by 100 and given an "in" suffix; a margin of
        /// 50 becomes "0.5in" and a width of 850 becomes "8.50in". The invariant culture keeps a
        /// dot as the decimal separator.
        /// </summary>
        private string BuildDeviceInfo(PageSettings defaultPageSettings, ReportPageSettings l_ReportPageSettings)
        {
            System.Text.StringBuilder l_builder = new System.Text.StringBuilder(1024);
            System.Xml.XmlWriter l_writer = System.Xml.XmlWriter.Create(l_builder);
            l_writer.WriteStartElement("DeviceInfo");
            l_writer.WriteElementString("OutputFormat", "EMF");
            // With null printer settings, only OutputFormat is written.
            if (defaultPageSettings != null)
            {
                // These may be different in the case of a custom printer driver
                l_writer.WriteElementString("PrintDpiX", defaultPageSettings.PrinterResolution.X.ToString());
                l_writer.WriteElementString("PrintDpiY", defaultPageSettings.PrinterResolution.Y.ToString());
                // These should always come from the default page settings of the report
                l_writer.WriteElementString("MarginTop", ((decimal)l_ReportPageSettings.Margins.Top / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in");
                l_writer.WriteElementString("MarginLeft", ((decimal)l_ReportPageSettings.Margins.Left / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in");
                l_writer.WriteElementString("MarginRight", ((decimal)l_ReportPageSettings.Margins.Right / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in");
                l_writer.WriteElementString("MarginBottom", ((decimal)l_ReportPageSettings.Margins.Bottom / 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "in");
                // For landscape, the paper's width is written as PageHeight and its height as
                // PageWidth.
                if (l_ReportPageSettings.IsLandscape)
                {
                    l_writer.WriteElementString("PageHeight", ((decimal)l_ReportPageSettings.PaperSize.Width / 100).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "in");
                    l_writer.WriteElementString("PageWidth", ((decimal)l_ReportPageSettings.PaperSize.Height / 100).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "in");
                }
                else
                {
                    l_writer.WriteElementString("PageWidth", ((decimal)l_ReportPageSettings.PaperSize.Width / 100).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "in");
                    l_writer.WriteElementString("PageHeight", ((decimal)l_ReportPageSettings.PaperSize.Height / 100).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "in");
                }
            }
            // Close flushes the writer into the builder; without it, the returned string could be
            // cut short.
            l_writer.Close();
            return l_builder.ToString();
        }

        #region CSV File Import

        /// <summary>
        /// The first branch whose type and add-on check both pass runs. For "IV", the IMP_GL_AL
        /// add-on gives ImportIV, otherwise IMP_IV_BK gives ImportIV_BKK, otherwise any account
        /// type except Customer gives ImportIV. With no match, nothing happens.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (sImportType == "RO" && JALRABEXUtility.ValidateAddon("IMP_RO_E1")) ImportRO();
            else if (sImportType == "PC" && JALRABEXUtility.ValidateAddon("IMP_PC_E1")) ImportPC();
            else if (sImportType == "RO" && JALRABEXUtility.ValidateAddon("IMP_RO_E1")) ImportRO();
            else if (sImportType == "PC" && JALRABEXUtility.ValidateAddon("IMP_PC_E1")) ImportPC();
            else if (sImportType == "IV" && JALRABEXUtility.ValidateAddon("IMP_GL_AL")) ImportIV();
            else if (sImportType == "SI" && JALRABEXUtility.ValidateAddon("IMP_GL_AL")) ImportSI();
            else if (sImportType == "CN" && JALRABEXUtility.ValidateAddon("IMP_GL_AL")) ImportCN();
            else if (sImportType == "DN" && JALRABEXUtility.ValidateAddon("IMP_GL_AL")) ImportDN();
            else if (sImportType == "IV" && JALRABEXUtility.ValidateAddon("IMP_IV_BK")) ImportIV_BKK();
            else if (sImportType == "IV" && CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer) ImportIV();
            else if (sImportType == "SI" && CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer) ImportSI();
            else if (sImportType == "BP" && JALRABEXUtility.ValidateAddon("IMP_BP_CV")) ImportBPCSV();
        }

        private void ImportRO()
        {
            string sJobCode = "";

            string sFileName = "";
            // Cancelling the dialog leaves sFileName empty, and the method returns.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Title = "SELECT CSV File";
                fileDialog.Filter = "CSV File|*.csv";
                DialogResult result = fileDialog.ShowDialog();
                if (result == DialogResult.OK) sFileName = fileDialog.FileName;
            }
            if (sFileName == "") return;

            List<JALRABEX.BusinessLogic.ROBL> objIV = new List<JALRABEX.BusinessLogic.ROBL>();
            // Splits on commas that have an even number of quotes after them, so commas inside
            // quoted fields are kept. For example, 2,A1,"Bolt, steel",3,1.50 gives five fields,
            // and the quotes around the third are stripped below.
            Regex CSVParser = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");

            using (StreamReader sr = new StreamReader(sFileName))
            {
                JALRABEX.BusinessLogic.ROBL header = null;
                // Decimal places of the company currency, used to round tax on every detail line.
                int iDecPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    string[] cols = CSVParser.Split(line);
                    
                    // The first column is the record type. A "1" row starts a header, a "2" row
                    // adds a detail, and any other value is ignored.
                    if (cols[0] == "1")
                    {
                        // Header row is found so create a new header
                        if (header != null) objIV.Add(header);
                        // The previous header is added to objIV before this one replaces it.
                        header = new JALRABEX.BusinessLogic.ROBL(CurrentAccess.cnPublic);
                        for (int i = 1; i < cols.Length; i++)
                        {
                            if (cols[i] != "")
                            {
                                // Quotes are stripped only when a field both starts and ends with
                                // one.
                                if (cols[i].Substring(0, 1) == "\"" && cols[i].Substring(cols[i].Length - 1, 1) == "\"")
                                {
                                    cols[i] = cols[i].Substring(1);
                                    cols[i] = cols[i].Substring(0, cols[i].Length - 1);
                                }
                            }
                        }                        
                        // The job code in header column 6 applies to every detail line under this
                        // header.
                        sJobCode = cols[6];
                        
                        header.sCompanyCode = CurrentAccess.sCompanyCode;
                        // Header columns: 1 is the date, 2 the order number, 3 the partner code
                        // (upper-cased), 4 the reference and 5 the remark. "[newline]" in the
                        // remark becomes a real line break.
                        header.dtRODate = JALRABEXConvert.ToDateTime(cols[1]).ToString("yyyy-MM-dd");
                        header.sBPCode = cols[3].ToUpper();
                        header.sBPLocationCode = JALRABEXUtility.getBPDefaultValue(header.sBPCode, false, "DefaultLocation");
                        header.sRONum = cols[2];
                        header.sRORef = cols[4];
                        // An empty pay term goes to getPayTermName; the term name comes from that
                        // call.
                        header.sROPayTerm = ""; // Force default
                        header.sROTerms = JALRABEXUtility.getPayTermName(header.sROPayTerm);
                        header.sEmployeeCode = "";
                        // Orders are always in the company currency at an exchange rate of 1.
                        header.sCurrencyCode = CurrentAccess.sCompanyCurrency;
                        header.nROExchange = 1;
                        header.sROSubject = "";
                        header.sRORemark = cols[5].Replace("[newline]", Environment.NewLine);
                        header.isROInclusive = false;
                        header.isROVoid = false;
                        DataRow dr = CurrentAccess.drSystemDefault;
                        header.sDocuTitle = "" + dr["sRODocuTitle"];
                        header.sDocuRef1 = "";
                        header.sDocuRef2 = "";
                        header.sDocuRef3 = "";
                        header.sDocuRef4 = "";
                        header.sDocuRef5 = "";
                        header.sBPLocationCode2 = "";
                        header.sBPLocationCode3 = "";
                        header.sBPLocationCode4 = "";
                        header.sROComment = "";

                        // The detail lines below copy these insert and update stamps from the
                        // header.
                        header.dtInsert_dt = JALRABEX.Utility.JALRABEXDate.NowFormatted();
                        header.sInsert_id = CurrentAccess.sUserId;
                        header.dtLastUpdate_dt = header.dtInsert_dt;
                        header.sLastUpdate_id = header.sInsert_id;
                    }
                    else if (cols[0] == "2")
                    {
                        // Detail row is found so create a new detail
                        JALRABEX.BusinessLogic.ROBL.DtlBO detail = new JALRABEX.BusinessLogic.ROBL.DtlBO(CurrentAccess.cnPublic);

                        // Unlike the header loop, fields of one character or less are left as they
                        // are.
                        for (int i = 1; i < cols.Length; i++)
                        {
                            if (cols[i].Length > 1)
                            {
                                if (cols[i].Substring(0, 1) == "\"" && cols[i].Substring(cols[i].Length - 1, 1) == "\"")
                                {
                                    cols[i] = cols[i].Substring(1);
                                    cols[i] = cols[i].Substring(0, cols[i].Length - 1);
                                }
                            }
                        }

                        // An item code not in the buffer gives a null row, and the UOM becomes
                        // empty.
                        DataRow drItem = CurrentAccess.buffer.bfItem.getRowByPK(cols[1]);

                        // A "2" row must follow a "1" row; otherwise header is still null here.
                        detail.sCompanyCode = header.sCompanyCode;
                        detail.sRONum = header.sRONum;
                        detail.iRODtlLine = 0;
                        detail.sRODtlSN = "";
                        detail.sItemCode = cols[1];
                        detail.sRODtlDescription = cols[2].Replace("[newline]", Environment.NewLine);
                        detail.nRODtlQty = JALRABEXConvert.ToDecimal(cols[3]);
                        detail.nRODtlPrice = JALRABEXConvert.ToDecimal(cols[4]);
                        // The amount is quantity times price, and the total is amount plus GST.
                        // For example, 3 × 1.50 gives 4.50, and with 0.45 tax the total is 4.95.
                        // The tax code comes from the partner through getBPTax with "V".
                        detail.nRODtlAmount = detail.nRODtlQty * detail.nRODtlPrice;
                        detail.sTaxCode = JALRABEXUtility.getBPTax(header.sBPCode, "V");
                        detail.nRODtlTAmt = detail.nRODtlAmount;
                        detail.nRODtlTGst = JALRABEXUtility.calculateTGst(false, detail.nRODtlTAmt, detail.sTaxCode, iDecPlace);
                        detail.nRODtlTTotal = detail.nRODtlTAmt + detail.nRODtlTGst;
                        detail.sJobCode = sJobCode;
                        detail.sRODtlRemark = "";
                        if (drItem == null) detail.sRODtlUOM = "";
                        else detail.sRODtlUOM = "" + drItem["sItemDtlUOM"];

                        detail.sInsert_id = header.sLastUpdate_id;
                        detail.dtInsert_dt = header.dtLastUpdate_dt;
                        detail.sLastUpdate_id = header.sLastUpdate_id;
                        detail.dtLastUpdate_dt = header.dtLastUpdate_dt;
                        
                        header.DtlList.Add(detail);
                    }
                }
                // The last header is added here, because only a later "1" row adds the one before
                // it.
                if (header != null) objIV.Add(header);
            }

            // Each order is inserted separately, so a failure skips only that order and is
            // recorded with its number.
            List<string> skipList2 = new List<string>();
            foreach (JALRABEX.BusinessLogic.ROBL ro in objIV)
            {
                try
                {
                    // The partner must exist in the buffered partner table, or the order is
                    // skipped without being inserted.
                    DataRow drBP = CurrentAccess.buffer.bfBP.getRowByPK(ro.sBPCode);
                    if (drBP == null) skipList2.Add(ro.sRONum + ": Invalid Business Partner");
                    else ro.tranInsertCSV();
                }
                catch (Exception ex)
                {
                    // Known constraint names in the exception message become readable reasons; any
                    // other error keeps its raw message.
                    if (ex.Message.Contains("FK_jalrabexRO_jalrabexPayTerm")) skipList2.Add(ro.sRONum + ": Invalid Payment Term");
                    else if (ex.Message.Contains("FK_jalrabexRODtl_jalrabexJob")) skipList2.Add(ro.sRONum + ": Invalid Project Code");
                    else if (ex.Message.Contains("FK_jalrabexRODtl_jalrabexItemDtl")) skipList2.Add(ro.sRONum + ": Invalid Item Code");
                    else if (ex.Message.Contains("IX_jalrabexRO")) skipList2.Add(ro.sRONum + ": Purchase Order already exist");
                    else skipList2.Add(ro.sRONum + ": " + ex.Message);
                }
            }

            // All failures are joined with line breaks and shown in one dialog.
            if (skipList2.Count > 0)
            {
                string sSkipList2 = "";
                foreach (string sROError in skipList2)
                {
                    if (sSkipList2 == "") sSkipList2 += sROError;
                    else sSkipList2 += Environment.NewLine + sROError;
                }
                NorsaVexMessageBox.Show("Unable to add the following PO:", "Import", sSkipList2);
            }
        }

        #endregion
    }
}
