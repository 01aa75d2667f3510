namespace JALRABEX.WinApp.frmUI
{
    partial class frmBPVendorGrpReg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblSCcredit = new System.Windows.Forms.Label();
            this.lblSCdebit = new System.Windows.Forms.Label();
            this.lblSDcredit = new System.Windows.Forms.Label();
            this.lblSDdebit = new System.Windows.Forms.Label();
            this.lblSC = new System.Windows.Forms.Label();
            this.lblSD = new System.Windows.Forms.Label();
            this.lblSI = new System.Windows.Forms.Label();
            this.lblSIcredit = new System.Windows.Forms.Label();
            this.lblSIdebit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cboSCcredit = new JALRABEX.Utility.ccComboBox();
            this.cboSCdebit = new JALRABEX.Utility.ccComboBox();
            this.cboSDcredit = new JALRABEX.Utility.ccComboBox();
            this.cboSDdebit = new JALRABEX.Utility.ccComboBox();
            this.cboSIcredit = new JALRABEX.Utility.ccComboBox();
            this.cboSIdebit = new JALRABEX.Utility.ccComboBox();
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
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblSCcredit);
            this.grpEntry.Controls.Add(this.lblSCdebit);
            this.grpEntry.Controls.Add(this.lblSDcredit);
            this.grpEntry.Controls.Add(this.lblSDdebit);
            this.grpEntry.Controls.Add(this.lblSC);
            this.grpEntry.Controls.Add(this.lblSD);
            this.grpEntry.Controls.Add(this.lblSI);
            this.grpEntry.Controls.Add(this.lblSIcredit);
            this.grpEntry.Controls.Add(this.lblSIdebit);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.cboSCcredit);
            this.grpEntry.Controls.Add(this.cboSCdebit);
            this.grpEntry.Controls.Add(this.cboSDcredit);
            this.grpEntry.Controls.Add(this.cboSDdebit);
            this.grpEntry.Controls.Add(this.cboSIcredit);
            this.grpEntry.Controls.Add(this.cboSIdebit);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(626, 339);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblSCcredit
            // 
            this.lblSCcredit.Location = new System.Drawing.Point(20, 300);
            this.lblSCcredit.Name = "lblSCcredit";
            this.lblSCcredit.Size = new System.Drawing.Size(100, 16);
            this.lblSCcredit.TabIndex = 20;
            this.lblSCcredit.Text = "Credit A/C";
            // 
            // lblSCdebit
            // 
            this.lblSCdebit.Location = new System.Drawing.Point(20, 270);
            this.lblSCdebit.Name = "lblSCdebit";
            this.lblSCdebit.Size = new System.Drawing.Size(100, 16);
            this.lblSCdebit.TabIndex = 19;
            this.lblSCdebit.Text = "Debit A/C";
            // 
            // lblSDcredit
            // 
            this.lblSDcredit.Location = new System.Drawing.Point(20, 200);
            this.lblSDcredit.Name = "lblSDcredit";
            this.lblSDcredit.Size = new System.Drawing.Size(100, 16);
            this.lblSDcredit.TabIndex = 17;
            this.lblSDcredit.Text = "Credit A/C";
            // 
            // lblSDdebit
            // 
            this.lblSDdebit.Location = new System.Drawing.Point(20, 170);
            this.lblSDdebit.Name = "lblSDdebit";
            this.lblSDdebit.Size = new System.Drawing.Size(100, 16);
            this.lblSDdebit.TabIndex = 16;
            this.lblSDdebit.Text = "Debit A/C";
            // 
            // lblSC
            // 
            this.lblSC.Location = new System.Drawing.Point(20, 250);
            this.lblSC.Name = "lblSC";
            this.lblSC.Size = new System.Drawing.Size(100, 16);
            this.lblSC.TabIndex = 18;
            this.lblSC.Text = "Credit Note";
            // 
            // lblSD
            // 
            this.lblSD.Location = new System.Drawing.Point(20, 150);
            this.lblSD.Name = "lblSD";
            this.lblSD.Size = new System.Drawing.Size(100, 16);
            this.lblSD.TabIndex = 15;
            this.lblSD.Text = "Debit Note";
            // 
            // lblSI
            // 
            this.lblSI.Location = new System.Drawing.Point(20, 50);
            this.lblSI.Name = "lblSI";
            this.lblSI.Size = new System.Drawing.Size(100, 16);
            this.lblSI.TabIndex = 12;
            this.lblSI.Text = "Supplier Invoice";
            // 
            // lblSIcredit
            // 
            this.lblSIcredit.Location = new System.Drawing.Point(20, 100);
            this.lblSIcredit.Name = "lblSIcredit";
            this.lblSIcredit.Size = new System.Drawing.Size(100, 16);
            this.lblSIcredit.TabIndex = 14;
            this.lblSIcredit.Text = "Credit A/C";
            // 
            // lblSIdebit
            // 
            this.lblSIdebit.Location = new System.Drawing.Point(20, 70);
            this.lblSIdebit.Name = "lblSIdebit";
            this.lblSIdebit.Size = new System.Drawing.Size(150, 16);
            this.lblSIdebit.TabIndex = 13;
            this.lblSIdebit.Text = "Debit A/C";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Group Name";
            // 
            // cboSCcredit
            // 
            this.cboSCcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSCcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSCcredit.FormattingEnabled = true;
            this.cboSCcredit.Location = new System.Drawing.Point(175, 297);
            this.cboSCcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSCcredit.Name = "cboSCcredit";
            this.cboSCcredit.Size = new System.Drawing.Size(425, 24);
            this.cboSCcredit.TabIndex = 7;
            // 
            // cboSCdebit
            // 
            this.cboSCdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSCdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSCdebit.FormattingEnabled = true;
            this.cboSCdebit.Location = new System.Drawing.Point(175, 267);
            this.cboSCdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSCdebit.Name = "cboSCdebit";
            this.cboSCdebit.Size = new System.Drawing.Size(425, 24);
            this.cboSCdebit.TabIndex = 6;
            // 
            // cboSDcredit
            // 
            this.cboSDcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSDcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSDcredit.FormattingEnabled = true;
            this.cboSDcredit.Location = new System.Drawing.Point(175, 197);
            this.cboSDcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSDcredit.Name = "cboSDcredit";
            this.cboSDcredit.Size = new System.Drawing.Size(425, 24);
            this.cboSDcredit.TabIndex = 5;
            // 
            // cboSDdebit
            // 
            this.cboSDdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSDdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSDdebit.FormattingEnabled = true;
            this.cboSDdebit.Location = new System.Drawing.Point(175, 167);
            this.cboSDdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSDdebit.Name = "cboSDdebit";
            this.cboSDdebit.Size = new System.Drawing.Size(425, 24);
            this.cboSDdebit.TabIndex = 4;
            // 
            // cboSIcredit
            // 
            this.cboSIcredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSIcredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSIcredit.FormattingEnabled = true;
            this.cboSIcredit.Location = new System.Drawing.Point(175, 97);
            this.cboSIcredit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSIcredit.Name = "cboSIcredit";
            this.cboSIcredit.Size = new System.Drawing.Size(425, 24);
            this.cboSIcredit.TabIndex = 3;
            // 
            // cboSIdebit
            // 
            this.cboSIdebit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSIdebit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSIdebit.FormattingEnabled = true;
            this.cboSIdebit.Location = new System.Drawing.Point(175, 67);
            this.cboSIdebit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSIdebit.Name = "cboSIdebit";
            this.cboSIdebit.Size = new System.Drawing.Size(425, 24);
            this.cboSIdebit.TabIndex = 2;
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
            this.ucAuditInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // frmBPVendorGrpReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBPVendorGrpReg";
            this.Text = "Vendor Accounting Group Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccTextBox txtName;
        private JALRABEX.Utility.ccComboBox cboSCcredit;
        private JALRABEX.Utility.ccComboBox cboSCdebit;
        private JALRABEX.Utility.ccComboBox cboSDcredit;
        private JALRABEX.Utility.ccComboBox cboSDdebit;
        private JALRABEX.Utility.ccComboBox cboSIcredit;
        private JALRABEX.Utility.ccComboBox cboSIdebit;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblSCcredit;
        private System.Windows.Forms.Label lblSCdebit;
        private System.Windows.Forms.Label lblSDcredit;
        private System.Windows.Forms.Label lblSDdebit;
        private System.Windows.Forms.Label lblSC;
        private System.Windows.Forms.Label lblSD;
        private System.Windows.Forms.Label lblSI;
        private System.Windows.Forms.Label lblSIcredit;
        private System.Windows.Forms.Label lblSIdebit;
        private System.Windows.Forms.Label lblName;
    }
}
