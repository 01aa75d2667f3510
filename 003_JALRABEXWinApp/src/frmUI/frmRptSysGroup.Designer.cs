namespace JALRABEX.WinApp.frmUI
{
    partial class frmRptSysGroup
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSysGroup));
            this.lblGroupBy = new System.Windows.Forms.Label();
            this.chkAddGroupHeader = new System.Windows.Forms.CheckBox();
            this.chkAddGroupFooter = new System.Windows.Forms.CheckBox();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.lstAddOnGroup = new System.Windows.Forms.ListView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGroupBy
            // 
            this.lblGroupBy.AutoSize = true;
            this.lblGroupBy.Location = new System.Drawing.Point(43, 34);
            this.lblGroupBy.Name = "lblGroupBy";
            this.lblGroupBy.Size = new System.Drawing.Size(57, 13);
            this.lblGroupBy.TabIndex = 0;
            this.lblGroupBy.Text = "Group By :";
            this.lblGroupBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAddGroupHeader
            // 
            this.chkAddGroupHeader.AutoSize = true;
            this.chkAddGroupHeader.Location = new System.Drawing.Point(51, 186);
            this.chkAddGroupHeader.Name = "chkAddGroupHeader";
            this.chkAddGroupHeader.Size = new System.Drawing.Size(115, 17);
            this.chkAddGroupHeader.TabIndex = 2;
            this.chkAddGroupHeader.Text = "Add Group Header";
            this.chkAddGroupHeader.UseVisualStyleBackColor = true;
            // 
            // chkAddGroupFooter
            // 
            this.chkAddGroupFooter.AutoSize = true;
            this.chkAddGroupFooter.Location = new System.Drawing.Point(51, 215);
            this.chkAddGroupFooter.Name = "chkAddGroupFooter";
            this.chkAddGroupFooter.Size = new System.Drawing.Size(110, 17);
            this.chkAddGroupFooter.TabIndex = 3;
            this.chkAddGroupFooter.Text = "Add Group Footer";
            this.chkAddGroupFooter.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(382, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 67);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "";
            this.btnOK.ImageMouseLeave = "";
            this.btnOK.Location = new System.Drawing.Point(286, 186);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 67);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstAddOnGroup
            // 
            this.lstAddOnGroup.Location = new System.Drawing.Point(106, 34);
            this.lstAddOnGroup.Name = "lstAddOnGroup";
            this.lstAddOnGroup.Size = new System.Drawing.Size(366, 137);
            this.lstAddOnGroup.TabIndex = 10;
            this.lstAddOnGroup.UseCompatibleStateImageBehavior = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(106, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(187, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmRptSysGroup
            // 
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstAddOnGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkAddGroupFooter);
            this.Controls.Add(this.chkAddGroupHeader);
            this.Controls.Add(this.lblGroupBy);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptSysGroup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRptSysGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGroupBy;
        private System.Windows.Forms.CheckBox chkAddGroupHeader;
        private System.Windows.Forms.CheckBox chkAddGroupFooter;
        private JALRABEX.Utility.ccButton btnCancel;
        private JALRABEX.Utility.ccButton btnOK;
        private System.Windows.Forms.ListView lstAddOnGroup;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
    }
}
