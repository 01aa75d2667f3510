namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGST_MY_New
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFrom;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JALRABEX.WinApp.frmRpt.frmRptGST_MY_New));
            this.btnCommit = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.btnRecommit = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.dtpLock = new JALRABEX.Utility.ccDateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.tpgPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.cboToYear);
            this.tpgPreview.Controls.Add(this.cboFromYear);
            this.tpgPreview.Controls.Add(this.cboToMonth);
            this.tpgPreview.Controls.Add(this.cboFromMonth);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpLock);
            this.tpgPreview.Controls.Add(this.label10);
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.label9);
            this.tpgPreview.Controls.Add(this.label8);
            this.tpgPreview.Controls.Add(this.btnRecommit);
            this.tpgPreview.Controls.Add(this.btnAnalysis);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.btnCommit);
            this.tpgPreview.Controls.SetChildIndex(this.btnCommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnAnalysis, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnRecommit, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label8, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label9, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label10, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpLock, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToMonth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromYear, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToYear, 0);
            // 
            // btnCommit
            // 
            this.btnCommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCommit.Location = new System.Drawing.Point(15, 190);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(80, 80);
            this.btnCommit.TabIndex = 10;
            this.btnCommit.Text = "Lock GST Date";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(10, 45);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblFrom.Size = new System.Drawing.Size(75, 23);
            this.lblFrom.TabIndex = 1016;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 360;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(90, 80);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            this.cboPrint.Visible = false;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Location = new System.Drawing.Point(400, 190);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(80, 80);
            this.btnAnalysis.TabIndex = 1027;
            this.btnAnalysis.Text = "GST-03 Change Analysis";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Visible = false;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnRecommit
            // 
            this.btnRecommit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecommit.Location = new System.Drawing.Point(115, 190);
            this.btnRecommit.Name = "btnRecommit";
            this.btnRecommit.Size = new System.Drawing.Size(80, 80);
            this.btnRecommit.TabIndex = 1028;
            this.btnRecommit.Text = "Update\r\nGAF";
            this.btnRecommit.UseVisualStyleBackColor = true;
            this.btnRecommit.Visible = false;
            this.btnRecommit.Click += new System.EventHandler(this.btnRecommit_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(275, 64);
            this.label8.TabIndex = 1031;
            this.label8.Text = "Note:\r\nUpdate GAF will NOT affect\r\nCommitted GST-03 Total Amount.\r\nIt will only " +
    "update reference details in GAF file.";
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 23);
            this.label9.TabIndex = 1032;
            this.label9.Text = "Printout :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Visible = false;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 285);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1033;
            // 
            // dtpLock
            // 
            this.dtpLock.Enabled = false;
            this.dtpLock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpLock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLock.Location = new System.Drawing.Point(90, 10);
            this.dtpLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpLock.Name = "dtpLock";
            this.dtpLock.Size = new System.Drawing.Size(120, 23);
            this.dtpLock.TabIndex = 1038;
            this.dtpLock.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(10, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 23);
            this.label10.TabIndex = 1037;
            this.label10.Text = "GST Lock : ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(220, 45);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1046;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(315, 45);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1050;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(155, 45);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1049;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(250, 45);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1048;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(90, 45);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1047;
            // 
            // frmRptGST_MY_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptGST_MY_New";
            this.Text = "GST";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCommit;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;
        private System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.Button btnRecommit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private JALRABEX.Utility.ccDateTimePicker dtpLock;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTo;
        
    }
}
