using System;
using System.Windows.Forms;
using System.Drawing;

namespace JALRABEX.Utility.DataGridViewCustomColumn
{
    /// <summary>
    /// Editing control for a ccComboBoxCell. Several handlers cast the grid's CurrentCell to
    /// ccComboBoxCell, so it works only while the current cell is of that type.
    /// </summary>
    public class ccComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
    {
        protected bool valueChanged = false;

        // The index of the cell's owning row
        protected int rowIndex;

        // The DataGridView that contains the cell
        protected DataGridView dataGridView;

        private int idx;

        public ccComboBoxEditingControl()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.NotifyDataGridViewOfValueChange();
            // The selected index is pushed to the cell on every change, so the cell holds the
            // index and this control holds only the text.
            ccComboBoxCell dataGridViewCell
                    = (ccComboBoxCell)(this.dataGridView.CurrentCell);
            dataGridViewCell.SelectedIndex = this.SelectedIndex;
        }

        // Detects the value change and notify celles or grid
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.NotifyDataGridViewOfValueChange();
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);

            // Blank or whitespace-only text clears the cell's selection, even if an item was
            // selected before typing.
            if (this.Text.Trim() == string.Empty)
            {
                ccComboBoxCell dataGridViewCell
                    = (ccComboBoxCell)(this.dataGridView.CurrentCell);
                dataGridViewCell.SelectedIndex = -1;
            }
            // The cell's index is read again after the reset above. Text that matches no item is
            // then replaced by the text for the stored index, or by an empty string.
            int SelectedIndex = ((ccComboBoxCell)this.EditingControlDataGridView.CurrentCell).SelectedIndex;
            if (SelectedIndex == -1)
            {
                this.Text = string.Empty;
            }
            else
            {
                this.Text = JALRABEXCombobox.GetSelectedText(
                     ((ccComboBoxCell)this.EditingControlDataGridView.CurrentCell));

                // If the text for the stored index is blank, the index is cleared too, so text and
                // index stay consistent.
                if (this.Text.Trim() == string.Empty)
                {
                    ccComboBoxCell dataGridViewCell
                        = (ccComboBoxCell)(this.dataGridView.CurrentCell);
                    dataGridViewCell.SelectedIndex = -1;
                }
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // Only applies in DropDown style, which ApplyCellStyleToEditingControl always sets.
            // Suggestions are off while the list is open and are restored on close. The index at
            // open is kept for the comparison in OnDropDownClosed.
            if (this.DropDownStyle == ComboBoxStyle.DropDown)
            {
                AutoCompleteMode = AutoCompleteMode.None;
                idx = this.SelectedIndex;
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);

            if (this.DropDownStyle == ComboBoxStyle.DropDown)
            {
                AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // Called since changes to selected item on dropdown are not raised
                if (idx != this.SelectedIndex)
                    OnSelectedIndexChanged(new EventArgs());
            }
        }

        // Notifies the DataGridView that the contents of the cell have changed
        protected virtual void NotifyDataGridViewOfValueChange()
        {
            // Stays true until the grid resets EditingControlValueChanged. Page Up and Page Down
            // depend on it.
            this.valueChanged = true;
            // Text can change before the grid has assigned EditingControlDataGridView, so the grid
            // is told only once it is attached.
            if (this.dataGridView != null)
            {
                this.dataGridView.NotifyCurrentCellDirty(true);
            }
        }
        // Implements the IDataGridViewEditingControl.EditingPanelCursor property
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        // Implements the IDataGridViewEditingControl.EditingControlDataGridView property
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return this.dataGridView;
            }
            set
            {
                this.dataGridView = value;
            }
        }
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // A null value throws here. Setting Text also raises OnTextChanged, which notifies
                // the grid as well.
                this.Text = value.ToString();

                this.NotifyDataGridViewOfValueChange();
            }
        }
        // Implements the IDataGridViewEditingControl.GetEditingControlFormattedValue method
        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }
        // Implements the IDataGridViewEditingControl.EditingControlWantsInputKey method
        public bool EditingControlWantsInputKey(
            Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Let the DataGridView handle the keys listed.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:

                    // If the end of the selection is at the end of the string,
                    // let the DataGridView treat the key message as a move to the
                    // next column.
                    if (this.SelectionLength != 0 ||
                        this.SelectionStart != this.Text.Length)
                    {
                        return true;
                    }

                    break;

                case Keys.Left:

                    // If the end of the selection is at the beginning of the
                    // string or the entire text is selected and the selection 
                    // start is at the beginning of the control, let the DataGridView
                    // treat the key message as a move to the previous column. 
                    if (this.SelectionLength != 0 || this.SelectionStart != 0)
                    {
                        return true;
                    }

                    break;

                case Keys.End:

                case Keys.Home:

                    // Let the DataGridView handle the key message if the SelectionLength
                    // property indicates that the text is selected. Otherwise, let the control 
                    // handle the key message and move the caret inside the text.
                    if (this.SelectionLength != this.ToString().Length)
                    {
                        return true;
                    }

                    break;

                case Keys.Prior:

                case Keys.Next:

                    // Let the DataGridView handle the Page Up and Page Down keys when 
                    // the current value has not been changed. Otherwise commit the 
                    // change and let the DataGridView take care of the key message.
                    if (this.valueChanged)
                    {
                        return true;
                    }
                    break;

                case Keys.Delete:

                    // Let the DataGridView handle the Delete key when the contents 
                    // of the control are not selected or if the cursor is at the end of text. 
                    // Otherwise, let the control handle the key. 
                    if (this.SelectionLength > 0 ||
                        this.SelectionStart < this.ToString().Length)
                    {
                        return true;
                    }

                    break;
            }

            // For keys not handled above, the control takes the key only when the grid does not
            // want it.
            return !dataGridViewWantsInputKey;
        }

        // Implements the IDataGridViewEditingControl.PrepareEditingControlForEdit method
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
            else
            {
                // Do not select all the text, but
                // position the caret at the end of the text instead.
                this.SelectionStart = this.ToString().Length;
            }
        }

        // Implements the IDataGridViewEditingControl.RepositionEditingControlOnValueChange property
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // The control's size and position are left unchanged when the value changes.
                return false;
            }
        }
        // Implements the IDataGridViewEditingControl.EditingControlRowIndex property
        public int EditingControlRowIndex
        {
            get
            {
                return this.rowIndex;
            }
            set
            {
                this.rowIndex = value;
            }
        }
        // Implements the IDataGridViewEditingControl.ApplyCellStyleToEditingControl method
        public void ApplyCellStyleToEditingControl(
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            // The style is forced to DropDown whatever the cell style says, which allows typing.
            // Suggestions come only from the texts of the list items.
            this.DropDownStyle = ComboBoxStyle.DropDown;
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
        // Implements the IDataGridViewEditingControl.EditingControlValueChanged property
        public bool EditingControlValueChanged
        {
            get
            {
                return this.valueChanged;
            }
            set
            {
                this.valueChanged = value;
            }
        }
    }
}
