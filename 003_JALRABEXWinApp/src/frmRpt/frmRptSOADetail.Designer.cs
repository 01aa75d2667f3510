namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptSOADetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSOADetail));
            this.label1 = new System.Windows.Forms.Label();
            this.txtDocumentNumber = new JALRABEX.Utility.ccTextBox();
            this.txtCurrency = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInvoiced = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPaid = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvResult = new JALRABEX.Utility.ccDataGridView();
            this.txtOutstanding = new JALRABEX.Utility.ccTextBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Document :";
            // 
            // txtDocumentNumber
            // 
            this.txtDocumentNumber.Location = new System.Drawing.Point(3, 23);
            this.txtDocumentNumber.Name = "txtDocumentNumber";
            this.txtDocumentNumber.ReadOnly = true;
            this.txtDocumentNumber.Size = new System.Drawing.Size(266, 20);
            this.txtDocumentNumber.TabIndex = 1;
            this.txtDocumentNumber.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDocumentNumber.TextForeColor = System.Drawing.Color.Empty;
            this.txtDocumentNumber.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDocumentNumber.WaterMarkText = "";
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(275, 23);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(130, 20);
            this.txtCurrency.TabIndex = 3;
            this.txtCurrency.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCurrency.TextForeColor = System.Drawing.Color.Empty;
            this.txtCurrency.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCurrency.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Currency :";
            // 
            // txtInvoiced
            // 
            this.txtInvoiced.Location = new System.Drawing.Point(3, 73);
            this.txtInvoiced.Name = "txtInvoiced";
            this.txtInvoiced.ReadOnly = true;
            this.txtInvoiced.Size = new System.Drawing.Size(130, 20);
            this.txtInvoiced.TabIndex = 5;
            this.txtInvoiced.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtInvoiced.TextForeColor = System.Drawing.Color.Empty;
            this.txtInvoiced.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtInvoiced.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Invoiced :";
            // 
            // txtPaid
            // 
            this.txtPaid.Location = new System.Drawing.Point(139, 73);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.ReadOnly = true;
            this.txtPaid.Size = new System.Drawing.Size(130, 20);
            this.txtPaid.TabIndex = 7;
            this.txtPaid.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPaid.TextForeColor = System.Drawing.Color.Empty;
            this.txtPaid.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPaid.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(139, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Paid :";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToResizeColumns = false;
            this.dgvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.ReadOnly;
            this.dgvResult.Location = new System.Drawing.Point(3, 108);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResult.Size = new System.Drawing.Size(402, 450);
            this.dgvResult.TabIndex = 10;
            this.dgvResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResult_CellDoubleClick);
            // 
            // txtOutstanding
            // 
            this.txtOutstanding.Location = new System.Drawing.Point(275, 73);
            this.txtOutstanding.Name = "txtOutstanding";
            this.txtOutstanding.ReadOnly = true;
            this.txtOutstanding.Size = new System.Drawing.Size(130, 20);
            this.txtOutstanding.TabIndex = 9;
            this.txtOutstanding.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtOutstanding.TextForeColor = System.Drawing.Color.Empty;
            this.txtOutstanding.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtOutstanding.WaterMarkText = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(275, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Outstanding :";
            // 
            // frmRptSOADetail
            // 
            this.ClientSize = new System.Drawing.Size(408, 561);
            this.Controls.Add(this.txtOutstanding);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.txtPaid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtInvoiced);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCurrency);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDocumentNumber);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptSOADetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmRptSOADetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtDocumentNumber;
        private JALRABEX.Utility.ccTextBox txtCurrency;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtInvoiced;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccTextBox txtPaid;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccDataGridView dgvResult;
        private JALRABEX.Utility.ccTextBox txtOutstanding;
        private System.Windows.Forms.Label label5;
    }
}
