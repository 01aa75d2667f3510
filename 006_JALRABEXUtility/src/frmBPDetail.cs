/*
 * Shows a business partner's credit limit, its current outstanding balance, and the documents that
 * make up that balance. Form_Load reads the company currency's symbol and number format into
 * fields. FormShow stores the partner code and then fills the credit limit label from the
 * partner's stored XML. It then queries ledger summary rows, nets them per document, binds the
 * result to the grid, and totals it into the current credit label. Values that are zero or cannot
 * be read are shown as a dash.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.Utility {
public class frmBPDetail : ccForm
{
    public frmBPDetail()
    {
        InitializeComponent();
    }

    // Local Variable
    string sAccFormat = null;
    /// <summary>
    /// Set in Form_Load and read by FormShow and showCreditLimit, so those give the formatted text
    /// only after the form has loaded.
    /// </summary>
    string sCurrSymbol = null;
    string sBPCode;

    private void Form_Load(object sender, EventArgs e)
    {
        #region get Currency Symbol & Format
        sCurrSymbol = "";
        try
        {
            // Any failure reading the currency row or its column leaves the symbol empty.
            DataRow rCurr = CurrentAccess.buffer.bfCurrency.getRowByPK(CurrentAccess.sCompanyCurrency);
            sCurrSymbol = Convert.ToString(rCurr["sCurrencySymbol"]);
        }
        catch
        {}
        sAccFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
        #endregion
    }

    /// <summary>
    /// Doubles each single quote so a value can be placed inside a quoted SQL literal; for example
    /// A'B becomes A''B. Null is returned as null.
    /// </summary>
    private static string sqlQuote(string sValue)
    {
        return sValue == null ? null : sValue.Replace("'", "''");
    }

    public void FormShow(string sCode, string sDocuType, string sDocuNum)
    {
        this.Cursor = Cursors.WaitCursor;
        // Must be set before showCreditLimit, which looks the partner up by this field.
        sBPCode = sCode;
        showCreditLimit();

        string sSQL, sExtra;
        // Debits add and credits subtract, so each group's Amount is its net signed balance.
        sSQL = "SELECT sGLRef_2 AS Document, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Amount FROM jalrabexGLSummary gl";
        sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexChart c ON gl.sChartCode = c.sChartCode";
        sSQL += System.Environment.NewLine + "WHERE gl.sCompanyCode = '"+sqlQuote(CurrentAccess.sCompanyCode)+"' AND sBPcode = '"+sqlQuote(sBPCode)+"' AND sCategoryCode = '12'";
        // When a document number is given, that document's own entries are left out of the
        // balance.
        if (sDocuNum != "")
            sSQL += System.Environment.NewLine + "AND NOT (sDocuType = '"+sqlQuote(sDocuType)+"' AND sDocuNum = '"+sqlQuote(sDocuNum)+"')";
        // Rows are grouped by both reference columns but only the second is shown. The HAVING
        // clause drops groups that net to zero, so only open amounts are listed.
        sSQL += System.Environment.NewLine + "GROUP BY sGLRef_1, sGLRef_2";
        sSQL += System.Environment.NewLine + "HAVING SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) <> 0";
        sSQL += System.Environment.NewLine + "ORDER BY sGLRef_2";
        
        DataTable dtList = JALRABEXUtility.getDataTable(sSQL, false);
        grdDetail.AutoGenerateColumns = true;
        grdDetail.DataSource = dtList;
        // Formatting looks the columns up by their SQL aliases, so the query must keep the names
        // Document and Amount.
        grdDetail.Columns["Amount"].DefaultCellStyle.Format = sAccFormat;
        grdDetail.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
        grdDetail.Columns["Document"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

        decimal dBalance = JALRABEXConvert.ToDecimal(dtList.Compute("SUM(Amount)", string.Empty));
        // A balance of exactly zero is shown as a dash rather than a formatted number.
        if (dBalance == 0)
            lblCurrentCredit.Text = ": "+sCurrSymbol+ " -";
        else
            lblCurrentCredit.Text = ": "+sCurrSymbol+ " "+dBalance.ToString(sAccFormat);
        
        this.Cursor = Cursors.Default;
    }

    private void showCreditLimit()
    {
        string sCreditLimitType = "";
        decimal dCreditLimit = 0;

        DataRow rBP = CurrentAccess.buffer.bfBP.getRowByPK(sBPCode);
        // Parsing is done step by step, and each step swallows its own exception. Missing XML, a
        // missing element or bad text leaves that value at its default.
        if (rBP != null)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(Convert.ToString(rBP["sBPInfoCXml"]));
            }
            catch
            {}
            XmlNode node;
            try
            {
                // GetElementsByTagName gives null at index 0 when no element matches. Reading
                // InnerText then throws, and the catch leaves the default in place.
                node = xmlDoc.GetElementsByTagName("CreditLimitType")[0];
                sCreditLimitType = node.InnerText;
            }
            catch
            {}
            try
            {
                node = xmlDoc.GetElementsByTagName("CreditLimit")[0];
                dCreditLimit = JALRABEXConvert.ToDecimal(node.InnerText);
            }
            catch
            {}
        }
        // A limit is shown only when it is nonzero and a limit type is present; otherwise a dash
        // is shown.
        if (dCreditLimit == 0 || sCreditLimitType == "")
            lblCreditLimit.Text = ": "+sCurrSymbol+ " -";
        else
            lblCreditLimit.Text = ": "+sCurrSymbol+ " "+dCreditLimit.ToString(sAccFormat);
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBPDetail));
        this.label8 = new System.Windows.Forms.Label();
        this.lblCreditLimit = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.lblCurrentCredit = new System.Windows.Forms.Label();
        this.grdDetail = new ccDataGridView();
        this.label1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
        this.SuspendLayout();
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(10, 10);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(100, 25);
        this.label8.TabIndex = 55;
        this.label8.Text = "Credit Limit";
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCreditLimit
        // 
        this.lblCreditLimit.Location = new System.Drawing.Point(125, 10);
        this.lblCreditLimit.Name = "lblCreditLimit";
        this.lblCreditLimit.Size = new System.Drawing.Size(200, 25);
        this.lblCreditLimit.TabIndex = 63;
        this.lblCreditLimit.Text = ":";
        this.lblCreditLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(10, 35);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(100, 25);
        this.label9.TabIndex = 64;
        this.label9.Text = "Current Credit";
        this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCurrentCredit
        // 
        this.lblCurrentCredit.Location = new System.Drawing.Point(125, 35);
        this.lblCurrentCredit.Name = "lblCurrentCredit";
        this.lblCurrentCredit.Size = new System.Drawing.Size(198, 25);
        this.lblCurrentCredit.TabIndex = 65;
        this.lblCurrentCredit.Text = ":";
        this.lblCurrentCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // grdDetail
        // 
        this.grdDetail.AllowUserToAddRows = false;
        this.grdDetail.AllowUserToDeleteRows = false;
        this.grdDetail.AllowUserToResizeColumns = false;
        this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdDetail.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
        this.grdDetail.Location = new System.Drawing.Point(12, 87);
        this.grdDetail.Name = "grdDetail";
        this.grdDetail.ReadOnly = true;
        this.grdDetail.RowHeadersVisible = false;
        this.grdDetail.Size = new System.Drawing.Size(323, 256);
        this.grdDetail.TabIndex = 66;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(10, 60);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(325, 25);
        this.label1.TabIndex = 67;
        this.label1.Text = "Outstanding Document";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // frmBPDetail
        // 
        this.ClientSize = new System.Drawing.Size(349, 356);
        this.ControlBox = false;
        this.Controls.Add(this.label1);
        this.Controls.Add(this.grdDetail);
        this.Controls.Add(this.lblCurrentCredit);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.lblCreditLimit);
        this.Controls.Add(this.label8);
        this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmBPDetail";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Business Partner Info";
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label lblCreditLimit;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label lblCurrentCredit;
    private ccDataGridView grdDetail;
    private System.Windows.Forms.Label label1;
    #endregion
}}
