using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Checks whether a UEN is on the InvoiceNow (PEPPOL) network and offers its PEPPOL ID; OK is
    /// possible only once the directory lists it, and sPeppolId then holds the ID.
    /// </summary>
    public partial class frmPeppolCheck : ccForm
    {
        private string sUEN;

        public string sPeppolId = "";

        public frmPeppolCheck(string sUEN)
        {
            InitializeComponent();
            this.sUEN = sUEN ?? "";
        }

        private void frmPeppolCheck_Load(object sender, EventArgs e)
        {
            txtUEN.Text = sUEN;
            txtUEN.ReadOnly = true;
            txtPeppolId.Text = NorsaVexPeppolDirectory.getPeppolIdSG(sUEN);
            txtPeppolId.ReadOnly = true;
            btnOK.Enabled = false;
            Cursor = Cursors.WaitCursor;
            bool isFound = NorsaVexPeppolDirectory.PeppolDirectorySG_SearchExist(sUEN);
            Cursor = Cursors.Default;
            txtResult.Text = isFound ? "Found on the InvoiceNow network." : "Not found on the InvoiceNow network.";
            txtResult.ReadOnly = true;
            btnOK.Enabled = isFound;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            sPeppolId = txtPeppolId.Text;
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
