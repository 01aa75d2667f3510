namespace JALRABEX.WinApp.frmUI
{
    partial class frmBPCustomerGrpReg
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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.chkLast = new JALRABEX.Utility.ccCheckBox();
            this.lblCNcredit = new System.Windows.Forms.Label();
            this.lblCNdebit = new System.Windows.Forms.Label();
            this.lblDNcredit = new System.Windows.Forms.Label();
            this.lblDNdebit = new System.Windows.Forms.Label();
            this.lblCN = new System.Windows.Forms.Label();
            this.lblDN = new System.Windows.Forms.Label();
            this.lblIV = new System.Windows.Forms.Label();
            this.cboCNcredit = new JALRABEX.Utility.ccComboBox();
            this.cboCNdebit = new JALRABEX.Utility.ccComboBox();
            this.cboDNcredit = new JALRABEX.Utility.ccComboBox();
            this.cboDNdebit = new JALRABEX.Utility.ccComboBox();
            this.cboIVcredit = new JALRABEX.Utility.ccComboBox();
            this.lblIVcredit = new System.Windows.Forms.Label();
            this.cboIVdebit = new JALRABEX.Utility.ccComboBox();
            this.lblIVdebit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.chkLast);
            this.grpEntry.Controls.Add(this.lblCNcredit);
            this.grpEntry.Controls.Add(this.lblCNdebit);
            this.grpEntry.Controls.Add(this.lblDNcredit);
            this.grpEntry.Controls.Add(this.lblDNdebit);
            this.grpEntry.Controls.Add(this.lblCN);
            this.grpEntry.Controls.Add(this.lblDN);
            this.grpEntry.Controls.Add(this.lblIV);
            this.grpEntry.Controls.Add(this.cboCNcredit);
            this.grpEntry.Controls.Add(this.cboCNdebit);
            this.grpEntry.Controls.Add(this.cboDNcredit);
            this.grpEntry.Controls.Add(this.cboDNdebit);
            this.grpEntry.Controls.Add(this.cboIVcredit);
            this.grpEntry.Controls.Add(this.lblIVcredit);
            this.grpEntry.Controls.Add(this.cboIVdebit);
            this.grpEntry.Controls.Add(this.lblIVdebit);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(626, 369);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkLast
            // 
            this.chkLast.AutoSize = true;
            this.chkLast.Location = new System.Drawing.Point(130, 339);
            this.chkLast.Name = "chkLast";
            this.chkLast.Size = new System.Drawing.Size(124, 20);
            this.chkLast.TabIndex = 9;
            this.chkLast.Text = "Last Selling Price";
            this.chkLast.UseVisualStyleBackColor = true;
            // 
            // lblCNcredit
            // 
            this.lblCNcredit.Location = new System.Drawing.Point(20, 300);
            this.lblCNcredit.Name = "lblCNcredit";
            this.lblCNcredit.Size = new System.Drawing.Size(100, 16);
            this.lblCNcredit.TabIndex = 21;
            this.lblCNcredit.Text = "Credit A/C";
            // 
            // lblCNdebit
            // 
            this.lblCNdebit.Location = new System.Drawing.Point(20, 270);
            this.lblCNdebit.Name = "lblCNdebit";
            this.lblCNdebit.Size = new System.Drawing.Size(100, 16);
            this.lblCNdebit.TabIndex = 20;
            this.lblCNdebit.Text = "Debit A/C";
            // 
            // lblDNcredit
            // 
            this.lblDNcredit.Location = new System.Drawing.Point(20, 200);
            this.lblDNcredit.Name = "lblDNcredit";
            this.lblDNcredit.Size = new System.Drawing.Size(100, 16);
            this.lblDNcredit.TabIndex = 18;
            this.lblDNcredit.Text = "Credit A/C";
            // 
            // lblDNdebit
            // 
            this.lblDNdebit.Location = new System.Drawing.Point(20, 170);
            this.lblDNdebit.Name = "lblDNdebit";
            this.lblDNdebit.Size = new System.Drawing.Size(100, 16);
            this.lblDNdebit.TabIndex = 17;
            this.lblDNdebit.Text = "Debit A/C";
            // 
            // lblCN
            // 
            this.lblCN.Location = new System.Drawing.Point(20, 250);
            this.lblCN.Name = "lblCN";
            this.lblCN.Size = new System.Drawing.Size(100, 16);
            this.lblCN.TabIndex = 19;
            this.lblCN.Text = "Credit Note";
            // 
            // lblDN
            // 
            this.lblDN.Location = new System.Drawing.Point(20, 150);
            this.lblDN.Name = "lblDN";
            this.lblDN.Size = new System.Drawing.Size(100, 16);
            this.lblDN.TabIndex = 16;
            this.lblDN.Text = "Debit Note";
            // 
            // lblIV
            // 
            this.lblIV.Location = new System.Drawing.Point(20, 50);
            this.lblIV.Name = "lblIV";
            this.lblIV.Size = new System.Drawing.Size(100, 16);
            this.lblIV.TabIndex = 13;
            this.lblIV.Text = "Invoice";
            // 
            // cboCNcredit
            // 
            this.cboCNcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCNcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCNcredit.FormattingEnabled = true;
            this.cboCNcredit.Location = new System.Drawing.Point(175, 297);
            this.cboCNcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCNcredit.Name = "cboCNcredit";
            this.cboCNcredit.Size = new System.Drawing.Size(425, 24);
            this.cboCNcredit.TabIndex = 7;
            // 
            // cboCNdebit
            // 
            this.cboCNdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCNdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCNdebit.FormattingEnabled = true;
            this.cboCNdebit.Location = new System.Drawing.Point(175, 267);
            this.cboCNdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCNdebit.Name = "cboCNdebit";
            this.cboCNdebit.Size = new System.Drawing.Size(425, 24);
            this.cboCNdebit.TabIndex = 6;
            // 
            // cboDNcredit
            // 
            this.cboDNcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDNcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDNcredit.FormattingEnabled = true;
            this.cboDNcredit.Location = new System.Drawing.Point(175, 197);
            this.cboDNcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDNcredit.Name = "cboDNcredit";
            this.cboDNcredit.Size = new System.Drawing.Size(425, 24);
            this.cboDNcredit.TabIndex = 5;
            // 
            // cboDNdebit
            // 
            this.cboDNdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDNdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDNdebit.FormattingEnabled = true;
            this.cboDNdebit.Location = new System.Drawing.Point(175, 167);
            this.cboDNdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDNdebit.Name = "cboDNdebit";
            this.cboDNdebit.Size = new System.Drawing.Size(425, 24);
            this.cboDNdebit.TabIndex = 4;
            // 
            // cboIVcredit
            // 
            this.cboIVcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIVcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIVcredit.FormattingEnabled = true;
            this.cboIVcredit.Location = new System.Drawing.Point(175, 97);
            this.cboIVcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIVcredit.Name = "cboIVcredit";
            this.cboIVcredit.Size = new System.Drawing.Size(425, 24);
            this.cboIVcredit.TabIndex = 3;
            // 
            // lblIVcredit
            // 
            this.lblIVcredit.Location = new System.Drawing.Point(20, 100);
            this.lblIVcredit.Name = "lblIVcredit";
            this.lblIVcredit.Size = new System.Drawing.Size(100, 16);
            this.lblIVcredit.TabIndex = 15;
            this.lblIVcredit.Text = "Credit A/C";
            // 
            // cboIVdebit
            // 
            this.cboIVdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIVdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIVdebit.FormattingEnabled = true;
            this.cboIVdebit.Location = new System.Drawing.Point(175, 67);
            this.cboIVdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIVdebit.Name = "cboIVdebit";
            this.cboIVdebit.Size = new System.Drawing.Size(425, 24);
            this.cboIVdebit.TabIndex = 2;
            // 
            // lblIVdebit
            // 
            this.lblIVdebit.Location = new System.Drawing.Point(20, 70);
            this.lblIVdebit.Name = "lblIVdebit";
            this.lblIVdebit.Size = new System.Drawing.Size(100, 16);
            this.lblIVdebit.TabIndex = 14;
            this.lblIVdebit.Text = "Debit A/C";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 10;
            this.lblName.Text = "Group Name";
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Location = new System.Drawing.Point(175, 17);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(210, 23);
            this.txtName.TabIndex = 0;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // frmBPCustomerGrpReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBPCustomerGrpReg";
            this.Text = "Customer Accounting Group Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblName;
        private Utility.ccTextBox txtName;
        private Utility.ccComboBox cboCNcredit;
        private Utility.ccComboBox cboCNdebit;
        private Utility.ccComboBox cboDNcredit;
        private Utility.ccComboBox cboDNdebit;
        private Utility.ccComboBox cboIVcredit;
        private System.Windows.Forms.Label lblIVcredit;
        private Utility.ccComboBox cboIVdebit;
        private System.Windows.Forms.Label lblIVdebit;
        private Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblIV;
        private System.Windows.Forms.Label lblDN;
        private System.Windows.Forms.Label lblCNcredit;
        private System.Windows.Forms.Label lblCNdebit;
        private System.Windows.Forms.Label lblDNcredit;
        private System.Windows.Forms.Label lblDNdebit;
        private System.Windows.Forms.Label lblCN;
        private Utility.ccCheckBox chkLast;
    }
}
