/*
 * Shows the audit trail, newest entry first, in a read-only grid. Loading the form clears the menu
 * status text, sets up the refresh button and fills the grid through FormShow. The refresh button
 * calls FormShow again, and closing the form puts its name back into the menu status. When audit
 * is not enabled, only a message is shown and the grid keeps whatever it was bound to before.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{

    public class frmAuditLog : JALRABEX.Utility.ccForm
    {
        private JALRABEX.Utility.ccDataGridView grdAudit;
        private JALRABEX.Utility.ccButton btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn AuditDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AuditUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn AuditDescription;
        private System.ComponentModel.IContainer components = null;

        public frmAuditLog()
        {
            InitializeComponent();
        }

        private void frmAuditLog_Load(object sender, EventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus("");

            btnRefresh.Initialise();
            this.FormShow();
        }

        private void frmAuditLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.FormShow();
        }

        private void FormShow()
        {
            // Checked on every load and refresh, so a flag change between clicks takes effect at
            // the next refresh.
            if (JALRABEX.Utility.CurrentAccess.isAuditEnable == false)
            {
                JALRABEX.Utility.JALRABEXMessageBox.Show("Unable to view audit log. Audit database does not exist");
            }
            else
            {
                DataTable theTable;
                // A hosted setup reads the audit table by its bare name; otherwise the table is
                // qualified with the audit database name under the dbo schema.
                if(JALRABEX.Utility.CurrentAccess.isHosting)
                {
                    theTable = JALRABEX.Utility.JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexAudit] ORDER BY iAudit_id DESC", false);
                }
                else
                {
                    string sAuditDatabaseName = JALRABEX.Utility.JALRABEXDataBaseConnection.getAuditDataBaseName();
                    string sSQL = "SELECT * FROM " + sAuditDatabaseName + ".dbo.jalrabexAudit ORDER BY iAudit_id DESC";
                    theTable = JALRABEX.Utility.JALRABEXUtility.getDataTable(sSQL, false);
                }
                
                // Columns are defined in the designer and only mapped to result fields here, so
                // unmapped fields of SELECT * are not shown.
                this.grdAudit.AutoGenerateColumns = false;
                this.grdAudit.Columns["AuditDate"].DataPropertyName = "dtAuditDate";
                this.grdAudit.Columns["AuditUser"].DataPropertyName = "sAuditUser";
                this.grdAudit.Columns["AuditDescription"].DataPropertyName = "sAdjDescription";
                // Binding a new table replaces the previous rows, so a refresh does not add
                // duplicates.
                this.grdAudit.DataSource = theTable;
            }
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdAudit = new JALRABEX.Utility.ccDataGridView();
            this.AuditDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AuditUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AuditDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdAudit)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAudit
            // 
            this.grdAudit.AllowUserToAddRows = false;
            this.grdAudit.AllowUserToResizeColumns = false;
            this.grdAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAudit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAudit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AuditDate,
            this.AuditUser,
            this.AuditDescription});
            this.grdAudit.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdAudit.Location = new System.Drawing.Point(12, 12);
            this.grdAudit.Name = "grdAudit";
            this.grdAudit.ReadOnly = true;
            this.grdAudit.RowHeadersWidth = 4;
            this.grdAudit.Size = new System.Drawing.Size(784, 246);
            this.grdAudit.TabIndex = 0;
            // 
            // AuditDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.AuditDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.AuditDate.HeaderText = "Date/Time";
            this.AuditDate.Name = "AuditDate";
            this.AuditDate.ReadOnly = true;
            // 
            // AuditUser
            // 
            this.AuditUser.HeaderText = "User";
            this.AuditUser.Name = "AuditUser";
            this.AuditUser.ReadOnly = true;
            // 
            // AuditDescription
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.AuditDescription.DefaultCellStyle = dataGridViewCellStyle2;
            this.AuditDescription.HeaderText = "Description";
            this.AuditDescription.Name = "AuditDescription";
            this.AuditDescription.ReadOnly = true;
            this.AuditDescription.Width = 300;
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
            // frmAuditLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 356);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdAudit);
            this.Name = "frmAuditLog";
            this.ShowIcon = false;
            this.Text = "System Audit Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuditLog_FormClosing);
            this.Load += new System.EventHandler(this.frmAuditLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAudit)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
