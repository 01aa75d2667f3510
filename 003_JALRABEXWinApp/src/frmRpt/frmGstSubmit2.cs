/*
 * Loads one GST period for the current company, totals that period's ledger lines into the
 * numbered boxes of GST Form 5, and prepares the screen for submission. Form_Load fills the period
 * list. btnLoad_Click takes the selected period, builds a JALRABEXIras object and the transaction
 * listing, then calls loadForm5, which sets iState, hasESN33 and the box values. The click handler
 * then reads those values to enable the claim panels and the reason prompts. The fields sDate,
 * iras, iState and hasESN33 carry state between these steps, so a period must be loaded before
 * login or before the reason checks mean anything. SingPassAuth is a separate JSON GET whose URL
 * carries sIdentifier.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using System.Collections.Generic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit2 : ccForm
    {
        /// <summary>
        /// Created on each load in btnLoad_Click and null until then, which btnLogin_Click checks
        /// before using it.
        /// </summary>
        JALRABEXIras iras;
        /// <summary>
        /// Text of the chosen period, copied from cboRange; it filters every SQL query in loadForm5
        /// and is shown in txtPeriod.
        /// </summary>
        string sDate;
        List<string> jsons;
        private ccComboBox cboRange;
        private Label lblRange;
        private Button btnLoad;
        private Label lblStatusResult;
        private Label lblCompany;
        private Label lblTaxRef;
        private Label lblGSTReg;
        private Label lblPeriod;
        private Label label13;
        private Label label14;
        private Label label15;
        private ccTextBox txtTaxNo;
        private ccTextBox txtGstNo;
        private ccTextBox txtPeriod;
        private ccTextBox txtName;
        private Label label16;
        private ccTabControl tabF5;
        private TabPage pgSupplies;
        private Label lblBox04;
        private Label lblBox03;
        private Label lblBox02;
        private Label lblBox01;
        private ccTextBox txtBox04;
        private Label lblTS;
        private ccTextBox txtBox03;
        private Label lblES;
        private ccTextBox txtBox02;
        private Label lblZR;
        private ccTextBox txtBox01;
        private Label lblSR;
        private TabPage pgPurchases;
        private Label lblBox05;
        private ccTextBox txtBox05;
        private Label lblTP;
        private TabPage pgTaxes;
        private Label lblBox08;
        private ccTextBox txtBox08;
        private Label lblPayable;
        private Label lblEqual;
        private Label lblBox07;
        private ccTextBox txtBox07;
        private Label lblIT;
        private Label lblLess;
        private Label lblBox06;
        private ccTextBox txtBox06;
        private Label lblOT;
        private TabPage pgScheme;
        private Label lblBox09;
        private ccTextBox txtBox09;
        private Label lblScheme;
        private Label label5;
        private TabPage pgClaims;
        private Label lblRefund;
        private Label label18;
        private Panel pRefund;
        private RadioButton radRefundNo;
        private RadioButton radRefundYes;
        private Label lblBox12;
        private ccTextBox txtBox12;
        private Panel pPre;
        private RadioButton radPreNo;
        private RadioButton radPreYes;
        private Label lblPreRegistration;
        private Label lblBox11;
        private ccTextBox txtBox11;
        private Panel pBad;
        private RadioButton radBadNo;
        private RadioButton radBadYes;
        private Label lblBadDebt;
        private Label lblBox10;
        private ccTextBox txtBox10;
        private TabPage pgRevenue;
        private Label lblBox13;
        private ccTextBox txtBox13;
        private Label lblRevenue;
        private TabPage pgDeclare;
        private ccTextBox txtContactNum;
        private ccTextBox txtContactPerson;
        private ccTextBox txtDesignation;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label lblContactNum;
        private Label lblContactPerson;
        private Label lblDesignation;
        private ccTextBox txtContactEmail;
        private Label label1;
        private Label lblContactEmail;
        private TabPage pgIGDS;
        private ccTextBox txtBox14;
        private Label lblNetIGDS;
        private ccTextBox txtBox15;
        private Label lblDerredIGDS;
        private Label label7;
        private Label label6;
        private Label label17;
        private Label label19;
        private Label lblValueIGDS;
        private ccTextBox txtBox16;
        private Label lblTotalIGDS;
        private Panel pIGDS;
        private RadioButton radIGDSNo;
        private RadioButton radIGDSYes;
        private Label lblIGDS;
        private ccButton btnSubmit;
        private ccButton btnLogin;
        private TabPage pgReason;
        private ccCheckBox chkRecovery01;
        private Label label2;
        private ccCheckBox chkReason01;
        private ccCheckBox chkRegister01;
        private ccCheckBox chkReason03;
        private ccCheckBox chkCredit03;
        private Label label4;
        private ccCheckBox chkReason02;
        private ccCheckBox chkCredit02;
        private ccCheckBox chkRelief02;
        private ccCheckBox chkRefund02;
        private Label label3;
        private Label label8;
        private ccTextBox txtReason01;
        private Label label9;
        private ccTextBox txtReason02;
        private ccTextBox txtReason03;
        private Label label10;
        private Label label11;
        private Label label12;
        private ccTextBox txtBox17;
        private Label lblClaim;
        private GroupBox groupBox1;
        private ccCheckBox chkTrans;
        private ccCheckBox chkF5;
        /// <summary>
        /// Passed to JALRABEXIras and getURL; when true, loadForm5 also fills the declaration
        /// contact fields with fixed test values.
        /// </summary>
        bool isSandbox = false;
        /// <summary>
        /// Passed unchanged to JALRABEXIras and getURL to choose the endpoint mode.
        /// </summary>
        bool isUnauthenticated = false;
        /// <summary>
        /// Set true by loadForm5 when any ledger line of the period has a tax code whose sTaxIras
        /// is ESN33; btnLoad_Click combines it with Boxes 3 and 7 to raise the De Minimis Rule
        /// warning.
        /// </summary>
        bool hasESN33 = false;
        /// <summary>
        /// Substituted for the [GUID] placeholder in the URL built by SingPassAuth.
        /// </summary>
        string sIdentifier = "";
        /// <summary>
        /// 0 when the period has no jalrabexGstPeriod row, 1 when F5 is not yet submitted, 2 when
        /// it is; btnLoad_Click runs the reason checks only in state 1.
        /// </summary>
        int iState = 0;
        private System.ComponentModel.IContainer components = null;

        public frmGstSubmit2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example A'B becomes A''B.
        /// </summary>
        static string SqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Shows a wait cursor while the period list loads, and keeps Submit disabled until
        /// loadForm5 finds a period row.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            LoadcboRange();
            btnSubmit.Enabled = false;
            btnSubmit.Initialise();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists periods newest first because of the DESC order, and selects the first so the
        /// latest period is the default. With no rows, SelectedIndex stays -1, which btnLoad_Click
        /// rejects.
        /// </summary>
        void LoadcboRange()
        {
            cboRange.Items.Clear();
            string sSQL = "SELECT sF5Date FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sF5Date DESC";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            if (dt.Rows.Count != 0)
            {
                // Appending an empty string turns a DBNull date into empty text instead of
                // failing.
                foreach (DataRow dr in dt.Rows) cboRange.Items.Add(dr["sF5Date"] + "");
                cboRange.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the selected period, then enables or disables the claim and reason controls based
        /// on the box values that loadForm5 has just written.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (cboRange.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No period selected.", "GST Submission");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // sDate must be set before JALRABEXIras is built and loadForm5 runs, because both use
            // it.
            sDate = cboRange.Text;
            this.iras = new JALRABEXIras(isSandbox, isUnauthenticated, sDate);
            this.jsons = getJsonTransactionListing();
            loadForm5();
            this.Cursor = Cursors.Default;

            // When Box 7 (input tax) is zero, the refund, bad-debt and pre-registration panels are
            // disabled and lblClaim is shown instead.
            if (JALRABEXConvert.ToDecimal(txtBox07.Text) == 0)
            {
                pRefund.Enabled = false;
                pBad.Enabled = false;
                pPre.Enabled = false;
                lblClaim.Visible = true;
            }
            else
            {
                pRefund.Enabled = true;
                pBad.Enabled = true;
                pPre.Enabled = true;
                lblClaim.Visible = false;
            }

            // The reason checks apply only while F5 is still open for submission (state 1); in
            // states 0 and 2 the prompts keep their earlier enabled state.
            if (iState == 1)
            {
                string sMsg = "";
                // Warns only when input tax is positive, Box 3 exempt supplies is non-zero, and
                // the period contains an ESN33 line.
                if ((JALRABEXConvert.ToDecimal(txtBox07.Text) > 0) && (JALRABEXConvert.ToDecimal(txtBox03.Text) != 0) && hasESN33)
                {
                    sMsg = "Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.";
                    JALRABEXMessageBox.Show(sMsg, "GST Submission");
                }

                // Compares Box 1 (standard-rated supplies) with Box 6 (output tax); the first
                // matching case sets the prompt text. For example, Box 1 = 1,000 and Box 6 = -5
                // gives the negative-output-tax message, while Box 1 = 1,000 and Box 6 = 70
                // matches no case and disables the group. When both are zero, the last condition
                // matches, so the group stays enabled.
                bool isEnabled = true;
                decimal dBoxSales = JALRABEXConvert.ToDecimal(txtBox01.Text);
                decimal dBoxOT = JALRABEXConvert.ToDecimal(txtBox06.Text);
                if ((dBoxSales > 0) && (dBoxOT < 0)) label2.Text = "Standard-rated supplies is in positive value, output tax should not be in negative value. Please indicate reasons by clicking on the following:";
                else if ((dBoxSales != 0) && (dBoxOT == 0)) label2.Text = "Standard-rated supplies is completed, output tax should not be NIL. Please indicate reasons by clicking on the following:";
                else if ((dBoxSales == 0) && (dBoxOT != 0)) label2.Text = "As output tax is completed, standard-rated supplies should not be NIL. Please indicate reasons by clicking on the following:";
                else if ((dBoxSales < dBoxOT) || (dBoxSales == dBoxOT)) label2.Text = "Output tax should be less than standard-rated supplies. Please indicate reasons by clicking on the following:";
                else isEnabled = false;
                label2.Enabled = isEnabled;
                label8.Enabled = isEnabled;
                chkRecovery01.Enabled = isEnabled;
                chkRegister01.Enabled = isEnabled;
                chkReason01.Enabled = isEnabled;

                // Compares Box 5 (taxable purchases), Box 7 (input tax) and Box 9 (scheme value)
                // for the second group of reasons; if none of the cases match, the group is
                // disabled.
                decimal dBoxPurchase = JALRABEXConvert.ToDecimal(txtBox05.Text);
                decimal dBoxIT = JALRABEXConvert.ToDecimal(txtBox07.Text);
                decimal dBoxSS = JALRABEXConvert.ToDecimal(txtBox09.Text);
                isEnabled = true;
                if (dBoxPurchase < dBoxIT) label3.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indicate reasons by clicking on the following:";
                else if ((dBoxIT != 0) && (dBoxPurchase == 0)) label3.Text = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL. Please indicate reasons by clicking on the following:";
                else if ((dBoxIT != 0) && (dBoxPurchase == dBoxSS)) label3.Text = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes. Please indicate reasons by clicking on the following:";
                else isEnabled = false;
                label3.Enabled = isEnabled;
                label9.Enabled = isEnabled;
                chkRefund02.Enabled = isEnabled;
                chkRelief02.Enabled = isEnabled;
                chkCredit02.Enabled = isEnabled;
                chkReason02.Enabled = isEnabled;

                // The third group is enabled only when Box 9 is non-zero and larger than Box 5,
                // for example Box 9 = 800 and Box 5 = 500.
                isEnabled = true;
                if ((dBoxSS == 0) || (dBoxPurchase >= dBoxSS)) isEnabled = false;
                label4.Enabled = isEnabled;
                label10.Enabled = isEnabled;
                chkCredit03.Enabled = isEnabled;
                chkReason03.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// Reads the period's submission flags, sets iState and the F5 and transaction check boxes,
        /// then sums the period's ledger by tax code into the box values and resets every
        /// user-entered field.
        /// </summary>
        void loadForm5()
        {
            // ISNULL makes missing flags count as not submitted.
            string sSQL = "SELECT ISNULL(isF5Submitted, 0) AS isF5Submitted, ISNULL(isListSubmitted, 0) AS isListSubmitted FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
            // Without a period row, the method returns before any box is filled, so values from an
            // earlier load stay on screen.
            if (dt.Rows.Count == 0)
            {
                iState = 0;
                lblStatusResult.Text = "No Data";
                btnSubmit.Enabled = false;
                return;
            }

            btnSubmit.Enabled = true;
            bool isF5Sub = JALRABEXConvert.ToBoolean(dt.Rows[0]["isF5Submitted"]);
            bool isTraSub = JALRABEXConvert.ToBoolean(dt.Rows[0]["isListSubmitted"]);
            // Once F5 is submitted, chkF5 is disabled and cleared so only the transaction list can
            // be chosen; the both-submitted case and the F5-only case set the same state.
            if (isF5Sub && isTraSub)
            {
                iState = 2;
                lblStatusResult.Text = "F5 and Transaction List Submitted";
                chkF5.Enabled = false;
                chkF5.Checked = false;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }
            else if (isF5Sub && !isTraSub)
            {
                iState = 2;
                lblStatusResult.Text = "F5 Submitted. Transaction List Ready For Submission";
                chkF5.Enabled = false;
                chkF5.Checked = false;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }
            else if (!isF5Sub && isTraSub)
            {
                iState = 1;
                lblStatusResult.Text = "Transaction List Submitted. F5 Ready For Submission";
                chkF5.Enabled = true;
                chkF5.Checked = true;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }
            else
            {
                iState = 1;
                lblStatusResult.Text = "F5 and Transaction List Ready For Submission";
                chkF5.Enabled = true;
                chkF5.Checked = true;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }

            // The header fields come from the logged-in company, not from the period row.
            txtName.Text = CurrentAccess.sCompanyName;
            txtTaxNo.Text = CurrentAccess.sCompanyRegNum;
            txtGstNo.Text = CurrentAccess.sCompanyGstNum;
            txtPeriod.Text = sDate;

            // Looks for any ledger line in the period whose tax code maps to ESN33; only the row
            // count is used.
            sSQL = "SELECT iGL_id, sTaxIras FROM jalrabexGL a";
            sSQL += Environment.NewLine + "INNER JOIN jalrabexTax b ON a.sTaxCode = b.sTaxCode";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sF5Date = '" + SqlText(sDate) + "' AND sTaxIras = 'ESN33'";
            DataTable dtESN33 = JALRABEXUtility.getDataTable(sSQL, false);
            if (dtESN33.Rows.Count > 0) hasESN33 = true;
            
            // Sums each tax code's lines in the period as signed totals, debit positive and credit
            // negative: nTaxAmt from nTaxLAmt and nTaxGst from nGLLAmt. Each code's box flags and
            // sOtherProperties come along through the join.
            sSQL = "SELECT gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSQL += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSQL += Environment.NewLine + "FROM (";
            sSQL += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGL";
            sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlText(CurrentAccess.sCompanyCode) + "' AND sTaxCode IS NOT NULL AND sF5Date = '" + SqlText(sDate) + "'";
            sSQL += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSQL += Environment.NewLine + "GROUP BY gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties";
            DataTable dtTax = JALRABEXUtility.getDataTable(sSQL, false);

            // Indexed by box number, so index 0 is unused. Boxes 4 and 8 are derived after the
            // loop, and indexes 10 to 12 are never added to, so they stay zero.
            decimal[] dArr = new decimal[14];
            foreach (DataRow dr in dtTax.Rows)
            {
                // A tax code counts toward Box 13 when sOtherProperties contains the F5Revenue
                // True tag. Spaces are removed and case ignored first, so a spaced or lower-case
                // tag still matches; any error leaves it false.
                bool isRevenue = false;
                try
                {
                    string sOtherField = dr["sOtherProperties"] + "";
                    sOtherField = sOtherField.Replace(" ", "").ToUpper();
                    string sRevenueOptional = "<F5Revenue>True</F5Revenue>";
                    isRevenue = sOtherField.Contains(sRevenueOptional.ToUpper());
                }
                catch { }
                
                // Supply boxes flip the sign because sales are credits: a credit of 1,000 gives
                // nTaxAmt -1,000 and adds 1,000 to Box 1. Box 3 adds each code's absolute value,
                // Boxes 5, 7 and 9 keep the debit sign, and one tax code can add to several boxes.
                if (JALRABEXConvert.ToBoolean(dr["isTaxSR"])) dArr[1] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) * -1;
                if (JALRABEXConvert.ToBoolean(dr["isTaxZR"])) dArr[2] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) * -1;
                if (JALRABEXConvert.ToBoolean(dr["isTaxES"])) dArr[3] += Math.Abs(JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) * -1);
                if (JALRABEXConvert.ToBoolean(dr["isTaxTP"])) dArr[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxOT"])) dArr[6] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]) * -1;
                if (JALRABEXConvert.ToBoolean(dr["isTaxIT"])) dArr[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);
                if (JALRABEXConvert.ToBoolean(dr["isTaxSS"])) dArr[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);

                if (isRevenue) dArr[13] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]) * -1;
            }

            // The text shows the value rounded by JALRABEXMath.Round with thousands separators and
            // no decimals; Tag holds the same rounded decimal.
            txtBox01.Text = JALRABEXMath.Round(dArr[1]).ToString("#,##0");
            txtBox01.Tag = JALRABEXMath.Round(dArr[1]);

            txtBox02.Text = JALRABEXMath.Round(dArr[2]).ToString("#,##0");
            txtBox02.Tag = JALRABEXMath.Round(dArr[2]);

            txtBox03.Text = JALRABEXMath.Round(dArr[3]).ToString("#,##0");
            txtBox03.Tag = JALRABEXMath.Round(dArr[3]);

            // Box 4 adds the rounded values of Boxes 1 to 3, so it matches the boxes shown.
            txtBox04.Text = (JALRABEXMath.Round(dArr[1]) + JALRABEXMath.Round(dArr[2]) + JALRABEXMath.Round(dArr[3])).ToString("#,##0");
            txtBox04.Tag = (JALRABEXMath.Round(dArr[1]) + JALRABEXMath.Round(dArr[2]) + JALRABEXMath.Round(dArr[3]));

            txtBox05.Text = JALRABEXMath.Round(dArr[5]).ToString("#,##0");
            txtBox05.Tag = JALRABEXMath.Round(dArr[5]);

            // Boxes 6 and 7 are tax amounts, so they keep two decimals and are not rounded.
            txtBox06.Text = dArr[6].ToString("#,##0.00");
            txtBox06.Tag = dArr[6];

            txtBox07.Text = dArr[7].ToString("#,##0.00");
            txtBox07.Tag = dArr[7];

            // Net tax is taken before the sign is dropped: Box 6 = 70.00 and Box 7 = 100.00 give
            // -30.00, so the label reads claimed and Box 8 shows 30.00.
            dArr[8] = dArr[6] - dArr[7];

            txtBox09.Text = JALRABEXMath.Round(dArr[9]).ToString("#,##0");
            txtBox09.Tag = JALRABEXMath.Round(dArr[9]);

            txtBox10.Text = dArr[10].ToString("#,##0.00");
            txtBox11.Text = dArr[11].ToString("#,##0.00");
            txtBox12.Text = dArr[12].ToString("#,##0.00");
            txtBox13.Text = JALRABEXMath.Round(dArr[13]).ToString("#,##0");
            txtBox13.Tag = JALRABEXMath.Round(dArr[13]);

            if (dArr[8] < 0) lblPayable.Text = "Net GST to be claimed from IRAS";
            else lblPayable.Text = "Net GST to be paid to IRAS";
            dArr[8] = Math.Abs(dArr[8]);
            txtBox08.Text = dArr[8].ToString("#,##0.00");
            txtBox08.Tag = dArr[8];

            // The claim options default to No and their amounts to 0.00 with the boxes disabled,
            // which replaces the Box 10 to 12 text set just above.
            radRefundNo.Checked = true;
            radBadNo.Checked = true;
            radPreNo.Checked = true;
            txtBox10.Enabled = false;
            txtBox10.Text = "0.00";
            txtBox11.Enabled = false;
            txtBox11.Text = "0.00";
            txtBox12.Enabled = false;
            txtBox12.Text = "0.00";

            // The IGDS answer defaults to No, with its value boxes cleared and the deferred and
            // claim boxes disabled.
            radIGDSNo.Checked = true;
            txtBox14.Text = "";
            txtBox15.Text = "";
            txtBox16.Text = "";
            txtBox17.Text = "";
            txtBox15.Enabled = false;
            txtBox17.Enabled = false;

            // Clears every reason choice from any earlier load and disables the free-text reason
            // boxes.
            chkRecovery01.Checked = false;
            chkRegister01.Checked = false;
            chkReason01.Checked = false;
            txtReason01.Text = "";
            txtReason01.Enabled = false;
            chkRefund02.Checked = false;
            chkRelief02.Checked = false;
            chkCredit02.Checked = false;
            chkReason02.Checked = false;
            txtReason02.Text = "";
            txtReason02.Enabled = false;
            chkCredit03.Checked = false;
            chkReason03.Checked = false;
            txtReason03.Text = "";
            txtReason03.Enabled = false;

            // In sandbox mode, the declaration contact fields are pre-filled with fixed test
            // values.
            if (isSandbox)
            {
                txtDesignation.Text = "Sole Proprietor";
                txtContactPerson.Text = "Sandbox Testing";
                txtContactNum.Text = "87654321";
                txtContactEmail.Text = "test@sandbox.com.sg";
            }
        }

        /// <summary>
        /// Login needs a loaded period, because iras is created only in btnLoad_Click.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (iras == null)
            {
                JALRABEXMessageBox.Show("No period loaded.", "GST Submission");
                return;
            }
            iras.SingPassLogin();
        }

        /// <summary>
        /// Sends a GET to the SingPassAuth URL with JSON headers and the client id and secret
        /// headers, reads the whole body, and deserializes it into AuthResponsePayload with
        /// JavaScriptSerializer.
        /// </summary>
        AuthResponsePayload SingPassAuth()
        {
            string apiUrl = getURL("SingPassAuth", isSandbox, isUnauthenticated);
            apiUrl = apiUrl.Replace("[GUID]", sIdentifier);
            var request = (HttpWebRequest)WebRequest.Create(apiUrl);
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Headers.Add("x-ibm-client-id", getClientId);
            request.Headers.Add("x-ibm-client-secret", getClientSecret);
            // GetResponse throws a WebException for an error status, so the caller gets an
            // exception instead of a payload.
            var response = (HttpWebResponse)request.GetResponse();
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var responseString = streamReader.ReadToEnd();
                var javaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                return (AuthResponsePayload)javaScriptSerializer.Deserialize(responseString, typeof(AuthResponsePayload));
            }
        }
    }
}
