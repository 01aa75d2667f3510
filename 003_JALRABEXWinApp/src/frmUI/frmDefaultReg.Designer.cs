namespace JALRABEX.WinApp.frmUI
{
    partial class frmDefaultReg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultReg));
            this.btnEdit = new JALRABEX.Utility.ccButton();
            this.btnSave = new JALRABEX.Utility.ccButton();
            this.btnUndo = new JALRABEX.Utility.ccButton();
            this.tabDefault = new JALRABEX.Utility.ccTabControl();
            this.pgAR = new System.Windows.Forms.TabPage();
            this.tabAR = new JALRABEX.Utility.ccTabControl();
            this.pgQO = new System.Windows.Forms.TabPage();
            this.ucDefaultQO = new JALRABEX.Utility.ucDefaultDocument();
            this.chkQOCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.chkQOInvoice = new JALRABEX.Utility.ccCheckBox();
            this.chkQOClose = new JALRABEX.Utility.ccCheckBox();
            this.chkQOContract = new JALRABEX.Utility.ccCheckBox();
            this.chkQOApproved = new JALRABEX.Utility.ccCheckBox();
            this.pgDO = new System.Windows.Forms.TabPage();
            this.chkDOCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.chkHidePrice = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultDO = new JALRABEX.Utility.ucDefaultDocument();
            this.pgPI = new System.Windows.Forms.TabPage();
            this.chkPICopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultPI = new JALRABEX.Utility.ucDefaultDocument();
            this.pgIV = new System.Windows.Forms.TabPage();
            this.chkIVCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultIV = new JALRABEX.Utility.ucDefaultDocument();
            this.cboIVMode = new JALRABEX.Utility.ccComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.chkCash = new JALRABEX.Utility.ccCheckBox();
            this.pgDN = new System.Windows.Forms.TabPage();
            this.chkDNCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultDN = new JALRABEX.Utility.ucDefaultDocument();
            this.pgCN = new System.Windows.Forms.TabPage();
            this.chkCNCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultCN = new JALRABEX.Utility.ucDefaultDocument();
            this.pgRV = new System.Windows.Forms.TabPage();
            this.ucDefaultRV = new JALRABEX.Utility.ucDefaultVoucher();
            this.pgAP = new System.Windows.Forms.TabPage();
            this.tabAP = new JALRABEX.Utility.ccTabControl();
            this.pgPO = new System.Windows.Forms.TabPage();
            this.chkPOCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultPO = new JALRABEX.Utility.ucDefaultDocument();
            this.chkPOInvoice = new JALRABEX.Utility.ccCheckBox();
            this.chkPOClose = new JALRABEX.Utility.ccCheckBox();
            this.chkPOContract = new JALRABEX.Utility.ccCheckBox();
            this.chkPOApproved = new JALRABEX.Utility.ccCheckBox();
            this.pgRO = new System.Windows.Forms.TabPage();
            this.chkROCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultRO = new JALRABEX.Utility.ucDefaultDocument();
            this.pgSI = new System.Windows.Forms.TabPage();
            this.chkSICopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultSI = new JALRABEX.Utility.ucDefaultDocument();
            this.pgSD = new System.Windows.Forms.TabPage();
            this.chkSDCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultSD = new JALRABEX.Utility.ucDefaultDocument();
            this.pgSC = new System.Windows.Forms.TabPage();
            this.chkSCCopyRemark = new JALRABEX.Utility.ccCheckBox();
            this.ucDefaultSC = new JALRABEX.Utility.ucDefaultDocument();
            this.pgPV = new System.Windows.Forms.TabPage();
            this.ucDefaultPV = new JALRABEX.Utility.ucDefaultVoucher();
            this.lblNum = new System.Windows.Forms.Label();
            this.chkReplace = new System.Windows.Forms.CheckBox();
            this.chkExist = new System.Windows.Forms.CheckBox();
            this.chkPVRemark = new JALRABEX.Utility.ccCheckBox();
            this.chkPVBearer = new JALRABEX.Utility.ccCheckBox();
            this.chkPVAC = new JALRABEX.Utility.ccCheckBox();
            this.pgPC = new System.Windows.Forms.TabPage();
            this.ucDefaultPC = new JALRABEX.Utility.ucDefaultVoucher();
            this.pgOther = new System.Windows.Forms.TabPage();
            this.chkWarningTax = new JALRABEX.Utility.ccCheckBox();
            this.chkInterface = new JALRABEX.Utility.ccCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkSearch = new JALRABEX.Utility.ccCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtPDSubject = new JALRABEX.Utility.ccTextBox();
            this.cboPDRun = new JALRABEX.Utility.ccComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPDCurrency = new JALRABEX.Utility.ccComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.chkDefaultTax = new JALRABEX.Utility.ccCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboBankReconFooterImage = new JALRABEX.Utility.ccComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboReconLayout = new JALRABEX.Utility.ccComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.btnJEDocument = new JALRABEX.Utility.ccButton();
            this.btnSOADocument = new JALRABEX.Utility.ccButton();
            this.label144 = new System.Windows.Forms.Label();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.tabDefault.SuspendLayout();
            this.pgAR.SuspendLayout();
            this.tabAR.SuspendLayout();
            this.pgQO.SuspendLayout();
            this.pgDO.SuspendLayout();
            this.pgPI.SuspendLayout();
            this.pgIV.SuspendLayout();
            this.pgDN.SuspendLayout();
            this.pgCN.SuspendLayout();
            this.pgRV.SuspendLayout();
            this.pgAP.SuspendLayout();
            this.tabAP.SuspendLayout();
            this.pgPO.SuspendLayout();
            this.pgRO.SuspendLayout();
            this.pgSI.SuspendLayout();
            this.pgSD.SuspendLayout();
            this.pgSC.SuspendLayout();
            this.pgPV.SuspendLayout();
            this.pgPC.SuspendLayout();
            this.pgOther.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            // tabDefault
            // 
            this.tabDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDefault.Controls.Add(this.pgAR);
            this.tabDefault.Controls.Add(this.pgAP);
            this.tabDefault.Controls.Add(this.pgOther);
            this.tabDefault.Controls.Add(this.pgProperties);
            this.tabDefault.Location = new System.Drawing.Point(3, 3);
            this.tabDefault.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDefault.Name = "tabDefault";
            this.tabDefault.SelectedIndex = 0;
            this.tabDefault.Size = new System.Drawing.Size(977, 573);
            this.tabDefault.TabIndex = 0;
            // 
            // pgAR
            // 
            this.pgAR.Controls.Add(this.tabAR);
            this.pgAR.Location = new System.Drawing.Point(4, 25);
            this.pgAR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgAR.Name = "pgAR";
            this.pgAR.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgAR.Size = new System.Drawing.Size(969, 544);
            this.pgAR.TabIndex = 0;
            this.pgAR.Text = "Sales";
            this.pgAR.UseVisualStyleBackColor = true;
            // 
            // tabAR
            // 
            this.tabAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabAR.Controls.Add(this.pgQO);
            this.tabAR.Controls.Add(this.pgDO);
            this.tabAR.Controls.Add(this.pgPI);
            this.tabAR.Controls.Add(this.pgIV);
            this.tabAR.Controls.Add(this.pgDN);
            this.tabAR.Controls.Add(this.pgCN);
            this.tabAR.Controls.Add(this.pgRV);
            this.tabAR.Location = new System.Drawing.Point(3, 4);
            this.tabAR.Name = "tabAR";
            this.tabAR.SelectedIndex = 0;
            this.tabAR.Size = new System.Drawing.Size(963, 536);
            this.tabAR.TabIndex = 0;
            // 
            // pgQO
            // 
            this.pgQO.Controls.Add(this.ucDefaultQO);
            this.pgQO.Controls.Add(this.chkQOCopyRemark);
            this.pgQO.Controls.Add(this.chkQOInvoice);
            this.pgQO.Controls.Add(this.chkQOClose);
            this.pgQO.Controls.Add(this.chkQOContract);
            this.pgQO.Controls.Add(this.chkQOApproved);
            this.pgQO.Location = new System.Drawing.Point(4, 25);
            this.pgQO.Name = "pgQO";
            this.pgQO.Padding = new System.Windows.Forms.Padding(3);
            this.pgQO.Size = new System.Drawing.Size(955, 507);
            this.pgQO.TabIndex = 0;
            this.pgQO.Text = "Quotation";
            this.pgQO.UseVisualStyleBackColor = true;
            // 
            // ucDefaultQO
            // 
            this.ucDefaultQO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultQO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultQO.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultQO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultQO.Name = "ucDefaultQO";
            this.ucDefaultQO.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultQO.TabIndex = 0;
            // 
            // chkQOCopyRemark
            // 
            this.chkQOCopyRemark.AutoSize = true;
            this.chkQOCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQOCopyRemark.Location = new System.Drawing.Point(270, 460);
            this.chkQOCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQOCopyRemark.Name = "chkQOCopyRemark";
            this.chkQOCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkQOCopyRemark.TabIndex = 4;
            this.chkQOCopyRemark.Text = "Copy Remark For New Row";
            this.chkQOCopyRemark.UseVisualStyleBackColor = true;
            // 
            // chkQOInvoice
            // 
            this.chkQOInvoice.AutoSize = true;
            this.chkQOInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQOInvoice.Location = new System.Drawing.Point(270, 435);
            this.chkQOInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQOInvoice.Name = "chkQOInvoice";
            this.chkQOInvoice.Size = new System.Drawing.Size(185, 20);
            this.chkQOInvoice.TabIndex = 4;
            this.chkQOInvoice.Text = "Import to Invoice by Default";
            this.chkQOInvoice.UseVisualStyleBackColor = true;
            // 
            // chkQOClose
            // 
            this.chkQOClose.AutoSize = true;
            this.chkQOClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQOClose.Location = new System.Drawing.Point(15, 485);
            this.chkQOClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQOClose.Name = "chkQOClose";
            this.chkQOClose.Size = new System.Drawing.Size(119, 20);
            this.chkQOClose.TabIndex = 3;
            this.chkQOClose.Text = "Close by Default";
            this.chkQOClose.UseVisualStyleBackColor = true;
            // 
            // chkQOContract
            // 
            this.chkQOContract.AutoSize = true;
            this.chkQOContract.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQOContract.Location = new System.Drawing.Point(15, 435);
            this.chkQOContract.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQOContract.Name = "chkQOContract";
            this.chkQOContract.Size = new System.Drawing.Size(136, 20);
            this.chkQOContract.TabIndex = 1;
            this.chkQOContract.Text = "Contract by Default";
            this.chkQOContract.UseVisualStyleBackColor = true;
            // 
            // chkQOApproved
            // 
            this.chkQOApproved.AutoSize = true;
            this.chkQOApproved.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQOApproved.Location = new System.Drawing.Point(15, 460);
            this.chkQOApproved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkQOApproved.Name = "chkQOApproved";
            this.chkQOApproved.Size = new System.Drawing.Size(142, 20);
            this.chkQOApproved.TabIndex = 2;
            this.chkQOApproved.Text = "Approved by Default";
            this.chkQOApproved.UseVisualStyleBackColor = true;
            // 
            // pgDO
            // 
            this.pgDO.Controls.Add(this.chkDOCopyRemark);
            this.pgDO.Controls.Add(this.chkHidePrice);
            this.pgDO.Controls.Add(this.ucDefaultDO);
            this.pgDO.Location = new System.Drawing.Point(4, 25);
            this.pgDO.Name = "pgDO";
            this.pgDO.Padding = new System.Windows.Forms.Padding(3);
            this.pgDO.Size = new System.Drawing.Size(955, 507);
            this.pgDO.TabIndex = 1;
            this.pgDO.Text = "Delivery Order";
            this.pgDO.UseVisualStyleBackColor = true;
            // 
            // chkDOCopyRemark
            // 
            this.chkDOCopyRemark.AutoSize = true;
            this.chkDOCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDOCopyRemark.Location = new System.Drawing.Point(326, 435);
            this.chkDOCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDOCopyRemark.Name = "chkDOCopyRemark";
            this.chkDOCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkDOCopyRemark.TabIndex = 6;
            this.chkDOCopyRemark.Text = "Copy Remark For New Row";
            this.chkDOCopyRemark.UseVisualStyleBackColor = true;
            // 
            // chkHidePrice
            // 
            this.chkHidePrice.AutoSize = true;
            this.chkHidePrice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHidePrice.Location = new System.Drawing.Point(15, 435);
            this.chkHidePrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHidePrice.Name = "chkHidePrice";
            this.chkHidePrice.Size = new System.Drawing.Size(94, 20);
            this.chkHidePrice.TabIndex = 5;
            this.chkHidePrice.Text = "Hide Pricing";
            this.chkHidePrice.UseVisualStyleBackColor = true;
            // 
            // ucDefaultDO
            // 
            this.ucDefaultDO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultDO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultDO.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultDO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultDO.Name = "ucDefaultDO";
            this.ucDefaultDO.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultDO.TabIndex = 0;
            // 
            // pgPI
            // 
            this.pgPI.Controls.Add(this.chkPICopyRemark);
            this.pgPI.Controls.Add(this.ucDefaultPI);
            this.pgPI.Location = new System.Drawing.Point(4, 25);
            this.pgPI.Name = "pgPI";
            this.pgPI.Padding = new System.Windows.Forms.Padding(3);
            this.pgPI.Size = new System.Drawing.Size(955, 507);
            this.pgPI.TabIndex = 2;
            this.pgPI.Text = "Proforma Invoice";
            this.pgPI.UseVisualStyleBackColor = true;
            // 
            // chkPICopyRemark
            // 
            this.chkPICopyRemark.AutoSize = true;
            this.chkPICopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPICopyRemark.Location = new System.Drawing.Point(327, 436);
            this.chkPICopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPICopyRemark.Name = "chkPICopyRemark";
            this.chkPICopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkPICopyRemark.TabIndex = 5;
            this.chkPICopyRemark.Text = "Copy Remark For New Row";
            this.chkPICopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultPI
            // 
            this.ucDefaultPI.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultPI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultPI.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultPI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultPI.Name = "ucDefaultPI";
            this.ucDefaultPI.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultPI.TabIndex = 0;
            // 
            // pgIV
            // 
            this.pgIV.Controls.Add(this.chkIVCopyRemark);
            this.pgIV.Controls.Add(this.ucDefaultIV);
            this.pgIV.Controls.Add(this.cboIVMode);
            this.pgIV.Controls.Add(this.lblMode);
            this.pgIV.Controls.Add(this.chkCash);
            this.pgIV.Location = new System.Drawing.Point(4, 25);
            this.pgIV.Name = "pgIV";
            this.pgIV.Padding = new System.Windows.Forms.Padding(3);
            this.pgIV.Size = new System.Drawing.Size(955, 507);
            this.pgIV.TabIndex = 3;
            this.pgIV.Text = "Invoice";
            this.pgIV.UseVisualStyleBackColor = true;
            // 
            // chkIVCopyRemark
            // 
            this.chkIVCopyRemark.AutoSize = true;
            this.chkIVCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIVCopyRemark.Location = new System.Drawing.Point(15, 463);
            this.chkIVCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIVCopyRemark.Name = "chkIVCopyRemark";
            this.chkIVCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkIVCopyRemark.TabIndex = 5;
            this.chkIVCopyRemark.Text = "Copy Remark For New Row";
            this.chkIVCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultIV
            // 
            this.ucDefaultIV.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultIV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultIV.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultIV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultIV.Name = "ucDefaultIV";
            this.ucDefaultIV.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultIV.TabIndex = 0;
            // 
            // cboIVMode
            // 
            this.cboIVMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIVMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIVMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIVMode.FormattingEnabled = true;
            this.cboIVMode.Location = new System.Drawing.Point(211, 430);
            this.cboIVMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIVMode.Name = "cboIVMode";
            this.cboIVMode.Size = new System.Drawing.Size(300, 27);
            this.cboIVMode.TabIndex = 3;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblMode.Location = new System.Drawing.Point(166, 436);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(39, 16);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Mode";
            // 
            // chkCash
            // 
            this.chkCash.AutoSize = true;
            this.chkCash.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCash.Location = new System.Drawing.Point(15, 435);
            this.chkCash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCash.Name = "chkCash";
            this.chkCash.Size = new System.Drawing.Size(84, 20);
            this.chkCash.TabIndex = 1;
            this.chkCash.Text = "Cash Sale";
            this.chkCash.UseVisualStyleBackColor = true;
            // 
            // pgDN
            // 
            this.pgDN.Controls.Add(this.chkDNCopyRemark);
            this.pgDN.Controls.Add(this.ucDefaultDN);
            this.pgDN.Location = new System.Drawing.Point(4, 25);
            this.pgDN.Name = "pgDN";
            this.pgDN.Padding = new System.Windows.Forms.Padding(3);
            this.pgDN.Size = new System.Drawing.Size(955, 507);
            this.pgDN.TabIndex = 4;
            this.pgDN.Text = "Debit Note";
            this.pgDN.UseVisualStyleBackColor = true;
            // 
            // chkDNCopyRemark
            // 
            this.chkDNCopyRemark.AutoSize = true;
            this.chkDNCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDNCopyRemark.Location = new System.Drawing.Point(325, 436);
            this.chkDNCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkDNCopyRemark.Name = "chkDNCopyRemark";
            this.chkDNCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkDNCopyRemark.TabIndex = 5;
            this.chkDNCopyRemark.Text = "Copy Remark For New Row";
            this.chkDNCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultDN
            // 
            this.ucDefaultDN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultDN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultDN.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultDN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultDN.Name = "ucDefaultDN";
            this.ucDefaultDN.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultDN.TabIndex = 0;
            // 
            // pgCN
            // 
            this.pgCN.Controls.Add(this.chkCNCopyRemark);
            this.pgCN.Controls.Add(this.ucDefaultCN);
            this.pgCN.Location = new System.Drawing.Point(4, 25);
            this.pgCN.Name = "pgCN";
            this.pgCN.Padding = new System.Windows.Forms.Padding(3);
            this.pgCN.Size = new System.Drawing.Size(955, 507);
            this.pgCN.TabIndex = 5;
            this.pgCN.Text = "Credit Note";
            this.pgCN.UseVisualStyleBackColor = true;
            // 
            // chkCNCopyRemark
            // 
            this.chkCNCopyRemark.AutoSize = true;
            this.chkCNCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCNCopyRemark.Location = new System.Drawing.Point(327, 436);
            this.chkCNCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCNCopyRemark.Name = "chkCNCopyRemark";
            this.chkCNCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkCNCopyRemark.TabIndex = 5;
            this.chkCNCopyRemark.Text = "Copy Remark For New Row";
            this.chkCNCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultCN
            // 
            this.ucDefaultCN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultCN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultCN.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultCN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultCN.Name = "ucDefaultCN";
            this.ucDefaultCN.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultCN.TabIndex = 0;
            // 
            // pgRV
            // 
            this.pgRV.Controls.Add(this.ucDefaultRV);
            this.pgRV.Location = new System.Drawing.Point(4, 25);
            this.pgRV.Name = "pgRV";
            this.pgRV.Padding = new System.Windows.Forms.Padding(3);
            this.pgRV.Size = new System.Drawing.Size(955, 507);
            this.pgRV.TabIndex = 6;
            this.pgRV.Text = "Receipt";
            this.pgRV.UseVisualStyleBackColor = true;
            // 
            // ucDefaultRV
            // 
            this.ucDefaultRV.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultRV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultRV.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultRV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultRV.Name = "ucDefaultRV";
            this.ucDefaultRV.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultRV.TabIndex = 0;
            // 
            // pgAP
            // 
            this.pgAP.Controls.Add(this.tabAP);
            this.pgAP.Location = new System.Drawing.Point(4, 25);
            this.pgAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgAP.Name = "pgAP";
            this.pgAP.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgAP.Size = new System.Drawing.Size(969, 544);
            this.pgAP.TabIndex = 1;
            this.pgAP.Text = "Purchases";
            this.pgAP.UseVisualStyleBackColor = true;
            // 
            // tabAP
            // 
            this.tabAP.Controls.Add(this.pgPO);
            this.tabAP.Controls.Add(this.pgRO);
            this.tabAP.Controls.Add(this.pgSI);
            this.tabAP.Controls.Add(this.pgSD);
            this.tabAP.Controls.Add(this.pgSC);
            this.tabAP.Controls.Add(this.pgPV);
            this.tabAP.Controls.Add(this.pgPC);
            this.tabAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAP.Location = new System.Drawing.Point(3, 4);
            this.tabAP.Name = "tabAP";
            this.tabAP.SelectedIndex = 0;
            this.tabAP.Size = new System.Drawing.Size(963, 536);
            this.tabAP.TabIndex = 0;
            // 
            // pgPO
            // 
            this.pgPO.Controls.Add(this.chkPOCopyRemark);
            this.pgPO.Controls.Add(this.ucDefaultPO);
            this.pgPO.Controls.Add(this.chkPOInvoice);
            this.pgPO.Controls.Add(this.chkPOClose);
            this.pgPO.Controls.Add(this.chkPOContract);
            this.pgPO.Controls.Add(this.chkPOApproved);
            this.pgPO.Location = new System.Drawing.Point(4, 25);
            this.pgPO.Name = "pgPO";
            this.pgPO.Padding = new System.Windows.Forms.Padding(3);
            this.pgPO.Size = new System.Drawing.Size(955, 507);
            this.pgPO.TabIndex = 0;
            this.pgPO.Text = "Purchase Order";
            this.pgPO.UseVisualStyleBackColor = true;
            // 
            // chkPOCopyRemark
            // 
            this.chkPOCopyRemark.AutoSize = true;
            this.chkPOCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOCopyRemark.Location = new System.Drawing.Point(270, 460);
            this.chkPOCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPOCopyRemark.Name = "chkPOCopyRemark";
            this.chkPOCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkPOCopyRemark.TabIndex = 5;
            this.chkPOCopyRemark.Text = "Copy Remark For New Row";
            this.chkPOCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultPO
            // 
            this.ucDefaultPO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultPO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultPO.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultPO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultPO.Name = "ucDefaultPO";
            this.ucDefaultPO.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultPO.TabIndex = 0;
            // 
            // chkPOInvoice
            // 
            this.chkPOInvoice.AutoSize = true;
            this.chkPOInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOInvoice.Location = new System.Drawing.Point(270, 435);
            this.chkPOInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPOInvoice.Name = "chkPOInvoice";
            this.chkPOInvoice.Size = new System.Drawing.Size(185, 20);
            this.chkPOInvoice.TabIndex = 4;
            this.chkPOInvoice.Text = "Import to Invoice by Default";
            this.chkPOInvoice.UseVisualStyleBackColor = true;
            // 
            // chkPOClose
            // 
            this.chkPOClose.AutoSize = true;
            this.chkPOClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOClose.Location = new System.Drawing.Point(15, 485);
            this.chkPOClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPOClose.Name = "chkPOClose";
            this.chkPOClose.Size = new System.Drawing.Size(119, 20);
            this.chkPOClose.TabIndex = 3;
            this.chkPOClose.Text = "Close by Default";
            this.chkPOClose.UseVisualStyleBackColor = true;
            // 
            // chkPOContract
            // 
            this.chkPOContract.AutoSize = true;
            this.chkPOContract.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOContract.Location = new System.Drawing.Point(15, 435);
            this.chkPOContract.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPOContract.Name = "chkPOContract";
            this.chkPOContract.Size = new System.Drawing.Size(136, 20);
            this.chkPOContract.TabIndex = 1;
            this.chkPOContract.Text = "Contract by Default";
            this.chkPOContract.UseVisualStyleBackColor = true;
            // 
            // chkPOApproved
            // 
            this.chkPOApproved.AutoSize = true;
            this.chkPOApproved.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPOApproved.Location = new System.Drawing.Point(15, 460);
            this.chkPOApproved.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPOApproved.Name = "chkPOApproved";
            this.chkPOApproved.Size = new System.Drawing.Size(142, 20);
            this.chkPOApproved.TabIndex = 2;
            this.chkPOApproved.Text = "Approved by Default";
            this.chkPOApproved.UseVisualStyleBackColor = true;
            // 
            // pgRO
            // 
            this.pgRO.Controls.Add(this.chkROCopyRemark);
            this.pgRO.Controls.Add(this.ucDefaultRO);
            this.pgRO.Location = new System.Drawing.Point(4, 25);
            this.pgRO.Name = "pgRO";
            this.pgRO.Padding = new System.Windows.Forms.Padding(3);
            this.pgRO.Size = new System.Drawing.Size(955, 507);
            this.pgRO.TabIndex = 1;
            this.pgRO.Text = "Receive Order";
            this.pgRO.UseVisualStyleBackColor = true;
            // 
            // chkROCopyRemark
            // 
            this.chkROCopyRemark.AutoSize = true;
            this.chkROCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkROCopyRemark.Location = new System.Drawing.Point(327, 436);
            this.chkROCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkROCopyRemark.Name = "chkROCopyRemark";
            this.chkROCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkROCopyRemark.TabIndex = 5;
            this.chkROCopyRemark.Text = "Copy Remark For New Row";
            this.chkROCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultRO
            // 
            this.ucDefaultRO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultRO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultRO.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultRO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultRO.Name = "ucDefaultRO";
            this.ucDefaultRO.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultRO.TabIndex = 0;
            // 
            // pgSI
            // 
            this.pgSI.Controls.Add(this.chkSICopyRemark);
            this.pgSI.Controls.Add(this.ucDefaultSI);
            this.pgSI.Location = new System.Drawing.Point(4, 25);
            this.pgSI.Name = "pgSI";
            this.pgSI.Padding = new System.Windows.Forms.Padding(3);
            this.pgSI.Size = new System.Drawing.Size(955, 507);
            this.pgSI.TabIndex = 2;
            this.pgSI.Text = "Supplier Invoice";
            this.pgSI.UseVisualStyleBackColor = true;
            // 
            // chkSICopyRemark
            // 
            this.chkSICopyRemark.AutoSize = true;
            this.chkSICopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSICopyRemark.Location = new System.Drawing.Point(325, 436);
            this.chkSICopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSICopyRemark.Name = "chkSICopyRemark";
            this.chkSICopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkSICopyRemark.TabIndex = 5;
            this.chkSICopyRemark.Text = "Copy Remark For New Row";
            this.chkSICopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultSI
            // 
            this.ucDefaultSI.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultSI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultSI.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultSI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultSI.Name = "ucDefaultSI";
            this.ucDefaultSI.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultSI.TabIndex = 0;
            // 
            // pgSD
            // 
            this.pgSD.Controls.Add(this.chkSDCopyRemark);
            this.pgSD.Controls.Add(this.ucDefaultSD);
            this.pgSD.Location = new System.Drawing.Point(4, 25);
            this.pgSD.Name = "pgSD";
            this.pgSD.Padding = new System.Windows.Forms.Padding(3);
            this.pgSD.Size = new System.Drawing.Size(955, 507);
            this.pgSD.TabIndex = 4;
            this.pgSD.Text = "Supplier Debit Note";
            this.pgSD.UseVisualStyleBackColor = true;
            // 
            // chkSDCopyRemark
            // 
            this.chkSDCopyRemark.AutoSize = true;
            this.chkSDCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSDCopyRemark.Location = new System.Drawing.Point(328, 436);
            this.chkSDCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSDCopyRemark.Name = "chkSDCopyRemark";
            this.chkSDCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkSDCopyRemark.TabIndex = 5;
            this.chkSDCopyRemark.Text = "Copy Remark For New Row";
            this.chkSDCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultSD
            // 
            this.ucDefaultSD.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultSD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultSD.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultSD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultSD.Name = "ucDefaultSD";
            this.ucDefaultSD.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultSD.TabIndex = 0;
            // 
            // pgSC
            // 
            this.pgSC.Controls.Add(this.chkSCCopyRemark);
            this.pgSC.Controls.Add(this.ucDefaultSC);
            this.pgSC.Location = new System.Drawing.Point(4, 25);
            this.pgSC.Name = "pgSC";
            this.pgSC.Padding = new System.Windows.Forms.Padding(3);
            this.pgSC.Size = new System.Drawing.Size(955, 507);
            this.pgSC.TabIndex = 5;
            this.pgSC.Text = "Supplier Credit Note";
            this.pgSC.UseVisualStyleBackColor = true;
            // 
            // chkSCCopyRemark
            // 
            this.chkSCCopyRemark.AutoSize = true;
            this.chkSCCopyRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSCCopyRemark.Location = new System.Drawing.Point(327, 436);
            this.chkSCCopyRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSCCopyRemark.Name = "chkSCCopyRemark";
            this.chkSCCopyRemark.Size = new System.Drawing.Size(184, 20);
            this.chkSCCopyRemark.TabIndex = 5;
            this.chkSCCopyRemark.Text = "Copy Remark For New Row";
            this.chkSCCopyRemark.UseVisualStyleBackColor = true;
            // 
            // ucDefaultSC
            // 
            this.ucDefaultSC.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultSC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultSC.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultSC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultSC.Name = "ucDefaultSC";
            this.ucDefaultSC.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultSC.TabIndex = 0;
            // 
            // pgPV
            // 
            this.pgPV.Controls.Add(this.ucDefaultPV);
            this.pgPV.Controls.Add(this.lblNum);
            this.pgPV.Controls.Add(this.chkReplace);
            this.pgPV.Controls.Add(this.chkExist);
            this.pgPV.Controls.Add(this.chkPVRemark);
            this.pgPV.Controls.Add(this.chkPVBearer);
            this.pgPV.Controls.Add(this.chkPVAC);
            this.pgPV.Location = new System.Drawing.Point(4, 25);
            this.pgPV.Name = "pgPV";
            this.pgPV.Padding = new System.Windows.Forms.Padding(3);
            this.pgPV.Size = new System.Drawing.Size(955, 507);
            this.pgPV.TabIndex = 6;
            this.pgPV.Text = "Payment";
            this.pgPV.UseVisualStyleBackColor = true;
            // 
            // ucDefaultPV
            // 
            this.ucDefaultPV.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultPV.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultPV.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultPV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultPV.Name = "ucDefaultPV";
            this.ucDefaultPV.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultPV.TabIndex = 0;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.BackColor = System.Drawing.Color.Transparent;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(267, 435);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(74, 16);
            this.lblNum.TabIndex = 4;
            this.lblNum.Text = "Cheque No.";
            // 
            // chkReplace
            // 
            this.chkReplace.AutoSize = true;
            this.chkReplace.BackColor = System.Drawing.Color.Transparent;
            this.chkReplace.Location = new System.Drawing.Point(270, 475);
            this.chkReplace.Name = "chkReplace";
            this.chkReplace.Size = new System.Drawing.Size(169, 20);
            this.chkReplace.TabIndex = 6;
            this.chkReplace.Text = "Do not replace reference";
            this.chkReplace.UseVisualStyleBackColor = false;
            // 
            // chkExist
            // 
            this.chkExist.AutoSize = true;
            this.chkExist.BackColor = System.Drawing.Color.Transparent;
            this.chkExist.Location = new System.Drawing.Point(270, 455);
            this.chkExist.Name = "chkExist";
            this.chkExist.Size = new System.Drawing.Size(192, 20);
            this.chkExist.TabIndex = 5;
            this.chkExist.Text = "Do not issue new cheque no.";
            this.chkExist.UseVisualStyleBackColor = false;
            // 
            // chkPVRemark
            // 
            this.chkPVRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPVRemark.AutoSize = true;
            this.chkPVRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPVRemark.Location = new System.Drawing.Point(15, 485);
            this.chkPVRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPVRemark.Name = "chkPVRemark";
            this.chkPVRemark.Size = new System.Drawing.Size(71, 20);
            this.chkPVRemark.TabIndex = 3;
            this.chkPVRemark.Text = "Remark";
            this.chkPVRemark.UseVisualStyleBackColor = true;
            // 
            // chkPVBearer
            // 
            this.chkPVBearer.AutoSize = true;
            this.chkPVBearer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPVBearer.Location = new System.Drawing.Point(15, 460);
            this.chkPVBearer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPVBearer.Name = "chkPVBearer";
            this.chkPVBearer.Size = new System.Drawing.Size(65, 20);
            this.chkPVBearer.TabIndex = 2;
            this.chkPVBearer.Text = "Bearer";
            this.chkPVBearer.UseVisualStyleBackColor = true;
            // 
            // chkPVAC
            // 
            this.chkPVAC.AutoSize = true;
            this.chkPVAC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPVAC.Location = new System.Drawing.Point(15, 435);
            this.chkPVAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPVAC.Name = "chkPVAC";
            this.chkPVAC.Size = new System.Drawing.Size(115, 20);
            this.chkPVAC.TabIndex = 1;
            this.chkPVAC.Text = "A/C Payee Only";
            this.chkPVAC.UseVisualStyleBackColor = true;
            // 
            // pgPC
            // 
            this.pgPC.Controls.Add(this.ucDefaultPC);
            this.pgPC.Location = new System.Drawing.Point(4, 25);
            this.pgPC.Name = "pgPC";
            this.pgPC.Padding = new System.Windows.Forms.Padding(3);
            this.pgPC.Size = new System.Drawing.Size(955, 507);
            this.pgPC.TabIndex = 3;
            this.pgPC.Text = "Petty Cash";
            this.pgPC.UseVisualStyleBackColor = true;
            // 
            // ucDefaultPC
            // 
            this.ucDefaultPC.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDefaultPC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDefaultPC.Location = new System.Drawing.Point(3, 3);
            this.ucDefaultPC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucDefaultPC.Name = "ucDefaultPC";
            this.ucDefaultPC.Size = new System.Drawing.Size(949, 425);
            this.ucDefaultPC.TabIndex = 0;
            // 
            // pgOther
            // 
            this.pgOther.Controls.Add(this.chkWarningTax);
            this.pgOther.Controls.Add(this.chkInterface);
            this.pgOther.Controls.Add(this.label7);
            this.pgOther.Controls.Add(this.chkSearch);
            this.pgOther.Controls.Add(this.panel2);
            this.pgOther.Controls.Add(this.cboTax);
            this.pgOther.Controls.Add(this.chkDefaultTax);
            this.pgOther.Controls.Add(this.panel1);
            this.pgOther.Location = new System.Drawing.Point(4, 25);
            this.pgOther.Name = "pgOther";
            this.pgOther.Padding = new System.Windows.Forms.Padding(3);
            this.pgOther.Size = new System.Drawing.Size(969, 544);
            this.pgOther.TabIndex = 4;
            this.pgOther.Text = "Others";
            this.pgOther.UseVisualStyleBackColor = true;
            // 
            // chkWarningTax
            // 
            this.chkWarningTax.AutoSize = true;
            this.chkWarningTax.Location = new System.Drawing.Point(16, 383);
            this.chkWarningTax.Name = "chkWarningTax";
            this.chkWarningTax.Size = new System.Drawing.Size(240, 20);
            this.chkWarningTax.TabIndex = 3;
            this.chkWarningTax.Text = "Check For Tax Different From Default";
            this.chkWarningTax.UseVisualStyleBackColor = true;
            // 
            // chkInterface
            // 
            this.chkInterface.AutoSize = true;
            this.chkInterface.Location = new System.Drawing.Point(16, 508);
            this.chkInterface.Name = "chkInterface";
            this.chkInterface.Size = new System.Drawing.Size(283, 20);
            this.chkInterface.TabIndex = 6;
            this.chkInterface.Text = "Hide Interface that has imported successfully";
            this.chkInterface.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label7.Location = new System.Drawing.Point(13, 433);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(192, 64);
            this.label7.TabIndex = 5;
            this.label7.Text = "For example:\r\n- \"s*d\" finds \"sad\" and \"started\"\r\n- \"st*\" finds \"start\" and \"step\"\r\n- \"*st\" finds \"fast\" and \"feast\"";
            // 
            // chkSearch
            // 
            this.chkSearch.AutoSize = true;
            this.chkSearch.Location = new System.Drawing.Point(16, 413);
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.Size = new System.Drawing.Size(328, 20);
            this.chkSearch.TabIndex = 4;
            this.chkSearch.Text = " Use Precise Search With Wildcard (*) (Report Only)";
            this.chkSearch.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtPDSubject);
            this.panel2.Controls.Add(this.cboPDRun);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboPDCurrency);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(326, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(310, 239);
            this.panel2.TabIndex = 7;
            // 
            // txtPDSubject
            // 
            this.txtPDSubject.AcceptsTab = true;
            this.txtPDSubject.Location = new System.Drawing.Point(85, 62);
            this.txtPDSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPDSubject.MaxLength = 50;
            this.txtPDSubject.Name = "txtPDSubject";
            this.txtPDSubject.Size = new System.Drawing.Size(211, 23);
            this.txtPDSubject.TabIndex = 4;
            this.txtPDSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPDSubject.TextForeColor = System.Drawing.Color.Empty;
            this.txtPDSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPDSubject.WaterMarkText = "";
            // 
            // cboPDRun
            // 
            this.cboPDRun.FormattingEnabled = true;
            this.cboPDRun.Location = new System.Drawing.Point(85, 97);
            this.cboPDRun.Name = "cboPDRun";
            this.cboPDRun.Size = new System.Drawing.Size(183, 24);
            this.cboPDRun.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label5.Location = new System.Drawing.Point(3, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Running No.:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.Location = new System.Drawing.Point(3, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Subject:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.Location = new System.Drawing.Point(3, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Currency:";
            // 
            // cboPDCurrency
            // 
            this.cboPDCurrency.FormattingEnabled = true;
            this.cboPDCurrency.Location = new System.Drawing.Point(85, 27);
            this.cboPDCurrency.Name = "cboPDCurrency";
            this.cboPDCurrency.Size = new System.Drawing.Size(183, 24);
            this.cboPDCurrency.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline);
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Payroll Import";
            // 
            // cboTax
            // 
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(239, 348);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(97, 24);
            this.cboTax.TabIndex = 2;
            // 
            // chkDefaultTax
            // 
            this.chkDefaultTax.AutoSize = true;
            this.chkDefaultTax.Location = new System.Drawing.Point(16, 343);
            this.chkDefaultTax.Name = "chkDefaultTax";
            this.chkDefaultTax.Size = new System.Drawing.Size(217, 36);
            this.chkDefaultTax.TabIndex = 1;
            this.chkDefaultTax.Text = " Always use following tax code \r\n as default for all sales document";
            this.chkDefaultTax.UseVisualStyleBackColor = true;
            this.chkDefaultTax.Click += new System.EventHandler(this.chkDefaultTax_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboBankReconFooterImage);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cboReconLayout);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label135);
            this.panel1.Controls.Add(this.btnJEDocument);
            this.panel1.Controls.Add(this.btnSOADocument);
            this.panel1.Controls.Add(this.label144);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 331);
            this.panel1.TabIndex = 0;
            // 
            // cboBankReconFooterImage
            // 
            this.cboBankReconFooterImage.FormattingEnabled = true;
            this.cboBankReconFooterImage.Location = new System.Drawing.Point(6, 302);
            this.cboBankReconFooterImage.Name = "cboBankReconFooterImage";
            this.cboBankReconFooterImage.Size = new System.Drawing.Size(283, 24);
            this.cboBankReconFooterImage.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label8.Location = new System.Drawing.Point(3, 282);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(123, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "Bank Recon Image :";
            // 
            // cboReconLayout
            // 
            this.cboReconLayout.FormattingEnabled = true;
            this.cboReconLayout.Location = new System.Drawing.Point(6, 255);
            this.cboReconLayout.Name = "cboReconLayout";
            this.cboReconLayout.Size = new System.Drawing.Size(183, 24);
            this.cboReconLayout.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label6.Location = new System.Drawing.Point(3, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Bank Recon:";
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
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label135.Location = new System.Drawing.Point(3, 25);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(87, 16);
            this.label135.TabIndex = 1;
            this.label135.Text = "Journal Entry:";
            // 
            // btnJEDocument
            // 
            this.btnJEDocument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJEDocument.ImageDisabled = "LayoutBigDisabled";
            this.btnJEDocument.ImageMouseEnter = "LayoutBigRO";
            this.btnJEDocument.ImageMouseLeave = "LayoutBig";
            this.btnJEDocument.Location = new System.Drawing.Point(6, 45);
            this.btnJEDocument.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnJEDocument.Name = "btnJEDocument";
            this.btnJEDocument.Size = new System.Drawing.Size(80, 80);
            this.btnJEDocument.TabIndex = 2;
            this.btnJEDocument.Text = "Layout";
            this.btnJEDocument.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJEDocument.UseVisualStyleBackColor = true;
            this.btnJEDocument.Click += new System.EventHandler(this.btnJEDocument_Click);
            // 
            // btnSOADocument
            // 
            this.btnSOADocument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSOADocument.ImageDisabled = "LayoutBigDisabled";
            this.btnSOADocument.ImageMouseEnter = "LayoutBigRO";
            this.btnSOADocument.ImageMouseLeave = "LayoutBig";
            this.btnSOADocument.Location = new System.Drawing.Point(6, 150);
            this.btnSOADocument.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSOADocument.Name = "btnSOADocument";
            this.btnSOADocument.Size = new System.Drawing.Size(80, 80);
            this.btnSOADocument.TabIndex = 4;
            this.btnSOADocument.Text = "Layout";
            this.btnSOADocument.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSOADocument.UseVisualStyleBackColor = true;
            this.btnSOADocument.Click += new System.EventHandler(this.btnSOADocument_Click);
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label144.Location = new System.Drawing.Point(3, 130);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(136, 16);
            this.label144.TabIndex = 3;
            this.label144.Text = "Statement of Account:";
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
            // frmDefaultReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.tabDefault);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MinimizeBox = false;
            this.Name = "frmDefaultReg";
            this.ShowIcon = false;
            this.Text = "Default Setting Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabDefault.ResumeLayout(false);
            this.pgAR.ResumeLayout(false);
            this.tabAR.ResumeLayout(false);
            this.pgQO.ResumeLayout(false);
            this.pgQO.PerformLayout();
            this.pgDO.ResumeLayout(false);
            this.pgDO.PerformLayout();
            this.pgPI.ResumeLayout(false);
            this.pgPI.PerformLayout();
            this.pgIV.ResumeLayout(false);
            this.pgIV.PerformLayout();
            this.pgDN.ResumeLayout(false);
            this.pgDN.PerformLayout();
            this.pgCN.ResumeLayout(false);
            this.pgCN.PerformLayout();
            this.pgRV.ResumeLayout(false);
            this.pgAP.ResumeLayout(false);
            this.tabAP.ResumeLayout(false);
            this.pgPO.ResumeLayout(false);
            this.pgPO.PerformLayout();
            this.pgRO.ResumeLayout(false);
            this.pgRO.PerformLayout();
            this.pgSI.ResumeLayout(false);
            this.pgSI.PerformLayout();
            this.pgSD.ResumeLayout(false);
            this.pgSD.PerformLayout();
            this.pgSC.ResumeLayout(false);
            this.pgSC.PerformLayout();
            this.pgPV.ResumeLayout(false);
            this.pgPV.PerformLayout();
            this.pgPC.ResumeLayout(false);
            this.pgOther.ResumeLayout(false);
            this.pgOther.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccButton btnEdit;
        private JALRABEX.Utility.ccButton btnSave;
        private JALRABEX.Utility.ccButton btnUndo;
        private System.Windows.Forms.TabPage pgProperties;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private System.Windows.Forms.TabPage pgAP;
        private JALRABEX.Utility.ccTabControl tabAP;
        private System.Windows.Forms.TabPage pgPO;
        private System.Windows.Forms.TabPage pgRO;
        private System.Windows.Forms.TabPage pgSI;
        private System.Windows.Forms.TabPage pgSD;
        private System.Windows.Forms.TabPage pgSC;
        private System.Windows.Forms.TabPage pgPV;
        private System.Windows.Forms.TabPage pgPC;
        private System.Windows.Forms.TabPage pgAR;
        private JALRABEX.Utility.ccTabControl tabDefault;
        private JALRABEX.Utility.ccCheckBox chkPOClose;
        private JALRABEX.Utility.ccCheckBox chkPOContract;
        private JALRABEX.Utility.ccCheckBox chkPOApproved;
        private JALRABEX.Utility.ccCheckBox chkPOInvoice;
        private JALRABEX.Utility.ccCheckBox chkPVRemark;
        private JALRABEX.Utility.ccCheckBox chkPVBearer;
        private JALRABEX.Utility.ccCheckBox chkPVAC;
        private System.Windows.Forms.TabPage pgOther;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label135;
        private JALRABEX.Utility.ccTabControl tabAR;
        private System.Windows.Forms.TabPage pgQO;
        private JALRABEX.Utility.ccCheckBox chkQOInvoice;
        private JALRABEX.Utility.ccCheckBox chkQOClose;
        private JALRABEX.Utility.ccCheckBox chkQOContract;
        private JALRABEX.Utility.ccCheckBox chkQOApproved;
        private System.Windows.Forms.TabPage pgDO;
        private System.Windows.Forms.TabPage pgPI;
        private System.Windows.Forms.TabPage pgIV;
        private JALRABEX.Utility.ccComboBox cboIVMode;
        private System.Windows.Forms.Label lblMode;
        private JALRABEX.Utility.ccCheckBox chkCash;
        private System.Windows.Forms.TabPage pgDN;
        private System.Windows.Forms.TabPage pgCN;
        private System.Windows.Forms.TabPage pgRV;
        private JALRABEX.Utility.ccButton btnJEDocument;
        private JALRABEX.Utility.ccButton btnSOADocument;
        private System.Windows.Forms.CheckBox chkReplace;
        private System.Windows.Forms.CheckBox chkExist;
        private System.Windows.Forms.Label lblNum;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultQO;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultDO;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultPI;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultIV;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultDN;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultCN;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultPO;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultRO;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultSI;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultSD;
        private JALRABEX.Utility.ucDefaultDocument ucDefaultSC;
        private JALRABEX.Utility.ucDefaultVoucher ucDefaultRV;
        private JALRABEX.Utility.ucDefaultVoucher ucDefaultPV;
        private JALRABEX.Utility.ucDefaultVoucher ucDefaultPC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccComboBox cboTax;
        private JALRABEX.Utility.ccCheckBox chkDefaultTax;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccComboBox cboPDCurrency;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtPDSubject;
        private JALRABEX.Utility.ccComboBox cboPDRun;
        private System.Windows.Forms.Label label5;
        private JALRABEX.Utility.ccComboBox cboReconLayout;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccCheckBox chkSearch;
        private JALRABEX.Utility.ccCheckBox chkInterface;
        private JALRABEX.Utility.ccCheckBox chkWarningTax;
        private JALRABEX.Utility.ccComboBox cboBankReconFooterImage;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccCheckBox chkHidePrice;
        private JALRABEX.Utility.ccCheckBox chkQOCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkDOCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkPICopyRemark;
        private JALRABEX.Utility.ccCheckBox chkIVCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkDNCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkCNCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkPOCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkROCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkSICopyRemark;
        private JALRABEX.Utility.ccCheckBox chkSDCopyRemark;
        private JALRABEX.Utility.ccCheckBox chkSCCopyRemark;
    }
}
