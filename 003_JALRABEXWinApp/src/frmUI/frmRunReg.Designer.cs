namespace JALRABEX.WinApp.frmUI
{
    partial class frmRunReg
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
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.lblLast = new System.Windows.Forms.Label();
            this.txtLast = new System.Windows.Forms.Label();
            this.txtExample = new System.Windows.Forms.Label();
            this.lblReset = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.cboReset = new System.Windows.Forms.ComboBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.txtFormat = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.tpgDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.lblType);
            this.tpgDetail.Controls.Add(this.cboType);
            this.tpgDetail.Controls.Add(this.lblName);
            this.tpgDetail.Controls.Add(this.txtName);
            this.tpgDetail.Controls.Add(this.lblLast);
            this.tpgDetail.Controls.Add(this.txtLast);
            this.tpgDetail.Controls.Add(this.txtExample);
            this.tpgDetail.Controls.Add(this.lblReset);
            this.tpgDetail.Controls.Add(this.lblExample);
            this.tpgDetail.Controls.Add(this.cboReset);
            this.tpgDetail.Controls.Add(this.lblNum);
            this.tpgDetail.Controls.Add(this.txtNum);
            this.tpgDetail.Controls.Add(this.lblFormat);
            this.tpgDetail.Controls.Add(this.txtFormat);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtFormat, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblFormat, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtNum, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblNum, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboReset, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblExample, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblReset, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtExample, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtLast, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblLast, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboType, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblType, 0);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 7;
            //
            // lblLast
            //
            this.lblLast.AutoSize = true;
            this.lblLast.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLast.Location = new System.Drawing.Point(20, 202);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(65, 16);
            this.lblLast.TabIndex = 1012;
            this.lblLast.Text = "Last Issue";

            //
            // txtLast
            //
            this.txtLast.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLast.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLast.Location = new System.Drawing.Point(110, 201);
            this.txtLast.Name = "txtLast";
            this.txtLast.Size = new System.Drawing.Size(180, 24);
            this.txtLast.TabIndex = 6;
            this.txtLast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // txtExample
            //
            this.txtExample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtExample.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExample.Location = new System.Drawing.Point(110, 141);
            this.txtExample.Name = "txtExample";
            this.txtExample.Size = new System.Drawing.Size(180, 24);
            this.txtExample.TabIndex = 4;
            // 
            // lblReset
            // 
            this.lblReset.AutoSize = true;
            this.lblReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReset.Location = new System.Drawing.Point(20, 174);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(40, 16);
            this.lblReset.TabIndex = 1009;
            this.lblReset.Text = "Reset";
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExample.Location = new System.Drawing.Point(20, 142);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(56, 16);
            this.lblExample.TabIndex = 1008;
            this.lblExample.Text = "Example";
            // 
            // cboReset
            // 
            this.cboReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReset.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReset.FormattingEnabled = true;
            this.cboReset.Location = new System.Drawing.Point(110, 171);
            this.cboReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboReset.Name = "cboReset";
            this.cboReset.Size = new System.Drawing.Size(180, 24);
            this.cboReset.TabIndex = 5;
            this.cboReset.SelectedIndexChanged += new System.EventHandler(this.cboReset_SelectedIndexChanged);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(20, 114);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(82, 16);
            this.lblNum.TabIndex = 1007;
            this.lblNum.Text = "Next Number";
            // 
            // txtNum
            // 
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(110, 111);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 9;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(180, 24);
            this.txtNum.TabIndex = 3;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtNum.Validated += new System.EventHandler(this.txtNum_Validated);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat.Location = new System.Drawing.Point(20, 84);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(49, 16);
            this.lblFormat.TabIndex = 1006;
            this.lblFormat.Text = "Format";
            // 
            // txtFormat
            // 
            this.txtFormat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFormat.Location = new System.Drawing.Point(110, 81);
            this.txtFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFormat.MaxLength = 50;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.Size = new System.Drawing.Size(180, 24);
            this.txtFormat.TabIndex = 2;
            this.txtFormat.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(20, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 16);
            this.lblName.TabIndex = 1014;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(110, 49);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 24);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(20, 20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(36, 16);
            this.lblType.TabIndex = 1016;
            this.lblType.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(110, 17);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(180, 24);
            this.cboType.TabIndex = 0;
            // 
            // frmRunReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRunReg";
            this.Text = "Running No. Registration";
            this.Load += new System.EventHandler(this.Form_Load);

            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.Label txtLast;
        private System.Windows.Forms.Label txtExample;
        private System.Windows.Forms.Label lblReset;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.ComboBox cboReset;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblFormat;
        private JALRABEX.Utility.ccTextBox txtFormat;
    }
}
