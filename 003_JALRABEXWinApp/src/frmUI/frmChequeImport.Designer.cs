namespace JALRABEX.WinApp.frmUI
{
    partial class frmChequeImport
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
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnGetReport = new System.Windows.Forms.Button();
            this.lstReport = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(544, 568);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 80);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetReport.Location = new System.Drawing.Point(544, 479);
            this.btnGetReport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGetReport.Name = "btnGetReport";
            this.btnGetReport.Size = new System.Drawing.Size(80, 80);
            this.btnGetReport.TabIndex = 5;
            this.btnGetReport.Text = "Get Cheque";
            this.btnGetReport.UseVisualStyleBackColor = true;
            this.btnGetReport.Click += new System.EventHandler(this.btnGetReport_Click);
            // 
            // lstReport
            // 
            this.lstReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstReport.FormattingEnabled = true;
            this.lstReport.Location = new System.Drawing.Point(10, 10);
            this.lstReport.Name = "lstReport";
            this.lstReport.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstReport.Size = new System.Drawing.Size(520, 628);
            this.lstReport.TabIndex = 3;
            // 
            // frmChequeImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 662);
            this.Controls.Add(this.lstReport);
            this.Controls.Add(this.btnGetReport);
            this.Controls.Add(this.btnUpdate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmChequeImport";
            this.ShowIcon = false;
            this.Text = "Cheque Setting Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRptSysUpdate_FormClosing);
            this.Load += new System.EventHandler(this.frmRptSysUpdate_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnGetReport;
        private System.Windows.Forms.ListBox lstReport;
    }
}
