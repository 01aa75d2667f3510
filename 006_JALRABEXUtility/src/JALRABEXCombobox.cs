using System;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class JALRABEXCombobox
    {
        public enum ComboSortTypeEnum
        {
            Code = 0, Name
        }

        public static ComboSortTypeEnum GetComboSortTypeEnum(string sComboSortType)
        {
            // Any value other than "NAME" in any case, including an empty string, selects Code; a
            // null argument throws.
            if (sComboSortType.ToUpper() == "NAME")
                return ComboSortTypeEnum.Name;
            else
                return ComboSortTypeEnum.Code;
        }

        public static int GetSelectedValue(ComboBox cbo)
        {
            // Returns -1 when nothing is selected; the items must be JALRABEXListItem or the cast
            // throws.
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return -1;
            else
                return (((JALRABEXListItem)cbo.SelectedItem)).Value;
        }

        public static string GetSelectedValueString(ComboBox cbo)
        {
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return "";
            else
                return (((JALRABEXListItemString)cbo.SelectedItem)).Value;
        }

        public static string GetSelectedText(ComboBox cbo)
        {
            if (cbo.SelectedItem == null || cbo.SelectedIndex == -1)
                return "";
            else
            {
                // Handles both list item types and plain strings; any other item type gives an
                // empty string.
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

        public static void SetSelectedValue(ComboBox cbo, int Value)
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

        public static void SetSelectedValue(ComboBox cbo, string Value)
        {
            JALRABEXListItemString item;
            for (int iLoop = 0; iLoop < cbo.Items.Count; iLoop++)
            {
                item = (JALRABEXListItemString)cbo.Items[iLoop];
                if (item.Value == Value)
                {
                    cbo.SelectedIndex = iLoop;
                    // Text is set explicitly as well as the index so the editable portion shows
                    // the item's text.
                    cbo.Text = item.Text;
                    return;
                }
            }
            NullValue(cbo);
        }

        public static void SetSelectedIndex(ComboBox cbo, int Index)
        {
            try
            {
                // Indexes at or past the end are ignored; a negative index other than -1 throws
                // and the exception is swallowed.
                if (cbo.Items.Count > Index)
                    cbo.SelectedIndex = Index;
            }
            catch
            {
            }
        }

        public static void NullValue(ComboBox cbo)
        {
            // Clearing Text as well as the index leaves an editable combo blank.
            cbo.SelectedIndex = -1;
            cbo.Text = "";
        }
        
        #region ComboBox get value from DataGridViewCustomColumn
        public static string GetSelectedValueString(DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            return cbo.KeyValue;
        }

        public static string GetSelectedText(DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            if (cbo.Value == null)
                return "";
            else
                return cbo.Value.ToString();
        }

        public static void SetSelectedValue(DataGridViewCustomColumn.ccComboBoxCell cbo, string Value)
        {
            cbo.KeyValue = Value;
        }

        public static void SetSelectedValue(DataGridViewCustomColumn.ccComboBoxCell cbo, string Value,string Text)
        {
            cbo.KeyValue = Value;
            cbo.Value = Text;
        }

        public static void NullValue(DataGridViewCustomColumn.ccComboBoxCell cbo)
        {
            cbo.SetToNull();
        }
        #endregion
    }
}
