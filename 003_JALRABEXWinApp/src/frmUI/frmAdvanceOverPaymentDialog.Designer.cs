namespace JALRABEX.WinApp.frmUI
{
    partial class frmAdvanceOverPaymentDialog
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
            this.lblDocument = new System.Windows.Forms.Label();
            this.txtDocument = new JALRABEX.Utility.ccTextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtReference = new JALRABEX.Utility.ccTextBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.cboJob = new JALRABEX.Utility.ccComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDocument
            // 
            this.lblDocument.Location = new System.Drawing.Point(15, 20);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(100, 20);
            this.lblDocument.TabIndex = 0;
            this.lblDocument.Text = "Document";
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(120, 17);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Size = new System.Drawing.Size(260, 23);
            this.txtDocument.TabIndex = 1;
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(15, 55);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(100, 20);
            this.lblReference.TabIndex = 2;
            this.lblReference.Text = "Reference";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(120, 52);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(260, 23);
            this.txtReference.TabIndex = 3;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Location = new System.Drawing.Point(15, 90);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(100, 20);
            this.lblCurrency.TabIndex = 4;
            this.lblCurrency.Text = "Currency";
            // 
            // cboCurrency
            // 
            this.cboCurrency.Location = new System.Drawing.Point(120, 87);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(260, 24);
            this.cboCurrency.TabIndex = 5;
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(15, 126);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(100, 20);
            this.lblExchange.TabIndex = 6;
            this.lblExchange.Text = "Exchange Rate";
            // 
            // txtExchange
            // 
            this.txtExchange.Location = new System.Drawing.Point(120, 123);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(260, 23);
            this.txtExchange.TabIndex = 7;
            this.txtExchange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblJob
            // 
            this.lblJob.Location = new System.Drawing.Point(15, 161);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(100, 20);
            this.lblJob.TabIndex = 8;
            this.lblJob.Text = "Job";
            // 
            // cboJob
            // 
            this.cboJob.Location = new System.Drawing.Point(120, 158);
            this.cboJob.Name = "cboJob";
            this.cboJob.Size = new System.Drawing.Size(260, 24);
            this.cboJob.TabIndex = 9;
            this.cboJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAdvanceOverPaymentDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 234);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboJob);
            this.Controls.Add(this.lblJob);
            this.Controls.Add(this.txtExchange);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboCurrency);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtDocument);
            this.Controls.Add(this.lblDocument);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvanceOverPaymentDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advance / Over Payment";
            this.Load += new System.EventHandler(this.frmAdvanceOverPaymentDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDocument;
        private JALRABEX.Utility.ccTextBox txtDocument;
        private System.Windows.Forms.Label lblReference;
        private JALRABEX.Utility.ccTextBox txtReference;
        private System.Windows.Forms.Label lblCurrency;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private System.Windows.Forms.Label lblJob;
        private JALRABEX.Utility.ccComboBox cboJob;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
