namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptGAF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptGAF));
            this.btnOk = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.radXml = new System.Windows.Forms.RadioButton();
            this.radText = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(402, 229);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 80);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Generate";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Location = new System.Drawing.Point(10, 10);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(44, 16);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Period";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radXml
            // 
            this.radXml.AutoSize = true;
            this.radXml.BackColor = System.Drawing.Color.Transparent;
            this.radXml.Checked = true;
            this.radXml.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radXml.Location = new System.Drawing.Point(273, 244);
            this.radXml.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radXml.Name = "radXml";
            this.radXml.Size = new System.Drawing.Size(95, 20);
            this.radXml.TabIndex = 6;
            this.radXml.TabStop = true;
            this.radXml.Text = "XML Format";
            this.radXml.UseVisualStyleBackColor = false;
            // 
            // radText
            // 
            this.radText.AutoSize = true;
            this.radText.BackColor = System.Drawing.Color.Transparent;
            this.radText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radText.Location = new System.Drawing.Point(273, 272);
            this.radText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radText.Name = "radText";
            this.radText.Size = new System.Drawing.Size(96, 20);
            this.radText.TabIndex = 7;
            this.radText.Text = "Text Format";
            this.radText.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 70);
            this.label1.TabIndex = 8;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(66, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "GST Audit File (GAF)*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(200, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "http://www.gst.customs.gov.my";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            this.label3.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(472, 70);
            this.label4.TabIndex = 11;
            this.label4.Text = "Step 1: Select the data period which you are required to submit to JKDM.\r\nStep 2: Click Generate and Save the file.\r\nStep 3: Attached the generated for submission to JKDM.";
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(136, 34);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(40, 24);
            this.lblTo.TabIndex = 1021;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(238, 35);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1047;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(78, 35);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1046;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(173, 35);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1045;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(13, 35);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1044;
            // 
            // frmRptGAF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 322);
            this.Controls.Add(this.cboToYear);
            this.Controls.Add(this.cboFromYear);
            this.Controls.Add(this.cboToMonth);
            this.Controls.Add(this.cboFromMonth);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radXml);
            this.Controls.Add(this.radText);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnOk);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRptGAF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GAF";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.RadioButton radXml;
        private System.Windows.Forms.RadioButton radText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;
    }
}
