namespace JALRABEX.WinApp.frmRpt
{
     partial class frmRptReports
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptReports));
            this.trvReportsView = new System.Windows.Forms.TreeView();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.txtSearch = new JALRABEX.Utility.ccTextBox();
            this.SuspendLayout();
            // 
            // trvReportsView
            // 
            this.trvReportsView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trvReportsView.HideSelection = false;
            this.trvReportsView.Location = new System.Drawing.Point(1, 26);
            this.trvReportsView.Name = "trvReportsView";
            this.trvReportsView.Size = new System.Drawing.Size(300, 633);
            this.trvReportsView.TabIndex = 0;
            this.trvReportsView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvReportsView_AfterSelect);
            this.trvReportsView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvReportsView_NodeMouseClick);
            this.trvReportsView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trvReportsView_MouseClick);
            // 
            // pnlShow
            // 
            this.pnlShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShow.Location = new System.Drawing.Point(307, 3);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(674, 656);
            this.pnlShow.TabIndex = 8;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(1, 1);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 22);
            this.txtSearch.TabIndex = 9;
            this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearch.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearch.WaterMarkText = "[Quick Search]";
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // frmRptReports
            // 
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.pnlShow);
            this.Controls.Add(this.trvReportsView);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRptReports_FormClosing);
            this.Load += new System.EventHandler(this.frmRptReports_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView trvReportsView;
        private System.Windows.Forms.Panel pnlShow;
        private JALRABEX.Utility.ccTextBox txtSearch;
    }
}
