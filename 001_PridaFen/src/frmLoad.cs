/*
 * Shows a small borderless splash form that brings the installed application up to date and then
 * starts it. On load it makes sure the system folders exist and gets a database connection string:
 * from a login dialog in hosting mode, otherwise from the config file or from a database dialog
 * when that file is missing. A BackgroundWorker then compares the installed binary's version with
 * the version a web service reports and, outside hosting mode, with the one stored in the
 * database. When an update is needed, it fetches the package from the web or the database,
 * extracts it to a temp folder, checks checksums, swaps it in for the bin folder and keeps a
 * backup. It then launches the binary with built arguments. Before each step the code sets the
 * shared CurrentAccess.sTraceFlag and sErrorMsg, so a caught exception is logged with the last
 * step reached.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TorreDex;

namespace PridaFen
{
    public class frmLoad : Form
    {
        #region Variable

        private Label lblMessage;
        private ProgressBar pbStatus;
        /// <summary>
        /// Its handlers are attached in frmLoad_Load rather than in the designer, so the worker
        /// only has handlers once a connection string has been obtained.
        /// </summary>
        private BackgroundWorker bgworker = new BackgroundWorker();
        /// <summary>
        /// Set in frmLoad_Load before the worker starts, and read by every database query in the
        /// worker methods.
        /// </summary>
        private string sConnectionString = "";
        /// <summary>
        /// Licence status parsed from the first span of the web response by getWebVersion. It stays
        /// empty when no response was parsed, and DoWork uses it only to choose the failure
        /// message.
        /// </summary>
        private string sStatus = "";
        /// <summary>
        /// Filled only in hosting mode, from the login dialog, and sent to the hosted version query
        /// instead of the licence name and key.
        /// </summary>
        private string sSerial = "";

        #endregion

        #region Constructor

        public frmLoad()
        {
            InitializeComponent();

            // The trace flag is set before and after choosing the icon, so a failure here is
            // logged against the earlier flag.
            CurrentAccess.sTraceFlag = "1x010001";
            // The same isSAM flag later adds " -A" to the launch arguments, so the branding and
            // the launched mode always agree.
            if (CurrentAccess.isSAM)
            {
                this.Icon = PridaFen.Properties.Resources.SAM;
                this.BackColor = Color.FromArgb(210, 205, 180);
            }
            else
            {
                this.Icon = PridaFen.Properties.Resources.AC;
                this.BackColor = Color.FromArgb(255, 203, 55);
            }
            CurrentAccess.sTraceFlag = "1x010002";
        }

        #endregion

        #region Event Handler

        private void frmLoad_Load(object sender, EventArgs e)
        {
            // Collects every reason not to start the worker: a cancelled dialog or an exception in
            // the first try block.
            bool IsClose = false;

            try
            {
                // Create System Folders
                CurrentAccess.sErrorMsg = "Updater - Unable To Create System Folder";
                // Folder creation comes first because every later step reads from or writes to
                // these paths.
                CurrentAccess.sTraceFlag = "1x010101";
                NorsaVexDirectory.Create(new String[] { 
                    CurrentAccess.sAppPath, 
                    CurrentAccess.sBinPath, 
                    CurrentAccess.sErrorLogPath, 
                    CurrentAccess.sConfigPath, 
                    CurrentAccess.sNorsaVexProgramData,
                    CurrentAccess.sDataPath });

                CurrentAccess.sErrorMsg = "Updater - Unable To Start Updater";
                CurrentAccess.sTraceFlag = "1x010102";

                // In hosting mode the login dialog must return OK to supply both the connection
                // string and the serial; cancelling closes the form.
                if (CurrentAccess.isHosting)
                {
                    CurrentAccess.sTraceFlag = "1x010103";
                    using (frmLogin frmLogin = new frmLogin())
                    {
                        CurrentAccess.sTraceFlag = "1x010104";
                        if (frmLogin.ShowDialog() == DialogResult.OK)
                        {
                            this.sConnectionString = frmLogin.ConnectionString;
                            this.sSerial = frmLogin.SerialNo;
                        }
                        else
                            IsClose = true;
                    }
                }
                else
                {
                    CurrentAccess.sTraceFlag = "1x010105";
                    // Outside hosting mode, whether the config file exists decides between asking
                    // the user for a database and reading the connection string from the file.
                    if (!NorsaVexFile.Exists(CurrentAccess.sAppConfigFile))
                    {
                        CurrentAccess.sTraceFlag = "1x010106";
                        using (frmDatabase frmDatabase = new frmDatabase())
                        {
                            CurrentAccess.sTraceFlag = "1x010107";
                            if (frmDatabase.ShowDialog() == DialogResult.OK)
                                this.sConnectionString = frmDatabase.ConnectionString;
                            else
                                IsClose = true;
                        }
                    }
                    else
                    {
                        CurrentAccess.sTraceFlag = "1x010108";
                        this.sConnectionString = NorsaVexXmlStd.getAC10ConnectionString(CurrentAccess.sAppConfigFile);
                    }
                }
            }
            catch (Exception ex)
            {
                // The current trace flag and message identify which step above threw.
                NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
                IsClose = true;
            }

            try
            {
                // Closing here means the worker never runs, so RunWorkerCompleted never calls
                // Application.Exit for this path.
                if (IsClose)
                {
                    CurrentAccess.sTraceFlag = "1x010111";
                    this.Close();
                }
                else
                {
                    CurrentAccess.sErrorMsg = "Updater - Unable To Initalise Background Worker";
                    CurrentAccess.sTraceFlag = "1x010112";
                    // All three handlers and WorkerReportsProgress must be set before
                    // RunWorkerAsync; ReportProgress throws InvalidOperationException when
                    // WorkerReportsProgress is false.
                    this.bgworker.DoWork += new DoWorkEventHandler(bgworker_DoWork);
                    CurrentAccess.sTraceFlag = "1x010113";
                    this.bgworker.ProgressChanged += new ProgressChangedEventHandler(bgworker_ProgressChanged);
                    CurrentAccess.sTraceFlag = "1x010114";
                    this.bgworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);
                    CurrentAccess.sTraceFlag = "1x010115";
                    this.bgworker.WorkerReportsProgress = true;
                    CurrentAccess.sTraceFlag = "1x010116";
                    // Because the worker is started from the UI thread, ProgressChanged and
                    // RunWorkerCompleted are raised back on the UI thread, where they may touch
                    // the controls.
                    this.bgworker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
                // If the worker cannot be started, nothing else would end the application, so it
                // exits here.
                Application.Exit();
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// Runs on a worker thread. An empty version string means that source is unavailable, and
        /// the pattern of empty and filled versions decides whether to update and from where. A
        /// successful path always ends by launching the binary.
        /// </summary>
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Becomes true only just before bin is moved to the backup folder, so the catch
            // restores a backup only when one was really made.
            bool IsBackupBin = false;
            try
            {
                CurrentAccess.sTraceFlag = "1x010200";
                // Progress 10 arrives while the bar is still in marquee style and shows the
                // checking message.
                this.bgworker.ReportProgress(10);
                CurrentAccess.sErrorMsg = "Updater - Unable To Get Local Application Version";
                CurrentAccess.sTraceFlag = "0x010201";
                String sVersionBin = NorsaVexVersion.getAppVersion(CurrentAccess.sBinFile);
                CurrentAccess.sErrorMsg = "Updater - Unable To Get Web Application Version";
                CurrentAccess.sTraceFlag = "0x010202";
                String sVersionWeb = "";
                // Hosting mode identifies the client by serial; otherwise getWebVersion reads the
                // licence name and key from the database.
                if (CurrentAccess.isHosting)
                    sVersionWeb = getWebVersion(this.sSerial);
                else
                    sVersionWeb = getWebVersion();
                CurrentAccess.sErrorMsg = "Updater - Unable To Get DB Application Version";
                CurrentAccess.sTraceFlag = "0x010203";
                String sVersionDB = "";
                // Hosting mode has no application row to compare against, so sVersionDB stays
                // empty there.
                if (!CurrentAccess.isHosting)
                    sVersionDB = getDBVersion();

                CurrentAccess.sErrorMsg = "Updater - Unable To Get Web Application Version";
                CurrentAccess.sTraceFlag = "0x010210";
                // Index 0 means download from the web and index 1 means copy from the database.
                // The web path is taken first if both are somehow set.
                bool[] sbNewVersion = new bool[2];
                if (CurrentAccess.isHosting)
                {
                    CurrentAccess.sTraceFlag = "0x010211";
                    // With neither version known there is nothing to run, so a message chosen by
                    // sStatus is shown and DoWork returns; RunWorkerCompleted then exits without
                    // launching anything.
                    if (sVersionBin == "" && sVersionWeb == "")
                    {
                        CurrentAccess.sTraceFlag = "0x010212";
                        if (this.sStatus == "")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to no internet connection. Please make sure that there is internet connection and no firewall blocking.", "NorsaVex System - Updater");
                        else if (this.sStatus == "MAINTENANCE")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to no maintenance. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else if (this.sStatus == "EXPIRE")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to trial period over. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else if (this.sStatus == "ERROR")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to licence error. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else
                            NorsaVexMessageBox.Show("The system is not able to download the latest application. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        return;
                    }

                    // Bin only: keep it. Web only: download. Both: download only when getVersion
                    // of the two differs; for example, bin A and web B sets index 0.
                    if (sVersionBin != "" && sVersionWeb == "") { }
                    else if (sVersionBin == "" && sVersionWeb != "") sbNewVersion[0] = true;
                    else
                    {
                        CurrentAccess.sTraceFlag = "0x010213";
                        if (NorsaVexVersion.getVersion(sVersionBin) != NorsaVexVersion.getVersion(sVersionWeb))
                        {
                            CurrentAccess.sTraceFlag = "0x010214";
                            sbNewVersion[0] = true;
                        }
                    }
                }
                else
                {
                    CurrentAccess.sTraceFlag = "0x010221";
                    // With no version from any source, the same sStatus-based message is shown and
                    // nothing is launched.
                    if (sVersionBin == "" && sVersionWeb == "" && sVersionDB == "")
                    {
                        CurrentAccess.sTraceFlag = "0x010222";
                        if (this.sStatus == "")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to no internet connection. Please make sure that there is internet connection and no firewall blocking.", "NorsaVex System - Updater");
                        else if (this.sStatus == "MAINTENANCE")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to no maintenance. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else if (this.sStatus == "EXPIRE")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to trial period over. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else if (this.sStatus == "ERROR")
                            NorsaVexMessageBox.Show("The system is not able to download the latest application due to licence error. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        else
                            NorsaVexMessageBox.Show("The system is not able to download the latest application. Please contact NORSAVEX for further enquiry.", "NorsaVex System - Updater");
                        return;
                    }

                    // Each pattern of present and empty versions maps to one action. A version
                    // found only in the database is copied from there, and a version found only on
                    // the web is downloaded.
                    if (sVersionBin != "" && sVersionWeb == "" && sVersionDB == "") { }
                    else if (sVersionBin == "" && sVersionWeb != "" && sVersionDB == "") sbNewVersion[0] = true;
                    else if (sVersionBin == "" && sVersionWeb == "" && sVersionDB != "") sbNewVersion[1] = true;
                    else if (sVersionBin != "" && sVersionWeb != "" && sVersionDB == "")
                    {
                        CurrentAccess.sTraceFlag = "0x010223";
                        if (NorsaVexVersion.getVersion(sVersionBin) != NorsaVexVersion.getVersion(sVersionWeb)) sbNewVersion[0] = true;
                    }
                    else if (sVersionBin != "" && sVersionWeb == "" && sVersionDB != "")
                    {
                        CurrentAccess.sTraceFlag = "0x010224";
                        if (NorsaVexVersion.getVersion(sVersionBin) != NorsaVexVersion.getVersion(sVersionDB)) sbNewVersion[1] = true;
                    }
                    else if (sVersionBin == "" && sVersionWeb != "" && sVersionDB != "")
                    {
                        CurrentAccess.sTraceFlag = "0x010225";
                        // With no local binary, the database copy is used when it matches the web
                        // version; otherwise the web version is downloaded. For example, web B and
                        // DB B sets index 1, while web B and DB A sets index 0.
                        if (NorsaVexVersion.getVersion(sVersionWeb) != NorsaVexVersion.getVersion(sVersionDB)) sbNewVersion[0] = true;
                        else sbNewVersion[1] = true;
                    }
                    else if (sVersionBin != "" && sVersionWeb != "" && sVersionDB != "")
                    {
                        CurrentAccess.sTraceFlag = "0x010226";
                        // When all three are known, nothing happens if bin matches web. Otherwise
                        // the database copy is preferred when it equals the web version (bin A,
                        // web B, DB B sets index 1), else the web build is downloaded (bin A, web
                        // B, DB A sets index 0).
                        if (NorsaVexVersion.getVersion(sVersionBin) != NorsaVexVersion.getVersion(sVersionWeb))
                        {
                            if (NorsaVexVersion.getVersion(sVersionWeb) != NorsaVexVersion.getVersion(sVersionDB)) sbNewVersion[0] = true;
                            else sbNewVersion[1] = true;
                        }
                    }
                }

                CurrentAccess.sErrorMsg = "Updater - Unable To Download Application File";
                CurrentAccess.sTraceFlag = "0x010231";
                // The temp folder is deleted and recreated, so extraction always starts from an
                // empty folder.
                if (sbNewVersion[0] || sbNewVersion[1])
                {
                    CurrentAccess.sTraceFlag = "0x010232";
                    NorsaVexDirectory.Delete(CurrentAccess.sTempPath, true);

                    CurrentAccess.sTraceFlag = "0x010233";
                    NorsaVexDirectory.Create(CurrentAccess.sTempPath);

                    if (sbNewVersion[0])
                    {
                        CurrentAccess.sTraceFlag = "0x010234";
                        // Progress 50 switches the bar to continuous for the download; DownloadApp
                        // also passes the worker on to the download call.
                        this.bgworker.ReportProgress(50);
                        CurrentAccess.sTraceFlag = "0x010235";
                        // DownloadApp returns false only after all four URLs fail, and the throw
                        // sends control to the catch with the download message.
                        if (!DownloadApp(sVersionWeb))
                            throw new Exception(CurrentAccess.sErrorMsg);
                    }
                    else if (sbNewVersion[1])
                    {
                        CurrentAccess.sTraceFlag = "0x010236";
                        NorsaVexSqlConnection ocSql = new NorsaVexSqlConnection(this.sConnectionString);
                        CurrentAccess.sTraceFlag = "0x010237";
                        // The package bytes come from the AppFile column and are written to the
                        // same zip path a download uses, so the steps below treat both sources
                        // alike.
                        Object objFileByte = ocSql.ExecuteScalar("SELECT AppFile FROM jalrabexApplication");
                        CurrentAccess.sTraceFlag = "0x010238";
                        ocSql.Dispose();
                        CurrentAccess.sTraceFlag = "0x010239";
                        NorsaVexFileStream.Create(CurrentAccess.sAppZipFile, (byte[])objFileByte);
                    }

                    CurrentAccess.sErrorMsg = "Updater - Unable To Extract Application File";
                    CurrentAccess.sTraceFlag = "0x010241";
                    // Progress 60 marks the end of fetching and the start of extraction.
                    this.bgworker.ReportProgress(60);
                    CurrentAccess.sTraceFlag = "0x010242";
                    NorsaVexZip.ExtractAll(CurrentAccess.sAppZipFile, CurrentAccess.sTempPath, true);

                    CurrentAccess.sErrorMsg = "Updater - Checksum Validation Failed";
                    CurrentAccess.sTraceFlag = "0x01043";
                    // The checksum file is optional. Each line is checked against the temp folder,
                    // and the first mismatch ends DoWork, leaving bin untouched and launching
                    // nothing.
                    if (NorsaVexFile.Exists(CurrentAccess.sCheckSumFile))
                    {
                        CurrentAccess.sTraceFlag = "0x01044";
                        String[] sLines = NorsaVexFile.ReadAllLines(CurrentAccess.sCheckSumFile);
                        CurrentAccess.sTraceFlag = "0x01045";
                        foreach (String sLine in sLines)
                        {
                            CurrentAccess.sTraceFlag = "0x01046";
                            if (!NorsaVexMD5.isChecksumMatch(sLine, CurrentAccess.sTempPath))
                                return;
                        }
                    }

                    CurrentAccess.sErrorMsg = "Updater - Unable To Delete Bin Backup Folder";
                    CurrentAccess.sTraceFlag = "0x01051";
                    // Any previous backup is cleared so the current bin can be moved into its
                    // place.
                    NorsaVexDirectory.Delete(CurrentAccess.sBinBackupPath, true);
                    CurrentAccess.sErrorMsg = "Updater - Unable To Move Bin Folder To Backup Folder";
                    CurrentAccess.sTraceFlag = "0x01052";

                    // On a first install there is no bin folder, so there is nothing to back up
                    // and IsBackupBin stays false.
                    if (NorsaVexDirectory.Exists(CurrentAccess.sBinPath))
                    {
                        CurrentAccess.sTraceFlag = "0x01053";
                        IsBackupBin = true;
                        CurrentAccess.sTraceFlag = "0x01054";
                        NorsaVexDirectory.Move(CurrentAccess.sBinPath, CurrentAccess.sBinBackupPath);
                    }

                    CurrentAccess.sErrorMsg = "Updater - Unable To Move Temp To Bin Folder";
                    CurrentAccess.sTraceFlag = "0x01054";
                    // The verified temp folder becomes the new bin. If this move throws, the catch
                    // moves the backup back.
                    NorsaVexDirectory.Move(CurrentAccess.sTempPath, CurrentAccess.sBinPath);
                }

                CurrentAccess.sErrorMsg = "Updater - Unable To Run Application";
                CurrentAccess.sTraceFlag = "0x01061";
                this.bgworker.ReportProgress(90);
                CurrentAccess.sTraceFlag = "0x01062";
                // The binary is launched whether or not an update was applied. In hosting mode -C
                // is followed directly by a freshly generated key and then the connection string
                // encrypted with that key.
                String sParam = "";
                if (CurrentAccess.isHosting)
                {
                    String key = NorsaVexSecurity.GenerateKey(10);
                    sParam += " -H";
                    sParam += " -C" + key + NorsaVexSecurity.Encrypt(this.sConnectionString, key);
                }
                if (CurrentAccess.isSAM) sParam += " -A";
                CurrentAccess.sTraceFlag = "0x01063";
                // sProfileArgs comes first and -E with the starter location comes last.
                NorsaVexProcess.Start(CurrentAccess.sBinFile, CurrentAccess.sProfileArgs + sParam + " -E" + CurrentAccess.sStarterLocation);
            }
            catch (Exception ex)
            {
                // This restores the previous bin only if it was moved aside before the failure.
                if (IsBackupBin)
                    NorsaVexDirectory.Move(CurrentAccess.sBinBackupPath, CurrentAccess.sBinPath);

                NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, CurrentAccess.sErrorMsg, ex, true);
            }
        }

        /// <summary>
        /// The handler works as a small state machine driven by the bar's style. In marquee style
        /// only 10, 50, 60 and 90 have meaning. In continuous style every value is shown as a
        /// download percentage, and 100 switches back to marquee; so 60 or 90 arriving before 100
        /// display as "(60%)" or "(90%)". On the database path no 50 is sent, so the bar stays in
        /// marquee throughout.
        /// </summary>
        private void bgworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.pbStatus.Style == ProgressBarStyle.Continuous)
            {
                this.pbStatus.Value = e.ProgressPercentage;
                this.lblMessage.Text = "Please Wait... Downloading Application (" + e.ProgressPercentage + "%)";
                if (e.ProgressPercentage == 100)
                {
                    // Reaching 100 ends the download phase, so the later 60 then arrives in
                    // marquee style and shows the updating message.
                    this.pbStatus.Style = ProgressBarStyle.Marquee;
                    this.pbStatus.MarqueeAnimationSpeed = 100;
                    this.lblMessage.Text = "Please Wait... Updating Application";
                }
            }
            else if (pbStatus.Style == ProgressBarStyle.Marquee)
            {
                if (e.ProgressPercentage == 10)
                    this.lblMessage.Text = "Please Wait... Checking Application";
                else if (e.ProgressPercentage == 50)
                {
                    // Value is reset to 0 so the bar starts empty when the download begins.
                    this.pbStatus.Style = ProgressBarStyle.Continuous;
                    this.pbStatus.MarqueeAnimationSpeed = 0;
                    this.pbStatus.Value = 0;
                    this.lblMessage.Text = "Please Wait... Downloading Application";
                }
                else if (e.ProgressPercentage == 60)
                {
                    this.pbStatus.Style = ProgressBarStyle.Marquee;
                    this.pbStatus.MarqueeAnimationSpeed = 100;
                    this.lblMessage.Text = "Please Wait... Updating Application";
                }
                else if (e.ProgressPercentage == 90)
                    this.lblMessage.Text = "Please Wait... Starting Application";
            }
        }

        /// <summary>
        /// Runs on success, on a caught failure and on an early return, so the updater always ends
        /// once the worker is done.
        /// </summary>
        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Application.Exit();
        }

        private Boolean isLastUpdateExpire
        {
            get
            {
                if (!NorsaVexFile.Exists(CurrentAccess.sLastUpdateFile)) return true;
                else
                {
                    try
                    {
                        NorsaVexXml ocXml = new NorsaVexXml();
                        ocXml.Load(CurrentAccess.sLastUpdateFile);
                        String[] sInnerText = ocXml.InnerText("Date", "Frequency");
                        DateTime dNow = NorsaVexConvert.ToDateTime(sInnerText[0]);
                        int iFrequency = NorsaVexConvert.ToInt(sInnerText[1]);
                        dNow = dNow.AddDays(iFrequency);

                        if (dNow.Subtract(DateTime.Now).Days > 0) return false;
                    }
                    catch { }
                    return true;
                }
            }
        }

        /// <summary>
        /// Reads the licence row from the database, decrypts it and takes the Name and Key
        /// elements; any failure there returns "". It then asks the web service for the current
        /// version, trying up to four servers.
        /// </summary>
        private String getWebVersion()
        {
            String[] sInnerText;
            try
            {
                NorsaVexSqlConnection ocSql = new NorsaVexSqlConnection(this.sConnectionString);
                DataTable dtLicense = ocSql.getDataTable("SELECT * FROM jalrabexLicense");
                ocSql.Dispose();

                String sDecrypt = NorsaVexSecurity.Decrypt(dtLicense.Rows[0]["sLicenseData"].ToString());
                NorsaVexXml ocXml = new NorsaVexXml();
                ocXml.LoadXml(sDecrypt);

                sInnerText = ocXml.InnerText("Name", "Key");
            }
            catch
            {
                return "";
            }

            // The info argument has the form "U<product version>|<name>|<key>|".
            String sArgs = "U" + Application.ProductVersion + "|" + sInnerText[0] + "|" + sInnerText[1] + "|";

            String sUrl1 = CurrentAccess.sWebServiceOnlineUrl + "?pdt=" + CurrentAccess.sProduct + "&job=APL&info=" + sArgs + "&pc=" + NorsaVexManagementClass.getComputerID(CurrentAccess.sProfileArgs);
            // The three fallback URLs swap the sWebServiceUrl part of the primary URL for other
            // hosts. If the primary does not contain that part, String.Replace leaves it unchanged
            // and the same URL is simply retried.
            String[] sUrls = new String[] { 
                sUrl1, 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2), 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url), 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2) 
            };

            String sResponse = "";
            // Stops at the first server that answers without throwing; the last logging argument
            // is true only for the fourth and final attempt.
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    sResponse = NorsaVexHttpWeb.getResponse(sUrls[i], NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
                    break;
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Connect To Server " + sUrls[i].Split('?')[0], ex, (i == 3));
                }
            }

            if (sResponse != "")
            {
                try
                {
                    NorsaVexXml ocHtml = new NorsaVexXml();
                    // The response is wrapped in a <head> element so that a fragment of several
                    // span elements parses as one XML document.
                    ocHtml.LoadXml("<head>" + sResponse + "</head>");
                    String[] span = ocHtml.AllInnerText("span");
                    // The first span holds the status with its marker text stripped, and the
                    // second holds the version. Fewer than two spans throws, which is caught, and
                    // "" is returned.
                    this.sStatus = span[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");
                    return span[1];
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Invalid Licence Information", ex, true);
                }
            }
            return "";
        }

        /// <summary>
        /// Works like getWebVersion() but sends the serial in place of the licence name and key, so
        /// no database access is needed, as hosting mode requires.
        /// </summary>
        private String getWebVersion(String serial)
        {
            String sArgs = "U" + Application.ProductVersion + "|" + serial + "|";

            String sUrl1 = CurrentAccess.sWebServiceOnlineUrl + "?pdt=" + CurrentAccess.sProduct + "&job=APH&info=" + sArgs + "&pc=" + NorsaVexManagementClass.getComputerID(CurrentAccess.sProfileArgs);
            String[] sUrls = new String[] { 
                sUrl1, 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2), 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url), 
                sUrl1.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2) 
            };

            String sResponse = "";
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    sResponse = NorsaVexHttpWeb.getResponse(sUrls[i], NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
                    break;
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACStarterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Starter - Unable To Connect To Server " + sUrls[i].Split('?')[0], ex, (i == 3));
                }
            }

            if (sResponse != "")
            {
                try
                {
                    NorsaVexXml ocHtml = new NorsaVexXml();
                    ocHtml.LoadXml("<head>" + sResponse + "</head>");
                    String[] span = ocHtml.AllInnerText("span");
                    this.sStatus = span[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");
                    return span[1];
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Invalid Licence Information", ex, true);
                }
            }
            return "";
        }

        /// <summary>
        /// Any failure, including a missing row whose null result makes ToString throw, yields "",
        /// which DoWork treats as no database version.
        /// </summary>
        private String getDBVersion()
        {
            try
            {
                NorsaVexSqlConnection ocSql = new NorsaVexSqlConnection(this.sConnectionString);
                String sVersion = ocSql.ExecuteScalar("SELECT AppVersion FROM jalrabexApplication").ToString();
                ocSql.Dispose();
                return sVersion;
            }
            catch
            {
                return "";
            }
        }

        private String[] getLicenceValue()
        {
            NorsaVexSqlConnection ocSql = new NorsaVexSqlConnection(this.sConnectionString);
            DataTable dtLicense = ocSql.getDataTable("SELECT * FROM jalrabexLicense");
            ocSql.Dispose();

            String sDecrypt = NorsaVexSecurity.Decrypt(dtLicense.Rows[0]["sLicenseData"].ToString());
            NorsaVexXml ocXml = new NorsaVexXml();
            ocXml.LoadXml(sDecrypt);

            return ocXml.InnerText("Name", "Key");
        }

        /// <summary>
        /// The "[v]" placeholder in the download URL template is replaced with the web version. The
        /// four URLs are tried in order; the first download that does not throw returns true, and
        /// false means every URL failed and each failure was logged.
        /// </summary>
        private Boolean DownloadApp(String sVersionWeb)
        {
            String sWebServiceAddress = CurrentAccess.sWebServiceDownloadUrl.Replace("[v]", sVersionWeb);
            String[] sUrls = new String[] { 
                sWebServiceAddress, 
                sWebServiceAddress.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2), 
                sWebServiceAddress.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url), 
                sWebServiceAddress.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2) 
            };
            int num = sUrls.Length;
            for (int i = 0; i < num; i++)
            {
                try
                {
                    NorsaVexHttpWeb.Download(sUrls[i], CurrentAccess.sAppZipFile, NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile), bgworker);
                    return true;
                }
                catch (Exception ex)
                {
                    NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Download Updater File " + sUrls[i], ex, false);
                }
            }
            return false;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer component container before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 350 by 70 borderless splash with a label above a progress bar that starts in
        /// marquee style, and wires frmLoad_Load to the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMessage.Location = new System.Drawing.Point(10, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Please Wait...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbStatus
            // 
            this.pbStatus.Location = new System.Drawing.Point(10, 35);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(330, 25);
            this.pbStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbStatus.TabIndex = 1;
            // 
            // frmLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 70);
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmLoad_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
