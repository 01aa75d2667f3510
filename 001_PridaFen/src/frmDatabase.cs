/*
 * The form builds a SQL Server connection string from typed or picked values, checks it, and
 * writes it to an XML file. The server list is filled lazily on the first drop-down. The database
 * list is re-queried on each drop-down with a string that has no Database key. OK validates the
 * fields, creates the config folder and saves the file before it exposes the string and closes.
 * Each step first writes CurrentAccess.sTraceFlag, so a logged error carries the last step
 * reached. CurrentAccess.sConfigPath and sAppConfigFile must be set before OK is pressed.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml;
using TorreDex;

namespace PridaFen
{
    /// <summary>
    /// On-premise database setup, shown by frmLoad when App.config is missing: the user picks the
    /// SQL Server, enters the login and picks the database. On OK the database must be a JALRABEX
    /// one (NorsaVexServer.isACDatabase); the connection string is then written to App.config and
    /// handed back through ConnectionString.
    /// </summary>
    public class frmDatabase : Form
    {
        /// <summary>
        /// This stays "" after Cancel or any failed OK, so an empty value means nothing was saved.
        /// </summary>
        private string sConnectionString = "";
        public string ConnectionString { get { return sConnectionString; } }

        private Label lblServer;
        private ComboBox cboServer;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblDatabase;
        private ComboBox cboDatabase;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public frmDatabase()
        {
            //Trace Flag 1x04 000X
            CurrentAccess.sTraceFlag = "1x040001";
            // The trace flag is set before and after, so a failure loading the icon resource
            // leaves 1x040001 recorded.
            if (CurrentAccess.isSAM) Icon = Properties.Resources.SAM; else Icon = Properties.Resources.AC;
            CurrentAccess.sTraceFlag = "1x040002";
            InitializeComponent();
        }

        /// <summary>
        /// Same keys as the ERP reads back (Server, Database, User ID, Password).
        /// </summary>
        private string getConnectionString(string database)
        {
            // The builder quotes values as needed, so a password containing a semicolon stays a
            // single value.
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs["Server"] = cboServer.Text.Trim();
            // A null argument omits the Database key, so the database enumeration connects at
            // server level.
            if (database != null) cs["Database"] = database;
            cs["User ID"] = txtUser.Text.Trim();
            // The password is not trimmed, unlike the server and user, so its leading and trailing
            // spaces are kept.
            cs["Password"] = txtPassword.Text;
            return cs.ConnectionString;
        }

        /// <summary>
        /// Writes App.config in the form NorsaVexXmlStd.getAC10ConnectionString reads:
        /// AppConfig > add key="ConnectString" value="...".
        /// </summary>
        public static void SaveAppConfig(string file, string connectionstring)
        {
            XmlDocument xd = new XmlDocument();
            xd.AppendChild(xd.CreateXmlDeclaration("1.0", "utf-8", null));

            XmlElement root = xd.CreateElement("AppConfig");
            xd.AppendChild(root);

            XmlElement node = xd.CreateElement("add");
            node.SetAttribute("key", "ConnectString");
            node.SetAttribute("value", connectionstring);
            root.AppendChild(node);

            // Saving replaces any existing file with this single-entry document, and it throws if
            // the folder does not exist.
            xd.Save(file);
        }

        /// <summary>
        /// The server list is enumerated only while it is empty, so later drop-downs reuse it; an
        /// empty result is retried on the next opening.
        /// </summary>
        private void cboServer_DropDown(object sender, EventArgs e)
        {
            //Trace Flag 1x04 010X
            if (cboServer.Items.Count > 0) return;
            try
            {
                CurrentAccess.sTraceFlag = "1x040101";
                this.Cursor = Cursors.WaitCursor;
                cboServer.Items.AddRange(NorsaVexServer.EnumAvailableSqlServers(false));
            }
            catch (Exception ex)
            {
                NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Find SQL Servers", ex, false);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The database list is cleared and re-queried on every opening, so a changed server or
        /// login is picked up. A failure is shown to the user here rather than logged.
        /// </summary>
        private void cboDatabase_DropDown(object sender, EventArgs e)
        {
            //Trace Flag 1x04 020X
            if (cboServer.Text.Trim() == "") return;
            try
            {
                CurrentAccess.sTraceFlag = "1x040201";
                this.Cursor = Cursors.WaitCursor;
                cboDatabase.Items.Clear();
                cboDatabase.Items.AddRange(NorsaVexServer.EnumAvailableSqlDatabases(getConnectionString(null)));
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                NorsaVexMessageBox.Show("Unable to connect to the server.", "Database Setup", ex.Message, NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //Trace Flag 1x04 030X
            CurrentAccess.sTraceFlag = "1x040301";
            // The combo boxes are editable, so a typed server or database name passes this check
            // without any enumeration.
            if (cboServer.Text.Trim() == "" || cboDatabase.Text.Trim() == "")
            {
                NorsaVexMessageBox.Show("Server and Database cannot be blank!", "Database Setup", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
                return;
            }

            CurrentAccess.sTraceFlag = "1x040302";
            this.Cursor = Cursors.WaitCursor;
            string conn = getConnectionString(cboDatabase.Text.Trim());
            // The database check runs before anything is written, so a wrong or unreachable
            // database never reaches the config file.
            bool isAC = NorsaVexServer.isACDatabase(conn);
            this.Cursor = Cursors.Default;
            if (!isAC)
            {
                NorsaVexMessageBox.Show("The selected database is not a valid NorsaVex database or cannot be reached.", "Database Setup", NorsaVexMessageBoxButtons.OK, NorsaVexMessageBoxIcon.Error);
                return;
            }

            try
            {
                CurrentAccess.sTraceFlag = "1x040303";
                // The folder is created first because XmlDocument.Save fails when the target
                // directory is missing.
                NorsaVexDirectory.Create(CurrentAccess.sConfigPath);
                SaveAppConfig(CurrentAccess.sAppConfigFile, conn);
            }
            catch (Exception ex)
            {
                // On failure the form stays open and sConnectionString is left unchanged.
                NorsaVexLog.ACUpdaterLog(CurrentAccess.sErrorLogFile, CurrentAccess.sTraceFlag, "Updater - Unable To Save App Config", ex, true);
                return;
            }

            CurrentAccess.sTraceFlag = "1x040304";
            // The string is set only after the file is saved, so ConnectionString matches what was
            // written.
            sConnectionString = conn;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CurrentAccess.sTraceFlag = "1x040401";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x 10 with a width of 90, so they end at x 100, where the inputs start. The
        /// y values 10, 45, 80 and 115 line up with the input rows 35 pixels apart.
        /// </summary>
        private Label NewLabel(string text, int y)
        {
            Label l = new Label();
            l.Font = new System.Drawing.Font("Tahoma", 9F);
            l.Location = new System.Drawing.Point(10, y);
            l.Size = new System.Drawing.Size(90, 24);
            l.Text = text;
            l.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            return l;
        }

        private void InitializeComponent()
        {
            this.lblServer = NewLabel("Server :", 10);
            this.lblUser = NewLabel("User ID :", 45);
            this.lblPassword = NewLabel("Password :", 80);
            this.lblDatabase = NewLabel("Database :", 115);
            this.cboServer = new System.Windows.Forms.ComboBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboServer
            // 
            this.cboServer.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboServer.Location = new System.Drawing.Point(100, 10);
            this.cboServer.Name = "cboServer";
            this.cboServer.Size = new System.Drawing.Size(310, 24);
            this.cboServer.TabIndex = 1;
            this.cboServer.DropDown += new System.EventHandler(this.cboServer_DropDown);
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUser.Location = new System.Drawing.Point(100, 45);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(310, 24);
            this.txtUser.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPassword.Location = new System.Drawing.Point(100, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(310, 24);
            this.txtPassword.TabIndex = 3;
            // 
            // cboDatabase
            // 
            this.cboDatabase.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboDatabase.Location = new System.Drawing.Point(100, 115);
            this.cboDatabase.Name = "cboDatabase";
            this.cboDatabase.Size = new System.Drawing.Size(310, 24);
            this.cboDatabase.TabIndex = 4;
            this.cboDatabase.DropDown += new System.EventHandler(this.cboDatabase_DropDown);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOK.Location = new System.Drawing.Point(240, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(340, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDatabase
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 200);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cboServer);
            this.Controls.Add(this.lblServer);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ForeColor = System.Drawing.Color.Indigo;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frmDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Setup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
