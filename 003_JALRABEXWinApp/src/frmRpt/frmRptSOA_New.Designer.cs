using System.Windows.Forms;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptSOA_New
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSOA_New));
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radPurchase = new System.Windows.Forms.RadioButton();
            this.radSale = new System.Windows.Forms.RadioButton();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnProperties = new JALRABEX.Utility.ccButton();
            this.chkZero = new JALRABEX.Utility.ccCheckBox();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.btnExport = new JALRABEX.Utility.ccButton();
            this.chkJob = new System.Windows.Forms.CheckBox();
            this.btnBBP = new JALRABEX.Utility.ccButton();
            this.lstViewBP = new System.Windows.Forms.ListView();
            this.colBP = new System.Windows.Forms.ColumnHeader();
            this.btnBrowseEmployee = new JALRABEX.Utility.ccButton();
            this.lstViewEmployee = new System.Windows.Forms.ListView();
            this.colPersonInCharge = new System.Windows.Forms.ColumnHeader();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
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
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.btnBrowseEmployee);
            this.tpgPreview.Controls.Add(this.lstViewEmployee);
            this.tpgPreview.Controls.Add(this.btnBBP);
            this.tpgPreview.Controls.Add(this.lstViewBP);
            this.tpgPreview.Controls.Add(this.chkJob);
            this.tpgPreview.Controls.Add(this.btnExport);
            this.tpgPreview.Controls.Add(this.chkReverse);
            this.tpgPreview.Controls.Add(this.chkZero);
            this.tpgPreview.Controls.Add(this.btnProperties);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.radSale);
            this.tpgPreview.Controls.Add(this.radPurchase);
            this.tpgPreview.Controls.Add(this.radBoth);
            this.tpgPreview.Controls.SetChildIndex(this.radBoth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radPurchase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radSale, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnProperties, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkZero, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkReverse, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnExport, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lstViewBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lstViewEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBrowseEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // radBoth
            // 
            this.radBoth.AutoSize = true;
            this.radBoth.BackColor = System.Drawing.Color.Transparent;
            this.radBoth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBoth.Location = new System.Drawing.Point(195, 50);
            this.radBoth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(40, 20);
            this.radBoth.TabIndex = 1005;
            this.radBoth.Text = "All";
            this.radBoth.UseVisualStyleBackColor = false;
            // 
            // radPurchase
            // 
            this.radPurchase.AutoSize = true;
            this.radPurchase.BackColor = System.Drawing.Color.Transparent;
            this.radPurchase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPurchase.Location = new System.Drawing.Point(110, 50);
            this.radPurchase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPurchase.Name = "radPurchase";
            this.radPurchase.Size = new System.Drawing.Size(78, 20);
            this.radPurchase.TabIndex = 1006;
            this.radPurchase.Text = "Purchase";
            this.radPurchase.UseVisualStyleBackColor = false;
            // 
            // radSale
            // 
            this.radSale.AutoSize = true;
            this.radSale.BackColor = System.Drawing.Color.Transparent;
            this.radSale.Checked = true;
            this.radSale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSale.Location = new System.Drawing.Point(25, 50);
            this.radSale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radSale.Name = "radSale";
            this.radSale.Size = new System.Drawing.Size(57, 20);
            this.radSale.TabIndex = 1007;
            this.radSale.TabStop = true;
            this.radSale.Text = "Sales";
            this.radSale.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(250, 15);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(220, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 23);
            this.lblTo.TabIndex = 1009;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(65, 15);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 23);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(20, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 23);
            this.lblFrom.TabIndex = 1011;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProperties.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnProperties.ImageDisabled = "";
            this.btnProperties.ImageMouseEnter = "LayoutBigRO";
            this.btnProperties.ImageMouseLeave = "LayoutBig";
            this.btnProperties.Location = new System.Drawing.Point(432, 574);
            this.btnProperties.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(80, 80);
            this.btnProperties.TabIndex = 1014;
            this.btnProperties.Text = "Layout";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnDocuProperties_Click);
            // 
            // chkZero
            // 
            this.chkZero.AutoSize = true;
            this.chkZero.BackColor = System.Drawing.Color.Transparent;
            this.chkZero.Location = new System.Drawing.Point(265, 50);
            this.chkZero.Name = "chkZero";
            this.chkZero.Size = new System.Drawing.Size(161, 20);
            this.chkZero.TabIndex = 1015;
            this.chkZero.Text = "Show Zero Outstanding";
            this.chkZero.UseVisualStyleBackColor = false;
            // 
            // chkReverse
            // 
            this.chkReverse.AutoSize = true;
            this.chkReverse.Location = new System.Drawing.Point(23, 75);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(124, 20);
            this.chkReverse.TabIndex = 1017;
            this.chkReverse.Text = "Reverse +/- Sign";
            this.chkReverse.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExport.ImageDisabled = "";
            this.btnExport.ImageMouseEnter = "";
            this.btnExport.ImageMouseLeave = "";
            this.btnExport.Location = new System.Drawing.Point(6, 892);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 1018;
            this.btnExport.Text = "Export to PDF";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkJob
            // 
            this.chkJob.AutoSize = true;
            this.chkJob.Location = new System.Drawing.Point(265, 75);
            this.chkJob.Name = "chkJob";
            this.chkJob.Size = new System.Drawing.Size(91, 20);
            this.chkJob.TabIndex = 1019;
            this.chkJob.Text = "Include Job";
            this.chkJob.UseVisualStyleBackColor = true;
            // 
            // btnBBP
            // 
            this.btnBBP.ImageDisabled = "";
            this.btnBBP.ImageMouseEnter = "";
            this.btnBBP.ImageMouseLeave = "";
            this.btnBBP.Location = new System.Drawing.Point(286, 228);
            this.btnBBP.Name = "btnBBP";
            this.btnBBP.Size = new System.Drawing.Size(31, 28);
            this.btnBBP.TabIndex = 1023;
            this.btnBBP.Text = "...";
            this.btnBBP.UseVisualStyleBackColor = true;
            this.btnBBP.Click += new System.EventHandler(this.btnBBP_Click);
            // 
            // lstViewBP
            // 
            this.lstViewBP.AllowColumnReorder = true;
            this.lstViewBP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBP});
            this.lstViewBP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewBP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewBP.Location = new System.Drawing.Point(23, 118);
            this.lstViewBP.Name = "lstViewBP";
            this.lstViewBP.ShowItemToolTips = true;
            this.lstViewBP.Size = new System.Drawing.Size(257, 138);
            this.lstViewBP.TabIndex = 1022;
            this.lstViewBP.UseCompatibleStateImageBehavior = false;
            this.lstViewBP.View = System.Windows.Forms.View.Details;
            // 
            // colBP
            // 
            this.colBP.Text = "Business Partner";
            this.colBP.Width = 253;
            // 
            // btnBrowseEmployee
            // 
            this.btnBrowseEmployee.ImageDisabled = "";
            this.btnBrowseEmployee.ImageMouseEnter = "";
            this.btnBrowseEmployee.ImageMouseLeave = "";
            this.btnBrowseEmployee.Location = new System.Drawing.Point(598, 228);
            this.btnBrowseEmployee.Name = "btnBrowseEmployee";
            this.btnBrowseEmployee.Size = new System.Drawing.Size(31, 28);
            this.btnBrowseEmployee.TabIndex = 1025;
            this.btnBrowseEmployee.Text = "...";
            this.btnBrowseEmployee.UseVisualStyleBackColor = true;
            this.btnBrowseEmployee.Click += new System.EventHandler(this.btnBrowseEmployee_Click);
            // 
            // lstViewEmployee
            // 
            this.lstViewEmployee.AllowColumnReorder = true;
            this.lstViewEmployee.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPersonInCharge});
            this.lstViewEmployee.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewEmployee.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewEmployee.Location = new System.Drawing.Point(335, 118);
            this.lstViewEmployee.Name = "lstViewEmployee";
            this.lstViewEmployee.ShowItemToolTips = true;
            this.lstViewEmployee.Size = new System.Drawing.Size(257, 138);
            this.lstViewEmployee.TabIndex = 1024;
            this.lstViewEmployee.UseCompatibleStateImageBehavior = false;
            this.lstViewEmployee.View = System.Windows.Forms.View.Details;
            // 
            // colPersonInCharge
            // 
            this.colPersonInCharge.Text = "Person In Charge";
            this.colPersonInCharge.Width = 253;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(27, 324);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(485, 185);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(485, 185);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportOptionParameterString = null;
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(485, 185);
            this.ucStyleOption.TabIndex = 1026;
            this.ucStyleOption.Visible = false;
            // 
            // frmRptSOA_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmRptSOA_New";
            this.Text = "Statement of Account";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.ResumeLayout(false);
        }
        
        private RadioButton radBoth;
        private RadioButton radPurchase;
        private RadioButton radSale;
        private Utility.ccDateTimePicker dtpTo;
        private Label lblTo;
        private Utility.ccDateTimePicker dtpFrom;
        private Label lblFrom;
        private Utility.ccButton btnProperties;
        private Utility.ccCheckBox chkZero;
        private CheckBox chkReverse;
        private JALRABEX.Utility.ccButton btnExport;
        private CheckBox chkJob;
        private JALRABEX.Utility.ccButton btnBrowseEmployee;
        private ListView lstViewEmployee;
        private ColumnHeader colPersonInCharge;
        private JALRABEX.Utility.ccButton btnBBP;
        private ListView lstViewBP;
        private ColumnHeader colBP;
        private Utility.ReportControls.StyleOption ucStyleOption;
    }
}
