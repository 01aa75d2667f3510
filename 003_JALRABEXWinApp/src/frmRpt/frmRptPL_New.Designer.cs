namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptPL_New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptPL_New));
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.cboDisplay = new JALRABEX.Utility.ccComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lstViewJob = new System.Windows.Forms.ListView();
            this.colJob = new System.Windows.Forms.ColumnHeader();
            this.btnBJob = new JALRABEX.Utility.ccButton();
            this.chkIncludeClosing = new JALRABEX.Utility.ccCheckBox();
            this.chkExcludeUnrealise = new JALRABEX.Utility.ccCheckBox();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.cboFinancial = new JALRABEX.Utility.ccComboBox();
            this.lblFinancial = new System.Windows.Forms.Label();
            this.lblAsAt = new System.Windows.Forms.Label();
            this.dtpAsAt = new JALRABEX.Utility.ccDateTimePicker();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.cboFromFinancial = new JALRABEX.Utility.ccComboBox();
            this.cboToFinancial = new JALRABEX.Utility.ccComboBox();
            this.tpgPreview.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.cboToFinancial);
            this.tpgPreview.Controls.Add(this.cboFromFinancial);
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.ucMLSelection1);
            this.tpgPreview.Controls.Add(this.dtpAsAt);
            this.tpgPreview.Controls.Add(this.lblAsAt);
            this.tpgPreview.Controls.Add(this.lblFinancial);
            this.tpgPreview.Controls.Add(this.cboFinancial);
            this.tpgPreview.Controls.Add(this.chkIncludeClosing);
            this.tpgPreview.Controls.Add(this.panel7);
            this.tpgPreview.Controls.Add(this.chkExcludeUnrealise);
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExcludeUnrealise, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel7, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkIncludeClosing, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFinancial, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFinancial, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblAsAt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpAsAt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboFromFinancial, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboToFinancial, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(12, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(12, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 23);
            this.label8.TabIndex = 3;
            this.label8.Text = "Display :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cboDisplay);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(15, 325);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(445, 69);
            this.panel3.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Printout Options";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(100, 55);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 2;
            this.cboPrint.Visible = false;
            // 
            // cboDisplay
            // 
            this.cboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplay.DropDownWidth = 400;
            this.cboDisplay.FormattingEnabled = true;
            this.cboDisplay.Location = new System.Drawing.Point(100, 27);
            this.cboDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDisplay.Name = "cboDisplay";
            this.cboDisplay.Size = new System.Drawing.Size(240, 24);
            this.cboDisplay.TabIndex = 4;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lstViewJob);
            this.panel7.Controls.Add(this.btnBJob);
            this.panel7.Location = new System.Drawing.Point(15, 66);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(445, 162);
            this.panel7.TabIndex = 6;
            // 
            // lstViewJob
            // 
            this.lstViewJob.AllowColumnReorder = true;
            this.lstViewJob.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colJob});
            this.lstViewJob.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewJob.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewJob.HideSelection = false;
            this.lstViewJob.Location = new System.Drawing.Point(39, 10);
            this.lstViewJob.Name = "lstViewJob";
            this.lstViewJob.ShowItemToolTips = true;
            this.lstViewJob.Size = new System.Drawing.Size(257, 138);
            this.lstViewJob.TabIndex = 27;
            this.lstViewJob.UseCompatibleStateImageBehavior = false;
            this.lstViewJob.View = System.Windows.Forms.View.Details;
            // 
            // colJob
            // 
            this.colJob.Text = "Job";
            this.colJob.Width = 253;
            // 
            // btnBJob
            // 
            this.btnBJob.ImageDisabled = "";
            this.btnBJob.ImageMouseEnter = "";
            this.btnBJob.ImageMouseLeave = "";
            this.btnBJob.Location = new System.Drawing.Point(302, 120);
            this.btnBJob.Name = "btnBJob";
            this.btnBJob.Size = new System.Drawing.Size(31, 28);
            this.btnBJob.TabIndex = 26;
            this.btnBJob.Text = "...";
            this.btnBJob.UseVisualStyleBackColor = true;
            this.btnBJob.Click += new System.EventHandler(this.btnBJob_Click);
            // 
            // chkIncludeClosing
            // 
            this.chkIncludeClosing.AutoSize = true;
            this.chkIncludeClosing.Location = new System.Drawing.Point(245, 8);
            this.chkIncludeClosing.Name = "chkIncludeClosing";
            this.chkIncludeClosing.Size = new System.Drawing.Size(215, 20);
            this.chkIncludeClosing.TabIndex = 4;
            this.chkIncludeClosing.Text = "Include Current Year End Closing";
            this.chkIncludeClosing.UseVisualStyleBackColor = true;
            // 
            // chkExcludeUnrealise
            // 
            this.chkExcludeUnrealise.AutoSize = true;
            this.chkExcludeUnrealise.Location = new System.Drawing.Point(245, 38);
            this.chkExcludeUnrealise.Name = "chkExcludeUnrealise";
            this.chkExcludeUnrealise.Size = new System.Drawing.Size(192, 20);
            this.chkExcludeUnrealise.TabIndex = 5;
            this.chkExcludeUnrealise.Text = "Exclude Unrealised Exchange";
            this.chkExcludeUnrealise.UseVisualStyleBackColor = true;
            this.chkExcludeUnrealise.Click += new System.EventHandler(this.chkUnrealise_Click);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(55, 5);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(55, 35);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboFinancial
            // 
            this.cboFinancial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFinancial.FormattingEnabled = true;
            this.cboFinancial.Location = new System.Drawing.Point(15, 29);
            this.cboFinancial.Name = "cboFinancial";
            this.cboFinancial.Size = new System.Drawing.Size(174, 24);
            this.cboFinancial.TabIndex = 1003;
            // 
            // lblFinancial
            // 
            this.lblFinancial.AutoSize = true;
            this.lblFinancial.BackColor = System.Drawing.Color.Transparent;
            this.lblFinancial.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinancial.Location = new System.Drawing.Point(12, 10);
            this.lblFinancial.Name = "lblFinancial";
            this.lblFinancial.Size = new System.Drawing.Size(98, 16);
            this.lblFinancial.TabIndex = 1004;
            this.lblFinancial.Text = "Financial Period";
            // 
            // lblAsAt
            // 
            this.lblAsAt.AutoSize = true;
            this.lblAsAt.BackColor = System.Drawing.Color.Transparent;
            this.lblAsAt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAsAt.Location = new System.Drawing.Point(8, 27);
            this.lblAsAt.Name = "lblAsAt";
            this.lblAsAt.Size = new System.Drawing.Size(44, 16);
            this.lblAsAt.TabIndex = 1005;
            this.lblAsAt.Text = "AS AT";
            // 
            // dtpAsAt
            // 
            this.dtpAsAt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpAsAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAsAt.Location = new System.Drawing.Point(55, 24);
            this.dtpAsAt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpAsAt.Name = "dtpAsAt";
            this.dtpAsAt.Size = new System.Drawing.Size(174, 23);
            this.dtpAsAt.TabIndex = 1006;
            this.dtpAsAt.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Code = "";
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Level = 0;
            this.ucMLSelection1.Location = new System.Drawing.Point(15, 234);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(445, 85);
            this.ucMLSelection1.TabIndex = 1007;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(15, 401);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(445, 150);
            this.ucStyleOption.TabIndex = 1008;
            // 
            // cboFromFinancial
            // 
            this.cboFromFinancial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFromFinancial.FormattingEnabled = true;
            this.cboFromFinancial.Location = new System.Drawing.Point(55, 5);
            this.cboFromFinancial.Name = "cboFromFinancial";
            this.cboFromFinancial.Size = new System.Drawing.Size(174, 24);
            this.cboFromFinancial.TabIndex = 1009;
            // 
            // cboToFinancial
            // 
            this.cboToFinancial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToFinancial.FormattingEnabled = true;
            this.cboToFinancial.Location = new System.Drawing.Point(55, 35);
            this.cboToFinancial.Name = "cboToFinancial";
            this.cboToFinancial.Size = new System.Drawing.Size(174, 24);
            this.cboToFinancial.TabIndex = 1010;
            // 
            // frmRptPL_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptPL_New";
            this.Text = "Profit & Loss";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccCheckBox chkExcludeUnrealise;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccComboBox cboDisplay;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel7;
        private JALRABEX.Utility.ccCheckBox chkIncludeClosing;
        private System.Windows.Forms.ListView lstViewJob;
        private System.Windows.Forms.ColumnHeader colJob;
        private JALRABEX.Utility.ccButton btnBJob;
        private System.Windows.Forms.Label lblAsAt;
        private JALRABEX.Utility.ccDateTimePicker dtpAsAt;
        private System.Windows.Forms.Label lblFinancial;
        private JALRABEX.Utility.ccComboBox cboFinancial;
        private JALRABEX.Utility.ucMLSelection ucMLSelection1;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private JALRABEX.Utility.ccComboBox cboToFinancial;
        private JALRABEX.Utility.ccComboBox cboFromFinancial;
    }
}
