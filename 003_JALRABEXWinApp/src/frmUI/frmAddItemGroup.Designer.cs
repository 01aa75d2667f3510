using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmAddItemGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddItemGroup));
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboLevel = new JALRABEX.Utility.ccComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.chkSub2 = new JALRABEX.Utility.ccCheckBox();
            this.chkSub1 = new JALRABEX.Utility.ccCheckBox();
            this.chkEdit = new JALRABEX.Utility.ccCheckBox();
            this.radRemark = new System.Windows.Forms.RadioButton();
            this.radInventory = new System.Windows.Forms.RadioButton();
            this.radService = new System.Windows.Forms.RadioButton();
            this.cboCOS = new JALRABEX.Utility.ccComboBox();
            this.lblCOS = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboUnbill = new JALRABEX.Utility.ccComboBox();
            this.lblUnbill = new System.Windows.Forms.Label();
            this.chkPriority = new JALRABEX.Utility.ccCheckBox();
            this.cboIncome = new JALRABEX.Utility.ccComboBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.cboStock = new JALRABEX.Utility.ccComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.cboCost = new JALRABEX.Utility.ccComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboLevel);
            this.grpEntry.Controls.Add(this.lblLevel);
            this.grpEntry.Controls.Add(this.chkSub2);
            this.grpEntry.Controls.Add(this.chkSub1);
            this.grpEntry.Controls.Add(this.chkEdit);
            this.grpEntry.Controls.Add(this.radRemark);
            this.grpEntry.Controls.Add(this.radInventory);
            this.grpEntry.Controls.Add(this.radService);
            this.grpEntry.Controls.Add(this.cboCOS);
            this.grpEntry.Controls.Add(this.lblCOS);
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.cboUnbill);
            this.grpEntry.Controls.Add(this.lblUnbill);
            this.grpEntry.Controls.Add(this.chkPriority);
            this.grpEntry.Controls.Add(this.cboIncome);
            this.grpEntry.Controls.Add(this.lblIncome);
            this.grpEntry.Controls.Add(this.cboStock);
            this.grpEntry.Controls.Add(this.lblStock);
            this.grpEntry.Controls.Add(this.cboCost);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblCost);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(626, 508);
            this.grpEntry.TabIndex = 1;
            this.grpEntry.TabStop = false;
            // 
            // cboLevel
            // 
            this.cboLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Location = new System.Drawing.Point(190, 137);
            this.cboLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(418, 21);
            this.cboLevel.TabIndex = 26;
            // 
            // lblLevel
            // 
            this.lblLevel.Location = new System.Drawing.Point(20, 140);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(160, 16);
            this.lblLevel.TabIndex = 27;
            this.lblLevel.Text = "Subtotal Level";
            // 
            // chkSub2
            // 
            this.chkSub2.AutoSize = true;
            this.chkSub2.Location = new System.Drawing.Point(190, 197);
            this.chkSub2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSub2.Name = "chkSub2";
            this.chkSub2.Size = new System.Drawing.Size(119, 17);
            this.chkSub2.TabIndex = 25;
            this.chkSub2.Text = "Subtotal for Amount";
            this.chkSub2.UseVisualStyleBackColor = true;
            // 
            // chkSub1
            // 
            this.chkSub1.AutoSize = true;
            this.chkSub1.Location = new System.Drawing.Point(190, 168);
            this.chkSub1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSub1.Name = "chkSub1";
            this.chkSub1.Size = new System.Drawing.Size(122, 17);
            this.chkSub1.TabIndex = 24;
            this.chkSub1.Text = "Subtotal for Quantity";
            this.chkSub1.UseVisualStyleBackColor = true;
            // 
            // chkEdit
            // 
            this.chkEdit.AutoSize = true;
            this.chkEdit.Location = new System.Drawing.Point(190, 466);
            this.chkEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Size = new System.Drawing.Size(163, 17);
            this.chkEdit.TabIndex = 23;
            this.chkEdit.Text = "Changable A/C at Document";
            this.chkEdit.UseVisualStyleBackColor = true;
            // 
            // radRemark
            // 
            this.radRemark.AutoSize = true;
            this.radRemark.BackColor = System.Drawing.Color.Transparent;
            this.radRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRemark.Location = new System.Drawing.Point(370, 97);
            this.radRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radRemark.Name = "radRemark";
            this.radRemark.Size = new System.Drawing.Size(70, 20);
            this.radRemark.TabIndex = 22;
            this.radRemark.Text = "Remark";
            this.radRemark.UseVisualStyleBackColor = false;
            this.radRemark.Click += new System.EventHandler(this.radRemark_CheckedChanged);
            // 
            // radInventory
            // 
            this.radInventory.AutoSize = true;
            this.radInventory.BackColor = System.Drawing.Color.Transparent;
            this.radInventory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radInventory.Location = new System.Drawing.Point(280, 97);
            this.radInventory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radInventory.Name = "radInventory";
            this.radInventory.Size = new System.Drawing.Size(79, 20);
            this.radInventory.TabIndex = 21;
            this.radInventory.Text = "Inventory";
            this.radInventory.UseVisualStyleBackColor = false;
            this.radInventory.Click += new System.EventHandler(this.radInventory_CheckedChanged);
            // 
            // radService
            // 
            this.radService.AutoSize = true;
            this.radService.BackColor = System.Drawing.Color.Transparent;
            this.radService.Checked = true;
            this.radService.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radService.Location = new System.Drawing.Point(190, 97);
            this.radService.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radService.Name = "radService";
            this.radService.Size = new System.Drawing.Size(68, 20);
            this.radService.TabIndex = 20;
            this.radService.TabStop = true;
            this.radService.Text = "Service";
            this.radService.UseVisualStyleBackColor = false;
            this.radService.Click += new System.EventHandler(this.radService_CheckedChanged);
            // 
            // cboCOS
            // 
            this.cboCOS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCOS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCOS.FormattingEnabled = true;
            this.cboCOS.Location = new System.Drawing.Point(190, 400);
            this.cboCOS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCOS.Name = "cboCOS";
            this.cboCOS.Size = new System.Drawing.Size(418, 21);
            this.cboCOS.TabIndex = 17;
            this.cboCOS.SelectedIndexChanged += new System.EventHandler(this.cboCOS_SelectedIndexChanged);
            this.cboCOS.Leave += new System.EventHandler(this.cboCOS_Leave);
            // 
            // lblCOS
            // 
            this.lblCOS.Location = new System.Drawing.Point(20, 403);
            this.lblCOS.Name = "lblCOS";
            this.lblCOS.Size = new System.Drawing.Size(160, 16);
            this.lblCOS.TabIndex = 18;
            this.lblCOS.Text = "Supplier Invoice Debit A/C";
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(190, 247);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(418, 21);
            this.cboType.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 250);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(160, 16);
            this.lblType.TabIndex = 15;
            this.lblType.Text = "Cost Calculation";
            // 
            // cboUnbill
            // 
            this.cboUnbill.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUnbill.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnbill.FormattingEnabled = true;
            this.cboUnbill.Location = new System.Drawing.Point(190, 197);
            this.cboUnbill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboUnbill.Name = "cboUnbill";
            this.cboUnbill.Size = new System.Drawing.Size(418, 21);
            this.cboUnbill.TabIndex = 5;
            this.cboUnbill.SelectedIndexChanged += new System.EventHandler(this.cboUnbill_SelectedIndexChanged);
            this.cboUnbill.Leave += new System.EventHandler(this.cboUnbill_Leave);
            // 
            // lblUnbill
            // 
            this.lblUnbill.Location = new System.Drawing.Point(20, 200);
            this.lblUnbill.Name = "lblUnbill";
            this.lblUnbill.Size = new System.Drawing.Size(160, 16);
            this.lblUnbill.TabIndex = 14;
            this.lblUnbill.Text = "Unbill Inventory A/C";
            // 
            // chkPriority
            // 
            this.chkPriority.AutoSize = true;
            this.chkPriority.Location = new System.Drawing.Point(190, 336);
            this.chkPriority.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPriority.Name = "chkPriority";
            this.chkPriority.Size = new System.Drawing.Size(247, 17);
            this.chkPriority.TabIndex = 8;
            this.chkPriority.Text = "Priority (Overwrite Business Partner Group A/C)";
            this.chkPriority.UseVisualStyleBackColor = true;
            this.chkPriority.CheckedChanged += new System.EventHandler(this.chkPriority_CheckedChanged);
            // 
            // cboIncome
            // 
            this.cboIncome.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIncome.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncome.FormattingEnabled = true;
            this.cboIncome.Location = new System.Drawing.Point(190, 364);
            this.cboIncome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIncome.Name = "cboIncome";
            this.cboIncome.Size = new System.Drawing.Size(418, 21);
            this.cboIncome.TabIndex = 9;
            this.cboIncome.SelectedIndexChanged += new System.EventHandler(this.cboIncome_SelectedIndexChanged);
            this.cboIncome.Leave += new System.EventHandler(this.cboIncome_Leave);
            // 
            // lblIncome
            // 
            this.lblIncome.Location = new System.Drawing.Point(20, 367);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(160, 16);
            this.lblIncome.TabIndex = 16;
            this.lblIncome.Text = "Invoice Credit A/C";
            // 
            // cboStock
            // 
            this.cboStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStock.FormattingEnabled = true;
            this.cboStock.Location = new System.Drawing.Point(190, 137);
            this.cboStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(418, 21);
            this.cboStock.TabIndex = 3;
            this.cboStock.SelectedIndexChanged += new System.EventHandler(this.cboStock_SelectedIndexChanged);
            this.cboStock.Leave += new System.EventHandler(this.cboStock_Leave);
            // 
            // lblStock
            // 
            this.lblStock.Location = new System.Drawing.Point(20, 140);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(160, 16);
            this.lblStock.TabIndex = 12;
            this.lblStock.Text = "Inventory A/C";
            // 
            // cboCost
            // 
            this.cboCost.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCost.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCost.FormattingEnabled = true;
            this.cboCost.Location = new System.Drawing.Point(190, 167);
            this.cboCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCost.Name = "cboCost";
            this.cboCost.Size = new System.Drawing.Size(418, 21);
            this.cboCost.TabIndex = 4;
            this.cboCost.SelectedIndexChanged += new System.EventHandler(this.cboCost_SelectedIndexChanged);
            this.cboCost.Leave += new System.EventHandler(this.cboCost_Leave);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 60);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(160, 16);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(190, 57);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(418, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(20, 170);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(160, 16);
            this.lblCost.TabIndex = 13;
            this.lblCost.Text = "Cost of Goods Sold A/C";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(160, 16);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(190, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 20);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(550, 515);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(460, 515);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAddItemGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 601);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpEntry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddItemGroup";
            this.Text = "Add Item Group";
            this.Load += new System.EventHandler(this.frmAddItemGroup_Load);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ccComboBox cboLevel;
        private System.Windows.Forms.Label lblLevel;
        private JALRABEX.Utility.ccCheckBox chkSub2;
        private JALRABEX.Utility.ccCheckBox chkSub1;
        private JALRABEX.Utility.ccCheckBox chkEdit;
        private System.Windows.Forms.RadioButton radRemark;
        private System.Windows.Forms.RadioButton radInventory;
        private System.Windows.Forms.RadioButton radService;
        private JALRABEX.Utility.ccComboBox cboCOS;
        private System.Windows.Forms.Label lblCOS;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboUnbill;
        private System.Windows.Forms.Label lblUnbill;
        private JALRABEX.Utility.ccCheckBox chkPriority;
        private JALRABEX.Utility.ccComboBox cboIncome;
        private System.Windows.Forms.Label lblIncome;
        private JALRABEX.Utility.ccComboBox cboStock;
        private System.Windows.Forms.Label lblStock;
        private JALRABEX.Utility.ccComboBox cboCost;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
