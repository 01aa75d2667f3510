/*
 * Builds a read-only check screen for one company's opening balances. FormShow first stores the
 * company currency's number format and the adjustment chart code in two fields. It then runs one
 * grouped query over the GL summary for document types OJ, OI, OS and OA, and passes that one
 * DataTable to five loaders. Each loader binds its grid through its own filtered DataView: four
 * split the rows by document type and leave out the adjustment account, and the fifth shows only
 * that account. Six total boxes are filled from the same table with DataTable.Compute, and Refresh
 * repeats the whole pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Form with one tab per opening category plus an adjustment tab. All data is read-only, and
    /// double-clicking a Document cell opens that document.
    /// </summary>
    public class frmOpenCheck : JALRABEX.Utility.ccForm
    {
        
        /// <summary>
        /// Number format for amounts in the company currency. FormShow sets it, and getOpenCheckDT
        /// uses it as the default per-row format, so it must be assigned before the query runs.
        /// </summary>
        private string sAFormat; 
        /// <summary>
        /// Chart code of the adjustment account. Every row filter and Compute expression in
        /// FormShow and the loaders is built by splicing this value between single quotes.
        /// </summary>
        private string sAdjChart;

        #region windows form designer-generated code
        private JALRABEX.Utility.ccTabControl tabCheck;
        private System.Windows.Forms.TabPage pgGL;
        private System.Windows.Forms.TabPage pgIV;
        private System.Windows.Forms.TabPage pgSI;
        private System.Windows.Forms.TabPage pgSA;
        private System.Windows.Forms.TabPage pgADJ;
        /// <summary>
        /// Grids have no columns generated from the data. Each one uses the designer columns below,
        /// which the loaders map to query aliases by name.
        /// </summary>
        private JALRABEX.Utility.ccDataGridView grdGL;
        private JALRABEX.Utility.ccDataGridView grdIV;
        private JALRABEX.Utility.ccDataGridView grdSI;
        private JALRABEX.Utility.ccDataGridView grdSA;
        private JALRABEX.Utility.ccDataGridView grdADJ;
        /// <summary>
        /// Read-only total boxes, filled as text already formatted with sAFormat.
        /// </summary>
        private JALRABEX.Utility.ccTextBox txtGL;
        private JALRABEX.Utility.ccTextBox txtIV;
        private JALRABEX.Utility.ccTextBox txtSI;
        private JALRABEX.Utility.ccTextBox txtSA;
        private JALRABEX.Utility.ccTextBox txtADJ;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private System.ComponentModel.IContainer components = null;

        public frmOpenCheck()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Column fields. The loaders and cell handlers look these columns up by their Name string,
        /// so renaming one here means updating those string keys too.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn GLCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn SICurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIDebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SIDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SICreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SICredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SADocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn SAPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SADate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SAAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SADocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn SABP;
        private System.Windows.Forms.DataGridViewTextBoxColumn SACurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn SADebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SADebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SACreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SACredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJDebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJCreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADJCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVPostDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVDebitF;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVCreditF;
        private System.Windows.Forms.DataGridViewTextBoxColumn IVCredit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        #endregion
        private System.Windows.Forms.Button btnRefresh;
        #region windows form loader 


        /// <summary>
        /// Shows a wait cursor around the first load, clears the menu status text, then runs
        /// FormInit, which leads to FormShow.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus(""); 
            FormInit();
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Puts this form's Name back into the menu status text on close, and skips this when
        /// running inside the designer.
        /// </summary>
        private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.DesignMode) { return; }
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion

        #region windows form initialization

        /// <summary>
        /// Only entry point from Load into FormShow. btnRefresh_Click calls FormShow directly
        /// instead.
        /// </summary>
        private void FormInit()
        {
            FormShow();
        }
        


        #endregion

        #region windows form initiate
        /// <summary>
        /// Loads everything in a fixed order. Both fields are set before the query and loaders use
        /// them, and all five grids and all totals read from the same DataTable, so they stay
        /// consistent with each other.
        /// </summary>
        private void FormShow()
        {
            sAFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
            sAdjChart = JALRABEXUtility.getGLAdjChartCode();
            
            // One query serves every tab. The DataViews made from this table filter it in place
            // rather than copying it.
            DataTable dt = getOpenCheckDT();
            loadOpenGL(dt);
            loadOpenIV(dt);
            loadOpenSI(dt);
            loadOpenSA(dt);
            loadOpenADJ(dt);
            decimal nTotal; 

            // Each total sums the signed Value column (debit minus credit in accounting currency)
            // over the same filter its tab's grid uses, so a box matches the net of the rows on
            // that tab.
            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "DocuType = 'OJ' AND Account <> '" + sAdjChart + "'"));
            txtGL.Text = nTotal.ToString(sAFormat);

            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "DocuType = 'OI' AND Account <> '" + sAdjChart + "'"));
            txtIV.Text = nTotal.ToString(sAFormat);

            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "DocuType = 'OS' AND Account <> '" + sAdjChart + "'"));
            txtSI.Text = nTotal.ToString(sAFormat);

            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "DocuType = 'OA' AND Account <> '" + sAdjChart + "'"));
            txtSA.Text = nTotal.ToString(sAFormat);

            // The query only returns the four document types, so this total covers all
            // non-adjustment rows and equals the GL, invoice, supplier invoice and stock totals
            // added together. For example, 500 + 200 + (-300) + 100 gives 500.
            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "Account <> '" + sAdjChart + "'"));
            txtTotal.Text = nTotal.ToString(sAFormat);

            // Adjustment total: the net of every row posted to the adjustment account, whatever
            // its document type. These rows are left out of the total above.
            nTotal = JALRABEXConvert.ToDecimal(dt.Compute("SUM(Value)", "Account = '" + sAdjChart + "'"));
            txtADJ.Text = nTotal.ToString(sAFormat);
        }

        /// <summary>
        /// Binds the opening GL grid to the OJ rows, excluding the adjustment account.
        /// </summary>
        private void loadOpenGL(DataTable dt)
        {
            // Open GL Account
            DataView oCheckDV = new DataView(dt);
            // The filter string must match the OJ expression used for txtGL in FormShow, or the
            // grid and its total would disagree.
            oCheckDV.RowFilter = "DocuType = 'OJ' AND Account <> '" + sAdjChart + "'";

            // Dates are shown as day/month/year. The accounting-currency Debit and Credit columns
            // hold numbers, so they take the company format here.
            grdGL.Columns["GLPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
            grdGL.Columns["GLDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
            grdGL.Columns["GLDebit"].DefaultCellStyle.Format = sAFormat;
            grdGL.Columns["GLCredit"].DefaultCellStyle.Format = sAFormat;

            // Turned off before DataSource is set, so the grid keeps only its designer columns and
            // ignores extra query columns such as Description, nDebitF and Value.
            grdGL.AutoGenerateColumns = false;
            // Each DataPropertyName must equal a column alias in the query in getOpenCheckDT. If
            // an alias changes, the matching column shows blanks.
            grdGL.Columns["GLPostDate"].DataPropertyName = "PDate";
            grdGL.Columns["GLDate"].DataPropertyName = "Date";
            grdGL.Columns["GLAccount"].DataPropertyName = "Account";
            grdGL.Columns["GLDocument"].DataPropertyName = "Document";
            grdGL.Columns["GLBP"].DataPropertyName = "BP";
            grdGL.Columns["GLCurrency"].DataPropertyName = "Currency";
            // DebitF and CreditF are bound to text that getOpenCheckDT has already formatted per
            // row currency, so they get no Format here.
            grdGL.Columns["GLDebitF"].DataPropertyName = "DebitF";
            grdGL.Columns["GLDebit"].DataPropertyName = "Debit";
            grdGL.Columns["GLCreditF"].DataPropertyName = "CreditF";
            grdGL.Columns["GLCredit"].DataPropertyName = "Credit";
            // Bound to a hidden column. The double-click handler reads it to know which kind of
            // document to open.
            grdGL.Columns["GLDocuType"].DataPropertyName = "DocuType";
            grdGL.DataSource = oCheckDV;
        }

        /// <summary>
        /// Same binding as loadOpenGL, for OI rows on the invoice tab.
        /// </summary>
        private void loadOpenIV(DataTable dt)
        {
            // Open Invoice
            DataView oCheckDV = new DataView(dt);
            oCheckDV.RowFilter = "DocuType = 'OI' AND Account <> '" + sAdjChart + "'";

                // Setting for IV
                grdIV.Columns["IVPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdIV.Columns["IVDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdIV.Columns["IVDebit"].DefaultCellStyle.Format = sAFormat;
                grdIV.Columns["IVCredit"].DefaultCellStyle.Format = sAFormat;
                grdIV.AutoGenerateColumns = false;
                grdIV.Columns["IVPostDate"].DataPropertyName = "PDate";
                grdIV.Columns["IVDate"].DataPropertyName = "Date";
                grdIV.Columns["IVAccount"].DataPropertyName = "Account";
                grdIV.Columns["IVDocument"].DataPropertyName = "Document";
                grdIV.Columns["IVBP"].DataPropertyName = "BP";
                grdIV.Columns["IVCurrency"].DataPropertyName = "Currency";
                grdIV.Columns["IVDebitF"].DataPropertyName = "DebitF";
                grdIV.Columns["IVDebit"].DataPropertyName = "Debit";
                grdIV.Columns["IVCreditF"].DataPropertyName = "CreditF";
                grdIV.Columns["IVCredit"].DataPropertyName = "Credit";
                grdIV.Columns["IVDocuType"].DataPropertyName = "DocuType";
                grdIV.DataSource = oCheckDV;
        }

        /// <summary>
        /// Same binding as loadOpenGL, for OS rows on the supplier invoice tab.
        /// </summary>
        private void loadOpenSI(DataTable dt)
        {
            // Open SI
            DataView oCheckDV = new DataView(dt);
            oCheckDV.RowFilter = "DocuType = 'OS' AND Account <> '" + sAdjChart + "'";

                // Setting for SI
                grdSI.Columns["SIPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdSI.Columns["SIDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdSI.Columns["SIDebit"].DefaultCellStyle.Format = sAFormat;
                grdSI.Columns["SICredit"].DefaultCellStyle.Format = sAFormat;
                grdSI.AutoGenerateColumns = false;
                grdSI.Columns["SIPostDate"].DataPropertyName = "PDate";
                grdSI.Columns["SIDate"].DataPropertyName = "Date";
                grdSI.Columns["SIAccount"].DataPropertyName = "Account";
                grdSI.Columns["SIDocument"].DataPropertyName = "Document";
                grdSI.Columns["SIBP"].DataPropertyName = "BP";
                grdSI.Columns["SICurrency"].DataPropertyName = "Currency";
                grdSI.Columns["SIDebitF"].DataPropertyName = "DebitF";
                grdSI.Columns["SIDebit"].DataPropertyName = "Debit";
                grdSI.Columns["SICreditF"].DataPropertyName = "CreditF";
                grdSI.Columns["SICredit"].DataPropertyName = "Credit";
                grdSI.Columns["SIDocuType"].DataPropertyName = "DocuType";
                grdSI.DataSource = oCheckDV;
        }

        /// <summary>
        /// Same binding as loadOpenGL, for OA rows on the stock tab.
        /// </summary>
        private void loadOpenSA(DataTable dt)
        {
            // Open SA
            DataView oCheckDV = new DataView(dt);
            oCheckDV.RowFilter = "DocuType = 'OA' AND Account <> '" + sAdjChart + "'";

                // Setting for SA
                grdSA.Columns["SAPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdSA.Columns["SADate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdSA.Columns["SADebit"].DefaultCellStyle.Format = sAFormat;
                grdSA.Columns["SACredit"].DefaultCellStyle.Format = sAFormat;
                grdSA.AutoGenerateColumns = false;
                grdSA.Columns["SAPostDate"].DataPropertyName = "PDate";
                grdSA.Columns["SADate"].DataPropertyName = "Date";
                grdSA.Columns["SAAccount"].DataPropertyName = "Account";
                grdSA.Columns["SADocument"].DataPropertyName = "Document";
                grdSA.Columns["SABP"].DataPropertyName = "BP";
                grdSA.Columns["SACurrency"].DataPropertyName = "Currency";
                grdSA.Columns["SADebitF"].DataPropertyName = "DebitF";
                grdSA.Columns["SADebit"].DataPropertyName = "Debit";
                grdSA.Columns["SACreditF"].DataPropertyName = "CreditF";
                grdSA.Columns["SACredit"].DataPropertyName = "Credit";
                grdSA.Columns["SADocuType"].DataPropertyName = "DocuType";
                grdSA.DataSource = oCheckDV;
        }

        /// <summary>
        /// Binds the adjustment grid to every row posted to the adjustment chart code, across all
        /// four document types.
        /// </summary>
        private void loadOpenADJ(DataTable dt)
        {
            // Open ADJ
            DataView oCheckDV = new DataView(dt);
            // This filter is the complement of the Account <> part in the other four loaders, so
            // each row appears on exactly one tab.
            oCheckDV.RowFilter = "Account = '" + sAdjChart + "'";

                // Setting for ADJ
                grdADJ.Columns["ADJPostDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdADJ.Columns["ADJDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                grdADJ.Columns["ADJDebit"].DefaultCellStyle.Format = sAFormat;
                grdADJ.Columns["ADJCredit"].DefaultCellStyle.Format = sAFormat;
                grdADJ.AutoGenerateColumns = false;
                grdADJ.Columns["ADJPostDate"].DataPropertyName = "PDate";
                grdADJ.Columns["ADJDate"].DataPropertyName = "Date";
                grdADJ.Columns["ADJAccount"].DataPropertyName = "Account";
                grdADJ.Columns["ADJDocument"].DataPropertyName = "Document";
                grdADJ.Columns["ADJBP"].DataPropertyName = "BP";
                grdADJ.Columns["ADJCurrency"].DataPropertyName = "Currency";
                grdADJ.Columns["ADJDebitF"].DataPropertyName = "DebitF";
                grdADJ.Columns["ADJDebit"].DataPropertyName = "Debit";
                grdADJ.Columns["ADJCreditF"].DataPropertyName = "CreditF";
                grdADJ.Columns["ADJCredit"].DataPropertyName = "Credit";
                grdADJ.Columns["ADJDocuType"].DataPropertyName = "DocuType";
                grdADJ.DataSource = oCheckDV;
        }
        #endregion


        #region windows form events
        /// <summary>
        /// Opens the document behind a double-clicked Document cell. Clicks on any other column do
        /// nothing.
        /// </summary>
        private void grdGL_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the column header was clicked, which has no row to read.
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "GLDocument")
            {
                // Reads the hidden DocuType cell of the same row, which the loader bound to the
                // DocuType alias.
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["GLDocuType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["GLDocument"].Value.ToString();
                // The type code and document number are passed to cUtility.openFormBase together
                // with this form.
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }

        /// <summary>
        /// Shows a hand cursor only over Document cells, to mark them as clickable.
        /// </summary>
        private void grdGL_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "GLDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Resets the cursor whenever the pointer leaves any cell, so the hand does not stay after
        /// moving off a Document cell.
        /// </summary>
        private void grdGL_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same behaviour as the GL handlers, for the invoice grid.
        /// </summary>
        private void grdIV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "IVDocument")
            {
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["IVDocuType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["IVDocument"].Value.ToString();
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }

        private void grdIV_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "IVDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        private void grdIV_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same behaviour as the GL handlers, for the supplier invoice grid.
        /// </summary>
        private void grdSI_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SIDocument")
            {
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SIDocuType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["SIDocument"].Value.ToString();
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }
        private void grdSI_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SIDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        private void grdSI_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same behaviour as the GL handlers, for the stock grid.
        /// </summary>
        private void grdSA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SADocument")
            {
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SADocuType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["SADocument"].Value.ToString();
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }
        private void grdSA_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SADocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        private void grdSA_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same behaviour as the GL handlers, for the adjustment grid.
        /// </summary>
        private void grdADJ_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "ADJDocument")
            {
                string sDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["ADJDocuType"].Value.ToString();
                string sDocuNum = ((DataGridView)sender).Rows[e.RowIndex].Cells["ADJDocument"].Value.ToString();
                cUtility.openFormBase(sDocuType, sDocuNum, this);
            }
        }
        private void grdADJ_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "ADJDocument")
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }
        private void grdADJ_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs FormShow again. This reloads the format and adjustment code, re-queries, and
        /// rebinds every grid to new DataViews and recomputes the totals.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FormShow();
        }
        #endregion

        #region helper function
        /// <summary>
        /// Returns one row per posting group with raw and formatted amounts. Its aliases are the
        /// contract the loaders bind to and that FormShow's Compute expressions read.
        /// </summary>
        public DataTable getOpenCheckDT()
        {
            string sSQLCmd = "SELECT" + Environment.NewLine;

            sSQLCmd += "  dtGLPostDate AS PDate, dtGLDate AS Date, " + Environment.NewLine;
            // Joins the chart description with the line description, separated by a space. A null
            // line description adds nothing.
            sSQLCmd += "  gl.sChartCode AS Account, sChartDescription + CASE WHEN sDescription IS NULL THEN '' ELSE ' ' + sDescription END AS Description," + Environment.NewLine;
            sSQLCmd += "  sDocuType AS DocuType, sDocuNum AS Document, sBPName AS BP, gl.sCurrencyCode AS Currency," + Environment.NewLine;
            // nDebitF and nCreditF sum the transaction-currency amount on the debit side or the
            // credit side. A group with no lines on that side yields NULL, which the loop below
            // treats as empty.
            sSQLCmd += "  SUM(CASE WHEN isGLDebit = 1 THEN nGLTAmt ELSE NULL END) AS nDebitF," + Environment.NewLine;
            sSQLCmd += "  SUM(CASE WHEN isGLDebit = 1 THEN NULL ELSE nGLTAmt END) AS nCreditF," + Environment.NewLine;
            // DebitF and CreditF start as empty strings so the loop can write formatted text into
            // them. Debit and Credit are the accounting-currency sums split the same way.
            sSQLCmd += "  '' AS DebitF, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE NULL END) AS Debit," + Environment.NewLine;
            sSQLCmd += "  '' AS CreditF, SUM(CASE WHEN isGLDebit = 1 THEN NULL ELSE nGLAAmt END) AS Credit," + Environment.NewLine;
            // Signed accounting amount: debits add and credits subtract. A group with 100 debit
            // and 30 credit gives Value 70, and FormShow's totals sum this column.
            sSQLCmd += "  SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS Value" + Environment.NewLine;

            sSQLCmd += "FROM jalrabexGLSummary gl" + Environment.NewLine;
            // Outer joins keep GL rows even when no chart, cheque or business partner match is
            // found. The BP and description columns are then null.
            sSQLCmd += "LEFT OUTER JOIN jalrabexChart coa ON gl.sChartCode = coa.sChartCode" + Environment.NewLine;
            sSQLCmd += "LEFT OUTER JOIN jalrabexCheque coa2 ON gl.sChartCode = coa2.sChartCode AND gl.sCompanyCode = coa2.sCompanyCode" + Environment.NewLine;
            sSQLCmd += "LEFT OUTER JOIN jalrabexBP bp ON gl.sBPCode = bp.sBPCode" + Environment.NewLine;
            // Limits rows to the current company and the four opening document types. Single
            // quotes in the company code are doubled, and a null code becomes an empty string.
            sSQLCmd += "WHERE gl.sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sDocuType IN ('OJ', 'OI', 'OS', 'OA')" + Environment.NewLine;
            // Grouping merges lines that share dates, account, descriptions, document, partner and
            // currency into one displayed row.
            sSQLCmd += "GROUP BY dtGLPostDate, dtGLDate, gl.sChartCode, sChartDescription, sDescription, sDocuType, sDocuNum, sBPName, gl.sCurrencyCode" + Environment.NewLine;
            // Raw amounts are summed here without the debit sign, so a group is dropped only when
            // its unsigned transaction and accounting amounts each add up to zero.
            sSQLCmd += "HAVING (SUM(nGLTAmt) != 0 OR SUM(nGLAAmt) != 0)";

            // The returned table's columns are the aliases above. Column order does not matter
            // because all binding is by name.
            DataTable dt = JALRABEXUtility.getDataTable(sSQLCmd, false);

            foreach (DataRow dr in dt.Rows)
            {
                // Each row starts from the company format and switches to the format for its own
                // Currency value when the comparison below differs.
                string sAFormat = this.sAFormat;
                // Compares the row's Currency to CurrentAccess.sCompanyCode. When they are not
                // equal, the row's currency code is passed to getDecimalFormat.
                if (dr["Currency"].ToString() != CurrentAccess.sCompanyCode)
                    sAFormat = JALRABEXUtility.getDecimalFormat(dr["Currency"].ToString(), true);
                // A NULL sum converts to an empty string, so rows with no debit side keep DebitF
                // as "". Otherwise the decimal is written as formatted text.
                if (dr["nDebitF"].ToString() != "")
                    dr["DebitF"] = JALRABEXConvert.ToDecimal(dr["nDebitF"]).ToString(sAFormat);
                if (dr["nCreditF"].ToString() != "")
                    dr["CreditF"] = JALRABEXConvert.ToDecimal(dr["nCreditF"]).ToString(sAFormat);
            }

            // The caller keeps this one table and shares it across all five DataViews and all six
            // totals.
            return dt;
        }

        #endregion

        #region Form UI Design
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on an explicit dispose, then lets the base
            // form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenCheck));
            this.tabCheck = new JALRABEX.Utility.ccTabControl();
            this.pgGL = new System.Windows.Forms.TabPage();
            this.grdGL = new JALRABEX.Utility.ccDataGridView();
            this.GLDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GLCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgIV = new System.Windows.Forms.TabPage();
            this.grdIV = new JALRABEX.Utility.ccDataGridView();
            this.IVDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVDebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVCreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgSI = new System.Windows.Forms.TabPage();
            this.grdSI = new JALRABEX.Utility.ccDataGridView();
            this.SIDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SICurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIDebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SIDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SICreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SICredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgSA = new System.Windows.Forms.TabPage();
            this.grdSA = new JALRABEX.Utility.ccDataGridView();
            this.SADocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SAPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SADate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SAAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SADocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SABP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SACurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SADebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SADebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SACreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SACredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgADJ = new System.Windows.Forms.TabPage();
            this.grdADJ = new JALRABEX.Utility.ccDataGridView();
            this.ADJDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJPostDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJDebitF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJCreditF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADJCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGL = new JALRABEX.Utility.ccTextBox();
            this.txtIV = new JALRABEX.Utility.ccTextBox();
            this.txtSI = new JALRABEX.Utility.ccTextBox();
            this.txtSA = new JALRABEX.Utility.ccTextBox();
            this.txtADJ = new JALRABEX.Utility.ccTextBox();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabCheck.SuspendLayout();
            this.pgGL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).BeginInit();
            this.pgIV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIV)).BeginInit();
            this.pgSI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSI)).BeginInit();
            this.pgSA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSA)).BeginInit();
            this.pgADJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdADJ)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCheck
            // 
            this.tabCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCheck.Controls.Add(this.pgGL);
            this.tabCheck.Controls.Add(this.pgIV);
            this.tabCheck.Controls.Add(this.pgSI);
            this.tabCheck.Controls.Add(this.pgSA);
            this.tabCheck.Controls.Add(this.pgADJ);
            this.tabCheck.Location = new System.Drawing.Point(10, 10);
            this.tabCheck.Name = "tabCheck";
            this.tabCheck.SelectedIndex = 0;
            this.tabCheck.Size = new System.Drawing.Size(965, 490);
            this.tabCheck.TabIndex = 7;
            // 
            // pgGL
            // 
            this.pgGL.Controls.Add(this.grdGL);
            this.pgGL.Location = new System.Drawing.Point(4, 25);
            this.pgGL.Name = "pgGL";
            this.pgGL.Padding = new System.Windows.Forms.Padding(3);
            this.pgGL.Size = new System.Drawing.Size(957, 461);
            this.pgGL.TabIndex = 0;
            this.pgGL.Text = "Opening GL";
            this.pgGL.UseVisualStyleBackColor = true;
            // 
            // grdGL
            // 
            this.grdGL.AllowUserToAddRows = false;
            this.grdGL.AllowUserToDeleteRows = false;
            this.grdGL.AllowUserToResizeColumns = false;
            this.grdGL.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GLDocuType,
            this.GLPostDate,
            this.GLDate,
            this.GLAccount,
            this.GLDocument,
            this.GLBP,
            this.GLCurrency,
            this.GLDebitF,
            this.GLDebit,
            this.GLCreditF,
            this.GLCredit});
            this.grdGL.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGL.Location = new System.Drawing.Point(3, 3);
            this.grdGL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdGL.Name = "grdGL";
            this.grdGL.ReadOnly = true;
            this.grdGL.RowHeadersVisible = false;
            this.grdGL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdGL.Size = new System.Drawing.Size(951, 455);
            this.grdGL.TabIndex = 3;
            this.grdGL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellDoubleClick);
            this.grdGL.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellMouseEnter);
            this.grdGL.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellMouseLeave);
            // 
            // GLDocuType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLDocuType.DefaultCellStyle = dataGridViewCellStyle2;
            this.GLDocuType.HeaderText = "Type";
            this.GLDocuType.Name = "GLDocuType";
            this.GLDocuType.ReadOnly = true;
            this.GLDocuType.Visible = false;
            // 
            // GLPostDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLPostDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.GLPostDate.HeaderText = "Post Date";
            this.GLPostDate.Name = "GLPostDate";
            this.GLPostDate.ReadOnly = true;
            // 
            // GLDate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.GLDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.GLDate.HeaderText = "Date";
            this.GLDate.Name = "GLDate";
            this.GLDate.ReadOnly = true;
            // 
            // GLAccount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLAccount.DefaultCellStyle = dataGridViewCellStyle4;
            this.GLAccount.HeaderText = "Account";
            this.GLAccount.Name = "GLAccount";
            this.GLAccount.ReadOnly = true;
            // 
            // GLDocument
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLDocument.DefaultCellStyle = dataGridViewCellStyle5;
            this.GLDocument.HeaderText = "Document";
            this.GLDocument.Name = "GLDocument";
            this.GLDocument.ReadOnly = true;
            // 
            // GLBP
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLBP.DefaultCellStyle = dataGridViewCellStyle6;
            this.GLBP.HeaderText = "Remark";
            this.GLBP.Name = "GLBP";
            this.GLBP.ReadOnly = true;
            // 
            // GLCurrency
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.GLCurrency.DefaultCellStyle = dataGridViewCellStyle11;
            this.GLCurrency.HeaderText = "Transaction Currency";
            this.GLCurrency.Name = "GLCurrency";
            this.GLCurrency.ReadOnly = true;
            // 
            // GLDebitF
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLDebitF.DefaultCellStyle = dataGridViewCellStyle8;
            this.GLDebitF.HeaderText = "Debit (Transaction Currency)";
            this.GLDebitF.Name = "GLDebitF";
            this.GLDebitF.ReadOnly = true;
            // 
            // GLDebit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLDebit.DefaultCellStyle = dataGridViewCellStyle7;
            this.GLDebit.HeaderText = "Debit (Accounting Currency)";
            this.GLDebit.Name = "GLDebit";
            this.GLDebit.ReadOnly = true;
            // 
            // GLCreditF
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLCreditF.DefaultCellStyle = dataGridViewCellStyle9;
            this.GLCreditF.HeaderText = "Credit (Transaction Currency)";
            this.GLCreditF.Name = "GLCreditF";
            this.GLCreditF.ReadOnly = true;
            // 
            // GLCredit
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.GLCredit.DefaultCellStyle = dataGridViewCellStyle10;
            this.GLCredit.HeaderText = "Credit (Accounting Currency)";
            this.GLCredit.Name = "GLCredit";
            this.GLCredit.ReadOnly = true;
            // 
            // pgIV
            // 
            this.pgIV.Controls.Add(this.grdIV);
            this.pgIV.Location = new System.Drawing.Point(4, 25);
            this.pgIV.Name = "pgIV";
            this.pgIV.Padding = new System.Windows.Forms.Padding(3);
            this.pgIV.Size = new System.Drawing.Size(957, 461);
            this.pgIV.TabIndex = 1;
            this.pgIV.Text = "Opening Invoice";
            this.pgIV.UseVisualStyleBackColor = true;
            // 
            // grdIV
            // 
            this.grdIV.AllowUserToAddRows = false;
            this.grdIV.AllowUserToDeleteRows = false;
            this.grdIV.AllowUserToResizeColumns = false;
            this.grdIV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdIV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdIV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IVDocuType,
            this.IVPostDate,
            this.IVDate,
            this.IVAccount,
            this.IVDocument,
            this.IVBP,
            this.IVCurrency,
            this.IVDebitF,
            this.IVDebit,
            this.IVCreditF,
            this.IVCredit});
            this.grdIV.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdIV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdIV.Location = new System.Drawing.Point(3, 3);
            this.grdIV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdIV.Name = "grdIV";
            this.grdIV.ReadOnly = true;
            this.grdIV.RowHeadersVisible = false;
            this.grdIV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdIV.Size = new System.Drawing.Size(951, 455);
            this.grdIV.TabIndex = 4;
            this.grdIV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIV_CellDoubleClick);
            this.grdIV.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIV_CellMouseEnter);
            this.grdIV.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdIV_CellMouseLeave);
            // 
            // IVDocuType
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IVDocuType.DefaultCellStyle = dataGridViewCellStyle12;
            this.IVDocuType.HeaderText = "Type";
            this.IVDocuType.Name = "IVDocuType";
            this.IVDocuType.ReadOnly = true;
            this.IVDocuType.Visible = false;
            // 
            // IVPostDate
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.IVPostDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.IVPostDate.HeaderText = "Post Date";
            this.IVPostDate.Name = "IVPostDate";
            this.IVPostDate.ReadOnly = true;
            // 
            // IVDate
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.IVDate.DefaultCellStyle = dataGridViewCellStyle21;
            this.IVDate.HeaderText = "Date";
            this.IVDate.Name = "IVDate";
            this.IVDate.ReadOnly = true;
            // 
            // IVAccount
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IVAccount.DefaultCellStyle = dataGridViewCellStyle22;
            this.IVAccount.HeaderText = "Account";
            this.IVAccount.Name = "IVAccount";
            this.IVAccount.ReadOnly = true;
            // 
            // IVDocument
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IVDocument.DefaultCellStyle = dataGridViewCellStyle23;
            this.IVDocument.HeaderText = "Document";
            this.IVDocument.Name = "IVDocument";
            this.IVDocument.ReadOnly = true;
            // 
            // IVBP
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IVBP.DefaultCellStyle = dataGridViewCellStyle24;
            this.IVBP.HeaderText = "Remark";
            this.IVBP.Name = "IVBP";
            this.IVBP.ReadOnly = true;
            // 
            // IVCurrency
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.IVCurrency.DefaultCellStyle = dataGridViewCellStyle25;
            this.IVCurrency.HeaderText = "Transaction Currency";
            this.IVCurrency.Name = "IVCurrency";
            this.IVCurrency.ReadOnly = true;
            // 
            // IVDebitF
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IVDebitF.DefaultCellStyle = dataGridViewCellStyle26;
            this.IVDebitF.HeaderText = "Debit (Transaction Currency)";
            this.IVDebitF.Name = "IVDebitF";
            this.IVDebitF.ReadOnly = true;
            // 
            // IVDebit
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IVDebit.DefaultCellStyle = dataGridViewCellStyle31;
            this.IVDebit.HeaderText = "Debit (Accounting Currency)";
            this.IVDebit.Name = "IVDebit";
            this.IVDebit.ReadOnly = true;
            // 
            // IVCreditF
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IVCreditF.DefaultCellStyle = dataGridViewCellStyle32;
            this.IVCreditF.HeaderText = "Credit (Transaction Currency)";
            this.IVCreditF.Name = "IVCreditF";
            this.IVCreditF.ReadOnly = true;
            // 
            // IVCredit
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.IVCredit.DefaultCellStyle = dataGridViewCellStyle33;
            this.IVCredit.HeaderText = "Credit (Accounting Currency)";
            this.IVCredit.Name = "IVCredit";
            this.IVCredit.ReadOnly = true;
            // 
            // pgSI
            // 
            this.pgSI.Controls.Add(this.grdSI);
            this.pgSI.Location = new System.Drawing.Point(4, 25);
            this.pgSI.Name = "pgSI";
            this.pgSI.Padding = new System.Windows.Forms.Padding(3);
            this.pgSI.Size = new System.Drawing.Size(957, 461);
            this.pgSI.TabIndex = 2;
            this.pgSI.Text = "Opening Supplier Invoice";
            this.pgSI.UseVisualStyleBackColor = true;
            // 
            // grdSI
            // 
            this.grdSI.AllowUserToAddRows = false;
            this.grdSI.AllowUserToDeleteRows = false;
            this.grdSI.AllowUserToResizeColumns = false;
            this.grdSI.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdSI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SIDocuType,
            this.SIPostDate,
            this.SIDate,
            this.SIAccount,
            this.SIDocument,
            this.SIBP,
            this.SICurrency,
            this.SIDebitF,
            this.SIDebit,
            this.SICreditF,
            this.SICredit});
            this.grdSI.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSI.Location = new System.Drawing.Point(3, 3);
            this.grdSI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdSI.Name = "grdSI";
            this.grdSI.ReadOnly = true;
            this.grdSI.RowHeadersVisible = false;
            this.grdSI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSI.Size = new System.Drawing.Size(951, 455);
            this.grdSI.TabIndex = 4;
            this.grdSI.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSI_CellDoubleClick);
            this.grdSI.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSI_CellMouseEnter);
            this.grdSI.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSI_CellMouseLeave);
            // 
            // SIDocuType
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SIDocuType.DefaultCellStyle = dataGridViewCellStyle34;
            this.SIDocuType.HeaderText = "Type";
            this.SIDocuType.Name = "SIDocuType";
            this.SIDocuType.ReadOnly = true;
            this.SIDocuType.Visible = false;
            // 
            // SIPostDate
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.SIPostDate.DefaultCellStyle = dataGridViewCellStyle35;
            this.SIPostDate.HeaderText = "Post Date";
            this.SIPostDate.Name = "SIPostDate";
            this.SIPostDate.ReadOnly = true;
            // 
            // SIDate
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.SIDate.DefaultCellStyle = dataGridViewCellStyle36;
            this.SIDate.HeaderText = "Date";
            this.SIDate.Name = "SIDate";
            this.SIDate.ReadOnly = true;
            // 
            // SIAccount
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SIAccount.DefaultCellStyle = dataGridViewCellStyle27;
            this.SIAccount.HeaderText = "Account";
            this.SIAccount.Name = "SIAccount";
            this.SIAccount.ReadOnly = true;
            // 
            // SIDocument
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SIDocument.DefaultCellStyle = dataGridViewCellStyle28;
            this.SIDocument.HeaderText = "Document";
            this.SIDocument.Name = "SIDocument";
            this.SIDocument.ReadOnly = true;
            // 
            // SIBP
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SIBP.DefaultCellStyle = dataGridViewCellStyle29;
            this.SIBP.HeaderText = "Remark";
            this.SIBP.Name = "SIBP";
            this.SIBP.ReadOnly = true;
            // 
            // SICurrency
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SICurrency.DefaultCellStyle = dataGridViewCellStyle30;
            this.SICurrency.HeaderText = "Transaction Currency";
            this.SICurrency.Name = "SICurrency";
            this.SICurrency.ReadOnly = true;
            // 
            // SIDebitF
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SIDebitF.DefaultCellStyle = dataGridViewCellStyle37;
            this.SIDebitF.HeaderText = "Debit (Transaction Currency)";
            this.SIDebitF.Name = "SIDebitF";
            this.SIDebitF.ReadOnly = true;
            // 
            // SIDebit
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SIDebit.DefaultCellStyle = dataGridViewCellStyle38;
            this.SIDebit.HeaderText = "Debit (Accounting Currency)";
            this.SIDebit.Name = "SIDebit";
            this.SIDebit.ReadOnly = true;
            // 
            // SICreditF
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SICreditF.DefaultCellStyle = dataGridViewCellStyle39;
            this.SICreditF.HeaderText = "Credit (Transaction Currency)";
            this.SICreditF.Name = "SICreditF";
            this.SICreditF.ReadOnly = true;
            // 
            // SICredit
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SICredit.DefaultCellStyle = dataGridViewCellStyle40;
            this.SICredit.HeaderText = "Credit (Accounting Currency)";
            this.SICredit.Name = "SICredit";
            this.SICredit.ReadOnly = true;
            // 
            // pgSA
            // 
            this.pgSA.Controls.Add(this.grdSA);
            this.pgSA.Location = new System.Drawing.Point(4, 25);
            this.pgSA.Name = "pgSA";
            this.pgSA.Padding = new System.Windows.Forms.Padding(3);
            this.pgSA.Size = new System.Drawing.Size(957, 461);
            this.pgSA.TabIndex = 3;
            this.pgSA.Text = "Opening Stock";
            this.pgSA.UseVisualStyleBackColor = true;
            // 
            // grdSA
            // 
            this.grdSA.AllowUserToAddRows = false;
            this.grdSA.AllowUserToDeleteRows = false;
            this.grdSA.AllowUserToResizeColumns = false;
            this.grdSA.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdSA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SADocuType,
            this.SAPostDate,
            this.SADate,
            this.SAAccount,
            this.SADocument,
            this.SABP,
            this.SACurrency,
            this.SADebitF,
            this.SADebit,
            this.SACreditF,
            this.SACredit});
            this.grdSA.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSA.Location = new System.Drawing.Point(3, 3);
            this.grdSA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdSA.Name = "grdSA";
            this.grdSA.ReadOnly = true;
            this.grdSA.RowHeadersVisible = false;
            this.grdSA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSA.Size = new System.Drawing.Size(951, 455);
            this.grdSA.TabIndex = 4;
            this.grdSA.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSA_CellDoubleClick);
            this.grdSA.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSA_CellMouseEnter);
            this.grdSA.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSA_CellMouseLeave);
            // 
            // SADocuType
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SADocuType.DefaultCellStyle = dataGridViewCellStyle41;
            this.SADocuType.HeaderText = "Type";
            this.SADocuType.Name = "SADocuType";
            this.SADocuType.ReadOnly = true;
            this.SADocuType.Visible = false;
            // 
            // SAPostDate
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.SAPostDate.DefaultCellStyle = dataGridViewCellStyle42;
            this.SAPostDate.HeaderText = "Post Date";
            this.SAPostDate.Name = "SAPostDate";
            this.SAPostDate.ReadOnly = true;
            // 
            // SADate
            // 
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.SADate.DefaultCellStyle = dataGridViewCellStyle49;
            this.SADate.HeaderText = "Date";
            this.SADate.Name = "SADate";
            this.SADate.ReadOnly = true;
            // 
            // SAAccount
            // 
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SAAccount.DefaultCellStyle = dataGridViewCellStyle50;
            this.SAAccount.HeaderText = "Account";
            this.SAAccount.Name = "SAAccount";
            this.SAAccount.ReadOnly = true;
            // 
            // SADocument
            // 
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SADocument.DefaultCellStyle = dataGridViewCellStyle51;
            this.SADocument.HeaderText = "Document";
            this.SADocument.Name = "SADocument";
            this.SADocument.ReadOnly = true;
            // 
            // SABP
            // 
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SABP.DefaultCellStyle = dataGridViewCellStyle52;
            this.SABP.HeaderText = "Remark";
            this.SABP.Name = "SABP";
            this.SABP.ReadOnly = true;
            // 
            // SACurrency
            // 
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SACurrency.DefaultCellStyle = dataGridViewCellStyle53;
            this.SACurrency.HeaderText = "Transaction Currency";
            this.SACurrency.Name = "SACurrency";
            this.SACurrency.ReadOnly = true;
            // 
            // SADebitF
            // 
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SADebitF.DefaultCellStyle = dataGridViewCellStyle54;
            this.SADebitF.HeaderText = "Debit (Transaction Currency)";
            this.SADebitF.Name = "SADebitF";
            this.SADebitF.ReadOnly = true;
            // 
            // SADebit
            // 
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SADebit.DefaultCellStyle = dataGridViewCellStyle45;
            this.SADebit.HeaderText = "Debit (Accounting Currency)";
            this.SADebit.Name = "SADebit";
            this.SADebit.ReadOnly = true;
            // 
            // SACreditF
            // 
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SACreditF.DefaultCellStyle = dataGridViewCellStyle46;
            this.SACreditF.HeaderText = "Credit (Transaction Currency)";
            this.SACreditF.Name = "SACreditF";
            this.SACreditF.ReadOnly = true;
            // 
            // SACredit
            // 
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SACredit.DefaultCellStyle = dataGridViewCellStyle47;
            this.SACredit.HeaderText = "Credit (Accounting Currency)";
            this.SACredit.Name = "SACredit";
            this.SACredit.ReadOnly = true;
            // 
            // pgADJ
            // 
            this.pgADJ.Controls.Add(this.grdADJ);
            this.pgADJ.Location = new System.Drawing.Point(4, 25);
            this.pgADJ.Name = "pgADJ";
            this.pgADJ.Padding = new System.Windows.Forms.Padding(3);
            this.pgADJ.Size = new System.Drawing.Size(957, 461);
            this.pgADJ.TabIndex = 4;
            this.pgADJ.Text = "Opening Adjustment";
            this.pgADJ.UseVisualStyleBackColor = true;
            // 
            // grdADJ
            // 
            this.grdADJ.AllowUserToAddRows = false;
            this.grdADJ.AllowUserToDeleteRows = false;
            this.grdADJ.AllowUserToResizeColumns = false;
            this.grdADJ.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdADJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdADJ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ADJDocuType,
            this.ADJPostDate,
            this.ADJDate,
            this.ADJAccount,
            this.ADJDocument,
            this.ADJBP,
            this.ADJCurrency,
            this.ADJDebitF,
            this.ADJDebit,
            this.ADJCreditF,
            this.ADJCredit});
            this.grdADJ.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdADJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdADJ.Location = new System.Drawing.Point(3, 3);
            this.grdADJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdADJ.Name = "grdADJ";
            this.grdADJ.ReadOnly = true;
            this.grdADJ.RowHeadersVisible = false;
            this.grdADJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdADJ.Size = new System.Drawing.Size(951, 455);
            this.grdADJ.TabIndex = 4;
            this.grdADJ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdADJ_CellDoubleClick);
            this.grdADJ.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdADJ_CellMouseEnter);
            this.grdADJ.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdADJ_CellMouseLeave);
            // 
            // ADJDocuType
            // 
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ADJDocuType.DefaultCellStyle = dataGridViewCellStyle55;
            this.ADJDocuType.HeaderText = "Type";
            this.ADJDocuType.Name = "ADJDocuType";
            this.ADJDocuType.ReadOnly = true;
            this.ADJDocuType.Visible = false;
            // 
            // ADJPostDate
            // 
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.ADJPostDate.DefaultCellStyle = dataGridViewCellStyle56;
            this.ADJPostDate.HeaderText = "Post Date";
            this.ADJPostDate.Name = "ADJPostDate";
            this.ADJPostDate.ReadOnly = true;
            // 
            // ADJDate
            // 
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.ADJDate.DefaultCellStyle = dataGridViewCellStyle57;
            this.ADJDate.HeaderText = "Date";
            this.ADJDate.Name = "ADJDate";
            this.ADJDate.ReadOnly = true;
            // 
            // ADJAccount
            // 
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ADJAccount.DefaultCellStyle = dataGridViewCellStyle58;
            this.ADJAccount.HeaderText = "Account";
            this.ADJAccount.Name = "ADJAccount";
            this.ADJAccount.ReadOnly = true;
            // 
            // ADJDocument
            // 
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ADJDocument.DefaultCellStyle = dataGridViewCellStyle59;
            this.ADJDocument.HeaderText = "Document";
            this.ADJDocument.Name = "ADJDocument";
            this.ADJDocument.ReadOnly = true;
            // 
            // ADJBP
            // 
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ADJBP.DefaultCellStyle = dataGridViewCellStyle60;
            this.ADJBP.HeaderText = "Remark";
            this.ADJBP.Name = "ADJBP";
            this.ADJBP.ReadOnly = true;
            // 
            // ADJCurrency
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ADJCurrency.DefaultCellStyle = dataGridViewCellStyle43;
            this.ADJCurrency.HeaderText = "Transaction Currency";
            this.ADJCurrency.Name = "ADJCurrency";
            this.ADJCurrency.ReadOnly = true;
            // 
            // ADJDebitF
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ADJDebitF.DefaultCellStyle = dataGridViewCellStyle44;
            this.ADJDebitF.HeaderText = "Debit (Transaction Currency)";
            this.ADJDebitF.Name = "ADJDebitF";
            this.ADJDebitF.ReadOnly = true;
            // 
            // ADJDebit
            // 
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ADJDebit.DefaultCellStyle = dataGridViewCellStyle61;
            this.ADJDebit.HeaderText = "Debit (Accounting Currency)";
            this.ADJDebit.Name = "ADJDebit";
            this.ADJDebit.ReadOnly = true;
            // 
            // ADJCreditF
            // 
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ADJCreditF.DefaultCellStyle = dataGridViewCellStyle62;
            this.ADJCreditF.HeaderText = "Credit (Transaction Currency)";
            this.ADJCreditF.Name = "ADJCreditF";
            this.ADJCreditF.ReadOnly = true;
            // 
            // ADJCredit
            // 
            dataGridViewCellStyle63.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.ADJCredit.DefaultCellStyle = dataGridViewCellStyle63;
            this.ADJCredit.HeaderText = "Credit (Accounting Currency)";
            this.ADJCredit.Name = "ADJCredit";
            this.ADJCredit.ReadOnly = true;
            // 
            // txtGL
            // 
            this.txtGL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGL.Location = new System.Drawing.Point(235, 507);
            this.txtGL.Name = "txtGL";
            this.txtGL.ReadOnly = true;
            this.txtGL.Size = new System.Drawing.Size(200, 23);
            this.txtGL.TabIndex = 10;
            this.txtGL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGL.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGL.TextForeColor = System.Drawing.Color.Empty;
            this.txtGL.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGL.WaterMarkText = "";
            // 
            // txtIV
            // 
            this.txtIV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIV.Location = new System.Drawing.Point(235, 537);
            this.txtIV.Name = "txtIV";
            this.txtIV.ReadOnly = true;
            this.txtIV.Size = new System.Drawing.Size(200, 23);
            this.txtIV.TabIndex = 11;
            this.txtIV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIV.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtIV.TextForeColor = System.Drawing.Color.Empty;
            this.txtIV.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtIV.WaterMarkText = "";
            // 
            // txtSI
            // 
            this.txtSI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSI.Location = new System.Drawing.Point(235, 567);
            this.txtSI.Name = "txtSI";
            this.txtSI.ReadOnly = true;
            this.txtSI.Size = new System.Drawing.Size(200, 23);
            this.txtSI.TabIndex = 12;
            this.txtSI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSI.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSI.TextForeColor = System.Drawing.Color.Empty;
            this.txtSI.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSI.WaterMarkText = "";
            // 
            // txtSA
            // 
            this.txtSA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSA.Location = new System.Drawing.Point(235, 597);
            this.txtSA.Name = "txtSA";
            this.txtSA.ReadOnly = true;
            this.txtSA.Size = new System.Drawing.Size(200, 23);
            this.txtSA.TabIndex = 13;
            this.txtSA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSA.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSA.TextForeColor = System.Drawing.Color.Empty;
            this.txtSA.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSA.WaterMarkText = "";
            // 
            // txtADJ
            // 
            this.txtADJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtADJ.Location = new System.Drawing.Point(666, 627);
            this.txtADJ.Name = "txtADJ";
            this.txtADJ.ReadOnly = true;
            this.txtADJ.Size = new System.Drawing.Size(200, 23);
            this.txtADJ.TabIndex = 14;
            this.txtADJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADJ.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtADJ.TextForeColor = System.Drawing.Color.Empty;
            this.txtADJ.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtADJ.WaterMarkText = "";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Location = new System.Drawing.Point(235, 627);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(200, 23);
            this.txtTotal.TabIndex = 15;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(10, 510);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Opening GL :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(10, 540);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "Opening Invoice :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(10, 570);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 16);
            this.label3.TabIndex = 18;
            this.label3.Text = "Opening Supplier Invoice :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(10, 600);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Opening Stock :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(441, 630);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 16);
            this.label5.TabIndex = 20;
            this.label5.Text = "Opening Adjustment :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(10, 630);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 16);
            this.label6.TabIndex = 21;
            this.label6.Text = "Total :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(892, 503);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 22;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // frmOpenCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.txtADJ);
            this.Controls.Add(this.txtSA);
            this.Controls.Add(this.txtSI);
            this.Controls.Add(this.txtIV);
            this.Controls.Add(this.txtGL);
            this.Controls.Add(this.tabCheck);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmOpenCheck";
            this.ShowIcon = false;
            this.Text = "Opening Adjustment Check";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabCheck.ResumeLayout(false);
            this.pgGL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).EndInit();
            this.pgIV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIV)).EndInit();
            this.pgSI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSI)).EndInit();
            this.pgSA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSA)).EndInit();
            this.pgADJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdADJ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
