/*
 * Shows one document's balance detail: read-only boxes show the document, currency, invoiced, paid
 * and outstanding values handed in by the caller, and a grid lists its general-ledger movements.
 * The values come either through the seven-argument constructor or through the properties, set
 * before the form loads. On Load, FormInit copies the fields into the text boxes, then
 * LoadGridView queries jalrabexGLSummary with the stored type and document number. Double-clicking
 * a grid row opens that row's document through cUtility.openFormBase, using the stored parent
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptSOADetail : ccForm
    {
        /// <summary>
        /// Each property only stores its value. The value is shown solely because FormInit and
        /// LoadGridView read these fields during Load, so any change made after Load does not
        /// appear.
        /// </summary>
        string mDocumentNumber;
        public string DocumentNumber
        {
            get { return this.mDocumentNumber; }
            set { this.mDocumentNumber = value; }
        }

        string mCurrency;
        public string Currency
        {
            get { return this.mCurrency; }
            set { this.mCurrency = value; }
        }

        /// <summary>
        /// Invoiced, Paid and Outstanding are shown exactly as passed in. No number formatting is
        /// applied here.
        /// </summary>
        string mInvoiced;
        public string Invoiced
        {
            get { return this.mInvoiced; }
            set { this.mInvoiced = value; }
        }

        string mPaid;
        public string Paid
        {
            get { return this.mPaid; }
            set { this.mPaid = value; }
        }

        string mOutstanding;
        public string Outstanding
        {
            get { return this.mOutstanding; }
            set { this.mOutstanding = value; }
        }

        /// <summary>
        /// Matched against sGLRef_1, while the document number is matched against sGLRef_2.
        /// </summary>
        string mType;
        public string Type
        {
            get { return this.mType; }
            set { this.mType = value; }
        }

        /// <summary>
        /// Kept only to be handed to openFormBase when a row is double-clicked.
        /// </summary>
        Form mParentForm;
        public Form ParentForm
        {
            get { return this.mParentForm; }
            set { this.mParentForm = value; }
        }

        #region Form
        /// <summary>
        /// All fields stay null until the properties are set.
        /// </summary>
        public frmRptSOADetail()
        {
            InitializeComponent();
        }

        public frmRptSOADetail(string sDocumentNumber,string sType,string sCurrency,string sInvoice,string sPaid,string sOutstanding, Form aParentForm)
        {
            InitializeComponent();

            mDocumentNumber = sDocumentNumber;
            mType = sType;
            mCurrency = sCurrency;
            mInvoiced = sInvoice;
            mPaid = sPaid;
            mOutstanding = sOutstanding;
            mParentForm = aParentForm;
        }

        private void frmRptSOADetail_Load(object sender, EventArgs e)
        {
            FormInit();
            LoadGridView();
        }
        #endregion


        private void FormInit() {
            txtDocumentNumber.Text = mDocumentNumber;
            txtCurrency.Text = mCurrency;
            txtInvoiced.Text = mInvoiced.ToString();
            txtPaid.Text = mPaid.ToString();
            txtOutstanding.Text = mOutstanding.ToString();
        }

        private void LoadGridView()
        {
            // The grid is left unbound when either the document number or the type is null or
            // empty.
            if (String.IsNullOrEmpty(mDocumentNumber) == false && String.IsNullOrEmpty(mType) == false)
            {
                // Debit rows add to the total and credit rows subtract from it. For example, a 500
                // debit and a 200 credit with the same date, type and number give one row of 300.
                // Replace doubles each single quote, so A'B is written as 'A''B' and stays inside
                // the literal.
                string strQry = "SELECT gl.dtGLDate,gl.sDocuType,gl.sDocuNum, " + Environment.NewLine
                              + "   SUM(CASE WHEN gl.isGLDebit = 1 THEN gl.nGLTAmt ELSE -gl.nGLTAmt END) AS nGLTAmt  " + Environment.NewLine
                              + "   FROM jalrabexGLSummary AS gl " + Environment.NewLine
                              + "   WHERE gl.sGLRef_1 = '" + mType.Replace("'", "''") + "' " + Environment.NewLine
                              + "   AND gl.sGLRef_2 = '" + mDocumentNumber.Replace("'", "''") + "'  " + Environment.NewLine
                              + "   GROUP BY gl.dtGLDate,gl.sDocuType,gl.sDocuNum";
                System.Data.DataTable dtResult = JALRABEX.Utility.JALRABEXUtility.getDataTable(strQry, false);

                BindingSource mbsResult = new BindingSource();
                mbsResult.DataSource = dtResult;
                dgvResult.DataSource = mbsResult;

                // These lookups use the aliases in the SELECT above. If a column is renamed in the
                // query, the name lookup returns null and the property access throws.
                dgvResult.Columns["dtGLDate"].HeaderText = "Date";
                dgvResult.Columns["dtGLDate"].Width = 100;
                dgvResult.Columns["dtGLDate"].CellTemplate.Style.Format = CurrentAccess.sDateFormat;
                dgvResult.Columns["sDocuType"].HeaderText = "Type";
                // The column is hidden but its value stays in the row, where the double-click
                // handler reads it.
                dgvResult.Columns["sDocuType"].Visible = false;
                dgvResult.Columns["sDocuNum"].HeaderText = "Document";
                dgvResult.Columns["sDocuNum"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvResult.Columns["nGLTAmt"].HeaderText = "Amount";
                dgvResult.Columns["nGLTAmt"].Width = 150;
            }
        }

        private void dgvResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, and there is no data row to open.
            if (e.RowIndex < 0)
                return;
            string sType = ((DataGridView)sender).Rows[e.RowIndex].Cells["sDocuType"].Value.ToString();
            string sDocunum = ((DataGridView)sender).Rows[e.RowIndex].Cells["sDocuNum"].Value.ToString();
            JALRABEX.WinApp.Library.cUtility.openFormBase(sType, sDocunum, mParentForm);
        }
    }
}
