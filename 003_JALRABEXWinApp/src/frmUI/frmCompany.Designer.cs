namespace JALRABEX.WinApp.frmUI
{
    partial class frmCompany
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
            this.lvCompany = new System.Windows.Forms.ListView();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lvCompany
            // 
            this.lvCompany.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colCode, this.colName });
            this.lvCompany.FullRowSelect = true;
            this.lvCompany.HideSelection = false;
            this.lvCompany.Location = new System.Drawing.Point(12, 12);
            this.lvCompany.MultiSelect = false;
            this.lvCompany.Name = "lvCompany";
            this.lvCompany.Size = new System.Drawing.Size(420, 230);
            this.lvCompany.TabIndex = 0;
            this.lvCompany.View = System.Windows.Forms.View.Details;
            this.lvCompany.DoubleClick += new System.EventHandler(this.lvCompany_DoubleClick);
            // 
            // colCode
            // 
            this.colCode.Text = "Code";
            this.colCode.Width = 80;
            // 
            // colName
            // 
            this.colName.Text = "Company";
            this.colName.Width = 315;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(262, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(352, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCompany
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 345);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCompany";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Company";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCompany_FormClosing);
            this.Load += new System.EventHandler(this.frmCompany_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvCompany;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colName;
        private JALRABEX.Utility.ccButton btnOK;
        private JALRABEX.Utility.ccButton btnCancel;
    }
}
