namespace JALRABEX.WinApp.frmUI
{
    partial class frmQueryReg
    {
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblQuery;
        private JALRABEX.Utility.ccTextBox txtQuery;
        private System.Windows.Forms.Label lblName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.Label lblQueryLog;
        private JALRABEX.Utility.ccTextBox txtQueryLog;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblGroup;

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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblQueryLog = new System.Windows.Forms.Label();
            this.txtQueryLog = new JALRABEX.Utility.ccTextBox();
            this.lblQuery = new System.Windows.Forms.Label();
            this.txtQuery = new JALRABEX.Utility.ccTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblGroup);
            this.grpEntry.Controls.Add(this.lblQueryLog);
            this.grpEntry.Controls.Add(this.txtQueryLog);
            this.grpEntry.Controls.Add(this.lblQuery);
            this.grpEntry.Controls.Add(this.txtQuery);
            this.grpEntry.Controls.Add(this.lblName);
            this.grpEntry.Controls.Add(this.txtName);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(625, 571);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(80, 57);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(250, 24);
            this.cboType.TabIndex = 1;
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(20, 60);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(50, 16);
            this.lblGroup.TabIndex = 12;
            this.lblGroup.Text = "Type *";
            // 
            // lblQueryLog
            // 
            this.lblQueryLog.Location = new System.Drawing.Point(20, 350);
            this.lblQueryLog.Name = "lblQueryLog";
            this.lblQueryLog.Size = new System.Drawing.Size(100, 16);
            this.lblQueryLog.TabIndex = 9;
            this.lblQueryLog.Text = "Query Log";
            // 
            // txtQueryLog
            // 
            this.txtQueryLog.Location = new System.Drawing.Point(23, 370);
            this.txtQueryLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQueryLog.Multiline = true;
            this.txtQueryLog.Name = "txtQueryLog";
            this.txtQueryLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQueryLog.Size = new System.Drawing.Size(585, 180);
            this.txtQueryLog.TabIndex = 4;
            this.txtQueryLog.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtQueryLog.WordWrap = false;
            // 
            // lblQuery
            // 
            this.lblQuery.Location = new System.Drawing.Point(20, 140);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(50, 16);
            this.lblQuery.TabIndex = 7;
            this.lblQuery.Text = "Query";
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(23, 160);
            this.txtQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(585, 180);
            this.txtQuery.TabIndex = 3;
            this.txtQuery.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtQuery.WordWrap = false;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 100);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 16);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 97);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 23);
            this.txtName.TabIndex = 2;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(50, 16);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code *";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(80, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 23);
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
            // frmQueryReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmQueryReg";
            this.Text = "Document Query Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
