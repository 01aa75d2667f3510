using System;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Signs a user of jalrabexUser in. On success the session's user values, the built-in role
    /// flags and the concurrent-login record are set; Cancel sets iUserId to -1, which ends the
    /// program. hadDefaultLogin shows the note that Admin still has its default password (the
    /// caller then makes the window twice as wide).
    /// </summary>
    public partial class frmLogin : ccForm
    {
        public frmLogin(bool hadDefaultLogin)
        {
            InitializeComponent();
            pnlDefault.Visible = hadDefaultLogin;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            btnLogin.Initialise();
            btnCancel.Initialise();
            lblVersion.Text = JALRABEXVersion.getProductVersion();

            // The starter may pass the user and password on the command line (-U, -T). They are
            // used for this first login only, so a later logoff asks again.
            if (CurrentAccess.L_Username != "")
            {
                txtUser.Text = CurrentAccess.L_Username;
                txtPassword.Text = CurrentAccess.L_Password;
                CurrentAccess.L_Username = "";
                CurrentAccess.L_Password = "";
                BeginInvoke(new Action(() => btnLogin.PerformClick()));
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string sUser = txtUser.Text.Trim();
            if (sUser == "")
            {
                JALRABEXMessageBox.Show("User ID cannot be blank!", Text);
                txtUser.Focus();
                return;
            }

            User user = new User(CurrentAccess.cnPublic);
            user.sUserId = sUser;
            user.WhereFilter = UserDC.WhereFilters.sUserId;
            user.Open(false);
            if (!user.Read() || JALRABEXEncrypt.Decrypt(user.sUserPassword) != txtPassword.Text)
            {
                JALRABEXMessageBox.Show("Invalid User ID / Password. Please try again.", Text);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }

            CurrentAccess.iUserId = user.iUser_id;
            if (!CurrentAccess.jalrabexLicenseLogin.Login())
            {
                CurrentAccess.iUserId = 0;
                JALRABEXMessageBox.Show("User " + user.sUserId + " is currently logged in on another PC.", Text);
                return;
            }

            CurrentAccess.sUserId = user.sUserId;
            CurrentAccess.sUserName = user.sUserName;
            CurrentAccess.sUserSymbol = user.sUserSymbol + "";
            CurrentAccess.isTemplateUser = user.isUserTemplate;
            CurrentAccess.sUserTemplate = user.sUserTemplate + "";
            setRoleFlags();

            // "Change At Next Login" on the user, or a password older than the policy allows,
            // must be changed before the user gets in.
            JALRABEXPasswordPolicy policy = new JALRABEXPasswordPolicy();
            if (user.isLicensed || policy.isPasswordValidityOver(JALRABEXConvert.ToDateTime(user.dtLastUpdate_dt)))
            {
                JALRABEXMessageBox.Show("Your password has to be changed before you continue.", Text);
                frmChangePassword fChange = new frmChangePassword();
                if (fChange.ShowDialog() != DialogResult.OK)
                {
                    CurrentAccess.jalrabexLicenseLogin.Logout();
                    CurrentAccess.iUserId = 0;
                    CurrentAccess.sUserId = "";
                    return;
                }
            }
            // Data entry needs a registered system; an unregistered one only reaches its licence.
            CurrentAccess.isAllowInput = CurrentApp.isSystemRegistered;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The built-in roles come from the user's roles, or from the template user's when the
        /// user takes its rights from a template (as cUserRights does).
        /// </summary>
        private static void setRoleFlags()
        {
            UserRole role = new UserRole(CurrentAccess.cnPublic);
            role.sUserId = CurrentAccess.sUserTemplate != "" ? CurrentAccess.sUserTemplate : CurrentAccess.sUserId;
            role.WhereFilter = UserRole.WhereFilters.sUserId;
            role.Open(false);

            CurrentAccess.isSysAdmin = false;
            CurrentAccess.isDocAdmin = false;
            CurrentAccess.isMgtDash = false;
            CurrentAccess.isSaleDash = false;
            CurrentAccess.isF5Submit = false;
            CurrentAccess.isGstAdmin = false;
            CurrentAccess.isCSSubmit = false;
            CurrentAccess.isC5Admin = false;
            CurrentAccess.isC5User = false;
            while (role.Read())
            {
                switch (role.sRoleId)
                {
                    case "SYSADMIN": CurrentAccess.isSysAdmin = true; break;
                    case "DOCADMIN": CurrentAccess.isDocAdmin = true; break;
                    case "MGTDASH": CurrentAccess.isMgtDash = true; break;
                    case "SALEDASH": CurrentAccess.isSaleDash = true; break;
                    case "F5SUBMIT": CurrentAccess.isF5Submit = true; break;
                    case "GSTADMIN": CurrentAccess.isGstAdmin = true; break;
                    case "CSSUBMIT": CurrentAccess.isCSSubmit = true; break;
                    case "C5ADMIN": CurrentAccess.isC5Admin = true; break;
                    case "C5USER": CurrentAccess.isC5User = true; break;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CurrentAccess.iUserId = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window any other way counts as Cancel.
            if (DialogResult != DialogResult.OK && CurrentAccess.iUserId <= 0)
                CurrentAccess.iUserId = -1;
        }
    }
}
