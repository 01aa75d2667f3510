namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGSTAnalysis_New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGSTAnalysis_New));
            this.cboRange = new JALRABEX.Utility.ccComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.chkHide = new JALRABEX.Utility.ccCheckBox();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.SuspendLayout();
            // tpgDetail
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // tpgPreview
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.chkHide);
            this.tpgPreview.Controls.Add(this.lblRange);
            this.tpgPreview.Controls.Add(this.cboRange);
            this.tpgPreview.Controls.SetChildIndex(this.cboRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkHide, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // cboRange
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.FormattingEnabled = true;
            this.cboRange.Location = new System.Drawing.Point(100, 10);
            this.cboRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(200, 24);
            this.cboRange.TabIndex = 1;
            // lblRange
            this.lblRange.BackColor = System.Drawing.Color.Transparent;
            this.lblRange.Location = new System.Drawing.Point(10, 10);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(74, 24);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "Date Range";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // chkHide
            this.chkHide.AutoSize = true;
            this.chkHide.BackColor = System.Drawing.Color.Transparent;
            this.chkHide.Location = new System.Drawing.Point(100, 47);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(225, 20);
            this.chkHide.TabIndex = 2;
            this.chkHide.Text = "Show only records may have issue";
            this.chkHide.UseVisualStyleBackColor = false;
            // ucStyleOption
            this.ucStyleOption.Location = new System.Drawing.Point(6, 74);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1002;
            // frmRptGSTAnalysis_New
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = true;
            this.Name = "frmRptGSTAnalysis_New";
            this.Text = "GST Analysis";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblRange;
        private JALRABEX.Utility.ccComboBox cboRange;
        private JALRABEX.Utility.ccCheckBox chkHide;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
    }
}
