namespace JALRABEX.WinApp.frmUI
{
    partial class frmUnpostStatus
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnpostStatus));
            this.grdStatus = new JALRABEX.Utility.ccDataGridView();
            this.cType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new JALRABEX.Utility.ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).BeginInit();
            this.SuspendLayout();
            this.grdStatus.AllowUserToAddRows = false;
            this.grdStatus.AllowUserToDeleteRows = false;
            this.grdStatus.AllowUserToResizeColumns = false;
            this.grdStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cType,
            this.cDate,
            this.cDocu});
            this.grdStatus.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdStatus.Location = new System.Drawing.Point(0, 31);
            this.grdStatus.Name = "grdStatus";
            this.grdStatus.ReadOnly = true;
            this.grdStatus.RowHeadersVisible = false;
            this.grdStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdStatus.Size = new System.Drawing.Size(394, 240);
            this.grdStatus.TabIndex = 24;
            this.grdStatus.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStatus_CellDoubleClick);
            this.grdStatus.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStatus_CellMouseEnter);
            this.grdStatus.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStatus_CellMouseLeave);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cType.DefaultCellStyle = dataGridViewCellStyle1;
            this.cType.HeaderText = "Type";
            this.cType.Name = "cType";
            this.cType.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.cDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.cDate.HeaderText = "Date";
            this.cDate.Name = "cDate";
            this.cDate.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.cDocu.HeaderText = "Document";
            this.cDocu.Name = "cDocu";
            this.cDocu.ReadOnly = true;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 6F);
            this.btnRefresh.ImageDisabled = "";
            this.btnRefresh.ImageMouseEnter = "";
            this.btnRefresh.ImageMouseLeave = "";
            this.btnRefresh.Location = new System.Drawing.Point(345, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(49, 28);
            this.btnRefresh.TabIndex = 28;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 271);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdStatus);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnpostStatus";
            this.ShowIcon = false;
            this.Text = "Unpost Document";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUnpostStatus_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private JALRABEX.Utility.ccDataGridView grdStatus;
        private JALRABEX.Utility.ccButton btnRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn cType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocu;
    }
}
