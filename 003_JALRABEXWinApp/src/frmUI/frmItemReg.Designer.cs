using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmUI
{
    partial class frmItemReg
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
            this.reportViewer = new ccReportViewer();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.lblMultiUOM = new System.Windows.Forms.Label();
            this.grdMultiUOM = new JALRABEX.Utility.ccDataGridView();
            this.cCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRef4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkCheckStock = new JALRABEX.Utility.ccCheckBox();
            this.txtMin = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurrency3 = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDecimal = new JALRABEX.Utility.ccTextBox();
            this.cboCat3 = new JALRABEX.Utility.ccComboBox();
            this.cboCat2 = new JALRABEX.Utility.ccComboBox();
            this.cboCat1 = new JALRABEX.Utility.ccComboBox();
            this.lblItemCategory3 = new System.Windows.Forms.Label();
            this.lblItemCategory2 = new System.Windows.Forms.Label();
            this.lblItemCategory1 = new System.Windows.Forms.Label();
            this.lblInactive = new System.Windows.Forms.Label();
            this.chkInactive = new JALRABEX.Utility.ccCheckBox();
            this.lblBelong = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTax = new JALRABEX.Utility.ccTextBox();
            this.lblClear = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new JALRABEX.Utility.ccTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.cboGroup = new JALRABEX.Utility.ccComboBox();
            this.lblUOM = new System.Windows.Forms.Label();
            this.txtUOM = new JALRABEX.Utility.ccTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.tpgDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMultiUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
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
            this.tpgDetail.Controls.Add(this.btnDeleteRow);
            this.tpgDetail.Controls.Add(this.chkCheckStock);
            this.tpgDetail.Controls.Add(this.txtMin);
            this.tpgDetail.Controls.Add(this.label2);
            this.tpgDetail.Controls.Add(this.lblCurrency3);
            this.tpgDetail.Controls.Add(this.lblCurrency2);
            this.tpgDetail.Controls.Add(this.lblCurrency1);
            this.tpgDetail.Controls.Add(this.label1);
            this.tpgDetail.Controls.Add(this.txtDecimal);
            this.tpgDetail.Controls.Add(this.cboCat3);
            this.tpgDetail.Controls.Add(this.cboCat2);
            this.tpgDetail.Controls.Add(this.cboCat1);
            this.tpgDetail.Controls.Add(this.lblItemCategory3);
            this.tpgDetail.Controls.Add(this.lblItemCategory2);
            this.tpgDetail.Controls.Add(this.lblItemCategory1);
            this.tpgDetail.Controls.Add(this.lblInactive);
            this.tpgDetail.Controls.Add(this.chkInactive);
            this.tpgDetail.Controls.Add(this.lblBelong);
            this.tpgDetail.Controls.Add(this.lblTax);
            this.tpgDetail.Controls.Add(this.txtTax);
            this.tpgDetail.Controls.Add(this.lblClear);
            this.tpgDetail.Controls.Add(this.picImage);
            this.tpgDetail.Controls.Add(this.lblPrice);
            this.tpgDetail.Controls.Add(this.txtPrice);
            this.tpgDetail.Controls.Add(this.lblCost);
            this.tpgDetail.Controls.Add(this.txtCost);
            this.tpgDetail.Controls.Add(this.cboGroup);
            this.tpgDetail.Controls.Add(this.lblUOM);
            this.tpgDetail.Controls.Add(this.txtUOM);
            this.tpgDetail.Controls.Add(this.lblDescription);
            this.tpgDetail.Controls.Add(this.txtDescription);
            this.tpgDetail.Controls.Add(this.lblGroup);
            this.tpgDetail.Controls.Add(this.lblCode);
            this.tpgDetail.Controls.Add(this.txtCode);
            this.tpgDetail.Controls.Add(this.grdMultiUOM);
            this.tpgDetail.Controls.Add(this.lblMultiUOM);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblMultiUOM, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdMultiUOM, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblGroup, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtDescription, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblDescription, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtUOM, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblUOM, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboGroup, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCost, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCost, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtPrice, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblPrice, 0);
            this.tpgDetail.Controls.SetChildIndex(this.picImage, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblClear, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtTax, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblTax, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblBelong, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkInactive, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblInactive, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblItemCategory1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblItemCategory2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblItemCategory3, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboCat1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboCat2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboCat3, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtDecimal, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCurrency1, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCurrency2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblCurrency3, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtMin, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkCheckStock, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnDeleteRow, 0);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 1;
            // 
            // openFD
            // 
            this.openFD.Filter = "Image File|*.jpg; *.gif; *.bmp; *.png";
            this.openFD.InitialDirectory = "C:";
            this.openFD.Title = "Insert an Image";
            // 
            // lblMultiUOM
            // 
            this.lblMultiUOM.Location = new System.Drawing.Point(15, 395);
            this.lblMultiUOM.Name = "lblMultiUOM";
            this.lblMultiUOM.Size = new System.Drawing.Size(170, 16);
            this.lblMultiUOM.TabIndex = 30;
            this.lblMultiUOM.Text = "Multi UOM:";
            // 
            // grdMultiUOM
            // 
            this.grdMultiUOM.AllowUserToResizeColumns = false;
            this.grdMultiUOM.AllowUserToResizeRows = false;
            this.grdMultiUOM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCode,
            this.cDescription,
            this.cUOM,
            this.cQty,
            this.cPrice,
            this.cRef1,
            this.cRef2,
            this.cRef3,
            this.cRef4,
            this.cValue1,
            this.cValue2});
            this.grdMultiUOM.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdMultiUOM.Location = new System.Drawing.Point(18, 414);
            this.grdMultiUOM.Name = "grdMultiUOM";
            this.grdMultiUOM.RowHeadersVisible = false;
            this.grdMultiUOM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdMultiUOM.ShowCellErrors = false;
            this.grdMultiUOM.ShowCellToolTips = false;
            this.grdMultiUOM.ShowEditingIcon = false;
            this.grdMultiUOM.ShowRowErrors = false;
            this.grdMultiUOM.Size = new System.Drawing.Size(950, 150);
            this.grdMultiUOM.TabIndex = 31;
            // 
            // cCode
            // 
            this.cCode.HeaderText = "Code";
            this.cCode.Name = "cCode";
            // 
            // cDescription
            // 
            this.cDescription.HeaderText = "Name";
            this.cDescription.Name = "cDescription";
            // 
            // cUOM
            // 
            this.cUOM.HeaderText = "UOM";
            this.cUOM.Name = "cUOM";
            // 
            // cQty
            // 
            this.cQty.HeaderText = "Base Qty";
            this.cQty.Name = "cQty";
            // 
            // cPrice
            // 
            this.cPrice.HeaderText = "Selling Price";
            this.cPrice.Name = "cPrice";
            // 
            // cRef1
            // 
            this.cRef1.HeaderText = "Reference 1";
            this.cRef1.Name = "cRef1";
            // 
            // cRef2
            // 
            this.cRef2.HeaderText = "Reference 2";
            this.cRef2.Name = "cRef2";
            // 
            // cRef3
            // 
            this.cRef3.HeaderText = "Reference 3";
            this.cRef3.Name = "cRef3";
            // 
            // cRef4
            // 
            this.cRef4.HeaderText = "Reference 4";
            this.cRef4.Name = "cRef4";
            // 
            // cValue1
            // 
            this.cValue1.HeaderText = "Value 1";
            this.cValue1.Name = "cValue1";
            // 
            // cValue2
            // 
            this.cValue2.HeaderText = "Value 2";
            this.cValue2.Name = "cValue2";
            // 
            // chkCheckStock
            // 
            this.chkCheckStock.AutoSize = true;
            this.chkCheckStock.Location = new System.Drawing.Point(594, 222);
            this.chkCheckStock.Name = "chkCheckStock";
            this.chkCheckStock.Size = new System.Drawing.Size(65, 20);
            this.chkCheckStock.TabIndex = 54;
            this.chkCheckStock.Text = "Enable";
            this.chkCheckStock.UseVisualStyleBackColor = true;
            this.chkCheckStock.Click += new System.EventHandler(this.chkCheckStock_Click);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(665, 220);
            this.txtMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMin.MaxLength = 20;
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(90, 23);
            this.txtMin.TabIndex = 55;
            this.txtMin.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtMin.TextForeColor = System.Drawing.Color.Empty;
            this.txtMin.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtMin.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(425, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 23);
            this.label2.TabIndex = 53;
            this.label2.Text = "Min. Stock Level";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency3
            // 
            this.lblCurrency3.Location = new System.Drawing.Point(355, 360);
            this.lblCurrency3.Name = "lblCurrency3";
            this.lblCurrency3.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency3.TabIndex = 52;
            this.lblCurrency3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.Location = new System.Drawing.Point(355, 325);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency2.TabIndex = 49;
            this.lblCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.Location = new System.Drawing.Point(355, 290);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency1.TabIndex = 45;
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 23);
            this.label1.TabIndex = 41;
            this.label1.Text = "Qty Decimal";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDecimal
            // 
            this.txtDecimal.Location = new System.Drawing.Point(185, 255);
            this.txtDecimal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDecimal.MaxLength = 20;
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.Size = new System.Drawing.Size(210, 23);
            this.txtDecimal.TabIndex = 42;
            this.txtDecimal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtDecimal.TextForeColor = System.Drawing.Color.Empty;
            this.txtDecimal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDecimal.WaterMarkText = "";
            // 
            // cboCat3
            // 
            this.cboCat3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat3.FormattingEnabled = true;
            this.cboCat3.Location = new System.Drawing.Point(595, 325);
            this.cboCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat3.Name = "cboCat3";
            this.cboCat3.Size = new System.Drawing.Size(175, 24);
            this.cboCat3.TabIndex = 61;
            // 
            // cboCat2
            // 
            this.cboCat2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat2.FormattingEnabled = true;
            this.cboCat2.Location = new System.Drawing.Point(595, 290);
            this.cboCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat2.Name = "cboCat2";
            this.cboCat2.Size = new System.Drawing.Size(175, 24);
            this.cboCat2.TabIndex = 59;
            // 
            // cboCat1
            // 
            this.cboCat1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat1.FormattingEnabled = true;
            this.cboCat1.Location = new System.Drawing.Point(595, 255);
            this.cboCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat1.Name = "cboCat1";
            this.cboCat1.Size = new System.Drawing.Size(175, 24);
            this.cboCat1.TabIndex = 57;
            // 
            // lblItemCategory3
            // 
            this.lblItemCategory3.Location = new System.Drawing.Point(425, 325);
            this.lblItemCategory3.Name = "lblItemCategory3";
            this.lblItemCategory3.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory3.TabIndex = 60;
            this.lblItemCategory3.Text = "Category - 3";
            this.lblItemCategory3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory2
            // 
            this.lblItemCategory2.Location = new System.Drawing.Point(425, 290);
            this.lblItemCategory2.Name = "lblItemCategory2";
            this.lblItemCategory2.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory2.TabIndex = 58;
            this.lblItemCategory2.Text = "Category - 2";
            this.lblItemCategory2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory1
            // 
            this.lblItemCategory1.Location = new System.Drawing.Point(425, 255);
            this.lblItemCategory1.Name = "lblItemCategory1";
            this.lblItemCategory1.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory1.TabIndex = 56;
            this.lblItemCategory1.Text = "Category - 1";
            this.lblItemCategory1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInactive
            // 
            this.lblInactive.Location = new System.Drawing.Point(425, 360);
            this.lblInactive.Name = "lblInactive";
            this.lblInactive.Size = new System.Drawing.Size(170, 16);
            this.lblInactive.TabIndex = 62;
            this.lblInactive.Text = "Inactive";
            // 
            // chkInactive
            // 
            this.chkInactive.AutoSize = true;
            this.chkInactive.Location = new System.Drawing.Point(595, 362);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(15, 14);
            this.chkInactive.TabIndex = 63;
            this.chkInactive.UseVisualStyleBackColor = true;
            // 
            // lblBelong
            // 
            this.lblBelong.Location = new System.Drawing.Point(435, 27);
            this.lblBelong.Name = "lblBelong";
            this.lblBelong.Size = new System.Drawing.Size(170, 16);
            this.lblBelong.TabIndex = 36;
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(15, 360);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(170, 23);
            this.lblTax.TabIndex = 50;
            this.lblTax.Text = "Selling Price (Tax Inclusive)";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(185, 360);
            this.txtTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTax.MaxLength = 20;
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(160, 23);
            this.txtTax.TabIndex = 51;
            this.txtTax.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTax.TextForeColor = System.Drawing.Color.Empty;
            this.txtTax.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTax.WaterMarkText = "";
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClear.ForeColor = System.Drawing.Color.Blue;
            this.lblClear.Location = new System.Drawing.Point(890, 370);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(65, 13);
            this.lblClear.TabIndex = 64;
            this.lblClear.Text = "Clear Image";
            this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.Location = new System.Drawing.Point(805, 216);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(150, 150);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.TabIndex = 46;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(15, 325);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(170, 23);
            this.lblPrice.TabIndex = 47;
            this.lblPrice.Text = "Selling Price";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(185, 325);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrice.MaxLength = 20;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(160, 23);
            this.txtPrice.TabIndex = 48;
            this.txtPrice.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPrice.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrice.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrice.WaterMarkText = "";
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(15, 290);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(170, 23);
            this.lblCost.TabIndex = 43;
            this.lblCost.Text = "Cost Price";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(185, 290);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.MaxLength = 20;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(160, 23);
            this.txtCost.TabIndex = 44;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCost.TextForeColor = System.Drawing.Color.Empty;
            this.txtCost.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCost.WaterMarkText = "";
            // 
            // cboGroup
            // 
            this.cboGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(185, 55);
            this.cboGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(210, 24);
            this.cboGroup.TabIndex = 35;
            // 
            // lblUOM
            // 
            this.lblUOM.Location = new System.Drawing.Point(15, 220);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(170, 23);
            this.lblUOM.TabIndex = 39;
            this.lblUOM.Text = "UOM";
            this.lblUOM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUOM
            // 
            this.txtUOM.Location = new System.Drawing.Point(185, 220);
            this.txtUOM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUOM.MaxLength = 20;
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.Size = new System.Drawing.Size(210, 23);
            this.txtUOM.TabIndex = 40;
            this.txtUOM.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtUOM.TextForeColor = System.Drawing.Color.Empty;
            this.txtUOM.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUOM.WaterMarkText = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(15, 90);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(170, 23);
            this.lblDescription.TabIndex = 37;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(185, 90);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(410, 119);
            this.txtDescription.TabIndex = 38;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(15, 55);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(170, 23);
            this.lblGroup.TabIndex = 34;
            this.lblGroup.Text = "Group *";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(15, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(170, 23);
            this.lblCode.TabIndex = 32;
            this.lblCode.Text = "Code *";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(185, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(210, 23);
            this.txtCode.TabIndex = 33;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Location = new System.Drawing.Point(18, 571);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteRow.TabIndex = 65;
            this.btnDeleteRow.Text = "-";
            this.btnDeleteRow.UseVisualStyleBackColor = true;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // frmItemReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmItemReg";
            this.Text = "Item Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMultiUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.OpenFileDialog openFD;
        private System.Windows.Forms.Label lblMultiUOM;
        private JALRABEX.Utility.ccDataGridView grdMultiUOM;
        private JALRABEX.Utility.ccCheckBox chkCheckStock;
        private JALRABEX.Utility.ccTextBox txtMin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCurrency3;
        private System.Windows.Forms.Label lblCurrency2;
        private System.Windows.Forms.Label lblCurrency1;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtDecimal;
        private JALRABEX.Utility.ccComboBox cboCat3;
        private JALRABEX.Utility.ccComboBox cboCat2;
        private JALRABEX.Utility.ccComboBox cboCat1;
        private System.Windows.Forms.Label lblItemCategory3;
        private System.Windows.Forms.Label lblItemCategory2;
        private System.Windows.Forms.Label lblItemCategory1;
        private System.Windows.Forms.Label lblInactive;
        private JALRABEX.Utility.ccCheckBox chkInactive;
        private System.Windows.Forms.Label lblBelong;
        private System.Windows.Forms.Label lblTax;
        private JALRABEX.Utility.ccTextBox txtTax;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblPrice;
        private JALRABEX.Utility.ccTextBox txtPrice;
        private System.Windows.Forms.Label lblCost;
        private JALRABEX.Utility.ccTextBox txtCost;
        private JALRABEX.Utility.ccComboBox cboGroup;
        private System.Windows.Forms.Label lblUOM;
        private JALRABEX.Utility.ccTextBox txtUOM;
        private System.Windows.Forms.Label lblDescription;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private ccReportViewer reportViewer;
        private System.Windows.Forms.Button btnDeleteRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRef4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cValue2;
    }
}
