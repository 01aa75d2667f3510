namespace JALRABEX.WinApp.frmUI
{
    partial class frmEmailSetting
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
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new JALRABEX.Utility.ccTextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(15, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 20);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Email For";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(120, 17);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(425, 24);
            this.cboType.TabIndex = 1;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(15, 56);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Sender Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 53);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(425, 23);
            this.txtName.TabIndex = 3;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(15, 91);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(100, 20);
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Sender Email";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(120, 88);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(425, 23);
            this.txtAddress.TabIndex = 5;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(15, 126);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(100, 20);
            this.lblSubject.TabIndex = 6;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(120, 123);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(425, 23);
            this.txtSubject.TabIndex = 7;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(15, 161);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(100, 20);
            this.lblContent.TabIndex = 8;
            this.lblContent.Text = "Content";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(120, 158);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(425, 200);
            this.txtContent.TabIndex = 9;
            this.txtContent.Multiline = true;
            this.txtContent.AcceptsReturn = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(389, 370);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Save";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(470, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEmailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 410);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmailSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Setting";
            this.Load += new System.EventHandler(this.frmEmailSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblAddress;
        private JALRABEX.Utility.ccTextBox txtAddress;
        private System.Windows.Forms.Label lblSubject;
        private JALRABEX.Utility.ccTextBox txtSubject;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
