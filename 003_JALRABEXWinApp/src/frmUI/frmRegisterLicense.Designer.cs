namespace JALRABEX.WinApp.frmUI
{
    partial class frmRegisterLicense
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
            this.lblLicensedTo = new System.Windows.Forms.Label();
            this.txtLicensedTo = new JALRABEX.Utility.ccTextBox();
            this.lblProductKey = new System.Windows.Forms.Label();
            this.txtProductKey = new JALRABEX.Utility.ccTextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnRegister = new JALRABEX.Utility.ccButton();
            this.btnClose = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lblLicensedTo
            // 
            this.lblLicensedTo.Location = new System.Drawing.Point(15, 20);
            this.lblLicensedTo.Name = "lblLicensedTo";
            this.lblLicensedTo.Size = new System.Drawing.Size(100, 20);
            this.lblLicensedTo.TabIndex = 0;
            this.lblLicensedTo.Text = "Licensed To";
            // 
            // txtLicensedTo
            // 
            this.txtLicensedTo.Location = new System.Drawing.Point(120, 17);
            this.txtLicensedTo.Name = "txtLicensedTo";
            this.txtLicensedTo.Size = new System.Drawing.Size(280, 23);
            this.txtLicensedTo.TabIndex = 1;
            // 
            // lblProductKey
            // 
            this.lblProductKey.Location = new System.Drawing.Point(15, 55);
            this.lblProductKey.Name = "lblProductKey";
            this.lblProductKey.Size = new System.Drawing.Size(100, 20);
            this.lblProductKey.TabIndex = 2;
            this.lblProductKey.Text = "Product Key";
            // 
            // txtProductKey
            // 
            this.txtProductKey.Location = new System.Drawing.Point(120, 52);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.Size = new System.Drawing.Size(280, 23);
            this.txtProductKey.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(15, 90);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(210, 80);
            this.lblInfo.TabIndex = 4;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(230, 90);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(80, 80);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(320, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmRegisterLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 185);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtProductKey);
            this.Controls.Add(this.lblProductKey);
            this.Controls.Add(this.txtLicensedTo);
            this.Controls.Add(this.lblLicensedTo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.Load += new System.EventHandler(this.frmRegisterLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLicensedTo;
        private JALRABEX.Utility.ccTextBox txtLicensedTo;
        private System.Windows.Forms.Label lblProductKey;
        private JALRABEX.Utility.ccTextBox txtProductKey;
        private System.Windows.Forms.Label lblInfo;
        private JALRABEX.Utility.ccButton btnRegister;
        private JALRABEX.Utility.ccButton btnClose;
    }
}
