namespace JALRABEX.WinApp.frmUI
{
    partial class frmRestore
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
            this.btnClose = new JALRABEX.Utility.ccButton();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnRestore = new JALRABEX.Utility.ccButton();
            this.btnLocation = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnClose.ImageDisabled = "";
            this.btnClose.ImageMouseEnter = "CancelRO";
            this.btnClose.ImageMouseLeave = "Cancel";
            this.btnClose.Location = new System.Drawing.Point(452, 77);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 80);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtLocation
            // 
            this.txtLocation.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtLocation.Location = new System.Drawing.Point(51, 25);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(445, 23);
            this.txtLocation.TabIndex = 6;
            // 
            // btnRestore
            // 
            this.btnRestore.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnRestore.ImageDisabled = "";
            this.btnRestore.ImageMouseEnter = "SaveRO";
            this.btnRestore.ImageMouseLeave = "Save";
            this.btnRestore.Location = new System.Drawing.Point(333, 77);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(80, 80);
            this.btnRestore.TabIndex = 5;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnLocation.Location = new System.Drawing.Point(502, 22);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(30, 30);
            this.btnLocation.TabIndex = 4;
            this.btnLocation.Text = "...";
            this.btnLocation.UseVisualStyleBackColor = true;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(12, 29);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(33, 16);
            this.lblLocation.TabIndex = 8;
            this.lblLocation.Text = "File:";
            // 
            // frmRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 176);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnLocation);
            this.Name = "frmRestore";
            this.ShowIcon = false;
            this.Text = "System Restore (Cross Company)";
            this.Load += new System.EventHandler(this.frmRestore_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private JALRABEX.Utility.ccButton btnClose;
        private System.Windows.Forms.TextBox txtLocation;
        private JALRABEX.Utility.ccButton btnRestore;
        private System.Windows.Forms.Button btnLocation;
        private System.Windows.Forms.Label lblLocation;
    }
}
