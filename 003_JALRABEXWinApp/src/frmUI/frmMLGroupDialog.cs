using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Edits a group of the multi-level chart: code, description and, for a group directly under
    /// the root, the chart category (a nested group takes its top group's category). The group is
    /// changed only on OK and handed back in GroupName.
    /// </summary>
    public partial class frmMLGroupDialog : ccForm
    {
        private frmMLChart.GroupName grp;
        private bool isChild;

        public frmMLChart.GroupName GroupName
        {
            get { return grp; }
        }

        public frmMLGroupDialog(frmMLChart.GroupName grp, bool isChild)
        {
            InitializeComponent();
            this.grp = grp;
            this.isChild = isChild;
        }

        private void frmMLGroupDialog_Load(object sender, EventArgs e)
        {
            cboCategory.Items.Add("");
            foreach (JALRABEXListItemString item in CurrentAccess.CategoryList)
                cboCategory.Items.Add(item.Text);
            txtCode.Text = grp.Code;
            txtDescription.Text = grp.Description;
            try
            {
                cboCategory.Text = grp.Category;
            }
            catch { }
            cboCategory.Enabled = !isChild;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtCode.Text.Trim() == "" || (!isChild && cboCategory.Text == ""))
            {
                JALRABEXUtility.ShowMessage("Mandatory");
                return;
            }
            grp.Code = txtCode.Text.Trim();
            grp.Description = txtDescription.Text.Trim();
            if (!isChild) grp.Category = cboCategory.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
