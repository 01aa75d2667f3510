namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptStock_New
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptStock_New));
            this.chkDetail = new JALRABEX.Utility.ccCheckBox();
            this.chkDate = new JALRABEX.Utility.ccCheckBox();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ucCTCat3 = new JALRABEX.Utility.ucComboTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.ucCTCat2 = new JALRABEX.Utility.ucComboTextbox();
            this.label6 = new System.Windows.Forms.Label();
            this.ucCTCat1 = new JALRABEX.Utility.ucComboTextbox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucCTLocation = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTLot = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTWarehouse = new JALRABEX.Utility.ucComboTextbox();
            this.ucCTItem = new JALRABEX.Utility.ucComboTextbox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboExclude = new JALRABEX.Utility.ccComboBox();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ucStyleOption = new JALRABEX.Utility.ReportControls.StyleOption();
            this.tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucStyleOption);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.chkDetail);
            this.tpgPreview.Controls.Add(this.cboPrint);
            this.tpgPreview.Controls.Add(this.chkDate);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDate, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDetail, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucStyleOption, 0);
            // 
            // chkDetail
            // 
            this.chkDetail.AutoSize = true;
            this.chkDetail.Enabled = false;
            this.chkDetail.Location = new System.Drawing.Point(219, 295);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Size = new System.Drawing.Size(94, 20);
            this.chkDetail.TabIndex = 19;
            this.chkDetail.Text = "Detail Stock";
            this.chkDetail.UseVisualStyleBackColor = true;
            this.chkDetail.Visible = false;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Enabled = false;
            this.chkDate.Location = new System.Drawing.Point(101, 295);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(114, 20);
            this.chkDate.TabIndex = 20;
            this.chkDate.Text = "Document Date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.Visible = false;
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.label8);
            this.grpFilter.Controls.Add(this.ucCTCat3);
            this.grpFilter.Controls.Add(this.label7);
            this.grpFilter.Controls.Add(this.ucCTCat2);
            this.grpFilter.Controls.Add(this.label6);
            this.grpFilter.Controls.Add(this.ucCTCat1);
            this.grpFilter.Controls.Add(this.label5);
            this.grpFilter.Controls.Add(this.label3);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Controls.Add(this.ucCTLocation);
            this.grpFilter.Controls.Add(this.ucCTLot);
            this.grpFilter.Controls.Add(this.ucCTWarehouse);
            this.grpFilter.Controls.Add(this.ucCTItem);
            this.grpFilter.Controls.Add(this.lblType);
            this.grpFilter.Controls.Add(this.cboExclude);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(366, 270);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(10, 234);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 24);
            this.label8.TabIndex = 23;
            this.label8.Text = "Category 3";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat3
            // 
            this.ucCTCat3.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat3.Location = new System.Drawing.Point(91, 234);
            this.ucCTCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat3.Name = "ucCTCat3";
            this.ucCTCat3.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat3.TabIndex = 22;
            this.ucCTCat3.Txt = "";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(10, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 24);
            this.label7.TabIndex = 21;
            this.label7.Text = "Category 2";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat2
            // 
            this.ucCTCat2.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat2.Location = new System.Drawing.Point(91, 204);
            this.ucCTCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat2.Name = "ucCTCat2";
            this.ucCTCat2.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat2.TabIndex = 20;
            this.ucCTCat2.Txt = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(10, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 24);
            this.label6.TabIndex = 19;
            this.label6.Text = "Category 1";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTCat1
            // 
            this.ucCTCat1.BackColor = System.Drawing.Color.Transparent;
            this.ucCTCat1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTCat1.Location = new System.Drawing.Point(91, 174);
            this.ucCTCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTCat1.Name = "ucCTCat1";
            this.ucCTCat1.Size = new System.Drawing.Size(200, 24);
            this.ucCTCat1.TabIndex = 18;
            this.ucCTCat1.Txt = "";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(10, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 24);
            this.label5.TabIndex = 17;
            this.label5.Text = "Location";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 24);
            this.label3.TabIndex = 16;
            this.label3.Text = "Lot No.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 24);
            this.label2.TabIndex = 15;
            this.label2.Text = "Warehouse";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "Item";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucCTLocation
            // 
            this.ucCTLocation.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLocation.Location = new System.Drawing.Point(91, 142);
            this.ucCTLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLocation.Name = "ucCTLocation";
            this.ucCTLocation.Size = new System.Drawing.Size(200, 24);
            this.ucCTLocation.TabIndex = 13;
            this.ucCTLocation.Txt = "";
            // 
            // ucCTLot
            // 
            this.ucCTLot.BackColor = System.Drawing.Color.Transparent;
            this.ucCTLot.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTLot.Location = new System.Drawing.Point(91, 50);
            this.ucCTLot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTLot.Name = "ucCTLot";
            this.ucCTLot.Size = new System.Drawing.Size(200, 24);
            this.ucCTLot.TabIndex = 12;
            this.ucCTLot.Txt = "";
            // 
            // ucCTWarehouse
            // 
            this.ucCTWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.ucCTWarehouse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTWarehouse.Location = new System.Drawing.Point(91, 112);
            this.ucCTWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTWarehouse.Name = "ucCTWarehouse";
            this.ucCTWarehouse.Size = new System.Drawing.Size(200, 24);
            this.ucCTWarehouse.TabIndex = 11;
            this.ucCTWarehouse.Txt = "";
            // 
            // ucCTItem
            // 
            this.ucCTItem.BackColor = System.Drawing.Color.Transparent;
            this.ucCTItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucCTItem.Location = new System.Drawing.Point(91, 20);
            this.ucCTItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCTItem.Name = "ucCTItem";
            this.ucCTItem.Size = new System.Drawing.Size(200, 24);
            this.ucCTItem.TabIndex = 10;
            this.ucCTItem.Txt = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.Location = new System.Drawing.Point(10, 80);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(51, 16);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Exclude";
            // 
            // cboExclude
            // 
            this.cboExclude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExclude.FormattingEnabled = true;
            this.cboExclude.Location = new System.Drawing.Point(91, 80);
            this.cboExclude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboExclude.Name = "cboExclude";
            this.cboExclude.Size = new System.Drawing.Size(258, 24);
            this.cboExclude.TabIndex = 5;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(101, 480);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(258, 24);
            this.cboPrint.TabIndex = 1026;
            this.cboPrint.Visible = false;
            this.cboPrint.SelectedIndexChanged += new System.EventHandler(this.cboPrint_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 483);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1030;
            this.label4.Text = "Printout :";
            this.label4.Visible = false;
            // 
            // ucStyleOption
            // 
            this.ucStyleOption.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ucStyleOption.Location = new System.Drawing.Point(10, 322);
            this.ucStyleOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucStyleOption.MinimumSize = new System.Drawing.Size(416, 150);
            this.ucStyleOption.Name = "ucStyleOption";
            this.ucStyleOption.ReportName = null;
            this.ucStyleOption.ReportOptionParameterString = "AlternateColor|LightGrey";
            this.ucStyleOption.ReportOptionPath = null;
            this.ucStyleOption.Size = new System.Drawing.Size(416, 150);
            this.ucStyleOption.TabIndex = 1031;
            // 
            // frmRptStock_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "frmRptStock_New";
            this.Text = "Stock";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccCheckBox chkDetail;
        private JALRABEX.Utility.ccCheckBox chkDate;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboExclude;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ucComboTextbox ucCTLocation;
        private JALRABEX.Utility.ucComboTextbox ucCTLot;
        private JALRABEX.Utility.ucComboTextbox ucCTWarehouse;
        private JALRABEX.Utility.ucComboTextbox ucCTItem;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ucComboTextbox ucCTCat3;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ucComboTextbox ucCTCat2;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ucComboTextbox ucCTCat1;
        private JALRABEX.Utility.ReportControls.StyleOption ucStyleOption;
    }
}
