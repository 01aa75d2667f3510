namespace JALRABEX.WinApp.frmCRM
{
    partial class frmLeads
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLeads));
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.cboStatus = new JALRABEX.Utility.ccComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkClose = new JALRABEX.Utility.ccCheckBox();
            this.txtPercent = new JALRABEX.Utility.ccTextBox();
            this.txtAmount = new JALRABEX.Utility.ccTextBox();
            this.dtpClose = new JALRABEX.Utility.ccDateTimePicker();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.cboInv = new JALRABEX.Utility.ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboQuo = new JALRABEX.Utility.ccComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grdTask = new JALRABEX.Utility.ccDataGridView();
            this.lblTask = new System.Windows.Forms.Label();
            this.grdNotes = new JALRABEX.Utility.ccDataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.cboCampaign = new JALRABEX.Utility.ccComboBox();
            this.lblCampaign = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cboCompany = new JALRABEX.Utility.ccComboBox();
            this.cNoteDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.cNoteEmp = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cNoteType = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cNoteContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoteDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoteUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoteCDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaskDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.cTaskDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaskDue = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.cTaskEmp = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cTaskClosed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cTaskUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpgDetail.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.panel1);
            this.tpgDetail.Controls.SetChildIndex(this.panel1, 0);
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(120, 10);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(540, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(10, 40);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(110, 23);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(120, 40);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(100, 23);
            this.dtpDate.TabIndex = 3;
            // 
            // cboStatus
            // 
            this.cboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(460, 40);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(200, 24);
            this.cboStatus.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(350, 40);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(110, 23);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.chkClose);
            this.panel1.Controls.Add(this.txtPercent);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.dtpClose);
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Controls.Add(this.lblPercent);
            this.panel1.Controls.Add(this.lblAmount);
            this.panel1.Controls.Add(this.cboInv);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cboQuo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.grdTask);
            this.panel1.Controls.Add(this.lblTask);
            this.panel1.Controls.Add(this.grdNotes);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ucAuditInfo);
            this.panel1.Controls.Add(this.lblRemark);
            this.panel1.Controls.Add(this.txtRemark);
            this.panel1.Controls.Add(this.cboCampaign);
            this.panel1.Controls.Add(this.lblCampaign);
            this.panel1.Controls.Add(this.lblEmployee);
            this.panel1.Controls.Add(this.cboEmployee);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.cboAddress);
            this.panel1.Controls.Add(this.lblCompany);
            this.panel1.Controls.Add(this.cboCompany);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.cboStatus);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(985, 565);
            this.panel1.TabIndex = 0;
            // 
            // chkClose
            // 
            this.chkClose.AutoSize = true;
            this.chkClose.Location = new System.Drawing.Point(780, 220);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(65, 20);
            this.chkClose.TabIndex = 26;
            this.chkClose.Text = "Closed";
            this.chkClose.UseVisualStyleBackColor = true;
            this.chkClose.Click += new System.EventHandler(this.chkClose_Click);
            // 
            // txtPercent
            // 
            this.txtPercent.AcceptsTab = true;
            this.txtPercent.Location = new System.Drawing.Point(780, 160);
            this.txtPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPercent.MaxLength = 3;
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(120, 23);
            this.txtPercent.TabIndex = 23;
            this.txtPercent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtPercent.TextForeColor = System.Drawing.Color.Empty;
            this.txtPercent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPercent.WaterMarkText = "";
            this.txtPercent.TextChanged += new System.EventHandler(this.txtPercent_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.AcceptsTab = true;
            this.txtAmount.Location = new System.Drawing.Point(780, 130);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmount.MaxLength = 100;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 23);
            this.txtAmount.TabIndex = 21;
            this.txtAmount.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtAmount.TextForeColor = System.Drawing.Color.Empty;
            this.txtAmount.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtAmount.WaterMarkText = "";
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // dtpClose
            // 
            this.dtpClose.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpClose.Location = new System.Drawing.Point(780, 190);
            this.dtpClose.Name = "dtpClose";
            this.dtpClose.Size = new System.Drawing.Size(120, 23);
            this.dtpClose.TabIndex = 25;
            // 
            // lblClose
            // 
            this.lblClose.Location = new System.Drawing.Point(665, 190);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(110, 23);
            this.lblClose.TabIndex = 24;
            this.lblClose.Text = "Close Date";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(665, 160);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(110, 23);
            this.lblPercent.TabIndex = 22;
            this.lblPercent.Text = "Chance (%)";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(665, 130);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(110, 23);
            this.lblAmount.TabIndex = 20;
            this.lblAmount.Text = "Deal Size";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboInv
            // 
            this.cboInv.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboInv.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInv.FormattingEnabled = true;
            this.cboInv.Location = new System.Drawing.Point(460, 191);
            this.cboInv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboInv.Name = "cboInv";
            this.cboInv.Size = new System.Drawing.Size(200, 24);
            this.cboInv.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(350, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.TabIndex = 18;
            this.label3.Text = "Invoice";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboQuo
            // 
            this.cboQuo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboQuo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboQuo.FormattingEnabled = true;
            this.cboQuo.Location = new System.Drawing.Point(120, 189);
            this.cboQuo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboQuo.Name = "cboQuo";
            this.cboQuo.Size = new System.Drawing.Size(200, 24);
            this.cboQuo.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "Quotation";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdTask
            // 
            this.grdTask.AllowUserToResizeColumns = false;
            this.grdTask.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTaskDate,
            this.cTaskDescription,
            this.cTaskDue,
            this.cTaskEmp,
            this.cTaskClosed,
            this.cTaskUser});
            this.grdTask.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdTask.Location = new System.Drawing.Point(10, 418);
            this.grdTask.Name = "grdTask";
            this.grdTask.RowHeadersWidth = 30;
            this.grdTask.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdTask.Size = new System.Drawing.Size(965, 140);
            this.grdTask.TabIndex = 30;
            // 
            // lblTask
            // 
            this.lblTask.Location = new System.Drawing.Point(10, 393);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(110, 23);
            this.lblTask.TabIndex = 29;
            this.lblTask.Text = "Tasks";
            this.lblTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdNotes
            // 
            this.grdNotes.AllowUserToResizeColumns = false;
            this.grdNotes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cNoteDate,
            this.cNoteEmp,
            this.cNoteType,
            this.cNoteContact,
            this.cNoteDescription,
            this.cNoteUser,
            this.cNoteCDate});
            this.grdNotes.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdNotes.Location = new System.Drawing.Point(10, 245);
            this.grdNotes.Name = "grdNotes";
            this.grdNotes.RowHeadersWidth = 30;
            this.grdNotes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdNotes.Size = new System.Drawing.Size(965, 140);
            this.grdNotes.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 27;
            this.label1.Text = "Notes";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(665, 10);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 99;
            this.ucAuditInfo.TabStop = false;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(10, 130);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(110, 23);
            this.lblRemark.TabIndex = 14;
            this.lblRemark.Text = "Remark";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsTab = true;
            this.txtRemark.Location = new System.Drawing.Point(120, 130);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(540, 53);
            this.txtRemark.TabIndex = 15;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // cboCampaign
            // 
            this.cboCampaign.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCampaign.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCampaign.FormattingEnabled = true;
            this.cboCampaign.Location = new System.Drawing.Point(460, 100);
            this.cboCampaign.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCampaign.Name = "cboCampaign";
            this.cboCampaign.Size = new System.Drawing.Size(200, 24);
            this.cboCampaign.TabIndex = 13;
            // 
            // lblCampaign
            // 
            this.lblCampaign.Location = new System.Drawing.Point(350, 100);
            this.lblCampaign.Name = "lblCampaign";
            this.lblCampaign.Size = new System.Drawing.Size(110, 23);
            this.lblCampaign.TabIndex = 12;
            this.lblCampaign.Text = "Campaign";
            this.lblCampaign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Location = new System.Drawing.Point(10, 100);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(110, 23);
            this.lblEmployee.TabIndex = 10;
            this.lblEmployee.Text = "Salesperson";
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(120, 100);
            this.cboEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(200, 24);
            this.cboEmployee.TabIndex = 11;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(350, 70);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(110, 23);
            this.lblAddress.TabIndex = 8;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(460, 70);
            this.cboAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(200, 24);
            this.cboAddress.TabIndex = 9;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(10, 70);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(110, 23);
            this.lblCompany.TabIndex = 6;
            this.lblCompany.Text = "Company";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboCompany
            // 
            this.cboCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCompany.FormattingEnabled = true;
            this.cboCompany.Location = new System.Drawing.Point(120, 70);
            this.cboCompany.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(200, 24);
            this.cboCompany.TabIndex = 7;
            this.cboCompany.SelectedIndexChanged += new System.EventHandler(this.cboCompany_SelectedIndexChanged);
            // 
            // cNoteDate
            // 
            this.cNoteDate.HeaderText = "Date";
            this.cNoteDate.Name = "cNoteDate";
            // 
            // cNoteEmp
            // 
            this.cNoteEmp.DropDownWidth = 200;
            this.cNoteEmp.HeaderText = "Employee";
            this.cNoteEmp.ListItemString = null;
            this.cNoteEmp.Name = "cNoteEmp";
            // 
            // cNoteType
            // 
            this.cNoteType.DropDownWidth = 200;
            this.cNoteType.HeaderText = "Type";
            this.cNoteType.ListItemString = null;
            this.cNoteType.Name = "cNoteType";
            // 
            // cNoteContact
            // 
            this.cNoteContact.HeaderText = "Contact Person";
            this.cNoteContact.MaxInputLength = 100;
            this.cNoteContact.Name = "cNoteContact";
            // 
            // cNoteDescription
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cNoteDescription.DefaultCellStyle = dataGridViewCellStyle1;
            this.cNoteDescription.HeaderText = "Description";
            this.cNoteDescription.MaxInputLength = 4000;
            this.cNoteDescription.Name = "cNoteDescription";
            // 
            // cNoteUser
            // 
            this.cNoteUser.HeaderText = "Created By";
            this.cNoteUser.Name = "cNoteUser";
            this.cNoteUser.ReadOnly = true;
            // 
            // cNoteCDate
            // 
            this.cNoteCDate.HeaderText = "Created Date";
            this.cNoteCDate.Name = "cNoteCDate";
            this.cNoteCDate.ReadOnly = true;
            this.cNoteCDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cNoteCDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTaskDate
            // 
            this.cTaskDate.HeaderText = "Date";
            this.cTaskDate.Name = "cTaskDate";
            // 
            // cTaskDescription
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cTaskDescription.DefaultCellStyle = dataGridViewCellStyle2;
            this.cTaskDescription.HeaderText = "Description";
            this.cTaskDescription.MaxInputLength = 4000;
            this.cTaskDescription.Name = "cTaskDescription";
            // 
            // cTaskDue
            // 
            this.cTaskDue.HeaderText = "DueDate";
            this.cTaskDue.Name = "cTaskDue";
            this.cTaskDue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTaskDue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cTaskEmp
            // 
            this.cTaskEmp.DropDownWidth = 200;
            this.cTaskEmp.HeaderText = "Task To (Employee)";
            this.cTaskEmp.ListItemString = null;
            this.cTaskEmp.Name = "cTaskEmp";
            this.cTaskEmp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTaskEmp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cTaskClosed
            // 
            this.cTaskClosed.HeaderText = "Closed";
            this.cTaskClosed.Name = "cTaskClosed";
            // 
            // cTaskUser
            // 
            this.cTaskUser.HeaderText = "Created By";
            this.cTaskUser.Name = "cTaskUser";
            this.cTaskUser.ReadOnly = true;
            // 
            // frmLeads
            // 
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLeads";
            this.Text = "Leads";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLeads_FormClosing);
            this.Load += new System.EventHandler(this.frmLeads_Load);
            this.tpgDetail.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDate;
        private Utility.ccDateTimePicker dtpDate;
        private Utility.ccComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAddress;
        private Utility.ccComboBox cboAddress;
        private System.Windows.Forms.Label lblCompany;
        private Utility.ccComboBox cboCompany;
        private Utility.ccComboBox cboCampaign;
        private System.Windows.Forms.Label lblCampaign;
        private System.Windows.Forms.Label lblEmployee;
        private Utility.ccComboBox cboEmployee;
        private System.Windows.Forms.Label lblRemark;
        private Utility.ccTextBox txtRemark;

        private Utility.ucAuditInfo ucAuditInfo;
        private Utility.ccDataGridView grdNotes;
        private System.Windows.Forms.Label label1;
        private Utility.ccDataGridView grdTask;
        private System.Windows.Forms.Label lblTask;
        private Utility.ccComboBox cboInv;
        private System.Windows.Forms.Label label3;
        private Utility.ccComboBox cboQuo;
        private System.Windows.Forms.Label label2;
        private Utility.ccTextBox txtPercent;
        private Utility.ccTextBox txtAmount;
        private Utility.ccDateTimePicker dtpClose;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblAmount;
        private Utility.ccCheckBox chkClose;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn cTaskDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaskDescription;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn cTaskDue;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cTaskEmp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cTaskClosed;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaskUser;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn cNoteDate;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cNoteEmp;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cNoteType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoteContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoteDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoteUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoteCDate;
    }
}
