/*
 * Registers this machine against an online service and yields a connection string, serial and
 * password for the caller through the public properties once the dialog closes with OK. On load it
 * first tries a silent login from the encrypted app config file, checks the credentials with the
 * server again, and closes at once if they pass; otherwise it checks the login-time log and may
 * lock the inputs. The Login button sends the typed serial and password to isValidRegistration,
 * which calls loginHosting, parses and decrypts the reply, may show frmSelection so the user picks
 * a connection, and then tries a SQL connection. A success rewrites the app config through
 * CreateLoginConfiguration, and the fifth failed try in one session writes the lock log that
 * LockMinute reads. The validation methods set sSerial, sPassword, sConnectionString and sErrMsg
 * as side effects, and the handlers read them afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorreDex;

namespace PridaFen
{
    public partial class frmLogin : Form
    {
        #region fields

        /// <summary>
        /// Counts Login clicks that got past the blank check, for this form instance only; a lock
        /// that lasts past a restart comes from the login-time log file, not from this counter.
        /// </summary>
        private int iTryCount = 0;
        /// <summary>
        /// sErrMsg is set by isValidRegistration before each false return and is shown by
        /// btnLogin_Click; the other three hold the result of the latest successful or silent
        /// login.
        /// </summary>
        private string sConnectionString = "", sSerial = "", sPassword = "", sErrMsg = "";

        #endregion

        #region properties

        /// <summary>
        /// Filled by isValidRegistration, either from the chosen frmSelection item or from the
        /// decrypted reply when it holds a single connection string.
        /// </summary>
        public string ConnectionString
        {
            get { return sConnectionString; }
            set { sConnectionString = value; }
        }

        /// <summary>
        /// After an "[All]" reply this is the serial in brackets in the chosen company's text, so
        /// it can differ from what the user typed.
        /// </summary>
        public string SerialNo
        {
            get { return sSerial; }
            set { sSerial = value; }
        }

        /// <summary>
        /// Holds the typed password, or the one read from the app config during a silent login.
        /// </summary>
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        #endregion

        #region constructors

        public frmLogin()
        {
            // sTraceFlag is updated before each step across the form, so the last value reached
            // marks where a failure happened; loginHosting passes it to the error log.
            CurrentAccess.sTraceFlag = "1x020001";
            InitializeComponent();
            // Only the SAM case changes the title; otherwise the designer's title stays and only
            // the icon is set.
            if (CurrentAccess.isSAM)
            {
                this.Text = "SAM System Registration";
                this.Icon = PridaFen.Properties.Resources.SAM;
            }
            else
                this.Icon = PridaFen.Properties.Resources.AC;

            CurrentAccess.sTraceFlag = "1x020002";

            CurrentAccess.sTraceFlag = "1x020003";
            // Tag is used as a bool flag meaning "select-all already done since this box got
            // focus"; TextBox_MouseUp casts it to bool, so it must be set before the first click.
            txtSerial.Tag = false;
            CurrentAccess.sTraceFlag = "1x020004";
            txtPassword.Tag = false;
        }

        #endregion

        #region form events

        /// <summary>
        /// Runs two stages, each in an empty catch, so an error in either stage leaves the form
        /// shown for manual entry.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            #region login with config

            try
            {
                CurrentAccess.sTraceFlag = "1x020101";
                // A stored config that decrypts and matches this PC is still checked with the
                // server; on success the config is rewritten with a new key and the form closes
                // with OK before the user sees it.
                if (isAppConfigValid())
                {
                    CurrentAccess.sTraceFlag = "1x020102";
                    if (isValidRegistration(sSerial, sPassword))
                    {
                        CurrentAccess.sTraceFlag = "1x020103";
                        CreateLoginConfiguration(sSerial, sPassword);

                        CurrentAccess.sTraceFlag = "1x020104";
                        this.DialogResult = DialogResult.OK;

                        CurrentAccess.sTraceFlag = "1x020105";
                        this.Close();
                        // Returning here keeps the lockout stage from running on a form that is
                        // already closing.
                        return;
                    }
                }
            }
            catch { }

            #endregion

            #region login with login time log file

            try
            {
                CurrentAccess.sTraceFlag = "1x020111";
                // A positive result is the whole minutes left in the 15-minute lock; every control
                // is disabled and then only Cancel is enabled again, so the user can only leave.
                int iRet = LockMinute();

                CurrentAccess.sTraceFlag = "1x020112";
                if (iRet > 0)
                {
                    CurrentAccess.sTraceFlag = "1x020113";
                    lblMessage.Text = "Too many failed login attempts.\n" +
                                      "Please try again in " + iRet.ToString() + " minutes";

                    CurrentAccess.sTraceFlag = "1x020114";
                    setLoginStatus(false);

                    CurrentAccess.sTraceFlag = "1x020115";
                    btnCancel.Enabled = true;
                    return;
                }
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Reads the "Info" attribute of ServerInfo in the form "encryptedInfo|encryptedKey", as
        /// written by CreateLoginConfiguration. The second part is decrypted with the system key to
        /// get the 10-character session key, which decrypts the first part to
        /// "key+PCID|serial|password". It returns true and sets sSerial and sPassword only when the
        /// key prefix matches and the PC id matches; if a part is missing, the exception is caught
        /// in frmLogin_Load.
        /// </summary>
        private bool isAppConfigValid()
        {
            CurrentAccess.sTraceFlag = "1x020201";
            if (!NorsaVexFile.Exists(CurrentAccess.sAppConfigFile))
                return false;

            CurrentAccess.sTraceFlag = "1x020202";
            NorsaVexXml p_oXml = new NorsaVexXml();
            p_oXml.Load(CurrentAccess.sAppConfigFile);
            string sInfo = p_oXml.AttributeValue("ServerInfo", "Info");

            CurrentAccess.sTraceFlag = "1x020203";
            if (sInfo != "")
            {
                CurrentAccess.sTraceFlag = "1x020204";
                string[] sSplit1 = sInfo.Split('|');

                CurrentAccess.sTraceFlag = "1x020205";
                if (sSplit1.Length != 0)
                {
                    //Decrypt
                    CurrentAccess.sTraceFlag = "1x020211";
                    string sKey = NorsaVexSecurity.Decrypt(sSplit1[1], "YOUR_SYSTEM_KEY");

                    CurrentAccess.sTraceFlag = "1x020212";
                    string sInfo1 = NorsaVexSecurity.Decrypt(sSplit1[0], sKey);
                    CurrentAccess.sTraceFlag = "1x020213";
                    string[] sSplit2 = sInfo1.Split('|');
                    CurrentAccess.sTraceFlag = "1x020214";
                    bool bOK = false;

                    CurrentAccess.sTraceFlag = "1x020215";
                    // Substring(10) removes the 10-character key prefix; for example
                    // "ABCDEFGHIJPC01" leaves "PC01", which is compared with the computed computer
                    // ID.
                    if (sSplit2[0].Substring(10) == TorreDex.NorsaVexManagementClass.getComputerID())
                        bOK = true;
                    else
                    {
                        CurrentAccess.sTraceFlag = "1x020221";
                        // If the computed ID differs, the PCID stored in the separate PC config
                        // file can still match the record.
                        NorsaVexXml p_oPCXml = new NorsaVexXml();
                        p_oPCXml.Load(CurrentAccess.sPCConfigFile);
                        string x = p_oPCXml.InnerText("PCID");

                        CurrentAccess.sTraceFlag = "1x020222";
                        if (x == sSplit2[0].Substring(10))
                            bOK = true;
                    }
                    CurrentAccess.sTraceFlag = "1x020216";
                    // Both checks must pass: the prefix must equal the decrypted key, and one of
                    // the two PC ids must match.
                    if (sSplit2[0].Substring(0, 10) == sKey && bOK)
                    {
                        CurrentAccess.sTraceFlag = "1x020231";
                        sSerial = sSplit2[1];
                        sPassword = sSplit2[2];

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the LoginInfo "Info" timestamp written by CreateLoginTimeLog and returns the
        /// Minutes part of the time left in a 15-minute window. For example, a timestamp 6 min 20 s
        /// old leaves 8 min 40 s and returns 8. With no file or an older timestamp it returns 0,
        /// and under one minute left also gives 0.
        /// </summary>
        private int LockMinute()
        {
            CurrentAccess.sTraceFlag = "1x020301";
            TimeSpan ts = new TimeSpan(0);
            CurrentAccess.sTraceFlag = "1x020302";
            if (NorsaVexFile.Exists(CurrentAccess.sLoginTimeLogFile))
            {
                CurrentAccess.sTraceFlag = "1x020303";
                NorsaVexXml p_oXml = new NorsaVexXml();
                p_oXml.Load(CurrentAccess.sLoginTimeLogFile);
                string p_sLoginTime = p_oXml.AttributeValue("LoginInfo", "Info");

                CurrentAccess.sTraceFlag = "1x020304";
                DateTime dt = NorsaVexConvert.ToDateTime(p_sLoginTime);
                CurrentAccess.sTraceFlag = "1x020305";
                DateTime now = DateTime.Now;
                CurrentAccess.sTraceFlag = "1x020306";
                if (now.Subtract(dt) < TimeSpan.FromMinutes(15))
                    ts = TimeSpan.FromMinutes(15).Subtract(now.Subtract(dt));
            }
            CurrentAccess.sTraceFlag = "1x020307";
            return ts.Minutes;
        }

        /// <summary>
        /// Select-all happens here only when focus came without a mouse button held, as with Tab;
        /// for a click, TextBox_MouseUp does it, because the click itself would place the caret.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            try
            {
                TextBox p_oTextBox = (TextBox)sender;
                if (Control.MouseButtons == MouseButtons.None)
                {
                    p_oTextBox.SelectAll();
                    p_oTextBox.Tag = true;
                }
            }
            catch { }
        }

        private void TextBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                TextBox p_oTextBox = (TextBox)sender;
                // Acts only on the first mouse-up after focus and only if the user did not drag
                // out a selection; setting Tag to true lets later clicks place the caret as
                // normal.
                if (!(bool)p_oTextBox.Tag && p_oTextBox.SelectionLength == 0)
                {
                    p_oTextBox.Tag = true;
                    p_oTextBox.SelectAll();
                }
            }
            catch { }
        }

        private void TextBox_Leave(object sender, EventArgs e)
        {
            // Resetting the flag gives the next focus another select-all.
            try { ((TextBox)sender).Tag = false; }
            catch { }
        }

        /// <summary>
        /// Disables the inputs while it works. A blank field re-enables them and returns before
        /// iTryCount changes, so empty submissions never count toward the lock.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            #region validation

            try
            {
                CurrentAccess.sTraceFlag = "1x020401";
                this.Cursor = Cursors.WaitCursor;

                CurrentAccess.sTraceFlag = "1x020402";
                setLoginStatus(false);

                CurrentAccess.sTraceFlag = "1x020403";
                // The serial is trimmed and the password is not, so leading or trailing spaces
                // belong to the password.
                if (txtSerial.Text.Trim() == "" || txtPassword.Text == "")
                {
                    CurrentAccess.sTraceFlag = "1x020404";
                    this.Cursor = Cursors.Default;

                    CurrentAccess.sTraceFlag = "1x020405";
                    if (txtSerial.Text.Trim() == "")
                        NorsaVexMessageBox.Show("Serial No. cannot be blank!", "Registration Fail", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
                    else
                        NorsaVexMessageBox.Show("Password cannot be blank!", "Registration Fail", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);

                    CurrentAccess.sTraceFlag = "1x020406";
                    setLoginStatus(true);
                    return;
                }

                CurrentAccess.sTraceFlag = "1x020407";
                sSerial = txtSerial.Text.Trim();
                CurrentAccess.sTraceFlag = "1x020408";
                sPassword = txtPassword.Text;

                CurrentAccess.sTraceFlag = "1x020409";
                // Counted before validation, so the fourth failed call shows the warning and the
                // fifth and later ones lock.
                iTryCount++;

                CurrentAccess.sTraceFlag = "1x020410";
                if (isValidRegistration(sSerial, sPassword))
                {
                    CurrentAccess.sTraceFlag = "1x020211";
                    // A successful login removes the lock log so earlier failures do not affect
                    // the next start.
                    NorsaVexFile.Delete(CurrentAccess.sLoginTimeLogFile);
                    CurrentAccess.sTraceFlag = "1x020212";
                    CreateLoginConfiguration(sSerial, sPassword);

                    CurrentAccess.sTraceFlag = "1x020413";
                    this.Cursor = Cursors.Default;
                    CurrentAccess.sTraceFlag = "1x020414";
                    this.DialogResult = DialogResult.OK;

                    CurrentAccess.sTraceFlag = "1x020415";
                    this.Close();
                }
                else
                {
                    CurrentAccess.sTraceFlag = "1x020421";
                    // Tries 1 to 3 clear the message and re-enable input, try 4 adds the warning,
                    // and try 5 or later disables everything but Cancel and writes the log that
                    // LockMinute checks on the next load.
                    if (iTryCount < 4)
                    {
                        lblMessage.Text = "";
                        CurrentAccess.sTraceFlag = "1x020422";
                        setLoginStatus(true);
                        CurrentAccess.sTraceFlag = "1x020423";
                        txtSerial.Focus();
                    }
                    else if (iTryCount == 4)
                    {
                        lblMessage.Text = "Too many failed login attempts.\n" +
                                          "Account wil be lock for 15 minutes after the next unsuccessful login";
                        CurrentAccess.sTraceFlag = "1x020424";
                        setLoginStatus(true);
                        CurrentAccess.sTraceFlag = "1x020425";
                        txtSerial.Focus();
                    }
                    else
                    {
                        CurrentAccess.sTraceFlag = "1x020426";
                        lblMessage.Text = "Too many failed login attempts.\n" +
                                          "Please try again in 15 minutes";
                        CurrentAccess.sTraceFlag = "1x020427";
                        setLoginStatus(false);
                        CurrentAccess.sTraceFlag = "1x020428";
                        btnCancel.Enabled = true;

                        CurrentAccess.sTraceFlag = "1x020429";
                        CreateLoginTimeLog();
                    }

                    CurrentAccess.sTraceFlag = "1x020430";
                    this.Cursor = Cursors.Default;
                    // Runs after all three failure branches, so the reason stored by
                    // isValidRegistration is shown even when the form has just locked.
                    NorsaVexMessageBox.Show(sErrMsg, "Registration Error", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by isValidRegistration or CreateLoginConfiguration, such as an
                // index or decrypt error on an unexpected reply, end up here, and only their
                // message is shown.
                NorsaVexMessageBox.Show(ex.Message, "Registration Error", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
            }
            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CurrentAccess.sTraceFlag = "1x020501";
            // Cancel tells the caller that no registration finished.
            this.DialogResult = DialogResult.Cancel;
            CurrentAccess.sTraceFlag = "1x020502";
            this.Close();
        }

        #endregion

        #region methods

        /// <summary>
        /// Wraps the server reply in a head element so several top-level spans parse as one XML
        /// document, then reads every span's text in order. Span 0 is the status, span 1 is a
        /// 10-character key followed by encrypted data, and span 2 is a signature that must decrypt
        /// with the system key to that same key. An empty reply, including loginHosting's "" when
        /// all URLs fail, gives no spans and the network error message.
        /// </summary>
        private bool isValidRegistration(string serial, string pwd)
        {
            CurrentAccess.sTraceFlag = "1x020601";
            string sWebSite = loginHosting(serial, pwd);

            CurrentAccess.sTraceFlag = "1x020602";
            NorsaVexXml p_oWebSite = new NorsaVexXml();
            p_oWebSite.LoadXml("<head>" + sWebSite + "</head>");
            string[] s = p_oWebSite.AllInnerText("span");

            CurrentAccess.sTraceFlag = "1x020603";
            if (s.Length != 0)
            {
                CurrentAccess.sTraceFlag = "1x020604";
                // Contains is used, so the status passes as long as "OK" appears anywhere in it.
                if (s[0].Contains("OK"))
                {
                    CurrentAccess.sTraceFlag = "1x020605";
                    string sSignature = s[2];

                    CurrentAccess.sTraceFlag = "1x020606";
                    string sKey = NorsaVexSecurity.Decrypt(sSignature, "YOUR_SYSTEM_KEY");

                    # region registration validation
                    CurrentAccess.sTraceFlag = "1x020607";
                    // This check ties the signature to the key prefix of span 1; a mismatch is
                    // reported the same way as a wrong password.
                    if (sKey == s[1].Substring(0, 10))
                    {
                        CurrentAccess.sTraceFlag = "1x020611";
                        string x = s[1].Substring(10);
                        CurrentAccess.sTraceFlag = "1x020612";
                        string info = NorsaVexSecurity.Decrypt(x, sKey);

                        CurrentAccess.sTraceFlag = "1x020613";
                        string[] splitInfo;
                        // An "[All]" prefix means the rest is a list of "||"-separated entries,
                        // each split on '|'; the item is built with the same argument order as the
                        // other branch, connection string first and display text second.
                        if (info.Substring(0, 5) == "[All]")
                        {
                            CurrentAccess.sTraceFlag = "1x020621";
                            info = info.Substring(5);
                            CurrentAccess.sTraceFlag = "1x020622";
                            splitInfo = info.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                            CurrentAccess.sTraceFlag = "1x020623";
                            NorsaVexItem[] items = new NorsaVexItem[splitInfo.Length];
                            CurrentAccess.sTraceFlag = "1x020624";
                            for (int i = 0; i < splitInfo.Length; i++)
                            {
                                CurrentAccess.sTraceFlag = "1x020625";
                                string[] splitItem = splitInfo[i].Split('|');
                                CurrentAccess.sTraceFlag = "1x020626";
                                items[i] = new NorsaVexItem(splitItem[1], splitItem[0]);
                            }

                            CurrentAccess.sTraceFlag = "1x020631";
                            using (frmSelection p_oSelection = new frmSelection(items))
                            {
                                CurrentAccess.sTraceFlag = "1x020632";
                                if (p_oSelection.ShowDialog() == DialogResult.OK)
                                {
                                    CurrentAccess.sTraceFlag = "1x020633";
                                    sConnectionString = p_oSelection.CompanyItem.Value.ToString();
                                    CurrentAccess.sTraceFlag = "1x020634";
                                    // Takes the text between the last '(' and the last ')'; for
                                    // "Main Co (S123)", b is 8 and e is 13, so Substring(9, 4)
                                    // gives "S123".
                                    Int32 b = p_oSelection.CompanyItem.Text.LastIndexOf('(');
                                    CurrentAccess.sTraceFlag = "1x020635";
                                    Int32 e = p_oSelection.CompanyItem.Text.LastIndexOf(')');
                                    CurrentAccess.sTraceFlag = "1x020636";
                                    sSerial = p_oSelection.CompanyItem.Text.Substring(b + 1, e - b - 1);
                                }
                                else
                                {
                                    CurrentAccess.sTraceFlag = "1x020637";
                                    sErrMsg = "Cancel Company Selection";
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            CurrentAccess.sTraceFlag = "1x020641";
                            // Without the prefix, the data is one or more connection strings, each
                            // starting with "Server="; splitting on that token and adding it back
                            // restores each one. With just one, the data is used as the connection
                            // string as it is.
                            splitInfo = info.Split(new[] { "Server=" }, StringSplitOptions.RemoveEmptyEntries);
                            CurrentAccess.sTraceFlag = "1x020642";
                            if (splitInfo.Length > 1)
                            {
                                CurrentAccess.sTraceFlag = "1x020643";
                                NorsaVexItem[] items = new NorsaVexItem[splitInfo.Length];
                                CurrentAccess.sTraceFlag = "1x020644";
                                for (int i = 0; i < splitInfo.Length; i++)
                                {
                                    CurrentAccess.sTraceFlag = "1x020645";
                                    string connString = "Server=" + splitInfo[i];
                                    CurrentAccess.sTraceFlag = "1x020646";
                                    NorsaVexSqlConnection oSql = new NorsaVexSqlConnection(connString);
                                    CurrentAccess.sTraceFlag = "1x020647";
                                    // Each server is asked for the first company row so the list
                                    // shows its sCompanyName; if the table is null or empty, that
                                    // slot in items stays null.
                                    System.Data.DataTable dt = oSql.getDataTable("SELECT TOP(1) * FROM [jalrabexCompany]");
                                    CurrentAccess.sTraceFlag = "1x020648";
                                    oSql.Dispose();

                                    CurrentAccess.sTraceFlag = "1x020649";
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        CurrentAccess.sTraceFlag = "1x020650";
                                        items[i] = new NorsaVexItem(connString, dt.Rows[0]["sCompanyName"] + "");
                                    }
                                }

                                CurrentAccess.sTraceFlag = "1x020651";
                                using (frmSelection p_oSelection = new frmSelection(items))
                                {
                                    CurrentAccess.sTraceFlag = "1x020652";
                                    if (p_oSelection.ShowDialog() == DialogResult.OK)
                                    {
                                        CurrentAccess.sTraceFlag = "1x020653";
                                        sConnectionString = p_oSelection.CompanyItem.Value.ToString();
                                        // In this branch the typed serial is kept, unlike the
                                        // "[All]" branch.
                                        sSerial = serial;
                                    }
                                    else
                                    {
                                        CurrentAccess.sTraceFlag = "1x020654";
                                        sErrMsg = "Cancel Company Selection";
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                CurrentAccess.sTraceFlag = "1x020655";
                                sConnectionString = info;
                                sSerial = serial;
                            }
                        }

                        #region test whether SQL can connect
                        // Only an exception while creating or disposing the connection counts as
                        // failure here, and its message becomes the text the Login button shows.
                        try
                        {
                            CurrentAccess.sTraceFlag = "1x020661";
                            NorsaVexSqlConnection p_oSQL = new NorsaVexSqlConnection(sConnectionString);
                            CurrentAccess.sTraceFlag = "1x020662";
                            p_oSQL.Dispose();
                        }
                        catch (Exception sqlError)
                        {
                            sErrMsg = sqlError.Message;
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        sErrMsg = "Invalid Serial No. / Password.Please Try Again.";
                        return false;
                    }

                    #endregion
                }
                else
                {
                    #region registration error

                    // An "ERROR" status waits 3 seconds before returning, so each such failed try
                    // takes at least that long; any other status returns at once with the same
                    // message.
                    if (s[0].Contains("ERROR"))
                    {
                        sErrMsg = "Invalid Serial No. / Password.Please Try Again.";
                        NorsaVexThread.Sleep(3000);
                        return false;
                    }
                    else
                    {
                        sErrMsg = "Invalid Serial No. / Password.Please Try Again.";
                        return false;
                    }
                    #endregion
                }
            }
            else
            {
                sErrMsg = "Cannot access server. Please check your computer's network connections.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// A fresh 10-character key encrypts "serial|pwd"; the key is sent again after being
        /// encrypted with the system key. '+' is replaced with '|' in both ciphertexts before URL
        /// escaping, and p1 carries the plain key as a prefix. The same link is tried against the
        /// primary URL and then against three others built by swapping the sWebServiceUrl part. The
        /// first reply wins, each failure is logged, and the last log call gets true. If all four
        /// fail, it returns "".
        /// </summary>
        private string loginHosting(string serial, string pwd)
        {
            string sKey = NorsaVexSecurity.GenerateKey(10);
            string sEncKey = NorsaVexSecurity.Encrypt(sKey, "YOUR_SYSTEM_KEY").Replace("+", "|");
            string sEncSerial = sKey + NorsaVexSecurity.Encrypt(serial + "|" + pwd, sKey).Replace("+", "|");

            string sUrlLink = CurrentAccess.sWebServiceOnlineUrl + "?pdt=[pdt]&job=DBL" +
                              "&p1=" + Uri.EscapeDataString(sEncSerial) +
                              "&p2=" + Uri.EscapeDataString(sEncKey);

            // The [pdt] placeholder is filled in after the link is built, so the product code is
            // not URL-escaped.
            sUrlLink = sUrlLink.Replace("[pdt]", CurrentAccess.sProduct);

            try
            {
                return NorsaVexHttpWeb.getResponse(sUrlLink, NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
            }
            catch (Exception ex)
            { NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Connect To Server", ex, false); }

            try
            {
                return NorsaVexHttpWeb.getResponse(sUrlLink.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebServiceUrl2),
                                              NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
            }
            catch (Exception ex)
            { NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Connect To Server", ex, false); }

            try
            {
                return NorsaVexHttpWeb.getResponse(sUrlLink.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url),
                                              NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
            }
            catch (Exception ex)
            { NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Connect To Server", ex, false); }

            try
            {
                return NorsaVexHttpWeb.getResponse(sUrlLink.Replace(CurrentAccess.sWebServiceUrl, CurrentAccess.sWebService2Url2),
                                              NorsaVexProxy.getProxyAC(CurrentAccess.sConfigXmlFile));
            }
            catch (Exception ex)
            { NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Connect To Server", ex, true); }

            return "";
        }
        #endregion

        #region helper functions

        /// <summary>
        /// Switches all four inputs together; the lock paths call it with false and then enable
        /// Cancel again by hand.
        /// </summary>
        private void setLoginStatus(bool enabled)
        {
            txtSerial.Enabled = enabled;
            txtPassword.Enabled = enabled;
            btnLogin.Enabled = enabled;
            btnCancel.Enabled = enabled;
        }

        /// <summary>
        /// Writes the layout isAppConfigValid reads: "key+PCID|serial|pwd" encrypted with a new
        /// random key, then "|" and that key encrypted with the system key. A new key is made on
        /// every call, so the file changes after each successful login. The old file is deleted
        /// before saving, and a save error is thrown on to the caller.
        /// </summary>
        private void CreateLoginConfiguration(string serial, string pwd)
        {
            string sPCID = TorreDex.NorsaVexManagementClass.getComputerID();
            string sKey = TorreDex.NorsaVexSecurity.GenerateKey(10);
            string sEncKey = TorreDex.NorsaVexSecurity.Encrypt(sKey, "YOUR_SYSTEM_KEY");
            string sInfo = sKey + sPCID + "|" + serial + "|" + pwd;
            string sEncInfo = TorreDex.NorsaVexSecurity.Encrypt(sInfo, sKey) + "|" + sEncKey;

            TorreDex.NorsaVexDirectory.Create(CurrentAccess.sConfigPath);

            TorreDex.NorsaVexFile.Delete(CurrentAccess.sAppConfigFile);
            try
            {
                TorreDex.NorsaVexXmlStd.saveXML_AppConfig(CurrentAccess.sAppConfigFile, sEncInfo);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Replaces the lock log whose LoginInfo "Info" attribute LockMinute reads as the start of
        /// the 15-minute window; the config directory is created first so the save has a folder.
        /// </summary>
        private void CreateLoginTimeLog()
        {
            TorreDex.NorsaVexDirectory.Create(CurrentAccess.sConfigPath);
            TorreDex.NorsaVexFile.Delete(CurrentAccess.sLoginTimeLogFile);
            TorreDex.NorsaVexXmlStd.saveXML_LoginLog(CurrentAccess.sLoginTimeLogFile);
        }
        #endregion
    }
}
