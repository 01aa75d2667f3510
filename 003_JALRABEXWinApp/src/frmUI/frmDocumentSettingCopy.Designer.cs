namespace JALRABEX.WinApp.frmUI
{
    partial class frmDocumentSettingCopy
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
            this.cboCompany = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblLayout = new System.Windows.Forms.Label();
            this.cboLayout = new JALRABEX.Utility.ccComboBox();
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
            this.lblCompany.Text = "Copy From";
            // 
            // cboCompany
            // 
            this.cboCompany.Location = new System.Drawing.Point(120, 17);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(260, 24);
            this.cboCompany.TabIndex = 1;
            this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(15, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 20);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Document";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(120, 53);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(260, 24);
            this.cboType.TabIndex = 3;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblLayout
            // 
            this.lblLayout.Location = new System.Drawing.Point(15, 92);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(100, 20);
            this.lblLayout.TabIndex = 4;
            this.lblLayout.Text = "Layout";
            // 
            // cboLayout
            // 
            this.cboLayout.Location = new System.Drawing.Point(120, 89);
            this.cboLayout.Name = "cboLayout";
            this.cboLayout.Size = new System.Drawing.Size(260, 24);
            this.cboLayout.TabIndex = 5;
            this.cboLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDocumentSettingCopy
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 165);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboLayout);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboCompany);
            this.Controls.Add(this.lblCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocumentSettingCopy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Layout";
            this.Load += new System.EventHandler(this.frmDocumentSettingCopy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCompany;
        private JALRABEX.Utility.ccComboBox cboCompany;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblLayout;
        private JALRABEX.Utility.ccComboBox cboLayout;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
