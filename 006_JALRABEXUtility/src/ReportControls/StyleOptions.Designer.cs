namespace JALRABEX.Utility.ReportControls
{
    partial class StyleOption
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
            this.chkbReportOption = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkbReportOption
            // 
            this.chkbReportOption.BackColor = System.Drawing.SystemColors.Control;
            this.chkbReportOption.CheckOnClick = true;
            this.chkbReportOption.FormattingEnabled = true;
            this.chkbReportOption.Location = new System.Drawing.Point(115, 7);
            this.chkbReportOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbReportOption.MaximumSize = new System.Drawing.Size(291, 133);
            this.chkbReportOption.MinimumSize = new System.Drawing.Size(291, 133);
            this.chkbReportOption.Name = "chkbReportOption";
            this.chkbReportOption.Size = new System.Drawing.Size(291, 130);
            this.chkbReportOption.TabIndex = 1007;
            this.chkbReportOption.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkbReportOption_ItemCheck);
            this.chkbReportOption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkbReportOption_MouseUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(99, 7);
            this.label3.MaximumSize = new System.Drawing.Size(12, 16);
            this.label3.MinimumSize = new System.Drawing.Size(12, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 16);
            this.label3.TabIndex = 1006;
            this.label3.Text = ":";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 7);
            this.label4.MaximumSize = new System.Drawing.Size(93, 17);
            this.label4.MinimumSize = new System.Drawing.Size(93, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 17);
            this.label4.TabIndex = 1005;
            this.label4.Text = "Style Options";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkbReportOption);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.MinimumSize = new System.Drawing.Size(416, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 150);
            this.panel1.TabIndex = 1008;
            // 
            // StyleOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(416, 150);
            this.Name = "StyleOption";
            this.Size = new System.Drawing.Size(416, 150);
            this.Load += new System.EventHandler(this.StyleOption_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox chkbReportOption;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
    }
}
