/*
 * Logs a user in through a web service, picks the database to use and keeps the login state this
 * machine needs. IsValidUserIDPassword sends the encrypted user ID and password. The reply carries
 * an encrypted connection string. If that string names several companies or servers, a selection
 * dialog picks one. The chosen connection is test-opened and then stored in VALNOLIAAppConfig.
 * SaveConfigUserInfo and CheckAppConfigToAccessServer write and read back the credentials,
 * encrypted and tied to the computer ID, so a later start can log in again with a retry prompt. A
 * small XML log records a login time that gives a 15-minute waiting window, and every step writes
 * a marker into CurrentAccess.sTraceFlag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Windows.Forms;

namespace SolleLia
{
    /// <summary>
    /// Holds the result of a login: the user, the serial number, the last error text and a
    /// re-encrypted server string. Its methods also read and write the app config file and the
    /// login-times log under CurrentAccess.sConfigPath.
    /// </summary>
    public class JALRABEXDataBase
    {
        private string mConnectionString;
        /// <summary>
        /// Set only after a successful login: the server's 10-character key followed by the chosen
        /// connection string encrypted with that same key.
        /// </summary>
        private string mWegS1ServerString;
        /// <summary>
        /// Text inside the last parentheses of the chosen company name in the "[All]" case. It is
        /// set to empty when a company is chosen from several servers.
        /// </summary>
        private string mSerialNo;
        /// <summary>
        /// Message from the most recent failed step; callers read it after a false result.
        /// </summary>
        private string mErrorString;
        private List<JALRABEXDataBaseInfo> mDataBaseInfoList;
        private string mUserID;
        /// <summary>
        /// Built once in the constructor, so a later change to CurrentAccess.sConfigPath does not
        /// move the log.
        /// </summary>
        private string mLoginTimesLogPath;
        /// <summary>
        /// User ID (Key) and password (Value) read back from the app config file.
        /// </summary>
        private KeyValuePair<string, string> mUserInfo;

        public string WebS1ServerString { get { return mWegS1ServerString; } set { mWegS1ServerString = value; } }
        public string SerialNo { get { return mSerialNo; } set { mSerialNo = value; } }
        public string ErrorString { get { return mErrorString; } set { mErrorString = value; } }
        public List<JALRABEXDataBaseInfo> DataBaseInfoList { get { return mDataBaseInfoList; } set { mDataBaseInfoList = value; } }
        public string UserID { get { return mUserID; } set { mUserID = value; } }
        public KeyValuePair<string, string> UserInfo { get { return mUserInfo; } set { mUserInfo = value; } }

        public JALRABEXDataBase(string aConnectionString)
        {
            mConnectionString = aConnectionString;
            mDataBaseInfoList = new List<JALRABEXDataBaseInfo>();
            mLoginTimesLogPath = CurrentAccess.sConfigPath + @"\" + "LoginTimesLog.xml";
        }

        /// <summary>
        /// Returns true once the server accepts the credentials and the chosen connection string
        /// opens. It returns false with mErrorString set on server rejection, bad reply keys, a
        /// cancelled selection or a connection failure.
        /// </summary>
        public bool IsValidUserIDPassword(string aUserID, string aPassword)
        {
            // Each step appends a marker to the caller's trace flag, so an error log shows the
            // last step reached.
            String lTraceFlag = CurrentAccess.sTraceFlag;

            CurrentAccess.sTraceFlag = lTraceFlag + "x01";
            // A fresh IV per call; it is sent in the clear at the front of p1 so the server can
            // decrypt the rest.
            string lIV = JALRABEXEncrypt.GenerateKey();

            CurrentAccess.sTraceFlag = lTraceFlag + "x02";
            // '+' is swapped for '|' before URL escaping, both here and in p1 below.
            string lEncryptKey = JALRABEXEncrypt.Encrypt(lIV, "ENCRYPTION-KEY-PLACEHOLDER").Replace("+", "|");

            CurrentAccess.sTraceFlag = lTraceFlag + "x03";
            // p1 = IV followed by the encryption of "userID|password" under that IV.
            string _p1 = lIV + JALRABEXEncrypt.Encrypt(aUserID + @"|" + aPassword, lIV).Replace("+", "|");

            CurrentAccess.sTraceFlag = lTraceFlag + "x04";
            string lUrl = string.Format("{0}?pdt=AC10R2&job=DBL&p1={1}&p2={2}", CurrentAccess.sWebServiceOnlineUrl, Uri.EscapeDataString(_p1), Uri.EscapeDataString(lEncryptKey));

            CurrentAccess.sTraceFlag = lTraceFlag + "x05";
            List<string> lResponseList = JALRABEXUtility.getServerResponse(lUrl);

            // A null or empty reply counts as no server access.
            if (lResponseList != null && lResponseList.Count > 0)
            {
                CurrentAccess.sTraceFlag = lTraceFlag + "x06";
                if (lResponseList[0].Contains("OK"))
                {
                    if (lResponseList.Count > 0)
                    {
                        CurrentAccess.sTraceFlag = lTraceFlag + "x07";
                        // The reply is read as [0] status, [1] a 10-character key plus encrypted
                        // connection data, and [2] that key encrypted with the fixed key.
                        string lKey = lResponseList[2];

                        CurrentAccess.sTraceFlag = lTraceFlag + "x08";
                        lEncryptKey = JALRABEXEncrypt.Decrypt(lKey, "ENCRYPTION-KEY-PLACEHOLDER");

                        CurrentAccess.sTraceFlag = lTraceFlag + "x09";
                        // The key decrypted from entry 2 must equal the first 10 characters of
                        // entry 1; otherwise the login fails with "Information is not correct!".
                        if (lEncryptKey == lResponseList[1].Substring(0, 10))
                        {
                            CurrentAccess.sTraceFlag = lTraceFlag + "x10";
                            string lEncryptValue = lResponseList[1].Substring(10);

                            CurrentAccess.sTraceFlag = lTraceFlag + "x10";
                            String connectString = JALRABEXEncrypt.Decrypt(lEncryptValue, lEncryptKey);

                            CurrentAccess.sTraceFlag = lTraceFlag + "x11";

                            // "[All]" marks a list of "name|connection" entries separated by "||".
                            // For example, "[All]Alpha (A7)|Server=x;...||Beta (B2)|Server=y;..."
                            // gives two choices.
                            if (connectString.Substring(0, 5) == "[All]")
                            {
                                connectString = connectString.Substring(5);
                                string[] lCompanyList = connectString.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                                List<KeyValuePair<string, string>> lCompanyDicList = new List<KeyValuePair<string, string>>();

                                foreach (string c in lCompanyList)
                                {
                                    // Only the text before the first '|' and the piece between the
                                    // first and second '|' are used.
                                    string companyName = c.Split('|')[0];
                                    string serverString = c.Split('|')[1];

                                    lCompanyDicList.Add(new KeyValuePair<string, string>(companyName, serverString));
                                }

                                FrmCompanySelection lFrm = new FrmCompanySelection(lCompanyDicList);

                                if (lFrm.ShowDialog() == DialogResult.OK)
                                {
                                    connectString = lFrm.ResultValue.Value;
                                    int lFirstIndex = lFrm.ResultValue.Key.LastIndexOf('(');
                                    int lLastIndex = lFrm.ResultValue.Key.LastIndexOf(')');

                                    // Takes the text between the last '(' and the last ')' of the
                                    // chosen name, e.g. "Alpha (A7)" gives "A7".
                                    mSerialNo = lFrm.ResultValue.Key.Substring(lFirstIndex + 1, lLastIndex - lFirstIndex - 1);
                                }
                                else
                                {
                                    mErrorString = "Cancel company selection!";
                                    return false;
                                }
                            }
                            else
                            {
                                // Without "[All]", each "Server=" starts a separate connection
                                // string. With only one piece, connectString is kept unchanged and
                                // no dialog appears.
                                string[] lCompanyList = connectString.Split(new string[] { "Server=" }, StringSplitOptions.RemoveEmptyEntries);

                                if (lCompanyList.Length > 1)
                                {
                                    List<KeyValuePair<string, string>> lCompanyDicList = new List<KeyValuePair<string, string>>();

                                    // Each server is opened in turn and its first jalrabexCompany
                                    // row supplies the label. The first server that fails ends the
                                    // whole login with that exception's message.
                                    foreach (string server in lCompanyList)
                                    {
                                        string lConnectString = "Server=" + server;

                                        SqlConnection lConnection = new SqlConnection(lConnectString);
                                        try
                                        {
                                            lConnection.Open();

                                            string lSql = "SELECT TOP(1) * FROM jalrabexCompany";
                                            SqlDataAdapter lAdapter = new SqlDataAdapter(lSql, lConnection);
                                            DataSet lDs = new DataSet();
                                            lAdapter.Fill(lDs);

                                            // A server whose company table has no rows is left out
                                            // of the choices.
                                            if (lDs != null && lDs.Tables.Count > 0 && lDs.Tables[0].Rows.Count > 0)
                                                lCompanyDicList.Add(new KeyValuePair<string, string>(lDs.Tables[0].Rows[0]["sCompanyName"] + "", lConnectString));

                                            lConnection.Close();
                                        }
                                        catch (Exception ex)
                                        {
                                            mErrorString = ex.Message;
                                            lConnection.Close();
                                            return false;
                                        }
                                    }

                                    FrmCompanySelection lFrm = new FrmCompanySelection(lCompanyDicList);

                                    if (lFrm.ShowDialog() == DialogResult.OK)
                                    {
                                        connectString = lFrm.ResultValue.Value;
                                        // Server-picked connections carry no serial, so any
                                        // earlier value is cleared.
                                        mSerialNo = "";
                                    }
                                    else
                                    {
                                        mErrorString = "Cancel company selection!";
                                        return false;
                                    }
                                }
                            }

                            // Set before the connection test, so it stays set even when the open
                            // below fails.
                            mUserID = aUserID;
                            SqlConnection lConnection2 = new SqlConnection(connectString);

                            try
                            {
                                CurrentAccess.sTraceFlag = lTraceFlag + "x12";
                                // Opening and closing at once only proves the connection string
                                // works.
                                lConnection2.Open();

                                CurrentAccess.sTraceFlag = lTraceFlag + "x13";
                                lConnection2.Close();

                                CurrentAccess.sTraceFlag = lTraceFlag + "x14";
                                // From here on the rest of the program uses this connection
                                // string.
                                VALNOLIAAppConfig.ConnectString = connectString;

                                CurrentAccess.sTraceFlag = lTraceFlag + "x15";
                                // Keeps the server's 10-character key as a readable prefix so the
                                // stored value can be decrypted later.
                                mWegS1ServerString = lResponseList[1].Substring(0, 10) + JALRABEXEncrypt.Encrypt(connectString, lResponseList[1].Substring(0, 10));

                                return true;
                            }
                            catch (Exception ex)
                            {
                                mErrorString = ex.Message;
                                lConnection2.Close();
                                return false;
                            }
                        }
                        else
                        {
                            CurrentAccess.sTraceFlag = lTraceFlag + "x17";
                            mErrorString = "Information is not correct!";
                            return false;
                        }
                    }
                    else
                        return true;
                }
                else if (lResponseList[0].Contains("ERROR"))
                {
                    CurrentAccess.sTraceFlag = lTraceFlag + "x18";
                    mErrorString = "Your information is not correct to access server!\nPlease, Check your information and try again.";
                    // Waits 3 seconds before returning a rejected login.
                    System.Threading.Thread.Sleep(3000);
                    return false;
                }
                else
                {
                    // Any other status returns false without touching mErrorString, so it keeps
                    // its earlier text.
                    CurrentAccess.sTraceFlag = lTraceFlag + "x19";
                    return false;
                }
            }
            else
            {
                CurrentAccess.sTraceFlag = lTraceFlag + "x20";
                mErrorString = "Cannot access to the server!\nPlease check your connection!";
                return false;
            }
        }

        /// <summary>
        /// Reads the saved credentials from CurrentAccess.sAppConfig, checks they belong to this
        /// machine and logs in with them. It returns false when the file is missing or unreadable,
        /// the machine check fails, the user chooses No, or the user exits.
        /// </summary>
        public bool CheckAppConfigToAccessServer()
        {
            String lTraceFlag = CurrentAccess.sTraceFlag;

            try
            {
                CurrentAccess.sTraceFlag = lTraceFlag + "x00";
                if (File.Exists(CurrentAccess.sAppConfig))
                {
                    XmlDocument lDoc = new XmlDocument();

                    CurrentAccess.sTraceFlag = lTraceFlag + "x01";
                    lDoc.Load(CurrentAccess.sAppConfig);

                    CurrentAccess.sTraceFlag = lTraceFlag + "x02";
                    XmlNodeList lList = lDoc.GetElementsByTagName("ServerInfo");
                    if (lList.Count > 0)
                    {
                        CurrentAccess.sTraceFlag = lTraceFlag + "x03";
                        // The Info attribute is "encryptedPayload|encryptedKey", as
                        // SaveConfigUserInfo writes it.
                        string[] lEncryptText = lList[0].Attributes["Info"].Value.Split('|');

                        if (lEncryptText.Length > 0)
                        {
                            CurrentAccess.sTraceFlag = lTraceFlag + "x04";
                            // The key is recovered with the fixed key, then the payload is
                            // decrypted with that key.
                            string lKey = JALRABEXEncrypt.Decrypt(lEncryptText[1], "ENCRYPTION-KEY-PLACEHOLDER");

                            CurrentAccess.sTraceFlag = lTraceFlag + "x05";
                            string lDecryptText = JALRABEXEncrypt.Decrypt(lEncryptText[0], lKey);

                            CurrentAccess.sTraceFlag = lTraceFlag + "x06";
                            // The payload splits into "key(10 chars) + computerID", user ID and
                            // password.
                            string[] lDecryptArray = lDecryptText.Split('|');

                            CurrentAccess.sTraceFlag = lTraceFlag + "x07";

                            bool lIsValid = false;

                            // The machine matches if the stored ID equals either getComputerID or
                            // getPCConfig.
                            if (lDecryptArray[0].Substring(10) == JALRABEXUtility.getComputerID())
                                lIsValid = true;
                            else
                            {
                                String lResult = JALRABEXUtility.getPCConfig();

                                if (lResult == lDecryptArray[0].Substring(10))
                                    lIsValid = true;
                            }

                            // Both checks must hold: the first 10 characters equal the decrypted
                            // key, and the machine matches.
                            if (lDecryptArray[0].Substring(0, 10) == lKey && lIsValid)
                            {
                                CurrentAccess.sTraceFlag = lTraceFlag + "x08";
                                string lUserID = lDecryptArray[1];

                                CurrentAccess.sTraceFlag = lTraceFlag + "x09";
                                string lPassword = lDecryptArray[2];

                                CurrentAccess.sTraceFlag = lTraceFlag + "x10";
                                mUserInfo = new KeyValuePair<string, string>(lUserID, lPassword);

                                // Repeats the login as long as the user picks Yes after a failure.
                                while (true)
                                {
                                    if (IsValidUserIDPassword(lUserID, lPassword))
                                    {
                                        CurrentAccess.sTraceFlag = lTraceFlag + "x11";
                                        // Success rewrites the config with a new random key.
                                        SaveConfigUserInfo(lUserID, lPassword);

                                        return true;
                                    }
                                    else
                                    {
                                        string lInfo = mErrorString + System.Environment.NewLine + System.Environment.NewLine +
                                            "Click Yes to retry." +
                                            System.Environment.NewLine +
                                            "Click No to register another serial number." +
                                            System.Environment.NewLine +
                                            "Click Cancel to exit.";

                                        // Button2 makes No the default choice.
                                        DialogResult lres = MessageBox.Show(lInfo, "Login Process", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                        if (lres == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            continue;
                                        }
                                        else if (lres == System.Windows.Forms.DialogResult.No)
                                        {
                                            return false;
                                        }
                                        else
                                        {
                                            // After Exit the loop breaks and the method falls
                                            // through to return false.
                                            Application.Exit();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Any exception above, such as a missing attribute or a bad split, is swallowed and
            // ends here as false.
            return false;
        }

        /// <summary>
        /// Stores the computer ID, user ID and password encrypted in a new app config file.
        /// CheckAppConfigToAccessServer treats the first 10 characters of the payload as the key,
        /// so GenerateKey's output must be 10 characters long.
        /// </summary>
        public void SaveConfigUserInfo(string aUserID, string aPassword)
        {
            String lComputerID = JALRABEXUtility.getComputerID();

            string lKey = JALRABEXEncrypt.GenerateKey();

            string lKey2 = JALRABEXEncrypt.Encrypt(lKey, "ENCRYPTION-KEY-PLACEHOLDER");

            // For key K, computer ID C, user "u1" and password "pw", this gives "K" + "C|u1|pw".
            string lEncryptText = lKey + lComputerID + "|" + aUserID + "|" + aPassword;

            string lEncryptText2 = JALRABEXEncrypt.Encrypt(lEncryptText, lKey) + "|" + lKey2;

            // Either the folder is created or the old config file is deleted, so Save always
            // writes a new file.
            if (!Directory.Exists(CurrentAccess.sConfigPath))
                Directory.CreateDirectory(CurrentAccess.sConfigPath);
            else
            {
                if (File.Exists(CurrentAccess.sAppConfig))
                    File.Delete(CurrentAccess.sAppConfig);
            }

            try
            {
                XmlDocument lDoc = new XmlDocument();
                XmlNode lDecl = lDoc.CreateXmlDeclaration("1.0", "utf-8", null);

                lDoc.AppendChild(lDecl);

                XmlElement lAppElement = lDoc.CreateElement("AppConfig");
                lDoc.AppendChild(lAppElement);

                XmlElement lServerInfoElement = lDoc.CreateElement("ServerInfo");
                lServerInfoElement.SetAttribute("Info", lEncryptText2);
                lAppElement.AppendChild(lServerInfoElement);

                lDoc.Save(CurrentAccess.sAppConfig);
            }
            catch (Exception)
            {
                // Errors propagate to the caller. If the old file was already deleted, no config
                // remains.
                throw;
            }
        }

        /// <summary>
        /// Replaces the log with one LoginInfo entry holding the time as text in the current
        /// culture. CheckAndGetLeftTimes parses it back in the same culture.
        /// </summary>
        public void CreateLoginTimesLog(DateTime aCurrentDateTime)
        {
            if (!Directory.Exists(CurrentAccess.sConfigPath))
                Directory.CreateDirectory(CurrentAccess.sConfigPath);
            else
            {
                if (File.Exists(mLoginTimesLogPath))
                    File.Delete(mLoginTimesLogPath);
            }

            XmlDocument lDoc = new XmlDocument();
            XmlNode lDecl = lDoc.CreateXmlDeclaration("1.0", "utf-8", null);

            lDoc.AppendChild(lDecl);

            XmlElement lLoginElement = lDoc.CreateElement("LoginTimes");
            lDoc.AppendChild(lLoginElement);

            XmlElement lInfoElement = lDoc.CreateElement("LoginInfo");
            lInfoElement.SetAttribute("Info", aCurrentDateTime.ToString());
            lLoginElement.AppendChild(lInfoElement);

            lDoc.Save(mLoginTimesLogPath);
        }

        /// <summary>
        /// Returns how much of a 15-minute window remains since the logged time, or zero if there
        /// is no log or the window has passed. For example, logged 10:00 and now 10:06 gives 9
        /// minutes.
        /// </summary>
        public TimeSpan CheckAndGetLeftTimes()
        {
            TimeSpan lresult = new TimeSpan();

            if (Directory.Exists(CurrentAccess.sConfigPath))
            {
                if (File.Exists(mLoginTimesLogPath))
                {
                    XmlDocument lDoc = new XmlDocument();

                    lDoc.Load(mLoginTimesLogPath);

                    XmlNodeList lList = lDoc.GetElementsByTagName("LoginInfo");

                    if (lList.Count > 0)
                    {
                        string lDateTimeString = lList[0].Attributes["Info"].Value.ToString();
                        DateTime lLastLoginTimes = Convert.ToDateTime(lDateTimeString);
                        DateTime lCurrentLoginTimes = DateTime.Now;

                        // A logged time in the future gives a negative interval, which makes the
                        // result longer than 15 minutes.
                        TimeSpan lInterval = lCurrentLoginTimes.Subtract(lLastLoginTimes);

                        TimeSpan lConditionalInterval = TimeSpan.FromMinutes(15);

                        if (lInterval < lConditionalInterval)
                        {
                            lresult = lConditionalInterval.Subtract(lInterval);
                        }
                    }
                }
            }
            return lresult;
        }

        /// <summary>
        /// Removing the log makes CheckAndGetLeftTimes return zero.
        /// </summary>
        public void DeleteLoginTimesLog()
        {
            if (File.Exists(mLoginTimesLogPath))
                File.Delete(mLoginTimesLogPath);
        }
    }

    /// <summary>
    /// Plain holder for a server, database, user, password and connection string, with no checks.
    /// </summary>
    public class JALRABEXDataBaseInfo
    {
        private string mServerName;
        private string mDataBaseName;
        private string mUserName;
        private string mPassword;
        private string mConnectionString;

        public string ServerName { get { return mServerName; } set { mServerName = value; } }
        public string DataBaseName { get { return mDataBaseName; } set { mDataBaseName = value; } }
        public string UserName { get { return mUserName; } set { mUserName = value; } }
        public string Password { get { return mPassword; } set { mPassword = value; } }
        public string ConnectionString { get { return mConnectionString; } set { mConnectionString = value; } }
    }
}
