namespace JALRABEX.WinApp.frmUI
{
    partial class frmItemPrice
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemPrice));
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.grdPrice = new JALRABEX.Utility.ccDataGridView();
            this.cPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBP = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCurrency = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUnitCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblCurrency3 = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.txtTax = new JALRABEX.Utility.ccTextBox();
            this.txtPrice = new JALRABEX.Utility.ccTextBox();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.btnItem = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 23);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Item Code :";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(95, 10);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(244, 23);
            this.txtCode.TabIndex = 3;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 45);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(80, 23);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Description :";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(95, 45);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(540, 95);
            this.txtDescription.TabIndex = 8;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // grdPrice
            // 
            this.grdPrice.AllowUserToResizeColumns = false;
            this.grdPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPriority,
            this.cBP,
            this.cJob,
            this.cMin,
            this.cMax,
            this.cCurrency,
            this.cUnitPrice,
            this.cUnitTax,
            this.cUnitCost});
            this.grdPrice.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdPrice.Location = new System.Drawing.Point(45, 225);
            this.grdPrice.Name = "grdPrice";
            this.grdPrice.RowHeadersWidth = 20;
            this.grdPrice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdPrice.Size = new System.Drawing.Size(590, 205);
            this.grdPrice.TabIndex = 29;
            this.grdPrice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPrice_CellEndEdit);
            this.grdPrice.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPrice_RowsAdded);
            // 
            // cPriority
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.cPriority.DefaultCellStyle = dataGridViewCellStyle1;
            this.cPriority.HeaderText = "Seq";
            this.cPriority.Name = "cPriority";
            this.cPriority.ReadOnly = true;
            this.cPriority.Width = 60;
            // 
            // cBP
            // 
            this.cBP.DropDownWidth = 200;
            this.cBP.HeaderText = "Business Partner";
            this.cBP.ListItemString = null;
            this.cBP.Name = "cBP";
            // 
            // cJob
            // 
            this.cJob.DropDownWidth = 200;
            this.cJob.HeaderText = "Job";
            this.cJob.ListItemString = null;
            this.cJob.Name = "cJob";
            // 
            // cMin
            // 
            this.cMin.HeaderText = "Min Qty";
            this.cMin.Name = "cMin";
            // 
            // cMax
            // 
            this.cMax.HeaderText = "Max Qty";
            this.cMax.Name = "cMax";
            // 
            // cCurrency
            // 
            this.cCurrency.DropDownWidth = 200;
            this.cCurrency.HeaderText = "Currency";
            this.cCurrency.ListItemString = null;
            this.cCurrency.Name = "cCurrency";
            // 
            // cUnitPrice
            // 
            this.cUnitPrice.HeaderText = "Unit Price";
            this.cUnitPrice.Name = "cUnitPrice";
            this.cUnitPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cUnitTax
            // 
            this.cUnitTax.HeaderText = "Unit Price With Tax";
            this.cUnitTax.Name = "cUnitTax";
            this.cUnitTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cUnitCost
            // 
            this.cUnitCost.HeaderText = "Unit Cost";
            this.cUnitCost.Name = "cUnitCost";
            this.cUnitCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "";
            this.btnEdit.ImageMouseEnter = "";
            this.btnEdit.ImageMouseLeave = "";
            this.btnEdit.Location = new System.Drawing.Point(469, 435);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 30;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(555, 435);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(275, 145);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(180, 23);
            this.lblTax.TabIndex = 33;
            this.lblTax.Text = "Default Price with Tax :";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(95, 145);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(180, 23);
            this.lblPrice.TabIndex = 32;
            this.lblPrice.Text = "Default Price :";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(455, 145);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(180, 23);
            this.lblCost.TabIndex = 34;
            this.lblCost.Text = "Default Cost :";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency3
            // 
            this.lblCurrency3.Location = new System.Drawing.Point(575, 170);
            this.lblCurrency3.Name = "lblCurrency3";
            this.lblCurrency3.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency3.TabIndex = 40;
            this.lblCurrency3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.Location = new System.Drawing.Point(395, 170);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency2.TabIndex = 38;
            this.lblCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.Location = new System.Drawing.Point(215, 170);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency1.TabIndex = 36;
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(275, 170);
            this.txtTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTax.MaxLength = 20;
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = true;
            this.txtTax.Size = new System.Drawing.Size(120, 23);
            this.txtTax.TabIndex = 39;
            this.txtTax.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTax.TextForeColor = System.Drawing.Color.Empty;
            this.txtTax.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTax.WaterMarkText = "";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(95, 170);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrice.MaxLength = 20;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(120, 23);
            this.txtPrice.TabIndex = 37;
            this.txtPrice.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPrice.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrice.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrice.WaterMarkText = "";
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(455, 170);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.MaxLength = 20;
            this.txtCost.Name = "txtCost";
            this.txtCost.ReadOnly = true;
            this.txtCost.Size = new System.Drawing.Size(120, 23);
            this.txtCost.TabIndex = 35;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCost.TextForeColor = System.Drawing.Color.Empty;
            this.txtCost.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCost.WaterMarkText = "";
            // 
            // btnItem
            // 
            this.btnItem.Location = new System.Drawing.Point(345, 9);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(25, 25);
            this.btnItem.TabIndex = 65;
            this.btnItem.Text = "S";
            this.btnItem.UseVisualStyleBackColor = true;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(10, 225);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(25, 25);
            this.btnInsert.TabIndex = 66;
            this.btnInsert.Text = "+";
            this.toolTip.SetToolTip(this.btnInsert, "Insert Row");
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(10, 260);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(25, 25);
            this.btnRemove.TabIndex = 67;
            this.btnRemove.Text = "-";
            this.toolTip.SetToolTip(this.btnRemove, "Remove Row");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsg.Location = new System.Drawing.Point(12, 435);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(451, 80);
            this.lblMsg.TabIndex = 70;
            this.lblMsg.Text = resources.GetString("lblMsg.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(42, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 23);
            this.label1.TabIndex = 71;
            this.label1.Text = "Rules :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.Location = new System.Drawing.Point(10, 405);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 73;
            this.toolTip.SetToolTip(this.btnDown, "Shift Down");
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.Location = new System.Drawing.Point(10, 370);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 72;
            this.toolTip.SetToolTip(this.btnUp, "Shift Up");
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // frmItemPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 521);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnItem);
            this.Controls.Add(this.lblCurrency3);
            this.Controls.Add(this.lblCurrency2);
            this.Controls.Add(this.lblCurrency1);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdPrice);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemPrice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Item Price";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemPrice_FormClosing);
            this.Load += new System.EventHandler(this.frmItemPrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private JALRABEX.Utility.ccDataGridView grdPrice;
        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnCancel;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblCurrency3;
        private System.Windows.Forms.Label lblCurrency2;
        private System.Windows.Forms.Label lblCurrency1;
        private JALRABEX.Utility.ccTextBox txtTax;
        private JALRABEX.Utility.ccTextBox txtPrice;
        private JALRABEX.Utility.ccTextBox txtCost;
        private System.Windows.Forms.Button btnItem;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPriority;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cBP;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMax;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitCost;
    }
}
