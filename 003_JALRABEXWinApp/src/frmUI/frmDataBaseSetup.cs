/*
 * Collects a SQL Server login and database, checks the database with
 * JALRABEXDataBaseConnection.isOCAccountDataBase, and saves the resulting connection string
 * through VALNOLIAAppConfig.SaveAppConfig. The server list is scanned from the network on the
 * first drop-down. The database list is read from master with the credentials typed at that
 * moment, both through getConnectionString. OK checks first, then creates the config folder if
 * needed, then saves.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Writes the connection to the company database into App.config (VALNOLIAAppConfig). Only a
    /// JALRABEX database (one with the version marker column) is accepted. Start-up opens it when
    /// App.config is missing and ends afterwards; from the menu (CFDB) it shows the connection in
    /// use, and a changed one applies at the next start.
    /// </summary>
    public partial class frmDataBaseSetup : ccForm
    {
        public frmDataBaseSetup()
        {
            InitializeComponent();
        }

        private void frmDataBaseSetup_Load(object sender, EventArgs e)
        {
            btnOK.Initialise();
            btnCancel.Initialise();
            // The fields are filled only when a connection is already in use; on first setup they
            // start empty.
            if (!string.IsNullOrEmpty(CurrentAccess.ConnectString))
            {
                cboServer.Text = JALRABEXDataBaseConnection.getServerName();
                txtUser.Text = JALRABEXDataBaseConnection.getUserID();
                txtPassword.Text = JALRABEXDataBaseConnection.getPassword();
                cboDatabase.Text = JALRABEXDataBaseConnection.getDataBaseName();
            }
        }

        private void cboServer_DropDown(object sender, EventArgs e)
        {
            // The network scan runs only while the list is empty, so a failed or empty scan leaves
            // it empty and the next drop-down tries again.
            if (cboServer.Items.Count > 0) return;
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (DataRow dr in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
                {
                    // Appending "" turns a missing instance name into an empty string; e.g. server
                    // SRV1 with instance SQLEXPRESS gives SRV1\SQLEXPRESS, and a default instance
                    // gives just SRV1.
                    string sInstance = dr["InstanceName"] + "";
                    cboServer.Items.Add(dr["ServerName"] + (sInstance == "" ? "" : "\\" + sInstance));
                }
            }
            catch { }
            Cursor = Cursors.Default;
        }

        private void cboDatabase_DropDown(object sender, EventArgs e)
        {
            if (cboServer.Text.Trim() == "") return;
            Cursor = Cursors.WaitCursor;
            try
            {
                cboDatabase.Items.Clear();
                using (SqlConnection cn = new SqlConnection(getConnectionString("master")))
                {
                    cn.Open();
                    // database_id 1 to 4 are SQL Server's system databases (master, tempdb, model,
                    // msdb), so only user databases are listed.
                    SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name", cn);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                        while (dr.Read()) cboDatabase.Items.Add(dr.GetString(0));
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the box is not shown under the
                // wait cursor.
                Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Unable to connect to the server." + Environment.NewLine + ex.Message, Text);
            }
            Cursor = Cursors.Default;
        }

        private string getConnectionString(string sDataBase)
        {
            // The string is built from the live field values, so it reflects what is typed now;
            // server and user are trimmed but the password is passed as typed.
            return JALRABEXDataBaseConnection.getConnectionString(cboServer.Text.Trim(), sDataBase, txtUser.Text.Trim(), txtPassword.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboServer.Text.Trim() == "" || cboDatabase.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("Server and Database cannot be blank!", Text);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // The check runs before anything is saved, so a wrong server, a wrong login or a
            // non-JALRABEX database leaves App.config untouched.
            bool isValid = JALRABEXDataBaseConnection.isOCAccountDataBase(cboServer.Text.Trim(), cboDatabase.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text);
            Cursor = Cursors.Default;
            if (!isValid)
            {
                JALRABEXMessageBox.Show("Unable to connect to " + cboDatabase.Text.Trim() + " on " + cboServer.Text.Trim() + ", or it is not a JALRABEX database.", Text);
                return;
            }

            string sFolder = Path.GetDirectoryName(VALNOLIAAppConfig.XMLConfigFile);
            // A bare file name gives an empty folder, which is skipped because CreateDirectory
            // would fail on it.
            if (sFolder != "" && !Directory.Exists(sFolder)) Directory.CreateDirectory(sFolder);
            VALNOLIAAppConfig.SaveAppConfig(getConnectionString(cboDatabase.Text.Trim()));

            JALRABEXMessageBox.Show("Database setting saved. Please start the program again.", Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
