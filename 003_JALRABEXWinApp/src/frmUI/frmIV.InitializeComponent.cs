/*
 * Lays out the invoice form's tabs, header fields, line-item and totals grids, and wires their
 * events to handlers.
 */
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmIV : JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew, JALRABEX.Utility.IFupdateDetail, JALRABEX.Utility.IFGridControl
    {
        /// <summary>
        /// Layout stays suspended and both grids stay in BeginInit until every child is added and
        /// configured, then all resume together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.grdTotal = new System.Windows.Forms.DataGridView();
            this.cTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cLAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCellDesc = new JALRABEX.Utility.ccTextBox();
            this.chkRecalculate = new JALRABEX.Utility.ccCheckBox();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.ucImport = new JALRABEX.Utility.ucDocuImportNew();
            this.pDocu = new System.Windows.Forms.Panel();
            this.btnImportDetail = new System.Windows.Forms.Button();
            this.chkBPInfo = new JALRABEX.Utility.ccCheckBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new JALRABEX.Utility.ccComboBox();
            this.chkCash = new JALRABEX.Utility.ccCheckBox();
            this.btnImportDocu = new System.Windows.Forms.Button();
            this.dtpDue = new JALRABEX.Utility.ccDateTimePicker();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDue = new System.Windows.Forms.Label();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.cboTerm = new JALRABEX.Utility.ccComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.txtTerms = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.chkInclusive = new JALRABEX.Utility.ccCheckBox();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOMCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDiscPct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailWarehouse = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailLocation = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailRefNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailRefLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailRefDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.btnUpdateResponse = new JALRABEX.Utility.ccButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ucPeppol1 = new JALRABEX.Utility.Resources.ucPeppol();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.lblBPInfo = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            this.pDocu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.tabDocu);
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;
            // 
            // pgDetails
            // 
            this.pgDetails.Controls.Add(this.grdTotal);
            this.pgDetails.Controls.Add(this.txtCellDesc);
            this.pgDetails.Controls.Add(this.chkRecalculate);
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.ucImport);
            this.pgDetails.Controls.Add(this.pDocu);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // grdTotal
            // 
            this.grdTotal.AllowUserToAddRows = false;
            this.grdTotal.AllowUserToDeleteRows = false;
            this.grdTotal.AllowUserToResizeColumns = false;
            this.grdTotal.AllowUserToResizeRows = false;
            this.grdTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTotal.BackgroundColor = System.Drawing.Color.White;
            this.grdTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTitle,
            this.cLAmount,
            this.cAAmount,
            this.cTAmount});
            this.grdTotal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdTotal.Location = new System.Drawing.Point(470, 460);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTotal.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTotal.Size = new System.Drawing.Size(470, 96);
            this.grdTotal.TabIndex = 88;
            this.grdTotal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdTotal_EditingControlShowing);
            // 
            // cTitle
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTitle.DefaultCellStyle = dataGridViewCellStyle3;
            this.cTitle.HeaderText = "";
            this.cTitle.Name = "cTitle";
            this.cTitle.ReadOnly = true;
            this.cTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTitle.Width = 70;
            // 
            // cLAmount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.cLAmount.HeaderText = "";
            this.cLAmount.Name = "cLAmount";
            this.cLAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cLAmount.Width = 130;
            // 
            // cAAmount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cAAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.cAAmount.HeaderText = "";
            this.cAAmount.Name = "cAAmount";
            this.cAAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cAAmount.Width = 130;
            // 
            // cTAmount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.cTAmount.HeaderText = "";
            this.cTAmount.Name = "cTAmount";
            this.cTAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTAmount.Width = 130;
            // 
            // txtCellDesc
            // 
            this.txtCellDesc.AcceptsTab = true;
            this.txtCellDesc.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCellDesc.Location = new System.Drawing.Point(416, 433);
            this.txtCellDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCellDesc.MaxLength = 1000;
            this.txtCellDesc.Multiline = true;
            this.txtCellDesc.Name = "txtCellDesc";
            this.txtCellDesc.Size = new System.Drawing.Size(42, 33);
            this.txtCellDesc.TabIndex = 87;
            this.txtCellDesc.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCellDesc.TextForeColor = System.Drawing.Color.Empty;
            this.txtCellDesc.Visible = false;
            this.txtCellDesc.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCellDesc.WaterMarkText = "";
            // 
            // chkRecalculate
            // 
            this.chkRecalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRecalculate.AutoSize = true;
            this.chkRecalculate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkRecalculate.Location = new System.Drawing.Point(774, 430);
            this.chkRecalculate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRecalculate.Name = "chkRecalculate";
            this.chkRecalculate.Size = new System.Drawing.Size(156, 20);
            this.chkRecalculate.TabIndex = 86;
            this.chkRecalculate.TabStop = false;
            this.chkRecalculate.Text = "Recalculate Stock Cost";
            this.chkRecalculate.UseVisualStyleBackColor = true;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 230);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 9;
            // 
            // ucImport
            // 
            this.ucImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(203)))), ((int)(((byte)(55)))));
            this.ucImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucImport.Location = new System.Drawing.Point(943, 0);
            this.ucImport.Name = "ucImport";
            this.ucImport.Padding = new System.Windows.Forms.Padding(5);
            this.ucImport.Size = new System.Drawing.Size(943, 225);
            this.ucImport.TabIndex = 1;
            // 
            // pDocu
            // 
            this.pDocu.Controls.Add(this.lblBPInfo);
            this.pDocu.Controls.Add(this.btnImportDetail);
            this.pDocu.Controls.Add(this.chkBPInfo);
            this.pDocu.Controls.Add(this.lblMode);
            this.pDocu.Controls.Add(this.cboMode);
            this.pDocu.Controls.Add(this.chkCash);
            this.pDocu.Controls.Add(this.btnImportDocu);
            this.pDocu.Controls.Add(this.dtpDue);
            this.pDocu.Controls.Add(this.dtpDate);
            this.pDocu.Controls.Add(this.lblDue);
            this.pDocu.Controls.Add(this.txtRef);
            this.pDocu.Controls.Add(this.cboTerm);
            this.pDocu.Controls.Add(this.lblCurrency);
            this.pDocu.Controls.Add(this.lblTerms);
            this.pDocu.Controls.Add(this.cboAddress);
            this.pDocu.Controls.Add(this.txtTerms);
            this.pDocu.Controls.Add(this.lblNum);
            this.pDocu.Controls.Add(this.txtExchange);
            this.pDocu.Controls.Add(this.lblCustomer);
            this.pDocu.Controls.Add(this.lblSubject);
            this.pDocu.Controls.Add(this.cboEmployee);
            this.pDocu.Controls.Add(this.lblRef);
            this.pDocu.Controls.Add(this.lblExchange);
            this.pDocu.Controls.Add(this.txtSubject);
            this.pDocu.Controls.Add(this.cboBP);
            this.pDocu.Controls.Add(this.lblDate);
            this.pDocu.Controls.Add(this.txtNum);
            this.pDocu.Controls.Add(this.lblEmployee);
            this.pDocu.Controls.Add(this.chkInclusive);
            this.pDocu.Controls.Add(this.cboCurrency);
            this.pDocu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDocu.Location = new System.Drawing.Point(3, 3);
            this.pDocu.Name = "pDocu";
            this.pDocu.Size = new System.Drawing.Size(943, 225);
            this.pDocu.TabIndex = 0;
            // 
            // btnImportDetail
            // 
            this.btnImportDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImportDetail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDetail.Location = new System.Drawing.Point(690, 190);
            this.btnImportDetail.Name = "btnImportDetail";
            this.btnImportDetail.Size = new System.Drawing.Size(100, 27);
            this.btnImportDetail.TabIndex = 89;
            this.btnImportDetail.Text = "Import Excel";
            this.toolTip.SetToolTip(this.btnImportDetail, "Import Excel");
            this.btnImportDetail.UseVisualStyleBackColor = true;
            this.btnImportDetail.Click += new System.EventHandler(this.btnImportDetail_Click);
            // 
            // chkBPInfo
            // 
            this.chkBPInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkBPInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBPInfo.Location = new System.Drawing.Point(556, 46);
            this.chkBPInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBPInfo.Name = "chkBPInfo";
            this.chkBPInfo.Size = new System.Drawing.Size(27, 27);
            this.chkBPInfo.TabIndex = 69;
            this.chkBPInfo.Text = "!";
            this.chkBPInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.chkBPInfo, "Business Partner Infomation");
            this.chkBPInfo.UseVisualStyleBackColor = true;
            this.chkBPInfo.CheckedChanged += new System.EventHandler(this.chkBPInfo_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(352, 160);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(67, 16);
            this.lblMode.TabIndex = 67;
            this.lblMode.Text = "Pay. Mode";
            // 
            // cboMode
            // 
            this.cboMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(425, 149);
            this.cboMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(125, 27);
            this.cboMode.TabIndex = 66;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // chkCash
            // 
            this.chkCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCash.AutoSize = true;
            this.chkCash.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCash.Location = new System.Drawing.Point(464, 16);
            this.chkCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCash.Name = "chkCash";
            this.chkCash.Size = new System.Drawing.Size(84, 20);
            this.chkCash.TabIndex = 65;
            this.chkCash.Text = "Cash Sale";
            this.chkCash.UseVisualStyleBackColor = true;
            this.chkCash.Click += new System.EventHandler(this.chkCash_Click);
            // 
            // btnImportDocu
            // 
            this.btnImportDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDocu.Location = new System.Drawing.Point(800, 190);
            this.btnImportDocu.Name = "btnImportDocu";
            this.btnImportDocu.Size = new System.Drawing.Size(100, 27);
            this.btnImportDocu.TabIndex = 13;
            this.btnImportDocu.Text = "Import";
            this.toolTip.SetToolTip(this.btnImportDocu, "Import");
            this.btnImportDocu.UseVisualStyleBackColor = true;
            this.btnImportDocu.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dtpDue
            // 
            this.dtpDue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDue.Location = new System.Drawing.Point(425, 116);
            this.dtpDue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDue.Name = "dtpDue";
            this.dtpDue.Size = new System.Drawing.Size(125, 27);
            this.dtpDue.TabIndex = 8;
            this.dtpDue.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 11);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(125, 27);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Enter += new System.EventHandler(this.dtpDate_Enter);
            this.dtpDate.Validated += new System.EventHandler(this.dtpDate_Validated);
            // 
            // lblDue
            // 
            this.lblDue.AutoSize = true;
            this.lblDue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDue.Location = new System.Drawing.Point(359, 125);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(60, 16);
            this.lblDue.TabIndex = 32;
            this.lblDue.Text = "Due Date";
            // 
            // txtRef
            // 
            this.txtRef.AcceptsTab = true;
            this.txtRef.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(690, 49);
            this.txtRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRef.MaxLength = 50;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(210, 27);
            this.txtRef.TabIndex = 5;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
            // 
            // cboTerm
            // 
            this.cboTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTerm.DropDownWidth = 200;
            this.cboTerm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerm.FormattingEnabled = true;
            this.cboTerm.Location = new System.Drawing.Point(100, 116);
            this.cboTerm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(65, 27);
            this.cboTerm.TabIndex = 6;
            this.cboTerm.SelectedIndexChanged += new System.EventHandler(this.cboTerm_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Location = new System.Drawing.Point(10, 160);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 18;
            this.lblCurrency.Text = "Currency";
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTerms.Location = new System.Drawing.Point(10, 125);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(45, 16);
            this.lblTerms.TabIndex = 30;
            this.lblTerms.Text = "Terms";
            // 
            // cboAddress
            // 
            this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAddress.FormattingEnabled = true;
            this.cboAddress.Location = new System.Drawing.Point(406, 46);
            this.cboAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(144, 27);
            this.cboAddress.TabIndex = 3;
            this.cboAddress.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // txtTerms
            // 
            this.txtTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(171, 116);
            this.txtTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTerms.MaxLength = 50;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(175, 27);
            this.txtTerms.TabIndex = 7;
            this.txtTerms.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtTerms.TextForeColor = System.Drawing.Color.Empty;
            this.txtTerms.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTerms.WaterMarkText = "";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(590, 20);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(71, 16);
            this.lblNum.TabIndex = 14;
            this.lblNum.Text = "Invoice No.";
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(242, 151);
            this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(104, 27);
            this.txtExchange.TabIndex = 11;
            this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
            this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExchange.WaterMarkText = "";
            this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(10, 55);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(63, 16);
            this.lblCustomer.TabIndex = 12;
            this.lblCustomer.Text = "Customer";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(10, 90);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 16;
            this.lblSubject.Text = "Subject";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(690, 84);
            this.cboEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(210, 27);
            this.cboEmployee.TabIndex = 9;
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 15;
            this.lblRef.Text = "Reference";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(168, 160);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 19;
            this.lblExchange.Text = "Exch. Rate";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 81);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 4;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtSubject.TextForeColor = System.Drawing.Color.Empty;
            this.txtSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSubject.WaterMarkText = "";
            // 
            // cboBP
            // 
            this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBP.FormattingEnabled = true;
            this.cboBP.Location = new System.Drawing.Point(100, 46);
            this.cboBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBP.Name = "cboBP";
            this.cboBP.Size = new System.Drawing.Size(300, 27);
            this.cboBP.TabIndex = 2;
            this.cboBP.SelectedIndexChanged += new System.EventHandler(this.cboBP_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 11;
            this.lblDate.Text = "Date";
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(690, 11);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployee.Location = new System.Drawing.Point(590, 90);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 17;
            this.lblEmployee.Text = "Employee";
            // 
            // chkInclusive
            // 
            this.chkInclusive.AutoSize = true;
            this.chkInclusive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInclusive.Location = new System.Drawing.Point(690, 160);
            this.chkInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInclusive.Name = "chkInclusive";
            this.chkInclusive.Size = new System.Drawing.Size(151, 20);
            this.chkInclusive.TabIndex = 12;
            this.chkInclusive.Text = "Price Inclusive of GST";
            this.chkInclusive.UseVisualStyleBackColor = true;
            this.chkInclusive.Click += new System.EventHandler(this.chkInclusive_Click);
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(100, 151);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 10;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // cboTerms
            // 
            this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 430);
            this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 24);
            this.cboTerms.TabIndex = 5;
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 6;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 6;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailSN,
            this.DetailAccount,
            this.DetailItem,
            this.DetailLot,
            this.DetailDescription,
            this.DetailQty,
            this.DetailPrice,
            this.DetailTPrice,
            this.DetailUOMCode,
            this.DetailUOM,
            this.DetailDiscPct,
            this.DetailDiscAmt,
            this.DetailTax,
            this.DetailTAmt,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailLAmt,
            this.DetailLGst,
            this.DetailLTotal,
            this.DetailCost,
            this.DetailUCost,
            this.DetailMargin,
            this.DetailJob,
            this.DetailWarehouse,
            this.DetailLocation,
            this.DetailRefNum,
            this.DetailRefLine,
            this.DetailRefDocu,
            this.DetailRemark});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 230);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 192);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellDoubleClick);
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEnter);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            this.grdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetail_KeyDown);
            // 
            // DetailSN
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailSN.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailSN.HeaderText = "S/N";
            this.DetailSN.MaxInputLength = 5;
            this.DetailSN.Name = "DetailSN";
            this.DetailSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailAccount.DropDownWidth = 200;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.ListItemString = null;
            this.DetailAccount.Name = "DetailAccount";
            this.DetailAccount.Visible = false;
            // 
            // DetailItem
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailLot
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLot.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailLot.HeaderText = "Lot No.";
            this.DetailLot.MaxInputLength = 10;
            this.DetailLot.Name = "DetailLot";
            this.DetailLot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailPrice.HeaderText = "Unit Price";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTPrice
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailTPrice.HeaderText = "Price Before Discount";
            this.DetailTPrice.Name = "DetailTPrice";
            this.DetailTPrice.Visible = false;
            // 
            // DetailUOMCode
            // 
            this.DetailUOMCode.HeaderText = "UOM Code";
            this.DetailUOMCode.Name = "DetailUOMCode";
            this.DetailUOMCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailUOMCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailUOM
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailUOM.HeaderText = "UOM";
            this.DetailUOM.MaxInputLength = 20;
            this.DetailUOM.Name = "DetailUOM";
            this.DetailUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDiscPct
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailDiscPct.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailDiscPct.HeaderText = "Discount(%)";
            this.DetailDiscPct.MaxInputLength = 20;
            this.DetailDiscPct.Name = "DetailDiscPct";
            this.DetailDiscPct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDiscAmt
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailDiscAmt.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailDiscAmt.HeaderText = "Discount";
            this.DetailDiscAmt.MaxInputLength = 20;
            this.DetailDiscAmt.Name = "DetailDiscAmt";
            this.DetailDiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.ReadOnly = true;
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle20;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle21;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle22;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.ReadOnly = true;
            this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle23;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.ReadOnly = true;
            this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle24;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailLAmt
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle25;
            this.DetailLAmt.HeaderText = "Local Amount";
            this.DetailLAmt.MaxInputLength = 20;
            this.DetailLAmt.Name = "DetailLAmt";
            this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLAmt.Visible = false;
            // 
            // DetailLGst
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle26;
            this.DetailLGst.HeaderText = "Local GST";
            this.DetailLGst.MaxInputLength = 20;
            this.DetailLGst.Name = "DetailLGst";
            this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLGst.Visible = false;
            // 
            // DetailLTotal
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle27;
            this.DetailLTotal.HeaderText = "Local Total";
            this.DetailLTotal.MaxInputLength = 20;
            this.DetailLTotal.Name = "DetailLTotal";
            this.DetailLTotal.ReadOnly = true;
            this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLTotal.Visible = false;
            // 
            // DetailCost
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailCost.DefaultCellStyle = dataGridViewCellStyle28;
            this.DetailCost.HeaderText = "Cost Price";
            this.DetailCost.Name = "DetailCost";
            this.DetailCost.ReadOnly = true;
            this.DetailCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailCost.Visible = false;
            // 
            // DetailUCost
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailUCost.DefaultCellStyle = dataGridViewCellStyle29;
            this.DetailUCost.HeaderText = "Unit Cost Price";
            this.DetailUCost.Name = "DetailUCost";
            this.DetailUCost.ReadOnly = true;
            this.DetailUCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailUCost.Visible = false;
            // 
            // DetailMargin
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailMargin.DefaultCellStyle = dataGridViewCellStyle30;
            this.DetailMargin.HeaderText = "Stock Margin in % (Base On Selling Price)";
            this.DetailMargin.Name = "DetailMargin";
            this.DetailMargin.ReadOnly = true;
            this.DetailMargin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailMargin.Visible = false;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle31;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailWarehouse
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle32;
            this.DetailWarehouse.DropDownWidth = 200;
            this.DetailWarehouse.HeaderText = "Warehouse";
            this.DetailWarehouse.ListItemString = null;
            this.DetailWarehouse.Name = "DetailWarehouse";
            // 
            // DetailLocation
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle33;
            this.DetailLocation.DropDownWidth = 200;
            this.DetailLocation.HeaderText = "Location";
            this.DetailLocation.ListItemString = null;
            this.DetailLocation.Name = "DetailLocation";
            // 
            // DetailRefNum
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailRefNum.DefaultCellStyle = dataGridViewCellStyle34;
            this.DetailRefNum.HeaderText = "Reference";
            this.DetailRefNum.Name = "DetailRefNum";
            this.DetailRefNum.ReadOnly = true;
            this.DetailRefNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailRefLine
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailRefLine.DefaultCellStyle = dataGridViewCellStyle35;
            this.DetailRefLine.HeaderText = "RefLine";
            this.DetailRefLine.MaxInputLength = 10;
            this.DetailRefLine.Name = "DetailRefLine";
            this.DetailRefLine.ReadOnly = true;
            this.DetailRefLine.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailRefLine.Visible = false;
            // 
            // DetailRefDocu
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailRefDocu.DefaultCellStyle = dataGridViewCellStyle36;
            this.DetailRefDocu.HeaderText = "RefDocu";
            this.DetailRefDocu.MaxInputLength = 2;
            this.DetailRefDocu.Name = "DetailRefDocu";
            this.DetailRefDocu.ReadOnly = true;
            this.DetailRefDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailRefDocu.Visible = false;
            // 
            // DetailRemark
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle37;
            this.DetailRemark.HeaderText = "Remark";
            this.DetailRemark.Name = "DetailRemark";
            this.DetailRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pgProperties
            // 
            this.pgProperties.Controls.Add(this.btnUpdateResponse);
            this.pgProperties.Controls.Add(this.label1);
            this.pgProperties.Controls.Add(this.ucPeppol1);
            this.pgProperties.Controls.Add(this.ucDocuProperties);
            this.pgProperties.Location = new System.Drawing.Point(4, 4);
            this.pgProperties.Name = "pgProperties";
            this.pgProperties.Padding = new System.Windows.Forms.Padding(3);
            this.pgProperties.Size = new System.Drawing.Size(949, 562);
            this.pgProperties.TabIndex = 1;
            this.pgProperties.Text = "Properties";
            this.pgProperties.UseVisualStyleBackColor = true;
            // 
            // btnUpdateResponse
            // 
            this.btnUpdateResponse.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnUpdateResponse.ImageDisabled = "";
            this.btnUpdateResponse.ImageMouseEnter = "";
            this.btnUpdateResponse.ImageMouseLeave = "";
            this.btnUpdateResponse.Location = new System.Drawing.Point(374, 508);
            this.btnUpdateResponse.Name = "btnUpdateResponse";
            this.btnUpdateResponse.Size = new System.Drawing.Size(104, 27);
            this.btnUpdateResponse.TabIndex = 80;
            this.btnUpdateResponse.Text = "Show";
            this.btnUpdateResponse.UseVisualStyleBackColor = true;
            this.btnUpdateResponse.Click += new System.EventHandler(this.btnUpdateResponse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(371, 489);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 16);
            this.label1.TabIndex = 79;
            this.label1.Text = "Invoice Response";
            // 
            // ucPeppol1
            // 
            this.ucPeppol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPeppol1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucPeppol1.Location = new System.Drawing.Point(15, 350);
            this.ucPeppol1.Name = "ucPeppol1";
            this.ucPeppol1.Size = new System.Drawing.Size(350, 184);
            this.ucPeppol1.TabIndex = 31;
            // 
            // ucDocuProperties
            // 
            this.ucDocuProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocuProperties.Location = new System.Drawing.Point(3, 3);
            this.ucDocuProperties.Name = "ucDocuProperties";
            this.ucDocuProperties.sAddr = "";
            this.ucDocuProperties.sAddr2 = "";
            this.ucDocuProperties.sAddr3 = "";
            this.ucDocuProperties.Size = new System.Drawing.Size(943, 556);
            this.ucDocuProperties.TabIndex = 30;
            // 
            // lblBPInfo
            // 
            this.lblBPInfo.AutoSize = true;
            this.lblBPInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBPInfo.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblBPInfo.Location = new System.Drawing.Point(556, 87);
            this.lblBPInfo.Name = "lblBPInfo";
            this.lblBPInfo.Size = new System.Drawing.Size(30, 16);
            this.lblBPInfo.TabIndex = 90;
            this.lblBPInfo.Text = "Info";
            this.lblBPInfo.Click += new System.EventHandler(this.lblBPInfo_Click);
            // 
            // frmIV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmIV";
            this.Text = "Invoice";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            this.pDocu.ResumeLayout(false);
            this.pDocu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.pgProperties.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
