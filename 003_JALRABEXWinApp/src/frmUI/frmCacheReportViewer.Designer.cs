namespace JALRABEX.WinApp.frmUI
{
    partial class frmCacheReportViewer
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
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.TabIndex = 0;
            // 
            // frmCacheReportViewer
            // 
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.reportViewer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(-2000, -2000);
            this.Name = "frmCacheReportViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmCacheReportViewer";
            this.Load += new System.EventHandler(this.frmCacheReportViewer_Load);
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ccReportViewer reportViewer;
    }
}
