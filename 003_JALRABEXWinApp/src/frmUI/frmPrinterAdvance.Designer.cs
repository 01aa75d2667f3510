namespace JALRABEX.WinApp.frmUI
{
    partial class frmPrinterAdvance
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
            this.lblBrand = new System.Windows.Forms.Label();
            this.txtBrand = new JALRABEX.Utility.ccTextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new JALRABEX.Utility.ccTextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblX = new System.Windows.Forms.Label();
            this.txtX = new JALRABEX.Utility.ccTextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.txtY = new JALRABEX.Utility.ccTextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBrand
            // 
            this.lblBrand.Location = new System.Drawing.Point(15, 20);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(100, 20);
            this.lblBrand.TabIndex = 0;
            this.lblBrand.Text = "Brand";
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(120, 17);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new System.Drawing.Size(260, 23);
            this.txtBrand.TabIndex = 1;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(15, 55);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 20);
            this.lblModel.TabIndex = 2;
            this.lblModel.Text = "Model";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(120, 52);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(260, 23);
            this.txtModel.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(15, 90);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 20);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Cheque Position";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(120, 87);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(260, 24);
            this.cboType.TabIndex = 5;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(15, 126);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(100, 20);
            this.lblX.TabIndex = 6;
            this.lblX.Text = "Left/Right (mm)";
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(120, 123);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(260, 23);
            this.txtX.TabIndex = 7;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(15, 161);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(100, 20);
            this.lblY.TabIndex = 8;
            this.lblY.Text = "Up/Down (mm)";
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(120, 158);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(260, 23);
            this.txtY.TabIndex = 9;
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(15, 196);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(100, 20);
            this.lblRemark.TabIndex = 10;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(120, 193);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(260, 23);
            this.txtRemark.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 228);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPrinterAdvance
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(395, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.lblBrand);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrinterAdvance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Setting";
            this.Load += new System.EventHandler(this.frmPrinterAdvance_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBrand;
        private JALRABEX.Utility.ccTextBox txtBrand;
        private System.Windows.Forms.Label lblModel;
        private JALRABEX.Utility.ccTextBox txtModel;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblX;
        private JALRABEX.Utility.ccTextBox txtX;
        private System.Windows.Forms.Label lblY;
        private JALRABEX.Utility.ccTextBox txtY;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
