namespace JALRABEX.WinApp.frmUI
{
    partial class frmPeppolCredit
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
            this.lblCredit = new System.Windows.Forms.Label();
            this.txtCredit = new JALRABEX.Utility.ccTextBox();
            this.lblExpire = new System.Windows.Forms.Label();
            this.txtExpire = new JALRABEX.Utility.ccTextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new JALRABEX.Utility.ccTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(15, 20);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(100, 20);
            this.lblCredit.TabIndex = 0;
            this.lblCredit.Text = "Credit";
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(120, 17);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(260, 23);
            this.txtCredit.TabIndex = 1;
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExpire
            // 
            this.lblExpire.Location = new System.Drawing.Point(15, 55);
            this.lblExpire.Name = "lblExpire";
            this.lblExpire.Size = new System.Drawing.Size(100, 20);
            this.lblExpire.TabIndex = 2;
            this.lblExpire.Text = "Expire Date";
            // 
            // txtExpire
            // 
            this.txtExpire.Location = new System.Drawing.Point(120, 52);
            this.txtExpire.Name = "txtExpire";
            this.txtExpire.Size = new System.Drawing.Size(260, 23);
            this.txtExpire.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(15, 90);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(100, 20);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(120, 87);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(260, 23);
            this.txtStatus.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(305, 122);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPeppolCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 162);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtExpire);
            this.Controls.Add(this.lblExpire);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.lblCredit);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPeppolCredit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PEPPOL Credit";
            this.Load += new System.EventHandler(this.frmPeppolCredit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCredit;
        private JALRABEX.Utility.ccTextBox txtCredit;
        private System.Windows.Forms.Label lblExpire;
        private JALRABEX.Utility.ccTextBox txtExpire;
        private System.Windows.Forms.Label lblStatus;
        private JALRABEX.Utility.ccTextBox txtStatus;
        private System.Windows.Forms.Button btnClose;
    }
}
