namespace JALRABEX.WinApp.frmUI
{
    partial class frmLogin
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
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new JALRABEX.Utility.ccTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new JALRABEX.Utility.ccTextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnLogin = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.pnlDefault = new System.Windows.Forms.Panel();
            this.lblDefault = new System.Windows.Forms.Label();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(15, 25);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(80, 20);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "User ID";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(100, 22);
            this.txtUser.MaxLength = 50;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(185, 23);
            this.txtUser.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(15, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(185, 23);
            this.txtPassword.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(15, 95);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(270, 20);
            this.lblVersion.TabIndex = 4;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(115, 130);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 80);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlDefault
            // 
            this.pnlDefault.Controls.Add(this.lblDefault);
            this.pnlDefault.Location = new System.Drawing.Point(300, 15);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new System.Drawing.Size(285, 195);
            this.pnlDefault.TabIndex = 7;
            // 
            // lblDefault
            // 
            this.lblDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.TabIndex = 0;
            this.lblDefault.Text = "The Admin user still has its default password.\r\n\r\nPlease change it after you log in (User Access > Change Password), so that nobody else can log in as Admin.";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 225);
            this.Controls.Add(this.pnlDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.pnlDefault.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUser;
        private JALRABEX.Utility.ccTextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private JALRABEX.Utility.ccTextBox txtPassword;
        private System.Windows.Forms.Label lblVersion;
        private JALRABEX.Utility.ccButton btnLogin;
        private JALRABEX.Utility.ccButton btnCancel;
        private System.Windows.Forms.Panel pnlDefault;
        private System.Windows.Forms.Label lblDefault;
    }
}
