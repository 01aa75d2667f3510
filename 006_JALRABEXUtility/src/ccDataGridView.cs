/*
 * Extends DataGridView with user-editable column layouts and helpers for editing rows.
 * Right-clicking a column header opens a menu that depends on the mode: Lock offers only Edit,
 * Edit unlocks ordering and resizing and offers save, reset, cancel, drop-down width for combo
 * columns and, with no user template, hide/unhide, and ReadOnly ignores the click.
 * InitialiseGrid(string) must run first because it stores each column's designer defaults in its
 * Tag, which loadDefault later reads, and then loads the saved layout keyed by form name plus grid
 * name. Save, Cancel and Reset find the containing Form to build the same key, and the row helpers
 * insert, delete or swap rows around CurrentCell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using JALRABEX.Utility;

namespace JALRABEX.Utility
{
    public class ccDataGridView : DataGridView
    {
        /// <summary>
        /// Per-column snapshot of designer defaults kept in DataGridViewColumn.Tag. A cWidth of 0
        /// means the column was hidden, dWidth is the drop-down width for combo columns and 0
        /// otherwise, and Index is the display index.
        /// </summary>
        public class dgvcTag
        {
            public int cWidth;
            public int dWidth;
            public int Index;

            public dgvcTag(int iWidth, int iWidth2, int iIndex)
            {
                cWidth = iWidth;
                dWidth = iWidth2;
                Index = iIndex;
            }
        }

        public enum DataGridViewModeEnum
        {
            Lock,
            Edit,
            ReadOnly
        }

        private DataGridViewModeEnum enumDataGridViewMode;
        /// <summary>
        /// Last mouse-down point in grid coordinates; MouseDown fires before
        /// ColumnHeaderMouseClick, so the header menu opens at the pointer relative to the whole
        /// grid.
        /// </summary>
        private int X;
        private int Y;
        /// <summary>
        /// Column right-clicked last, read later by DropDown_Click.
        /// </summary>
        private int iColumn;

        public string sForm;

        private System.EventHandler ehEdit;
        private System.EventHandler ehSave;
        private System.EventHandler ehCancel;
        private System.EventHandler ehHide;
        private System.EventHandler ehDropDown;
        private System.EventHandler ehReset;

        private ContextMenuStrip cmsLock = new ContextMenuStrip();
        private ContextMenuStrip cmsEdit = new ContextMenuStrip();
        private ContextMenuStrip cmsEditCombo = new ContextMenuStrip();

        public DataGridViewModeEnum DataGridViewMode
        {
            get
            {
                return enumDataGridViewMode;
            }

            set
            {
                enumDataGridViewMode = value;
                // Header behaviour follows each mode change made through this property. The
                // constructor sets the field directly, so the header settings stay as designed
                // until the first change.
                changeHeaderProperties();
            }
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ccDataGridView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ccDataGridView_ColumnHeaderMouseClick);
            this.MouseDown += new MouseEventHandler(this.ccDataGridView_MouseDown);

            enumDataGridViewMode = DataGridViewModeEnum.Lock;

            ehEdit = new System.EventHandler(this.Edit_Click);
            ehSave = new System.EventHandler(this.Save_Click);
            ehCancel = new System.EventHandler(this.Cancel_Click);
            ehHide = new System.EventHandler(this.Hide_Click);
            ehDropDown = new System.EventHandler(this.DropDown_Click);
            ehReset = new System.EventHandler(this.Reset_Click);

            cmsLock.Items.Add("Edit Column", null, ehEdit);
            // The hide/unhide entries are added only when no user template is active, and this is
            // checked once, when the grid is built.
            if (CurrentAccess.sUserTemplate == "")
                cmsEdit.Items.Add("Hide/Unhide Column", null, ehHide);
            cmsEdit.Items.Add("Save", null, ehSave);
            cmsEdit.Items.Add("Reset", null, ehReset);
            cmsEdit.Items.Add("Cancel", null, ehCancel);

            if (CurrentAccess.sUserTemplate == "")
                cmsEditCombo.Items.Add("Hide/Unhide Column", null, ehHide);
            cmsEditCombo.Items.Add("Drop-Down Width", null, ehDropDown);
            cmsEditCombo.Items.Add("Save", null, ehSave);
            cmsEditCombo.Items.Add("Reset", null, ehReset);
            cmsEditCombo.Items.Add("Cancel", null, ehCancel); 
        }

        private void ccDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            X = e.X;
            Y = e.Y;
        }

        private void ccDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //flow: LockMode- column lock -> Editmode- column unlock -> LockMode
            //whenever column is unlock, right click- Hide/Unhide, save, reset, cancel

            if (DataGridViewMode == DataGridViewModeEnum.ReadOnly) return;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                iColumn = e.ColumnIndex;
                Point ptMouse = new Point(X, Y);
                
                if(DataGridViewMode == DataGridViewModeEnum.Lock)
                    cmsLock.Show((Control)sender, ptMouse);
                else
                {
                    // Combo columns get the menu with the extra Drop-Down Width entry, which is
                    // why DropDown_Click can cast Columns[iColumn] without a check.
                    if (this.Columns[e.ColumnIndex] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
                        cmsEditCombo.Show((Control)sender, ptMouse);
                    else
                        cmsEdit.Show((Control)sender, ptMouse);
                }
            }
        }

        public Point getMousePoint
        {
            get
            {
                return new Point(X, Y);
            }
        }

        private void Edit_Click(object sender, System.EventArgs e)
        {
            DataGridViewMode = DataGridViewModeEnum.Edit;
        }

        private void Save_Click(object sender, System.EventArgs e)
        {
            // Only the Customer account type may save; any other type gets the message, and the
            // grid stays in Edit mode.
            if (CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer)
            {
                JALRABEXMessageBox.Show("Support is not allow to save Column settings", "Access Denied");
            }
            else
            {
                DataGridViewMode = DataGridViewModeEnum.Lock;

                Control c = this.Parent;
                // Walks up the parents to the containing Form, so the grid must sit inside one.
                // The key is the form's Name plus the grid's Name, e.g. "frmA" and "grd1" give
                // "frmAgrd1", which matches the key InitialiseGrid builds when given the form's
                // Name, as ccForm does.
                while (!(c is Form)) { c = c.Parent; }
                JALRABEXUtility.saveDataGridViewColumn(c.Name + this.Name, this);
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            DataGridViewMode = DataGridViewModeEnum.Lock;

            Control c = this.Parent;
            while (!(c is Form)) { c = c.Parent; }
            
            // Without a template, defaults from the column tags are applied first and the saved
            // layout is loaded over them; with a template, only the template layout is loaded.
            if (CurrentAccess.sUserTemplate == "")
            {
                loadDefault();
                JALRABEXUtility.loadDataGridViewColumn(c.Name + this.Name, this);
            }
            else
                JALRABEXUtility.loadDataGridViewColumn(c.Name + this.Name, this, CurrentAccess.sUserTemplate);
        }

        private void Hide_Click(object sender, System.EventArgs e)
        {
            frmColumnDialog frm = new frmColumnDialog(this);
            // The dialog works on the grid passed to it, and its result is not used here.
            if (frm.ShowDialog() == DialogResult.OK)
            {

            }
        }

        private void DropDown_Click(object sender, System.EventArgs e)
        {
            frmWidthDialog frm = new frmWidthDialog((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)Columns[iColumn]);
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        private void Reset_Click(object sender, System.EventArgs e)
        {
            DataGridViewMode = DataGridViewModeEnum.Lock;

            Control c = this.Parent;
            while (!(c is Form)) { c = c.Parent; }
            
            // The saved layout is deleted before the defaults or the template layout are applied.
            JALRABEXUtility.deleteDataGridViewColumn(c.Name + this.Name, this);
            if (CurrentAccess.sUserTemplate == "")
                loadDefault();
            else
                JALRABEXUtility.loadDataGridViewColumn(c.Name + this.Name, this, CurrentAccess.sUserTemplate);
        }

        public void InitialiseGrid(string sForm)
        {
            this.sForm = sForm;

            int iWidth, iWidth2;
            foreach (DataGridViewColumn dc in this.Columns)
            {
                // The snapshot must be taken before the saved layout is loaded below; otherwise
                // Reset and Cancel would restore the saved layout instead of the designer one.
                iWidth = 0; if (dc.Visible) iWidth = dc.Width;
                iWidth2= 0; if(dc is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
                    iWidth2= ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)dc).DropDownWidth;
                dc.Tag = new dgvcTag(iWidth, iWidth2, dc.DisplayIndex);

                // On an editable grid, read-only columns are shaded light green and the others
                // white, while a read-only grid keeps its styles.
                if(!this.ReadOnly)
                {
                    if (dc.ReadOnly) dc.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    else dc.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }

            if(CurrentAccess.sUserTemplate=="")
                JALRABEXUtility.loadDataGridViewColumn(sForm + this.Name, this);
            else
                JALRABEXUtility.loadDataGridViewColumn(sForm + this.Name, this, CurrentAccess.sUserTemplate);

            // A single click on an editable combo cell then starts editing at once.
            this.CellClick += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
        }

        /// <summary>
        /// Applies only the shading; no tags are captured and no layout is loaded.
        /// </summary>
        public void InitialiseGrid()
        {
            foreach (DataGridViewColumn dc in this.Columns)
            {
                if (!this.ReadOnly)
                {
                    if (dc.ReadOnly) dc.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    else dc.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on row or column headers report index -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;
            if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
            {
                DataGridView dgv = (DataGridView)sender;
                // BeginEdit(true) enters edit mode immediately with the cell content selected.
                dgv.BeginEdit(true);
            }
        }

        private void loadDefault()
        {
            foreach (DataGridViewColumn dc in Columns)
            {
                dgvcTag tag = (dgvcTag)dc.Tag;
                
                // Restores display index, visibility, width and combo drop-down width from the
                // tag, so InitialiseGrid(string) must have set every column's Tag first.
                dc.DisplayIndex = tag.Index;
                if (tag.cWidth == 0) dc.Visible = false;
                else
                {
                    dc.Visible= true;
                    dc.Width = tag.cWidth;
                }

                if (dc is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
                {
                    ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)dc).DropDownWidth = tag.dWidth;
                }
            }
        }

        private void changeHeaderProperties()
        {
            // Lock uses visual-style headers and blocks reordering and resizing. Every other mode,
            // ReadOnly included, unlocks both and turns visual styles off so the headers look
            // different.
            if (enumDataGridViewMode == DataGridViewModeEnum.Lock)
            {
                EnableHeadersVisualStyles = true;
                AllowUserToOrderColumns = false;
                AllowUserToResizeColumns = false;
            }
            else
            {
                EnableHeadersVisualStyles = false;
                AllowUserToOrderColumns = true;
                AllowUserToResizeColumns = true;
            }
        }

        public void InsertLine()
        {
            if (!AllowUserToAddRows) return;

            // Inserts one blank row above the current row. With AllowUserToAddRows the last row is
            // the new-row placeholder, so when it is current, or nothing is, the row goes to the
            // top instead; e.g. with RowCount 5, current row 2 inserts at 2 and current row 4
            // inserts at 0.
            if (CurrentCell == null) Rows.Insert(0,1);
            else if (CurrentCell.RowIndex != RowCount - 1) Rows.Insert(CurrentCell.RowIndex, 1);
            else Rows.Insert(0, 1);
        }

        public void DeleteLine()
        {
            if (CurrentCell == null) return;
            // The new-row placeholder cannot be removed, so nothing happens when it is current.
            if(AllowUserToAddRows && CurrentCell.RowIndex == RowCount-1) return;
            if(!AllowUserToAddRows && CurrentCell.RowIndex == RowCount) return;

            Rows.RemoveAt(CurrentCell.RowIndex);
        }

        public void moveRowUp()
        {
            if(CurrentCell == null) return;

            int iRow = CurrentCell.RowIndex;

            if (iRow <= 0) return;
            // Row 0 has nothing above it, and the placeholder row is never moved.
            if (this.Rows[iRow].IsNewRow) return;

            swapRow(iRow, iRow - 1);
        }

        public void moveRowDown()
        {
            if (CurrentCell == null) return;

            int iRow = CurrentCell.RowIndex;

            if (CurrentCell.RowIndex < 0) return;
            if (this.Rows[iRow].IsNewRow) return;
            try
            {
                // Stops when the next row is the placeholder; past the last row the indexer
                // throws, and the catch turns that into a no-op.
                if (this.Rows[iRow + 1].IsNewRow) return;
            }
            catch
            {
                return;
            }

            swapRow(iRow, iRow + 1);
        }

        public void swapRow(int Row1, int Row2)
        {
            foreach (DataGridViewColumn dc in Columns)
            {
                // Cells are matched by column Name. Combo cells swap their selected value through
                // JALRABEXCombobox rather than through Value, while other cells swap Value
                // directly.
                if (this.Rows[Row1].Cells[dc.Name] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)
                {
                    string sSelAcc = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.Rows[Row1].Cells[dc.Name]);
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.Rows[Row1].Cells[dc.Name], JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.Rows[Row2].Cells[dc.Name]));
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)this.Rows[Row2].Cells[dc.Name], sSelAcc);
                }
                else
                {
                    object objtemp = this.Rows[Row1].Cells[dc.Name].Value;
                    this.Rows[Row1].Cells[dc.Name].Value = this.Rows[Row2].Cells[dc.Name].Value;
                    this.Rows[Row2].Cells[dc.Name].Value = objtemp;
                }

                // Swop ReadOnly Status
                bool readOnly = this.Rows[Row1].Cells[dc.Name].ReadOnly;
                // Read-only state and Tag travel with the values so per-row settings follow the
                // moved data.
                JALRABEXUtility.setGrdCellReadOnly(this.Rows[Row1].Cells[dc.Name], this.Rows[Row2].Cells[dc.Name].ReadOnly);
                JALRABEXUtility.setGrdCellReadOnly(this.Rows[Row2].Cells[dc.Name], readOnly);

                // change cell's tag!
                Object tag = this.Rows[Row1].Cells[dc.Name].Tag;
                this.Rows[Row1].Cells[dc.Name].Tag = this.Rows[Row2].Cells[dc.Name].Tag;
                this.Rows[Row2].Cells[dc.Name].Tag = tag;
            }

            // The current cell follows the moved row in the same column, so repeated moveRowUp or
            // moveRowDown calls keep moving the same row.
            CurrentCell = Rows[Row2].Cells[CurrentCell.ColumnIndex];
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
