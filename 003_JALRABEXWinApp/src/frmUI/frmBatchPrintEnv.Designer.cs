namespace JALRABEX.WinApp.frmUI
{
    partial class frmBatchPrintEnv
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchPrintEnv));
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.cboEnvelope = new JALRABEX.Utility.ccComboBox();
            this.lblEnvelope = new System.Windows.Forms.Label();
            this.chkDuplicate = new JALRABEX.Utility.ccCheckBox();
            this.grdContact = new JALRABEX.Utility.ccDataGridView();
            this.DetailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlAttn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlLocCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlLocName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlAddr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlAddr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlAddr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemove = new JALRABEX.Utility.ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdContact)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(456, 400);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cboEnvelope
            // 
            this.cboEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEnvelope.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEnvelope.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEnvelope.FormattingEnabled = true;
            this.cboEnvelope.Location = new System.Drawing.Point(236, 420);
            this.cboEnvelope.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cboEnvelope.Name = "cboEnvelope";
            this.cboEnvelope.Size = new System.Drawing.Size(216, 24);
            this.cboEnvelope.TabIndex = 27;
            // 
            // lblEnvelope
            // 
            this.lblEnvelope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnvelope.AutoSize = true;
            this.lblEnvelope.BackColor = System.Drawing.Color.Transparent;
            this.lblEnvelope.Location = new System.Drawing.Point(236, 400);
            this.lblEnvelope.Name = "lblEnvelope";
            this.lblEnvelope.Size = new System.Drawing.Size(59, 16);
            this.lblEnvelope.TabIndex = 28;
            this.lblEnvelope.Text = "Envelope";
            // 
            // chkDuplicate
            // 
            this.chkDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDuplicate.AutoSize = true;
            this.chkDuplicate.Location = new System.Drawing.Point(12, 400);
            this.chkDuplicate.Name = "chkDuplicate";
            this.chkDuplicate.Size = new System.Drawing.Size(161, 20);
            this.chkDuplicate.TabIndex = 29;
            this.chkDuplicate.Text = "Allow Duplicate Contact";
            this.chkDuplicate.UseVisualStyleBackColor = true;
            // 
            // grdContact
            // 
            this.grdContact.AllowUserToAddRows = false;
            this.grdContact.AllowUserToDeleteRows = false;
            this.grdContact.AllowUserToResizeColumns = false;
            this.grdContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdContact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailId,
            this.DtlCode,
            this.DtlName,
            this.DtlAttn,
            this.DtlLocCode,
            this.DtlLocName,
            this.DtlAddr1,
            this.DtlAddr2,
            this.DtlAddr3});
            this.grdContact.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdContact.Location = new System.Drawing.Point(10, 10);
            this.grdContact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdContact.Name = "grdContact";
            this.grdContact.ReadOnly = true;
            this.grdContact.RowHeadersVisible = false;
            this.grdContact.RowHeadersWidth = 30;
            this.grdContact.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdContact.Size = new System.Drawing.Size(530, 380);
            this.grdContact.TabIndex = 30;
            // 
            // DetailId
            // 
            this.DetailId.HeaderText = "Id";
            this.DetailId.Name = "DetailId";
            this.DetailId.ReadOnly = true;
            this.DetailId.Visible = false;
            // 
            // DtlCode
            // 
            this.DtlCode.HeaderText = "Code";
            this.DtlCode.Name = "DtlCode";
            this.DtlCode.ReadOnly = true;
            // 
            // DtlName
            // 
            this.DtlName.HeaderText = "Business Partner";
            this.DtlName.Name = "DtlName";
            this.DtlName.ReadOnly = true;
            // 
            // DtlAttn
            // 
            this.DtlAttn.HeaderText = "Attn";
            this.DtlAttn.Name = "DtlAttn";
            this.DtlAttn.ReadOnly = true;
            // 
            // DtlLocCode
            // 
            this.DtlLocCode.HeaderText = "Location Code";
            this.DtlLocCode.Name = "DtlLocCode";
            this.DtlLocCode.ReadOnly = true;
            // 
            // DtlLocName
            // 
            this.DtlLocName.HeaderText = "Location Name";
            this.DtlLocName.Name = "DtlLocName";
            this.DtlLocName.ReadOnly = true;
            // 
            // DtlAddr1
            // 
            this.DtlAddr1.HeaderText = "Address 1";
            this.DtlAddr1.Name = "DtlAddr1";
            this.DtlAddr1.ReadOnly = true;
            // 
            // DtlAddr2
            // 
            this.DtlAddr2.HeaderText = "Address 2";
            this.DtlAddr2.Name = "DtlAddr2";
            this.DtlAddr2.ReadOnly = true;
            // 
            // DtlAddr3
            // 
            this.DtlAddr3.HeaderText = "Address 3";
            this.DtlAddr3.Name = "DtlAddr3";
            this.DtlAddr3.ReadOnly = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRemove.ImageDisabled = "";
            this.btnRemove.ImageMouseEnter = "PrintRO";
            this.btnRemove.ImageMouseLeave = "Print";
            this.btnRemove.Location = new System.Drawing.Point(545, 10);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(30, 30);
            this.btnRemove.TabIndex = 32;
            this.btnRemove.Text = "-";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // frmBatchPrintEnv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 492);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.grdContact);
            this.Controls.Add(this.chkDuplicate);
            this.Controls.Add(this.cboEnvelope);
            this.Controls.Add(this.lblEnvelope);
            this.Controls.Add(this.btnPrint);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmBatchPrintEnv";
            this.ShowIcon = false;
            this.Text = "Envelope Batch Print";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JALRABEX.Utility.ccButton btnPrint;
        private JALRABEX.Utility.ccComboBox cboEnvelope;
        private System.Windows.Forms.Label lblEnvelope;
        private JALRABEX.Utility.ccCheckBox chkDuplicate;
        private JALRABEX.Utility.ccDataGridView grdContact;
        private JALRABEX.Utility.ccButton btnRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlAttn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlLocCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlLocName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlAddr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlAddr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlAddr3;
    }
}
