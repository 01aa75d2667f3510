namespace JALRABEX.Utility.Resources
{
    partial class ucPeppol
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPeppol = new System.Windows.Forms.Label();
            this.lblBuyerRef = new System.Windows.Forms.Label();
            this.txtBuyerRef = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblOrderRef = new System.Windows.Forms.Label();
            this.txtOrderRef = new System.Windows.Forms.TextBox();
            this.lblBillingRef = new System.Windows.Forms.Label();
            this.txtBillingRef = new System.Windows.Forms.TextBox();
            this.chkPeppol = new System.Windows.Forms.CheckBox();
            this.lblUUID = new System.Windows.Forms.Label();
            this.txtUUID = new System.Windows.Forms.TextBox();
            this.btnMinistry = new JALRABEX.Utility.ccButton();
            this.SuspendLayout();
            // 
            // lblPeppol
            // 
            this.lblPeppol.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblPeppol.Location = new System.Drawing.Point(0, 0);
            this.lblPeppol.Margin = new System.Windows.Forms.Padding(3);
            this.lblPeppol.Name = "lblPeppol";
            this.lblPeppol.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblPeppol.Size = new System.Drawing.Size(100, 25);
            this.lblPeppol.TabIndex = 0;
            this.lblPeppol.Text = "Peppol";
            this.lblPeppol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBuyerRef
            // 
            this.lblBuyerRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblBuyerRef.Location = new System.Drawing.Point(5, 30);
            this.lblBuyerRef.Margin = new System.Windows.Forms.Padding(3);
            this.lblBuyerRef.Name = "lblBuyerRef";
            this.lblBuyerRef.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblBuyerRef.Size = new System.Drawing.Size(120, 23);
            this.lblBuyerRef.TabIndex = 1;
            this.lblBuyerRef.Text = "Buyer Reference:";
            this.lblBuyerRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBuyerRef
            // 
            this.txtBuyerRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtBuyerRef.Location = new System.Drawing.Point(130, 30);
            this.txtBuyerRef.Name = "txtBuyerRef";
            this.txtBuyerRef.Size = new System.Drawing.Size(180, 23);
            this.txtBuyerRef.TabIndex = 2;
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblNote.Location = new System.Drawing.Point(5, 60);
            this.lblNote.Margin = new System.Windows.Forms.Padding(3);
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblNote.Size = new System.Drawing.Size(120, 23);
            this.lblNote.TabIndex = 3;
            this.lblNote.Text = "Note:";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNote
            // 
            this.txtNote.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtNote.Location = new System.Drawing.Point(130, 60);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(180, 23);
            this.txtNote.TabIndex = 4;
            // 
            // lblOrderRef
            // 
            this.lblOrderRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblOrderRef.Location = new System.Drawing.Point(5, 90);
            this.lblOrderRef.Margin = new System.Windows.Forms.Padding(3);
            this.lblOrderRef.Name = "lblOrderRef";
            this.lblOrderRef.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblOrderRef.Size = new System.Drawing.Size(120, 23);
            this.lblOrderRef.TabIndex = 5;
            this.lblOrderRef.Text = "Order Reference:";
            this.lblOrderRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrderRef
            // 
            this.txtOrderRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtOrderRef.Location = new System.Drawing.Point(130, 90);
            this.txtOrderRef.Name = "txtOrderRef";
            this.txtOrderRef.Size = new System.Drawing.Size(180, 23);
            this.txtOrderRef.TabIndex = 6;
            // 
            // lblBillingRef
            // 
            this.lblBillingRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblBillingRef.Location = new System.Drawing.Point(5, 120);
            this.lblBillingRef.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingRef.Name = "lblBillingRef";
            this.lblBillingRef.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblBillingRef.Size = new System.Drawing.Size(120, 23);
            this.lblBillingRef.TabIndex = 7;
            this.lblBillingRef.Text = "Billing Reference:";
            this.lblBillingRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBillingRef
            // 
            this.txtBillingRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtBillingRef.Location = new System.Drawing.Point(130, 120);
            this.txtBillingRef.Name = "txtBillingRef";
            this.txtBillingRef.Size = new System.Drawing.Size(180, 23);
            this.txtBillingRef.TabIndex = 8;
            // 
            // chkPeppol
            // 
            this.chkPeppol.AutoSize = true;
            this.chkPeppol.Enabled = false;
            this.chkPeppol.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkPeppol.Location = new System.Drawing.Point(130, 177);
            this.chkPeppol.Name = "chkPeppol";
            this.chkPeppol.Size = new System.Drawing.Size(65, 20);
            this.chkPeppol.TabIndex = 9;
            this.chkPeppol.Text = "Peppol";
            this.chkPeppol.UseVisualStyleBackColor = true;
            // 
            // lblUUID
            // 
            this.lblUUID.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblUUID.Location = new System.Drawing.Point(5, 150);
            this.lblUUID.Margin = new System.Windows.Forms.Padding(3);
            this.lblUUID.Name = "lblUUID";
            this.lblUUID.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblUUID.Size = new System.Drawing.Size(120, 23);
            this.lblUUID.TabIndex = 10;
            this.lblUUID.Text = "Document UUID:";
            this.lblUUID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUUID
            // 
            this.txtUUID.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtUUID.Location = new System.Drawing.Point(130, 150);
            this.txtUUID.Name = "txtUUID";
            this.txtUUID.ReadOnly = true;
            this.txtUUID.Size = new System.Drawing.Size(180, 23);
            this.txtUUID.TabIndex = 11;
            // 
            // btnMinistry
            // 
            this.btnMinistry.ImageDisabled = "";
            this.btnMinistry.ImageMouseEnter = "";
            this.btnMinistry.ImageMouseLeave = "";
            this.btnMinistry.Location = new System.Drawing.Point(316, 31);
            this.btnMinistry.Name = "btnMinistry";
            this.btnMinistry.Size = new System.Drawing.Size(30, 20);
            this.btnMinistry.TabIndex = 12;
            this.btnMinistry.Text = "...";
            this.btnMinistry.UseVisualStyleBackColor = true;
            this.btnMinistry.Click += new System.EventHandler(this.btnMinistry_Click);
            // 
            // ucPeppol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnMinistry);
            this.Controls.Add(this.txtUUID);
            this.Controls.Add(this.lblUUID);
            this.Controls.Add(this.chkPeppol);
            this.Controls.Add(this.txtBillingRef);
            this.Controls.Add(this.lblBillingRef);
            this.Controls.Add(this.txtOrderRef);
            this.Controls.Add(this.lblOrderRef);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtBuyerRef);
            this.Controls.Add(this.lblBuyerRef);
            this.Controls.Add(this.lblPeppol);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucPeppol";
            this.Size = new System.Drawing.Size(350, 211);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPeppol;
        private System.Windows.Forms.Label lblBuyerRef;
        private System.Windows.Forms.TextBox txtBuyerRef;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblOrderRef;
        private System.Windows.Forms.TextBox txtOrderRef;
        private System.Windows.Forms.Label lblBillingRef;
        private System.Windows.Forms.TextBox txtBillingRef;
        private System.Windows.Forms.CheckBox chkPeppol;
        private System.Windows.Forms.Label lblUUID;
        private System.Windows.Forms.TextBox txtUUID;
        private ccButton btnMinistry;
    }
}
