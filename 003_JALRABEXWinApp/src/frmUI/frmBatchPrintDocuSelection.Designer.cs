namespace JALRABEX.WinApp.frmUI {
    partial class frmBatchPrintDocuSelection {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchPrintDocuSelection));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.txtBP = new JALRABEX.Utility.ccTextBox();
            this.txtDocu = new JALRABEX.Utility.ccTextBox();
            this.lblCheque = new System.Windows.Forms.Label();
            this.lblVoucher = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            this.grdDocu = new JALRABEX.Utility.ccDataGridView();
            this.btnAdd = new JALRABEX.Utility.ccButton();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocu)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFilter.Controls.Add(this.txtRef);
            this.grpFilter.Controls.Add(this.txtBP);
            this.grpFilter.Controls.Add(this.txtDocu);
            this.grpFilter.Controls.Add(this.lblCheque);
            this.grpFilter.Controls.Add(this.lblVoucher);
            this.grpFilter.Controls.Add(this.lblContact);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grpFilter.Location = new System.Drawing.Point(11, 11);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(512, 108);
            this.grpFilter.TabIndex = 4;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtRef.Location = new System.Drawing.Point(300, 75);
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(200, 23);
            this.txtRef.TabIndex = 10;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
            // 
            // txtBP
            // 
            this.txtBP.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtBP.Location = new System.Drawing.Point(300, 45);
            this.txtBP.Name = "txtBP";
            this.txtBP.Size = new System.Drawing.Size(200, 23);
            this.txtBP.TabIndex = 8;
            this.txtBP.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBP.TextForeColor = System.Drawing.Color.Empty;
            this.txtBP.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBP.WaterMarkText = "";
            // 
            // txtDocu
            // 
            this.txtDocu.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtDocu.Location = new System.Drawing.Point(300, 15);
            this.txtDocu.Name = "txtDocu";
            this.txtDocu.Size = new System.Drawing.Size(200, 23);
            this.txtDocu.TabIndex = 6;
            this.txtDocu.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocu.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocu.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDocu.WaterMarkText = "";
            // 
            // lblCheque
            // 
            this.lblCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheque.BackColor = System.Drawing.Color.Transparent;
            this.lblCheque.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(220, 75);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(80, 23);
            this.lblCheque.TabIndex = 9;
            this.lblCheque.Text = "Reference";
            this.lblCheque.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVoucher
            // 
            this.lblVoucher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoucher.BackColor = System.Drawing.Color.Transparent;
            this.lblVoucher.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucher.Location = new System.Drawing.Point(220, 45);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Size = new System.Drawing.Size(70, 23);
            this.lblVoucher.TabIndex = 7;
            this.lblVoucher.Text = "BP";
            this.lblVoucher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContact
            // 
            this.lblContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContact.BackColor = System.Drawing.Color.Transparent;
            this.lblContact.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new System.Drawing.Point(220, 15);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(80, 23);
            this.lblContact.TabIndex = 5;
            this.lblContact.Text = "Document";
            this.lblContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpTo.Location = new System.Drawing.Point(65, 75);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 23);
            this.dtpTo.TabIndex = 4;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dtpFrom.Location = new System.Drawing.Point(65, 45);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 23);
            this.dtpFrom.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(55, 23);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(10, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(55, 23);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(10, 45);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(55, 23);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "RefreshRO";
            this.btnRefresh.ImageMouseLeave = "Refresh";
            this.btnRefresh.Location = new System.Drawing.Point(13, 402);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdDocu
            // 
            this.grdDocu.AllowUserToAddRows = false;
            this.grdDocu.AllowUserToDeleteRows = false;
            this.grdDocu.AllowUserToResizeColumns = false;
            this.grdDocu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDocu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDocu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cId,
            this.cDocument,
            this.cDate,
            this.cBP,
            this.cRef,
            this.cAmount});
            this.grdDocu.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.grdDocu.Location = new System.Drawing.Point(13, 126);
            this.grdDocu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDocu.Name = "grdDocu";
            this.grdDocu.ReadOnly = true;
            this.grdDocu.RowHeadersVisible = false;
            this.grdDocu.RowHeadersWidth = 30;
            this.grdDocu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDocu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDocu.Size = new System.Drawing.Size(510, 267);
            this.grdDocu.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnAdd.ImageDisabled = "";
            this.btnAdd.ImageMouseEnter = "";
            this.btnAdd.ImageMouseLeave = "";
            this.btnAdd.Location = new System.Drawing.Point(443, 399);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 80);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            // frmBatchPrintDocuSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 492);
            this.Controls.Add(this.grpFilter);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdDocu);
            this.Controls.Add(this.btnAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBatchPrintDocuSelection";
            this.ShowIcon = false;
            this.Text = "Document Selection";
            this.Activated += new System.EventHandler(this.frmBatchPrintDocuSelection_Activated);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Move += new System.EventHandler(this.frmBatchPrintDocuSelection_Move);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccButton btnRefresh;
        private JALRABEX.Utility.ccDataGridView grdDocu;
        private System.Windows.Forms.Label lblCheque;
        private System.Windows.Forms.Label lblVoucher;
        private System.Windows.Forms.Label lblContact;
        private JALRABEX.Utility.ccButton btnAdd;
        private JALRABEX.Utility.ccTextBox txtRef;
        private JALRABEX.Utility.ccTextBox txtBP;
        private JALRABEX.Utility.ccTextBox txtDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAmount;
    }
}
