/*
 * Shows report rows in a read-only grid, with a type code string deciding which footer totals
 * appear and what double-clicking a row opens. A constructor stores the data and the type, then
 * FromInit shows either the trial-balance footer or the bank-balance footer; the order types reuse
 * the bank-balance footer with new labels. On Load the grid is bound either to the first table of
 * a DataSet ("Budget") or to a single DataTable. Columns are then laid out from one of two column
 * lists, and totals are filled where the type needs them. Cell events use the same type code to
 * pick the hand cursor and the document or general-ledger form to open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.WinApp.Library;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmCommonPreview : ccForm
    {
        /// <summary>
        /// Bound to the grid through a BindingSource for every type except "Budget", and summed for
        /// the "TB" and "BB" footer totals.
        /// </summary>
        private DataTable mPreviewDataTable;
        /// <summary>
        /// Read only for the totals of the order types ("OQO", "ODO", "OPO", "ORO"). No constructor
        /// sets it, so callers must assign TotalDataTable before the form loads.
        /// </summary>
        private DataTable mTotalDataTable;
        /// <summary>
        /// Each item's Text is a grid column name and its Value is either "Fill" or a width in
        /// pixels. It takes precedence over mCommonColumnInfoList when both are non-empty.
        /// </summary>
        private List<JALRABEXListItemString> mDisplayColumnList;
        /// <summary>
        /// Richer column specification that adds a header text and a format string, and is the only
        /// path that fills footer totals.
        /// </summary>
        private List<CommonColumnInfo> mCommonColumnInfoList;
        /// <summary>
        /// Type code compared by exact, case-sensitive string match throughout: "TB", "BB", "SOA",
        /// "Ageing", "Budget", "OQO", "ODO", "OPO", "ORO". Any other value shows no footer and
        /// opens nothing on double-click.
        /// </summary>
        private string mType;
        /// <summary>
        /// Needed for "TB" double-clicks; when it is null, double-clicking does nothing.
        /// </summary>
        private TBInfo mTBInfo;
        private BudgetInformation mBudgetInfo;
        /// <summary>
        /// Used only by the "Budget" type, which binds the grid to the DataSet's first table.
        /// </summary>
        private DataSet mPreviewDataSet;
        /// <summary>
        /// Chart account whose currency sets the number format of the "BB" Debit, Credit and Value
        /// totals.
        /// </summary>
        private string mBankAccount;

        public DataTable PreviewDataTable
        {
            get { return mPreviewDataTable; }
            set { mPreviewDataTable = value; }
        }
        public DataTable TotalDataTable
        {
            get { return mTotalDataTable; }
            set { mTotalDataTable = value; }
        }
        public List<JALRABEXListItemString> DisplayColumnList
        {
            get { return mDisplayColumnList; }
            set { mDisplayColumnList = value; }
        }
        public List<CommonColumnInfo> CommonColumnInfoList
        {
            get { return mCommonColumnInfoList; }
            set { mCommonColumnInfoList = value; }
        }
        /// <summary>
        /// Setting this after construction does not re-run FromInit, so the footer visibility stays
        /// as the constructor left it.
        /// </summary>
        public string Type
        {
            get { return mType; }
            set { mType = value; }
        }
        public TBInfo TBInfo
        {
            get { return mTBInfo; }
            set { mTBInfo = value; }
        }
        public BudgetInformation BudgetInfo
        {
            get { return mBudgetInfo; }
            set { mBudgetInfo = value; }
        }
        public DataSet PreviewDataSet
        {
            get { return mPreviewDataSet; }
            set { mPreviewDataSet = value; }
        }
        public string BankAccount
        {
            get { return mBankAccount; }
            set { mBankAccount = value; }
        }
        /// <summary>
        /// With this constructor mType is still null when FromInit runs, so both footers stay
        /// hidden whatever the properties are later set to.
        /// </summary>
        public frmCommonPreview()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it toggles and relabels designer-created
            // controls.
            FromInit();
        }
        private void FromInit()
        {
            // Both footers are hidden first, so at most one is visible afterwards; they overlap at
            // the form's bottom right.
            TrialBalanceFormDisplay(false);
            BankBalanceFormDisplay(false);
            if (mType == "TB")
                TrialBalanceFormDisplay(true);
            else if (mType == "BB")
                BankBalanceFormDisplay(true);
            else if (mType == "OQO" || mType == "ODO" || mType == "OPO" || mType == "ORO")
            {
                // The order types borrow the bank-balance footer: the left pair shows quantities
                // and the right pair shows amounts, as filled in
                // UpdatGridDisplayByCommonColumnInfoList.
                BankBalanceFormDisplay(true);
                lblBTotal.Text = "Total Qty :";
                lblBBalance.Text = "Balance :";
                lblBAccTotal.Text = "Total Amt :";
                lblBAccBalance.Text = "Balance :";
            }
        }
        /// <summary>
        /// Display the controls on the BB form
        /// </summary>
        /// <param name="aValue">True to display and false to hide the controls</param>
        private void BankBalanceFormDisplay(bool aValue)
        {
            // Covers both the bank-currency group (txtB*) and the company-currency group (txtBA*)
            // together with their labels.
            lblBTotal.Visible = aValue;
            lblBBalance.Visible = aValue;
            lblBAccTotal.Visible = aValue;
            lblBAccBalance.Visible = aValue;
            txtBTotal.Visible = aValue;
            txtBDebit.Visible = aValue;
            txtBCredit.Visible = aValue;
            txtBATotal.Visible = aValue;
            txtBACredit.Visible = aValue;
            txtBADebit.Visible = aValue;
        }
        /// <summary>
        /// Display the Controls which loaded for TB only
        /// </summary>
        /// <param name="aValue">True to Display, False to Hide</param>
        private void TrialBalanceFormDisplay(bool aValue)
        {
            lblTBDifferent.Visible = aValue;
            lblTBTotal.Visible = aValue;
            txtTBCredit.Visible = aValue;
            txtTBDebit.Visible = aValue;
            txtTBTotal.Visible = aValue;
        }
        /// <summary>
        /// Constructor accepting the settings done in the designer for Column Width
        /// </summary>
        /// <param name="aType">Type of form. value = SOA,TB,BB</param>
        /// <param name="aPreviewTable">Datatable</param>
        /// <param name="aDisplayColumnList">Column ListItem</param>
        public frmCommonPreview(DataTable aPreviewTable, List<JALRABEXListItemString> aDisplayColumnList, string aType)
        {
            // Column layout comes from a name-to-width list, which applies widths and visibility
            // but fills no footer totals.
            InitializeComponent();
            mPreviewDataTable = aPreviewTable;
            mDisplayColumnList = aDisplayColumnList;
            mType = aType;
            FromInit();
        }

        /// <summary>
        /// Constructor for Common Column Info, its has all the Properties settings
        /// </summary>
        /// <param name="aPreviewTable">Datasource</param>
        /// <param name="aCommonColumnInfoList">List of Common Column Info</param>
        /// <param name="aType">Type of form. value = SOA,TB,BB</param>
        public frmCommonPreview(DataTable aPreviewTable, List<CommonColumnInfo> aCommonColumnInfoList, string aType)
        {
            // This is the constructor to use for "TB", "BB" and the order types, because only the
            // CommonColumnInfo path computes footer totals.
            InitializeComponent();
            mPreviewDataTable = aPreviewTable;
            mCommonColumnInfoList = aCommonColumnInfoList;
            mType = aType;
            FromInit();
        }

        /// <summary>
        /// Used for "Budget". Load reads BudgetInfo.FormName, so BudgetInfo must be set before the
        /// form is shown.
        /// </summary>
        public frmCommonPreview(DataSet aPreviewDataSet, string aType)
        {
            InitializeComponent();
            mPreviewDataSet = aPreviewDataSet;
            mType = aType;
            FromInit();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes this preview only; forms opened from it by double-click were given this form
            // as the third argument of openFormBase.
            Close();
        }

        private void frmCommonPreview_Load(object sender, EventArgs e)
        {
            // For "Budget", mPreviewDataSet must hold at least one table; Tables[0] is indexed
            // without a check.
            if (mType == "Budget")
            {
                dgvView.DataSource = mPreviewDataSet;
                // DataMember picks the first table by name from the bound DataSet.
                dgvView.DataMember = mPreviewDataSet.Tables[0].TableName;

                dgvView.InitialiseGrid(BudgetInfo.FormName);
            }
            else
            {
                // A new BindingSource wraps the table; RefreshPreview repeats the same three
                // steps.
                BindingSource lvSource = new BindingSource();
                lvSource.DataSource = mPreviewDataTable;
                dgvView.DataSource = lvSource;

                if (mDisplayColumnList != null && mDisplayColumnList.Count > 0)
                    this.UpdateGridDisplay();
                else if (mCommonColumnInfoList != null && mCommonColumnInfoList.Count > 0)
                    this.UpdatGridDisplayByCommonColumnInfoList();
            }
        }
        /// <summary>
        /// Update the Grid Display based on Common Column Info List
        /// </summary>
        private void UpdatGridDisplayByCommonColumnInfoList()
        {
            // Each grid column is matched by Name against ColumnName; the first match wins.
            // Unmatched columns are hidden, so the list acts as a whitelist.
            foreach (DataGridViewColumn column in dgvView.Columns)
            {
                bool lvExists = false;
                foreach (CommonColumnInfo ccItem in mCommonColumnInfoList)
                {
                    if (column.Name == ccItem.ColumnName)
                    {
                        lvExists = true;
                        column.HeaderText = ccItem.DisplayText;
                        // "Fill" shares the leftover width with the other Fill columns but never
                        // drops below 100 pixels; any other text is converted to a pixel width.
                        if (ccItem.ColumnWidth == "Fill")
                        {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            column.MinimumWidth = 100;
                        }
                        else
                            column.Width = JALRABEXConvert.ToInt32(ccItem.ColumnWidth);

                        // An empty or null format leaves the column's existing default format in
                        // place.
                        if (!string.IsNullOrEmpty(ccItem.FormatString))
                            column.DefaultCellStyle.Format = ccItem.FormatString;

                        break;
                    }
                }
                if (!lvExists)
                    column.Visible = false;
                else
                    column.Visible = true;
            }
            // Totals are computed over every row of the source table (empty filter), so they
            // ignore any sort or filter applied to the grid.
            if (mType == "TB")
            {
                string lvFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
                // The table must contain Debit, Credit and Value columns. Each sum is formatted
                // with the company currency's decimal format.
                decimal lvTotalDebit = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Debit)", string.Empty));
                txtTBDebit.Text = lvTotalDebit.ToString(lvFormat);
                decimal lvTotalCredit = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Credit)", string.Empty));
                txtTBCredit.Text = lvTotalCredit.ToString(lvFormat);
                decimal lvTotal = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Value)", string.Empty));
                txtTBTotal.Text = lvTotal.ToString(lvFormat);
            }
            else if (mType == "BB")
            {
                // Bank amounts use the bank account's chart currency, while the Acc columns use
                // the company currency, so the two footer rows can show different decimal places.
                string lvBalanceCurrency = JALRABEXUtility.getChartCurrency(mBankAccount);
                string lvFormat = JALRABEXUtility.getDecimalFormat(lvBalanceCurrency, true);
                string lvFormatAcc = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);

                decimal lvTotalDebit = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Debit)", string.Empty));
                txtBDebit.Text = lvTotalDebit.ToString(lvFormat);
                decimal lvTotalCredit = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Credit)", string.Empty));
                txtBCredit.Text = lvTotalCredit.ToString(lvFormat);
                decimal lvTotal = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(Value)", string.Empty));
                txtBTotal.Text = lvTotal.ToString(lvFormat);

                // The DebitAcc, CreditAcc and ValueAcc columns must exist in the preview table for
                // this type.
                decimal lvTotalDebitAcc = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(DebitAcc)", string.Empty));
                txtBADebit.Text = lvTotalDebitAcc.ToString(lvFormatAcc);
                decimal lvTotalCreditAcc = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(CreditAcc)", string.Empty));
                txtBACredit.Text = lvTotalCreditAcc.ToString(lvFormatAcc);
                decimal lvTotalAcc = JALRABEXConvert.ToDecimal(mPreviewDataTable.Compute("SUM(ValueAcc)", string.Empty));
                txtBATotal.Text = lvTotalAcc.ToString(lvFormatAcc);
            }
            else if (mType == "OQO" || mType == "ODO" || mType == "OPO" || mType == "ORO")
            {
                // Order totals come from mTotalDataTable, not from the grid's table. Quantities
                // use plain decimal ToString with no grouping.
                decimal lvTotalQty = JALRABEXConvert.ToDecimal(mTotalDataTable.Compute("SUM(nQty)", string.Empty));
                txtBDebit.Text = lvTotalQty.ToString();
                decimal lvTotalBalQty = JALRABEXConvert.ToDecimal(mTotalDataTable.Compute("SUM(nTotalQtl)", string.Empty));
                txtBCredit.Text = lvTotalBalQty.ToString();
                // Example: nQty sum 120 and nTotalQtl sum 45 show 75 as the balance.
                txtBTotal.Text = (lvTotalQty - lvTotalBalQty).ToString();

                decimal lvTotalAmount = JALRABEXConvert.ToDecimal(mTotalDataTable.Compute("SUM(nAmt)", string.Empty));
                // Positive values use the first section and negatives the second. For example,
                // 1234.5 shows "1,234.50" and -1234.5 shows "(1,234.50)".
                txtBADebit.Text = lvTotalAmount.ToString("#,##0.00;(#,##0.00)");
                decimal lvTotalBalAmount = JALRABEXConvert.ToDecimal(mTotalDataTable.Compute("SUM(nTotalAmt)", string.Empty));
                txtBACredit.Text = lvTotalBalAmount.ToString("#,##0.00;(#,##0.00)");
                txtBATotal.Text = (lvTotalAmount - lvTotalBalAmount).ToString("#,##0.00;(#,##0.00)");
            }
        }
        /// <summary>
        /// Update the Grid Display based on Display Colum Name
        /// </summary>
        private void UpdateGridDisplay()
        {
            // Same whitelist matching as the CommonColumnInfo path, but keyed on item.Text, with
            // no header text, format or footer totals.
            foreach (DataGridViewColumn column in dgvView.Columns)
            {
                bool lvExists = false;
                foreach (JALRABEXListItemString item in mDisplayColumnList)
                {
                    if (column.Name == item.Text)
                    {
                        lvExists = true;
                        // "Fill" gets no minimum width here, unlike the CommonColumnInfo path's
                        // 100 pixels.
                        if (item.Value == "Fill")
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        else
                            column.Width = JALRABEXConvert.ToInt32(item.Value);
                        break;
                    }
                }
                if (!lvExists)
                    column.Visible = false;
                else
                    column.Visible = true;
            }
        }

        /// <summary>
        /// Sets a hand cursor over the cells that dgvView_CellDoubleClick acts on, so the two
        /// methods should change together.
        /// </summary>
        private void dgvView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes are header cells, which never get the hand cursor.
            if (e.RowIndex < 0)
                return;

            // Only the "SOA" branch also checks ColumnIndex >= 0 before indexing Columns.
            if (this.mType == "SOA")
            {
                if (e.ColumnIndex >= 0 && ((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
            else if (this.mType == "Ageing")
            {
                // For "TB" any data cell gets the hand cursor, matching the double-click handler,
                // which does not check the column.
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
            else if (this.mType == "TB")
                ((DataGridView)sender).Cursor = Cursors.Hand;
            else if (this.mType == "BB")
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
            else if (this.mType == "OQO")
            {
                // A Ref cell gets the hand cursor only when its value is not an empty string; the
                // cell's Value must be non-null for ToString.
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref" && ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString() != String.Empty)
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
            else if (this.mType == "OPO")
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref" && ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString() != String.Empty)
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }
            else if (this.mType == "Budget")
            {
                // The "Budget" grid is bound to a DataSet, so these column names come from that
                // first table.
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
                    ((DataGridView)sender).Cursor = Cursors.Hand;
            }

        }

        /// <summary>
        /// Resets the cursor on every leave, so a hand cursor set on entry never stays on another
        /// cell.
        /// </summary>
        private void dgvView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        private void dgvView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored for every type.
            if (e.RowIndex < 0)
                return;
            if (mType == "SOA")
            {
                // The clicked column is named "Document", but the type and reference are read from
                // the DocuType and DocuRef cells of the same row.
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    string lvType = ((DataGridView)sender).Rows[e.RowIndex].Cells["DocuType"].Value.ToString();
                    string lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["DocuRef"].Value.ToString();

                    cUtility.openFormBase(lvType, lvRef, this);
                }
            }
            else if (mType == "Ageing")
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
                {
                    // dtlType holds the type and the reference joined by '|'. For example, "A|B"
                    // opens type "A" with reference "B"; the value must contain a '|', or index 1
                    // is out of range.
                    string[] lvDocuType = ((DataGridView)sender).Rows[e.RowIndex].Cells["dtlType"].Value.ToString().Split('|');
                    string lvType = lvDocuType[0];
                    string lvRef = lvDocuType[1];
                    cUtility.openFormBase(lvType, lvRef, this);
                }
            }
            else if (mType == "TB")
            {
                // For "TB", a double-click on any column opens the general ledger for the row's
                // Account cell.
                if (mTBInfo != null)
                {
                    string lvAccCode = ((DataGridView)dgvView).Rows[e.RowIndex].Cells["Account"].Value.ToString();
                    // IsPeriodCheck is tested before IsTillCheck, so when both are true the
                    // from–to date range is used.
                    if (mTBInfo.IsPeriodCheck)
                    {
                        // Each branch checks GL access first; when it is denied, nothing opens and
                        // no message is shown here.
                        if (cUtility.isGLFormAllowAccess())
                        {
                            //Open frmRptGl with Account and FromDate and ToDate                            
                            frmRptGL lvfrmRptGl = cUtility.getGLForm(this);
                            // Overload with account, from date and to date. It is followed by
                            // Activate, which brings the GL form to the front.
                            lvfrmRptGl.InitialiseVaraibleChart(lvAccCode, mTBInfo.FromDate, mTBInfo.ToDate);
                            lvfrmRptGl.Activate();
                        }
                    }
                    else if (mTBInfo.IsTillCheck)
                    {
                        if (cUtility.isGLFormAllowAccess())
                        {
                            //Open frmRptGl with Account and ToDate                            
                            frmRptGL lvfrmRptGl = cUtility.getGLForm(this);
                            // Overload with account and to date only, for balances up to that
                            // date.
                            lvfrmRptGl.InitialiseVaraibleChart(lvAccCode, mTBInfo.ToDate);
                            lvfrmRptGl.Activate();
                        }
                    }
                    else
                    {
                        if (cUtility.isGLFormAllowAccess())
                        {
                            //Open frmRptGl with Account                           
                            frmRptGL lvfrmRptGl = cUtility.getGLForm(this);
                            // Account-only overload, used when neither date option is set.
                            lvfrmRptGl.InitialiseVaraibleChart(lvAccCode);
                            lvfrmRptGl.Activate();
                        }
                    }
                }
            }
            else if (mType == "BB")
            {
                // Unlike "SOA", the reference comes from the Document cell itself.
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    string lvType = ((DataGridView)sender).Rows[e.RowIndex].Cells["DocuType"].Value.ToString();
                    string lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Document"].Value.ToString();

                    cUtility.openFormBase(lvType, lvRef, this);
                }
            }
            else if (mType == "OQO")
            {
                // The order types share one pattern: Document opens the order under a fixed type
                // code, Ref opens the linked document, any other column returns, and an empty
                // reference returns without opening.
                string lvType = "";
                string lvRef = "";
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    lvType = "QO";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Document"].Value.ToString();
                }
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref")
                {
                    // For "OQO" and "OPO" the linked document's type comes from the row's Type
                    // cell; "ODO" and "ORO" use fixed codes instead.
                    lvType = ((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString();
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString();
                }
                else
                    return;
                // Rows without a linked document carry an empty Ref, which stops here before
                // openFormBase.
                if (lvRef == "")
                    return;
                cUtility.openFormBase(lvType, lvRef, this);
            }
            else if (mType == "ODO")
            {
                string lvType = "";
                string lvRef = "";
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    lvType = "DO";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Document"].Value.ToString();
                }
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref")
                {
                    lvType = "IV";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString();
                }
                else
                    return;
                if (lvRef == "")
                    return;
                cUtility.openFormBase(lvType, lvRef, this);
            }
            else if (mType == "OPO")
            {
                string lvType = "";
                string lvRef = "";
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    lvType = "PO";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Document"].Value.ToString();
                }
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref")
                {
                    lvType = ((DataGridView)sender).Rows[e.RowIndex].Cells["Type"].Value.ToString();
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString();
                }
                else
                    return;
                if (lvRef == "")
                    return;
                cUtility.openFormBase(lvType, lvRef, this);
            }
            else if (mType == "ORO")
            {
                string lvType = "";
                string lvRef = "";
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Document")
                {
                    lvType = "RO";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Document"].Value.ToString();
                }
                else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "Ref")
                {
                    lvType = "SI";
                    lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["Ref"].Value.ToString();
                }
                else
                    return;
                if (lvRef == "")
                    return;
                cUtility.openFormBase(lvType, lvRef, this);
            }
            else if (this.mType == "Budget")
            {
                if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "SOADocument")
                {
                    // Reads the SOADocuType and SOADocuRef columns from the bound DataSet table.
                    string lvType = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuType"].Value.ToString();
                    string lvRef = ((DataGridView)sender).Rows[e.RowIndex].Cells["SOADocuRef"].Value.ToString();

                    cUtility.openFormBase(lvType, lvRef, this);
                }
            }
        }

        /// <summary>
        /// Rebinds the grid after a caller replaces PreviewDataTable, and reapplies column layout
        /// and totals. It always binds mPreviewDataTable, so it does not rebuild the "Budget"
        /// DataSet view.
        /// </summary>
        internal void RefreshPreview()
        {
            BindingSource lvSource = new BindingSource();
            lvSource.DataSource = mPreviewDataTable;
            dgvView.DataSource = lvSource;

            // Same precedence as Load: the display list first, then the CommonColumnInfo list.
            if (mDisplayColumnList != null && mDisplayColumnList.Count > 0)
                this.UpdateGridDisplay();
            else if (mCommonColumnInfoList != null && mCommonColumnInfoList.Count > 0)
                this.UpdatGridDisplayByCommonColumnInfoList();
        }
    }
}
