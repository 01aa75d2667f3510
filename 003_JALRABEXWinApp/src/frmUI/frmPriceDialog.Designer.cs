namespace JALRABEX.WinApp.frmUI
{
    partial class frmPriceDialog
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblDocu = new System.Windows.Forms.Label();
            this.cboDocu = new JALRABEX.Utility.ccComboBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.grdPrice = new JALRABEX.Utility.ccDataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.radPct = new System.Windows.Forms.RadioButton();
            this.radAmt = new System.Windows.Forms.RadioButton();
            this.radNo = new System.Windows.Forms.RadioButton();
            this.txtAmt = new JALRABEX.Utility.ccTextBox();
            this.txtPercent = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PriceBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(503, 414);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(602, 414);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.lblCurrency);
            this.grpFilter.Controls.Add(this.cboCurrency);
            this.grpFilter.Controls.Add(this.lblDocu);
            this.grpFilter.Controls.Add(this.cboDocu);
            this.grpFilter.Controls.Add(this.lblCustomer);
            this.grpFilter.Controls.Add(this.cboBP);
            this.grpFilter.Controls.Add(this.lblItem);
            this.grpFilter.Location = new System.Drawing.Point(12, 12);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(670, 90);
            this.grpFilter.TabIndex = 4;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency.Location = new System.Drawing.Point(398, 56);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 24;
            this.lblCurrency.Text = "Currency";
            // 
            // cboCurrency
            // 
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(478, 53);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(173, 24);
            this.cboCurrency.TabIndex = 23;
            // 
            // lblDocu
            // 
            this.lblDocu.AutoSize = true;
            this.lblDocu.BackColor = System.Drawing.Color.Transparent;
            this.lblDocu.Location = new System.Drawing.Point(398, 25);
            this.lblDocu.Name = "lblDocu";
            this.lblDocu.Size = new System.Drawing.Size(65, 16);
            this.lblDocu.TabIndex = 22;
            this.lblDocu.Text = "Document";
            // 
            // cboDocu
            // 
            this.cboDocu.FormattingEnabled = true;
            this.cboDocu.Location = new System.Drawing.Point(478, 22);
            this.cboDocu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDocu.Name = "cboDocu";
            this.cboDocu.Size = new System.Drawing.Size(173, 24);
            this.cboDocu.TabIndex = 21;
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(17, 46);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(63, 36);
            this.lblCustomer.TabIndex = 20;
            this.lblCustomer.Text = "Business Partner";
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(87, 53);
            this.cboBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 24);
            this.cboBP.TabIndex = 19;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.BackColor = System.Drawing.Color.Transparent;
            this.lblItem.Location = new System.Drawing.Point(20, 25);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(34, 16);
            this.lblItem.TabIndex = 11;
            this.lblItem.Text = "Item";
            // 
            // grdPrice
            // 
            this.grdPrice.AllowUserToAddRows = false;
            this.grdPrice.AllowUserToDeleteRows = false;
            this.grdPrice.AllowUserToResizeColumns = false;
            this.grdPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPrice.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PriceBP,
            this.PriceDocu,
            this.PriceDate,
            this.PriceAmt,
            this.PriceCurrency,
            this.PriceExchange,
            this.PriceCost});
            this.grdPrice.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdPrice.Location = new System.Drawing.Point(12, 107);
            this.grdPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdPrice.Name = "grdPrice";
            this.grdPrice.ReadOnly = true;
            this.grdPrice.RowHeadersVisible = false;
            this.grdPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPrice.Size = new System.Drawing.Size(670, 300);
            this.grdPrice.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 414);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // radPct
            // 
            this.radPct.AutoSize = true;
            this.radPct.BackColor = System.Drawing.Color.Transparent;
            this.radPct.Location = new System.Drawing.Point(118, 475);
            this.radPct.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPct.Name = "radPct";
            this.radPct.Size = new System.Drawing.Size(69, 20);
            this.radPct.TabIndex = 9;
            this.radPct.Text = "Percent";
            this.radPct.UseVisualStyleBackColor = false;
            // 
            // radAmt
            // 
            this.radAmt.AutoSize = true;
            this.radAmt.BackColor = System.Drawing.Color.Transparent;
            this.radAmt.Location = new System.Drawing.Point(118, 445);
            this.radAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radAmt.Name = "radAmt";
            this.radAmt.Size = new System.Drawing.Size(70, 20);
            this.radAmt.TabIndex = 8;
            this.radAmt.Text = "Amount";
            this.radAmt.UseVisualStyleBackColor = false;
            // 
            // radNo
            // 
            this.radNo.AutoSize = true;
            this.radNo.BackColor = System.Drawing.Color.Transparent;
            this.radNo.Checked = true;
            this.radNo.Location = new System.Drawing.Point(118, 415);
            this.radNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radNo.Name = "radNo";
            this.radNo.Size = new System.Drawing.Size(88, 20);
            this.radNo.TabIndex = 7;
            this.radNo.TabStop = true;
            this.radNo.Text = "No Change";
            this.radNo.UseVisualStyleBackColor = false;
            // 
            // txtAmt
            // 
            this.txtAmt.Location = new System.Drawing.Point(207, 443);
            this.txtAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmt.MaxLength = 20;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(104, 23);
            this.txtAmt.TabIndex = 70;
            this.txtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(207, 474);
            this.txtPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPercent.MaxLength = 20;
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(77, 23);
            this.txtPercent.TabIndex = 71;
            this.txtPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(291, 477);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "%";
            // 
            // PriceBP
            // 
            this.PriceBP.HeaderText = "Business Partner";
            this.PriceBP.Name = "PriceBP";
            this.PriceBP.ReadOnly = true;
            // 
            // PriceDocu
            // 
            this.PriceDocu.HeaderText = "Document";
            this.PriceDocu.Name = "PriceDocu";
            this.PriceDocu.ReadOnly = true;
            // 
            // PriceDate
            // 
            this.PriceDate.HeaderText = "Date";
            this.PriceDate.Name = "PriceDate";
            this.PriceDate.ReadOnly = true;
            // 
            // PriceAmt
            // 
            this.PriceAmt.HeaderText = "U/Price";
            this.PriceAmt.Name = "PriceAmt";
            this.PriceAmt.ReadOnly = true;
            // 
            // PriceCurrency
            // 
            this.PriceCurrency.HeaderText = "Currency";
            this.PriceCurrency.Name = "PriceCurrency";
            this.PriceCurrency.ReadOnly = true;
            // 
            // PriceExchange
            // 
            this.PriceExchange.HeaderText = "Exchange Rate";
            this.PriceExchange.Name = "PriceExchange";
            this.PriceExchange.ReadOnly = true;
            this.PriceExchange.Visible = false;
            // 
            // PriceCost
            // 
            this.PriceCost.HeaderText = "Cost";
            this.PriceCost.Name = "PriceCost";
            this.PriceCost.ReadOnly = true;
            // 
            // frmPriceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(694, 507);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPercent);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.radPct);
            this.Controls.Add(this.radAmt);
            this.Controls.Add(this.radNo);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.grdPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPriceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Price";
            this.Load += new System.EventHandler(this.frmItemDialog_Load);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpFilter;
        private System.Windows.Forms.Label lblItem;
        private JALRABEX.Utility.ccDataGridView grdPrice;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblCustomer;
        private JALRABEX.Utility.ccComboBox cboBP;
        private System.Windows.Forms.Label lblDocu;
        private JALRABEX.Utility.ccComboBox cboDocu;
        private System.Windows.Forms.Label lblCurrency;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private System.Windows.Forms.RadioButton radPct;
        private System.Windows.Forms.RadioButton radAmt;
        private System.Windows.Forms.RadioButton radNo;
        private JALRABEX.Utility.ccTextBox txtAmt;
        private JALRABEX.Utility.ccTextBox txtPercent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceCost;
    }
}
