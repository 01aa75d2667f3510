namespace JALRABEX.WinApp.frmUI
{
    partial class frmSystemReg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemReg));
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.tabDefault = new JALRABEX.Utility.ccTabControl();
            this.pgSecurity = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.chkPwdSymbol = new JALRABEX.Utility.ccCheckBox();
            this.chkPwdNumber = new JALRABEX.Utility.ccCheckBox();
            this.chkPwdLower = new JALRABEX.Utility.ccCheckBox();
            this.chkPwdUpper = new JALRABEX.Utility.ccCheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPwdDay = new JALRABEX.Utility.ccTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPwdHistory = new JALRABEX.Utility.ccTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPwdLength = new JALRABEX.Utility.ccTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tabDefault.SuspendLayout();
            this.pgSecurity.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "EditDisabled";
            this.btnEdit.ImageMouseEnter = "EditRO";
            this.btnEdit.ImageMouseLeave = "Edit";
            this.btnEdit.Location = new System.Drawing.Point(8, 580);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "SaveDisabled";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(92, 580);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUndo.ImageDisabled = "UndoDisabled";
            this.btnUndo.ImageMouseEnter = "UndoRO";
            this.btnUndo.ImageMouseLeave = "Undo";
            this.btnUndo.Location = new System.Drawing.Point(178, 580);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 3;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // tabDefault
            // 
            this.tabDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDefault.Controls.Add(this.pgSecurity);
            this.tabDefault.Controls.Add(this.pgProperties);
            this.tabDefault.Location = new System.Drawing.Point(3, 3);
            this.tabDefault.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDefault.Name = "tabDefault";
            this.tabDefault.SelectedIndex = 0;
            this.tabDefault.Size = new System.Drawing.Size(977, 573);
            this.tabDefault.TabIndex = 0;
            // 
            // pgSecurity
            // 
            this.pgSecurity.Controls.Add(this.panel5);
            this.pgSecurity.Location = new System.Drawing.Point(4, 25);
            this.pgSecurity.Name = "pgSecurity";
            this.pgSecurity.Padding = new System.Windows.Forms.Padding(3);
            this.pgSecurity.Size = new System.Drawing.Size(969, 544);
            this.pgSecurity.TabIndex = 5;
            this.pgSecurity.Text = "Security";
            this.pgSecurity.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.chkPwdSymbol);
            this.panel5.Controls.Add(this.chkPwdNumber);
            this.panel5.Controls.Add(this.chkPwdLower);
            this.panel5.Controls.Add(this.chkPwdUpper);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Controls.Add(this.txtPwdDay);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.txtPwdHistory);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.txtPwdLength);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Location = new System.Drawing.Point(10, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(310, 291);
            this.panel5.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label14.Location = new System.Drawing.Point(132, 148);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 16);
            this.label14.TabIndex = 16;
            this.label14.Text = "Day(s)";
            // 
            // chkPwdSymbol
            // 
            this.chkPwdSymbol.AutoSize = true;
            this.chkPwdSymbol.Location = new System.Drawing.Point(6, 270);
            this.chkPwdSymbol.Name = "chkPwdSymbol";
            this.chkPwdSymbol.Size = new System.Drawing.Size(239, 20);
            this.chkPwdSymbol.TabIndex = 11;
            this.chkPwdSymbol.Text = "Contain symbols (punctuation marks)";
            this.chkPwdSymbol.UseVisualStyleBackColor = true;
            // 
            // chkPwdNumber
            // 
            this.chkPwdNumber.AutoSize = true;
            this.chkPwdNumber.Location = new System.Drawing.Point(6, 244);
            this.chkPwdNumber.Name = "chkPwdNumber";
            this.chkPwdNumber.Size = new System.Drawing.Size(124, 20);
            this.chkPwdNumber.TabIndex = 10;
            this.chkPwdNumber.Text = "Contain numbers";
            this.chkPwdNumber.UseVisualStyleBackColor = true;
            // 
            // chkPwdLower
            // 
            this.chkPwdLower.AutoSize = true;
            this.chkPwdLower.Location = new System.Drawing.Point(6, 218);
            this.chkPwdLower.Name = "chkPwdLower";
            this.chkPwdLower.Size = new System.Drawing.Size(172, 20);
            this.chkPwdLower.TabIndex = 9;
            this.chkPwdLower.Text = "Contain lowercase letters";
            this.chkPwdLower.UseVisualStyleBackColor = true;
            // 
            // chkPwdUpper
            // 
            this.chkPwdUpper.AutoSize = true;
            this.chkPwdUpper.Location = new System.Drawing.Point(6, 192);
            this.chkPwdUpper.Name = "chkPwdUpper";
            this.chkPwdUpper.Size = new System.Drawing.Size(173, 20);
            this.chkPwdUpper.TabIndex = 8;
            this.chkPwdUpper.Text = "Contain uppercase letters";
            this.chkPwdUpper.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label12.Location = new System.Drawing.Point(3, 173);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 16);
            this.label12.TabIndex = 7;
            this.label12.Text = "Password Requirement";
            // 
            // txtPwdDay
            // 
            this.txtPwdDay.AcceptsTab = true;
            this.txtPwdDay.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwdDay.Location = new System.Drawing.Point(6, 142);
            this.txtPwdDay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPwdDay.MaxLength = 50;
            this.txtPwdDay.Name = "txtPwdDay";
            this.txtPwdDay.Size = new System.Drawing.Size(120, 27);
            this.txtPwdDay.TabIndex = 6;
            this.txtPwdDay.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPwdDay.TextForeColor = System.Drawing.Color.Empty;
            this.txtPwdDay.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPwdDay.WaterMarkText = "";
            this.txtPwdDay.Validated += new System.EventHandler(this.txtPwdDay_Validated);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label9.Location = new System.Drawing.Point(3, 122);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(228, 16);
            this.label9.TabIndex = 5;
            this.label9.Text = "Password Validity Period (0 to disable)";
            // 
            // txtPwdHistory
            // 
            this.txtPwdHistory.AcceptsTab = true;
            this.txtPwdHistory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwdHistory.Location = new System.Drawing.Point(6, 91);
            this.txtPwdHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPwdHistory.MaxLength = 50;
            this.txtPwdHistory.Name = "txtPwdHistory";
            this.txtPwdHistory.Size = new System.Drawing.Size(120, 27);
            this.txtPwdHistory.TabIndex = 4;
            this.txtPwdHistory.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPwdHistory.TextForeColor = System.Drawing.Color.Empty;
            this.txtPwdHistory.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPwdHistory.WaterMarkText = "";
            this.txtPwdHistory.Validated += new System.EventHandler(this.txtPwdHistory_Validated);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label13.Location = new System.Drawing.Point(3, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "Password History (0 to disable)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Password Policy";
            // 
            // txtPwdLength
            // 
            this.txtPwdLength.AcceptsTab = true;
            this.txtPwdLength.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPwdLength.Location = new System.Drawing.Point(6, 40);
            this.txtPwdLength.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPwdLength.MaxLength = 50;
            this.txtPwdLength.Name = "txtPwdLength";
            this.txtPwdLength.Size = new System.Drawing.Size(120, 27);
            this.txtPwdLength.TabIndex = 2;
            this.txtPwdLength.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPwdLength.TextForeColor = System.Drawing.Color.Empty;
            this.txtPwdLength.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPwdLength.WaterMarkText = "";
            this.txtPwdLength.Validated += new System.EventHandler(this.txtPwdLength_Validated);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label11.Location = new System.Drawing.Point(3, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(185, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Password Length (0 to disable)";
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.lblTimeout);
            this.pgProperties.Controls.Add(this.ucAuditInfo);
            this.pgProperties.Location = new System.Drawing.Point(4, 25);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(969, 544);
            this.pgProperties.TabIndex = 3;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(10, 10);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(269, 20);
            this.lblTimeout.TabIndex = 10;
            this.lblTimeout.Text = "Timeout (seconds): 180";
            this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.BackColor = System.Drawing.Color.Transparent;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(643, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 5;
            // 
            // frmSystemReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.tabDefault);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmSystemReg";
            this.ShowIcon = false;
            this.Text = "System Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabDefault.ResumeLayout(false);
            this.pgSecurity.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnSave;
        private JALRABEX.Utility.ccButton btnUndo;
        private System.Windows.Forms.TabPage pgProperties;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccTabControl tabDefault;
        private System.Windows.Forms.TabPage pgSecurity;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label14;
        private JALRABEX.Utility.ccCheckBox chkPwdSymbol;
        private JALRABEX.Utility.ccCheckBox chkPwdNumber;
        private JALRABEX.Utility.ccCheckBox chkPwdLower;
        private JALRABEX.Utility.ccCheckBox chkPwdUpper;
        private System.Windows.Forms.Label label12;
        private JALRABEX.Utility.ccTextBox txtPwdDay;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ccTextBox txtPwdHistory;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccTextBox txtPwdLength;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTimeout;
    }
}
