/*
 * Edits a combo column's DropDownWidth with a number box. The column changes only when OK is
 * clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Sets the width of a combo column's drop-down list.
    /// </summary>
    public class frmWidthDialog : UtilityDialog
    {
        private readonly NumericUpDown numWidth = new NumericUpDown { Minimum = 0, Maximum = 2000 };

        public frmWidthDialog(DataGridViewCustomColumn.ccComboBoxColumn column)
        {
            // NumericUpDown throws for a Value outside 0..2000, so the width is clamped first,
            // e.g. 2500 shows as 2000 and -5 as 0.
            numWidth.Value = System.Math.Max(0, System.Math.Min(2000, column.DropDownWidth));
            Panel body = new Panel();
            body.Controls.Add(new Label { Text = "Drop-down width", Location = new Point(12, 15), AutoSize = true });
            numWidth.Location = new Point(130, 12);
            body.Controls.Add(numWidth);
            // The column's header text becomes the dialog title.
            SetLayout(column.HeaderText, body, new Size(300, 90));
            btnOK.Click += (s, e) => column.DropDownWidth = (int)numWidth.Value;
        }
    }
}
