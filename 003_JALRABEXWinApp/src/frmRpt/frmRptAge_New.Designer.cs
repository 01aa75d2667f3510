using JALRABEX.WinApp;

namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptAge_New
    {
        /// <summary>
        /// Components held here are disposed with the form.
        /// </summary>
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

        /// <summary>
        /// Defaults here are partly replaced at runtime: FormInit sets dtpTo to the current date.
        /// radSale and radDocu start checked, so iType starts at 1 and bSort starts false.
        /// ReportPrint reads ucStyleOption's option string and treats null as empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptAge_New));
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radPurchase = new System.Windows.Forms.RadioButton();
            this.radSale = new System.Windows.Forms.RadioButton();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.chkDocuDate = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSort = new System.Windows.Forms.GroupBox();
            this.radDate = new System.Windows.Forms.RadioButton();
            this.radDocu = new System.Windows.Forms.RadioButton();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSort = new JALRABEX.Utility.ccComboBox();
            this.chkEmployee = new System.Windows.Forms.CheckBox();
            this.chkExcludeReceipt = new System.Windows.Forms.CheckBox();
            this.cboAgeType = new JALRABEX.Utility.ccComboBox();
            this.cboAgeRecur = new JALRABEX.Utility.ccComboBox();
            this.txtAgeRange = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowseEmployee = new JALRABEX.Utility.ccButton();
            this.lstViewEmployee = new System.Windows.Forms.ListView();
            this.colPersonInCharge = new System.Windows.Forms.ColumnHeader();
            this.btnBBP = new JALRABEX.Utility.ccButton();
            this.lstViewBP = new System.Windows.Forms.ListView();
            this.colBP = new System.Windows.Forms.ColumnHeader();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.btnBrowseJob = new JALRABEX.Utility.ccButton();
            this.lstViewJob = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tpgPreview.SuspendLayout();
            this.grpSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.btnBrowseJob);
            this.tpgPreview.Controls.Add(this.lstViewJob);
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.btnBrowseEmployee);
            this.tpgPreview.Controls.Add(this.lstViewEmployee);
            this.tpgPreview.Controls.Add(this.btnBBP);
            this.tpgPreview.Controls.Add(this.lstViewBP);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.txtAgeRange);
            this.tpgPreview.Controls.Add(this.cboAgeRecur);
            this.tpgPreview.Controls.Add(this.cboAgeType);
            this.tpgPreview.Controls.Add(this.chkExcludeReceipt);
            this.tpgPreview.Controls.Add(this.chkEmployee);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.cboSort);
            this.tpgPreview.Controls.Add(this.chkReverse);
            this.tpgPreview.Controls.Add(this.grpSort);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.chkDocuDate);
            this.tpgPreview.Controls.Add(this.cboPrint);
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
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDocuDate, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grpSort, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkReverse, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboSort, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkExcludeReceipt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboAgeType, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboAgeRecur, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAgeRange, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lstViewBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lstViewEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBrowseEmployee, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lstViewJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnBrowseJob, 0);
            // 
            // radBoth
            // 
            this.radBoth.AutoSize = true;
            this.radBoth.BackColor = System.Drawing.Color.Transparent;
            this.radBoth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBoth.Location = new System.Drawing.Point(406, 81);
            this.radBoth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(40, 20);
            this.radBoth.TabIndex = 10;
            this.radBoth.Text = "All";
            this.radBoth.UseVisualStyleBackColor = false;
            // 
            // radPurchase
            // 
            this.radPurchase.AutoSize = true;
            this.radPurchase.BackColor = System.Drawing.Color.Transparent;
            this.radPurchase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPurchase.Location = new System.Drawing.Point(286, 81);
            this.radPurchase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPurchase.Name = "radPurchase";
            this.radPurchase.Size = new System.Drawing.Size(78, 20);
            this.radPurchase.TabIndex = 9;
            this.radPurchase.Text = "Purchase";
            this.radPurchase.UseVisualStyleBackColor = false;
            // 
            // radSale
            // 
            this.radSale.AutoSize = true;
            this.radSale.BackColor = System.Drawing.Color.Transparent;
            this.radSale.Checked = true;
            this.radSale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSale.Location = new System.Drawing.Point(186, 81);
            this.radSale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radSale.Name = "radSale";
            this.radSale.Size = new System.Drawing.Size(57, 20);
            this.radSale.TabIndex = 8;
            this.radSale.TabStop = true;
            this.radSale.Text = "Sales";
            this.radSale.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(17, 36);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(15, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(138, 16);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "Document Cut-off Date";
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(88, 391);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(333, 24);
            this.cboPrint.TabIndex = 13;
            this.cboPrint.Visible = false;
            // 
            // chkDocuDate
            // 
            this.chkDocuDate.AutoSize = true;
            this.chkDocuDate.Location = new System.Drawing.Point(185, 15);
            this.chkDocuDate.Name = "chkDocuDate";
            this.chkDocuDate.Size = new System.Drawing.Size(246, 20);
            this.chkDocuDate.TabIndex = 2;
            this.chkDocuDate.Text = "Ageing Group Base On Document Date";
            this.chkDocuDate.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 394);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "Printout :";
            this.label4.Visible = false;
            // 
            // grpSort
            // 
            this.grpSort.Controls.Add(this.radDate);
            this.grpSort.Controls.Add(this.radDocu);
            this.grpSort.Location = new System.Drawing.Point(17, 67);
            this.grpSort.Name = "grpSort";
            this.grpSort.Size = new System.Drawing.Size(131, 57);
            this.grpSort.TabIndex = 5;
            this.grpSort.TabStop = false;
            this.grpSort.Text = "Sort by";
            // 
            // radDate
            // 
            this.radDate.AutoSize = true;
            this.radDate.BackColor = System.Drawing.Color.Transparent;
            this.radDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDate.Location = new System.Drawing.Point(5, 34);
            this.radDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDate.Name = "radDate";
            this.radDate.Size = new System.Drawing.Size(52, 20);
            this.radDate.TabIndex = 1;
            this.radDate.Text = "Date";
            this.radDate.UseVisualStyleBackColor = false;
            // 
            // radDocu
            // 
            this.radDocu.AutoSize = true;
            this.radDocu.BackColor = System.Drawing.Color.Transparent;
            this.radDocu.Checked = true;
            this.radDocu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDocu.Location = new System.Drawing.Point(5, 14);
            this.radDocu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radDocu.Name = "radDocu";
            this.radDocu.Size = new System.Drawing.Size(102, 20);
            this.radDocu.TabIndex = 0;
            this.radDocu.TabStop = true;
            this.radDocu.Text = "Document No";
            this.radDocu.UseVisualStyleBackColor = false;
            // 
            // chkReverse
            // 
            this.chkReverse.AutoSize = true;
            this.chkReverse.Location = new System.Drawing.Point(186, 101);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(124, 20);
            this.chkReverse.TabIndex = 1002;
            this.chkReverse.Text = "Reverse +/- Sign";
            this.chkReverse.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 336);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 1005;
            this.label1.Text = "Sort By :";
            // 
            // cboSort
            // 
            this.cboSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSort.FormattingEnabled = true;
            this.cboSort.Location = new System.Drawing.Point(88, 333);
            this.cboSort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboSort.Name = "cboSort";
            this.cboSort.Size = new System.Drawing.Size(333, 24);
            this.cboSort.TabIndex = 1006;
            // 
            // chkEmployee
            // 
            this.chkEmployee.AutoSize = true;
            this.chkEmployee.Location = new System.Drawing.Point(88, 364);
            this.chkEmployee.Name = "chkEmployee";
            this.chkEmployee.Size = new System.Drawing.Size(137, 20);
            this.chkEmployee.TabIndex = 1007;
            this.chkEmployee.Text = "Group By Employee";
            this.chkEmployee.UseVisualStyleBackColor = true;
            // 
            // chkExcludeReceipt
            // 
            this.chkExcludeReceipt.AutoSize = true;
            this.chkExcludeReceipt.Location = new System.Drawing.Point(185, 41);
            this.chkExcludeReceipt.Name = "chkExcludeReceipt";
            this.chkExcludeReceipt.Size = new System.Drawing.Size(231, 20);
            this.chkExcludeReceipt.TabIndex = 1008;
            this.chkExcludeReceipt.Text = "Exclude Receipt With Future Invoice";
            this.chkExcludeReceipt.UseVisualStyleBackColor = true;
            // 
            // cboAgeType
            // 
            this.cboAgeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgeType.FormattingEnabled = true;
            this.cboAgeType.Location = new System.Drawing.Point(124, 137);
            this.cboAgeType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAgeType.Name = "cboAgeType";
            this.cboAgeType.Size = new System.Drawing.Size(100, 24);
            this.cboAgeType.TabIndex = 1010;
            this.cboAgeType.SelectedIndexChanged += new System.EventHandler(this.cboAgeType_SelectedIndexChanged);
            // 
            // cboAgeRecur
            // 
            this.cboAgeRecur.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAgeRecur.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAgeRecur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAgeRecur.FormattingEnabled = true;
            this.cboAgeRecur.Location = new System.Drawing.Point(230, 137);
            this.cboAgeRecur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAgeRecur.Name = "cboAgeRecur";
            this.cboAgeRecur.Size = new System.Drawing.Size(100, 24);
            this.cboAgeRecur.TabIndex = 1011;
            // 
            // txtAgeRange
            // 
            this.txtAgeRange.Location = new System.Drawing.Point(336, 138);
            this.txtAgeRange.Name = "txtAgeRange";
            this.txtAgeRange.Size = new System.Drawing.Size(90, 23);
            this.txtAgeRange.TabIndex = 1012;
            this.txtAgeRange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtAgeRange.TextForeColor = System.Drawing.Color.Empty;
            this.txtAgeRange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAgeRange.WaterMarkText = "";
            this.txtAgeRange.Validated += new System.EventHandler(this.txtAgeRange_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(15, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 1013;
            this.label2.Text = "Ageing Type";
            // 
            // btnBrowseEmployee
            // 
            this.btnBrowseEmployee.ImageDisabled = "";
            this.btnBrowseEmployee.ImageMouseEnter = "";
            this.btnBrowseEmployee.ImageMouseLeave = "";
            this.btnBrowseEmployee.Location = new System.Drawing.Point(587, 210);
            this.btnBrowseEmployee.Name = "btnBrowseEmployee";
            this.btnBrowseEmployee.Size = new System.Drawing.Size(31, 28);
            this.btnBrowseEmployee.TabIndex = 1029;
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
            this.lstViewEmployee.Location = new System.Drawing.Point(324, 173);
            this.lstViewEmployee.Name = "lstViewEmployee";
            this.lstViewEmployee.ShowItemToolTips = true;
            this.lstViewEmployee.Size = new System.Drawing.Size(257, 65);
            this.lstViewEmployee.TabIndex = 1028;
            this.lstViewEmployee.UseCompatibleStateImageBehavior = false;
            this.lstViewEmployee.View = System.Windows.Forms.View.Details;
            // 
            // colPersonInCharge
            // 
            this.colPersonInCharge.Text = "Person In Charge";
            this.colPersonInCharge.Width = 253;
            // 
            // btnBBP
            // 
            this.btnBBP.ImageDisabled = "";
            this.btnBBP.ImageMouseEnter = "";
            this.btnBBP.ImageMouseLeave = "";
            this.btnBBP.Location = new System.Drawing.Point(275, 283);
            this.btnBBP.Name = "btnBBP";
            this.btnBBP.Size = new System.Drawing.Size(31, 28);
            this.btnBBP.TabIndex = 1027;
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
            this.lstViewBP.Location = new System.Drawing.Point(12, 173);
            this.lstViewBP.Name = "lstViewBP";
            this.lstViewBP.ShowItemToolTips = true;
            this.lstViewBP.Size = new System.Drawing.Size(257, 140);
            this.lstViewBP.TabIndex = 1026;
            this.lstViewBP.UseCompatibleStateImageBehavior = false;
            this.lstViewBP.View = System.Windows.Forms.View.Details;
            // 
            // colBP
            // 
            this.colBP.Text = "Business Partner";
            this.colBP.Width = 253;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(12, 391);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1030;
            // 
            // btnBrowseJob
            // 
            this.btnBrowseJob.ImageDisabled = "";
            this.btnBrowseJob.ImageMouseEnter = "";
            this.btnBrowseJob.ImageMouseLeave = "";
            this.btnBrowseJob.Location = new System.Drawing.Point(587, 285);
            this.btnBrowseJob.Name = "btnBrowseJob";
            this.btnBrowseJob.Size = new System.Drawing.Size(31, 28);
            this.btnBrowseJob.TabIndex = 1032;
            this.btnBrowseJob.Text = "...";
            this.btnBrowseJob.UseVisualStyleBackColor = true;
            this.btnBrowseJob.Click += new System.EventHandler(this.btnBrowseJob_Click);
            // 
            // lstViewJob
            // 
            this.lstViewJob.AllowColumnReorder = true;
            this.lstViewJob.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstViewJob.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewJob.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstViewJob.Location = new System.Drawing.Point(324, 248);
            this.lstViewJob.Name = "lstViewJob";
            this.lstViewJob.ShowItemToolTips = true;
            this.lstViewJob.Size = new System.Drawing.Size(257, 65);
            this.lstViewJob.TabIndex = 1031;
            this.lstViewJob.UseCompatibleStateImageBehavior = false;
            this.lstViewJob.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Job";
            this.columnHeader1.Width = 253;
            // 
            // frmRptAge_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 668);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptAge_New";
            this.Text = "Ageing Analysis";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpSort.ResumeLayout(false);
            this.grpSort.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.RadioButton radSale;
        private System.Windows.Forms.RadioButton radPurchase;
        private System.Windows.Forms.RadioButton radBoth;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.CheckBox chkDocuDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpSort;
        private System.Windows.Forms.RadioButton radDate;
        private System.Windows.Forms.RadioButton radDocu;
        private System.Windows.Forms.CheckBox chkReverse;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccComboBox cboSort;
        private System.Windows.Forms.CheckBox chkEmployee;
        private System.Windows.Forms.CheckBox chkExcludeReceipt;
        /// <summary>
        /// Integer-only box; its Validated handler raises values below 1 to 1.
        /// </summary>
        private JALRABEX.Utility.ccTextBox txtAgeRange;
        private JALRABEX.Utility.ccComboBox cboAgeRecur;
        private JALRABEX.Utility.ccComboBox cboAgeType;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccButton btnBrowseEmployee;
        private System.Windows.Forms.ListView lstViewEmployee;
        private System.Windows.Forms.ColumnHeader colPersonInCharge;
        private JALRABEX.Utility.ccButton btnBBP;
        private System.Windows.Forms.ListView lstViewBP;
        private System.Windows.Forms.ColumnHeader colBP;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
        private JALRABEX.Utility.ccButton btnBrowseJob;
        private System.Windows.Forms.ListView lstViewJob;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
