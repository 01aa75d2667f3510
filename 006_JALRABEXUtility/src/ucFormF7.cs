/*
 * A user control that builds one GST return object of type F7 from what is typed into its boxes,
 * radios and checkboxes. Generate fills the header label from a template and stores the tax
 * reference and period on the shared _GST object. FillForm then copies every input control into
 * that same object. radOption_Click opens or locks amount boxes as their yes/no radios change, and
 * clears them on No. ValidateFrontend reads the boxes directly, checks how they relate to each
 * other and whether the contact fields are filled, and stops at the first failure with a message
 * and false.
 */
using JALRABEX.BusinessLayer;
using System;
using System.Windows.Forms;

namespace JALRABEX.Utility {
    public partial class ucFormF7 : UserControl {
        /// <summary>
        /// Created once per control instance. Generate and FillForm both write into this same
        /// object, so each later call overwrites fields rather than starting a fresh return.
        /// </summary>
        NorsaVexGstReturn _GST = new NorsaVexGstReturn(NorsaVexGstReturnType.F7);
        /// <summary>
        /// Seven elements joined by "\n": four placeholders with blank lines between them. The
        /// trailing comma adds no element. Each placeholder must match the key used in Generate
        /// character for character, or its Replace finds nothing and the raw placeholder stays in
        /// the label.
        /// </summary>
        string _HeaderText = string.Join("\n", new string[] { 
					 "[Company]"
					,""
					,"[TaxReference]"
					,""
					,"[GstRegistraton]"
					,""
					,"[Period]"
					,});
        public ucFormF7() {
            InitializeComponent();
        }

        /// <summary>
        /// Only the header label is emptied. The _GST fields and all input boxes keep their values.
        /// </summary>
        public void Clear() {
            lblInfo.Text = ""; 
        }
        /// <summary>
        /// Both dates use an explicit yyyy-MM-dd pattern joined by " to ", so the label shows a
        /// fixed year-month-day form.
        /// </summary>
        public void Generate(string company, string taxref,string gstref, DateTime dtstart,DateTime dtend) {
            string period = dtstart.ToString("yyyy-MM-dd") + " to " + dtend.ToString("yyyy-MM-dd");
            // The Replace calls run in order, and each replaces every occurrence. If the company
            // text itself contains "[TaxReference]", the next call replaces that too. A null
            // argument makes Replace remove the placeholder.
            lblInfo.Text = _HeaderText.Replace("[Company]",company)
                        .Replace("[TaxReference]",taxref)
                        .Replace("[GstRegistraton]", gstref)
                        .Replace("[Period]", period);
            // Only the tax reference and the period reach the return object. The company and the
            // GST reference go to the label alone.
            _GST._taxRefNo = taxref;
            _GST._dtPeriodStart = dtstart;
            _GST._dtPeriodEnd = dtend;
        }
        public void LoadData(NorsaVexGstReturn gst) {

        }
        /// <summary>
        /// Overwrites every listed field on each call, so calling it again after edits refreshes
        /// the return. Count-style boxes go through ToInt and tax amounts through ToDecimal.
        /// </summary>
        public void FillForm(string taxref, DateTime dtstart,DateTime dtend) {
            _GST._totStdSupply = NorsaVexConvert.ToInt(txtBox01.Text);
            _GST._totZeroSupply = NorsaVexConvert.ToInt(txtBox02.Text);
            _GST._totExemptSupply = NorsaVexConvert.ToInt(txtBox03.Text);
            _GST._totTaxPurchase = NorsaVexConvert.ToInt(txtBox05.Text);
            _GST._outputTaxDue = NorsaVexConvert.ToDecimal(txtBox06.Text);
            _GST._inputTaxRefund = NorsaVexConvert.ToDecimal(txtBox07.Text);
            _GST._prevGSTPaid = NorsaVexConvert.ToDecimal(txtBox09.Text);
            _GST._netDifference = NorsaVexConvert.ToDecimal(txtBox10.Text);
            _GST._totValueScheme = NorsaVexConvert.ToInt(txtBox11.Text);
            // Each Yes flag pairs with an amount box. Because radOption_Click empties that box
            // when No is chosen, a false flag normally comes with empty amount text.
            _GST._touristRefundChk = radYes_12.Checked;
            _GST._touristRefundAmt = NorsaVexConvert.ToDecimal(txtBox12.Text);
            _GST._badDebtChk = radYes_13.Checked;
            _GST._badDebtReliefClaimAmt = NorsaVexConvert.ToDecimal(txtBox13.Text);
            _GST._preRegistrationChk = radYes_14.Checked;
            _GST._preRegistrationClaimAmt = NorsaVexConvert.ToDecimal(txtBox14.Text);
            _GST._revenue = NorsaVexConvert.ToInt(txtBox15.Text);
            _GST._RCChk = radYes_16.Checked;
            _GST._totImpServAmt = NorsaVexConvert.ToInt(txtBox16.Text);
            _GST._OVRChk = radYes_17.Checked;
            _GST._totDigitalServAmt = NorsaVexConvert.ToInt(txtBox17.Text);
            _GST._defImpPayableAmt = NorsaVexConvert.ToDecimal(txtBox18.Text);
            _GST._prevDefImpGSTPayable = NorsaVexConvert.ToDecimal(txtBox19.Text);
            _GST._diffDefImpGSTPayable = NorsaVexConvert.ToDecimal(txtBox20.Text);
            _GST._diffDefImpNetGST = NorsaVexConvert.ToDecimal(txtBox21.Text);
            _GST._diffDefTotalTaxAmt = NorsaVexConvert.ToDecimal(txtBox22.Text);
            _GST._defTotalTaxAmt = NorsaVexConvert.ToDecimal(txtBox23.Text);
            _GST._defTotalGoodsImp = NorsaVexConvert.ToInt(txtBox24.Text);
            // Text fields are copied exactly as typed, with no trimming.
            _GST._descriptionOfError = txtError.Text;
            _GST._declareTrueCompleteChk = chkDeclare.Checked;
            _GST._declareIncRtnFalseInfoChk = chkUnderstand.Checked;
            _GST._declarantDesgtn = txtDesignation.Text;
            _GST._contactPerson = txtName.Text;
            _GST._contactNumber = txtTel.Text;
            _GST._contactEmail = txtEmail.Text;
            // These group ticks are the same ones ValidateFrontend accepts as reasons when figures
            // fall outside their expected relations.
            _GST._grp1BadDebtRecoveryChk = chkGrp1_1.Checked;
            _GST._grp1PriorToRegChk = chkGrp1_2.Checked;
            _GST._grp1OtherReasonChk = chkGrp1_3.Checked;
            _GST._grp1OtherReasons = txtGrp1_Reason.Text;
            _GST._grp2TouristRefundChk = chkGrp2_1.Checked;
            _GST._grp2AppvBadDebtReliefChk = chkGrp2_2.Checked;
            _GST._grp2CreditNotesChk = chkGrp2_3.Checked;
            _GST._grp2OtherReasonsChk = chkGrp2_4.Checked;
            _GST._grp2OtherReasons = txtGrp2_Reason.Text;
            _GST._grp3CreditNotesChk = chkGrp3_1.Checked;
            _GST._grp3OtherReasonsChk = chkGrp3_2.Checked;
            _GST._grp3OtherReasons = txtGrp3_Reason.Text;
        }


        /// <summary>
        /// Dispatches on the control's Name, so renaming a radio in the designer sends it to the
        /// default branch. The test reads the Yes button's Checked state, not the sender's, so
        /// clicking either button of a pair gives the same outcome.
        /// </summary>
        private void radOption_Click(object sender, EventArgs e) {
            RadioButton oSelect = (RadioButton)sender;
            switch (oSelect.Name) {
                case "radYes_12":
                case "radNo_12":
                    // On No the box is locked and emptied, so a stale amount cannot be picked up
                    // later by FillForm or ValidateFrontend.
                    if (radYes_12.Checked) txtBox12.ReadOnly = false;
                    else { txtBox12.ReadOnly = true; txtBox12.Text = ""; }
                    break;
                case "radYes_13":
                case "radNo_13":
                    if (radYes_13.Checked) txtBox13.ReadOnly = false;
                    else { txtBox13.ReadOnly = true; txtBox13.Text = ""; }
                    break;
                case "radYes_14":
                case "radNo_14":
                    if (radYes_14.Checked) txtBox14.ReadOnly = false;
                    else { txtBox14.ReadOnly = true; txtBox14.Text = ""; }
                    break;
                case "radYes_16":
                case "radNo_16":
                    if (radYes_16.Checked) txtBox16.ReadOnly = false;
                    else { txtBox16.ReadOnly = true; txtBox16.Text = ""; }
                    break;
                case "radYes_17":
                case "radNo_17":
                    if (radYes_17.Checked) txtBox17.ReadOnly = false;
                    else { txtBox17.ReadOnly = true; txtBox17.Text = ""; }
                    break;
                case "radYes_IGDS":
                case "radNo_IGDS":
                    // Yes opens boxes 18, 19 and 24 only. Boxes 20 to 23 keep whatever read-only
                    // state they already have, but No empties them along with the others.
                    if (radYes_IGDS.Checked) {
                        txtBox18.ReadOnly = false;
                        txtBox19.ReadOnly = false;
                        txtBox24.ReadOnly = false;
                    }
                    else {
                        txtBox18.ReadOnly = true;
                        txtBox19.ReadOnly = true;
                        txtBox24.ReadOnly = true;
                        txtBox18.Text = "";
                        txtBox19.Text = "";
                        txtBox20.Text = "";
                        txtBox21.Text = "";
                        txtBox22.Text = "";
                        txtBox23.Text = "";
                        txtBox24.Text = "";
                    }
                    break;
                // Any other sender leaves every box unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Always returns true, so the first check in ValidateFrontend depends only on boxes 7 and
        /// 3.
        /// </summary>
        private bool Contain_ESN33 { get { return true; } }

        /// <summary>
        /// Works on the text boxes rather than on _GST, so it can run before FillForm. The order of
        /// checks decides which single message the user sees. True is returned only when every
        /// check passes.
        /// </summary>
        public bool ValidateFrontend() {
            // Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied
            if ((NorsaVexConvert.ToDecimal(txtBox07.Text) > 0) && (NorsaVexConvert.ToDecimal(txtBox03.Text) != 0) && Contain_ESN33) {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission","Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.");
                return false;
            }
            // Only an exactly empty string fails. A box holding spaces passes.
            if (txtBox15.Text == "") {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Revenue for the accounting period box is not entered with figure.");
                return false;
            }
            // A worked case: 1000 supplies with 90 output tax passes. 90 with 1000 is flagged
            // because supplies are smaller. 1000 with 0 is flagged. 1000 with -5 is flagged by the
            // negative rule.
            decimal SuppliesStandardRated = NorsaVexConvert.ToDecimal(txtBox01.Text);
            decimal OutputTaxDue = NorsaVexConvert.ToDecimal(txtBox06.Text);
            // A standard-rated total equal to output tax is flagged. For example, 100 and 100
            // trips this, and so do 0 and 0, as in the F5 and F8. A flagged pair passes only
            // when a group 1 reason is ticked.
            if ((SuppliesStandardRated > 0 && OutputTaxDue < 0) || 
                (SuppliesStandardRated != 0 && OutputTaxDue == 0) ||
                (SuppliesStandardRated == 0 && OutputTaxDue != 0) ||
                (SuppliesStandardRated < OutputTaxDue) || 
                (SuppliesStandardRated == OutputTaxDue)) {
                // Any one of the three group 1 ticks clears a flagged pair.
                if (chkGrp1_1.Checked == false && chkGrp1_2.Checked == false && chkGrp1_3.Checked == false) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Output tax should be less than standard-rated supplies. Please re-enter the value of output tax due." + Environment.NewLine + "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine + " - GST on Bad Debt Recovery" + Environment.NewLine + " - GST collected prior to registration" + Environment.NewLine + " - Others, please specify reasons");
                    return false;
                }
                else {
                    // Ticking "Others" also needs reason text. Any non-empty text, even spaces, is
                    // accepted.
                    if (chkGrp1_3.Checked && txtGrp1_Reason.Text == "") {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                        return false;
                    }
                }
                
            }
            // A worked case: purchases 500 with refund 600 is flagged. Purchases 0 with refund 10
            // is flagged. Purchases 200, refund 10 and box 9 at 200 is flagged by the equality
            // rule. Purchases 500, refund 30 and box 9 at 100 passes.
            decimal TaxablePurchases = NorsaVexConvert.ToDecimal(txtBox05.Text);
            decimal InputTaxesRefund = NorsaVexConvert.ToDecimal(txtBox07.Text);
            decimal MESSchemeAmt = NorsaVexConvert.ToDecimal(txtBox09.Text);
            if ((TaxablePurchases < InputTaxesRefund) ||
                (InputTaxesRefund != 0 && TaxablePurchases == 0) ||
                (InputTaxesRefund != 0 && TaxablePurchases == MESSchemeAmt) ||
                (TaxablePurchases < InputTaxesRefund) ){
                // Any one of the four group 2 ticks clears the flag. Only the fourth tick also
                // needs reason text.
                if (chkGrp2_1.Checked == false && chkGrp2_2.Checked == false && chkGrp2_3.Checked == false &&  chkGrp2_4.Checked == false){
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax and refunds claimed should be less than taxable purchases. Please re-enter the value of input tax and refunds claimed." + Environment.NewLine + "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine + " - Tourist Refund" + Environment.NewLine + " - Bad Debts Relief" + Environment.NewLine + " - Credit Notes" + Environment.NewLine + " - Others, please specify reasons");
                    return false;
                }
                else {
                    if (chkGrp2_4.Checked && txtGrp2_Reason.Text == "") {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                        return false;
                    }
                }

            }
            // A box 9 value of 0 never triggers this check. Box 9 at 300 with purchases of 200 is
            // flagged unless a group 3 tick is set.
            if ((MESSchemeAmt != 0) && (TaxablePurchases < MESSchemeAmt)) {
                if (chkGrp3_1.Checked == false && chkGrp3_2.Checked == false) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures. Please re-enter the value of taxable purchases." + Environment.NewLine + "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine + " - Credit Notes" + Environment.NewLine + " - Others, please specify reasons");
                    return false;
                }
                else {
                    if (chkGrp3_2.Checked == true && txtGrp3_Reason.Text == "") {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                        return false;
                    }
                }

            }
            decimal NetGST = NorsaVexConvert.ToDecimal(txtBox10.Text);
            decimal MarketOver = NorsaVexConvert.ToDecimal(txtBox11.Text);
            decimal IrasTouristRefund = NorsaVexConvert.ToDecimal(txtBox12.Text);
            // These checks run only while IGDS Yes is chosen. With No, radOption_Click has already
            // emptied boxes 18 to 24.
            if (radYes_IGDS.Checked) {
                // The goods value here is read from box 24, and the deferred GST from box 18 (the
                // revised figure), as the F5 reads its boxes 19 and 17.
                decimal goodImpUnderIGDS = NorsaVexConvert.ToDecimal(txtBox24.Text);
                decimal deferImpGST = NorsaVexConvert.ToDecimal(txtBox18.Text);
                // Deferred GST of -10 with goods of 500 is rejected here.
                if ((deferImpGST < 0 && goodImpUnderIGDS > 0)) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.");
                    return false;
                }
                // Deferred GST of 0 with goods of 500 is rejected. Both values at 0 pass every
                // IGDS check.
                if ((deferImpGST == 0 && goodImpUnderIGDS != 0)) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.");
                    return false;
                }
                // Goods of 0 with deferred GST of 40 is rejected.
                if ((goodImpUnderIGDS == 0 && deferImpGST != 0)) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.");
                    return false;
                }
                // With both values positive, the goods value must be above the GST figure: 50
                // against 80 is rejected, while 1000 against 80 passes. With both negative, the
                // goods value must be below it: -50 against -80 is rejected, while -1000 against
                // -80 passes. A negative goods value with a positive GST figure is always
                // rejected.
                if ((goodImpUnderIGDS < 0 && deferImpGST > 0) || (deferImpGST < 0 && goodImpUnderIGDS < 0 && goodImpUnderIGDS >= deferImpGST) || (deferImpGST > 0 && goodImpUnderIGDS > 0 && goodImpUnderIGDS <= deferImpGST)) {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.");
                    return false;
                }
            }
            // Counts characters of any kind, not just digits. An empty number fails here with this
            // length message, before the empty-field checks below are reached.
            if (txtTel.Text.Length != 8) {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Telephone number entered must be a 8-digit local number.");
                return false;
            }
            // Designation, name and email are tested for exactly empty text in that order. The
            // first one that is empty produces the message.
            if (txtDesignation.Text == "") {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Designation cannot be empty.");
                return false;
            }
            if (txtName.Text == "") {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Person cannot be empty.");
                return false;
            }
            if (txtTel.Text == "") {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Tel. No. cannot be empty.");
                return false;
            }
            if (txtEmail.Text == "") {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Email cannot be empty.");
                return false;
            }



            // Reached only when no earlier check returned false.
            return true;
        }
    }
}
