namespace JALRABEX.WinApp.frmUI
{
    partial class frmImportDetail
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportDetail));
            this.btnCancel = new System.Windows.Forms.Button();
            this.cm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.chkItem = new System.Windows.Forms.CheckBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.tcImportWizard = new JALRABEX.Utility.ccTabControl();
            this.page01 = new System.Windows.Forms.TabPage();
            this.grdData = new System.Windows.Forms.DataGridView();
            this.lblInfo01 = new System.Windows.Forms.Label();
            this.cboTable = new JALRABEX.Utility.ccComboBox();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.page02 = new System.Windows.Forms.TabPage();
            this.grdDataNew = new System.Windows.Forms.DataGridView();
            this.chkMatrix = new JALRABEX.Utility.ccCheckBox();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.page03 = new System.Windows.Forms.TabPage();
            this.chkNoQty = new System.Windows.Forms.CheckBox();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.chkDeleteExisting = new System.Windows.Forms.CheckBox();
            this.grdMap = new System.Windows.Forms.DataGridView();
            this.cColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cField = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.lblMap = new System.Windows.Forms.Label();
            this.cboItem = new JALRABEX.Utility.ccComboBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cm.SuspendLayout();
            this.tcImportWizard.SuspendLayout();
            this.page01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.page02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataNew)).BeginInit();
            this.page03.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMap)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(700, 435);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cm
            // 
            this.cm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelect});
            this.cm.Name = "cms";
            this.cm.Size = new System.Drawing.Size(80, 26);
            // 
            // menuSelect
            // 
            this.menuSelect.Name = "menuSelect";
            this.menuSelect.Size = new System.Drawing.Size(79, 22);
            this.menuSelect.Text = "_";
            this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
            // 
            // chkItem
            // 
            this.chkItem.AutoSize = true;
            this.chkItem.Location = new System.Drawing.Point(350, 45);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(196, 20);
            this.chkItem.TabIndex = 3;
            this.chkItem.Text = "Use this as Default Item Code";
            this.chkItem.UseVisualStyleBackColor = true;
            this.chkItem.Click += new System.EventHandler(this.chkItem_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(347, 166);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(392, 123);
            this.lblInfo.TabIndex = 7;
            this.lblInfo.Text = "- Biz Partner (BP) Default Tax Code will be Used\r\n- If no Qty column is mapped, sys" +
    "tem will default qty as 1\r\n- When no Description, Unit Price or UOM is mapped, d" +
    "efaults set at register will be used";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(500, 435);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 30);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // chkHeader
            // 
            this.chkHeader.AutoSize = true;
            this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkHeader.Location = new System.Drawing.Point(3, 33);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(780, 20);
            this.chkHeader.TabIndex = 0;
            this.chkHeader.Text = "First Row is content Header";
            this.chkHeader.UseVisualStyleBackColor = true;
            this.chkHeader.Click += new System.EventHandler(this.chkHeader_Click);
            // 
            // tcImportWizard
            // 
            this.tcImportWizard.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcImportWizard.Controls.Add(this.page01);
            this.tcImportWizard.Controls.Add(this.page02);
            this.tcImportWizard.Controls.Add(this.page03);
            this.tcImportWizard.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcImportWizard.ItemSize = new System.Drawing.Size(0, 1);
            this.tcImportWizard.Location = new System.Drawing.Point(0, 0);
            this.tcImportWizard.Name = "tcImportWizard";
            this.tcImportWizard.SelectedIndex = 0;
            this.tcImportWizard.Size = new System.Drawing.Size(794, 430);
            this.tcImportWizard.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcImportWizard.TabIndex = 0;
            // 
            // page01
            // 
            this.page01.Controls.Add(this.grdData);
            this.page01.Controls.Add(this.lblInfo01);
            this.page01.Controls.Add(this.cboTable);
            this.page01.Controls.Add(this.lblStep1);
            this.page01.Location = new System.Drawing.Point(4, 5);
            this.page01.Name = "page01";
            this.page01.Padding = new System.Windows.Forms.Padding(3);
            this.page01.Size = new System.Drawing.Size(786, 421);
            this.page01.TabIndex = 0;
            this.page01.Text = "tabPage1";
            this.page01.UseVisualStyleBackColor = true;
            // 
            // grdData
            // 
            this.grdData.AllowUserToAddRows = false;
            this.grdData.AllowUserToDeleteRows = false;
            this.grdData.AllowUserToResizeColumns = false;
            this.grdData.AllowUserToResizeRows = false;
            this.grdData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.Location = new System.Drawing.Point(3, 57);
            this.grdData.MultiSelect = false;
            this.grdData.Name = "grdData";
            this.grdData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdData.ShowCellErrors = false;
            this.grdData.ShowCellToolTips = false;
            this.grdData.ShowEditingIcon = false;
            this.grdData.ShowRowErrors = false;
            this.grdData.Size = new System.Drawing.Size(780, 311);
            this.grdData.TabIndex = 1;
            this.grdData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdData_MouseClick);
            // 
            // lblInfo01
            // 
            this.lblInfo01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfo01.Location = new System.Drawing.Point(3, 368);
            this.lblInfo01.Name = "lblInfo01";
            this.lblInfo01.Size = new System.Drawing.Size(780, 50);
            this.lblInfo01.TabIndex = 2;
            this.lblInfo01.Text = "- Click on Row or Column Headers to Select\r\n- Grey out Rows and Columns will Not be" +
    " imported\r\n- To Unselect, click on the header again\r\n";
            // 
            // cboTable
            // 
            this.cboTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboTable.FormattingEnabled = true;
            this.cboTable.Location = new System.Drawing.Point(3, 33);
            this.cboTable.Name = "cboTable";
            this.cboTable.Size = new System.Drawing.Size(780, 24);
            this.cboTable.TabIndex = 0;
            this.cboTable.SelectedIndexChanged += new System.EventHandler(this.cboTable_SelectedIndexChanged);
            // 
            // lblStep1
            // 
            this.lblStep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStep1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep1.Location = new System.Drawing.Point(3, 3);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(780, 30);
            this.lblStep1.TabIndex = 3;
            this.lblStep1.Text = "Step 1: Select the Rows and Clumns to Import\r\n";
            // 
            // page02
            // 
            this.page02.Controls.Add(this.grdDataNew);
            this.page02.Controls.Add(this.chkMatrix);
            this.page02.Controls.Add(this.chkHeader);
            this.page02.Controls.Add(this.lblStep2);
            this.page02.Location = new System.Drawing.Point(4, 5);
            this.page02.Name = "page02";
            this.page02.Padding = new System.Windows.Forms.Padding(3);
            this.page02.Size = new System.Drawing.Size(786, 421);
            this.page02.TabIndex = 1;
            this.page02.Text = "tabPage2";
            this.page02.UseVisualStyleBackColor = true;
            // 
            // grdDataNew
            // 
            this.grdDataNew.AllowUserToAddRows = false;
            this.grdDataNew.AllowUserToDeleteRows = false;
            this.grdDataNew.AllowUserToResizeColumns = false;
            this.grdDataNew.AllowUserToResizeRows = false;
            this.grdDataNew.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDataNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDataNew.Location = new System.Drawing.Point(3, 73);
            this.grdDataNew.MultiSelect = false;
            this.grdDataNew.Name = "grdDataNew";
            this.grdDataNew.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDataNew.ShowCellErrors = false;
            this.grdDataNew.ShowCellToolTips = false;
            this.grdDataNew.ShowEditingIcon = false;
            this.grdDataNew.ShowRowErrors = false;
            this.grdDataNew.Size = new System.Drawing.Size(780, 345);
            this.grdDataNew.TabIndex = 1;
            this.grdDataNew.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDataNew_CellClick);
            // 
            // chkMatrix
            // 
            this.chkMatrix.AutoSize = true;
            this.chkMatrix.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMatrix.Location = new System.Drawing.Point(3, 53);
            this.chkMatrix.Name = "chkMatrix";
            this.chkMatrix.Size = new System.Drawing.Size(780, 20);
            this.chkMatrix.TabIndex = 5;
            this.chkMatrix.Text = "Header As Value (Click on header to mark as value)";
            this.chkMatrix.UseVisualStyleBackColor = true;
            this.chkMatrix.Click += new System.EventHandler(this.chkMatrix_Click);
            // 
            // lblStep2
            // 
            this.lblStep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStep2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep2.Location = new System.Drawing.Point(3, 3);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(780, 30);
            this.lblStep2.TabIndex = 4;
            this.lblStep2.Text = "Step 2: Define Header";
            // 
            // page03
            // 
            this.page03.Controls.Add(this.chkNoQty);
            this.page03.Controls.Add(this.chkSave);
            this.page03.Controls.Add(this.chkDeleteExisting);
            this.page03.Controls.Add(this.grdMap);
            this.page03.Controls.Add(this.lblMap);
            this.page03.Controls.Add(this.cboItem);
            this.page03.Controls.Add(this.lblInfo);
            this.page03.Controls.Add(this.btnImport);
            this.page03.Controls.Add(this.chkItem);
            this.page03.Controls.Add(this.lblStep3);
            this.page03.Location = new System.Drawing.Point(4, 5);
            this.page03.Name = "page03";
            this.page03.Size = new System.Drawing.Size(786, 421);
            this.page03.TabIndex = 2;
            this.page03.Text = "page03";
            this.page03.UseVisualStyleBackColor = true;
            // 
            // chkNoQty
            // 
            this.chkNoQty.AutoSize = true;
            this.chkNoQty.Location = new System.Drawing.Point(350, 105);
            this.chkNoQty.Name = "chkNoQty";
            this.chkNoQty.Size = new System.Drawing.Size(190, 20);
            this.chkNoQty.TabIndex = 5;
            this.chkNoQty.Text = "Exclude Item with 0 Quantity";
            this.chkNoQty.UseVisualStyleBackColor = true;
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Location = new System.Drawing.Point(350, 391);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(141, 20);
            this.chkSave.TabIndex = 8;
            this.chkSave.Text = "Save Import Setting";
            this.chkSave.UseVisualStyleBackColor = true;
            // 
            // chkDeleteExisting
            // 
            this.chkDeleteExisting.AutoSize = true;
            this.chkDeleteExisting.Location = new System.Drawing.Point(350, 135);
            this.chkDeleteExisting.Name = "chkDeleteExisting";
            this.chkDeleteExisting.Size = new System.Drawing.Size(199, 20);
            this.chkDeleteExisting.TabIndex = 6;
            this.chkDeleteExisting.Text = "Overwrite existing details in []";
            this.chkDeleteExisting.UseVisualStyleBackColor = true;
            // 
            // grdMap
            // 
            this.grdMap.AllowUserToAddRows = false;
            this.grdMap.AllowUserToDeleteRows = false;
            this.grdMap.AllowUserToResizeColumns = false;
            this.grdMap.AllowUserToResizeRows = false;
            this.grdMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cColumn,
            this.cField});
            this.grdMap.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdMap.Location = new System.Drawing.Point(0, 46);
            this.grdMap.MultiSelect = false;
            this.grdMap.Name = "grdMap";
            this.grdMap.RowHeadersVisible = false;
            this.grdMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdMap.ShowCellErrors = false;
            this.grdMap.ShowCellToolTips = false;
            this.grdMap.ShowEditingIcon = false;
            this.grdMap.ShowRowErrors = false;
            this.grdMap.Size = new System.Drawing.Size(325, 375);
            this.grdMap.TabIndex = 2;
            // 
            // cColumn
            // 
            this.cColumn.FillWeight = 150F;
            this.cColumn.HeaderText = "Column";
            this.cColumn.Name = "cColumn";
            this.cColumn.ReadOnly = true;
            this.cColumn.Width = 150;
            // 
            // cField
            // 
            this.cField.DropDownWidth = 200;
            this.cField.FillWeight = 150F;
            this.cField.HeaderText = "Field";
            this.cField.ListItemString = null;
            this.cField.Name = "cField";
            this.cField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cField.Width = 150;
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMap.Location = new System.Drawing.Point(0, 30);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(108, 16);
            this.lblMap.TabIndex = 1;
            this.lblMap.Text = "Column Mapping:";
            // 
            // cboItem
            // 
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(350, 70);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(298, 24);
            this.cboItem.TabIndex = 4;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(690, 385);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 30);
            this.btnImport.TabIndex = 9;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblStep3
            // 
            this.lblStep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStep3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep3.Location = new System.Drawing.Point(0, 0);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(786, 30);
            this.lblStep3.TabIndex = 0;
            this.lblStep3.Text = "Step 3: Mapping Columns with System Definition";
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(400, 435);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(90, 30);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "<< Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(4, 435);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 30);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Load Setting";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // frmImportDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 471);
            this.ControlBox = false;
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.tcImportWizard);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmImportDetail";
            this.Text = "Import Detail";
            this.Load += new System.EventHandler(this.frmImportDetail_Load);
            this.cm.ResumeLayout(false);
            this.tcImportWizard.ResumeLayout(false);
            this.page01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.page02.ResumeLayout(false);
            this.page02.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataNew)).EndInit();
            this.page03.ResumeLayout(false);
            this.page03.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ContextMenuStrip cm;
        private System.Windows.Forms.ToolStripMenuItem menuSelect;
        private System.Windows.Forms.CheckBox chkItem;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chkHeader;
        private Utility.ccTabControl tcImportWizard;
        private System.Windows.Forms.TabPage page01;
        private System.Windows.Forms.DataGridView grdData;
        private System.Windows.Forms.Label lblInfo01;
        private Utility.ccComboBox cboTable;
        private System.Windows.Forms.TabPage page02;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.DataGridView grdDataNew;
        private System.Windows.Forms.TabPage page03;
        private System.Windows.Forms.DataGridView grdMap;
        private System.Windows.Forms.Label lblMap;
        private Utility.ccComboBox cboItem;
        private System.Windows.Forms.CheckBox chkDeleteExisting;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumn;
        private Utility.DataGridViewCustomColumn.ccComboBoxColumn cField;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.CheckBox chkNoQty;
        private Utility.ccCheckBox chkMatrix;
    }
}
