using System;
using System.IO;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Backs the company database up to a folder of this PC, for a SQL Server that runs on this
    /// PC: the file is named after the database and the time.
    /// </summary>
    public partial class frmBackupLocal : ccForm
    {
        public frmBackupLocal()
        {
            InitializeComponent();
        }

        private void frmBackupLocal_Load(object sender, EventArgs e)
        {
            txtLocation.Text = JALRABEXUtility.getLocalFolder("Backup");
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtLocation.Text;
                if (dlg.ShowDialog() == DialogResult.OK) txtLocation.Text = dlg.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtLocation.Text.Trim() == "")
            {
                JALRABEXMessageBox.Show("Please choose the backup folder.", Text);
                return;
            }
            string sFile = Path.Combine(txtLocation.Text.Trim(), JALRABEXDataBaseConnection.getDataBaseName() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
            if (JALRABEXUtility.DataBackup(this, sFile, false)) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
