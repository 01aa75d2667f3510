using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Names an import setting: on save (isSave) the name is typed, starting from the setting in
    /// use; on load one of the saved names is picked. The caller reads SettingName after OK.
    /// </summary>
    public partial class frmImportDetailSetting : ccForm
    {
        private bool isSave;
        private string[] sNames;

        public string SettingName
        {
            get { return cboName.Text.Trim(); }
        }

        public frmImportDetailSetting(bool isSave, string[] sNames)
        {
            InitializeComponent();
            this.isSave = isSave;
            this.sNames = sNames ?? new string[0];
        }

        private void frmImportDetailSetting_Load(object sender, EventArgs e)
        {
            Text = isSave ? "Save Setting" : "Load Setting";
            cboName.DropDownStyle = isSave ? ComboBoxStyle.Simple : ComboBoxStyle.DropDownList;
            if (isSave)
                cboName.Text = sNames.Length > 0 ? sNames[0] : "";
            else
            {
                cboName.Items.AddRange(sNames);
                if (cboName.Items.Count > 0) cboName.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SettingName == "")
            {
                JALRABEXUtility.ShowMessage("Mandatory");
                return;
            }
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
