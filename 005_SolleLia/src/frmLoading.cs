/*
 * Runs the login, then on a background thread decides whether the installed executable must be
 * replaced by a newer build from the web service, swaps it in and launches it. frmLoading_Load
 * shows frmLogin and, on OK, starts bgworker. bgworker_DoWork does the version check, download,
 * extraction, checksum and folder swap. It reports fixed milestones (10, 50, 60, 90) plus download
 * percentages, which bgworker_ProgressChanged turns into label and progress-bar changes. Every
 * path through DoWork ends in bgworker_RunWorkerCompleted, which exits the updater. Before each
 * step a code is written into CurrentAccess.sTraceFlag, so that shared field holds the last step
 * reached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data.SqlClient;
using System.Net;
using Ionic.Zip;

namespace SolleLia
{
    /// <summary>
    /// Loading Form Class
    /// </summary>
    public partial class frmLoading : Form
    {
        /// <summary>
        /// Copied from the login form in frmLoading_Load and read later on the worker thread. The
        /// server string is appended to the launch arguments right after "-C".
        /// </summary>
        string mWebS1ServerString;
        string mUserID;
        string mSerialNo;
        /// <summary>
        /// Created with the form, but its handlers are attached only after a successful login, so a
        /// failed or cancelled login never starts it.
        /// </summary>
        private BackgroundWorker bgworker = new BackgroundWorker();

        /// <summary>
        /// Loading Form Class Constructor
        /// </summary>
        public frmLoading()
        {
            CurrentAccess.sTraceFlag = "1x010001";
            InitializeComponent();
        }

        /// <summary>
        /// Loading Form - Load Event
        /// </summary>
        private void frmLoading_Load(object sender, EventArgs e)
        {
            CurrentAccess.sTraceFlag = "1x010101";
            // The login dialog is shown modally from Load, so nothing below runs until it closes.
            // Any result other than OK goes to the Close call in the else branch.
            frmLogin frm = new frmLogin();
            CurrentAccess.sTraceFlag = "1x010102";
            //If login success
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CurrentAccess.sTraceFlag = "1x010103";
                mWebS1ServerString = frm.WebS1ServerString;

                CurrentAccess.sTraceFlag = "1x010104";
                mUserID = frm.UserID;
                mSerialNo = frm.SerialNo;

                CurrentAccess.sTraceFlag = "1x010105";
                bgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgworker_DoWork);

                CurrentAccess.sTraceFlag = "1x010106";
                bgworker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bgworker_ProgressChanged);

                CurrentAccess.sTraceFlag = "1x010107";
                bgworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);

                CurrentAccess.sTraceFlag = "1x010108";
                // Must be true before RunWorkerAsync, because ReportProgress throws
                // InvalidOperationException when it is false, and DoWork calls it on its first
                // step.
                bgworker.WorkerReportsProgress = true;

                CurrentAccess.sTraceFlag = "1x010109";
                // RunWorkerAsync returns at once; the form stays visible with its marquee while
                // DoWork runs on a thread-pool thread.
                bgworker.RunWorkerAsync();
            }
            else
            {
                CurrentAccess.sTraceFlag = "1x010110";
                Close();
            }
        }

        /// <summary>
        /// Background Worker - Run Event
        /// </summary>
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {

          
            CurrentAccess.sTraceFlag = "1x010200";
            // Milestone 10 sets the "Checking" label; bgworker_ProgressChanged maps each fixed
            // value to a display state.
            bgworker.ReportProgress(10);

            string sVersion = "";
            string sWebVersion = "";
            string sWebStatus = "";
            int iAppUpdateStatus = 0;


            CurrentAccess.sTraceFlag = "1x010201";
            // When JALRABEXUtility.bUpdateApp returns false, the whole check-and-update block is
            // skipped and control goes straight to launching the installed executable.
            if (JALRABEXUtility.bUpdateApp())
            {
                try
                {
                    CurrentAccess.sTraceFlag = "1x010201a";
                    // Any failure while checking for or creating the status table is swallowed by
                    // the empty catch, so the update still proceeds.
                    if ( ! isStatusTableExist())
                    {
                        CurrentAccess.sTraceFlag = "1x010201b";
                        createStatusTable();
                    }
                }
                catch {}


                try
                {
                    CurrentAccess.sTraceFlag = "1x010202";
                    // For the user ID equal to the literal shown, the serial number is sent to the
                    // version lookup instead of the user ID.
                    if (mUserID == "norsavexHosting")
                        JALRABEXUtility.getAppWebVersion(mSerialNo, out sWebStatus, out sWebVersion);
                    else
                        JALRABEXUtility.getAppWebVersion(mUserID, out sWebStatus, out sWebVersion);
                    CurrentAccess.sTraceFlag = "1x010203";
                    sVersion = JALRABEXUtility.getVersionFromFile(CurrentAccess.sAppFile);
                    CurrentAccess.sTraceFlag = "1x010204";
                    // A result of -1 means there is neither a web version nor a local executable,
                    // 0 means no download is needed, and 1 means download and replace. A malformed
                    // version string makes the Version constructor throw, which lands in the catch
                    // below.
                    iAppUpdateStatus = getAppUpdateStatus(sWebVersion, sVersion);

                    CurrentAccess.sTraceFlag = "1x010205";
                    if (iAppUpdateStatus == -1)
                    {
                        CurrentAccess.sTraceFlag = "1x010206";

                        // The message shown depends on the status string, and an empty status is
                        // reported as a connection problem. The return below ends DoWork without
                        // launching anything, and RunWorkerCompleted then exits.
                        if (sWebStatus == "")
                        {
                            MessageBox.Show("The system is not able to download the latest application due to " +
                                            "no internet connection. Please make sure that there is internet connection and no firewall blocking");
                        }
                        else if (sWebStatus == "MAINTENANCE")
                            MessageBox.Show("The system is not able to download the latest application due to " +
                                            "no maintenance. Please contact NORSAVEX for further enquiry");
                        else if (sWebStatus == "EXPIRE")
                            MessageBox.Show("The system is not able to download the latest application due to " +
                                            "trial period over. Please contact NORSAVEX for further enquiry");
                        else if (sWebStatus == "ERROR")
                            MessageBox.Show("The system is not able to download the latest application due to " +
                                            "licence error. Please contact NORSAVEX for further enquiry");
                        else
                            MessageBox.Show("The system is not able to download the latest application. Please contact NORSAVEX for further enquiry");

                        return;
                    }
                }
                catch (Exception ex)
                {
                    JALRABEXException.Publish("Updater(R2) - Unable To Get Appication Information", ex, true);
                    return;
                }

                // The steps below run in a fixed order: fresh temp folder, download, extract,
                // optional checksum, drop the old backup, move bin to backup, move temp to bin. A
                // failing step publishes an error and returns, ending the run without a launch.
                if (iAppUpdateStatus == 1)
                {
                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010207";
                        // Deleting the folder first means it holds only this download's files,
                        // which matters because the whole folder later becomes the bin folder.
                        if (Directory.Exists(CurrentAccess.sTempPath))
                        {
                            CurrentAccess.sTraceFlag = "1x010208";
                            JALRABEXUtility.deleteDirectory(CurrentAccess.sTempPath);
                        }
                        CurrentAccess.sTraceFlag = "1x010209";
                        Directory.CreateDirectory(CurrentAccess.sTempPath);
                    }
                    catch (Exception ex)
                    {
                        JALRABEXException.Publish("Updater(R2) - Unable To Create Temp Folder", ex, true);
                        return;
                    }

                    string sFile;
                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010210";
                        sFile = CurrentAccess.sTempPath + @"\JALRABEX" + sWebVersion + ".zip";

                        CurrentAccess.sTraceFlag = "1x010211";

                        // The download address is the service base address with its scheme
                        // switched to https, followed by a folder and the same versioned file
                        // name.
                        string sUrl = CurrentAccess.sWebServiceServerUrl.Replace("http://", "https://") + @"/jalrabex_bin/JALRABEX" + sWebVersion + ".zip";
                       
                        CurrentAccess.sTraceFlag = "1x010212";
                        // Milestone 50 switches the bar to continuous mode, so the percentages
                        // that downloadFile reports appear as a filling bar.
                        bgworker.ReportProgress(50);

                        CurrentAccess.sTraceFlag = "1x010213";
                        downloadFile(sUrl, sFile);
                    }
                    catch (Exception ex)
                    {
                        JALRABEXException.Publish("Updater(R2) - Unable To Download Application File", ex, true);
                        return;
                    }

                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010213";
                        // This milestone arrives after downloadFile's final 100, when the bar is
                        // already back in marquee mode, and sets the "Updating" label.
                        bgworker.ReportProgress(60);

                        CurrentAccess.sTraceFlag = "1x010214";
                        ZipFile zipJALRABEXFile = ZipFile.Read(sFile);

                        CurrentAccess.sTraceFlag = "1x010215";
                        // The archive is extracted into the folder it sits in, overwriting
                        // existing files. As a result, the archive itself also ends up in the bin
                        // folder after the move.
                        zipJALRABEXFile.ExtractAll(CurrentAccess.sTempPath, ExtractExistingFileAction.OverwriteSilently);

                        CurrentAccess.sTraceFlag = "1x010216";
                        // Closes the archive file so the temp folder that holds it can be moved
                        // later.
                        zipJALRABEXFile.Dispose();
                    }
                    catch (Exception ex)
                    {
                        JALRABEXException.Publish("Updater(R2) - Unable To Extract Updater File", ex, true);
                        return;
                    }

                    //Check download correct or not
                    CurrentAccess.sTraceFlag = "1x010217";
                    // The checksum is verified only when the package contains ocCheckSum.txt; a
                    // package without that file is installed unchecked. A mismatch returns before
                    // the bin folder is touched.
                    if (File.Exists(CurrentAccess.sTempPath + @"\ocCheckSum.txt"))
                    {
                        CurrentAccess.sTraceFlag = "1x010218";

                        if (!JALRABEXUtility.isCheckSumCorrect(CurrentAccess.sTempPath))
                        {
                            CurrentAccess.sTraceFlag = "1x010219";
                            JALRABEXException.Publish("Starter(R2) - Download incompleted! CheckSum not match! Please try again later!", false);
                            return;
                        }
                    }

                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010220";
                        // An old backup is removed only when a current bin exists, which frees the
                        // destination for the move below. Without a bin, a stale backup is left as
                        // it is.
                        if (Directory.Exists(CurrentAccess.sBinPath))
                        {
                            CurrentAccess.sTraceFlag = "1x010221";
                            if (Directory.Exists(CurrentAccess.sBinBackupPath))
                            {
                                CurrentAccess.sTraceFlag = "1x010222";
                                JALRABEXUtility.deleteDirectory(CurrentAccess.sBinBackupPath);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        JALRABEXException.Publish("Updater(R2) - Unable To Delete Bin Backup Folder", ex, true);
                        return;
                    }

                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010223";
                        if (Directory.Exists(CurrentAccess.sBinPath))
                        {
                            CurrentAccess.sTraceFlag = "1x010224";
                            // Renaming bin to bin.bak keeps the running version available for a
                            // restore if installing the new one fails.
                            JALRABEXUtility.moveDirectory(CurrentAccess.sBinPath, CurrentAccess.sBinBackupPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        CurrentAccess.sTraceFlag = "1x010225";
                        // Moves the backup back to bin before publishing the error. This call is
                        // not inside its own try, so an exception from it leaves DoWork and goes
                        // straight to RunWorkerCompleted.
                        JALRABEXUtility.moveDirectory(CurrentAccess.sBinBackupPath, CurrentAccess.sBinPath);
                        CurrentAccess.sTraceFlag = "1x010226";
                        JALRABEXException.Publish("Updater(R2) - Unable To Move Bin To Backup Folder", ex, false);
                        return;
                    }

                    try
                    {
                        CurrentAccess.sTraceFlag = "1x010227";
                        // Moving temp to bin installs the new build; the temp folder no longer
                        // exists afterwards.
                        JALRABEXUtility.moveDirectory(CurrentAccess.sTempPath, CurrentAccess.sBinPath);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // Rollback: any partial bin is deleted and the backup moved back, but
                            // only when a backup exists. Errors here are swallowed so the original
                            // failure is still published.
                            if (Directory.Exists(CurrentAccess.sBinBackupPath))
                            {
                                if (Directory.Exists(CurrentAccess.sBinPath))
                                    JALRABEXUtility.deleteDirectory(CurrentAccess.sBinPath);
                                JALRABEXUtility.moveDirectory(CurrentAccess.sBinBackupPath, CurrentAccess.sBinPath);
                            }
                        }
                        catch { }
                        JALRABEXException.Publish("Updater(R2) - Unable To Move Temp To Bin Folder", ex, true);
                        return;
                    }
                }
            }

            try
            {
                CurrentAccess.sTraceFlag = "1x010228";
                // Reached after a successful update or when no update was needed; milestone 90
                // sets the "Starting" label.
                bgworker.ReportProgress(90);


                CurrentAccess.sTraceFlag = "1x010229";
                // Arguments are the profile args, starter version and starter location, each
                // followed by one space, then "-C" joined directly to the server string. Example:
                // with all three empty and server string S, the argument line is three spaces
                // followed by "-CS".
                Process.Start(Path.GetFullPath(CurrentAccess.sAppFile), CurrentAccess.sProfileArgs + " " +
                                                      CurrentAccess.sAppArgsStarterVersion + " " +
                                                      CurrentAccess.sAppArgsStarterLocation +
                                                     " -C" + mWebS1ServerString);
                 


            }
            catch (Exception ex)
            {
                JALRABEXException.Publish("Updater(R2) - Unable To Run Application", ex, true);
            }
            
        }

        /// <summary>
        /// Get Application Update Status
        /// </summary>
        /// <param name="sWebVersion"></param>
        /// <param name="sVersion"></param>
        /// <returns></returns>
        private int getAppUpdateStatus(string sWebVersion, string sVersion)
        {
            if (sWebVersion == "0.0.0.0" && sVersion == "")
                return -1;
            else if (sWebVersion != "0.0.0.0" && sVersion == "")
                return 1;
            else if (sWebVersion == "0.0.0.0" && sVersion != "")
                return 0;
            else if (sWebVersion != "0.0.0.0" && sVersion != "")
                if (new Version(sWebVersion).CompareTo(new Version(sVersion)) == 0)
                    return 0;
                else
                    return 1;

            // For non-null arguments the four branches above cover every combination.
            return -1;
        }

        /// <summary>
        /// Background Worker - Progress Changed Event
        /// </summary>
        private void bgworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar's current style serves as the display state. Continuous means a download is
            // under way and values are percentages; marquee means values are milestones.
            if (progressBar1.Style == ProgressBarStyle.Continuous)
            {
                progressBar1.Value = e.ProgressPercentage;
                lblMessage.Text = "Please Wait... Downloading Application (" + e.ProgressPercentage.ToString() + "%)";

                // The final 100 from downloadFile returns the bar to marquee and sets the
                // "Updating" label, so the 60 milestone that follows only repeats that state.
                if (e.ProgressPercentage == 100)
                {
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    progressBar1.MarqueeAnimationSpeed = 100;
                    lblMessage.Text = "Please Wait... Updating Application";
                }
            }
            else if (progressBar1.Style == ProgressBarStyle.Marquee)
            {
                if (e.ProgressPercentage == 10)
                    lblMessage.Text = "Please Wait... Checking Application";
                else if (e.ProgressPercentage == 50)
                {
                    // Speed is zeroed and Value reset so the continuous bar starts empty when the
                    // download begins.
                    progressBar1.Style = ProgressBarStyle.Continuous;
                    progressBar1.MarqueeAnimationSpeed = 0;
                    progressBar1.Value = 0;
                    lblMessage.Text = "Please Wait... Downloading Application";
                }
                else if (e.ProgressPercentage == 60)
                {
                    progressBar1.Style = ProgressBarStyle.Marquee;
                    progressBar1.MarqueeAnimationSpeed = 100;
                    lblMessage.Text = "Please Wait... Updating Application";
                }
                else if (e.ProgressPercentage == 90)
                    lblMessage.Text = "Please Wait... Starting Application";
            }
        }

        /// <summary>
        /// Background Worker - Completed Event
        /// </summary>
        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork finishes by any path, including early returns and
            // an unhandled exception, and ends the whole updater process.
            Application.Exit();
        }

        /// <summary>
        /// Download File
        /// </summary>
        /// <param name="sUrl"></param>
        /// <param name="sFile"></param>
        private void downloadFile(string sUrl, string sFile)
        {
            // Saves the caller's trace code so each step below can append its own suffix. For
            // example, a failure opening the output file leaves the caller's code followed by
            // "x10".
            string sTraceFlag = CurrentAccess.sTraceFlag;

            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            Uri oUri = new Uri(sUrl);
            CurrentAccess.sTraceFlag = sTraceFlag + "x02";
            HttpWebRequest oHttpWebRequest = (HttpWebRequest)WebRequest.Create(oUri);
            CurrentAccess.sTraceFlag = sTraceFlag + "x03";
            oHttpWebRequest.Proxy = JALRABEXUtility.getProxyInfo();
            CurrentAccess.sTraceFlag = sTraceFlag + "x04";
            // This first request is used only to learn ContentLength; the body is read through the
            // second connection that WebClient opens below.
            HttpWebResponse oHttpWebResponse = (HttpWebResponse)oHttpWebRequest.GetResponse();
            CurrentAccess.sTraceFlag = sTraceFlag + "x05";
            oHttpWebResponse.Close();

            CurrentAccess.sTraceFlag = sTraceFlag + "x06";
            long lFileSize = oHttpWebResponse.ContentLength;
            CurrentAccess.sTraceFlag = sTraceFlag + "x07";
            long lFileDownloadSize = 0;
            int iSize = 0;
            byte[] aBytes = new byte[1024];

            CurrentAccess.sTraceFlag = sTraceFlag + "x08";
            WebClient oWebClient = new WebClient();
            oWebClient.Proxy = JALRABEXUtility.getProxyInfo();
            CurrentAccess.sTraceFlag = sTraceFlag + "x09";
            Stream objStreamReader = oWebClient.OpenRead(oUri);

            CurrentAccess.sTraceFlag = sTraceFlag + "x10";
            // FileMode.Create truncates any existing file of this name, and FileShare.None keeps
            // others from opening it while it is written.
            FileStream ObjFileStream = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);

            CurrentAccess.sTraceFlag = sTraceFlag + "x11";
            // Copies in 1024-byte chunks until Read returns 0. Example: 512000 of 2048000 bytes
            // gives 0.25, reported as 25.
            while ((iSize = objStreamReader.Read(aBytes, 0, aBytes.Length)) > 0)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x12";
                ObjFileStream.Write(aBytes, 0, iSize);
                CurrentAccess.sTraceFlag = sTraceFlag + "x13";
                lFileDownloadSize = lFileDownloadSize + iSize;
                CurrentAccess.sTraceFlag = sTraceFlag + "x14";
                double x = (double)lFileDownloadSize;
                double y = (double)lFileSize;
                double z = x / y;
                int lPercentage = (int)(z * 100);

                CurrentAccess.sTraceFlag = sTraceFlag + "x15";
                // When the server sends no length, ContentLength is -1 and no intermediate
                // progress is reported, but the 100 after the loop is still sent.
                if (lFileSize > 0) bgworker.ReportProgress(lPercentage);

            }
            bgworker.ReportProgress(100);
            
            CurrentAccess.sTraceFlag = sTraceFlag + "x16";
            ObjFileStream.Close();
            CurrentAccess.sTraceFlag = sTraceFlag + "x17";
            objStreamReader.Close();
            CurrentAccess.sTraceFlag = sTraceFlag + "x18";
            oWebClient.Dispose();
        }


        /// <summary>
        /// Counts sysobjects rows with the table's name and returns true only for a count of
        /// exactly one. Any exception, including a failed connection, returns false, and DoWork
        /// then tries to create the table.
        /// </summary>
        public static bool isStatusTableExist()
        {
            try
            {
                SqlConnection gcCONN = new SqlConnection(VALNOLIAAppConfig.ConnectString);

                string sSQL;

                sSQL = "SELECT COUNT(*) AS bExist FROM sysobjects WHERE name = 'jalrabexTableStatus'";
                SqlCommand sqlcmd = new SqlCommand(sSQL, gcCONN);

                gcCONN.Open();
                int bExist = (int)sqlcmd.ExecuteScalar();
                gcCONN.Close();
                return (bExist == 1);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the status table with three required columns: company code, table name and last
        /// update time. Returns true on success and false on any exception, and DoWork ignores the
        /// result. Connects with VALNOLIAAppConfig.ConnectString rather than
        /// CurrentAccess.ConnectString.
        /// </summary>
        public static bool createStatusTable()
        {
            try
            {
                SqlConnection gcCONN = new SqlConnection(VALNOLIAAppConfig.ConnectString);
                gcCONN.Open();
                
                string sSql = "CREATE TABLE [dbo].[jalrabexTableStatus](";
                sSql += Environment.NewLine + "  [sCompanyCode] [nvarchar](50) NOT NULL,";
                sSql += Environment.NewLine + "  [sTableName] [nvarchar](50) NOT NULL,";
                sSql += Environment.NewLine + "  [dtLastUpdate] [datetime] NOT NULL";
                sSql += Environment.NewLine + "  ) ON [PRIMARY]";

                SqlCommand sqlcmd = new SqlCommand(sSql, gcCONN);
                sqlcmd.ExecuteNonQuery();
 
                gcCONN.Close();
                return true;
            }
            catch { return false; }
        }
    }
}
