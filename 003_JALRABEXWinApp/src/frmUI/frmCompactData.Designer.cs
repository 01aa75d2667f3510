namespace JALRABEX.WinApp.frmUI
{
    partial class frmCompactData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompactData));
            this.btnCompact = new JALRABEX.Utility.ccButton();
            this.btnClose = new JALRABEX.Utility.ccButton();
            this.lstType = new System.Windows.Forms.ListBox();
            this.lstDocu = new System.Windows.Forms.ListBox();
            this.txtSearch = new JALRABEX.Utility.ccTextBox();
            this.SuspendLayout();
            // 
            // btnCompact
            // 
            this.btnCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCompact.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnCompact.ImageDisabled = "";
            this.btnCompact.ImageMouseEnter = "SaveRO";
            this.btnCompact.ImageMouseLeave = "Save";
            this.btnCompact.Location = new System.Drawing.Point(172, 263);
            this.btnCompact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCompact.Name = "btnCompact";
            this.btnCompact.Size = new System.Drawing.Size(80, 80);
            this.btnCompact.TabIndex = 6;
            this.btnCompact.Text = "Compact";
            this.btnCompact.UseVisualStyleBackColor = true;
            this.btnCompact.Click += new System.EventHandler(this.btnCompact_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnClose.ImageDisabled = "";
            this.btnClose.ImageMouseEnter = "CancelRO";
            this.btnClose.ImageMouseLeave = "Cancel";
            this.btnClose.Location = new System.Drawing.Point(258, 263);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lstType
            // 
            this.lstType.FormattingEnabled = true;
            this.lstType.ItemHeight = 16;
            this.lstType.Location = new System.Drawing.Point(12, 12);
            this.lstType.Name = "lstType";
            this.lstType.Size = new System.Drawing.Size(160, 244);
            this.lstType.TabIndex = 8;
            this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
            // 
            // lstDocu
            // 
            this.lstDocu.FormattingEnabled = true;
            this.lstDocu.ItemHeight = 16;
            this.lstDocu.Location = new System.Drawing.Point(178, 44);
            this.lstDocu.Name = "lstDocu";
            this.lstDocu.Size = new System.Drawing.Size(160, 212);
            this.lstDocu.TabIndex = 9;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSearch.Location = new System.Drawing.Point(178, 12);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSearch.MaxLength = 20;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(160, 21);
            this.txtSearch.TabIndex = 10;
            this.txtSearch.Tag = "";
            this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearch.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearch.WaterMarkText = "[Quick Search]";
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            this.txtSearch.Validated += new System.EventHandler(this.txtSearch_Validated);
            // 
            // frmCompactData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 352);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lstDocu);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCompact);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCompactData";
            this.ShowIcon = false;
            this.Text = "Compact Database";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCompactData_FormClosing);
            this.Load += new System.EventHandler(this.frmCompactData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Utility.ccButton btnCompact;
        private Utility.ccButton btnClose;
        private System.Windows.Forms.ListBox lstType;
        private System.Windows.Forms.ListBox lstDocu;
        private Utility.ccTextBox txtSearch;
    }
}
