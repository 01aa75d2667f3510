namespace JALRABEX.WinApp.frmCRM
{
    partial class frmTasks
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTasks));
            this.chkClosed = new JALRABEX.Utility.ccCheckBox();
            this.grdTask = new JALRABEX.Utility.ccDataGridView();
            this.cTaskDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.cTaskDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaskDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaskEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToLeadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdTask)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkClosed
            // 
            this.chkClosed.AutoSize = true;
            this.chkClosed.Location = new System.Drawing.Point(10, 10);
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.Size = new System.Drawing.Size(132, 20);
            this.chkClosed.TabIndex = 0;
            this.chkClosed.Text = "Show Closed Task";
            this.chkClosed.UseVisualStyleBackColor = true;
            this.chkClosed.CheckedChanged += new System.EventHandler(this.chkClosed_CheckedChanged);
            // 
            // grdTask
            // 
            this.grdTask.AllowUserToAddRows = false;
            this.grdTask.AllowUserToDeleteRows = false;
            this.grdTask.AllowUserToResizeColumns = false;
            this.grdTask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTaskDate,
            this.cTaskDescription,
            this.cTaskDue,
            this.cTaskEmp});
            this.grdTask.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdTask.Location = new System.Drawing.Point(10, 35);
            this.grdTask.Name = "grdTask";
            this.grdTask.RowHeadersVisible = false;
            this.grdTask.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTask.Size = new System.Drawing.Size(705, 300);
            this.grdTask.TabIndex = 23;
            this.grdTask.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTask_CellClick);
            this.grdTask.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdTask_CellMouseClick);
            this.grdTask.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdTask_CellMouseDown);
            this.grdTask.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdTask_MouseDown);
            // 
            // cTaskDate
            // 
            this.cTaskDate.HeaderText = "Date";
            this.cTaskDate.Name = "cTaskDate";
            this.cTaskDate.ReadOnly = true;
            // 
            // cTaskDescription
            // 
            this.cTaskDescription.HeaderText = "Description";
            this.cTaskDescription.MaxInputLength = 4000;
            this.cTaskDescription.Name = "cTaskDescription";
            this.cTaskDescription.ReadOnly = true;
            this.cTaskDescription.Width = 300;
            // 
            // cTaskDue
            // 
            this.cTaskDue.HeaderText = "Due Date";
            this.cTaskDue.Name = "cTaskDue";
            this.cTaskDue.ReadOnly = true;
            // 
            // cTaskEmp
            // 
            this.cTaskEmp.HeaderText = "Task To (Employee)";
            this.cTaskEmp.Name = "cTaskEmp";
            this.cTaskEmp.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeTaskToolStripMenuItem,
            this.editTaskToolStripMenuItem,
            this.goToLeadsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 70);
            // 
            // closeTaskToolStripMenuItem
            // 
            this.closeTaskToolStripMenuItem.Name = "closeTaskToolStripMenuItem";
            this.closeTaskToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.closeTaskToolStripMenuItem.Text = "Close Task";
            this.closeTaskToolStripMenuItem.Click += new System.EventHandler(this.closeTaskToolStripMenuItem_Click);
            // 
            // editTaskToolStripMenuItem
            // 
            this.editTaskToolStripMenuItem.Name = "editTaskToolStripMenuItem";
            this.editTaskToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.editTaskToolStripMenuItem.Text = "Edit Task";
            this.editTaskToolStripMenuItem.Click += new System.EventHandler(this.editTaskToolStripMenuItem_Click);
            // 
            // goToLeadsToolStripMenuItem
            // 
            this.goToLeadsToolStripMenuItem.Name = "goToLeadsToolStripMenuItem";
            this.goToLeadsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.goToLeadsToolStripMenuItem.Text = "Go To Leads";
            this.goToLeadsToolStripMenuItem.Click += new System.EventHandler(this.goToLeadsToolStripMenuItem_Click);
            // 
            // frmTasks
            // 
            this.ClientSize = new System.Drawing.Size(729, 346);
            this.Controls.Add(this.grdTask);
            this.Controls.Add(this.chkClosed);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTasks";
            this.ShowIcon = false;
            this.Text = "Task List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTasks_FormClosing);
            this.Load += new System.EventHandler(this.frmTasks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdTask)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private JALRABEX.Utility.ccCheckBox chkClosed;
        private JALRABEX.Utility.ccDataGridView grdTask;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem closeTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToLeadsToolStripMenuItem;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn cTaskDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaskDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaskDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaskEmp;
    }
}
