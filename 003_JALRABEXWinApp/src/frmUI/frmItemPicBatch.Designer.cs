namespace JALRABEX.WinApp.frmUI
{
    partial class frmItemPicBatch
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
            this.btnUpdate = new JALRABEX.Utility.ccButton();
            this.radPartial = new System.Windows.Forms.RadioButton();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.cboLike = new JALRABEX.Utility.ccComboBox();
            this.chkAll = new JALRABEX.Utility.ccCheckBox();
            this.radFull = new System.Windows.Forms.RadioButton();
            this.cboTo = new JALRABEX.Utility.ccComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboFrom = new JALRABEX.Utility.ccComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnLocation = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkClear = new JALRABEX.Utility.ccCheckBox();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageDisabled = "";
            this.btnUpdate.ImageMouseEnter = "SaveRO";
            this.btnUpdate.ImageMouseLeave = "Save";
            this.btnUpdate.Location = new System.Drawing.Point(481, 126);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 80);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // radPartial
            // 
            this.radPartial.AutoSize = true;
            this.radPartial.BackColor = System.Drawing.Color.Transparent;
            this.radPartial.Location = new System.Drawing.Point(20, 50);
            this.radPartial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPartial.Name = "radPartial";
            this.radPartial.Size = new System.Drawing.Size(99, 20);
            this.radPartial.TabIndex = 1;
            this.radPartial.Text = "Partial Name";
            this.radPartial.UseVisualStyleBackColor = false;
            // 
            // grpType
            // 
            this.grpType.BackColor = System.Drawing.Color.Transparent;
            this.grpType.Controls.Add(this.cboLike);
            this.grpType.Controls.Add(this.chkAll);
            this.grpType.Controls.Add(this.radPartial);
            this.grpType.Controls.Add(this.radFull);
            this.grpType.Location = new System.Drawing.Point(23, 99);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(363, 107);
            this.grpType.TabIndex = 4;
            this.grpType.TabStop = false;
            this.grpType.Text = "Update Condition";
            // 
            // cboLike
            // 
            this.cboLike.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLike.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLike.FormattingEnabled = true;
            this.cboLike.Items.AddRange(new object[] {
            "Starting With Picture Name",
            "Ending With Picture Name",
            "Contain Picture Name"});
            this.cboLike.Location = new System.Drawing.Point(125, 50);
            this.cboLike.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboLike.Name = "cboLike";
            this.cboLike.Size = new System.Drawing.Size(232, 24);
            this.cboLike.TabIndex = 2;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.Transparent;
            this.chkAll.Location = new System.Drawing.Point(20, 77);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(89, 20);
            this.chkAll.TabIndex = 3;
            this.chkAll.Text = "Update All ";
            this.chkAll.UseVisualStyleBackColor = false;
            // 
            // radFull
            // 
            this.radFull.AutoSize = true;
            this.radFull.BackColor = System.Drawing.Color.Transparent;
            this.radFull.Checked = true;
            this.radFull.Location = new System.Drawing.Point(20, 23);
            this.radFull.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radFull.Name = "radFull";
            this.radFull.Size = new System.Drawing.Size(83, 20);
            this.radFull.TabIndex = 0;
            this.radFull.TabStop = true;
            this.radFull.Text = "Full Name";
            this.radFull.UseVisualStyleBackColor = false;
            // 
            // cboTo
            // 
            this.cboTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTo.FormattingEnabled = true;
            this.cboTo.Location = new System.Drawing.Point(247, 68);
            this.cboTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new System.Drawing.Size(150, 24);
            this.cboTo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(244, 48);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 34;
            this.lblTo.Text = "To";
            // 
            // cboFrom
            // 
            this.cboFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFrom.FormattingEnabled = true;
            this.cboFrom.Location = new System.Drawing.Point(23, 68);
            this.cboFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboFrom.Name = "cboFrom";
            this.cboFrom.Size = new System.Drawing.Size(150, 24);
            this.cboFrom.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(20, 48);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 32;
            this.lblFrom.Text = "From";
            // 
            // lblLocation
            // 
            this.lblLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(20, 20);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(49, 16);
            this.lblLocation.TabIndex = 22;
            this.lblLocation.Text = "Folder:";
            // 
            // txtLocation
            // 
            this.txtLocation.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtLocation.Location = new System.Drawing.Point(75, 17);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(450, 23);
            this.txtLocation.TabIndex = 5;
            // 
            // btnLocation
            // 
            this.btnLocation.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnLocation.Location = new System.Drawing.Point(531, 13);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(30, 30);
            this.btnLocation.TabIndex = 0;
            this.btnLocation.Text = "...";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // chkClear
            // 
            this.chkClear.AutoSize = true;
            this.chkClear.BackColor = System.Drawing.Color.Transparent;
            this.chkClear.Location = new System.Drawing.Point(461, 70);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(100, 20);
            this.chkClear.TabIndex = 3;
            this.chkClear.Text = "Clear Picture";
            this.chkClear.UseVisualStyleBackColor = false;
            this.chkClear.Click += new System.EventHandler(this.chkClear_Click);
            // 
            // frmItemPicBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 218);
            this.Controls.Add(this.chkClear);
            this.Controls.Add(this.cboTo);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.cboFrom);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.btnUpdate);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmItemPicBatch";
            this.ShowIcon = false;
            this.Text = "Item Picture Batch Update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Utility.ccButton btnUpdate;
        private System.Windows.Forms.RadioButton radPartial;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton radFull;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnLocation;
        private Utility.ccCheckBox chkAll;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Utility.ccComboBox cboTo;
        private System.Windows.Forms.Label lblTo;
        private Utility.ccComboBox cboFrom;
        private System.Windows.Forms.Label lblFrom;
        private Utility.ccCheckBox chkClear;
        private Utility.ccComboBox cboLike;

    }
}
