namespace JALRABEX.WinApp.frmRpt
{
    partial class frmGstSubmit3
    {
        System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGstSubmit3));
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSubmit = new JALRABEX.Utility.ccButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLogin = new JALRABEX.Utility.ccButton();
            this.radTaxAgent = new System.Windows.Forms.RadioButton();
            this.radBusiness = new System.Windows.Forms.RadioButton();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboToYear = new JALRABEX.Utility.ccComboBox();
            this.cboFromYear = new JALRABEX.Utility.ccComboBox();
            this.cboToMonth = new JALRABEX.Utility.ccComboBox();
            this.cboFromMonth = new JALRABEX.Utility.ccComboBox();
            this.radF5 = new System.Windows.Forms.RadioButton();
            this.radF8 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pForm5 = new System.Windows.Forms.Panel();
            this.ucForm5 = new JALRABEX.Utility.ucFormF5();
            this.pForm8 = new System.Windows.Forms.Panel();
            this.ucForm8 = new JALRABEX.Utility.ucFormF8();
            this.radTest = new System.Windows.Forms.RadioButton();
            this.cboTest = new JALRABEX.Utility.ccComboBox();
            this.radF7 = new System.Windows.Forms.RadioButton();
            this.pForm7 = new System.Windows.Forms.Panel();
            this.ucForm7 = new JALRABEX.Utility.ucFormF7();
            this.label8 = new System.Windows.Forms.Label();
            this.cboFromDay = new JALRABEX.Utility.ccComboBox();
            this.groupBox1.SuspendLayout();
            this.pForm5.SuspendLayout();
            this.pForm8.SuspendLayout();
            this.pForm7.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(490, 40);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.toolTip.SetToolTip(this.btnLoad, "Load GST Data");
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSubmit.ImageDisabled = "";
            this.btnSubmit.ImageMouseEnter = "";
            this.btnSubmit.ImageMouseLeave = "";
            this.btnSubmit.Location = new System.Drawing.Point(690, 541);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(90, 60);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnLogin);
            this.groupBox1.Controls.Add(this.radTaxAgent);
            this.groupBox1.Controls.Add(this.radBusiness);
            this.groupBox1.Location = new System.Drawing.Point(455, 526);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 79);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Corppass Login";
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogin.ImageDisabled = "";
            this.btnLogin.ImageMouseEnter = "";
            this.btnLogin.ImageMouseLeave = "";
            this.btnLogin.Location = new System.Drawing.Point(125, 15);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 60);
            this.btnLogin.TabIndex = 22;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // radTaxAgent
            // 
            this.radTaxAgent.AutoSize = true;
            this.radTaxAgent.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radTaxAgent.Location = new System.Drawing.Point(6, 50);
            this.radTaxAgent.Name = "radTaxAgent";
            this.radTaxAgent.Size = new System.Drawing.Size(75, 17);
            this.radTaxAgent.TabIndex = 3;
            this.radTaxAgent.Text = "Tax Agent";
            this.radTaxAgent.UseVisualStyleBackColor = true;
            // 
            // radBusiness
            // 
            this.radBusiness.AutoSize = true;
            this.radBusiness.Checked = true;
            this.radBusiness.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.radBusiness.Location = new System.Drawing.Point(6, 25);
            this.radBusiness.Name = "radBusiness";
            this.radBusiness.Size = new System.Drawing.Size(88, 17);
            this.radBusiness.TabIndex = 2;
            this.radBusiness.TabStop = true;
            this.radBusiness.Text = "Business Tax";
            this.radBusiness.UseVisualStyleBackColor = true;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(12, 40);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(90, 23);
            this.lblFrom.TabIndex = 1020;
            this.lblFrom.Text = "Period : From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(297, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 1019;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboToYear
            // 
            this.cboToYear.FormattingEnabled = true;
            this.cboToYear.Location = new System.Drawing.Point(395, 40);
            this.cboToYear.Name = "cboToYear";
            this.cboToYear.Size = new System.Drawing.Size(60, 24);
            this.cboToYear.TabIndex = 1047;
            // 
            // cboFromYear
            // 
            this.cboFromYear.FormattingEnabled = true;
            this.cboFromYear.Location = new System.Drawing.Point(235, 40);
            this.cboFromYear.Name = "cboFromYear";
            this.cboFromYear.Size = new System.Drawing.Size(60, 24);
            this.cboFromYear.TabIndex = 1046;
            // 
            // cboToMonth
            // 
            this.cboToMonth.FormattingEnabled = true;
            this.cboToMonth.Location = new System.Drawing.Point(330, 40);
            this.cboToMonth.Name = "cboToMonth";
            this.cboToMonth.Size = new System.Drawing.Size(60, 24);
            this.cboToMonth.TabIndex = 1045;
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.FormattingEnabled = true;
            this.cboFromMonth.Location = new System.Drawing.Point(170, 40);
            this.cboFromMonth.Name = "cboFromMonth";
            this.cboFromMonth.Size = new System.Drawing.Size(60, 24);
            this.cboFromMonth.TabIndex = 1044;
            // 
            // radF5
            // 
            this.radF5.AutoSize = true;
            this.radF5.Checked = true;
            this.radF5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radF5.Location = new System.Drawing.Point(105, 10);
            this.radF5.Name = "radF5";
            this.radF5.Size = new System.Drawing.Size(39, 20);
            this.radF5.TabIndex = 1049;
            this.radF5.TabStop = true;
            this.radF5.Text = "F5";
            this.radF5.UseVisualStyleBackColor = true;
            this.radF5.Click += new System.EventHandler(this.radF5_Click);
            // 
            // radF8
            // 
            this.radF8.AutoSize = true;
            this.radF8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radF8.Location = new System.Drawing.Point(180, 10);
            this.radF8.Name = "radF8";
            this.radF8.Size = new System.Drawing.Size(39, 20);
            this.radF8.TabIndex = 1050;
            this.radF8.Text = "F8";
            this.radF8.UseVisualStyleBackColor = true;
            this.radF8.Click += new System.EventHandler(this.radF8_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 1051;
            this.label1.Text = "Form :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pForm5
            // 
            this.pForm5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pForm5.AutoScroll = true;
            this.pForm5.Controls.Add(this.ucForm5);
            this.pForm5.Location = new System.Drawing.Point(15, 85);
            this.pForm5.Name = "pForm5";
            this.pForm5.Size = new System.Drawing.Size(755, 420);
            this.pForm5.TabIndex = 1052;
            // 
            // ucForm5
            // 
            this.ucForm5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ucForm5.Location = new System.Drawing.Point(0, 0);
            this.ucForm5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucForm5.Name = "ucForm5";
            this.ucForm5.Size = new System.Drawing.Size(700, 1720);
            this.ucForm5.TabIndex = 0;
            // 
            // pForm8
            // 
            this.pForm8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pForm8.AutoScroll = true;
            this.pForm8.Controls.Add(this.ucForm8);
            this.pForm8.Location = new System.Drawing.Point(15, 85);
            this.pForm8.Name = "pForm8";
            this.pForm8.Size = new System.Drawing.Size(755, 420);
            this.pForm8.TabIndex = 1053;
            // 
            // ucForm8
            // 
            this.ucForm8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ucForm8.Location = new System.Drawing.Point(0, 0);
            this.ucForm8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucForm8.Name = "ucForm8";
            this.ucForm8.Size = new System.Drawing.Size(700, 1720);
            this.ucForm8.TabIndex = 0;
            // 
            // radTest
            // 
            this.radTest.AutoSize = true;
            this.radTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radTest.Location = new System.Drawing.Point(545, 16);
            this.radTest.Name = "radTest";
            this.radTest.Size = new System.Drawing.Size(50, 20);
            this.radTest.TabIndex = 1054;
            this.radTest.Text = "Test";
            this.radTest.UseVisualStyleBackColor = true;
            this.radTest.Visible = false;
            this.radTest.Click += new System.EventHandler(this.radTest_Click);
            // 
            // cboTest
            // 
            this.cboTest.FormattingEnabled = true;
            this.cboTest.Location = new System.Drawing.Point(618, 12);
            this.cboTest.Name = "cboTest";
            this.cboTest.Size = new System.Drawing.Size(162, 24);
            this.cboTest.TabIndex = 1055;
            this.cboTest.Visible = false;
            // 
            // radF7
            // 
            this.radF7.AutoSize = true;
            this.radF7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radF7.Location = new System.Drawing.Point(255, 10);
            this.radF7.Name = "radF7";
            this.radF7.Size = new System.Drawing.Size(39, 20);
            this.radF7.TabIndex = 1056;
            this.radF7.Text = "F7";
            this.radF7.UseVisualStyleBackColor = true;
            this.radF7.Visible = false;
            this.radF7.Click += new System.EventHandler(this.radF7_Click);
            // 
            // pForm7
            // 
            this.pForm7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pForm7.AutoScroll = true;
            this.pForm7.Controls.Add(this.ucForm7);
            this.pForm7.Location = new System.Drawing.Point(15, 85);
            this.pForm7.Name = "pForm7";
            this.pForm7.Size = new System.Drawing.Size(755, 420);
            this.pForm7.TabIndex = 1058;
            // 
            // ucForm7
            // 
            this.ucForm7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ucForm7.Location = new System.Drawing.Point(0, 0);
            this.ucForm7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucForm7.Name = "ucForm7";
            this.ucForm7.Size = new System.Drawing.Size(700, 1850);
            this.ucForm7.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(2, 523);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(450, 80);
            this.label8.TabIndex = 1060;
            this.label8.Text = resources.GetString("label8.Text");
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboFromDay
            // 
            this.cboFromDay.FormattingEnabled = true;
            this.cboFromDay.Location = new System.Drawing.Point(105, 40);
            this.cboFromDay.Name = "cboFromDay";
            this.cboFromDay.Size = new System.Drawing.Size(60, 24);
            this.cboFromDay.TabIndex = 1061;
            // 
            // frmGstSubmit3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 611);
            this.Controls.Add(this.cboFromDay);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.radF7);
            this.Controls.Add(this.cboTest);
            this.Controls.Add(this.radTest);
            this.Controls.Add(this.pForm5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radF8);
            this.Controls.Add(this.radF5);
            this.Controls.Add(this.cboToYear);
            this.Controls.Add(this.cboFromYear);
            this.Controls.Add(this.cboToMonth);
            this.Controls.Add(this.cboFromMonth);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.pForm7);
            this.Controls.Add(this.pForm8);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmGstSubmit3";
            this.ShowIcon = false;
            this.Text = "GST  Submission";
            this.Load += Form_Load;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pForm5.ResumeLayout(false);
            this.pForm8.ResumeLayout(false);
            this.pForm7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private JALRABEX.Utility.ccButton btnSubmit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccComboBox cboToYear;
        private JALRABEX.Utility.ccComboBox cboFromYear;
        private JALRABEX.Utility.ccComboBox cboToMonth;
        private JALRABEX.Utility.ccComboBox cboFromMonth;
        private System.Windows.Forms.RadioButton radF5;
        private System.Windows.Forms.RadioButton radF8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pForm5;
        private System.Windows.Forms.Panel pForm8;
        private System.Windows.Forms.RadioButton radTest;
        private JALRABEX.Utility.ccComboBox cboTest;
        private System.Windows.Forms.RadioButton radF7;
        private System.Windows.Forms.Panel pForm7;
        private System.Windows.Forms.Button btnLoad;
        private JALRABEX.Utility.ccButton btnLogin;
        private System.Windows.Forms.RadioButton radTaxAgent;
        private System.Windows.Forms.RadioButton radBusiness;
        private Utility.ucFormF5 ucForm5;
        private Utility.ucFormF8 ucForm8;
        private Utility.ucFormF7 ucForm7;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccComboBox cboFromDay;
    } 
}
