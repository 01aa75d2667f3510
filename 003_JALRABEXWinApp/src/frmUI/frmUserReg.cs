/*
 * Runs a user-registration screen on top of JALRABEXFormBase. The base form calls the overrides
 * here to clear or show a record, validate it, copy the controls into the User object BOreg, and
 * save or delete it. Saving builds one VALNOLIATransaction per action between getDataBaseToken and
 * releaseDataBaseToken. Role checkboxes are turned into lstRole in FormMoveToDataClass, and that
 * list is then written by ItemInsert or ItemUpdate. At least one user must keep the SYSADMIN role:
 * deletes and updates that would leave none are refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using Microsoft.Reporting.WinForms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI 
{
    public partial class frmUserReg : JALRABEXFormBase
    {
        /// <summary>
        /// Holds the record being shown or edited. FormMoveToDataClass fills it from the controls,
        /// and the insert, update and delete transactions write it.
        /// </summary>
        private User BOreg;
        /// <summary>
        /// Role rows rebuilt from the checked items on every FormMoveToDataClass. ItemInsert,
        /// ItemUpdate and isInfoModified read them afterwards, so they reflect only the most recent
        /// move.
        /// </summary>
        private List<UserRole> lstRole;

        /// <summary>
        /// Set by FormMoveToDataClass when SYSADMIN is among the checked roles. ItemUpdate uses it
        /// to let a save pass when this user is the only SYSADMIN holder.
        /// </summary>
        private bool isSysAdmin = false;

        public frmUserReg()
        {
            InitializeComponent();
        }

        # region SYSTEM
        private void Form_Load(object sender, EventArgs e)
        {
            // The wait cursor covers the database reads for the role list and the base form setup.
            this.Cursor = Cursors.WaitCursor;

            // FormInit must run first so BOreg and lstRole exist before the base form can call any
            // override that uses them.
            FormInit();

            InitialiseChecklist();

            InitialiseFormBase("UserReg", "rptUserReg", FormReportTypeEnum.Normal , false, false, true , false, true , "");

            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            BOreg = new User(CurrentAccess.cnPublic);
            lstRole = new List<UserRole>();

            this.DisplayString = "User Registration";
            this.UpdateString = "User";
        }

        /// <summary>
        /// Refills the role checklist from the Role table, sorted by role name, with every item
        /// unchecked. Each item keeps sRoleId as its value, and FormShow and FormMoveToDataClass
        /// rely on that value.
        /// </summary>
        private void InitialiseChecklist()
        {
            clbRole.Items.Clear();

            Role BOopt = new Role(CurrentAccess.cnPublic);

            // The custom WHERE drops roles by licence and access. The MGTDASH and SALEDASH roles
            // are hidden unless CurrentAccess.isSAM is set, and F5SUBMIT is hidden unless the
            // F5Submit module is licensed. When both are set, no custom WHERE is assigned and all
            // roles are listed.
            BOopt.SelectFilter = Role.SelectFilters.All;
            BOopt.WhereFilter = Role.WhereFilters.None;
            //Check if got license to access SAM and F5SUBMIT Module
            if(!JALRABEXLicenseClient.LicenseData.hasF5SubmitModule && !CurrentAccess.isSAM)
                BOopt.VALNOLIAWhereCustom = " WHERE sRoleId NOT IN ('MGTDASH', 'SALEDASH', 'F5SUBMIT') ";
            else if(JALRABEXLicenseClient.LicenseData.hasF5SubmitModule && !CurrentAccess.isSAM)
                BOopt.VALNOLIAWhereCustom = " WHERE sRoleId NOT IN ('MGTDASH', 'SALEDASH') ";
            else if (!JALRABEXLicenseClient.LicenseData.hasF5SubmitModule && CurrentAccess.isSAM)  {
                BOopt.VALNOLIAWhereCustom = " WHERE sRoleId NOT IN ('F5SUBMIT') ";
            }
            BOopt.OrderByFilter = Role.OrderByFilters.VALNOLIAOrderByCustom; BOopt.VALNOLIAOrderByCustom = "sRoleName";
            BOopt.Open(false);
            while (BOopt.Read()) clbRole.Items.Add(new JALRABEXListItemString(BOopt.sRoleId, BOopt.sRoleId + " - " + BOopt.sRoleName), false);
        }

        #endregion

        #region BASE IMPLEMENTATION

        /// <summary>
        /// Fills the browse grid with id, login id and name. The search WHERE from the base form
        /// goes between the FROM and ORDER BY lines.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string strString = "SELECT iUser_id AS Id, sUserId AS sLoginId, sUserName AS sName FROM jalrabexUser";
            strString += Environment.NewLine + getSearchWhere("");
            strString += Environment.NewLine + "ORDER BY sUserName";

            DataTable dt = JALRABEXUtility.getDataTable(strString, false);

            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
            // No report data is loaded outside preview or when no record is selected, where
            // CurrentId is 0.
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            //show user name, roleid, rolename
            string sSQLstring = "SELECT jalrabexUser.sUserId, jalrabexUser.sUserName, jalrabexUser.sUserSymbol, jalrabexRole.sRoleId, jalrabexRole.sRoleName ";
            sSQLstring += "FROM jalrabexUser ";
            // These are inner joins, so a user with no roles gives an empty result set.
            sSQLstring += "INNER JOIN jalrabexUserRole ON jalrabexUser.sUserId = jalrabexUserRole.sUserId ";
            sSQLstring += "INNER JOIN jalrabexRole ON jalrabexUserRole.sRoleId = jalrabexRole.sRoleId ";
            sSQLstring += "WHERE jalrabexUser.iUser_id = " + CurrentId + " ";
            sSQLstring += "ORDER BY sRoleId ";

            LoadReportViewer(JALRABEXUtility.getDataSet(sSQLstring, false), "rptUserReg_jalrabexVwUserRoles");
        }

        # endregion

        # region ABSTRACT IMPLEMENTATION

        /// <summary>
        /// Resets every control for a new entry. It reloads the role and template lists so they
        /// pick up changes saved by other records.
        /// </summary>
        protected override void FormClear()
        {
            InitialiseChecklist();
            loadCombobox();

            this.LastCode = "";

            txtCode.Text = "";
            txtName.Text = "";
            txtSymbol.Text = "";
            txtPassword.Text = "";
            // The password Tag holds the stored password for txtPassword_Validated to compare
            // against. It is empty here because there is no stored value yet.
            txtPassword.Tag = "";

            chkChange.Checked = false;

            chkTemplate.Checked = false;
            cboTemplate.NullValue();

            // Called last so the enabled state of the template combo and role list matches the
            // just-cleared checkboxes.
            UserStatus();

            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Only Normal loads a record. Log and Import show a message and return false, so the base
        /// form does not display anything.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    this.BOreg.LoadByPK(this.CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            InitialiseChecklist();
            loadCombobox();
            
            this.LastCode = this.BOreg.sUserId;

            txtCode.Text = this.BOreg.sUserId;
            txtName.Text = this.BOreg.sUserName;
            txtSymbol.Text = this.BOreg.sUserSymbol;
            // The stored password is decrypted into both Text and Tag. txtPassword_Validated can
            // then tell whether the user typed a different one.
            txtPassword.Text = JALRABEXEncrypt.Decrypt(this.BOreg.sUserPassword);
            txtPassword.Tag = JALRABEXEncrypt.Decrypt(this.BOreg.sUserPassword);

            // The "Change At Next Login" box is bound to isLicensed, and FormMoveToDataClass
            // writes it back to the same field.
            chkChange .Checked = this.BOreg.isLicensed  ;

            chkTemplate.Checked = this.BOreg.isUserTemplate;
            cboTemplate.SetSelectedValue(this.BOreg.sUserTemplate);

            UserRole BOoptOpt = new UserRole(CurrentAccess.cnPublic);
            BOoptOpt.sUserId = this.BOreg.sUserId;
            BOoptOpt.WhereFilter = UserRole.WhereFilters.sUserId;
            BOoptOpt.Open(false);
            // Ticks each role the user holds by matching sRoleId against item values. A role not
            // present in the filtered checklist is not shown.
            while (BOoptOpt.Read())
            {
                for (int i = 0; i < clbRole.Items.Count; i++)
                {
                    if (((JALRABEXListItemString)clbRole.Items[i]).Value == BOoptOpt.sRoleId)
                    {
                        clbRole.SetItemChecked(i, true);
                        break;
                    }
                }
            }

            // Runs after the roles are ticked. If the user has a template selected, UserStatus
            // disables the role list and unticks every role just checked.
            UserStatus();

            ucAuditInfo.fillInfo(this.BOreg.dtInsert_dt, this.BOreg.sInsert_id, this.BOreg.dtLastUpdate_dt, this.BOreg.sLastUpdate_id);

            return true;
        }
        # endregion

        # region ABSTRACT IMPLEMENTATION
        /// <summary>
        /// Fills the template combo with every user flagged isUserTemplate, ordered by login id, as
        /// "id - name" items whose value is the login id.
        /// </summary>
        public void loadCombobox()
        {
            cboTemplate.Items.Clear();

            User BOopt = new User(CurrentAccess.cnPublic);
            BOopt.WhereFilter = User.WhereFilters.None;
            BOopt.VALNOLIAWhereCustom = " WHERE isUserTemplate = 1 ";
            BOopt.OrderByFilter = User.OrderByFilters.None;
            BOopt.VALNOLIAOrderByCustom = "sUserId";
            BOopt.Open(false);
            while (BOopt.Read()) cboTemplate.Items.Add(new JALRABEXListItemString(BOopt.sUserId, BOopt.sUserId + " - " + BOopt.sUserName));
        }

        /// <summary>
        /// Requires login id, name and password. If DOCADMIN is checked, it asks for confirmation:
        /// OK ends the loop and passes, Cancel rejects the save.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtCode.Text == "" ||
                txtName.Text == "" ||
                txtPassword.Text == "") return JALRABEXUtility.ShowMessage("Mandatory");

            foreach(JALRABEXListItemString s in clbRole.CheckedItems)
            {
                if (s.Value == "DOCADMIN")
                {
                    string sTempMsg = "*****NOTICE*****";
                    sTempMsg += Environment.NewLine + "DOCADMIN Role has permissions to access Document Layout Editor. The usage of this feature is UNSUPPORTED.";
                    sTempMsg += Environment.NewLine + "By Clicking OK, you agree to the following.";
                    if (MessageBox.Show(sTempMsg, "User Roles", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        break;
                    
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// All audit stamps in one save share dtEntry. Insert stamps on the user are set only while
        /// adding, so an edit keeps the original creator.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            string dtEntry = JALRABEXDate.NowFormatted();

            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sUserId = txtCode.Text;
            BOreg.sUserName = txtName.Text;
            // The password is trimmed before encryption, so leading and trailing spaces are never
            // stored.
            BOreg.sUserPassword = JALRABEXEncrypt.Encrypt(txtPassword.Text.Trim());
            BOreg.sUserSymbol = txtSymbol.Text;

            BOreg.isUserTemplate = chkTemplate.Checked;
            BOreg.sUserTemplate = cboTemplate.GetSelectedValueString();

            BOreg.isLicensed = chkChange.Checked;

            // The index i always points at the entry just added to lstRole. For example, checking
            // SYSADMIN and DOCADMIN gives two entries with i reaching 2, and isSysAdmin becomes
            // true.
            int i = 0;
            lstRole.Clear();
            isSysAdmin = false;
            foreach (JALRABEXListItemString s in clbRole.CheckedItems)
            {
                lstRole.Add(new UserRole());
                lstRole[i].sUserId = BOreg.sUserId;
                lstRole[i].sRoleId = s.Value;
                if(lstRole[i].sRoleId == "SYSADMIN") isSysAdmin = true;
                lstRole[i].dtLastUpdate_dt = dtEntry;
                lstRole[i].sLastUpdate_id = CurrentAccess.sUserId;
                lstRole[i].dtInsert_dt = dtEntry;
                lstRole[i].sInsert_id = CurrentAccess.sUserId;
                lstRole[i].iConcurrency_id = 1;

                i++;
            }

            BOreg.dtLastUpdate_dt = dtEntry;
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// Unlike a new entry, a copy keeps the copied field values but clears the audit info. Tag
        /// is blanked so the copied password counts as new.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            txtPassword.Tag = "";
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        /// <summary>
        /// The login id is locked while editing. ItemUpdate deletes the old role rows by LastCode,
        /// which must still match the record's login id.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtName.Focus();
        }

        protected override void ItemDelete()
        {
            try
            {
                //Check if user is currently using this user id...
                if (CurrentId == CurrentAccess.iUserId)
                {
                    // A user cannot delete the account they are logged in with.
                    JALRABEXMessageBox.Show("Unable to delete user. User is currently in use.", "ItemDelete()");
                    return;
                }

                //Check at least one user is assigned to SYSADMIN
                this.BOreg.LoadByPK(this.CurrentId);
                // Quotes in the login id are doubled for the SQL literal. Deletion is refused
                // unless some other user holds SYSADMIN.
                string strString = "SELECT * FROM jalrabexUserRole WHERE sUserId <> '"
                                    + (this.BOreg.sUserId ?? "").Replace("'", "''") + "' AND sRoleId = 'SYSADMIN'";
                DataTable dt = JALRABEXUtility.getDataTable(strString, false);
                if (dt.Rows.Count == 0)
                {
                    JALRABEXUtility.ShowMessage("SYSADMIN is a full administration role and at least one user must be assigned to this role.", "System Administrator Not Set");
                    return;
                }
                
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    // BO is loaded before the transaction runs, so LogAdd can still log the
                    // deleted row.
                    User BO = new User(CurrentAccess.cnPublic);
                    BO.LoadByPK(CurrentId);

                    // Favourites, grid columns and role rows for the login id are queued before
                    // the user row, so child rows are removed ahead of their parent within the
                    // same transaction.
                    Favourite BOfav = new Favourite(CurrentAccess.cnPublic);
                    BOfav.TransType = VALNOLIATransTypeEnum.Delete;
                    BOfav.sUserId = BOreg.sUserId;
                    BOfav.WhereFilter = Favourite.WhereFilters.FK_jalrabexFavourite_jalrabexUser;
                    BOTran.Add(BOfav);

                    GridColumn BOgtf = new GridColumn(CurrentAccess.cnPublic);
                    BOgtf.TransType = VALNOLIATransTypeEnum.Delete;
                    BOgtf.sUserId = BOreg.sUserId;
                    BOgtf.WhereFilter = GridColumn.WhereFilters.FK_jalrabexGridColumn_jalrabexUser;
                    BOTran.Add(BOgtf);

                    UserRole BOopt = new UserRole(CurrentAccess.cnPublic);
                    BOopt.TransType = VALNOLIATransTypeEnum.Delete;
                    BOopt.sUserId = BOreg.sUserId;
                    BOopt.WhereFilter = UserRole.WhereFilters.sUserId;
                    BOTran.Add(BOopt);

                    BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                    BOreg.iUser_id = CurrentId;
                    BOreg.WhereFilter = User.WhereFilters.PrimaryKey;
                    BOTran.Add(BOreg);

                    BOTran.Execute();

                    LogAdd(BO, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    base.ItemDelete();
                }
            }
            catch (Exception en)
            {
                // The database token is released on failure too, so an exception does not leave it
                // held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(en.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Inserts the user with concurrency id 1 and every role in lstRole, all in one
        /// transaction. The new id for LastId is then read back from BOreg.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                BOreg.TransType = VALNOLIATransTypeEnum.Insert;

                BOreg.iConcurrency_id = 1;
                
                BOTran.Add(BOreg);

                foreach (UserRole BOopt in lstRole)
                {
                    BOopt.TransType = VALNOLIATransTypeEnum.Insert;

                    BOTran.Add(BOopt);
                }

                BOTran.Execute();

                LogAdd(BOreg, "Insert");

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = BOreg.iUser_id;
                return true;
            }
            catch (Exception en)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(en.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                //Check at least one user is assigned to SYSADMIN
                string strString = "SELECT * FROM jalrabexUserRole WHERE sUserId <> '"
                                    + (this.BOreg.sUserId ?? "").Replace("'", "''") + "' AND sRoleId = 'SYSADMIN'";
                DataTable dt = JALRABEXUtility.getDataTable(strString, false);
                if (dt.Rows.Count == 0 && !isSysAdmin)
                {
                    JALRABEXUtility.ShowMessage("SYSADMIN is a full administration role and at least one user must be assigned to this role.", "System Administrator Not Set");
                    return false;
                }

                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction BOTran = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                BOTran.Add(BOreg);

                // All role rows under the login id loaded in FormShow are deleted, then lstRole is
                // inserted, which replaces the role set as a whole.
                UserRole BOtrp = new UserRole(CurrentAccess.cnPublic);
                BOtrp.TransType = VALNOLIATransTypeEnum.Delete;
                BOtrp.sUserId = this.LastCode;
                BOtrp.WhereFilter = UserRole.WhereFilters.sUserId;
                BOTran.Add(BOtrp);

                foreach (UserRole BOopt in lstRole)
                {
                    BOopt.TransType = VALNOLIATransTypeEnum.Insert;
                    BOTran.Add(BOopt);
                }

                // The transaction runs only when the user row or its role set differs from the
                // database. Otherwise nothing is written, but the method still returns true.
                if (isInfoModified())
                {
                    BOTran.Execute();

                    LogAdd(BOreg, "Update");
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();

                LastId = CurrentId;
                return true;
            }
            catch (Exception en)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(en.Message, "ItemUpdate()");
                return false;
            }
        }
        # endregion

        /// <summary>
        /// For Insert and Update, the user is reloaded so the log records the saved row. For
        /// Delete, the caller's preloaded row is logged, and role rows are not logged because they
        /// are already gone.
        /// </summary>
        private void LogAdd(User BO , string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
            {
                BO.LoadByPK(BO.iUser_id);
            }

            //PRIMARY TABLE
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sUserId , BO.DataSet.Tables[0] , sStatus);

            //SECONDARY - N : N
            if (sStatus.ToUpper() == "DELETE") return;
            UserRole BOT = new UserRole(CurrentAccess.cnPublic);
            BOT.sUserId = BO.sUserId;
            BOT.WhereFilter = UserRole.WhereFilters.sUserId;
            BOT.Open(false);
            // The role rows are logged under the two table names joined by a semicolon, keyed by
            // login id.
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BOT.TableName, BO.sUserId, BOT.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Compares the stored user with BOreg, then compares role sets. Counts must match and each
        /// stored role must be in lstRole. For example, stored {A,B} against list {A,C} fails on B,
        /// so the record counts as modified.
        /// </summary>
        private bool isInfoModified()
        {
            bool isModified = false;

            User BO = new User(CurrentAccess.cnPublic);
            BO.LoadByPK(this.BOreg.iUser_id);

            isModified = !(JALRABEXUtility.compareDCObjSame(BO, this.BOreg));

            if (!isModified)
            {
                bool isInclude = false;

                UserRole BOI = new UserRole(CurrentAccess.cnPublic);
                BOI.sUserId = this.BOreg.sUserId;
                BOI.WhereFilter = UserRole.WhereFilters.sUserId;
                BOI.Open(false);

                if (BOI.RowCount() == lstRole.Count)
                {
                    while (BOI.Read())
                    {
                        isInclude = false;
                        foreach (UserRole L in lstRole)
                        {
                            if (BOI.sRoleId == L.sRoleId)
                            {
                                isInclude = true;
                                break;
                            }
                        }

                        if (!isInclude)
                        {
                            isModified = true;
                            break;
                        }
                    }
                }
                else
                    isModified = true;
            }

            return isModified;
        }

        #region Other Methods
        /// <summary>
        /// A template user cannot itself pick a template, so the combo is disabled and cleared.
        /// Once a template is chosen, roles cannot be picked: the list is disabled and every role
        /// is unticked.
        /// </summary>
        private void UserStatus()
        {
            cboTemplate.Enabled = !chkTemplate.Checked;
            if (!cboTemplate.Enabled) cboTemplate.NullValue();

            if (cboTemplate.SelectedIndex == -1 || cboTemplate.Text.Trim() == "")
                clbRole.Enabled = true;
            else
                clbRole.Enabled = false;
            if (!clbRole.Enabled)
            {
                for (int i = 0; i < clbRole.Items.Count; i++)
                    clbRole.SetItemChecked(i, false);
            }
        }
        #endregion

        #region Component Trigger
        private void chkTemplate_Click(object sender, EventArgs e)
        {
            UserStatus();
        }

        private void cboTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserStatus();
        }

        private void cboTemplate_Leave(object sender, EventArgs e)
        {
            UserStatus();
        }

        /// <summary>
        /// If the password still equals the stored one, the "Change At Next Login" box is ticked.
        /// On a new entry both are empty, so leaving the password blank also ticks it.
        /// </summary>
        private void txtPassword_Validated(object sender, EventArgs e)
        {
            if (txtPassword.Text == txtPassword.Tag.ToString())
                chkChange.Checked = true;
        }

        /// <summary>
        /// Opens the predefined-roles help page in the default browser.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Process.Start("http://docs.example/helpac/5_1_1_1_creating_a_new_role.htm");
        }

        #endregion
    }
}
