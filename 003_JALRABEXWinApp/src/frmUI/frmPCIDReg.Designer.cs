namespace JALRABEX.WinApp.frmUI
{
    partial class frmPCIDReg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPCIDReg));
            this.lblPCStatus = new System.Windows.Forms.Label();
            this.txtPCStatus = new System.Windows.Forms.TextBox();
            this.lblPCCount = new System.Windows.Forms.Label();
            this.lblUsedPCCount = new System.Windows.Forms.Label();
            this.txtPCCount = new System.Windows.Forms.TextBox();
            this.txtUsedPCCount = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPCStatus
            // 
            this.lblPCStatus.AutoSize = true;
            this.lblPCStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPCStatus.Location = new System.Drawing.Point(13, 16);
            this.lblPCStatus.Name = "lblPCStatus";
            this.lblPCStatus.Size = new System.Drawing.Size(57, 13);
            this.lblPCStatus.TabIndex = 0;
            this.lblPCStatus.Text = "PC Status:";
            // 
            // txtPCStatus
            // 
            this.txtPCStatus.Enabled = false;
            this.txtPCStatus.Location = new System.Drawing.Point(120, 13);
            this.txtPCStatus.Name = "txtPCStatus";
            this.txtPCStatus.Size = new System.Drawing.Size(325, 20);
            this.txtPCStatus.TabIndex = 1;
            // 
            // lblPCCount
            // 
            this.lblPCCount.AutoSize = true;
            this.lblPCCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPCCount.Location = new System.Drawing.Point(13, 59);
            this.lblPCCount.Name = "lblPCCount";
            this.lblPCCount.Size = new System.Drawing.Size(101, 13);
            this.lblPCCount.TabIndex = 2;
            this.lblPCCount.Text = "No. of PC Licenses:";
            // 
            // lblUsedPCCount
            // 
            this.lblUsedPCCount.AutoSize = true;
            this.lblUsedPCCount.BackColor = System.Drawing.Color.Transparent;
            this.lblUsedPCCount.Location = new System.Drawing.Point(212, 59);
            this.lblUsedPCCount.Name = "lblUsedPCCount";
            this.lblUsedPCCount.Size = new System.Drawing.Size(97, 13);
            this.lblUsedPCCount.TabIndex = 3;
            this.lblUsedPCCount.Text = "Used PC Licenses:";
            // 
            // txtPCCount
            // 
            this.txtPCCount.Enabled = false;
            this.txtPCCount.Location = new System.Drawing.Point(120, 56);
            this.txtPCCount.Name = "txtPCCount";
            this.txtPCCount.Size = new System.Drawing.Size(59, 20);
            this.txtPCCount.TabIndex = 4;
            // 
            // txtUsedPCCount
            // 
            this.txtUsedPCCount.Enabled = false;
            this.txtUsedPCCount.Location = new System.Drawing.Point(319, 56);
            this.txtUsedPCCount.Name = "txtUsedPCCount";
            this.txtUsedPCCount.Size = new System.Drawing.Size(59, 20);
            this.txtUsedPCCount.TabIndex = 5;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(304, 88);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(80, 80);
            this.btnRegister.TabIndex = 8;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(390, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPCIDReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 178);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.txtUsedPCCount);
            this.Controls.Add(this.txtPCCount);
            this.Controls.Add(this.lblUsedPCCount);
            this.Controls.Add(this.lblPCCount);
            this.Controls.Add(this.txtPCStatus);
            this.Controls.Add(this.lblPCStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPCIDReg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PC ID Registration / Un-Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPCIDReg_FormClosing);
            this.Load += new System.EventHandler(this.frmPCIDReg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPCStatus;
        private System.Windows.Forms.TextBox txtPCStatus;
        private System.Windows.Forms.Label lblPCCount;
        private System.Windows.Forms.Label lblUsedPCCount;
        private System.Windows.Forms.TextBox txtPCCount;
        private System.Windows.Forms.TextBox txtUsedPCCount;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnCancel;
    }
}
