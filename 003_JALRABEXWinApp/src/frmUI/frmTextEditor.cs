using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Shows a long text (a line description, or the PEPPOL data a document was received with) in
    /// a resizable window; isLocked makes it read-only.
    /// </summary>
    public partial class frmTextEditor : ccForm
    {
        public frmTextEditor(string sText) : this(sText, false)
        {
        }

        public frmTextEditor(string sText, bool isLocked)
        {
            InitializeComponent();
            txtText.Text = sText ?? "";
            txtText.ReadOnly = isLocked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
