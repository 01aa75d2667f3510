namespace JALRABEX.WinApp
{
	partial class frmRecur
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecur));
			this.lblFrequency = new System.Windows.Forms.Label();
			this.cboFrequency = new JALRABEX.Utility.ccComboBox();
			this.txtDocu = new JALRABEX.Utility.ccTextBox();
			this.txtRecur = new JALRABEX.Utility.ccTextBox();
			this.dtpEnd = new JALRABEX.Utility.ccDateTimePicker();
			this.lblDocu = new System.Windows.Forms.Label();
			this.dtpNext = new JALRABEX.Utility.ccDateTimePicker();
			this.radIndefinite = new System.Windows.Forms.RadioButton();
			this.radUntil = new System.Windows.Forms.RadioButton();
			this.radRecur = new System.Windows.Forms.RadioButton();
			this.lblNext = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.cboType = new JALRABEX.Utility.ccComboBox();
			this.txtAdvance = new JALRABEX.Utility.ccTextBox();
			this.lblAdvance = new System.Windows.Forms.Label();
			this.chkMonthEnd = new JALRABEX.Utility.ccCheckBox();
			this.btnCancel = new JALRABEX.Utility.ccButton();
			this.btnSave = new JALRABEX.Utility.ccButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new JALRABEX.Utility.ccTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.cboUser = new JALRABEX.Utility.ccComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboRun = new JALRABEX.Utility.ccComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dgvReplace = new JALRABEX.Utility.ccDataGridView();
			this.cFind = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.cMonthEnd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.tabExample = new JALRABEX.Utility.ccTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblExample1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lblExample2 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.lblExample3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmsRecur = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dgvReplace)).BeginInit();
			this.tabExample.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.cmsRecur.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFrequency
			// 
			this.lblFrequency.BackColor = System.Drawing.Color.Transparent;
			this.lblFrequency.Location = new System.Drawing.Point(10, 70);
			this.lblFrequency.Name = "lblFrequency";
			this.lblFrequency.Size = new System.Drawing.Size(110, 30);
			this.lblFrequency.TabIndex = 4;
			this.lblFrequency.Text = "Frequency :";
			this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboFrequency
			// 
			this.cboFrequency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboFrequency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFrequency.FormattingEnabled = true;
			this.cboFrequency.Location = new System.Drawing.Point(125, 74);
			this.cboFrequency.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.cboFrequency.Name = "cboFrequency";
			this.cboFrequency.Size = new System.Drawing.Size(210, 24);
			this.cboFrequency.TabIndex = 5;
			this.cboFrequency.SelectedIndexChanged += new System.EventHandler(this.cboFrequency_SelectedIndexChanged);
			// 
			// txtDocu
			// 
			this.txtDocu.AcceptsReturn = true;
			this.txtDocu.AcceptsTab = true;
			this.txtDocu.Location = new System.Drawing.Point(125, 44);
			this.txtDocu.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.txtDocu.MaxLength = 20;
			this.txtDocu.Name = "txtDocu";
			this.txtDocu.ReadOnly = true;
			this.txtDocu.Size = new System.Drawing.Size(210, 23);
			this.txtDocu.TabIndex = 3;
			this.txtDocu.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtDocu.TextForeColor = System.Drawing.Color.Empty;
			this.txtDocu.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtDocu.WaterMarkText = "";
			// 
			// txtRecur
			// 
			this.txtRecur.Enabled = false;
			this.txtRecur.Location = new System.Drawing.Point(230, 184);
			this.txtRecur.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.txtRecur.MaxLength = 20;
			this.txtRecur.Name = "txtRecur";
			this.txtRecur.Size = new System.Drawing.Size(37, 23);
			this.txtRecur.TabIndex = 14;
			this.txtRecur.Text = "1";
			this.txtRecur.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtRecur.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
			this.txtRecur.TextForeColor = System.Drawing.Color.Empty;
			this.txtRecur.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtRecur.WaterMarkText = "";
			// 
			// dtpEnd
			// 
			this.dtpEnd.Enabled = false;
			this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEnd.Location = new System.Drawing.Point(180, 157);
			this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.Size = new System.Drawing.Size(120, 23);
			this.dtpEnd.TabIndex = 12;
			this.dtpEnd.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
			// 
			// lblDocu
			// 
			this.lblDocu.BackColor = System.Drawing.Color.Transparent;
			this.lblDocu.Location = new System.Drawing.Point(10, 40);
			this.lblDocu.Name = "lblDocu";
			this.lblDocu.Size = new System.Drawing.Size(110, 30);
			this.lblDocu.TabIndex = 2;
			this.lblDocu.Text = "Transaction :";
			this.lblDocu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dtpNext
			// 
			this.dtpNext.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpNext.Location = new System.Drawing.Point(125, 104);
			this.dtpNext.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.dtpNext.Name = "dtpNext";
			this.dtpNext.Size = new System.Drawing.Size(120, 23);
			this.dtpNext.TabIndex = 7;
			this.dtpNext.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dtpNext.ValueChanged += new System.EventHandler(this.dtpNext_ValueChanged);
			// 
			// radIndefinite
			// 
			this.radIndefinite.AutoSize = true;
			this.radIndefinite.Checked = true;
			this.radIndefinite.Location = new System.Drawing.Point(125, 135);
			this.radIndefinite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radIndefinite.Name = "radIndefinite";
			this.radIndefinite.Size = new System.Drawing.Size(88, 20);
			this.radIndefinite.TabIndex = 10;
			this.radIndefinite.TabStop = true;
			this.radIndefinite.Text = "Indefinitely";
			this.radIndefinite.UseVisualStyleBackColor = true;
			this.radIndefinite.Click += new System.EventHandler(this.radIndefinite_Click);
			// 
			// radUntil
			// 
			this.radUntil.AutoSize = true;
			this.radUntil.Location = new System.Drawing.Point(125, 160);
			this.radUntil.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radUntil.Name = "radUntil";
			this.radUntil.Size = new System.Drawing.Size(51, 20);
			this.radUntil.TabIndex = 11;
			this.radUntil.Text = "Until";
			this.radUntil.UseVisualStyleBackColor = true;
			this.radUntil.Click += new System.EventHandler(this.radUntil_Click);
			// 
			// radRecur
			// 
			this.radRecur.AutoSize = true;
			this.radRecur.Location = new System.Drawing.Point(125, 185);
			this.radRecur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radRecur.Name = "radRecur";
			this.radRecur.Size = new System.Drawing.Size(100, 20);
			this.radRecur.TabIndex = 13;
			this.radRecur.Text = "No. of times:";
			this.radRecur.UseVisualStyleBackColor = true;
			this.radRecur.Click += new System.EventHandler(this.radRecur_Click);
			// 
			// lblNext
			// 
			this.lblNext.BackColor = System.Drawing.Color.Transparent;
			this.lblNext.Location = new System.Drawing.Point(10, 100);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new System.Drawing.Size(110, 30);
			this.lblNext.TabIndex = 6;
			this.lblNext.Text = "Next Recur Date :";
			this.lblNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblType
			// 
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.Location = new System.Drawing.Point(10, 240);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(110, 30);
			this.lblType.TabIndex = 17;
			this.lblType.Text = "Recur Type :";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboType
			// 
			this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.FormattingEnabled = true;
			this.cboType.Location = new System.Drawing.Point(125, 244);
			this.cboType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(210, 24);
			this.cboType.TabIndex = 18;
			// 
			// txtAdvance
			// 
			this.txtAdvance.Location = new System.Drawing.Point(125, 214);
			this.txtAdvance.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.txtAdvance.MaxLength = 20;
			this.txtAdvance.Name = "txtAdvance";
			this.txtAdvance.Size = new System.Drawing.Size(37, 23);
			this.txtAdvance.TabIndex = 15;
			this.txtAdvance.Text = "0";
			this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAdvance.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
			this.txtAdvance.TextForeColor = System.Drawing.Color.Empty;
			this.txtAdvance.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtAdvance.WaterMarkText = "";
			this.txtAdvance.Validated += new System.EventHandler(this.txtAdvance_Validated);
			// 
			// lblAdvance
			// 
			this.lblAdvance.BackColor = System.Drawing.Color.Transparent;
			this.lblAdvance.Location = new System.Drawing.Point(165, 210);
			this.lblAdvance.Name = "lblAdvance";
			this.lblAdvance.Size = new System.Drawing.Size(120, 30);
			this.lblAdvance.TabIndex = 16;
			this.lblAdvance.Text = "Day(s) in Advance";
			this.lblAdvance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkMonthEnd
			// 
			this.chkMonthEnd.AutoSize = true;
			this.chkMonthEnd.Location = new System.Drawing.Point(250, 106);
			this.chkMonthEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkMonthEnd.Name = "chkMonthEnd";
			this.chkMonthEnd.Size = new System.Drawing.Size(87, 20);
			this.chkMonthEnd.TabIndex = 8;
			this.chkMonthEnd.Text = "Month End";
			this.chkMonthEnd.UseVisualStyleBackColor = true;
			this.chkMonthEnd.Click += new System.EventHandler(this.chkMonthEnd_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.ImageDisabled = "";
			this.btnCancel.ImageMouseEnter = "CancelRO";
			this.btnCancel.ImageMouseLeave = "Cancel";
			this.btnCancel.Location = new System.Drawing.Point(552, 367);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 80);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.ImageDisabled = "";
			this.btnSave.ImageMouseEnter = "OkRO";
			this.btnSave.ImageMouseLeave = "Ok";
			this.btnSave.Location = new System.Drawing.Point(466, 367);
			this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 80);
			this.btnSave.TabIndex = 23;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "Recurring Name :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.AcceptsReturn = true;
			this.txtName.AcceptsTab = true;
			this.txtName.Location = new System.Drawing.Point(125, 14);
			this.txtName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(210, 23);
			this.txtName.TabIndex = 1;
			this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtName.TextForeColor = System.Drawing.Color.Empty;
			this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtName.WaterMarkText = "";
			// 
			// lblUser
			// 
			this.lblUser.BackColor = System.Drawing.Color.Transparent;
			this.lblUser.Location = new System.Drawing.Point(10, 270);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(110, 30);
			this.lblUser.TabIndex = 19;
			this.lblUser.Text = "User (Manual):";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboUser
			// 
			this.cboUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUser.FormattingEnabled = true;
			this.cboUser.Location = new System.Drawing.Point(125, 274);
			this.cboUser.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.cboUser.Name = "cboUser";
			this.cboUser.Size = new System.Drawing.Size(210, 24);
			this.cboUser.TabIndex = 20;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(10, 300);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 30);
			this.label2.TabIndex = 21;
			this.label2.Text = "Running No. :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboRun
			// 
			this.cboRun.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboRun.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboRun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRun.FormattingEnabled = true;
			this.cboRun.Location = new System.Drawing.Point(125, 304);
			this.cboRun.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.cboRun.Name = "cboRun";
			this.cboRun.Size = new System.Drawing.Size(120, 24);
			this.cboRun.TabIndex = 22;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(9, 130);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 30);
			this.label3.TabIndex = 9;
			this.label3.Text = "Recur :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(10, 330);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 40);
			this.label4.TabIndex = 25;
			this.label4.Text = "Description Date Replacement :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvReplace
			// 
			this.dgvReplace.AllowUserToResizeColumns = false;
			this.dgvReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.cFind,
			this.cFormat,
			this.cMonthEnd});
			this.dgvReplace.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.dgvReplace.Location = new System.Drawing.Point(125, 335);
			this.dgvReplace.Name = "dgvReplace";
			this.dgvReplace.RowHeadersVisible = false;
			this.dgvReplace.Size = new System.Drawing.Size(335, 115);
			this.dgvReplace.TabIndex = 26;
			this.dgvReplace.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvReplace_CellMouseClick);
			this.dgvReplace.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReplace_CellValueChanged);
			this.dgvReplace.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvReplace_CurrentCellDirtyStateChanged);
			// 
			// cFind
			// 
			this.cFind.HeaderText = "Find";
			this.cFind.Name = "cFind";
			this.cFind.Width = 125;
			// 
			// cFormat
			// 
			this.cFormat.HeaderText = "Format";
			this.cFormat.Name = "cFormat";
			this.cFormat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.cFormat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.cFormat.Width = 125;
			// 
			// cMonthEnd
			// 
			this.cMonthEnd.HeaderText = "Month End";
			this.cMonthEnd.Name = "cMonthEnd";
			this.cMonthEnd.Width = 50;
			// 
			// tabExample
			// 
			this.tabExample.Controls.Add(this.tabPage1);
			this.tabExample.Controls.Add(this.tabPage2);
			this.tabExample.Controls.Add(this.tabPage3);
			this.tabExample.Location = new System.Drawing.Point(343, 44);
			this.tabExample.Name = "tabExample";
			this.tabExample.SelectedIndex = 0;
			this.tabExample.Size = new System.Drawing.Size(289, 286);
			this.tabExample.TabIndex = 27;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lblExample1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(281, 257);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lblExample1
			// 
			this.lblExample1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblExample1.Location = new System.Drawing.Point(3, 3);
			this.lblExample1.Name = "lblExample1";
			this.lblExample1.Size = new System.Drawing.Size(275, 251);
			this.lblExample1.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.lblExample2);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(281, 257);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblExample2
			// 
			this.lblExample2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblExample2.Location = new System.Drawing.Point(3, 3);
			this.lblExample2.Name = "lblExample2";
			this.lblExample2.Size = new System.Drawing.Size(275, 251);
			this.lblExample2.TabIndex = 1;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.lblExample3);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(281, 257);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// lblExample3
			// 
			this.lblExample3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblExample3.Location = new System.Drawing.Point(3, 3);
			this.lblExample3.Name = "lblExample3";
			this.lblExample3.Size = new System.Drawing.Size(275, 251);
			this.lblExample3.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(344, 14);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(216, 30);
			this.label5.TabIndex = 28;
			this.label5.Text = "Description Sample :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmsRecur
			// 
			this.cmsRecur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.deleteToolStripMenuItem});
			this.cmsRecur.Name = "cmsRecur";
			this.cmsRecur.Size = new System.Drawing.Size(108, 26);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// frmRecur
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 461);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tabExample);
			this.Controls.Add(this.dgvReplace);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cboRun);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboUser);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.chkMonthEnd);
			this.Controls.Add(this.txtAdvance);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.lblNext);
			this.Controls.Add(this.radUntil);
			this.Controls.Add(this.radIndefinite);
			this.Controls.Add(this.dtpNext);
			this.Controls.Add(this.lblDocu);
			this.Controls.Add(this.dtpEnd);
			this.Controls.Add(this.txtRecur);
			this.Controls.Add(this.txtDocu);
			this.Controls.Add(this.cboFrequency);
			this.Controls.Add(this.lblFrequency);
			this.Controls.Add(this.radRecur);
			this.Controls.Add(this.lblAdvance);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "frmRecur";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Recurring Setting";
			this.Load += new System.EventHandler(this.frmRecur_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvReplace)).EndInit();
			this.tabExample.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.cmsRecur.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblFrequency;
		private JALRABEX.Utility.ccComboBox cboFrequency;
		private JALRABEX.Utility.ccTextBox txtDocu;
		private JALRABEX.Utility.ccTextBox txtRecur;
		private JALRABEX.Utility.ccDateTimePicker dtpEnd;
		private System.Windows.Forms.Label lblDocu;
		private JALRABEX.Utility.ccDateTimePicker dtpNext;
		private System.Windows.Forms.RadioButton radIndefinite;
		private System.Windows.Forms.RadioButton radUntil;
		private System.Windows.Forms.RadioButton radRecur;
		private System.Windows.Forms.Label lblNext;
		private System.Windows.Forms.Label lblType;
		private JALRABEX.Utility.ccComboBox cboType;
		private JALRABEX.Utility.ccTextBox txtAdvance;
		private System.Windows.Forms.Label lblAdvance;
		private JALRABEX.Utility.ccCheckBox chkMonthEnd;
		private JALRABEX.Utility.ccButton btnCancel;
		private JALRABEX.Utility.ccButton btnSave;
		private System.Windows.Forms.Label label1;
		private JALRABEX.Utility.ccTextBox txtName;
		private System.Windows.Forms.Label lblUser;
		private JALRABEX.Utility.ccComboBox cboUser;
		private System.Windows.Forms.Label label2;
		private JALRABEX.Utility.ccComboBox cboRun;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private JALRABEX.Utility.ccDataGridView dgvReplace;
		private JALRABEX.Utility.ccTabControl tabExample;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label lblExample1;
		private System.Windows.Forms.Label lblExample2;
		private System.Windows.Forms.Label lblExample3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridViewTextBoxColumn cFind;
		private System.Windows.Forms.DataGridViewComboBoxColumn cFormat;
		private System.Windows.Forms.DataGridViewCheckBoxColumn cMonthEnd;
		private System.Windows.Forms.ContextMenuStrip cmsRecur;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
	}
}
