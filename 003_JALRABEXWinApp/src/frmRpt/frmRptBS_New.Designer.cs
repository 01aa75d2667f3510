namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptBS_New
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptBS_New));
            this.lblTo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cboDisplay = new JALRABEX.Utility.ccComboBox();
            this.chkHide = new JALRABEX.Utility.ccCheckBox();
            this.chkIncludeClosing = new JALRABEX.Utility.ccCheckBox();
            this.chkExcludeUnrealise = new JALRABEX.Utility.ccCheckBox();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.ucMLSelection1);
            this.tpgPreview.Controls.Add(this.chkHide);
            this.tpgPreview.Controls.Add(this.chkIncludeClosing);
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.chkExcludeUnrealise);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExcludeUnrealise, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkIncludeClosing, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkHide, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(12, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "To";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.cboDisplay);
            this.panel3.Location = new System.Drawing.Point(6, 227);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(416, 73);
            this.panel3.TabIndex = 10;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(103, 26);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 4;
            this.cboPrint.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Printout :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(5, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "Printout Options";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(8, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 23);
            this.label11.TabIndex = 1;
            this.label11.Text = "Display :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDisplay
            // 
            this.cboDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplay.DropDownWidth = 400;
            this.cboDisplay.FormattingEnabled = true;
            this.cboDisplay.Location = new System.Drawing.Point(103, 30);
            this.cboDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDisplay.Name = "cboDisplay";
            this.cboDisplay.Size = new System.Drawing.Size(240, 24);
            this.cboDisplay.TabIndex = 2;
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.Location = new System.Drawing.Point(39, 101);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(130, 20);
            this.chkHide.TabIndex = 1002;
            this.chkHide.Text = "Hide Zero Amount";
            this.chkHide.UseVisualStyleBackColor = true;
            // 
            // chkIncludeClosing
            // 
            this.chkIncludeClosing.AutoSize = true;
            this.chkIncludeClosing.Location = new System.Drawing.Point(39, 51);
            this.chkIncludeClosing.Name = "chkIncludeClosing";
            this.chkIncludeClosing.Size = new System.Drawing.Size(215, 20);
            this.chkIncludeClosing.TabIndex = 2;
            this.chkIncludeClosing.Text = "Include Current Year End Closing";
            this.chkIncludeClosing.UseVisualStyleBackColor = true;
            // 
            // chkExcludeUnrealise
            // 
            this.chkExcludeUnrealise.AutoSize = true;
            this.chkExcludeUnrealise.Location = new System.Drawing.Point(39, 75);
            this.chkExcludeUnrealise.Name = "chkExcludeUnrealise";
            this.chkExcludeUnrealise.Size = new System.Drawing.Size(192, 20);
            this.chkExcludeUnrealise.TabIndex = 3;
            this.chkExcludeUnrealise.Text = "Exclude Unrealised Exchange";
            this.chkExcludeUnrealise.UseVisualStyleBackColor = true;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(39, 7);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Code = "";
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Level = 0;
            this.ucMLSelection1.Location = new System.Drawing.Point(6, 136);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(416, 85);
            this.ucMLSelection1.TabIndex = 1004;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(6, 307);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1005;
            // 
            // frmRptBS_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptBS_New";
            this.Text = "Balance Sheet";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTo;
        private Utility.ccDateTimePicker dtpTo;
        private Utility.ccCheckBox chkExcludeUnrealise;
        private Utility.ccComboBox cboDisplay;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private Utility.ccCheckBox chkIncludeClosing;
        private Utility.ccCheckBox chkHide;
        private Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label1;
        private Utility.ucMLSelection ucMLSelection1;
        Utility.ReportControls.StyleOption ucStyleOption;

    }
}
