namespace JALRABEX.WinApp.frmUI
{
    partial class frmBatchPrintDocu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchPrintDocu));
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.grdDocument = new JALRABEX.Utility.ccDataGridView();
            this.btnRemove = new JALRABEX.Utility.ccButton();
            this.btnExport = new JALRABEX.Utility.ccButton();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblType.Location = new System.Drawing.Point(10, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(50, 24);
            this.lblType.TabIndex = 31;
            this.lblType.Text = "Type:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(67, 11);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(505, 24);
            this.cboType.TabIndex = 32;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(492, 405);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 33;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // grdDocument
            // 
            this.grdDocument.AllowUserToAddRows = false;
            this.grdDocument.AllowUserToDeleteRows = false;
            this.grdDocument.AllowUserToResizeColumns = false;
            this.grdDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDocument.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDocument.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cId,
            this.cDocument,
            this.cDate,
            this.cBP,
            this.cRef,
            this.cAmount});
            this.grdDocument.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdDocument.Location = new System.Drawing.Point(13, 45);
            this.grdDocument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDocument.Name = "grdDocument";
            this.grdDocument.ReadOnly = true;
            this.grdDocument.RowHeadersVisible = false;
            this.grdDocument.RowHeadersWidth = 30;
            this.grdDocument.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDocument.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDocument.Size = new System.Drawing.Size(523, 350);
            this.grdDocument.TabIndex = 34;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRemove.ImageDisabled = "";
            this.btnRemove.ImageMouseEnter = "PrintRO";
            this.btnRemove.ImageMouseLeave = "Print";
            this.btnRemove.Location = new System.Drawing.Point(542, 45);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(30, 30);
            this.btnRemove.TabIndex = 35;
            this.btnRemove.Text = "-";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnExport.ImageDisabled = "";
            this.btnExport.ImageMouseEnter = "";
            this.btnExport.ImageMouseLeave = "";
            this.btnExport.Location = new System.Drawing.Point(390, 405);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 36;
            this.btnExport.Text = "Export\r\nPDF";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cId
            // 
            this.cId.HeaderText = "Id";
            this.cId.Name = "cId";
            this.cId.ReadOnly = true;
            this.cId.Visible = false;
            // 
            // cDocument
            // 
            this.cDocument.HeaderText = "Document No.";
            this.cDocument.Name = "cDocument";
            this.cDocument.ReadOnly = true;
            // 
            // cDate
            // 
            this.cDate.HeaderText = "Date";
            this.cDate.Name = "cDate";
            this.cDate.ReadOnly = true;
            // 
            // cBP
            // 
            this.cBP.HeaderText = "Business Partner";
            this.cBP.Name = "cBP";
            this.cBP.ReadOnly = true;
            // 
            // cRef
            // 
            this.cRef.HeaderText = "Reference";
            this.cRef.Name = "cRef";
            this.cRef.ReadOnly = true;
            // 
            // cAmount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cAmount.DefaultCellStyle = dataGridViewCellStyle1;
            this.cAmount.HeaderText = "Amount";
            this.cAmount.Name = "cAmount";
            this.cAmount.ReadOnly = true;
            // 
            // frmBatchPrintDocu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 492);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.grdDocument);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBatchPrintDocu";
            this.ShowIcon = false;
            this.Text = "Document Batch Print";
            this.Activated += new System.EventHandler(this.frmBatchPrintDocu_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBatchPrintDocu_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.SizeChanged += new System.EventHandler(this.frmBatchPrintDocu_SizeChanged);
            this.Move += new System.EventHandler(this.frmBatchPrintDocu_Move);
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboType;
        private JALRABEX.Utility.ccButton btnPrint;
        private JALRABEX.Utility.ccDataGridView grdDocument;
        private JALRABEX.Utility.ccButton btnRemove;
        private JALRABEX.Utility.ccButton btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAmount;
    }
}
