/*
 * Runs the updater check and launch behind a small borderless splash window. Loading the form
 * starts a BackgroundWorker whose DoWork reads Config.xml, asks the update servers for the updater
 * version, and, when the local Updater.exe has no version or a different one, downloads, extracts
 * and checksum-verifies a zip in a temp folder, then swaps that folder in for the updater folder,
 * keeping a backup for rollback. Fixed progress values (10, 50, 60, 90) switch the bar between
 * marquee and continuous, and the worker's completion exits the application whether or not the
 * updater was started.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TorreDex;

namespace SAMStarter
{
    public class frmLoad : Form
    {
        private Label lblMessage;
        private ProgressBar pbStatus;

        #region "Common Properties"
        /// <summary>
        /// Its handlers are attached in frmLoad_Load; DownloadUpdater also passes it to the
        /// download call, and any percentage reported through it arrives in
        /// bgworker_ProgressChanged.
        /// </summary>
        private BackgroundWorker bgworker = new BackgroundWorker();
        #endregion

        private IContainer components = null;

        public frmLoad()
        {
            CurrentAccess.sTraceFlag = "0x010001";
            // This runs inside Main's try, so a failure loading the icon is logged there under
            // trace flag 0x010001.
            this.Icon = Properties.Resources.SAM;

            CurrentAccess.sTraceFlag = "0x010002";
            InitializeComponent();
        }

        private void frmLoad_Load(object sender, EventArgs e)
        {
            try
            {
                CurrentAccess.sErrorMsg = "Starter - Unable To Initalise Background Worker";

                CurrentAccess.sTraceFlag = "0x010101";
                bgworker.DoWork += this.bgworker_DoWork;

                CurrentAccess.sTraceFlag = "0x010102";
                bgworker.ProgressChanged += this.bgworker_ProgressChanged;

                CurrentAccess.sTraceFlag = "0x010103";
                bgworker.RunWorkerCompleted += this.bgworker_RunWorkerCompleted;

                CurrentAccess.sTraceFlag = "0x010104";
                // WorkerReportsProgress must be true before the worker starts, otherwise each
                // ReportProgress call in DoWork throws InvalidOperationException.
                bgworker.WorkerReportsProgress = true;

                CurrentAccess.sTraceFlag = "0x010105";
                // RunWorkerAsync returns at once; the modal form stays open until
                // bgworker_RunWorkerCompleted calls Application.Exit.
                bgworker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs on a pool thread and touches the form only through ReportProgress. The updater is
        /// launched only when no step throws and neither early return is taken.
        /// </summary>
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set just before the current updater folder is moved aside; the catch reads it to
            // decide whether to move updater.bak back.
            Boolean IsUpdaterBackup = false;

            try
            {
                CurrentAccess.sTraceFlag = "0x010200";
                bgworker.ReportProgress(10);

                CurrentAccess.sErrorMsg = "Starter - Unable To Create System Folder";

                CurrentAccess.sTraceFlag = "0x010201";
                // Creates the base, app, updater and log folders before anything in them is read
                // or written, including the error log.
                NorsaVexDirectory.Create(new String[] {
                    CurrentAccess.sNorsaVexSystemPath, CurrentAccess.sAppPath, CurrentAccess.sUpdaterPath, CurrentAccess.sErrorLogPath
                });

                // isUpdate is false only when Config.xml sets UpdateApp to 0; the version check
                // and download are then skipped and the installed updater is started directly.
                if (isUpdate())
                {
                    CurrentAccess.sErrorMsg = "Starter - Unable To Get Local Updater Version";

                    CurrentAccess.sTraceFlag = "0x010211";
                    String sVersionLocal = NorsaVexVersion.getAppVersion(CurrentAccess.sUpdaterFile);

                    CurrentAccess.sErrorMsg = "Starter - Unable To Get Web Updater Version";

                    CurrentAccess.sTraceFlag = "0x010212";
                    String sVersionWeb = getWebVersion(sVersionLocal);

                    CurrentAccess.sErrorMsg = "Starter - Unable To Get Web Updater Version";

                    CurrentAccess.sTraceFlag = "0x010221";
                    Boolean bUpdate = false;

                    CurrentAccess.sTraceFlag = "0x010222";
                    // Four cases: both versions empty logs and returns without launching anything;
                    // only a web version forces a download; only a local version keeps the
                    // installed updater; with both, a download follows whenever the getVersion
                    // results compare unequal with !=, not by which is newer.
                    if (sVersionLocal == "" && sVersionWeb == "")
                    {
                        CurrentAccess.sTraceFlag = "0x010223";
                        NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - Unable To Get Web Updater", true);
                        return;
                    }
                    else if (sVersionLocal == "" && sVersionWeb != "")
                    {
                        bUpdate = true;
                    }
                    else if (sVersionLocal != "" && sVersionWeb == "")
                    {
                        // Server not reachable: keep the installed updater
                    }
                    else
                    {
                        CurrentAccess.sTraceFlag = "0x010224";
                        if (NorsaVexVersion.getVersion(sVersionLocal) != NorsaVexVersion.getVersion(sVersionWeb))
                        {
                            CurrentAccess.sTraceFlag = "0x010225";
                            bUpdate = true;
                        }
                    }

                    CurrentAccess.sErrorMsg = "Starter - Unable To Download Updater File";

                    CurrentAccess.sTraceFlag = "0x010231";
                    if (bUpdate)
                    {
                        CurrentAccess.sTraceFlag = "0x010232";
                        // Deleting and recreating the temp folder keeps files from an earlier
                        // attempt out of this extraction and checksum pass.
                        NorsaVexDirectory.Delete(CurrentAccess.sTempPath, true);

                        CurrentAccess.sTraceFlag = "0x010233";
                        NorsaVexDirectory.Create(CurrentAccess.sTempPath);

                        CurrentAccess.sTraceFlag = "0x010234";
                        // Reporting 50 switches the bar to continuous style before the download
                        // starts, so later percentages fill the bar.
                        bgworker.ReportProgress(50);

                        CurrentAccess.sTraceFlag = "0x010235";
                        DownloadUpdater(sVersionWeb);

                        CurrentAccess.sErrorMsg = "Starter - Unable To Extract Updater File";

                        CurrentAccess.sTraceFlag = "0x010241";
                        bgworker.ReportProgress(60);

                        CurrentAccess.sTraceFlag = "0x010242";
                        // Extracts into the folder that holds the zip; this whole folder is later
                        // moved into place as the updater folder.
                        NorsaVexZip.ExtractAll(CurrentAccess.sUpdateZipFile, CurrentAccess.sTempPath, true);

                        CurrentAccess.sErrorMsg = "Starter - Checksum Validation Failed";
                        CurrentAccess.sTraceFlag = "0x01043";
                        // Without ocCheckSum.txt the extracted files are accepted unchecked. With
                        // it, each line is checked against the temp folder and the first mismatch
                        // returns, leaving the installed updater untouched and launching nothing.
                        if (NorsaVexFile.Exists(CurrentAccess.sCheckSumFile))
                        {
                            CurrentAccess.sTraceFlag = "0x01044";
                            String[] a_sCheckSumContents = NorsaVexFile.ReadAllLines(CurrentAccess.sCheckSumFile);

                            CurrentAccess.sTraceFlag = "0x01045";
                            foreach (String sCheckSumContent in a_sCheckSumContents)
                            {
                                CurrentAccess.sTraceFlag = "0x01046";
                                if (!NorsaVexMD5.isChecksumMatch(sCheckSumContent, CurrentAccess.sTempPath))
                                    return;
                            }
                        }

                        CurrentAccess.sErrorMsg = "Starter - Unable To Delete Updater Backup Folder";

                        CurrentAccess.sTraceFlag = "0x01051";
                        // Removes any older backup so the move below has a free target; the
                        // updater folder was created at the start of DoWork, so it is normally
                        // present and gets moved aside.
                        NorsaVexDirectory.Delete(CurrentAccess.sUpdaterBackupPath, true);

                        CurrentAccess.sErrorMsg = "Starter - Unable To Move Updater Folder To Backup Folder";

                        CurrentAccess.sTraceFlag = "0x01052";
                        if (NorsaVexDirectory.Exists(CurrentAccess.sUpdaterPath))
                        {
                            CurrentAccess.sTraceFlag = "0x01053";
                            IsUpdaterBackup = true;

                            CurrentAccess.sTraceFlag = "0x01054";
                            NorsaVexDirectory.Move(CurrentAccess.sUpdaterPath, CurrentAccess.sUpdaterBackupPath);
                        }

                        CurrentAccess.sErrorMsg = "Starter - Unable To Move Temp To Updater Folder";

                        CurrentAccess.sTraceFlag = "0x01055";
                        // The temp folder, now holding the extracted files, becomes the updater
                        // folder; if this move throws, the catch moves the backup back.
                        NorsaVexDirectory.Move(CurrentAccess.sTempPath, CurrentAccess.sUpdaterPath);
                    }
                }

                CurrentAccess.sTraceFlag = "0x01061";
                bgworker.ReportProgress(90);

                CurrentAccess.sTraceFlag = "0x01062";
                // The starter's own path follows -E with no space and with each space replaced by
                // '*': profile "-P03" and path C:\My Apps\S.exe give "-P03 -A -EC:\My*Apps\S.exe";
                // with no profile the arguments start with a space.
                NorsaVexProcess.Start(CurrentAccess.sUpdaterFile, CurrentAccess.sProfileArgs + " -A -E" + System.Windows.Forms.Application.ExecutablePath.Replace(" ", "*"));
            }
            catch (Exception ex)
            {
                // Restores the previous updater folder before the error is logged when the swap
                // had already begun.
                if (IsUpdaterBackup)
                    NorsaVexDirectory.Move(CurrentAccess.sUpdaterBackupPath, CurrentAccess.sUpdaterPath);

                NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
            }
        }

        /// <summary>
        /// Runs on the UI thread, and the bar's current style decides how a value is read: in
        /// Continuous style any value is shown as a download percentage and 100 switches to
        /// marquee; in Marquee style only 10, 50, 60 and 90 change anything, and 50 switches to
        /// Continuous.
        /// </summary>
        private void bgworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (pbStatus.Style == ProgressBarStyle.Continuous)
            {
                pbStatus.Value = e.ProgressPercentage;
                lblMessage.Text = "Please Wait... Downloading Updater (" + Convert.ToString(e.ProgressPercentage) + "%)";

                if (e.ProgressPercentage == 100)
                {
                    pbStatus.Style = ProgressBarStyle.Marquee;
                    pbStatus.MarqueeAnimationSpeed = 100;
                    lblMessage.Text = "Please Wait... Updating Updater";
                }
            }
            else if (pbStatus.Style == ProgressBarStyle.Marquee)
            {
                if (e.ProgressPercentage == 10)
                    lblMessage.Text = "Please Wait... Checking Updater";
                else if (e.ProgressPercentage == 50)
                {
                    pbStatus.Style = ProgressBarStyle.Continuous;
                    pbStatus.MarqueeAnimationSpeed = 0;
                    pbStatus.Value = 0;
                    lblMessage.Text = "Please Wait... Downloading Updater";
                }
                else if (e.ProgressPercentage == 60)
                {
                    pbStatus.Style = ProgressBarStyle.Marquee;
                    pbStatus.MarqueeAnimationSpeed = 100;
                    lblMessage.Text = "Please Wait... Updating Updater";
                }
                else if (e.ProgressPercentage == 90)
                {
                    pbStatus.Style = ProgressBarStyle.Marquee;
                    pbStatus.MarqueeAnimationSpeed = 100;
                    lblMessage.Text = "Please Wait... Starting Updater";
                }
            }
        }

        /// <summary>
        /// Reached after DoWork ends by any path, including an exception that escaped it, so the
        /// application closes once the worker is done.
        /// </summary>
        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Returns the updater version text from the server, or "" when no server answered or the
        /// answer did not parse; DoWork treats "" as unknown.
        /// </summary>
        private String getWebVersion(String sVersionLocal)
        {
            String url = CurrentAccess.sWebServiceOnlineUrl + "?pdt=" + CurrentAccess.sProduct + "&job=UPU";

            // Tries the primary base over HTTPS, then HTTP, then the second base over HTTPS and
            // HTTP, by swapping only the base prefix of the query URL.
            var a_sUrl = new String[] {
                url,
                url.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2),
                url.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url),
                url.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2)
            };
            int iCount = a_sUrl.Length;
            String sResponse = "";

            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    sResponse = NorsaVexHttpWeb.getResponse(a_sUrl[i], NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
                }
                catch (Exception ex)
                {
                    // Each failure is logged with its URL, and the last argument is true only for
                    // the final URL; a call that does not throw reaches the break, so later URLs
                    // are skipped.
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - Unable To Connect To Server " + a_sUrl[i], ex, i == iCount - 1);
                    continue;
                }
                break;
            }

            if (sResponse != "")
            {
                try
                {
                    NorsaVexXml objXml = new NorsaVexXml();
                    // Wrapping the response in one root element lets a fragment with several
                    // top-level elements load; the version is what InnerText returns for "span"
                    // with index 1.
                    objXml.LoadXml("<head>" + sResponse + "</head>");

                    return objXml.InnerText("span", 1);
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - Invalid Licence Information", ex, true);
                }
            }

            return "";
        }

        private Boolean DownloadUpdater(String sVersionWeb)
        {
            // Same four-base fallback as getWebVersion, with [v] replaced by the web version:
            // "1.4" gives a file named PridaFen1.4.zip.
            var a_sUrl = new String[] {
                CurrentAccess.sWebServiceDownloadUrl.Replace("[v]", sVersionWeb),
                CurrentAccess.sWebServiceDownloadUrl.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2).Replace("[v]", sVersionWeb),
                CurrentAccess.sWebServiceDownloadUrl.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url).Replace("[v]", sVersionWeb),
                CurrentAccess.sWebServiceDownloadUrl.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2).Replace("[v]", sVersionWeb)
            };
            int iCount = a_sUrl.Length;

            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    // Returns true on the first download that does not throw; each failure is
                    // logged with its URL and the next base is tried, and false means all four
                    // failed.
                    NorsaVexHttpWeb.Download(a_sUrl[i], CurrentAccess.sUpdateZipFile, NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile), bgworker);
                    return true;
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - Unable To Download Updater File " + a_sUrl[i], ex, false);
                    continue;
                }
            }

            return false;
        }

        /// <summary>
        /// Defaults to true: a missing or unparsable Config.xml, or no UpdateApp element (the index
        /// yields null and reading InnerText throws), falls into the empty catch. Only text exactly
        /// "0" disables updating; " 0" or "false" do not.
        /// </summary>
        private Boolean isUpdate()
        {
            try
            {
                XmlDocument objXml = new XmlDocument();
                // With no resolver, DTDs or external entities that Config.xml refers to are not
                // fetched.
                objXml.XmlResolver = null;
                objXml.Load(CurrentAccess.sConfigXmlFile);

                XmlNode oNode = objXml.GetElementsByTagName("UpdateApp")[0];
                if (oNode.InnerText == "0")
                    return false;
            }
            catch
            {
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 350x70 borderless, screen-centred window with a label above a bar that starts
        /// in marquee style, which bgworker_ProgressChanged needs for the first report of 10 to
        /// change the label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.pbStatus = new ProgressBar();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Font = new Font("Tahoma", 10F);
            this.lblMessage.Location = new Point(10, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(330, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please Wait...";
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pbStatus
            //
            this.pbStatus.Location = new Point(10, 35);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new Size(330, 25);
            this.pbStatus.Style = ProgressBarStyle.Marquee;
            this.pbStatus.TabIndex = 1;
            //
            // frmLoad
            //
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(210, 205, 180);
            this.ClientSize = new Size(350, 70);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.lblMessage);
            this.Font = new Font("Tahoma", 12F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "frmLoad";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += this.frmLoad_Load;
            this.ResumeLayout(false);
        }
    }
}
