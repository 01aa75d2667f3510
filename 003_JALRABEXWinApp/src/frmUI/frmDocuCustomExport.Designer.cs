namespace JALRABEX.WinApp.frmUI
{
    partial class frmDocuCustomExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private JALRABEX.Utility.ccDataGridView dgvView;
        private JALRABEX.Utility.ccButton btnOK;
        private JALRABEX.Utility.ccButton btnCancel;
        private System.Windows.Forms.ContextMenuStrip cmsGridView;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnselect;
        private JALRABEX.Utility.ccTextBox txtSearch;
        private System.Windows.Forms.GroupBox gbExportFileLocation;
        private JALRABEX.Utility.ccButton btnFileBrowse;
        private JALRABEX.Utility.ccTextBox txtFilePath;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectSelection;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnselectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnselectSelection;
        private System.Windows.Forms.GroupBox gbProductKey;
        private JALRABEX.Utility.ccTextBox txtProductKey;
        private JALRABEX.Utility.ccCheckBox chkStandardLayout;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocuCustomExport));
            this.dgvView = new JALRABEX.Utility.ccDataGridView();
            this.cmsGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnselect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnselectSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new JALRABEX.Utility.ccButton();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.txtSearch = new JALRABEX.Utility.ccTextBox();
            this.gbExportFileLocation = new System.Windows.Forms.GroupBox();
            this.btnFileBrowse = new JALRABEX.Utility.ccButton();
            this.txtFilePath = new JALRABEX.Utility.ccTextBox();
            this.gbProductKey = new System.Windows.Forms.GroupBox();
            this.chkStandardLayout = new JALRABEX.Utility.ccCheckBox();
            this.txtProductKey = new JALRABEX.Utility.ccTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            this.cmsGridView.SuspendLayout();
            this.gbExportFileLocation.SuspendLayout();
            this.gbProductKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToResizeColumns = false;
            this.dgvView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.ContextMenuStrip = this.cmsGridView;
            this.dgvView.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.dgvView.Location = new System.Drawing.Point(2, 27);
            this.dgvView.Name = "dgvView";
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new System.Drawing.Size(779, 348);
            this.dgvView.TabIndex = 0;
            this.dgvView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvView_CellFormatting);
            this.dgvView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseClick);
            this.dgvView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvView_CellMouseUp);
            this.dgvView.SelectionChanged += new System.EventHandler(this.dgvView_SelectionChanged);
            this.dgvView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvView_MouseClick);
            this.dgvView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvView_MouseDown);
            // 
            // cmsGridView
            // 
            this.cmsGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelect,
            this.tsmiUnselect});
            this.cmsGridView.Name = "cmsGridView";
            this.cmsGridView.Size = new System.Drawing.Size(120, 48);
            // 
            // tsmiSelect
            // 
            this.tsmiSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSelectAll,
            this.tsmiSelectSelection});
            this.tsmiSelect.Name = "tsmiSelect";
            this.tsmiSelect.Size = new System.Drawing.Size(119, 22);
            this.tsmiSelect.Text = "Select";
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            this.tsmiSelectAll.Size = new System.Drawing.Size(122, 22);
            this.tsmiSelectAll.Text = "All";
            this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // tsmiSelectSelection
            // 
            this.tsmiSelectSelection.Name = "tsmiSelectSelection";
            this.tsmiSelectSelection.Size = new System.Drawing.Size(122, 22);
            this.tsmiSelectSelection.Text = "Selection";
            this.tsmiSelectSelection.Click += new System.EventHandler(this.tsmiSelectSelection_Click);
            // 
            // tsmiUnselect
            // 
            this.tsmiUnselect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUnselectAll,
            this.tsmiUnselectSelection});
            this.tsmiUnselect.Name = "tsmiUnselect";
            this.tsmiUnselect.Size = new System.Drawing.Size(119, 22);
            this.tsmiUnselect.Text = "Unselect";
            // 
            // tsmiUnselectAll
            // 
            this.tsmiUnselectAll.Name = "tsmiUnselectAll";
            this.tsmiUnselectAll.Size = new System.Drawing.Size(122, 22);
            this.tsmiUnselectAll.Text = "All";
            this.tsmiUnselectAll.Click += new System.EventHandler(this.tsmiUnselectAll_Click);
            // 
            // tsmiUnselectSelection
            // 
            this.tsmiUnselectSelection.Name = "tsmiUnselectSelection";
            this.tsmiUnselectSelection.Size = new System.Drawing.Size(122, 22);
            this.tsmiUnselectSelection.Text = "Selection";
            this.tsmiUnselectSelection.Click += new System.EventHandler(this.tsmiUnselectSelection_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "";
            this.btnOK.ImageMouseLeave = "";
            this.btnOK.Location = new System.Drawing.Point(615, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Export";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(701, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(2, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(779, 20);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearch.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearch.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearch.WaterMarkText = "[Quick Search]";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // gbExportFileLocation
            // 
            this.gbExportFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbExportFileLocation.Controls.Add(this.btnFileBrowse);
            this.gbExportFileLocation.Controls.Add(this.txtFilePath);
            this.gbExportFileLocation.Location = new System.Drawing.Point(2, 378);
            this.gbExportFileLocation.Name = "gbExportFileLocation";
            this.gbExportFileLocation.Size = new System.Drawing.Size(607, 80);
            this.gbExportFileLocation.TabIndex = 3;
            this.gbExportFileLocation.TabStop = false;
            this.gbExportFileLocation.Text = "Exported File Location";
            // 
            // btnFileBrowse
            // 
            this.btnFileBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileBrowse.ImageDisabled = "";
            this.btnFileBrowse.ImageMouseEnter = "";
            this.btnFileBrowse.ImageMouseLeave = "";
            this.btnFileBrowse.Location = new System.Drawing.Point(560, 33);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(30, 25);
            this.btnFileBrowse.TabIndex = 4;
            this.btnFileBrowse.Text = "...";
            this.btnFileBrowse.UseVisualStyleBackColor = true;
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilePath.Location = new System.Drawing.Point(11, 35);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(543, 22);
            this.txtFilePath.TabIndex = 3;
            this.txtFilePath.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtFilePath.TextForeColor = System.Drawing.Color.Empty;
            this.txtFilePath.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFilePath.WaterMarkText = "";
            // 
            // gbProductKey
            // 
            this.gbProductKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbProductKey.Controls.Add(this.chkStandardLayout);
            this.gbProductKey.Controls.Add(this.txtProductKey);
            this.gbProductKey.Location = new System.Drawing.Point(2, 378);
            this.gbProductKey.Name = "gbProductKey";
            this.gbProductKey.Size = new System.Drawing.Size(607, 80);
            this.gbProductKey.TabIndex = 5;
            this.gbProductKey.TabStop = false;
            this.gbProductKey.Text = "Product Key";
            // 
            // chkStandardLayout
            // 
            this.chkStandardLayout.AutoSize = true;
            this.chkStandardLayout.Location = new System.Drawing.Point(22, 26);
            this.chkStandardLayout.Name = "chkStandardLayout";
            this.chkStandardLayout.Size = new System.Drawing.Size(104, 17);
            this.chkStandardLayout.TabIndex = 4;
            this.chkStandardLayout.Text = "Standard Layout";
            this.chkStandardLayout.UseVisualStyleBackColor = true;
            this.chkStandardLayout.CheckedChanged += new System.EventHandler(this.chkStandardLayout_CheckedChanged);
            // 
            // txtProductKey
            // 
            this.txtProductKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductKey.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProductKey.Location = new System.Drawing.Point(22, 49);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.Size = new System.Drawing.Size(400, 22);
            this.txtProductKey.TabIndex = 3;
            this.txtProductKey.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtProductKey.TextForeColor = System.Drawing.Color.Empty;
            this.txtProductKey.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtProductKey.WaterMarkText = "";
            // 
            // frmDocuCustomExport
            // 
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.gbProductKey);
            this.Controls.Add(this.gbExportFileLocation);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDocuCustomExport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Layout Export";
            this.Load += new System.EventHandler(this.frmDocuCustomExport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.cmsGridView.ResumeLayout(false);
            this.gbExportFileLocation.ResumeLayout(false);
            this.gbExportFileLocation.PerformLayout();
            this.gbProductKey.ResumeLayout(false);
            this.gbProductKey.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
