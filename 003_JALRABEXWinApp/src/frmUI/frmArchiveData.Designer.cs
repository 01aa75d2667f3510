namespace JALRABEX.WinApp.frmUI
{
    partial class frmArchiveData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArchiveData));
            this.btnArchive = new JALRABEX.Utility.ccButton();
            this.btnClose = new JALRABEX.Utility.ccButton();
            this.txtFY = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.btnArchive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnArchive.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnArchive.ImageDisabled = "";
            this.btnArchive.ImageMouseEnter = "SaveRO";
            this.btnArchive.ImageMouseLeave = "Save";
            this.btnArchive.Location = new System.Drawing.Point(115, 61);
            this.btnArchive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(80, 80);
            this.btnArchive.TabIndex = 6;
            this.btnArchive.Text = "Archive";
            this.btnArchive.UseVisualStyleBackColor = true;
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnClose.ImageDisabled = "";
            this.btnClose.ImageMouseEnter = "CancelRO";
            this.btnClose.ImageMouseLeave = "Cancel";
            this.btnClose.Location = new System.Drawing.Point(211, 61);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.txtFY.Location = new System.Drawing.Point(12, 31);
            this.txtFY.Name = "txtFY";
            this.txtFY.ReadOnly = true;
            this.txtFY.Size = new System.Drawing.Size(279, 23);
            this.txtFY.TabIndex = 8;
            this.txtFY.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtFY.TextForeColor = System.Drawing.Color.Empty;
            this.txtFY.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFY.WaterMarkText = "";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Financial Year:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFY);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnArchive);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmArchiveData";
            this.ShowIcon = false;
            this.Text = "Archive Data";
            this.Load += new System.EventHandler(this.frmArchiveData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private JALRABEX.Utility.ccButton btnArchive;
        private JALRABEX.Utility.ccButton btnClose;
        private JALRABEX.Utility.ccTextBox txtFY;
        private System.Windows.Forms.Label label1;
    }
}
