using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// A report filter: an editable combo whose text is the filter value. The combo list is
    /// loaded by JALRABEXLoadCombo.loadCT*; a dependent filter reads its parent's value through
    /// ucParent.
    /// </summary>
    public class ucComboTextbox : UserControl
    {
        public ccComboBox cbo;
        public ucComboTextbox ucParent;

        public ucComboTextbox()
        {
            cbo = new ccComboBox();
            cbo.Dock = DockStyle.Fill;
            cbo.DropDownStyle = ComboBoxStyle.DropDown;
            Controls.Add(cbo);
            Size = new Size(200, 24);
        }

        /// <summary>
        /// Makes this filter depend on another one, such as a lot on its item.
        /// </summary>
        public void Initilise(ucComboTextbox parent)
        {
            ucParent = parent;
        }

        /// <summary>
        /// The code of the chosen item, else the typed text.
        /// </summary>
        public string Txt
        {
            get
            {
                if (cbo.SelectedItem != null && cbo.Text == cbo.GetItemText(cbo.SelectedItem))
                    return JALRABEXCombobox.GetSelectedValueString(cbo);
                return cbo.Text.Trim();
            }
            set
            {
                cbo.SelectedIndex = -1;
                cbo.Text = value;
            }
        }
    }
}
