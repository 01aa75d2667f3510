namespace JALRABEX.WinApp.frmUI {
    partial class frmCompanyNew {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboAdj = new JALRABEX.Utility.ccComboBox();
            this.lblAdj = new System.Windows.Forms.Label();
            this.cboCurrencyGst = new JALRABEX.Utility.ccComboBox();
            this.lblCurrencyGst = new System.Windows.Forms.Label();
            this.cboExchange = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCurrencyAcc = new JALRABEX.Utility.ccComboBox();
            this.lblCurrencyAcc = new System.Windows.Forms.Label();
            this.lblSame = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.chkGstRegistered = new JALRABEX.Utility.ccCheckBox();
            this.lblGstNum = new System.Windows.Forms.Label();
            this.txtGstNum = new JALRABEX.Utility.ccTextBox();
            this.lblRegNum = new System.Windows.Forms.Label();
            this.txtRegNum = new JALRABEX.Utility.ccTextBox();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.txtWebsite = new JALRABEX.Utility.ccTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new JALRABEX.Utility.ccTextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new JALRABEX.Utility.ccTextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new JALRABEX.Utility.ccTextBox();
            this.txtAddr3 = new JALRABEX.Utility.ccTextBox();
            this.txtAddr2 = new JALRABEX.Utility.ccTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddr1 = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboAdj);
            this.grpEntry.Controls.Add(this.lblAdj);
            this.grpEntry.Controls.Add(this.cboCurrencyGst);
            this.grpEntry.Controls.Add(this.lblCurrencyGst);
            this.grpEntry.Controls.Add(this.cboExchange);
            this.grpEntry.Controls.Add(this.label4);
            this.grpEntry.Controls.Add(this.cboCurrencyAcc);
            this.grpEntry.Controls.Add(this.lblCurrencyAcc);
            this.grpEntry.Controls.Add(this.lblSame);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Controls.Add(this.chkGstRegistered);
            this.grpEntry.Controls.Add(this.lblGstNum);
            this.grpEntry.Controls.Add(this.txtGstNum);
            this.grpEntry.Controls.Add(this.lblRegNum);
            this.grpEntry.Controls.Add(this.txtRegNum);
            this.grpEntry.Controls.Add(this.lblWebsite);
            this.grpEntry.Controls.Add(this.txtWebsite);
            this.grpEntry.Controls.Add(this.lblEmail);
            this.grpEntry.Controls.Add(this.txtEmail);
            this.grpEntry.Controls.Add(this.lblFax);
            this.grpEntry.Controls.Add(this.txtFax);
            this.grpEntry.Controls.Add(this.lblContact);
            this.grpEntry.Controls.Add(this.txtContact);
            this.grpEntry.Controls.Add(this.txtAddr3);
            this.grpEntry.Controls.Add(this.txtAddr2);
            this.grpEntry.Controls.Add(this.lblAddress);
            this.grpEntry.Controls.Add(this.txtAddr1);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Location = new System.Drawing.Point(5, 0);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(429, 561);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboAdj
            // 
            this.cboAdj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAdj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAdj.FormattingEnabled = true;
            this.cboAdj.Location = new System.Drawing.Point(197, 355);
            this.cboAdj.Name = "cboAdj";
            this.cboAdj.Size = new System.Drawing.Size(215, 21);
            this.cboAdj.TabIndex = 12;
            // 
            // lblAdj
            // 
            this.lblAdj.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAdj.Location = new System.Drawing.Point(17, 358);
            this.lblAdj.Name = "lblAdj";
            this.lblAdj.Size = new System.Drawing.Size(175, 16);
            this.lblAdj.TabIndex = 27;
            this.lblAdj.Text = "Opening Adjustment Account *";
            // 
            // cboCurrencyGst
            // 
            this.cboCurrencyGst.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyGst.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyGst.FormattingEnabled = true;
            this.cboCurrencyGst.Location = new System.Drawing.Point(197, 477);
            this.cboCurrencyGst.Name = "cboCurrencyGst";
            this.cboCurrencyGst.Size = new System.Drawing.Size(215, 21);
            this.cboCurrencyGst.TabIndex = 16;
            // 
            // lblCurrencyGst
            // 
            this.lblCurrencyGst.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCurrencyGst.Location = new System.Drawing.Point(17, 479);
            this.lblCurrencyGst.Name = "lblCurrencyGst";
            this.lblCurrencyGst.Size = new System.Drawing.Size(175, 16);
            this.lblCurrencyGst.TabIndex = 31;
            this.lblCurrencyGst.Text = "GST Currency";
            // 
            // cboExchange
            // 
            this.cboExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(197, 388);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(215, 21);
            this.cboExchange.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(17, 390);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Exchange Gain (Loss) Account *";
            // 
            // cboCurrencyAcc
            // 
            this.cboCurrencyAcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrencyAcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrencyAcc.FormattingEnabled = true;
            this.cboCurrencyAcc.Location = new System.Drawing.Point(197, 323);
            this.cboCurrencyAcc.Name = "cboCurrencyAcc";
            this.cboCurrencyAcc.Size = new System.Drawing.Size(215, 21);
            this.cboCurrencyAcc.TabIndex = 11;
            // 
            // lblCurrencyAcc
            // 
            this.lblCurrencyAcc.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCurrencyAcc.Location = new System.Drawing.Point(17, 325);
            this.lblCurrencyAcc.Name = "lblCurrencyAcc";
            this.lblCurrencyAcc.Size = new System.Drawing.Size(175, 16);
            this.lblCurrencyAcc.TabIndex = 26;
            this.lblCurrencyAcc.Text = "Accounting Currency *";
            // 
            // lblSame
            // 
            this.lblSame.AutoSize = true;
            this.lblSame.ForeColor = System.Drawing.Color.Blue;
            this.lblSame.Location = new System.Drawing.Point(195, 531);
            this.lblSame.Name = "lblSame";
            this.lblSame.Size = new System.Drawing.Size(175, 13);
            this.lblSame.TabIndex = 18;
            this.lblSame.Text = "Same As Company Registration No.";
            this.lblSame.Click += new System.EventHandler(this.lblSame_Click);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCode.Location = new System.Drawing.Point(17, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(175, 16);
            this.lblCode.TabIndex = 19;
            this.lblCode.Text = "Company Code *";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.Location = new System.Drawing.Point(197, 14);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(86, 20);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // chkGstRegistered
            // 
            this.chkGstRegistered.AutoSize = true;
            this.chkGstRegistered.Location = new System.Drawing.Point(197, 445);
            this.chkGstRegistered.Name = "chkGstRegistered";
            this.chkGstRegistered.Size = new System.Drawing.Size(102, 17);
            this.chkGstRegistered.TabIndex = 15;
            this.chkGstRegistered.Text = "GST Registered";
            this.chkGstRegistered.UseVisualStyleBackColor = true;
            this.chkGstRegistered.Click += new System.EventHandler(this.chkGstRegistered_Click);
            // 
            // lblGstNum
            // 
            this.lblGstNum.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGstNum.Location = new System.Drawing.Point(17, 512);
            this.lblGstNum.Name = "lblGstNum";
            this.lblGstNum.Size = new System.Drawing.Size(175, 16);
            this.lblGstNum.TabIndex = 32;
            this.lblGstNum.Text = "GST Registration No.";
            // 
            // txtGstNum
            // 
            this.txtGstNum.AcceptsReturn = true;
            this.txtGstNum.AcceptsTab = true;
            this.txtGstNum.Location = new System.Drawing.Point(197, 509);
            this.txtGstNum.MaxLength = 20;
            this.txtGstNum.Name = "txtGstNum";
            this.txtGstNum.Size = new System.Drawing.Size(215, 20);
            this.txtGstNum.TabIndex = 17;
            this.txtGstNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGstNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtGstNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGstNum.WaterMarkText = "";
            // 
            // lblRegNum
            // 
            this.lblRegNum.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblRegNum.Location = new System.Drawing.Point(17, 422);
            this.lblRegNum.Name = "lblRegNum";
            this.lblRegNum.Size = new System.Drawing.Size(175, 16);
            this.lblRegNum.TabIndex = 30;
            this.lblRegNum.Text = "Company Registration No.";
            // 
            // txtRegNum
            // 
            this.txtRegNum.AcceptsTab = true;
            this.txtRegNum.Location = new System.Drawing.Point(197, 420);
            this.txtRegNum.MaxLength = 20;
            this.txtRegNum.Name = "txtRegNum";
            this.txtRegNum.Size = new System.Drawing.Size(215, 20);
            this.txtRegNum.TabIndex = 14;
            this.txtRegNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRegNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtRegNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRegNum.WaterMarkText = "";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWebsite.Location = new System.Drawing.Point(17, 260);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(175, 16);
            this.lblWebsite.TabIndex = 25;
            this.lblWebsite.Text = "Website";
            // 
            // txtWebsite
            // 
            this.txtWebsite.AcceptsTab = true;
            this.txtWebsite.Location = new System.Drawing.Point(197, 258);
            this.txtWebsite.MaxLength = 100;
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(215, 20);
            this.txtWebsite.TabIndex = 8;
            this.txtWebsite.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtWebsite.TextForeColor = System.Drawing.Color.Empty;
            this.txtWebsite.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtWebsite.WaterMarkText = "";
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEmail.Location = new System.Drawing.Point(17, 228);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(175, 16);
            this.lblEmail.TabIndex = 24;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsTab = true;
            this.txtEmail.Location = new System.Drawing.Point(197, 225);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(215, 20);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtEmail.TextForeColor = System.Drawing.Color.Empty;
            this.txtEmail.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtEmail.WaterMarkText = "";
            // 
            // lblFax
            // 
            this.lblFax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFax.Location = new System.Drawing.Point(17, 195);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(175, 16);
            this.lblFax.TabIndex = 23;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.AcceptsTab = true;
            this.txtFax.Location = new System.Drawing.Point(197, 193);
            this.txtFax.MaxLength = 100;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(215, 20);
            this.txtFax.TabIndex = 6;
            this.txtFax.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtFax.TextForeColor = System.Drawing.Color.Empty;
            this.txtFax.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFax.WaterMarkText = "";
            // 
            // lblContact
            // 
            this.lblContact.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblContact.Location = new System.Drawing.Point(17, 162);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(175, 16);
            this.lblContact.TabIndex = 22;
            this.lblContact.Text = "Tel";
            // 
            // txtContact
            // 
            this.txtContact.AcceptsTab = true;
            this.txtContact.Location = new System.Drawing.Point(197, 160);
            this.txtContact.MaxLength = 100;
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(215, 20);
            this.txtContact.TabIndex = 5;
            this.txtContact.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtContact.TextForeColor = System.Drawing.Color.Empty;
            this.txtContact.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtContact.WaterMarkText = "";
            // 
            // txtAddr3
            // 
            this.txtAddr3.Location = new System.Drawing.Point(197, 128);
            this.txtAddr3.MaxLength = 200;
            this.txtAddr3.Name = "txtAddr3";
            this.txtAddr3.Size = new System.Drawing.Size(215, 20);
            this.txtAddr3.TabIndex = 4;
            this.txtAddr3.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr3.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr3.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr3.WaterMarkText = "";
            // 
            // txtAddr2
            // 
            this.txtAddr2.Location = new System.Drawing.Point(197, 103);
            this.txtAddr2.MaxLength = 200;
            this.txtAddr2.Name = "txtAddr2";
            this.txtAddr2.Size = new System.Drawing.Size(215, 20);
            this.txtAddr2.TabIndex = 3;
            this.txtAddr2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr2.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr2.WaterMarkText = "";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddress.Location = new System.Drawing.Point(17, 81);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(175, 16);
            this.lblAddress.TabIndex = 21;
            this.lblAddress.Text = "Address";
            // 
            // txtAddr1
            // 
            this.txtAddr1.Location = new System.Drawing.Point(197, 79);
            this.txtAddr1.MaxLength = 200;
            this.txtAddr1.Name = "txtAddr1";
            this.txtAddr1.Size = new System.Drawing.Size(215, 20);
            this.txtAddr1.TabIndex = 2;
            this.txtAddr1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtAddr1.TextForeColor = System.Drawing.Color.Empty;
            this.txtAddr1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAddr1.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblName.Location = new System.Drawing.Point(17, 49);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(175, 16);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "Name *";
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(197, 46);
            this.txtName.MaxLength = 200;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(215, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 157);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // openFD
            // 
            this.openFD.Filter = "Image File|*.jpg; *.gif; *.bmp; *.png";
            this.openFD.InitialDirectory = "C:";
            this.openFD.Title = "Insert an Image";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(738, 481);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 1013;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmCompanyNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 572);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpEntry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCompanyNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Company Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCompanyNew_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblAddress;
        private JALRABEX.Utility.ccTextBox txtAddr1;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblContact;
        private JALRABEX.Utility.ccTextBox txtContact;
        private JALRABEX.Utility.ccTextBox txtAddr3;
        private JALRABEX.Utility.ccTextBox txtAddr2;
        private System.Windows.Forms.Label lblGstNum;
        private JALRABEX.Utility.ccTextBox txtGstNum;
        private System.Windows.Forms.Label lblRegNum;
        private JALRABEX.Utility.ccTextBox txtRegNum;
        private System.Windows.Forms.Label lblWebsite;
        private JALRABEX.Utility.ccTextBox txtWebsite;
        private System.Windows.Forms.Label lblEmail;
        private JALRABEX.Utility.ccTextBox txtEmail;
        private System.Windows.Forms.Label lblFax;
        private JALRABEX.Utility.ccTextBox txtFax;
        private JALRABEX.Utility.ccCheckBox chkGstRegistered;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblSame;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccComboBox cboCurrencyAcc;
        private System.Windows.Forms.Label lblCurrencyAcc;
        private JALRABEX.Utility.ccComboBox cboExchange;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccComboBox cboCurrencyGst;
        private System.Windows.Forms.Label lblCurrencyGst;
        private JALRABEX.Utility.ccComboBox cboAdj;
        private System.Windows.Forms.Label lblAdj;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.Button btnSave;
    }
}
