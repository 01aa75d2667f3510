namespace JALRABEX.WinApp.frmUI
{
    partial class frmPeppolCheck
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
            this.lblUEN = new System.Windows.Forms.Label();
            this.txtUEN = new JALRABEX.Utility.ccTextBox();
            this.lblPeppolId = new System.Windows.Forms.Label();
            this.txtPeppolId = new JALRABEX.Utility.ccTextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.txtResult = new JALRABEX.Utility.ccTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUEN
            // 
            this.lblUEN.Location = new System.Drawing.Point(15, 20);
            this.lblUEN.Name = "lblUEN";
            this.lblUEN.Size = new System.Drawing.Size(100, 20);
            this.lblUEN.TabIndex = 0;
            this.lblUEN.Text = "UEN";
            // 
            // txtUEN
            // 
            this.txtUEN.Location = new System.Drawing.Point(120, 17);
            this.txtUEN.Name = "txtUEN";
            this.txtUEN.Size = new System.Drawing.Size(260, 23);
            this.txtUEN.TabIndex = 1;
            // 
            // lblPeppolId
            // 
            this.lblPeppolId.Location = new System.Drawing.Point(15, 55);
            this.lblPeppolId.Name = "lblPeppolId";
            this.lblPeppolId.Size = new System.Drawing.Size(100, 20);
            this.lblPeppolId.TabIndex = 2;
            this.lblPeppolId.Text = "PEPPOL ID";
            // 
            // txtPeppolId
            // 
            this.txtPeppolId.Location = new System.Drawing.Point(120, 52);
            this.txtPeppolId.Name = "txtPeppolId";
            this.txtPeppolId.Size = new System.Drawing.Size(260, 23);
            this.txtPeppolId.TabIndex = 3;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(15, 90);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(100, 20);
            this.lblResult.TabIndex = 4;
            this.lblResult.Text = "Result";
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(120, 87);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(260, 23);
            this.txtResult.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Use ID";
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
            // frmPeppolCheck
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 162);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.txtPeppolId);
            this.Controls.Add(this.lblPeppolId);
            this.Controls.Add(this.txtUEN);
            this.Controls.Add(this.lblUEN);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPeppolCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PEPPOL Check";
            this.Load += new System.EventHandler(this.frmPeppolCheck_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUEN;
        private JALRABEX.Utility.ccTextBox txtUEN;
        private System.Windows.Forms.Label lblPeppolId;
        private JALRABEX.Utility.ccTextBox txtPeppolId;
        private System.Windows.Forms.Label lblResult;
        private JALRABEX.Utility.ccTextBox txtResult;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
