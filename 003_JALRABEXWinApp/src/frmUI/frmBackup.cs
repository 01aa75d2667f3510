using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Backs the company database up to a file on the SQL Server machine
    /// (JALRABEXUtility.DataBackup); the file is chosen on the server (frmSQLServerFileDialog).
    /// </summary>
    public partial class frmBackup : ccForm
    {
        public frmBackup()
        {
            InitializeComponent();
        }

        private void frmBackup_Load(object sender, EventArgs e)
        {
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            frmSQLServerFileDialog dlg = new frmSQLServerFileDialog();
            dlg.isSave = true;
            dlg.ShowDialog();
            if (dlg.FileName != "") txtLocation.Text = dlg.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtLocation.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("Please choose the backup file.", Text);
                return;
            }
            if (JALRABEXUtility.DataBackup(this, txtLocation.Text.Trim(), false)) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
