/*
 * When the form opens, it reads the stored licence into the fields. Register checks that both
 * inputs are filled, asks the licence server, then inserts the licence row or overwrites the
 * existing one. showLicense runs both at load and after a successful save, so the screen shows
 * what LoadLicenseData reads back. The dialog closes with DialogResult.OK only after a save. Blank
 * input, no reply, or a refused registration leave it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Registers the system with the licence server: the licensee and product key are sent
    /// (job=REG) and, when the server answers OK, the licence it grants is stored encrypted in
    /// jalrabexLicense. Start-up opens it while that table is empty; the menu (UALIC) shows the
    /// licence in force and registers again.
    /// </summary>
    public partial class frmRegisterLicense : ccForm
    {
        public frmRegisterLicense()
        {
            InitializeComponent();
        }

        private void frmRegisterLicense_Load(object sender, EventArgs e)
        {
            btnRegister.Initialise();
            btnClose.Initialise();
            showLicense();
        }

        private void showLicense()
        {
            // When no licence loads, the text boxes are left as they are and only lblInfo changes.
            if (JALRABEXLicenseClient.LicenseData.LoadLicenseData())
            {
                txtLicensedTo.Text = JALRABEXLicenseClient.LicenseData.sLicensedTo;
                txtProductKey.Text = JALRABEXLicenseClient.LicenseData.sProductKey;
                lblInfo.Text = "Companies: " + JALRABEXLicenseClient.LicenseData.iCompanyCount + Environment.NewLine +
                               "PCs: " + JALRABEXLicenseClient.LicenseData.iPCCount + Environment.NewLine +
                               "Country: " + JALRABEXLicenseClient.LicenseData.getSystemCountry();
            }
            else
                lblInfo.Text = "System Not Registered!";
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string sLicensedTo = txtLicensedTo.Text.Trim();
            string sProductKey = txtProductKey.Text.Trim();
            if (sLicensedTo == "" || sProductKey == "")
            {
                JALRABEXMessageBox.Show("Licensed To and Product Key cannot be blank!", Text);
                return;
            }

            // The server call blocks the UI thread, so the wait cursor is the only sign that work
            // is in progress.
            Cursor = Cursors.WaitCursor;
            List<string> lstResult = JALRABEXLicenseServer.getLicense(sLicensedTo, sProductKey);
            Cursor = Cursors.Default;
            // A null or empty list is taken to mean that no reply arrived, as opposed to a
            // refusal.
            if (lstResult == null || lstResult.Count == 0)
            {
                JALRABEXMessageBox.Show("Cannot access the licence server. Please check your network connection.", Text);
                return;
            }
            // The status word is wrapped in "===" markers and a fixed prefix, and both are
            // stripped before the comparison. For example, "===NORSAVEX-AC10-OK===" becomes "OK".
            string sStatus = lstResult[0].Replace("===", "").Replace("NORSAVEX-AC10-", "");
            // Elements 1 to 4 are passed to createLicenseData below, so an "OK" reply with fewer
            // than five elements also counts as a failure.
            if (sStatus != "OK" || lstResult.Count < 5)
            {
                JALRABEXMessageBox.Show("Registration failed (" + sStatus + "). Please check the Licensed To and Product Key.", Text);
                return;
            }

            string sLicense = JALRABEXLicenseServer.createLicenseData(sLicensedTo, sProductKey, lstResult[1], lstResult[2], lstResult[3], lstResult[4]);
            License license = new License(CurrentAccess.cnPublic);
            license.Open(false);
            // A false result from Read means no licence row exists yet. The row is then inserted;
            // otherwise the row that was read is updated through its own key.
            bool isNew = !license.Read();
            // Only the encrypted form of the built licence text is written to the table.
            license.sLicenseData = JALRABEXEncrypt.Encrypt(sLicense);
            license.sLastUpdate_id = CurrentAccess.sUserId;
            license.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            // Insert stamps are set only for a new row, so an update keeps the original creator
            // and insert time.
            if (isNew)
            {
                license.sInsert_id = CurrentAccess.sUserId;
                license.dtInsert_dt = license.dtLastUpdate_dt;
                license.Insert();
            }
            else
                license.UpdateByPK(license.iLicense_id);

            // The fields are refreshed from what was just stored, before the user is told to
            // restart.
            showLicense();
            JALRABEXMessageBox.Show("Registration completed. Please start the program again.", Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
