namespace JALRABEX.WinApp.frmUI
{
    partial class frmChequeAdvance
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
            this.grdAlign = new JALRABEX.Utility.ccDataGridView();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdAlign)).BeginInit();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(15, 352);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(400, 20);
            this.lblInfo.TabIndex = 10;
            // 
            // grdAlign
            // 
            this.grdAlign.Location = new System.Drawing.Point(15, 17);
            this.grdAlign.Name = "grdAlign";
            this.grdAlign.Size = new System.Drawing.Size(670, 320);
            this.grdAlign.TabIndex = 0;
            this.grdAlign.AllowUserToAddRows = false;
            this.grdAlign.AllowUserToDeleteRows = false;
            this.grdAlign.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdAlign.ReadOnly = false;
            this.grdAlign.RowHeadersVisible = false;
            // 
            // btnStandard
            // 
            this.btnStandard.Location = new System.Drawing.Point(448, 349);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(75, 25);
            this.btnStandard.TabIndex = 1;
            this.btnStandard.Text = "Standard";
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(529, 349);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(610, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChequeAdvance
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 389);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStandard);
            this.Controls.Add(this.grdAlign);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChequeAdvance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advance Cheque Setting";
            this.Load += new System.EventHandler(this.frmChequeAdvance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAlign)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private JALRABEX.Utility.ccDataGridView grdAlign;
        private System.Windows.Forms.Button btnStandard;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
