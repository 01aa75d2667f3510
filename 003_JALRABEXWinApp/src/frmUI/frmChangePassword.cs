using System;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Without an argument (menu UAPWD, and the login when a change is due) it changes the
    /// signed-in user's password in jalrabexUser, under the password policy, and clears "Change
    /// At Next Login". With a password it asks for that password first and hands the new one back
    /// in Password (the transaction lock password of the company settings); an empty new password
    /// removes it.
    /// </summary>
    public partial class frmChangePassword : ccForm
    {
        private bool isUserPassword;
        private string sOldPassword = "";
        private string sPassword = "";

        public string Password
        {
            get { return sPassword; }
        }

        public frmChangePassword()
        {
            InitializeComponent();
            isUserPassword = true;
            Text = "Change Password - " + CurrentAccess.sUserId;
        }

        public frmChangePassword(string sPassword)
        {
            InitializeComponent();
            isUserPassword = false;
            sOldPassword = sPassword ?? "";
            this.sPassword = sOldPassword;
            // A new lock password has no current one to ask for.
            lblOld.Enabled = txtOld.Enabled = sOldPassword != "";
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            btnOK.Initialise();
            btnCancel.Initialise();
            if (isUserPassword)
            {
                User user = new User(CurrentAccess.cnPublic);
                user.LoadByPK(CurrentAccess.iUserId);
                sOldPassword = JALRABEXEncrypt.Decrypt(user.sUserPassword);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtOld.Enabled && txtOld.Text != sOldPassword)
            {
                JALRABEXMessageBox.Show("Current password is incorrect!", Text);
                txtOld.Focus();
                return;
            }
            if (txtNew.Text != txtConfirm.Text)
            {
                JALRABEXMessageBox.Show("New password and confirm password do not match!", Text);
                txtConfirm.Focus();
                return;
            }

            if (isUserPassword)
            {
                if (txtNew.Text == "")
                {
                    JALRABEXUtility.ShowMessage("Mandatory");
                    txtNew.Focus();
                    return;
                }
                if (!new JALRABEXPasswordPolicy().validatePassword(CurrentAccess.sUserId, txtNew.Text)) return;

                User user = new User(CurrentAccess.cnPublic);
                user.LoadByPK(CurrentAccess.iUserId);
                user.sUserPassword = JALRABEXEncrypt.Encrypt(txtNew.Text);
                user.isLicensed = false;
                user.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                user.sLastUpdate_id = CurrentAccess.sUserId;
                user.UpdateByPK(user.iUser_id);
                // The log row keeps the password history that the policy checks against.
                user.LoadByPK(user.iUser_id);
                JALRABEXRegLog.InsertRegLog(user.TableName, user.sUserId, user.DataSet.Tables[0], "Update");
                JALRABEXMessageBox.Show("Password changed.", Text);
            }

            sPassword = txtNew.Text;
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
