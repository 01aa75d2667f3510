/*
 * Fills, checks and serialises a GST F8 return laid out on the control's fixed panels. A caller
 * sets the header and period with Generate and can show a stored return with LoadData. It then
 * calls ValidateFrontend and GetJson; GetJson first copies every edited control into the private
 * _GST object through FillForm, so the JSON matches what is on screen. ValidateFrontend reads the
 * period start that Generate stored in _GST, so Generate has to run before it. The radio and
 * checkbox Click handlers enable or empty the linked amount and reason boxes, and the Validated
 * handlers reformat typed numbers.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class ucFormF8 : UserControl
    {
        /// <summary>
        /// The one return object this control writes into: Generate sets its tax reference and
        /// period, and FillForm overwrites its box fields. It lives as long as the control, so
        /// values from an earlier FillForm stay until the next one replaces them.
        /// </summary>
        private NorsaVexGstReturn _GST = new NorsaVexGstReturn(NorsaVexGstReturnType.F8);

        /// <summary>
        /// The placeholders are separated by blank lines so each value in lblInfo sits beside its
        /// caption in lblName, which uses the same two-line spacing for Name, Tax Reference No.,
        /// GST Registration No. and Period Covered.
        /// </summary>
        private string _HeaderText = "[Company]\n\n[TaxReference]\n\n[GstRegistraton]\n\n[Period]";

		public ucFormF8()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the entry controls to the empty state: text boxes are blanked, every Yes/No pair
		/// goes back to No and every reason checkbox is unchecked. Boxes 16 and 18 and the IGDS
		/// radio pair are not touched here, and nothing in this method changes the Enabled state of
		/// any box.
		/// </summary>
		public void Clear()
		{
			lblInfo.Text = "";
			txtBox01.Text = "";
			txtBox02.Text = "";
			txtBox03.Text = "";
			txtBox04.Text = "";
			txtBox05.Text = "";
			txtBox06.Text = "";
			txtBox07.Text = "";
			txtBox08.Text = "";
			txtBox09.Text = "";
			// Both buttons of each pair are set explicitly, so the pair ends on No even if Yes was
			// chosen before.
			radYes_10.Checked = false;
			radNo_10.Checked = true;
			txtBox10.Text = "";
			radYes_11.Checked = false;
			radNo_11.Checked = true;
			txtBox11.Text = "";
			radYes_12.Checked = false;
			radNo_12.Checked = true;
			txtBox12.Text = "";
			txtBox13.Text = "";
			radYes_14.Checked = false;
			radNo_14.Checked = true;
			txtBox14.Text = "";
			radYes_15.Checked = false;
			radNo_15.Checked = true;
			txtBox15.Text = "";
			txtBox17.Text = "";
			txtBox19.Text = "";
			chkDeclare.Checked = false;
			chkUnderstand.Checked = false;
			txtDesignation.Text = "";
			txtName.Text = "";
			txtTel.Text = "";
			txtEmail.Text = "";
			chkGrp1_1.Checked = false;
			chkGrp1_2.Checked = false;
			chkGrp1_3.Checked = false;
			txtGrp1_Reason.Text = "";
			chkGrp2_1.Checked = false;
			chkGrp2_2.Checked = false;
			chkGrp2_3.Checked = false;
			chkGrp2_4.Checked = false;
			txtGrp2_Reason.Text = "";
			chkGrp3_1.Checked = false;
			chkGrp3_2.Checked = false;
			txtGrp3_Reason.Text = "";		
		}

        /// <summary>
        /// Writes the header text and stores the tax reference and period on _GST. The period is
        /// formatted as two ISO-style dates, for example "2024-01-01 to 2024-03-31".
        /// </summary>
        public void Generate(string company, string taxref, string gstref, DateTime dtstart, DateTime dtend)
        {
            string period = dtstart.ToString("yyyy-MM-dd") + " to " + dtend.ToString("yyyy-MM-dd");
            // Each placeholder is replaced with plain string Replace, so the tokens must match
            // _HeaderText exactly, including the spelling of [GstRegistraton].
            lblInfo.Text = _HeaderText.Replace("[Company]", company).Replace("[TaxReference]", taxref).Replace("[GstRegistraton]", gstref).Replace("[Period]", period);

            // These values reach the JSON only through _GST; FillForm does not set them, so a
            // missing Generate call leaves them at their defaults.
            _GST._taxRefNo = taxref;
            _GST._dtPeriodStart = dtstart;
            _GST._dtPeriodEnd = dtend;
        }

        /// <summary>
        /// Copies a stored return into the controls only and does not assign gst to _GST. The data
        /// reaches _GST again only when FillForm runs. The tax reference and period on gst are not
        /// shown here; they come from Generate.
        /// </summary>
        public void LoadData(NorsaVexGstReturn gst)
        {
            txtBox01.Text = gst._totStdSupply.ToString("#,##0");
            txtBox02.Text = gst._totZeroSupply.ToString("#,##0");
            txtBox03.Text = gst._totExemptSupply.ToString("#,##0");
            // Box 4 is derived and not stored: for supplies of 100000, 20000 and 5000, "#,##0"
            // shows "125,000", with thousands separators and no decimals.
            txtBox04.Text = (gst._totStdSupply + gst._totZeroSupply + gst._totExemptSupply).ToString("#,##0");
            txtBox05.Text = gst._totTaxPurchase.ToString("#,##0");
            txtBox06.Text = gst._outputTaxDue.ToString("#,##0.00");
            txtBox07.Text = gst._inputTaxRefund.ToString("#,##0.00");
            // Box 8 is output tax less input tax, kept to two decimals; 7000.00 minus 3500.50
            // shows "3,500.50".
            txtBox08.Text = (gst._outputTaxDue - gst._inputTaxRefund).ToString("#,##0.00");
            txtBox09.Text = gst._totValueScheme.ToString("#,##0");

            // The Yes and No buttons are set as opposites so exactly one of each pair is checked.
            // Setting Checked in code does not raise their Click handlers, so the Enabled state of
            // the amount box is left as it was.
            radYes_10.Checked = gst._touristRefundChk;
            radNo_10.Checked = !gst._touristRefundChk;
            txtBox10.Text = gst._touristRefundAmt.ToString("#,##0.00");

            radYes_11.Checked = gst._badDebtChk;
            radNo_11.Checked = !gst._badDebtChk;
            txtBox11.Text = gst._badDebtReliefClaimAmt.ToString("#,##0.00");

            radYes_12.Checked = gst._preRegistrationChk;
            radNo_12.Checked = !gst._preRegistrationChk;
            txtBox12.Text = gst._preRegistrationClaimAmt.ToString("#,##0.00");
            
            txtBox13.Text = gst._revenue.ToString("#,##0");

            radYes_14.Checked = gst._RCChk;
            radNo_14.Checked = !gst._RCChk;
            txtBox14.Text = gst._totImpServAmt.ToString("#,##0");

            radYes_15.Checked = gst._OVRChk;
            radNo_15.Checked = !gst._OVRChk;
            txtBox15.Text = gst._totDigitalServAmt.ToString("#,##0");

            txtBox17.Text = gst._defImpPayableAmt.ToString("#,##0.00");
            txtBox19.Text = gst._defTotalGoodsImp.ToString("#,##0");

            chkDeclare.Checked = gst._declareTrueCompleteChk;
            chkUnderstand.Checked = gst._declareIncRtnFalseInfoChk;
            txtDesignation.Text = gst._declarantDesgtn;
            txtName.Text = gst._contactPerson;
            txtTel.Text = gst._contactNumber;
            txtEmail.Text = gst._contactEmail;

            chkGrp1_1.Checked = gst._grp1BadDebtRecoveryChk;
            chkGrp1_2.Checked = gst._grp1PriorToRegChk;
            chkGrp1_3.Checked = gst._grp1OtherReasonChk;
            txtGrp1_Reason.Text = gst._grp1OtherReasons;

            chkGrp2_1.Checked = gst._grp2TouristRefundChk;
            chkGrp2_2.Checked = gst._grp2AppvBadDebtReliefChk;
            chkGrp2_3.Checked = gst._grp2CreditNotesChk;
            chkGrp2_4.Checked = gst._grp2OtherReasonsChk;
            txtGrp2_Reason.Text = gst._grp2OtherReasons;

            chkGrp3_1.Checked = gst._grp3CreditNotesChk;
            chkGrp3_2.Checked = gst._grp3OtherReasonsChk;
            txtGrp3_Reason.Text = gst._grp3OtherReasons;
        }

        /// <summary>
        /// Copies the on-screen values into _GST field by field. Derived boxes 4, 8, 16 and 18 are
        /// not read back, and neither is the IGDS Yes/No choice. Each Yes/No answer is stored as
        /// the Checked state of its Yes button only.
        /// </summary>
        public void FillForm()
        {
            // Amount boxes hold thousands separators such as "1,234,567", so they are converted
            // through the NorsaVexConvert helpers rather than read as plain text.
            _GST._totStdSupply = NorsaVexConvert.ToInt(txtBox01.Text);
            _GST._totZeroSupply = NorsaVexConvert.ToInt(txtBox02.Text);
            _GST._totExemptSupply = NorsaVexConvert.ToInt(txtBox03.Text);
            _GST._totTaxPurchase = NorsaVexConvert.ToInt(txtBox05.Text);
            _GST._outputTaxDue = NorsaVexConvert.ToDecimal(txtBox06.Text);
            _GST._inputTaxRefund = NorsaVexConvert.ToDecimal(txtBox07.Text);
            _GST._totValueScheme = NorsaVexConvert.ToInt(txtBox09.Text);

            _GST._touristRefundChk = radYes_10.Checked;
            _GST._touristRefundAmt = NorsaVexConvert.ToDecimal(txtBox10.Text);
            _GST._badDebtChk = radYes_11.Checked;
            _GST._badDebtReliefClaimAmt = NorsaVexConvert.ToDecimal(txtBox11.Text);
            _GST._preRegistrationChk = radYes_12.Checked;
            _GST._preRegistrationClaimAmt = NorsaVexConvert.ToDecimal(txtBox12.Text);

            _GST._revenue = NorsaVexConvert.ToInt(txtBox13.Text);

            _GST._RCChk = radYes_14.Checked;
            _GST._totImpServAmt = NorsaVexConvert.ToInt(txtBox14.Text);
            _GST._OVRChk = radYes_15.Checked;
            _GST._totDigitalServAmt = NorsaVexConvert.ToInt(txtBox15.Text);

            _GST._defImpPayableAmt = NorsaVexConvert.ToDecimal(txtBox17.Text);
            _GST._defTotalGoodsImp = NorsaVexConvert.ToInt(txtBox19.Text);

            _GST._declareTrueCompleteChk = chkDeclare.Checked;
            _GST._declareIncRtnFalseInfoChk = chkUnderstand.Checked;
            _GST._declarantDesgtn = txtDesignation.Text;
            _GST._contactPerson = txtName.Text;
            _GST._contactNumber = txtTel.Text;
            _GST._contactEmail = txtEmail.Text;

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
        /// FillForm runs first so the JSON is built from the current screen rather than from
        /// whatever _GST held after an earlier call.
        /// </summary>
        public string GetJson()
        {
            FillForm();
            return _GST.GenerateJson();
        }

        private void radOption_Click(object sender, EventArgs e)
        {

        }

        #region ValidationMethods

        private bool Contain_ESN33
        {
            get { return false; }
        }

        /// <summary>
        /// Runs the checks in a fixed order. The first failing check shows its message and returns
        /// false, and true is returned only after every check passes, so a return with several
        /// problems reports one at a time. The checks read the text boxes directly, not _GST, so
        /// they do not depend on FillForm having run.
        /// </summary>
        public bool ValidateFrontend()
        {
            if (NorsaVexConvert.ToDecimal(txtBox07.Text) > Decimal.Zero && NorsaVexConvert.ToDecimal(txtBox03.Text) != Decimal.Zero && Contain_ESN33)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.");
                return false;
            }
            else if (txtBox13.Text == "")
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Revenue for the accounting period box is not entered with figure.");
                return false;
            }

            // Group 1 compares standard-rated supplies (box 1) with output tax (box 6).
            decimal stdSupplies = NorsaVexConvert.ToDecimal(txtBox01.Text);
            decimal outputTax = NorsaVexConvert.ToDecimal(txtBox06.Text);
            // Flagged cases: a positive supply with negative tax, a nonzero value on only one
            // side, or tax equal to or above supplies. Example: supplies 1000 and tax 70 pass
            // every clause, supplies 0 and tax 50 hit the third clause, and 500 and 500 hit the
            // last.
            if ((stdSupplies > Decimal.Zero && outputTax < Decimal.Zero)
                || (stdSupplies != Decimal.Zero && outputTax == Decimal.Zero)
                || (stdSupplies == Decimal.Zero && outputTax != Decimal.Zero)
                || stdSupplies < outputTax
                || stdSupplies == outputTax)
            {
                if (!chkGrp1_1.Checked && !chkGrp1_2.Checked && !chkGrp1_3.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Output tax should be less than standard-rated supplies. Please re-enter the value of output tax due." + Environment.NewLine +
                        "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                        " - GST on Bad Debt Recovery" + Environment.NewLine +
                        " - GST collected prior to registration" + Environment.NewLine +
                        " - Others, please specify reasons");
                    return false;
                }
                // Choosing "Other Reasons" requires its text box to be non-empty; the two fixed
                // reasons need no text.
                if (chkGrp1_3.Checked && txtGrp1_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            // Group 2 compares taxable purchases (box 5), input tax (box 7) and the scheme value
            // (box 9). The group 3 check below reuses the same purchases and scheme values.
            decimal purchases = NorsaVexConvert.ToDecimal(txtBox05.Text);
            decimal inputTax = NorsaVexConvert.ToDecimal(txtBox07.Text);
            decimal schemeValue = NorsaVexConvert.ToDecimal(txtBox09.Text);
            // Example: purchases 10000, input tax 700 and scheme 0 pass. Keeping input tax 700 but
            // setting scheme to 10000, equal to purchases, hits the third clause and needs a group
            // 2 reason.
            if (purchases < inputTax
                || (inputTax != Decimal.Zero && purchases == Decimal.Zero)
                || (inputTax != Decimal.Zero && schemeValue == purchases))
            {
                if (!chkGrp2_1.Checked && !chkGrp2_2.Checked && !chkGrp2_3.Checked && !chkGrp2_4.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Input tax and refunds claimed should be less than taxable purchases. Please re-enter the value of input tax and refunds claimed." + Environment.NewLine +
                        "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                        " - Tourist Refund" + Environment.NewLine +
                        " - Bad Debts Relief" + Environment.NewLine +
                        " - Credit Notes" + Environment.NewLine +
                        " - Others, please specify reasons");
                    return false;
                }
                if (chkGrp2_4.Checked && txtGrp2_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            // Group 3 applies only when a scheme value is entered. Purchases of 10000 against a
            // scheme value of 12000 require a Credit Notes or Other reason.
            if (schemeValue != Decimal.Zero && purchases < schemeValue)
            {
                if (!chkGrp3_1.Checked && !chkGrp3_2.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures. Please re-enter the value of taxable purchases." + Environment.NewLine +
                        "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                        " - Credit Notes" + Environment.NewLine +
                        " - Others, please specify reasons");
                    return false;
                }
                if (chkGrp3_2.Checked && txtGrp3_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            // Each Yes/No pair shares a panel and has only two buttons, so !radNo_N.Checked means
            // Yes is chosen. Answering Yes to claims 10 to 12 with zero input tax fails first;
            // after that, answering No while the matching amount box is nonzero fails.
            if (!radNo_10.Checked && inputTax == Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Input tax and refund claims should not be Nil if you are claiming for Tourist Refund.");
                return false;
            }
            else if (!radNo_11.Checked && inputTax == Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Input tax and refund claims should not be Nil if you are claiming for Bad debt relief claim.");
                return false;
            }
            else if (!radNo_12.Checked && inputTax == Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Input tax and refund claims should not be Nil if you are claiming for Pre-registration claim.");
                return false;
            }
            else if (radNo_10.Checked && NorsaVexConvert.ToDecimal(txtBox10.Text) != Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Please select Yes if you are claiming for Tourist Refund.");
                return false;
            }
            else if (radNo_11.Checked && NorsaVexConvert.ToDecimal(txtBox11.Text) != Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Please select Yes if you are claiming for Bad debt relief claim.");
                return false;
            }
            else if (radNo_12.Checked && NorsaVexConvert.ToDecimal(txtBox12.Text) != Decimal.Zero)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Please select Yes if you are claiming for Pre-registration claim.");
                return false;
            }
            else if (_GST._dtPeriodStart < new DateTime(2020, 1, 1) && (radYes_14.Checked || radYes_15.Checked))
            {
                // The period start comes from Generate. If Generate was never called it is
                // DateTime.MinValue, which is earlier than 2020-01-01, so any Yes on box 14 or 15
                // fails here.
                NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Invalid input.");
                return false;
            }
            else
            {
                // The IGDS checks run only when Yes is chosen. di is the deferred import GST
                // payable (box 17) and dj is the value of goods imported (box 19).
                if (radYes_IGDS.Checked)
                {
                    decimal di = NorsaVexConvert.ToDecimal(txtBox17.Text);
                    decimal dj = NorsaVexConvert.ToDecimal(txtBox19.Text);
                    // The checks reject a negative payable against a positive goods value, and a
                    // value on only one side, in either direction.
                    if (di < Decimal.Zero && dj > Decimal.Zero)
                    {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", 
                            "Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.");
                        return false;
                    }
                    else if (di == Decimal.Zero && dj != Decimal.Zero)
                    {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission",
                            "Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.");
                        return false;
                    }
                    else if (dj == Decimal.Zero && di != Decimal.Zero)
                    {
                        NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission",
                            "As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.");
                        return false;
                    }
                    else if ((dj < Decimal.Zero && di > Decimal.Zero) || (dj < Decimal.Zero && di < Decimal.Zero && di <= dj) || (dj > Decimal.Zero && di > Decimal.Zero && di >= dj))
                    {
                        // The goods value has to exceed the payable in the same sign. Example: di
                        // 700 and dj 10000 pass, while di 10000 and dj 700 fail. With both
                        // negative, di -100 and dj -50 fail because di <= dj, and di -50 and dj
                        // -100 pass.
                        NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission",
                            "Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.");
                        return false;
                    }
                }
                // Only the character count is tested, so "61234567" passes and "6123 4567", at
                // nine characters, fails. An empty box has length 0 and is reported with this
                // message before the empty-field checks below.
                if (txtTel.Text.Length != 8)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Telephone number entered must be a 8-digit local number.");
                    return false;
                }
                else if (txtDesignation.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Designation cannot be empty.");
                    return false;
                }
                else if (txtName.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Contact Person cannot be empty.");
                    return false;
                }
                else if (txtTel.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Contact Tel. No. cannot be empty.");
                    return false;
                }
                else if (txtEmail.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F8 Submission", "Contact Email cannot be empty.");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Each question's Yes and No buttons sit alone in their own small panel, so WinForms
        /// treats each pair as a separate exclusive group. Both handlers of a pair run the same
        /// test on the Yes button: Yes enables the amount box, and No disables it and empties it so
        /// a stale amount is not submitted.
        /// </summary>
        private void radYes_10_Click(object sender, EventArgs e)
        {
            if (radYes_10.Checked)
                txtBox10.Enabled = true;
            else
            {
                txtBox10.Enabled = false;
                txtBox10.Text = "";
            }
        }

        /// <summary>
        /// Runs the same logic as the Yes handler, so clicking No reaches the else branch and
        /// empties box 10.
        /// </summary>
        private void radNo_10_Click(object sender, EventArgs e)
        {
            if (radYes_10.Checked)
                txtBox10.Enabled = true;
            else
            {
                txtBox10.Enabled = false;
                txtBox10.Text = "";
            }
        }

        private void radYes_11_Click(object sender, EventArgs e)
        {
            if (radYes_11.Checked)
                txtBox11.Enabled = true;
            else
            {
                txtBox11.Enabled = false;
                txtBox11.Text = "";
            }
        }

        private void radNo_11_Click(object sender, EventArgs e)
        {
            if (radYes_11.Checked)
                txtBox11.Enabled = true;
            else
            {
                txtBox11.Enabled = false;
                txtBox11.Text = "";
            }
        }

        private void radYes_12_Click(object sender, EventArgs e)
        {
            if (radYes_12.Checked)
                txtBox12.Enabled = true;
            else
            {
                txtBox12.Enabled = false;
                txtBox12.Text = "";
            }
        }

        private void radNo_12_Click(object sender, EventArgs e)
        {
            if (radYes_12.Checked)
                txtBox12.Enabled = true;
            else
            {
                txtBox12.Enabled = false;
                txtBox12.Text = "";
            }
        }

        private void radYes_14_Click(object sender, EventArgs e)
        {
            if (radYes_14.Checked)
                txtBox14.Enabled = true;
            else
            {
                txtBox14.Enabled = false;
                txtBox14.Text = "";
            }
        }

        private void radNo_14_Click(object sender, EventArgs e)
        {
            if (radYes_14.Checked)
                txtBox14.Enabled = true;
            else
            {
                txtBox14.Enabled = false;
                txtBox14.Text = "";
            }
        }

        private void radYes_15_Click(object sender, EventArgs e)
        {
            if (radYes_15.Checked)
                txtBox15.Enabled = true;
            else
            {
                txtBox15.Enabled = false;
                txtBox15.Text = "";
            }
        }

        private void radNo_15_Click(object sender, EventArgs e)
        {
            if (radYes_15.Checked)
                txtBox15.Enabled = true;
            else
            {
                txtBox15.Enabled = false;
                txtBox15.Text = "";
            }
        }

        /// <summary>
        /// Choosing Yes seeds the IGDS section: box 16 copies the net GST text from box 8, box 17
        /// starts at "0.00", box 18 is their sum and box 19 starts at "0". Choosing No disables and
        /// empties all four.
        /// </summary>
        private void radYes_IGDS_Click(object sender, EventArgs e)
        {
            if (radYes_IGDS.Checked)
            {
                txtBox16.Enabled = true;
                txtBox16.Text = txtBox08.Text;
                txtBox17.Enabled = true;
                txtBox17.Text = "0.00";
                txtBox18.Enabled = true;
                // The sum uses the format "0.00", without thousands separators. If box 16 parses
                // to 3500.50 and box 17 to 0, box 18 shows "3500.50".
                decimal dd = JALRABEXConvert.ToDecimal(txtBox16.Text) + JALRABEXConvert.ToDecimal(txtBox17.Text);
                txtBox18.Text = dd.ToString("0.00");
                txtBox19.Enabled = true;
                txtBox19.Text = "0";
            }
            else
            {
                txtBox16.Enabled = false;
                txtBox16.Text = "";
                txtBox17.Enabled = false;
                txtBox17.Text = "";
                txtBox18.Enabled = false;
                txtBox18.Text = "";
                txtBox19.Enabled = false;
                txtBox19.Text = "";
            }
        }

        /// <summary>
        /// Uses the same enable and clear rule as the Yes handler but never reseeds values, so any
        /// values already in boxes 16 to 19 stay as they are when the Yes branch is taken.
        /// </summary>
        private void radNo_IGDS_Click(object sender, EventArgs e)
        {
            if (radYes_IGDS.Checked)
            {
                txtBox16.Enabled = true;
                txtBox17.Enabled = true;
                txtBox18.Enabled = true;
                txtBox19.Enabled = true;
            }
            else
            {
                txtBox16.Enabled = false;
                txtBox16.Text = "";
                txtBox17.Enabled = false;
                txtBox17.Text = "";
                txtBox18.Enabled = false;
                txtBox18.Text = "";
                txtBox19.Enabled = false;
                txtBox19.Text = "";
            }
        }

        /// <summary>
        /// The reason box follows its "Other Reasons" checkbox and is emptied when unchecked, so
        /// ValidateFrontend and FillForm never see reason text for an option that is off. The
        /// handlers for groups 2 and 3 below work the same way.
        /// </summary>
        private void chkGrp1_3_Click(object sender, EventArgs e)
        {
            txtGrp1_Reason.Enabled = chkGrp1_3.Checked;
            if (!txtGrp1_Reason.Enabled) txtGrp1_Reason.Text = "";
        }

        private void chkGrp2_4_Click(object sender, EventArgs e)
        {
            txtGrp2_Reason.Enabled = chkGrp2_4.Checked;
            if (!txtGrp2_Reason.Enabled) txtGrp2_Reason.Text = "";
        }

        private void chkGrp3_2_Click(object sender, EventArgs e)
        {
            txtGrp3_Reason.Enabled = chkGrp3_2.Checked;
            if (!txtGrp3_Reason.Enabled) txtGrp3_Reason.Text = "";
        }
        
        /// <summary>
        /// After focus leaves the box, the typed value is rewritten as a whole number with
        /// separators; "1234567" becomes "1,234,567". The handlers for boxes 14, 15 and 19 do the
        /// same, and those for boxes 10 to 12 keep two decimals.
        /// </summary>
        private void txtBox09_Validated(object sender, EventArgs e)
        {
            Int32 dc = JALRABEXConvert.ToInt32(txtBox09.Text);
            txtBox09.Text = dc.ToString("#,##0");
        }

        private void txtBox10_Validated(object sender, EventArgs e)
        {
            Decimal dc = JALRABEXConvert.ToDecimal(txtBox10.Text);
            txtBox10.Text = dc.ToString("#,##0.00");
        }

        private void txtBox11_Validated(object sender, EventArgs e)
        {
            Decimal dc = JALRABEXConvert.ToDecimal(txtBox11.Text);
            txtBox11.Text = dc.ToString("#,##0.00");
        }

        private void txtBox12_Validated(object sender, EventArgs e)
        {
            Decimal dc = JALRABEXConvert.ToDecimal(txtBox12.Text);
            txtBox12.Text = dc.ToString("#,##0.00");
        }

        private void txtBox14_Validated(object sender, EventArgs e)
        {
            Int32 dc = JALRABEXConvert.ToInt32(txtBox14.Text);
            txtBox14.Text = dc.ToString("#,##0");
        }

        private void txtBox15_Validated(object sender, EventArgs e)
        {
            Int32 dc = JALRABEXConvert.ToInt32(txtBox15.Text);
            txtBox15.Text = dc.ToString("#,##0");
        }

        /// <summary>
        /// Does not reformat box 17 itself. It recomputes box 18 as box 16 plus box 17, so the
        /// total follows each edit of the deferred payable; 3500.50 plus 200 shows "3700.50".
        /// </summary>
        private void txtBox17_Validated(object sender, EventArgs e)
        {
            decimal dd = JALRABEXConvert.ToDecimal(txtBox16.Text) + JALRABEXConvert.ToDecimal(txtBox17.Text);
            txtBox18.Text = dd.ToString("0.00");
        }

        private void txtBox19_Validated(object sender, EventArgs e)
        {
            Int32 dc = JALRABEXConvert.ToInt32(txtBox19.Text);
            txtBox19.Text = dc.ToString("#,##0");
        }

        #endregion
    }
}
