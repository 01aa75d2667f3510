/*
 * Collects the document number, reference, currency, exchange rate and job for an advance or
 * over-payment line, starting from the currency and rate passed in. The caller reads the public
 * fields after DialogResult.OK. On Cancel, sCurrency and sExchange keep their starting values, and
 * sDocument, sReference and sJob stay empty.
 */
using System;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Details of an advance or over-payment line ("AO") on a receipt or payment voucher: the
    /// document number it is kept under, a reference, its currency and rate (starting from the
    /// voucher's; another currency takes its rate on the voucher date) and the job.
    /// </summary>
    public partial class frmAdvanceOverPaymentDialog : ccForm
    {
        private DateTime dtDate;

        public string sDocument = "";
        public string sReference = "";
        public string sCurrency = "";
        public string sExchange = "";
        public string sJob = "";

        public frmAdvanceOverPaymentDialog(DateTime dtDate, string sCurrency, string sExchange)
        {
            InitializeComponent();
            this.dtDate = dtDate;
            this.sCurrency = sCurrency ?? "";
            this.sExchange = sExchange ?? "";
        }

        private void frmAdvanceOverPaymentDialog_Load(object sender, EventArgs e)
        {
            JALRABEXLoadCombo.loadCboCurrency(cboCurrency);
            JALRABEXLoadCombo.loadCboJob(cboJob);
            JALRABEXCombobox.SetSelectedValue(cboCurrency, sCurrency);
            txtExchange.Text = sExchange;
            // The handler is hooked up only after the starting currency is selected, so setting
            // that currency does not run it and replace the passed rate.
            cboCurrency.SelectedIndexChanged += cboCurrency_SelectedIndexChanged;
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sNew = JALRABEXCombobox.GetSelectedValueString(cboCurrency) ?? "";
            // Choosing the starting currency again restores the starting rate. The company
            // currency gets a rate of 1, and any other currency gets its rate on dtDate.
            if (sNew == sCurrency) txtExchange.Text = sExchange;
            else if (sNew == CurrentAccess.sCompanyCurrency) txtExchange.Text = "1";
            else txtExchange.Text = JALRABEXUtility.getExchangeRate(sNew, dtDate).ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK needs a document, a chosen currency and a rate above zero. Otherwise a message
            // shows and the dialog stays open.
            if (txtDocument.Text.Trim() == "" || cboCurrency.SelectedIndex == -1 || JALRABEXConvert.ToDecimal(txtExchange.Text) <= 0)
            {
                JALRABEXUtility.ShowMessage("Mandatory");
                return;
            }
            sDocument = txtDocument.Text.Trim();
            sReference = txtReference.Text.Trim();
            sCurrency = JALRABEXCombobox.GetSelectedValueString(cboCurrency);
            sExchange = txtExchange.Text.Trim();
            // When no job is chosen, sJob is an empty string.
            sJob = JALRABEXCombobox.GetSelectedValueString(cboJob) ?? "";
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
