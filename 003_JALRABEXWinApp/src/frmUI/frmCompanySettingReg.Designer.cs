using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    partial class frmCompanySettingReg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompanySettingReg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.tabDocument = new JALRABEX.Utility.ccTabControl();
            this.pgSetting = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.chkPosting = new JALRABEX.Utility.ccCheckBox();
            this.panel1F = new System.Windows.Forms.Panel();
            this.chkRefresh = new JALRABEX.Utility.ccCheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPrice = new JALRABEX.Utility.ccComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkStock = new JALRABEX.Utility.ccCheckBox();
            this.panel1B = new System.Windows.Forms.Panel();
            this.chkShowFilter = new JALRABEX.Utility.ccCheckBox();
            this.chkUseReportListForm = new JALRABEX.Utility.ccCheckBox();
            this.chkDrawRowLine = new JALRABEX.Utility.ccCheckBox();
            this.chkBandedRow = new JALRABEX.Utility.ccCheckBox();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cboColor = new JALRABEX.Utility.ccComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkExportExcel = new JALRABEX.Utility.ccCheckBox();
            this.label166 = new System.Windows.Forms.Label();
            this.numReportQtyDecimals = new System.Windows.Forms.NumericUpDown();
            this.panel1D = new System.Windows.Forms.Panel();
            this.chkHideCost = new JALRABEX.Utility.ccCheckBox();
            this.grdItem = new JALRABEX.Utility.ccDataGridView();
            this.colCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocu2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType2 = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.grdGst = new JALRABEX.Utility.ccDataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.panel1A = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.chkDisableClearSearch = new JALRABEX.Utility.ccCheckBox();
            this.chkDisableAutoPreview = new JALRABEX.Utility.ccCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkEmbeddedImage = new JALRABEX.Utility.ccCheckBox();
            this.txtFontSize = new JALRABEX.Utility.ccTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.txtRecord = new JALRABEX.Utility.ccTextBox();
            this.pgRestrict = new System.Windows.Forms.TabPage();
            this.panel1E = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.btnChangeGst = new JALRABEX.Utility.ccButton();
            this.chkGstPassword = new JALRABEX.Utility.ccCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnChangeUncommit = new JALRABEX.Utility.ccButton();
            this.chkUncommitPassword = new JALRABEX.Utility.ccCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkGstLock = new JALRABEX.Utility.ccCheckBox();
            this.panel1C = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnChangeLock = new JALRABEX.Utility.ccButton();
            this.chkLockPassword = new JALRABEX.Utility.ccCheckBox();
            this.chkAccLock3 = new JALRABEX.Utility.ccCheckBox();
            this.chkAccLock2 = new JALRABEX.Utility.ccCheckBox();
            this.chkAccLock1 = new JALRABEX.Utility.ccCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tabDocument.SuspendLayout();
            this.pgSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel1F.SuspendLayout();
            this.panel1B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReportQtyDecimals)).BeginInit();
            this.panel1D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGst)).BeginInit();
            this.panel1A.SuspendLayout();
            this.pgRestrict.SuspendLayout();
            this.panel1E.SuspendLayout();
            this.panel1C.SuspendLayout();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = "EditDisabled";
            this.btnEdit.ImageMouseEnter = "EditRO";
            this.btnEdit.ImageMouseLeave = "Edit";
            this.btnEdit.Location = new System.Drawing.Point(8, 580);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 80);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.ImageDisabled = "SaveDisabled";
            this.btnSave.ImageMouseEnter = "SaveRO";
            this.btnSave.ImageMouseLeave = "Save";
            this.btnSave.Location = new System.Drawing.Point(92, 580);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUndo.ImageDisabled = "UndoDisabled";
            this.btnUndo.ImageMouseEnter = "UndoRO";
            this.btnUndo.ImageMouseLeave = "Undo";
            this.btnUndo.Location = new System.Drawing.Point(178, 580);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 3;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // tabDocument
            // 
            this.tabDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDocument.Controls.Add(this.pgSetting);
            this.tabDocument.Controls.Add(this.pgRestrict);
            this.tabDocument.Controls.Add(this.pgProperties);
            this.tabDocument.Location = new System.Drawing.Point(3, 3);
            this.tabDocument.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDocument.Name = "tabDocument";
            this.tabDocument.SelectedIndex = 0;
            this.tabDocument.Size = new System.Drawing.Size(977, 573);
            this.tabDocument.TabIndex = 0;
            // 
            // pgSetting
            // 
            this.pgSetting.Controls.Add(this.panel1);
            this.pgSetting.Controls.Add(this.panel1F);
            this.pgSetting.Controls.Add(this.panel1B);
            this.pgSetting.Controls.Add(this.panel1D);
            this.pgSetting.Controls.Add(this.panel1A);
            this.pgSetting.Location = new System.Drawing.Point(4, 25);
            this.pgSetting.Name = "pgSetting";
            this.pgSetting.Padding = new System.Windows.Forms.Padding(3);
            this.pgSetting.Size = new System.Drawing.Size(969, 544);
            this.pgSetting.TabIndex = 6;
            this.pgSetting.Text = "Setting";
            this.pgSetting.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.chkPosting);
            this.panel1.Location = new System.Drawing.Point(320, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 175);
            this.panel1.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(4, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(300, 130);
            this.label16.TabIndex = 3;
            this.label16.Text = resources.GetString("label16.Text");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label17.Location = new System.Drawing.Point(3, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Posting";
            // 
            // chkPosting
            // 
            this.chkPosting.AutoSize = true;
            this.chkPosting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPosting.Location = new System.Drawing.Point(6, 25);
            this.chkPosting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPosting.Name = "chkPosting";
            this.chkPosting.Size = new System.Drawing.Size(194, 20);
            this.chkPosting.TabIndex = 1;
            this.chkPosting.Text = "Disable Real-Time GL Posting";
            this.chkPosting.UseVisualStyleBackColor = true;
            // 
            // panel1F
            // 
            this.panel1F.Controls.Add(this.chkRefresh);
            this.panel1F.Controls.Add(this.label18);
            this.panel1F.Controls.Add(this.label8);
            this.panel1F.Controls.Add(this.cboPrice);
            this.panel1F.Controls.Add(this.label12);
            this.panel1F.Controls.Add(this.chkStock);
            this.panel1F.Location = new System.Drawing.Point(10, 360);
            this.panel1F.Name = "panel1F";
            this.panel1F.Size = new System.Drawing.Size(310, 175);
            this.panel1F.TabIndex = 2;
            // 
            // chkRefresh
            // 
            this.chkRefresh.AutoSize = true;
            this.chkRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRefresh.Location = new System.Drawing.Point(6, 135);
            this.chkRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.Size = new System.Drawing.Size(146, 20);
            this.chkRefresh.TabIndex = 5;
            this.chkRefresh.Text = "Disable Auto Refresh";
            this.chkRefresh.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label18.Location = new System.Drawing.Point(3, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 16);
            this.label18.TabIndex = 4;
            this.label18.Text = "Item List";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label8.Location = new System.Drawing.Point(3, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(279, 16);
            this.label8.TabIndex = 2;
            this.label8.Text = "Selling Price fall lower than Cost Price (Invoice)";
            // 
            // cboPrice
            // 
            this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrice.FormattingEnabled = true;
            this.cboPrice.Location = new System.Drawing.Point(6, 75);
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.Size = new System.Drawing.Size(145, 24);
            this.cboPrice.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label12.Location = new System.Drawing.Point(3, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Stock";
            // 
            // chkStock
            // 
            this.chkStock.AutoSize = true;
            this.chkStock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStock.Location = new System.Drawing.Point(6, 25);
            this.chkStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkStock.Name = "chkStock";
            this.chkStock.Size = new System.Drawing.Size(170, 20);
            this.chkStock.TabIndex = 1;
            this.chkStock.Text = "Check Stock During Entry";
            this.chkStock.UseVisualStyleBackColor = true;
            // 
            // panel1B
            // 
            this.panel1B.Controls.Add(this.chkShowFilter);
            this.panel1B.Controls.Add(this.chkUseReportListForm);
            this.panel1B.Controls.Add(this.chkDrawRowLine);
            this.panel1B.Controls.Add(this.chkBandedRow);
            this.panel1B.Controls.Add(this.lblColor2);
            this.panel1B.Controls.Add(this.lblColor);
            this.panel1B.Controls.Add(this.cboColor);
            this.panel1B.Controls.Add(this.label14);
            this.panel1B.Controls.Add(this.label3);
            this.panel1B.Controls.Add(this.chkExportExcel);
            this.panel1B.Controls.Add(this.label166);
            this.panel1B.Controls.Add(this.numReportQtyDecimals);
            this.panel1B.Location = new System.Drawing.Point(320, 10);
            this.panel1B.Name = "panel1B";
            this.panel1B.Size = new System.Drawing.Size(310, 350);
            this.panel1B.TabIndex = 1;
            // 
            // chkShowFilter
            // 
            this.chkShowFilter.AutoSize = true;
            this.chkShowFilter.Location = new System.Drawing.Point(6, 240);
            this.chkShowFilter.Name = "chkShowFilter";
            this.chkShowFilter.Size = new System.Drawing.Size(92, 20);
            this.chkShowFilter.TabIndex = 12;
            this.chkShowFilter.Text = "Show Filter";
            this.chkShowFilter.UseVisualStyleBackColor = true;
            // 
            // chkUseReportListForm
            // 
            this.chkUseReportListForm.AutoSize = true;
            this.chkUseReportListForm.Location = new System.Drawing.Point(6, 267);
            this.chkUseReportListForm.Name = "chkUseReportListForm";
            this.chkUseReportListForm.Size = new System.Drawing.Size(147, 20);
            this.chkUseReportListForm.TabIndex = 11;
            this.chkUseReportListForm.Text = "Use Report List Form";
            this.chkUseReportListForm.UseVisualStyleBackColor = true;
            // 
            // chkDrawRowLine
            // 
            this.chkDrawRowLine.AutoSize = true;
            this.chkDrawRowLine.Location = new System.Drawing.Point(6, 214);
            this.chkDrawRowLine.Name = "chkDrawRowLine";
            this.chkDrawRowLine.Size = new System.Drawing.Size(119, 20);
            this.chkDrawRowLine.TabIndex = 10;
            this.chkDrawRowLine.Text = "Draw Rows Line";
            this.chkDrawRowLine.UseVisualStyleBackColor = true;
            // 
            // chkBandedRow
            // 
            this.chkBandedRow.AutoSize = true;
            this.chkBandedRow.Location = new System.Drawing.Point(6, 188);
            this.chkBandedRow.Name = "chkBandedRow";
            this.chkBandedRow.Size = new System.Drawing.Size(104, 20);
            this.chkBandedRow.TabIndex = 10;
            this.chkBandedRow.Text = "Banded Rows";
            this.chkBandedRow.UseVisualStyleBackColor = true;
            // 
            // lblColor2
            // 
            this.lblColor2.BackColor = System.Drawing.Color.White;
            this.lblColor2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblColor2.Location = new System.Drawing.Point(135, 151);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(50, 22);
            this.lblColor2.TabIndex = 9;
            this.lblColor2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.White;
            this.lblColor.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblColor.Location = new System.Drawing.Point(135, 130);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(50, 22);
            this.lblColor.TabIndex = 8;
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboColor
            // 
            this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColor.FormattingEnabled = true;
            this.cboColor.Location = new System.Drawing.Point(6, 150);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(120, 24);
            this.cboColor.TabIndex = 7;
            this.cboColor.TextChanged += new System.EventHandler(this.cboColor_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label14.Location = new System.Drawing.Point(3, 130);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 16);
            this.label14.TabIndex = 6;
            this.label14.Text = "Alternate Row Colour";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Reports";
            // 
            // chkExportExcel
            // 
            this.chkExportExcel.AutoSize = true;
            this.chkExportExcel.Location = new System.Drawing.Point(6, 25);
            this.chkExportExcel.Name = "chkExportExcel";
            this.chkExportExcel.Size = new System.Drawing.Size(282, 36);
            this.chkExportExcel.TabIndex = 1;
            this.chkExportExcel.Text = "Allow Document Export to Unformatted Excel\r\n(for data only)";
            this.chkExportExcel.UseVisualStyleBackColor = true;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label166.Location = new System.Drawing.Point(3, 70);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(152, 16);
            this.label166.TabIndex = 2;
            this.label166.Text = "Report Quantity Decimals";
            // 
            // numReportQtyDecimals
            // 
            this.numReportQtyDecimals.Font = new System.Drawing.Font("Tahoma", 12F);
            this.numReportQtyDecimals.Location = new System.Drawing.Point(6, 90);
            this.numReportQtyDecimals.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numReportQtyDecimals.Name = "numReportQtyDecimals";
            this.numReportQtyDecimals.Size = new System.Drawing.Size(120, 27);
            this.numReportQtyDecimals.TabIndex = 3;
            // 
            // panel1D
            // 
            this.panel1D.Controls.Add(this.chkHideCost);
            this.panel1D.Controls.Add(this.grdItem);
            this.panel1D.Controls.Add(this.label6);
            this.panel1D.Controls.Add(this.grdGst);
            this.panel1D.Controls.Add(this.label2);
            this.panel1D.Controls.Add(this.label130);
            this.panel1D.Location = new System.Drawing.Point(630, 10);
            this.panel1D.Name = "panel1D";
            this.panel1D.Size = new System.Drawing.Size(310, 525);
            this.panel1D.TabIndex = 4;
            // 
            // chkHideCost
            // 
            this.chkHideCost.AutoSize = true;
            this.chkHideCost.Location = new System.Drawing.Point(6, 492);
            this.chkHideCost.Name = "chkHideCost";
            this.chkHideCost.Size = new System.Drawing.Size(196, 20);
            this.chkHideCost.TabIndex = 11;
            this.chkHideCost.Text = "Hide Item Cost for AR Module";
            this.chkHideCost.UseVisualStyleBackColor = true;
            // 
            // grdItem
            // 
            this.grdItem.AllowUserToAddRows = false;
            this.grdItem.AllowUserToDeleteRows = false;
            this.grdItem.AllowUserToResizeColumns = false;
            this.grdItem.AllowUserToResizeRows = false;
            this.grdItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode2,
            this.colDocu2,
            this.colType2});
            this.grdItem.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdItem.Location = new System.Drawing.Point(6, 314);
            this.grdItem.Name = "grdItem";
            this.grdItem.RowHeadersVisible = false;
            this.grdItem.Size = new System.Drawing.Size(295, 172);
            this.grdItem.TabIndex = 4;
            // 
            // colCode2
            // 
            this.colCode2.HeaderText = "Code";
            this.colCode2.Name = "colCode2";
            this.colCode2.ReadOnly = true;
            this.colCode2.Visible = false;
            // 
            // colDocu2
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colDocu2.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDocu2.HeaderText = "Document";
            this.colDocu2.Name = "colDocu2";
            this.colDocu2.ReadOnly = true;
            this.colDocu2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colType2.DefaultCellStyle = dataGridViewCellStyle2;
            this.colType2.DropDownWidth = 200;
            this.colType2.HeaderText = "Type";
            this.colType2.ListItemString = null;
            this.colType2.Name = "colType2";
            this.colType2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 295);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(297, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "Update Price Difference Due to Group To Last Item";
            // 
            // grdGst
            // 
            this.grdGst.AllowUserToAddRows = false;
            this.grdGst.AllowUserToDeleteRows = false;
            this.grdGst.AllowUserToResizeColumns = false;
            this.grdGst.AllowUserToResizeRows = false;
            this.grdGst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colDocu,
            this.colType});
            this.grdGst.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdGst.Location = new System.Drawing.Point(6, 50);
            this.grdGst.Name = "grdGst";
            this.grdGst.RowHeadersVisible = false;
            this.grdGst.Size = new System.Drawing.Size(295, 237);
            this.grdGst.TabIndex = 2;
            // 
            // colCode
            // 
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Visible = false;
            // 
            // colDocu
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDocu.HeaderText = "Document";
            this.colDocu.Name = "colDocu";
            this.colDocu.ReadOnly = true;
            this.colDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colType.DefaultCellStyle = dataGridViewCellStyle4;
            this.colType.DropDownWidth = 200;
            this.colType.HeaderText = "Type";
            this.colType.ListItemString = null;
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Document Entry";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(3, 25);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(267, 16);
            this.label130.TabIndex = 1;
            this.label130.Text = "Update GST Rounding Difference to Last Item";
            // 
            // panel1A
            // 
            this.panel1A.Controls.Add(this.label15);
            this.panel1A.Controls.Add(this.chkDisableClearSearch);
            this.panel1A.Controls.Add(this.chkDisableAutoPreview);
            this.panel1A.Controls.Add(this.label1);
            this.panel1A.Controls.Add(this.chkEmbeddedImage);
            this.panel1A.Controls.Add(this.txtFontSize);
            this.panel1A.Controls.Add(this.label10);
            this.panel1A.Controls.Add(this.label129);
            this.panel1A.Controls.Add(this.txtRecord);
            this.panel1A.Location = new System.Drawing.Point(10, 10);
            this.panel1A.Name = "panel1A";
            this.panel1A.Size = new System.Drawing.Size(310, 350);
            this.panel1A.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label15.Location = new System.Drawing.Point(3, 200);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Document";
            // 
            // chkDisableClearSearch
            // 
            this.chkDisableClearSearch.AutoSize = true;
            this.chkDisableClearSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisableClearSearch.Location = new System.Drawing.Point(6, 135);
            this.chkDisableClearSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDisableClearSearch.Name = "chkDisableClearSearch";
            this.chkDisableClearSearch.Size = new System.Drawing.Size(214, 36);
            this.chkDisableClearSearch.TabIndex = 5;
            this.chkDisableClearSearch.Text = "Disable Clearing of Search After \r\nAdding New Transaction";
            this.chkDisableClearSearch.UseVisualStyleBackColor = true;
            // 
            // chkDisableAutoPreview
            // 
            this.chkDisableAutoPreview.AutoSize = true;
            this.chkDisableAutoPreview.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisableAutoPreview.Location = new System.Drawing.Point(6, 110);
            this.chkDisableAutoPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDisableAutoPreview.Name = "chkDisableAutoPreview";
            this.chkDisableAutoPreview.Size = new System.Drawing.Size(147, 20);
            this.chkDisableAutoPreview.TabIndex = 4;
            this.chkDisableAutoPreview.Text = "Disable Auto Preview";
            this.chkDisableAutoPreview.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Document Layout";
            // 
            // chkEmbeddedImage
            // 
            this.chkEmbeddedImage.AutoSize = true;
            this.chkEmbeddedImage.Location = new System.Drawing.Point(6, 70);
            this.chkEmbeddedImage.Name = "chkEmbeddedImage";
            this.chkEmbeddedImage.Size = new System.Drawing.Size(240, 36);
            this.chkEmbeddedImage.TabIndex = 3;
            this.chkEmbeddedImage.Text = "Use Embedded Image For Document \r\n(For Missing Document Header only)";
            this.chkEmbeddedImage.UseVisualStyleBackColor = true;
            // 
            // txtFontSize
            // 
            this.txtFontSize.AcceptsTab = true;
            this.txtFontSize.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFontSize.Location = new System.Drawing.Point(6, 40);
            this.txtFontSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFontSize.MaxLength = 50;
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(120, 27);
            this.txtFontSize.TabIndex = 2;
            this.txtFontSize.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtFontSize.TextForeColor = System.Drawing.Color.Empty;
            this.txtFontSize.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFontSize.WaterMarkText = "";
            this.txtFontSize.Validated += new System.EventHandler(this.txtFontSize_Validated);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label10.Location = new System.Drawing.Point(3, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(301, 16);
            this.label10.TabIndex = 1;
            this.label10.Text = "Standard Document Detail Line Font Size Overwrite";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label129.Location = new System.Drawing.Point(3, 225);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(171, 16);
            this.label129.TabIndex = 4;
            this.label129.Text = "Record Show (0 to show all)";
            // 
            // txtRecord
            // 
            this.txtRecord.AcceptsTab = true;
            this.txtRecord.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecord.Location = new System.Drawing.Point(6, 245);
            this.txtRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRecord.MaxLength = 50;
            this.txtRecord.Name = "txtRecord";
            this.txtRecord.Size = new System.Drawing.Size(120, 27);
            this.txtRecord.TabIndex = 5;
            this.txtRecord.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtRecord.TextForeColor = System.Drawing.Color.Empty;
            this.txtRecord.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRecord.WaterMarkText = "";
            this.txtRecord.Validated += new System.EventHandler(this.txtRecord_Validated);
            // 
            // pgRestrict
            // 
            this.pgRestrict.Controls.Add(this.panel1E);
            this.pgRestrict.Controls.Add(this.panel1C);
            this.pgRestrict.Location = new System.Drawing.Point(4, 25);
            this.pgRestrict.Name = "pgRestrict";
            this.pgRestrict.Padding = new System.Windows.Forms.Padding(3);
            this.pgRestrict.Size = new System.Drawing.Size(969, 544);
            this.pgRestrict.TabIndex = 8;
            this.pgRestrict.Text = "Restriction";
            this.pgRestrict.UseVisualStyleBackColor = true;
            // 
            // panel1E
            // 
            this.panel1E.Controls.Add(this.label13);
            this.panel1E.Controls.Add(this.btnChangeGst);
            this.panel1E.Controls.Add(this.chkGstPassword);
            this.panel1E.Controls.Add(this.label11);
            this.panel1E.Controls.Add(this.btnChangeUncommit);
            this.panel1E.Controls.Add(this.chkUncommitPassword);
            this.panel1E.Controls.Add(this.label7);
            this.panel1E.Controls.Add(this.chkGstLock);
            this.panel1E.Location = new System.Drawing.Point(10, 256);
            this.panel1E.Name = "panel1E";
            this.panel1E.Size = new System.Drawing.Size(310, 262);
            this.panel1E.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label13.Location = new System.Drawing.Point(3, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(282, 16);
            this.label13.TabIndex = 2;
            this.label13.Text = "Prevent unauthorised edits of locked transaction";
            // 
            // btnChangeGst
            // 
            this.btnChangeGst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeGst.ImageDisabled = "";
            this.btnChangeGst.ImageMouseEnter = "";
            this.btnChangeGst.ImageMouseLeave = "";
            this.btnChangeGst.Location = new System.Drawing.Point(6, 99);
            this.btnChangeGst.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnChangeGst.Name = "btnChangeGst";
            this.btnChangeGst.Size = new System.Drawing.Size(80, 40);
            this.btnChangeGst.TabIndex = 4;
            this.btnChangeGst.Text = "Change Password";
            this.btnChangeGst.UseVisualStyleBackColor = true;
            this.btnChangeGst.Click += new System.EventHandler(this.btnChangeGst_Click);
            // 
            // chkGstPassword
            // 
            this.chkGstPassword.AutoSize = true;
            this.chkGstPassword.Location = new System.Drawing.Point(6, 74);
            this.chkGstPassword.Name = "chkGstPassword";
            this.chkGstPassword.Size = new System.Drawing.Size(184, 20);
            this.chkGstPassword.TabIndex = 3;
            this.chkGstPassword.Text = "Set Authorisation Password";
            this.chkGstPassword.UseVisualStyleBackColor = true;
            this.chkGstPassword.Click += new System.EventHandler(this.chkGstPassword_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label11.Location = new System.Drawing.Point(3, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(217, 16);
            this.label11.TabIndex = 5;
            this.label11.Text = "Prevent unauthorised GST uncommit";
            // 
            // btnChangeUncommit
            // 
            this.btnChangeUncommit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeUncommit.ImageDisabled = "";
            this.btnChangeUncommit.ImageMouseEnter = "";
            this.btnChangeUncommit.ImageMouseLeave = "";
            this.btnChangeUncommit.Location = new System.Drawing.Point(6, 195);
            this.btnChangeUncommit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnChangeUncommit.Name = "btnChangeUncommit";
            this.btnChangeUncommit.Size = new System.Drawing.Size(80, 40);
            this.btnChangeUncommit.TabIndex = 7;
            this.btnChangeUncommit.Text = "Change Password";
            this.btnChangeUncommit.UseVisualStyleBackColor = true;
            this.btnChangeUncommit.Click += new System.EventHandler(this.btnChangeUncommit_Click);
            // 
            // chkUncommitPassword
            // 
            this.chkUncommitPassword.AutoSize = true;
            this.chkUncommitPassword.Location = new System.Drawing.Point(6, 170);
            this.chkUncommitPassword.Name = "chkUncommitPassword";
            this.chkUncommitPassword.Size = new System.Drawing.Size(184, 20);
            this.chkUncommitPassword.TabIndex = 6;
            this.chkUncommitPassword.Text = "Set Authorisation Password";
            this.chkUncommitPassword.UseVisualStyleBackColor = true;
            this.chkUncommitPassword.Click += new System.EventHandler(this.chkUncommitPassword_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "GST Lock";
            // 
            // chkGstLock
            // 
            this.chkGstLock.AutoSize = true;
            this.chkGstLock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGstLock.Location = new System.Drawing.Point(6, 25);
            this.chkGstLock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkGstLock.Name = "chkGstLock";
            this.chkGstLock.Size = new System.Drawing.Size(270, 20);
            this.chkGstLock.TabIndex = 1;
            this.chkGstLock.Text = "Allow Edit Transaction After GST is Locked";
            this.chkGstLock.UseVisualStyleBackColor = true;
            this.chkGstLock.Click += new System.EventHandler(this.chkGstLock_Click);
            // 
            // panel1C
            // 
            this.panel1C.Controls.Add(this.label9);
            this.panel1C.Controls.Add(this.btnChangeLock);
            this.panel1C.Controls.Add(this.chkLockPassword);
            this.panel1C.Controls.Add(this.chkAccLock3);
            this.panel1C.Controls.Add(this.chkAccLock2);
            this.panel1C.Controls.Add(this.chkAccLock1);
            this.panel1C.Controls.Add(this.label5);
            this.panel1C.Location = new System.Drawing.Point(10, 10);
            this.panel1C.Name = "panel1C";
            this.panel1C.Size = new System.Drawing.Size(310, 246);
            this.panel1C.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label9.Location = new System.Drawing.Point(3, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(282, 16);
            this.label9.TabIndex = 4;
            this.label9.Text = "Prevent unauthorised edits of locked transaction";
            // 
            // btnChangeLock
            // 
            this.btnChangeLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeLock.ImageDisabled = "";
            this.btnChangeLock.ImageMouseEnter = "";
            this.btnChangeLock.ImageMouseLeave = "";
            this.btnChangeLock.Location = new System.Drawing.Point(6, 195);
            this.btnChangeLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnChangeLock.Name = "btnChangeLock";
            this.btnChangeLock.Size = new System.Drawing.Size(80, 40);
            this.btnChangeLock.TabIndex = 6;
            this.btnChangeLock.Text = "Change Password";
            this.btnChangeLock.UseVisualStyleBackColor = true;
            this.btnChangeLock.Click += new System.EventHandler(this.btnChangeLock_Click);
            // 
            // chkLockPassword
            // 
            this.chkLockPassword.AutoSize = true;
            this.chkLockPassword.Location = new System.Drawing.Point(6, 170);
            this.chkLockPassword.Name = "chkLockPassword";
            this.chkLockPassword.Size = new System.Drawing.Size(184, 20);
            this.chkLockPassword.TabIndex = 5;
            this.chkLockPassword.Text = "Set Authorisation Password";
            this.chkLockPassword.UseVisualStyleBackColor = true;
            this.chkLockPassword.Click += new System.EventHandler(this.chkLockPassword_Click);
            // 
            // chkAccLock3
            // 
            this.chkAccLock3.AutoSize = true;
            this.chkAccLock3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAccLock3.Location = new System.Drawing.Point(6, 105);
            this.chkAccLock3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAccLock3.Name = "chkAccLock3";
            this.chkAccLock3.Size = new System.Drawing.Size(284, 36);
            this.chkAccLock3.TabIndex = 3;
            this.chkAccLock3.Text = "Editable\r\nUser Can Select Post Date Out of Lock Period";
            this.chkAccLock3.UseVisualStyleBackColor = true;
            this.chkAccLock3.Click += new System.EventHandler(this.chkAccLock_Click);
            // 
            // chkAccLock2
            // 
            this.chkAccLock2.AutoSize = true;
            this.chkAccLock2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAccLock2.Location = new System.Drawing.Point(6, 65);
            this.chkAccLock2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAccLock2.Name = "chkAccLock2";
            this.chkAccLock2.Size = new System.Drawing.Size(194, 36);
            this.chkAccLock2.TabIndex = 2;
            this.chkAccLock2.Text = "Editable\r\nUser Cannot Select Post Date\r\n";
            this.chkAccLock2.UseVisualStyleBackColor = true;
            this.chkAccLock2.Click += new System.EventHandler(this.chkAccLock_Click);
            // 
            // chkAccLock1
            // 
            this.chkAccLock1.AutoSize = true;
            this.chkAccLock1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAccLock1.Location = new System.Drawing.Point(6, 25);
            this.chkAccLock1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAccLock1.Name = "chkAccLock1";
            this.chkAccLock1.Size = new System.Drawing.Size(279, 36);
            this.chkAccLock1.TabIndex = 1;
            this.chkAccLock1.Text = "Cannot Edit Lock Period Transaction Unless \r\nChange Transaction Date Out of Lock Period";
            this.chkAccLock1.UseVisualStyleBackColor = true;
            this.chkAccLock1.Click += new System.EventHandler(this.chkAccLock_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Account Lock Type Option";
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.ucAuditInfo);
            this.pgProperties.Location = new System.Drawing.Point(4, 25);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(969, 544);
            this.pgProperties.TabIndex = 3;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.BackColor = System.Drawing.Color.Transparent;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(643, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 5;
            // 
            // frmCompanySettingReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.tabDocument);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmCompanySettingReg";
            this.ShowIcon = false;
            this.Text = "Company Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabDocument.ResumeLayout(false);
            this.pgSetting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel1F.ResumeLayout(false);
            this.panel1F.PerformLayout();
            this.panel1B.ResumeLayout(false);
            this.panel1B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReportQtyDecimals)).EndInit();
            this.panel1D.ResumeLayout(false);
            this.panel1D.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGst)).EndInit();
            this.panel1A.ResumeLayout(false);
            this.panel1A.PerformLayout();
            this.pgRestrict.ResumeLayout(false);
            this.panel1E.ResumeLayout(false);
            this.panel1E.PerformLayout();
            this.panel1C.ResumeLayout(false);
            this.panel1C.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnSave;
        private JALRABEX.Utility.ccButton btnUndo;
        private System.Windows.Forms.TabPage pgProperties;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccTabControl tabDocument;
        private System.Windows.Forms.TabPage pgSetting;
        private System.Windows.Forms.Panel panel1B;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccCheckBox chkExportExcel;
        private System.Windows.Forms.Label label166;
        private JALRABEX.Utility.ccTextBox txtRecord;
        private System.Windows.Forms.NumericUpDown numReportQtyDecimals;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Panel panel1D;
        private JALRABEX.Utility.ccDataGridView grdItem;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ccDataGridView grdGst;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label130;
        private JALRABEX.Utility.ccCheckBox chkStock;
        private System.Windows.Forms.Panel panel1A;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccCheckBox chkEmbeddedImage;
        private JALRABEX.Utility.ccTextBox txtFontSize;
        private System.Windows.Forms.Label label10;
        private JALRABEX.Utility.ccComboBox cboPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocu2;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn colType2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocu;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn colType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1F;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage pgRestrict;
        private System.Windows.Forms.Panel panel1C;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ccButton btnChangeLock;
        private JALRABEX.Utility.ccCheckBox chkLockPassword;
        private JALRABEX.Utility.ccCheckBox chkAccLock3;
        private JALRABEX.Utility.ccCheckBox chkAccLock2;
        private JALRABEX.Utility.ccCheckBox chkAccLock1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1E;
        private System.Windows.Forms.Label label11;
        private JALRABEX.Utility.ccButton btnChangeUncommit;
        private JALRABEX.Utility.ccCheckBox chkUncommitPassword;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccCheckBox chkGstLock;
        private System.Windows.Forms.Label label13;
        private JALRABEX.Utility.ccButton btnChangeGst;
        private JALRABEX.Utility.ccCheckBox chkGstPassword;
        private JALRABEX.Utility.ccCheckBox chkDisableAutoPreview;
        private System.Windows.Forms.Label label14;
        private JALRABEX.Utility.ccComboBox cboColor;
        private System.Windows.Forms.Label lblColor2;
        private System.Windows.Forms.Label lblColor;
        private JALRABEX.Utility.ccCheckBox chkDisableClearSearch;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label17;
        private JALRABEX.Utility.ccCheckBox chkPosting;
        private System.Windows.Forms.Label label16;
        private JALRABEX.Utility.ccCheckBox chkDrawRowLine;
        private JALRABEX.Utility.ccCheckBox chkBandedRow;
        private JALRABEX.Utility.ccCheckBox chkUseReportListForm;
        private JALRABEX.Utility.ccCheckBox chkHideCost;
        private JALRABEX.Utility.ccCheckBox chkShowFilter;
        private JALRABEX.Utility.ccCheckBox chkRefresh;
        private System.Windows.Forms.Label label18;
    }
}
