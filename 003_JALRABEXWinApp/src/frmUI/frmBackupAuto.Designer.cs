namespace JALRABEX.WinApp.frmUI
{
    partial class frmBackupAuto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupAuto));
            this.btnLocation = new System.Windows.Forms.Button();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnClose = new JALRABEX.Utility.ccButton();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtRecur = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.radDaily = new System.Windows.Forms.RadioButton();
            this.radWeekly = new System.Windows.Forms.RadioButton();
            this.dtpTime = new JALRABEX.Utility.ccDateTimePicker();
            this.lblType = new System.Windows.Forms.Label();
            this.radDisabled = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabBackup = new System.Windows.Forms.TabControl();
            this.pgBasic = new System.Windows.Forms.TabPage();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.txtDay = new JALRABEX.Utility.ccTextBox();
            this.chkEnable = new JALRABEX.Utility.ccCheckBox();
            this.pgAdvance = new System.Windows.Forms.TabPage();
            this.tabBackup.SuspendLayout();
            this.pgBasic.SuspendLayout();
            this.pgAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLocation
            // 
            this.btnLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocation.Location = new System.Drawing.Point(376, 215);
            this.btnLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(23, 23);
            this.btnLocation.TabIndex = 3;
            this.btnLocation.Text = "..";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(236, 258);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(10, 215);
            this.txtLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(360, 23);
            this.txtLocation.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ImageDisabled = "";
            this.btnClose.ImageMouseEnter = "CancelRO";
            this.btnClose.ImageMouseLeave = "Cancel";
            this.btnClose.Location = new System.Drawing.Point(322, 258);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(10, 190);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(90, 23);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Location:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRecur
            // 
            this.txtRecur.AcceptsTab = true;
            this.txtRecur.Location = new System.Drawing.Point(101, 66);
            this.txtRecur.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtRecur.MaxLength = 2;
            this.txtRecur.Name = "txtRecur";
            this.txtRecur.Size = new System.Drawing.Size(50, 23);
            this.txtRecur.TabIndex = 7;
            this.txtRecur.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtRecur.TextForeColor = System.Drawing.Color.Empty;
            this.txtRecur.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRecur.WaterMarkText = "";
            this.txtRecur.Validated += new System.EventHandler(this.txtRecur_Validated);
            // 
            // lblName
            // 
            this.lblName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(10, 245);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 23);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(9, 270);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 23);
            this.txtName.TabIndex = 5;
            // 
            // radDaily
            // 
            this.radDaily.AutoSize = true;
            this.radDaily.Location = new System.Drawing.Point(106, 6);
            this.radDaily.Name = "radDaily";
            this.radDaily.Size = new System.Drawing.Size(53, 20);
            this.radDaily.TabIndex = 2;
            this.radDaily.Text = "Daily";
            this.radDaily.UseVisualStyleBackColor = true;
            this.radDaily.Click += new System.EventHandler(this.radDaily_Click);
            // 
            // radWeekly
            // 
            this.radWeekly.AutoSize = true;
            this.radWeekly.Location = new System.Drawing.Point(206, 6);
            this.radWeekly.Name = "radWeekly";
            this.radWeekly.Size = new System.Drawing.Size(67, 20);
            this.radWeekly.TabIndex = 3;
            this.radWeekly.Text = "Weekly";
            this.radWeekly.UseVisualStyleBackColor = true;
            this.radWeekly.Click += new System.EventHandler(this.radWeekly_Click);
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "hh:mm tt";
            this.dtpTime.Enabled = false;
            this.dtpTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(101, 36);
            this.dtpTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(105, 23);
            this.dtpTime.TabIndex = 5;
            this.dtpTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Location = new System.Drawing.Point(156, 66);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(82, 23);
            this.lblType.TabIndex = 8;
            this.lblType.Text = "days";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radDisabled
            // 
            this.radDisabled.Checked = true;
            this.radDisabled.Location = new System.Drawing.Point(6, 6);
            this.radDisabled.Name = "radDisabled";
            this.radDisabled.Size = new System.Drawing.Size(70, 20);
            this.radDisabled.TabIndex = 1;
            this.radDisabled.TabStop = true;
            this.radDisabled.Text = "Disabled";
            this.radDisabled.UseVisualStyleBackColor = true;
            this.radDisabled.Click += new System.EventHandler(this.radDisabled_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Start:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkMon
            // 
            this.chkMon.AutoSize = true;
            this.chkMon.Location = new System.Drawing.Point(6, 96);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(71, 20);
            this.chkMon.TabIndex = 9;
            this.chkMon.Text = "Monday";
            this.chkMon.UseVisualStyleBackColor = true;
            // 
            // chkTue
            // 
            this.chkTue.AutoSize = true;
            this.chkTue.Location = new System.Drawing.Point(106, 96);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(75, 20);
            this.chkTue.TabIndex = 10;
            this.chkTue.Text = "Tuseday";
            this.chkTue.UseVisualStyleBackColor = true;
            // 
            // chkWed
            // 
            this.chkWed.AutoSize = true;
            this.chkWed.Location = new System.Drawing.Point(206, 96);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(93, 20);
            this.chkWed.TabIndex = 11;
            this.chkWed.Text = "Wednesday";
            this.chkWed.UseVisualStyleBackColor = true;
            // 
            // chkThu
            // 
            this.chkThu.AutoSize = true;
            this.chkThu.Location = new System.Drawing.Point(306, 96);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(80, 20);
            this.chkThu.TabIndex = 12;
            this.chkThu.Text = "Thursday";
            this.chkThu.UseVisualStyleBackColor = true;
            // 
            // chkFri
            // 
            this.chkFri.AutoSize = true;
            this.chkFri.Location = new System.Drawing.Point(6, 126);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(62, 20);
            this.chkFri.TabIndex = 13;
            this.chkFri.Text = "Friday";
            this.chkFri.UseVisualStyleBackColor = true;
            // 
            // chkSat
            // 
            this.chkSat.AutoSize = true;
            this.chkSat.Location = new System.Drawing.Point(106, 126);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(78, 20);
            this.chkSat.TabIndex = 14;
            this.chkSat.Text = "Saturday";
            this.chkSat.UseVisualStyleBackColor = true;
            // 
            // chkSun
            // 
            this.chkSun.AutoSize = true;
            this.chkSun.Location = new System.Drawing.Point(206, 126);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(69, 20);
            this.chkSun.TabIndex = 15;
            this.chkSun.Text = "Sunday";
            this.chkSun.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Recur every:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabBackup
            // 
            this.tabBackup.Controls.Add(this.pgBasic);
            this.tabBackup.Controls.Add(this.pgAdvance);
            this.tabBackup.Location = new System.Drawing.Point(10, 10);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.SelectedIndex = 0;
            this.tabBackup.Size = new System.Drawing.Size(396, 177);
            this.tabBackup.TabIndex = 0;
            // 
            // pgBasic
            // 
            this.pgBasic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(203)))), ((int)(((byte)(55)))));
            this.pgBasic.Controls.Add(this.lblDate);
            this.pgBasic.Controls.Add(this.dtpDate);
            this.pgBasic.Controls.Add(this.cboType);
            this.pgBasic.Controls.Add(this.lblDay);
            this.pgBasic.Controls.Add(this.txtDay);
            this.pgBasic.Controls.Add(this.chkEnable);
            this.pgBasic.Location = new System.Drawing.Point(4, 25);
            this.pgBasic.Name = "pgBasic";
            this.pgBasic.Padding = new System.Windows.Forms.Padding(3);
            this.pgBasic.Size = new System.Drawing.Size(388, 148);
            this.pgBasic.TabIndex = 0;
            this.pgBasic.Text = "Basic";
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(105, 23);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Last Backup Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDate
            // 
            this.dtpDate.Enabled = false;
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(120, 10);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(151, 23);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(195, 90);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(125, 24);
            this.cboType.TabIndex = 5;
            // 
            // lblDay
            // 
            this.lblDay.BackColor = System.Drawing.Color.Transparent;
            this.lblDay.Location = new System.Drawing.Point(10, 90);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(105, 23);
            this.lblDay.TabIndex = 3;
            this.lblDay.Text = "Backup Every";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDay
            // 
            this.txtDay.AcceptsTab = true;
            this.txtDay.Location = new System.Drawing.Point(120, 90);
            this.txtDay.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txtDay.MaxLength = 20;
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(70, 23);
            this.txtDay.TabIndex = 4;
            this.txtDay.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtDay.TextForeColor = System.Drawing.Color.Empty;
            this.txtDay.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDay.WaterMarkText = "";
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.BackColor = System.Drawing.Color.Transparent;
            this.chkEnable.Location = new System.Drawing.Point(10, 50);
            this.chkEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(139, 20);
            this.chkEnable.TabIndex = 2;
            this.chkEnable.Text = "Enable Auto Backup";
            this.chkEnable.UseVisualStyleBackColor = false;
            // 
            // pgAdvance
            // 
            this.pgAdvance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(203)))), ((int)(((byte)(55)))));
            this.pgAdvance.Controls.Add(this.txtRecur);
            this.pgAdvance.Controls.Add(this.chkSun);
            this.pgAdvance.Controls.Add(this.label3);
            this.pgAdvance.Controls.Add(this.chkSat);
            this.pgAdvance.Controls.Add(this.radDaily);
            this.pgAdvance.Controls.Add(this.radWeekly);
            this.pgAdvance.Controls.Add(this.chkFri);
            this.pgAdvance.Controls.Add(this.dtpTime);
            this.pgAdvance.Controls.Add(this.chkThu);
            this.pgAdvance.Controls.Add(this.lblType);
            this.pgAdvance.Controls.Add(this.chkWed);
            this.pgAdvance.Controls.Add(this.radDisabled);
            this.pgAdvance.Controls.Add(this.chkTue);
            this.pgAdvance.Controls.Add(this.label2);
            this.pgAdvance.Controls.Add(this.chkMon);
            this.pgAdvance.Location = new System.Drawing.Point(4, 25);
            this.pgAdvance.Name = "pgAdvance";
            this.pgAdvance.Padding = new System.Windows.Forms.Padding(3);
            this.pgAdvance.Size = new System.Drawing.Size(388, 148);
            this.pgAdvance.TabIndex = 1;
            this.pgAdvance.Text = "Advance";
            // 
            // frmBackupAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 351);
            this.Controls.Add(this.tabBackup);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLocation);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupAuto";
            this.ShowIcon = false;
            this.Text = "Auto Backup Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBackupAuto_FormClosing);
            this.Load += new System.EventHandler(this.frmBackupAuto_Load);
            this.tabBackup.ResumeLayout(false);
            this.pgBasic.ResumeLayout(false);
            this.pgBasic.PerformLayout();
            this.pgAdvance.ResumeLayout(false);
            this.pgAdvance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnLocation;
        private JALRABEX.Utility.ccButton btnSave;
        private System.Windows.Forms.TextBox txtLocation;
        private JALRABEX.Utility.ccButton btnClose;
        private System.Windows.Forms.Label lblLocation;
        private JALRABEX.Utility.ccTextBox txtRecur;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.RadioButton radDaily;
        private System.Windows.Forms.RadioButton radWeekly;
        private JALRABEX.Utility.ccDateTimePicker dtpTime;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.RadioButton radDisabled;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabBackup;
        private System.Windows.Forms.TabPage pgBasic;
        private System.Windows.Forms.TabPage pgAdvance;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblDay;
        private JALRABEX.Utility.ccTextBox txtDay;
        private JALRABEX.Utility.ccCheckBox chkEnable;
    }
}
