namespace JALRABEX.WinApp.frmUI 
{
    partial class frmUserReg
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
            this.chkChange = new JALRABEX.Utility.ccCheckBox();
            this.cboTemplate = new JALRABEX.Utility.ccComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.chkTemplate = new JALRABEX.Utility.ccCheckBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new JALRABEX.Utility.ccTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new JALRABEX.Utility.ccTextBox();
            this.lblRole = new System.Windows.Forms.Label();
            this.clbRole = new System.Windows.Forms.CheckedListBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.label1 = new System.Windows.Forms.Label();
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
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.chkChange);
            this.grpEntry.Controls.Add(this.cboTemplate);
            this.grpEntry.Controls.Add(this.lblAccount);
            this.grpEntry.Controls.Add(this.chkTemplate);
            this.grpEntry.Controls.Add(this.lblSymbol);
            this.grpEntry.Controls.Add(this.txtSymbol);
            this.grpEntry.Controls.Add(this.lblPassword);
            this.grpEntry.Controls.Add(this.txtPassword);
            this.grpEntry.Controls.Add(this.lblRole);
            this.grpEntry.Controls.Add(this.clbRole);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(400, 459);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkChange
            // 
            this.chkChange.AutoSize = true;
            this.chkChange.BackColor = System.Drawing.Color.Transparent;
            this.chkChange.Location = new System.Drawing.Point(90, 155);
            this.chkChange.Name = "chkChange";
            this.chkChange.Size = new System.Drawing.Size(149, 20);
            this.chkChange.TabIndex = 8;
            this.chkChange.Text = "Change At Next Login";
            this.chkChange.UseVisualStyleBackColor = false;
            // 
            // cboTemplate
            // 
            this.cboTemplate.FormattingEnabled = true;
            this.cboTemplate.Location = new System.Drawing.Point(90, 210);
            this.cboTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.Size = new System.Drawing.Size(200, 24);
            this.cboTemplate.TabIndex = 11;
            this.cboTemplate.SelectedIndexChanged += new System.EventHandler(this.cboTemplate_SelectedIndexChanged);
            this.cboTemplate.Leave += new System.EventHandler(this.cboTemplate_Leave);
            // 
            // lblAccount
            // 
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Location = new System.Drawing.Point(20, 210);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(70, 23);
            this.lblAccount.TabIndex = 10;
            this.lblAccount.Text = "Template";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkTemplate
            // 
            this.chkTemplate.AutoSize = true;
            this.chkTemplate.BackColor = System.Drawing.Color.Transparent;
            this.chkTemplate.Location = new System.Drawing.Point(90, 185);
            this.chkTemplate.Name = "chkTemplate";
            this.chkTemplate.Size = new System.Drawing.Size(111, 20);
            this.chkTemplate.TabIndex = 9;
            this.chkTemplate.Text = "Template User";
            this.chkTemplate.UseVisualStyleBackColor = false;
            this.chkTemplate.Click += new System.EventHandler(this.chkTemplate_Click);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(20, 90);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(70, 23);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Code";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsTab = true;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(90, 90);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSymbol.MaxLength = 5;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(200, 23);
            this.txtSymbol.TabIndex = 5;
            this.txtSymbol.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 125);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 23);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptsTab = true;
            this.txtPassword.Location = new System.Drawing.Point(90, 125);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 23);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtPassword.Validated += new System.EventHandler(this.txtPassword_Validated);
            // 
            // lblRole
            // 
            this.lblRole.Location = new System.Drawing.Point(20, 245);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(70, 23);
            this.lblRole.TabIndex = 12;
            this.lblRole.Text = "Roles";
            this.lblRole.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clbRole
            // 
            this.clbRole.CheckOnClick = true;
            this.clbRole.FormattingEnabled = true;
            this.clbRole.Location = new System.Drawing.Point(90, 245);
            this.clbRole.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clbRole.Name = "clbRole";
            this.clbRole.Size = new System.Drawing.Size(300, 184);
            this.clbRole.TabIndex = 13;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(70, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Login Id";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.Location = new System.Drawing.Point(90, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 23);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(90, 55);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 23);
            this.txtName.TabIndex = 3;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 0;
            this.ucAuditInfo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(90, 433);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Click Here To find Out More About Predefined Roles";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // frmUserReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmUserReg";
            this.Text = "User Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.CheckedListBox clbRole;
        private System.Windows.Forms.Label lblPassword;
        private JALRABEX.Utility.ccTextBox txtPassword;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblSymbol;
        private JALRABEX.Utility.ccTextBox txtSymbol;
        private JALRABEX.Utility.ccCheckBox chkTemplate;
        private JALRABEX.Utility.ccComboBox cboTemplate;
        private System.Windows.Forms.Label lblAccount;
        private JALRABEX.Utility.ccCheckBox chkChange;
        private System.Windows.Forms.Label label1;
    }
}
