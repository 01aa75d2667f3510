namespace JALRABEX.WinApp.frmUI
{
    partial class frmACReg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmACReg));
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.lblCloseDate = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.dtpCloseDate = new JALRABEX.Utility.ccDateTimePicker();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.grdPeriodDtl = new JALRABEX.Utility.ccDataGridView();
            this.StartDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.EndDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.Status = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.lblACPeriod = new System.Windows.Forms.Label();
            this.btnDelete = new JALRABEX.Utility.ccButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblArchive = new System.Windows.Forms.Label();
            this.cboGSTReminder = new JALRABEX.Utility.ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriodDtl)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "EditDisabled";
            this.btnEdit.ImageMouseEnter = "EditRO";
            this.btnEdit.ImageMouseLeave = "Edit";
            this.btnEdit.Location = new System.Drawing.Point(8, 580);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "SaveDisabled";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(92, 580);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUndo.ImageDisabled = "UndoDisabled";
            this.btnUndo.ImageMouseEnter = "UndoRO";
            this.btnUndo.ImageMouseLeave = "Undo";
            this.btnUndo.Location = new System.Drawing.Point(178, 580);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 5;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // lblCloseDate
            // 
            this.lblCloseDate.AutoSize = true;
            this.lblCloseDate.Location = new System.Drawing.Point(10, 10);
            this.lblCloseDate.Name = "lblCloseDate";
            this.lblCloseDate.Size = new System.Drawing.Size(139, 16);
            this.lblCloseDate.TabIndex = 33;
            this.lblCloseDate.Text = "Accounting Lock Period";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 70);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 16);
            this.lblType.TabIndex = 36;
            this.lblType.Text = "Lock Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(13, 90);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(590, 24);
            this.cboType.TabIndex = 1;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.BackColor = System.Drawing.Color.Transparent;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(652, 9);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 34;
            // 
            // dtpCloseDate
            // 
            this.dtpCloseDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCloseDate.Location = new System.Drawing.Point(13, 30);
            this.dtpCloseDate.Name = "dtpCloseDate";
            this.dtpCloseDate.Size = new System.Drawing.Size(136, 23);
            this.dtpCloseDate.TabIndex = 0;
            this.dtpCloseDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboChart
            // 
            this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(13, 150);
            this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(250, 24);
            this.cboChart.TabIndex = 2;
            this.cboChart.Tag = "";
            // 
            // lblChart
            // 
            this.lblChart.AutoSize = true;
            this.lblChart.Location = new System.Drawing.Point(10, 130);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(266, 16);
            this.lblChart.TabIndex = 39;
            this.lblChart.Text = "Retaining Earning A/C (For Year End Closing)";
            // 
            // grdPeriodDtl
            // 
            this.grdPeriodDtl.AllowUserToResizeColumns = false;
            this.grdPeriodDtl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPeriodDtl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StartDate,
            this.EndDate,
            this.Status});
            this.grdPeriodDtl.DataGridViewMode = default(JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum);
            this.grdPeriodDtl.Location = new System.Drawing.Point(641, 167);
            this.grdPeriodDtl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdPeriodDtl.Name = "grdPeriodDtl";
            this.grdPeriodDtl.RowHeadersWidth = 4;
            this.grdPeriodDtl.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdPeriodDtl.Size = new System.Drawing.Size(331, 220);
            this.grdPeriodDtl.TabIndex = 40;
            // 
            // StartDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.StartDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.StartDate.HeaderText = "Start Date";
            this.StartDate.Name = "StartDate";
            // 
            // EndDate
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.EndDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.EndDate.HeaderText = "End Date";
            this.EndDate.Name = "EndDate";
            // 
            // Status
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Status.DefaultCellStyle = dataGridViewCellStyle3;
            this.Status.DropDownWidth = 200;
            this.Status.HeaderText = "Status";
            this.Status.ListItemString = null;
            this.Status.Name = "Status";
            // 
            // lblACPeriod
            // 
            this.lblACPeriod.Location = new System.Drawing.Point(638, 147);
            this.lblACPeriod.Name = "lblACPeriod";
            this.lblACPeriod.Size = new System.Drawing.Size(195, 16);
            this.lblACPeriod.TabIndex = 41;
            this.lblACPeriod.Text = "Financial Periods";
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.ImageDisabled = "";
            this.btnDelete.ImageMouseEnter = "";
            this.btnDelete.ImageMouseLeave = "";
            this.btnDelete.Location = new System.Drawing.Point(605, 167);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 42;
            this.btnDelete.Text = "-";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label1.Location = new System.Drawing.Point(10, 307);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(625, 268);
            this.label1.TabIndex = 43;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(638, 395);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(195, 16);
            this.label2.TabIndex = 44;
            this.label2.Text = "Financial Periods (Archived)";
            // 
            // lblArchive
            // 
            this.lblArchive.Location = new System.Drawing.Point(638, 420);
            this.lblArchive.Name = "lblArchive";
            this.lblArchive.Size = new System.Drawing.Size(334, 155);
            this.lblArchive.TabIndex = 45;
            // 
            // cboGSTReminder
            // 
            this.cboGSTReminder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGSTReminder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGSTReminder.FormattingEnabled = true;
            this.cboGSTReminder.Location = new System.Drawing.Point(10, 210);
            this.cboGSTReminder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboGSTReminder.Name = "cboGSTReminder";
            this.cboGSTReminder.Size = new System.Drawing.Size(250, 24);
            this.cboGSTReminder.TabIndex = 47;
            this.cboGSTReminder.Tag = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 16);
            this.label3.TabIndex = 48;
            this.label3.Text = "GST Filing Reminder";
            // 
            // frmACReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboGSTReminder);
            this.Controls.Add(this.lblArchive);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblACPeriod);
            this.Controls.Add(this.grdPeriodDtl);
            this.Controls.Add(this.cboChart);
            this.Controls.Add(this.lblChart);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.ucAuditInfo);
            this.Controls.Add(this.dtpCloseDate);
            this.Controls.Add(this.lblCloseDate);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmACReg";
            this.ShowIcon = false;
            this.Text = "A/C Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPeriodDtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnSave;
        private JALRABEX.Utility.ccButton btnUndo;
        private JALRABEX.Utility.ccDateTimePicker dtpCloseDate;
        private System.Windows.Forms.Label lblCloseDate;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboType;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ccDataGridView grdPeriodDtl;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn StartDate;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn EndDate;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn Status;
        private System.Windows.Forms.Label lblACPeriod;
        private JALRABEX.Utility.ccButton btnDelete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblArchive;
        private JALRABEX.Utility.ccComboBox cboGSTReminder;
        private System.Windows.Forms.Label label3;
    }
}
