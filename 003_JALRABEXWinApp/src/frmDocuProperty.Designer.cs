namespace JALRABEX.WinApp
{
    partial class frmDocuProperty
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
            this.lblLayout = new System.Windows.Forms.Label();
            this.cboLayout = new JALRABEX.Utility.ccComboBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.lblPaper = new System.Windows.Forms.Label();
            this.cboPaper = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtWidth = new JALRABEX.Utility.ccTextBox();
            this.txtHeight = new JALRABEX.Utility.ccTextBox();
            this.chkLetterhead = new JALRABEX.Utility.ccCheckBox();
            this.chkItem = new JALRABEX.Utility.ccCheckBox();
            this.chkLocalGst = new JALRABEX.Utility.ccCheckBox();
            this.chkInclusiveGst = new JALRABEX.Utility.ccCheckBox();
            this.chkUpdate = new JALRABEX.Utility.ccCheckBox();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lblLayout
            // 
            this.lblLayout.Location = new System.Drawing.Point(15, 20);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(90, 20);
            this.lblLayout.TabIndex = 0;
            this.lblLayout.Text = "Layout";
            // 
            // cboLayout
            // 
            this.cboLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLayout.Location = new System.Drawing.Point(110, 17);
            this.cboLayout.Name = "cboLayout";
            this.cboLayout.Size = new System.Drawing.Size(260, 24);
            this.cboLayout.TabIndex = 1;
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(15, 55);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(90, 20);
            this.lblPrinter.TabIndex = 2;
            this.lblPrinter.Text = "Printer";
            // 
            // cboPrinter
            // 
            this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.Location = new System.Drawing.Point(110, 52);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(260, 24);
            this.cboPrinter.TabIndex = 3;
            // 
            // lblPaper
            // 
            this.lblPaper.Location = new System.Drawing.Point(15, 90);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Size = new System.Drawing.Size(90, 20);
            this.lblPaper.TabIndex = 4;
            this.lblPaper.Text = "Paper Size";
            // 
            // cboPaper
            // 
            this.cboPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaper.Location = new System.Drawing.Point(110, 87);
            this.cboPaper.Name = "cboPaper";
            this.cboPaper.Size = new System.Drawing.Size(140, 24);
            this.cboPaper.TabIndex = 5;
            this.cboPaper.SelectedIndexChanged += new System.EventHandler(this.cboPaper_SelectedIndexChanged);
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(15, 125);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(90, 20);
            this.lblSize.TabIndex = 6;
            this.lblSize.Text = "W x H (cm)";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(110, 122);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(65, 23);
            this.txtWidth.TabIndex = 7;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(185, 122);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(65, 23);
            this.txtHeight.TabIndex = 8;
            // 
            // chkLetterhead
            // 
            this.chkLetterhead.Location = new System.Drawing.Point(110, 155);
            this.chkLetterhead.Name = "chkLetterhead";
            this.chkLetterhead.Size = new System.Drawing.Size(260, 22);
            this.chkLetterhead.TabIndex = 9;
            this.chkLetterhead.Text = "Print Letterhead";
            // 
            // chkItem
            // 
            this.chkItem.Location = new System.Drawing.Point(110, 180);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(260, 22);
            this.chkItem.TabIndex = 10;
            this.chkItem.Text = "Print Item Image";
            // 
            // chkLocalGst
            // 
            this.chkLocalGst.Location = new System.Drawing.Point(110, 205);
            this.chkLocalGst.Name = "chkLocalGst";
            this.chkLocalGst.Size = new System.Drawing.Size(260, 22);
            this.chkLocalGst.TabIndex = 11;
            this.chkLocalGst.Text = "Show GST in Local Currency";
            // 
            // chkInclusiveGst
            // 
            this.chkInclusiveGst.Location = new System.Drawing.Point(110, 230);
            this.chkInclusiveGst.Name = "chkInclusiveGst";
            this.chkInclusiveGst.Size = new System.Drawing.Size(260, 22);
            this.chkInclusiveGst.TabIndex = 12;
            this.chkInclusiveGst.Text = "Prices Inclusive of GST";
            // 
            // chkUpdate
            // 
            this.chkUpdate.Location = new System.Drawing.Point(110, 260);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new System.Drawing.Size(260, 22);
            this.chkUpdate.TabIndex = 13;
            this.chkUpdate.Text = "Save to this document";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 292);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDocuProperty
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 385);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkUpdate);
            this.Controls.Add(this.chkInclusiveGst);
            this.Controls.Add(this.chkLocalGst);
            this.Controls.Add(this.chkItem);
            this.Controls.Add(this.chkLetterhead);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.cboPaper);
            this.Controls.Add(this.lblPaper);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.cboLayout);
            this.Controls.Add(this.lblLayout);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocuProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Document Properties";
            this.Load += new System.EventHandler(this.frmDocuProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLayout;
        private JALRABEX.Utility.ccComboBox cboLayout;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cboPrinter;
        private System.Windows.Forms.Label lblPaper;
        private System.Windows.Forms.ComboBox cboPaper;
        private System.Windows.Forms.Label lblSize;
        private JALRABEX.Utility.ccTextBox txtWidth;
        private JALRABEX.Utility.ccTextBox txtHeight;
        private JALRABEX.Utility.ccCheckBox chkLetterhead;
        private JALRABEX.Utility.ccCheckBox chkItem;
        private JALRABEX.Utility.ccCheckBox chkLocalGst;
        private JALRABEX.Utility.ccCheckBox chkInclusiveGst;
        private JALRABEX.Utility.ccCheckBox chkUpdate;
        private JALRABEX.Utility.ccButton btnOK;
        private JALRABEX.Utility.ccButton btnCancel;
    }
}
