namespace JALRABEX.WinApp
{
    partial class frmAboutSuite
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAboutSuite));
            this.lblPCID = new System.Windows.Forms.Label();
            this.lblProductKey = new System.Windows.Forms.Label();
            this.lblPCCount = new System.Windows.Forms.Label();
            this.lblLicensedTo = new System.Windows.Forms.Label();
            this.lblCompanyCount = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblWeb = new System.Windows.Forms.Label();
            this.lblDBsize = new System.Windows.Forms.Label();
            this.txtLicensedTo = new JALRABEX.Utility.ccTextBox();
            this.txtProductKey = new JALRABEX.Utility.ccTextBox();
            this.txtPCID = new JALRABEX.Utility.ccTextBox();
            this.txtCompanyCount = new JALRABEX.Utility.ccTextBox();
            this.txtPCCount = new JALRABEX.Utility.ccTextBox();
            this.SuspendLayout();
            // 
            // lblPCID
            // 
            this.lblPCID.AutoSize = true;
            this.lblPCID.BackColor = System.Drawing.Color.Transparent;
            this.lblPCID.Location = new System.Drawing.Point(23, 410);
            this.lblPCID.Name = "lblPCID";
            this.lblPCID.Size = new System.Drawing.Size(38, 13);
            this.lblPCID.TabIndex = 1;
            this.lblPCID.Text = "PC ID:";
            // 
            // lblProductKey
            // 
            this.lblProductKey.AutoSize = true;
            this.lblProductKey.BackColor = System.Drawing.Color.Transparent;
            this.lblProductKey.Location = new System.Drawing.Point(23, 395);
            this.lblProductKey.Name = "lblProductKey";
            this.lblProductKey.Size = new System.Drawing.Size(68, 13);
            this.lblProductKey.TabIndex = 2;
            this.lblProductKey.Text = "Product Key:";
            // 
            // lblPCCount
            // 
            this.lblPCCount.AutoSize = true;
            this.lblPCCount.BackColor = System.Drawing.Color.Transparent;
            this.lblPCCount.Location = new System.Drawing.Point(190, 425);
            this.lblPCCount.Name = "lblPCCount";
            this.lblPCCount.Size = new System.Drawing.Size(101, 13);
            this.lblPCCount.TabIndex = 3;
            this.lblPCCount.Text = "No. of PC Licenses:";
            // 
            // lblLicensedTo
            // 
            this.lblLicensedTo.AutoSize = true;
            this.lblLicensedTo.BackColor = System.Drawing.Color.Transparent;
            this.lblLicensedTo.Location = new System.Drawing.Point(23, 380);
            this.lblLicensedTo.Name = "lblLicensedTo";
            this.lblLicensedTo.Size = new System.Drawing.Size(65, 13);
            this.lblLicensedTo.TabIndex = 4;
            this.lblLicensedTo.Text = "Licensed to:";
            // 
            // lblCompanyCount
            // 
            this.lblCompanyCount.AutoSize = true;
            this.lblCompanyCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyCount.Location = new System.Drawing.Point(23, 425);
            this.lblCompanyCount.Name = "lblCompanyCount";
            this.lblCompanyCount.Size = new System.Drawing.Size(131, 13);
            this.lblCompanyCount.TabIndex = 5;
            this.lblCompanyCount.Text = "No. of Company Licenses:";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.AutoSize = true;
            this.lblCopyRight.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyRight.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyRight.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCopyRight.Location = new System.Drawing.Point(23, 457);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(333, 14);
            this.lblCopyRight.TabIndex = 6;
            this.lblCopyRight.Text = "Copyright (c) 2006 - 2017 Brightfield Software Co. All Rights Reserved.";
            // 
            // lblWeb
            // 
            this.lblWeb.AutoSize = true;
            this.lblWeb.BackColor = System.Drawing.Color.Transparent;
            this.lblWeb.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.lblWeb.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblWeb.Location = new System.Drawing.Point(645, 457);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new System.Drawing.Size(110, 14);
            this.lblWeb.TabIndex = 7;
            this.lblWeb.Text = "www.brightfield.example";
            this.lblWeb.Click += new System.EventHandler(this.lblWeb_Click);
            this.lblWeb.MouseEnter += new System.EventHandler(this.lblWeb_MouseEnter);
            this.lblWeb.MouseLeave += new System.EventHandler(this.lblWeb_MouseLeave);
            // 
            // lblDBsize
            // 
            this.lblDBsize.AutoSize = true;
            this.lblDBsize.BackColor = System.Drawing.Color.Transparent;
            this.lblDBsize.Location = new System.Drawing.Point(23, 441);
            this.lblDBsize.Name = "lblDBsize";
            this.lblDBsize.Size = new System.Drawing.Size(40, 13);
            this.lblDBsize.TabIndex = 8;
            this.lblDBsize.Text = "DBsize";
            // 
            // txtLicensedTo
            // 
            this.txtLicensedTo.BackColor = System.Drawing.Color.FromArgb(255, 224, 134);
            this.txtLicensedTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLicensedTo.Location = new System.Drawing.Point(95, 380);
            this.txtLicensedTo.Name = "txtLicensedTo";
            this.txtLicensedTo.ReadOnly = true;
            this.txtLicensedTo.Size = new System.Drawing.Size(340, 13);
            this.txtLicensedTo.TabIndex = 9;
            this.txtLicensedTo.TabStop = false;
            this.txtLicensedTo.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtLicensedTo.TextForeColor = System.Drawing.Color.Empty;
            this.txtLicensedTo.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtLicensedTo.WaterMarkText = "";
            // 
            // txtProductKey
            // 
            this.txtProductKey.BackColor = System.Drawing.Color.FromArgb(255, 224, 134);
            this.txtProductKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductKey.Location = new System.Drawing.Point(95, 395);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.ReadOnly = true;
            this.txtProductKey.Size = new System.Drawing.Size(340, 13);
            this.txtProductKey.TabIndex = 10;
            this.txtProductKey.TabStop = false;
            this.txtProductKey.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtProductKey.TextForeColor = System.Drawing.Color.Empty;
            this.txtProductKey.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtProductKey.WaterMarkText = "";
            // 
            // txtPCID
            // 
            this.txtPCID.BackColor = System.Drawing.Color.FromArgb(255, 224, 134);
            this.txtPCID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPCID.Location = new System.Drawing.Point(95, 410);
            this.txtPCID.Name = "txtPCID";
            this.txtPCID.ReadOnly = true;
            this.txtPCID.Size = new System.Drawing.Size(340, 13);
            this.txtPCID.TabIndex = 11;
            this.txtPCID.TabStop = false;
            this.txtPCID.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPCID.TextForeColor = System.Drawing.Color.Empty;
            this.txtPCID.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPCID.WaterMarkText = "";
            // 
            // txtCompanyCount
            // 
            this.txtCompanyCount.BackColor = System.Drawing.Color.FromArgb(255, 224, 134);
            this.txtCompanyCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCompanyCount.Location = new System.Drawing.Point(154, 425);
            this.txtCompanyCount.Name = "txtCompanyCount";
            this.txtCompanyCount.ReadOnly = true;
            this.txtCompanyCount.Size = new System.Drawing.Size(30, 13);
            this.txtCompanyCount.TabIndex = 12;
            this.txtCompanyCount.TabStop = false;
            this.txtCompanyCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCompanyCount.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCompanyCount.TextForeColor = System.Drawing.Color.Empty;
            this.txtCompanyCount.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCompanyCount.WaterMarkText = "";
            // 
            // txtPCCount
            // 
            this.txtPCCount.BackColor = System.Drawing.Color.FromArgb(255, 224, 134);
            this.txtPCCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPCCount.Location = new System.Drawing.Point(291, 425);
            this.txtPCCount.Name = "txtPCCount";
            this.txtPCCount.ReadOnly = true;
            this.txtPCCount.Size = new System.Drawing.Size(30, 13);
            this.txtPCCount.TabIndex = 13;
            this.txtPCCount.TabStop = false;
            this.txtPCCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPCCount.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPCCount.TextForeColor = System.Drawing.Color.Empty;
            this.txtPCCount.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPCCount.WaterMarkText = "";
            // 
            // frmAboutSuite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::JALRABEX.WinApp.Properties.Resources.SuiteScreen;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(783, 487);
            this.Controls.Add(this.txtPCCount);
            this.Controls.Add(this.txtCompanyCount);
            this.Controls.Add(this.txtPCID);
            this.Controls.Add(this.txtProductKey);
            this.Controls.Add(this.txtLicensedTo);
            this.Controls.Add(this.lblDBsize);
            this.Controls.Add(this.lblWeb);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.lblCompanyCount);
            this.Controls.Add(this.lblLicensedTo);
            this.Controls.Add(this.lblPCCount);
            this.Controls.Add(this.lblProductKey);
            this.Controls.Add(this.lblPCID);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutSuite";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Brightfield Ledger V10";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblProductKey;
        private System.Windows.Forms.Label lblPCCount;
        private System.Windows.Forms.Label lblLicensedTo;
        private System.Windows.Forms.Label lblPCID;
        private System.Windows.Forms.Label lblCompanyCount;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblWeb;
        private System.Windows.Forms.Label lblDBsize;
        private JALRABEX.Utility.ccTextBox txtLicensedTo;
        private JALRABEX.Utility.ccTextBox txtProductKey;
        private JALRABEX.Utility.ccTextBox txtPCID;
        private JALRABEX.Utility.ccTextBox txtCompanyCount;
        private JALRABEX.Utility.ccTextBox txtPCCount;
    }
}
