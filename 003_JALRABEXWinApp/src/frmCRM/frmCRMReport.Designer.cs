using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmCRM
{
    partial class frmCRMReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRMReport));
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radTill = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.ucmfBP = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfEmp = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfCampaign = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfStatus = new JALRABEX.Utility.ucMultiFilterValue();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNote = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTask = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTill = new JALRABEX.Utility.ccDateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.SuspendLayout();
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPeriod.Location = new System.Drawing.Point(95, 75);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(56, 20);
            this.radPeriod.TabIndex = 28;
            this.radPeriod.Text = "From";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radTill
            // 
            this.radTill.AutoSize = true;
            this.radTill.BackColor = System.Drawing.Color.Transparent;
            this.radTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTill.Location = new System.Drawing.Point(95, 45);
            this.radTill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radTill.Name = "radTill";
            this.radTill.Size = new System.Drawing.Size(56, 20);
            this.radTill.TabIndex = 27;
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
            this.radBalance.Location = new System.Drawing.Point(95, 15);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(40, 20);
            this.radBalance.TabIndex = 26;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "All";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "";
            this.btnPrint.ImageMouseLeave = "";
            this.btnPrint.Location = new System.Drawing.Point(874, 281);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(60, 60);
            this.btnPrint.TabIndex = 29;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 12);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(80, 23);
            this.lblDate.TabIndex = 30;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(300, 75);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(114, 23);
            this.dtpTo.TabIndex = 34;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(275, 80);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 33;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(155, 75);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(114, 23);
            this.dtpFrom.TabIndex = 32;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(10, 110);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 23);
            this.lblName.TabIndex = 36;
            this.lblName.Text = "Leads Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.Location = new System.Drawing.Point(95, 110);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(319, 23);
            this.txtName.TabIndex = 37;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // ucmfBP
            // 
            this.ucmfBP.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfBP.DefaultList")));
            this.ucmfBP.Display = "Business Partner";
            this.ucmfBP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfBP.Location = new System.Drawing.Point(440, 15);
            this.ucmfBP.Name = "ucmfBP";
            this.ucmfBP.Size = new System.Drawing.Size(239, 127);
            this.ucmfBP.TabIndex = 1023;
            this.ucmfBP.Type = JALRABEX.Utility.MultiFilterType.BP;
            this.ucmfBP.WhereString = "'All'";
            // 
            // ucmfEmp
            // 
            this.ucmfEmp.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfEmp.DefaultList")));
            this.ucmfEmp.Display = "Employee";
            this.ucmfEmp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfEmp.Location = new System.Drawing.Point(695, 148);
            this.ucmfEmp.Name = "ucmfEmp";
            this.ucmfEmp.Size = new System.Drawing.Size(239, 127);
            this.ucmfEmp.TabIndex = 1024;
            this.ucmfEmp.Type = JALRABEX.Utility.MultiFilterType.Employee;
            this.ucmfEmp.WhereString = "'All'";
            // 
            // ucmfCampaign
            // 
            this.ucmfCampaign.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfCampaign.DefaultList")));
            this.ucmfCampaign.Display = "Campaign";
            this.ucmfCampaign.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfCampaign.Location = new System.Drawing.Point(440, 148);
            this.ucmfCampaign.Name = "ucmfCampaign";
            this.ucmfCampaign.Size = new System.Drawing.Size(239, 127);
            this.ucmfCampaign.TabIndex = 1025;
            this.ucmfCampaign.Type = JALRABEX.Utility.MultiFilterType.Campaign;
            this.ucmfCampaign.WhereString = "'All'";
            // 
            // ucmfStatus
            // 
            this.ucmfStatus.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfStatus.DefaultList")));
            this.ucmfStatus.Display = "Leads Status";
            this.ucmfStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfStatus.Location = new System.Drawing.Point(695, 15);
            this.ucmfStatus.Name = "ucmfStatus";
            this.ucmfStatus.Size = new System.Drawing.Size(239, 127);
            this.ucmfStatus.TabIndex = 1026;
            this.ucmfStatus.Type = JALRABEX.Utility.MultiFilterType.LeadsStatus;
            this.ucmfStatus.WhereString = "'All'";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsTab = true;
            this.txtRemark.Location = new System.Drawing.Point(95, 140);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(319, 23);
            this.txtRemark.TabIndex = 1028;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 1027;
            this.label1.Text = "Remark";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNote
            // 
            this.txtNote.AcceptsTab = true;
            this.txtNote.Location = new System.Drawing.Point(95, 170);
            this.txtNote.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNote.MaxLength = 100;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(319, 23);
            this.txtNote.TabIndex = 1030;
            this.txtNote.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNote.TextForeColor = System.Drawing.Color.Empty;
            this.txtNote.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNote.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 1029;
            this.label2.Text = "Note";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTask
            // 
            this.txtTask.AcceptsTab = true;
            this.txtTask.Location = new System.Drawing.Point(95, 200);
            this.txtTask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTask.MaxLength = 100;
            this.txtTask.Name = "txtTask";
            this.txtTask.Size = new System.Drawing.Size(319, 23);
            this.txtTask.TabIndex = 1032;
            this.txtTask.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTask.TextForeColor = System.Drawing.Color.Empty;
            this.txtTask.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTask.WaterMarkText = "";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 1031;
            this.label3.Text = "Task";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpTill
            // 
            this.dtpTill.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTill.Location = new System.Drawing.Point(155, 45);
            this.dtpTill.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTill.Name = "dtpTill";
            this.dtpTill.Size = new System.Drawing.Size(114, 23);
            this.dtpTill.TabIndex = 1033;
            this.dtpTill.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(567, 285);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1035;
            this.label4.Text = "Printout :";
            // 
            // cboPrint
            // 
            this.cboPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(634, 282);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(234, 24);
            this.cboPrint.TabIndex = 1034;
            // 
            // frmCRMReport
            // 
            this.ClientSize = new System.Drawing.Size(943, 347);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboPrint);
            this.Controls.Add(this.dtpTill);
            this.Controls.Add(this.txtTask);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucmfStatus);
            this.Controls.Add(this.ucmfCampaign);
            this.Controls.Add(this.ucmfEmp);
            this.Controls.Add(this.ucmfBP);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.radPeriod);
            this.Controls.Add(this.radTill);
            this.Controls.Add(this.radBalance);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCRMReport";
            this.ShowIcon = false;
            this.Text = "CRM Reports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCRMReport_FormClosing);
            this.Load += new System.EventHandler(this.frmEmailSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radTill;
        private System.Windows.Forms.RadioButton radBalance;
        private JALRABEX.Utility.ccButton btnPrint;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private JALRABEX.Utility.ucMultiFilterValue ucmfBP;
        private JALRABEX.Utility.ucMultiFilterValue ucmfEmp;
        private JALRABEX.Utility.ucMultiFilterValue ucmfCampaign;
        private JALRABEX.Utility.ucMultiFilterValue ucmfStatus;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtNote;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtTask;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccDateTimePicker dtpTill;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccComboBox cboPrint;
    }
}
