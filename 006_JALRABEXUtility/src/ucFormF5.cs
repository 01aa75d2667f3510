/*
 * Presents a GST F5 return as one tall WinForms control and moves figures between a
 * NorsaVexGstReturn object and on-screen boxes numbered 1 to 19, plus declaration and reason
 * sections. Generate fills the header and stores the tax reference and period on the private
 * return. LoadData shows figures from another return object, and GetJson copies the boxes back
 * into the private return through FillForm before serialising it. ValidateFrontend reads the boxes
 * directly and also reads the period start that Generate stored, so Generate must run first.
 * Yes/No pairs and Other Reasons check boxes enable their linked text boxes and blank them when
 * switched off, and Validated handlers reformat amounts when the user leaves a box.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace JALRABEX.Utility
{
    /// <summary>
    /// Lays out every section at a fixed position inside a 700 by 1600 pixel area. All working
    /// state lives in the child controls and in _GST.
    /// </summary>
    public class ucFormF5 : UserControl
    {

        private Label lblTitle;
        private Label lblName;
        private Label lblSeperator;
        /// <summary>
        /// Receives the filled-in header text from Generate, and Clear blanks it again.
        /// </summary>
        private Label lblInfo;
        private Panel pSupplies;
        private Label norsaVexLabel52;
        private Label norsaVexLabel51;
        private Label norsaVexLabel50;
        private Label norsaVexLabel49;
        /// <summary>
        /// Box 4 is read-only. LoadData sets it to box 1 plus box 2 plus box 3, and FillForm never
        /// reads it back, so it is display only.
        /// </summary>
        private ccTextBox txtBox04;
        private ccTextBox txtBox03;
        private ccTextBox txtBox02;
        private ccTextBox txtBox01;
        private Label norsaVexLabel43;
        private Label norsaVexLabel42;
        private Label norsaVexLabel41;
        private Label norsaVexLabel40;
        private Label norsaVexLabel11;
        private Label norsaVexLabel10;
        private Label norsaVexLabel9;
        private Label norsaVexLabel8;
        private Label norsaVexLabel7;
        private Label norsaVexLabel6;
        private Label norsaVexLabel5;
        private Label norsaVexLabel4;
        private Label norsaVexLabel1;
        private Panel pPurchases;
        private ccTextBox txtBox05;
        private Label norsaVexLabel44;
        private Label norsaVexLabel14;
        private Label norsaVexLabel13;
        private Label norsaVexLabel12;
        private Label norsaVexLabel2;
        private Label norsaVexLabel53;
        private Panel pTaxes;
        /// <summary>
        /// Box 8 is read-only. LoadData sets it to box 6 minus box 7, and radYes_IGDS_Click copies
        /// its text into box 16.
        /// </summary>
        private ccTextBox txtBox08;
        private ccTextBox txtBox07;
        private ccTextBox txtBox06;
        private Label norsaVexLabel47;
        private Label norsaVexLabel46;
        private Label norsaVexLabel45;
        private Label norsaVexLabel20;
        private Label norsaVexLabel19;
        private Label norsaVexLabel18;
        private Label norsaVexLabel17;
        private Label norsaVexLabel16;
        private Label norsaVexLabel15;
        private Label norsaVexLabel3;
        private Panel pScheme;
        private Label norsaVexLabel92;
        private Label norsaVexLabel93;
        private Label norsaVexLabel94;
        private Label norsaVexLabel95;
        private Label norsaVexLabel96;
        private Panel pClaims;
        private Panel norsaVexPanel3;
        /// <summary>
        /// Each Yes/No pair sits in its own small panel, so WinForms treats every pair as a
        /// separate exclusive group. The number suffix names the box whose amount the pair gates.
        /// </summary>
        private RadioButton radNo_12;
        private RadioButton radYes_12;
        private Panel norsaVexPanel2;
        private RadioButton radNo_11;
        private RadioButton radYes_11;
        private Panel norsaVexPanel1;
        private RadioButton radNo_10;
        private RadioButton radYes_10;
        private ccTextBox txtBox12;
        private Label norsaVexLabel61;
        private ccTextBox txtBox11;
        private Label norsaVexLabel59;
        private ccTextBox txtBox10;
        private Label norsaVexLabel57;
        private Label norsaVexLabel35;
        private Label norsaVexLabel34;
        private Label norsaVexLabel33;
        private Label norsaVexLabel27;
        private Label norsaVexLabel26;
        private Label norsaVexLabel25;
        private Label norsaVexLabel24;
        private Panel pRevenue;
        private Label norsaVexLabel62;
        private ccTextBox txtBox13;
        private Label norsaVexLabel63;
        private Label norsaVexLabel36;
        private Label norsaVexLabel29;
        private Label norsaVexLabel28;
        private Panel pReverse;
        private Panel norsaVexPanel5;
        private RadioButton radNo_15;
        private RadioButton radYes_15;
        private Panel norsaVexPanel4;
        private RadioButton radNo_14;
        private RadioButton radYes_14;
        private Label norsaVexLabel66;
        private ccTextBox txtBox15;
        private Label norsaVexLabel67;
        private Label norsaVexLabel64;
        private ccTextBox txtBox14;
        private Label norsaVexLabel65;
        private Label norsaVexLabel39;
        private Label norsaVexLabel38;
        private Label norsaVexLabel37;
        private Label norsaVexLabel32;
        private Label norsaVexLabel31;
        private Label norsaVexLabel30;
        private Panel pIGDS;
        private Panel norsaVexPanel6;
        /// <summary>
        /// This pair gates boxes 16 to 19 through radYes_IGDS_Click and radNo_IGDS_Click, which
        /// enable, prefill or blank those boxes.
        /// </summary>
        private RadioButton radNo_IGDS;
        private RadioButton radYes_IGDS;
        private Label norsaVexLabel78;
        private ccTextBox txtBox19;
        private Label norsaVexLabel79;
        /// <summary>
        /// Box 18 is read-only. It is recalculated as box 16 plus box 17 when IGDS Yes is clicked
        /// and whenever box 17 is validated.
        /// </summary>
        private ccTextBox txtBox18;
        private Label norsaVexLabel56;
        private ccTextBox txtBox17;
        private Label norsaVexLabel58;
        private ccTextBox txtBox16;
        private Label norsaVexLabel60;
        private Label norsaVexLabel77;
        private Label norsaVexLabel76;
        private Label norsaVexLabel75;
        private Label norsaVexLabel74;
        private Label norsaVexLabel73;
        private Label norsaVexLabel71;
        private Label norsaVexLabel70;
        private Label norsaVexLabel69;
        private Label norsaVexLabel68;
        private Label norsaVexLabel54;
        private Panel norsaVexPanel7;
        /// <summary>
        /// ValidateFrontend passes only when both declaration boxes are checked.
        /// </summary>
        private ccCheckBox chkUnderstand;
        private ccCheckBox chkDeclare;
        private ccTextBox txtEmail;
        private ccTextBox txtTel;
        private ccTextBox txtName;
        private ccTextBox txtDesignation;
        private Label norsaVexLabel84;
        private Label norsaVexLabel85;
        private Label norsaVexLabel86;
        private Label norsaVexLabel87;
        private Label norsaVexLabel80;
        private Label norsaVexLabel81;
        private Label norsaVexLabel82;
        private Label norsaVexLabel83;
        private Label norsaVexLabel72;
        private Panel norsaVexPanel8;
        private ccTextBox txtGrp3_Reason;
        private ccCheckBox chkGrp2_4;
        private ccCheckBox chkGrp3_2;
        private ccCheckBox chkGrp3_1;
        private ccTextBox txtGrp2_Reason;
        private ccCheckBox chkGrp2_3;
        private ccCheckBox chkGrp2_2;
        private ccCheckBox chkGrp2_1;
        /// <summary>
        /// In each reason group, the Other check box enables the free-text reason below it.
        /// ValidateFrontend requires that text only while the Other box is checked.
        /// </summary>
        private ccTextBox txtGrp1_Reason;
        private ccCheckBox chkGrp1_3;
        private ccCheckBox chkGrp1_2;
        private ccCheckBox chkGrp1_1;
        private Label norsaVexLabel91;
        private Label norsaVexLabel90;
        private Label norsaVexLabel89;
        private Label norsaVexLabel88;
        /// <summary>
        /// Box 9 is the only box from 1 to 9 that the designer leaves editable, and
        /// txtBox09_Validated reformats it.
        /// </summary>
        private ccTextBox txtBox09;

        /// <summary>
        /// Dispose disposes this container when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds every child control before any public method can touch them. The designer
        /// defaults are No on each pair, with the linked amount boxes disabled.
        /// </summary>
        public ucFormF5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One return object per control. Generate and FillForm write into it, and GetJson
        /// serialises it. LoadData only reads the object it is passed and leaves this one
        /// untouched.
        /// </summary>
        private NorsaVexGstReturn _GST = new NorsaVexGstReturn(NorsaVexGstReturnType.F5);

        /// <summary>
        /// Generate replaces the bracketed placeholders. The blank lines between them line up with
        /// the four captions in lblName and the colons in lblSeperator.
        /// </summary>
        private string _HeaderText = "[Company]\n\n[TaxReference]\n\n[GstRegistraton]\n\n[Period]";

        /// <summary>
        /// Resets values only. Setting Checked from code does not raise Click, so the Enabled and
        /// ReadOnly states of the amount and reason boxes stay as they were.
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

            // Both radios of each pair are set explicitly instead of relying on the panel's mutual
            // exclusion.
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
        /// Formats the period as two ISO dates, for example 1 Jan 2021 and 31 Mar 2021 give
        /// "2021-01-01 to 2021-03-31".
        /// </summary>
        public void Generate(string company, string taxref, string gstref, DateTime dtstart, DateTime dtend)
        {
            string period = dtstart.ToString("yyyy-MM-dd") + " to " + dtend.ToString("yyyy-MM-dd");

            // String.Replace swaps every occurrence of each placeholder. For example, a company
            // value of "ACME" turns the first line of the header into "ACME".
            this.lblInfo.Text = _HeaderText.Replace("[Company]", company).
                                        Replace("[TaxReference]", taxref).
                                        Replace("[GstRegistraton]", gstref).
                                        Replace("[Period]", period);

            // Only these three values reach _GST. The company and GST registration number are
            // displayed but not stored. ValidateFrontend later compares _dtPeriodStart against 1
            // Jan 2020.
            _GST._taxRefNo = taxref;
            _GST._dtPeriodStart = dtstart;
            _GST._dtPeriodEnd = dtend;

        }

        /// <summary>
        /// Whole-dollar boxes use "#,##0" and tax boxes use "#,##0.00". Both take group and decimal
        /// separators from the current culture.
        /// </summary>
        public void LoadData(NorsaVexGstReturn gst)
        {
            txtBox01.Text = gst._totStdSupply.ToString("#,##0");
            txtBox02.Text = gst._totZeroSupply.ToString("#,##0");
            txtBox03.Text = gst._totExemptSupply.ToString("#,##0");
            // Box 4 is computed here, not taken from the object. For example, 100,000 + 20,000 +
            // 5,000 shows as "125,000".
            txtBox04.Text = (gst._totStdSupply + gst._totZeroSupply + gst._totExemptSupply).ToString("#,##0");
            txtBox05.Text = gst._totTaxPurchase.ToString("#,##0");
            txtBox06.Text = gst._outputTaxDue.ToString("#,##0.00");
            txtBox07.Text = gst._inputTaxRefund.ToString("#,##0.00");
            // Box 8 is output tax minus input tax. For example, 7,000.00 - 2,500.50 shows
            // "4,499.50", and 1,000.00 - 1,500.00 shows "-500.00".
            txtBox08.Text = (gst._outputTaxDue - gst._inputTaxRefund).ToString("#,##0.00");
            txtBox09.Text = gst._totValueScheme.ToString("#,##0");
            // Each Yes/No pair is driven from one flag, so exactly one radio of the pair ends up
            // checked.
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

            // Declaration and contact fields are copied as plain text and flags, with no
            // formatting.
            chkDeclare.Checked = gst._declareTrueCompleteChk;
            chkUnderstand.Checked = gst._declareIncRtnFalseInfoChk;
            txtDesignation.Text = gst._declarantDesgtn;
            txtName.Text = gst._contactPerson;
            txtTel.Text = gst._contactNumber;
            txtEmail.Text = gst._contactEmail;

            // The reason check boxes mirror the object's flags one to one. The reason text is
            // shown even if its Other flag is false.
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
        /// Copies every editable box back into _GST. Whole-dollar boxes go through
        /// NorsaVexConvert.ToInt and tax amounts through ToDecimal. The derived boxes 4, 8, 16 and
        /// 18 are not copied.
        /// </summary>
        public void FillForm()
        {

            _GST._totStdSupply = NorsaVexConvert.ToInt(txtBox01.Text);
            _GST._totZeroSupply = NorsaVexConvert.ToInt(txtBox02.Text);
            _GST._totExemptSupply = NorsaVexConvert.ToInt(txtBox03.Text);
            _GST._totTaxPurchase = NorsaVexConvert.ToInt(txtBox05.Text);
            _GST._outputTaxDue = NorsaVexConvert.ToDecimal(txtBox06.Text);
            _GST._inputTaxRefund = NorsaVexConvert.ToDecimal(txtBox07.Text);
            _GST._totValueScheme = NorsaVexConvert.ToInt(txtBox09.Text);
            // Only the Yes radio of each pair is read, and the No state is implied by its being
            // unchecked.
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

            // Text fields are stored exactly as typed, with no trimming.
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
        /// Calls FillForm first so the JSON reflects what is on screen now, not the last object
        /// passed to LoadData. The reference and period come from the earlier Generate call.
        /// </summary>
        public string GetJson()
        {
            this.FillForm();

            return _GST.GenerateJson();
        }

        private void radOption_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;

            switch (rad.Name)
            {
                case "radYes_10":
                case "radNo_10":
                    if (radYes_10.Checked) txtBox10.ReadOnly = false;
                    else
                    {
                        txtBox10.ReadOnly = true;
                        txtBox10.Text = "";
                    }

                    break;

                case "radYes_11":
                case "radNo_11":
                    if (radYes_11.Checked) txtBox11.ReadOnly = false;
                    else
                    {
                        txtBox11.ReadOnly = true;
                        txtBox11.Text = "";
                    }

                    break;

                case "radYes_12":
                case "radNo_12":
                    if (radYes_12.Checked) txtBox12.ReadOnly = false;
                    else
                    {
                        txtBox12.ReadOnly = true;
                        txtBox12.Text = "";
                    }

                    break;

                case "radYes_14":
                case "radNo_14":
                    if (radYes_14.Checked) txtBox14.ReadOnly = false;
                    else
                    {
                        txtBox14.ReadOnly = true;
                        txtBox14.Text = "";
                    }

                    break;

                case "radYes_15":
                case "radNo_15":
                    if (radYes_15.Checked) txtBox15.ReadOnly = false;
                    else
                    {
                        txtBox15.ReadOnly = true;
                        txtBox15.Text = "";
                    }

                    break;


                case "radYes_IGDS":
                case "radNo_IGDS":
                    if (radYes_IGDS.Checked)
                    {
                        txtBox17.ReadOnly = false;
                        txtBox19.ReadOnly = false;
                    }
                    else
                    {
                        txtBox17.ReadOnly = true;
                        txtBox19.ReadOnly = true;

                        txtBox16.Text = "";
                        txtBox17.Text = "";
                        txtBox18.Text = "";
                        txtBox19.Text = "";
                    }

                    break;

            }
        }

        private bool Contain_ESN33
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing one message box
        /// and returning false. It returns true only when every check passes. It parses the text
        /// boxes itself, so it does not depend on FillForm having run.
        /// </summary>
        public bool ValidateFrontend()
        {

            // GSTR1087 : Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.

            if (NorsaVexConvert.ToDecimal(txtBox07.Text) > 0 && NorsaVexConvert.ToDecimal(txtBox03.Text) != 0 && this.Contain_ESN33)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.");
                return false;
            }

            //# Section: Revenue
            //GSTR1115 : Revenue for the accounting period box is empty. Please re-enter the figure.
            if (txtBox13.Text == "")
            {
                // The check compares against the empty string, so any non-empty text passes. Box
                // 13 is read-only, so its text normally comes from LoadData.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Revenue for the accounting period box is not entered with figure.");
                return false;
            }

            //# Section: Figure 6 and Figure 1
            //GSTR0090 : Output tax should be less than standard-rated supplies. Please re-enter the value of output tax due.

            decimal figBox1 = NorsaVexConvert.ToDecimal(txtBox01.Text);
            // Box 1 holds the standard-rated supplies and box 6 the output tax due on them.
            decimal figBox6 = NorsaVexConvert.ToDecimal(txtBox06.Text);

            // Flags output tax that is not strictly below standard-rated supplies, or that is zero
            // or negative against positive supplies. For example, box 1 = 100,000 with box 6 =
            // 7,000 passes every clause. Box 1 = 0 with box 6 = 50 fails, and so does box 1 = 500
            // with box 6 = 500.
            if ((figBox1 > 0 && figBox6 < 0) || (figBox1 != 0 && figBox6 == 0) || (figBox1 == 0 && figBox6 != 0) || figBox1 < figBox6 || (figBox1 == figBox6))
            {
                // A flagged case still passes if any group 1 reason is ticked. When Other is
                // ticked, its reason text must also be non-empty.
                if (!chkGrp1_1.Checked && !chkGrp1_2.Checked && !chkGrp1_3.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Output tax should be less than standard-rated supplies. Please re-enter the value of output tax due." + Environment.NewLine +
                                   "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                                   " - GST on Bad Debt Recovery" + Environment.NewLine +
                                   " - GST collected prior to registration" + Environment.NewLine +
                                   " - Others, please specify reasons");
                    return false;
                }
                else if (chkGrp1_3.Checked && txtGrp1_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            //# Section: Figure 8
            //GSTR0112 : Input tax and refunds claimed should be less than taxable purchases. Please re-enter the value of input tax and refunds claimed.
            decimal figBox5 = NorsaVexConvert.ToDecimal(txtBox05.Text);
            decimal figBox7 = NorsaVexConvert.ToDecimal(txtBox07.Text);
            // Box 5 is taxable purchases, box 7 is input tax claimed and box 9 is the scheme
            // value. The group 2 and group 3 checks below share these.
            decimal figBox9 = NorsaVexConvert.ToDecimal(txtBox09.Text);


            // For example, box 5 = 10,000 with box 7 = 12,000 trips the check, as does box 7 = 700
            // with box 9 and box 5 both 10,000. Box 5 = 10,000, box 7 = 700 and box 9 = 0 passes.
            if ((figBox5 < figBox7) || (figBox7 != 0 && figBox5 == 0) || (figBox7 != 0 && figBox9 == figBox5))
            {
                // Any group 2 reason excuses the mismatch. Choosing Other then also needs reason
                // text.
                if (!chkGrp2_1.Checked && !chkGrp2_2.Checked && !chkGrp2_3.Checked && !chkGrp2_4.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax and refunds claimed should be less than taxable purchases. Please re-enter the value of input tax and refunds claimed." + Environment.NewLine +
                                   "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                                   " - Tourist Refund" + Environment.NewLine +
                                   " - Bad Debts Relief" + Environment.NewLine +
                                   " - Credit Notes" + Environment.NewLine +
                                   " - Others, please specify reasons");
                    return false;
                }
                else if (chkGrp2_4.Checked && txtGrp2_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            //# Section: Figure 8a
            //GSTR0113 : Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures. Please re-enter the value of taxable purchases.
            if (figBox9 != 0 && figBox5 < figBox9)
            {
                // Reached when box 9 is non-zero and exceeds box 5, for example box 9 = 20,000
                // against box 5 = 15,000. A group 3 reason excuses it, and Other needs text.
                if (!chkGrp3_1.Checked && !chkGrp3_2.Checked)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be greater than MES/3PL/Other Approved Schemes figures. Please re-enter the value of taxable purchases." + Environment.NewLine +
                                   "Otherwise, please indicate reasons by clicking on the following:" + Environment.NewLine +
                                   " - Credit Notes" + Environment.NewLine +
                                   " - Others, please specify reasons");
                    return false;
                }
                else if (chkGrp3_2.Checked && txtGrp3_Reason.Text == "")
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Reason cannot be null.");
                    return false;
                }
            }

            //# Section: Figure 10
            //GSTR0129 : Input tax and refund claims should not be Nil if you are claiming for Tourist Refund.
            if (!radNo_10.Checked && figBox7 == 0)
            {
                // The test uses !radNo rather than radYes, which agrees while one radio of the
                // pair is checked. Answering Yes to a box 7 claim requires box 7 to be non-zero.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax and refund claims should not be Nil if you are claiming for Tourist Refund.");
                return false;
            }

            //# Section: Figure 11
            //GSTR0130 : Input tax and refund claims should not be Nil if you are claiming for Bad debt relief claim.
            if (!radNo_11.Checked && figBox7 == 0)
            {
                // Same rule as for box 10, applied to the bad debt relief pair.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax and refund claims should not be Nil if you are claiming for Bad debt relief claim.");
                return false;
            }

            //# Section: Figure 12
            //GSTR0132 : Input tax and refund claims should not be Nil if you are claiming for Pre-registration claim.
            if (!radNo_12.Checked && figBox7 == 0)
            {
                // Same rule again, for the pre-registration claim pair.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Input tax and refund claims should not be Nil if you are claiming for Pre-registration claim.");
                return false;
            }

            //# Section: Figure 13
            //GSTR0133 : Please select Yes if you are claiming for Tourist Refund.
            decimal figBox10 = NorsaVexConvert.ToDecimal(txtBox10.Text);
            // The reverse rule is that No with a non-zero amount fails, for example No on box 10
            // with 150.00 entered. The No click handlers blank the amount, so typed values do not
            // survive a switch to No.
            if (radNo_10.Checked && figBox10 != 0)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Please select Yes if you are claiming for Tourist Refund.");
                return false;
            }

            //# Section: Figure 13
            //GSTR0136 : Please select Yes if you are claiming for Bad debt relief claim.
            decimal figBox11 = NorsaVexConvert.ToDecimal(txtBox11.Text);
            // Box 11 follows the same No-with-amount rule.
            if (radNo_11.Checked && figBox11 != 0)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Please select Yes if you are claiming for Bad debt relief claim.");
                return false;
            }

            //# Section: Figure 13
            //GSTR0134 : Please select Yes if you are claiming for Pre-registration claim.
            decimal figBox12 = NorsaVexConvert.ToDecimal(txtBox12.Text);
            // Box 12 follows the same No-with-amount rule.
            if (radNo_12.Checked && figBox12 != 0)
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Please select Yes if you are claiming for Pre-registration claim.");
                return false;
            }

            //# Section: Figure 14 & Figure 15
            //GSTR1114 : Invalid input.

            if (_GST._dtPeriodStart < new DateTime(2020, 1, 1) && (radYes_14.Checked || radYes_15.Checked))
            {
                // Refuses Yes on box 14 or box 15 when the period starts before 1 Jan 2020. The
                // result depends on Generate having stored the period start beforehand.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Invalid input.");
                return false;
            }


            // Section: Figure 17 & Figure 19
            // GSTR1294 : Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.
            // GSTR1295 : Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.
            // GSTR1296 : As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.
            // GSTR1297 : Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.
            if (radYes_IGDS.Checked)
            {
                // These rules run only under IGDS Yes. Box 17 is the deferred import GST payable
                // and box 19 is the total import value.
                decimal figBox17 = NorsaVexConvert.ToDecimal(txtBox17.Text);
                decimal figBox19 = NorsaVexConvert.ToDecimal(txtBox19.Text);

                // The branches are tested in order and the first match wins. For example, box 17 =
                // -10 with box 19 = 5,000 fails here. Box 17 = 0 with box 19 = 5,000 fails on the
                // next branch.
                if (figBox17 < 0 && figBox19 > 0)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS is in positive value, deferred import GST payable should not be in negative value. Please re-enter value.");
                    return false;
                }
                else if (figBox17 == 0 && figBox19 != 0)
                {
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS is completed; deferred import GST payable should not be zero value. Please re-enter value.");
                    return false;
                }
                else if (figBox19 == 0 && figBox17 != 0)
                {
                    // Box 17 is non-zero while box 19 is zero, for example 30.00 against 0.
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "As deferred import GST payable is completed, Total value of goods imported under IGDS should not be zero value. Please re-enter the value.");
                    return false;
                }
                else if ((figBox19 < 0 && figBox17 > 0) || (figBox19 < 0 && figBox17 < 0 && figBox17 <= figBox19) || (figBox19 > 0 && figBox17 > 0 && figBox17 >= figBox19))
                {
                    // The tax must stay smaller in size than the import value on the same sign.
                    // Box 19 = 5,000 with box 17 = 5,000 fails. Box 19 = -1,000 with box 17 =
                    // -1,200 fails. Box 19 = -1,000 with box 17 = -50 passes, and so does box 19 =
                    // 100,000 with box 17 = 7,000.
                    NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Total value of goods imported under IGDS should be more than deferred import GST payable. Please re-enter the value.");
                    return false;
                }
            }


            //# Section: Declaration - Contact Details
            //GSTR1129 : Telephone number entered must be a 8-digit local number.

            if (txtTel.Text.Length != 8)
            {
                // Requires exactly eight characters of any kind. The designer also caps the box at
                // eight through MaxLength.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Telephone number entered must be a 8-digit local number.");
                return false;
            }
            else if (txtDesignation.Text == "")
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Designation cannot be empty.");
                return false;
            }
            else if (txtName.Text == "")
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Person cannot be empty.");
                return false;
            }
            else if (txtTel.Text == "")
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Tel. No. cannot be empty.");
                return false;
            }
            else if (txtEmail.Text == "")
            {
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Contact Email cannot be empty.");
                return false;
            }
            else if (!chkDeclare.Checked || !chkUnderstand.Checked)
            {
                // Both declaration check boxes must be ticked, and either one missing fails.
                NorsaVexMessageBox.Show("Submission Failed", "GST F5 Submission", "Both declaration must be checked.");
                return false;
            }


            // Reaching this line means no check above returned early.
            return true;
        }

        /// <summary>
        /// Both handlers of each pair read the Yes radio, not the sender, so either click leaves
        /// the amount box enabled exactly while Yes is checked. Switching to No also blanks the
        /// amount, so the later rule against No with an amount cannot trip on leftover text.
        /// </summary>
        private void radYes_10_Click(object sender, EventArgs e)
        {
            if (radYes_10.Checked) txtBox10.Enabled = true;
            else
            {
                txtBox10.Enabled = false;
                txtBox10.Text = "";
            }
        }

        private void radNo_10_Click(object sender, EventArgs e)
        {
            if (radYes_10.Checked) txtBox10.Enabled = true;
            else
            {
                txtBox10.Enabled = false;
                txtBox10.Text = "";
            }
        }

        /// <summary>
        /// Applies the same enable-and-blank rule to box 11, the bad debt relief amount.
        /// </summary>
        private void radYes_11_Click(object sender, EventArgs e)
        {
            if (radYes_11.Checked) txtBox11.Enabled = true;
            else
            {
                txtBox11.Enabled = false;
                txtBox11.Text = "";
            }
        }

        private void radNo_11_Click(object sender, EventArgs e)
        {
            if (radYes_11.Checked) txtBox11.Enabled = true;
            else
            {
                txtBox11.Enabled = false;
                txtBox11.Text = "";
            }
        }

        /// <summary>
        /// Applies the same enable-and-blank rule to box 12, the pre-registration claim amount.
        /// </summary>
        private void radYes_12_Click(object sender, EventArgs e)
        {
            if (radYes_12.Checked) txtBox12.Enabled = true;
            else
            {
                txtBox12.Enabled = false;
                txtBox12.Text = "";
            }
        }

        private void radNo_12_Click(object sender, EventArgs e)
        {
            if (radYes_12.Checked) txtBox12.Enabled = true;
            else
            {
                txtBox12.Enabled = false;
                txtBox12.Text = "";
            }
        }

        /// <summary>
        /// Box 14 is a whole-dollar amount reformatted by txtBox14_Validated, unlike boxes 10 to
        /// 12, which keep cents.
        /// </summary>
        private void radYes_14_Click(object sender, EventArgs e)
        {
            if (radYes_14.Checked) txtBox14.Enabled = true;
            else
            {
                txtBox14.Enabled = false;
                txtBox14.Text = "";
            }
        }

        private void radNo_14_Click(object sender, EventArgs e)
        {
            if (radYes_14.Checked) txtBox14.Enabled = true;
            else
            {
                txtBox14.Enabled = false;
                txtBox14.Text = "";
            }
        }

        /// <summary>
        /// Box 15 is gated the same way and is also reformatted as whole dollars.
        /// </summary>
        private void radYes_15_Click(object sender, EventArgs e)
        {
            if (radYes_15.Checked) txtBox15.Enabled = true;
            else
            {
                txtBox15.Enabled = false;
                txtBox15.Text = "";
            }
        }

        private void radNo_15_Click(object sender, EventArgs e)
        {
            if (radYes_15.Checked) txtBox15.Enabled = true;
            else
            {
                txtBox15.Enabled = false;
                txtBox15.Text = "";
            }
        }

        /// <summary>
        /// Turning IGDS on prefills the section. Box 16 copies box 8, box 17 starts at "0.00", box
        /// 18 is their sum and box 19 starts at "0". Turning it off disables and blanks all four
        /// boxes.
        /// </summary>
        private void radYes_IGDS_Click(object sender, EventArgs e)
        {
            if (radYes_IGDS.Checked)
            {
                //it should be copied from the F5 form (section 1 box 8). 
                txtBox16.Enabled = true;
                // Box 8's text is copied exactly as displayed, so box 16 shows the same formatting
                // as box 8.
                txtBox16.Text = txtBox08.Text;
                txtBox17.Enabled = true;

                txtBox17.Text = "0.00";
                txtBox18.Enabled = true;
                // For example, box 16 = 250.00 and box 17 = 0.00 give box 18 = "250.00", written
                // with "0.00" and no group separator.
                decimal dFigBox18 = JALRABEXConvert.ToDecimal(txtBox16.Text) + JALRABEXConvert.ToDecimal(txtBox17.Text);
                txtBox18.Text = dFigBox18.ToString("0.00");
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
        /// Checks the Yes state again instead of assuming No. When Yes is off, the four IGDS boxes
        /// are disabled and blanked, so no stale figures reach validation or FillForm.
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
        /// The reason box follows the Other check box. Unticking it blanks the text so an old
        /// reason is not submitted.
        /// </summary>
        private void chkGrp1_3_Click(object sender, EventArgs e)
        {
            txtGrp1_Reason.Enabled = chkGrp1_3.Checked;

            if (!txtGrp1_Reason.Enabled) txtGrp1_Reason.Text = "";
        }

        /// <summary>
        /// Group 2's Other check box is the fourth box, so chkGrp2_4 gates txtGrp2_Reason.
        /// </summary>
        private void chkGrp2_4_Click(object sender, EventArgs e)
        {
            txtGrp2_Reason.Enabled = chkGrp2_4.Checked;

            if (!txtGrp2_Reason.Enabled) txtGrp2_Reason.Text = "";
        }

        /// <summary>
        /// Group 3's Other check box is the second box, so chkGrp3_2 gates txtGrp3_Reason.
        /// </summary>
        private void chkGrp3_2_Click(object sender, EventArgs e)
        {
            txtGrp3_Reason.Enabled = chkGrp3_2.Checked;

            if (!txtGrp3_Reason.Enabled) txtGrp3_Reason.Text = "";
        }

        #region Textbox validation

        /// <summary>
        /// Validated fires after focus leaves the box and validation succeeds. The text is parsed
        /// as a whole number and shown with group separators, for example 1500 becomes "1,500".
        /// </summary>
        private void txtBox09_Validated(object sender, EventArgs e)
        {
            int iAmt = JALRABEXConvert.ToInt32(txtBox09.Text);

            txtBox09.Text = iAmt.ToString("#,##0");
        }

        /// <summary>
        /// Claim amounts keep two decimals, matching the decimal fields in NorsaVexGstReturn.
        /// </summary>
        private void txtBox10_Validated(object sender, EventArgs e)
        {
            // For example, typing 150.5 leaves "150.50" in the box.
            decimal dAmt = JALRABEXConvert.ToDecimal(txtBox10.Text);

            txtBox10.Text = dAmt.ToString("#,##0.00");
        }

        private void txtBox11_Validated(object sender, EventArgs e)
        {
            decimal dAmt = JALRABEXConvert.ToDecimal(txtBox11.Text);

            txtBox11.Text = dAmt.ToString("#,##0.00");
        }

        private void txtBox12_Validated(object sender, EventArgs e)
        {
            decimal dAmt = JALRABEXConvert.ToDecimal(txtBox12.Text);

            txtBox12.Text = dAmt.ToString("#,##0.00");
        }

        /// <summary>
        /// Box 14 is shown as whole dollars next to a fixed ".00" label, for example 2500 becomes
        /// "2,500".
        /// </summary>
        private void txtBox14_Validated(object sender, EventArgs e)
        {
            int dFigBox14 = JALRABEXConvert.ToInt32(txtBox14.Text);

            txtBox14.Text = dFigBox14.ToString("#,##0");
        }

        private void txtBox15_Validated(object sender, EventArgs e)
        {
            int dFigBox15 = JALRABEXConvert.ToInt32(txtBox15.Text);

            txtBox15.Text = dFigBox15.ToString("#,##0");
        }

        /// <summary>
        /// Only box 18 is rewritten. For example, box 16 = 250.00 and box 17 = 30.00 give box 18 =
        /// "280.00". Box 17 keeps the text as typed.
        /// </summary>
        private void txtBox17_Validated(object sender, EventArgs e)
        {
            decimal dFigBox18 = JALRABEXConvert.ToDecimal(txtBox16.Text) + JALRABEXConvert.ToDecimal(txtBox17.Text);
            txtBox18.Text = dFigBox18.ToString("#,##0.00");
        }

        private void txtBox19_Validated(object sender, EventArgs e)
        {
            // Box 19 is a whole-dollar value next to a ".00" label, formatted like boxes 9, 14 and
            // 15.
            int dFigBox19 = JALRABEXConvert.ToInt32(txtBox19.Text);

            txtBox19.Text = dFigBox19.ToString("#,##0");
        }

        #endregion

        /// <summary>
        /// Follows the standard Dispose pattern. The components container is released only on an
        /// explicit dispose, and the base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions every child control, with layout suspended until all are added and
        /// resumed in one pass at the end. Sections stack vertically from y = 180 to y = 1280 in a
        /// 700 by 1600 pixel area. Amount boxes tied to Yes/No pairs start disabled, and the No
        /// radios start checked. This is where the Click and Validated handlers are wired to their
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.norsaVexPanel8 = new System.Windows.Forms.Panel();
            this.txtGrp3_Reason = new ccTextBox();
            this.chkGrp2_4 = new ccCheckBox();
            this.chkGrp3_2 = new ccCheckBox();
            this.chkGrp3_1 = new ccCheckBox();
            this.txtGrp2_Reason = new ccTextBox();
            this.chkGrp2_3 = new ccCheckBox();
            this.chkGrp2_2 = new ccCheckBox();
            this.chkGrp2_1 = new ccCheckBox();
            this.txtGrp1_Reason = new ccTextBox();
            this.chkGrp1_3 = new ccCheckBox();
            this.chkGrp1_2 = new ccCheckBox();
            this.chkGrp1_1 = new ccCheckBox();
            this.norsaVexLabel91 = new System.Windows.Forms.Label();
            this.norsaVexLabel90 = new System.Windows.Forms.Label();
            this.norsaVexLabel89 = new System.Windows.Forms.Label();
            this.norsaVexLabel88 = new System.Windows.Forms.Label();
            this.norsaVexPanel7 = new System.Windows.Forms.Panel();
            this.chkUnderstand = new ccCheckBox();
            this.chkDeclare = new ccCheckBox();
            this.txtEmail = new ccTextBox();
            this.txtTel = new ccTextBox();
            this.txtName = new ccTextBox();
            this.txtDesignation = new ccTextBox();
            this.norsaVexLabel84 = new System.Windows.Forms.Label();
            this.norsaVexLabel85 = new System.Windows.Forms.Label();
            this.norsaVexLabel86 = new System.Windows.Forms.Label();
            this.norsaVexLabel87 = new System.Windows.Forms.Label();
            this.norsaVexLabel80 = new System.Windows.Forms.Label();
            this.norsaVexLabel81 = new System.Windows.Forms.Label();
            this.norsaVexLabel82 = new System.Windows.Forms.Label();
            this.norsaVexLabel83 = new System.Windows.Forms.Label();
            this.norsaVexLabel72 = new System.Windows.Forms.Label();
            this.pIGDS = new System.Windows.Forms.Panel();
            this.norsaVexPanel6 = new System.Windows.Forms.Panel();
            this.radNo_IGDS = new System.Windows.Forms.RadioButton();
            this.radYes_IGDS = new System.Windows.Forms.RadioButton();
            this.norsaVexLabel78 = new System.Windows.Forms.Label();
            this.txtBox19 = new ccTextBox();
            this.norsaVexLabel79 = new System.Windows.Forms.Label();
            this.txtBox18 = new ccTextBox();
            this.norsaVexLabel56 = new System.Windows.Forms.Label();
            this.txtBox17 = new ccTextBox();
            this.norsaVexLabel58 = new System.Windows.Forms.Label();
            this.txtBox16 = new ccTextBox();
            this.norsaVexLabel60 = new System.Windows.Forms.Label();
            this.norsaVexLabel77 = new System.Windows.Forms.Label();
            this.norsaVexLabel76 = new System.Windows.Forms.Label();
            this.norsaVexLabel75 = new System.Windows.Forms.Label();
            this.norsaVexLabel74 = new System.Windows.Forms.Label();
            this.norsaVexLabel73 = new System.Windows.Forms.Label();
            this.norsaVexLabel71 = new System.Windows.Forms.Label();
            this.norsaVexLabel70 = new System.Windows.Forms.Label();
            this.norsaVexLabel69 = new System.Windows.Forms.Label();
            this.norsaVexLabel68 = new System.Windows.Forms.Label();
            this.norsaVexLabel54 = new System.Windows.Forms.Label();
            this.pReverse = new System.Windows.Forms.Panel();
            this.norsaVexPanel5 = new System.Windows.Forms.Panel();
            this.radNo_15 = new System.Windows.Forms.RadioButton();
            this.radYes_15 = new System.Windows.Forms.RadioButton();
            this.norsaVexPanel4 = new System.Windows.Forms.Panel();
            this.radNo_14 = new System.Windows.Forms.RadioButton();
            this.radYes_14 = new System.Windows.Forms.RadioButton();
            this.norsaVexLabel66 = new System.Windows.Forms.Label();
            this.txtBox15 = new ccTextBox();
            this.norsaVexLabel67 = new System.Windows.Forms.Label();
            this.norsaVexLabel64 = new System.Windows.Forms.Label();
            this.txtBox14 = new ccTextBox();
            this.norsaVexLabel65 = new System.Windows.Forms.Label();
            this.norsaVexLabel39 = new System.Windows.Forms.Label();
            this.norsaVexLabel38 = new System.Windows.Forms.Label();
            this.norsaVexLabel37 = new System.Windows.Forms.Label();
            this.norsaVexLabel32 = new System.Windows.Forms.Label();
            this.norsaVexLabel31 = new System.Windows.Forms.Label();
            this.norsaVexLabel30 = new System.Windows.Forms.Label();
            this.pRevenue = new System.Windows.Forms.Panel();
            this.norsaVexLabel62 = new System.Windows.Forms.Label();
            this.txtBox13 = new ccTextBox();
            this.norsaVexLabel63 = new System.Windows.Forms.Label();
            this.norsaVexLabel36 = new System.Windows.Forms.Label();
            this.norsaVexLabel29 = new System.Windows.Forms.Label();
            this.norsaVexLabel28 = new System.Windows.Forms.Label();
            this.pClaims = new System.Windows.Forms.Panel();
            this.norsaVexPanel3 = new System.Windows.Forms.Panel();
            this.radNo_12 = new System.Windows.Forms.RadioButton();
            this.radYes_12 = new System.Windows.Forms.RadioButton();
            this.norsaVexPanel2 = new System.Windows.Forms.Panel();
            this.radNo_11 = new System.Windows.Forms.RadioButton();
            this.radYes_11 = new System.Windows.Forms.RadioButton();
            this.norsaVexPanel1 = new System.Windows.Forms.Panel();
            this.radNo_10 = new System.Windows.Forms.RadioButton();
            this.radYes_10 = new System.Windows.Forms.RadioButton();
            this.txtBox12 = new ccTextBox();
            this.norsaVexLabel61 = new System.Windows.Forms.Label();
            this.txtBox11 = new ccTextBox();
            this.norsaVexLabel59 = new System.Windows.Forms.Label();
            this.txtBox10 = new ccTextBox();
            this.norsaVexLabel57 = new System.Windows.Forms.Label();
            this.norsaVexLabel35 = new System.Windows.Forms.Label();
            this.norsaVexLabel34 = new System.Windows.Forms.Label();
            this.norsaVexLabel33 = new System.Windows.Forms.Label();
            this.norsaVexLabel27 = new System.Windows.Forms.Label();
            this.norsaVexLabel26 = new System.Windows.Forms.Label();
            this.norsaVexLabel25 = new System.Windows.Forms.Label();
            this.norsaVexLabel24 = new System.Windows.Forms.Label();
            this.pScheme = new System.Windows.Forms.Panel();
            this.txtBox09 = new ccTextBox();
            this.norsaVexLabel92 = new System.Windows.Forms.Label();
            this.norsaVexLabel93 = new System.Windows.Forms.Label();
            this.norsaVexLabel94 = new System.Windows.Forms.Label();
            this.norsaVexLabel95 = new System.Windows.Forms.Label();
            this.norsaVexLabel96 = new System.Windows.Forms.Label();
            this.pTaxes = new System.Windows.Forms.Panel();
            this.txtBox08 = new ccTextBox();
            this.txtBox07 = new ccTextBox();
            this.txtBox06 = new ccTextBox();
            this.norsaVexLabel47 = new System.Windows.Forms.Label();
            this.norsaVexLabel46 = new System.Windows.Forms.Label();
            this.norsaVexLabel45 = new System.Windows.Forms.Label();
            this.norsaVexLabel20 = new System.Windows.Forms.Label();
            this.norsaVexLabel19 = new System.Windows.Forms.Label();
            this.norsaVexLabel18 = new System.Windows.Forms.Label();
            this.norsaVexLabel17 = new System.Windows.Forms.Label();
            this.norsaVexLabel16 = new System.Windows.Forms.Label();
            this.norsaVexLabel15 = new System.Windows.Forms.Label();
            this.norsaVexLabel3 = new System.Windows.Forms.Label();
            this.pPurchases = new System.Windows.Forms.Panel();
            this.txtBox05 = new ccTextBox();
            this.norsaVexLabel44 = new System.Windows.Forms.Label();
            this.norsaVexLabel14 = new System.Windows.Forms.Label();
            this.norsaVexLabel13 = new System.Windows.Forms.Label();
            this.norsaVexLabel12 = new System.Windows.Forms.Label();
            this.norsaVexLabel2 = new System.Windows.Forms.Label();
            this.norsaVexLabel53 = new System.Windows.Forms.Label();
            this.pSupplies = new System.Windows.Forms.Panel();
            this.norsaVexLabel52 = new System.Windows.Forms.Label();
            this.norsaVexLabel51 = new System.Windows.Forms.Label();
            this.norsaVexLabel50 = new System.Windows.Forms.Label();
            this.norsaVexLabel49 = new System.Windows.Forms.Label();
            this.txtBox04 = new ccTextBox();
            this.txtBox03 = new ccTextBox();
            this.txtBox02 = new ccTextBox();
            this.txtBox01 = new ccTextBox();
            this.norsaVexLabel43 = new System.Windows.Forms.Label();
            this.norsaVexLabel42 = new System.Windows.Forms.Label();
            this.norsaVexLabel41 = new System.Windows.Forms.Label();
            this.norsaVexLabel40 = new System.Windows.Forms.Label();
            this.norsaVexLabel11 = new System.Windows.Forms.Label();
            this.norsaVexLabel10 = new System.Windows.Forms.Label();
            this.norsaVexLabel9 = new System.Windows.Forms.Label();
            this.norsaVexLabel8 = new System.Windows.Forms.Label();
            this.norsaVexLabel7 = new System.Windows.Forms.Label();
            this.norsaVexLabel6 = new System.Windows.Forms.Label();
            this.norsaVexLabel5 = new System.Windows.Forms.Label();
            this.norsaVexLabel4 = new System.Windows.Forms.Label();
            this.norsaVexLabel1 = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblSeperator = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.norsaVexPanel8.SuspendLayout();
            this.norsaVexPanel7.SuspendLayout();
            this.pIGDS.SuspendLayout();
            this.norsaVexPanel6.SuspendLayout();
            this.pReverse.SuspendLayout();
            this.norsaVexPanel5.SuspendLayout();
            this.norsaVexPanel4.SuspendLayout();
            this.pRevenue.SuspendLayout();
            this.pClaims.SuspendLayout();
            this.norsaVexPanel3.SuspendLayout();
            this.norsaVexPanel2.SuspendLayout();
            this.norsaVexPanel1.SuspendLayout();
            this.pScheme.SuspendLayout();
            this.pTaxes.SuspendLayout();
            this.pPurchases.SuspendLayout();
            this.pSupplies.SuspendLayout();
            this.SuspendLayout();
            // 
            // norsaVexPanel8
            // 
            this.norsaVexPanel8.Controls.Add(this.txtGrp3_Reason);
            this.norsaVexPanel8.Controls.Add(this.chkGrp2_4);
            this.norsaVexPanel8.Controls.Add(this.chkGrp3_2);
            this.norsaVexPanel8.Controls.Add(this.chkGrp3_1);
            this.norsaVexPanel8.Controls.Add(this.txtGrp2_Reason);
            this.norsaVexPanel8.Controls.Add(this.chkGrp2_3);
            this.norsaVexPanel8.Controls.Add(this.chkGrp2_2);
            this.norsaVexPanel8.Controls.Add(this.chkGrp2_1);
            this.norsaVexPanel8.Controls.Add(this.txtGrp1_Reason);
            this.norsaVexPanel8.Controls.Add(this.chkGrp1_3);
            this.norsaVexPanel8.Controls.Add(this.chkGrp1_2);
            this.norsaVexPanel8.Controls.Add(this.chkGrp1_1);
            this.norsaVexPanel8.Controls.Add(this.norsaVexLabel91);
            this.norsaVexPanel8.Controls.Add(this.norsaVexLabel90);
            this.norsaVexPanel8.Controls.Add(this.norsaVexLabel89);
            this.norsaVexPanel8.Controls.Add(this.norsaVexLabel88);
            this.norsaVexPanel8.Location = new System.Drawing.Point(0, 1280);
            this.norsaVexPanel8.Name = "norsaVexPanel8";
            this.norsaVexPanel8.Size = new System.Drawing.Size(700, 300);
            this.norsaVexPanel8.TabIndex = 13;
            // 
            // txtGrp3_Reason
            // 
            this.txtGrp3_Reason.Enabled = false;
            this.txtGrp3_Reason.Location = new System.Drawing.Point(53, 270);
            this.txtGrp3_Reason.Name = "txtGrp3_Reason";
            this.txtGrp3_Reason.Size = new System.Drawing.Size(600, 20);
            this.txtGrp3_Reason.TabIndex = 15;
            this.txtGrp3_Reason.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGrp3_Reason.TextForeColor = System.Drawing.Color.Empty;
            this.txtGrp3_Reason.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGrp3_Reason.WaterMarkText = "";
            // 
            // chkGrp2_4
            // 
            this.chkGrp2_4.AutoSize = true;
            this.chkGrp2_4.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp2_4.Location = new System.Drawing.Point(510, 155);
            this.chkGrp2_4.Name = "chkGrp2_4";
            this.chkGrp2_4.Size = new System.Drawing.Size(102, 17);
            this.chkGrp2_4.TabIndex = 10;
            this.chkGrp2_4.Text = "Other Reasons";
            this.chkGrp2_4.UseVisualStyleBackColor = true;
            this.chkGrp2_4.Click += new System.EventHandler(this.chkGrp2_4_Click);
            // 
            // chkGrp3_2
            // 
            this.chkGrp3_2.AutoSize = true;
            this.chkGrp3_2.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp3_2.Location = new System.Drawing.Point(210, 245);
            this.chkGrp3_2.Name = "chkGrp3_2";
            this.chkGrp3_2.Size = new System.Drawing.Size(102, 17);
            this.chkGrp3_2.TabIndex = 14;
            this.chkGrp3_2.Text = "Other Reasons";
            this.chkGrp3_2.UseVisualStyleBackColor = true;
            this.chkGrp3_2.Click += new System.EventHandler(this.chkGrp3_2_Click);
            // 
            // chkGrp3_1
            // 
            this.chkGrp3_1.AutoSize = true;
            this.chkGrp3_1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp3_1.Location = new System.Drawing.Point(60, 245);
            this.chkGrp3_1.Name = "chkGrp3_1";
            this.chkGrp3_1.Size = new System.Drawing.Size(90, 17);
            this.chkGrp3_1.TabIndex = 13;
            this.chkGrp3_1.Text = "Credit Notes";
            this.chkGrp3_1.UseVisualStyleBackColor = true;
            // 
            // txtGrp2_Reason
            // 
            this.txtGrp2_Reason.Enabled = false;
            this.txtGrp2_Reason.Location = new System.Drawing.Point(53, 180);
            this.txtGrp2_Reason.Name = "txtGrp2_Reason";
            this.txtGrp2_Reason.Size = new System.Drawing.Size(600, 20);
            this.txtGrp2_Reason.TabIndex = 11;
            this.txtGrp2_Reason.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGrp2_Reason.TextForeColor = System.Drawing.Color.Empty;
            this.txtGrp2_Reason.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGrp2_Reason.WaterMarkText = "";
            // 
            // chkGrp2_3
            // 
            this.chkGrp2_3.AutoSize = true;
            this.chkGrp2_3.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp2_3.Location = new System.Drawing.Point(360, 155);
            this.chkGrp2_3.Name = "chkGrp2_3";
            this.chkGrp2_3.Size = new System.Drawing.Size(90, 17);
            this.chkGrp2_3.TabIndex = 9;
            this.chkGrp2_3.Text = "Credit Notes";
            this.chkGrp2_3.UseVisualStyleBackColor = true;
            // 
            // chkGrp2_2
            // 
            this.chkGrp2_2.AutoSize = true;
            this.chkGrp2_2.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp2_2.Location = new System.Drawing.Point(210, 155);
            this.chkGrp2_2.Name = "chkGrp2_2";
            this.chkGrp2_2.Size = new System.Drawing.Size(105, 17);
            this.chkGrp2_2.TabIndex = 8;
            this.chkGrp2_2.Text = "Bad Debt Relief";
            this.chkGrp2_2.UseVisualStyleBackColor = true;
            // 
            // chkGrp2_1
            // 
            this.chkGrp2_1.AutoSize = true;
            this.chkGrp2_1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp2_1.Location = new System.Drawing.Point(60, 155);
            this.chkGrp2_1.Name = "chkGrp2_1";
            this.chkGrp2_1.Size = new System.Drawing.Size(102, 17);
            this.chkGrp2_1.TabIndex = 7;
            this.chkGrp2_1.Text = "Tourist Refund";
            this.chkGrp2_1.UseVisualStyleBackColor = true;
            // 
            // txtGrp1_Reason
            // 
            this.txtGrp1_Reason.Enabled = false;
            this.txtGrp1_Reason.Location = new System.Drawing.Point(53, 90);
            this.txtGrp1_Reason.Name = "txtGrp1_Reason";
            this.txtGrp1_Reason.Size = new System.Drawing.Size(600, 20);
            this.txtGrp1_Reason.TabIndex = 5;
            this.txtGrp1_Reason.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGrp1_Reason.TextForeColor = System.Drawing.Color.Empty;
            this.txtGrp1_Reason.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGrp1_Reason.WaterMarkText = "";
            // 
            // chkGrp1_3
            // 
            this.chkGrp1_3.AutoSize = true;
            this.chkGrp1_3.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp1_3.Location = new System.Drawing.Point(360, 65);
            this.chkGrp1_3.Name = "chkGrp1_3";
            this.chkGrp1_3.Size = new System.Drawing.Size(102, 17);
            this.chkGrp1_3.TabIndex = 4;
            this.chkGrp1_3.Text = "Other Reasons";
            this.chkGrp1_3.UseVisualStyleBackColor = true;
            this.chkGrp1_3.Click += new System.EventHandler(this.chkGrp1_3_Click);
            // 
            // chkGrp1_2
            // 
            this.chkGrp1_2.AutoSize = true;
            this.chkGrp1_2.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp1_2.Location = new System.Drawing.Point(210, 65);
            this.chkGrp1_2.Name = "chkGrp1_2";
            this.chkGrp1_2.Size = new System.Drawing.Size(131, 17);
            this.chkGrp1_2.TabIndex = 3;
            this.chkGrp1_2.Text = "Prior To Registration";
            this.chkGrp1_2.UseVisualStyleBackColor = true;
            // 
            // chkGrp1_1
            // 
            this.chkGrp1_1.AutoSize = true;
            this.chkGrp1_1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkGrp1_1.Location = new System.Drawing.Point(60, 65);
            this.chkGrp1_1.Name = "chkGrp1_1";
            this.chkGrp1_1.Size = new System.Drawing.Size(121, 17);
            this.chkGrp1_1.TabIndex = 2;
            this.chkGrp1_1.Text = "Bad Debt Recovery";
            this.chkGrp1_1.UseVisualStyleBackColor = true;
            // 
            // norsaVexLabel91
            // 
            this.norsaVexLabel91.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel91.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel91.Location = new System.Drawing.Point(50, 210);
            this.norsaVexLabel91.Name = "norsaVexLabel91";
            this.norsaVexLabel91.Size = new System.Drawing.Size(600, 30);
            this.norsaVexLabel91.TabIndex = 12;
            this.norsaVexLabel91.Text = "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be g" +
    "reater than MES/3PL/Other Approved Schemes figures. Please indicate reasons by c" +
    "licking on the following:";
            this.norsaVexLabel91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel90
            // 
            this.norsaVexLabel90.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel90.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel90.Location = new System.Drawing.Point(50, 120);
            this.norsaVexLabel90.Name = "norsaVexLabel90";
            this.norsaVexLabel90.Size = new System.Drawing.Size(600, 30);
            this.norsaVexLabel90.TabIndex = 6;
            this.norsaVexLabel90.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indic" +
    "ate reasons by clicking on the following:";
            this.norsaVexLabel90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel89
            // 
            this.norsaVexLabel89.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel89.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel89.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel89.Name = "norsaVexLabel89";
            this.norsaVexLabel89.Size = new System.Drawing.Size(600, 30);
            this.norsaVexLabel89.TabIndex = 1;
            this.norsaVexLabel89.Text = "Standard-rated supplies is in positive value, output tax should not be in negativ" +
    "e value. Please indicate reasons by clicking on the following:";
            this.norsaVexLabel89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel88
            // 
            this.norsaVexLabel88.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel88.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel88.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel88.Name = "norsaVexLabel88";
            this.norsaVexLabel88.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel88.TabIndex = 0;
            this.norsaVexLabel88.Text = "Reason";
            this.norsaVexLabel88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexPanel7
            // 
            this.norsaVexPanel7.Controls.Add(this.chkUnderstand);
            this.norsaVexPanel7.Controls.Add(this.chkDeclare);
            this.norsaVexPanel7.Controls.Add(this.txtEmail);
            this.norsaVexPanel7.Controls.Add(this.txtTel);
            this.norsaVexPanel7.Controls.Add(this.txtName);
            this.norsaVexPanel7.Controls.Add(this.txtDesignation);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel84);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel85);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel86);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel87);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel80);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel81);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel82);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel83);
            this.norsaVexPanel7.Controls.Add(this.norsaVexLabel72);
            this.norsaVexPanel7.Location = new System.Drawing.Point(0, 1060);
            this.norsaVexPanel7.Name = "norsaVexPanel7";
            this.norsaVexPanel7.Size = new System.Drawing.Size(700, 220);
            this.norsaVexPanel7.TabIndex = 12;
            // 
            // chkUnderstand
            // 
            this.chkUnderstand.AutoSize = true;
            this.chkUnderstand.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkUnderstand.Location = new System.Drawing.Point(50, 60);
            this.chkUnderstand.Name = "chkUnderstand";
            this.chkUnderstand.Size = new System.Drawing.Size(432, 30);
            this.chkUnderstand.TabIndex = 14;
            this.chkUnderstand.Text = "I understand that penalties may be imposed for the submission of an incorrect \r\nre" +
    "turn and/or provision of false information to the Comptroller of GST.";
            this.chkUnderstand.UseVisualStyleBackColor = true;
            // 
            // chkDeclare
            // 
            this.chkDeclare.AutoSize = true;
            this.chkDeclare.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chkDeclare.Location = new System.Drawing.Point(50, 30);
            this.chkDeclare.Name = "chkDeclare";
            this.chkDeclare.Size = new System.Drawing.Size(407, 17);
            this.chkDeclare.TabIndex = 13;
            this.chkDeclare.Text = "I declare that the information provided in this return is true and complete.";
            this.chkDeclare.UseVisualStyleBackColor = true;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(170, 190);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 12;
            this.txtEmail.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtEmail.TextForeColor = System.Drawing.Color.Empty;
            this.txtEmail.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtEmail.WaterMarkText = "";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(170, 160);
            this.txtTel.MaxLength = 8;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(300, 20);
            this.txtTel.TabIndex = 9;
            this.txtTel.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTel.TextForeColor = System.Drawing.Color.Empty;
            this.txtTel.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTel.WaterMarkText = "";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(170, 130);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 6;
            this.txtName.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(170, 100);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(300, 20);
            this.txtDesignation.TabIndex = 3;
            this.txtDesignation.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDesignation.TextForeColor = System.Drawing.Color.Empty;
            this.txtDesignation.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDesignation.WaterMarkText = "";
            // 
            // norsaVexLabel84
            // 
            this.norsaVexLabel84.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel84.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel84.Location = new System.Drawing.Point(155, 190);
            this.norsaVexLabel84.Name = "norsaVexLabel84";
            this.norsaVexLabel84.Size = new System.Drawing.Size(10, 20);
            this.norsaVexLabel84.TabIndex = 11;
            this.norsaVexLabel84.Text = ":";
            this.norsaVexLabel84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel85
            // 
            this.norsaVexLabel85.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel85.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel85.Location = new System.Drawing.Point(155, 160);
            this.norsaVexLabel85.Name = "norsaVexLabel85";
            this.norsaVexLabel85.Size = new System.Drawing.Size(10, 20);
            this.norsaVexLabel85.TabIndex = 8;
            this.norsaVexLabel85.Text = ":";
            this.norsaVexLabel85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel86
            // 
            this.norsaVexLabel86.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel86.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel86.Location = new System.Drawing.Point(155, 130);
            this.norsaVexLabel86.Name = "norsaVexLabel86";
            this.norsaVexLabel86.Size = new System.Drawing.Size(10, 20);
            this.norsaVexLabel86.TabIndex = 5;
            this.norsaVexLabel86.Text = ":";
            this.norsaVexLabel86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel87
            // 
            this.norsaVexLabel87.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel87.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel87.Location = new System.Drawing.Point(155, 100);
            this.norsaVexLabel87.Name = "norsaVexLabel87";
            this.norsaVexLabel87.Size = new System.Drawing.Size(10, 20);
            this.norsaVexLabel87.TabIndex = 2;
            this.norsaVexLabel87.Text = ":";
            this.norsaVexLabel87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel80
            // 
            this.norsaVexLabel80.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel80.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel80.Location = new System.Drawing.Point(50, 190);
            this.norsaVexLabel80.Name = "norsaVexLabel80";
            this.norsaVexLabel80.Size = new System.Drawing.Size(100, 20);
            this.norsaVexLabel80.TabIndex = 10;
            this.norsaVexLabel80.Text = "Contact Email";
            this.norsaVexLabel80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel81
            // 
            this.norsaVexLabel81.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel81.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel81.Location = new System.Drawing.Point(50, 160);
            this.norsaVexLabel81.Name = "norsaVexLabel81";
            this.norsaVexLabel81.Size = new System.Drawing.Size(100, 20);
            this.norsaVexLabel81.TabIndex = 7;
            this.norsaVexLabel81.Text = "Contact Tel. No.";
            this.norsaVexLabel81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel82
            // 
            this.norsaVexLabel82.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel82.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel82.Location = new System.Drawing.Point(50, 130);
            this.norsaVexLabel82.Name = "norsaVexLabel82";
            this.norsaVexLabel82.Size = new System.Drawing.Size(100, 20);
            this.norsaVexLabel82.TabIndex = 4;
            this.norsaVexLabel82.Text = "Contact Person";
            this.norsaVexLabel82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel83
            // 
            this.norsaVexLabel83.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel83.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel83.Location = new System.Drawing.Point(50, 100);
            this.norsaVexLabel83.Name = "norsaVexLabel83";
            this.norsaVexLabel83.Size = new System.Drawing.Size(100, 20);
            this.norsaVexLabel83.TabIndex = 1;
            this.norsaVexLabel83.Text = "Designation";
            this.norsaVexLabel83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel72
            // 
            this.norsaVexLabel72.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel72.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel72.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel72.Name = "norsaVexLabel72";
            this.norsaVexLabel72.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel72.TabIndex = 0;
            this.norsaVexLabel72.Text = "Declaration";
            this.norsaVexLabel72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pIGDS
            // 
            this.pIGDS.Controls.Add(this.norsaVexPanel6);
            this.pIGDS.Controls.Add(this.norsaVexLabel78);
            this.pIGDS.Controls.Add(this.txtBox19);
            this.pIGDS.Controls.Add(this.norsaVexLabel79);
            this.pIGDS.Controls.Add(this.txtBox18);
            this.pIGDS.Controls.Add(this.norsaVexLabel56);
            this.pIGDS.Controls.Add(this.txtBox17);
            this.pIGDS.Controls.Add(this.norsaVexLabel58);
            this.pIGDS.Controls.Add(this.txtBox16);
            this.pIGDS.Controls.Add(this.norsaVexLabel60);
            this.pIGDS.Controls.Add(this.norsaVexLabel77);
            this.pIGDS.Controls.Add(this.norsaVexLabel76);
            this.pIGDS.Controls.Add(this.norsaVexLabel75);
            this.pIGDS.Controls.Add(this.norsaVexLabel74);
            this.pIGDS.Controls.Add(this.norsaVexLabel73);
            this.pIGDS.Controls.Add(this.norsaVexLabel71);
            this.pIGDS.Controls.Add(this.norsaVexLabel70);
            this.pIGDS.Controls.Add(this.norsaVexLabel69);
            this.pIGDS.Controls.Add(this.norsaVexLabel68);
            this.pIGDS.Controls.Add(this.norsaVexLabel54);
            this.pIGDS.Location = new System.Drawing.Point(0, 880);
            this.pIGDS.Name = "pIGDS";
            this.pIGDS.Size = new System.Drawing.Size(700, 180);
            this.pIGDS.TabIndex = 11;
            // 
            // norsaVexPanel6
            // 
            this.norsaVexPanel6.Controls.Add(this.radNo_IGDS);
            this.norsaVexPanel6.Controls.Add(this.radYes_IGDS);
            this.norsaVexPanel6.Location = new System.Drawing.Point(540, 30);
            this.norsaVexPanel6.Name = "norsaVexPanel6";
            this.norsaVexPanel6.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel6.TabIndex = 2;
            // 
            // radNo_IGDS
            // 
            this.radNo_IGDS.AutoSize = true;
            this.radNo_IGDS.Checked = true;
            this.radNo_IGDS.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_IGDS.Location = new System.Drawing.Point(60, 1);
            this.radNo_IGDS.Name = "radNo_IGDS";
            this.radNo_IGDS.Size = new System.Drawing.Size(40, 17);
            this.radNo_IGDS.TabIndex = 1;
            this.radNo_IGDS.TabStop = true;
            this.radNo_IGDS.Text = "No";
            this.radNo_IGDS.UseVisualStyleBackColor = true;
            this.radNo_IGDS.Click += new System.EventHandler(this.radNo_IGDS_Click);
            // 
            // radYes_IGDS
            // 
            this.radYes_IGDS.AutoSize = true;
            this.radYes_IGDS.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_IGDS.Location = new System.Drawing.Point(0, 1);
            this.radYes_IGDS.Name = "radYes_IGDS";
            this.radYes_IGDS.Size = new System.Drawing.Size(40, 17);
            this.radYes_IGDS.TabIndex = 0;
            this.radYes_IGDS.Text = "Yes";
            this.radYes_IGDS.UseVisualStyleBackColor = true;
            this.radYes_IGDS.Click += new System.EventHandler(this.radYes_IGDS_Click);
            // 
            // norsaVexLabel78
            // 
            this.norsaVexLabel78.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel78.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel78.Location = new System.Drawing.Point(665, 150);
            this.norsaVexLabel78.Name = "norsaVexLabel78";
            this.norsaVexLabel78.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel78.TabIndex = 19;
            this.norsaVexLabel78.Text = ".00";
            this.norsaVexLabel78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox19
            // 
            this.txtBox19.Enabled = false;
            this.txtBox19.Location = new System.Drawing.Point(540, 150);
            this.txtBox19.Name = "txtBox19";
            this.txtBox19.Size = new System.Drawing.Size(125, 20);
            this.txtBox19.TabIndex = 18;
            this.txtBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox19.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox19.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox19.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox19.WaterMarkText = "";
            this.txtBox19.Validated += new System.EventHandler(this.txtBox19_Validated);
            // 
            // norsaVexLabel79
            // 
            this.norsaVexLabel79.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel79.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel79.Location = new System.Drawing.Point(515, 150);
            this.norsaVexLabel79.Name = "norsaVexLabel79";
            this.norsaVexLabel79.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel79.TabIndex = 17;
            this.norsaVexLabel79.Text = "S$";
            this.norsaVexLabel79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox18
            // 
            this.txtBox18.Enabled = false;
            this.txtBox18.Location = new System.Drawing.Point(540, 120);
            this.txtBox18.Name = "txtBox18";
            this.txtBox18.ReadOnly = true;
            this.txtBox18.Size = new System.Drawing.Size(150, 20);
            this.txtBox18.TabIndex = 14;
            this.txtBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox18.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox18.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox18.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox18.WaterMarkText = "";
            // 
            // norsaVexLabel56
            // 
            this.norsaVexLabel56.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel56.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel56.Location = new System.Drawing.Point(515, 120);
            this.norsaVexLabel56.Name = "norsaVexLabel56";
            this.norsaVexLabel56.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel56.TabIndex = 13;
            this.norsaVexLabel56.Text = "S$";
            this.norsaVexLabel56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox17
            // 
            this.txtBox17.Enabled = false;
            this.txtBox17.Location = new System.Drawing.Point(540, 90);
            this.txtBox17.Name = "txtBox17";
            this.txtBox17.Size = new System.Drawing.Size(150, 20);
            this.txtBox17.TabIndex = 10;
            this.txtBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox17.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox17.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox17.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox17.WaterMarkText = "";
            this.txtBox17.Validated += new System.EventHandler(this.txtBox17_Validated);
            // 
            // norsaVexLabel58
            // 
            this.norsaVexLabel58.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel58.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel58.Location = new System.Drawing.Point(515, 90);
            this.norsaVexLabel58.Name = "norsaVexLabel58";
            this.norsaVexLabel58.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel58.TabIndex = 9;
            this.norsaVexLabel58.Text = "S$";
            this.norsaVexLabel58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox16
            // 
            this.txtBox16.Enabled = false;
            this.txtBox16.Location = new System.Drawing.Point(540, 60);
            this.txtBox16.Name = "txtBox16";
            this.txtBox16.ReadOnly = true;
            this.txtBox16.Size = new System.Drawing.Size(150, 20);
            this.txtBox16.TabIndex = 6;
            this.txtBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox16.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox16.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox16.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox16.WaterMarkText = "";
            // 
            // norsaVexLabel60
            // 
            this.norsaVexLabel60.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel60.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel60.Location = new System.Drawing.Point(515, 60);
            this.norsaVexLabel60.Name = "norsaVexLabel60";
            this.norsaVexLabel60.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel60.TabIndex = 5;
            this.norsaVexLabel60.Text = "S$";
            this.norsaVexLabel60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel77
            // 
            this.norsaVexLabel77.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel77.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel77.Location = new System.Drawing.Point(50, 150);
            this.norsaVexLabel77.Name = "norsaVexLabel77";
            this.norsaVexLabel77.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel77.TabIndex = 16;
            this.norsaVexLabel77.Text = "Total value of goods imported under this scheme";
            this.norsaVexLabel77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel76
            // 
            this.norsaVexLabel76.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel76.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel76.Location = new System.Drawing.Point(50, 120);
            this.norsaVexLabel76.Name = "norsaVexLabel76";
            this.norsaVexLabel76.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel76.TabIndex = 12;
            this.norsaVexLabel76.Text = "Equals: Total tax to be paid to IRAS";
            this.norsaVexLabel76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel75
            // 
            this.norsaVexLabel75.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel75.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel75.Location = new System.Drawing.Point(50, 90);
            this.norsaVexLabel75.Name = "norsaVexLabel75";
            this.norsaVexLabel75.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel75.TabIndex = 8;
            this.norsaVexLabel75.Text = "Add: Deferred import GST payable";
            this.norsaVexLabel75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel74
            // 
            this.norsaVexLabel74.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel74.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel74.Location = new System.Drawing.Point(50, 60);
            this.norsaVexLabel74.Name = "norsaVexLabel74";
            this.norsaVexLabel74.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel74.TabIndex = 4;
            this.norsaVexLabel74.Text = "Net GST per box 8 above";
            this.norsaVexLabel74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel73
            // 
            this.norsaVexLabel73.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel73.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel73.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel73.Name = "norsaVexLabel73";
            this.norsaVexLabel73.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel73.TabIndex = 1;
            this.norsaVexLabel73.Text = "Are you under the Import GST Deferment Scheme (IGDS)?";
            this.norsaVexLabel73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel71
            // 
            this.norsaVexLabel71.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel71.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel71.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel71.Location = new System.Drawing.Point(20, 150);
            this.norsaVexLabel71.Name = "norsaVexLabel71";
            this.norsaVexLabel71.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel71.TabIndex = 15;
            this.norsaVexLabel71.Text = "19";
            this.norsaVexLabel71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel70
            // 
            this.norsaVexLabel70.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel70.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel70.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel70.Location = new System.Drawing.Point(20, 120);
            this.norsaVexLabel70.Name = "norsaVexLabel70";
            this.norsaVexLabel70.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel70.TabIndex = 11;
            this.norsaVexLabel70.Text = "18";
            this.norsaVexLabel70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel69
            // 
            this.norsaVexLabel69.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel69.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel69.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel69.Location = new System.Drawing.Point(20, 90);
            this.norsaVexLabel69.Name = "norsaVexLabel69";
            this.norsaVexLabel69.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel69.TabIndex = 7;
            this.norsaVexLabel69.Text = "17";
            this.norsaVexLabel69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel68
            // 
            this.norsaVexLabel68.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel68.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel68.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel68.Location = new System.Drawing.Point(20, 60);
            this.norsaVexLabel68.Name = "norsaVexLabel68";
            this.norsaVexLabel68.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel68.TabIndex = 3;
            this.norsaVexLabel68.Text = "16";
            this.norsaVexLabel68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel54
            // 
            this.norsaVexLabel54.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel54.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel54.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel54.Name = "norsaVexLabel54";
            this.norsaVexLabel54.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel54.TabIndex = 0;
            this.norsaVexLabel54.Text = "Import GST Deferment Scheme (IGDS)";
            this.norsaVexLabel54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pReverse
            // 
            this.pReverse.Controls.Add(this.norsaVexPanel5);
            this.pReverse.Controls.Add(this.norsaVexPanel4);
            this.pReverse.Controls.Add(this.norsaVexLabel66);
            this.pReverse.Controls.Add(this.txtBox15);
            this.pReverse.Controls.Add(this.norsaVexLabel67);
            this.pReverse.Controls.Add(this.norsaVexLabel64);
            this.pReverse.Controls.Add(this.txtBox14);
            this.pReverse.Controls.Add(this.norsaVexLabel65);
            this.pReverse.Controls.Add(this.norsaVexLabel39);
            this.pReverse.Controls.Add(this.norsaVexLabel38);
            this.pReverse.Controls.Add(this.norsaVexLabel37);
            this.pReverse.Controls.Add(this.norsaVexLabel32);
            this.pReverse.Controls.Add(this.norsaVexLabel31);
            this.pReverse.Controls.Add(this.norsaVexLabel30);
            this.pReverse.Location = new System.Drawing.Point(0, 770);
            this.pReverse.Name = "pReverse";
            this.pReverse.Size = new System.Drawing.Size(700, 110);
            this.pReverse.TabIndex = 10;
            // 
            // norsaVexPanel5
            // 
            this.norsaVexPanel5.Controls.Add(this.radNo_15);
            this.norsaVexPanel5.Controls.Add(this.radYes_15);
            this.norsaVexPanel5.Location = new System.Drawing.Point(400, 60);
            this.norsaVexPanel5.Name = "norsaVexPanel5";
            this.norsaVexPanel5.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel5.TabIndex = 10;
            // 
            // radNo_15
            // 
            this.radNo_15.AutoSize = true;
            this.radNo_15.Checked = true;
            this.radNo_15.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_15.Location = new System.Drawing.Point(60, 1);
            this.radNo_15.Name = "radNo_15";
            this.radNo_15.Size = new System.Drawing.Size(40, 17);
            this.radNo_15.TabIndex = 1;
            this.radNo_15.TabStop = true;
            this.radNo_15.Text = "No";
            this.radNo_15.UseVisualStyleBackColor = true;
            this.radNo_15.Click += new System.EventHandler(this.radNo_15_Click);
            // 
            // radYes_15
            // 
            this.radYes_15.AutoSize = true;
            this.radYes_15.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_15.Location = new System.Drawing.Point(5, 1);
            this.radYes_15.Name = "radYes_15";
            this.radYes_15.Size = new System.Drawing.Size(40, 17);
            this.radYes_15.TabIndex = 0;
            this.radYes_15.Text = "Yes";
            this.radYes_15.UseVisualStyleBackColor = true;
            this.radYes_15.Click += new System.EventHandler(this.radYes_15_Click);
            // 
            // norsaVexPanel4
            // 
            this.norsaVexPanel4.Controls.Add(this.radNo_14);
            this.norsaVexPanel4.Controls.Add(this.radYes_14);
            this.norsaVexPanel4.Location = new System.Drawing.Point(400, 30);
            this.norsaVexPanel4.Name = "norsaVexPanel4";
            this.norsaVexPanel4.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel4.TabIndex = 3;
            // 
            // radNo_14
            // 
            this.radNo_14.AutoSize = true;
            this.radNo_14.Checked = true;
            this.radNo_14.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_14.Location = new System.Drawing.Point(60, 1);
            this.radNo_14.Name = "radNo_14";
            this.radNo_14.Size = new System.Drawing.Size(40, 17);
            this.radNo_14.TabIndex = 1;
            this.radNo_14.TabStop = true;
            this.radNo_14.Text = "No";
            this.radNo_14.UseVisualStyleBackColor = true;
            this.radNo_14.Click += new System.EventHandler(this.radNo_14_Click);
            // 
            // radYes_14
            // 
            this.radYes_14.AutoSize = true;
            this.radYes_14.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_14.Location = new System.Drawing.Point(5, 1);
            this.radYes_14.Name = "radYes_14";
            this.radYes_14.Size = new System.Drawing.Size(40, 17);
            this.radYes_14.TabIndex = 0;
            this.radYes_14.Text = "Yes";
            this.radYes_14.UseVisualStyleBackColor = true;
            this.radYes_14.Click += new System.EventHandler(this.radYes_14_Click);
            // 
            // norsaVexLabel66
            // 
            this.norsaVexLabel66.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel66.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel66.Location = new System.Drawing.Point(665, 60);
            this.norsaVexLabel66.Name = "norsaVexLabel66";
            this.norsaVexLabel66.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel66.TabIndex = 13;
            this.norsaVexLabel66.Text = ".00";
            this.norsaVexLabel66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox15
            // 
            this.txtBox15.Enabled = false;
            this.txtBox15.Location = new System.Drawing.Point(540, 60);
            this.txtBox15.Name = "txtBox15";
            this.txtBox15.Size = new System.Drawing.Size(125, 20);
            this.txtBox15.TabIndex = 12;
            this.txtBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox15.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox15.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox15.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox15.WaterMarkText = "";
            this.txtBox15.Validated += new System.EventHandler(this.txtBox15_Validated);
            // 
            // norsaVexLabel67
            // 
            this.norsaVexLabel67.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel67.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel67.Location = new System.Drawing.Point(515, 60);
            this.norsaVexLabel67.Name = "norsaVexLabel67";
            this.norsaVexLabel67.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel67.TabIndex = 11;
            this.norsaVexLabel67.Text = "S$";
            this.norsaVexLabel67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel64
            // 
            this.norsaVexLabel64.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel64.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel64.Location = new System.Drawing.Point(665, 30);
            this.norsaVexLabel64.Name = "norsaVexLabel64";
            this.norsaVexLabel64.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel64.TabIndex = 6;
            this.norsaVexLabel64.Text = ".00";
            this.norsaVexLabel64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox14
            // 
            this.txtBox14.Enabled = false;
            this.txtBox14.Location = new System.Drawing.Point(540, 30);
            this.txtBox14.Name = "txtBox14";
            this.txtBox14.Size = new System.Drawing.Size(125, 20);
            this.txtBox14.TabIndex = 5;
            this.txtBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox14.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox14.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox14.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox14.WaterMarkText = "";
            this.txtBox14.Validated += new System.EventHandler(this.txtBox14_Validated);
            // 
            // norsaVexLabel65
            // 
            this.norsaVexLabel65.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel65.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel65.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel65.Name = "norsaVexLabel65";
            this.norsaVexLabel65.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel65.TabIndex = 4;
            this.norsaVexLabel65.Text = "S$";
            this.norsaVexLabel65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel39
            // 
            this.norsaVexLabel39.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel39.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel39.Location = new System.Drawing.Point(50, 80);
            this.norsaVexLabel39.Name = "norsaVexLabel39";
            this.norsaVexLabel39.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel39.TabIndex = 9;
            this.norsaVexLabel39.Text = "service subject to GST on behalf of third-party suppliers?";
            this.norsaVexLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel38
            // 
            this.norsaVexLabel38.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel38.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel38.Location = new System.Drawing.Point(50, 60);
            this.norsaVexLabel38.Name = "norsaVexLabel38";
            this.norsaVexLabel38.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel38.TabIndex = 8;
            this.norsaVexLabel38.Text = "Did you operate an electronic marketplace to supply digital";
            this.norsaVexLabel38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel37
            // 
            this.norsaVexLabel37.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel37.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel37.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel37.Name = "norsaVexLabel37";
            this.norsaVexLabel37.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel37.TabIndex = 2;
            this.norsaVexLabel37.Text = "Did you import services subject to GST under Reverse Charge?";
            this.norsaVexLabel37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel32
            // 
            this.norsaVexLabel32.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel32.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel32.Location = new System.Drawing.Point(20, 60);
            this.norsaVexLabel32.Name = "norsaVexLabel32";
            this.norsaVexLabel32.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel32.TabIndex = 7;
            this.norsaVexLabel32.Text = "15";
            this.norsaVexLabel32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel31
            // 
            this.norsaVexLabel31.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel31.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel31.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel31.Name = "norsaVexLabel31";
            this.norsaVexLabel31.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel31.TabIndex = 1;
            this.norsaVexLabel31.Text = "14";
            this.norsaVexLabel31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel30
            // 
            this.norsaVexLabel30.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel30.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel30.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel30.Name = "norsaVexLabel30";
            this.norsaVexLabel30.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel30.TabIndex = 0;
            this.norsaVexLabel30.Text = "For Reverse Charge Business and Electronic Marketplace Operators only";
            this.norsaVexLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pRevenue
            // 
            this.pRevenue.Controls.Add(this.norsaVexLabel62);
            this.pRevenue.Controls.Add(this.txtBox13);
            this.pRevenue.Controls.Add(this.norsaVexLabel63);
            this.pRevenue.Controls.Add(this.norsaVexLabel36);
            this.pRevenue.Controls.Add(this.norsaVexLabel29);
            this.pRevenue.Controls.Add(this.norsaVexLabel28);
            this.pRevenue.Location = new System.Drawing.Point(0, 710);
            this.pRevenue.Name = "pRevenue";
            this.pRevenue.Size = new System.Drawing.Size(700, 60);
            this.pRevenue.TabIndex = 9;
            // 
            // norsaVexLabel62
            // 
            this.norsaVexLabel62.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel62.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel62.Location = new System.Drawing.Point(665, 30);
            this.norsaVexLabel62.Name = "norsaVexLabel62";
            this.norsaVexLabel62.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel62.TabIndex = 5;
            this.norsaVexLabel62.Text = ".00";
            this.norsaVexLabel62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox13
            // 
            this.txtBox13.Location = new System.Drawing.Point(540, 30);
            this.txtBox13.Name = "txtBox13";
            this.txtBox13.ReadOnly = true;
            this.txtBox13.Size = new System.Drawing.Size(125, 20);
            this.txtBox13.TabIndex = 4;
            this.txtBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox13.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox13.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox13.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox13.WaterMarkText = "";
            // 
            // norsaVexLabel63
            // 
            this.norsaVexLabel63.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel63.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel63.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel63.Name = "norsaVexLabel63";
            this.norsaVexLabel63.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel63.TabIndex = 3;
            this.norsaVexLabel63.Text = "S$";
            this.norsaVexLabel63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel36
            // 
            this.norsaVexLabel36.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel36.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel36.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel36.Name = "norsaVexLabel36";
            this.norsaVexLabel36.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel36.TabIndex = 2;
            this.norsaVexLabel36.Text = "Revenue for the accounting period";
            this.norsaVexLabel36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel29
            // 
            this.norsaVexLabel29.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel29.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel29.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel29.Name = "norsaVexLabel29";
            this.norsaVexLabel29.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel29.TabIndex = 1;
            this.norsaVexLabel29.Text = "13";
            this.norsaVexLabel29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel28
            // 
            this.norsaVexLabel28.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel28.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel28.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel28.Name = "norsaVexLabel28";
            this.norsaVexLabel28.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel28.TabIndex = 0;
            this.norsaVexLabel28.Text = "Revenue";
            this.norsaVexLabel28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pClaims
            // 
            this.pClaims.Controls.Add(this.norsaVexPanel3);
            this.pClaims.Controls.Add(this.norsaVexPanel2);
            this.pClaims.Controls.Add(this.norsaVexPanel1);
            this.pClaims.Controls.Add(this.txtBox12);
            this.pClaims.Controls.Add(this.norsaVexLabel61);
            this.pClaims.Controls.Add(this.txtBox11);
            this.pClaims.Controls.Add(this.norsaVexLabel59);
            this.pClaims.Controls.Add(this.txtBox10);
            this.pClaims.Controls.Add(this.norsaVexLabel57);
            this.pClaims.Controls.Add(this.norsaVexLabel35);
            this.pClaims.Controls.Add(this.norsaVexLabel34);
            this.pClaims.Controls.Add(this.norsaVexLabel33);
            this.pClaims.Controls.Add(this.norsaVexLabel27);
            this.pClaims.Controls.Add(this.norsaVexLabel26);
            this.pClaims.Controls.Add(this.norsaVexLabel25);
            this.pClaims.Controls.Add(this.norsaVexLabel24);
            this.pClaims.Location = new System.Drawing.Point(0, 590);
            this.pClaims.Name = "pClaims";
            this.pClaims.Size = new System.Drawing.Size(700, 120);
            this.pClaims.TabIndex = 8;
            // 
            // norsaVexPanel3
            // 
            this.norsaVexPanel3.Controls.Add(this.radNo_12);
            this.norsaVexPanel3.Controls.Add(this.radYes_12);
            this.norsaVexPanel3.Location = new System.Drawing.Point(400, 90);
            this.norsaVexPanel3.Name = "norsaVexPanel3";
            this.norsaVexPanel3.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel3.TabIndex = 13;
            // 
            // radNo_12
            // 
            this.radNo_12.AutoSize = true;
            this.radNo_12.Checked = true;
            this.radNo_12.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_12.Location = new System.Drawing.Point(60, 1);
            this.radNo_12.Name = "radNo_12";
            this.radNo_12.Size = new System.Drawing.Size(40, 17);
            this.radNo_12.TabIndex = 1;
            this.radNo_12.TabStop = true;
            this.radNo_12.Text = "No";
            this.radNo_12.UseVisualStyleBackColor = true;
            this.radNo_12.Click += new System.EventHandler(this.radNo_12_Click);
            // 
            // radYes_12
            // 
            this.radYes_12.AutoSize = true;
            this.radYes_12.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_12.Location = new System.Drawing.Point(5, 1);
            this.radYes_12.Name = "radYes_12";
            this.radYes_12.Size = new System.Drawing.Size(40, 17);
            this.radYes_12.TabIndex = 0;
            this.radYes_12.Text = "Yes";
            this.radYes_12.UseVisualStyleBackColor = true;
            this.radYes_12.Click += new System.EventHandler(this.radYes_12_Click);
            // 
            // norsaVexPanel2
            // 
            this.norsaVexPanel2.Controls.Add(this.radNo_11);
            this.norsaVexPanel2.Controls.Add(this.radYes_11);
            this.norsaVexPanel2.Location = new System.Drawing.Point(400, 60);
            this.norsaVexPanel2.Name = "norsaVexPanel2";
            this.norsaVexPanel2.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel2.TabIndex = 8;
            // 
            // radNo_11
            // 
            this.radNo_11.AutoSize = true;
            this.radNo_11.Checked = true;
            this.radNo_11.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_11.Location = new System.Drawing.Point(60, 1);
            this.radNo_11.Name = "radNo_11";
            this.radNo_11.Size = new System.Drawing.Size(40, 17);
            this.radNo_11.TabIndex = 1;
            this.radNo_11.TabStop = true;
            this.radNo_11.Text = "No";
            this.radNo_11.UseVisualStyleBackColor = true;
            this.radNo_11.Click += new System.EventHandler(this.radNo_11_Click);
            // 
            // radYes_11
            // 
            this.radYes_11.AutoSize = true;
            this.radYes_11.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_11.Location = new System.Drawing.Point(5, 1);
            this.radYes_11.Name = "radYes_11";
            this.radYes_11.Size = new System.Drawing.Size(40, 17);
            this.radYes_11.TabIndex = 0;
            this.radYes_11.Text = "Yes";
            this.radYes_11.UseVisualStyleBackColor = true;
            this.radYes_11.Click += new System.EventHandler(this.radYes_11_Click);
            // 
            // norsaVexPanel1
            // 
            this.norsaVexPanel1.Controls.Add(this.radNo_10);
            this.norsaVexPanel1.Controls.Add(this.radYes_10);
            this.norsaVexPanel1.Location = new System.Drawing.Point(400, 30);
            this.norsaVexPanel1.Name = "norsaVexPanel1";
            this.norsaVexPanel1.Size = new System.Drawing.Size(100, 20);
            this.norsaVexPanel1.TabIndex = 3;
            // 
            // radNo_10
            // 
            this.radNo_10.AutoSize = true;
            this.radNo_10.Checked = true;
            this.radNo_10.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radNo_10.Location = new System.Drawing.Point(60, 1);
            this.radNo_10.Name = "radNo_10";
            this.radNo_10.Size = new System.Drawing.Size(40, 17);
            this.radNo_10.TabIndex = 1;
            this.radNo_10.TabStop = true;
            this.radNo_10.Text = "No";
            this.radNo_10.UseVisualStyleBackColor = true;
            this.radNo_10.Click += new System.EventHandler(this.radNo_10_Click);
            // 
            // radYes_10
            // 
            this.radYes_10.AutoSize = true;
            this.radYes_10.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radYes_10.Location = new System.Drawing.Point(5, 1);
            this.radYes_10.Name = "radYes_10";
            this.radYes_10.Size = new System.Drawing.Size(40, 17);
            this.radYes_10.TabIndex = 0;
            this.radYes_10.Text = "Yes";
            this.radYes_10.UseVisualStyleBackColor = true;
            this.radYes_10.Click += new System.EventHandler(this.radYes_10_Click);
            // 
            // txtBox12
            // 
            this.txtBox12.Enabled = false;
            this.txtBox12.Location = new System.Drawing.Point(540, 90);
            this.txtBox12.Name = "txtBox12";
            this.txtBox12.Size = new System.Drawing.Size(150, 20);
            this.txtBox12.TabIndex = 15;
            this.txtBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox12.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox12.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox12.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox12.WaterMarkText = "";
            this.txtBox12.Validated += new System.EventHandler(this.txtBox12_Validated);
            // 
            // norsaVexLabel61
            // 
            this.norsaVexLabel61.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel61.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel61.Location = new System.Drawing.Point(515, 90);
            this.norsaVexLabel61.Name = "norsaVexLabel61";
            this.norsaVexLabel61.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel61.TabIndex = 14;
            this.norsaVexLabel61.Text = "S$";
            this.norsaVexLabel61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox11
            // 
            this.txtBox11.Enabled = false;
            this.txtBox11.Location = new System.Drawing.Point(540, 60);
            this.txtBox11.Name = "txtBox11";
            this.txtBox11.Size = new System.Drawing.Size(150, 20);
            this.txtBox11.TabIndex = 10;
            this.txtBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox11.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox11.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox11.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox11.WaterMarkText = "";
            this.txtBox11.Validated += new System.EventHandler(this.txtBox11_Validated);
            // 
            // norsaVexLabel59
            // 
            this.norsaVexLabel59.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel59.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel59.Location = new System.Drawing.Point(515, 60);
            this.norsaVexLabel59.Name = "norsaVexLabel59";
            this.norsaVexLabel59.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel59.TabIndex = 9;
            this.norsaVexLabel59.Text = "S$";
            this.norsaVexLabel59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox10
            // 
            this.txtBox10.Enabled = false;
            this.txtBox10.Location = new System.Drawing.Point(540, 30);
            this.txtBox10.Name = "txtBox10";
            this.txtBox10.Size = new System.Drawing.Size(150, 20);
            this.txtBox10.TabIndex = 5;
            this.txtBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox10.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox10.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox10.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox10.WaterMarkText = "";
            this.txtBox10.Validated += new System.EventHandler(this.txtBox10_Validated);
            // 
            // norsaVexLabel57
            // 
            this.norsaVexLabel57.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel57.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel57.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel57.Name = "norsaVexLabel57";
            this.norsaVexLabel57.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel57.TabIndex = 4;
            this.norsaVexLabel57.Text = "S$";
            this.norsaVexLabel57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel35
            // 
            this.norsaVexLabel35.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel35.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel35.Location = new System.Drawing.Point(50, 90);
            this.norsaVexLabel35.Name = "norsaVexLabel35";
            this.norsaVexLabel35.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel35.TabIndex = 12;
            this.norsaVexLabel35.Text = "Did you make any pre-registration claims?";
            this.norsaVexLabel35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel34
            // 
            this.norsaVexLabel34.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel34.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel34.Location = new System.Drawing.Point(50, 60);
            this.norsaVexLabel34.Name = "norsaVexLabel34";
            this.norsaVexLabel34.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel34.TabIndex = 7;
            this.norsaVexLabel34.Text = "Did you make any bad debt relief claims?";
            this.norsaVexLabel34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel33
            // 
            this.norsaVexLabel33.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel33.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel33.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel33.Name = "norsaVexLabel33";
            this.norsaVexLabel33.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel33.TabIndex = 2;
            this.norsaVexLabel33.Text = "Did you claim for GST you had refunded to tourists?";
            this.norsaVexLabel33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel27
            // 
            this.norsaVexLabel27.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel27.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel27.Location = new System.Drawing.Point(20, 90);
            this.norsaVexLabel27.Name = "norsaVexLabel27";
            this.norsaVexLabel27.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel27.TabIndex = 11;
            this.norsaVexLabel27.Text = "12";
            this.norsaVexLabel27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel26
            // 
            this.norsaVexLabel26.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel26.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel26.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel26.Location = new System.Drawing.Point(20, 60);
            this.norsaVexLabel26.Name = "norsaVexLabel26";
            this.norsaVexLabel26.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel26.TabIndex = 6;
            this.norsaVexLabel26.Text = "11";
            this.norsaVexLabel26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel25
            // 
            this.norsaVexLabel25.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel25.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel25.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel25.Name = "norsaVexLabel25";
            this.norsaVexLabel25.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel25.TabIndex = 1;
            this.norsaVexLabel25.Text = "10";
            this.norsaVexLabel25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel24
            // 
            this.norsaVexLabel24.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel24.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel24.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel24.Name = "norsaVexLabel24";
            this.norsaVexLabel24.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel24.TabIndex = 0;
            this.norsaVexLabel24.Text = "Did you make the following claims in Box 7 ?";
            this.norsaVexLabel24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pScheme
            // 
            this.pScheme.Controls.Add(this.txtBox09);
            this.pScheme.Controls.Add(this.norsaVexLabel92);
            this.pScheme.Controls.Add(this.norsaVexLabel93);
            this.pScheme.Controls.Add(this.norsaVexLabel94);
            this.pScheme.Controls.Add(this.norsaVexLabel95);
            this.pScheme.Controls.Add(this.norsaVexLabel96);
            this.pScheme.Location = new System.Drawing.Point(0, 530);
            this.pScheme.Name = "pScheme";
            this.pScheme.Size = new System.Drawing.Size(700, 60);
            this.pScheme.TabIndex = 7;
            // 
            // txtBox09
            // 
            this.txtBox09.Location = new System.Drawing.Point(540, 31);
            this.txtBox09.Name = "txtBox09";
            this.txtBox09.Size = new System.Drawing.Size(125, 20);
            this.txtBox09.TabIndex = 6;
            this.txtBox09.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox09.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox09.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox09.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox09.WaterMarkText = "";
            this.txtBox09.Validated += new System.EventHandler(this.txtBox09_Validated);
            // 
            // norsaVexLabel92
            // 
            this.norsaVexLabel92.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel92.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel92.Location = new System.Drawing.Point(665, 30);
            this.norsaVexLabel92.Name = "norsaVexLabel92";
            this.norsaVexLabel92.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel92.TabIndex = 5;
            this.norsaVexLabel92.Text = ".00";
            this.norsaVexLabel92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel93
            // 
            this.norsaVexLabel93.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel93.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel93.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel93.Name = "norsaVexLabel93";
            this.norsaVexLabel93.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel93.TabIndex = 3;
            this.norsaVexLabel93.Text = "S$";
            this.norsaVexLabel93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel94
            // 
            this.norsaVexLabel94.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel94.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel94.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel94.Name = "norsaVexLabel94";
            this.norsaVexLabel94.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel94.TabIndex = 2;
            this.norsaVexLabel94.Text = "Total value of goods imported under this scheme";
            this.norsaVexLabel94.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel95
            // 
            this.norsaVexLabel95.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel95.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel95.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel95.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel95.Name = "norsaVexLabel95";
            this.norsaVexLabel95.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel95.TabIndex = 1;
            this.norsaVexLabel95.Text = "9";
            this.norsaVexLabel95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel96
            // 
            this.norsaVexLabel96.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel96.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel96.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel96.Name = "norsaVexLabel96";
            this.norsaVexLabel96.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel96.TabIndex = 0;
            this.norsaVexLabel96.Text = "Applicable to Taxable Persons under Major Exporter Scheme / Approved 3rd Party Lo" +
    "gistics Company Scheme Only";
            this.norsaVexLabel96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pTaxes
            // 
            this.pTaxes.Controls.Add(this.txtBox08);
            this.pTaxes.Controls.Add(this.txtBox07);
            this.pTaxes.Controls.Add(this.txtBox06);
            this.pTaxes.Controls.Add(this.norsaVexLabel47);
            this.pTaxes.Controls.Add(this.norsaVexLabel46);
            this.pTaxes.Controls.Add(this.norsaVexLabel45);
            this.pTaxes.Controls.Add(this.norsaVexLabel20);
            this.pTaxes.Controls.Add(this.norsaVexLabel19);
            this.pTaxes.Controls.Add(this.norsaVexLabel18);
            this.pTaxes.Controls.Add(this.norsaVexLabel17);
            this.pTaxes.Controls.Add(this.norsaVexLabel16);
            this.pTaxes.Controls.Add(this.norsaVexLabel15);
            this.pTaxes.Controls.Add(this.norsaVexLabel3);
            this.pTaxes.Location = new System.Drawing.Point(0, 410);
            this.pTaxes.Name = "pTaxes";
            this.pTaxes.Size = new System.Drawing.Size(700, 120);
            this.pTaxes.TabIndex = 6;
            // 
            // txtBox08
            // 
            this.txtBox08.Location = new System.Drawing.Point(540, 90);
            this.txtBox08.Name = "txtBox08";
            this.txtBox08.ReadOnly = true;
            this.txtBox08.Size = new System.Drawing.Size(150, 20);
            this.txtBox08.TabIndex = 12;
            this.txtBox08.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox08.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox08.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox08.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox08.WaterMarkText = "";
            // 
            // txtBox07
            // 
            this.txtBox07.Location = new System.Drawing.Point(540, 60);
            this.txtBox07.Name = "txtBox07";
            this.txtBox07.ReadOnly = true;
            this.txtBox07.Size = new System.Drawing.Size(150, 20);
            this.txtBox07.TabIndex = 8;
            this.txtBox07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox07.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox07.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox07.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox07.WaterMarkText = "";
            // 
            // txtBox06
            // 
            this.txtBox06.Location = new System.Drawing.Point(540, 30);
            this.txtBox06.Name = "txtBox06";
            this.txtBox06.ReadOnly = true;
            this.txtBox06.Size = new System.Drawing.Size(150, 20);
            this.txtBox06.TabIndex = 4;
            this.txtBox06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox06.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox06.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox06.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox06.WaterMarkText = "";
            // 
            // norsaVexLabel47
            // 
            this.norsaVexLabel47.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel47.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel47.Location = new System.Drawing.Point(515, 90);
            this.norsaVexLabel47.Name = "norsaVexLabel47";
            this.norsaVexLabel47.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel47.TabIndex = 11;
            this.norsaVexLabel47.Text = "S$";
            this.norsaVexLabel47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel46
            // 
            this.norsaVexLabel46.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel46.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel46.Location = new System.Drawing.Point(515, 60);
            this.norsaVexLabel46.Name = "norsaVexLabel46";
            this.norsaVexLabel46.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel46.TabIndex = 7;
            this.norsaVexLabel46.Text = "S$";
            this.norsaVexLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel45
            // 
            this.norsaVexLabel45.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel45.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel45.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel45.Name = "norsaVexLabel45";
            this.norsaVexLabel45.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel45.TabIndex = 3;
            this.norsaVexLabel45.Text = "S$";
            this.norsaVexLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel20
            // 
            this.norsaVexLabel20.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel20.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel20.Location = new System.Drawing.Point(50, 90);
            this.norsaVexLabel20.Name = "norsaVexLabel20";
            this.norsaVexLabel20.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel20.TabIndex = 10;
            this.norsaVexLabel20.Text = "Equals: Net GST to be paid to IRAS";
            this.norsaVexLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel19
            // 
            this.norsaVexLabel19.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel19.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel19.Location = new System.Drawing.Point(20, 90);
            this.norsaVexLabel19.Name = "norsaVexLabel19";
            this.norsaVexLabel19.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel19.TabIndex = 9;
            this.norsaVexLabel19.Text = "8";
            this.norsaVexLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel18
            // 
            this.norsaVexLabel18.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel18.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel18.Location = new System.Drawing.Point(50, 60);
            this.norsaVexLabel18.Name = "norsaVexLabel18";
            this.norsaVexLabel18.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel18.TabIndex = 6;
            this.norsaVexLabel18.Text = "Less: Input tax and refunds claimed (exclude disallowed input tax)";
            this.norsaVexLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel17
            // 
            this.norsaVexLabel17.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel17.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel17.Location = new System.Drawing.Point(20, 60);
            this.norsaVexLabel17.Name = "norsaVexLabel17";
            this.norsaVexLabel17.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel17.TabIndex = 5;
            this.norsaVexLabel17.Text = "7";
            this.norsaVexLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel16
            // 
            this.norsaVexLabel16.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel16.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel16.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel16.Name = "norsaVexLabel16";
            this.norsaVexLabel16.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel16.TabIndex = 2;
            this.norsaVexLabel16.Text = "Output tax due";
            this.norsaVexLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel15
            // 
            this.norsaVexLabel15.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel15.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel15.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel15.Name = "norsaVexLabel15";
            this.norsaVexLabel15.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel15.TabIndex = 1;
            this.norsaVexLabel15.Text = "6";
            this.norsaVexLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel3
            // 
            this.norsaVexLabel3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel3.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel3.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel3.Name = "norsaVexLabel3";
            this.norsaVexLabel3.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel3.TabIndex = 0;
            this.norsaVexLabel3.Text = "Taxes";
            this.norsaVexLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pPurchases
            // 
            this.pPurchases.Controls.Add(this.txtBox05);
            this.pPurchases.Controls.Add(this.norsaVexLabel44);
            this.pPurchases.Controls.Add(this.norsaVexLabel14);
            this.pPurchases.Controls.Add(this.norsaVexLabel13);
            this.pPurchases.Controls.Add(this.norsaVexLabel12);
            this.pPurchases.Controls.Add(this.norsaVexLabel2);
            this.pPurchases.Controls.Add(this.norsaVexLabel53);
            this.pPurchases.Location = new System.Drawing.Point(0, 330);
            this.pPurchases.Name = "pPurchases";
            this.pPurchases.Size = new System.Drawing.Size(700, 80);
            this.pPurchases.TabIndex = 5;
            // 
            // txtBox05
            // 
            this.txtBox05.Location = new System.Drawing.Point(540, 30);
            this.txtBox05.Name = "txtBox05";
            this.txtBox05.ReadOnly = true;
            this.txtBox05.Size = new System.Drawing.Size(125, 20);
            this.txtBox05.TabIndex = 5;
            this.txtBox05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox05.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox05.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox05.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox05.WaterMarkText = "";
            // 
            // norsaVexLabel44
            // 
            this.norsaVexLabel44.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel44.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel44.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel44.Name = "norsaVexLabel44";
            this.norsaVexLabel44.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel44.TabIndex = 4;
            this.norsaVexLabel44.Text = "S$";
            this.norsaVexLabel44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel14
            // 
            this.norsaVexLabel14.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel14.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel14.Location = new System.Drawing.Point(50, 50);
            this.norsaVexLabel14.Name = "norsaVexLabel14";
            this.norsaVexLabel14.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel14.TabIndex = 3;
            this.norsaVexLabel14.Text = "(exclude expenses where input tax is disallowed)";
            this.norsaVexLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel13
            // 
            this.norsaVexLabel13.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel13.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel13.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel13.Name = "norsaVexLabel13";
            this.norsaVexLabel13.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel13.TabIndex = 2;
            this.norsaVexLabel13.Text = "Total value of taxable purchases";
            this.norsaVexLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel12
            // 
            this.norsaVexLabel12.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel12.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel12.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel12.Name = "norsaVexLabel12";
            this.norsaVexLabel12.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel12.TabIndex = 1;
            this.norsaVexLabel12.Text = "5";
            this.norsaVexLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel2
            // 
            this.norsaVexLabel2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel2.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel2.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel2.Name = "norsaVexLabel2";
            this.norsaVexLabel2.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel2.TabIndex = 0;
            this.norsaVexLabel2.Text = "Purchases";
            this.norsaVexLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel53
            // 
            this.norsaVexLabel53.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel53.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel53.Location = new System.Drawing.Point(665, 30);
            this.norsaVexLabel53.Name = "norsaVexLabel53";
            this.norsaVexLabel53.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel53.TabIndex = 6;
            this.norsaVexLabel53.Text = ".00";
            this.norsaVexLabel53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pSupplies
            // 
            this.pSupplies.Controls.Add(this.norsaVexLabel52);
            this.pSupplies.Controls.Add(this.norsaVexLabel51);
            this.pSupplies.Controls.Add(this.norsaVexLabel50);
            this.pSupplies.Controls.Add(this.norsaVexLabel49);
            this.pSupplies.Controls.Add(this.txtBox04);
            this.pSupplies.Controls.Add(this.txtBox03);
            this.pSupplies.Controls.Add(this.txtBox02);
            this.pSupplies.Controls.Add(this.txtBox01);
            this.pSupplies.Controls.Add(this.norsaVexLabel43);
            this.pSupplies.Controls.Add(this.norsaVexLabel42);
            this.pSupplies.Controls.Add(this.norsaVexLabel41);
            this.pSupplies.Controls.Add(this.norsaVexLabel40);
            this.pSupplies.Controls.Add(this.norsaVexLabel11);
            this.pSupplies.Controls.Add(this.norsaVexLabel10);
            this.pSupplies.Controls.Add(this.norsaVexLabel9);
            this.pSupplies.Controls.Add(this.norsaVexLabel8);
            this.pSupplies.Controls.Add(this.norsaVexLabel7);
            this.pSupplies.Controls.Add(this.norsaVexLabel6);
            this.pSupplies.Controls.Add(this.norsaVexLabel5);
            this.pSupplies.Controls.Add(this.norsaVexLabel4);
            this.pSupplies.Controls.Add(this.norsaVexLabel1);
            this.pSupplies.Location = new System.Drawing.Point(0, 180);
            this.pSupplies.Name = "pSupplies";
            this.pSupplies.Size = new System.Drawing.Size(700, 150);
            this.pSupplies.TabIndex = 4;
            // 
            // norsaVexLabel52
            // 
            this.norsaVexLabel52.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel52.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel52.Location = new System.Drawing.Point(665, 120);
            this.norsaVexLabel52.Name = "norsaVexLabel52";
            this.norsaVexLabel52.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel52.TabIndex = 20;
            this.norsaVexLabel52.Text = ".00";
            this.norsaVexLabel52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel51
            // 
            this.norsaVexLabel51.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel51.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel51.Location = new System.Drawing.Point(665, 90);
            this.norsaVexLabel51.Name = "norsaVexLabel51";
            this.norsaVexLabel51.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel51.TabIndex = 15;
            this.norsaVexLabel51.Text = ".00";
            this.norsaVexLabel51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel50
            // 
            this.norsaVexLabel50.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel50.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel50.Location = new System.Drawing.Point(665, 60);
            this.norsaVexLabel50.Name = "norsaVexLabel50";
            this.norsaVexLabel50.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel50.TabIndex = 10;
            this.norsaVexLabel50.Text = ".00";
            this.norsaVexLabel50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel49
            // 
            this.norsaVexLabel49.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel49.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel49.Location = new System.Drawing.Point(665, 30);
            this.norsaVexLabel49.Name = "norsaVexLabel49";
            this.norsaVexLabel49.Size = new System.Drawing.Size(25, 20);
            this.norsaVexLabel49.TabIndex = 5;
            this.norsaVexLabel49.Text = ".00";
            this.norsaVexLabel49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox04
            // 
            this.txtBox04.Location = new System.Drawing.Point(540, 120);
            this.txtBox04.Name = "txtBox04";
            this.txtBox04.ReadOnly = true;
            this.txtBox04.Size = new System.Drawing.Size(125, 20);
            this.txtBox04.TabIndex = 19;
            this.txtBox04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox04.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox04.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox04.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox04.WaterMarkText = "";
            // 
            // txtBox03
            // 
            this.txtBox03.Location = new System.Drawing.Point(540, 90);
            this.txtBox03.Name = "txtBox03";
            this.txtBox03.ReadOnly = true;
            this.txtBox03.Size = new System.Drawing.Size(125, 20);
            this.txtBox03.TabIndex = 14;
            this.txtBox03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox03.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox03.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox03.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox03.WaterMarkText = "";
            // 
            // txtBox02
            // 
            this.txtBox02.Location = new System.Drawing.Point(540, 61);
            this.txtBox02.Name = "txtBox02";
            this.txtBox02.ReadOnly = true;
            this.txtBox02.Size = new System.Drawing.Size(125, 20);
            this.txtBox02.TabIndex = 9;
            this.txtBox02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox02.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox02.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox02.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox02.WaterMarkText = "";
            // 
            // txtBox01
            // 
            this.txtBox01.Location = new System.Drawing.Point(540, 30);
            this.txtBox01.Name = "txtBox01";
            this.txtBox01.ReadOnly = true;
            this.txtBox01.Size = new System.Drawing.Size(125, 20);
            this.txtBox01.TabIndex = 4;
            this.txtBox01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox01.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox01.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox01.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox01.WaterMarkText = "";
            // 
            // norsaVexLabel43
            // 
            this.norsaVexLabel43.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel43.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel43.Location = new System.Drawing.Point(515, 120);
            this.norsaVexLabel43.Name = "norsaVexLabel43";
            this.norsaVexLabel43.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel43.TabIndex = 18;
            this.norsaVexLabel43.Text = "S$";
            this.norsaVexLabel43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel42
            // 
            this.norsaVexLabel42.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel42.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel42.Location = new System.Drawing.Point(515, 90);
            this.norsaVexLabel42.Name = "norsaVexLabel42";
            this.norsaVexLabel42.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel42.TabIndex = 13;
            this.norsaVexLabel42.Text = "S$";
            this.norsaVexLabel42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel41
            // 
            this.norsaVexLabel41.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel41.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel41.Location = new System.Drawing.Point(515, 60);
            this.norsaVexLabel41.Name = "norsaVexLabel41";
            this.norsaVexLabel41.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel41.TabIndex = 8;
            this.norsaVexLabel41.Text = "S$";
            this.norsaVexLabel41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel40
            // 
            this.norsaVexLabel40.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel40.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel40.Location = new System.Drawing.Point(515, 30);
            this.norsaVexLabel40.Name = "norsaVexLabel40";
            this.norsaVexLabel40.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel40.TabIndex = 3;
            this.norsaVexLabel40.Text = "S$";
            this.norsaVexLabel40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel11
            // 
            this.norsaVexLabel11.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel11.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel11.Location = new System.Drawing.Point(20, 120);
            this.norsaVexLabel11.Name = "norsaVexLabel11";
            this.norsaVexLabel11.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel11.TabIndex = 16;
            this.norsaVexLabel11.Text = "4";
            this.norsaVexLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel10
            // 
            this.norsaVexLabel10.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel10.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel10.Location = new System.Drawing.Point(20, 90);
            this.norsaVexLabel10.Name = "norsaVexLabel10";
            this.norsaVexLabel10.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel10.TabIndex = 11;
            this.norsaVexLabel10.Text = "3";
            this.norsaVexLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel9
            // 
            this.norsaVexLabel9.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel9.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel9.Location = new System.Drawing.Point(20, 60);
            this.norsaVexLabel9.Name = "norsaVexLabel9";
            this.norsaVexLabel9.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel9.TabIndex = 6;
            this.norsaVexLabel9.Text = "2";
            this.norsaVexLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel8
            // 
            this.norsaVexLabel8.BackColor = System.Drawing.SystemColors.Highlight;
            this.norsaVexLabel8.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.norsaVexLabel8.Location = new System.Drawing.Point(20, 30);
            this.norsaVexLabel8.Name = "norsaVexLabel8";
            this.norsaVexLabel8.Size = new System.Drawing.Size(20, 20);
            this.norsaVexLabel8.TabIndex = 1;
            this.norsaVexLabel8.Text = "1";
            this.norsaVexLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // norsaVexLabel7
            // 
            this.norsaVexLabel7.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel7.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel7.Location = new System.Drawing.Point(50, 120);
            this.norsaVexLabel7.Name = "norsaVexLabel7";
            this.norsaVexLabel7.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel7.TabIndex = 17;
            this.norsaVexLabel7.Text = "Total value of (1) + (2) + (3)";
            this.norsaVexLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel6
            // 
            this.norsaVexLabel6.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel6.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel6.Location = new System.Drawing.Point(50, 90);
            this.norsaVexLabel6.Name = "norsaVexLabel6";
            this.norsaVexLabel6.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel6.TabIndex = 12;
            this.norsaVexLabel6.Text = "Total value of exepmt supplies";
            this.norsaVexLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel5
            // 
            this.norsaVexLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel5.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel5.Location = new System.Drawing.Point(50, 60);
            this.norsaVexLabel5.Name = "norsaVexLabel5";
            this.norsaVexLabel5.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel5.TabIndex = 7;
            this.norsaVexLabel5.Text = "Total value of zero-rated supplies";
            this.norsaVexLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel4
            // 
            this.norsaVexLabel4.BackColor = System.Drawing.SystemColors.Control;
            this.norsaVexLabel4.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.norsaVexLabel4.Location = new System.Drawing.Point(50, 30);
            this.norsaVexLabel4.Name = "norsaVexLabel4";
            this.norsaVexLabel4.Size = new System.Drawing.Size(350, 20);
            this.norsaVexLabel4.TabIndex = 2;
            this.norsaVexLabel4.Text = "Total value of standard-rated supplies";
            this.norsaVexLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // norsaVexLabel1
            // 
            this.norsaVexLabel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.norsaVexLabel1.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.norsaVexLabel1.Location = new System.Drawing.Point(3, 1);
            this.norsaVexLabel1.Name = "norsaVexLabel1";
            this.norsaVexLabel1.Size = new System.Drawing.Size(694, 20);
            this.norsaVexLabel1.TabIndex = 0;
            this.norsaVexLabel1.Text = "Supplies";
            this.norsaVexLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(145, 70);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(545, 100);
            this.lblInfo.TabIndex = 3;
            // 
            // lblSeperator
            // 
            this.lblSeperator.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblSeperator.Location = new System.Drawing.Point(135, 70);
            this.lblSeperator.Name = "lblSeperator";
            this.lblSeperator.Size = new System.Drawing.Size(10, 100);
            this.lblSeperator.TabIndex = 2;
            this.lblSeperator.Text = ":\r\n\r\n:\r\n\r\n:\r\n\r\n:";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(3, 70);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(125, 100);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name\r\n\r\nTax Reference No.\r\n\r\nGST Registration No.\r\n\r\nPeriod Covered";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(698, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "GST F5\r\nGOODS AND SERVICES TAX RETURN\r\nGOODS AND SERVICES TAX ACT 1993\r\n";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucFormF5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.norsaVexPanel8);
            this.Controls.Add(this.norsaVexPanel7);
            this.Controls.Add(this.pIGDS);
            this.Controls.Add(this.pReverse);
            this.Controls.Add(this.pRevenue);
            this.Controls.Add(this.pClaims);
            this.Controls.Add(this.pScheme);
            this.Controls.Add(this.pTaxes);
            this.Controls.Add(this.pPurchases);
            this.Controls.Add(this.pSupplies);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblSeperator);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucFormF5";
            this.Size = new System.Drawing.Size(700, 1600);
            this.norsaVexPanel8.ResumeLayout(false);
            this.norsaVexPanel8.PerformLayout();
            this.norsaVexPanel7.ResumeLayout(false);
            this.norsaVexPanel7.PerformLayout();
            this.pIGDS.ResumeLayout(false);
            this.pIGDS.PerformLayout();
            this.norsaVexPanel6.ResumeLayout(false);
            this.norsaVexPanel6.PerformLayout();
            this.pReverse.ResumeLayout(false);
            this.pReverse.PerformLayout();
            this.norsaVexPanel5.ResumeLayout(false);
            this.norsaVexPanel5.PerformLayout();
            this.norsaVexPanel4.ResumeLayout(false);
            this.norsaVexPanel4.PerformLayout();
            this.pRevenue.ResumeLayout(false);
            this.pRevenue.PerformLayout();
            this.pClaims.ResumeLayout(false);
            this.pClaims.PerformLayout();
            this.norsaVexPanel3.ResumeLayout(false);
            this.norsaVexPanel3.PerformLayout();
            this.norsaVexPanel2.ResumeLayout(false);
            this.norsaVexPanel2.PerformLayout();
            this.norsaVexPanel1.ResumeLayout(false);
            this.norsaVexPanel1.PerformLayout();
            this.pScheme.ResumeLayout(false);
            this.pScheme.PerformLayout();
            this.pTaxes.ResumeLayout(false);
            this.pTaxes.PerformLayout();
            this.pPurchases.ResumeLayout(false);
            this.pPurchases.PerformLayout();
            this.pSupplies.ResumeLayout(false);
            this.pSupplies.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
