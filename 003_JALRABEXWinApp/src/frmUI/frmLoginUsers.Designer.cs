namespace JALRABEX.WinApp.frmUI
{
    partial class frmLoginUsers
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
            this.grdLoginUsers = new JALRABEX.Utility.ccDataGridView();
            this.sUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPCID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtLastLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtLastLogout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            this.chkLoginOnly = new JALRABEX.Utility.ccCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdLoginUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLoginUsers
            // 
            this.grdLoginUsers.AllowUserToAddRows = false;
            this.grdLoginUsers.AllowUserToResizeColumns = false;
            this.grdLoginUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdLoginUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLoginUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sUserId,
            this.sPCID,
            this.dtLastLogin,
            this.dtLastLogout});
            this.grdLoginUsers.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdLoginUsers.Location = new System.Drawing.Point(12, 12);
            this.grdLoginUsers.Name = "grdLoginUsers";
            this.grdLoginUsers.ReadOnly = true;
            this.grdLoginUsers.RowHeadersWidth = 4;
            this.grdLoginUsers.Size = new System.Drawing.Size(784, 246);
            this.grdLoginUsers.TabIndex = 0;
            // 
            // sUserId
            // 
            this.sUserId.HeaderText = "User Id";
            this.sUserId.Name = "sUserId";
            this.sUserId.ReadOnly = true;
            // 
            // sPCID
            // 
            this.sPCID.HeaderText = "PC ID";
            this.sPCID.Name = "sPCID";
            this.sPCID.ReadOnly = true;
            this.sPCID.Width = 300;
            // 
            // dtLastLogin
            // 
            this.dtLastLogin.HeaderText = "Login";
            this.dtLastLogin.Name = "dtLastLogin";
            this.dtLastLogin.ReadOnly = true;
            this.dtLastLogin.Width = 150;
            // 
            // dtLastLogout
            // 
            this.dtLastLogout.HeaderText = "Logout";
            this.dtLastLogout.Name = "dtLastLogout";
            this.dtLastLogout.ReadOnly = true;
            this.dtLastLogout.Width = 150;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "RefreshRO";
            this.btnRefresh.ImageMouseLeave = "Refresh";
            this.btnRefresh.Location = new System.Drawing.Point(716, 266);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 80);
            this.btnRefresh.TabIndex = 1001;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkLoginOnly
            // 
            this.chkLoginOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLoginOnly.AutoSize = true;
            this.chkLoginOnly.Location = new System.Drawing.Point(569, 266);
            this.chkLoginOnly.Name = "chkLoginOnly";
            this.chkLoginOnly.Size = new System.Drawing.Size(97, 17);
            this.chkLoginOnly.TabIndex = 1002;
            this.chkLoginOnly.Text = "Show All Users";
            this.chkLoginOnly.UseVisualStyleBackColor = true;
            // 
            // frmLoginUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 356);
            this.Controls.Add(this.chkLoginOnly);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdLoginUsers);
            this.Name = "frmLoginUsers";
            this.ShowIcon = false;
            this.Text = "Login Users";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoginUsers_FormClosing);
            this.Load += new System.EventHandler(this.frmLoginUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdLoginUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Utility.ccDataGridView grdLoginUsers;
        private Utility.ccButton btnRefresh;
        private Utility.ccCheckBox chkLoginOnly;
        private System.Windows.Forms.DataGridViewTextBoxColumn sUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPCID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtLastLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtLastLogout;
    }
}
