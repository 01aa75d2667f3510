/*
 * Edits item group records in a Windows Forms registration screen by overriding JALRABEXFormBase
 * hooks for listing, clearing, showing, validating, saving, deleting and reporting. A single
 * ItemGroup object, BOreg, is shared by those hooks: FormShow loads it and copies its fields into
 * the controls, and FormMoveToDataClass copies the controls back before ItemInsert or ItemUpdate
 * write it. Three radio buttons choose service, inventory or remark. ItemTypeChange then enables,
 * clears and hides the dependent account fields and refreshes a read-only posting preview through
 * ShowInfo. Each write runs between getting and releasing a database token, is logged, and is
 * followed by table last-update stamps and buffer refreshes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using Microsoft.Reporting.WinForms;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Registration form for one item group at a time, with the account fields shown or hidden by
    /// the selected group kind.
    /// </summary>
    public class frmItemGroupReg : JALRABEXFormBase
    {
        /// <summary>
        /// Record buffer shared by FormShow, FormMoveToDataClass, ItemInsert and ItemUpdate. It is
        /// created once in FormInit, so every hook that reads it depends on Form_Load having run.
        /// </summary>
        private ItemGroup BOreg;
        private GroupBox grpEntry;
        private Label lblDescription;
        private ccTextBox txtDescription;
        private Label lblCost;
        private Label lblCode;
        private ccTextBox txtCode;
        private Label lblStock;
        private Label lblIncome;
        private ccCheckBox chkPriority;
        private ucAuditInfo ucAuditInfo;
        private Label lblUnbill;
        private ccComboBox cboCost;
        private ccComboBox cboStock;
        private ccComboBox cboIncome;
        private ccComboBox cboUnbill;
        /// <summary>
        /// Holds the cost calculation method for non-remark groups; remark groups store a level
        /// code in the same sItemGroupType field instead.
        /// </summary>
        private ccComboBox cboType;
        private Label lblType;
        private ccComboBox cboCOS;
        private Label lblCOS;
        private RadioButton radRemark;
        private RadioButton radInventory;
        private RadioButton radService;
        /// <summary>
        /// Read-only multiline preview of debit and credit postings, rebuilt by ShowInfo whenever
        /// the group kind or an account choice changes.
        /// </summary>
        private ccTextBox txtInfo;
        private ccCheckBox chkEdit;
        private ccCheckBox chkSub2;
        private ccCheckBox chkSub1;
        /// <summary>
        /// Subtotal level for remark groups, filled in FormInit with two-character codes that
        /// FormShow and FormMoveToDataClass depend on.
        /// </summary>
        private ccComboBox cboLevel;
        private Label lblLevel;
        private System.ComponentModel.IContainer components = null;

        public frmItemGroupReg()
        {
            InitializeComponent();
        }

        #region Form Event

        /// <summary>
        /// FormInit runs before InitialiseFormBase so that BOreg, the fixed list items and
        /// DisplayString already exist when the base setup runs.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("SetupRegDescription", "rptItemGroupReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region FormBase

        /// <summary>
        /// Creates the business object on the public connection and fills the two combos that take
        /// fixed lists; the chart account combos are filled separately by fillCombobox.
        /// </summary>
        private void FormInit()
        {
            BOreg = new ItemGroup(CurrentAccess.cnPublic);

            //Type
            cboType.Items.Add(new JALRABEXListItemString("WAC", "WAC - Weighted Average Cost"));

            //Level
            cboLevel.Items.Add(new JALRABEXListItemString("", "N/A (Normal Remark)"));
            // Each level code has exactly two characters, a level digit (or 0 for all levels)
            // followed by "_" for reset, "A" for accumulate or "R" for reset only. FormShow reads
            // back Substring(0, 2) and the subtotal flags at positions 2 and 3, so a longer or
            // shorter code would shift that parsing. The empty code is the normal remark and gets
            // no flags.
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

            // DisplayString also builds the delete prompt, giving "Delete this Item Group
            // Registration?".
            DisplayString = "Item Group Registration";
            UpdateString = "IGroup";
        }

        /// <summary>
        /// Fills the record list with one row per item group, sorted by code.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            // The inner select renames the table columns to Id, sCode and sDescription, so the
            // WHERE text from getSearchWhere and the ORDER BY act on those generic names rather
            // than the table's own column names.
            string sSql = "SELECT Id, sCode, sDescription FROM (";
            sSql += Environment.NewLine + "SELECT iItemGroup_id AS Id, sItemGroupCode AS sCode, sItemGroupDescription AS sDescription FROM jalrabexItemGroup";
            sSql += Environment.NewLine + ") a";
            sSql += Environment.NewLine + getSearchWhere("");
            sSql += Environment.NewLine + "ORDER BY sCode";

            DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
            FillGrdList(dt);
        }

        /// <summary>
        /// Builds the report data set for the record currently shown, after the base report
        /// handling.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            // Nothing is queried when preview is off or no record is selected (CurrentId 0).
            if (!isReportPreview()) return;
            if (CurrentId == 0) return;

            // Each of the five account codes is joined separately to the chart table to fetch its
            // description. LEFT OUTER JOIN keeps the group row when an account code is empty or
            // has no matching chart entry; that description is then null.
            string sSql = "SELECT  jalrabexItemGroup.iItemGroup_id, jalrabexItemGroup.sItemGroupCode, jalrabexItemGroup.sItemGroupDescription, jalrabexItemGroup.isItemGroupRemark, jalrabexItemGroup.isItemGroupInventory, ";
            sSql += "jalrabexItemGroup.sItemGroupCost, Chart1.sChartDescription AS sItemGroupCostDescription, ";
            sSql += "jalrabexItemGroup.sItemGroupStock, Chart2.sChartDescription AS sItemGroupStockDescription, ";
            sSql += "jalrabexItemGroup.sItemGroupUnbill, Chart3.sChartDescription AS sItemGroupUnbillDescription, ";
            sSql += "jalrabexItemGroup.sItemGroupType, jalrabexItemGroup.isItemGroupPriority, jalrabexItemGroup.isItemGroupChartEdit, ";
            sSql += "jalrabexItemGroup.sItemGroupIncome, Chart4.sChartDescription AS sItemGroupIncomeDescription, ";
            sSql += "jalrabexItemGroup.sItemGroupCOS, Chart5.sChartDescription AS sItemGroupCOSDescription ";
            sSql += "FROM jalrabexItemGroup ";
            sSql += "LEFT OUTER JOIN jalrabexChart AS Chart1 ON jalrabexItemGroup.sItemGroupCost = Chart1.sChartCode ";
            sSql += "LEFT OUTER JOIN jalrabexChart AS Chart2 ON jalrabexItemGroup.sItemGroupStock = Chart2.sChartCode ";
            sSql += "LEFT OUTER JOIN jalrabexChart AS Chart3 ON jalrabexItemGroup.sItemGroupUnbill = Chart3.sChartCode ";
            sSql += "LEFT OUTER JOIN jalrabexChart AS Chart4 ON jalrabexItemGroup.sItemGroupIncome = Chart4.sChartCode ";
            sSql += "LEFT OUTER JOIN jalrabexChart AS Chart5 ON jalrabexItemGroup.sItemGroupCOS = Chart5.sChartCode ";
            sSql += "WHERE jalrabexItemGroup.iItemGroup_id = '" + CurrentId + "' ";

            // The data set is bound under the name the rptItemGroupReg report expects for its data
            // source.
            LoadReportViewer(JALRABEXUtility.getDataSet(sSql, false), "rptItemGroupReg_jalrabexVwItemGroup");
        }

        /// <summary>
        /// Puts the entry fields back to a new service group with no priority. Level index 0 is the
        /// empty "N/A (Normal Remark)" entry.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            radService.Checked = true;
            chkPriority.Checked = false;
            chkEdit.Checked = false;
            cboLevel.SelectedIndex = 0;
            chkSub1.Checked = false;
            chkSub2.Checked = false;
            // The account combos are not cleared one by one here. ItemTypeChange does it: with
            // service selected, cost, stock, unbill and type are disabled, and with priority
            // unchecked, income and COS are disabled too, so all six are nulled and the preview is
            // redrawn.
            ItemTypeChange();
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Copies a stored record into the controls. Log and Import views return false after a
        /// message, so only the Normal view loads and displays data.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
            }

            txtCode.Text = BOreg.sItemGroupCode;
            txtDescription.Text = BOreg.sItemGroupDescription;
            // The radios are set before any combo because a radio change fires ItemTypeChange,
            // which nulls every disabled combo. Selecting the accounts first would let that reset
            // wipe them. Inventory wins if both the inventory and remark flags are stored.
            if (BOreg.isItemGroupInventory) radInventory.Checked = true;
            else if (BOreg.isItemGroupRemark) radRemark.Checked = true;
            else radService.Checked = true;
            JALRABEXCombobox.SetSelectedValue(cboCost, BOreg.sItemGroupCost);
            JALRABEXCombobox.SetSelectedValue(cboStock, BOreg.sItemGroupStock);
            JALRABEXCombobox.SetSelectedValue(cboUnbill, BOreg.sItemGroupUnbill);
            // Priority is checked before income and COS are selected for the same reason: its
            // CheckedChanged handler would null those combos while they are still disabled.
            chkPriority.Checked = BOreg.isItemGroupPriority;
            JALRABEXCombobox.SetSelectedValue(cboIncome, BOreg.sItemGroupIncome);
            JALRABEXCombobox.SetSelectedValue(cboCOS, BOreg.sItemGroupCOS);
            chkEdit.Checked = BOreg.isItemGroupChartEdit;

            // For remark groups sItemGroupType holds the level code plus two flag characters. For
            // example "2A10" gives level "2A", subtotal for quantity on and subtotal for amount
            // off. An empty value means a normal remark.
            if (BOreg.isItemGroupRemark)
            {
                JALRABEXCombobox.NullValue(cboType);
                if (BOreg.sItemGroupType != "")
                {
                    JALRABEXCombobox.SetSelectedValue(cboLevel, BOreg.sItemGroupType.Substring(0, 2));
                    chkSub1.Checked = BOreg.sItemGroupType.Substring(2, 1) == "1";
                    chkSub2.Checked = BOreg.sItemGroupType.Substring(3, 1) == "1";
                }
                else
                {
                    JALRABEXCombobox.SetSelectedValue(cboLevel, "");
                    chkSub1.Checked = false;
                    chkSub2.Checked = false;
                }
            }
            else
            {
                // For other groups the stored type is the cost calculation code, so the level
                // combo and subtotal flags are reset.
                JALRABEXCombobox.SetSelectedValue(cboType, BOreg.sItemGroupType);
                cboLevel.SelectedIndex = 0;
                chkSub1.Checked = false;
                chkSub2.Checked = false;
            }
            // Called explicitly because a radio that was already checked raises no CheckedChanged.
            // This applies the enable and visibility rules for the loaded kind and rebuilds the
            // preview from the selected accounts.
            ItemTypeChange();
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            return true;
        }

        /// <summary>
        /// With an empty sType, loads all five chart account combos: cost and stock are filtered by
        /// "Cost" and "Stock", and the rest load unfiltered. With "Chart", each combo is reloaded
        /// and its previous selection restored when one existed. Any other sType does nothing, and
        /// cboType and cboLevel are never touched here.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            string sValue;
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboChart(this, cboCost, "Cost");
                    JALRABEXLoadCombo.loadCboChart(this, cboStock, "Stock");
                    JALRABEXLoadCombo.loadCboChart(this, cboUnbill, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboIncome, "");
                    JALRABEXLoadCombo.loadCboChart(this, cboCOS, "");
                    break;

                case "Chart":
                    #region A/C
                    if (cboCost.SelectedIndex != -1)
                    {
                        // The current code is read before the reload and reselected afterwards, so
                        // refreshing the chart list keeps the user's choice.
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCost);
                        JALRABEXLoadCombo.loadCboChart(this, cboCost, "Cost");
                        JALRABEXCombobox.SetSelectedValue(cboCost, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboCost, "Cost");

                    if (cboStock.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboStock);
                        JALRABEXLoadCombo.loadCboChart(this, cboStock, "Stock");
                        JALRABEXCombobox.SetSelectedValue(cboStock, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboStock, "Stock");

                    if (cboUnbill.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboUnbill);
                        JALRABEXLoadCombo.loadCboChart(this, cboUnbill, "");
                        JALRABEXCombobox.SetSelectedValue(cboUnbill, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboUnbill, "");

                    if (cboIncome.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboIncome);
                        JALRABEXLoadCombo.loadCboChart(this, cboIncome, "");
                        JALRABEXCombobox.SetSelectedValue(cboIncome, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboIncome, "");

                    if (cboCOS.SelectedIndex != -1)
                    {
                        sValue = JALRABEXCombobox.GetSelectedValueString(cboCOS);
                        JALRABEXLoadCombo.loadCboChart(this, cboCOS, "");
                        JALRABEXCombobox.SetSelectedValue(cboCOS, sValue);
                    }
                    else
                        JALRABEXLoadCombo.loadCboChart(this, cboCOS, "");
                    #endregion

                    break;
            }
        }

        /// <summary>
        /// Finds a group by its code and moves to it through the id overload. An unknown code
        /// returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            ItemGroup BO = new ItemGroup(CurrentAccess.cnPublic);
            BO.sItemGroupCode = sCode;
            // WhereFilter makes Open select on sItemGroupCode instead of the primary key.
            BO.WhereFilter = ItemGroupDC.WhereFilters.sItemGroupCode;
            BO.Open(false);
            if (BO.Read())
                return gotoRecord(BO.iItemGroup_id);
            else
                return true;
        }

        /// <summary>
        /// The result of ShowMessage is returned as the validation outcome on the first missing
        /// field.
        /// </summary>
        protected override bool FormValidate()
        {
            // The code is required for every group kind.
            if (txtCode.Text 
                == "") return JALRABEXUtility.ShowMessage("MANDATORY");

            // Remark groups skip all account checks because their account fields are hidden.
            if (!radRemark.Checked)
            {
                if (radInventory.Checked)
                {
                    // Inventory groups need stock, cost, unbill and cost calculation all chosen.
                    if (cboStock.SelectedIndex == -1
                        || cboCost.SelectedIndex == -1
                        || cboUnbill.SelectedIndex == -1
                        || cboType.SelectedIndex == -1)
                    {
                        return JALRABEXUtility.ShowMessage("MANDATORY");
                    }
                }
                if (chkPriority.Checked)
                {
                    // Uses &&, so priority fails only when both income and COS are empty. For
                    // inventory groups COS is disabled by ItemTypeChange, so the user cannot pick
                    // it there and must choose income.
                    if (cboCOS.SelectedIndex == -1
                        && cboIncome.SelectedIndex == -1)
                    {
                        return JALRABEXUtility.ShowMessage("MANDATORY");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the controls into BOreg. Insert stamps are set only while adding, and last-update
        /// stamps are set every time.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sItemGroupCode = txtCode.Text;
            BOreg.sItemGroupDescription = txtDescription.Text;
            BOreg.isItemGroupRemark = radRemark.Checked;
            BOreg.isItemGroupInventory = radInventory.Checked;
            // The account values are read whatever the enabled state. ItemTypeChange having nulled
            // the disabled combos is what keeps unused accounts from being saved.
            BOreg.sItemGroupCost = JALRABEXCombobox.GetSelectedValueString(cboCost);
            BOreg.sItemGroupStock = JALRABEXCombobox.GetSelectedValueString(cboStock);
            BOreg.sItemGroupUnbill = JALRABEXCombobox.GetSelectedValueString(cboUnbill);
            BOreg.isItemGroupPriority = chkPriority.Checked;
            BOreg.sItemGroupIncome = JALRABEXCombobox.GetSelectedValueString(cboIncome);
            BOreg.sItemGroupCOS = JALRABEXCombobox.GetSelectedValueString(cboCOS);
            BOreg.isItemGroupChartEdit = chkEdit.Checked;
            if (BOreg.isItemGroupRemark)
            {
                // Rebuilds the code that FormShow parses: level plus one "1"/"0" for each subtotal
                // box. For example "3R" with quantity checked and amount unchecked gives "3R10".
                // An empty level is stored as "" with no flags.
                string sType = JALRABEXCombobox.GetSelectedValueString(cboLevel);
                if (sType != "")
                {
                    if (chkSub1.Checked) sType += "1"; else sType += "0";
                    if (chkSub2.Checked) sType += "1"; else sType += "0";
                }
                BOreg.sItemGroupType = sType;
            }
            else
                BOreg.sItemGroupType = JALRABEXCombobox.GetSelectedValueString(cboType);
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// A new record needs its code typed, so the code box is enabled and focused.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// A copy becomes a new record, so the code can be changed and the audit stamps of the
        /// source are cleared from view.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        /// <summary>
        /// The code is locked while editing an existing group, and focus goes to the description.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtDescription.Focus();
        }

        /// <summary>
        /// Deletes the current group after a Yes/No confirmation.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    //lOG
                    ItemGroup objOldGroup = new ItemGroup(CurrentAccess.cnPublic);
                    // The stored row is loaded into a separate object before deletion, because
                    // LogAdd with "Delete" logs the object's data set without reloading it.
                    objOldGroup.LoadByPK(CurrentId);
                    BOreg.DeleteByPK(CurrentId);
                    LogAdd(objOldGroup, "Delete");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    // The token is released before the stamp and buffer refresh. Unlike insert and
                    // update, only jalrabexItemGroup is stamped and only bfItemGroup refreshed.
                    JALRABEXUtility.updateTableLastUpdate("jalrabexItemGroup");
                    CurrentAccess.buffer.bfItemGroup.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception err)
            {
                // Any failure inside the try releases the token before the message is shown, so
                // the token is not left held.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Inserts BOreg with its concurrency counter starting at 1. It logs the insert, stamps
        /// both the group and item tables, and refreshes their buffers.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                // LogAdd reloads BOreg by its id for "Insert", so the log and BOreg both reflect
                // the row as stored.
                LogAdd(BOreg, "Insert");
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.updateTableLastUpdate("jalrabexItemGroup");
                JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                CurrentAccess.buffer.bfItemGroup.Refresh();
                CurrentAccess.buffer.bfItem.Refresh();
                // LastId takes the id held by BOreg after Insert, before base.ItemInsert runs.
                LastId = BOreg.iItemGroup_id;
                return base.ItemInsert();
            }
            catch (Exception err)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Writes BOreg only when it differs from the stored row.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                ItemGroup BOOld = new ItemGroup(CurrentAccess.cnPublic);
                BOOld.LoadByPK(BOreg.iItemGroup_id);
                // If compareDCObjSame finds no change, both the update and its log entry are
                // skipped. The table stamps and buffer refresh below still run.
                if (!JALRABEXUtility.compareDCObjSame(BOOld, BOreg))
                {
                    BOreg.UpdateByPK(BOreg.iItemGroup_id);
                    LogAdd(BOreg, "Update");
                }
                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.updateTableLastUpdate("jalrabexItemGroup");
                JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                CurrentAccess.buffer.bfItemGroup.Refresh();
                CurrentAccess.buffer.bfItem.Refresh();
                LastId = BOreg.iItemGroup_id;
                return base.ItemUpdate();
            }
            catch (Exception err)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(err.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Writes a registry log entry keyed by table name and group code from the object's first
        /// data table. For "Insert" or "Update", matched without regard to case, the object is
        /// reloaded from the database first, which replaces BOreg's contents with the stored
        /// values.
        /// </summary>
        private void LogAdd(ItemGroup BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iItemGroup_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemGroupCode, BO.DataSet.Tables[0], sStatus);
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on both the radio losing and the one gaining the check, so
        /// switching kinds runs ItemTypeChange twice.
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

        /// <summary>
        /// Both SelectedIndexChanged and Leave refresh the preview, so it also updates when the
        /// user leaves the combo after typing.
        /// </summary>
        private void cboStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInfo();
        }
        private void cboStock_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboCost_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboCost_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboUnbill_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboUnbill_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        /// <summary>
        /// Priority decides whether income and COS can be chosen, so the full type rules are
        /// reapplied.
        /// </summary>
        private void chkPriority_CheckedChanged(object sender, EventArgs e)
        {
            ItemTypeChange();
        }

        private void cboIncome_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboIncome_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboCOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowInfo();
        }

        private void cboCOS_Leave(object sender, EventArgs e)
        {
            ShowInfo();
        }

        /// <summary>
        /// Applies the field rules for the chosen kind. Cost, stock, unbill and type are enabled
        /// only for inventory, and priority is enabled unless remark. Income follows priority, and
        /// COS follows priority except for inventory, where it stays off. For example, inventory
        /// with priority enables the four inventory fields and income and disables COS. Every
        /// disabled combo is then nulled, and remark also unchecks and disables chkEdit.
        /// </summary>
        private void ItemTypeChange()
        {
            cboCost.Enabled = radInventory.Checked;
            cboStock.Enabled = radInventory.Checked;
            cboUnbill.Enabled = radInventory.Checked;
            cboType.Enabled = radInventory.Checked;

            chkPriority.Enabled = !radRemark.Checked;
            cboIncome.Enabled = chkPriority.Checked;
            if (radInventory.Checked)
                cboCOS.Enabled = false;
            else
                cboCOS.Enabled = chkPriority.Checked;

            if(!cboCost.Enabled)
                JALRABEXCombobox.NullValue(cboCost);
            if (!cboStock.Enabled)
                JALRABEXCombobox.NullValue(cboStock);
            if (!cboUnbill.Enabled)
                JALRABEXCombobox.NullValue(cboUnbill);
            if (!cboType.Enabled)
                JALRABEXCombobox.NullValue(cboType);
            if (!cboIncome.Enabled)
                JALRABEXCombobox.NullValue(cboIncome);
            if (!cboCOS.Enabled)
                JALRABEXCombobox.NullValue(cboCOS);

            if (radRemark.Checked)
            {
                chkEdit.Enabled = false;
                chkEdit.Checked = false;
            }
            else
                chkEdit.Enabled = true;

            // Visibility is switched before ShowInfo, which reads the combos nulled above.
            hideControl();
            ShowInfo();
        }

        /// <summary>
        /// Remark shows the level and subtotal controls and hides every account field. cboLevel
        /// sits at the same place as cboStock, and chkSub2 at the same place as cboUnbill, so only
        /// one set may be visible at once.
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

        /// <summary>
        /// Picks a posting template for service or inventory, or leaves the text empty for remark.
        /// It then replaces each bracketed account placeholder with the chosen code. The opening
        /// "[" keeps "[Invoice Credit A/C]" from matching inside "[Supplier Invoice Credit A/C]".
        /// </summary>
        private void ShowInfo()
        {
            txtInfo.Text = "";
            if (radService.Checked)
            {
                txtInfo.Text = "SI:" + Environment.NewLine +
                    "   DR: [Supplier Invoice Debit A/C]" + Environment.NewLine +
                    "   CR: [Supplier Invoice Credit A/C]" + Environment.NewLine + Environment.NewLine +
                    "IV:" + Environment.NewLine +
                    "   DR: [Invoice Debit A/C]" + Environment.NewLine +
                    "   CR: [Invoice Credit A/C]" + Environment.NewLine + Environment.NewLine +
                    "SC:" + Environment.NewLine +
                    "   DR: [Supplier Invoice Credit A/C]" + Environment.NewLine +
                    "   CR: [Supplier Invoice Debit A/C]" + Environment.NewLine + Environment.NewLine +
                    "SD:" + Environment.NewLine +
                    "   DR: [Supplier Invoice Debit A/C]" + Environment.NewLine +
                    "   CR: [Supplier Invoice Credit A/C]" + Environment.NewLine + Environment.NewLine +
                    "CN:" + Environment.NewLine +
                    "   DR: [Invoice Credit A/C]" + Environment.NewLine +
                    "   CR: [Invoice Debit A/C]" + Environment.NewLine + Environment.NewLine +
                    "DN:" + Environment.NewLine +
                    "   DR: [Invoice Debit A/C]" + Environment.NewLine +
                    "   CR: [Invoice Credit A/C]"
                    ;
            }
            else if (radInventory.Checked)
            {
                txtInfo.Text = "SI:" + Environment.NewLine +
                    "   DR: [Inventory A/C]" + Environment.NewLine +
                    "   CR: [Supplier Invoice Credit A/C]" + Environment.NewLine + Environment.NewLine +
                    "IV:" + Environment.NewLine +
                    "   DR: [Invoice Debit A/C]" + Environment.NewLine +
                    "   CR: [Invoice Credit A/C]" + Environment.NewLine +
                    "   DR: [Cost of Goods Sold A/C]" + Environment.NewLine +
                    "   CR: [Inventory A/C]" + Environment.NewLine + Environment.NewLine +
                    "RO:" + Environment.NewLine +
                    "   DR: [Inventory A/C]" + Environment.NewLine +
                    "   CR: [Unbill Inventory A/C]" + Environment.NewLine + Environment.NewLine +
                    "RO-SI:" + Environment.NewLine +
                    "   DR: [Unbill Inventory A/C]" + Environment.NewLine +
                    "   CR: [Supplier Invoice Credit A/C]"
                    ;
            }

            // Inventory-side accounts show "? ? ? ? ?" when none is chosen. For example, stock
            // code 1200 turns "[Inventory A/C]" into "[Inventory A/C - 1200]".
            if (cboStock.SelectedIndex != -1)
                txtInfo.Text = txtInfo.Text.Replace("[Inventory A/C]", "[Inventory A/C - " + JALRABEXCombobox.GetSelectedValueString(cboStock) + "]");
            else
                txtInfo.Text = txtInfo.Text.Replace("[Inventory A/C]", "[Inventory A/C - ? ? ? ? ?]");

            if (cboCost.SelectedIndex != -1)
                txtInfo.Text = txtInfo.Text.Replace("[Cost of Goods Sold A/C]", "[Cost of Goods Sold A/C - " + JALRABEXCombobox.GetSelectedValueString(cboCost) + "]");
            else
                txtInfo.Text = txtInfo.Text.Replace("[Cost of Goods Sold A/C]", "[Cost of Goods Sold A/C - ? ? ? ? ?]");

            if (cboUnbill.SelectedIndex != -1)
                txtInfo.Text = txtInfo.Text.Replace("[Unbill Inventory A/C]", "[Unbill Inventory A/C - " + JALRABEXCombobox.GetSelectedValueString(cboUnbill) + "]");
            else
                txtInfo.Text = txtInfo.Text.Replace("[Unbill Inventory A/C]", "[Unbill Inventory A/C - ? ? ? ? ?]");

            // Income and COS fall back to the customer or vendor group text when not chosen,
            // matching the priority option's role of overriding the partner group account.
            if (cboIncome.SelectedIndex != -1)
                txtInfo.Text = txtInfo.Text.Replace("[Invoice Credit A/C]", "[Invoice Credit A/C - " + JALRABEXCombobox.GetSelectedValueString(cboIncome) + "]");
            else
                txtInfo.Text = txtInfo.Text.Replace("[Invoice Credit A/C]", "[Invoice Credit A/C - Customer Group]");

            if (cboCOS.SelectedIndex != -1)
                txtInfo.Text = txtInfo.Text.Replace("[Supplier Invoice Debit A/C]", "[Supplier Invoice Debit A/C - " + JALRABEXCombobox.GetSelectedValueString(cboCOS) + "]");
            else
                txtInfo.Text = txtInfo.Text.Replace("[Supplier Invoice Debit A/C]", "[Supplier Invoice Debit A/C - Vendor Group]");

            // These two placeholders always come from the vendor or customer group, since the form
            // has no field for them.
            txtInfo.Text = txtInfo.Text.Replace("[Supplier Invoice Credit A/C]", "[Supplier Invoice Credit A/C - Vendor Group]");
            txtInfo.Text = txtInfo.Text.Replace("[Invoice Debit A/C]", "[Invoice Debit A/C - Customer Group]");
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tpgDetail comes from the base form. The events wired here feed
        /// ItemTypeChange and ShowInfo, and radService starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboLevel = new JALRABEX.Utility.ccComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.chkSub2 = new JALRABEX.Utility.ccCheckBox();
            this.chkSub1 = new JALRABEX.Utility.ccCheckBox();
            this.chkEdit = new JALRABEX.Utility.ccCheckBox();
            this.radRemark = new System.Windows.Forms.RadioButton();
            this.radInventory = new System.Windows.Forms.RadioButton();
            this.radService = new System.Windows.Forms.RadioButton();
            this.cboCOS = new JALRABEX.Utility.ccComboBox();
            this.lblCOS = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboUnbill = new JALRABEX.Utility.ccComboBox();
            this.lblUnbill = new System.Windows.Forms.Label();
            this.chkPriority = new JALRABEX.Utility.ccCheckBox();
            this.cboIncome = new JALRABEX.Utility.ccComboBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.cboStock = new JALRABEX.Utility.ccComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.cboCost = new JALRABEX.Utility.ccComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.txtInfo = new JALRABEX.Utility.ccTextBox();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.txtInfo);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboLevel);
            this.grpEntry.Controls.Add(this.lblLevel);
            this.grpEntry.Controls.Add(this.chkSub2);
            this.grpEntry.Controls.Add(this.chkSub1);
            this.grpEntry.Controls.Add(this.chkEdit);
            this.grpEntry.Controls.Add(this.radRemark);
            this.grpEntry.Controls.Add(this.radInventory);
            this.grpEntry.Controls.Add(this.radService);
            this.grpEntry.Controls.Add(this.cboCOS);
            this.grpEntry.Controls.Add(this.lblCOS);
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.cboUnbill);
            this.grpEntry.Controls.Add(this.lblUnbill);
            this.grpEntry.Controls.Add(this.chkPriority);
            this.grpEntry.Controls.Add(this.cboIncome);
            this.grpEntry.Controls.Add(this.lblIncome);
            this.grpEntry.Controls.Add(this.cboStock);
            this.grpEntry.Controls.Add(this.lblStock);
            this.grpEntry.Controls.Add(this.cboCost);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCost);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(626, 508);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboLevel
            // 
            this.cboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Location = new System.Drawing.Point(190, 137);
            this.cboLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(418, 24);
            this.cboLevel.TabIndex = 26;
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(20, 140);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(160, 16);
            this.lblLevel.TabIndex = 27;
            this.lblLevel.Text = "Subtotal Level";
            // 
            // chkSub2
            // 
            this.chkSub2.AutoSize = true;
            this.chkSub2.Location = new System.Drawing.Point(190, 197);
            this.chkSub2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSub2.Name = "chkSub2";
            this.chkSub2.Size = new System.Drawing.Size(142, 20);
            this.chkSub2.TabIndex = 25;
            this.chkSub2.Text = "Subtotal for Amount";
            this.chkSub2.UseVisualStyleBackColor = true;
            // 
            // chkSub1
            // 
            this.chkSub1.AutoSize = true;
            this.chkSub1.Location = new System.Drawing.Point(190, 168);
            this.chkSub1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSub1.Name = "chkSub1";
            this.chkSub1.Size = new System.Drawing.Size(145, 20);
            this.chkSub1.TabIndex = 24;
            this.chkSub1.Text = "Subtotal for Quantity";
            this.chkSub1.UseVisualStyleBackColor = true;
            // 
            // chkEdit
            // 
            this.chkEdit.AutoSize = true;
            this.chkEdit.Location = new System.Drawing.Point(190, 466);
            this.chkEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Size = new System.Drawing.Size(195, 20);
            this.chkEdit.TabIndex = 23;
            this.chkEdit.Text = "Changeable A/C at Document";
            this.chkEdit.UseVisualStyleBackColor = true;
            // 
            // radRemark
            // 
            this.radRemark.AutoSize = true;
            this.radRemark.BackColor = System.Drawing.Color.Transparent;
            this.radRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRemark.Location = new System.Drawing.Point(370, 97);
            this.radRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radRemark.Name = "radRemark";
            this.radRemark.Size = new System.Drawing.Size(70, 20);
            this.radRemark.TabIndex = 22;
            this.radRemark.Text = "Remark";
            this.radRemark.UseVisualStyleBackColor = false;
            this.radRemark.CheckedChanged += new System.EventHandler(this.radRemark_CheckedChanged);
            // 
            // radInventory
            // 
            this.radInventory.AutoSize = true;
            this.radInventory.BackColor = System.Drawing.Color.Transparent;
            this.radInventory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radInventory.Location = new System.Drawing.Point(280, 97);
            this.radInventory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radInventory.Name = "radInventory";
            this.radInventory.Size = new System.Drawing.Size(79, 20);
            this.radInventory.TabIndex = 21;
            this.radInventory.Text = "Inventory";
            this.radInventory.UseVisualStyleBackColor = false;
            this.radInventory.CheckedChanged += new System.EventHandler(this.radInventory_CheckedChanged);
            // 
            // radService
            // 
            this.radService.AutoSize = true;
            this.radService.BackColor = System.Drawing.Color.Transparent;
            this.radService.Checked = true;
            this.radService.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radService.Location = new System.Drawing.Point(190, 97);
            this.radService.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radService.Name = "radService";
            this.radService.Size = new System.Drawing.Size(68, 20);
            this.radService.TabIndex = 20;
            this.radService.TabStop = true;
            this.radService.Text = "Service";
            this.radService.UseVisualStyleBackColor = false;
            this.radService.CheckedChanged += new System.EventHandler(this.radService_CheckedChanged);
            // 
            // cboCOS
            // 
            this.cboCOS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCOS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCOS.FormattingEnabled = true;
            this.cboCOS.Location = new System.Drawing.Point(190, 400);
            this.cboCOS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCOS.Name = "cboCOS";
            this.cboCOS.Size = new System.Drawing.Size(418, 24);
            this.cboCOS.TabIndex = 17;
            this.cboCOS.SelectedIndexChanged += new System.EventHandler(this.cboCOS_SelectedIndexChanged);
            this.cboCOS.Leave += new System.EventHandler(this.cboCOS_Leave);
            // 
            // lblCOS
            // 
            this.lblCOS.Location = new System.Drawing.Point(20, 403);
            this.lblCOS.Name = "lblCOS";
            this.lblCOS.Size = new System.Drawing.Size(160, 16);
            this.lblCOS.TabIndex = 18;
            this.lblCOS.Text = "Supplier Invoice Debit A/C";
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(190, 247);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(418, 24);
            this.cboType.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 250);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(160, 16);
            this.lblType.TabIndex = 15;
            this.lblType.Text = "Cost Calculation";
            // 
            // cboUnbill
            // 
            this.cboUnbill.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUnbill.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnbill.FormattingEnabled = true;
            this.cboUnbill.Location = new System.Drawing.Point(190, 197);
            this.cboUnbill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboUnbill.Name = "cboUnbill";
            this.cboUnbill.Size = new System.Drawing.Size(418, 24);
            this.cboUnbill.TabIndex = 5;
            this.cboUnbill.SelectedIndexChanged += new System.EventHandler(this.cboUnbill_SelectedIndexChanged);
            this.cboUnbill.Leave += new System.EventHandler(this.cboUnbill_Leave);
            // 
            // lblUnbill
            // 
            this.lblUnbill.Location = new System.Drawing.Point(20, 200);
            this.lblUnbill.Name = "lblUnbill";
            this.lblUnbill.Size = new System.Drawing.Size(160, 16);
            this.lblUnbill.TabIndex = 14;
            this.lblUnbill.Text = "Unbill Inventory A/C";
            // 
            // chkPriority
            // 
            this.chkPriority.AutoSize = true;
            this.chkPriority.Location = new System.Drawing.Point(190, 336);
            this.chkPriority.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPriority.Name = "chkPriority";
            this.chkPriority.Size = new System.Drawing.Size(299, 20);
            this.chkPriority.TabIndex = 8;
            this.chkPriority.Text = "Priority (Overwrite Business Partner Group A/C)";
            this.chkPriority.UseVisualStyleBackColor = true;
            this.chkPriority.CheckedChanged += new System.EventHandler(this.chkPriority_CheckedChanged);
            // 
            // cboIncome
            // 
            this.cboIncome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIncome.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncome.FormattingEnabled = true;
            this.cboIncome.Location = new System.Drawing.Point(190, 364);
            this.cboIncome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIncome.Name = "cboIncome";
            this.cboIncome.Size = new System.Drawing.Size(418, 24);
            this.cboIncome.TabIndex = 9;
            this.cboIncome.SelectedIndexChanged += new System.EventHandler(this.cboIncome_SelectedIndexChanged);
            this.cboIncome.Leave += new System.EventHandler(this.cboIncome_Leave);
            // 
            // lblIncome
            // 
            this.lblIncome.Location = new System.Drawing.Point(20, 367);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(160, 16);
            this.lblIncome.TabIndex = 16;
            this.lblIncome.Text = "Invoice Credit A/C";
            // 
            // cboStock
            // 
            this.cboStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStock.FormattingEnabled = true;
            this.cboStock.Location = new System.Drawing.Point(190, 137);
            this.cboStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(418, 24);
            this.cboStock.TabIndex = 3;
            this.cboStock.SelectedIndexChanged += new System.EventHandler(this.cboStock_SelectedIndexChanged);
            this.cboStock.Leave += new System.EventHandler(this.cboStock_Leave);
            // 
            // lblStock
            // 
            this.lblStock.Location = new System.Drawing.Point(20, 140);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(160, 16);
            this.lblStock.TabIndex = 12;
            this.lblStock.Text = "Inventory A/C";
            // 
            // cboCost
            // 
            this.cboCost.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCost.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCost.FormattingEnabled = true;
            this.cboCost.Location = new System.Drawing.Point(190, 167);
            this.cboCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCost.Name = "cboCost";
            this.cboCost.Size = new System.Drawing.Size(418, 24);
            this.cboCost.TabIndex = 4;
            this.cboCost.SelectedIndexChanged += new System.EventHandler(this.cboCost_SelectedIndexChanged);
            this.cboCost.Leave += new System.EventHandler(this.cboCost_Leave);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(160, 16);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(190, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(418, 23);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(20, 170);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(160, 16);
            this.lblCost.TabIndex = 13;
            this.lblCost.Text = "Cost of Goods Sold A/C";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(160, 16);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(190, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(648, 113);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(320, 428);
            this.txtInfo.TabIndex = 1002;
            this.txtInfo.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtInfo.TextForeColor = System.Drawing.Color.Empty;
            this.txtInfo.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtInfo.WaterMarkText = "";
            // 
            // frmItemGroupReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmItemGroupReg";
            this.Text = "Item Group Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
