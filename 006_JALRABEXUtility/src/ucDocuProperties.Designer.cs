namespace JALRABEX.Utility
{
    partial class ucDocuProperties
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDocuRef5 = new System.Windows.Forms.Label();
            this.lblDocuRef4 = new System.Windows.Forms.Label();
            this.lblDocuRef3 = new System.Windows.Forms.Label();
            this.lblDocuRef2 = new System.Windows.Forms.Label();
            this.lblDocuRef1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblAddr = new System.Windows.Forms.Label();
            this.lblAddr2 = new System.Windows.Forms.Label();
            this.lblAddr3 = new System.Windows.Forms.Label();
            this.lblPostDate = new System.Windows.Forms.Label();
            this.chkPost = new ccCheckBox();
            this.txtPostDate = new ccTextBox();
            this.cboAddr3 = new ccComboBox();
            this.cboAddr2 = new ccComboBox();
            this.ucAttachment = new ucAttachment();
            this.cboAddr = new ccComboBox();
            this.ucAuditInfo = new ucAuditInfo();
            this.txtDocuRef5 = new ccTextBox();
            this.txtDocuRef4 = new ccTextBox();
            this.txtDocuRef3 = new ccTextBox();
            this.txtDocuRef2 = new ccTextBox();
            this.txtDocuRef1 = new ccTextBox();
            this.txtTitle = new ccTextBox();
            this.txtComment = new ccTextBox();
            this.SuspendLayout();
            // 
            // lblDocuRef5
            // 
            this.lblDocuRef5.AutoSize = true;
            this.lblDocuRef5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDocuRef5.Location = new System.Drawing.Point(10, 185);
            this.lblDocuRef5.Name = "lblDocuRef5";
            this.lblDocuRef5.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef5.TabIndex = 10;
            this.lblDocuRef5.Text = "Reference 5";
            // 
            // lblDocuRef4
            // 
            this.lblDocuRef4.AutoSize = true;
            this.lblDocuRef4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDocuRef4.Location = new System.Drawing.Point(10, 150);
            this.lblDocuRef4.Name = "lblDocuRef4";
            this.lblDocuRef4.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef4.TabIndex = 8;
            this.lblDocuRef4.Text = "Reference 4";
            // 
            // lblDocuRef3
            // 
            this.lblDocuRef3.AutoSize = true;
            this.lblDocuRef3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDocuRef3.Location = new System.Drawing.Point(10, 115);
            this.lblDocuRef3.Name = "lblDocuRef3";
            this.lblDocuRef3.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef3.TabIndex = 6;
            this.lblDocuRef3.Text = "Reference 3";
            // 
            // lblDocuRef2
            // 
            this.lblDocuRef2.AutoSize = true;
            this.lblDocuRef2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDocuRef2.Location = new System.Drawing.Point(10, 80);
            this.lblDocuRef2.Name = "lblDocuRef2";
            this.lblDocuRef2.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef2.TabIndex = 4;
            this.lblDocuRef2.Text = "Reference 2";
            // 
            // lblDocuRef1
            // 
            this.lblDocuRef1.AutoSize = true;
            this.lblDocuRef1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDocuRef1.Location = new System.Drawing.Point(10, 45);
            this.lblDocuRef1.Name = "lblDocuRef1";
            this.lblDocuRef1.Size = new System.Drawing.Size(77, 16);
            this.lblDocuRef1.TabIndex = 2;
            this.lblDocuRef1.Text = "Reference 1";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            // 
            // lblComment
            // 
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblComment.Location = new System.Drawing.Point(527, 282);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(63, 16);
            this.lblComment.TabIndex = 22;
            this.lblComment.Text = "Comment";
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblAddr.Location = new System.Drawing.Point(10, 220);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(77, 16);
            this.lblAddr.TabIndex = 12;
            this.lblAddr.Text = "Ref. Addr. 1";
            // 
            // lblAddr2
            // 
            this.lblAddr2.AutoSize = true;
            this.lblAddr2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblAddr2.Location = new System.Drawing.Point(10, 255);
            this.lblAddr2.Name = "lblAddr2";
            this.lblAddr2.Size = new System.Drawing.Size(77, 16);
            this.lblAddr2.TabIndex = 14;
            this.lblAddr2.Text = "Ref. Addr. 2";
            // 
            // lblAddr3
            // 
            this.lblAddr3.AutoSize = true;
            this.lblAddr3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblAddr3.Location = new System.Drawing.Point(10, 281);
            this.lblAddr3.Name = "lblAddr3";
            this.lblAddr3.Size = new System.Drawing.Size(71, 32);
            this.lblAddr3.TabIndex = 16;
            this.lblAddr3.Text = "Destination\r\n(Country)";
            // 
            // lblPostDate
            // 
            this.lblPostDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPostDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostDate.Location = new System.Drawing.Point(610, 110);
            this.lblPostDate.Name = "lblPostDate";
            this.lblPostDate.Size = new System.Drawing.Size(120, 23);
            this.lblPostDate.TabIndex = 19;
            this.lblPostDate.Text = "Post Date";
            this.lblPostDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPost
            // 
            this.chkPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPost.AutoSize = true;
            this.chkPost.Enabled = false;
            this.chkPost.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkPost.Location = new System.Drawing.Point(740, 140);
            this.chkPost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPost.Name = "chkPost";
            this.chkPost.Size = new System.Drawing.Size(65, 20);
            this.chkPost.TabIndex = 90;
            this.chkPost.TabStop = false;
            this.chkPost.Text = "Posted";
            this.chkPost.UseVisualStyleBackColor = true;
            // 
            // txtPostDate
            // 
            this.txtPostDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPostDate.Enabled = false;
            this.txtPostDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostDate.Location = new System.Drawing.Point(740, 110);
            this.txtPostDate.Name = "txtPostDate";
            this.txtPostDate.ReadOnly = true;
            this.txtPostDate.Size = new System.Drawing.Size(180, 23);
            this.txtPostDate.TabIndex = 20;
            this.txtPostDate.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // cboAddr3
            // 
            this.cboAddr3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddr3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddr3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddr3.FormattingEnabled = true;
            this.cboAddr3.Location = new System.Drawing.Point(89, 284);
            this.cboAddr3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddr3.Name = "cboAddr3";
            this.cboAddr3.Size = new System.Drawing.Size(323, 27);
            this.cboAddr3.TabIndex = 17;
            // 
            // cboAddr2
            // 
            this.cboAddr2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddr2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddr2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddr2.FormattingEnabled = true;
            this.cboAddr2.Location = new System.Drawing.Point(89, 249);
            this.cboAddr2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddr2.Name = "cboAddr2";
            this.cboAddr2.Size = new System.Drawing.Size(323, 27);
            this.cboAddr2.TabIndex = 15;
            // 
            // ucAttachment
            // 
            this.ucAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAttachment.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucAttachment.Location = new System.Drawing.Point(610, 156);
            this.ucAttachment.Name = "ucAttachment";
            this.ucAttachment.Size = new System.Drawing.Size(320, 125);
            this.ucAttachment.TabIndex = 21;
            // 
            // cboAddr
            // 
            this.cboAddr.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddr.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddr.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddr.FormattingEnabled = true;
            this.cboAddr.Location = new System.Drawing.Point(89, 214);
            this.cboAddr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddr.Name = "cboAddr";
            this.cboAddr.Size = new System.Drawing.Size(323, 27);
            this.cboAddr.TabIndex = 13;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(610, 3);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 18;
            // 
            // txtDocuRef5
            // 
            this.txtDocuRef5.AcceptsTab = true;
            this.txtDocuRef5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef5.Location = new System.Drawing.Point(89, 179);
            this.txtDocuRef5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef5.MaxLength = 50;
            this.txtDocuRef5.Name = "txtDocuRef5";
            this.txtDocuRef5.Size = new System.Drawing.Size(323, 27);
            this.txtDocuRef5.TabIndex = 11;
            this.txtDocuRef5.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtDocuRef4
            // 
            this.txtDocuRef4.AcceptsTab = true;
            this.txtDocuRef4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef4.Location = new System.Drawing.Point(89, 144);
            this.txtDocuRef4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef4.MaxLength = 50;
            this.txtDocuRef4.Name = "txtDocuRef4";
            this.txtDocuRef4.Size = new System.Drawing.Size(323, 27);
            this.txtDocuRef4.TabIndex = 9;
            this.txtDocuRef4.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtDocuRef3
            // 
            this.txtDocuRef3.AcceptsTab = true;
            this.txtDocuRef3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef3.Location = new System.Drawing.Point(89, 109);
            this.txtDocuRef3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef3.MaxLength = 50;
            this.txtDocuRef3.Name = "txtDocuRef3";
            this.txtDocuRef3.Size = new System.Drawing.Size(323, 27);
            this.txtDocuRef3.TabIndex = 7;
            this.txtDocuRef3.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtDocuRef2
            // 
            this.txtDocuRef2.AcceptsTab = true;
            this.txtDocuRef2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef2.Location = new System.Drawing.Point(89, 74);
            this.txtDocuRef2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef2.MaxLength = 50;
            this.txtDocuRef2.Name = "txtDocuRef2";
            this.txtDocuRef2.Size = new System.Drawing.Size(323, 27);
            this.txtDocuRef2.TabIndex = 5;
            this.txtDocuRef2.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtDocuRef1
            // 
            this.txtDocuRef1.AcceptsTab = true;
            this.txtDocuRef1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDocuRef1.Location = new System.Drawing.Point(89, 39);
            this.txtDocuRef1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDocuRef1.MaxLength = 50;
            this.txtDocuRef1.Name = "txtDocuRef1";
            this.txtDocuRef1.Size = new System.Drawing.Size(323, 27);
            this.txtDocuRef1.TabIndex = 3;
            this.txtDocuRef1.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtTitle
            // 
            this.txtTitle.AcceptsTab = true;
            this.txtTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.Location = new System.Drawing.Point(89, 4);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(323, 27);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsTab = true;
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComment.Location = new System.Drawing.Point(530, 306);
            this.txtComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtComment.MaxLength = 2000;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(400, 200);
            this.txtComment.TabIndex = 23;
            this.txtComment.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // ucDocuProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPost);
            this.Controls.Add(this.lblPostDate);
            this.Controls.Add(this.txtPostDate);
            this.Controls.Add(this.lblAddr3);
            this.Controls.Add(this.cboAddr3);
            this.Controls.Add(this.lblAddr2);
            this.Controls.Add(this.cboAddr2);
            this.Controls.Add(this.ucAttachment);
            this.Controls.Add(this.lblAddr);
            this.Controls.Add(this.cboAddr);
            this.Controls.Add(this.ucAuditInfo);
            this.Controls.Add(this.txtDocuRef5);
            this.Controls.Add(this.lblDocuRef5);
            this.Controls.Add(this.txtDocuRef4);
            this.Controls.Add(this.lblDocuRef4);
            this.Controls.Add(this.txtDocuRef3);
            this.Controls.Add(this.lblDocuRef3);
            this.Controls.Add(this.txtDocuRef2);
            this.Controls.Add(this.lblDocuRef2);
            this.Controls.Add(this.txtDocuRef1);
            this.Controls.Add(this.lblDocuRef1);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Name = "ucDocuProperties";
            this.Size = new System.Drawing.Size(940, 514);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ccTextBox txtDocuRef5;
        private System.Windows.Forms.Label lblDocuRef5;
        private ccTextBox txtDocuRef4;
        private System.Windows.Forms.Label lblDocuRef4;
        private ccTextBox txtDocuRef3;
        private System.Windows.Forms.Label lblDocuRef3;
        private ccTextBox txtDocuRef2;
        private System.Windows.Forms.Label lblDocuRef2;
        private ccTextBox txtDocuRef1;
        private System.Windows.Forms.Label lblDocuRef1;
        private ccTextBox txtTitle;
        private System.Windows.Forms.Label lblTitle;
        private ccTextBox txtComment;
        private System.Windows.Forms.Label lblComment;
        public ucAuditInfo ucAuditInfo;
        private ccComboBox cboAddr;
        private System.Windows.Forms.Label lblAddr;
        public ucAttachment ucAttachment;
        private System.Windows.Forms.Label lblAddr2;
        private ccComboBox cboAddr2;
        private System.Windows.Forms.Label lblAddr3;
        private ccComboBox cboAddr3;
        private System.Windows.Forms.Label lblPostDate;
        private ccTextBox txtPostDate;
        private ccCheckBox chkPost;
    }
}
