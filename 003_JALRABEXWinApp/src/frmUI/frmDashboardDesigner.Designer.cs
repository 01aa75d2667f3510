namespace JALRABEX.WinApp.frmUI
{
    partial class frmDashboardDesigner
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
            this.grdMonth = new JALRABEX.Utility.ccDataGridView();
            this.grdBalance = new JALRABEX.Utility.ccDataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).BeginInit();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(15, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(500, 17);
            this.lblInfo.TabIndex = 10;
            // 
            // grdMonth
            // 
            this.grdMonth.Location = new System.Drawing.Point(15, 17);
            this.grdMonth.Name = "grdMonth";
            this.grdMonth.Size = new System.Drawing.Size(610, 300);
            this.grdMonth.TabIndex = 0;
            this.grdMonth.AllowUserToAddRows = false;
            this.grdMonth.AllowUserToDeleteRows = false;
            this.grdMonth.ReadOnly = true;
            this.grdMonth.RowHeadersVisible = false;
            this.grdMonth.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // grdBalance
            // 
            this.grdBalance.Location = new System.Drawing.Point(15, 329);
            this.grdBalance.Name = "grdBalance";
            this.grdBalance.Size = new System.Drawing.Size(610, 110);
            this.grdBalance.TabIndex = 1;
            this.grdBalance.AllowUserToAddRows = false;
            this.grdBalance.AllowUserToDeleteRows = false;
            this.grdBalance.ReadOnly = true;
            this.grdBalance.RowHeadersVisible = false;
            this.grdBalance.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(469, 451);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(550, 451);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDashboardDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 491);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdBalance);
            this.Controls.Add(this.grdMonth);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDashboardDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Management Dashboard";
            this.Load += new System.EventHandler(this.frmDashboardDesigner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private JALRABEX.Utility.ccDataGridView grdMonth;
        private JALRABEX.Utility.ccDataGridView grdBalance;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnClose;
    }
}
