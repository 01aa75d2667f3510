namespace JALRABEX.WinApp.frmRpt
{
	partial class frmRptStockTrans_New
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptStockTrans_New));
			this.chkDetail = new JALRABEX.Utility.ccCheckBox();
			this.grpFilter = new System.Windows.Forms.GroupBox();
			this.btnBItem = new JALRABEX.Utility.ccButton();
			this.lstViewItem = new System.Windows.Forms.ListView();
			this.colItem = new System.Windows.Forms.ColumnHeader();
			this.label8 = new System.Windows.Forms.Label();
			this.ucCTCat3 = new JALRABEX.Utility.ucComboTextbox();
			this.label7 = new System.Windows.Forms.Label();
			this.ucCTCat2 = new JALRABEX.Utility.ucComboTextbox();
			this.label6 = new System.Windows.Forms.Label();
			this.ucCTCat1 = new JALRABEX.Utility.ucComboTextbox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ucCTLocation = new JALRABEX.Utility.ucComboTextbox();
			this.ucCTLot = new JALRABEX.Utility.ucComboTextbox();
			this.ucCTWarehouse = new JALRABEX.Utility.ucComboTextbox();
			this.lblType = new System.Windows.Forms.Label();
			this.cboExclude = new JALRABEX.Utility.ccComboBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.chkDocu = new JALRABEX.Utility.ccCheckBox();
			this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.radPeriod = new System.Windows.Forms.RadioButton();
			this.radTill = new System.Windows.Forms.RadioButton();
			this.radBalance = new System.Windows.Forms.RadioButton();
			this.cboPrint = new JALRABEX.Utility.ccComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkDate = new JALRABEX.Utility.ccCheckBox();
			this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
			this.tpgPreview.SuspendLayout();
			this.grpFilter.SuspendLayout();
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
			this.tpgPreview.Controls.Add(this.label4);
			this.tpgPreview.Controls.Add(this.chkDetail);
			this.tpgPreview.Controls.Add(this.cboPrint);
			this.tpgPreview.Controls.Add(this.chkDate);
			this.tpgPreview.Controls.Add(this.grpFilter);
			this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
			this.tpgPreview.Controls.SetChildIndex(this.chkDate, 0);
			this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
			this.tpgPreview.Controls.SetChildIndex(this.chkDetail, 0);
			this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
			this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
			// 
			// chkDetail
			// 
			this.chkDetail.AutoSize = true;
			this.chkDetail.Enabled = false;
			this.chkDetail.Location = new System.Drawing.Point(208, 384);
			this.chkDetail.Name = "chkDetail";
			this.chkDetail.Size = new System.Drawing.Size(94, 20);
			this.chkDetail.TabIndex = 19;
			this.chkDetail.Text = "Detail Stock";
			this.chkDetail.UseVisualStyleBackColor = true;
			this.chkDetail.Visible = false;
			// 
			// grpFilter
			// 
			this.grpFilter.BackColor = System.Drawing.Color.Transparent;
			this.grpFilter.Controls.Add(this.btnBItem);
			this.grpFilter.Controls.Add(this.lstViewItem);
			this.grpFilter.Controls.Add(this.label8);
			this.grpFilter.Controls.Add(this.ucCTCat3);
			this.grpFilter.Controls.Add(this.label7);
			this.grpFilter.Controls.Add(this.ucCTCat2);
			this.grpFilter.Controls.Add(this.label6);
			this.grpFilter.Controls.Add(this.ucCTCat1);
			this.grpFilter.Controls.Add(this.label5);
			this.grpFilter.Controls.Add(this.label3);
			this.grpFilter.Controls.Add(this.label2);
			this.grpFilter.Controls.Add(this.ucCTLocation);
			this.grpFilter.Controls.Add(this.ucCTLot);
			this.grpFilter.Controls.Add(this.ucCTWarehouse);
			this.grpFilter.Controls.Add(this.lblType);
			this.grpFilter.Controls.Add(this.cboExclude);
			this.grpFilter.Controls.Add(this.lblDate);
			this.grpFilter.Controls.Add(this.chkDocu);
			this.grpFilter.Controls.Add(this.dtpTo);
			this.grpFilter.Controls.Add(this.lblTo);
			this.grpFilter.Controls.Add(this.dtpFrom);
			this.grpFilter.Controls.Add(this.lblFrom);
			this.grpFilter.Controls.Add(this.radPeriod);
			this.grpFilter.Controls.Add(this.radTill);
			this.grpFilter.Controls.Add(this.radBalance);
			this.grpFilter.Location = new System.Drawing.Point(3, 1);
			this.grpFilter.Name = "grpFilter";
			this.grpFilter.Size = new System.Drawing.Size(607, 377);
			this.grpFilter.TabIndex = 0;
			this.grpFilter.TabStop = false;
			this.grpFilter.Text = "Filter";
			this.grpFilter.Enter += new System.EventHandler(this.grpFilter_Enter);
			// 
			// btnBItem
			// 
			this.btnBItem.ImageDisabled = "";
			this.btnBItem.ImageMouseEnter = "";
			this.btnBItem.ImageMouseLeave = "";
			this.btnBItem.Location = new System.Drawing.Point(389, 250);
			this.btnBItem.Name = "btnBItem";
			this.btnBItem.Size = new System.Drawing.Size(31, 28);
			this.btnBItem.TabIndex = 1029;
			this.btnBItem.Text = "...";
			this.btnBItem.UseVisualStyleBackColor = true;
			this.btnBItem.Click += new System.EventHandler(this.btnBItem_Click);
			// 
			// lstViewItem
			// 
			this.lstViewItem.AllowColumnReorder = true;
			this.lstViewItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colItem});
			this.lstViewItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstViewItem.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstViewItem.Location = new System.Drawing.Point(87, 140);
			this.lstViewItem.Name = "lstViewItem";
			this.lstViewItem.ShowItemToolTips = true;
			this.lstViewItem.Size = new System.Drawing.Size(290, 138);
			this.lstViewItem.TabIndex = 1028;
			this.lstViewItem.UseCompatibleStateImageBehavior = false;
			this.lstViewItem.View = System.Windows.Forms.View.Details;
			// 
			// colItem
			// 
			this.colItem.Text = "Item";
			this.colItem.Width = 286;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(310, 345);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 24);
			this.label8.TabIndex = 29;
			this.label8.Text = "Category 3";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCTCat3
			// 
			this.ucCTCat3.BackColor = System.Drawing.Color.Transparent;
			this.ucCTCat3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTCat3.Location = new System.Drawing.Point(391, 345);
			this.ucCTCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTCat3.Name = "ucCTCat3";
			this.ucCTCat3.Size = new System.Drawing.Size(212, 24);
			this.ucCTCat3.TabIndex = 28;
			this.ucCTCat3.Txt = "";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(310, 315);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(75, 24);
			this.label7.TabIndex = 27;
			this.label7.Text = "Category 2";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCTCat2
			// 
			this.ucCTCat2.BackColor = System.Drawing.Color.Transparent;
			this.ucCTCat2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTCat2.Location = new System.Drawing.Point(391, 315);
			this.ucCTCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTCat2.Name = "ucCTCat2";
			this.ucCTCat2.Size = new System.Drawing.Size(212, 24);
			this.ucCTCat2.TabIndex = 26;
			this.ucCTCat2.Txt = "";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(310, 285);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(75, 24);
			this.label6.TabIndex = 25;
			this.label6.Text = "Category 1";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCTCat1
			// 
			this.ucCTCat1.BackColor = System.Drawing.Color.Transparent;
			this.ucCTCat1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTCat1.Location = new System.Drawing.Point(391, 285);
			this.ucCTCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTCat1.Name = "ucCTCat1";
			this.ucCTCat1.Size = new System.Drawing.Size(212, 24);
			this.ucCTCat1.TabIndex = 24;
			this.ucCTCat1.Txt = "";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(6, 345);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 24);
			this.label5.TabIndex = 22;
			this.label5.Text = "Location";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(6, 285);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 24);
			this.label3.TabIndex = 21;
			this.label3.Text = "Lot No.";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(6, 315);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 24);
			this.label2.TabIndex = 20;
			this.label2.Text = "Warehouse";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCTLocation
			// 
			this.ucCTLocation.BackColor = System.Drawing.Color.Transparent;
			this.ucCTLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTLocation.Location = new System.Drawing.Point(87, 345);
			this.ucCTLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTLocation.Name = "ucCTLocation";
			this.ucCTLocation.Size = new System.Drawing.Size(212, 24);
			this.ucCTLocation.TabIndex = 18;
			this.ucCTLocation.Txt = "";
			// 
			// ucCTLot
			// 
			this.ucCTLot.BackColor = System.Drawing.Color.Transparent;
			this.ucCTLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTLot.Location = new System.Drawing.Point(87, 285);
			this.ucCTLot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTLot.Name = "ucCTLot";
			this.ucCTLot.Size = new System.Drawing.Size(212, 24);
			this.ucCTLot.TabIndex = 17;
			this.ucCTLot.Txt = "";
			// 
			// ucCTWarehouse
			// 
			this.ucCTWarehouse.BackColor = System.Drawing.Color.Transparent;
			this.ucCTWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ucCTWarehouse.Location = new System.Drawing.Point(87, 315);
			this.ucCTWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucCTWarehouse.Name = "ucCTWarehouse";
			this.ucCTWarehouse.Size = new System.Drawing.Size(212, 24);
			this.ucCTWarehouse.TabIndex = 16;
			this.ucCTWarehouse.Txt = "";
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.Location = new System.Drawing.Point(6, 112);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(51, 16);
			this.lblType.TabIndex = 13;
			this.lblType.Text = "Exclude";
			// 
			// cboExclude
			// 
			this.cboExclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboExclude.FormattingEnabled = true;
			this.cboExclude.Location = new System.Drawing.Point(87, 109);
			this.cboExclude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboExclude.Name = "cboExclude";
			this.cboExclude.Size = new System.Drawing.Size(244, 24);
			this.cboExclude.TabIndex = 14;
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.BackColor = System.Drawing.Color.Transparent;
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDate.Location = new System.Drawing.Point(84, 22);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(34, 16);
			this.lblDate.TabIndex = 3;
			this.lblDate.Text = "Date";
			// 
			// chkDocu
			// 
			this.chkDocu.AutoSize = true;
			this.chkDocu.BackColor = System.Drawing.Color.Transparent;
			this.chkDocu.Location = new System.Drawing.Point(134, 22);
			this.chkDocu.Name = "chkDocu";
			this.chkDocu.Size = new System.Drawing.Size(114, 20);
			this.chkDocu.TabIndex = 4;
			this.chkDocu.Text = "Document Date";
			this.chkDocu.UseVisualStyleBackColor = false;
			// 
			// dtpTo
			// 
			this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(134, 77);
			this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(174, 23);
			this.dtpTo.TabIndex = 8;
			this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.BackColor = System.Drawing.Color.Transparent;
			this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTo.Location = new System.Drawing.Point(84, 82);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(25, 16);
			this.lblTo.TabIndex = 7;
			this.lblTo.Text = "Till";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(134, 47);
			this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(174, 23);
			this.dtpFrom.TabIndex = 6;
			this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(84, 52);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(38, 16);
			this.lblFrom.TabIndex = 5;
			this.lblFrom.Text = "From";
			// 
			// radPeriod
			// 
			this.radPeriod.AutoSize = true;
			this.radPeriod.BackColor = System.Drawing.Color.Transparent;
			this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radPeriod.Location = new System.Drawing.Point(9, 80);
			this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radPeriod.Name = "radPeriod";
			this.radPeriod.Size = new System.Drawing.Size(62, 20);
			this.radPeriod.TabIndex = 2;
			this.radPeriod.Text = "Period";
			this.radPeriod.UseVisualStyleBackColor = false;
			this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
			// 
			// radTill
			// 
			this.radTill.AutoSize = true;
			this.radTill.BackColor = System.Drawing.Color.Transparent;
			this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radTill.Location = new System.Drawing.Point(9, 50);
			this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radTill.Name = "radTill";
			this.radTill.Size = new System.Drawing.Size(56, 20);
			this.radTill.TabIndex = 1;
			this.radTill.Text = "As At";
			this.radTill.UseVisualStyleBackColor = false;
			this.radTill.Click += new System.EventHandler(this.radTill_Click);
			// 
			// radBalance
			// 
			this.radBalance.AutoSize = true;
			this.radBalance.BackColor = System.Drawing.Color.Transparent;
			this.radBalance.Checked = true;
			this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radBalance.Location = new System.Drawing.Point(9, 20);
			this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radBalance.Name = "radBalance";
			this.radBalance.Size = new System.Drawing.Size(70, 20);
			this.radBalance.TabIndex = 0;
			this.radBalance.TabStop = true;
			this.radBalance.Text = "Balance";
			this.radBalance.UseVisualStyleBackColor = false;
			this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
			// 
			// cboPrint
			// 
			this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrint.FormattingEnabled = true;
			this.cboPrint.Location = new System.Drawing.Point(108, 501);
			this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboPrint.Name = "cboPrint";
			this.cboPrint.Size = new System.Drawing.Size(244, 24);
			this.cboPrint.TabIndex = 1026;
			this.cboPrint.SelectedIndexChanged += new System.EventHandler(this.cboPrint_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(27, 504);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 16);
			this.label4.TabIndex = 1030;
			this.label4.Text = "Printout :";
			// 
			// chkDate
			// 
			this.chkDate.AutoSize = true;
			this.chkDate.Enabled = false;
			this.chkDate.Location = new System.Drawing.Point(90, 384);
			this.chkDate.Name = "chkDate";
			this.chkDate.Size = new System.Drawing.Size(114, 20);
			this.chkDate.TabIndex = 20;
			this.chkDate.Text = "Document Date";
			this.chkDate.UseVisualStyleBackColor = true;
			this.chkDate.Visible = false;
			// 
			// ucStyleOption
			// 
			this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.ucStyleOption.Location = new System.Drawing.Point(3, 411);
			this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ucStyleOption.MaximumSize = new System.Drawing.Size(416, 150);
			this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
			this.ucStyleOption.Name = "ucStyleOption";
			this.ucStyleOption.ReportName = null;
			this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
			this.ucStyleOption.ReportOptionPath = null;
			this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
			this.ucStyleOption.TabIndex = 1031;
			// 
			// frmRptStockTrans_New
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 662);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.MaximizeBox = false;
			this.Name = "frmRptStockTrans_New";
			this.Text = "Stock";
			this.Load += new System.EventHandler(this.Form_Load);
			this.tpgPreview.ResumeLayout(false);
			this.tpgPreview.PerformLayout();
			this.grpFilter.ResumeLayout(false);
			this.grpFilter.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpFilter;
		private JALRABEX.Utility.ccCheckBox chkDetail;
		private JALRABEX.Utility.ccComboBox cboPrint;
		private System.Windows.Forms.RadioButton radPeriod;
		private System.Windows.Forms.RadioButton radTill;
		private System.Windows.Forms.RadioButton radBalance;
		private System.Windows.Forms.Label lblDate;
		private JALRABEX.Utility.ccCheckBox chkDocu;
		private JALRABEX.Utility.ccDateTimePicker dtpTo;
		private System.Windows.Forms.Label lblTo;
		private JALRABEX.Utility.ccDateTimePicker dtpFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblType;
		private JALRABEX.Utility.ccComboBox cboExclude;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private JALRABEX.Utility.ucComboTextbox ucCTLocation;
		private JALRABEX.Utility.ucComboTextbox ucCTLot;
		private JALRABEX.Utility.ucComboTextbox ucCTWarehouse;
		private System.Windows.Forms.Label label8;
		private JALRABEX.Utility.ucComboTextbox ucCTCat3;
		private System.Windows.Forms.Label label7;
		private JALRABEX.Utility.ucComboTextbox ucCTCat2;
		private System.Windows.Forms.Label label6;
		private JALRABEX.Utility.ucComboTextbox ucCTCat1;
		private JALRABEX.Utility.ccButton btnBItem;
		private System.Windows.Forms.ListView lstViewItem;
		private System.Windows.Forms.ColumnHeader colItem;
		private JALRABEX.Utility.ccCheckBox chkDate;
		private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
	}
}
