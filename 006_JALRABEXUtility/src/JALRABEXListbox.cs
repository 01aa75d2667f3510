/*
 * Static helpers, called with the ListBox as an argument, that read and set its selection by the
 * Value of its JALRABEXListItem or JALRABEXListItemString items. Setters scan the items in order
 * and select the first match. Unlike the combo helpers, the getters assume something is selected.
 */
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class JALRABEXListbox
    {
        public static int GetSelectedValue(ListBox lst)
        {
            // The selected item must be a JALRABEXListItem; with nothing selected the null item
            // throws on .Value.
            JALRABEXListItem item = (JALRABEXListItem)lst.SelectedItem;
            return item.Value;
        }

        public static string GetSelectedValueString(ListBox lst)
        {
            // Items must be JALRABEXListItemString; with nothing selected, item is null and
            // reading Value throws.
            JALRABEXListItemString item = (JALRABEXListItemString)lst.SelectedItem;
            return item.Value;
        }

        public static void SetSelectedValue(ListBox lst, int Value)
        {
            JALRABEXListItem item;
            for (int iLoop = 0; iLoop < lst.Items.Count; iLoop++)
            {
                item = (JALRABEXListItem)lst.Items[iLoop];
                if (item.Value == Value)
                {
                    lst.SelectedIndex = iLoop;
                    return;
                }
            }
            lst.SelectedIndex = -1;
        }

        public static void SetSelectedValue(ListBox lst, string Value)
        {
            // Clearing first means a missing value leaves nothing selected. It also drops earlier
            // picks in a multi-select ListBox, where setting SelectedIndex adds to the selection
            // rather than replacing it.
            lst.SelectedIndex = -1;
            JALRABEXListItemString item;
            for (int iLoop = 0; iLoop < lst.Items.Count; iLoop++)
            {
                item = (JALRABEXListItemString)lst.Items[iLoop];
                if (item.Value == Value)
                {
                    lst.SelectedIndex = iLoop;
                    return;
                }
            }
        }
    }

}
