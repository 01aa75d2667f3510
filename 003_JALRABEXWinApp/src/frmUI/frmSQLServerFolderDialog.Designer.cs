namespace JALRABEX.WinApp.frmUI
{
    partial class frmSQLServerFolderDialog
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new JALRABEX.Utility.ccTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tvFolder = new System.Windows.Forms.TreeView();
            this.lstFile = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // tvFolder
            // 
            this.tvFolder.HideSelection = false;
            this.tvFolder.Location = new System.Drawing.Point(15, 52);
            this.tvFolder.Name = "tvFolder";
            this.tvFolder.PathSeparator = "\\";
            this.tvFolder.Size = new System.Drawing.Size(240, 300);
            this.tvFolder.TabIndex = 10;
            this.tvFolder.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFolder_BeforeExpand);
            this.tvFolder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolder_AfterSelect);
            // 
            // lstFile
            // 
            this.lstFile.Location = new System.Drawing.Point(265, 52);
            this.lstFile.Name = "lstFile";
            this.lstFile.Size = new System.Drawing.Size(240, 300);
            this.lstFile.TabIndex = 11;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(15, 20);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(100, 20);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Folder";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(120, 17);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(385, 23);
            this.txtPath.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(349, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(430, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSQLServerFolderDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.tvFolder);
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.lblPath);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSQLServerFolderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Folder";
            this.Load += new System.EventHandler(this.frmSQLServerFolderDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label lblPath;
        protected JALRABEX.Utility.ccTextBox txtPath;
        protected System.Windows.Forms.TreeView tvFolder;
        protected System.Windows.Forms.ListBox lstFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
