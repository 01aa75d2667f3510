/*
 * Dialog for creating one item group record. On load it fills the account combos and the fixed
 * cost-calculation and subtotal-level lists, then resets every input. The three item-type radio
 * buttons (Service by default, Inventory, Remark) and the Priority checkbox all route to
 * ItemTypeChange, which enables or clears the account combos and then calls hideControl to swap
 * the Remark-only controls with the account controls. Save runs FormValidate, copies the controls
 * into an ItemGroup business object, inserts it while holding the database token, logs it, marks
 * the item group and item tables as updated, refreshes their buffers and closes with OK.
 */
using System;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;




namespace JALRABEX.WinApp.frmUI
{
    public partial class frmAddItemGroup : ccForm
    {
        #region <<< general constructor >>>
        public frmAddItemGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormInit must run before FormClear. FormClear sets cboLevel.SelectedIndex to 0, which
        /// needs the items that FormInit adds.
        /// </summary>
        private void frmAddItemGroup_Load(object sender, EventArgs e)
        {
            FormInit();
            FormClear();
        }
        #endregion

        #region <<< form setting >>>
        private void FormInit()
        {
            // Passing an empty type loads all five account combos. cboCost and cboStock get the
            // "Cost" and "Stock" arguments, and the other three get an empty one.
            fillCombobox("");

            // WAC is the only cost-calculation choice, so an Inventory group must pick it to pass
            // validation.
            cboType.Items.Add(new JALRABEXListItemString("WAC", "WAC - Weighted Average Cost"));

            // Each level value is a level digit (0 for all levels, otherwise 1–9) followed by '_'
            // for reset, 'A' for accumulate or 'R' for reset only. The empty value is the only one
            // to which btnOK_Click appends no subtotal flags.
            cboLevel.Items.Add(new JALRABEXListItemString("", "N/A (Normal Remark)"));
            cboLevel.Items.Add(new JALRABEXListItemString("0R", "All Level Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("1_", "Level 1 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("1A", "Level 1 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("1R", "Level 1 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("2_", "Level 2 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("2A", "Level 2 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("2R", "Level 2 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("3_", "Level 3 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("3A", "Level 3 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("3R", "Level 3 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("4_", "Level 4 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("4A", "Level 4 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("4R", "Level 4 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("5_", "Level 5 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("5A", "Level 5 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("5R", "Level 5 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("6_", "Level 6 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("6A", "Level 6 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("6R", "Level 6 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("7_", "Level 7 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("7A", "Level 7 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("7R", "Level 7 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("8_", "Level 8 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("8A", "Level 8 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("8R", "Level 8 Reset Only (Not show line)"));

            cboLevel.Items.Add(new JALRABEXListItemString("9_", "Level 9 Reset"));
            cboLevel.Items.Add(new JALRABEXListItemString("9A", "Level 9 Accumulate"));
            cboLevel.Items.Add(new JALRABEXListItemString("9R", "Level 9 Reset Only (Not show line)"));
        }


        /// <summary>
        /// The radio handlers are attached to Click, not CheckedChanged. Setting radService.Checked
        /// from code therefore does not run ItemTypeChange, which is why it is called explicitly at
        /// the end.
        /// </summary>
        private void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            radService.Checked = true;
            chkPriority.Checked = false;
            chkEdit.Checked = false;
            cboLevel.SelectedIndex = 0;
            chkSub1.Checked = false;
            chkSub2.Checked = false;

            ItemTypeChange();
        }
        #endregion

        #region <<< fill combobox >>>
        /// <summary>
        /// With "" every combo is loaded. With "Chart" each combo that has a selection keeps its
        /// selected value string before the reload and hands it to SetSelectedValue afterwards. Any
        /// other argument matches no case and does nothing.
        /// </summary>
        private void fillCombobox(String sType)
        {
            String sValue;

            switch (sType)
            {
                // fill all combobox
                case "":
                    JALRABEXLoadCombo.loadCboChart(cboCost, "Cost");
                    JALRABEXLoadCombo.loadCboChart(cboStock, "Stock");
                    JALRABEXLoadCombo.loadCboChart(cboUnbill, "");
                    JALRABEXLoadCombo.loadCboChart(cboIncome, "");
                    JALRABEXLoadCombo.loadCboChart(cboCOS, "");
                    break;

                // fill only chart
                case "Chart":
                    // SelectedIndex -1 means nothing is selected, so there is no value to carry
                    // over and the combo is only reloaded.
                    if (cboCost.SelectedIndex != -1)
                    {
                        sValue = cboCost.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(cboCost, "Cost");
                        cboCost.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(cboCost, "Cost");
                    }

                    if (cboStock.SelectedIndex != -1)
                    {
                        sValue = cboStock.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(cboStock, "Stock");
                        cboStock.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(cboStock, "Stock");
                    }

                    if (cboUnbill.SelectedIndex != -1)
                    {
                        sValue = cboUnbill.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(cboUnbill, "");
                        cboUnbill.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(cboUnbill, "");
                    }

                    if (cboIncome.SelectedIndex != -1)
                    {
                        sValue = cboIncome.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(cboIncome, "");
                        cboIncome.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(cboIncome, "");
                    }

                    if (cboCOS.SelectedIndex != -1)
                    {
                        sValue = cboCOS.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboChart(cboCOS, "");
                        cboCOS.SetSelectedValue(sValue);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboChart(cboCOS, "");
                    }
                    break;
            }
        }
        #endregion

        #region <<< property access >>>
        /// <summary>
        /// This handler and the two below are wired to the radio buttons' Click events. They run
        /// when the user clicks, not when Checked is changed from code.
        /// </summary>
        private void radService_CheckedChanged(object sender, EventArgs e)
        {
            ItemTypeChange();
        }

        private void radInventory_CheckedChanged(object sender, EventArgs e)
        {
            ItemTypeChange();
        }

        private void radRemark_CheckedChanged(object sender, EventArgs e)
        {
            ItemTypeChange();
        }

        private void cboStock_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboStock_Leave(object sender, EventArgs e)
        {

        }

        private void cboCost_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboCost_Leave(object sender, EventArgs e)
        {

        }

        private void cboUnbill_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboUnbill_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the radio buttons, this handler is on CheckedChanged, so setting
        /// chkPriority.Checked from code also runs ItemTypeChange.
        /// </summary>
        private void chkPriority_CheckedChanged(object sender, EventArgs e)
        {
            ItemTypeChange();
        }

        private void cboIncome_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboIncome_Leave(object sender, EventArgs e)
        {

        }

        private void cboCOS_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboCOS_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The inventory combos are enabled only for Inventory. cboIncome follows chkPriority.
        /// cboCOS needs Priority and a non-Inventory type. For example, Service with Priority
        /// enables income and COS, while Inventory with Priority enables the four inventory combos
        /// and income but not COS. chkPriority is disabled for Remark but its checked state is left
        /// as it is.
        /// </summary>
        private void ItemTypeChange()
        {
            cboCost.Enabled = radInventory.Checked;
            cboStock.Enabled = radInventory.Checked;
            cboUnbill.Enabled = radInventory.Checked;
            cboType.Enabled = radInventory.Checked;

            chkPriority.Enabled = !radRemark.Checked;
            cboIncome.Enabled = chkPriority.Checked;

            if (radInventory.Checked == true)
            {
                cboCOS.Enabled = false;
            }
            else
            {
                cboCOS.Enabled = chkPriority.Checked;
            }

            // Every combo that ended up disabled gets NullValue. btnOK_Click reads each combo's
            // value whatever its enabled state, so the save depends on this step.
            if (cboCost.Enabled == false) cboCost.NullValue();
            if (cboStock.Enabled == false) cboStock.NullValue();
            if (cboUnbill.Enabled == false) cboUnbill.NullValue();
            if (cboType.Enabled == false) cboType.NullValue();
            if (cboIncome.Enabled == false) cboIncome.NullValue();
            if (cboCOS.Enabled == false) cboCOS.NullValue();

            // Remark groups cannot have a changeable account, so chkEdit is both disabled and
            // unchecked. That keeps isItemGroupChartEdit false on save.
            if (radRemark.Checked)
            {
                chkEdit.Enabled = false;
                chkEdit.Checked = false;
            }
            else
            {
                chkEdit.Enabled = true;
            }

            // hideControl runs last so that visibility matches the radio state that the enabling
            // above was based on.
            hideControl();
        }

        /// <summary>
        /// The Remark controls share screen positions with account controls (cboLevel with
        /// cboStock, chkSub2 with cboUnbill). The two sets therefore always get opposite Visible
        /// values, so only one set is shown.
        /// </summary>
        private void hideControl()
        {
            lblLevel.Visible = radRemark.Checked;
            cboLevel.Visible = radRemark.Checked;
            chkSub1.Visible = radRemark.Checked;
            chkSub2.Visible = radRemark.Checked;

            lblStock.Visible = !radRemark.Checked;
            cboStock.Visible = !radRemark.Checked;
            lblCost.Visible = !radRemark.Checked;
            cboCost.Visible = !radRemark.Checked;
            lblUnbill.Visible = !radRemark.Checked;
            cboUnbill.Visible = !radRemark.Checked;
            lblType.Visible = !radRemark.Checked;
            cboType.Visible = !radRemark.Checked;
            chkPriority.Visible = !radRemark.Checked;
            lblIncome.Visible = !radRemark.Checked;
            cboIncome.Visible = !radRemark.Checked;
            lblCOS.Visible = !radRemark.Checked;
            cboCOS.Visible = !radRemark.Checked;
            chkEdit.Visible = !radRemark.Checked;
        }
        #endregion

        #region <<< form validate >>>
        /// <summary>
        /// On any failure this returns whatever ShowMessage returns for "MANDATORY", and
        /// btnOK_Click stops when the result is false. The code is always required and the
        /// description never is. Inventory requires all four inventory combos. With Priority, at
        /// least one of COS or income is enough; under Inventory COS is disabled, so that means
        /// income.
        /// </summary>
        protected bool FormValidate()
        {
            if (txtCode.Text == "") return JALRABEXUtility.ShowMessage("MANDATORY");

            if (radRemark.Checked == false)
            {
                if (radInventory.Checked == true)
                {
                    if (cboStock.SelectedIndex == -1 ||
                        cboCost.SelectedIndex == -1 ||
                        cboUnbill.SelectedIndex == -1 ||
                        cboType.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("MANDATORY");
                }

                if (this.chkPriority.Checked == true)
                {
                    if (cboCOS.SelectedIndex == -1 && cboIncome.SelectedIndex == -1) return JALRABEXUtility.ShowMessage("MANDATORY");
                }
            }

            return true;
        }
        #endregion

        #region <<< form action >>>
        /// <summary>
        /// Nothing is saved unless FormValidate returns true.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!FormValidate()) return;

            try
            {
                ItemGroup BO = new ItemGroup(CurrentAccess.cnPublic);
                // The record is new, so the insert and last-update fields get the same timestamp
                // and user.
                BO.dtInsert_dt = JALRABEXDate.NowFormatted();
                BO.sInsert_id = CurrentAccess.sUserId;
                BO.dtLastUpdate_dt = BO.dtInsert_dt;
                BO.sLastUpdate_id = BO.sInsert_id;
                BO.sItemGroupCode = txtCode.Text;
                BO.sItemGroupDescription = txtDescription.Text;
                BO.isItemGroupRemark = radRemark.Checked;
                BO.isItemGroupInventory = radInventory.Checked;
                BO.sItemGroupCost = cboCost.GetSelectedValueString();
                BO.sItemGroupStock = cboStock.GetSelectedValueString();
                BO.sItemGroupUnbill = cboUnbill.GetSelectedValueString();
                BO.isItemGroupPriority = chkPriority.Checked;
                BO.sItemGroupIncome = cboIncome.GetSelectedValueString();
                BO.sItemGroupCOS = cboCOS.GetSelectedValueString();
                BO.isItemGroupChartEdit = chkEdit.Checked;
                // sItemGroupType holds the subtotal code for Remark groups and the
                // cost-calculation value otherwise. For example, level "2A" with the quantity box
                // checked and the amount box unchecked is stored as "2A10". Level "" is stored as
                // "" whatever the boxes say.
                if (BO.isItemGroupRemark == true)
                {
                    String sLevel = cboLevel.GetSelectedValueString();
                    if (sLevel != "")
                    {
                        if (chkSub1.Checked == true)
                            sLevel += "1";
                        else
                            sLevel += "0";

                        if (chkSub2.Checked == true)
                            sLevel += "1";
                        else
                            sLevel += "0";
                    }

                    BO.sItemGroupType = sLevel;
                }
                else
                {
                    BO.sItemGroupType = cboType.GetSelectedValueString();
                }

                // The token is held across the insert and the log entry. A new record starts with
                // concurrency id 1.
                JALRABEXDataBaseToken.getDataBaseToken();
                BO.iConcurrency_id = 1;
                BO.Insert();
                LogAdd(BO, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();
                // Both the item group and item tables are marked as updated, and both buffers are
                // refreshed before the dialog closes with OK.
                JALRABEXUtility.updateTableLastUpdate("jalrabexItemGroup");
                JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                CurrentAccess.buffer.bfItemGroup.Refresh();
                CurrentAccess.buffer.bfItem.Refresh();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The token is released here as well, so a failure in Insert or LogAdd does not
                // leave it held. This line also runs when the exception came before
                // getDataBaseToken was called.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage (ex.Message, "ItemInsert()");
            }
        }
    
        /// <summary>
        /// Closes with Cancel without touching the database or the buffers.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

         /// <summary>
         /// For "INSERT" or "UPDATE", in any letter case, the object is reloaded by iItemGroup_id
         /// first, so the logged table reflects the stored row. Any other status logs the current
         /// DataSet as it is.
         /// </summary>
         private void LogAdd(ItemGroup BO, String sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
            {
                BO.LoadByPK(BO.iItemGroup_id);
            }

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemGroupCode, BO.DataSet.Tables[0], sStatus);
        }
        #endregion

     
    }
}
