/*
 * Starts the desktop application. Command-line switches set profile, mode and credential fields on
 * the shared CurrentAccess state, and those fields decide the folder layout and the App.config
 * that VALNOLIAAppConfig loads. A named mutex keyed on the executable path and profile stops a
 * second copy from running. The connection string comes either from a decrypted hosting argument
 * or from the loaded config; a shared SqlConnection is then opened and the database version is
 * checked. Only when the version matches does it offer license registration, prepare the audit
 * database and run frmMain, after which the shared connection is closed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.WinApp.frmUI;

namespace JALRABEX.WinApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Boolean isNewInstance;

            try
            {
                // Switches are matched on the trimmed, upper-cased text, but the -C, -U and -T
                // values come from the trimmed original, so their case survives. Any exception in
                // this try is swallowed by the empty catch, including Substring on an argument
                // shorter than two characters, and it skips the remaining arguments and the config
                // load below.
                foreach (String arg in args)
                {
                    // set profile argument & profile directory name
                    String argu = arg.Trim().ToUpper();
                    // A profile switch is exactly -P followed by two digits. For example, "-p07"
                    // becomes "-P07" and points the config folder at sAppPath\07 and PCID.config
                    // at sProgramDataPath\07. The two-character prefix is read before the length
                    // test, so it is taken for every argument.
                    if (argu.Substring(0, 2) == "-P" && argu.Length == 4 && "0123456789".Contains(argu.Substring(2, 1)) && "0123456789".Contains(argu.Substring(3, 1)))
                    {
                        CurrentAccess.sProfileArgs = argu;
                        CurrentAccess.sConfigPath = CurrentAccess.sAppPath + @"\" + argu.Substring(2, 2);
                        CurrentAccess.sRegConfig = CurrentAccess.sProgramDataPath + @"\" + argu.Substring(2, 2) + @"\PCID.config";
                        CurrentAccess.sAppConfig = CurrentAccess.sConfigPath + @"\App.config";
                        CurrentAccess.sPrinterConfig = CurrentAccess.sConfigPath + @"\Printer.config";
                    }
                    else if (argu.Substring(0, 2) == "-A")
                    {
                        CurrentAccess.isSAM = true;
                        // -A sets the mode flag and a tan standard colour, which later becomes
                        // SystemColor.
                        CurrentAccess.StandardColor = Color.FromArgb(210, 205, 180);
                    }
                    else if (argu.Substring(0, 2) == "-S")
                        CurrentAccess.sStarterVersion = argu.Substring(2);
                    else if (argu.Substring(0, 2) == "-E")
                        CurrentAccess.sStarterLocation = argu.Substring(2).Replace("*", " ");
                    else if (argu.Substring(0, 2) == "-C")
                    {
                        CurrentAccess.isHosting = true;
                        // The -C value is stored unparsed; later its first ten characters serve as
                        // the key and the rest as the encrypted connection string.
                        CurrentAccess.sEncryptConnection = arg.Trim().Substring(2);
                    }
                    else if (argu.Substring(0, 2) == "-U")
                        CurrentAccess.L_Username = arg.Trim().Substring(2);
                    else if (argu.Substring(0, 2) == "-T")
                        CurrentAccess.L_Password = arg.Trim().Substring(2);
                }

                // Paths set by -P above were built from the default sAppPath, so whenever either
                // mode flag is on they are all rebuilt here; this block must therefore follow the
                // whole argument loop.
                if (CurrentAccess.isSAM || CurrentAccess.isHosting)
                {
                    String appName = "";
                    if (CurrentAccess.isSAM && CurrentAccess.isHosting)
                        appName = @"\SAMR2";
                    else if (CurrentAccess.isSAM && !CurrentAccess.isHosting)
                        appName = @"\SAM";
                    else if (!CurrentAccess.isSAM && CurrentAccess.isHosting)
                        appName = @"\AC10R2";

                    // Each flag combination gets its own folder, both under sCyleZoPath and under
                    // CommonApplicationData, with an extra profile-digit folder when a profile was
                    // given.
                    CurrentAccess.sAppPath = CurrentAccess.sNorsaVexSystemPath + appName;
                    CurrentAccess.sUpdaterPath = CurrentAccess.sAppPath + @"\updater";
                    if (CurrentAccess.sProfileArgs != "")
                    {
                        CurrentAccess.sConfigPath = CurrentAccess.sAppPath + @"\" + CurrentAccess.sProfileArgs.Substring(2, 2);
                        CurrentAccess.sProgramDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CyleZo" + appName + @"\" + CurrentAccess.sProfileArgs.Substring(2, 2);
                    }
                    else
                    {
                        CurrentAccess.sConfigPath = CurrentAccess.sAppPath;
                        CurrentAccess.sProgramDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CyleZo" + appName;
                    }
                    CurrentAccess.sAppConfig = CurrentAccess.sConfigPath + @"\App.config";
                    CurrentAccess.sPrinterConfig = CurrentAccess.sConfigPath + @"\Printer.config";
                    CurrentAccess.sConfigFile = CurrentAccess.sConfigPath + @"\Config.xml";
                    CurrentAccess.sPeppolInvoice = CurrentAccess.sConfigPath + @"\Invoice.xml";
                    CurrentAccess.sRegConfig = CurrentAccess.sProgramDataPath + @"\PCID.config";
                }

                // XMLConfigFile must point at the final profile or mode folder before Init reads
                // it, so this comes after every path decision.
                VALNOLIAAppConfig.XMLConfigFile = CurrentAccess.sAppConfig;
                VALNOLIAAppConfig.Init();
            }
            catch { }

            // DebugMode.txt in the config folder forces the same flag and colour as -A, but paths
            // were already chosen, so no folders move.
            if (File.Exists(CurrentAccess.sConfigPath + @"\DebugMode.txt"))
            {
                CurrentAccess.isSAM = true;
                CurrentAccess.StandardColor = Color.FromArgb(210, 205, 180);
            }

            // The mutex name is the executable's full path with backslashes turned into
            // underscores and colons removed, plus the profile digits, so one executable can run
            // once per profile. For example, C:\App\x.exe with -P07 gives C_App_x.exe_07.
            string mutexId = Process.GetCurrentProcess().MainModule.FileName.Replace(@"\", "_").Replace(@":", "");
            if (CurrentAccess.sProfileArgs != "") mutexId = mutexId + "_" + CurrentAccess.sProfileArgs.Substring(2, 2);
            // Asking for initial ownership reveals whether another process already holds this
            // name; if one does, Main exits before touching any database.
            var mutex = new Mutex(true, mutexId, out isNewInstance);
            if (!isNewInstance)
            {
                JALRABEXMessageBox.Show("More than one instance running!");
                return;
            }

            CurrentAccess.SystemColor = CurrentAccess.StandardColor;
            
            if(CurrentAccess.isHosting) 
            {
                // The -C value must have at least ten characters: the first ten are the key and
                // the remainder is the ciphertext passed to Decrypt.
                string key = CurrentAccess.sEncryptConnection.Substring(0, 10);
                string enc = CurrentAccess.sEncryptConnection.Substring(10);

                CurrentAccess.ConnectString = JALRABEXEncrypt.Decrypt(enc, key);

                // The server name must carry a port after a colon. The test server uses that port
                // plus 809, e.g. 1433 gives 2242, and the test database name gets a _Test suffix.
                string port = JALRABEXDataBaseConnection.getServerName().Split(':')[1];
                string testPort = (JALRABEXConvert.ToInt32(port) + 809).ToString();

                CurrentAccess.ConnectStringTest = JALRABEXDataBaseConnection.getConnectionString(
                    JALRABEXDataBaseConnection.getServerName().Replace(":" + port, ":" + testPort),                     
                    JALRABEXDataBaseConnection.getDataBaseName() + "_Test", 
                    "jalrabex", "YOUR_TEST_DB_PASSWORD");
            }
            else // on Premise
            {
                // With no config found, only the setup form is shown, and then Main returns
                // without continuing startup in this run.
                if (!VALNOLIAAppConfig.ConfigFound)
                {
                    frmDataBaseSetup configFile = new frmDataBaseSetup();
                    configFile.ShowDialog();
                    configFile.Dispose();
                    return;
                }

                CurrentAccess.ConnectString = VALNOLIAAppConfig.ConnectString;
                // On premise, the test connection reuses the live server and credentials and only
                // swaps in the _Test database name.
                CurrentAccess.ConnectStringTest = JALRABEXDataBaseConnection.getConnectionString(
                    JALRABEXDataBaseConnection.getServerName(),
                    JALRABEXDataBaseConnection.getDataBaseName() + "_Test", 
                    JALRABEXDataBaseConnection.getUserID(), JALRABEXDataBaseConnection.getPassword());
            }
            // Pooling is turned off only for the test connection string.
            CurrentAccess.ConnectStringTest += ";pooling=false";

            // cnPublic stays open for the whole session and is closed only after the main form's
            // message loop ends.
            CurrentAccess.cnPublic = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectString);
            CurrentAccess.cnPublic.Open();

            CurrentAccess.isConnectionRunning = false;
            // An Azure database switches the hosting flag on even without -C, which makes the
            // audit branch below treat it as hosted. The table prefix becomes the user ID up to
            // any @, e.g. "acct@server" gives "acct".
            if(JALRABEXAzure.isAzureDB()) {
                CurrentAccess.isHosting = true;
                String userID = JALRABEXDataBaseConnection.getUserID();
                if (userID.Contains("@")) userID = userID.Split('@')[0];
                CurrentAccess.sTablePrefix = userID;
            }

            CurrentAccess.CategoryList = JALRABEXPublicList.getCategoryList();
            JALRABEXUtility.createChartCategoryTable();

            // frmMain runs only when the database version matches; every other path shows a
            // message and falls through to closing the connection.
            if (!JALRABEXVersion.isCorrectDataBaseVersion())
            {
                // An empty actual version is treated as a failed connection; the message names the
                // server only on premise.
                if (JALRABEXVersion.getActualDataBaseVersion() == "")
                {
                    if (CurrentAccess.isHosting)
                        JALRABEXMessageBox.Show("Cannot connect to server (" + JALRABEXDataBaseConnection.getDataBaseName() + ")!");
                    else
                        JALRABEXMessageBox.Show("Cannot connect to server (" + JALRABEXDataBaseConnection.getServerName() + " - " + JALRABEXDataBaseConnection.getDataBaseName() + ")!\nPlease ensure your server is SWITCHED ON!");
                }
                else
                {
                    String version = JALRABEXVersion.getDataBaseVersion();
                    String actualversion = JALRABEXVersion.getActualDataBaseVersion();
                    // Both version strings lose their first character before comparing. A result
                    // of 1 asks the user to update the database; any other result offers a program
                    // update.
                    if (JALRABEXVersion.CompareProductVersion(version.Substring(1), actualversion.Substring(1)) == 1)
                    {
                        JALRABEXMessageBox.Show("Your program Version is (" + version + ") different from the DataBase (" + actualversion + ")\nPlease update your DataBase!");
                    }
                    else
                    {
                        Boolean isUpdate = JALRABEXMessageBox.MsgboxYesNo("Your program Version is (" + version + ") different from the DataBase (" + actualversion + ")\nDo you want to update your program?");

                        if (isUpdate)
                            JALRABEXVersion.UpdateNow();
                    }
                }
            }
            else
            {
                String sql = "SELECT * FROM jalrabexLicense";
                DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                // An empty license table opens registration, and startup then continues whatever
                // that dialog did.
                if (dt.Rows.Count == 0)
                {
                    frmRegisterLicense regLicense = new frmRegisterLicense();
                    regLicense.ShowDialog();
                }

                if (!CurrentAccess.isHosting)
                {
                    // On premise, audit is enabled when the audit database already exists, or when
                    // it is created after the user agrees; declining disables it. Hosted databases
                    // always mark audit enabled without these checks.
                    if (!JALRABEXAudit.isAuditDataBaseExist())
                    {
                        if (JALRABEXMessageBox.MsgboxYesNo("Audit database NOT exist!\nCreate?"))
                        {
                            if (JALRABEXAudit.CreateAuditDataBase())
                            {
                                CurrentAccess.isAuditEnable = true;
                                JALRABEXMessageBox.Show("Audit database created!");
                            }
                        }
                        else CurrentAccess.isAuditEnable = false;
                    }
                    else CurrentAccess.isAuditEnable = true;

                    if (CurrentAccess.isAuditEnable)
                    {
                        // An enabled but invalid audit database stops startup before the main form
                        // opens.
                        if (JALRABEXAudit.isAuditDataBaseVaild())
                            JALRABEXAudit.SyncDBSystemTable();
                        else
                        {
                            JALRABEXMessageBox.Show("Cannot Initialize Audit database!");
                            return;
                        }
                    }
                }
                else CurrentAccess.isAuditEnable = true;

                CurrentAccess.jalrabexLicenseLogin = new JALRABEXLicenseLogin();
                Application.Run(new frmMain());
            }

            try
            {
                CurrentAccess.cnPublic.Close();
                CurrentAccess.cnPublic.Dispose();
            }
            catch { }

            // Referencing the mutex here keeps it from being collected, and its name released,
            // while the main form runs.
            GC.KeepAlive(mutex);
            return;
        }
    }
}
