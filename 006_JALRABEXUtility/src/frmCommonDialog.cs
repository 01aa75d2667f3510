/*
 * Shows a caller-supplied DataTable in a grid with a boolean Check column so the user can tick
 * rows, and on OK copies the ticked rows into ResultRowList. On Load the table's DefaultView is
 * bound to the grid and only Check, Code and Description stay visible. For known Type strings a
 * quick-search box is added above the grid, and for "BP" customer and vendor group combo boxes are
 * added as well. A right-click rebuilds a Type-specific context menu whose handlers tick rows by
 * category, completion state, group or current selection. Bulk select and unselect either replace
 * the whole Check column and rebind through BindAndUpdateGridViewDisplay, or set cells on the grid
 * rows currently shown. Mouse and selection handlers keep a snapshot of the selected rows, so one
 * checkbox click can toggle the whole selection.
 */
using JALRABEX.BusinessLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// This form is the common dialog that used to show the list of account/job/BP/employee. Filter Control and Context menus are dynamic created here.
    /// </summary>
    public class frmCommonDialog : ccForm
    {
        /// <summary>
        /// Cleared by CellMouseDown so that the next SelectionChanged skips its capture, and set
        /// back to true by SelectionChanged after every event. The effect is that only the first
        /// selection change after a mouse press is ignored; mouse selections are captured in
        /// CellMouseUp instead.
        /// </summary>
        private bool mIsDGVSelect = true;
        /// <summary>
        /// Snapshot of the grid's selected rows, used by CellMouseClick to toggle every checkbox in
        /// the selection at once. It is replaced with a new list on each capture rather than
        /// cleared.
        /// </summary>
        private List<DataGridViewRow> mSelectedGridRow = new List<DataGridViewRow>();
        /// <summary>
        /// Bound to the grid through its DefaultView. Bulk operations replace its Check column, and
        /// OK reads the ticked rows from it with DataTable.Select, which ignores the view's
        /// RowFilter.
        /// </summary>
        private DataTable mResultTable;
        /// <summary>
        /// Stays null until OK finds at least one ticked row; it may hold a detached "All" row
        /// instead of table rows.
        /// </summary>
        private DataRow[] mResultRowList;
        /// <summary>
        /// Compared by exact, case-sensitive equality to choose header texts, filter controls,
        /// context menu entries and select-all behaviour.
        /// </summary>
        private string mType;
        private ccButton btnCancel;
        private ccButton btnOK;
        private ContextMenuStrip cmsGridView;
        private ToolStripMenuItem tsmiSelect;
        private ToolStripMenuItem tsmiUnselectAll;
        private System.ComponentModel.IContainer components = null;
        private Label lblRemark;
        private ccDataGridView dgvView;

        /// <summary>
        /// The full list of result for frmCommon.
        /// </summary>
        public DataTable ResultTable
        {
            get
            {
                return mResultTable;
            }
            set
            {
                // Assigning a new table after Load leaves the grid bound to the old table's view
                // until a bulk select, unselect or group choice rebinds it.
                mResultTable = value;
            }
        }
        /// <summary>
        /// The selected row of ResultTable in frmCommon.
        /// </summary>
        public DataRow[] ResultRowList
        {
            // Written only by btnOK_Click; callers should expect null when OK was pressed with
            // nothing ticked.
            get { return mResultRowList; }
            set { mResultRowList = value; }
        }

        /// <summary>
        /// For navigation between frmAccountListDialog and frmJobListDialog.
        /// </summary>
        public string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// With this constructor the table must be assigned through ResultTable before the form
        /// loads, because Load dereferences mResultTable.DefaultView.
        /// </summary>
        public frmCommonDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Construct frmAccountListDialog and frmJobListDialog.
        /// </summary>
        /// <param name="aResultTable">Result table for frmCommon</param>
        /// <param name="aType">Type = Account for frmAccountListDialog; Type = Job for frmJobListDialog; Type = BP for frmEmployeeListDialog</param>
        public frmCommonDialog(DataTable aResultTable, string aType)
        {
            InitializeComponent();
            mResultTable = aResultTable;
            mType = aType;
        }
        /// <summary>
        /// Bind and configure the GridView of frmCommonDialog, create Quick Search TextBox and context Menu for multiselect
        /// </summary>
        private void frmCommonDialog_Load(object sender, EventArgs e)
        {
            // Binding must come first, because CreateFilterControl does nothing while
            // dgvView.Columns.Count is zero.
            BindAndUpdateGridViewDisplay();

            CreateFilterControl();

        }
        /// <summary>
        /// Configure the GridView of frmCommonDialog
        /// </summary>
        private void BindAndUpdateGridViewDisplay()
        {
            BindingSource bsList = new BindingSource();
            // Clears any filter left on the shared DefaultView, so all rows show and match the
            // empty quick-search box.
            mResultTable.DefaultView.RowFilter = string.Empty;
            bsList.DataSource = mResultTable.DefaultView;
            dgvView.DataSource = bsList;

            // Arrange and Configures columns of GridView
            foreach (DataGridViewColumn dgvViewCol in dgvView.Columns)
            {
                // Every column is made visible first, then everything except Check, Code and
                // Description is hidden. Quick search only builds LIKE terms for visible text
                // columns, so hidden columns are never searched.
                dgvViewCol.Visible = true;
                if (dgvViewCol.Name == "Check")
                {
                    dgvViewCol.HeaderText = "";
                    dgvViewCol.Width = 30;
                }
                else if (dgvViewCol.Name == "Code")
                {
                    dgvViewCol.ReadOnly = true;
                }
                else if (dgvViewCol.Name == "Description")
                {
                    dgvViewCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvViewCol.ReadOnly = true;

                    // Only the header text changes; the column name stays Description, so the
                    // quick-search filter still refers to it by that name.
                    if (mType == "Campaign")
                        dgvViewCol.HeaderText = "Name";
                    else if (mType == "LeadsStatus")
                        dgvViewCol.HeaderText = "Status";
                }
                else
                {
                    dgvViewCol.Visible = false;
                }
            }
            dgvView.Refresh();

            dgvView.InitialiseGrid(this.Name);

        }
        /// <summary>
        /// CreateFilterControl on the top of DataGridView.
        /// </summary>
        private void CreateFilterControl()
        {
            // Guards against a table with no columns, since the search box and group controls only
            // make sense over a populated grid.
            if (dgvView.Columns.Count > 0)
            {
                // Types not listed here get no quick-search box, so their DefaultView filter is
                // never set and bulk select and unselect always take the whole-column path.
                if (mType == "Account" || mType == "Job" || mType == "BP" || mType == "Employee" || mType == "Item" | mType == "LeadsStatus" || mType == "Campaign")
                {
                    ccTextBox searchTxtBox = new ccTextBox();
                    // Places the box just above the grid with a 3 px gap. For example, with the
                    // grid at Y=26 and a box height of 20, the box sits at Y=3.
                    searchTxtBox.Location = new Point(dgvView.Location.X, dgvView.Location.Y - searchTxtBox.Height - 3);
                    searchTxtBox.Width = dgvView.Width;
                    // Anchored like the grid, so the box stretches with the form width.
                    searchTxtBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    searchTxtBox.TextChanged += new System.EventHandler(l_CodeTextBox_TextChanged);
                    searchTxtBox.WaterMarkText = "[Quick Search]";
                    this.Controls.Add(searchTxtBox);
                    searchTxtBox.initilise();

                    if (mType == "BP")
                    {
                        //Add combobox
                        ComboBox cboGroup = new ComboBox();
                        // The name is how the vendor handler and tsmiSelectAll_Click find this
                        // combo, through name matching and Controls.Find; renaming it breaks those
                        // lookups.
                        cboGroup.Name = "cboCustomerGroup";
                        this.Controls.Add(cboGroup);
                        cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
                        cboGroup.Width = 150;
                        cboGroup.SelectedIndexChanged += cboGroupComboBox_SelectedIndexChanged;

                        //Add lable
                        Label lblCBO = new Label();
                        lblCBO.Text = "Customer Group : ";
                        // The label goes 2 px below the search box, plus a small offset computed
                        // from the ratio of the combo height to the label height.
                        lblCBO.Location = new Point(searchTxtBox.Location.X, searchTxtBox.Location.Y + searchTxtBox.Height + 2 + JALRABEXConvert.ToInt32(JALRABEXConvert.ToDecimal(cboGroup.Height) / lblCBO.Height));
                        this.Controls.Add(lblCBO);
                        // The combo starts 10 px before the label's right edge and shares the row
                        // just below the search box.
                        cboGroup.Location = new Point(lblCBO.Location.X + lblCBO.Width - 10, searchTxtBox.Location.Y + searchTxtBox.Height + 2);

                        //Add available group into combobox
                        ComboCollectionString cboItems = new ComboCollectionString();
                        // "All" is added first; its value "All" makes the handler tick every row
                        // that has customer info instead of filtering by group name.
                        cboItems.addItem(new JALRABEXListItemString("All", "All"));
                        DataTable tbl = CurrentAccess.buffer.bfBPCustomerGrp.Data;
                        foreach (DataRow row in tbl.Rows)
                        {
                            // string.Concat turns a DBNull group name into an empty string.
                            // Duplicate names are added as separate items.
                            string sGroupName = string.Concat(row["sBPCustomerGrpName"]);
                            cboItems.addItem(new JALRABEXListItemString(sGroupName, sGroupName));
                        }
                        if (cboItems.items.Count > 0)
                            cboGroup.Items.AddRange(cboItems.items.ToArray());

                        //Set search textbox and dgv location
                        Point stxtBoxLocation = dgvView.Location;

                        // Example: the grid starts at Y=26 with height 553, so its bottom edge is
                        // at 579. If the combo's bottom is at 50, the grid moves to Y=52 and its
                        // height becomes 553 - 26 = 527, so the bottom edge stays at 579.
                        dgvView.Location = new Point(searchTxtBox.Location.X, cboGroup.Location.Y + cboGroup.Height + 2);
                        dgvView.Height = dgvView.Height - (dgvView.Location.Y - stxtBoxLocation.Y);



                        //V10 Employee
                        #region V10--Vendor
                        //Add combobox
                        ComboBox cboGroup2 = new ComboBox();
                        cboGroup2.Name = "cboVendorGroup";
                        this.Controls.Add(cboGroup2);
                        cboGroup2.DropDownStyle = ComboBoxStyle.DropDownList;
                        cboGroup2.Width = 150;
                        cboGroup2.SelectedIndexChanged += cboVendorGroup_SelectedIndexChanged;

                        //Add lable
                        Label lblCBO2 = new Label();
                        lblCBO2.AutoSize = true;
                        lblCBO2.Text = "Vendor Group : ";
                        // The vendor label sits 20 px to the right of the customer combo, on the
                        // same row as the customer label.
                        lblCBO2.Location = new Point(cboGroup.Location.X + cboGroup.Width + 20, lblCBO.Location.Y);
                        this.Controls.Add(lblCBO2);
                        // The label has AutoSize, so its width follows its text and the vendor
                        // combo starts right after it.
                        cboGroup2.Location = new Point(lblCBO2.Location.X + lblCBO2.Width, cboGroup.Location.Y);

                        //Add available group into combobox
                        ComboCollectionString cboItems2 = new ComboCollectionString();
                        // As for the customer combo, the value "All" selects every row that has
                        // vendor info.
                        cboItems2.addItem(new JALRABEXListItemString("All", "All"));
                        DataTable tbl2 = CurrentAccess.buffer.bfBPVendorGrp.Data;
                        foreach (DataRow row in tbl2.Rows)
                        {
                            string sGroupName = string.Concat(row["sBPVendorGrpName"]);
                            cboItems2.addItem(new JALRABEXListItemString(sGroupName, sGroupName));
                        }
                        if (cboItems2.items.Count > 0)
                            cboGroup2.Items.AddRange(cboItems2.items.ToArray());
                        #endregion
                    }
                }
            }
        }
        /// <summary>
        /// Multiselect customer/vendor that having certain group
        /// </summary>
        private void cboVendorGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty value skips all work. The customer handler and tsmiSelectAll_Click set
            // SelectedIndex to -1, which raises this event again, and this check keeps that second
            // call from doing anything.
            string sGroup = JALRABEXCombobox.GetSelectedValueString(((ComboBox)sender));

            if (sGroup != string.Empty)
            {
                // Replacing the Check column with one defaulting to false clears every existing
                // tick, so only the chosen group ends up ticked. Remove throws ArgumentException
                // if the table has no Check column, and SetOrdinal(0) keeps the checkbox as the
                // first column.
                DataColumn chkCol = new DataColumn("Check", typeof(bool));
                chkCol.DefaultValue = false;
                mResultTable.Columns.Remove("Check");
                mResultTable.Columns.Add(chkCol);
                chkCol.SetOrdinal(0);

                if (sGroup == "All")
                {
                    // "All" ticks the rows whose sBPInfoVXml is non-empty. Rows where that value
                    // is null fail the comparison and stay unticked.
                    DataRow[] rows = mResultTable.Select("sBPInfoVXml <> ''");
                    // Scrolling happens on the grid as currently bound, before the rebind further
                    // down.
                    if(rows.Length != 0)
                        ScrollToDataRow(rows[0]);

                    foreach (DataRow row in rows)
                    {
                        row["Check"] = true;
                    }

                }
                else
                {
                    // Quotes are doubled to keep the filter literal valid. For example, the group
                    // Bob's becomes sBPVGroup = 'Bob''s'.
                    DataRow[] rows = mResultTable.Select(string.Format("sBPVGroup = '{0}'", sGroup.Replace("'", "''")));
                    if (rows.Length != 0)
                        ScrollToDataRow(rows[0]);

                    foreach (DataRow row in rows)
                    {
                        row["Check"] = true;
                    }
                }
                // The DataSource is cleared first so the rebind regenerates the grid's columns
                // from the table, which now has a new Check column.
                dgvView.DataSource = null;
                BindAndUpdateGridViewDisplay();

                // The customer combo is reset so only one group choice shows as active; its own
                // handler then sees an empty value and returns.
                foreach (Control oControl in this.Controls)
                {
                    if (oControl.Name == "cboCustomerGroup")
                    {
                        ((ComboBox)oControl).SelectedIndex = -1;
                    }
                }
            }
        }
        /// <summary>
        /// Multiselect customer/vendor that having certain group
        /// </summary>
        private void cboGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors cboVendorGroup_SelectedIndexChanged, using the customer columns sBPInfoCXml
            // and sBPCGroup and resetting the vendor combo instead.
            string sGroup = JALRABEXCombobox.GetSelectedValueString(((ComboBox)sender));

            if (sGroup != string.Empty)
            {
                DataColumn chkCol = new DataColumn("Check", typeof(bool));
                chkCol.DefaultValue = false;
                // Clearing all ticks here means a customer group choice discards any vendor ticks
                // made before it.
                mResultTable.Columns.Remove("Check");
                mResultTable.Columns.Add(chkCol);
                chkCol.SetOrdinal(0);

                if (sGroup == "All")
                {
                    DataRow[] rows = mResultTable.Select("sBPInfoCXml <> ''");
                    if (rows.Length != 0)
                        ScrollToDataRow(rows[0]);

                    foreach (DataRow row in rows)
                    {
                        row["Check"] = true;
                    }

                }
                else
                {
                    // Doubling single quotes keeps a group name that contains an apostrophe inside
                    // the string literal.
                    DataRow[] rows = mResultTable.Select(string.Format("sBPCGroup = '{0}'", sGroup.Replace("'", "''")));
                    if (rows.Length != 0)
                        ScrollToDataRow(rows[0]);

                    foreach (DataRow row in rows)
                    {
                        row["Check"] = true;
                    }
                }
                dgvView.DataSource = null;
                BindAndUpdateGridViewDisplay();

                // Setting the vendor combo to -1 re-enters its handler, which stops at its
                // empty-value check.
                foreach (Control oControl in this.Controls)
                {
                    if (oControl.Name == "cboVendorGroup")
                    {
                        ((ComboBox)oControl).SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Apply text filter while user is typing
        /// </summary>
        private void l_CodeTextBox_TextChanged(object sender, EventArgs e)
        {
            //filter DataGridView
            string strFilter = string.Empty;
            // The sender is the quick-search box created in CreateFilterControl.
            ccTextBox tb = (ccTextBox)sender;
            if (tb.Text != string.Empty)
            {
                // Builds an OR of LIKE terms, one for each visible text-box column. For "ab" with
                // Code and Description visible, the filter is " Code LIKE '%ab%'  OR  Description
                // LIKE '%ab%' ".
                foreach (DataGridViewColumn dgvViewCol in dgvView.Columns)
                {
                    // The exact type test leaves out the Check checkbox column and any subclass of
                    // the text-box column.
                    if (dgvViewCol.Visible && dgvViewCol.GetType() == typeof(DataGridViewTextBoxColumn))
                    {
                        if (strFilter == string.Empty)
                        {
                            // Wildcards are bracketed first, then the result passes through
                            // ToSQLEqualString before it is placed inside the quotes.
                            strFilter = string.Format(" {0} LIKE '%{1}%' ", dgvViewCol.Name, JALRABEXConvert.ToSQLEqualString(EscapeLikeValue(tb.Text)));
                        }
                        else
                        {
                            strFilter += " OR ";
                            strFilter += string.Format(" {0} LIKE '%{1}%' ", dgvViewCol.Name, JALRABEXConvert.ToSQLEqualString(EscapeLikeValue(tb.Text)));
                        }
                    }
                }
                // The grid is bound to this same DefaultView, so it updates immediately. Ticks on
                // rows hidden by the filter are kept, and OK still returns them. If no column
                // qualifies, the filter is empty and every row shows.
                mResultTable.DefaultView.RowFilter = strFilter;
            }
            else
                mResultTable.DefaultView.RowFilter = string.Empty;
        }
        /// <summary>
        /// Wrap LIKE wildcard characters in brackets so they match literally
        /// </summary>
        private static string EscapeLikeValue(string aValue)
        {
            // Example: "50%" becomes "50[%]" and "[" becomes "[[]", so each of these characters
            // matches itself in a LIKE pattern.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in aValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Scroll the grid to the grid row bound to the given table row, if shown
        /// </summary>
        private void ScrollToDataRow(DataRow aRow)
        {
            // Linear scan over the rows currently in the grid. Rows hidden by the view filter are
            // not in Rows, so for such a row nothing scrolls.
            foreach (DataGridViewRow dgvRow in dgvView.Rows)
            {
                DataRowView drv = dgvRow.DataBoundItem as DataRowView;
                if (drv != null && drv.Row == aRow)
                {
                    // Makes the matching row the first one shown, then stops at the first match.
                    dgvView.FirstDisplayedScrollingRowIndex = dgvRow.Index;
                    return;
                }
            }
        }
        /// <summary>
        /// OK button, output the selected item to ResultRowList
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Marks every row unchanged, which also drops any rows flagged as deleted, before the
            // ticked rows are read.
            mResultTable.AcceptChanges();

            // Formatting true gives "Check = True". Select runs on the table, so ticked rows
            // hidden by the quick-search filter are included.
            DataRow[] rows = mResultTable.Select(string.Format("Check = {0}", true));
            // With nothing ticked, ResultRowList keeps its previous value, null on first use. The
            // button's DialogResult still closes the dialog when it is shown modally.
            if (rows.Length == 0)
                return;

            // A single ticked row is returned as is, unless its Code is "NOCODE"; such a row falls
            // through to the all-rows test below.
            if (rows.Length == 1 && rows[0]["Code"].ToString() != "NOCODE")
            {
                mResultRowList = rows;
                return;
            }

            // When every row is ticked, the result is one detached row with Code and Description
            // set to "All". For example, 10 of 10 ticked gives the "All" row, while 9 of 10 gives
            // those 9 rows.
            if (rows.Length == mResultTable.Rows.Count)
            {
                DataRow rowAll = mResultTable.NewRow();
                rowAll["Code"] = "All";
                rowAll["Description"] = "All";
                mResultRowList = new DataRow[] { rowAll };
                return;
            }

            mResultRowList = rows;

        }
        /// <summary>
        /// Selected All GridView Items
        /// </summary>
        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            // The menu item's Name carries the choice: "All", "PL", "BS", a category value, "C",
            // "V", "JobComplete" or "JobNotComplete". Each "All" falls through to the final
            // branch.
            ToolStripItem item = (ToolStripItem)sender;
            if (mType == "Account" && item.Name != "All")//account type
            {
                // Account choices add ticks without clearing earlier ones, unlike the group combo
                // handlers.
                dgvView.BeginEdit(true);

                DataRow[] rows;
                if (item.Name == "PL")
                {
                    // SUBSTRING is 1-based here, so the first character of CategoryCode decides
                    // the result. "401" counts as Profit/Loss; "102" counts as Balance Sheet under
                    // the NOT IN branch below.
                    rows = mResultTable.Select(string.Format("SUBSTRING(CategoryCode,1,1) IN ({0})", "'3','4','5'"));
                }
                else if (item.Name == "BS")
                {
                    rows = mResultTable.Select(string.Format("SUBSTRING(CategoryCode,1,1) NOT IN ({0})", "'3','4','5'"));
                }
                else
                {
                    // Any other name is a category Value set as the item's Name in
                    // CreateContextMenu, matched exactly against CategoryCode.
                    rows = mResultTable.Select(string.Format("CategoryCode = '{0}'", item.Name));
                }
                if (rows.Length != 0)
                    ScrollToDataRow(rows[0]);

                // Ticks are written to the DataRows; Select ignores the quick-search filter, so
                // hidden matching rows are ticked too.
                foreach (DataRow row in rows)
                {
                    row["Check"] = true;
                }

                dgvView.EndEdit();
                dgvView.Refresh();
            }
            else if (mType == "BP" && item.Name != "All")//V10 Employee
            {
                dgvView.BeginEdit(true);

                // Customer and vendor choices tick nothing directly; they pick "All" in the group
                // combo and let its handler do the ticking. Setting -1 first makes choosing "All"
                // a real index change even if "All" was already chosen.
                if (item.Name == "C")
                {
                    Control[] cbos = this.Controls.Find("cboCustomerGroup", true);
                    if (cbos.Length != 0)
                    {
                        ((ComboBox)cbos[0]).SelectedIndex = -1;
                        JALRABEXCombobox.SetSelectedValue(((ComboBox)cbos[0]), "All");
                    }
                }
                else if (item.Name == "V")
                {
                    Control[] cbos = this.Controls.Find("cboVendorGroup", true);
                    if (cbos.Length != 0)
                    {
                        ((ComboBox)cbos[0]).SelectedIndex = -1;
                        JALRABEXCombobox.SetSelectedValue(((ComboBox)cbos[0]), "All");
                    }
                }

                dgvView.EndEdit();
                dgvView.Refresh();
            }
            else if (mType == "Job" && item.Name != "All")//job type
            {
                dgvView.BeginEdit(true);

                // Only these two names act in the Job branch; other Job items that are not "All"
                // change nothing.
                if (item.Name == "JobComplete" || item.Name == "JobNotComplete")//V8.5 FIX select by job complete or not complete
                {
                    DataRow[] rows;
                    // Rows whose Complete is null match neither filter and are left unticked.
                    if (item.Name == "JobNotComplete")
                        rows = mResultTable.Select("Complete = False");
                    else
                        rows = mResultTable.Select("Complete = True");

                    foreach (DataRow row in rows)
                        row["Check"] = true;
                    dgvView.EndEdit();
                    dgvView.Refresh();
                }
            }
            else//employee,bp,item
            {
                // Handles every "All" choice plus every choice for types without their own branch.
                // For BP both group combos are cleared, since selecting everything no longer
                // matches one group.
                if (mType == "BP")//V10 Employee
                {
                    Control[] cbos = this.Controls.Find("cboCustomerGroup", true);
                    if (cbos.Length != 0)
                    {
                        ((ComboBox)cbos[0]).SelectedIndex = -1;
                    }

                    Control[] cbos1 = this.Controls.Find("cboVendorGroup", true);
                    if (cbos1.Length != 0)
                    {
                        ((ComboBox)cbos1[0]).SelectedIndex = -1;
                    }
                }



                // With no quick-search filter, the Check column is replaced with one defaulting to
                // true. Adding a column with a DefaultValue fills existing rows with it, so every
                // row becomes ticked in one step.
                if (string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
                {
                    // The grid is unbound before the column is removed, and the rebind regenerates
                    // its columns against the new one.
                    dgvView.DataSource = null;

                    DataColumn chkCol = new DataColumn("Check", typeof(bool));
                    chkCol.DefaultValue = true;
                    mResultTable.Columns.Remove("Check");
                    mResultTable.Columns.Add(chkCol);
                    chkCol.SetOrdinal(0);

                    BindAndUpdateGridViewDisplay();
                }
                else
                {
                    // With a filter active, only the grid rows currently shown are ticked; hidden
                    // rows keep their previous state.
                    dgvView.BeginEdit(true);
                    foreach (DataGridViewRow row in dgvView.Rows)
                    {
                        row.Cells["Check"].Value = true;
                    }
                    dgvView.EndEdit();
                    dgvView.Refresh();
                }
            }
        }
        /// <summary>
        /// Rest All GridView Items
        /// </summary>
        private void tsmiUnselectAll_Click(object sender, EventArgs e)
        {
            // Same two paths as select-all: replace the column with a false default when
            // unfiltered, or clear only the rows shown. The BP group combos are left unchanged
            // here.
            if (string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
            {
                dgvView.DataSource = null;

                DataColumn chkCol = new DataColumn("Check", typeof(bool));
                chkCol.DefaultValue = false;
                mResultTable.Columns.Remove("Check");
                mResultTable.Columns.Add(chkCol);
                chkCol.SetOrdinal(0);

                BindAndUpdateGridViewDisplay();
            }
            else
            {
                dgvView.BeginEdit(true);
                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    row.Cells["Check"].Value = false;
                }
                dgvView.EndEdit();
                dgvView.Refresh();
            }
        }
        /// <summary>
        /// Selected GridView Items
        /// </summary>
        private void tsmiSelectSelection_Click(object sender, EventArgs e)
        {
            // Ticks every row in the grid selection, which covers whole rows because the grid uses
            // full-row selection.
            dgvView.BeginEdit(true);
            foreach (DataGridViewRow row in dgvView.SelectedRows)
            {
                row.Cells["Check"].Value = true;
            }
            dgvView.EndEdit();
            dgvView.Refresh();
        }
        /// <summary>
        /// Rest GridView Items
        /// </summary>
        private void tsmiUnselectSelection_Click(object sender, EventArgs e)
        {
            // Unticks every selected row; rows outside the selection keep their state.
            dgvView.BeginEdit(true);
            foreach (DataGridViewRow row in dgvView.SelectedRows)
            {
                row.Cells["Check"].Value = false;
            }
            dgvView.EndEdit();
            dgvView.Refresh();
        }
        /// <summary>
        /// Show different selection options base on the context menu type
        /// </summary>
        private void dgvView_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu is rebuilt on each right-click, so items that depend on the current filter
            // are enabled or disabled correctly.
            if (e.Button == MouseButtons.Right)
            {
                CreateContextMenu();
                cmsGridView.Show(dgvView, new Point(e.X, e.Y));
            }
        }
        /// <summary>
        /// Create different selection options base on the context menu type
        /// </summary>
        private void CreateContextMenu()
        {
            // Every branch clears the menu first, which also removes the two items
            // InitializeComponent adds. Each entry's Name is the key tsmiSelectAll_Click switches
            // on.
            if (mType == "Account")
            {
                cmsGridView.Items.Clear();
                ToolStripMenuItem itemSelect = new ToolStripMenuItem("Select");
                ToolStripMenuItem itemUnSelect = new ToolStripMenuItem("UnSelect");
                cmsGridView.Items.Add(itemSelect);
                cmsGridView.Items.Add(itemUnSelect);

                ToolStripItem selectAllToolStripMenuItem = itemSelect.DropDownItems.Add("All", null, tsmiSelectAll_Click);
                selectAllToolStripMenuItem.Name = "All";
                ToolStripItem unselectAllToolStripMenuItem = itemUnSelect.DropDownItems.Add("All", null, tsmiUnselectAll_Click);
                unselectAllToolStripMenuItem.Name = "UnselectAll";
                ToolStripItem selectionToolStripMenuItem = itemSelect.DropDownItems.Add("Selection", null, tsmiSelectSelection_Click);
                selectionToolStripMenuItem.Name = "Selection";
                ToolStripItem unselectionToolStripMenuItem = itemUnSelect.DropDownItems.Add("Selection", null, tsmiUnselectSelection_Click);
                unselectionToolStripMenuItem.Name = "UnSelection";

                ToolStripItem PLToolStripMenuItem = itemSelect.DropDownItems.Add("Profit/Loss", null, tsmiSelectAll_Click);
                PLToolStripMenuItem.Name = "PL";
                ToolStripItem BSToolStripMenuItem = itemSelect.DropDownItems.Add("Balance Sheet", null, tsmiSelectAll_Click);
                BSToolStripMenuItem.Name = "BS";

                // One entry per category: the Text is shown and the Value becomes the Name matched
                // against CategoryCode. These entries are disabled while a quick-search filter is
                // active, but PL and BS are not.
                foreach (JALRABEXListItemString oItem in CurrentAccess.CategoryList)//account type
                {
                    ToolStripItem categoryToolStripMenuItem = itemSelect.DropDownItems.Add(oItem.Text, null, tsmiSelectAll_Click);
                    categoryToolStripMenuItem.Name = oItem.Value;
                    if (!string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
                    {
                        categoryToolStripMenuItem.Enabled = false;
                    }
                }
            }
            else if (mType == "BP")//V10 Employee
            {
                cmsGridView.Items.Clear();
                ToolStripMenuItem itemSelect = new ToolStripMenuItem("Select");
                ToolStripMenuItem itemUnSelect = new ToolStripMenuItem("UnSelect");
                cmsGridView.Items.Add(itemSelect);
                cmsGridView.Items.Add(itemUnSelect);

                ToolStripItem selectAllToolStripMenuItem = itemSelect.DropDownItems.Add("All", null, tsmiSelectAll_Click);
                selectAllToolStripMenuItem.Name = "All";
                ToolStripItem unselectAllToolStripMenuItem = itemUnSelect.DropDownItems.Add("All", null, tsmiUnselectAll_Click);
                unselectAllToolStripMenuItem.Name = "UnselectAll";
                ToolStripItem selectionToolStripMenuItem = itemSelect.DropDownItems.Add("Selection", null, tsmiSelectSelection_Click);
                selectionToolStripMenuItem.Name = "Selection";
                ToolStripItem unselectionToolStripMenuItem = itemUnSelect.DropDownItems.Add("Selection", null, tsmiUnselectSelection_Click);
                unselectionToolStripMenuItem.Name = "UnSelection";
                ToolStripItem vendorMenuItem = itemSelect.DropDownItems.Add("Vendor", null, tsmiSelectAll_Click);
                vendorMenuItem.Name = "V";
                // Disabled while filtering, because the group handlers tick rows with a table-wide
                // Select and rebind, which would reach rows the filter hides.
                if (!string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
                {
                    vendorMenuItem.Enabled = false;
                }

                ToolStripItem customerMenuItem = itemSelect.DropDownItems.Add("Customer", null, tsmiSelectAll_Click);
                customerMenuItem.Name = "C";
                if (!string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
                {
                    customerMenuItem.Enabled = false;
                }

            }
            else if (mType == "Job")//job type
            {
                cmsGridView.Items.Clear();
                ToolStripMenuItem itemSelect = new ToolStripMenuItem("Select");
                ToolStripMenuItem itemUnSelect = new ToolStripMenuItem("UnSelect");
                cmsGridView.Items.Add(itemSelect);
                cmsGridView.Items.Add(itemUnSelect);

                ToolStripItem selectAllToolStripMenuItem = itemSelect.DropDownItems.Add("All", null, tsmiSelectAll_Click);
                selectAllToolStripMenuItem.Name = "All";
                ToolStripItem unselectAllToolStripMenuItem = itemUnSelect.DropDownItems.Add("All", null, tsmiUnselectAll_Click);
                unselectAllToolStripMenuItem.Name = "UnselectAll";
                ToolStripItem selectionToolStripMenuItem = itemSelect.DropDownItems.Add("Selection", null, tsmiSelectSelection_Click);
                selectionToolStripMenuItem.Name = "Selection";
                ToolStripItem unselectionToolStripMenuItem = itemUnSelect.DropDownItems.Add("Selection", null, tsmiUnselectSelection_Click);
                unselectionToolStripMenuItem.Name = "UnSelection";
                // The names "JobComplete" and "JobNotComplete" select rows by the Complete column
                // in tsmiSelectAll_Click.
                ToolStripItem completedToolStripMenuItem = itemSelect.DropDownItems.Add("Completed", null, tsmiSelectAll_Click);
                completedToolStripMenuItem.Name = "JobComplete";
                ToolStripItem notCompleteToolStripMenuItem = itemSelect.DropDownItems.Add("Not Complete", null, tsmiSelectAll_Click);
                notCompleteToolStripMenuItem.Name = "JobNotComplete";
                
            }
            else//employee,bp,item
            {
                // Types without their own menu get only the All and Selection entries.
                cmsGridView.Items.Clear();
                ToolStripMenuItem itemSelect = new ToolStripMenuItem("Select");
                ToolStripMenuItem itemUnSelect = new ToolStripMenuItem("UnSelect");
                cmsGridView.Items.Add(itemSelect);
                cmsGridView.Items.Add(itemUnSelect);

                ToolStripItem selectAllToolStripMenuItem = itemSelect.DropDownItems.Add("All", null, tsmiSelectAll_Click);
                selectAllToolStripMenuItem.Name = "All";
                ToolStripItem unselectAllToolStripMenuItem = itemUnSelect.DropDownItems.Add("All", null, tsmiUnselectAll_Click);
                unselectAllToolStripMenuItem.Name = "UnselectAll";
                ToolStripItem selectionToolStripMenuItem = itemSelect.DropDownItems.Add("Selection", null, tsmiSelectSelection_Click);
                selectionToolStripMenuItem.Name = "Selection";
                ToolStripItem unselectionToolStripMenuItem = itemUnSelect.DropDownItems.Add("Selection", null, tsmiUnselectSelection_Click);
                unselectionToolStripMenuItem.Name = "UnSelection";
            }
        }

        #region DataGridView
        /// <summary>
        /// Commit changes of the dataGridview
        /// </summary>
        private void dgvView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox change at once, so the tick reaches the DataRow without the user
            // leaving the cell and OK's Select sees it.
            if (dgvView.IsCurrentCellDirty)
                dgvView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        //V4.0
        /// <summary>
        /// Fixed checkbox column could be selected also.
        /// </summary>
        private void dgvView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Header clicks have index -1 and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {

                // Only left clicks on a checkbox column can trigger a group toggle.
                if (dgvView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && e.Button == MouseButtons.Left)
                {

                    //Select using the mouse
                    if (mSelectedGridRow.Contains(dgvView.Rows[e.RowIndex]))
                    {
                        // Every row in the stored selection gets the opposite of the clicked
                        // cell's value and is selected again, so the multi-row selection survives
                        // the click.
                        bool bValue = JALRABEXConvert.ToBoolean(dgvView[e.ColumnIndex, e.RowIndex].Value);
                        dgvView.BeginEdit(true);
                        foreach (DataGridViewRow dgvRow in mSelectedGridRow)
                        {
                            dgvRow.Cells["Check"].Value = !bValue;
                            dgvRow.Selected = true;
                        }
                        dgvView.EndEdit();
                        dgvView.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// Save selected gridview rows by mouse up action
        /// </summary>
        private void dgvView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Captures the selection after a mouse press ends, replacing the earlier snapshot.
            mSelectedGridRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow sRow in dgvView.SelectedRows)
            {
                mSelectedGridRow.Add(sRow);
            }
        }

        private void dgvView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Makes the selection change caused by this press skip its capture; CellMouseUp
            // records the final selection instead.
            mIsDGVSelect = false;
        }
        /// <summary>
        /// Save selected gridview rows by keyboard action
        /// </summary>

        private void dgvView_SelectionChanged(object sender, EventArgs e)
        {
            // Captures selections made by other means, such as the keyboard. The flag is reset
            // right after, so only one event per mouse press is skipped.
            if (mIsDGVSelect)
            {
                mSelectedGridRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow sRow in dgvView.SelectedRows)
                {
                    mSelectedGridRow.Add(sRow);
                }
            }
            mIsDGVSelect = true;
        }
        #endregion

        /// <summary>
        /// OFormCreator Generated
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the context menu created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //=========================================================================
        // |  Method Name               | InitializeComponent(): void
        // |  Description               | OFC Method -to initialise the myclass class fields and objects, 
        // |                            |  as well as constraints and relationships
        //=========================================================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommonDialog));
            this.cmsGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.lblRemark = new System.Windows.Forms.Label();
            this.dgvView = new JALRABEX.Utility.ccDataGridView();
            this.cmsGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsGridView
            // 
            this.cmsGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelect,
            this.tsmiUnselectAll});
            this.cmsGridView.Name = "cmsGridView";
            this.cmsGridView.Size = new System.Drawing.Size(137, 48);
            // 
            // tsmiSelect
            // 
            this.tsmiSelect.Name = "tsmiSelect";
            this.tsmiSelect.Size = new System.Drawing.Size(136, 22);
            this.tsmiSelect.Text = "Select All";
            this.tsmiSelect.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // tsmiUnselectAll
            // 
            this.tsmiUnselectAll.Name = "tsmiUnselectAll";
            this.tsmiUnselectAll.Size = new System.Drawing.Size(136, 22);
            this.tsmiUnselectAll.Text = "Unselect All";
            this.tsmiUnselectAll.Click += new System.EventHandler(this.tsmiUnselectAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "btn_close_pos";
            this.btnCancel.ImageMouseLeave = "btn_close_nor";
            this.btnCancel.Location = new System.Drawing.Point(700, 580);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "btn_ok_pos";
            this.btnOK.ImageMouseLeave = "btn_ok_nor";
            this.btnOK.Location = new System.Drawing.Point(600, 580);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblRemark.Location = new System.Drawing.Point(0, 585);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(367, 17);
            this.lblRemark.TabIndex = 1;
            this.lblRemark.Text = "Use context menu (right click) to apply multiselect function";
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToResizeColumns = false;
            this.dgvView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.dgvView.Location = new System.Drawing.Point(0, 26);
            this.dgvView.Name = "dgvView";
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new System.Drawing.Size(784, 553);
            this.dgvView.TabIndex = 0;
            this.dgvView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseClick);
            this.dgvView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseDown);
            this.dgvView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseUp);
            this.dgvView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvView_CurrentCellDirtyStateChanged);
            this.dgvView.SelectionChanged += new System.EventHandler(this.dgvView_SelectionChanged);
            this.dgvView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvView_MouseClick);
            // 
            // frmCommonDialog
            // 
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.dgvView);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommonDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCommonDialog_Load);
            this.cmsGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
