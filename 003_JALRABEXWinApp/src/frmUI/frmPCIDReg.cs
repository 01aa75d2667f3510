/*
 * Shows how many PC licenses exist and are used, says whether this machine is registered, and lets
 * the user register or un-register it. On load, FormShow reads the license data and PC info, and
 * it sets isPCRegistered, which the one action button later reads to choose its branch. Each
 * branch asks for confirmation first. Once a register or un-register call has been made, with any
 * result, it sets bExit and exits the whole application. Cancel only closes the form.
 */
using System;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPCIDReg : ccForm
    {
        /// <summary>
        /// Set only by FormShow, so the button's label and the action btnRegister_Click takes
        /// always match the state read at load.
        /// </summary>
        bool isPCRegistered = false;

        // For Exit Application
        bool bExit = false;

        public frmPCIDReg()
        {
            InitializeComponent();
        }

        #region Load & Close

        private void frmPCIDReg_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Passes an empty status while this form is open; FormClosing passes the form's Name
            // when it closes normally.
            CurrentApp.fMenu.MenuTextStatus("");
            FormInit();
            FormShow();
            this.Cursor = Cursors.Default;
        }

        private void frmPCIDReg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bExit is true only after the register button reaches Application.Exit, so the menu
            // status call is skipped then.
            if (!bExit)
                CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion 

        #region Local Function

        private void FormInit()
        {
        }

        /// <summary>
        /// The count boxes are filled only when LoadLicenseData returns true, but the comparison
        /// further down reads iUsedPCCount and iPCCount either way.
        /// </summary>
        private void FormShow()
        {
            //PC Count
            if (JALRABEXLicenseClient.LicenseData.LoadLicenseData())
            {
                txtPCCount.Text = JALRABEXLicenseClient.LicenseData.iPCCount.ToString();
                txtUsedPCCount.Text = JALRABEXLicenseClient.LicenseData.iUsedPCCount.ToString();
            }

            if (JALRABEXLicenseClient.PCInfo.isRegistered())
            {
                isPCRegistered = true;
                txtPCStatus.Text = "This PC is Registered!";
                btnRegister.Text = "Un-Register";
            }
            else
            {
                isPCRegistered = false;
                txtPCStatus.Text = "This PC is NOT Registered!";
                btnRegister.Text = "Register";
                // Example: 5 licenses with 5 used disables the button, while 4 used leaves it
                // enabled. This check applies only to an unregistered PC, so a registered one can
                // always un-register.
                if (JALRABEXLicenseClient.LicenseData.iUsedPCCount >= JALRABEXLicenseClient.LicenseData.iPCCount)
                    btnRegister.Enabled = false;
            }
        }

        #endregion

        #region Button

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (isPCRegistered)
            {
                // Answering No returns with the form still open and nothing changed.
                if (!JALRABEXMessageBox.MsgboxYesNo("One PC is only allow to register 3 times!\n\nConfirm Un-Register this PC?"))
                    return;

                // Success and failure both fall through to the exit at the end, differing only in
                // the message.
                if (JALRABEXLicenseClient.LicenseData.RemovePCID(JALRABEXLicenseClient.PCInfo.ComputerID()))
                    JALRABEXMessageBox.Show("Un-Register successful. The program will close!");
                else
                    JALRABEXMessageBox.Show("Unable to Un-Register this PC! The program will close!");
            }
            else
            {
                if (!JALRABEXMessageBox.MsgboxYesNo("Confirm Register this PC?"))
                    return;

                // Check Number of register
                if (!JALRABEXLicenseClient.PCInfo.isAllowRegister())
                {
                    // Refused by isAllowRegister before AddPCID is tried, and this returns without
                    // exiting, so the form stays open.
                    JALRABEXMessageBox.Show("This PC have already Regsitered 3 times.\n\nNo more register will be allowed!");
                    return;
                }

                // createRegConfig runs only when AddPCID returns true.
                if (JALRABEXLicenseClient.LicenseData.AddPCID(JALRABEXLicenseClient.PCInfo.ComputerID()))
                {
                    // Create Config
                    JALRABEXLicenseClient.LicenseData.createRegConfig();
                    JALRABEXMessageBox.Show("Register successful. The program will close!");
                }
                else
                    JALRABEXMessageBox.Show("Unable to Register this PC! The program will close!");
            }
            // Must be set before Application.Exit so the FormClosing handler skips its menu status
            // call.
            bExit = true;
            Application.Exit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
