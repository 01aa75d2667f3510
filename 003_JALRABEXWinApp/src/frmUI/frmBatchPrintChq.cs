/*
 * Lets the user assemble a batch of payment records, keyed by iRP_id, and print one cheque per
 * record through a report viewer. A companion selection form is opened on Load, kept docked
 * against this form's right edge, and feeds ids in through addId. The ids live in lstId, and each
 * change to that list is followed by populateGrid, which re-queries the database and rebinds the
 * grid. Choosing a mode clears the batch, refreshes the selection form and reloads the cheque
 * layouts for the mode's bank. Printing reads the chosen layout and sends the grid rows down one
 * of two rendering paths, chosen by the layout metadata.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Host form of a docked pair: it owns the batch of chosen ids, and the selection form calls
    /// back into it through the IFSubSelection members.
    /// </summary>
    public class frmBatchPrintChq : ccForm, IFSubSelection
    {
        /// <summary>
        /// Selection form created in Form_Load; it stays null until then, so handlers that fire
        /// earlier must not depend on it.
        /// </summary>
        private frmBatchPrintChqSelection frm;
        private ccButton btnPrint;
        private ccDataGridView grdCheque;
        private ccComboBox cboCheque;
        private Label lblEnvelope;
        private ccComboBox cboMode;
        private Label lblMode;
        private ccButton btnRemove;
        private DataGridViewTextBoxColumn DetailId;
        private DataGridViewTextBoxColumn DtlNum;
        private DataGridViewTextBoxColumn DtlDate;
        private DataGridViewTextBoxColumn DtlVoucher;
        private DataGridViewTextBoxColumn DtlName;
        private DataGridViewTextBoxColumn DtlAmount;
        private List<JALRABEXItemPrice> lstItem = new List<JALRABEXItemPrice>();
        /// <summary>
        /// Ids of the payment records in the batch; addId keeps it free of duplicates and
        /// populateGrid turns it into the SQL IN list.
        /// </summary>
        private List<int> lstId = new List<int>();
        /// <summary>
        /// True while the selection form sits in its docked spot, so Move and SizeChanged drag it
        /// along.
        /// </summary>
        private bool bDock = true;
        /// <summary>
        /// Set in Form_Load; Move and Activated ignore events raised before the selection form
        /// exists.
        /// </summary>
        private bool bLoaded = false;
        /// <summary>
        /// Raised only inside SubForm_Activate so the Activated handler does not push the selection
        /// form forward again.
        /// </summary>
        private bool bActivate = false;
        private IContainer components = null;

        public frmBatchPrintChq()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");

            btnPrint.Initialise();

            // The selection form must exist before FormInit fills the mode combo, because
            // cboMode_SelectedIndexChanged writes to frm.
            frm = new frmBatchPrintChqSelection(this);
            frm.MdiParent = CurrentApp.fMain;
            // Start docked: the selection form's left edge meets this form's right edge at the
            // same top.
            frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Show();

            bLoaded = true;

            FormInit();

            this.Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The selection form is owned by this one and closes with it.
            frm.Close();
            CurrentApp.fMenu.MenuTextStatus(Name);
        }

        private void FormInit()
        {
            this.DisplayString = "Cheque Batch Print";

            grdCheque.AutoGenerateColumns = false;
            grdCheque.Columns["DtlDate"].DefaultCellStyle.Format = CurrentAccess.sDateFormat;
            // Default amount format, e.g. 1234.5 shows as "1,234.50"; a mode change replaces it
            // with that currency's format.
            grdCheque.Columns["DtlAmount"].DefaultCellStyle.Format = "#,##0.00";

            populateGrid();

            JALRABEXLoadCombo.loadCboMode(cboMode, "Chq");
        }
       
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing an id that is not in the list has no effect; the requery then drops the
            // removed rows from the grid.
            foreach (DataGridViewRow dr in grdCheque.SelectedRows)
                lstId.Remove(dr.Cells["DetailId"].Value.ToInt32());

            populateGrid();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Needs at least one selected row to proceed, but both print paths below walk every
            // row in the grid.
            if (grdCheque.SelectedRows.Count == 0)
                return;

            ChequeLayout BOchq = new ChequeLayout(CurrentAccess.cnPublic);
            BOchq.sChequeCode  = cboCheque.GetSelectedValueString();

            BOchq.WhereFilter  = ChequeLayout.WhereFilters.sChequeCode;
            BOchq.Open(false);
            // Nothing is printed when no layout matches the code chosen in cboCheque.
            if (BOchq.Read())
            {
                if (JALRABEXUtility.isOldMetaData(BOchq.sChequeMetadata))
                    // Old Method (From C# - Reports)
                    printOldChequeLayout(BOchq);
                else
                    // New Method
                    printNewChequeLayout(BOchq);
            }
        }

        private void printOldChequeLayout(ChequeLayout BOchq)
        {
            DataSet _ds              = JALRABEXUtility.createDataSet("Date", "Payee", "TextAmount", "Amount", "Remark", "isAC", "isBearer", "PayeePic|Byte[]", "TextAmountPic|Byte[]");
            DataRow dr;
            string sCurrencyName     = "";
            string sCurrencyCent     = "";

            // Get Appropriate Currency Name
            try
            {
                // Any failure in the mode, currency or buffer lookup is swallowed, leaving both
                // currency words empty for the number-to-words conversion.
                string sCurCode = JALRABEXUtility.getModeCurrency(cboMode.GetSelectedValueString());
                DataRow drCurr  = CurrentAccess.buffer.bfCurrency.getRowByPK(sCurCode);
                sCurrencyCent = drCurr["sCurrencyCent"].ToString();
                sCurrencyName = drCurr["sCurrencyCents"].ToString();
            }
            catch { };

            foreach (DataGridViewRow drGrid in grdCheque.Rows)
            {
                RPBL BOrp = new RPBL(CurrentAccess.cnPublic);
                BOrp.LoadByPK(drGrid.Cells["DetailId"].Value.ToInt32());

                string sAmount = BOrp.getTotalAmount();

                dr = _ds.Tables[0].Rows.Add();
                DateTime dtDate = BOrp.dtRPDate.ToDateTime();
                // The date column carries two renderings joined with no separator: a six-digit
                // ddMMyy string followed by dd/MMM/yy.
                dr["Date"]        = dtDate.ToString("ddMMyy") + dtDate.ToString("dd/MMM/yy");
                dr["Payee"]       = BOrp.sRPChequeName;
                dr["Amount"]      = sAmount;
                dr["TextAmount"]  = JALRABEXConvert.ConvertNumberToWords(sAmount, sCurrencyCent, sCurrencyName);
                if (BOrp.isRPRemark)
                    dr["Remark"]  = BOrp.sRPRemark;
                else
                    dr["Remark"]  = "";
                if (BOrp.isRPAC)
                    dr["isAC"]    = "1";
                else
                    dr["isAC"]    = "0";
                if (BOrp.isRPBearer)
                    dr["isBearer"]= "1";
                else
                    dr["isBearer"]= "0";

                JALRABEXReportWriter.ImageTextClass Field;
                JALRABEXReportWriter Writer  = new JALRABEXReportWriter("Cheque");
                // The layout metadata is parsed again for each row; its image-text controls give
                // the size and font the payee and amount text are rendered at.
                Writer.MetaData.get(BOchq.sChequeMetadata);

                Field         = (JALRABEXReportWriter.ImageTextClass)Writer.getControlFromList("imgPayee");
                // The payee is rendered with hanging indent "0", while the amount in words uses
                // the indent stored in the layout.
                dr["PayeePic"]  = JALRABEXConvert.String2Bmp(dr["Payee"].ToString(), Field.Width, Field.Height, "0", Field.LineHeight, Field.FontFamily, Field.FontSize);
                Field         = (JALRABEXReportWriter.ImageTextClass)Writer.getControlFromList("imgText");
                dr["TextAmountPic"]  = JALRABEXConvert.String2Bmp(dr["TextAmount"].ToString(), Field.Width, Field.Height, Field.HangingIndent, Field.LineHeight, Field.FontFamily, Field.FontSize);
            }

            // Writes the layout to a report file, which the next line then points at under the
            // config path.
            JALRABEXUtility.createChequeRDLC(BOchq.sChequeLayout);

            string sReport = CurrentAccess.sConfigPath + @"\Reports\Cheque.rdlc";

            // The data source name must match the dataset name inside the generated layout; the
            // old layout uses "jalrabexCheque_dtCheque", the new one "dtCheque".
            JALRABEXPrint oPrint = new JALRABEXPrint(sReport, "jalrabexCheque_dtCheque", _ds);
            oPrint.StartPosition = FormStartPosition.CenterScreen;
            oPrint.ShowDialog();
        }

        private void printNewChequeLayout(ChequeLayout BOchq)
        {
            JALRABEXCheque Writer = new JALRABEXCheque();

            foreach (DataGridViewRow drGrid in grdCheque.Rows)
            {
                RPBL BOrp = new RPBL(CurrentAccess.cnPublic);
                BOrp.LoadByPK(drGrid.Cells["DetailId"].Value.ToInt32());

                DateTime dtDate = BOrp.dtRPDate.ToDateTime();
                // Both calls pass the same values except the remark, which is blank unless the
                // record flags it for printing.
                if (BOrp.isRPRemark)
                    Writer.addCheque(dtDate, BOrp.sRPChequeName, BOrp.getTotalAmt(),
                        BOrp.isRPAC, BOrp.isRPBearer, BOrp.sRPRemark, BOrp.sCurrencyCode);
                else
                    Writer.addCheque(dtDate, BOrp.sRPChequeName, BOrp.getTotalAmt(),
                        BOrp.isRPAC, BOrp.isRPBearer, "", BOrp.sCurrencyCode);
            }

            // The writer turns all added cheques into one dataset shaped by the layout metadata,
            // bound below as "dtCheque".
            DataSet _ds = Writer.getChequeDS(BOchq.sChequeMetadata);

            JALRABEXUtility.createChequeRDLC(BOchq.sChequeLayout);

            string sReport = CurrentAccess.sConfigPath + @"\Reports\Cheque.rdlc";

            JALRABEXPrint oPrint = new JALRABEXPrint(sReport, "dtCheque", _ds);
            oPrint.StartPosition = FormStartPosition.CenterScreen;
            oPrint.ShowDialog();
        }


        #region Controls
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sMode = cboMode.GetSelectedValueString();
            string sBankCode = JALRABEXUtility.getBankChartCode(sMode);
            // Amount format follows the currency of the selected mode, replacing the fixed format
            // set in FormInit.
            grdCheque.Columns["DtlAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat(JALRABEXUtility.getModeCurrency(sMode));
            frm.sMode = sMode;
            // The selection form is told the new mode first so its list of candidates matches it.
            frm.populateGrid();

            // Remove Selected Row in Grid
            lstId.Clear();
            // With the list cleared, the requery runs with IN (0) and rebinds the grid to the
            // result.
            populateGrid();

            // Cheque Layout
            JALRABEXLoadCombo.loadCboChequeLayout(cboCheque, sBankCode);
            // Preselects the default layout for the bank after the combo has been refilled with
            // that bank's layouts.
            cboCheque.SetSelectedValue(JALRABEXUtility.getChequeLayout(sBankCode));
        }
        #endregion

        #region Data Methods
        void populateGrid()
        {
            // Payee is the business-partner name when the record has a partner code, otherwise the
            // name typed on the record.
            string sSQL = @"SELECT iRP_id, rp.sRPNum, sRPRef, dtRPDate, CASE WHEN rp.sBPCode IS NULL THEN sRPName ELSE sBPName END AS sName,";
			// Total is the sum over three detail tables; ISNULL counts a table with no rows for
			// the record as 0.
			sSQL += Environment.NewLine + @"ISNULL(a.nTotal, 0) + ISNULL(b.nTotal, 0) + ISNULL(c.nTotal, 0) AS nTotal";
            sSQL += Environment.NewLine + @"FROM jalrabexRP rp";
            sSQL += Environment.NewLine + @"LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + @"  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl1 GROUP BY sCompanyCode, sRPNum";
            sSQL += Environment.NewLine + @") a ON a.sCompanyCode = rp.sCompanyCode AND a.sRPNum = rp.sRPNum";
            sSQL += Environment.NewLine + @"LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + @"  SELECT sCompanyCode, sRPNum, SUM(nRPDtlTTotal) AS nTotal FROM jalrabexRPDtl2 GROUP BY sCompanyCode, sRPNum";
            sSQL += Environment.NewLine + @") b ON b.sCompanyCode = rp.sCompanyCode AND b.sRPNum = rp.sRPNum";
            sSQL += Environment.NewLine + @"LEFT OUTER JOIN (";
            sSQL += Environment.NewLine + @"  SELECT sCompanyCode, sRPNum, SUM(nRPDtlPayTAmt) AS nTotal FROM jalrabexRPDtl3 GROUP BY sCompanyCode, sRPNum";
            sSQL += Environment.NewLine + @") c ON c.sCompanyCode = rp.sCompanyCode AND c.sRPNum = rp.sRPNum";
            sSQL += Environment.NewLine + @"LEFT OUTER JOIN jalrabexBP bp ON rp.sBPCode = bp.sBPCode ";
            // The id list is built from integers in lstId, never from free text.
            sSQL += Environment.NewLine + @"WHERE iRP_id IN (" + changeListIdToString() + ")";
            sSQL += Environment.NewLine + @"ORDER BY sRPRef";

            DataSet _ds = JALRABEXUtility.getDataSet(sSQL, false);

            grdCheque.AutoGenerateColumns = false;
            grdCheque.Columns["DetailId"].DataPropertyName = "iRP_id";
            grdCheque.Columns["DtlNum"].DataPropertyName   = "sRPRef";
            grdCheque.Columns["DtlDate"].DataPropertyName  = "dtRPDate";
            grdCheque.Columns["DtlVoucher"].DataPropertyName = "sRPNum";
            grdCheque.Columns["DtlName"].DataPropertyName  = "sName";
            grdCheque.Columns["DtlAmount"].DataPropertyName = "nTotal";
            grdCheque.DataSource = _ds;
            // Binding uses the named table so the grid shows the first table of the fresh dataset.
            grdCheque.DataMember = _ds.Tables[0].TableName;
        }

        /// <summary>
        /// Joins the ids with ", ", e.g. [12, 7] gives "12, 7"; an empty list gives "0" so the IN
        /// clause is never empty, which would be invalid SQL.
        /// </summary>
        String changeListIdToString()
        {
            string sID = "";
            foreach (int id in lstId)
            {
                if (sID != "")
                    sID += ", ";
                sID += id.ToString();
            }

            if (sID == "")
                return "0";
            else
                return sID;
        }

        /// <summary>
        /// Ids already in the batch are skipped, then the grid is refreshed once for the whole
        /// array.
        /// </summary>
        public void addId(int[] iIds)
        {
            foreach (int id in iIds)
            {
                if (!lstId.Contains(id))
                    lstId.Add(id);
            }
            populateGrid();
        }

        public void add(DataGridViewSelectedRowCollection drs)
        {
        }
        #endregion
        #region Sub Form Method
        /// <summary>
        /// Snaps the selection form back when it is left within 5 px of the docked spot. E.g. this
        /// form at X=100, Width=584 gives docked X=684; a form at X=688 with Y off by 3 gives x=4,
        /// y=3 and re-docks, while X=700 gives x=16 and undocks.
        /// </summary>
        public void SubForm_Move()
        {
            int x = Math.Abs(frm.Location.X - this.Location.X - this.Width);
            int y = Math.Abs(frm.Location.Y - this.Location.Y);

            if (x <= 5 && y <= 5)
            {
                bDock = true;
                // The reposition is bracketed by bUserMove false/true, the same pattern as in the
                // Move and SizeChanged handlers.
                frm.bUserMove = false;
                frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                frm.bUserMove = true;
            }
            else
                bDock = false;
        }

        public void SubForm_Activate()
        {
            bActivate = true;
            BringToFront();
            bActivate = false;
        }

        private void frmBatchPrintChq_Activated(object sender, EventArgs e)
        {
            // Skips activations before Load and those raised from SubForm_Activate, which would
            // otherwise bounce focus between the two forms.
            if (!bLoaded || bActivate)
                return;

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            // Brings the selection form forward with its own bActivate flag set, the mirror of
            // SubForm_Activate.
            frm.bActivate = true;
            frm.BringToFront();
            frm.bActivate = false;
        }

        private void frmBatchPrintChq_Move(object sender, EventArgs e)
        {
            if (!bLoaded) return;

            if (bDock)
            {
                frm.bUserMove = false;
                frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                frm.bUserMove = true;
            }
        }

        private void frmBatchPrintChq_SizeChanged(object sender, EventArgs e)
        {
            // The selection form is hidden while this form is minimized and shown again on
            // restore.
            if (this.WindowState == FormWindowState.Minimized)
                frm.Hide();
            else
            {
                // Show is limited to after Load, when frm has been created.
                if (bLoaded)
                    frm.Show();
                if (bDock)
                {
                    // SizeChanged can fire during InitializeComponent, before frm exists; the
                    // catch absorbs that case.
                    try
                    {
                        frm.bUserMove = false;
                        frm.Location = new Point(this.Location.X + this.Width, this.Location.Y);
                        frm.bUserMove = true;
                    }
                    catch { }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler above; the grid's column names here
        /// are the keys used throughout the code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle amountCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBatchPrintChq));
            this.btnPrint = new ccButton();
            this.grdCheque = new ccDataGridView();
            this.cboCheque = new ccComboBox();
            this.lblEnvelope = new Label();
            this.cboMode = new ccComboBox();
            this.lblMode = new Label();
            this.btnRemove = new ccButton();
            this.DetailId = new DataGridViewTextBoxColumn();
            this.DtlNum = new DataGridViewTextBoxColumn();
            this.DtlDate = new DataGridViewTextBoxColumn();
            this.DtlVoucher = new DataGridViewTextBoxColumn();
            this.DtlName = new DataGridViewTextBoxColumn();
            this.DtlAmount = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.grdCheque)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.Font = new Font("Tahoma", 9.75F);
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new Point(490, 401);
            this.btnPrint.Margin = new Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(80, 80);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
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
            this.grdCheque.Location = new Point(10, 40);
            this.grdCheque.Margin = new Padding(3, 4, 3, 4);
            this.grdCheque.Name = "grdCheque";
            this.grdCheque.ReadOnly = true;
            this.grdCheque.RowHeadersVisible = false;
            this.grdCheque.RowHeadersWidth = 30;
            this.grdCheque.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdCheque.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdCheque.Size = new Size(524, 351);
            this.grdCheque.TabIndex = 23;
            // 
            // cboCheque
            // 
            this.cboCheque.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cboCheque.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboCheque.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboCheque.Font = new Font("Tahoma", 9.75F);
            this.cboCheque.FormattingEnabled = true;
            this.cboCheque.Location = new Point(268, 422);
            this.cboCheque.Margin = new Padding(3, 5, 3, 5);
            this.cboCheque.Name = "cboCheque";
            this.cboCheque.Size = new Size(216, 24);
            this.cboCheque.TabIndex = 27;
            // 
            // lblEnvelope
            // 
            this.lblEnvelope.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblEnvelope.AutoSize = true;
            this.lblEnvelope.BackColor = Color.Transparent;
            this.lblEnvelope.Font = new Font("Tahoma", 9.75F);
            this.lblEnvelope.Location = new Point(265, 401);
            this.lblEnvelope.Name = "lblEnvelope";
            this.lblEnvelope.Size = new Size(92, 16);
            this.lblEnvelope.TabIndex = 28;
            this.lblEnvelope.Text = "Cheque Layout";
            // 
            // cboMode
            // 
            this.cboMode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboMode.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboMode.Font = new Font("Tahoma", 9.75F);
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new Point(65, 10);
            this.cboMode.Margin = new Padding(3, 4, 3, 4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new Size(505, 24);
            this.cboMode.TabIndex = 29;
            this.cboMode.SelectedIndexChanged += new EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.Font = new Font("Tahoma", 9.75F);
            this.lblMode.Location = new Point(10, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(50, 24);
            this.lblMode.TabIndex = 30;
            this.lblMode.Text = "Mode";
            this.lblMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRemove.Font = new Font("Tahoma", 9.75F);
            this.btnRemove.ImageDisabled = "";
            this.btnRemove.ImageMouseEnter = "PrintRO";
            this.btnRemove.ImageMouseLeave = "Print";
            this.btnRemove.Location = new Point(540, 40);
            this.btnRemove.Margin = new Padding(3, 5, 3, 5);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(30, 30);
            this.btnRemove.TabIndex = 31;
            this.btnRemove.Text = "-";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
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
            // frmBatchPrintChq
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 492);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboCheque);
            this.Controls.Add(this.lblEnvelope);
            this.Controls.Add(this.grdCheque);
            this.Controls.Add(this.btnPrint);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmBatchPrintChq";
            this.ShowIcon = false;
            this.Text = "Cheque Batch Print";
            this.Activated += new EventHandler(this.frmBatchPrintChq_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new EventHandler(this.Form_Load);
            this.SizeChanged += new EventHandler(this.frmBatchPrintChq_SizeChanged);
            this.Move += new EventHandler(this.frmBatchPrintChq_Move);
            ((ISupportInitialize)(this.grdCheque)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
