using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmUI
{
    partial class frmChartReg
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
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboShow = new JALRABEX.Utility.ccComboBox();
            this.lblShow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescription2 = new JALRABEX.Utility.ccTextBox();
            this.chkOpenItem = new JALRABEX.Utility.ccCheckBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.txtBank = new JALRABEX.Utility.ccTextBox();
            this.chkInactive = new JALRABEX.Utility.ccCheckBox();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cboDepreciation = new JALRABEX.Utility.ccComboBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.cboCategory = new JALRABEX.Utility.ccComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grpCheque = new System.Windows.Forms.GroupBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.grpCheque.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.grpCheque);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpCheque, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboTax);
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.cboShow);
            this.grpEntry.Controls.Add(this.lblShow);
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.txtDescription2);
            this.grpEntry.Controls.Add(this.chkOpenItem);
            this.grpEntry.Controls.Add(this.lblBank);
            this.grpEntry.Controls.Add(this.txtBank);
            this.grpEntry.Controls.Add(this.chkInactive);
            this.grpEntry.Controls.Add(this.cboCurrency);
            this.grpEntry.Controls.Add(this.lblCurrency);
            this.grpEntry.Controls.Add(this.cboDepreciation);
            this.grpEntry.Controls.Add(this.lblDep);
            this.grpEntry.Controls.Add(this.cboCategory);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCategory);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(509, 415);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboTax
            // 
            this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(120, 347);
            this.cboTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(250, 24);
            this.cboTax.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 343);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 32);
            this.label2.TabIndex = 17;
            this.label2.Text = "Tax Code\r\nRestriction";
            // 
            // cboShow
            // 
            this.cboShow.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboShow.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShow.FormattingEnabled = true;
            this.cboShow.Location = new System.Drawing.Point(120, 300);
            this.cboShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboShow.Name = "cboShow";
            this.cboShow.Size = new System.Drawing.Size(376, 24);
            this.cboShow.TabIndex = 15;
            // 
            // lblShow
            // 
            this.lblShow.Location = new System.Drawing.Point(20, 297);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(93, 32);
            this.lblShow.TabIndex = 14;
            this.lblShow.Text = "Balance Sheet \r\nDisplay";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Remark";
            // 
            // txtDescription2
            // 
            this.txtDescription2.AcceptsTab = true;
            this.txtDescription2.Location = new System.Drawing.Point(120, 257);
            this.txtDescription2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription2.MaxLength = 50;
            this.txtDescription2.Name = "txtDescription2";
            this.txtDescription2.Size = new System.Drawing.Size(250, 23);
            this.txtDescription2.TabIndex = 13;
            this.txtDescription2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription2.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription2.WaterMarkText = "";
            // 
            // chkOpenItem
            // 
            this.chkOpenItem.AutoSize = true;
            this.chkOpenItem.Location = new System.Drawing.Point(399, 20);
            this.chkOpenItem.Name = "chkOpenItem";
            this.chkOpenItem.Size = new System.Drawing.Size(87, 20);
            this.chkOpenItem.TabIndex = 6;
            this.chkOpenItem.Text = "Open Item";
            this.chkOpenItem.UseVisualStyleBackColor = true;
            this.chkOpenItem.Visible = false;
            // 
            // lblBank
            // 
            this.lblBank.Location = new System.Drawing.Point(20, 220);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(80, 16);
            this.lblBank.TabIndex = 10;
            this.lblBank.Text = "Bank Initial";
            // 
            // txtBank
            // 
            this.txtBank.AcceptsTab = true;
            this.txtBank.Location = new System.Drawing.Point(120, 217);
            this.txtBank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBank.MaxLength = 10;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(250, 23);
            this.txtBank.TabIndex = 11;
            this.txtBank.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBank.TextForeColor = System.Drawing.Color.Empty;
            this.txtBank.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBank.WaterMarkText = "";
            // 
            // chkInactive
            // 
            this.chkInactive.AutoSize = true;
            this.chkInactive.Location = new System.Drawing.Point(23, 385);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(71, 20);
            this.chkInactive.TabIndex = 16;
            this.chkInactive.Text = "Inactive";
            this.chkInactive.UseVisualStyleBackColor = true;
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(120, 177);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(250, 24);
            this.cboCurrency.TabIndex = 9;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(20, 180);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(80, 16);
            this.lblCurrency.TabIndex = 8;
            this.lblCurrency.Text = "Currency *";
            // 
            // cboDepreciation
            // 
            this.cboDepreciation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboDepreciation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDepreciation.FormattingEnabled = true;
            this.cboDepreciation.Location = new System.Drawing.Point(120, 137);
            this.cboDepreciation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDepreciation.Name = "cboDepreciation";
            this.cboDepreciation.Size = new System.Drawing.Size(250, 24);
            this.cboDepreciation.TabIndex = 7;
            // 
            // lblDep
            // 
            this.lblDep.Location = new System.Drawing.Point(20, 140);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(80, 16);
            this.lblDep.TabIndex = 6;
            this.lblDep.Text = "Dep. A/C *";
            // 
            // cboCategory
            // 
            this.cboCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(120, 57);
            this.cboCategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(250, 24);
            this.cboCategory.TabIndex = 3;
            this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cboCategory_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 100);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(80, 16);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.Location = new System.Drawing.Point(120, 97);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(250, 23);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(20, 60);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(80, 16);
            this.lblCategory.TabIndex = 2;
            this.lblCategory.Text = "Category *";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code *";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(120, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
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
            // grpCheque
            // 
            this.grpCheque.Controls.Add(this.lblPrefix);
            this.grpCheque.Controls.Add(this.txtPrefix);
            this.grpCheque.Controls.Add(this.lblNum);
            this.grpCheque.Controls.Add(this.txtNum);
            this.grpCheque.Location = new System.Drawing.Point(5, 425);
            this.grpCheque.Margin = new System.Windows.Forms.Padding(0);
            this.grpCheque.Name = "grpCheque";
            this.grpCheque.Padding = new System.Windows.Forms.Padding(0);
            this.grpCheque.Size = new System.Drawing.Size(509, 100);
            this.grpCheque.TabIndex = 1;
            this.grpCheque.TabStop = false;
            this.grpCheque.Text = "Cheque Setting";
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(20, 30);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(80, 16);
            this.lblPrefix.TabIndex = 9;
            this.lblPrefix.Text = "Prefix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.AcceptsTab = true;
            this.txtPrefix.Location = new System.Drawing.Point(120, 27);
            this.txtPrefix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrefix.MaxLength = 5;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(250, 23);
            this.txtPrefix.TabIndex = 0;
            this.txtPrefix.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPrefix.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrefix.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrefix.WaterMarkText = "";
            // 
            // lblNum
            // 
            this.lblNum.Location = new System.Drawing.Point(20, 54);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(80, 32);
            this.lblNum.TabIndex = 5;
            this.lblNum.Text = "Next \r\nCheque No.";
            // 
            // txtNum
            // 
            this.txtNum.AcceptsTab = true;
            this.txtNum.Location = new System.Drawing.Point(120, 67);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 6;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(250, 23);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // frmChartReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmChartReg";
            this.Text = "Chart of Account Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.grpCheque.ResumeLayout(false);
            this.grpCheque.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ccComboBox cboCategory;
        private JALRABEX.Utility.ccComboBox cboDepreciation;
        private System.Windows.Forms.Label lblDep;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private ucAuditInfo ucAuditInfo;
        private ccCheckBox chkInactive;
        private System.Windows.Forms.Label lblBank;
        private ccTextBox txtBank;
        private System.Windows.Forms.GroupBox grpCheque;
        private System.Windows.Forms.Label lblPrefix;
        private ccTextBox txtPrefix;
        private System.Windows.Forms.Label lblNum;
        private ccTextBox txtNum;
        private ccCheckBox chkOpenItem;
        private System.Windows.Forms.Label label1;
        private ccTextBox txtDescription2;
        private ccComboBox cboShow;
        private System.Windows.Forms.Label lblShow;
        private ccComboBox cboTax;
        private System.Windows.Forms.Label label2;
    }
}
