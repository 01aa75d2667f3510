using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Asks for a code and/or a description (saving a header or footer template, naming a new
    /// report layout). isCode and isDescription choose the boxes shown, iCodeLength limits the
    /// code, and the boxes may start filled. The caller reads TemplateCode and TemplateDescription
    /// after OK.
    /// </summary>
    public partial class frmInputDialog : ccForm
    {
        public string TemplateCode
        {
            get { return txtCode.Text.Trim(); }
        }

        public string TemplateDescription
        {
            get { return txtDescription.Text.Trim(); }
        }

        public frmInputDialog(string sMessage, bool isDescription, bool isCode, bool isCancelable)
            : this(sMessage, isDescription, isCode, isCancelable, 0, "", "")
        {
        }

        public frmInputDialog(string sMessage, bool isDescription, bool isCode, bool isCancelable, int iCodeLength)
            : this(sMessage, isDescription, isCode, isCancelable, iCodeLength, "", "")
        {
        }

        public frmInputDialog(string sMessage, bool isDescription, bool isCode, bool isCancelable, int iCodeLength, string sCode, string sDescription)
        {
            InitializeComponent();
            lblMessage.Text = sMessage;
            lblCode.Visible = txtCode.Visible = isCode;
            lblDescription.Visible = txtDescription.Visible = isDescription;
            if (iCodeLength > 0) txtCode.MaxLength = iCodeLength;
            txtCode.Text = sCode ?? "";
            txtDescription.Text = sDescription ?? "";
            btnCancel.Visible = isCancelable;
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
