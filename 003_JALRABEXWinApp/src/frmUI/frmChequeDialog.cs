/*
 * Fills a cheque number and date from the caller and the bank account's cheque counter, and lets
 * the user edit them. On load, the date comes from the constructor. The prefix and number come
 * from the first counter row matching this bank chart and the current company. OK closes the
 * dialog only when the number is above zero. The caller then reads the results through the public
 * properties, which take their values straight from the controls.
 */
using System;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Before a cheque is printed: its number, which starts from the bank account's cheque
    /// counter (prefix and next number, jalrabexCheque), and its date. UpdateChequeNum asks the
    /// voucher to move the counter on after printing, ReplaceReference to use the cheque number
    /// as the voucher reference.
    /// </summary>
    public partial class frmChequeDialog : ccForm
    {
        private string sBankChart;
        private DateTime dtDate;

        public string sPrefix
        {
            get { return txtPrefix.Text.Trim(); }
        }

        public int iNum
        {
            get { return JALRABEXConvert.ToInt32(txtNum.Text); }
        }

        public string ChequeNumber
        {
            // The number is padded to six digits after the trimmed prefix, e.g. prefix "CQ" and 42
            // give "CQ000042"; a seven-digit number prints in full.
            get { return sPrefix + iNum.ToString("000000"); }
        }

        public DateTime ChequeDate
        {
            get { return dtpDate.Value; }
        }

        public bool UpdateChequeNum
        {
            get { return chkUpdate.Checked; }
        }

        public bool ReplaceReference
        {
            get { return chkReplace.Checked; }
        }

        public frmChequeDialog(string sBankChart, DateTime dtDate)
        {
            InitializeComponent();
            this.sBankChart = sBankChart;
            this.dtDate = dtDate;
        }

        private void frmChequeDialog_Load(object sender, EventArgs e)
        {
            dtpDate.Value = dtDate;
            // Used when no counter row matches this bank chart and company.
            txtNum.Text = "000001";
            Cheque ch = new Cheque(CurrentAccess.cnPublic);
            ch.sChartCode = sBankChart;
            ch.sCompanyCode = CurrentAccess.sCompanyCode;
            ch.WhereFilter = ChequeDC.WhereFilters.IX_jalrabexCheque;
            ch.Open(false);
            // Only the first matching row is read.
            if (ch.Read())
            {
                txtPrefix.Text = ch.sChequePrefix;
                txtNum.Text = ch.iChequeNum.ToString("000000");
            }
            // Both options start checked whether or not a counter row was found.
            chkUpdate.Checked = true;
            chkReplace.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A number of zero or below keeps the dialog open.
            if (iNum <= 0)
            {
                JALRABEXMessageBox.Show("Please enter the cheque number.", Text);
                return;
            }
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
