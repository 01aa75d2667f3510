namespace JALRABEX.WinApp
{
    partial class frmNotification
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotification));
            this.wbNews = new System.Windows.Forms.WebBrowser();
            this.tsNews = new System.Windows.Forms.ToolStrip();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.chkDNST = new JALRABEX.Utility.ccCheckBox();
            this.SuspendLayout();
            // 
            // wbNews
            // 
            this.wbNews.Dock = System.Windows.Forms.DockStyle.Right;
            this.wbNews.Location = new System.Drawing.Point(144, 0);
            this.wbNews.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbNews.Name = "wbNews";
            this.wbNews.ScrollBarsEnabled = false;
            this.wbNews.Size = new System.Drawing.Size(750, 571);
            this.wbNews.TabIndex = 0;
            // 
            // tsNews
            // 
            this.tsNews.AutoSize = false;
            this.tsNews.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsNews.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsNews.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNews.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsNews.Location = new System.Drawing.Point(0, 0);
            this.tsNews.Name = "tsNews";
            this.tsNews.Padding = new System.Windows.Forms.Padding(0);
            this.tsNews.Size = new System.Drawing.Size(144, 547);
            this.tsNews.TabIndex = 1;
            this.tsNews.Text = "toolStrip1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(10, 10);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkDNST
            // 
            this.chkDNST.AutoSize = true;
            this.chkDNST.Location = new System.Drawing.Point(11, 550);
            this.chkDNST.Name = "chkDNST";
            this.chkDNST.Size = new System.Drawing.Size(121, 17);
            this.chkDNST.TabIndex = 3;
            this.chkDNST.Text = "Do Not Show Today";
            this.chkDNST.UseVisualStyleBackColor = true;
            // 
            // frmNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(894, 571);
            this.Controls.Add(this.chkDNST);
            this.Controls.Add(this.tsNews);
            this.Controls.Add(this.wbNews);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNotification";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "News";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNotification_FormClosing);
            this.Load += new System.EventHandler(this.frmNotification_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.WebBrowser wbNews;
        private System.Windows.Forms.ToolStrip tsNews;
        private JALRABEX.Utility.ccButton btnCancel;
        private JALRABEX.Utility.ccCheckBox chkDNST;
    }
}
