/*
 * Shows a read-only grid of the similar records under a question. The caller sets dsSimilar before
 * showing the dialog and acts on the OK or Cancel result.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Lists the existing records whose code matches the one being saved once spaces and
    /// punctuation are ignored; OK saves anyway, Cancel goes back.
    /// </summary>
    public class frmSimilarCodeDialog : UtilityDialog
    {
        private readonly DataGridView grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public DataSet dsSimilar;

        public frmSimilarCodeDialog()
        {
            TableLayoutPanel body = new TableLayoutPanel { ColumnCount = 1, RowCount = 2 };
            // The label row sizes to its text and the grid row takes all remaining height.
            body.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            body.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            body.Controls.Add(new Label { Text = "Similar codes already exist. Save anyway?", AutoSize = true });
            grid.Dock = DockStyle.Fill;
            body.Controls.Add(grid);
            SetLayout("Similar Code", body, new Size(480, 300));
            // dsSimilar is read on Load rather than in the constructor because it is assigned
            // after construction.
            Load += (s, e) =>
            {
                if (dsSimilar != null && dsSimilar.Tables.Count > 0)
                {
                    DataView view = new DataView(dsSimilar.Tables[0]);
                    // ToTable copies only the Code and DocNo columns, keeping duplicate rows; a
                    // first table without either column makes it throw.
                    grid.DataSource = view.ToTable(false, "Code", "DocNo");
                }
            };
        }
    }
}
