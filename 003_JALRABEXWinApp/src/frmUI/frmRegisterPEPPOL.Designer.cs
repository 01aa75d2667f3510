namespace JALRABEX.WinApp.frmUI
{
    partial class frmRegisterPEPPOL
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
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new JALRABEX.Utility.ccTextBox();
            this.lblUEN = new System.Windows.Forms.Label();
            this.txtUEN = new JALRABEX.Utility.ccTextBox();
            this.lblPeppolId = new System.Windows.Forms.Label();
            this.txtPeppolId = new JALRABEX.Utility.ccTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(15, 20);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(100, 20);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(120, 17);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(260, 23);
            this.txtCompany.TabIndex = 1;
            // 
            // lblUEN
            // 
            this.lblUEN.Location = new System.Drawing.Point(15, 55);
            this.lblUEN.Name = "lblUEN";
            this.lblUEN.Size = new System.Drawing.Size(100, 20);
            this.lblUEN.TabIndex = 2;
            this.lblUEN.Text = "UEN";
            // 
            // txtUEN
            // 
            this.txtUEN.Location = new System.Drawing.Point(120, 52);
            this.txtUEN.Name = "txtUEN";
            this.txtUEN.Size = new System.Drawing.Size(260, 23);
            this.txtUEN.TabIndex = 3;
            // 
            // lblPeppolId
            // 
            this.lblPeppolId.Location = new System.Drawing.Point(15, 90);
            this.lblPeppolId.Name = "lblPeppolId";
            this.lblPeppolId.Size = new System.Drawing.Size(100, 20);
            this.lblPeppolId.TabIndex = 4;
            this.lblPeppolId.Text = "PEPPOL ID";
            // 
            // txtPeppolId
            // 
            this.txtPeppolId.Location = new System.Drawing.Point(120, 87);
            this.txtPeppolId.Name = "txtPeppolId";
            this.txtPeppolId.Size = new System.Drawing.Size(260, 23);
            this.txtPeppolId.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Check";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmRegisterPEPPOL
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 162);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPeppolId);
            this.Controls.Add(this.lblPeppolId);
            this.Controls.Add(this.txtUEN);
            this.Controls.Add(this.lblUEN);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterPEPPOL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PEPPOL Registration";
            this.Load += new System.EventHandler(this.frmRegisterPEPPOL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCompany;
        private JALRABEX.Utility.ccTextBox txtCompany;
        private System.Windows.Forms.Label lblUEN;
        private JALRABEX.Utility.ccTextBox txtUEN;
        private System.Windows.Forms.Label lblPeppolId;
        private JALRABEX.Utility.ccTextBox txtPeppolId;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
