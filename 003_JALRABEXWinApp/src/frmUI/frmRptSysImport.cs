/*
 * Imports report definitions, XML templates and body templates into the database from XML
 * description files. The files come from a local folder or from a zip package that is downloaded
 * after a licence check. Get Report can download and extract that package, then walks the folder
 * tree, parses each XML file into ReportInfo entries, and inserts them into ReportInfos and the
 * list box at matching sorted positions, so a list index always names its entry. Update can first
 * delete existing reports and body templates, then snapshots the chosen indices and runs
 * Update_DoWork on a progress dialog's background worker. Update_DoWork sends each entry by
 * ReportType to a writer that inserts or updates one row and bumps the shared counters that are
 * shown when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using Ionic.Zip;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Form that drives the whole import; Get Report must have filled ReportInfos before Update
    /// does anything, because the update reads entries by list index.
    /// </summary>
    public class frmRptSysImport : ccForm
    {
        /// <summary>
        /// Created anew for each download in DownLoadFiles and driven by the WebClient callbacks,
        /// which move its progress and close it; it is null until the first download.
        /// </summary>
        private frmProgressBarDialog ProgressBarDialog;

        private Label lblReportFolder;
        private TextBox txtReportFolder;
        private Button btnReportFolder;
        private GroupBox grpType;
        private Button btnUpdate;
        private ccCheckBox chkUpdate;
        private ccCheckBox chkInsert;
        private Button btnGetReport;
        private ListBox lstReport;
        private FolderBrowserDialog folderBrowserDialog1;
        private ccCheckBox chkFromInternet;
        private GroupBox grpLocation;
        private RadioButton radAll;
        private RadioButton radSelectedOnly;
        private ccCheckBox chkDeleteExisting;
        private TextBox txtReportVersion;

        /// <summary>
        /// Kept parallel to lstReport.Items: UpdateReportInfos inserts into both at the same
        /// position, and btnGetReport_Click clears both together, so ReportInfos[i] is the entry
        /// shown on row i.
        /// </summary>
        private List<ReportInfo> ReportInfos = new List<ReportInfo>();
        /// <summary>
        /// Snapshot of row indices taken on the UI thread before the background work starts, so
        /// Update_DoWork never reads the list box itself.
        /// </summary>
        private List<int> lstReportSelectedIndices = new List<int>();

        /// <summary>
        /// One ReportHeader from a description file. Which fields are set depends on ReportType:
        /// TEMPLATE sets code, name and ReportXML; CUSTOM2 also sets ReportRdlc, parameters,
        /// queries, enquiry and forms but no path; other types set ReportRdlcPath as well.
        /// </summary>
        public class ReportInfo
        {
            public String ReportCode;
            public String ReportType;
            public String ReportName;
            public String ReportRdlc;
            /// <summary>
            /// Folder of the XML file joined with ReportRdlc; only set for types other than
            /// TEMPLATE and CUSTOM2.
            /// </summary>
            public String ReportRdlcPath;
            public String ReportParameters;
            public String ReportQueries;
            public String ReportXML;
            public String ReportEnquiry;
            /// <summary>
            /// Trimmed, upper-cased and de-duplicated form names; left null for TEMPLATE entries,
            /// which never reach the code that reads it.
            /// </summary>
            public List<String> ReportForms;

            public ReportInfo()
            {
            }
        }

        /// <summary>
        /// Reset on each Update click, incremented on the worker thread, and read by
        /// frmProgressBar_FormClosed for the summary message.
        /// </summary>
        private Int32 iInsertCount = 0;
        private Int32 iUpdateCount = 0;

        private System.ComponentModel.IContainer components = null;

        public frmRptSysImport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clears the menu status text while the form is open; the closing handler below puts the
        /// form name back.
        /// </summary>
        private void frmRptSysUpdate_Load(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            this.FormInit();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void frmRptSysUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void FormInit()
        {
            // The designer leaves this box unchecked, so checking it here fires
            // chkFromInternet_CheckedChanged, which fills the folder path and hides the local
            // folder group.
            this.chkFromInternet.Checked = true;
        }

        private void btnReportFolder_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
                this.txtReportFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// When the download fails or is cancelled the method returns before clearing, so the
        /// previous list stays as it was.
        /// </summary>
        private void btnGetReport_Click(object sender, EventArgs e)
        {
            if (this.chkFromInternet.Checked)
            {
                if (!this.DownLoadFiles())
                    return;
            }   

            // Cleared together so the two lists stay aligned when UpdateReportInfos refills them
            // from the folder in the text box.
            this.lstReport.Items.Clear();
            this.ReportInfos.Clear();
            this.UpdateReportInfos(this.txtReportFolder.Text);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.iInsertCount = 0;
            this.iUpdateCount = 0;

            // Runs on the UI thread before any row is chosen and removes all custom reports and
            // body templates, not just the ones about to be imported.
            if (this.chkDeleteExisting.Checked)
            {
                DeleteExistingReport();
                DeleteExistingBodyTemplate();
            }

            this.lstReportSelectedIndices.Clear();
                
            // With Selected Only and nothing highlighted the snapshot is empty; Update_DoWork then
            // processes nothing and the summary reports 0 and 0.
            if (this.radSelectedOnly.Checked)
            {
                foreach (Int32 iIndex in this.lstReport.SelectedIndices)
                    this.lstReportSelectedIndices.Add(iIndex);
            }
            else
            {
                for (Int32 i = 0; i < this.lstReport.Items.Count; i++)
                    this.lstReportSelectedIndices.Add(i);
            }

            // ShowDialog blocks until the dialog closes, and the FormClosed handler then shows the
            // insert and update counts.
            var frmActiveDialog = new frmProgressBarMultithreadDialog();
            frmActiveDialog.Text = "Updating...";
            frmActiveDialog.backgroundWorker.DoWork += new DoWorkEventHandler(this.Update_DoWork);
            frmActiveDialog.FormClosed += new FormClosedEventHandler(this.frmProgressBar_FormClosed);

            frmActiveDialog.ShowDialog();
        }

        private void frmProgressBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            MessageBox.Show(this.iInsertCount.ToString() + " Report/Template(s) Added. " + this.iUpdateCount.ToString() + " Report/Template(s) Updated.");
        }

        /// <summary>
        /// Worker body: walks the index snapshot, reports progress and tallies each writer's
        /// result.
        /// </summary>
        private void Update_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            Decimal dCurrent;
            Decimal dTotal;
            Int32 iPercent;
            Int32 iLastPercent;

            dCurrent = 0;
            iPercent = 0;
            iLastPercent = 0;

            // When the snapshot is empty the loop never runs, so the division below never sees a
            // zero total.
            dTotal = lstReportSelectedIndices.Count;

            try
            {
                foreach (Int32 iIndex in lstReportSelectedIndices)
                {
                    if (worker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // Computed before the current entry is processed, so it measures finished
                        // entries: with 4 entries it yields 0, 25, 50 and 75, and 0 is never
                        // reported because it is not above the starting iLastPercent.
                        iPercent = JALRABEXConvert.ToInt32(dCurrent / dTotal * 100);

                        if (iPercent > iLastPercent)
                        {
                            worker.ReportProgress(iPercent);
                            iLastPercent = iPercent;
                        }
                    }

                    dCurrent += 1;

                    // Relies on ReportInfos being aligned with the list rows captured in the
                    // snapshot.
                    String sResult = this.UpdateCustomReport(ReportInfos[iIndex]);

                    // Writers return INSERT, UPDATE, an empty string when the matching Insert or
                    // Update box is off, or an error text; anything other than the first two, the
                    // empty string included, goes to a message box.
                    if (sResult == "INSERT")
                    {
                        this.iInsertCount++;
                    }
                    else
                    {
                        if (sResult == "UPDATE")
                            this.iUpdateCount++;
                        else
                            MessageBox.Show(sResult);
                    }
                    
                }

                e.Result = "Update Completed!";
            }
            catch
            {
                // Any exception escaping the loop ends the run, so the entries after the failing
                // one are not processed.
                e.Result = "Update Error!";
            }
        }

        private void DeleteExistingReport()
        {
            // Removes every custom report row through the shared public connection.
            CustomReportBL oCustomReport = new CustomReportBL(CurrentAccess.cnPublic);
            oCustomReport.DeleteAll();
        }

        private void DeleteExistingBodyTemplate()
        {
            JALRABEX.BusinessLayer.BodyTemplate oBodyTemplate = new JALRABEX.BusinessLayer.BodyTemplate(CurrentAccess.cnPublic);
            oBodyTemplate.Delete(true);
        }

        /// <summary>
        /// TEMPLATE goes to the XML template writer, the document, journal and statement types go
        /// to the body template writer, and every other type, SYSTEM and CUSTOM2 included, goes to
        /// updateReport. Any exception becomes "Error: " plus the code, which the worker shows.
        /// </summary>
        private String UpdateCustomReport(ReportInfo reportInfo)
        {
            try
            {
                if (reportInfo.ReportType == "TEMPLATE")
                    return updateXMLTemplate(reportInfo);
                if (reportInfo.ReportType == "DOCUMENT" || reportInfo.ReportType == "MDOCUMENT" || reportInfo.ReportType == "JOURNAL" || reportInfo.ReportType == "MJOURNAL" || reportInfo.ReportType == "STATEMENT")
                    return updateBodyTemplate(reportInfo);

                return updateReport(reportInfo);
            }
            catch
            {
                return "Error: " + reportInfo.ReportCode;
            }
        }

        /// <summary>
        /// Looks up the report by code; Read returning true means it exists and fills the object,
        /// including iReport_id used for the update.
        /// </summary>
        private String updateReport(ReportInfo reportInfo)
        {
            Boolean bNew = false;

            CustomReportBL oCustomReport = new CustomReportBL(CurrentAccess.cnPublic);
            oCustomReport.WhereFilter = CustomReportBL.WhereFilters.sReportCode;
            oCustomReport.sReportCode = reportInfo.ReportCode;
            oCustomReport.Open(false);

            if (oCustomReport.Read())
            {
                // An existing report is left untouched when Update is unchecked, and a missing one
                // is not created when Insert is unchecked.
                if (!this.chkUpdate.Checked)
                    return "";

                bNew = false;
            }
            else
            {
                if (!this.chkInsert.Checked)
                    return "";

                bNew = true;
            }

            if (bNew)
            {
                // Insert stamps are only set for new rows, so an update keeps the original insert
                // date and user.
                oCustomReport.dtInsert_dt = JALRABEXDate.NowFormatted();
                oCustomReport.sInsert_id = CurrentAccess.sUserId;
            }

            oCustomReport.sReportCode = reportInfo.ReportCode;
            oCustomReport.sReportType = reportInfo.ReportType;
            oCustomReport.sReportName = reportInfo.ReportName;

            oCustomReport.sReportParameter = reportInfo.ReportParameters;
            oCustomReport.sReportQuery = reportInfo.ReportQueries;
            oCustomReport.sReportEnquiry = reportInfo.ReportEnquiry;

            oCustomReport.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            oCustomReport.sLastUpdate_id = CurrentAccess.sUserId;

            // Each form name becomes a menu entry in MenuList before the row is saved.
            foreach (String sMenu in reportInfo.ReportForms)
            {
                CustomReportMenu oCustomReportMenu = new CustomReportMenu();
                oCustomReportMenu.sFormName = sMenu;
                oCustomReport.MenuList.Add(oCustomReportMenu);
            }

            if (bNew)
                oCustomReport.Insert();
            else
                oCustomReport.UpdateByPK(oCustomReport.iReport_id);

            // CUSTOM2 entries carry the report content as text from the XML, while other types
            // load the file named by ReportRdlcPath; this runs after the row is saved.
            if (oCustomReport.sReportType == "CUSTOM2")
                oCustomReport.UpdateFileByBytesString(reportInfo.ReportRdlc);
            else
                oCustomReport.UpdateFile(reportInfo.ReportRdlcPath);

            if (bNew)
                return "INSERT";
            else
                return "UPDATE";
        }

        /// <summary>
        /// Same lookup and Insert/Update gating as updateReport, keyed on the template code; the
        /// type is always stored as CUSTOM and there is no file step.
        /// </summary>
        private String updateXMLTemplate(ReportInfo reportInfo)
        {
            Boolean bNew = false;

            JALRABEX.BusinessLayer.XMLTemplate oXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
            oXMLTemplate.WhereFilter = JALRABEX.BusinessLayer.XMLTemplate.WhereFilters.sTemplateCode;
            oXMLTemplate.sTemplateCode = reportInfo.ReportCode;
            oXMLTemplate.Open(false);

            if (oXMLTemplate.Read())
            {
                if (!this.chkUpdate.Checked)
                    return "";

                bNew = false;
            }
            else
            {
                if (!this.chkInsert.Checked)
                    return "";

                bNew = true;
            }

            if (bNew)
            {
                oXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                oXMLTemplate.sInsert_id = CurrentAccess.sUserId;
            }
                
            oXMLTemplate.sTemplateCode = reportInfo.ReportCode;
            oXMLTemplate.sTemplateName = reportInfo.ReportName;
            oXMLTemplate.sTemplateXML = reportInfo.ReportXML;
            oXMLTemplate.sTemplateType = "CUSTOM";

            oXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            oXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;

            if (bNew)
                oXMLTemplate.Insert();
            else
                oXMLTemplate.UpdateByPK(oXMLTemplate.iTemplate_id);

            if (bNew)
                return "INSERT";
            else
                return "UPDATE";
        }

        /// <summary>
        /// Same gating pattern for body templates, keyed on the body code; the file is written in a
        /// separate step once the row exists.
        /// </summary>
        private String updateBodyTemplate(ReportInfo reportInfo)
        {
            Boolean bNew = false;
            JALRABEX.BusinessLayer.BodyTemplate oBodyTemplate = new JALRABEX.BusinessLayer.BodyTemplate(CurrentAccess.cnPublic);
            oBodyTemplate.WhereFilter = JALRABEX.BusinessLayer.BodyTemplate.WhereFilters.sBodyCode;
            oBodyTemplate.sBodyCode = reportInfo.ReportCode;
            oBodyTemplate.Open(false);

            if (oBodyTemplate.Read())
            {
                if (!this.chkUpdate.Checked)
                    return "";

                bNew = false;
            }
            else
            {
                if (!this.chkInsert.Checked)
                    return "";

                bNew = true;
            }

            if (bNew)
            {
                // New rows get their key before Insert, so iBody_id is already known when the file
                // bytes are written below.
                oBodyTemplate.iBody_id = oBodyTemplate.GetNewPrimaryKey();

                oBodyTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                oBodyTemplate.sInsert_id = CurrentAccess.sUserId;
            }

            // The code is stored upper-cased, the body type is fixed to SYSTEM, and the document
            // type goes to sBodyDocu.
            oBodyTemplate.sBodyCode = reportInfo.ReportCode.ToUpper();
            oBodyTemplate.sBodyType = "SYSTEM";
            oBodyTemplate.sBodyDocu = reportInfo.ReportType;
            oBodyTemplate.sBodyName = reportInfo.ReportName;

            oBodyTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            oBodyTemplate.sLastUpdate_id = CurrentAccess.sUserId;

            if (bNew)
                oBodyTemplate.Insert();
            else
                oBodyTemplate.UpdateByPK(oBodyTemplate.iBody_id);

            // Called for new and existing rows alike, with the id taken from the lookup or from
            // GetNewPrimaryKey.
            UpdateBodyTemplateFile(reportInfo.ReportRdlcPath, oBodyTemplate.iBody_id);

            if (bNew)
                return "INSERT";
            else
                return "UPDATE";
        }

        /// <summary>
        /// Reads the whole file into memory; a missing file throws here, and that exception reaches
        /// UpdateCustomReport's catch, which reports an error for the code.
        /// </summary>
        private void UpdateBodyTemplateFile(String sFilePath, Int32 iId)
        {
            FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            Byte[] bytes = br.ReadBytes((Int32)fs.Length);
            br.Close();
            fs.Close();

            UpdateBodyTemplateFile(bytes, iId);
        }

        /// <summary>
        /// The file bytes go in as a parameter and the integer id is appended to the query text. A
        /// failed command is shown as a message and not rethrown, so the caller still returns
        /// INSERT or UPDATE.
        /// </summary>
        public void UpdateBodyTemplateFile(Byte[] bytes, Int32 iId)
        {
            String sQuery = "UPDATE jalrabexBodyTemplate SET sBodyFile = @File WHERE iBody_id = " + iId;

            SqlCommand command = new SqlCommand(sQuery, CurrentAccess.cnPublic);

            command.Parameters.AddWithValue("@File", bytes);

            try 
	        {
                command.ExecuteNonQuery();
	        }
	        catch (Exception exception)
	        {
                 JALRABEXUtility.ShowMessage(exception.Message, "");
	        }
        }

        /// <summary>
        /// Checked points the folder at the extraction folder under the config path and hides the
        /// local group; unchecked sets a fixed local path and shows the group so the user can
        /// browse.
        /// </summary>
        private void chkFromInternet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFromInternet.Checked)
            {
                this.txtReportFolder.Text = CurrentAccess.sConfigPath + "\\jalrabex_rpt";
                this.grpLocation.Visible = false;
            }
            else
            {
                this.txtReportFolder.Text = @"C:\Projects\JALRABEX10R2_RPT\JALRABEX_RPT\jalrabexReport";
                this.grpLocation.Visible = true;
            }
        }

        private void radSelectedOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Selected Only enables the list so rows can be picked.
            if (this.radSelectedOnly.Checked)
                this.lstReport.Enabled = true;
        }

        private void radAll_CheckedChanged(object sender, EventArgs e)
        {
            // All Report clears any selection and disables the list, which matches the designer's
            // starting state.
            if (this.radAll.Checked)
            {
                this.lstReport.SelectedItems.Clear();
                this.lstReport.Enabled = false;
            }
        }

        /// <summary>
        /// Parses one description file into one entry per ReportHeader element. Parameters, queries
        /// and enquiry are read once per file and shared by every non-template header, and all
        /// ReportForm elements in the file go to each of those headers. On any exception the
        /// entries built so far are returned, so a malformed file can yield a partial list.
        /// </summary>
        private List<ReportInfo> getReportInfo(String sInfoFile, String sFolder)
        {
            List<ReportInfo> result = new List<ReportInfo>();

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(sInfoFile);
                XmlNodeList xmlReportHeader = xmlDoc.GetElementsByTagName("ReportHeader");
                // Both elements are required: if either is missing, the catch returns an empty
                // list for the file.
                String sReportParameters = xmlDoc.GetElementsByTagName("ReportParameters")[0].InnerXml;
                String sReportQueries = xmlDoc.GetElementsByTagName("ReportQueries")[0].InnerXml;

                String sReportEnquiry = "";

                // ReportEnquiry is optional and defaults to an empty string.
                if (xmlDoc.GetElementsByTagName("ReportEnquiry").Count != 0)
                    sReportEnquiry = xmlDoc.GetElementsByTagName("ReportEnquiry")[0].InnerXml;
                
                XmlNodeList xmlReportFormList = xmlDoc.GetElementsByTagName("ReportForm");
                

                for (Int32 i = 0; i < xmlReportHeader.Count; i++)
                {
                    result.Add(new ReportInfo());

                    // Child elements are looked up by name within the header, and ReportType
                    // decides which of them are read.
                    result[i].ReportType = xmlReportHeader[i]["ReportType"].InnerText;

                    if (result[i].ReportType == "TEMPLATE")
                    {
                        result[i].ReportCode = xmlReportHeader[i]["ReportCode"].InnerText;
                        result[i].ReportName = xmlReportHeader[i]["ReportName"].InnerText;
                        // InnerXml keeps the template's markup rather than only its text.
                        result[i].ReportXML = xmlReportHeader[i]["ReportXML"].InnerXml;
                    }
                    else if (result[i].ReportType == "CUSTOM2")
                    {
                        result[i].ReportCode = xmlReportHeader[i]["ReportCode"].InnerText;
                        result[i].ReportName = xmlReportHeader[i]["ReportName"].InnerText;
                        result[i].ReportRdlc = xmlReportHeader[i]["ReportRdlc"].InnerText;
                        result[i].ReportParameters = sReportParameters;
                        result[i].ReportQueries = sReportQueries;
                        result[i].ReportEnquiry = sReportEnquiry;

                        result[i].ReportForms = new List<string>();
                        // Duplicates are checked after trimming and upper-casing, so " ap01" and
                        // "AP01 " end up as one entry "AP01".
                        foreach(XmlNode xn in xmlReportFormList)
                        { 
							Boolean bDuplicated = false;
							String sReportForm2 = xn.InnerText.Trim().ToUpper();
							foreach(String str in result[i].ReportForms)
							{
							    if (str == sReportForm2)
									bDuplicated = true;
							}
							
							
							if (!bDuplicated)
								result[i].ReportForms.Add(sReportForm2);
						}
                    }
                    else
                    {
                        result[i].ReportCode = xmlReportHeader[i]["ReportCode"].InnerText;
                        result[i].ReportName = xmlReportHeader[i]["ReportName"].InnerText;
                        result[i].ReportRdlc = xmlReportHeader[i]["ReportRdlc"].InnerText;
                        result[i].ReportParameters = sReportParameters;
                        result[i].ReportQueries = sReportQueries;
                        result[i].ReportEnquiry = sReportEnquiry;

                        // A name that contains neither ".rdlc" nor ".xml" in any case gets ".rdlc"
                        // appended: "Sales" becomes "Sales.rdlc", and "Sales.XML" is kept as it
                        // is.
                        if (!result[i].ReportRdlc.ToLower().Contains(".rdlc") && !result[i].ReportRdlc.ToLower().Contains(".xml"))
                            result[i].ReportRdlc = result[i].ReportRdlc + ".rdlc";

                        result[i].ReportRdlcPath = sFolder + "\\" + result[i].ReportRdlc;

                        // A star is prefixed to the display name when the file is absent, which
                        // marks the row in the list; ReportRdlcPath keeps the name without the
                        // star.
                        if (!File.Exists(result[i].ReportRdlcPath))
                            result[i].ReportRdlc = "*" + result[i].ReportRdlc;

                        result[i].ReportForms = new List<string>();
                        foreach (XmlNode xn in xmlReportFormList)
                        {
                            Boolean bDuplicated = false;
                            String sReportForm2 = xn.InnerText.Trim().ToUpper();
                            foreach (String str in result[i].ReportForms)
                            {
                                if (str == sReportForm2)
                                    bDuplicated = true;
                            }


                            if (!bDuplicated)
                                result[i].ReportForms.Add(sReportForm2);
                        }
                    }
                }

                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Replaces five XML entities with their characters. Because "&amp;amp;" is replaced first,
        /// "&amp;amp;lt;" becomes "&amp;lt;" and then "&lt;".
        /// </summary>
        public String convertXmlToString(String sValue)
        {
            String sResult = sValue;

            sResult = sResult.Replace("&amp;", "&");
            sResult = sResult.Replace("&quot;", "\"");
            sResult = sResult.Replace("&gt;", ">");
            sResult = sResult.Replace("&lt;", "<");
            sResult = sResult.Replace("&apos;", "'");

            return sResult;
        }

        /// <summary>
        /// Scans the folder's XML files first and then recurses into each subfolder, adding the
        /// entries to both lists.
        /// </summary>
        private void UpdateReportInfos(String sFolder)
        {   
            String[] sFiles = Directory.GetFiles(sFolder, "*.xml");
            for (Int32 iCount = 0; iCount < sFiles.Length; iCount++)
            {
                List<ReportInfo> arrReport = getReportInfo(sFiles[iCount], sFolder);
                
                foreach (ReportInfo reportInfo in arrReport)
                {
                    // Entries whose code is an empty string are not listed.
                    if (reportInfo.ReportCode != "")
                    {
                        String sType = "";

                        // Used only for the row label: unrecognised types such as CUSTOM2 are
                        // shown as CUSTOM, while sorting below uses the raw ReportType.
                        if (reportInfo.ReportType == "SYSTEM" || reportInfo.ReportType == "DOCUMENT" || reportInfo.ReportType == "MDOCUMENT" || reportInfo.ReportType == "JOURNAL" || reportInfo.ReportType == "MJOURNAL" || reportInfo.ReportType == "STATEMENT" || reportInfo.ReportType == "TEMPLATE")
                            sType = reportInfo.ReportType;
                        else
                            sType = "CUSTOM";

                        Boolean bInserted = false;
                        for (Int32 i = 0; i < this.ReportInfos.Count; i++)
                        {
                            // Insertion sort on type plus code: the entry goes before the first
                            // row whose key compares greater, so SYSTEMA goes ahead of SYSTEMB,
                            // and equal keys go after the existing rows.
                            if (string.Compare(reportInfo.ReportType + reportInfo.ReportCode, this.ReportInfos[i].ReportType + this.ReportInfos[i].ReportCode) < 0)
                            {
                                this.lstReport.Items.Insert(i, sType + " - " + reportInfo.ReportCode + " - " + reportInfo.ReportName + "(" + reportInfo.ReportRdlc + ")");
                                this.ReportInfos.Insert(i, reportInfo);

                                bInserted = true;
                                break;
                            }
                        }

                        if (!bInserted)
                        {
                            this.lstReport.Items.Add(sType + " - " + reportInfo.ReportCode + " - " + reportInfo.ReportName + "(" + reportInfo.ReportRdlc + ")");
                            this.ReportInfos.Add(reportInfo);
                        }
                    }
                }
            }

            // Subfolders are processed after the current folder's own files.
            String[] sDirectories = Directory.GetDirectories(sFolder);
            for (Int32 iCounter = 0; iCounter < sDirectories.Length; iCounter++)
                this.UpdateReportInfos(sDirectories[iCounter]);
        }

        /// <summary>
        /// Attributes are reset to Normal before each delete so read-only files can be removed; the
        /// directory is deleted once its files and subfolders are gone.
        /// </summary>
        private void DeleteFolder(String sFolder)
        {
            String[] sFiles = Directory.GetFiles(sFolder);
            for (Int32 iCount = 0; iCount < sFiles.Length; iCount++)
            {
                File.SetAttributes(sFiles[iCount], FileAttributes.Normal);
                File.Delete(sFiles[iCount]);
            }

            String[] sDirectories = Directory.GetDirectories(sFolder);
            for (Int32 iCounter = 0; iCounter < sDirectories.Length; iCounter++)
                this.DeleteFolder(sDirectories[iCounter]);

            Directory.Delete(sFolder);
        }


        /// <summary>
        /// Deletes the old zip and folder and recreates the folder. It then sends licence info and
        /// the computer id to the online service, whose first response line is the status and
        /// second line the report version. On OK it downloads the versioned zip while a modal
        /// progress dialog is shown.
        /// </summary>
        private bool DownLoadFiles()
        {
            try
            {
                JALRABEXUtility.DeleteFile(CurrentAccess.sConfigPath + "\\jalrabex_rpt.zip");
                if (Directory.Exists(CurrentAccess.sConfigPath + "\\jalrabex_rpt"))
                    DeleteFolder(CurrentAccess.sConfigPath + "\\jalrabex_rpt");

                Directory.CreateDirectory(CurrentAccess.sConfigPath + "\\jalrabex_rpt");

                String sUpdateInfo;
                sUpdateInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(false);

                List<String> sUpdateLicenceResponse = JALRABEXLicenseServer.getServerResponse(CurrentAccess.sWebServiceACOnlineUrl +
                                                                                      "?pdt=AC10" +
                                                                                      "&job=RPU" +
                                                                                      "&info=" + JALRABEXUtility.RemoveUnwantedChar(sUpdateInfo) +
                                                                                      "&pc=" + JALRABEXLicenseClient.PCInfo.ComputerID());

                String sUpdateStatus = "";

                // A null response leaves the status empty, which leads to the server-not-found
                // message below.
                if (sUpdateLicenceResponse != null)
                    sUpdateStatus = sUpdateLicenceResponse[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");

                if (sUpdateStatus == "OK")
                {
                    txtReportVersion.Text = "Report Version: "+ sUpdateLicenceResponse[1];

                    // The version from the second response line becomes part of the zip file name.
                    String sDownloadURL = CurrentAccess.sWebServiceServerUrl + "/jalrabex_bin/jalrabex_rpt" + sUpdateLicenceResponse[1] + ".zip";

                    WebClient client = new WebClient();
                    client.Proxy = JALRABEXLicenseServer.getProxyInfo();
                    client.DownloadProgressChanged += this.client_DownloadProgressChanged;
                    client.DownloadFileCompleted += this.client_DownloadFileCompleted;

                    // WebClient raises its progress and completion events through the UI thread's
                    // synchronization context, so they are handled by the message loop of the
                    // modal dialog opened next.
                    client.DownloadFileAsync(new Uri(sDownloadURL), CurrentAccess.sConfigPath + "\\jalrabex_rpt.zip");

                    this.ProgressBarDialog = new frmProgressBarDialog();
                    // Blocks until the completion callback closes the dialog or the user cancels;
                    // extraction has already finished when it returns OK.
                    this.ProgressBarDialog.ShowDialog();

                    if (this.ProgressBarDialog.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        client.CancelAsync();

                        return false;
                    }

                    return true;

                }
                else
                {
                    if (sUpdateStatus == "MAINTENANCE")
                        JALRABEXMessageBox.Show("Unable to update report due to out of maintenance", "Out of Maintenance");
                    else if (sUpdateStatus == "EXPIRE")
                        JALRABEXMessageBox.Show("Unable to update report due to licence already expired", "Expired Licence");
                    else if (sUpdateStatus == "ERROR")
                        JALRABEXMessageBox.Show("Unable to update report due to invalid licence", "Invalid Licence");
                    else if (sUpdateStatus == "")
                        JALRABEXMessageBox.Show("Unable to update report due to no able to reach update sever", "Server Not Found");
                    else
                        JALRABEXMessageBox.Show("Unable to update report due to invalid request", "Invalid Request");

                    return false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(JALRABEXUtility.getExceptionMessage(ex));
            }


            // Only reached after an exception, since every other path returns earlier.
            MessageBox.Show("Download Error. Please confirm this PC is connected to the Internet.");

            return false;

        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Forwards the download percentage to the modal progress dialog.
            this.ProgressBarDialog.UpdateProgress(e.ProgressPercentage);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download needs no action, because the dialog was already closed with
            // Cancel.
            if (e.Cancelled)
                return;

            if (e.Error != null)
            {
                // Setting DialogResult on the modal dialog closes it, so DownLoadFiles sees Cancel
                // and returns false.
                this.ProgressBarDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                MessageBox.Show(JALRABEXUtility.getExceptionMessage(e.Error));
                return;
            }

            ZipFile zipFile = ZipFile.Read(CurrentAccess.sConfigPath + "\\jalrabex_rpt.zip");
            // Extraction runs before OK() closes the dialog, so the folder is populated when
            // btnGetReport_Click continues to scan it.
            zipFile.ExtractAll(CurrentAccess.sConfigPath + "\\jalrabex_rpt", ExtractExistingFileAction.OverwriteSilently);
            zipFile.Dispose();

            this.ProgressBarDialog.OK();
            // Get Report is disabled after a successful download.
            this.btnGetReport.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, if there is one, before the base form
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. It starts with All Report checked, the
        /// list disabled, Insert and Update checked, the folder box read-only, and the internet box
        /// unchecked until FormInit checks it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRptSysImport));
            this.lblReportFolder = new Label();
            this.txtReportFolder = new TextBox();
            this.btnReportFolder = new Button();
            this.grpType = new GroupBox();
            this.chkDeleteExisting = new ccCheckBox();
            this.radAll = new RadioButton();
            this.radSelectedOnly = new RadioButton();
            this.chkUpdate = new ccCheckBox();
            this.chkInsert = new ccCheckBox();
            this.btnUpdate = new Button();
            this.btnGetReport = new Button();
            this.lstReport = new ListBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.chkFromInternet = new ccCheckBox();
            this.grpLocation = new GroupBox();
            this.txtReportVersion = new System.Windows.Forms.TextBox();
            this.grpType.SuspendLayout();
            this.grpLocation.SuspendLayout();
            base.SuspendLayout();
            this.lblReportFolder.AccessibleRole = AccessibleRole.None;
            this.lblReportFolder.AutoSize = true;
            this.lblReportFolder.BackColor = Color.Transparent;
            this.lblReportFolder.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReportFolder.Location = new Point(6, 0x10);
            this.lblReportFolder.Name = "lblReportFolder";
            this.lblReportFolder.Size = new Size(0x5b, 0x10);
            this.lblReportFolder.TabIndex = 0x17;
            this.lblReportFolder.Text = "Report Folder:";
            this.txtReportFolder.Font = new Font("Tahoma", 9.75f);
            this.txtReportFolder.Location = new Point(0x74, 13);
            this.txtReportFolder.Name = "txtReportFolder";
            this.txtReportFolder.ReadOnly = true;
            this.txtReportFolder.Size = new Size(450, 0x17);
            this.txtReportFolder.TabIndex = 0x1a;
            this.btnReportFolder.Font = new Font("Tahoma", 9.75f);
            this.btnReportFolder.Location = new Point(0x23b, 9);
            this.btnReportFolder.Name = "btnReportFolder";
            this.btnReportFolder.Size = new Size(30, 30);
            this.btnReportFolder.TabIndex = 0x1b;
            this.btnReportFolder.Text = "...";
            this.btnReportFolder.UseVisualStyleBackColor = true;
            this.btnReportFolder.Click += new EventHandler(this.btnReportFolder_Click);
            this.grpType.BackColor = Color.Transparent;
            this.grpType.Controls.Add(this.chkDeleteExisting);
            this.grpType.Controls.Add(this.radAll);
            this.grpType.Controls.Add(this.radSelectedOnly);
            this.grpType.Controls.Add(this.chkUpdate);
            this.grpType.Controls.Add(this.chkInsert);
            this.grpType.Location = new Point(12, 0x235);
            this.grpType.Name = "grpType";
            this.grpType.Size = new Size(0x205, 0x53);
            this.grpType.TabIndex = 0x1d;
            this.grpType.TabStop = false;
            this.grpType.Text = "Import Condition";
            this.chkDeleteExisting.AutoSize = true;
            this.chkDeleteExisting.Location = new Point(0x137, 0x13);
            this.chkDeleteExisting.Name = "chkDeleteExisting";
            this.chkDeleteExisting.Size = new Size(0xb7, 0x11);
            this.chkDeleteExisting.TabIndex = 4;
            this.chkDeleteExisting.Text = "Delete Existing SYSTEM Reports";
            this.chkDeleteExisting.UseVisualStyleBackColor = true;
            this.radAll.AutoSize = true;
            this.radAll.Checked = true;
            this.radAll.Location = new Point(0x13, 0x31);
            this.radAll.Name = "radAll";
            this.radAll.Size = new Size(0x47, 0x11);
            this.radAll.TabIndex = 1;
            this.radAll.TabStop = true;
            this.radAll.Text = "All Report";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new EventHandler(this.radAll_CheckedChanged);
            this.radSelectedOnly.AutoSize = true;
            this.radSelectedOnly.Location = new Point(0x13, 20);
            this.radSelectedOnly.Name = "radSelectedOnly";
            this.radSelectedOnly.Size = new Size(0x5b, 0x11);
            this.radSelectedOnly.TabIndex = 0;
            this.radSelectedOnly.Text = "Selected Only";
            this.radSelectedOnly.UseVisualStyleBackColor = true;
            this.radSelectedOnly.CheckedChanged += new EventHandler(this.radSelectedOnly_CheckedChanged);
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Checked = true;
            this.chkUpdate.CheckState = CheckState.Checked;
            this.chkUpdate.Location = new Point(0xe1, 0x31);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new Size(0x3d, 0x11);
            this.chkUpdate.TabIndex = 3;
            this.chkUpdate.Text = "Update";
            this.chkUpdate.UseVisualStyleBackColor = true;
            this.chkInsert.AutoSize = true;
            this.chkInsert.Checked = true;
            this.chkInsert.CheckState = CheckState.Checked;
            this.chkInsert.Location = new Point(0xe1, 0x13);
            this.chkInsert.Name = "chkInsert";
            this.chkInsert.Size = new Size(0x34, 0x11);
            this.chkInsert.TabIndex = 2;
            this.chkInsert.Text = "Insert";
            this.chkInsert.UseVisualStyleBackColor = true;
            this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUpdate.Location = new Point(0x222, 0x238);
            this.btnUpdate.Margin = new Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(80, 80);
            this.btnUpdate.TabIndex = 0x20;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnGetReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnGetReport.Location = new Point(0x222, 0x1df);
            this.btnGetReport.Margin = new Padding(3, 5, 3, 5);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new Size(80, 80);
            this.btnGetReport.TabIndex = 30;
            this.btnGetReport.Text = "Get Report";
            this.btnGetReport.UseVisualStyleBackColor = true;
            this.btnGetReport.Click += new EventHandler(this.btnGetReport_Click);
            this.lstReport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstReport.Enabled = false;
            this.lstReport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lstReport.FormattingEnabled = true;
            this.lstReport.Location = new Point(12, 0x51);
            this.lstReport.Name = "lstReport";
            this.lstReport.SelectionMode = SelectionMode.MultiExtended;
            this.lstReport.Size = new Size(0x205, 472);
            this.lstReport.TabIndex = 0x21;
            this.chkFromInternet.AutoSize = true;
            this.chkFromInternet.BackColor = Color.Transparent;
            this.chkFromInternet.Location = new Point(12, 12);
            this.chkFromInternet.Name = "chkFromInternet";
            this.chkFromInternet.Size = new Size(0xa6, 0x11);
            this.chkFromInternet.TabIndex = 1;
            this.chkFromInternet.Text = "Download From NORSAVEX (Internet)";
            this.chkFromInternet.UseVisualStyleBackColor = false;
            this.chkFromInternet.CheckedChanged += new EventHandler(this.chkFromInternet_CheckedChanged);
            this.grpLocation.BackColor = Color.Transparent;
            this.grpLocation.Controls.Add(this.lblReportFolder);
            this.grpLocation.Controls.Add(this.txtReportFolder);
            this.grpLocation.Controls.Add(this.btnReportFolder);
            this.grpLocation.Location = new Point(12, 30);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new Size(0x25f, 0x2d);
            this.grpLocation.TabIndex = 0x23;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Local";
            this.txtReportVersion.Enabled = false;
            this.txtReportVersion.Location = new Point(20, 40);
            this.txtReportVersion.Name = "txtReportVersion";
            this.txtReportVersion.Size = new Size(0x185, 20);
            this.txtReportVersion.TabIndex = 0x24;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x27e, 0x296);
            base.Controls.Add(this.grpLocation);
            base.Controls.Add(this.txtReportVersion);
            base.Controls.Add(this.chkFromInternet);
            base.Controls.Add(this.lstReport);
            base.Controls.Add(this.btnGetReport);
            base.Controls.Add(this.btnUpdate);
            base.Controls.Add(this.grpType);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmRptSysImport";
            base.ShowIcon = false;
            this.Text = "Report System Import";
            base.FormClosing += new FormClosingEventHandler(this.frmRptSysUpdate_FormClosing);
            base.Load += new EventHandler(this.frmRptSysUpdate_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
