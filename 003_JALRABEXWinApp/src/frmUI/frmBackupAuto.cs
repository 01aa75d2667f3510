/*
 * Edits the automatic database backup setting stored in the audit system row, using one of two
 * tabs. The Basic tab saves an enable flag, an interval count and unit, a location and a name
 * through setDBSystem. The Advance tab saves a daily or weekly schedule and also registers a
 * Windows scheduled task on the SQL Server machine. For that task, createTask writes the XML from
 * getTaskXml to a file through a temp table and bcp, then runs SCHTASKS via xp_cmdshell. Load must
 * set sTaskName before either save, because createTask and deleteTask both address the task by
 * that name.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmBackupAuto : ccForm
    {
        #region "init"

        /// <summary>
        /// Built in Load from the database name, so each database gets its own task name;
        /// createTask and deleteTask both depend on it being set.
        /// </summary>
        string sTaskName;

        public frmBackupAuto()
        {
            InitializeComponent();
        }

        private void frmBackupAuto_Load(object sender, EventArgs e)
        {
            // The close is queued with BeginInvoke so it runs after Load returns; until then the
            // rest of Load, including FormShow, still runs.
            if (!CurrentAccess.isAuditEnable)
            {
                MessageBox.Show("Audit Database not enable.\n\nAuto Backup function disabled!");
                this.BeginInvoke(new MethodInvoker(() => { this.Close(); }));
            }

            // Load passes empty text and FormClosing passes the form's Name, so the two calls
            // bracket the form's lifetime.
            CurrentApp.fMenu.MenuTextStatus("");

            btnSave.Initialise();
            btnClose.Initialise();

            sTaskName = "NORSAVEX_Backup_" + JALRABEXDataBaseConnection.getDataBaseName();

            FormShow();
        }

        private void FormShow()
        {
            // Values "D" and "M" are what SetSelectedValue matches when a stored simple setting is
            // loaded below.
            cboType.Items.Add(new JALRABEXListItemString("D", "Days"));
            cboType.Items.Add(new JALRABEXListItemString("M", "Months"));

            DataRow odr = JALRABEXAudit.getDBSystem();

            // True only when the row exists and its enable flag converts to true; a missing row
            // leaves every control at the defaults set below.
            bool bebable = odr != null && JALRABEXConvert.ToBoolean(odr["isBackupEnable"]);
            string sBackupType = odr == null ? "" : odr["sBackupType"] + "";

            tabBackup.SelectedIndex = 0;

            // Every control is reset first so that either branch below only overrides the fields
            // it reads.
            dtpDate.Value = new DateTime(1900, 1, 1, 0, 0, 0);
            chkEnable.Checked = false;
            txtDay.Text = "1";
            JALRABEXCombobox.NullValue(cboType);

            radDisabled.Checked = true;
            txtRecur.Text = "1";
            // Only hour and minute of this picker are used later, by getTaskXml and the advanced
            // save.
            dtpTime.Value = new DateTime(JALRABEXDate.Now().Year, 1, 1, 0, 0, 0);
            chkMon.Checked = false;
            chkTue.Checked = false;
            chkWed.Checked = false;
            chkThu.Checked = false;
            chkFri.Checked = false;
            chkSat.Checked = false;
            chkSun.Checked = false;

            txtLocation.Text = "";
            txtName.Text = "";

            if (odr != null)
            {
                // The row is read as a simple setting when enabled or when its type is empty;
                // saveSimple writes an empty type when disabled, so that case lands here too. A
                // disabled row with a type means an advanced save; "D" then means Daily rather
                // than the Days unit.
                if (bebable || sBackupType == "")
                {
                    chkEnable.Checked = JALRABEXConvert.ToBoolean(odr["isBackupEnable"]);
                    dtpDate.Value = JALRABEXConvert.ToDateTime(odr["sBackupDate"]);
                    txtDay.Text = odr["iBackupNum"] + "";
                    JALRABEXCombobox.SetSelectedValue(cboType, odr["sBackupType"] + "");
                    txtLocation.Text = odr["sBackupLocation"] + "";
                }
                else
                {
                    tabBackup.SelectedIndex = 1;

                    if (sBackupType == "D")
                        radDaily.Checked = true;
                    else if (sBackupType == "W")
                        radWeekly.Checked = true;
                    else
                        radDisabled.Checked = true;

                    string sLocation = odr["sBackupLocation"] + "";
                    // In advanced mode the stored date field carries the start time; only its hour
                    // and minute are kept.
                    DateTime datTime = JALRABEXConvert.ToDateTime(odr["sBackupDate"]);

                    dtpTime.Value = new DateTime(JALRABEXDate.Now().Year, 1, 1, datTime.Hour, datTime.Minute, 0);
                    txtRecur.Text = odr["iBackupNum"] + "";

                    // Weekly saves store "location|mask" with seven digits ordered Monday to
                    // Sunday. Example: "D:\Bak|1010000" sets the location to D:\Bak and checks
                    // Monday and Wednesday. Without "|" the all-zero default leaves every day
                    // unchecked.
                    string sDay = "0000000";
                    if (sLocation.Contains("|"))
                    {
                        string[] aLoc = sLocation.Split('|');
                        txtLocation.Text = aLoc[0];
                        sDay = aLoc[1];
                    }
                    else
                        txtLocation.Text = odr["sBackupLocation"] + "";

                    chkMon.Checked = sDay.Substring(0, 1) == "1";
                    chkTue.Checked = sDay.Substring(1, 1) == "1";
                    chkWed.Checked = sDay.Substring(2, 1) == "1";
                    chkThu.Checked = sDay.Substring(3, 1) == "1";
                    chkFri.Checked = sDay.Substring(4, 1) == "1";
                    chkSat.Checked = sDay.Substring(5, 1) == "1";
                    chkSun.Checked = sDay.Substring(6, 1) == "1";
                }

                txtName.Text = odr["sBackupName"] + "";
            }
            setDispaly();
        }

        private void setDispaly()
        {
            // Disabled greys the time and recurrence; day boxes are usable only for Weekly. With
            // Disabled the label keeps whatever text it last had.
            dtpTime.Enabled = !radDisabled.Checked;
            txtRecur.Enabled = !radDisabled.Checked;

            chkMon.Enabled = radWeekly.Checked;
            chkTue.Enabled = radWeekly.Checked;
            chkWed.Enabled = radWeekly.Checked;
            chkThu.Enabled = radWeekly.Checked;
            chkFri.Enabled = radWeekly.Checked;
            chkSat.Enabled = radWeekly.Checked;
            chkSun.Enabled = radWeekly.Checked;

            if (radWeekly.Checked)
                lblType.Text = "week on:";
            else if (radDaily.Checked)
                lblType.Text = "day";
        }

        private void frmBackupAuto_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion

        #region "events"

        /// <summary>
        /// An empty FileName from the dialog leaves the current location unchanged.
        /// </summary>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            frmSQLServerFolderDialog dlg = new frmSQLServerFolderDialog();
            dlg.ShowDialog();

            if (dlg.FileName != "")
                txtLocation.Text = dlg.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The Advance path is taken only when that tab is showing and a schedule is picked.
            // The form closes after either path, including after saveAdvance returns on its no-day
            // message.
            this.Cursor = Cursors.WaitCursor;

            if (tabBackup.SelectedIndex == 1 && !radDisabled.Checked)
                saveAdvance();
            else
                saveSimple();

            this.Cursor = Cursors.Default;
            this.Close();
        }

        private void saveSimple()
        {
            try
            {
                // Sends the combo's value only when enabled; a disabled save stores an empty type,
                // which FormShow reads back as a simple setting.
                if (chkEnable.Checked)
                    JALRABEXAudit.setDBSystem(chkEnable.Checked, txtDay.Text, JALRABEXCombobox.GetSelectedValueString(cboType), txtLocation.Text, txtName.Text);
                else
                    JALRABEXAudit.setDBSystem(chkEnable.Checked, txtDay.Text, "", txtLocation.Text, txtName.Text);

                // Any exception in this block is swallowed, and the form still closes.
                JALRABEXAudit.SyncDBSystemTable();
                // A scheduled task left by the advanced setting goes; where the server cannot run
                // it (xp_cmdshell off or missing) the setting above is kept all the same.
                deleteTask();
            }
            catch { }
        }

        private void saveAdvance()
        {
            try
            {
                // From btnSave this runs only with Disabled unchecked, so sType is normally "D" or
                // "W"; the empty case sends control to deleteTask below.
                string sType = "";
                if (radDaily.Checked)
                    sType = "D";
                else if (radWeekly.Checked)
                    sType = "W";

                string sLocation = txtLocation.Text;

                if (radWeekly.Checked)
                {
                    string bDay = "";

                    if (chkMon.Checked) bDay += "1"; else bDay += "0";
                    if (chkTue.Checked) bDay += "1"; else bDay += "0";
                    if (chkWed.Checked) bDay += "1"; else bDay += "0";
                    if (chkThu.Checked) bDay += "1"; else bDay += "0";
                    if (chkFri.Checked) bDay += "1"; else bDay += "0";
                    if (chkSat.Checked) bDay += "1"; else bDay += "0";
                    if (chkSun.Checked) bDay += "1"; else bDay += "0";

                    // An all-zero mask is rejected before anything is written to the database.
                    if (bDay == "0000000")
                    {
                        JALRABEXMessageBox.Show("At least one of the day has to be selected.");
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Produces the "location|mask" form that FormShow splits apart.
                    sLocation = sLocation + "|" + bDay;
                }

                JALRABEXAudit.setDBSystem(JALRABEXDataBaseConnection.getAuditDataBaseName(), txtRecur.Text, sType, sLocation, txtName.Text, dtpTime.Value.ToString());
                JALRABEXAudit.SyncDBSystemTable();

                int iAdvance = 0;

                // A missing row or a value that fails to convert counts as 0. The option is then
                // switched on with reconfigure, because SQL Server treats xp_cmdshell as an
                // advanced option.
                var sQry = "SELECT value FROM sys.configurations WHERE name = 'show advanced options'";
                var dtQry = JALRABEXUtility.getDataTable(sQry, false);
                try
                {
                    iAdvance = JALRABEXConvert.ToInt32(dtQry.Rows[0][0]);
                }
                catch
                {
                    iAdvance = 0;
                }

                if (iAdvance == 0)
                {
                    JALRABEXUtility.executeSqlQuery("exec sp_configure 'show advance', 1");
                    JALRABEXUtility.executeSqlQuery("reconfigure");
                }

                // Same check for xp_cmdshell, which createTask and deleteTask both need to run
                // their commands.
                sQry = "SELECT value FROM sys.configurations WHERE name = 'xp_cmdshell'";
                dtQry = JALRABEXUtility.getDataTable(sQry, false);
                try
                {
                    iAdvance = JALRABEXConvert.ToInt32(dtQry.Rows[0][0]);
                }
                catch
                {
                    iAdvance = 0;
                }

                if (iAdvance == 0)
                {
                    JALRABEXUtility.executeSqlQuery("exec sp_configure 'xp_cmdshell', 1");
                    JALRABEXUtility.executeSqlQuery("reconfigure");
                }

                if (sType == "")
                    deleteTask();
                else
                    createTask();
            }
            catch { }
        }

        private void createTask()
        {
            // This one path string is used by the del, the bcp export and SCHTASKS /XML; deleting
            // first means bcp writes a fresh file.
            var sTempFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\NorsaVexTask.xml";
            JALRABEXUtility.executeSqlQuery("exec xp_cmdshell 'del " + sqlText(cmdArg(sTempFile)) + "'");

            // The XML reaches the server as a varchar variable with its quotes doubled for the
            // literal. It is stored in TempTable, exported by bcp queryout in character mode (-c),
            // and the table is dropped afterwards.
            var sQry = "DECLARE @sXml varchar(MAX);";
            sQry = sQry + Environment.NewLine + "SET @sXml = '" + getTaskXml().Replace("'", "''") + "';";
            sQry = sQry + Environment.NewLine + "SELECT @sXml AS colXML INTO TempTable;";

            var sServer = JALRABEXDataBaseConnection.getServerName();
            var sUser = JALRABEXDataBaseConnection.getUserID();
            var sPwd = JALRABEXDataBaseConnection.getPassword();
            var sDatabase = JALRABEXDataBaseConnection.getDataBaseName();

            // Each value is quoted with cmdArg and then escaped with sqlText. Example: a server
            // named O'Neil becomes "O'Neil" and then "O''Neil" inside the outer literal. A ] in
            // the database name is doubled for the bracketed identifier.
            sQry = sQry + Environment.NewLine + "exec xp_cmdshell 'bcp " + sqlText(cmdArg("SELECT colXML FROM [" + (sDatabase + "").Replace("]", "]]") + "].dbo.TempTable")) + " queryout " + sqlText(cmdArg(sTempFile)) + " -T -c -t -S " + sqlText(cmdArg(sServer)) + " -U " + sqlText(cmdArg(sUser)) + " -P " + sqlText(cmdArg(sPwd)) + "' ";
            sQry = sQry + Environment.NewLine + "DROP TABLE TempTable";

            JALRABEXUtility.executeSqlQuery(sQry);

            // /F replaces an existing task of the same name; because the command goes through
            // xp_cmdshell, it runs on the database server.
            string sCmd = "SCHTASKS";
            sCmd = sCmd + " /CREATE";
            sCmd = sCmd + " /XML " + cmdArg(sTempFile);
            sCmd = sCmd + " /TN " + cmdArg(sTaskName);
            sCmd = sCmd + " /F";

            JALRABEXUtility.executeSqlQuery("exec xp_cmdshell '" + sqlText(sCmd) + "'");
        }

        /// <summary>
        /// /F suppresses the confirmation prompt so the command can run unattended through
        /// xp_cmdshell.
        /// </summary>
        private void deleteTask()
        {
            string sCmd = "SCHTASKS";
            sCmd = sCmd + " /DELETE";
            sCmd = sCmd + " /TN " + cmdArg(sTaskName);
            sCmd = sCmd + " /F";

            JALRABEXUtility.executeSqlQuery("exec xp_cmdshell '" + sqlText(sCmd) + "'");
        }

        /// <summary>
        /// escape text for a sql string literal
        /// </summary>
        private static string sqlText(string sValue)
        {
            // Concatenating with "" turns null into an empty string; "O'Neil" becomes "O''Neil".
            return (sValue + "").Replace("'", "''");
        }

        /// <summary>
        /// quote text as a single command line argument
        /// </summary>
        private static string cmdArg(string sValue)
        {
            // Wraps the value in double quotes and doubles any inner ones: C:\a"b becomes
            // "C:\a""b", and null becomes "".
            return "\"" + (sValue + "").Replace("\"", "\"\"") + "\"";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtRecur_Validated(object sender, EventArgs e)
        {
            // A result of 0 is replaced by 1; any other number is written back in normal form, so
            // "07" becomes "7". MaxLength 2 caps input at two digits.
            int n = JALRABEXConvert.ToInt32(txtRecur.Text);

            if (n == 0)
                txtRecur.Text = "1";
            else
                txtRecur.Text = n.ToString();
        }

        private void radDisabled_Click(object sender, EventArgs e)
        {
            setDispaly();
        }

        private void radDaily_Click(object sender, EventArgs e)
        {
            setDispaly();
        }

        private void radWeekly_Click(object sender, EventArgs e)
        {
            setDispaly();
        }

        #endregion

        #region "task xml"

        /// <summary>
        /// example task xml structure
        /// http://msdn.microsoft.com/en-us/library/jj985800%28v=vs.110%29.aspx
        /// </summary>
        private string getTaskXml()
        {
            // The Disabled case returns an empty string; createTask is only reached with a type
            // set.
            if (radDisabled.Checked)
                return "";

            string xmlns = "http://schemas.microsoft.com/windows/2004/02/mit/task";

            //Task element
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-16\"?>";
            // Uses Task Scheduler schema version 1.2 in the namespace declared above.
            xml += "<Task version=\"1.2\" xmlns=\"" + xmlns + "\">";

            //RegistrationInfo element
            xml += "<RegistrationInfo>";
            xml += "  <Date>" + JALRABEXDate.Now().ToString("yyyy-MM-ddTHH:mm:ss") + "</Date>";
            xml += "  <Author>NORSAVEX-DEV01$</Author>";
            xml += "</RegistrationInfo>";

            //Trigger element
            xml += "<Triggers>";
            xml += "  <CalendarTrigger>";
            // The start is today's date combined with the picker's HH:mm and zero seconds.
            xml += "    <StartBoundary>" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "T" + dtpTime.Value.ToString("HH:mm") + ":00</StartBoundary>";
            xml += "    <Enabled>true</Enabled>";

            // Daily uses the recurrence as DaysInterval. Weekly lists each checked day and uses
            // the same recurrence as WeeksInterval.
            if (radDaily.Checked)
            {
                xml += "    <ScheduleByDay>";
                xml += "      <DaysInterval>" + txtRecur.Text + "</DaysInterval>";
                xml += "    </ScheduleByDay>";
            }
            else if (radWeekly.Checked)
            {
                xml += "    <ScheduleByWeek>";
                xml += "      <DaysOfWeek>";

                if (chkSun.Checked) xml += "        <Sunday />";
                if (chkMon.Checked) xml += "        <Monday />";
                if (chkTue.Checked) xml += "        <Tuesday />";
                if (chkWed.Checked) xml += "        <Wednesday />";
                if (chkThu.Checked) xml += "        <Thursday />";
                if (chkFri.Checked) xml += "        <Friday />";
                if (chkSat.Checked) xml += "        <Saturday />";

                xml += "      </DaysOfWeek>";
                xml += "      <WeeksInterval>" + txtRecur.Text + "</WeeksInterval>";
                xml += "    </ScheduleByWeek>";
            }

            xml += "  </CalendarTrigger>";
            xml += "</Triggers>";

            //Principal element
            xml += "<Principals>";
            xml += "  <Principal id=\"Author\">";
            xml += "    <UserId>S-1-5-20</UserId>";
            xml += "    <RunLevel>LeastPrivilege</RunLevel>";
            xml += "  </Principal>";
            xml += "</Principals>";

            //Settings element
            xml += "<Settings>";
            // IgnoreNew stops a second run from starting while an earlier one is still running.
            xml += "  <MultipleInstancesPolicy>IgnoreNew</MultipleInstancesPolicy>";
            xml += "  <DisallowStartIfOnBatteries>true</DisallowStartIfOnBatteries>";
            xml += "  <StopIfGoingOnBatteries>true</StopIfGoingOnBatteries>";
            xml += "  <AllowHardTerminate>true</AllowHardTerminate>";
            xml += "  <StartWhenAvailable>false</StartWhenAvailable>";
            xml += "  <RunOnlyIfNetworkAvailable>false</RunOnlyIfNetworkAvailable>";
            xml += "  <IdleSettings>";
            xml += "    <Duration>PT10M</Duration>";
            xml += "    <WaitTimeout>PT1H</WaitTimeout>";
            xml += "    <StopOnIdleEnd>true</StopOnIdleEnd>";
            xml += "    <RestartOnIdle>false</RestartOnIdle>";
            xml += "  </IdleSettings>";
            xml += "  <AllowStartOnDemand>true</AllowStartOnDemand>";
            xml += "  <Enabled>true</Enabled>";
            xml += "  <Hidden>false</Hidden>";
            xml += "  <RunOnlyIfIdle>false</RunOnlyIfIdle>";
            xml += "  <WakeToRun>false</WakeToRun>";
            xml += "  <ExecutionTimeLimit>PT72H</ExecutionTimeLimit>";
            xml += "  <Priority>7</Priority>";
            xml += "</Settings>";

            //Action element
            xml += "<Actions Context=\"Author\">";
            xml += "  <Exec>";
            // SQLCMD gets -S, -U and -P and then the whole batch as one double-quoted -Q argument.
            xml += "    <Command>SQLCMD</Command>";
            xml += "    <Arguments>";

            //Action Argument (SQLCMD)
            xml += "-S " + JALRABEXDataBaseConnection.getServerName() + " ";
            xml += "-U " + JALRABEXDataBaseConnection.getUserID() + " -P " + JALRABEXDataBaseConnection.getPassword() + " ";

            //Action Argument (SQL Parameter)
            var sQry = "DECLARE @BackupFile varchar(100);";
            // The file name is location\name plus "_", then CONVERT style 11 (yy/mm/dd) with
            // slashes removed, then ".bak". Example: D:\Bak and Sales give
            // D:\Bak\Sales_yymmdd.bak.
            sQry = sQry + "SELECT @BackupFile = '" + sqlText(getBackupFileName()) + "_' + REPLACE(CONVERT(VARCHAR(8), GETDATE(), 11), '/', '') + '.bak';";
            sQry = sQry + "BACKUP DATABASE " + JALRABEXDataBaseConnection.getDataBaseName() + " TO DISK=@BackupFile;";

            sQry += "DECLARE @result INT;";
            sQry += "DECLARE @iAuditId AS INT;";
            var auditdb = JALRABEXDataBaseConnection.getAuditDataBaseName();

            // The next audit id is MAX+1. Hosting reads an unqualified table; otherwise the table
            // is prefixed with the audit database name.
            if (CurrentAccess.isHosting)
                sQry += "SELECT @iAuditId = MAX(iAudit_id) + 1 FROM jalrabexAudit;";
            else
                sQry = sQry + "SELECT @iAuditId = MAX(iAudit_id) + 1 FROM " + auditdb + ".dbo.jalrabexAudit;";

            // xp_fileexist sets @result to 1 when the backup file exists, and that result picks
            // the Success or Failed row.
            sQry += "EXEC xp_fileexist @BackupFile, @result OUTPUT;";

            var sInsert = getAuditInsertSql();

            // The literal placeholder [Status] in the insert text is swapped for the outcome word
            // before being appended.
            sQry = sQry + "IF @result = 1 " + sInsert.Replace("[Status]", "Success");
            sQry = sQry + "ELSE " + sInsert.Replace("[Status]", "Failed");

            xml += "-Q \"" + sQry + "\"";

            xml += "    </Arguments>";
            xml += "  </Exec>";
            xml += "</Actions>";

            xml += "</Task>";

            return xml;
        }

        /// <summary>
        /// get file name
        /// </summary>
        private string getBackupFileName()
        {
            // Adds a backslash when the location lacks one, so "D:\Bak" with "Sales" becomes
            // "D:\Bak\Sales".
            string sFullName = txtLocation.Text;
            if (sFullName.Substring(sFullName.Length - 1, 1) != "\\") sFullName += "\\";
            sFullName += txtName.Text;

            return sFullName;
        }

        /// <summary>
        /// add log in jalrabex_audit database table
        /// </summary>
        private string getAuditInsertSql()
        {
            // Both branches insert the same nine values and differ only in whether the table name
            // carries the audit database prefix.
            if (CurrentAccess.isHosting)
            {
                string sSql = "INSERT INTO jalrabexAudit ";
                sSql += "VALUES (@iAuditId, 'AutoBackup', GETDATE(), 'Auto Data Backup - ' + @BackupFile + '|[Status]', 'AutoBackup', GETDATE(), 'AutoBackup', GETDATE(), 1);";
                return sSql;
            }
            else
            {
                string sDb = JALRABEXDataBaseConnection.getAuditDataBaseName();
                string sSql = "INSERT INTO " + sDb + ".dbo.jalrabexAudit ";
                sSql += "VALUES (@iAuditId, 'AutoBackup', GETDATE(), 'Auto Data Backup - ' + @BackupFile + '|[Status]', 'AutoBackup', GETDATE(), 'AutoBackup', GETDATE(), 1);";

                return sSql;
            }
        }

        #endregion

        /// <summary>
        /// setDispaly reads only the three radio buttons, so its result does not depend on which
        /// tab is shown.
        /// </summary>
        private void tabBackup_SelectedIndexChanged(object sender, EventArgs e)
        {
            setDispaly();
        }

        /// <summary>
        /// The enable box has no effect on setDispaly's result; this call just refreshes the same
        /// radio-driven state.
        /// </summary>
        private void chkEnable_Click(object sender, EventArgs e)
        {
            setDispaly();
        }
    }
}
