using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Asks for the amount a receipt or payment is to spread over the outstanding documents; it
    /// may start from the amount already on the voucher.
    /// </summary>
    public partial class frmAmountDialog : ccForm
    {
        public decimal Amount
        {
            get { return JALRABEXConvert.ToDecimal(txtAmount.Text); }
        }

        public frmAmountDialog() : this(0m)
        {
        }

        public frmAmountDialog(decimal nAmount)
        {
            InitializeComponent();
            if (nAmount != 0) txtAmount.Text = nAmount.ToString("#,##0.00");
        }

        private void frmAmountDialog_Load(object sender, EventArgs e)
        {
            txtAmount.SelectAll();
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
