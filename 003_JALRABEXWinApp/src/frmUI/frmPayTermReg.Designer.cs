namespace JALRABEX.WinApp.frmUI
{
    partial class frmPayTermReg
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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.txtDay = new JALRABEX.Utility.ccTextBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.txtMonth = new JALRABEX.Utility.ccTextBox();
            this.cboMethod = new JALRABEX.Utility.ccComboBox();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cboBase = new JALRABEX.Utility.ccComboBox();
            this.lblBase = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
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
            this.grpEntry.Controls.Add(this.lblDay);
            this.grpEntry.Controls.Add(this.txtDay);
            this.grpEntry.Controls.Add(this.lblMonth);
            this.grpEntry.Controls.Add(this.txtMonth);
            this.grpEntry.Controls.Add(this.cboMethod);
            this.grpEntry.Controls.Add(this.lblMethod);
            this.grpEntry.Controls.Add(this.cboBase);
            this.grpEntry.Controls.Add(this.lblBase);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(500, 256);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(20, 220);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(60, 16);
            this.lblDay.TabIndex = 15;
            this.lblDay.Text = "Day";
            // 
            // txtDay
            // 
            this.txtDay.AcceptsTab = true;
            this.txtDay.Location = new System.Drawing.Point(80, 217);
            this.txtDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDay.MaxLength = 20;
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(100, 23);
            this.txtDay.TabIndex = 6;
            this.txtDay.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(20, 180);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(60, 16);
            this.lblMonth.TabIndex = 13;
            this.lblMonth.Text = "Month";
            // 
            // txtMonth
            // 
            this.txtMonth.AcceptsTab = true;
            this.txtMonth.Location = new System.Drawing.Point(80, 177);
            this.txtMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMonth.MaxLength = 20;
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(100, 23);
            this.txtMonth.TabIndex = 5;
            this.txtMonth.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            // 
            // cboMethod
            // 
            this.cboMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMethod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMethod.FormattingEnabled = true;
            this.cboMethod.Location = new System.Drawing.Point(80, 137);
            this.cboMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMethod.Name = "cboMethod";
            this.cboMethod.Size = new System.Drawing.Size(256, 24);
            this.cboMethod.TabIndex = 4;
            // 
            // lblMethod
            // 
            this.lblMethod.Location = new System.Drawing.Point(20, 140);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(60, 16);
            this.lblMethod.TabIndex = 11;
            this.lblMethod.Text = "Method";
            // 
            // cboBase
            // 
            this.cboBase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBase.FormattingEnabled = true;
            this.cboBase.Location = new System.Drawing.Point(80, 97);
            this.cboBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBase.Name = "cboBase";
            this.cboBase.Size = new System.Drawing.Size(256, 24);
            this.cboBase.TabIndex = 3;
            this.cboBase.SelectedIndexChanged += new System.EventHandler(this.cboBase_SelectedIndexChanged);
            // 
            // lblBase
            // 
            this.lblBase.Location = new System.Drawing.Point(20, 100);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(60, 16);
            this.lblBase.TabIndex = 9;
            this.lblBase.Text = "Base";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 60);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(60, 16);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 57);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(400, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(60, 16);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.Location = new System.Drawing.Point(80, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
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
            // frmPayTermReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPayTermReg";
            this.Text = "Payment Terms Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccComboBox cboBase;
        private System.Windows.Forms.Label lblBase;
        private JALRABEX.Utility.ccComboBox cboMethod;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.Label lblDay;
        private JALRABEX.Utility.ccTextBox txtDay;
        private System.Windows.Forms.Label lblMonth;
        private JALRABEX.Utility.ccTextBox txtMonth;
    }
}
