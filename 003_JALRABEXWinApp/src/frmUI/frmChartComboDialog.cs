/*
 * Edits a chart combo item. The constructor copies the item's name, control, title, remark and
 * code list into the dialog, with name and control shown read-only. Load fills the checked list
 * from CurrentAccess.CategoryList and ticks the items whose values match the stored codes. OK
 * rebuilds the code list from the ticked items and writes title, remark and codes back to the
 * item; Cancel writes nothing back. A right-click on the list adds Select All and Unselect All
 * menu entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmChartComboDialog : ccForm
    {
        /// <summary>
        /// These read the text boxes live, so after Cancel they return whatever was typed rather
        /// than the item's saved values.
        /// </summary>
        public string Title => txtTitle.Text;
        public string Remark => txtRemark.Text;

        private List<string> lstCode;
        public List<string> Codes => lstCode;

        /// <summary>
        /// These handlers are assigned only in Load, so the right-click menu gets them only after
        /// the form has loaded.
        /// </summary>
        public EventHandler ehSelect;
        public EventHandler ehUnselect;

        private JALRABEXChartComboItem ccItem;

        public frmChartComboDialog(JALRABEXChartComboItem item)
        {
            InitializeComponent();

            ccItem = item;

            txtForm.Text = ccItem.Name;
            txtForm.Enabled = false;

            txtCtrl.Text = ccItem.Ctrl;
            txtCtrl.Enabled = false;

            txtTitle.Text = ccItem.Title;
            txtRemark.Text = ccItem.Remark;

            lstCode = ccItem.Codes;
        }

        private void frmChartComboDialog_Load(object sender, EventArgs e)
        {
            ehSelect = Select_Click;
            ehUnselect = Unselect_Click;

            clbCategory.Items.AddRange((object[])CurrentAccess.CategoryList);

            foreach (var code in lstCode)
            {
                for (var j = 0; j < clbCategory.Items.Count; j++)
                {
                    // Every item must be a JALRABEXListItemString or this cast throws. Codes with
                    // no matching item stay unchecked, so saving with OK drops them. Only the
                    // first item with a matching value is ticked.
                    if (((JALRABEXListItemString)clbCategory.Items[j]).Value != code) continue;
                    clbCategory.SetItemChecked(j, true);
                    break;
                }
            }
        }
        private void clbCategory_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            // Each right-click replaces the menu with a new one holding both entries.
            clbCategory.ContextMenuStrip = new ContextMenuStrip();
            clbCategory.ContextMenuStrip.Items.Add("Select All", null, ehSelect);
            clbCategory.ContextMenuStrip.Items.Add("Unselect All", null, ehUnselect);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first makes the result exactly the checked items in list order; for
            // example, ticking items 0 and 2 yields two codes in that order.
            lstCode.Clear();
            DialogResult = DialogResult.OK;
            foreach (var t in clbCategory.CheckedItems)
                lstCode.Add(((JALRABEXListItemString)t).Value);

            ccItem.Title = txtTitle.Text;
            ccItem.Remark = txtRemark.Text;
            ccItem.Codes = lstCode;

            Close();
        }
        private void Select_Click(object sender, EventArgs e)
        {
            for (var j = 0; j < clbCategory.Items.Count; j++)
                clbCategory.SetItemChecked(j, true);
        }

        private void Unselect_Click(object sender, EventArgs e)
        {
            for (var j = 0; j < clbCategory.Items.Count; j++)
                clbCategory.SetItemChecked(j, false);
        }
    }
}
