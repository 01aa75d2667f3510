using System;
using System.Drawing;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmCompanyPicReg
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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.lblClear = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.lblExport = new System.Windows.Forms.Label();
            this.saveFD = new System.Windows.Forms.SaveFileDialog();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.lblExport);
            this.grpEntry.Controls.Add(this.lblClear);
            this.grpEntry.Controls.Add(this.picImage);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Size = new System.Drawing.Size(630, 465);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClear.ForeColor = System.Drawing.Color.Blue;
            this.lblClear.Location = new System.Drawing.Point(538, 440);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(65, 13);
            this.lblClear.TabIndex = 8;
            this.lblClear.Text = "Clear Image";
            this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.Location = new System.Drawing.Point(23, 47);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(580, 380);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 13;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(50, 16);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "Code *";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(80, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(210, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // openFD
            // 
            this.openFD.Filter = "Image File|*.jpg; *.gif; *.bmp; *.png";
            this.openFD.InitialDirectory = "C:";
            this.openFD.Title = "Insert an Image";
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExport.ForeColor = System.Drawing.Color.Blue;
            this.lblExport.Location = new System.Drawing.Point(20, 440);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(72, 13);
            this.lblExport.TabIndex = 14;
            this.lblExport.Text = "Export Image";
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // saveFD
            // 
            this.saveFD.Filter = "Image File|*.jpg; *.gif; *.bmp; *.png";
            this.saveFD.InitialDirectory = "C:";
            this.saveFD.Title = "Export Image";
            // 
            // frmCompanyPicReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmCompanyPicReg";
            this.Text = "Company Picture Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblCode;
        private ccTextBox txtCode;
        private ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.SaveFileDialog saveFD;


    }
}
