using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    partial class frmRptSysQuery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSysQuery));
            this.txtQuery = new JALRABEX.Utility.ccTextBox();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.dgvResultView = new System.Windows.Forms.DataGridView();
            this.trvFields = new System.Windows.Forms.TreeView();
            this.btnDataPreview = new System.Windows.Forms.Button();
            this.btnParameters = new System.Windows.Forms.Button();
            this.tabRptSystemQuery = new System.Windows.Forms.TabControl();
            this.tpQuery = new System.Windows.Forms.TabPage();
            this.tpResult = new System.Windows.Forms.TabPage();
            this.splResult = new System.Windows.Forms.SplitContainer();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.grdSort = new JALRABEX.Utility.ccDataGridView();
            this.SortBy = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.SortOrder = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.btnResult = new JALRABEX.Utility.ccButton();
            this.flpControl = new System.Windows.Forms.FlowLayoutPanel();
            this.splQueryResult = new System.Windows.Forms.SplitContainer();
            this.txtResultQuery = new System.Windows.Forms.TextBox();
            this.cmsParameter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiParameterAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiParameterEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiParameterDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lstPopup = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultView)).BeginInit();
            this.tabRptSystemQuery.SuspendLayout();
            this.tpQuery.SuspendLayout();
            this.tpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splResult)).BeginInit();
            this.splResult.Panel1.SuspendLayout();
            this.splResult.Panel2.SuspendLayout();
            this.splResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splQueryResult)).BeginInit();
            this.splQueryResult.Panel1.SuspendLayout();
            this.splQueryResult.Panel2.SuspendLayout();
            this.splQueryResult.SuspendLayout();
            this.cmsParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtQuery
            // 
            this.txtQuery.AcceptsTab = true;
            this.txtQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuery.HideSelection = false;
            this.txtQuery.Location = new System.Drawing.Point(190, 6);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(757, 517);
            this.txtQuery.TabIndex = 0;
            this.txtQuery.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtQuery.TextForeColor = System.Drawing.Color.Empty;
            this.txtQuery.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtQuery.WaterMarkText = "";
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            this.txtQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyUp);
            this.txtQuery.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtQuery_PreviewKeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(873, 590);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 67);
            this.btnCancel.TabIndex = 7;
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
            this.btnOK.Location = new System.Drawing.Point(777, 590);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 67);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvResultView
            // 
            this.dgvResultView.AllowUserToAddRows = false;
            this.dgvResultView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResultView.Location = new System.Drawing.Point(0, 0);
            this.dgvResultView.Name = "dgvResultView";
            this.dgvResultView.ReadOnly = true;
            this.dgvResultView.RowHeadersVisible = false;
            this.dgvResultView.Size = new System.Drawing.Size(592, 416);
            this.dgvResultView.TabIndex = 8;
            // 
            // trvFields
            // 
            this.trvFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.trvFields.Location = new System.Drawing.Point(4, 6);
            this.trvFields.Name = "trvFields";
            this.trvFields.Size = new System.Drawing.Size(181, 547);
            this.trvFields.TabIndex = 9;
            this.trvFields.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvFields_NodeMouseDoubleClick);
            this.trvFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvFields_MouseDown);
            // 
            // btnDataPreview
            // 
            this.btnDataPreview.Location = new System.Drawing.Point(326, 529);
            this.btnDataPreview.Name = "btnDataPreview";
            this.btnDataPreview.Size = new System.Drawing.Size(128, 23);
            this.btnDataPreview.TabIndex = 10;
            this.btnDataPreview.Text = "Data Preview";
            this.btnDataPreview.UseVisualStyleBackColor = true;
            this.btnDataPreview.Click += new System.EventHandler(this.btnDataPreview_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.Location = new System.Drawing.Point(192, 529);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(128, 23);
            this.btnParameters.TabIndex = 11;
            this.btnParameters.Text = "Parameters";
            this.btnParameters.UseVisualStyleBackColor = true;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // tabRptSystemQuery
            // 
            this.tabRptSystemQuery.Controls.Add(this.tpQuery);
            this.tabRptSystemQuery.Controls.Add(this.tpResult);
            this.tabRptSystemQuery.Location = new System.Drawing.Point(-1, 0);
            this.tabRptSystemQuery.Name = "tabRptSystemQuery";
            this.tabRptSystemQuery.SelectedIndex = 0;
            this.tabRptSystemQuery.Size = new System.Drawing.Size(964, 584);
            this.tabRptSystemQuery.TabIndex = 12;
            this.tabRptSystemQuery.SelectedIndexChanged += new System.EventHandler(this.tabRptSystemQuery_SelectedIndexChanged);
            // 
            // tpQuery
            // 
            this.tpQuery.Controls.Add(this.txtQuery);
            this.tpQuery.Controls.Add(this.btnDataPreview);
            this.tpQuery.Controls.Add(this.btnParameters);
            this.tpQuery.Controls.Add(this.trvFields);
            this.tpQuery.Location = new System.Drawing.Point(4, 22);
            this.tpQuery.Name = "tpQuery";
            this.tpQuery.Padding = new System.Windows.Forms.Padding(3);
            this.tpQuery.Size = new System.Drawing.Size(956, 558);
            this.tpQuery.TabIndex = 0;
            this.tpQuery.Text = "Query";
            this.tpQuery.UseVisualStyleBackColor = true;
            // 
            // tpResult
            // 
            this.tpResult.Controls.Add(this.splResult);
            this.tpResult.Location = new System.Drawing.Point(4, 22);
            this.tpResult.Name = "tpResult";
            this.tpResult.Padding = new System.Windows.Forms.Padding(3);
            this.tpResult.Size = new System.Drawing.Size(956, 558);
            this.tpResult.TabIndex = 1;
            this.tpResult.Text = "Result";
            this.tpResult.UseVisualStyleBackColor = true;
            // 
            // splResult
            // 
            this.splResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splResult.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splResult.Location = new System.Drawing.Point(3, 3);
            this.splResult.Name = "splResult";
            this.splResult.Panel1.Controls.Add(this.btnDown);
            this.splResult.Panel1.Controls.Add(this.btnUp);
            this.splResult.Panel1.Controls.Add(this.grdSort);
            this.splResult.Panel1.Controls.Add(this.btnResult);
            this.splResult.Panel1.Controls.Add(this.flpControl);
            this.splResult.Panel2.Controls.Add(this.splQueryResult);
            this.splResult.Size = new System.Drawing.Size(950, 552);
            this.splResult.SplitterDistance = 350;
            this.splResult.TabIndex = 9;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(4, 372);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 1011;
            this.btnDown.Text = "˅";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(4, 347);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 1010;
            this.btnUp.Text = "˄";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // grdSort
            // 
            this.grdSort.AllowUserToResizeColumns = false;
            this.grdSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SortBy,
            this.SortOrder});
            this.grdSort.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSort.Location = new System.Drawing.Point(31, 346);
            this.grdSort.Name = "grdSort";
            this.grdSort.RowHeadersWidth = 30;
            this.grdSort.Size = new System.Drawing.Size(312, 153);
            this.grdSort.TabIndex = 1008;
            // 
            // SortBy
            // 
            this.SortBy.DropDownWidth = 200;
            this.SortBy.HeaderText = "Sort By";
            this.SortBy.ListItemString = null;
            this.SortBy.Name = "SortBy";
            // 
            // SortOrder
            // 
            this.SortOrder.DropDownWidth = 200;
            this.SortOrder.HeaderText = "Order";
            this.SortOrder.ListItemString = null;
            this.SortOrder.Name = "SortOrder";
            // 
            // btnResult
            // 
            this.btnResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResult.ImageDisabled = "";
            this.btnResult.ImageMouseEnter = "";
            this.btnResult.ImageMouseLeave = "";
            this.btnResult.Location = new System.Drawing.Point(253, 505);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(90, 34);
            this.btnResult.TabIndex = 6;
            this.btnResult.Text = "Show Result";
            this.btnResult.UseVisualStyleBackColor = true;
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // flpControl
            // 
            this.flpControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpControl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpControl.Location = new System.Drawing.Point(4, 3);
            this.flpControl.Name = "flpControl";
            this.flpControl.Size = new System.Drawing.Size(339, 337);
            this.flpControl.TabIndex = 7;
            // 
            // splQueryResult
            // 
            this.splQueryResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splQueryResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splQueryResult.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splQueryResult.Location = new System.Drawing.Point(0, 0);
            this.splQueryResult.Name = "splQueryResult";
            this.splQueryResult.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splQueryResult.Panel1.Controls.Add(this.txtResultQuery);
            this.splQueryResult.Panel2.Controls.Add(this.dgvResultView);
            this.splQueryResult.Size = new System.Drawing.Size(596, 552);
            this.splQueryResult.SplitterDistance = 128;
            this.splQueryResult.TabIndex = 9;
            // 
            // txtResultQuery
            // 
            this.txtResultQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResultQuery.Location = new System.Drawing.Point(0, 0);
            this.txtResultQuery.Multiline = true;
            this.txtResultQuery.Name = "txtResultQuery";
            this.txtResultQuery.ReadOnly = true;
            this.txtResultQuery.Size = new System.Drawing.Size(592, 124);
            this.txtResultQuery.TabIndex = 0;
            // 
            // cmsParameter
            // 
            this.cmsParameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiParameterAdd,
            this.tsmiParameterEdit,
            this.tsmiParameterDelete});
            this.cmsParameter.Name = "cmsParameter";
            this.cmsParameter.Size = new System.Drawing.Size(108, 70);
            // 
            // tsmiParameterAdd
            // 
            this.tsmiParameterAdd.Name = "tsmiParameterAdd";
            this.tsmiParameterAdd.Size = new System.Drawing.Size(107, 22);
            this.tsmiParameterAdd.Text = "Add";
            this.tsmiParameterAdd.Click += new System.EventHandler(this.tsmiParameterAdd_Click);
            // 
            // tsmiParameterEdit
            // 
            this.tsmiParameterEdit.Name = "tsmiParameterEdit";
            this.tsmiParameterEdit.Size = new System.Drawing.Size(107, 22);
            this.tsmiParameterEdit.Text = "Edit";
            this.tsmiParameterEdit.Click += new System.EventHandler(this.tsmiParameterEdit_Click);
            // 
            // tsmiParameterDelete
            // 
            this.tsmiParameterDelete.Name = "tsmiParameterDelete";
            this.tsmiParameterDelete.Size = new System.Drawing.Size(107, 22);
            this.tsmiParameterDelete.Text = "Delete";
            this.tsmiParameterDelete.Click += new System.EventHandler(this.tsmiParameterDelete_Click);
            // 
            // lstPopup
            // 
            this.lstPopup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstPopup.FormattingEnabled = true;
            this.lstPopup.ItemHeight = 15;
            this.lstPopup.Location = new System.Drawing.Point(12, 590);
            this.lstPopup.Name = "lstPopup";
            this.lstPopup.Size = new System.Drawing.Size(124, 34);
            this.lstPopup.TabIndex = 14;
            this.lstPopup.Visible = false;
            this.lstPopup.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lstPopup_PreviewKeyDown);
            // 
            // frmRptSysQuery
            // 
            this.ClientSize = new System.Drawing.Size(964, 661);
            this.Controls.Add(this.lstPopup);
            this.Controls.Add(this.tabRptSystemQuery);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmRptSysQuery";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRptSysQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultView)).EndInit();
            this.tabRptSystemQuery.ResumeLayout(false);
            this.tpQuery.ResumeLayout(false);
            this.tpQuery.PerformLayout();
            this.tpResult.ResumeLayout(false);
            this.splResult.Panel1.ResumeLayout(false);
            this.splResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splResult)).EndInit();
            this.splResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSort)).EndInit();
            this.splQueryResult.Panel1.ResumeLayout(false);
            this.splQueryResult.Panel1.PerformLayout();
            this.splQueryResult.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splQueryResult)).EndInit();
            this.splQueryResult.ResumeLayout(false);
            this.cmsParameter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private JALRABEX.Utility.ccTextBox txtQuery;
        private JALRABEX.Utility.ccButton btnCancel;
        private JALRABEX.Utility.ccButton btnOK;
        private System.Windows.Forms.DataGridView dgvResultView;
        private System.Windows.Forms.TreeView trvFields;
        private System.Windows.Forms.Button btnDataPreview;
        private System.Windows.Forms.Button btnParameters;
        private System.Windows.Forms.TabControl tabRptSystemQuery;
        private System.Windows.Forms.TabPage tpQuery;
        private System.Windows.Forms.TabPage tpResult;
        private System.Windows.Forms.SplitContainer splResult;
        private JALRABEX.Utility.ccButton btnResult;
        private System.Windows.Forms.SplitContainer splQueryResult;
        private System.Windows.Forms.FlowLayoutPanel flpControl;
        private JALRABEX.Utility.ccDataGridView grdSort;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn SortBy;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn SortOrder;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.TextBox txtResultQuery;
        private System.Windows.Forms.ContextMenuStrip cmsParameter;
        private System.Windows.Forms.ToolStripMenuItem tsmiParameterAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiParameterEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiParameterDelete;
        private System.Windows.Forms.ListBox lstPopup;
    }
}
