/*
 * Collects a new company's details and, on Save, writes the company row and its related setup
 * records through one shared transaction object. On load the combo boxes are filled first, then
 * FormClear sets the defaults, leaving the GST number and GST currency disabled until the GST
 * checkbox is ticked. Save runs FormValidate and then ItemInsert, which wraps InsertCompany and
 * raises CurrentAccess.isConnectionRunning while it runs. The form closes only when both succeed,
 * and every close checks whether a company record can be read.
 */
using System;
using System.Windows.Forms;

using JALRABEX.BusinessLayer;

using JALRABEX.Utility;


namespace JALRABEX.WinApp.frmUI {
    public partial class frmCompanyNew : ccForm {


        public frmCompanyNew() {
            InitializeComponent();
        }


        #region "Form Method"

        private void Form_Load(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;

            // Loading must come before FormClear, because FormClear selects values such as "SGD"
            // that exist only once the currency lists are populated.
            fillCombobox();

            FormClear();

            Cursor = Cursors.Default;
        }



        private void FormClear() {


            // clear it
            txtCode.Text = "";
            txtName.Text = "";
            txtAddr1.Text = "";
            txtAddr2.Text = "";
            txtAddr3.Text = "";
            txtContact.Text = "";
            txtFax.Text = "";
            txtEmail.Text = "";
            txtWebsite.Text = "";

            JALRABEXCombobox.SetSelectedValue(cboCurrencyAcc, "SGD");
            JALRABEXCombobox.SetSelectedValue(cboCurrencyGst, "SGD");
            JALRABEXCombobox.NullValue(cboExchange);
            JALRABEXCombobox.NullValue(cboAdj);
            cboExchange.Text = "";

            txtRegNum.Text = "";
            chkGstRegistered.Checked = false;
            // The GST fields follow the checkbox, which was just unchecked, so both start
            // disabled, matching the state that chkGstRegistered_Click produces.
            txtGstNum.Enabled = chkGstRegistered.Checked;
            cboCurrencyGst.Enabled = chkGstRegistered.Checked;
            txtGstNum.Text = "";

            ucAuditInfo.fillInfo("", "", "", "");

        }


        #endregion



        #region "DropDown"

        private void fillCombobox() {

            JALRABEXLoadCombo.loadCboCurrency(cboCurrencyAcc);
            JALRABEXLoadCombo.loadCboCurrency(cboCurrencyGst);
            JALRABEXLoadCombo.loadCboChart(cboExchange, "Expense");
            JALRABEXLoadCombo.loadCboChart(cboAdj, "BS");

        }


        #endregion



        #region "Validate Method"

        private bool FormValidate() {

            // Only the code and name are checked here; every other field, including the account
            // combos, may be saved empty.
            if (txtCode.Text == "" || txtName.Text == "")
                return JALRABEXUtility.ShowMessage("Mandatory");

            return true;

        }

        #endregion



        #region "Record Class <--> Form"

        private void FormMoveToDataClass() {


        }


        #endregion



        #region "Item Function"

        private bool ItemInsert() {

            try {
                // The flag is cleared on both the success path and the catch path, so it stays
                // raised only while InsertCompany is running.
                CurrentAccess.isConnectionRunning = true;

                InsertCompany();

                CurrentAccess.isConnectionRunning = false;

                return true;
            } catch (Exception Ex) {

                CurrentAccess.isConnectionRunning = false;

                // The error is shown and false is returned, so btnSave_Click leaves the form open
                // with the entered data intact.
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemInsert()");
                return false;

            }


        }





        private void InsertCompany() {

            // The company row and each helper insert below are queued on this one object, and
            // nothing is written until Execute at the end.
            VALNOLIATransaction transacll = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

            //***** Company *******************************************

            Company companycc = new Company(CurrentAccess.cnPublic);
            companycc.TransType = VALNOLIATransTypeEnum.Insert;

            companycc.dtInsert_dt = JALRABEXDate.NowFormatted();
            companycc.sInsert_id = CurrentAccess.sUserId;

            companycc.sCompanyCode = txtCode.Text;
            companycc.sCompanyName = txtName.Text;
            companycc.sCompanyAddr1 = txtAddr1.Text;
            companycc.sCompanyAddr2 = txtAddr2.Text;
            companycc.sCompanyAddr3 = txtAddr3.Text;
            companycc.sCompanyContact = txtContact.Text;
            companycc.sCompanyFax = txtFax.Text;
            companycc.sCompanyEmail = txtEmail.Text;
            companycc.sCompanyWebsite = txtWebsite.Text;
            companycc.FieldToNull(CompanyDCSchema.dtDateStart);
            companycc.FieldToNull(CompanyDCSchema.dtDateEnd);


            companycc.sCurrencyAcc = JALRABEXCombobox.GetSelectedValueString(cboCurrencyAcc);
            companycc.sCurrencyGst = JALRABEXCombobox.GetSelectedValueString(cboCurrencyGst);
            companycc.sChartExchange = JALRABEXCombobox.GetSelectedValueString(cboExchange);
            companycc.sChartAdjustment = JALRABEXCombobox.GetSelectedValueString(cboAdj);

            companycc.sCompanyRegNum = txtRegNum.Text;
            companycc.isCompanyGstRegistered = chkGstRegistered.Checked;
            companycc.sCompanyGstNum = txtGstNum.Text;

            companycc.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            companycc.sLastUpdate_id = CurrentAccess.sUserId;

            transacll.Add(companycc);


            JALRABEXDocumentNumber.insertNewCompanyRunningNum(transacll, companycc.sCompanyCode);
            JALRABEXUtility.insertNewCompanyLayout(transacll, companycc.sCompanyCode);
            JALRABEXUtility.insertNewCompanyDefault(transacll, companycc.sCompanyCode, companycc.isCompanyGstRegistered);
            // The period-control date is the last day of the previous year; in 2024, new
            // DateTime(2024, 1, 1).AddDays(-1) gives "2023-12-31".
            JALRABEXUtility.insertNewCompanyPeriodControl(transacll, companycc.sCompanyCode, new DateTime(DateTime.Now.Year, 1, 1).AddDays(-1).ToString("yyyy-MM-dd"));


            // If Execute throws, the exception reaches ItemInsert's catch.
            transacll.Execute();



        }


        #endregion



        #region "Event"

        private void lblSame_Click(object sender, EventArgs e) {

            // The copy is skipped when GST is off or the two numbers already match, so the prompt
            // appears only when it would change something.
            if (!txtGstNum.Enabled)
                return;
            if (txtGstNum.Text == txtRegNum.Text)
                return;

            if (JALRABEXMessageBox.MsgboxYesNo("Duplicate Company Registration No. onto GST Registration No.", "Comfirm"))
                txtGstNum.Text = txtRegNum.Text;

        }


        private void btnSave_Click(object sender, EventArgs e) {

            // Short-circuit evaluation means ItemInsert runs only after validation passes, and
            // Close runs only when the insert succeeds.
            if (FormValidate() && ItemInsert())
                Close();

        }

        private void frmCompanyNew_FormClosing(object sender, FormClosingEventArgs e) {

            // This runs on every close, including the one after a successful save; if Read finds
            // no company record, CurrentAccess.iUserId is reset to 0.
            Company companyxx = new Company(CurrentAccess.cnPublic);
            companyxx.Open(false);

            if (!companyxx.Read())
                CurrentAccess.iUserId = 0;

        }

        private void chkGstRegistered_Click(object sender, EventArgs e) {

            txtGstNum.Enabled = chkGstRegistered.Checked;
            cboCurrencyGst.Enabled = chkGstRegistered.Checked;
            // Unticking clears the GST number and currency. Ticking seeds the GST currency from
            // the accounting currency, so a company using SGD starts with an SGD GST currency.
            if (!chkGstRegistered.Checked) {
                txtGstNum.Text = "";
                JALRABEXCombobox.NullValue(cboCurrencyGst);
            } else
                JALRABEXCombobox.SetSelectedValue(cboCurrencyGst, JALRABEXCombobox.GetSelectedValueString(cboCurrencyAcc));

        }


        #endregion

    }
}
