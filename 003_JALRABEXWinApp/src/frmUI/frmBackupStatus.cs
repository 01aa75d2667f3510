/*
 * Shows the latest backups of the current database and, for locally hosted setups, warns when the
 * scheduled auto backup appears missing or overdue. On load, FormShow makes sure the server
 * options 'show advanced options' and 'xp_cmdshell' are on. It then fills the grid with the 20
 * newest backup records from msdb and keeps them in the shared dt table. checkBackup reads the
 * stored backup settings and queries the Windows task through xp_cmdshell. It passes candidate
 * last-backup times to isLastupdateSuccessful, which decides whether the next scheduled run should
 * already have happened.
 */
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
public class frmBackupStatus : ccForm 
{
    /// <summary>
    /// Set by FormShow and read again by checkBackup, so checkBackup must run after the
    /// backup-history query has filled it.
    /// </summary>
    DataTable dt;
    private ccDataGridView grdStatus;
    private System.ComponentModel.IContainer components = null;

    public frmBackupStatus()
    {
        InitializeComponent();
    }

    private void Form_Load(System.Object sender, System.EventArgs e)
    {
        FormShow();
    }

    private static string SqlText(string value)
    {
        // Doubles single quotes so a value can sit inside a SQL string literal, e.g. a'b becomes
        // a''b; null becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }

    private void FormShow()
    {
        int adv = 0;
        string sql = "SELECT value FROM sys.configurations WHERE name = 'show advanced options'";
        dt = JALRABEXUtility.getDataTable(sql);
        // If the query returns no row, the Rows[0] access throws and the option is treated as off
        // (0).
        try
        {
            adv = JALRABEXConvert.ToInt32(dt.Rows[0][0]);
        }
        catch
        {
            adv = 0;
        }
        // xp_cmdshell is an advanced option, so 'show advanced options' is switched on before
        // xp_cmdshell is enabled.
        if ((adv == 0))
        {
            JALRABEXUtility.executeSqlQuery("exec sp_configure 'show advance', 1");
            JALRABEXUtility.executeSqlQuery("reconfigure");
        }
		
        sql = "SELECT value FROM sys.configurations WHERE name = 'xp_cmdshell'";
        dt = JALRABEXUtility.getDataTable(sql);
        try
        {
            adv = JALRABEXConvert.ToInt32(dt.Rows[0][0]);
        }
        catch
        {
            adv = 0;
        }
        if ((adv == 0))
        {
            JALRABEXUtility.executeSqlQuery("exec sp_configure 'xp_cmdshell', 1");
            JALRABEXUtility.executeSqlQuery("reconfigure");
        }

	    string DBName = JALRABEXDataBaseConnection.getDataBaseName();
        sql = "SELECT TOP 20";
        sql += Environment.NewLine + "s.backup_start_date [Date],";
        // For hosting, only the part after the last backslash is shown, e.g. D:\bk\a.bak becomes
        // a.bak.
        if (CurrentAccess.isHosting)
            sql += Environment.NewLine + "RIGHT(m.physical_device_name, CHARINDEX('\\', REVERSE(m.physical_device_name)) - 1) AS [File],";
        else 
            sql += Environment.NewLine + "m.physical_device_name AS [File],";
        // Integer division by 1,000,000 truncates, e.g. 2,500,000 bytes shows as "2 MB".
        sql += Environment.NewLine + "CAST(CAST(s.backup_size / 1000000 AS INT) AS VARCHAR(14)) + ' ' + 'MB' AS [Size],";
        sql += Environment.NewLine + "CASE s.[type] WHEN 'D' THEN 'Full' WHEN 'I' THEN 'Differential' WHEN 'L' THEN 'Transaction Log' END AS [Backup Type]";
        sql += Environment.NewLine + "FROM msdb.dbo.backupset s";
        sql += Environment.NewLine + "INNER JOIN msdb.dbo.backupmediafamily m ON s.media_set_id = m.media_set_id";
        sql += Environment.NewLine + "WHERE s.database_name = '" + SqlText(DBName) + "'";
        // Newest first, so Rows[0] of dt is the most recent backup, which checkBackup relies on.
        sql += Environment.NewLine + "ORDER BY backup_start_date DESC, backup_finish_date";
        dt = JALRABEXUtility.getDataTable(sql);
        grdStatus.AutoGenerateColumns = true;
        grdStatus.DataSource = dt;
        if (!CurrentAccess.isHosting)
            checkBackup();
    }
    
    private void checkBackup()
    {
        DataRow drAudit = JALRABEXAudit.getDBSystem();
        bool isBackupEnable = JALRABEXConvert.ToBoolean(drAudit["isBackupEnable"]);
        if (isBackupEnable)
            return;
        // Only the daily ("D") and weekly ("W") schedule types are checked.
        string sBackupLocation = Convert.ToString(drAudit["sBackupLocation"]);
        string sBackupType = Convert.ToString(drAudit["sBackupType"]);       
        if (sBackupType != "D" && sBackupType != "W")
            return;
        string sTaskName = "NORSAVEX_Backup_" + JALRABEXDataBaseConnection.getDataBaseName();
        // Double quotes are stripped so the name cannot end the quoted /TN argument, then single
        // quotes are doubled for the SQL literal around the command.
        string sql2 = " EXEC xp_cmdshell 'schtasks /QUERY /TN \"" + SqlText(sTaskName.Replace("\"", "")) + "\" /V /FO LIST'";
        string msg;
        DataTable dtSchTask = JALRABEXUtility.getDataTable(sql2);
        // Each line of schtasks output arrives as one row in the "output" column; fewer than 3
        // rows is treated as the task not existing.
        if (dtSchTask.Rows.Count < 3)
        {
            msg = "Warning (0x1): The auto backup setting is not set properly. Please re-save the auto backup setting.";
            JALRABEXMessageBox.Show(msg);
            return;
        }
        // The database server's clock is used for "now", so the comparison matches the server's
        // own times.
        DataTable dtCurrentDT = JALRABEXUtility.getDataTable("SELECT GETDATE() AS CurrentDate");
        DateTime dtCurrent = JALRABEXConvert.ToDateTime(dtCurrentDT.Rows[0]["CurrentDate"]);
        DateTime dtLastUpdateTime = JALRABEXConvert.ToDateTime(drAudit["sBackupDate"]);
        string sNextTime = "";
        string sStatus = "";
        DataView dvSchTask = new DataView(dtSchTask);
        dvSchTask.RowFilter = "output LIKE 'Last%'";
        DataTable dtBackupSchTask = dvSchTask.ToTable();
        foreach (DataRow dr in dtBackupSchTask.Rows)
        {            
            string sField = Convert.ToString(dr["output"]);
            if (sField.Contains("Last Run Time:"))
                sNextTime = sField.Replace("Last Run Time:", "").Trim();
            else if (sField.Contains("Last Result:"))
                sStatus = sField.Replace("Last Result:", "").Trim();
        }
        // "N/A" means the task has never run, so the last-run and result checks are skipped.
        if (sNextTime != "N/A")
        {
            DateTime dtSchTaskLastDT = JALRABEXConvert.ToDateTime(sNextTime);
            if (!isLastupdateSuccessful(dtSchTaskLastDT, sBackupType, dtLastUpdateTime, sBackupLocation, dtCurrent))
            {
                msg = "Warning (0x2): The last data backup has been unsuccessfully. Please check your server setting.";
                JALRABEXMessageBox.Show(msg);
                return;
            }
            // Any task result other than "0" counts as a failed run.
            if (sStatus != "0")
            {
                msg = "Warning (0x3): The last data backup has been unsuccessfully. Please check your server setting.";
                JALRABEXMessageBox.Show(msg);
                return;
            }
        }
        DateTime dtLastUpdate;
        // With no backup history in msdb, the audit database's last-update time is used instead.
        if (dt.Rows.Count == 0)
        {
            DataTable dtLastUpDate_dt = JALRABEXUtility.getDataTable("SELECT dtLastUpdate_dt from " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexDBSystem");
            dtLastUpdate = JALRABEXConvert.ToDateTime(dtLastUpDate_dt.Rows[0]["dtLastUpdate_dt"]);
        }
        else
            dtLastUpdate = JALRABEXConvert.ToDateTime(dt.Rows[0]["Date"]);
        if (!isLastupdateSuccessful(dtLastUpdate, sBackupType, dtLastUpdateTime, sBackupLocation, dtCurrent))
        {
            msg = "Warning (0x4): The last data backup has been unsuccessfully. Please check your server setting.";
            JALRABEXMessageBox.Show(msg);
            return;
        }        
    }
    /// <summary>
    /// Works out when the backup after dtLastUpdate was due, at dtTime's hour and minute, and
    /// returns false when that moment is already earlier than dtCurrent.
    /// </summary>
    private  bool isLastupdateSuccessful(DateTime dtLastUpdate, string sType, DateTime dtTime, string sLocation, DateTime dtCurrent)
		{
            DateTime tmpTime;
			if (sType == "D")
			{
				DateTime dtnews = dtLastUpdate.AddDays(1);
				// Daily: due the next day, e.g. last backup on a Monday with a 02:30 schedule
				// means due Tuesday at 02:30.
				tmpTime = new DateTime(dtnews.Year, dtnews.Month, dtnews.Day, dtTime.Hour, dtTime.Minute, 0);
			}			
			else
			{
                // For weekly, the text after '|' in sLocation is a seven-character
                // Monday-to-Sunday flag mask; with no '|', no day is flagged.
                string sWeek = "0000000";				
				if (sLocation.Contains("|")) {
					var tmpstr = sLocation.Split('|');
					sWeek = tmpstr[1];
				}					
				var isMon = sWeek.Substring(0, 1) == "1";
				var isTue = sWeek.Substring(1, 1) == "1";
				var isWed = sWeek.Substring(2, 1) == "1";
				var isThu = sWeek.Substring(3, 1) == "1";
				var isFri = sWeek.Substring(4, 1) == "1";
				var isSat = sWeek.Substring(5, 1) == "1";
				var isSun = sWeek.Substring(6, 1) == "1";
                DateTime dtnews = dtLastUpdate.AddDays(1);
			    // Takes the first flagged weekday after the last backup. For example, mask
			    // "1000100" with a Friday backup skips Saturday and Sunday and stops on Monday.
			    // With no flags the loop runs out and ends 8 days later.
			    for (int i = 1; i <= 8; i++) {
				    dtnews = dtLastUpdate.AddDays(i);
				    if (dtnews.DayOfWeek == DayOfWeek.Monday & isMon)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Tuesday & isTue)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Wednesday & isWed)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Thursday & isThu)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Friday & isFri)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Saturday & isSat)
				    {
					    break;
				    }
				    if (dtnews.DayOfWeek == DayOfWeek.Sunday & isSun)
				    {
					    break;
				    }
			    }
                tmpTime = new DateTime(dtnews.Year, dtnews.Month, dtnews.Day, dtTime.Hour, dtTime.Minute, 0);

			}
			if ((tmpTime < dtCurrent))
				return false;
			else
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

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupStatus));
        this.grdStatus = new ccDataGridView();
        ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).BeginInit();
        this.SuspendLayout();
        // 
        // grdStatus
        // 
        this.grdStatus.AllowUserToAddRows = false;
        this.grdStatus.AllowUserToDeleteRows = false;
        this.grdStatus.AllowUserToResizeColumns = false;
        this.grdStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdStatus.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
        this.grdStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdStatus.Location = new System.Drawing.Point(0, 0);
        this.grdStatus.Name = "grdStatus";
        this.grdStatus.ReadOnly = true;
        this.grdStatus.RowHeadersVisible = false;
        this.grdStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdStatus.Size = new System.Drawing.Size(394, 271);
        this.grdStatus.TabIndex = 24;
        // 
        // frmBackupStatus
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(394, 271);
        this.Controls.Add(this.grdStatus);
        this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmBackupStatus";
        this.ShowIcon = false;
        this.Text = "Auto Backup Status";
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).EndInit();
        this.ResumeLayout(false);
    }
}
}
