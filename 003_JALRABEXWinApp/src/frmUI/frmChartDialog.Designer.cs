namespace JALRABEX.WinApp.frmUI
{
    partial class frmChartDialog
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
            this.lblChart = new System.Windows.Forms.Label();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblChart
            // 
            this.lblChart.Location = new System.Drawing.Point(15, 20);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(100, 20);
            this.lblChart.TabIndex = 0;
            this.lblChart.Text = "Account";
            // 
            // cboChart
            // 
            this.cboChart.Location = new System.Drawing.Point(120, 17);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(260, 24);
            this.cboChart.TabIndex = 1;
            this.cboChart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 53);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChartDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 93);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboChart);
            this.Controls.Add(this.lblChart);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChartDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account";
            this.Load += new System.EventHandler(this.frmChartDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
