/*
 * Extension methods that read and set the selection of WinForms combo boxes whose items are
 * JALRABEXListItem (int value) or JALRABEXListItemString (string value), and of ccComboBoxCell
 * grid cells, which keep a key apart from their shown text. The setters scan the items in order,
 * select the first one whose Value matches, and fall back to NullValue, which clears both index
 * and text. The getters return -1 or "" when nothing is selected. The DataGridViewCell overloads
 * cast the cell and forward to the ccComboBoxCell versions.
 */
using System;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public static class JALRABEXCombobox
    {
        public enum ComboSortTypeEnum
        {
            Code = 0, Name
        }

        /// <summary>
        /// The match ignores case, so "name" or "Name" gives Name and any other string, including
        /// "", gives Code; a null argument throws on ToUpper.
        /// </summary>
        public static ComboSortTypeEnum GetComboSortTypeEnum(string sComboSortType)
        {
            if (sComboSortType.ToUpper() == "NAME")
                return ComboSortTypeEnum.Name;
            else
                return ComboSortTypeEnum.Code;
        }

        public static int GetSelectedValue(this ComboBox cbo)
        {
            // Returns -1 when nothing is selected; the items must be JALRABEXListItem or the cast
            // throws.
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return -1;
            else
                return (((JALRABEXListItem)cbo.SelectedItem)).Value;
        }

        public static string GetSelectedValueString(this ComboBox cbo)
        {
            // Items must be JALRABEXListItemString or the cast throws; "" means no selection, so
            // it cannot be told apart from an item whose Value is "".
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return "";
            else
                return (((JALRABEXListItemString)cbo.SelectedItem)).Value;
        }

        public static string GetSelectedText(this ComboBox cbo)
        {
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return "";
            else
            {
                // The string-item type is tried first, then the int-item type, then plain string
                // items, so a combo filled any of these ways returns its text; any other item type
                // gives "".
                if (cbo.SelectedItem is JALRABEXListItemString)
                    return ((JALRABEXListItemString)cbo.SelectedItem).Text;
                else if (cbo.SelectedItem is JALRABEXListItem)
                    return ((JALRABEXListItem)cbo.SelectedItem).Text;
                else if (cbo.SelectedItem is string)
                    return (string)cbo.SelectedItem;
                else
                    return "";
            }
        }

        public static void SetSelectedValue(this ComboBox cbo, int Value)
        {
            JALRABEXListItem item;
            // Every item must be a JALRABEXListItem or the cast throws. The first match wins, and
            // a missing value clears the selection.
            for (int iLoop = 0; iLoop < cbo.Items.Count; iLoop++)
            {
                item = (JALRABEXListItem)cbo.Items[iLoop];
                if (item.Value == Value)
                {
                    cbo.SelectedIndex = iLoop;
                    return;
                }
            }
            NullValue(cbo);
        }

        public static void SetSelectedValue(this ComboBox cbo, string Value)
        {
            JALRABEXListItemString item;
            for (int iLoop = 0; iLoop < cbo.Items.Count; iLoop++)
            {
                item = (JALRABEXListItemString)cbo.Items[iLoop];
                // The string == test is ordinal and case-sensitive, so "a" does not match an item
                // valued "A".
                if (item.Value == Value)
                {
                    cbo.SelectedIndex = iLoop;
                    cbo.Text = item.Text;
                    return;
                }
            }
            NullValue(cbo);
        }

        public static void SetSelectedIndex(this ComboBox cbo, int Index)
        {
            try
            {
                // An index past the last item is ignored and the current selection stays, e.g.
                // Index 5 with 3 items. An index below -1 makes SelectedIndex throw, and the empty
                // catch swallows it.
                if (cbo.Items.Count > Index)
                    cbo.SelectedIndex = Index;
            }
            catch
            {
            }
        }

        public static void NullValue(this ComboBox cbo)
        {
            cbo.SelectedIndex = -1;
            // Text is cleared as well because a combo with an editable text portion can keep its
            // text after the index is reset to -1.
            cbo.Text = "";
        }
        
        #region ComboBox get value from DataGridViewCustomColumn
        public static string GetSelectedValueString(this DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            // The cell's KeyValue holds the code, while its Value holds the shown text, as the
            // two-argument SetSelectedValue sets them.
            return cbo.KeyValue;
        }

        public static string GetSelectedText(this DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            if (cbo.Value == null)
                return "";
            else
                return cbo.Value.ToString();
        }

        public static void SetSelectedValue(this DataGridViewCustomColumn.ccComboBoxCell cbo, string Value)
        {
            cbo.KeyValue = Value;
        }

        /// <summary>
        /// Sets both key and shown text; the one-argument overload changes only the key and leaves
        /// Value as it was.
        /// </summary>
        public static void SetSelectedValue(this DataGridViewCustomColumn.ccComboBoxCell cbo, string Value,string Text)
        {
            cbo.KeyValue = Value;
            cbo.Value = Text;
        }

        public static void NullValue(this DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            cbo.SetToNull();
        }

        // Callers pass row.Cells["x"] of a ccComboBoxColumn; these hand the cell on as the
        // ccComboBoxCell it is.
        public static string GetSelectedValueString(this DataGridViewCell cbo)
        {
            // A cell of any other type throws InvalidCastException here and in the two overloads
            // below.
            return GetSelectedValueString((DataGridViewCustomColumn.ccComboBoxCell)cbo);
        }

        public static void SetSelectedValue(this DataGridViewCell cbo, string Value)
        {
            SetSelectedValue((DataGridViewCustomColumn.ccComboBoxCell)cbo, Value);
        }

        public static void NullValue(this DataGridViewCell cbo)
        {
            NullValue((DataGridViewCustomColumn.ccComboBoxCell)cbo);
        }
        #endregion
    }
}
