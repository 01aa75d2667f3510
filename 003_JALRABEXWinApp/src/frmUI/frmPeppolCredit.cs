using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Shows the company's prepaid PEPPOL credit and its expiry (JALRABEXPeppolCredit). Credit is
    /// bought from the vendor; this window only reads it.
    /// </summary>
    public partial class frmPeppolCredit : ccForm
    {
        public frmPeppolCredit()
        {
            InitializeComponent();
        }

        private void frmPeppolCredit_Load(object sender, EventArgs e)
        {
            JALRABEXPeppolCredit credit = new JALRABEXPeppolCredit();
            credit.Load();
            txtCredit.Text = credit.Credit.ToString("#,##0");
            txtExpire.Text = credit.ExpireDate.Year <= 1900 ? "-" : credit.ExpireDate.ToString(CurrentAccess.sDateFormat);
            bool isExpired = credit.ExpireDate.Date < DateTime.Today;
            txtStatus.Text = credit.Credit <= 0 ? "No credit" : (isExpired ? "Expired" : "Active");
            txtCredit.ReadOnly = txtExpire.ReadOnly = txtStatus.ReadOnly = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
