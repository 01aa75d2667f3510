using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmLoginUsers : ccForm
    {
        public frmLoginUsers()
        {
            InitializeComponent();
        }

        #region Form functions
        private void frmLoginUsers_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");
            btnRefresh.Initialise();
            FormShow();
        }

        private void frmLoginUsers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FormShow();
        }
        #endregion

        private void FormShow()
        {
            // The check box is read only here, so toggling it takes effect on the next refresh.
            var dtLogin = CurrentAccess.jalrabexLicenseLogin.getLoginUsers(chkLoginOnly.Checked);

            // Keeps only the four designer columns instead of adding generated ones.
            grdLoginUsers.AutoGenerateColumns = false;

            // Every column of the first table must share its name with a designer column, or the
            // name lookup returns null and this throws. The columns are bound before the data
            // source is set (Mono fills the cells only when the source is set).
            foreach (System.Data.DataColumn dc in dtLogin.Tables[0].Columns)
                grdLoginUsers.Columns[dc.ColumnName].DataPropertyName = dc.ColumnName;
            grdLoginUsers.DataSource = dtLogin;
            grdLoginUsers.DataMember = dtLogin.Tables[0].TableName;
        }
    }
}
