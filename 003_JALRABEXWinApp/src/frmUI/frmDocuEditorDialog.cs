using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Names a new document layout before it is saved: code (starting from the next free code)
    /// and name, and whether it becomes the company's default layout for the document.
    /// </summary>
    public partial class frmDocuEditorDialog : ccForm
    {
        public string LayoutCode
        {
            get { return txtCode.Text.Trim(); }
        }

        public string LayoutName
        {
            get { return txtName.Text.Trim(); }
        }

        public bool LayoutDefault
        {
            get { return chkDefault.Checked; }
        }

        public frmDocuEditorDialog(string sCode, string sName)
        {
            InitializeComponent();
            txtCode.Text = sCode ?? "";
            txtName.Text = sName ?? "";
        }

        private void frmDocuEditorDialog_Load(object sender, EventArgs e)
        {
            txtCode.MaxLength = 20;
            txtName.MaxLength = 100;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
