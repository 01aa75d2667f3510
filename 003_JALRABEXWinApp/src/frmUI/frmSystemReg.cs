/*
 * Edits the password policy settings, which are stored as category records. FormShow reads every
 * category row, copies the PL, PH and PD values into the numeric boxes and spreads the PP string
 * across four checkboxes. The Edit, Save and Undo buttons move the form between read-only and
 * editing through the FormEditState property, which enables or disables the Security page. Saving
 * queues a delete and four inserts in one transaction, refreshes the cached system default row,
 * then reloads through FormShow, which also leaves edit state. Closing while editing asks whether
 * to save first.
 */
using System;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmSystemReg : JALRABEX.Utility.ccForm
    {
        /// <summary>
        /// Backing field for FormEditState; assign through the property so the controls and buttons
        /// follow the value.
        /// </summary>
        private bool bEditState = false;
        
        /// <summary>Object based variable that controls edit state of form</summary>
        private bool FormEditState
        {
            get { return bEditState; }
            set
            {
                bEditState = value;
                // Every assignment calls FormStateSet, even one that repeats the current value, so
                // the enabled states are always re-applied.
                FormStateSet();
            }
        }
        
        /// <summary>System registration screen</summary>
        public frmSystemReg()
        {
            InitializeComponent();

            // Each tab page is painted with the current access system colour.
            foreach (TabPage Tab in tabDefault.TabPages)
                Tab.BackColor = Utility.CurrentAccess.SystemColor;
        }
        
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Replaces the designer's placeholder text with the timeout actually in use.
            lblTimeout.Text = "Timeout (seconds): " + Utility.CurrentAccess.iCommandTimeout.ToString();
            CurrentApp.fMenu.MenuTextStatus("");

            FormInit();
            btnEdit.Initialise();
            btnSave.Initialise();
            btnUndo.Initialise();
            // FormShow runs last and sets FormEditState to false, so the form opens read-only with
            // only Edit enabled.
            FormShow();

            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves before closing and keeps the form open if the save fails, No closes
            // without saving, Cancel keeps the form open.
            if (FormEditState)
            {
                DialogResult result = Utility.JALRABEXMessageBox.MsgboxYesNoCancel("Data has not been saved. Do you wish to save it?", DisplayString + " - Save Data");
                if (result == DialogResult.Yes)
                {
                    ItemUpdate();
                    // ItemUpdate clears edit state only through its closing FormShow call. If it
                    // throws, it catches the exception itself and FormEditState stays true, so the
                    // close is cancelled and the unsaved data is kept.
                    e.Cancel = FormEditState;
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }

            // Runs on every close attempt, including attempts that end up cancelled.
            CurrentApp.fMenu.MenuTextStatus(Name);
        }
        
        private void FormInit()
        {
            DisplayString = "System Setting Registration";
        }

        private void FormShow()
        {
            // Setting this first discards edit mode before the stored values are reloaded. Undo
            // relies on this.
            FormEditState = false;

            BusinessLayer.Category Category = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
            Category.Open(false);

            // Rows with other codes are ignored. A code that is absent from the data leaves its
            // control holding its previous value.
            while (Category.Read())
            {
                if (Category.sCategoryCode == "PL")
                    txtPwdLength.Text = Utility.JALRABEXConvert.ToInt32(Category.sCategoryNature).ToString();
                else if (Category.sCategoryCode == "PH")
                    txtPwdHistory.Text = Utility.JALRABEXConvert.ToInt32(Category.sCategoryNature).ToString();
                else if (Category.sCategoryCode == "PD")
                    txtPwdDay.Text = Utility.JALRABEXConvert.ToInt32(Category.sCategoryNature).ToString();
                else if (Category.sCategoryCode == "PP")
                {
                    // One character per flag, in the order upper, lower, number, symbol, and "1"
                    // means checked. A short or null string makes Substring throw, and the catch
                    // unchecks that box. For example, "10" checks upper and clears lower, number
                    // and symbol.
                    string sNature = Category.sCategoryNature;
                    
                    try { chkPwdUpper.Checked = sNature.Substring(0, 1) == "1"; }
                    catch { chkPwdUpper.Checked = false; }

                    try { chkPwdLower.Checked = sNature.Substring(1, 1) == "1"; }
                    catch { chkPwdLower.Checked = false; }

                    try { chkPwdNumber.Checked = sNature.Substring(2, 1) == "1"; }
                    catch { chkPwdNumber.Checked = false; }

                    try { chkPwdSymbol.Checked = sNature.Substring(3, 1) == "1"; }
                    catch { chkPwdSymbol.Checked = false; }
                }
            }

            // The audit details are whatever the Category object holds once the read loop has
            // finished.
            ucAuditInfo.fillInfo(Category.dtInsert_dt, Category.sInsert_id, Category.dtLastUpdate_dt, Category.sLastUpdate_id);
        }

        private void FormStateSet()
        {
            // panel5 is the only direct child of pgSecurity, so toggling it enables or disables
            // every field inside.
            foreach (Control Ctrl in pgSecurity.Controls)
                Ctrl.Enabled = FormEditState;

            btnEdit.Enabled = !FormEditState;
            btnUndo.Enabled = FormEditState;
            btnSave.Enabled = FormEditState;
        }

        private bool FormValidate()
        {
            return true;
        }
        
        private void ItemUpdate()
        {
            try 
            {
                if (!FormValidate())
                    return;

                // One timestamp is shared by all four records, so their insert and update times
                // match exactly.
                string sDateTime = Utility.JALRABEXDate.NowFormatted();

                //Delete all prior to insert, in one transaction with the four inserts
                BusinessLayer.VALNOLIATransaction tran = new BusinessLayer.VALNOLIATransaction(Utility.CurrentAccess.cnPublic, Utility.CurrentAccess.iCommandTimeout);
                BusinessLayer.Category Category = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
                // The delete object carries no category code and is added before the four inserts.
                Category.TransType = BusinessLayer.VALNOLIATransTypeEnum.DeleteZeroRecsOK;
                tran.Add(Category);

                //Save Password Length
                BusinessLayer.Category CategoryPL = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
                CategoryPL.sCategoryCode = "PL";
                CategoryPL.sCategoryName = "Password Length";
                // The text box value is saved as it stands; only the Validated handler normalises
                // it.
                CategoryPL.sCategoryNature = txtPwdLength.Text;
                CategoryPL.sCategoryType = "PL";
                CategoryPL.sInsert_id = Utility.CurrentAccess.sUserId;
                CategoryPL.dtInsert_dt = sDateTime;
                CategoryPL.sLastUpdate_id = Utility.CurrentAccess.sUserId;
                CategoryPL.dtLastUpdate_dt = sDateTime;
                tran.Add(CategoryPL);

                //Save Password History
                BusinessLayer.Category CategoryPH = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
                CategoryPH.sCategoryCode = "PH";
                CategoryPH.sCategoryName = "Password History";
                CategoryPH.sCategoryNature = txtPwdHistory.Text;
                CategoryPH.sCategoryType = "PH";
                CategoryPH.sInsert_id = Utility.CurrentAccess.sUserId;
                CategoryPH.dtInsert_dt = sDateTime;
                CategoryPH.sLastUpdate_id = Utility.CurrentAccess.sUserId;
                CategoryPH.dtLastUpdate_dt = sDateTime;
                tran.Add(CategoryPH);

                //Save Password Day
                BusinessLayer.Category CategoryPD = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
                CategoryPD.sCategoryCode = "PD";
                CategoryPD.sCategoryName = "Password Validity Period";
                CategoryPD.sCategoryNature = txtPwdDay.Text;
                CategoryPD.sCategoryType = "PD";
                CategoryPD.sInsert_id = Utility.CurrentAccess.sUserId;
                CategoryPD.dtInsert_dt = sDateTime;
                CategoryPD.sLastUpdate_id = Utility.CurrentAccess.sUserId;
                CategoryPD.dtLastUpdate_dt = sDateTime;
                tran.Add(CategoryPD);

                //Save Password Policy
                string sPasswordPolicy = "";
                
                // The flags are built in the same order FormShow reads them. For example, upper
                // and number checked gives "1010".
                if (chkPwdUpper.Checked)
                    sPasswordPolicy += "1";
                else
                    sPasswordPolicy += "0";

                if (chkPwdLower.Checked)
                    sPasswordPolicy += "1";
                else
                    sPasswordPolicy += "0";

                if (chkPwdNumber.Checked)
                    sPasswordPolicy += "1";
                else
                    sPasswordPolicy += "0";

                if (chkPwdSymbol.Checked)
                    sPasswordPolicy += "1";
                else
                    sPasswordPolicy += "0";

                BusinessLayer.Category CategoryPP = new BusinessLayer.Category(Utility.CurrentAccess.cnPublic);
                CategoryPP.sCategoryCode = "PP";
                CategoryPP.sCategoryName = "Password Policy";
                CategoryPP.sCategoryNature = sPasswordPolicy;
                CategoryPP.sCategoryType = "PP";
                CategoryPP.sInsert_id = Utility.CurrentAccess.sUserId;
                CategoryPP.dtInsert_dt = sDateTime;
                CategoryPP.sLastUpdate_id = Utility.CurrentAccess.sUserId;
                CategoryPP.dtLastUpdate_dt = sDateTime;
                tran.Add(CategoryPP);
                tran.Execute();

                //Update Variable
                Utility.CurrentAccess.drSystemDefault = Utility.JALRABEXUtility.getDefaultData().Tables[0].Rows[0];

                // Reloads the saved values and leaves edit state. It is skipped when any earlier
                // step throws, so the form stays editable.
                FormShow();
            }
            catch (Exception Ex)
            {
                Utility.JALRABEXUtility.ShowMessage(Ex.Message, "ItemUpdate()");
            }
        }
        
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Enables the Security fields together with Save and Undo, and disables Edit.
            FormEditState = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ItemUpdate();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Undo reloads the stored values, which discards the edits and returns the form to
            // read-only.
            try { FormShow(); }
            catch (Exception Ex) { Utility.JALRABEXUtility.ShowMessage(Ex.Message, "ItemUndo()"); }
        }

        private void txtPwdLength_Validated(object sender, EventArgs e)
        {
            // When focus leaves the box, whatever was typed is replaced by the text of its
            // converted integer.
            txtPwdLength.Text = Utility.JALRABEXConvert.ToInt32(txtPwdLength.Text).ToString();
        }

        private void txtPwdHistory_Validated(object sender, EventArgs e)
        {
            txtPwdHistory.Text = Utility.JALRABEXConvert.ToInt32(txtPwdHistory.Text).ToString();
        }

        private void txtPwdDay_Validated(object sender, EventArgs e)
        {
            txtPwdDay.Text = Utility.JALRABEXConvert.ToInt32(txtPwdDay.Text).ToString();
        }
    }
}
