/*
 * Loads document and template definitions from one of four sources, lists them in lstReport, and
 * writes the chosen ones into the DocuLayout and XMLTemplate tables. Load fills the source combo
 * and selects its first item, whose change handler sets which controls are visible. Get Document
 * may first download and extract a zip through DownLoadFiles. It then parses the XML into
 * DocuInfos, which stays in the same order as lstReport. Update turns the list choice into
 * lstReportSelectedIndices and runs Update_DoWork under a progress dialog, which writes rows and
 * counts inserts and updates. Get Document must run before Update, because the indices point into
 * DocuInfos.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using Ionic.Zip;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuImport : ccForm
    {
        /// <summary>
        /// Used only by the download path. DownLoadFiles creates and shows it, the progress handler
        /// feeds it, and the completion handler closes it. btnUpdate_Click declares a local of the
        /// same name but a different type, so it never touches this field.
        /// </summary>
        private frmProgressBarDialog ProgressBarDialog = null;
        /// <summary>
        /// Kept parallel to lstReport.Items: the parsers insert into both at the same index, so
        /// list row i always describes DocuInfos[i]. Both are cleared together at the start of each
        /// Get Document.
        /// </summary>
        private List<DocuInfo> DocuInfos = new List<DocuInfo>();
        /// <summary>
        /// Filled on the UI thread when Update is pressed. Update_DoWork then reads it, and
        /// RegenerateSelectedDocument receives it after the progress dialog closes.
        /// </summary>
        private List<int> lstReportSelectedIndices = new List<int>();
        /// <summary>
        /// Both counters are reset at the start of each worker run and shown when the progress
        /// dialog closes.
        /// </summary>
        private int iInsertCount = 0;
        private int iUpdateCount = 0;
        /// <summary>
        /// Holds the combo's Value, copied on the UI thread before the worker starts, so
        /// UpdateDocument reads a string rather than the control. It stays "-1" until Update has
        /// been pressed once.
        /// </summary>
        private string iDownloadTypeIndex = "-1";
        public frmDocuImport() { InitializeComponent(); }
        private void frmRptSysUpdate_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            this.Cursor = Cursors.Default;
            // Selecting index 0 raises cboDownloadType_SelectedIndexChanged, which lays out the
            // controls for that item. The guard skips this when the combo is empty.
            if (cboDownloadType.Items.Count > 0) cboDownloadType.SelectedIndex = 0;
        }
        private void frmRptSysUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Puts the form name back into the menu status text, which Load cleared to "".
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        /*  LOAD & SAVE DATA ROUTINE    */
        private void FormInit()
        {
            LoadComboDownloadType(cboDownloadType);
        }
        private void LoadComboDownloadType(ccComboBox cboBox)
        {
            // The designer fills this combo with plain strings. They are replaced here because
            // every handler casts SelectedItem to JALRABEXListItemString.
            cboBox.Items.Clear();
            // The Value codes "0" to "3" are what every handler compares against. "3" is added
            // only when the account type is not 0, so the position of an item shifts between
            // accounts. For this reason the handlers never test SelectedIndex.
            cboBox.Items.Add(new JALRABEXListItemString("0", "Download From NORSAVEX (Internet) [Standard]"));
            if (CurrentAccess.norsavexAccType != 0) cboBox.Items.Add(new JALRABEXListItemString("3", "Download From NORSAVEX (Internet) [Standard Beta]"));
            cboBox.Items.Add(new JALRABEXListItemString("1", "Download From NORSAVEX (Internet)  [Customize]"));
            cboBox.Items.Add(new JALRABEXListItemString("2", "Local File"));
        }

        /*  SCREEN HANDING ROUTINE  */
        private void btnReportFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgAudioFolder = new OpenFileDialog();

            // Only existing .xml files can be chosen. The chosen path goes into the read-only
            // txtDocuFile, which is how the "Local File" source gets its path. If the user
            // cancels, the previous text is kept.
            dlgAudioFolder.InitialDirectory = "C";
            dlgAudioFolder.Title = "Select location";
            dlgAudioFolder.Filter = "XML Files (*.xml)|*.xml";
            dlgAudioFolder.CheckFileExists = true;
            dlgAudioFolder.CheckPathExists = true;

            if (dlgAudioFolder.ShowDialog() == DialogResult.OK) txtDocuFile.Text = dlgAudioFolder.FileName;
        }
        private void btnGetReport_Click(object sender, EventArgs e)
        {
            if (((JALRABEXListItemString)cboDownloadType.SelectedItem).Value == "0")
            {
                // Only the standard download needs the zip fetched and extracted first. If the
                // download fails or is cancelled, nothing is cleared and the current list is kept.
                if (!DownLoadFiles()) return;
            }

            // Clearing both collections before parsing makes a repeated Get Document replace the
            // list rather than append to it.
            lstReport.Items.Clear();
            DocuInfos.Clear();
            try
            {
                XmlDocument xdocXML = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the XML are not
                // fetched while it loads.
                xdocXML.XmlResolver = null;
                // Values "1" and "3" fetch XML from the server. Values "0" and "2" both load
                // txtDocuFile, which for "0" was set to the extracted jalrabex_doc.xml when the
                // combo changed.
                if (((JALRABEXListItemString)cboDownloadType.SelectedItem).Value == "1" || ((JALRABEXListItemString)cboDownloadType.SelectedItem).Value == "3")
                {
                    String URL = CurrentAccess.sWebServiceACOnlineUrl;
                    // The product key is encrypted and then escaped so that it travels as one
                    // query value. For "3" this is the fixed key placed by the combo handler; for
                    // "1" it is the key from the licence data or what the user typed.
                    String key = JALRABEXEncrypt.Encrypt(txtProductKey.Text.Trim());
                    String fullURL = String.Format("{0}?pdt=ADDL&key={1}", URL, Uri.EscapeDataString(key)); ;
                    List<String> xmlString = JALRABEXLicenseServer.getServerResponse(fullURL);
                    if ((xmlString != null) && (xmlString.Count > 0))
                    {
                        // Only the first response string is used, and it must decrypt to a whole
                        // XML document.
                        String decrytedMsg = JALRABEXEncrypt.Decrypt(xmlString.ToArray()[0]);
                        xdocXML.LoadXml(decrytedMsg);
                    }
                    else
                    {
                        // After this message xdocXML stays empty, so the two parse calls find no
                        // elements and the list stays empty.
                        JALRABEXMessageBox.Show("Cannot access to the server!");
                    }
                }
                else
                    xdocXML.Load(txtDocuFile.Text);
                // Templates are parsed first and documents second, both into one sorted list. A
                // document key begins with "DOCUMENT" and compares below any key beginning with
                // "TEMPLATE", so all documents end up above all templates.
                UpdateTemplateInfos(xdocXML);
                UpdateDocuInfos(xdocXML);
            }
            catch
            {
                // This is reached when loading the file or the XML text fails, for example with a
                // wrong path or malformed text. The two parse methods catch their own errors, so a
                // missing child element never gets here.
                JALRABEXMessageBox.Show("There is NO valid Document Information!");
            }
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The deletions run before the write loop. Entries whose existing rows were SYSTEM or
            // SYSTEM2 therefore find no row and are inserted, as long as Insert is checked.
            if (chkDeleteExisting.Checked)
            {
                DeleteExistingDocument();
                DeleteExistingXMLTemplate();
            }

            lstReportSelectedIndices.Clear();
            // "Selected Only" copies the list selection. "All" takes every index from 0 to
            // Count-1. With nothing selected the list is empty, the worker writes nothing, and
            // both counts are 0.
            if (radSelectedOnly.Checked)
            {
                foreach (int iIdx in lstReport.SelectedIndices)
                    lstReportSelectedIndices.Add(iIdx);
            }
            else
            {
                for (int iIdx = 0; iIdx < lstReport.Items.Count; iIdx++)
                    lstReportSelectedIndices.Add(iIdx);
            }
            iDownloadTypeIndex = ((JALRABEXListItemString)cboDownloadType.SelectedItem).Value;
            // ShowDialog blocks this handler until the progress dialog closes.
            // frmProgressBar_FormClosed has run by the time it returns.
            frmProgressBarMultithreadDialog ProgressBarDialog = new frmProgressBarMultithreadDialog();
            ProgressBarDialog.Text = "Updating...";
            ProgressBarDialog.backgroundWorker.DoWork += new DoWorkEventHandler(Update_DoWork);
            ProgressBarDialog.FormClosed += new FormClosedEventHandler(frmProgressBar_FormClosed);
            ProgressBarDialog.ShowDialog();
        }
        private void frmProgressBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every worker run, including a cancelled or failed one. The counts shown
            // are those reached when the loop stopped.
            JALRABEXUtility.clearReportFolder();
            MessageBox.Show(iInsertCount.ToString() + " Report(s) Added. " + iUpdateCount.ToString() + " Report(s) Updated.");

            // Gets the same DocuInfos and index list that the worker used, and shows the message
            // it returns under this form's title.
            JALRABEXMessageBox.Show(JALRABEXReportTemplateWriter.RegenerateSelectedDocument(DocuInfos, lstReportSelectedIndices), this.Text);
        }

        private void Update_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;
            decimal dCounter = 0;
            int iPercentage = 0;
            int iOldPercentage = 0;
            iInsertCount = 0;
            iUpdateCount = 0;
            // The loop runs only when this count is above 0, so the division never sees zero. The
            // percentage is taken before the counter increments. With 4 items it reports 25, 50
            // and 75: 0 is not above the starting value, and 100 is never sent from here. A value
            // is sent only when it rises, so 400 items give one report every 4 items.
            decimal dRecordCount = (decimal)lstReportSelectedIndices.Count;
            try
            {
                foreach (int iIdx in lstReportSelectedIndices)
                {
                    // Cancellation is checked before each item. Rows already written stay in
                    // place, and the counts reflect them.
                    if (bgWorker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }

                    /*  Progress Bar Updating   */
                    iPercentage = JALRABEXConvert.ToInt32((dCounter / dRecordCount) * 100);
                    if (iPercentage > iOldPercentage)
                    {
                        bgWorker.ReportProgress(iPercentage);
                        iOldPercentage = iPercentage;
                    }
                    dCounter += 1;
                    // UpdateDocumentSetting returns "" when the Insert or Update checkbox rules
                    // the entry out, and such an entry is not counted.
                    string ret = UpdateDocumentSetting(DocuInfos[iIdx]);
                    if (ret == "INSERT") iInsertCount = iInsertCount + 1;
                    else if (ret == "UPDATE") iUpdateCount = iUpdateCount + 1;
                }

                // Any exception ends the loop, and the result becomes "Update Error!". Rows
                // written before it are kept.
                e.Result = "Update Completed!";
            }
            catch { e.Result = "Update Error!"; }
        }
        private void DeleteExistingDocument()
        {
            DocuLayout data = new DocuLayout(CurrentAccess.cnPublic);
            data.WhereFilter = DocuLayoutDC.WhereFilters.VALNOLIAWhereCustom;
            // Only this company's SYSTEM and SYSTEM2 layouts match. A null company code becomes
            // '', and a quote inside it is doubled so the literal stays closed.
            data.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND ( sLayoutType = 'SYSTEM' OR sLayoutType = 'SYSTEM2' )  ";
            data.Delete(true);
        }
        private void DeleteExistingXMLTemplate()
        {
            XMLTemplate data = new XMLTemplate(CurrentAccess.cnPublic);
            data.WhereFilter = XMLTemplateDC.WhereFilters.VALNOLIAWhereCustom;
            // This filter has no company condition, so every SYSTEM and SYSTEM2 template matches.
            data.VALNOLIAWhereCustom = " WHERE sTemplateType = 'SYSTEM' OR sTemplateType = 'SYSTEM2'  ";
            data.Delete(true);
        }
        private String UpdateDocumentSetting(DocuInfo docuInfo)
        {
            // The parsers set Type to "TEMPLATE" or "DOCUMENT". Any value other than "TEMPLATE" is
            // written as a document layout.
            if (docuInfo.Type == "TEMPLATE") return UpdateTemplate(docuInfo);
            else return UpdateDocument(docuInfo);
        }
        private String UpdateTemplate(DocuInfo docuInfo)
        {
            bool blInsertMode = false;
            XMLTemplate data = new XMLTemplate(CurrentAccess.cnPublic);
            data.WhereFilter = XMLTemplateDC.WhereFilters.sTemplateCode;
            data.sTemplateCode = docuInfo.DocuCode;
            // The row is looked up by template code alone. The Insert and Update checkboxes decide
            // whether a new or an existing code is written or returned as "" with no change.
            data.Open(false);
            if (data.Read())
            {
                if (!chkUpdate.Checked) return "";
                blInsertMode = false;
            }
            else
            {
                if (!chkInsert.Checked) return "";
                blInsertMode = true;
            }
            // Creation stamps are set only for new rows, while last-update stamps are set on every
            // write.
            if (blInsertMode)
            {
                data.dtInsert_dt = JALRABEXDate.NowFormatted();
                data.sInsert_id = CurrentAccess.sUserId;
            }
            // The fields are assigned after Read, so on update iTemplate_id still holds the found
            // row's key for UpdateByPK. The template XML comes from the entry's Header element.
            data.sTemplateCode = docuInfo.DocuCode;
            data.sTemplateName = docuInfo.DocuName;
            data.sTemplateXML = docuInfo.DocuMetaHeader;
            // Both standard sources, "0" and "3", force type SYSTEM. "1" and "2" keep the Type
            // attribute from the XML, or CUSTOM when it is missing.
            if (((JALRABEXListItemString)cboDownloadType.SelectedItem).Value == "0" || ((JALRABEXListItemString)cboDownloadType.SelectedItem).Value == "3")
                data.sTemplateType = "SYSTEM";
            else
                data.sTemplateType = docuInfo.LayoutType;

            data.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            data.sLastUpdate_id = CurrentAccess.sUserId;
            if (blInsertMode) data.Insert();
            else data.UpdateByPK(data.iTemplate_id);
            if (blInsertMode) return "INSERT";
            else return "UPDATE";
        }
        private String UpdateDocument(DocuInfo docuInfo)
        {
            bool blInsertMode = false;
            DocuLayout data = new DocuLayout(CurrentAccess.cnPublic);
            // The lookup key is company, document type and layout code. The same code under
            // another document type is a separate row.
            data.WhereFilter = DocuLayoutDC.WhereFilters.IX_DocuLayout;
            data.sCompanyCode = CurrentAccess.sCompanyCode;
            data.sDocuType = docuInfo.DocuType;
            data.sLayoutCode = docuInfo.DocuCode;
            data.Open(false);
            if (data.Read())
            {
                if (!chkUpdate.Checked) return "";
                blInsertMode = false;
            }
            else
            {
                if (!chkInsert.Checked) return "";
                blInsertMode = true;
            }
            if (blInsertMode)
            {
                data.dtInsert_dt = JALRABEXDate.NowFormatted();
                data.sInsert_id = CurrentAccess.sUserId;
            }
            data.sCompanyCode = CurrentAccess.sCompanyCode;
            data.sDocuType = docuInfo.DocuType;
            data.sLayoutCode = docuInfo.DocuCode;
            data.sLayoutName = docuInfo.DocuName;
            // This reads the value captured in btnUpdate_Click and follows the same SYSTEM rule as
            // UpdateTemplate.
            if (iDownloadTypeIndex == "0" || iDownloadTypeIndex == "3")
                data.sLayoutType = "SYSTEM";
            else
                data.sLayoutType = docuInfo.LayoutType;
            data.isLayoutHide = docuInfo.isHide;
            data.sLayoutBody = docuInfo.DocuBody;
            data.sLayoutMetaHeader = docuInfo.DocuMetaHeader;
            data.sLayoutMetaFooter = docuInfo.DocuMetaFooter;
            data.sLayoutMetaBody = docuInfo.DocuMetaBody;
            data.sLayoutImage1 = docuInfo.DocuImage1;
            data.sLayoutImage2 = docuInfo.DocuImage2;
            data.sLayoutImage3 = docuInfo.DocuImage3;
            data.sLayoutImage4 = docuInfo.DocuImage4;
            data.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            data.sLastUpdate_id = CurrentAccess.sUserId;
            // On update, iLayout_id is the key of the row found by Read. Every column is
            // overwritten, including images and meta parts, so an empty XML element clears the
            // stored value.
            if (blInsertMode) data.Insert();
            else data.UpdateByPK(data.iLayout_id);
            if (blInsertMode) return "INSERT";
            else return "UPDATE";
        }
        private void radSelectedOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler acts only when its own button becomes checked. Switching
            // therefore runs both handlers, but only one of them changes the list.
            if (radSelectedOnly.Checked) lstReport.Enabled = true;
        }
        private void radAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radAll.Checked)
            {
                // The selection is cleared before the list is disabled, so no hidden selection is
                // left behind when "Selected Only" is chosen again.
                lstReport.SelectedItems.Clear();
                lstReport.Enabled = false;
            }
        }
        private void UpdateTemplateInfos(XmlDocument xDoc)
        {
            try
            {
                // This matches every Template element at any depth. Code, Name and Header must
                // exist, because a missing one throws and the outer catch stops the loop.
                // Templates added before that point stay in the list.
                XmlNodeList Headers = xDoc.GetElementsByTagName("Template");
                foreach (XmlNode Header in Headers)
                {
                    DocuInfo Docu = new DocuInfo();
                    try
                    {
                        // When the Type attribute is missing the indexer returns null, and reading
                        // Value throws. The catch then sets CUSTOM.
                        Docu.LayoutType = Header.Attributes["Type"].Value;
                    }
                    catch
                    {
                        Docu.LayoutType = "CUSTOM";
                    }
                    Docu.Type = "TEMPLATE";
                    Docu.DocuCode = Header["Code"].InnerText;
                    Docu.DocuName = Header["Name"].InnerText;
                    Docu.DocuMetaHeader = Header["Header"].InnerText;
                    bool Mode = false;
                    // This is an insertion into a sorted list. With keys TEMPLATEA and TEMPLATEC
                    // present, a new TEMPLATEB goes at index 1. An equal key compares as not
                    // smaller, so the new entry goes after the existing ones. The list row and
                    // DocuInfos are inserted at the same index.
                    for (int i = 0; i < DocuInfos.Count; i++)
                    {
                        if ((String.Compare(Docu.Type + Docu.DocuCode, DocuInfos[i].Type + DocuInfos[i].DocuCode) < 0))
                        {
                            lstReport.Items.Insert(i, Docu.Type + " - " + Docu.DocuCode + " - " + Docu.DocuName);
                            DocuInfos.Insert(i, Docu);
                            Mode = true;
                            break;
                        }
                    }
                    if (!Mode)
                    {
                        lstReport.Items.Add(Docu.Type + " - " + Docu.DocuCode + " - " + Docu.DocuName);
                        DocuInfos.Add(Docu);
                    }
                }
            }
            catch { }
        }
        private void UpdateDocuInfos(XmlDocument xDoc)
        {
            try
            {
                // These elements follow the same rules as templates, and every child from DocuType
                // to Image4 is required. Hide is turned into a flag by JALRABEXConvert.ToBoolean.
                XmlNodeList Headers = xDoc.GetElementsByTagName("Document");
                foreach (XmlNode Header in Headers)
                {
                    DocuInfo Docu = new DocuInfo();
                    Docu.Type = "DOCUMENT";
                    try
                    {
                        Docu.LayoutType = Header.Attributes["Type"].Value;
                    }
                    catch
                    {
                        Docu.LayoutType = "CUSTOM";
                    }
                    Docu.DocuType = Header["DocuType"].InnerText;
                    Docu.DocuCode = Header["Code"].InnerText;
                    Docu.DocuName = Header["Name"].InnerText;
                    Docu.DocuBody = Header["Body"].InnerText;
                    Docu.isHide = JALRABEXConvert.ToBoolean(Header["Hide"].InnerText);
                    Docu.DocuMetaHeader = Header["MetaHeader"].InnerText;
                    Docu.DocuMetaFooter = Header["MetaFooter"].InnerText;
                    Docu.DocuMetaBody = Header["MetaBody"].InnerText;
                    Docu.DocuImage1 = Header["Image1"].InnerText;
                    Docu.DocuImage2 = Header["Image2"].InnerText;
                    Docu.DocuImage3 = Header["Image3"].InnerText;
                    Docu.DocuImage4 = Header["Image4"].InnerText;
                    bool Mode = false;
                    for (int i = 0; i < DocuInfos.Count; i++)
                    {
                        // The sort key adds DocuType, so documents are grouped by type and then by
                        // code. For example, DOCUMENTINVA01 sorts before DOCUMENTINVB01.
                        if ((String.Compare(Docu.Type + Docu.DocuType + Docu.DocuCode, DocuInfos[i].Type + DocuInfos[i].DocuType + DocuInfos[i].DocuCode) < 0))
                        {
                            lstReport.Items.Insert(i, Docu.Type + " - " + Docu.DocuType + " - " + Docu.DocuCode + " - " + Docu.DocuName);
                            DocuInfos.Insert(i, Docu);
                            Mode = true;
                            break;
                        }
                    }
                    if (!Mode)
                    {
                        lstReport.Items.Add(Docu.Type + " - " + Docu.DocuType + " - " + Docu.DocuCode + " - " + Docu.DocuName);
                        DocuInfos.Add(Docu);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Attributes are reset to Normal first so that read-only files can be deleted. Subfolders
        /// are emptied recursively before the folder itself is removed, and Directory.Delete needs
        /// the folder to be empty by then.
        /// </summary>
        private void DeleteFolder(string sFolder)
        {
            string[] sFiles = Directory.GetFiles(sFolder);
            foreach (string sFile in sFiles)
            {
                File.SetAttributes(sFile, FileAttributes.Normal);
                File.Delete(sFile);
            }
            string[] sSubDirectories = Directory.GetDirectories(sFolder);
            foreach (string sSubDirectory in sSubDirectories) DeleteFolder(sSubDirectory);
            Directory.Delete(sFolder);
        }
        private Boolean DownLoadFiles()
        {
            try
            {
                // The previous zip and extraction folder are removed, and an empty folder is
                // created, so only the new package's files are parsed.
                JALRABEXUtility.DeleteFile(CurrentAccess.sConfigPath + "\\jalrabex_doc.zip");
                if (Directory.Exists(CurrentAccess.sConfigPath + "\\jalrabex_rpt")) DeleteFolder(CurrentAccess.sConfigPath + "\\jalrabex_rpt");
                Directory.CreateDirectory(CurrentAccess.sConfigPath + "\\jalrabex_rpt");

                String sLicenceInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(false);

                // The licence information and this computer's ID go to the server, and it replies
                // with a status string and, on success, a package version.
                List<String> xmlStrings = JALRABEXLicenseServer.getServerResponse(CurrentAccess.sWebServiceACOnlineUrl + "?pdt=AC10&job=DCU&info=" + JALRABEXUtility.RemoveUnwantedChar(sLicenceInfo) + "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID());
                String sRetMsg = "";
                // The status is unwrapped, so "===NORSAVEX-AC10-OK===" becomes "OK". A null
                // response leaves "", which leads to the server-not-found message.
                if (xmlStrings != null) sRetMsg = xmlStrings[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");

                // Only "OK" starts the download. Each other status shows its own message and
                // returns false.
                if (sRetMsg == "OK")
                {
                    txtDocuVersion.Text = "Document Version: " + xmlStrings[1];

                    // The second response string is the package version and is part of the file
                    // name. Version "5" fetches jalrabex_doc5.zip.
                    string requestUrl = CurrentAccess.sWebServiceServerUrl + "/jalrabex_bin/jalrabex_doc" + xmlStrings[1] + ".zip";
                    // The proxy setting comes from the licence server client.
                    WebClient client = new WebClient();
                    client.Proxy = JALRABEXLicenseServer.getProxyInfo();
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);

                    // This call returns at once. The progress and completion events arrive later
                    // through the context captured on this UI thread, so those handlers can update
                    // controls.
                    client.DownloadFileAsync(new Uri(requestUrl), CurrentAccess.sConfigPath + "\\jalrabex_doc.zip");

                    // The modal dialog keeps this method waiting until the completion handler
                    // calls OK or sets Cancel, or until the user cancels.
                    ProgressBarDialog = new frmProgressBarDialog();
                    ProgressBarDialog.ShowDialog();
                    // Cancel covers both a user cancel and a failed download. CancelAsync stops
                    // any transfer still running, and returning false stops Get Document from
                    // parsing.
                    if (ProgressBarDialog.DialogResult == DialogResult.Cancel)
                    {
                        client.CancelAsync();
                        return false;
                    }
                    return true;
                }
                else if (sRetMsg == "MAINTENANCE")
                    JALRABEXMessageBox.Show("Unable to update document due to out of maintenance", "Out of Maintenance");
                else if (sRetMsg == "EXPIRE")
                    JALRABEXMessageBox.Show("Unable to update document due to licence already expired", "Expired Licence");
                else if (sRetMsg == "ERROR")
                    JALRABEXMessageBox.Show("Unable to update document due to invalid licence", "Invalid Licence");
                else if (sRetMsg == "")
                    JALRABEXMessageBox.Show("Unable to update document due to no able to reach update sever", "Server Not Found");
                else
                    JALRABEXMessageBox.Show("Unable to update document due to invalid request", "Invalid Request");


                return false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(JALRABEXUtility.getExceptionMessage(ex));
            }
            // Every path inside the try returns, so this line runs only after an exception. In
            // that case the exception text and this message are both shown.
            System.Windows.Forms.MessageBox.Show("Download Error. Please confirm this PC is connected to the Internet.");
            return false;
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // This forwards WebClient's percentage straight into the progress dialog.
            ProgressBarDialog.UpdateProgress(e.ProgressPercentage);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // After a cancel the dialog has already closed, and nothing is extracted.
            if (e.Cancelled) return;
            if (e.Error != null)
            {
                // Setting DialogResult closes the modal dialog, and DownLoadFiles then reads
                // Cancel and returns false.
                ProgressBarDialog.DialogResult = DialogResult.Cancel;
                System.Windows.Forms.MessageBox.Show("Download Error. Please confirm this PC is connected to the Internet.");
                return;
            }

            string sExtractFolder = Path.GetFullPath(CurrentAccess.sConfigPath + "\\jalrabex_rpt");
            // The zip is expected to hold jalrabex_doc.xml at its top level, because choosing item
            // "0" points txtDocuFile at that path inside jalrabex_rpt.
            ZipFile zip = ZipFile.Read(CurrentAccess.sConfigPath + "\\jalrabex_doc.zip");
            foreach (ZipEntry entry in zip)
            {
                // Entries whose path would land outside jalrabex_rpt are skipped, not extracted.
                if (!IsInsideFolder(sExtractFolder, entry.FileName)) continue;
                entry.Extract(sExtractFolder, ExtractExistingFileAction.OverwriteSilently);
            }
            zip.Dispose();

            // OK closes the dialog so DownLoadFiles returns true. Get Document is then disabled,
            // and nothing in this form enables it again.
            ProgressBarDialog.OK();
            btnGetReport.Enabled = false;
        }
        /// <summary>
        /// Resolves the entry name against the extraction folder and accepts it only if the result
        /// is that folder or lies under it. With base C:\cfg\jalrabex_rpt, the entry "..\a.txt"
        /// resolves to C:\cfg\a.txt and is rejected. The separator is appended before StartsWith so
        /// that C:\cfg\jalrabex_rptX\a is not taken as inside.
        /// </summary>
        private static bool IsInsideFolder(string sFolder, string sEntryName)
        {
            // Trailing separators are trimmed on both sides, so a folder given with or without a
            // final backslash compares the same. An entry that resolves to the folder itself is
            // accepted.
            string sBase = sFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string sTarget = Path.GetFullPath(Path.Combine(sBase, sEntryName)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return string.Equals(sTarget, sBase, StringComparison.OrdinalIgnoreCase)
                || sTarget.StartsWith(sBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        private void cboDownloadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This arranges the controls for the chosen source. Get Document and the two write
            // methods read the same Value.
            switch (((JALRABEXListItemString)cboDownloadType.SelectedItem).Value)
            {
                // The local group is hidden, but the path still points at the file that will be
                // extracted, so Get Document can load it after downloading.
                case "0":
                    txtDocuFile.Visible = true;
                    txtDocuFile.Text = CurrentAccess.sConfigPath + "\\jalrabex_rpt\\jalrabex_doc.xml";
                    grpLocation.Visible = false;
                    lblProductKey.Visible = false;
                    txtProductKey.Visible = false;
                    txtProductKey.Text = "";
                    txtDocuVersion.Visible = true;
                    break;
                // The key box is filled from freshly loaded licence data, and the key is sent
                // encrypted in the ADDL request.
                case "1":
                    txtDocuFile.Visible = false;
                    txtDocuFile.Text = "";
                    grpLocation.Visible = false;
                    txtDocuVersion.Visible = false;
                    txtDocuVersion.Text = "";
                    lblProductKey.Visible = true;
                    txtProductKey.Visible = true;
                    if (CurrentAccess.norsavexAccType != 0)
                    {
                        txtProductKey.Enabled = true;
                    }
                    else
                    {
                        txtProductKey.Enabled = false;
                    }
                    // Licence data is reloaded to prefill the key. The key can be edited only when
                    // norsavexAccType is not 0.
                    JALRABEXLicenseClient.LicenseData.LoadLicenseData();
                    txtProductKey.Text = JALRABEXLicenseClient.LicenseData.sProductKey;
                    break;
                // The path is cleared, so the user must browse for a file before Get Document can
                // load anything.
                case "2":
                    txtDocuVersion.Visible = false;
                    txtDocuVersion.Text = "";
                    txtProductKey.Visible = false;
                    txtProductKey.Visible = false;
                    txtProductKey.Text = "";
                    grpLocation.Visible = true;
                    txtDocuFile.Visible = true;
                    txtDocuFile.Text = "";
                    break;
                // This uses the same server request as "1", but the key box is hidden and holds
                // fixed text, which Get Document encrypts and sends.
                case "3":
                    txtDocuFile.Visible = false;
                    txtDocuFile.Text = "";
                    grpLocation.Visible = false;
                    txtDocuVersion.Visible = false;
                    txtDocuVersion.Text = "";
                    lblProductKey.Visible = true;
                    lblProductKey.Visible = false;
                    txtProductKey.Visible = false;
                    txtProductKey.Enabled = false;
                    txtProductKey.Text = "STAND-ARDLA-YOUTS-STAND-ARDLA-YOUTS";
                    break;
            }
        }
    }
}
