namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptPrintOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptPrintOption));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMainReportName = new System.Windows.Forms.Label();
            this.lblSubReport = new System.Windows.Forms.Label();
            this.lblMainReportResult = new System.Windows.Forms.Label();
            this.cboSubReport = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkbReportOption = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(342, 122);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 122);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMainReportName
            // 
            this.lblMainReportName.AutoSize = true;
            this.lblMainReportName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainReportName.Location = new System.Drawing.Point(14, 11);
            this.lblMainReportName.Name = "lblMainReportName";
            this.lblMainReportName.Size = new System.Drawing.Size(31, 14);
            this.lblMainReportName.TabIndex = 7;
            this.lblMainReportName.Text = "Title";
            // 
            // lblSubReport
            // 
            this.lblSubReport.AutoSize = true;
            this.lblSubReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubReport.Location = new System.Drawing.Point(14, 45);
            this.lblSubReport.Name = "lblSubReport";
            this.lblSubReport.Size = new System.Drawing.Size(75, 14);
            this.lblSubReport.TabIndex = 8;
            this.lblSubReport.Text = "Display Type";
            // 
            // lblMainReportResult
            // 
            this.lblMainReportResult.AutoSize = true;
            this.lblMainReportResult.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainReportResult.Location = new System.Drawing.Point(108, 11);
            this.lblMainReportResult.Name = "lblMainReportResult";
            this.lblMainReportResult.Size = new System.Drawing.Size(0, 14);
            this.lblMainReportResult.TabIndex = 9;
            // 
            // cboSubReport
            // 
            this.cboSubReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubReport.FormattingEnabled = true;
            this.cboSubReport.Location = new System.Drawing.Point(108, 41);
            this.cboSubReport.Name = "cboSubReport";
            this.cboSubReport.Size = new System.Drawing.Size(234, 22);
            this.cboSubReport.TabIndex = 10;
            this.cboSubReport.SelectedIndexChanged += new System.EventHandler(this.cboSubReport_SelectedIndexChanged);
            this.cboSubReport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSubReport_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = ":";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(94, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = ":";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(14, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "Style Options";
            // 
            // chkbReportOption
            // 
            this.chkbReportOption.BackColor = System.Drawing.SystemColors.Control;
            this.chkbReportOption.CheckOnClick = true;
            this.chkbReportOption.FormattingEnabled = true;
            this.chkbReportOption.Location = new System.Drawing.Point(108, 79);
            this.chkbReportOption.Name = "chkbReportOption";
            this.chkbReportOption.Size = new System.Drawing.Size(142, 123);
            this.chkbReportOption.TabIndex = 16;
            this.chkbReportOption.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkbReportOption_ItemCheck);
            // 
            // frmRptPrintOption
            // 
            this.ClientSize = new System.Drawing.Size(434, 211);
            this.Controls.Add(this.chkbReportOption);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboSubReport);
            this.Controls.Add(this.lblMainReportResult);
            this.Controls.Add(this.lblSubReport);
            this.Controls.Add(this.lblMainReportName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptPrintOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Print Option";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMainReportName;
        private System.Windows.Forms.Label lblSubReport;
        private System.Windows.Forms.Label lblMainReportResult;
        private JALRABEX.Utility.ccComboBox cboSubReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox chkbReportOption;
    }
}
