namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptJob_New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptJob_New));
            this.label6 = new System.Windows.Forms.Label();
            this.clbType = new System.Windows.Forms.CheckedListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkExclude = new JALRABEX.Utility.ccCheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewJob = new System.Windows.Forms.ListView();
            this.colJob = new System.Windows.Forms.ColumnHeader();
            this.btnBJob = new JALRABEX.Utility.ccButton();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.tpgPreview.Controls.Add(this.panel1);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.chkExclude);
            this.tpgPreview.Controls.Add(this.label6);
            this.tpgPreview.Controls.Add(this.clbType);
            this.tpgPreview.Controls.Add(this.panel3);
            this.tpgPreview.Controls.SetChildIndex(this.panel3, 0);
            this.tpgPreview.Controls.SetChildIndex(this.clbType, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label6, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExclude, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.panel1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(7, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Document Type";
            // 
            // clbType
            // 
            this.clbType.CheckOnClick = true;
            this.clbType.FormattingEnabled = true;
            this.clbType.Location = new System.Drawing.Point(110, 38);
            this.clbType.Name = "clbType";
            this.clbType.Size = new System.Drawing.Size(189, 94);
            this.clbType.TabIndex = 5;
            this.clbType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbType_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cboPrint);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(334, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(73, 60);
            this.panel3.TabIndex = 10;
            this.panel3.Visible = false;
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
            this.cboPrint.Location = new System.Drawing.Point(100, 25);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(5, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkExclude
            // 
            this.chkExclude.AutoSize = true;
            this.chkExclude.BackColor = System.Drawing.Color.Transparent;
            this.chkExclude.Location = new System.Drawing.Point(109, 142);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(190, 36);
            this.chkExclude.TabIndex = 3;
            this.chkExclude.Text = "Exclude Exchange Difference\r\nCreated By Payment/Receipt";
            this.chkExclude.UseVisualStyleBackColor = false;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(66, 13);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(38, 16);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = "As At";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(110, 8);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(189, 23);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lstViewJob);
            this.panel1.Controls.Add(this.btnBJob);
            this.panel1.Location = new System.Drawing.Point(8, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(307, 162);
            this.panel1.TabIndex = 1003;
            // 
            // lstViewJob
            // 
            this.lstViewJob.AllowColumnReorder = true;
            this.lstViewJob.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colJob});
            this.lstViewJob.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewJob.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewJob.Location = new System.Drawing.Point(6, 12);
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
            this.btnBJob.Location = new System.Drawing.Point(269, 122);
            this.btnBJob.Name = "btnBJob";
            this.btnBJob.Size = new System.Drawing.Size(31, 28);
            this.btnBJob.TabIndex = 26;
            this.btnBJob.Text = "...";
            this.btnBJob.UseVisualStyleBackColor = true;
            this.btnBJob.Click += new System.EventHandler(this.btnBJob_Click);
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Location = new System.Drawing.Point(321, 180);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(350, 85);
            this.ucMLSelection1.TabIndex = 1005;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(8, 349);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1006;
            // 
            // frmRptJob_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptJob_New";
            this.Text = "Job Costing";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckedListBox clbType;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccCheckBox chkExclude;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lstViewJob;
        private System.Windows.Forms.ColumnHeader colJob;
        private JALRABEX.Utility.ccButton btnBJob;
        private JALRABEX.Utility.ucMLSelection ucMLSelection1;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
    }
}
