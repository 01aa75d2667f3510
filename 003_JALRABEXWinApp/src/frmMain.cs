/*
 * Runs the application's main MDI window. On load it reads the licence and maintenance status into
 * CurrentAccess, shows any expiry or news notices, then loops through login and company selection
 * until both are set. After that it builds the menus and opens the startup panels for the chosen
 * company. The form and its handlers share state through the static CurrentAccess and CurrentApp:
 * the cnPublic connection, sSystemStatus, the user and company ids, and SystemColor, which also
 * marks live or testing mode. Most Tools items go ahead only when sSystemStatus is "OK", and most
 * child forms open to the right of the docked menu form. A timer runs the post-load work once,
 * then checks the connection every 20 minutes, and closing the window may offer a database backup.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.Library;
using JALRABEX.WinApp.frmUI;
using JALRABEX.WinApp.frmRpt;
using System.IO;
using System.Xml;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// One timer serves two phases. Form_Load starts it at 1 ms so timer_Tick runs the
        /// post-load work, and timer_Tick then switches it to timer_Ticker on a 20-minute interval.
        /// </summary>
        private Timer timer = new Timer();

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Licence status and maintenance data are set first because
        /// UserAccess, DisplayMenu and the Tools handlers all read CurrentAccess.sSystemStatus.
        /// Login and company selection come last, and the timer starts only when a real user id
        /// comes back.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            #region App Load (Startting extra programes and wordking in background)
            // The icon follows the SAM flag, so both product builds share this form.
            if (CurrentAccess.isSAM)
                this.Icon = global::JALRABEX.WinApp.Properties.Resources.SAM;
            else
                this.Icon = global::JALRABEX.WinApp.Properties.Resources.AC;
            // Setting TopMost to true and then straight back to false brings the window to the
            // front once without keeping it above other applications.
            this.SetDesktopLocation(0, 0);

            this.TopMost = true;
            this.TopMost = false;

            mTestMode.Visible = false;
            // The computer id is kept in VALNOLIAUtility.sPCID so later code can read it without
            // asking the licence client again.
            VALNOLIAUtility.sPCID = JALRABEXLicenseClient.PCInfo.ComputerID();

            string sSQLCompany = "SELECT iCompany_id, sCompanyCode, sCompanyName, sCompanyRegNum,";
            sSQLCompany += System.Environment.NewLine + "sCompanyAddr1, sCompanyAddr2, sCompanyAddr3,";
            sSQLCompany += System.Environment.NewLine + "sCompanyContact, sCompanyFax, sCompanyEmail, sCompanyWebsite,";
            sSQLCompany += System.Environment.NewLine + "isCompanyGstRegistered, sCompanyGstNum,";
            sSQLCompany += System.Environment.NewLine + "sCurrencyAcc, sCurrencyGst, sOtherProperties,";
            sSQLCompany += System.Environment.NewLine + "sChartExchange, sChartExchangeTax, sChartAdjustment, sCompanyDateFormat";
            sSQLCompany += System.Environment.NewLine + "FROM jalrabexCompany ORDER BY sCompanyName";
            // Registers the company buffer item with its query text, which lists companies by
            // name, and sCompanyCode as its key column.
            CurrentAccess.buffer.bfCompany = new JALRABEXBufferItem("jalrabexCompany", sSQLCompany, new string[] { "sCompanyCode" });

            // Switch stays hidden until SelectCompany reports that more than one company exists.
            mChange.Visible = false;

            //Validate License Upfront
            string sLicenseInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(true);
            // Empty licence info marks the system as unregistered and leaves the status as "". The
            // Tools handlers later report that value as an unreachable server.
            if (sLicenseInfo == "")
            {
                CurrentApp.isSystemRegistered = false;
                CurrentAccess.sSystemStatus = "";
            }
            else
            {
                // The handlers in this form act on the status values "OK", "MAINTENANCE",
                // "EXPIRE", "ERROR" and "". Any other value falls into their "Invalid Request"
                // branches.
                CurrentAccess.sSystemStatus = JALRABEXLicenseServer.getLicenceStatus(sLicenseInfo);
                if (CurrentAccess.sSystemStatus == "EXPIRE")
                {
                    JALRABEXMessageBox.Show("System Has Expired!");
                    Close();
                }
                // Only "ERROR" counts as unregistered here. Any other non-empty status, including
                // "EXPIRE" and "MAINTENANCE", sets isSystemRegistered to true.
                if (CurrentAccess.sSystemStatus == "ERROR")
                    CurrentApp.isSystemRegistered = false;
                else
                    CurrentApp.isSystemRegistered = true;
            }
            if (CurrentApp.isSystemRegistered)
            {
                CurrentApp.isPCRegistered = true;
            }
            else
            {
                // The message tells an empty licence apart from an "ERROR" status. The first reads
                // as not registered or corrupted, the second as not under maintenance.
                if (sLicenseInfo == "")
                    JALRABEXMessageBox.Show("System Not Registered!\n-- or --\nRegistration Data Corrupted!");
                else
                    JALRABEXMessageBox.Show("System Not Under Maintenance!");
            }

            // The maintenance data comes back as "date|days". For example, a result with -45 after
            // the '|' stores the part before it in sMaintenanceDate and -45 in iMaintenanceDay.
            string sMaintenanceDate = JALRABEXLicenseServer.getMaintenanceDate();
            if (sMaintenanceDate != "")
            {
                string[] s = sMaintenanceDate.Split('|');
                // A non-empty value with no '|' makes s[1] throw, and nothing in this method
                // catches it.
                CurrentAccess.sMaintenanceDate = s[0];
                CurrentAccess.iMaintenanceDay = JALRABEXConvert.ToInt32(s[1]);
            }
            // Under "MAINTENANCE", hosted installations get the hosting-expired notice and the
            // window is asked to close. Other installations get the warranty-expired notice and
            // carry on.
            if (CurrentAccess.sSystemStatus == "MAINTENANCE")
            {
                if (CurrentAccess.isHosting)
                {
                    showWebExpiredMessage(true);
                    Close();
                }
                else
                    showExpiredMessage(true);
            }
            else if (CurrentAccess.sSystemStatus == "OK" && CurrentAccess.iMaintenanceDay < 0)
            {
                // A negative iMaintenanceDay is read as the number of days left before expiry, and
                // iDay is its size. For example, -45 gives iDay 45.
                int iDay = CurrentAccess.iMaintenanceDay * -1;
                bool bShow = false;
                Random rnd = new Random();
                if (CurrentAccess.isHosting)
                {
                    // For hosted installations the notice is random. With 31 to 89 days left,
                    // rnd.Next(4) returns 0 to 3, so the notice shows about one launch in four.
                    // With 11 to 30 days, rnd.Next(2) gives one in two. With 10 days or fewer it
                    // shows on every launch, and with 90 or more it never shows. For example, iDay
                    // 45 gives the one-in-four chance.
                    if (iDay < 90 && iDay > 30)
                    {
                        if (rnd.Next(4) == 0)
                            bShow = true;
                    }
                    else if (iDay <= 30 && iDay > 10)
                    {
                        if (rnd.Next(2) == 0)
                            bShow = true;
                    }
                    else if (iDay <= 10)
                        bShow = true;
                    if (bShow)
                        showWebExpiredMessage(false);
                }
                else
                {
                    // Non-hosted installations get the warning on every launch while fewer than 30
                    // days remain. For example, 29 days shows the warning and 30 does not.
                    if (iDay < 30)
                        showExpiredMessage(false);
                }
            }

            // The red Warranty Expired item lets the user open the expiry notice again later
            // through mExpired_Click.
            if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                mExpired.Visible = true;

            // Module items follow the licence flags, and Archive also needs status "OK". F5 and
            // Form C-S start hidden, and DisplayMenu decides them once a company is chosen.
            mRecur.Visible = JALRABEXLicenseClient.LicenseData.hasRecurModule;
            mRecurList.Visible = JALRABEXLicenseClient.LicenseData.hasRecurModule;
            mBatch.Visible = JALRABEXLicenseClient.LicenseData.hasBatchPrintModule;
            mArchive.Visible = JALRABEXLicenseClient.LicenseData.hasArchiveModule && CurrentAccess.sSystemStatus == "OK";
            mF5Submit.Visible = false;
            // Maldives GST depends on an add-on code, not on a licence module flag.
            mMaldives.Visible = JALRABEXUtility.ValidateAddon("TAX_FM_C1");
            mFormCS.Visible = false;

            // The optimised GST path is used only when jalrabexGLTax exists in the current schema.
            // The menu item stays hidden either way.
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexGLTax' AND schema_id IN (SELECT SCHEMA_ID())";
            // The query looks for jalrabexGLTax in the caller's default schema. Its row count sets
            // CurrentAccess.isGstOptimise, which submitF5ToolStripMenuItem_Click uses to choose
            // between the two GST submission forms.
            DataTable dt = JALRABEXUtility.getDataTable(sSQL);
            if (dt.Rows.Count == 0)
            {
                CurrentAccess.isGstOptimise = false;
                mGstOptimise.Visible = false;
            }
            else
            {
                CurrentAccess.isGstOptimise = true;
                mGstOptimise.Visible = false;
            }



            // The GST country comes from the licence and not from the company record.
            CurrentAccess.sGstCountry = JALRABEXLicenseClient.LicenseData.getSystemCountry();

            // Passing false keeps startup silent when the server has no news.
            this.loadNotification(false);

            // CurrentApp.fMain must be set before UserAccess runs, because DisplayMenu makes its
            // menu form and status panels MDI children of CurrentApp.fMain.
            CurrentApp.fMain = this;
            #endregion

            UserAccess();
            // UserAccess comes back with 0 or -1 when login was cancelled, failed, or the patch
            // step failed. In that case the application exits before the timer is started.
            if ((CurrentAccess.iUserId == 0) | (CurrentAccess.iUserId == -1))
            {
                Application.Exit();
                return;
            }
            else
            {
                // A 1 ms interval makes timer_Tick run as soon as the message loop is idle after
                // loading finishes.
                timer.Interval = 1;
                this.timer.Tick += new System.EventHandler(this.timer_Tick);
                this.timer.Start();
            }
        }

        /// <summary>
        /// Shows the server's news at most once per day. bPrompt, which only the News menu sets to
        /// true, decides whether the user is told when there is no news.
        /// </summary>
        private void loadNotification(bool bPrompt)
        {
            try
            {
                // If Notice.xml holds today's date in yyyy-MM-dd form, the server is not asked.
                // Any error while reading the file, including a missing Date element, is swallowed
                // and the server is asked anyway.
                string sPath = CurrentAccess.sConfigPath + "\\Notice.xml";
                if (File.Exists(sPath))
                {
                    XmlDocument xmlConfig = new XmlDocument();
                    xmlConfig.Load(sPath);
                    XmlNode node = xmlConfig.GetElementsByTagName("Date")[0];
                    string s = node.InnerText;
                    if (s == JALRABEXDate.Now().ToString("yyyy-MM-dd"))
                        return;
                }
            }
            catch
            {
            }

            string sServerURL = "http://webservice.example/reg/Services/AConline.aspx";
            string s2 = "";
            try
            {
                string sPageName = "pdt=Notice";
                // When TrialNotice.config exists, a different page parameter is requested. Hosted
                // installations also send a different type parameter.
                if (File.Exists(CurrentAccess.sConfigPath + "\\TrialNotice.config"))
                    sPageName = "pdt=Notice2";
                string sType = "type=AC10";
                if (CurrentAccess.isHosting)
                    sType = "type=AC10R2";
                string sLicenseInfo = JALRABEXLicenseClient.LicenseData.getLicenceInfo(false);
                // The licence text is cleaned by RemoveUnwantedChar and sent as the info
                // parameter, and only the first element of the reply is used. Any exception leaves
                // s2 empty, which is then handled like "no news".
                s2 = JALRABEXLicenseServer.getServerResponse(sServerURL + "?" + sPageName + "&" + sType + "&info=" + JALRABEXUtility.RemoveUnwantedChar(sLicenseInfo))[0];
            }
            catch
            {
            }
            if (s2 != "")
            {
                // The reply's '|'-separated fields go straight to frmNotification, which is shown
                // modally and disposed afterwards.
                string[] s3 = s2.Split('|');
                frmNotification c = new frmNotification(s3);
                c.ShowDialog();
                c.Dispose();
            }
            else
            {
                if (bPrompt)
                    JALRABEXMessageBox.Show("There is currently no news available", "NorsaVex");
            }
        }
        /// <summary>
        /// Stopping the sender first keeps this one-time handler from firing again while it works.
        /// After caching the report viewer and closing the splash form, it moves the timer to
        /// timer_Ticker every 1,200,000 ms, which is 1,200 seconds or 20 minutes. Removing the
        /// handler with a new delegate works because delegate equality compares the target and the
        /// method.
        /// </summary>
        private void timer_Tick(System.Object Sender, System.EventArgs e)
        {
            ((Timer)Sender).Stop();

            this.CacheReportViewer();

            CloseSplashScreen();
            timer.Interval = 1200000;
            this.timer.Tick -= new System.EventHandler(this.timer_Tick);
            this.timer.Tick += new System.EventHandler(this.timer_Ticker);
            this.timer.Start();
        }
        private void timer_Ticker(System.Object Sender, System.EventArgs e)
        {
            // isConnectionRunning keeps a new check from starting while a previous one is still
            // marked as running.
            if (!CurrentAccess.isConnectionRunning)
                VALNOLIAUtility.checkConnection(CurrentAccess.cnPublic);
        }
        /// <summary>
        /// Opens the about form that matches the build as an MDI child with isSplashScreen set.
        /// CloseSplashScreen later finds it by the form's Name.
        /// </summary>
        private void LoadSplashScreen()
        {
            if (JALRABEXLicenseClient.LicenseData.isSuiteVersion)
            {
                frmAboutSuite FormName = new frmAboutSuite();
                FormName.MdiParent = this;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.isSplashScreen = true;
                FormName.Show();
            }
            else if (CurrentAccess.isSAM)
            {
                frmAboutSAM FormName = new frmAboutSAM();
                FormName.MdiParent = this;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.isSplashScreen = true;
                FormName.Show();
            }
            else
            {
                frmAbout FormName = new frmAbout();
                FormName.MdiParent = this;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.isSplashScreen = true;
                FormName.Show();
            }
        }
        private void CloseSplashScreen()
        {
            // Works on a copy of the MDI children and closes the first about-type form it finds.
            // The break means at most one form is closed per call.
            Form[] fa = this.MdiChildren;
            foreach (Form fc in fa)
            {
                if ((fc.Name == "frmAbout") | (fc.Name == "frmAboutSuite") | (fc.Name == "frmAboutSAM"))
                {
                    fc.Close();
                    break;
                }
            }
        }
        /// <summary>
        /// Showing and then hiding the viewer makes sure the form is created and loaded without
        /// leaving it on screen.
        /// </summary>
        private void CacheReportViewer()
        {
            frmUI.frmCacheReportViewer FormName = new frmUI.frmCacheReportViewer();
            FormName.Show();
            FormName.Hide();
        }
        /// <summary>
        /// Runs login and company selection, calling itself again until both a user id and a
        /// company id are set. It stops early when the user id becomes -1 (exit) or stays 0, and
        /// Form_Load checks for those values after it returns.
        /// </summary>
        private void UserAccess()
        {
            #region User Access
            // Until a company is chosen the title shows only the product version, with "V"
            // replaced by "SN". For example, "V1.2" would show as "[SN1.2]". The title is replaced
            // by the main title once a company is selected.
            this.Text = "[" + JALRABEXVersion.getProductVersion().Replace("V", "SN") + "]";
            // Login is shown only when no user is set. That is why Switch, which keeps the user
            // id, goes straight to company selection.
            if (CurrentAccess.iUserId == 0)
                UserLogin();
            #endregion

            #region Invalid Identifier
            if (CurrentAccess.iUserId == -1)
            {
                Application.Exit();
                return;
            }
            #endregion

            #region User check for valid company
            // When no company row exists at all, the company creation dialog runs first so that
            // SelectCompany has something to offer.
            Company company = new Company(CurrentAccess.cnPublic);
            company.Open(false);
            if (!company.Read())
            {
                frmCompanyNew f = new frmCompanyNew();
                f.ShowDialog();
                f.Dispose();
            }
            #endregion

            #region Company Access
            if (CurrentAccess.iUserId != 0)
            {
                SelectCompany();
                // Both ids must be non-zero before the title, the licence check and the menus are
                // set up. Otherwise the method calls itself to ask again.
                if ((CurrentAccess.iUserId != 0) & (CurrentAccess.iCompanyId != 0))
                {
                    this.Text = JALRABEXUtility.getSystmMainTitle();
                    CheckLicense();
                    DisplayMenu();
                }
                else
                    this.UserAccess();
            }
            else
                this.UserAccess();
            #endregion
        }
        private void UserLogin()
        {
            // Activating the main window first makes the modal login dialog appear in front of it.
            this.Activate(); 
            
            // The shared connection is closed and reopened, and the licence login is ended, so
            // each login starts from a freshly opened cnPublic and no held licence seat.
            CurrentAccess.cnPublic.Close();
            CurrentAccess.cnPublic.Open();
            CurrentAccess.jalrabexLicenseLogin.Logout();
             
            bool b = this.hadDefaultLogin();
            
            frmUI.frmLogin f = new frmUI.frmLogin(b);
            // When hadDefaultLogin is true, the login form is made wider, 610 instead of 315
            // pixels, to give the form room for its default-login layout.
            if (!b)
                f.Size = new Size(315, 270);
            else
                f.Size = new Size(610, 270);
            f.ShowDialog();
            f.Dispose();

            if (CurrentAccess.iUserId != -1)
            {
                // After any login that did not set -1, the "Patch" loading task runs. If it fails,
                // the user id is set to -1, which makes UserAccess exit the application.
                frmLoading l = new frmLoading("Patch");
                l.ShowDialog();
                if (!l.bSuccess)
                    CurrentAccess.iUserId = -1;
                else
                {
                    // A positive CompareProductVersion means the running program is newer than the
                    // version stored in the database, so the stored version is raised. An equal or
                    // older program leaves it unchanged.
                    if (JALRABEXVersion.CompareProductVersion(JALRABEXVersion.getProductVersion(), JALRABEXVersion.getProductVersionFromDataBase()) > 0)
                        JALRABEXVersion.setProductVersionToDataBase(JALRABEXVersion.getProductVersion());
                }
                l.Dispose();
            }
            // BASIC accounts lose the PEPPOL, email credit and warranty items, and every other
            // account type gets them. AI Analysis is hidden in both branches.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.BASIC)
            {
                mPeppolApi.Visible = false;
                mPeppolCredit.Visible = false;
                mPeppolReport.Visible = false;
                mEmailCredit.Visible = false;
                mCheckWarranty.Visible = false;
                mAI.Visible = false;
            }
            else
            {
                mPeppolApi.Visible = true;
                mPeppolCredit.Visible = true;
                mPeppolReport.Visible = true;
                mCheckWarranty.Visible = true;
                mEmailCredit.Visible = true;
                mAI.Visible = false;
            }

            // The PEPPOL settings are loaded just before the C5 flags are read. The InvoiceNow log
            // and report items appear only for a C5 user whose C5 setup is ready.
            JALRABEXPeppolSetting peppolSetting = new JALRABEXPeppolSetting();
            peppolSetting.Load();
            if (CurrentAccess.isC5User)
            {
                mGSTInvoiceNowReport.Visible = CurrentAccess.isC5Ready;
                mGSTInvoiceNowLog.Visible = CurrentAccess.isC5Ready;
            }
            else
            {
                mGSTInvoiceNowReport.Visible = false;
                mGSTInvoiceNowLog.Visible = false;
            }
        }
        /// <summary>
        /// Looks up the user "Admin", decrypts the stored password and returns true when it equals
        /// the fixed literal in this method. It returns false when no Admin row is found or the
        /// password differs.
        /// </summary>
        public bool hadDefaultLogin()
        {
            User user = new User(CurrentAccess.cnPublic);
            user.sUserId = "Admin";
            user.SelectFilter = User.SelectFilters.All;
            user.WhereFilter = User.WhereFilters.sUserId;

            user.Open(false);
            if (user.Read())
            {
                string sPwd = JALRABEX.Utility.JALRABEXEncrypt.Decrypt(user.sUserPassword);
                if (sPwd == "12345")
                    return true;
            }
            return false;
        }
        private void SelectCompany()
        {
            frmUI.frmCompany FormName = new frmUI.frmCompany();
            FormName.ShowDialog();
            // isOnlyCompany hides Switch when there is nothing to switch to.
            if (FormName.isOnlyCompany)
                mChange.Visible = false;
            else
                mChange.Visible = true;
            FormName.Dispose();
        }
        private void CheckLicense()
        {
            // The check dialog runs only when the licence server asks for it. An invalid result
            // exits the application for BASIC accounts, while other account types carry on.
            if (JALRABEXLicenseServer.isCheckingRequired())
            {
                frmUI.frmCheckLicense FormName = new frmUI.frmCheckLicense();
                FormName.ShowDialog();
                if (!FormName.isLicenseValid && CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.BASIC)
                {
                    Application.Exit();
                    return;
                }
                else
                    FormName.Dispose();
            }
        }
        /// <summary>
        /// Used for every quoted value in this form's SQL. Adding "" turns null into an empty
        /// string, and each single quote is doubled, so A'B becomes A''B.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue + "").Replace("'", "''");
        }
        /// <summary>
        /// Builds the company-specific menus and startup panels. It runs after a company is
        /// selected and again after each switch into or out of testing mode, and it creates a new
        /// docked menu form each time.
        /// </summary>
        private void DisplayMenu()
        {
            if (!CurrentAccess.isGstOptimise)
            {
                if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.BASIC)
                    mGstOptimise.Visible = false;
                else
                    mGstOptimise.Visible = false;
            }

            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.TEST)
                mFormCS.Visible = true;

            // Register PEPPOL is kept hidden, and its handler stays reachable only through code.
            mRegisterPEPPOL.Visible = false;
            JALRABEXPeppolSetting peppolSetting = new JALRABEXPeppolSetting();
            peppolSetting.Load();

            // The "Buffer" loading task runs modally here, before the user preferences are read
            // and any child form opens.
            frmLoading l = new frmLoading("Buffer");
            l.ShowDialog();

            l.Dispose();

            // Sort preferences are stored per user and company. Without a row, business partners
            // sort by Name and charts and items by Code.
            UserDefault ud = new UserDefault(CurrentAccess.cnPublic);
            ud.sCompanyCode = CurrentAccess.sCompanyCode;
            ud.sUserId = CurrentAccess.sUserId;
            ud.WhereFilter = UserDefault.WhereFilters.IX_jalrabexUserDefault;
            ud.Open(false);
            if (ud.Read())
            {
                CurrentAccess.eBPSort = JALRABEXCombobox.GetComboSortTypeEnum(ud.sEmployeeSort);
                CurrentAccess.eChartSort = JALRABEXCombobox.GetComboSortTypeEnum(ud.sChartSort);
                CurrentAccess.eItemSort = JALRABEXCombobox.GetComboSortTypeEnum(ud.sItemSort);
            }
            else
            {
                CurrentAccess.eBPSort = JALRABEXCombobox.ComboSortTypeEnum.Name;
                CurrentAccess.eChartSort = JALRABEXCombobox.ComboSortTypeEnum.Code;
                CurrentAccess.eItemSort = JALRABEXCombobox.ComboSortTypeEnum.Code;
            }
            JALRABEXScreenLayout.iButtonHeight = CurrentAccess.iButtonSize;

            // Dashboards are offered only in the SAM build, and each one follows its own access
            // flag.
            if (CurrentAccess.isSAM)
            {
                mDashboard.Visible = CurrentAccess.isMgtDash;
                mDashboardSales.Visible = CurrentAccess.isSaleDash;
            }
            else
            {
                mDashboard.Visible = false;
                mDashboardSales.Visible = false;
            }

            // F5 submission starts hidden, is shown when the licence has the module and the
            // company flag is set, and a TEST account overrides both. For example, with no module
            // on a TEST account it is still shown.
            mF5Submit.Visible = false;
            if (JALRABEXLicenseClient.LicenseData.hasF5SubmitModule)
                mF5Submit.Visible = CurrentAccess.isF5Submit;
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.TEST)
                mF5Submit.Visible = true;

            // Form C-S follows the same three steps as F5, so its earlier TEST-only setting is
            // overridden here.
            mFormCS.Visible = false;
            if (JALRABEXLicenseClient.LicenseData.hasCSSubmitModule)
                mFormCS.Visible = CurrentAccess.isCSSubmit;
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.TEST)
                mFormCS.Visible = true;

            if (CurrentAccess.isEmailReady)
                mEmailSetting.Visible = true;
            else
                mEmailSetting.Visible = false;

            // The menu form docks on the left and is stored in CurrentApp.fMenu. Other child forms
            // use its Left plus Width as their x position so they open beside it.
            frmMenu f = new frmMenu();
            f.MdiParent = CurrentApp.fMain;
            f.Dock = DockStyle.Left;
            f.Show();
            CurrentApp.fMenu = f;

            // Data Molino needs both the licence flag and the New right on the frmSI form.
            cUserRights.Right r = cUserRights.getFormRight("frmSI");
            if (JALRABEXLicenseClient.LicenseData.hasDataMolino && r.Newable)
                mDM.Visible = true;
            else
                mDM.Visible = false;

            // Any period control row for the company counts as set up. When there is none, the
            // financial period dialog opens so a period exists before work starts.
            PeriodControlDtl pdtl = new PeriodControlDtl(CurrentAccess.cnPublic);
            pdtl.sCompanyCode = CurrentAccess.sCompanyCode;
            pdtl.WhereFilter = PeriodControlDtl.WhereFilters.sCompanyCode;
            pdtl.OrderByFilter = PeriodControlDtl.OrderByFilters.VALNOLIAOrderByCustom;
            pdtl.VALNOLIAOrderByCustom = PeriodControlDtlDCSchema.dtStartDate;
            pdtl.Open(false);
            if (!pdtl.Read())
            {
                frmUI.frmFinancialPeriod FormName = new frmUI.frmFinancialPeriod();
                FormName.ShowDialog();
                FormName.Dispose();
            }

            // iTop stacks the status panels down the right edge. Each panel's x is the main width
            // minus its own width minus 20. For example, with a width of 1234 and a 300-wide
            // panel, x is 914, and after a 150-high panel the next one starts at y 150.
            int iTop = 0;
            // The backup panel is considered only when auditing is on and the system is not
            // hosted. It appears when the audit row says backups are disabled yet a backup type is
            // recorded.
            if (CurrentAccess.isAuditEnable && !CurrentAccess.isHosting)
            {
                DataRow dr = JALRABEXAudit.getDBSystem();
                if (dr != null)
                {
                    bool bEnable = JALRABEXConvert.ToBoolean(dr["isBackupEnable"]);
                    string sType = dr["sBackupType"] + "";
                    if ((!bEnable) && (sType != ""))
                    {
                        // For BASIC accounts the panel goes only to system administrators or users
                        // allowed into frmBackupAuto. Other account types see it whenever the
                        // condition above holds.
                        if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.BASIC)
                        {
                            if (CurrentAccess.isSysAdmin || cUserRights.isFormAllowAccess("frmBackupAuto"))
                            {
                                frmBackupStatus FormName = new frmBackupStatus();
                                FormName.MdiParent = CurrentApp.fMain;
                                FormName.StartPosition = FormStartPosition.Manual;
                                FormName.Location = new System.Drawing.Point(this.Width - FormName.Width - 20, iTop);
                                FormName.Show();
                                iTop += FormName.Height;
                            }
                        }
                        else
                        {
                            frmBackupStatus FormName = new frmBackupStatus();
                            FormName.MdiParent = CurrentApp.fMain;
                            FormName.StartPosition = FormStartPosition.Manual;
                            FormName.Location = new System.Drawing.Point(this.Width - FormName.Width - 20, iTop);
                            FormName.Show();
                            iTop += FormName.Height;
                        }
                    }
                }
            }

            // InvoiceNow registration is offered to C5 administrators of PEPPOL-ready companies.
            // Its caption reads Activation until C5 is ready and Deactivation after.
            if (CurrentAccess.isC5Admin && CurrentAccess.isPeppolReady)
            {
                mGSTInvoiceNowReg.Visible = true;
                if (!CurrentAccess.isC5Ready)
                    mGSTInvoiceNowReg.Text = "GST InvoiceNow - Activation";
                else
                    mGSTInvoiceNowReg.Text = "GST InvoiceNow - Deactivation";
            }
            else
                mGSTInvoiceNowReg.Visible = false;
            
            // With low stock, the add-on code chooses which stock status panel variant opens.
            if (JALRABEXUtility.hasLowStock())
            {
                if (JALRABEXUtility.ValidateAddon("POP_LS_C1"))
                {
                    frmUI.frmStockStatus2 FormName = new frmUI.frmStockStatus2();
                    FormName.MdiParent = CurrentApp.fMain;
                    FormName.StartPosition = FormStartPosition.Manual;
                    FormName.Location = new System.Drawing.Point(this.Width - FormName.Width - 20, iTop);
                    FormName.Show();
                    iTop += FormName.Height;
                }
                else
                {
                    frmUI.frmStockStatus FormName = new frmUI.frmStockStatus();
                    FormName.MdiParent = CurrentApp.fMain;
                    FormName.StartPosition = FormStartPosition.Manual;
                    FormName.Location = new System.Drawing.Point(this.Width - FormName.Width - 20, iTop);
                    FormName.Show();
                    iTop += FormName.Height;
                }
            }
            // The unposted-document panel is the last one stacked, so iTop is not advanced after
            // it.
            if (JALRABEXUtility.hasUnpostDocument())
            {
                frmUI.frmUnpostStatus FormName = new frmUI.frmUnpostStatus();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.Manual;
                FormName.Location = new System.Drawing.Point(this.Width - FormName.Width - 20, iTop);
                FormName.Show();
            }

            if (JALRABEXLicenseClient.LicenseData.hasRecurModule)
            {
                // When any recurring entries exist, automated transactions are run first, then the
                // recur list opens at the top, to the right of the menu.
                if (JALRABEXRecur.getRecurTable("", false).Rows.Count > 0)
                {
                    JALRABEXRecur.recurAutomateTransaction();
                    frmRecurList FormName = new frmRecurList();
                    FormName.MdiParent = CurrentApp.fMain;
                    FormName.StartPosition = FormStartPosition.Manual;
                    FormName.Location = new System.Drawing.Point(CurrentApp.fMenu.Left + CurrentApp.fMenu.Width, 0);
                    FormName.Show();
                }
            }
            // The sample-data notice is checked before the GST reminders, so it appears ahead of
            // them.
            checkSampleData();

            DateTime d = DateTime.Now;
            // For companies not registered for GST, turnover is checked for the previous calendar
            // year, iYear.
            if (!CurrentAccess.isCompanyGstRegistered)
            {
                int iYear = d.Year - 1;
                bool bPrompt = true;
                try
                {
                    // ReminderRevenue.txt holds a year. A value of iYear or later turns the prompt
                    // off. A missing or unreadable file is swallowed, and the prompt stays on.
                    using (StreamReader sr = new StreamReader(CurrentAccess.sConfigPath + "\\ReminderRevenue.txt"))
                    {
                        string s = sr.ReadLine();
                        int i = JALRABEXConvert.ToInt32(s);
                        if (i >= iYear)
                            bPrompt = false;
                    }
                }
                catch { }

                if (bPrompt)
                {
                    string start = JALRABEXDate.DateToDBString(new DateTime(iYear, 1, 1), true);
                    string end = JALRABEXDate.DateToDBString(new DateTime(iYear, 12, 31), false);
                    // Sums category '50' postings over January 1 to December 31 of iYear, adding
                    // non-debit lines and subtracting debit lines. Because the WHERE clause keeps
                    // only '50', the ELSE branch is not reached. For example, credits of 1,200,000
                    // and debits of 100,000 give 1,100,000.
                    string sSQL = "SELECT SUM(CASE WHEN sCategoryCode = '50' THEN (CASE WHEN isGLDebit = 0 THEN nGLAAmt ELSE -nGLAAmt END) ELSE (CASE WHEN isGLDebit = 0 THEN -nGLAAmt ELSE nGLAAmt END) END) AS Amount FROM jalrabexGLSummary gl LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND dtGLPostDate >= '" + start + "' AND dtGLPostDate <= '" + end + "' AND sCategoryCode IN ('50')";
                    DataTable dt = JALRABEXUtility.getDataTable(sSQL);
                    decimal dAmt = 0;
                    // With no rows the amount stays 0, so no reminder follows.
                    if (dt.Rows.Count > 0)
                        dAmt = JALRABEXConvert.ToDecimal(dt.Rows[0][0]);
                    // Only an amount strictly above 1,000,000 triggers a reminder. For example,
                    // exactly 1,000,000 does not.
                    if (dAmt > 1000000)
                    {
                        // The message text depends on whether now falls before January 31 of
                        // iYear. Answering Yes opens the GST registration calculator page with the
                        // system's default handler.
                        if (DateTime.Now < new DateTime(iYear,1,31))
                        { 
                            if (MessageBox.Show("Your total turnover for the past 12 months has exceeded S$1 million. Check if you are required to register for GST using the GST Registration Calculator and register on time to avoid penalties.\n\nGo to GST Registration Calculator website?",
                            "GST Registration Reminder", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                System.Diagnostics.Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx?target=MGSTRegOnbWelcomePage");
                        }
                        else
                        {
                            if (MessageBox.Show("Your total turnover for the year " + iYear.ToString() + " has exceeded S$1 million.Check if you are required to register for GST using the GST Registration Calculator. If you register late, you will need to pay GST on your past sales even if you did not collect any GST from your customers. Avoid this by registering for GST on time.\n\nGo to GST Registration Calculator website?",
                            "GST Registration Reminder", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                System.Diagnostics.Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx?target=MGSTRegOnbWelcomePage");
                        }
                    }
                }
            }
            else
            {
                // ReminderGst.txt holds the marker of the last GST reminder shown. A missing file
                // leaves the marker empty, so a reminder can show.
                string sGSTReminder = "";
                try
                {
                    using (StreamReader sr = new StreamReader(CurrentAccess.sConfigPath + "\\ReminderGst.txt"))
                    {
                        sGSTReminder = sr.ReadLine();
                    }
                }
                catch { }
                // Only the first reminder row of the company is used. Without a row, no GST
                // reminder is shown.
                string str = "SELECT sReminderPeriod FROM [jalrabexReminder] WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
                DataTable reminders = JALRABEXUtility.getDataTable(str);
                if (reminders.Rows.Count != 0)
                {
                    // "M" prompts every month. "Q1" prompts in months 1, 4, 7 and 10, "Q2" in 2,
                    // 5, 8 and 11, and "Q3" in 3, 6, 9 and 12. Any other value prompts never.
                    switch (reminders.Rows[0][0] + "")
                    {
                        case "M":
                            GSTPrompt(sGSTReminder, d);
                            break;
                        case "Q1":
                            if ((d.Month == 1) || (d.Month == 4) || (d.Month == 7) || (d.Month == 10))
                                GSTPrompt(sGSTReminder, d);
                            break;
                        case "Q2":
                            if ((d.Month == 2) || (d.Month == 5) || (d.Month == 8) || (d.Month == 11))
                                GSTPrompt(sGSTReminder, d);
                            break;
                        case "Q3":
                            if ((d.Month == 3) || (d.Month == 6) || (d.Month == 9) || (d.Month == 12))
                                GSTPrompt(sGSTReminder, d);
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Shows one of two GST filing reminders, depending on how close the date is to month end.
        /// The marker file keeps each message to one showing per month.
        /// </summary>
        private void GSTPrompt(string s, DateTime dtNow)
        {
            int iDay = dtNow.Day;
            // The threshold is month end minus 14 days. That is day 17 in a 31-day month, day 16
            // in a 30-day month and day 14 in a 28-day month.
            DateTime e = JALRABEXDate.MonthEnd(dtNow);
            e = e.AddDays(-14);
            // From the threshold day onwards the deadline message shows with marker yyyyMM plus
            // "02". Before it, the filing-rule message shows with marker yyyyMM plus "01". A month
            // whose early message was seen can still show the late one once.
            if (iDay >= e.Day)
            {
                if (s != (dtNow.ToString("yyyyMM") + "02"))
                {
                    JALRABEXMessageBox.Show("The filing deadline for your GST F5 return is approaching soon. To avoid costly penalties, log in to http://www.myTax.iras.gov.sg to file your return on time if you have not done so.", "GST Filing Reminder");
                    // Deleting and recreating the file leaves exactly one line, the marker just
                    // written, for the next launch to read.
                    JALRABEXUtility.DeleteFile(CurrentAccess.sConfigPath + "\\ReminderGst.txt");
                    using (StreamWriter sw = File.CreateText(CurrentAccess.sConfigPath + "\\ReminderGst.txt"))
                    {
                        sw.WriteLine(dtNow.ToString("yyyyMM") + "02");
                    }
                }
            }
            else
            {
                if (s != (dtNow.ToString("yyyyMM") + "01"))
                {
                    JALRABEXMessageBox.Show("You are required to file your GST F5 return within 1 month from the end of the accounting period. Log in to http://www.myTax.iras.gov.sg to file your return.", "GST Filing Reminder");
                    JALRABEXUtility.DeleteFile(CurrentAccess.sConfigPath + "\\ReminderGst.txt");
                    using (StreamWriter sw = File.CreateText(CurrentAccess.sConfigPath + "\\ReminderGst.txt"))
                    {
                        sw.WriteLine(dtNow.ToString("yyyyMM") + "01");
                    }
                }
            }
        }

        /// <summary>
        /// Warns once per company if sample transactions are present, using a non-blank
        /// sCompanyDateFormat as the signal to check.
        /// </summary>
        private void checkSampleData()
        {
            if (CurrentAccess.drCompany == null)
                 return;
            DataRow drCompany =CurrentAccess.drCompany;
            bool isPop = false;
            // Any non-blank sCompanyDateFormat counts, whatever its content. Case does not matter,
            // since only emptiness is tested.
            string sDateFormat =  drCompany["sCompanyDateFormat"] + "";
            if (sDateFormat.ToUpper().Trim() != "")
                isPop = true;

            if (isPop)
            {
                GL gl = new GL(CurrentAccess.cnPublic);
                gl.WhereFilter = GL.WhereFilters.ISCDWhereCustom;
                // GL rows whose sGLRef_10 is 'TRIAL' are taken as sample data.
                gl.VALNOLIAWhereCustom = " WHERE sCompanycode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sGLRef_10 = 'TRIAL' ";
                gl.Open(false);
                if (gl.Read())
                    JALRABEXMessageBox.Show("Please note that this company setup contains sample transaction data. Before using the system for actual or 'live' transactions, you are required to do a data purge.", "Important");
                // The flag is cleared whether or not sample rows were found, so this check runs at
                // most once for the company.
                JALRABEXUtility.executeSqlQuery("UPDATE jalrabexCompany SET sCompanyDateFormat = NULL WHERE sCompanycode = '" + sqlText(CurrentAccess.sCompanyCode) + "'");
            }
        }

        private void mLogoff_Click(object sender, System.EventArgs e)
        {
            // If any child form refuses to close, logoff stops and the session is left as it was.
            if (!this.CloseMenu(true))
                return;

            // The session returns to live mode, the licence login ends, and both ids are zeroed so
            // UserAccess shows the login dialog.
            changeSystemMode(false);
            CurrentAccess.jalrabexLicenseLogin.Logout();
            CurrentAccess.iUserId = 0;
            CurrentAccess.iCompanyId = 0;
            UserAccess();
        }
        private void mChange_Click(object sender, System.EventArgs e)
        {
            // Switch keeps the user id and does not reset the company id. UserAccess therefore
            // skips login and goes straight back to company selection.
            if (!this.CloseMenu(true))
                return;

            changeSystemMode(false);
            UserAccess();
        }
        private void mOnlineHelp_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("https://support.example");
        }

        /// <summary>
        /// Opens the about form that matches the build. Suite and standard builds parent it to
        /// CurrentApp.fMain, the same window as this one after Form_Load.
        /// </summary>
        private void mAbout_Click(object sender, System.EventArgs e)
        {
            if (JALRABEXLicenseClient.LicenseData.isSuiteVersion)
            {
                frmAboutSuite FormName = new frmAboutSuite();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
            else if (CurrentAccess.isSAM)
            {
                frmAboutSAM FormName = new frmAboutSAM();
                FormName.MdiParent = this;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
            else
            {
                frmAbout FormName = new frmAbout();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }


        }
        private void mNews_Click(object sender, System.EventArgs e)
        {
            // Passing true makes loadNotification tell the user when the server has no news.
            loadNotification(true);
        }

        private void mStartRemote_Click(object sender, System.EventArgs e)
        {
            // Remote support starts only after the user confirms.
            if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to start Remote Support?\nPlease contact our support staff before proceed!", "NorsaVex Remote Support"))
                return;
            try
            {
                // When the remote-support executable is not in sTeamViewerPath, the folder is
                // created and the file is downloaded from the web service server before being
                // started. Any exception, including a failed download, is swallowed without a
                // message.
                string sFile = CurrentAccess.sTeamViewerPath + "\\TeamViewerQS.exe";
                if (!File.Exists(sFile))
                {
                    if (!Directory.Exists(CurrentAccess.sTeamViewerPath))
                        Directory.CreateDirectory(CurrentAccess.sTeamViewerPath);
                    string sFileUrl = CurrentAccess.sWebServiceServerUrl + "/jalrabex_bin/TeamViewerQS.exe";
                    JALRABEX.Utility.frmDownload FormName = new JALRABEX.Utility.frmDownload(sFileUrl, sFile, "Remote");
                    FormName.ShowDialog();
                    FormName.Dispose();
                }
                System.Diagnostics.Process.Start(sFile);
            }
            catch { }
        }

        private void mUpdateNow_Click(object sender, System.EventArgs e)
        {

            // An update starts only under status "OK". After confirmation, UpdateNow runs and the
            // window closes, which passes through FormClosing and FormClosed. Each other status
            // gets its own message.
            if (CurrentAccess.sSystemStatus == "OK")
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to check for update now?\nThe program will be closed!", "Update Now"))
                    return;
                JALRABEXVersion.UpdateNow();
                this.Close();
            }
            else if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                JALRABEXMessageBox.Show("Unable to update system due to out of maintenance", "Out of Maintenance");
            else if (CurrentAccess.sSystemStatus == "EXPIRE")
                JALRABEXMessageBox.Show("Unable to update system due to licence already expired", "Expired Licence");
            else if (CurrentAccess.sSystemStatus == "ERROR")
                JALRABEXMessageBox.Show("Unable to update system due to invalid licence", "Invalid Licence");
            else if (CurrentAccess.sSystemStatus == "")
                JALRABEXMessageBox.Show("Unable to update system due to no able to reach update sever", "Server Not Found");
            else
                JALRABEXMessageBox.Show("Unable to update system due to invalid request", "Invalid Request");

        }

        private void mOptimise_Click(object sender, System.EventArgs e)
        {
            // Optimisation requires status "OK", with the same status messages as the other Tools
            // actions.
            if (CurrentAccess.sSystemStatus == "OK")
            {
                // A temp table with sp_who's columns is filled by INSERT EXEC, then the distinct
                // host names connected to this database are read from it. More than one host means
                // another machine is connected. For example, only this PC gives one row, and the
                // work proceeds.
                string sSQL = "CREATE TABLE #sp_who (spid  smallint, ecid  smallint, status  nchar(30), loginame  nchar(128), hostname  nchar(128), blk  char(5), dbname  nchar(128), cmd  nchar(16), request_id  char(5));";
                sSQL += System.Environment.NewLine + "INSERT INTO #sp_who EXECUTE sp_who";
                JALRABEXUtility.executeSqlQuery(sSQL);
                DataTable dt = JALRABEXUtility.getDataTable("SELECT DISTINCT hostname FROM #sp_who WHERE dbname = '" + sqlText(JALRABEXDataBaseConnection.getDataBaseName()) + "'");
                if (dt.Rows.Count > 1)
                {
                    JALRABEXMessageBox.Show("Unable to optimise database due to other pc still accessing the system.", "System In Use");
                    return;
                }
                else
                    optimiseDatabase();
            }
            else if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                JALRABEXMessageBox.Show("Unable to optimise database due to out of maintenance", "Out of Maintenance");
            else if (CurrentAccess.sSystemStatus == "EXPIRE")
                JALRABEXMessageBox.Show("Unable to optimise database due to licence already expired", "Expired Licence");
            else if (CurrentAccess.sSystemStatus == "ERROR")
                JALRABEXMessageBox.Show("Unable to optimise database due to invalid licence", "Invalid Licence");
            else if (CurrentAccess.sSystemStatus == "")
                JALRABEXMessageBox.Show("Unable to optimise database due to no able to reach update sever", "Server Not Found");
            else
                JALRABEXMessageBox.Show("Unable to optimise database due to invalid request", "Invalid Request");
        }
        /// <summary>
        /// Asks for confirmation, holds the system lock while the "OptimiseDatabase" loading task
        /// runs, reports its bSuccess, then releases the lock after the result message. Declining
        /// returns before the lock is taken.
        /// </summary>
        private void optimiseDatabase()
        {
            if (!JALRABEXMessageBox.MsgboxYesNo2("Please note that this process can take up to a few hours. Make sure that no one is using the system when the optimisation is in progress" + System.Environment.NewLine + "Do you wish to continue", "Warning"))
                return;

            JALRABEXSystemLock.getSystemLock();
            frmLoading l = new frmLoading("OptimiseDatabase");
            l.ShowDialog();
            bool b = l.bSuccess;
            l.Dispose();
            if (b)
                JALRABEXMessageBox.Show("Database Optimsation Completed.", "Optimise Database");
            else
                JALRABEXMessageBox.Show("Optimisation failed. Please try again", "Optimise Database");
            JALRABEXSystemLock.releaseSystemLock();
        }

        private void mGstOptimise_Click(object sender, System.EventArgs e)
        {
            if (CurrentAccess.sSystemStatus == "OK")
            {
                // The same host check as in mOptimise_Click runs before any GST data is touched.
                string sSQL = "CREATE TABLE #sp_who (spid  smallint, ecid  smallint, status  nchar(30), loginame  nchar(128), hostname  nchar(128), blk  char(5), dbname  nchar(128), cmd  nchar(16), request_id  char(5));";
                sSQL += System.Environment.NewLine + "INSERT INTO #sp_who EXECUTE sp_who";
                JALRABEXUtility.executeSqlQuery(sSQL);
                DataTable dt = JALRABEXUtility.getDataTable("SELECT DISTINCT hostname FROM #sp_who WHERE dbname = '" + sqlText(JALRABEXDataBaseConnection.getDataBaseName()) + "'");
                if (dt.Rows.Count > 1)
                {
                    JALRABEXMessageBox.Show("Unable to optimise GST Data due to other pc still accessing the system.", "System In Use");
                    return;
                }
                else
                {
                    // After the run, the jalrabexGLTax table is checked again because the
                    // optimisation decides whether the optimised GST path is used.
                    optimiseGST();

                    sSQL = "SELECT * FROM sys.tables where name = 'jalrabexGLTax' AND schema_id IN (SELECT SCHEMA_ID())";
                    DataTable tblGST = JALRABEXUtility.getDataTable(sSQL);
                    // The table check matches the one in Form_Load, so a successful run switches
                    // F5 submission to the newer form without a restart.
                    if (tblGST.Rows.Count == 0)
                    {
                        CurrentAccess.isGstOptimise = false;
                        mGstOptimise.Visible = false;
                    }
                    else
                    {
                        CurrentAccess.isGstOptimise = true;
                        mGstOptimise.Visible = false;
                    }

                }

            }
            else if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                JALRABEXMessageBox.Show("Unable to optimise GST data due to out of maintenance", "Out of Maintenance");
            else if (CurrentAccess.sSystemStatus == "EXPIRE")
                JALRABEXMessageBox.Show("Unable to optimise GST data due to licence already expired", "Expired Licence");
            else if (CurrentAccess.sSystemStatus == "ERROR")
                JALRABEXMessageBox.Show("Unable to optimise GST data due to invalid licence", "Invalid Licence");
            else if (CurrentAccess.sSystemStatus == "")
                JALRABEXMessageBox.Show("Unable to optimise GST data due to no able to reach update sever", "Server Not Found");
            else
                JALRABEXMessageBox.Show("Unable to optimise GST data due to invalid request", "Invalid Request");
        }
        /// <summary>
        /// Follows the same confirm, lock, task and release sequence as optimiseDatabase, with the
        /// "OptimiseGST" task instead.
        /// </summary>
        private void optimiseGST()
        {
            if (!JALRABEXMessageBox.MsgboxYesNo2("Please note that this process can take up to a few hours. Make sure that no one is using the system when the optimisation is in progress" + System.Environment.NewLine + "Do you wish to continue", "Warning"))
                return;

            JALRABEXSystemLock.getSystemLock();
            frmLoading l = new frmLoading("OptimiseGST");
            l.ShowDialog();
            bool b = l.bSuccess;
            l.Dispose();
            if (b)
                JALRABEXMessageBox.Show("GST Optimsation Completed.", "Optimise GST");
            else
                JALRABEXMessageBox.Show("GST Optimisation failed. Please try again", "Optimise GST");
            JALRABEXSystemLock.releaseSystemLock();
        }

        private void mArchive_Click(object sender, System.EventArgs e)
        {
            if (CurrentAccess.sSystemStatus == "OK")
            {
                // The archive dialog is modal and centred, and it is disposed after it closes.
                frmArchiveData FormName = new frmArchiveData();
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.ShowDialog();
                FormName.Dispose();
            }
            else if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                JALRABEXMessageBox.Show("Unable to archive data due to out of maintenance", "Out of Maintenance");
            else if (CurrentAccess.sSystemStatus == "EXPIRE")
                JALRABEXMessageBox.Show("Unable to archive data due to licence already expired", "Expired Licence");
            else if (CurrentAccess.sSystemStatus == "ERROR")
                JALRABEXMessageBox.Show("Unable to archive data due to invalid licence", "Invalid Licence");
            else if (CurrentAccess.sSystemStatus == "")
                JALRABEXMessageBox.Show("Unable to archive data due to no able to reach update sever", "Server Not Found");
            else
                JALRABEXMessageBox.Show("Unable to archive data due to invalid request", "Invalid Request");

        }

        private void mTestMode_Click(object sender, System.EventArgs e)
        {
            // SystemColor doubles as the mode flag. The standard colour means live mode, so this
            // click enters testing. Any other colour means testing, so this click leaves it.
            if (CurrentAccess.SystemColor == CurrentAccess.StandardColor)
            {
                if (CurrentAccess.sSystemStatus == "OK")
                {
                    if (!JALRABEXMessageBox.MsgboxYesNo("Do you want to go into testing Mode. Require to close all form", "Testing Mode"))
                        return;

                    // The "Test" loading task runs before the connection switch. Then every MDI
                    // child, including the menu form, is closed, and DisplayMenu rebuilds the
                    // menus on the test connection.
                    frmLoading l = new frmLoading("Test");
                    l.ShowDialog();
                    l.Dispose();
                    foreach (var item in this.MdiChildren)
                        item.Close();
                    changeSystemMode(true);
                    DisplayMenu();

                }
                else if (CurrentAccess.sSystemStatus == "MAINTENANCE")
                    JALRABEXMessageBox.Show("Unable to go into testing mode due to out of maintenance", "Out of Maintenance");
                else if (CurrentAccess.sSystemStatus == "EXPIRE")
                    JALRABEXMessageBox.Show("Unable to go into testing mode due to licence already expired", "Expired Licence");
                else if (CurrentAccess.sSystemStatus == "ERROR")
                    JALRABEXMessageBox.Show("Unable to go into testing mode due to invalid licence", "Invalid Licence");
                else if (CurrentAccess.sSystemStatus == "")
                    JALRABEXMessageBox.Show("Unable to go into testing mode due to no able to reach update sever", "Server Not Found");
                else
                    JALRABEXMessageBox.Show("Unable to go into testing mode due to invalid request", "Invalid Request");

            }
            else
            {

                // Leaving testing asks for confirmation only. It then closes every child, switches
                // back to the live connection and rebuilds the menus.
                if (!JALRABEXMessageBox.MsgboxYesNo("Are you sure you are quiting testing mode?", "Testing Mode"))
                    return;

                foreach (var item in this.MdiChildren)
                    item.Close();
                changeSystemMode(false);
                DisplayMenu();
            }

        }

        private void mAdvChqLayout_Click(object sender, System.EventArgs e)
        {
            // The advanced layout opens only when the active child is the cheque layout form and
            // that form allows it. frmMain_MdiChildActivate keeps this item's visibility in step
            // with the same test.
            Form f = this.ActiveMdiChild;
            if (f.Name == "frmChequeLayoutNewReg")
            {
                if (((frmChequeLayoutNewReg)f).isAllowOpenAdvanceLayout())
                    ((frmChequeLayoutNewReg)f).OpenAdvanceLayout();
            }
        }

        private void mExpired_Click(object sender, System.EventArgs e)
        {
            showExpiredMessage(true);
        }
        /// <summary>
        /// Builds the warranty notice. With bExpired set, iMaintenanceDay is shown as the days
        /// since expiry. Otherwise the days left are shown as Math.Abs(iMaintenanceDay - 1), so -20
        /// is shown as 21.
        /// </summary>
        private void showExpiredMessage(bool bExpired)
        {

            string s1 = "";
            string s = "IMPORTANT!";
            s += System.Environment.NewLine + "==============================";
            if (bExpired)
            {
                s1 = "Warranty Expired";
                s += System.Environment.NewLine + System.Environment.NewLine + "Your system warranty has Expired.";
                s += System.Environment.NewLine + "It has been expired for " + CurrentAccess.iMaintenanceDay.ToString() + " day(s) since " + CurrentAccess.sMaintenanceDate + ".";
            }
            else
            {
                s1 = "Warranty Status";
                s += System.Environment.NewLine + System.Environment.NewLine + "Your system warranty will expire in " + Math.Abs(CurrentAccess.iMaintenanceDay - 1).ToString() + "day(s).";
                s += System.Environment.NewLine + "It will expire on " + CurrentAccess.sMaintenanceDate + ".";
            }
            s += System.Environment.NewLine + System.Environment.NewLine + "It is crucial to know that, a system with expired warranty will have:";

            s += System.Environment.NewLine + System.Environment.NewLine + "- No System Updates";
            s += System.Environment.NewLine + "This is important to resolve any future reported bugs, to maintain system accuracy and stability.";

            s += System.Environment.NewLine + System.Environment.NewLine + "- No Document Updates";
            s += System.Environment.NewLine + "There will be No more updates on any error discovered for your documents. Newly create document layouts will not be updated to your system.";

            s += System.Environment.NewLine + System.Environment.NewLine + "- No Report Updates";
            s += System.Environment.NewLine + "You will be Stop Receiving any Newly Created Document Listings or Financial Reports. Any future Calculation Issues, if discovered, also will not be resolved.";

            s += System.Environment.NewLine + System.Environment.NewLine + "- No System Support";
            s += System.Environment.NewLine + "No Priority Technical Support Assistance – via phone, fax, email & remote online.";
            s += System.Environment.NewLine + "No Access to NorsaVex member portal.";

            s += System.Environment.NewLine + System.Environment.NewLine + "To prevent a lapse in support coverage, contact your Sales Consultant to renew your warranty.";
            s += System.Environment.NewLine + System.Environment.NewLine + "If no renewal is made prior to expiry, please note the support coverage will cease upon the warranty expiry date.";
            s += System.Environment.NewLine + "** Renewals after the expiry date will incur a further reinstatement fee and the applicable system must be in good working condition.";

            JALRABEXMessageBox.Show(s, s1);
        }
        /// <summary>
        /// Builds the hosting notice with the same day arithmetic as showExpiredMessage. Only the
        /// advice paragraph changes between the expired and the expiring case.
        /// </summary>
        private void showWebExpiredMessage(bool bExpired)
        {

            string s1 = "";
            string s = "IMPORTANT!";
            s += System.Environment.NewLine + "==============================";
            if (bExpired)
            {
                s1 = "Hosting Service Expired";
                s += System.Environment.NewLine + System.Environment.NewLine + "Please be informed that your hosting service has Expired for " + CurrentAccess.iMaintenanceDay.ToString() + " day(s).";
                s += System.Environment.NewLine + "It was expired on " + CurrentAccess.sMaintenanceDate + ".";
            }
            else
            {
                s1 = "Hosting Service Status";
                s += System.Environment.NewLine + System.Environment.NewLine + "Please be informed that your hosting service will be Expiring in " + Math.Abs(CurrentAccess.iMaintenanceDay - 1).ToString() + " day(s).";
                s += System.Environment.NewLine + "It will be expired on " + CurrentAccess.sMaintenanceDate + ".";
            }
            s += System.Environment.NewLine + System.Environment.NewLine + "It is important to know that once the service expire, you will NO longer be able to access your system.";
            if (bExpired)
                s += System.Environment.NewLine + System.Environment.NewLine + "Kindly contact our Sales Consultant immediately, to renew your hosting service, in order to avoid service disruption.";
            else
            {
                s += System.Environment.NewLine + System.Environment.NewLine + "The Renewal Invoice will be emailed to you the month before your hosting service expiry date. Upon receiving the Renewal Invoice, kindly proceed to remit payment in order to avoid service disruption.";
                s += System.Environment.NewLine + System.Environment.NewLine + "Do contact us immediately if you do not receive the Renewal Invoice by then.";
            }
            s += System.Environment.NewLine + System.Environment.NewLine + "*** Note: Renewals after the expiry date will incur additional reinstatement fee.";

            JALRABEXMessageBox.Show(s, s1);
        }
        private void mExit_Click(object sender, System.EventArgs e)
        {
            // Closing goes through frmMain_FormClosing, which may offer a backup, and then
            // frmMain_FormClosed, which ends the licence login.
            this.Close();
        }

        /// <summary>
        /// Close all openned windows except the main menu window, and also the menu window when requested
        /// </summary>
        /// <returns>Success status</returns>
        private bool CloseMenu(bool isCloseMenu)
        {
            // The children are read into an array first because closing changes the MdiChildren
            // collection. A child that still has a ParentForm after Close has cancelled its
            // closing. The loop stops there and returns false, and any later children stay open.
            Form[] fa = this.MdiChildren;
            bool isSuccess = true;
            foreach (var item in fa)
            {
                if (item.Name != "frmMenu")
                {
                    item.Close();
                    if (item.ParentForm != null)
                    {
                        isSuccess = false;
                        break;
                    }
                }
            }
            // The menu form is closed only when asked and only after every other child closed, so
            // a refused close keeps the menu available.
            if ((isCloseMenu) && (isSuccess))
            {
                // The list is read again because the first pass changed which children remain.
                fa = this.MdiChildren;
                foreach (Form fc in fa)
                {
                    if (fc.Name == "frmMenu")
                    {
                        fc.Close();
                    }

                }
            }
            return isSuccess;
        }

        private void closeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close All keeps the menu form, unlike logoff and Switch.
            CloseMenu(false);
        }
        /// <summary>
        /// Passes sType to every open child built on JALRABEXFormBase so each refills its combo
        /// boxes.
        /// </summary>
        public void reloadFormCombobox(string sType)
        {
            foreach (Form fc in this.MdiChildren)
            {
                // Only forms built on JALRABEXFormBase can refill their combo boxes. Others are
                // skipped.
                if (fc is JALRABEXFormBase)
                    ((JALRABEXFormBase)fc).fillCombobox(sType);
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the licence login whenever the main window has closed, whatever the path to
            // closing.
            CurrentAccess.jalrabexLicenseLogin.Logout();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A backup is offered only for non-hosted installations with auditing on, and only in
            // live mode.
            if (CurrentAccess.isHosting)
                return;
            if (!CurrentAccess.isAuditEnable)
                return;
            if (CurrentAccess.SystemColor != CurrentAccess.StandardColor)
                return;
            string sPath = "";
            try
            {
                DataRow dr = JALRABEXAudit.getDBSystem();
                if (dr == null)
                    return;
                if (!JALRABEXConvert.ToBoolean(dr["isBackupEnable"]))
                    return;
                // The due date is the last backup date plus iNum days for type "D" or iNum months
                // for type "M". For example, "M" with 3 gives three months after the last backup.
                // Any other type skips the prompt.
                DateTime dtBackup = JALRABEXConvert.ToDateTime(dr["sBackupDate"]);
                int iNum = JALRABEXConvert.ToInt32(dr["iBackupNum"]);
                string sLayer = dr["sBackupType"] + "";
                switch (sLayer.ToUpper())
                {
                    case "D":
                        dtBackup = dtBackup.AddDays(iNum);
                        break;
                    case "M":
                        dtBackup = dtBackup.AddMonths(iNum);
                        break;
                    default:
                        return;
                }
                DateTime dtNow = JALRABEXDate.Now();
                // A positive DateDiff from now to the due date means the backup is not yet due, so
                // no prompt is shown. A zero or negative value leads to the question.
                if (JALRABEXDate.DateDiff("D", dtNow, dtBackup) > 0)
                    return;
                if (!JALRABEXMessageBox.MsgboxYesNo("Do you wish to do a backup?", "Backup"))
                    return;
                // A trailing backslash is added when missing, then the name, a 14-digit
                // yyyyMMddHHmmss timestamp and ".bak" are appended. An empty location makes
                // Substring throw, which lands in the catch.
                sPath = dr["sBackupLocation"] + "";
                if (sPath.Substring(sPath.Length - 1) != "\\")
                    sPath += "\\";
                sPath = sPath + dr["sBackupName"] + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            }
            catch
            {
                // Any error reading the audit settings shows this message and skips the backup.
                // The closing still goes ahead, because e.Cancel is not set.
                JALRABEXMessageBox.Show("Audit Database Error! Please re-create!");
                return;
            }
            bool b = JALRABEXUtility.DataBackup(this, sPath, true);
        }
        /// <summary>
        /// Lets other code re-run the context-menu logic of frmMain_MdiChildActivate without an
        /// actual activation event.
        /// </summary>
        public void RefreshMainMenu()
        {
            frmMain_MdiChildActivate(new object(), new System.EventArgs());
        }

        private void frmMain_MdiChildActivate(object sender, System.EventArgs e)
        {
            // With no active child, both context items are hidden. This replaces the licence-based
            // Recur visibility set in Form_Load, which is why mRecur_Click checks the module
            // again.
            if (this.ActiveMdiChild == null)
            {
                mAdvChqLayout.Visible = false;
                mRecur.Visible = false;
            }
            else
            {
                // The advanced cheque layout item follows the active cheque layout form's
                // isAllowOpenAdvanceLayout.
                if (this.ActiveMdiChild.Name == "frmChequeLayoutNewReg")
                {
                    if (((frmChequeLayoutNewReg)this.ActiveMdiChild).isAllowOpenAdvanceLayout())
                        mAdvChqLayout.Visible = true;
                    else
                        mAdvChqLayout.Visible = false;
                }
                else
                    mAdvChqLayout.Visible = false;

                // The cast assumes every form named "frmIV" derives from JALRABEXFormBase.
                if (this.ActiveMdiChild.Name == "frmIV" && ((JALRABEXFormBase)this.ActiveMdiChild).AllowRecur)
                    mRecur.Visible = true;
                else
                    mRecur.Visible = false;
            }
        }

        /// <summary>
        /// Sets SystemColor, the flag read by mTestMode_Click and FormClosing. It closes the
        /// current connection, replaces cnPublic with a new SqlConnection on the test or live
        /// string and opens it. createChartCategoryTable is called after the switch in both
        /// directions, and the menu caption is updated.
        /// </summary>
        private void changeSystemMode(bool isTesting)
        {
            if (isTesting)
            {
                CurrentAccess.SystemColor = CurrentAccess.TestingColor;
                CurrentAccess.cnPublic.Close();
                CurrentAccess.cnPublic = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectStringTest);
                CurrentAccess.cnPublic.Open();

                JALRABEXUtility.createChartCategoryTable();

                mTestMode.Text = "Exit Testing Mode";
            }
            else
            {
                CurrentAccess.SystemColor = CurrentAccess.StandardColor;
                CurrentAccess.cnPublic.Close();
                CurrentAccess.cnPublic = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectString);
                CurrentAccess.cnPublic.Open();

                JALRABEXUtility.createChartCategoryTable();

                mTestMode.Text = "Testing Mode";
            }
        }
        /// <summary>
        /// For a non-empty sInfo, it writes an XML file with a RegConfig root holding a PCID
        /// element set to this computer's id. The target folder is created if needed before saving
        /// to CurrentAccess.sRegConfig and setting its file permissions.
        /// </summary>
        private void createRegConfig(string sInfo)
        {
            if (!string.IsNullOrEmpty(sInfo))
            {
                string[] c = sInfo.Split('|');
                if (c.Length > 0)
                {
                    XmlDocument xmlConfig = new XmlDocument();

                    XmlNode xmlDeclaration = xmlConfig.CreateXmlDeclaration("1.0", "UTF-8", null);
                    xmlConfig.AppendChild(xmlDeclaration);
                    XmlElement xmlRoot = xmlConfig.CreateElement("RegConfig");
                    xmlConfig.AppendChild(xmlRoot);


                    string sPCID = JALRABEXLicenseClient.PCInfo.ComputerID();
                    XmlElement PCIDElement = xmlConfig.CreateElement("PCID");
                    PCIDElement.InnerText = sPCID;
                    xmlRoot.AppendChild(PCIDElement);

                    string sFilePath = Path.GetDirectoryName(CurrentAccess.sRegConfig);
                    if (!Directory.Exists(sFilePath))
                    {
                        Directory.CreateDirectory(sFilePath);
                    }
                    xmlConfig.Save(CurrentAccess.sRegConfig);
                    JALRABEXUtility.setFilePermission(CurrentAccess.sRegConfig);
                }
            }
        }
        private void mRecur_Click(object sender, System.EventArgs e)
        {
            if (!JALRABEXLicenseClient.LicenseData.hasRecurModule)
            {
                MessageBox.Show("This moudle is not available");
                return;
            }
            string sType = "";
            string sNum = "";
            string sName = "";
            DateTime dtDate = new DateTime(1900, 1, 1);
            // The action needs the active child to be frmIV with AllowRecur set. Otherwise the
            // click does nothing.
            Form f = this.ActiveMdiChild;

            if (f.Name == "frmIV")
            {
                if (((JALRABEXFormBase)f).AllowRecur)
                {
                    sType = ((JALRABEXFormBase)f).sRecurType;
                    sNum = ((JALRABEXFormBase)f).sRecurNum;
                    dtDate = ((JALRABEXFormBase)f).dtRecurDate;
                    sName = ((JALRABEXFormBase)f).sRecurName;

                    Recur r = new Recur(CurrentAccess.cnPublic);
                    r.WhereFilter = Recur.WhereFilters.ISCDWhereCustom;
                    // Looks for a recurring entry with the same company, document type and number.
                    // If one exists, the user decides whether to add another. With no match,
                    // isRecorded stays true and frmRecur opens straight away.
                    r.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sDocuType = '" + sqlText(sType) + "' AND sDocuNum = '" + sqlText(sNum) + "' ";
                    r.Open(false);
                    bool isRecorded = true;
                    if (r.Read())
                        isRecorded = JALRABEXMessageBox.MsgboxYesNo2("Transaction already exist in the recuring list. Create new recurring transaction?", "Recurring");

                    if (isRecorded)
                    {
                        frmRecur FormName = new frmRecur(dtDate, sType, sNum, sName);
                        FormName.ShowDialog();
                        FormName.Dispose();
                    }
                }

            }
        }

        private void mRecurList_Click(object sender, System.EventArgs e)
        {

            if (!JALRABEXLicenseClient.LicenseData.hasRecurModule)
            {
                MessageBox.Show("This moudle is not available");
                return;
            }

            // Only one recur list is kept: an open one is brought forward, otherwise a new one
            // opens beside the menu.
            foreach (var item in this.MdiChildren)
                if (item.Name == "frmRecurList")
                {
                    item.Activate();
                    return;
                }
            frmRecurList FormName = new frmRecurList();
            FormName.MdiParent = CurrentApp.fMain;
            FormName.StartPosition = FormStartPosition.Manual;
            FormName.Location = new System.Drawing.Point(CurrentApp.fMenu.Left + CurrentApp.fMenu.Width, 0);
            FormName.Show();
        }

        private void mBatch_Click(object sender, System.EventArgs e)
        {

            if (!JALRABEXLicenseClient.LicenseData.hasBatchPrintModule)
            {
                MessageBox.Show("This moudle is not available");
                return;
            }

            // Batch print has no single-instance check, so each click opens another form beside
            // the menu.
            frmUI.frmBatchPrintDocu FormName = new frmUI.frmBatchPrintDocu();
            FormName.MdiParent = CurrentApp.fMain;
            FormName.StartPosition = FormStartPosition.Manual;
            FormName.Location = new System.Drawing.Point(CurrentApp.fMenu.Left + CurrentApp.fMenu.Width, 0);
            FormName.Show();

        }


        private void mDashboard_Click(object sender, EventArgs e)
        {
            // Matches forms named exactly frmDashboardDesigner and also names that give that
            // string once "_New" is removed, such as frmDashboardDesigner_New.
            foreach (var item in this.MdiChildren)
                if ((item.Name == "frmDashboardDesigner") || (item.Name.Replace("_New", "") == "frmDashboardDesigner"))
                {
                    item.Activate();
                    return;
                }
            frmUI.frmDashboardDesigner FormName = new frmUI.frmDashboardDesigner();
            FormName.MdiParent = CurrentApp.fMain;
            FormName.StartPosition = FormStartPosition.Manual;
            FormName.Location = new System.Drawing.Point(CurrentApp.fMenu.Left + CurrentApp.fMenu.Width, 0);
            FormName.Show();
        }

        private void mDashboardSales_Click(object sender, EventArgs e)
        {
            foreach (var item in this.MdiChildren)
                if ((item.Name == "frmDashboardSales") || (item.Name.Replace("_New", "") == "frmDashboardSales"))
                {
                    item.Activate();
                    return;
                }
            frmUI.frmDashboardSales FormName = new frmUI.frmDashboardSales();
            FormName.MdiParent = CurrentApp.fMain;
            FormName.StartPosition = FormStartPosition.Manual;
            FormName.Location = new System.Drawing.Point(CurrentApp.fMenu.Left + CurrentApp.fMenu.Width, 0);
            FormName.Show();
        }

        private void submitF5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the jalrabexGLTax table exists, the newer submission form is used. Otherwise
            // the older one is used.
            if (CurrentAccess.isGstOptimise)
            {
                // Each submission form version is kept to one open instance, checked by its Name.
                foreach (var item in this.MdiChildren)
                    if (item.Name == "frmGstSubmit3")
                    {
                        item.Activate();
                        return;
                    }
                frmRpt.frmGstSubmit3 FormName = new frmRpt.frmGstSubmit3();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();

            }
            else
            {
                foreach (var item in this.MdiChildren)
                    if (item.Name == "frmGstSubmit2")
                    {
                        item.Activate();
                        return;
                    }
                frmRpt.frmGstSubmit2 FormName = new frmRpt.frmGstSubmit2();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
        }

        private void mMaldives_Click(object sender, EventArgs e)
        {
            // Only one Maldives GST form is kept open, matched by Name.
            foreach (var item in this.MdiChildren)
                if (item.Name == "frmGstMaldives")
                {
                    item.Activate();
                    return;
                }
            frmRpt.frmGstMaldives FormName = new frmRpt.frmGstMaldives();
            FormName.MdiParent = CurrentApp.fMain;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mDM_Click(object sender, EventArgs e)
        {
        }

        private void mLicense_Click(object sender, EventArgs e)
        {
            // Opens the about form that matches the build. The SAM variant is parented to this,
            // which is the same window as CurrentApp.fMain once Form_Load has run.
            if (JALRABEXLicenseClient.LicenseData.isSuiteVersion)
            {
                frmAboutSuite FormName = new frmAboutSuite();
                FormName.MdiParent = CurrentApp.fMain;

                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
            else if (CurrentAccess.isSAM)
            {
                frmAboutSAM FormName = new frmAboutSAM();
                FormName.MdiParent = this;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
            else
            {
                frmAbout FormName = new frmAbout();
                FormName.MdiParent = CurrentApp.fMain;
                FormName.StartPosition = FormStartPosition.CenterScreen;
                FormName.Show();
            }
        }

        private void mRegisterPEPPOL_Click(object sender, EventArgs e)
        {
            // An open registration form, matched by its name or its name without "_New", is
            // brought forward instead of opening a second one.
            foreach (var item in this.MdiChildren)
                if (item.Name == "frmRegisterPEPPOL" || (item.Name.Replace("_New", "") == "frmRegisterPEPPOL"))
                {
                    item.Activate();
                    return;
                }

            try
            {
                Company myCompany = new Company(CurrentAccess.cnPublic);
                myCompany.sCompanyCode = CurrentAccess.sCompanyCode;
                myCompany.WhereFilter = Company.WhereFilters.sCompanyCode;
                myCompany.Open(false);
                myCompany.Read();

                XmlDocument xml = new XmlDocument();
                // The company's sOtherProperties XML is read, and a non-empty PEPPOL element stops
                // registration. Bad XML, a missing element or a failed read is swallowed, and the
                // registration dialog opens anyway.
                xml.LoadXml(myCompany.sOtherProperties);
                XmlNode nodePeppol = xml.GetElementsByTagName("PEPPOL")[0];
                string s = nodePeppol.InnerText;
                if (s != "")
                {
                    JALRABEXMessageBox.Show("Company is already PEPPOL ready.");
                    return;
                }
            }
            catch
            {
            }
            frmRegisterPEPPOL FormName = new frmRegisterPEPPOL();
            FormName.ShowDialog();
        }

        private void mCredit_Click(object sender, EventArgs e)
        {

        }

        private void mPeppolApi_Click(object sender, EventArgs e)
        {
            // The PEPPOL settings, credit, report, email, Form C-S and InvoiceNow handlers below
            // open a new centred child on each click, with no single-instance check.
            frmUI.frmPeppolApi FormName = new frmUI.frmPeppolApi();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mPeppolCredit_Click(object sender, EventArgs e)
        {
            frmUI.frmPeppolCredit FormName = new frmUI.frmPeppolCredit();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void gSTRegistrationCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the GST registration calculator page with the system's default handler.
            System.Diagnostics.Process.Start("https://mytax.iras.gov.sg/ESVWeb/default.aspx?target=MGSTRegOnbWelcomePage");
        }

        private void mPeppolReport_Click(object sender, EventArgs e)
        {
            frmUI.frmPeppolReport FormName = new frmUI.frmPeppolReport();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mCheckWarranty_Click(object sender, EventArgs e)
        {
            // The licence product key is appended to the service address, and the result opens
            // with the system's default handler.
            string sPath = "https://supportservice.example/api/maintenancepayment?code=YOUR_FUNCTION_KEY&pdkey=";
            sPath += JALRABEXLicenseClient.LicenseData.sProductKey;
            System.Diagnostics.Process.Start(sPath);
        }

        private void mPeppolSignUp_Click(object sender, EventArgs e)
        {
            // Opens a PEPPOL help article with the system's default handler, as
            // mPeppoDirectory_Click does for the directory article.
            string sPath = "https://support.example/portal/en/kb/articles/peppol-registration";
            System.Diagnostics.Process.Start(sPath);
        }

        private void mPeppoDirectory_Click(object sender, EventArgs e)
        {
            string sPath = "https://support.example/portal/en/kb/articles/peppol-directories";
            System.Diagnostics.Process.Start(sPath);
        }

        private void mGSTInvoiceNowForm_Click(object sender, EventArgs e)
        {
        }

        private void mDataValidation_Click(object sender, EventArgs e)
        {
            // The designer hides this item. The LIKE pattern finds item codes containing at least
            // one character outside the bracketed set.
            JALRABEXMessageBox.Show("Working in progress");
            string strSQL = "SELECT * FROM [jalrabexItem] WHERE sItemCode LIKE '%[^a-zA-Z0-9`~@$^&()-_=+{}|:;,<>./]%'";
            DataTable dt = JALRABEXUtility.getDataTable(strSQL);
            if (dt.Rows.Count == 0)
            {
                JALRABEXMessageBox.Show("Validation Complete. There is no adnormal data.", "Data Validation");
            }
            else
            {
                string msg= "Validation Complete. There is adnormal data. Do you wish to continue?";
                if(!JALRABEXMessageBox.MsgboxYesNo2(msg,"Data Validation"))
                return;
                // Lists every table in the default schema that has an sItemCode column. Each
                // offending code is rewritten in all of them.
                strSQL = "SELECT * FROM sys.tables where object_id IN (SELECT object_id FROM sys.columns WHERE name = 'sItemCode') AND schema_id IN (SELECT SCHEMA_ID())";
                DataTable dtTables = JALRABEXUtility.getDataTable(strSQL);

                foreach (DataRow dr in dt.Rows)
                {
                    string orgn = dr["sItemCode"].ToString();
                    string newStr = "";
                    string exclude = "`~@$^&()-_=+{}|:;,<>./";
                    // Keeps ASCII letters, anything Char.IsDigit accepts and the listed symbols,
                    // and drops the rest. For example, "AB#1" becomes "AB1". Two codes that clean
                    // to the same string end up sharing it.
                    foreach (Char c in orgn.ToCharArray())
                    {
                        if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || Char.IsDigit(c) || exclude.Contains(c.ToString()))
                            newStr += c.ToString();
                    }
                    foreach (DataRow tblName in dtTables.Rows)
                    {
                        string tbl = tblName["name"].ToString();
                        // The table name is bracket-quoted with ']' doubled, and both code values
                        // go through sqlText.
                        strSQL = "UPDATE [" + tbl.Replace("]", "]]") + "] SET sItemCode = '" + sqlText(newStr) + "' WHERE sItemCode = '" + sqlText(orgn) + "'";
                        JALRABEXUtility.executeSqlQuery(strSQL);
                    }
                }
            }
        }

        private void mFormCS_Click(object sender, EventArgs e)
        {
            frmUI.frmFormCS FormName = new frmUI.frmFormCS();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mAI_Click(object sender, EventArgs e)
        {
            // The start and end of the company's accounting period for the current time are added
            // as the sd and ed parameters after the product key.
            string sPath = "https://supportservice.example/api/aiPNL?code=YOUR_FUNCTION_KEY&pdkey=";
            sPath += JALRABEXLicenseClient.LicenseData.sProductKey;
            sPath += "&sd=" + JALRABEXUtility.getCompanyStartAccPeriod(System.DateTime.Now);
            sPath += "&ed=" + JALRABEXUtility.getCompanyEndAccPeriod(System.DateTime.Now);

            System.Diagnostics.Process.Start(sPath);
        }

        private void mEmailSetting_Click(object sender, EventArgs e)
        {
            frmUI.frmEmailSetting FormName = new frmUI.frmEmailSetting();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mEmailCredit_Click(object sender, EventArgs e)
        {
            frmUI.frmEmailCredit FormName = new frmUI.frmEmailCredit();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mGSTInvoiceNowLog_Click(object sender, EventArgs e)
        {
            frmUI.frmC5Log FormName = new frmUI.frmC5Log();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mGSTInvoiceNowReport_Click(object sender, EventArgs e)
        {
            frmUI.frmC5Report FormName = new frmUI.frmC5Report();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }

        private void mGSTInvoiceNowReg_Click(object sender, EventArgs e)
        {
            // InvoiceNow registration opens a new child each time. Its menu caption, set in
            // DisplayMenu, shows whether the action activates or deactivates.
            frmGstInvoiceNow FormName = new frmGstInvoiceNow();
            FormName.MdiParent = this;
            FormName.StartPosition = FormStartPosition.CenterScreen;
            FormName.Show();
        }
    }
}
