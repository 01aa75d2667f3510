namespace JALRABEX.WinApp.frmUI
{
    partial class frmPO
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
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.chkApproved = new JALRABEX.Utility.ccCheckBox();
            this.txtRevise = new JALRABEX.Utility.ccTextBox();
            this.btnRevise = new System.Windows.Forms.Button();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOMCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkContract = new JALRABEX.Utility.ccCheckBox();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.grdTotal = new System.Windows.Forms.DataGridView();
            this.cTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.chkInvoice = new JALRABEX.Utility.ccCheckBox();
            this.ucImport = new JALRABEX.Utility.ucDocuImportNew();
            this.pDocu = new System.Windows.Forms.Panel();
            this.btnImportDocu = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.cboTerm = new JALRABEX.Utility.ccComboBox();
            this.lblTerms = new System.Windows.Forms.Label();
            this.txtTerms = new JALRABEX.Utility.ccTextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblRef = new System.Windows.Forms.Label();
            this.txtRef = new JALRABEX.Utility.ccTextBox();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.chkInclusive = new JALRABEX.Utility.ccCheckBox();
            this.cboBP = new JALRABEX.Utility.ccComboBox();
            this.txtExchange = new JALRABEX.Utility.ccTextBox();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.cboAddress = new JALRABEX.Utility.ccComboBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.cboTerms = new JALRABEX.Utility.ccComboBox();
            this.chkClose = new JALRABEX.Utility.ccCheckBox();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            this.pDocu.SuspendLayout();
            this.pgProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.tabDocu);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.tabDocu, 0);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 29;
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
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // chkApproved
            // 
            this.chkApproved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkApproved.AutoSize = true;
            this.chkApproved.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApproved.Location = new System.Drawing.Point(450, 495);
            this.chkApproved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkApproved.Name = "chkApproved";
            this.chkApproved.Size = new System.Drawing.Size(81, 20);
            this.chkApproved.TabIndex = 8;
            this.chkApproved.Text = "Approved";
            this.chkApproved.UseVisualStyleBackColor = true;
            // 
            // txtRevise
            // 
            this.txtRevise.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRevise.Location = new System.Drawing.Point(846, 11);
            this.txtRevise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRevise.MaxLength = 2;
            this.txtRevise.Name = "txtRevise";
            this.txtRevise.Size = new System.Drawing.Size(54, 27);
            this.txtRevise.TabIndex = 2;
            this.txtRevise.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRevise.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtRevise.TextForeColor = System.Drawing.Color.Empty;
            this.txtRevise.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRevise.WaterMarkText = "";
            this.txtRevise.Validated += new System.EventHandler(this.txtRevise_Validated);
            // 
            // btnRevise
            // 
            this.btnRevise.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRevise.Location = new System.Drawing.Point(905, 11);
            this.btnRevise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRevise.Name = "btnRevise";
            this.btnRevise.Size = new System.Drawing.Size(35, 27);
            this.btnRevise.TabIndex = 18;
            this.btnRevise.Text = "Rev";
            this.btnRevise.UseVisualStyleBackColor = true;
            this.btnRevise.Click += new System.EventHandler(this.btnRevise_Click);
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
            this.DetailLine,
            this.DetailSN,
            this.DetailItem,
            this.DetailDescription,
            this.DetailQty,
            this.DetailPrice,
            this.DetailTPrice,
            this.DetailUOMCode,
            this.DetailUOM,
            this.DetailTax,
            this.DetailTAmt,
            this.DetailTGst,
            this.DetailTTotal,
            this.DetailJob,
            this.DetailRemark});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 230);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(900, 192);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellDoubleClick);
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDetail_RowsAdded);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            this.grdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetail_KeyDown);
            // 
            // DetailLine
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailLine.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailLine.HeaderText = "Line";
            this.DetailLine.MaxInputLength = 10;
            this.DetailLine.Name = "DetailLine";
            this.DetailLine.ReadOnly = true;
            this.DetailLine.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailLine.Visible = false;
            // 
            // DetailSN
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailSN.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailSN.HeaderText = "S/N";
            this.DetailSN.MaxInputLength = 5;
            this.DetailSN.Name = "DetailSN";
            this.DetailSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailItem
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailItem.DropDownWidth = 200;
            this.DetailItem.HeaderText = "Item";
            this.DetailItem.ListItemString = null;
            this.DetailItem.Name = "DetailItem";
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 1000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailQty.HeaderText = "Qty";
            this.DetailQty.MaxInputLength = 20;
            this.DetailQty.Name = "DetailQty";
            this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailPrice
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.DetailPrice.HeaderText = "Unit Price";
            this.DetailPrice.MaxInputLength = 20;
            this.DetailPrice.Name = "DetailPrice";
            this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTPrice
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailTPrice.HeaderText = "Price";
            this.DetailTPrice.Name = "DetailTPrice";
            this.DetailTPrice.Visible = false;
            // 
            // DetailUOMCode
            // 
            this.DetailUOMCode.HeaderText = "UOM Code";
            this.DetailUOMCode.Name = "DetailUOMCode";
            this.DetailUOMCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailUOM
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailUOM.HeaderText = "UOM";
            this.DetailUOM.MaxInputLength = 20;
            this.DetailUOM.Name = "DetailUOM";
            this.DetailUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTax
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailTax.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailTax.DropDownWidth = 200;
            this.DetailTax.HeaderText = "Tax";
            this.DetailTax.ListItemString = null;
            this.DetailTax.Name = "DetailTax";
            // 
            // DetailTAmt
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailTAmt.HeaderText = "Amount";
            this.DetailTAmt.MaxInputLength = 20;
            this.DetailTAmt.Name = "DetailTAmt";
            this.DetailTAmt.ReadOnly = true;
            this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTGst
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailTGst.HeaderText = "GST";
            this.DetailTGst.MaxInputLength = 20;
            this.DetailTGst.Name = "DetailTGst";
            this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailTTotal
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle12;
            this.DetailTTotal.HeaderText = "Total";
            this.DetailTTotal.MaxInputLength = 20;
            this.DetailTTotal.Name = "DetailTTotal";
            this.DetailTTotal.ReadOnly = true;
            this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DetailTTotal.Visible = false;
            // 
            // DetailJob
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailJob.DefaultCellStyle = dataGridViewCellStyle13;
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailRemark
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle14;
            this.DetailRemark.HeaderText = "Remark";
            this.DetailRemark.Name = "DetailRemark";
            this.DetailRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chkContract
            // 
            this.chkContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkContract.AutoSize = true;
            this.chkContract.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkContract.Location = new System.Drawing.Point(450, 458);
            this.chkContract.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkContract.Name = "chkContract";
            this.chkContract.Size = new System.Drawing.Size(75, 20);
            this.chkContract.TabIndex = 7;
            this.chkContract.Text = "Contract";
            this.chkContract.UseVisualStyleBackColor = true;
            // 
            // tabDocu
            // 
            this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.chkInvoice);
            this.pgDetails.Controls.Add(this.ucImport);
            this.pgDetails.Controls.Add(this.pDocu);
            this.pgDetails.Controls.Add(this.cboTerms);
            this.pgDetails.Controls.Add(this.chkClose);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.chkApproved);
            this.pgDetails.Controls.Add(this.chkContract);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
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
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.grdTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTitle,
            this.cTAmount});
            this.grdTotal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdTotal.Location = new System.Drawing.Point(730, 460);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.RowHeadersVisible = false;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.grdTotal.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.grdTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTotal.Size = new System.Drawing.Size(210, 96);
            this.grdTotal.TabIndex = 91;
            this.grdTotal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdTotal_EditingControlShowing);
            // 
            // cTitle
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTitle.DefaultCellStyle = dataGridViewCellStyle17;
            this.cTitle.HeaderText = "";
            this.cTitle.Name = "cTitle";
            this.cTitle.ReadOnly = true;
            this.cTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTitle.Width = 70;
            // 
            // cTAmount
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTAmount.DefaultCellStyle = dataGridViewCellStyle18;
            this.cTAmount.HeaderText = "";
            this.cTAmount.Name = "cTAmount";
            this.cTAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTAmount.Width = 130;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 230);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 192);
            this.ucGridCtrl.TabIndex = 32;
            // 
            // chkInvoice
            // 
            this.chkInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkInvoice.AutoSize = true;
            this.chkInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvoice.Location = new System.Drawing.Point(562, 458);
            this.chkInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInvoice.Name = "chkInvoice";
            this.chkInvoice.Size = new System.Drawing.Size(124, 20);
            this.chkInvoice.TabIndex = 31;
            this.chkInvoice.Text = "Import to Invoice";
            this.chkInvoice.UseVisualStyleBackColor = true;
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
            this.pDocu.Controls.Add(this.btnImportDocu);
            this.pDocu.Controls.Add(this.lblDate);
            this.pDocu.Controls.Add(this.cboTerm);
            this.pDocu.Controls.Add(this.btnRevise);
            this.pDocu.Controls.Add(this.lblTerms);
            this.pDocu.Controls.Add(this.txtRevise);
            this.pDocu.Controls.Add(this.txtTerms);
            this.pDocu.Controls.Add(this.lblSubject);
            this.pDocu.Controls.Add(this.dtpDate);
            this.pDocu.Controls.Add(this.lblRef);
            this.pDocu.Controls.Add(this.txtRef);
            this.pDocu.Controls.Add(this.cboCurrency);
            this.pDocu.Controls.Add(this.txtSubject);
            this.pDocu.Controls.Add(this.txtNum);
            this.pDocu.Controls.Add(this.lblExchange);
            this.pDocu.Controls.Add(this.lblEmployee);
            this.pDocu.Controls.Add(this.chkInclusive);
            this.pDocu.Controls.Add(this.cboBP);
            this.pDocu.Controls.Add(this.txtExchange);
            this.pDocu.Controls.Add(this.cboEmployee);
            this.pDocu.Controls.Add(this.cboAddress);
            this.pDocu.Controls.Add(this.lblCustomer);
            this.pDocu.Controls.Add(this.lblCurrency);
            this.pDocu.Controls.Add(this.lblNum);
            this.pDocu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDocu.Location = new System.Drawing.Point(3, 3);
            this.pDocu.Name = "pDocu";
            this.pDocu.Size = new System.Drawing.Size(943, 225);
            this.pDocu.TabIndex = 0;
            // 
            // btnImportDocu
            // 
            this.btnImportDocu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportDocu.Location = new System.Drawing.Point(875, 192);
            this.btnImportDocu.Name = "btnImportDocu";
            this.btnImportDocu.Size = new System.Drawing.Size(60, 27);
            this.btnImportDocu.TabIndex = 57;
            this.btnImportDocu.Text = "Import";
            this.toolTip.SetToolTip(this.btnImportDocu, "Import");
            this.btnImportDocu.UseVisualStyleBackColor = true;
            this.btnImportDocu.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(10, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 47;
            this.lblDate.Text = "Date";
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
            this.cboTerm.TabIndex = 7;
            this.cboTerm.SelectedIndexChanged += new System.EventHandler(this.cboTerm_SelectedIndexChanged);
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTerms.Location = new System.Drawing.Point(10, 125);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(45, 16);
            this.lblTerms.TabIndex = 56;
            this.lblTerms.Text = "Terms";
            // 
            // txtTerms
            // 
            this.txtTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(171, 116);
            this.txtTerms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTerms.MaxLength = 50;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(379, 27);
            this.txtTerms.TabIndex = 8;
            this.txtTerms.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTerms.TextForeColor = System.Drawing.Color.Empty;
            this.txtTerms.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTerms.WaterMarkText = "";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSubject.Location = new System.Drawing.Point(10, 90);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 52;
            this.lblSubject.Text = "Subject";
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
            // lblRef
            // 
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblRef.Location = new System.Drawing.Point(590, 55);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(66, 16);
            this.lblRef.TabIndex = 51;
            this.lblRef.Text = "Reference";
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
            this.txtRef.TabIndex = 6;
            this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRef.TextForeColor = System.Drawing.Color.Empty;
            this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRef.WaterMarkText = "";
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
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 81);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 5;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSubject.TextForeColor = System.Drawing.Color.Empty;
            this.txtSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSubject.WaterMarkText = "";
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
            this.txtNum.Size = new System.Drawing.Size(150, 27);
            this.txtNum.TabIndex = 1;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtNum.WaterMarkText = "";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblExchange.Location = new System.Drawing.Point(168, 160);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 16);
            this.lblExchange.TabIndex = 55;
            this.lblExchange.Text = "Exch. Rate";
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblEmployee.Location = new System.Drawing.Point(590, 90);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 53;
            this.lblEmployee.Text = "Employee";
            // 
            // chkInclusive
            // 
            this.chkInclusive.AutoSize = true;
            this.chkInclusive.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.chkInclusive.Location = new System.Drawing.Point(690, 160);
            this.chkInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkInclusive.Name = "chkInclusive";
            this.chkInclusive.Size = new System.Drawing.Size(151, 20);
            this.chkInclusive.TabIndex = 12;
            this.chkInclusive.Text = "Price Inclusive of GST";
            this.chkInclusive.UseVisualStyleBackColor = true;
            this.chkInclusive.Click += new System.EventHandler(this.chkInclusive_Click);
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
            this.cboBP.TabIndex = 3;
            this.cboBP.SelectedIndexChanged += new System.EventHandler(this.cboBP_SelectedIndexChanged);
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
            this.cboAddress.TabIndex = 4;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCustomer.Location = new System.Drawing.Point(10, 55);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(49, 16);
            this.lblCustomer.TabIndex = 48;
            this.lblCustomer.Text = "Vendor";
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCurrency.Location = new System.Drawing.Point(10, 160);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(59, 16);
            this.lblCurrency.TabIndex = 54;
            this.lblCurrency.Text = "Currency";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblNum.Location = new System.Drawing.Point(590, 20);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(83, 16);
            this.lblNum.TabIndex = 50;
            this.lblNum.Text = "Purchase No.";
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
            // chkClose
            // 
            this.chkClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkClose.AutoSize = true;
            this.chkClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClose.Location = new System.Drawing.Point(451, 533);
            this.chkClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkClose.Name = "chkClose";
            this.chkClose.Size = new System.Drawing.Size(65, 20);
            this.chkClose.TabIndex = 9;
            this.chkClose.Text = "Closed";
            this.chkClose.UseVisualStyleBackColor = true;
            // 
            // pgProperties
            // 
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
            // 
            // frmPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPO";
            this.Text = "Purchase Order";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            this.pDocu.ResumeLayout(false);
            this.pDocu.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccCheckBox chkApproved;
        private JALRABEX.Utility.ccTextBox txtRevise;
        private System.Windows.Forms.Button btnRevise;
        private JALRABEX.Utility.ccDataGridView grdDetail;
        private JALRABEX.Utility.ccCheckBox chkContract;
        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private System.Windows.Forms.TabPage pgProperties;
        private JALRABEX.Utility.ccCheckBox chkClose;
        private JALRABEX.Utility.ccComboBox cboTerms;
        private JALRABEX.Utility.ccComboBox cboTerm;
        private System.Windows.Forms.Label lblTerms;
        private JALRABEX.Utility.ccTextBox txtTerms;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private JALRABEX.Utility.ccTextBox txtNum;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccCheckBox chkInclusive;
        private JALRABEX.Utility.ccTextBox txtExchange;
        private JALRABEX.Utility.ccComboBox cboAddress;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblCustomer;
        private JALRABEX.Utility.ccComboBox cboEmployee;
        private JALRABEX.Utility.ccComboBox cboBP;
        private System.Windows.Forms.Label lblEmployee;
        private JALRABEX.Utility.ccTextBox txtSubject;
        private JALRABEX.Utility.ccTextBox txtRef;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Panel pDocu;
        private System.Windows.Forms.Button btnImportDocu;
        private JALRABEX.Utility.ucDocuImportNew ucImport;
        private JALRABEX.Utility.ccCheckBox chkInvoice;
        private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
        private JALRABEX.Utility.ucGridControl ucGridCtrl;
        private System.Windows.Forms.DataGridView grdTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailSN;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOMCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOM;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;
        private JALRABEX.Utility.ccReportViewer reportViewer;
    }
}
