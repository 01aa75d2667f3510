using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPV : JALRABEXFormBase, JALRABEX.Utility.IFucDocuImportNew
    {
        private System.ComponentModel.IContainer components = null;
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
            this.reportViewer = new JALRABEX.Utility.ccReportViewer(); ;

            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnOther = new System.Windows.Forms.Button();
            this.lblSub2 = new System.Windows.Forms.Label();
            this.txtSub2 = new JALRABEX.Utility.ccTextBox();
            this.btnInsertLine = new System.Windows.Forms.Button();
            this.btnDeleteLine = new System.Windows.Forms.Button();
            this.lblSub1 = new System.Windows.Forms.Label();
            this.txtSub1 = new JALRABEX.Utility.ccTextBox();
            this.tabType = new JALRABEX.Utility.ccTabControl();
            this.pg1 = new System.Windows.Forms.TabPage();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAccountx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJobCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocuTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDocuAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailBExch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPayTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPayAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pg2 = new System.Windows.Forms.TabPage();
            this.grdDetail2 = new JALRABEX.Utility.ccDataGridView();
            this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDate = new JALRABEX.Utility.DataGridViewCustomColumn.ccDateTimePickerColumn();
            this.DetailInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPermit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pg3 = new System.Windows.Forms.TabPage();
            this.grdDetail3 = new JALRABEX.Utility.ccDataGridView();
            this.Detail3Account = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.Detail3Desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3Currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3Exchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3TAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3AAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3PayTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail3PayAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCheque = new System.Windows.Forms.Label();
            this.cboCheque = new JALRABEX.Utility.ccComboBox();
            this.ucImport = new JALRABEX.Utility.ucDocuImportNew();
            this.pDocu = new System.Windows.Forms.Panel();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtChqName = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpPayeeType = new System.Windows.Forms.GroupBox();
            this.radTrade = new System.Windows.Forms.RadioButton();
            this.radMisc = new System.Windows.Forms.RadioButton();
            this.radBank = new System.Windows.Forms.RadioButton();
            this.txtBP = new JALRABEX.Utility.ccTextBox();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.btnImportDocu = new System.Windows.Forms.Button();
            this.cboMode = new JALRABEX.Utility.ccComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.chkRemark = new JALRABEX.Utility.ccCheckBox();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.chkBearer = new JALRABEX.Utility.ccCheckBox();
            this.lblCharges = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.chkAC = new JALRABEX.Utility.ccCheckBox();
            this.txtCharges = new JALRABEX.Utility.ccTextBox();
            this.btnCheque = new System.Windows.Forms.Button();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.lblVendor = new System.Windows.Forms.Label();
            this.ucPeppol1 = new JALRABEX.Utility.Resources.ucPeppol();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            this.tabType.SuspendLayout();
            this.pg1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).BeginInit();
            this.pg3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail3)).BeginInit();
            this.pDocu.SuspendLayout();
            this.grpPayeeType.SuspendLayout();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();

            #region (ReportViewer)
            this.reportViewer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.reportViewer.IsAllowExportExcel = true;
            this.reportViewer.LocalReport.EnableExternalImages = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowContextMenu = false;
            this.reportViewer.ShowCredentialPrompts = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowParameterPrompts = false;
            this.reportViewer.ShowPromptAreaButton = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowStopButton = false;
            this.reportViewer.Size = new System.Drawing.Size(456, 573);
            this.reportViewer.TabIndex = 0;
            this.reportViewer.Visible = false;
            #endregion

            #region Document (tabDocu)
            tpgDetail.Controls.Add(this.tabDocu);
            tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);

            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.tabDocu.Controls.Add(this.pgDetails);
            this.tabDocu.Controls.Add(this.pgProperties);
            this.tabDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDocu.Location = new System.Drawing.Point(3, 3);
            this.tabDocu.Multiline = true;
            this.tabDocu.Name = "tabDocu";
            this.tabDocu.SelectedIndex = 0;
            this.tabDocu.Size = new System.Drawing.Size(977, 570);
            this.tabDocu.TabIndex = 0;

            #region pgDetail
            this.pgDetails.Controls.Add(this.btnDown);
            this.pgDetails.Controls.Add(this.btnUp);
            this.pgDetails.Controls.Add(this.btnOther);
            this.pgDetails.Controls.Add(this.lblSub2);
            this.pgDetails.Controls.Add(this.txtSub2);
            this.pgDetails.Controls.Add(this.btnInsertLine);
            this.pgDetails.Controls.Add(this.btnDeleteLine);
            this.pgDetails.Controls.Add(this.lblSub1);
            this.pgDetails.Controls.Add(this.txtSub1);
            this.pgDetails.Controls.Add(this.tabType);
            this.pgDetails.Controls.Add(this.lblCheque);
            this.pgDetails.Controls.Add(this.cboCheque);
            this.pgDetails.Controls.Add(this.ucImport);
            this.pgDetails.Controls.Add(this.pDocu);
            this.pgDetails.Controls.Add(this.chkRemark);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.chkBearer);
            this.pgDetails.Controls.Add(this.lblCharges);
            this.pgDetails.Controls.Add(this.lblTotal);
            this.pgDetails.Controls.Add(this.chkAC);
            this.pgDetails.Controls.Add(this.txtCharges);
            this.pgDetails.Controls.Add(this.btnCheque);
            this.pgDetails.Controls.Add(this.txtTotal);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            
            this.btnDown.Location = new System.Drawing.Point(2, 326);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 70;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(2, 300);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 69;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnOther
            // 
            this.btnOther.Location = new System.Drawing.Point(2, 391);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new System.Drawing.Size(25, 25);
            this.btnOther.TabIndex = 9;
            this.btnOther.Text = "O";
            this.toolTip.SetToolTip(this.btnOther, "Others");
            this.btnOther.UseVisualStyleBackColor = true;
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // lblSub2
            // 
            this.lblSub2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSub2.AutoSize = true;
            this.lblSub2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub2.Location = new System.Drawing.Point(661, 467);
            this.lblSub2.Name = "lblSub2";
            this.lblSub2.Size = new System.Drawing.Size(88, 16);
            this.lblSub2.TabIndex = 29;
            this.lblSub2.Text = "Expense Total";
            // 
            // txtSub2
            // 
            this.txtSub2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSub2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSub2.Location = new System.Drawing.Point(758, 461);
            this.txtSub2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSub2.MaxLength = 20;
            this.txtSub2.Name = "txtSub2";
            this.txtSub2.ReadOnly = true;
            this.txtSub2.Size = new System.Drawing.Size(180, 27);
            this.txtSub2.TabIndex = 30;
            this.txtSub2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSub2.TextForeColor = new System.Drawing.Color();
            this.txtSub2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSub2.WaterMarkText = "";
            // 
            // btnInsertLine
            // 
            this.btnInsertLine.Location = new System.Drawing.Point(2, 225);
            this.btnInsertLine.Name = "btnInsertLine";
            this.btnInsertLine.Size = new System.Drawing.Size(25, 25);
            this.btnInsertLine.TabIndex = 3;
            this.btnInsertLine.Text = "+";
            this.toolTip.SetToolTip(this.btnInsertLine, "Insert Line");
            this.btnInsertLine.UseVisualStyleBackColor = true;
            this.btnInsertLine.Click += new System.EventHandler(this.btnInsertLine_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Location = new System.Drawing.Point(2, 250);
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteLine.TabIndex = 4;
            this.btnDeleteLine.Text = "-";
            this.toolTip.SetToolTip(this.btnDeleteLine, "Delete Line");
            this.btnDeleteLine.UseVisualStyleBackColor = true;
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // lblSub1
            // 
            this.lblSub1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSub1.AutoSize = true;
            this.lblSub1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub1.Location = new System.Drawing.Point(662, 432);
            this.lblSub1.Name = "lblSub1";
            this.lblSub1.Size = new System.Drawing.Size(87, 16);
            this.lblSub1.TabIndex = 27;
            this.lblSub1.Text = "Creditor Total";
            // 
            // txtSub1
            // 
            this.txtSub1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSub1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSub1.Location = new System.Drawing.Point(758, 426);
            this.txtSub1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSub1.MaxLength = 20;
            this.txtSub1.Name = "txtSub1";
            this.txtSub1.ReadOnly = true;
            this.txtSub1.Size = new System.Drawing.Size(180, 27);
            this.txtSub1.TabIndex = 28;
            this.txtSub1.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSub1.TextForeColor = new System.Drawing.Color();
            this.txtSub1.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSub1.WaterMarkText = "";
            // 
            // tabType
            //
            this.tabType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabType.Controls.Add(this.pg1);
            this.tabType.Controls.Add(this.pg2);
            this.tabType.Controls.Add(this.pg3);
            this.tabType.Location = new System.Drawing.Point(30, 195);
            this.tabType.Name = "tabType";
            this.tabType.SelectedIndex = 0;
            this.tabType.Size = new System.Drawing.Size(916, 228);
            this.tabType.TabIndex = 26;
            // 
            // pg1
            // 
            this.pg1.Controls.Add(this.grdDetail);
            this.pg1.Location = new System.Drawing.Point(4, 22);
            this.pg1.Name = "pg1";
            this.pg1.Padding = new System.Windows.Forms.Padding(3);
            this.pg1.Size = new System.Drawing.Size(908, 202);
            this.pg1.TabIndex = 0;
            this.pg1.Text = "Creditor";
            this.pg1.UseVisualStyleBackColor = true;
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToAddRows = false;
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailType,
            this.DetailAccountx,
            this.DetailDocu,
            this.DetailRef,
            this.DetailJobCode,
            this.DetailDescription,
            this.DetailCurrency,
            this.DetailExchange,
            this.DetailDocuTAmt,
            this.DetailDocuAAmt,
            this.DetailBExch,
            this.DetailPayTAmt,
            this.DetailPayAAmt});
            this.grdDetail.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Dock = DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(3, 3);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 196);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_RowEnter);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailType
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailType.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailType.HeaderText = "Type";
            this.DetailType.MaxInputLength = 20;
            this.DetailType.Name = "DetailType";
            this.DetailType.ReadOnly = true;
            this.DetailType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailType.Visible = false;
            // 
            // DetailAccountx
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailAccountx.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailAccountx.HeaderText = "Account";
            this.DetailAccountx.MaxInputLength = 10;
            this.DetailAccountx.Name = "DetailAccountx";
            this.DetailAccountx.ReadOnly = true;
            this.DetailAccountx.Visible = false;
            // 
            // DetailDocu
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailDocu.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailDocu.HeaderText = "Document";
            this.DetailDocu.MaxInputLength = 20;
            this.DetailDocu.Name = "DetailDocu";
            this.DetailDocu.ReadOnly = true;
            this.DetailDocu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailRef.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailRef.HeaderText = "Reference";
            this.DetailRef.Name = "DetailRef";
            this.DetailRef.ReadOnly = true;
            this.DetailRef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailJobCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailJobCode.HeaderText = "Job";
            this.DetailJobCode.Name = "DetailJobCode";
            this.DetailJobCode.ReadOnly = true;
            this.DetailJobCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailCurrency.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailCurrency.HeaderText = "Currency";
            this.DetailCurrency.MaxInputLength = 3;
            this.DetailCurrency.Name = "DetailCurrency";
            this.DetailCurrency.ReadOnly = true;
            this.DetailCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailExchange.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailExchange.HeaderText = "Exchange Rate";
            this.DetailExchange.MaxInputLength = 20;
            this.DetailExchange.Name = "DetailExchange";
            this.DetailExchange.ReadOnly = true;
            this.DetailExchange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailExchange.Visible = false;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailDocuTAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailDocuTAmt.HeaderText = "Amount";
            this.DetailDocuTAmt.MaxInputLength = 20;
            this.DetailDocuTAmt.Name = "DetailDocuTAmt";
            this.DetailDocuTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailDocuAAmt.HeaderText = "Accounting Amount";
            this.DetailDocuAAmt.MaxInputLength = 20;
            this.DetailDocuAAmt.Name = "DetailDocuAAmt";
            this.DetailDocuAAmt.ReadOnly = true;
            this.DetailDocuAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailDocuAAmt.Visible = false;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopCenter;
            this.DetailBExch.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailBExch.HeaderText = "Bank Rate";
            this.DetailBExch.MaxInputLength = 20;
            this.DetailBExch.Name = "DetailBExch";
            this.DetailBExch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailPayTAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailPayTAmt.HeaderText = "Payment Amount";
            this.DetailPayTAmt.MaxInputLength = 20;
            this.DetailPayTAmt.Name = "DetailPayTAmt";
            this.DetailPayTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailPayAAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailPayAAmt.HeaderText = "Payment Accounting Amount";
            this.DetailPayAAmt.MaxInputLength = 20;
            this.DetailPayAAmt.Name = "DetailPayAAmt";
            this.DetailPayAAmt.ReadOnly = true;
            this.DetailPayAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailPayAAmt.Visible = false;
            // 
            // pg2
            // 
            this.pg2.Controls.Add(this.grdDetail2);
            this.pg2.Location = new System.Drawing.Point(4, 22);
            this.pg2.Name = "pg2";
            this.pg2.Padding = new System.Windows.Forms.Padding(3);
            this.pg2.Size = new System.Drawing.Size(908, 202);
            this.pg2.TabIndex = 1;
            this.pg2.Text = "Expense";
            this.pg2.UseVisualStyleBackColor = true;
            // 
            // grdDetail2
            // 
            this.grdDetail2.AllowUserToResizeColumns = false;
            this.grdDetail2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailAccount,
            this.DetailCompany,
            this.DetailUEN,
            this.DetailDate,
            this.DetailInvoice,
            this.DetailPermit,
            this.DetailDesc,
            this.DetailJob,
            this.DetailTAmt,
            this.DetailTax,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailAAmt,
            this.DetailAGst,
            this.DetailATotal,
            this.DetailLAmt,
            this.DetailLGst,
            this.DetailLTotal});
            this.grdDetail2.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail2.Dock = DockStyle.Fill;
            this.grdDetail2.Location = new System.Drawing.Point(3, 3);
            this.grdDetail2.Name = "grdDetail2";
            this.grdDetail2.RowHeadersWidth = 30;
            this.grdDetail2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail2.Size = new System.Drawing.Size(902, 196);
            this.grdDetail2.TabIndex = 10;
            this.grdDetail2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail2_CellEndEdit);
            this.grdDetail2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail2_RowsAdded);
            this.grdDetail2.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailAccount
            // 
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailAccount.DropDownWidth = 200;
            this.DetailAccount.HeaderText = "Account";
            this.DetailAccount.ListItemString = null;
            this.DetailAccount.Name = "DetailAccount";
            // 
            // DetailCompany
            // 
            this.DetailCompany.HeaderText = "Company Name";
            this.DetailCompany.MaxInputLength = 50;
            this.DetailCompany.Name = "DetailCompany";
            // 
            // DetailUEN
            // 
            this.DetailUEN.HeaderText = "UEN";
            this.DetailUEN.MaxInputLength = 50;
            this.DetailUEN.Name = "DetailUEN";
            // 
            // DetailDate
            // 
            this.DetailDate.HeaderText = "Doc. Date";
            this.DetailDate.Name = "DetailDate";
            // 
            // DetailInvoice
            // 
            this.DetailInvoice.HeaderText = "Doc. No.";
            this.DetailInvoice.MaxInputLength = 50;
            this.DetailInvoice.Name = "DetailInvoice";
            this.DetailInvoice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPermit
            // 
            this.DetailPermit.HeaderText = "GST Reg. No. / Permit No.";
            this.DetailPermit.MaxInputLength = 20;
            this.DetailPermit.Name = "DetailPermit";
            this.DetailPermit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDesc
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            this.DetailDesc.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailDesc.HeaderText = "Description";
            this.DetailDesc.MaxInputLength = 1000;
            this.DetailDesc.Name = "DetailDesc";
            this.DetailDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle15;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle16;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle17;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle18;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle19;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailAAmt
            // 
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle20;
            this.DetailAAmt.HeaderText = "Accounting Amount";
            this.DetailAAmt.MaxInputLength = 20;
            this.DetailAAmt.Name = "DetailAAmt";
            this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAAmt.Visible = false;
            // 
            // DetailAGst
            // 
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle21;
            this.DetailAGst.HeaderText = "Accounting GST";
            this.DetailAGst.MaxInputLength = 20;
            this.DetailAGst.Name = "DetailAGst";
            this.DetailAGst.ReadOnly = true;
            this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailAGst.Visible = false;
            // 
            // DetailATotal
            // 
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle22;
            this.DetailATotal.HeaderText = "Accounting Total";
            this.DetailATotal.MaxInputLength = 20;
            this.DetailATotal.Name = "DetailATotal";
            this.DetailATotal.ReadOnly = true;
            this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailATotal.Visible = false;
            // 
            // DetailLAmt
            // 
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle23;
            this.DetailLAmt.HeaderText = "Local Amount";
            this.DetailLAmt.Name = "DetailLAmt";
            this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLAmt.Visible = false;
            // 
            // DetailLGst
            // 
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle24;
            this.DetailLGst.HeaderText = "Local GST";
            this.DetailLGst.MaxInputLength = 20;
            this.DetailLGst.Name = "DetailLGst";
            this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLGst.Visible = false;
            // 
            // DetailLTotal
            // 
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.TopRight;
            this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle25;
            this.DetailLTotal.HeaderText = "Local Total";
            this.DetailLTotal.MaxInputLength = 20;
            this.DetailLTotal.Name = "DetailLTotal";
            this.DetailLTotal.ReadOnly = true;
            this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLTotal.Visible = false;
            // 
            // pg3
            // 
            this.pg3.Controls.Add(this.grdDetail3);
            this.pg3.Location = new System.Drawing.Point(4, 22);
            this.pg3.Name = "pg3";
            this.pg3.Padding = new System.Windows.Forms.Padding(3);
            this.pg3.Size = new System.Drawing.Size(908, 202);
            this.pg3.TabIndex = 2;
            this.pg3.Text = "Bank Transfer";
            this.pg3.UseVisualStyleBackColor = true;
            // 
            // grdDetail3
            // 
            this.grdDetail3.AllowUserToResizeColumns = false;
            this.grdDetail3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Detail3Account,
            this.Detail3Desc,
            this.Detail3Currency,
            this.Detail3Exchange,
            this.Detail3TAmt,
            this.Detail3AAmt,
            this.Detail3PayTAmt,
            this.Detail3PayAAmt});
            this.grdDetail3.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail3.Dock = DockStyle.Fill;
            this.grdDetail3.Location = new System.Drawing.Point(3, 3);
            this.grdDetail3.Name = "grdDetail3";
            this.grdDetail3.RowHeadersWidth = 30;
            this.grdDetail3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail3.Size = new System.Drawing.Size(902, 196);
            this.grdDetail3.TabIndex = 13;
            this.grdDetail3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail3_CellEndEdit);
            this.grdDetail3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail3.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail3_RowsAdded);
            this.grdDetail3.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // Detail3Account
            // 
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.TopLeft;
            this.Detail3Account.DefaultCellStyle = dataGridViewCellStyle26;
            this.Detail3Account.DropDownWidth = 200;
            this.Detail3Account.HeaderText = "Account";
            this.Detail3Account.ListItemString = null;
            this.Detail3Account.Name = "Detail3Account";
            // 
            // Detail3Desc
            // 
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle27.WrapMode = DataGridViewTriState.True;
            this.Detail3Desc.DefaultCellStyle = dataGridViewCellStyle27;
            this.Detail3Desc.HeaderText = "Description";
            this.Detail3Desc.MaxInputLength = 1000;
            this.Detail3Desc.Name = "Detail3Desc";
            // 
            // Detail3Currency
            // 
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.TopLeft;
            this.Detail3Currency.DefaultCellStyle = dataGridViewCellStyle28;
            this.Detail3Currency.HeaderText = "Currency";
            this.Detail3Currency.MaxInputLength = 3;
            this.Detail3Currency.Name = "Detail3Currency";
            this.Detail3Currency.ReadOnly = true;
            this.Detail3Currency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Detail3Exchange
            // 
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.TopCenter;
            this.Detail3Exchange.DefaultCellStyle = dataGridViewCellStyle29;
            this.Detail3Exchange.HeaderText = "Exchange Rate";
            this.Detail3Exchange.MaxInputLength = 20;
            this.Detail3Exchange.Name = "Detail3Exchange";
            this.Detail3Exchange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Detail3TAmt
            // 
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.TopRight;
            this.Detail3TAmt.DefaultCellStyle = dataGridViewCellStyle30;
            this.Detail3TAmt.HeaderText = "Receive Amount";
            this.Detail3TAmt.MaxInputLength = 20;
            this.Detail3TAmt.Name = "Detail3TAmt";
            this.Detail3TAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Detail3AAmt
            // 
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.TopRight;
            this.Detail3AAmt.DefaultCellStyle = dataGridViewCellStyle31;
            this.Detail3AAmt.HeaderText = "Receive Acc Amount";
            this.Detail3AAmt.Name = "Detail3AAmt";
            this.Detail3AAmt.Visible = false;
            // 
            // Detail3PayTAmt
            // 
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.TopRight;
            this.Detail3PayTAmt.DefaultCellStyle = dataGridViewCellStyle32;
            this.Detail3PayTAmt.HeaderText = "Payment Amount";
            this.Detail3PayTAmt.MaxInputLength = 20;
            this.Detail3PayTAmt.Name = "Detail3PayTAmt";
            this.Detail3PayTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Detail3PayAAmt
            // 
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.TopRight;
            this.Detail3PayAAmt.DefaultCellStyle = dataGridViewCellStyle33;
            this.Detail3PayAAmt.HeaderText = "Payment Acc Amount";
            this.Detail3PayAAmt.Name = "Detail3PayAAmt";
            this.Detail3PayAAmt.Visible = false;
            // 
            // lblCheque
            // 
            this.lblCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCheque.AutoSize = true;
            this.lblCheque.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(435, 433);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(92, 16);
            this.lblCheque.TabIndex = 25;
            this.lblCheque.Text = "Cheque Layout";
            // 
            // cboCheque
            // 
            this.cboCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboCheque.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCheque.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCheque.DropDownWidth = 300;
            this.cboCheque.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCheque.FormattingEnabled = true;
            this.cboCheque.Location = new System.Drawing.Point(438, 450);
            this.cboCheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCheque.Name = "cboCheque";
            this.cboCheque.Size = new System.Drawing.Size(200, 24);
            this.cboCheque.TabIndex = 7;
            this.cboCheque.Tag = "";
            // 
            // ucImport
            // 
            this.ucImport.BackColor = System.Drawing.Color.FromArgb(255, 203, 55);
            this.ucImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucImport.Location = new System.Drawing.Point(943, 0);
            this.ucImport.Name = "ucImport";
            this.ucImport.Padding = new System.Windows.Forms.Padding(5);
            this.ucImport.Size = new System.Drawing.Size(943, 190);
            this.ucImport.TabIndex = 1;
            // 
            // pDocu
            // 
            this.pDocu.Controls.Add(this.lblTax);
            this.pDocu.Controls.Add(this.txtChqName);
            this.pDocu.Controls.Add(this.label1);
            this.pDocu.Controls.Add(this.grpPayeeType);
            this.pDocu.Controls.Add(this.txtBP);
            this.pDocu.Controls.Add(this.cboAddress);
            this.pDocu.Controls.Add(this.dtpDate);
            this.pDocu.Controls.Add(this.lblCurrency);
            this.pDocu.Controls.Add(this.lblNum);
            this.pDocu.Controls.Add(this.txtExchange);
            this.pDocu.Controls.Add(this.lblRef);
            this.pDocu.Controls.Add(this.btnImportDocu);
            this.pDocu.Controls.Add(this.cboTax);
            this.pDocu.Controls.Add(this.cboMode);
            this.pDocu.Controls.Add(this.lblExchange);
            this.pDocu.Controls.Add(this.txtRef);
            this.pDocu.Controls.Add(this.cboBP);
            this.pDocu.Controls.Add(this.lblMode);
            this.pDocu.Controls.Add(this.txtNum);
            this.pDocu.Controls.Add(this.lblDate);
            this.pDocu.Controls.Add(this.cboCurrency);
            this.pDocu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDocu.Location = new System.Drawing.Point(3, 3);
            this.pDocu.Name = "pDocu";
            this.pDocu.Size = new System.Drawing.Size(943, 190);
            this.pDocu.TabIndex = 0;
            // 
            // cboTax
            // 
            this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTax.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(690, 119);
            this.cboTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(210, 27);
            this.cboTax.TabIndex = 76;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(590, 125);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(87, 16);
            this.lblTax.TabIndex = 77;
            this.lblTax.Text = "Exchange Tax";
            // 
            // txtChqName
            // 
            this.txtChqName.AcceptsReturn = true;
            this.txtChqName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtChqName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtChqName.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtChqName.Location = new System.Drawing.Point(100, 151);
            this.txtChqName.Name = "txtChqName";
            this.txtChqName.Size = new System.Drawing.Size(450, 27);
            this.txtChqName.TabIndex = 8;
            this.txtChqName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtChqName.TextForeColor = new System.Drawing.Color();
            this.txtChqName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtChqName.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 16);
            this.label1.TabIndex = 70;
            this.label1.Text = "Cheque Payee";
            // 
            // grpPayeeType
            // 
            this.grpPayeeType.Controls.Add(this.radTrade);
            this.grpPayeeType.Controls.Add(this.radMisc);
            this.grpPayeeType.Controls.Add(this.radBank);
            this.grpPayeeType.Location = new System.Drawing.Point(317, 2);
            this.grpPayeeType.Name = "grpPayeeType";
            this.grpPayeeType.Size = new System.Drawing.Size(233, 37);
            this.grpPayeeType.TabIndex = 1;
            this.grpPayeeType.TabStop = false;
            this.grpPayeeType.Text = "Payee Type";
            // 
            // radTrade
            // 
            this.radTrade.AutoSize = true;
            this.radTrade.Checked = true;
            this.radTrade.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTrade.Location = new System.Drawing.Point(11, 14);
            this.radTrade.Name = "radTrade";
            this.radTrade.Size = new System.Drawing.Size(60, 20);
            this.radTrade.TabIndex = 65;
            this.radTrade.TabStop = true;
            this.radTrade.Text = "Trade";
            this.radTrade.UseVisualStyleBackColor = true;
            this.radTrade.Click += new System.EventHandler(this.radTrade_Click);
            // 
            // radMisc
            // 
            this.radMisc.AutoSize = true;
            this.radMisc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radMisc.Location = new System.Drawing.Point(77, 14);
            this.radMisc.Name = "radMisc";
            this.radMisc.Size = new System.Drawing.Size(87, 20);
            this.radMisc.TabIndex = 66;
            this.radMisc.Text = "Non-Trade";
            this.radMisc.UseVisualStyleBackColor = true;
            this.radMisc.Click += new System.EventHandler(this.radMisc_Click);
            // 
            // radBank
            // 
            this.radBank.AutoSize = true;
            this.radBank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBank.Location = new System.Drawing.Point(170, 14);
            this.radBank.Name = "radBank";
            this.radBank.Size = new System.Drawing.Size(53, 20);
            this.radBank.TabIndex = 67;
            this.radBank.Text = "Bank";
            this.radBank.UseVisualStyleBackColor = true;
            this.radBank.Click += new System.EventHandler(this.radBank_Click);
            // 
            // txtBP
            // 
            this.txtBP.AcceptsReturn = true;
            this.txtBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtBP.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtBP.Location = new System.Drawing.Point(100, 46);
            this.txtBP.Name = "txtBP";
            this.txtBP.Size = new System.Drawing.Size(450, 27);
            this.txtBP.TabIndex = 2;
            this.txtBP.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBP.TextForeColor = new System.Drawing.Color();
            this.txtBP.Validated += new System.EventHandler(this.txtBP_Validated);
            this.txtBP.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBP.WaterMarkText = "";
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
            this.cboAddress.Tag = "";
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
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.Location = new System.Drawing.Point(10, 125);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 13;
            this.lblCurrency.Text = "Currency";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(590, 20);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(78, 16);
            this.lblNum.TabIndex = 10;
            this.lblNum.Text = "Voucher No.";
            // 
            // txtExchange
            // 
            this.txtExchange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExchange.Location = new System.Drawing.Point(242, 116);
            this.txtExchange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExchange.MaxLength = 20;
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(100, 27);
            this.txtExchange.TabIndex = 7;
            this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExchange.TextForeColor = new System.Drawing.Color();
            this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExchange.WaterMarkText = "";
            this.txtExchange.Enter += new System.EventHandler(this.txtExchange_Enter);
            this.txtExchange.Leave += new System.EventHandler(this.txtExchange_Leave);
            // 
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 12;
            this.lblRef.Text = "Reference";
            // 
            // btnImportDocu
            // 
            this.btnImportDocu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImportDocu.Location = new System.Drawing.Point(875, 156);
            this.btnImportDocu.Name = "btnImportDocu";
            this.btnImportDocu.Size = new System.Drawing.Size(60, 27);
            this.btnImportDocu.TabIndex = 9;
            this.btnImportDocu.Text = "Import";
            this.toolTip.SetToolTip(this.btnImportDocu, "Import");
            this.btnImportDocu.UseVisualStyleBackColor = true;
            this.btnImportDocu.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cboMode
            // 
            this.cboMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(100, 81);
            this.cboMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(450, 27);
            this.cboMode.TabIndex = 4;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(168, 125);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 14;
            this.lblExchange.Text = "Exch. Rate";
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
            this.txtRef.TabIndex = 3;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = new System.Drawing.Color();
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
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
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(10, 90);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(39, 16);
            this.lblMode.TabIndex = 11;
            this.lblMode.Text = "Mode";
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
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = new System.Drawing.Color();
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "Date";
            // 
            // cboCurrency
            // 
            this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrency.Enabled = false;
            this.cboCurrency.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(100, 116);
            this.cboCurrency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(65, 27);
            this.cboCurrency.TabIndex = 6;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // chkRemark
            // 
            this.chkRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRemark.AutoSize = true;
            this.chkRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRemark.Location = new System.Drawing.Point(438, 532);
            this.chkRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Size = new System.Drawing.Size(71, 20);
            this.chkRemark.TabIndex = 5;
            this.chkRemark.Text = "Remark";
            this.chkRemark.UseVisualStyleBackColor = true;
            // 
            // cboTerms
            // 
            this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Location = new System.Drawing.Point(260, 430);
            this.cboTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.Size = new System.Drawing.Size(150, 27);
            this.cboTerms.TabIndex = 5;
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // chkBearer
            // 
            this.chkBearer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBearer.AutoSize = true;
            this.chkBearer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBearer.Location = new System.Drawing.Point(438, 507);
            this.chkBearer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBearer.Name = "chkBearer";
            this.chkBearer.Size = new System.Drawing.Size(65, 20);
            this.chkBearer.TabIndex = 4;
            this.chkBearer.Text = "Bearer";
            this.chkBearer.UseVisualStyleBackColor = true;
            // 
            // lblCharges
            // 
            this.lblCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharges.AutoSize = true;
            this.lblCharges.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharges.Location = new System.Drawing.Point(663, 537);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Size = new System.Drawing.Size(86, 16);
            this.lblCharges.TabIndex = 8;
            this.lblCharges.Text = "Bank Charges";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(712, 502);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(37, 16);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total";
            // 
            // chkAC
            // 
            this.chkAC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAC.AutoSize = true;
            this.chkAC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAC.Location = new System.Drawing.Point(438, 482);
            this.chkAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAC.Name = "chkAC";
            this.chkAC.Size = new System.Drawing.Size(115, 20);
            this.chkAC.TabIndex = 3;
            this.chkAC.Text = "A/C Payee Only";
            this.chkAC.UseVisualStyleBackColor = true;
            // 
            // txtCharges
            // 
            this.txtCharges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharges.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCharges.Location = new System.Drawing.Point(758, 531);
            this.txtCharges.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCharges.MaxLength = 20;
            this.txtCharges.Name = "txtCharges";
            this.txtCharges.Size = new System.Drawing.Size(180, 27);
            this.txtCharges.TabIndex = 7;
            this.txtCharges.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCharges.TextForeColor = new System.Drawing.Color();
            this.txtCharges.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCharges.WaterMarkText = "";
            this.txtCharges.Leave += new System.EventHandler(this.txtCharges_Leave);
            // 
            // btnCheque
            // 
            this.btnCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheque.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheque.Location = new System.Drawing.Point(558, 482);
            this.btnCheque.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCheque.Name = "btnCheque";
            this.btnCheque.Size = new System.Drawing.Size(80, 80);
            this.btnCheque.TabIndex = 6;
            this.btnCheque.Text = "Print\r\nCheque";
            this.toolTip.SetToolTip(this.btnCheque, "Print Cheque");
            this.btnCheque.UseVisualStyleBackColor = true;
            this.btnCheque.Click += new System.EventHandler(this.btnCheque_Click);
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(758, 496);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(180, 27);
            this.txtTotal.TabIndex = 10;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = new System.Drawing.Color();
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 7;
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
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = new System.Drawing.Color();
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            #endregion
            #endregion

            #region Properties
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
            #endregion

            #region Other
            this.lblVendor.AutoSize = true;
            this.lblVendor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendor.Location = new System.Drawing.Point(10, 55);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(42, 16);
            this.lblVendor.TabIndex = 9;
            this.lblVendor.Text = "Payee";
            #endregion

            #region ucPeppol1
            this.ucPeppol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucPeppol1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucPeppol1.Location = new System.Drawing.Point(6, 348);
            this.ucPeppol1.Name = "ucPeppol1";
            this.ucPeppol1.Size = new System.Drawing.Size(350, 184);
            this.ucPeppol1.TabIndex = 33;
            this.ucPeppol1.Visible = false;

            #endregion

            #region Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPV";
            this.Text = "Payment Voucher";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            this.tabType.ResumeLayout(false);
            this.pg1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pg2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).EndInit();
            this.pg3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail3)).EndInit();
            this.pDocu.ResumeLayout(false);
            this.pDocu.PerformLayout();
            this.grpPayeeType.ResumeLayout(false);
            this.grpPayeeType.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);
            #endregion
        }

    }
}
