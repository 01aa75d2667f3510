/*
 * Lists the current company's unvoided, non-receipt vouchers of mode sMode whose summed detail
 * total is non-zero, filtered by a date range and optional payee, voucher and cheque text. The
 * rows are shown in a read-only grid, and the ids of the selected rows are handed to the
 * IFSubSelection owner. Load sets the grid formats and the current month as the range, then fills
 * the grid. Refresh runs the same query again with whatever is in the filter boxes. The caller
 * must set sMode before the form loads. Activated and Move events are passed on to the owner
 * unless the two public flags turn them off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmBatchPrintChqSelection : ccForm
    {
        /// <summary>
        /// When false, Move events are not passed on to the owner.
        /// </summary>
        public bool bUserMove = true;
        /// <summary>
        /// When true, Activated events are not passed on to the owner.
        /// </summary>
        public bool bActivate = false;
        IFSubSelection ifSelect;
        /// <summary>
        /// Compared with sRPMode in every query; a null value is quoted as an empty string.
        /// </summary>
        public String sMode;

        public frmBatchPrintChqSelection(IFSubSelection ifCheque)
        {
            InitializeComponent();
            ifSelect = ifCheque;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            
            btnRefresh.Initialise();
            btnAdd.Initialise();
            FormInit();

            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Form Routines

        private void FormInit()
        {
            DisplayString = "Cheque Batch Print";
            
            grdCheque.AutoGenerateColumns = false;
            // Uses the date format from the current access settings, so grid dates follow them.
            grdCheque.Columns["DtlDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            grdCheque.Columns["DtlAmount"].DefaultCellStyle.Format = "#,##0.00";

            // The default range starts at the current month's start and ends at MonthEnd of that
            // From value.
            dtpFrom.Value = JALRABEXDate.MonthStart();
            dtpTo.Value = JALRABEXDate.MonthEnd(dtpFrom.Value);

            populateGrid();
        }

        public void populateGrid()
        {
            // When the voucher has a business partner, the name comes from jalrabexBP; otherwise
            // it comes from the voucher's own name.
            String sSQL = "SELECT iRP_id, rp.sRPNum, sRPRef, dtRPDate, CASE WHEN rp.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sName,";
            // Adds the totals of the three detail tables, and ISNULL makes a table with no rows
            // count as 0. For example, 100 in Dtl1, nothing in Dtl2 and 50 in Dtl3 gives 150.
            sSQL += System.Environment.NewLine + "ISNULL(a.nTotal, 0) + ISNULL(b.nTotal, 0) + ISNULL(c.nTotal, 0) AS nTotal";

            sSQL += System.Environment.NewLine + "FROM jalrabexRP rp";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN (";
            // Each derived table is grouped per company and voucher, so every join matches at most
            // one row and the header rows are not multiplied.
            sSQL += System.Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
            sSQL += System.Environment.NewLine + ") a ON a.sCompanyCode = rp.sCompanyCode AND a.sRPNum = rp.sRPNum";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += System.Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nTotal FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
            sSQL += System.Environment.NewLine + ") b ON b.sCompanyCode = rp.sCompanyCode AND b.sRPNum = rp.sRPNum";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN (";
            sSQL += System.Environment.NewLine + "  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
            sSQL += System.Environment.NewLine + ") c ON c.sCompanyCode = rp.sCompanyCode AND c.sRPNum = rp.sRPNum";
            sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON rp.sBPCode = bp.sBPCode ";

            // Company code and mode are put into the SQL text with their single quotes doubled.
            sSQL += System.Environment.NewLine + "WHERE rp.sCompanyCode = '" + QuoteLiteral(CurrentAccess.sCompanyCode) + "' AND sRPMode = '" + QuoteLiteral(sMode) + "' ";
            // Receipts, voided vouchers and vouchers whose combined total is 0 are left out.
            sSQL += System.Environment.NewLine + "AND isRPReceipt = 0 AND isRPVoid = 0 AND ISNULL(a.nTotal, 0) + ISNULL(b.nTotal, 0) + ISNULL(c.nTotal, 0) <> 0 ";
            // Both bounds are inclusive; From is formatted with true and To with false.
            sSQL += System.Environment.NewLine + "AND dtRPDate >= '" + JALRABEXDate.DateToDBString(dtpFrom.Value, true) + "' AND dtRPDate <= '" + JALRABEXDate.DateToDBString(dtpTo.Value, false) + "'";
            // An empty box adds no condition. The payee text may match either the partner name or
            // the voucher's own name.
            if (txtName.Text != "") sSQL += System.Environment.NewLine + "AND (sBPName LIKE '" + JALRABEXUtility.getSQLLikeString(txtName.Text) + "' OR sRPName LIKE '" + JALRABEXUtility.getSQLLikeString(txtName.Text) + "')";
            if (txtVoucher.Text != "") sSQL += System.Environment.NewLine + "AND rp.sRPNum LIKE '" + JALRABEXUtility.getSQLLikeString(txtVoucher.Text) + "'";
            if (txtCheque.Text != "") sSQL += System.Environment.NewLine + "AND sRPRef LIKE '" + JALRABEXUtility.getSQLLikeString(txtCheque.Text) + "'";
            sSQL += System.Environment.NewLine + "ORDER BY sRPRef, dtRPDate, rp.sRPNum";

            DataSet dsTemp = JALRABEXUtility.getDataSet(sSQL, false);
            grdCheque.AutoGenerateColumns = false;

            // These property names must match the SELECT aliases. The hidden DetailId column
            // carries iRP_id, which btnAdd_Click reads back.
            grdCheque.Columns["DetailId"].DataPropertyName = "iRP_id";
            grdCheque.Columns["DtlNum"].DataPropertyName = "sRPRef";
            grdCheque.Columns["DtlDate"].DataPropertyName = "dtRPDate";
            grdCheque.Columns["DtlVoucher"].DataPropertyName = "sRPNum";
            grdCheque.Columns["DtlName"].DataPropertyName = "sName";
            grdCheque.Columns["DtlAmount"].DataPropertyName = "nTotal";
            grdCheque.DataSource = dsTemp;
            // The grid binds to the first table of the returned set.
            grdCheque.DataMember = dsTemp.Tables[0].TableName;
        }

        private static string QuoteLiteral(string sValue)
        {
            // Null becomes an empty string and each quote is doubled, so O'Brien becomes O''Brien.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion

        #region Control Handlers

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            populateGrid();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<int> iID = new List<int>();
            // Only selected rows are read; the grid uses full-row selection, so each selected
            // voucher gives one id.
            foreach (DataGridViewRow row in grdCheque.SelectedRows) iID.Add(JALRABEXConvert.ToInt32(row.Cells["DetailId"].Value));
            // The owner is not called when no row is selected.
            if (iID.Count == 0) return;

            ifSelect.addId(iID.ToArray());
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void frmBatchPrintChqSelection_Activated(object sender, EventArgs e)
        {
            // Once bActivate is set, activation is no longer sent to the owner.
            if (bActivate) return;
            ifSelect.SubForm_Activate();
        }

        private void frmBatchPrintChqSelection_Move(object sender, EventArgs e)
        {
            if (!bUserMove) return;

            ifSelect.SubForm_Move();
        }

        #region Designer

        private IContainer components = null;

        private ccButton btnAdd;
        private ccDataGridView grdCheque;
        private ccButton btnRefresh;
        private GroupBox grpFilter;
        private Label lblDate;
        private Label lblTo;
        private Label lblFrom;
        private ccDateTimePicker dtpTo;
        private ccDateTimePicker dtpFrom;
        private ccTextBox txtCheque;
        private ccTextBox txtVoucher;
        private ccTextBox txtName;
        private Label lblCheque;
        private Label lblVoucher;
        private Label lblContact;
        private DataGridViewTextBoxColumn DetailId;
        private DataGridViewTextBoxColumn DtlNum;
        private DataGridViewTextBoxColumn DtlDate;
        private DataGridViewTextBoxColumn DtlVoucher;
        private DataGridViewTextBoxColumn DtlName;
        private DataGridViewTextBoxColumn DtlAmount;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter group, the locked read-only grid with full-row selection, and the two
        /// buttons. The form has no control box, so it is closed only through code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle amountCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBatchPrintChqSelection));
            this.btnAdd = new ccButton();
            this.grdCheque = new ccDataGridView();
            this.btnRefresh = new ccButton();
            this.grpFilter = new GroupBox();
            this.txtCheque = new ccTextBox();
            this.txtVoucher = new ccTextBox();
            this.txtName = new ccTextBox();
            this.lblCheque = new Label();
            this.lblVoucher = new Label();
            this.lblContact = new Label();
            this.dtpTo = new ccDateTimePicker();
            this.dtpFrom = new ccDateTimePicker();
            this.lblDate = new Label();
            this.lblTo = new Label();
            this.lblFrom = new Label();
            this.DetailId = new DataGridViewTextBoxColumn();
            this.DtlNum = new DataGridViewTextBoxColumn();
            this.DtlDate = new DataGridViewTextBoxColumn();
            this.DtlVoucher = new DataGridViewTextBoxColumn();
            this.DtlName = new DataGridViewTextBoxColumn();
            this.DtlAmount = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.grdCheque)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAdd.Font = new Font("Tahoma", 9.75F);
            this.btnAdd.ImageDisabled = "";
            this.btnAdd.ImageMouseEnter = "";
            this.btnAdd.ImageMouseLeave = "";
            this.btnAdd.Location = new Point(442, 398);
            this.btnAdd.Margin = new Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 80);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // grdCheque
            // 
            this.grdCheque.AllowUserToAddRows = false;
            this.grdCheque.AllowUserToDeleteRows = false;
            this.grdCheque.AllowUserToResizeColumns = false;
            this.grdCheque.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdCheque.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCheque.Columns.AddRange(new DataGridViewColumn[] {
                this.DetailId,
                this.DtlNum,
                this.DtlDate,
                this.DtlVoucher,
                this.DtlName,
                this.DtlAmount});
            this.grdCheque.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdCheque.Location = new Point(12, 125);
            this.grdCheque.Margin = new Padding(3, 4, 3, 4);
            this.grdCheque.Name = "grdCheque";
            this.grdCheque.ReadOnly = true;
            this.grdCheque.RowHeadersVisible = false;
            this.grdCheque.RowHeadersWidth = 30;
            this.grdCheque.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdCheque.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdCheque.Size = new Size(510, 267);
            this.grdCheque.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRefresh.Font = new Font("Tahoma", 9.75F);
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "RefreshRO";
            this.btnRefresh.ImageMouseLeave = "Refresh";
            this.btnRefresh.Location = new Point(12, 401);
            this.btnRefresh.Margin = new Padding(3, 5, 3, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(80, 80);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // grpFilter
            // 
            this.grpFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpFilter.Controls.Add(this.txtCheque);
            this.grpFilter.Controls.Add(this.txtVoucher);
            this.grpFilter.Controls.Add(this.txtName);
            this.grpFilter.Controls.Add(this.lblCheque);
            this.grpFilter.Controls.Add(this.lblVoucher);
            this.grpFilter.Controls.Add(this.lblContact);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Font = new Font("Tahoma", 9.75F);
            this.grpFilter.Location = new Point(10, 10);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new Size(512, 108);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // txtCheque
            // 
            this.txtCheque.Font = new Font("Tahoma", 9.75F);
            this.txtCheque.Location = new Point(300, 75);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new Size(200, 23);
            this.txtCheque.TabIndex = 10;
            this.txtCheque.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCheque.TextForeColor = Color.Empty;
            this.txtCheque.WaterMarkForeColor = Color.LightGray;
            this.txtCheque.WaterMarkText = "";
            // 
            // txtVoucher
            // 
            this.txtVoucher.Font = new Font("Tahoma", 9.75F);
            this.txtVoucher.Location = new Point(300, 45);
            this.txtVoucher.Name = "txtVoucher";
            this.txtVoucher.Size = new Size(200, 23);
            this.txtVoucher.TabIndex = 8;
            this.txtVoucher.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtVoucher.TextForeColor = Color.Empty;
            this.txtVoucher.WaterMarkForeColor = Color.LightGray;
            this.txtVoucher.WaterMarkText = "";
            // 
            // txtName
            // 
            this.txtName.Font = new Font("Tahoma", 9.75F);
            this.txtName.Location = new Point(300, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 23);
            this.txtName.TabIndex = 6;
            this.txtName.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = Color.Empty;
            this.txtName.WaterMarkForeColor = Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblCheque
            // 
            this.lblCheque.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCheque.BackColor = Color.Transparent;
            this.lblCheque.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new Point(245, 75);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new Size(55, 23);
            this.lblCheque.TabIndex = 9;
            this.lblCheque.Text = "Cheque";
            this.lblCheque.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVoucher
            // 
            this.lblVoucher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVoucher.BackColor = Color.Transparent;
            this.lblVoucher.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucher.Location = new Point(245, 45);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Size = new Size(55, 23);
            this.lblVoucher.TabIndex = 7;
            this.lblVoucher.Text = "Voucher";
            this.lblVoucher.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblContact
            // 
            this.lblContact.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblContact.BackColor = Color.Transparent;
            this.lblContact.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new Point(245, 15);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new Size(55, 23);
            this.lblContact.TabIndex = 5;
            this.lblContact.Text = "Payee";
            this.lblContact.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new Font("Tahoma", 9.75F);
            this.dtpTo.Location = new Point(65, 75);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(150, 23);
            this.dtpTo.TabIndex = 4;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new Font("Tahoma", 9.75F);
            this.dtpFrom.Location = new Point(65, 45);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(150, 23);
            this.dtpFrom.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = Color.Transparent;
            this.lblDate.Font = new Font("Tahoma", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new Point(10, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(55, 23);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = Color.Transparent;
            this.lblTo.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new Point(10, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(55, 23);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = Color.Transparent;
            this.lblFrom.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new Point(10, 45);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(55, 23);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DetailId
            // 
            this.DetailId.HeaderText = "Id";
            this.DetailId.Name = "DetailId";
            this.DetailId.ReadOnly = true;
            this.DetailId.Visible = false;
            // 
            // DtlNum
            // 
            this.DtlNum.HeaderText = "Cheque No.";
            this.DtlNum.Name = "DtlNum";
            this.DtlNum.ReadOnly = true;
            // 
            // DtlDate
            // 
            this.DtlDate.HeaderText = "Date";
            this.DtlDate.Name = "DtlDate";
            this.DtlDate.ReadOnly = true;
            // 
            // DtlVoucher
            // 
            this.DtlVoucher.HeaderText = "Voucher";
            this.DtlVoucher.Name = "DtlVoucher";
            this.DtlVoucher.ReadOnly = true;
            // 
            // DtlName
            // 
            this.DtlName.HeaderText = "Payee";
            this.DtlName.Name = "DtlName";
            this.DtlName.ReadOnly = true;
            // 
            // DtlAmount
            // 
            amountCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DtlAmount.DefaultCellStyle = amountCellStyle;
            this.DtlAmount.HeaderText = "Amount";
            this.DtlAmount.Name = "DtlAmount";
            this.DtlAmount.ReadOnly = true;
            // 
            // frmBatchPrintChqSelection
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 492);
            this.ControlBox = false;
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdCheque);
            this.Controls.Add(this.btnAdd);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchPrintChqSelection";
            this.Text = "Cheque Selection";
            this.Activated += new EventHandler(this.frmBatchPrintChqSelection_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new EventHandler(this.Form_Load);
            this.Move += new EventHandler(this.frmBatchPrintChqSelection_Move);
            ((ISupportInitialize)(this.grdCheque)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
