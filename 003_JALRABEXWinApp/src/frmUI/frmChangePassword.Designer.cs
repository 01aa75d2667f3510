namespace JALRABEX.WinApp.frmUI
{
    partial class frmChangePassword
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
            this.lblOld = new System.Windows.Forms.Label();
            this.txtOld = new JALRABEX.Utility.ccTextBox();
            this.lblNew = new System.Windows.Forms.Label();
            this.txtNew = new JALRABEX.Utility.ccTextBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.txtConfirm = new JALRABEX.Utility.ccTextBox();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lblOld
            // 
            this.lblOld.Location = new System.Drawing.Point(15, 20);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(130, 20);
            this.lblOld.TabIndex = 0;
            this.lblOld.Text = "Current Password";
            // 
            // txtOld
            // 
            this.txtOld.Location = new System.Drawing.Point(150, 17);
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new System.Drawing.Size(170, 23);
            this.txtOld.TabIndex = 1;
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(15, 55);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(130, 20);
            this.lblNew.TabIndex = 2;
            this.lblNew.Text = "New Password";
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(150, 52);
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new System.Drawing.Size(170, 23);
            this.txtNew.TabIndex = 3;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Location = new System.Drawing.Point(15, 90);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(130, 20);
            this.lblConfirm.TabIndex = 4;
            this.lblConfirm.Text = "Confirm Password";
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(150, 87);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(170, 23);
            this.txtConfirm.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChangePassword
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 220);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtOld);
            this.Controls.Add(this.lblOld);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.Load += new System.EventHandler(this.frmChangePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOld;
        private JALRABEX.Utility.ccTextBox txtOld;
        private System.Windows.Forms.Label lblNew;
        private JALRABEX.Utility.ccTextBox txtNew;
        private System.Windows.Forms.Label lblConfirm;
        private JALRABEX.Utility.ccTextBox txtConfirm;
        private JALRABEX.Utility.ccButton btnOK;
        private JALRABEX.Utility.ccButton btnCancel;
    }
}
