using System;
using System.Data;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Picks a backup file on the SQL Server machine: an existing .bak file to restore from, or
    /// with isSave a folder and a new file name to back up to. FileName holds the full server path
    /// after OK and stays "" otherwise.
    /// </summary>
    public class frmSQLServerFileDialog : frmSQLServerFolderDialog
    {
        public bool isSave = false;

        public frmSQLServerFileDialog()
        {
            Text = "Server File";
            lblPath.Text = "File";
            lstFile.Visible = true;
            lstFile.SelectedIndexChanged += (s, e) => { if (lstFile.SelectedItem != null) txtPath.Text = SelectedFolder + "\\" + lstFile.SelectedItem; };
            lstFile.DoubleClick += (s, e) => { if (Accept()) { DialogResult = DialogResult.OK; Close(); } };
        }

        protected override void FolderChanged()
        {
            lstFile.Items.Clear();
            foreach (DataRow dr in getEntries(SelectedFolder, true).Rows)
            {
                string sName = dr["subdirectory"] + "";
                if (JALRABEXConvert.ToInt32(dr["file"]) == 1 && sName.ToLower().EndsWith(".bak")) lstFile.Items.Add(sName);
            }
            string sName0 = isSave ? System.IO.Path.GetFileName(txtPath.Text) : "";
            if (isSave && sName0 == "") sName0 = JALRABEXDataBaseConnection.getDataBaseName() + "_" + DateTime.Now.ToString("yyyyMMdd") + ".bak";
            txtPath.Text = SelectedFolder + "\\" + sName0;
        }

        protected override bool Accept()
        {
            string sFile = txtPath.Text.Trim();
            if (sFile == "" || sFile.EndsWith("\\")) return false;
            if (!isSave && lstFile.SelectedItem == null)
            {
                JALRABEXMessageBox.Show("Please select a backup file.", Text);
                return false;
            }
            FileName = sFile;
            return true;
        }
    }
}
