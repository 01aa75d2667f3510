namespace JALRABEX.WinApp.frmUI
{
    partial class frmChequeDialog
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
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.chkUpdate = new JALRABEX.Utility.ccCheckBox();
            this.chkReplace = new JALRABEX.Utility.ccCheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(15, 20);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(100, 20);
            this.lblPrefix.TabIndex = 0;
            this.lblPrefix.Text = "Prefix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(120, 17);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(260, 23);
            this.txtPrefix.TabIndex = 1;
            // 
            // lblNum
            // 
            this.lblNum.Location = new System.Drawing.Point(15, 55);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(100, 20);
            this.lblNum.TabIndex = 2;
            this.lblNum.Text = "Cheque No.";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(120, 52);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(260, 23);
            this.txtNum.TabIndex = 3;
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(15, 90);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 20);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Cheque Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(120, 87);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(260, 23);
            this.dtpDate.TabIndex = 5;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // chkUpdate
            // 
            this.chkUpdate.Location = new System.Drawing.Point(120, 122);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(260, 23);
            this.chkUpdate.TabIndex = 6;
            this.chkUpdate.Text = "Update cheque number";
            // 
            // chkReplace
            // 
            this.chkReplace.Location = new System.Drawing.Point(120, 157);
            this.chkReplace.Name = "chkReplace";
            this.chkReplace.Size = new System.Drawing.Size(260, 23);
            this.chkReplace.TabIndex = 7;
            this.chkReplace.Text = "Use cheque number as reference";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChequeDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 232);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkReplace);
            this.Controls.Add(this.chkUpdate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblPrefix);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChequeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cheque";
            this.Load += new System.EventHandler(this.frmChequeDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPrefix;
        private JALRABEX.Utility.ccTextBox txtPrefix;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private JALRABEX.Utility.ccCheckBox chkUpdate;
        private JALRABEX.Utility.ccCheckBox chkReplace;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
