namespace JALRABEX.WinApp.frmUI
{
    partial class frmUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.chkPrice = new JALRABEX.Utility.ccCheckBox();
            this.chkDiscount = new JALRABEX.Utility.ccCheckBox();
            this.chkPercent = new JALRABEX.Utility.ccCheckBox();
            this.chkTax = new JALRABEX.Utility.ccCheckBox();
            this.chkWarehouse = new JALRABEX.Utility.ccCheckBox();
            this.chkLocation = new JALRABEX.Utility.ccCheckBox();
            this.chkRemark = new JALRABEX.Utility.ccCheckBox();
            this.chkJob = new JALRABEX.Utility.ccCheckBox();
            this.cboJob = new JALRABEX.Utility.ccComboBox();
            this.cboLocation = new JALRABEX.Utility.ccComboBox();
            this.cboWarehouse = new JALRABEX.Utility.ccComboBox();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.txtPercent = new JALRABEX.Utility.ccTextBox();
            this.txtDiscount = new JALRABEX.Utility.ccTextBox();
            this.txtPrice = new JALRABEX.Utility.ccTextBox();
            this.chkSN = new JALRABEX.Utility.ccCheckBox();
            this.cboSN = new JALRABEX.Utility.ccComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkItemPrice = new JALRABEX.Utility.ccCheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Item";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(177, 497);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 80);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // cboItem
            // 
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(60, 17);
            this.cboItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(274, 24);
            this.cboItem.TabIndex = 0;
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.BackColor = System.Drawing.Color.Transparent;
            this.chkPrice.Location = new System.Drawing.Point(24, 124);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(81, 20);
            this.chkPrice.TabIndex = 21;
            this.chkPrice.Text = "Unit Price";
            this.chkPrice.UseVisualStyleBackColor = false;
            this.chkPrice.Click += new System.EventHandler(this.chkPrice_Click);
            // 
            // chkDiscount
            // 
            this.chkDiscount.AutoSize = true;
            this.chkDiscount.BackColor = System.Drawing.Color.Transparent;
            this.chkDiscount.Location = new System.Drawing.Point(24, 174);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Size = new System.Drawing.Size(75, 20);
            this.chkDiscount.TabIndex = 22;
            this.chkDiscount.Text = "Discount";
            this.chkDiscount.UseVisualStyleBackColor = false;
            this.chkDiscount.Click += new System.EventHandler(this.chkDiscount_Click);
            // 
            // chkPercent
            // 
            this.chkPercent.AutoSize = true;
            this.chkPercent.BackColor = System.Drawing.Color.Transparent;
            this.chkPercent.Location = new System.Drawing.Point(24, 214);
            this.chkPercent.Name = "chkPercent";
            this.chkPercent.Size = new System.Drawing.Size(91, 20);
            this.chkPercent.TabIndex = 23;
            this.chkPercent.Text = "Discount %";
            this.chkPercent.UseVisualStyleBackColor = false;
            this.chkPercent.Click += new System.EventHandler(this.chkPercent_Click);
            // 
            // chkTax
            // 
            this.chkTax.AutoSize = true;
            this.chkTax.BackColor = System.Drawing.Color.Transparent;
            this.chkTax.Location = new System.Drawing.Point(24, 254);
            this.chkTax.Name = "chkTax";
            this.chkTax.Size = new System.Drawing.Size(48, 20);
            this.chkTax.TabIndex = 24;
            this.chkTax.Text = "Tax";
            this.chkTax.UseVisualStyleBackColor = false;
            this.chkTax.Click += new System.EventHandler(this.chkTax_Click);
            // 
            // chkWarehouse
            // 
            this.chkWarehouse.AutoSize = true;
            this.chkWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.chkWarehouse.Location = new System.Drawing.Point(24, 294);
            this.chkWarehouse.Name = "chkWarehouse";
            this.chkWarehouse.Size = new System.Drawing.Size(92, 20);
            this.chkWarehouse.TabIndex = 25;
            this.chkWarehouse.Text = "Warehouse";
            this.chkWarehouse.UseVisualStyleBackColor = false;
            this.chkWarehouse.Click += new System.EventHandler(this.chkWarehouse_Click);
            // 
            // chkLocation
            // 
            this.chkLocation.AutoSize = true;
            this.chkLocation.BackColor = System.Drawing.Color.Transparent;
            this.chkLocation.Location = new System.Drawing.Point(24, 334);
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size(74, 20);
            this.chkLocation.TabIndex = 26;
            this.chkLocation.Text = "Location";
            this.chkLocation.UseVisualStyleBackColor = false;
            this.chkLocation.Click += new System.EventHandler(this.chkLocation_Click);
            // 
            // chkRemark
            // 
            this.chkRemark.AutoSize = true;
            this.chkRemark.BackColor = System.Drawing.Color.Transparent;
            this.chkRemark.Location = new System.Drawing.Point(24, 374);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Size = new System.Drawing.Size(71, 20);
            this.chkRemark.TabIndex = 27;
            this.chkRemark.Text = "Remark";
            this.chkRemark.UseVisualStyleBackColor = false;
            this.chkRemark.CheckedChanged += new System.EventHandler(this.chkRemark_CheckedChanged);
            // 
            // chkJob
            // 
            this.chkJob.AutoSize = true;
            this.chkJob.BackColor = System.Drawing.Color.Transparent;
            this.chkJob.Location = new System.Drawing.Point(24, 414);
            this.chkJob.Name = "chkJob";
            this.chkJob.Size = new System.Drawing.Size(46, 20);
            this.chkJob.TabIndex = 35;
            this.chkJob.Text = "Job";
            this.chkJob.UseVisualStyleBackColor = false;
            this.chkJob.Click += new System.EventHandler(this.chkJob_Click);
            // 
            // cboJob
            // 
            this.cboJob.FormattingEnabled = true;
            this.cboJob.Location = new System.Drawing.Point(134, 412);
            this.cboJob.Name = "cboJob";
            this.cboJob.Size = new System.Drawing.Size(200, 24);
            this.cboJob.TabIndex = 36;
            // 
            // cboLocation
            // 
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Location = new System.Drawing.Point(134, 332);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(200, 24);
            this.cboLocation.TabIndex = 34;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.FormattingEnabled = true;
            this.cboWarehouse.Location = new System.Drawing.Point(134, 292);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(200, 24);
            this.cboWarehouse.TabIndex = 33;
            this.cboWarehouse.SelectedIndexChanged += new System.EventHandler(this.cboWarehouse_SelectedIndexChanged);
            // 
            // cboTax
            // 
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(134, 252);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(200, 24);
            this.cboTax.TabIndex = 32;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(134, 372);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(200, 23);
            this.txtRemark.TabIndex = 31;
            this.txtRemark.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(134, 212);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(200, 23);
            this.txtPercent.TabIndex = 30;
            this.txtPercent.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtPercent.TextForeColor = System.Drawing.Color.Empty;
            this.txtPercent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPercent.WaterMarkText = "";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(134, 172);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(200, 23);
            this.txtDiscount.TabIndex = 29;
            this.txtDiscount.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtDiscount.TextForeColor = System.Drawing.Color.Empty;
            this.txtDiscount.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDiscount.WaterMarkText = "";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(134, 122);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(200, 23);
            this.txtPrice.TabIndex = 28;
            this.txtPrice.TextBoxType = default(JALRABEX.Utility.ccTextBox.TextBoxTypeEnum);
            this.txtPrice.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrice.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrice.WaterMarkText = "";
            // 
            // chkSN
            // 
            this.chkSN.AutoSize = true;
            this.chkSN.BackColor = System.Drawing.Color.Transparent;
            this.chkSN.Location = new System.Drawing.Point(23, 84);
            this.chkSN.Name = "chkSN";
            this.chkSN.Size = new System.Drawing.Size(48, 20);
            this.chkSN.TabIndex = 37;
            this.chkSN.Text = "S/N";
            this.chkSN.UseVisualStyleBackColor = false;
            this.chkSN.Click += new System.EventHandler(this.chkSN_Click);
            // 
            // cboSN
            // 
            this.cboSN.FormattingEnabled = true;
            this.cboSN.Location = new System.Drawing.Point(134, 82);
            this.cboSN.Name = "cboSN";
            this.cboSN.Size = new System.Drawing.Size(200, 24);
            this.cboSN.TabIndex = 38;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(274, 497);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkItemPrice
            // 
            this.chkItemPrice.AutoSize = true;
            this.chkItemPrice.BackColor = System.Drawing.Color.Transparent;
            this.chkItemPrice.Location = new System.Drawing.Point(134, 147);
            this.chkItemPrice.Name = "chkItemPrice";
            this.chkItemPrice.Size = new System.Drawing.Size(191, 20);
            this.chkItemPrice.TabIndex = 40;
            this.chkItemPrice.Text = "Use Item Registration's Price";
            this.chkItemPrice.UseVisualStyleBackColor = false;
            this.chkItemPrice.Click += new System.EventHandler(this.chkItemPrice_Click);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 591);
            this.Controls.Add(this.chkItemPrice);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboSN);
            this.Controls.Add(this.chkSN);
            this.Controls.Add(this.cboJob);
            this.Controls.Add(this.chkJob);
            this.Controls.Add(this.cboLocation);
            this.Controls.Add(this.cboWarehouse);
            this.Controls.Add(this.cboTax);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtPercent);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.chkRemark);
            this.Controls.Add(this.chkLocation);
            this.Controls.Add(this.chkWarehouse);
            this.Controls.Add(this.chkTax);
            this.Controls.Add(this.chkPercent);
            this.Controls.Add(this.chkDiscount);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.cboItem);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Update";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ComboBox cboItem;
        private JALRABEX.Utility.ccCheckBox chkPrice;
        private JALRABEX.Utility.ccCheckBox chkDiscount;
        private JALRABEX.Utility.ccCheckBox chkPercent;
        private JALRABEX.Utility.ccCheckBox chkTax;
        private JALRABEX.Utility.ccCheckBox chkWarehouse;
        private JALRABEX.Utility.ccCheckBox chkLocation;
        private JALRABEX.Utility.ccCheckBox chkRemark;
        private JALRABEX.Utility.ccTextBox txtPrice;
        private JALRABEX.Utility.ccTextBox txtDiscount;
        private JALRABEX.Utility.ccTextBox txtPercent;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccComboBox cboTax;
        private JALRABEX.Utility.ccComboBox cboWarehouse;
        private JALRABEX.Utility.ccComboBox cboLocation;
        private JALRABEX.Utility.ccComboBox cboJob;
        private JALRABEX.Utility.ccCheckBox chkJob;
        private JALRABEX.Utility.ccCheckBox chkSN;
        private JALRABEX.Utility.ccComboBox cboSN;
        private System.Windows.Forms.Button btnClose;
        private JALRABEX.Utility.ccCheckBox chkItemPrice;
    }
}
