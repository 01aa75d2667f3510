using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Shows or hides a grid's columns: each column is an item, checked when visible.
    /// </summary>
    public class frmColumnDialog : UtilityDialog
    {
        private readonly CheckedListBox lstColumn = new CheckedListBox { CheckOnClick = true };

        public frmColumnDialog(DataGridView dgv)
        {
            foreach (DataGridViewColumn dc in dgv.Columns)
                lstColumn.Items.Add(dc.HeaderText == "" ? dc.Name : dc.HeaderText, dc.Visible);
            SetLayout("Columns", lstColumn, new Size(300, 400));
            btnOK.Click += (s, e) =>
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                    dgv.Columns[i].Visible = lstColumn.GetItemChecked(i);
            };
        }
    }
}
