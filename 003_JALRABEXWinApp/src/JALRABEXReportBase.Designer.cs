namespace JALRABEX.WinApp
{
    partial class JALRABEXReportBase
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
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            this.tabMain = new JALRABEX.Utility.ccTabControl();
            this.tpgPreview = new System.Windows.Forms.TabPage();
            this.tpgDetail = new System.Windows.Forms.TabPage();
            this.tabMain.SuspendLayout();
            this.tpgPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(896, 571);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 1001;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "RefreshRO";
            this.btnRefresh.ImageMouseLeave = "Refresh";
            this.btnRefresh.Location = new System.Drawing.Point(810, 571);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 1000;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabMain.Controls.Add(this.tpgPreview);
            this.tabMain.Controls.Add(this.tpgDetail);
            this.tabMain.Location = new System.Drawing.Point(-4, -28);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(992, 747);
            this.tabMain.TabIndex = 0;
            // 
            // tpgPreview
            // 
            this.tpgPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tpgPreview.Controls.Add(this.btnRefresh);
            this.tpgPreview.Controls.Add(this.btnPrint);
            this.tpgPreview.Location = new System.Drawing.Point(4, 28);
            this.tpgPreview.Name = "tpgPreview";
            this.tpgPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tpgPreview.Size = new System.Drawing.Size(984, 715);
            this.tpgPreview.TabIndex = 0;
            this.tpgPreview.Text = "Preview";
            this.tpgPreview.UseVisualStyleBackColor = true;
            // 
            // tpgDetail
            // 
            this.tpgDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tpgDetail.Location = new System.Drawing.Point(4, 25);
            this.tpgDetail.Name = "tpgDetail";
            this.tpgDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDetail.Size = new System.Drawing.Size(984, 718);
            this.tpgDetail.TabIndex = 1;
            this.tpgDetail.Text = "Detail";
            this.tpgDetail.UseVisualStyleBackColor = true;
            // 
            // JALRABEXReportBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "JALRABEXReportBase";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "JALRABEXReportBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JALRABEXReportBase_FormClosing);
            this.Load += new System.EventHandler(this.JALRABEXReportBase_Load);
            this.Shown += new System.EventHandler(this.JALRABEXReportBase_Shown);
            this.tabMain.ResumeLayout(false);
            this.tpgPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ccButton btnPrint;
        private JALRABEX.Utility.ccButton btnRefresh;
        private JALRABEX.Utility.ccTabControl tabMain;
        public System.Windows.Forms.TabPage tpgDetail;
        public System.Windows.Forms.TabPage tpgPreview;
    }
}
