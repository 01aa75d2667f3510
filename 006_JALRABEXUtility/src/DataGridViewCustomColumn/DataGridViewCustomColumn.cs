using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace JALRABEX.Utility.DataGridViewCustomColumn
{
    /// <summary>
    /// Custom Datetimepicker Editing Control
    /// </summary>
    public class ccDateTimePickerEditingControl : ccDateTimePicker, IDataGridViewEditingControl
    {
        protected int rowIndex;
        protected DataGridView dataGridView;
        protected bool valueChanged = false;

        public ccDateTimePickerEditingControl()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed.
            base.OnTextChanged(e);
            // Every text change marks the cell dirty so the grid commits the edited date on
            // leaving the cell.
            NotifyDataGridViewOfValueChange();
        }

        protected virtual void NotifyDataGridViewOfValueChange()
        {
            // The flag is set even with no grid attached, so EditingControlValueChanged reports
            // the change once a grid is assigned.
            valueChanged = true;
            if (dataGridView != null)
            {
                dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingPanelCursor property.
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingControlDataGridView property.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }

            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingControlFormattedValue property.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }

            set
            {
                Text = value.ToString();
                // A null value makes ToString throw; callers must pass a formatted value.
                NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.GetEditingControlFormattedValue method.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingControlWantsInputKey method.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData,
            bool dataGridViewWantsInputKey)
        {
            // The listed navigation keys stay with the picker so the user can move between date
            // parts; page keys are kept only after a change, otherwise the grid gets them for
            // scrolling.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                    return true;

                case Keys.Left:
                    return true;

                case Keys.End:
                case Keys.Home:
                    return true;

                case Keys.Prior:
                case Keys.Next:
                    if (valueChanged)
                    {
                        return true;
                    }
                    break;

                case Keys.Delete:
                    return true;

                case Keys.Up:
                    break;
            }

            // Keys not handled above, Up included, go to the picker only when the grid does not
            // want them.
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.PrepareEditingControlForEdit method.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
            } else
            {
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.RepositionEditingControlOnValueChange property.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingControlRowIndex property.
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        
        /// <summary>
        /// Implements the IDataGridViewEditingControl.ApplyCellStyleToEditingControl method.
        /// </summary>
        public void ApplyCellStyleToEditingControl(
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            
            // The display format comes from CurrentAccess.sDateFormat on every edit, overriding
            // any cell format so dates show in the program-wide pattern.
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = CurrentAccess.sDateFormat;

        }

        /// <summary>
        /// Implements the IDataGridViewEditingControl.EditingControlValueChanged property.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// Sets the text alignment of the editing control.
        /// </summary>
        /// <param name="align">Any one of the DataGridViewContentAlignment members.</param>
        /// <returns>The corresponding HorizontalAlignment for the text alignment of the editing control.</returns>
        private static HorizontalAlignment translateAlignment(DataGridViewContentAlignment align)
        {
            switch (align)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return HorizontalAlignment.Left;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
                default:
                    // Any value outside the nine defined alignments is rejected rather than mapped
                    // to a default.
                    throw new ArgumentException("Error: Invalid Content Alignment!");
            }
        }
    }

    /// <summary>
    /// Datetime Picker for Cell
    /// </summary>
    class ccDateTimePickerCell : DataGridViewTextBoxCell
    {

        public ccDateTimePickerCell() : base()
        { }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The casts below need both the owning column and the current editor to be the
            // expected types; this guard returns early only when both checks fail, so one mismatch
            // alone still reaches the casts.
            if (!(this.OwningColumn is ccDateTimePickerColumn) && !(this.DataGridView.EditingControl is ccDateTimePickerEditingControl))
                return;

            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);

            ccDateTimePickerColumn column = (ccDateTimePickerColumn)OwningColumn;
            ccDateTimePickerEditingControl control = (ccDateTimePickerEditingControl)DataGridView.EditingControl;

            // The cell value is cast straight to string, so a non-string value throws here; a null
            // value gives a null Text.
            control.Text = (string)Value;
        }
        
        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that ccDateTimePickerCell uses.
                return typeof(ccDateTimePickerEditingControl);
            }
        }

    }

    /// <summary>
    /// DateTime Picker for Column in DataGridView
    /// </summary>
    public class ccDateTimePickerColumn : DataGridViewColumn
    {
        public ccDateTimePickerColumn() : base(new ccDateTimePickerCell())
        { }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a ccDateTimePickerCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(ccDateTimePickerCell)))
                {
                    // The check accepts only ccDateTimePickerCell itself or a base type of it, so
                    // a subclass of ccDateTimePickerCell is rejected. A null template passes.
                    string errMsg = "Cell type is not based upon the DateTimePickerCell.";
                    throw new System.InvalidCastException(errMsg);
                }
                base.CellTemplate = value;
            }
        }

    }

    /// <summary>
    /// Combobox Cell - JALRABEX List Control for control - as Control for Edit
    /// </summary>
    public class ccComboBoxCell : DataGridViewTextBoxCell
    {
        private int selectedIndex = -1;
        private string keyValue = "";

        public ccComboBoxCell() : base()
        { }

        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // As with the date cell, the early return needs both checks to fail; either type
            // matching lets the casts below run.
            if (!(this.OwningColumn is ccComboBoxColumn) && !(this.DataGridView.EditingControl is ccComboBoxEditingControl))
                return;

            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);

            ccComboBoxColumn column = (ccComboBoxColumn)this.OwningColumn;
            ccComboBoxEditingControl control = (ccComboBoxEditingControl)this.DataGridView.EditingControl;
            control.DropDownWidth = column.DropDownWidth;

            // The editor is shared between cells, so its items are rebuilt from this column on
            // every edit; skipping this would leave another column's list in place.
            column.fillComboBox(control);

            if (column.ContextMenuStrip != null)
            {
                // A fresh menu is built per edit from the column's parallel lists. The loop runs
                // to the column menu's item count but indexes TextList, TagList and OnClickList,
                // so items must only ever be added through AddContextMenuStrip or the indexes fall
                // out of step.
                control.ContextMenuStrip = new ContextMenuStrip();
                for (int i = 0; i < column.ContextMenuStrip.Items.Count; i++)
                {
                    // Each copy gets the same text, handler and tag as the column's entry at the
                    // same position.
                    control.ContextMenuStrip.Items.Add(column.TextList[i], null, column.OnClickList[i]);
                    control.ContextMenuStrip.Items[i].Tag = column.TagList[i];
                }
            }

            //try to find the index to bind the text string
            for (int i = 0; i < control.Items.Count; i++)
            {
                // Matching is by exact string equality against each item's Value, so a key that
                // differs only in case or surrounding spaces shows an empty editor and resets the
                // cell. Every item in the drop-down must be a JALRABEXListItemString or this cast
                // throws.
                if (keyValue == ((JALRABEXListItemString)control.Items[i]).Value)
                {
                    control.Text = ((JALRABEXListItemString)control.Items[i]).Text;
                    return;
                }
            }

            // Reached only when no item carries the stored key: the editor, the displayed cell
            // value and the key are all emptied together so they never disagree.
            control.Text = "";
            selectedIndex = -1;
            this.Value = "";
            keyValue = "";

        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that ccComboBoxCell uses.
                return typeof(ccComboBoxEditingControl);
            }
        }


        public string KeyValue
        {
            get
            {
                return keyValue;
            }
            set
            {
                // type check first
                if (!(this.OwningColumn is ccComboBoxColumn))
                    return;

                ccComboBoxColumn column = (ccComboBoxColumn)this.OwningColumn;

                if (column.ListItemString == null)
                {
                    // try and find the index to bind the text string
                    for (int i = 0; i < column.Items.Count; i++)
                    {
                        JALRABEXListItemString item = (JALRABEXListItemString)column.Items[i];
                        // Linear scan over Items; the first matching key wins, and every entry
                        // must be a JALRABEXListItemString.
                        if (item.Value == value)
                        {

                            selectedIndex = i;
                            this.Value = item.Text; //DataGridViewCell Value Property
                            keyValue = value;
                            return;
                        }
                    }
                } else
                {
                    // When ListItemString is set it replaces Items as the lookup source; the first
                    // element whose Value equals the key wins, so duplicate keys always resolve to
                    // the lowest index.
                    int index = Array.FindIndex<JALRABEXListItemString>(column.ListItemString, element => element.Value == value);
                    if (index > -1)
                    {
                        JALRABEXListItemString item = column.ListItemString[index];

                        selectedIndex = index;
                        this.Value = item.Text; //DataGridViewCell Value Property
                        keyValue = value;
                        return;
                    }
                }

                // if we get to here, then no match could be found
                //  - are we currently editing?
                if (this.IsInEditMode)
                {
                    // yes, so re-use edit control's logic (user can retype value again if wanted)
                    selectedIndex = -1;
                    this.Value = "";
                    keyValue = "";
                } else
                {
                    // no, so to keep the users previous entered text, just show what the user just typed
                    //  (if we didn't do this, the user's typed value would be lost on commit)
                    selectedIndex = -1;
                    // The cell then shows the raw key as its text, and selectedIndex stays -1 to
                    // mark that no list item backs it.
                    this.Value = value;
                    keyValue = value;
                }

            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                if (!(this.OwningColumn is ccComboBoxColumn))
                    return;

                ccComboBoxColumn column = (ccComboBoxColumn)this.OwningColumn;
                if (column.ListItemString == null)
                {
                    // Out-of-range indexes, including any negative value, fall through and clear
                    // the cell rather than throw.
                    if (value >= 0 && value < column.Items.Count)
                    {
                        JALRABEXListItemString item = (JALRABEXListItemString)column.Items[value];
                        selectedIndex = value;
                        this.Value = item.Text;
                        keyValue = item.Value;
                        return;
                    }
                } else
                {
                    if (value >= 0 && value < column.ListItemString.Length)
                    {
                        JALRABEXListItemString item = column.ListItemString[value];
                        selectedIndex = value;
                        this.Value = item.Text;
                        keyValue = item.Value;
                        return;
                    }
                }
                // Clearing keeps the three fields consistent: index -1, empty display value, empty
                // key.
                selectedIndex = -1;
                this.Value = "";
                keyValue = "";
            }
        }

        /// <summary>
        /// Same reset as an unmatched index, callable without going through the list lookup.
        /// </summary>
        public void SetToNull()
        {
            selectedIndex = -1;
            this.Value = "";
            keyValue = "";
        }
    }

    /// <summary>
    /// Combobox Column - JALRABEX List Control for control - as Control for Edit
    /// </summary>
    public class ccComboBoxColumn : DataGridViewColumn
    {
        public ccComboBoxColumn() : base(new ccComboBoxCell())
        { }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a ccComboBoxCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(ccComboBoxCell)))
                {
                    // Same rule as the date column: only ccComboBoxCell or one of its base types
                    // is accepted here, and a null template passes.
                    string errMsg = "Cell type is not based upon the ComboBoxCell.";
                    throw new System.InvalidCastException(errMsg);
                }
                base.CellTemplate = value;
            }
        }


        /// <summary>
        /// The collection is backed by a hidden ComboBox that is never shown; it only gives Items
        /// the usual combo-box collection behaviour.
        /// </summary>
        private ComboBox.ObjectCollection items = new ComboBox.ObjectCollection(new ComboBox());

        public virtual ComboBox.ObjectCollection Items
        {
            get
            {
                return this.items;
            }
        }

        private JALRABEXListItemString[] listItemString;

        public virtual JALRABEXListItemString[] ListItemString
        {
            get
            {
                return listItemString;
            }
            set
            {
                listItemString = value;
            }
        }

        /// <summary>
        /// With ListItemString null, the column's Items are copied into an array first so the combo
        /// box gets the same objects without sharing the collection.
        /// </summary>
        public virtual void fillComboBox(ComboBox comboBox)
        {
            if (this.listItemString == null)
            {
                object[] items = new object[this.Items.Count];
                this.Items.CopyTo(items, 0);
                comboBox.Items.Clear();
                comboBox.Items.AddRange(items);
            } else
            {
                comboBox.Items.Clear();
                comboBox.Items.AddRange(this.listItemString);
            }

        }


        List<string> textList = new List<string>();
        List<string> tagList = new List<string>();
        List<EventHandler> onClickList = new List<EventHandler>();

        public void ClearContextMenuStrip()
        {
            textList.Clear();
            tagList.Clear();
            onClickList.Clear();

            // A new empty menu replaces the old one so it stays aligned with the three cleared
            // lists.
            this.ContextMenuStrip = new ContextMenuStrip();
        }

        /// <summary>
        /// AddContextMenuStrip needs ContextMenuStrip to be non-null, so ClearContextMenuStrip must
        /// run before the first add.
        /// </summary>
        public void AddContextMenuStrip(string text, string tag, EventHandler onClick)
        {
            textList.Add(text);
            tagList.Add(tag);
            onClickList.Add(onClick);

            this.ContextMenuStrip.Items.Add(text, null, onClick);
            // The tag goes onto the item just appended, which is always the last one in the menu.
            this.ContextMenuStrip.Items[this.ContextMenuStrip.Items.Count - 1].Tag = tag;
        }

        public List<string> TextList
        {
            get
            {
                return textList;
            }
        }

        public List<string> TagList
        {
            get
            {
                return tagList;
            }
        }

        public List<EventHandler> OnClickList
        {
            get
            {
                return onClickList;
            }
        }


        int dropDownWidth = 200;
        public int DropDownWidth
        {
            get
            {
                return dropDownWidth;
            }
            set
            {
                dropDownWidth = value;
                // Pushes the new width to an editor that is already open, so a resize takes effect
                // without ending the edit.
                if (this.DataGridView != null)
                    if ((DataGridView.EditingControl) is ccComboBoxEditingControl)
                        ((ccComboBoxEditingControl)DataGridView.EditingControl).DropDownWidth = dropDownWidth;
            }
        }


        /// <summary>
        /// compute new DropDownWidth from text
        /// </summary>
        /// <param name="sText"></param>
        public void resizeDropDownWidth(string sText)
        {
            Font ft = this.DataGridView.DefaultCellStyle.Font;
            Graphics graph = this.DataGridView.CreateGraphics();
            // Adds 25 pixels of padding to the measured text width; for example text measuring
            // 180.6 becomes 180 + 25 = 205. Needs the column to be attached to a grid, otherwise
            // DataGridView is null.
            int newWidth = (int)graph.MeasureString(sText, ft).Width + 25;

            // The width is capped at 1000 pixels so one very long entry cannot produce an
            // oversized list.
            if (newWidth > 1000)
                newWidth = 1000;

            // The drop-down is never narrower than the column: text measuring 150 in a 200-wide
            // column still gives 200.
            if (newWidth > this.Width)
                this.DropDownWidth = newWidth;
            else
                this.DropDownWidth = this.Width;
        }

    }



}
