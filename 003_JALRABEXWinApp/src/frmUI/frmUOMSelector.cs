/*
 * Shows an item's units of measure in a dialog whose controls are all built in code. The
 * constructor reads the item's jalrabexItemUOM rows, ordered by iUOM_id, fills the list and
 * selects the first row. The OK button, the Enter key and a double-click all run btnOK_Click,
 * which copies the selected code into sUOMCode and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Picks one of an item's units of measure (jalrabexItemUOM); OK leaves its code in sUOMCode.
    /// </summary>
    public class frmUOMSelector : Form
    {
        /// <summary>
        /// Stays "" unless OK is chosen while a row is selected.
        /// </summary>
        public string sUOMCode = "";
        private ListView lvUOM;

        public frmUOMSelector(string sItemCode)
        {
            Text = "Unit of Measure - " + sItemCode;
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            lvUOM = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(10, 10), Size = new Size(400, 205) };
            lvUOM.Columns.Add("UOM", 80);
            lvUOM.Columns.Add("Description", 180);
            lvUOM.Columns.Add("Base Qty", 70, HorizontalAlignment.Right);
            lvUOM.Columns.Add("Price", 70, HorizontalAlignment.Right);
            lvUOM.DoubleClick += (s, e) => btnOK_Click(s, e);
            Button btnOK = new Button { Text = "OK", Location = new Point(254, 225), Size = new Size(75, 25) };
            // Its DialogResult closes the form on click without a handler.
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(335, 225), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lvUOM, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            SqlCommand cmd = new SqlCommand("SELECT sUOMCode, sUOMDescription, nUOMBaseQty, nUOMPrice FROM jalrabexItemUOM WHERE sItemCode = @ItemCode ORDER BY iUOM_id", CurrentAccess.cnPublic);
            // A null item code is sent as "", which matches an empty code rather than no code.
            cmd.Parameters.AddWithValue("@ItemCode", sItemCode ?? "");
            DataTable dt = new DataTable();
            // Not wrapped in a try block, so a query failure is raised from the constructor before
            // the form is shown.
            new SqlDataAdapter(cmd).Fill(dt);
            foreach (DataRow dr in dt.Rows)
                lvUOM.Items.Add(new ListViewItem(new[] { Convert.ToString(dr["sUOMCode"]), Convert.ToString(dr["sUOMDescription"]),
                    JALRABEXConvert.ToDecimal(dr["nUOMBaseQty"]).ToString("#,##0.######"), JALRABEXConvert.ToDecimal(dr["nUOMPrice"]).ToString("#,##0.00####") }));
            // With no rows nothing is selected, and OK then does nothing.
            if (lvUOM.Items.Count > 0)
                lvUOM.Items[0].Selected = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvUOM.SelectedItems.Count == 0)
                return;
            // The item's Text is its first column, the UOM code.
            sUOMCode = lvUOM.SelectedItems[0].Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
