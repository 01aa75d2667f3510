/*
 * Turns a chosen range of months into a GST F5 return and prepares it for online filing. Form_Load
 * fills the month and year pickers and defaults them from the company's GST lock date.
 * btnLoad_Click checks the range against that lock date and creates the IRAS and Corppass clients
 * for it. It then calls loadForm5, which reads or creates the period's submission record, totals
 * the tax lines into the form boxes and resets every answer field. After that, btnLoad_Click
 * enables the reason prompts that apply. A period must be loaded before btnLogin_Click will log
 * in, and only a login enables btnSubmit.
 */
using System;
using System.Data;
using System.Net;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using Newtonsoft.Json;
using System.Net.Security;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using JALRABEX.Utility;
using static JALRABEX.Utility.JALRABEXUtility;
using static JALRABEX.WinApp.CurrentApp;
using static JALRABEX.Utility.CurrentAccess;
using static JALRABEX.WinApp.JALRABEXConstant;
using static System.Windows.Forms.Control;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmGstSubmit : ccForm
    {
        #region Class Level Variables

        /// <summary>
        /// Rebuilt on every successful load for the chosen range, and used for the Singpass login
        /// when isCorppass is false.
        /// </summary>
        JALRABEXIras iras;
        /// <summary>
        /// Rebuilt alongside iras on every load, and used for the login whenever isCorppass is
        /// true.
        /// </summary>
        JALRABEXIras_Corppass corppass;
        /// <summary>
        /// Picks the login path in btnLogin_Click and the caption of btnLogin.
        /// </summary>
        bool isCorppass = true;
        /// <summary>
        /// Passed to both clients and to getURL; when true, loadForm5 also fills the declaration
        /// contact fields with fixed test values.
        /// </summary>
        bool isSandbox = false;
        /// <summary>
        /// Passed to JALRABEXIras and to getURL when building the Singpass URL.
        /// </summary>
        bool isUnauthenticated = false;
        /// <summary>
        /// Set by loadForm5 whenever at least one ESN33 tax line falls inside the period;
        /// btnLoad_Click reads it to decide on the De Minimis warning.
        /// </summary>
        bool hasESN33 = false;

        /// <summary>
        /// Substituted for the [GUID] placeholder in the SingPassAuth URL; it starts empty and
        /// nothing here assigns it.
        /// </summary>
        string sIdentifier = "";
        /// <summary>
        /// Period key text built in btnLoad_Click and shown in txtPeriod.
        /// </summary>
        string sDate;
        /// <summary>
        /// First day of the starting month once a period is loaded.
        /// </summary>
        DateTime dtFrom;
        /// <summary>
        /// After a load this holds the last day of the closing month; Form_Load leaves it at the
        /// first of the lock month until then.
        /// </summary>
        DateTime dtTo;

        /// <summary>
        /// Result of getJsonTransactionListing, refreshed on each load before the boxes are
        /// recalculated.
        /// </summary>
        List<string> jsons;

        /// <summary>
        /// 0 before any load, 1 while the F5 is not yet submitted, 2 once it is; the reason-prompt
        /// logic in btnLoad_Click runs only in state 1.
        /// </summary>
        private int iState = 0;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Control Declaration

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
        private Label lblFrom;
        private Label lblTo;
        private ccComboBox cboToYear;
        private ccComboBox cboFromYear;
        private ccComboBox cboToMonth;
        private ccComboBox cboFromMonth;
        private ccCheckBox ccTaxAgent;
        #endregion

        #region Constructor

        public frmGstSubmit()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Hooks

        /// <summary>
        /// Sets the process-wide TLS options, fills the pickers, and preselects a three-month range
        /// ending at the lock month, with submission disabled.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The callback applies to every HTTPS request in the process, not just this form; a
            // server certificate is accepted only when no policy error was reported for it.
            ServicePointManager.ServerCertificateValidationCallback = delegate (
                Object theObject, X509Certificate certificate, X509Chain chain, SslPolicyErrors sp)
            {
                return sp == SslPolicyErrors.None;
            };

            // Assigning the flag replaces any other enabled protocol versions for all later
            // ServicePointManager connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            fMenu.MenuTextStatus("");
            DateTime dtLock = GetGstLockDate(sCompanyCode);
            // Moves the lock date to the first of its month, so a lock date late in month 6
            // becomes day 1 of month 6 in the same year.
            dtLock = new DateTime(dtLock.Year, dtLock.Month, 1);

            var from_list = new List<JALRABEXListItem>();
            from_list.Add(new JALRABEXListItem(1, "Jan"));
            from_list.Add(new JALRABEXListItem(2, "Feb"));
            from_list.Add(new JALRABEXListItem(3, "Mar"));
            from_list.Add(new JALRABEXListItem(4, "Apr"));
            from_list.Add(new JALRABEXListItem(5, "May"));
            from_list.Add(new JALRABEXListItem(6, "Jun"));
            from_list.Add(new JALRABEXListItem(7, "Jul"));
            from_list.Add(new JALRABEXListItem(8, "Aug"));
            from_list.Add(new JALRABEXListItem(9, "Sep"));
            from_list.Add(new JALRABEXListItem(10, "Oct"));
            from_list.Add(new JALRABEXListItem(11, "Nov"));
            from_list.Add(new JALRABEXListItem(12, "Dec"));

            List<JALRABEXListItem> to_list = new List<JALRABEXListItem>();

            // Years run from yearTo - 6 up to yearTo, seven entries in all; with a lock date in
            // December of year Y, yearTo is Y+1 and the list is Y-5 through Y+1.
            var yearTo = dtLock.AddMonths(1).Year;
            for (int i = yearTo - 6; i < yearTo + 1; i++)
                to_list.Add(new JALRABEXListItem(i, i.ToString()));

            // The same month items feed both month pickers, and their values 1 to 12 later become
            // the month argument of DateTime.
            cboFromMonth.Items.AddRange(from_list.ToArray());
            cboToMonth.Items.AddRange(from_list.ToArray());

            cboFromYear.Items.AddRange(to_list.ToArray());
            cboToYear.Items.AddRange(to_list.ToArray());

            // Two months back from the lock month gives a three-month default: a lock month of
            // March preselects January to March.
            dtFrom = dtLock.AddMonths(-2);
            dtTo = dtLock;

            cboFromMonth.SetSelectedValue(dtFrom.Month);
            cboToMonth.SetSelectedValue(dtTo.Month);

            cboFromYear.SetSelectedValue(dtFrom.Year);
            cboToYear.SetSelectedValue(dtTo.Year);

            // Submission stays off until btnLogin_Click succeeds.
            btnSubmit.Enabled = false;
            btnSubmit.Initialise();

            // The caption here differs in letter case from the one btnLoad_Click sets later.
            if (isCorppass)
                btnLogin.Text = "CorpPass Login";

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Validates the picked range, then loads the F5 and sets up the reason prompts when the F5
        /// is still unsubmitted.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while reading the selections or building either date ends the
                // handler with the invalid-period message.
                dtFrom = new DateTime(cboFromYear.GetSelectedValue(), cboFromMonth.GetSelectedValue(), 1);
                dtTo = new DateTime(cboToYear.GetSelectedValue(), cboToMonth.GetSelectedValue(), 1);
                // Extending to month end makes the range cover every day of the closing month.
                dtTo = JALRABEXDate.MonthEnd(dtTo);
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Period. Please make sure that you have selecet both the month and year for the period.", "GST Report");
                return;
            }

            // Unlike in Form_Load, the lock date is not moved to the first of its month here.
            // Because dtTo is a month end, a lock date on the 15th of month M rejects any range
            // that ends in M.
            DateTime dtLock = GetGstLockDate(sCompanyCode);
            if (dtLock < dtFrom || dtLock < dtTo)
            {
                JALRABEXMessageBox.Show("Invalid Period. Date Cannot Be Later Than GST Lock Date", "GST Submission");
            }
            else if (dtTo <= dtFrom)
            {
                JALRABEXMessageBox.Show("Invalid Period.", "GST Submission");
            }
            else
            {
                // This text is the key for the period's row in jalrabexGstPeriod. Changing the
                // format would leave stored submission flags unmatched.
                sDate = dtFrom.ToString("yyyy.MM.dd") + " - " + dtTo.ToString("yyyy.MM.dd");
                this.Cursor = Cursors.WaitCursor;

                // New client objects for the new range replace the previous ones, and loadForm5
                // disables btnSubmit, so a fresh login is needed after every load.
                iras = new JALRABEXIras(isSandbox, isUnauthenticated, dtFrom, dtTo);
                corppass = new JALRABEXIras_Corppass(isSandbox, dtFrom, dtTo);
                // The transaction listing is fetched before loadForm5 recomputes the boxes and the
                // submission state.
                jsons = getJsonTransactionListing();

                loadForm5();

                this.Cursor = Cursors.Default;

                // A Box 7 of zero leaves nothing to claim, so the refund, bad-debt and
                // pre-registration panels are locked and lblClaim is shown.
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


                // Reason prompts are worked out only while the F5 can still be submitted (iState
                // 1).
                if (iState == 1)
                {
                    //to check if 3.3 is applicable and value more than zero
                    string warning = "";
                    // The warning needs all three conditions: input tax claimed, a nonzero
                    // exempt-supply Box 3, and an ESN33 line in the period.
                    if (JALRABEXConvert.ToDecimal(txtBox07.Text) > 0 && JALRABEXConvert.ToDecimal(txtBox03.Text) != 0 && hasESN33)
                    {
                        warning = "Input tax incurred in the making of exempt supplies is not claimable unless the De Minimis Rule is satisfied. Please review if De Minimis Rule is satisfied.";
                        JALRABEXMessageBox.Show(warning, "GST Submission");
                    }

                    bool hasReason01 = true;
                    decimal value_SR = JALRABEXConvert.ToDecimal(txtBox01.Text); // standard rated supply 
                    decimal value_OT = JALRABEXConvert.ToDecimal(txtBox06.Text); // output tax 

                    // The first matching test sets the prompt. Box 1 at 1000 with Box 6 at 90
                    // matches none, so the group is disabled. Box 1 and Box 6 both at 0 match the
                    // last test through the equality check, so the group is enabled.
                    if (value_SR > 0 && value_OT < 0)
                        label2.Text = "Standard-rated supplies is in positive value, output tax should not be in negative value. Please indicate reasons by clicking on the following:";
                    else if (value_SR != 0 && value_OT == 0)
                        label2.Text = "Standard-rated supplies is completed, output tax should not be NIL. Please indicate reasons by clicking on the following:";
                    else if (value_SR == 0 && value_OT != 0)
                        label2.Text = "As output tax is completed, standard-rated supplies should not be NIL. Please indicate reasons by clicking on the following:";
                    else if (value_SR < value_OT || value_SR == value_OT)
                        label2.Text = "Output tax should be less than standard-rated supplies. Please indicate reasons by clicking on the following:";

                    else hasReason01 = false;

                    label2.Enabled = hasReason01;
                    label8.Enabled = hasReason01;
                    chkRecovery01.Enabled = hasReason01;
                    chkRegister01.Enabled = hasReason01;
                    chkReason01.Enabled = hasReason01;

                    bool hasReason02 = true;
                    decimal value_TP = JALRABEXConvert.ToDecimal(txtBox05.Text); // taxable purchases 
                    decimal value_ITA = JALRABEXConvert.ToDecimal(txtBox07.Text); // Input tax and refunds claimed
                    decimal value_Scheme = JALRABEXConvert.ToDecimal(txtBox09.Text); // Total value of goods

                    // A positive Box 7 with Box 5 at zero is caught by the first test. The second
                    // test is therefore reached only when Box 7 is negative and Box 5 is zero.
                    if (value_TP < value_ITA)
                        label3.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indicate reasons by clicking on the following:";
                    else if (value_ITA != 0 && value_TP == 0)
                        label3.Text = "Input tax and refunds claimed has been completed, taxable purchases should not be NIL. Please indicate reasons by clicking on the following:";
                    else if (value_ITA != 0 && value_TP == value_Scheme)
                        label3.Text = "Input tax and refunds claimed should be NIL as you had declared the same value in taxable purchases and MES/3PL/Other Approved Schemes. Please indicate reasons by clicking on the following:";
                    else hasReason02 = false;

                    label3.Enabled = hasReason02;
                    label9.Enabled = hasReason02;
                    chkRefund02.Enabled = hasReason02;
                    chkRelief02.Enabled = hasReason02;
                    chkCredit02.Enabled = hasReason02;
                    chkReason02.Enabled = hasReason02;

                    // The third reason group is enabled only when Box 9 is nonzero and above
                    // Box 5.
                    bool hasReason03 = true;
                    // For example, Box 5 at 500 and Box 9 at 800 enables the group, while Box 9 at
                    // 0 or 400 disables it.
                    if (value_Scheme != 0 && value_TP < value_Scheme)
                    {
                        //value not equal, allow
                    }
                    else hasReason03 = false;
                    label4.Enabled = hasReason03;
                    label10.Enabled = hasReason03;
                    chkCredit03.Enabled = hasReason03;
                    chkReason03.Enabled = hasReason03;

                    // Resets the caption on every load to match the selected login path.
                    if (isCorppass)
                        btnLogin.Text = "Corppass Login";
                    else
                        btnLogin.Text = "Singpass Login";


                }
            }
        }

        /// <summary>
        /// Doubles each single quote and maps null to an empty string, so a'b becomes a''b before
        /// being placed inside a quoted SQL literal.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Reads or creates the period's submission flags, sets iState and the submit checkboxes,
        /// and fills the header. It then sets hasESN33, totals the tax lines into Boxes 1 to 13,
        /// and resets every answer and reason field. btnLoad_Click enables the reason fields again
        /// afterwards.
        /// </summary>
        private void loadForm5()
        {
            // ISNULL turns missing flags into 0, so a NULL column reads as not submitted.
            string sSql = "SELECT ISNULL(isF5Submitted, 0) AS isF5Submitted, ISNULL(isListSubmitted, 0) AS isListSubmitted " +
                          "FROM jalrabexGstPeriod WHERE sCompanyCode = '" + SqlQuote(sCompanyCode) + "' AND sF5Date = '" + SqlQuote(sDate) + "'";

            DataTable dtReference = getDataTable(sSql);

            // Every load disables submission until the next login.
            btnSubmit.Enabled = false;

            bool bF5Submitted = false;
            bool bListSubmitted = false;

            // A new period gets a row with both flags at 0; the local flags stay false, so it
            // lands in the last branch below with iState 1.
            if (dtReference.Rows.Count != 0)
            {
                bF5Submitted = JALRABEXConvert.ToBoolean(dtReference.Rows[0]["isF5Submitted"]);
                bListSubmitted = JALRABEXConvert.ToBoolean(dtReference.Rows[0]["isListSubmitted"]);
            }
            else
            {
                executeSqlQuery("INSERT INTO jalrabexGstPeriod (sCompanyCode, sF5Date, isF5Submitted, isListSubmitted) VALUES('" + SqlQuote(sCompanyCode) + "', '" + SqlQuote(sDate) + "', 0, 0)");
            }

            // Once the F5 is submitted, the F5 box is locked and unchecked and iState becomes 2.
            // Otherwise it stays enabled and checked with iState 1. The transaction-list box is
            // enabled and checked in all four cases.
            if (bF5Submitted & bListSubmitted)
            {
                iState = 2;
                lblStatusResult.Text = "F5 and Transaction List Submitted";
                chkF5.Enabled = false;
                chkF5.Checked = false;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }
            else if (bF5Submitted && !bListSubmitted)
            {
                iState = 2;
                lblStatusResult.Text = "F5 Submitted. Transaction List Ready For Submission";
                chkF5.Enabled = false;
                chkF5.Checked = false;
                chkTrans.Enabled = true;
                chkTrans.Checked = true;
            }
            else if (!bF5Submitted & bListSubmitted)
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

            // Header fields come from the current company settings, not from the query.
            txtName.Text = sCompanyName;
            txtTaxNo.Text = sCompanyRegNum;
            txtGstNo.Text = sCompanyGstNum;
            txtPeriod.Text = sDate;

            //to check if 3.3 applicable
            sSql = "SELECT iGL_id, sTaxIras FROM jalrabexGLTax a";
            sSql += Environment.NewLine + "INNER JOIN jalrabexTax b ON a.sTaxCode = b.sTaxCode";
            sSql += Environment.NewLine + "WHERE sCompanyCode = '" + SqlQuote(sCompanyCode) + "' AND sTaxIras = 'ESN33'";
            sSql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '"
                                               + JALRABEXDate.DateToDBString(dtTo, false) + "'";
         
            // Only the row count matters: any ESN33 line whose GST date falls between dtFrom and
            // dtTo sets the flag.
            DataTable dtESN33 = getDataTable(sSql);
            hasESN33 = false;
            if (dtESN33.Rows.Count > 0)
                hasESN33 = true;


            // Groups the period's tax lines by tax code and signs each amount, debits positive and
            // credits negative. nTaxAmt sums nTaxLAmt and feeds the value boxes, while nTaxGst
            // sums nGLLAmt and feeds Boxes 6 and 7.
            sSql = "SELECT gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties,";
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nTaxLAmt ELSE -nTaxLAmt END) AS nTaxAmt,";
            sSql += Environment.NewLine + "SUM(CASE WHEN isGLDebit = 1 THEN nGLLAmt ELSE -nGLLAmt END) AS nTaxGst";
            sSql += Environment.NewLine + "FROM (";
            sSql += Environment.NewLine + "  SELECT sTaxCode, nTaxLAmt, nGLLAmt, isGLDebit FROM jalrabexGLTax";
            sSql += Environment.NewLine + "  WHERE sCompanyCode = '" + SqlQuote(sCompanyCode) + "'";
            sSql += Environment.NewLine + "AND dtGstDate >= '" + JALRABEXDate.DateToDBString(dtFrom, true) + "' AND dtGstDate <= '"
                                               + JALRABEXDate.DateToDBString(dtTo, false) + "'";
            sSql += Environment.NewLine + ") gl INNER JOIN jalrabexTax tax ON gl.sTaxCode = tax.sTaxCode";
            sSql += Environment.NewLine + "GROUP BY gl.sTaxCode, sTaxType, isTaxDisallow, isTaxSR, isTaxZR, isTaxES, isTaxTP, isTaxOT, isTaxIT, isTaxSS, sOtherProperties";

            DataTable dt = getDataTable(sSql);

            // Index 13 holds the revenue total. Boxes 4 and 8 are derived after the loop, and
            // indexes 10 to 12 receive nothing here, so they stay zero.
            decimal[] values = new decimal[14];
            // 0 is not used
            // 1 = box 1
            // 2 = box 2
            // 3 = box 3
            // 5 = box 5  
            // 6 = box 6
            // 7 = box7
            // 9 = box9
            foreach (DataRow dr in dt.Rows)
            {
                // The flag stays false when sOtherProperties is empty or the check throws. Spaces
                // are stripped and case is ignored, so "<F5Revenue> true </F5Revenue>" also
                // matches.
                bool isRevenueGL = false;
                try
                {
                    string sProperties = string.Concat(dr["sOtherProperties"]);
                    sProperties = sProperties.Replace(" ", "").ToUpper();
                    string search = "<F5Revenue>True</F5Revenue>";
                    isRevenueGL = sProperties.Contains(search.ToUpper());
                }
                catch { }


                // A tax code may carry several flags and then adds to several boxes. Supplies are
                // credits, so the sum is negated: a credit of 1000 gives nTaxAmt -1000 and adds
                // 1000 to Box 1.
                if (JALRABEXConvert.ToBoolean(dr["isTaxSR"]))
                    values[1] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);// output standard rated

                if (JALRABEXConvert.ToBoolean(dr["isTaxZR"]))
                    values[2] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);// output zero rate

                // The absolute value is taken per tax-code group, so groups summing to -200 and
                // +50 add 250 to Box 3, not 150.
                if (JALRABEXConvert.ToBoolean(dr["isTaxES"]))
                    values[3] += Math.Abs(-JALRABEXConvert.ToDecimal(dr["nTaxAmt"]));// exempted

                // Purchases are debits, so their sum is used as it stands.
                if (JALRABEXConvert.ToBoolean(dr["isTaxTP"]))
                    values[5] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);// taxable purchases

                // Output tax is credited and so negated, while input tax below keeps its debit
                // sign; neither is rounded.
                if (JALRABEXConvert.ToBoolean(dr["isTaxOT"]))
                    values[6] += -JALRABEXConvert.ToDecimal(dr["nTaxGst"]);//output tax

                if (JALRABEXConvert.ToBoolean(dr["isTaxIT"]))
                    values[7] += JALRABEXConvert.ToDecimal(dr["nTaxGst"]);//input tax

                if (JALRABEXConvert.ToBoolean(dr["isTaxSS"]))
                    values[9] += JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);// goods

                if (isRevenueGL)
                    values[13] += -JALRABEXConvert.ToDecimal(dr["nTaxAmt"]);
            }

            // Boxes 1 to 5, 9 and 13 are rounded by JALRABEXMath.Round and shown without decimals.
            // Each Tag holds the same rounded number without the thousands separators used in
            // Text.
            txtBox01.Text = JALRABEXMath.Round(values[1]).ToString("#,##0");
            txtBox01.Tag = JALRABEXMath.Round(values[1]);

            txtBox02.Text = JALRABEXMath.Round(values[2]).ToString("#,##0");
            txtBox02.Tag = JALRABEXMath.Round(values[2]);

            txtBox03.Text = JALRABEXMath.Round(values[3]).ToString("#,##0");
            txtBox03.Tag = JALRABEXMath.Round(values[3]);

            // Box 4 adds the rounded values of Boxes 1 to 3, so it matches the boxes shown.
            txtBox04.Text = (JALRABEXMath.Round(values[1]) + JALRABEXMath.Round(values[2]) + JALRABEXMath.Round(values[3])).ToString("#,##0");
            txtBox04.Tag = (JALRABEXMath.Round(values[1]) + JALRABEXMath.Round(values[2]) + JALRABEXMath.Round(values[3]));

            txtBox05.Text = JALRABEXMath.Round(values[5]).ToString("#,##0");
            txtBox05.Tag = JALRABEXMath.Round(values[5]);

            // Boxes 6 and 7 keep their cents, both in Text and in Tag.
            txtBox06.Text = values[6].ToString("#,##0.00");
            txtBox06.Tag = values[6];

            txtBox07.Text = values[7].ToString("#,##0.00");
            txtBox07.Tag = values[7];

            // The net is taken before the absolute value below, so its sign can pick the payable
            // or claimable caption.
            values[8] = values[6] - values[7];

            txtBox09.Text = JALRABEXMath.Round(values[9]).ToString("#,##0");
            txtBox09.Tag = JALRABEXMath.Round(values[9]);

            txtBox10.Text = values[10].ToString("#,##0.00");
            txtBox11.Text = values[11].ToString("#,##0.00");
            txtBox12.Text = values[12].ToString("#,##0.00");

            txtBox13.Text = JALRABEXMath.Round(values[13]).ToString("#,##0");
            txtBox13.Tag = JALRABEXMath.Round(values[13]);

            // Output tax 70 and input tax 100 give -30, which shows the claim caption and 30.00 in
            // Box 8.
            if (values[8] < 0)
                lblPayable.Text = "Net GST to be claimed from IRAS";
            else
                lblPayable.Text = "Net GST to be paid to IRAS";

            values[8] = Math.Abs(values[8]);

            txtBox08.Text = values[8].ToString("#,##0.00");
            txtBox08.Tag = values[8];


            // Each load resets the claim questions to No, zeroes and locks Boxes 10 to 12, clears
            // the import GST deferment fields, and clears the reason choices.
            radRefundNo.Checked = true;
            radBadNo.Checked = true;
            radPreNo.Checked = true;

            txtBox10.Enabled = false;
            txtBox10.Text = "0.00";

            txtBox11.Enabled = false;
            txtBox11.Text = "0.00";

            txtBox12.Enabled = false;
            txtBox12.Text = "0.00";

            radIGDSNo.Checked = true;
            txtBox14.Text = "";
            txtBox15.Text = "";
            txtBox16.Text = "";
            txtBox17.Text = "";
            txtBox15.Enabled = false;
            txtBox17.Enabled = false;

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

            // Sandbox runs get fixed declaration contact details so the form can be submitted
            // without typing them.
            if (isSandbox)
            {
                txtDesignation.Text = "Sole Proprietor";
                txtContactPerson.Text = "Sandbox Testing";
                txtContactNum.Text = "87654321";
                txtContactEmail.Text = "test@sandbox.com.sg";
            }
        }

        /// <summary>
        /// Requires a loaded period, then logs in through Corppass, passing the tax-agent checkbox,
        /// or else through Singpass. Submission is enabled only after the login call returns
        /// without throwing.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (iras == null || corppass == null)
            {
                JALRABEXMessageBox.Show("Please load a period before logging in.", "GST Submission");
                return;
            }

            if (isCorppass)
            {
                corppass.Login(ccTaxAgent.Checked);
            }
            else
                iras.SingPassLogin();


            btnSubmit.Enabled = true;
        }

        /// <summary>
        /// Sends a request to the Singpass authentication URL and turns the JSON body into an
        /// AuthResponsePayload.
        /// </summary>
        private AuthResponsePayload SingPassAuth()
        {
            string sURL = getURL("SingPassAuth", isSandbox, isUnauthenticated);
            // The URL comes from getURL for the current sandbox and authentication mode, with
            // [GUID] replaced by sIdentifier.
            sURL = sURL.Replace("[GUID]", sIdentifier);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sURL);
            request.Accept = "application/json";
            request.ContentType = "application/json";
            // Client id and client secret travel as request headers on every call.
            request.Headers.Add("x-ibm-client-id", getClientId);
            request.Headers.Add("x-ibm-client-secret", getClientSecret);
            // The default GET method is used. GetResponse throws a WebException for an error
            // status, so only successful responses reach the reader.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The whole body is read before deserialising, and a body that does not match
                // AuthResponsePayload makes the deserialiser throw.
                string responseText = reader.ReadToEnd();
                var json_serializer = new JavaScriptSerializer();
                return (AuthResponsePayload)json_serializer.Deserialize(responseText, typeof(AuthResponsePayload));
            }
        }

        #endregion
    }
}
