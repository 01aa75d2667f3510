/*
 * Restores data from a file that is picked through frmSQLServerFileDialog or typed in. A restore
 * needs a non-empty path and two Yes answers. It then runs frmLoading modally with "Restore" and
 * the path, and reads bSuccess once that dialog closes. On success it writes an audit entry and
 * sets the CurrentAccess flags before the shared exit path.
 */
using System;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRestore : ccForm
    {
        public frmRestore()
        {
            InitializeComponent();
        }

        #region Load & Close

        private void frmRestore_Load(object sender, EventArgs e)
        {
            // Only the two ccButtons are initialised; btnLocation is a plain Button.
            btnRestore.Initialise();
            btnClose.Initialise();
        }

        #endregion

        #region Button

        private void btnLocation_Click(object sender, EventArgs e)
        {
            frmSQLServerFileDialog fSFD = new frmSQLServerFileDialog();
            fSFD.isSave = false;
            fSFD.ShowDialog();
            // An empty FileName leaves any path already in txtLocation unchanged.
            if (fSFD.FileName != "")
                txtLocation.Text = fSFD.FileName;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected, since the text is not trimmed.
            if (txtLocation.Text == "")
                return;

            if (!JALRABEXMessageBox.MsgboxYesNo("All Data will be Overwritten!!!\nConfirm?"))
                return;

            if (!JALRABEXMessageBox.MsgboxYesNo("All Program will be disconnected!!!\nConfirm?"))
                return;

            this.Cursor = Cursors.WaitCursor;
            frmLoading fLoading = new frmLoading("Restore", txtLocation.Text);
            fLoading.ShowDialog();

            if (fLoading.bSuccess)
            {
                // Records the path and this PC's ComputerID, and is written before isAuditEnable
                // is set false below.
                JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Data Restore - " + txtLocation.Text + " (" + JALRABEXLicenseClient.PCInfo.ComputerID() + ")");
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Restore Complete. The program will restart");
                CurrentAccess.isAuditEnable = false;
                CurrentAccess.isUpdateNow = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                JALRABEXMessageBox.Show("Restore Error! The program will be closed!");
            }

            // This is reached on success and failure alike, so the application always exits after
            // a restore attempt. The dialog ends its own modal loop first (Mono's Application.Exit
            // from inside it leaves the program waiting for a quit that never comes).
            this.Close();
            Application.Exit();
        }

        /// <summary>
        /// Closes this form only, without exiting the application.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
