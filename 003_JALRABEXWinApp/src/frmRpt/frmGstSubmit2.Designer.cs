using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmRpt
{
    partial class frmGstSubmit2 : ccForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGstSubmit2));
            this.cboRange = new JALRABEX.Utility.ccComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lblStatusResult = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblTaxRef = new System.Windows.Forms.Label();
            this.lblGSTReg = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTaxNo = new JALRABEX.Utility.ccTextBox();
            this.txtGstNo = new JALRABEX.Utility.ccTextBox();
            this.txtPeriod = new JALRABEX.Utility.ccTextBox();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tabF5 = new JALRABEX.Utility.ccTabControl();
            this.pgSupplies = new System.Windows.Forms.TabPage();
            this.lblBox04 = new System.Windows.Forms.Label();
            this.lblBox03 = new System.Windows.Forms.Label();
            this.lblBox02 = new System.Windows.Forms.Label();
            this.lblBox01 = new System.Windows.Forms.Label();
            this.txtBox04 = new JALRABEX.Utility.ccTextBox();
            this.lblTS = new System.Windows.Forms.Label();
            this.txtBox03 = new JALRABEX.Utility.ccTextBox();
            this.lblES = new System.Windows.Forms.Label();
            this.txtBox02 = new JALRABEX.Utility.ccTextBox();
            this.lblZR = new System.Windows.Forms.Label();
            this.txtBox01 = new JALRABEX.Utility.ccTextBox();
            this.lblSR = new System.Windows.Forms.Label();
            this.pgPurchases = new System.Windows.Forms.TabPage();
            this.lblBox05 = new System.Windows.Forms.Label();
            this.txtBox05 = new JALRABEX.Utility.ccTextBox();
            this.lblTP = new System.Windows.Forms.Label();
            this.pgTaxes = new System.Windows.Forms.TabPage();
            this.lblBox08 = new System.Windows.Forms.Label();
            this.txtBox08 = new JALRABEX.Utility.ccTextBox();
            this.lblPayable = new System.Windows.Forms.Label();
            this.lblEqual = new System.Windows.Forms.Label();
            this.lblBox07 = new System.Windows.Forms.Label();
            this.txtBox07 = new JALRABEX.Utility.ccTextBox();
            this.lblIT = new System.Windows.Forms.Label();
            this.lblLess = new System.Windows.Forms.Label();
            this.lblBox06 = new System.Windows.Forms.Label();
            this.txtBox06 = new JALRABEX.Utility.ccTextBox();
            this.lblOT = new System.Windows.Forms.Label();
            this.pgScheme = new System.Windows.Forms.TabPage();
            this.lblBox09 = new System.Windows.Forms.Label();
            this.txtBox09 = new JALRABEX.Utility.ccTextBox();
            this.lblScheme = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pgReason = new System.Windows.Forms.TabPage();
            this.txtReason03 = new JALRABEX.Utility.ccTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtReason02 = new JALRABEX.Utility.ccTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtReason01 = new JALRABEX.Utility.ccTextBox();
            this.chkReason03 = new JALRABEX.Utility.ccCheckBox();
            this.chkCredit03 = new JALRABEX.Utility.ccCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkReason02 = new JALRABEX.Utility.ccCheckBox();
            this.chkCredit02 = new JALRABEX.Utility.ccCheckBox();
            this.chkRelief02 = new JALRABEX.Utility.ccCheckBox();
            this.chkRefund02 = new JALRABEX.Utility.ccCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkReason01 = new JALRABEX.Utility.ccCheckBox();
            this.chkRegister01 = new JALRABEX.Utility.ccCheckBox();
            this.chkRecovery01 = new JALRABEX.Utility.ccCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pgClaims = new System.Windows.Forms.TabPage();
            this.lblClaim = new System.Windows.Forms.Label();
            this.lblBox12 = new System.Windows.Forms.Label();
            this.txtBox12 = new JALRABEX.Utility.ccTextBox();
            this.pPre = new System.Windows.Forms.Panel();
            this.radPreNo = new System.Windows.Forms.RadioButton();
            this.radPreYes = new System.Windows.Forms.RadioButton();
            this.lblPreRegistration = new System.Windows.Forms.Label();
            this.lblBox11 = new System.Windows.Forms.Label();
            this.txtBox11 = new JALRABEX.Utility.ccTextBox();
            this.pBad = new System.Windows.Forms.Panel();
            this.radBadNo = new System.Windows.Forms.RadioButton();
            this.radBadYes = new System.Windows.Forms.RadioButton();
            this.lblBadDebt = new System.Windows.Forms.Label();
            this.lblBox10 = new System.Windows.Forms.Label();
            this.txtBox10 = new JALRABEX.Utility.ccTextBox();
            this.pRefund = new System.Windows.Forms.Panel();
            this.radRefundNo = new System.Windows.Forms.RadioButton();
            this.radRefundYes = new System.Windows.Forms.RadioButton();
            this.lblRefund = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pgRevenue = new System.Windows.Forms.TabPage();
            this.lblBox13 = new System.Windows.Forms.Label();
            this.txtBox13 = new JALRABEX.Utility.ccTextBox();
            this.lblRevenue = new System.Windows.Forms.Label();
            this.pgIGDS = new System.Windows.Forms.TabPage();
            this.txtBox17 = new JALRABEX.Utility.ccTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pIGDS = new System.Windows.Forms.Panel();
            this.radIGDSNo = new System.Windows.Forms.RadioButton();
            this.radIGDSYes = new System.Windows.Forms.RadioButton();
            this.lblIGDS = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblValueIGDS = new System.Windows.Forms.Label();
            this.txtBox16 = new JALRABEX.Utility.ccTextBox();
            this.lblTotalIGDS = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBox15 = new JALRABEX.Utility.ccTextBox();
            this.lblDerredIGDS = new System.Windows.Forms.Label();
            this.txtBox14 = new JALRABEX.Utility.ccTextBox();
            this.lblNetIGDS = new System.Windows.Forms.Label();
            this.pgDeclare = new System.Windows.Forms.TabPage();
            this.txtContactEmail = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblContactEmail = new System.Windows.Forms.Label();
            this.txtContactNum = new JALRABEX.Utility.ccTextBox();
            this.txtContactPerson = new JALRABEX.Utility.ccTextBox();
            this.txtDesignation = new JALRABEX.Utility.ccTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblContactNum = new System.Windows.Forms.Label();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.btnSubmit = new JALRABEX.Utility.ccButton();
            this.btnLogin = new JALRABEX.Utility.ccButton();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTrans = new JALRABEX.Utility.ccCheckBox();
            this.chkF5 = new JALRABEX.Utility.ccCheckBox();
            this.tabF5.SuspendLayout();
            this.pgSupplies.SuspendLayout();
            this.pgPurchases.SuspendLayout();
            this.pgTaxes.SuspendLayout();
            this.pgScheme.SuspendLayout();
            this.pgReason.SuspendLayout();
            this.pgClaims.SuspendLayout();
            this.pPre.SuspendLayout();
            this.pBad.SuspendLayout();
            this.pRefund.SuspendLayout();
            this.pgRevenue.SuspendLayout();
            this.pgIGDS.SuspendLayout();
            this.pIGDS.SuspendLayout();
            this.pgDeclare.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboRange
            // 
            this.cboRange.FormattingEnabled = true;
            this.cboRange.Location = new System.Drawing.Point(90, 9);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(220, 24);
            this.cboRange.TabIndex = 1;
            // 
            // lblRange
            // 
            this.lblRange.BackColor = System.Drawing.Color.Transparent;
            this.lblRange.Location = new System.Drawing.Point(10, 10);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(75, 23);
            this.lblRange.TabIndex = 0;
            this.lblRange.Text = "Date Range";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoad
            // 
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(320, 10);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.toolTip.SetToolTip(this.btnLoad, "Load GST Data");
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblStatusResult
            // 
            this.lblStatusResult.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusResult.Location = new System.Drawing.Point(366, 179);
            this.lblStatusResult.Name = "lblStatusResult";
            this.lblStatusResult.Size = new System.Drawing.Size(402, 23);
            this.lblStatusResult.TabIndex = 4;
            this.lblStatusResult.Text = "No Data";
            this.lblStatusResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompany
            // 
            this.lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblCompany.Location = new System.Drawing.Point(10, 105);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(130, 23);
            this.lblCompany.TabIndex = 5;
            this.lblCompany.Text = "Name";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTaxRef
            // 
            this.lblTaxRef.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxRef.Location = new System.Drawing.Point(10, 140);
            this.lblTaxRef.Name = "lblTaxRef";
            this.lblTaxRef.Size = new System.Drawing.Size(130, 23);
            this.lblTaxRef.TabIndex = 8;
            this.lblTaxRef.Text = "Tax Reference No.";
            this.lblTaxRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGSTReg
            // 
            this.lblGSTReg.BackColor = System.Drawing.Color.Transparent;
            this.lblGSTReg.Location = new System.Drawing.Point(420, 140);
            this.lblGSTReg.Name = "lblGSTReg";
            this.lblGSTReg.Size = new System.Drawing.Size(130, 23);
            this.lblGSTReg.TabIndex = 11;
            this.lblGSTReg.Text = "GST Registration No.";
            this.lblGSTReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPeriod
            // 
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Location = new System.Drawing.Point(10, 175);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(130, 23);
            this.lblPeriod.TabIndex = 14;
            this.lblPeriod.Text = "Period covered";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(145, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 23);
            this.label13.TabIndex = 9;
            this.label13.Text = ":";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(555, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 23);
            this.label14.TabIndex = 12;
            this.label14.Text = ":";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(145, 175);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 23);
            this.label15.TabIndex = 15;
            this.label15.Text = ":";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTaxNo
            // 
            this.txtTaxNo.AcceptsTab = true;
            this.txtTaxNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxNo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxNo.Location = new System.Drawing.Point(160, 140);
            this.txtTaxNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTaxNo.MaxLength = 50;
            this.txtTaxNo.Name = "txtTaxNo";
            this.txtTaxNo.ReadOnly = true;
            this.txtTaxNo.Size = new System.Drawing.Size(200, 27);
            this.txtTaxNo.TabIndex = 10;
            this.txtTaxNo.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTaxNo.TextForeColor = System.Drawing.Color.Empty;
            this.txtTaxNo.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTaxNo.WaterMarkText = "";
            // 
            // txtGstNo
            // 
            this.txtGstNo.AcceptsTab = true;
            this.txtGstNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGstNo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGstNo.Location = new System.Drawing.Point(570, 140);
            this.txtGstNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtGstNo.MaxLength = 50;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.ReadOnly = true;
            this.txtGstNo.Size = new System.Drawing.Size(200, 27);
            this.txtGstNo.TabIndex = 13;
            this.txtGstNo.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtGstNo.TextForeColor = System.Drawing.Color.Empty;
            this.txtGstNo.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtGstNo.WaterMarkText = "";
            // 
            // txtPeriod
            // 
            this.txtPeriod.AcceptsTab = true;
            this.txtPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeriod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPeriod.Location = new System.Drawing.Point(160, 175);
            this.txtPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPeriod.MaxLength = 50;
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.ReadOnly = true;
            this.txtPeriod.Size = new System.Drawing.Size(200, 27);
            this.txtPeriod.TabIndex = 16;
            this.txtPeriod.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPeriod.TextForeColor = System.Drawing.Color.Empty;
            this.txtPeriod.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPeriod.WaterMarkText = "";
            // 
            // txtName
            // 
            this.txtName.AcceptsTab = true;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(160, 105);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(610, 27);
            this.txtName.TabIndex = 7;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(145, 105);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 23);
            this.label16.TabIndex = 6;
            this.label16.Text = ":";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabF5
            // 
            this.tabF5.Controls.Add(this.pgSupplies);
            this.tabF5.Controls.Add(this.pgPurchases);
            this.tabF5.Controls.Add(this.pgTaxes);
            this.tabF5.Controls.Add(this.pgScheme);
            this.tabF5.Controls.Add(this.pgReason);
            this.tabF5.Controls.Add(this.pgClaims);
            this.tabF5.Controls.Add(this.pgRevenue);
            this.tabF5.Controls.Add(this.pgIGDS);
            this.tabF5.Controls.Add(this.pgDeclare);
            this.tabF5.Location = new System.Drawing.Point(10, 210);
            this.tabF5.Name = "tabF5";
            this.tabF5.SelectedIndex = 0;
            this.tabF5.Size = new System.Drawing.Size(762, 305);
            this.tabF5.TabIndex = 17;
            // 
            // pgSupplies
            // 
            this.pgSupplies.Controls.Add(this.lblBox04);
            this.pgSupplies.Controls.Add(this.lblBox03);
            this.pgSupplies.Controls.Add(this.lblBox02);
            this.pgSupplies.Controls.Add(this.lblBox01);
            this.pgSupplies.Controls.Add(this.txtBox04);
            this.pgSupplies.Controls.Add(this.lblTS);
            this.pgSupplies.Controls.Add(this.txtBox03);
            this.pgSupplies.Controls.Add(this.lblES);
            this.pgSupplies.Controls.Add(this.txtBox02);
            this.pgSupplies.Controls.Add(this.lblZR);
            this.pgSupplies.Controls.Add(this.txtBox01);
            this.pgSupplies.Controls.Add(this.lblSR);
            this.pgSupplies.Location = new System.Drawing.Point(4, 25);
            this.pgSupplies.Name = "pgSupplies";
            this.pgSupplies.Padding = new System.Windows.Forms.Padding(3);
            this.pgSupplies.Size = new System.Drawing.Size(754, 276);
            this.pgSupplies.TabIndex = 0;
            this.pgSupplies.Text = "Supplies";
            this.pgSupplies.UseVisualStyleBackColor = true;
            // 
            // lblBox04
            // 
            this.lblBox04.BackColor = System.Drawing.Color.Transparent;
            this.lblBox04.Location = new System.Drawing.Point(675, 115);
            this.lblBox04.Name = "lblBox04";
            this.lblBox04.Size = new System.Drawing.Size(60, 23);
            this.lblBox04.TabIndex = 11;
            this.lblBox04.Text = ".00  (4)";
            this.lblBox04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBox03
            // 
            this.lblBox03.BackColor = System.Drawing.Color.Transparent;
            this.lblBox03.Location = new System.Drawing.Point(675, 80);
            this.lblBox03.Name = "lblBox03";
            this.lblBox03.Size = new System.Drawing.Size(60, 23);
            this.lblBox03.TabIndex = 8;
            this.lblBox03.Text = ".00  (3)";
            this.lblBox03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBox02
            // 
            this.lblBox02.BackColor = System.Drawing.Color.Transparent;
            this.lblBox02.Location = new System.Drawing.Point(675, 45);
            this.lblBox02.Name = "lblBox02";
            this.lblBox02.Size = new System.Drawing.Size(60, 23);
            this.lblBox02.TabIndex = 5;
            this.lblBox02.Text = ".00  (2)";
            this.lblBox02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBox01
            // 
            this.lblBox01.BackColor = System.Drawing.Color.Transparent;
            this.lblBox01.Location = new System.Drawing.Point(675, 10);
            this.lblBox01.Name = "lblBox01";
            this.lblBox01.Size = new System.Drawing.Size(60, 23);
            this.lblBox01.TabIndex = 2;
            this.lblBox01.Text = ".00  (1)";
            this.lblBox01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox04
            // 
            this.txtBox04.AcceptsTab = true;
            this.txtBox04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox04.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox04.Location = new System.Drawing.Point(475, 115);
            this.txtBox04.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox04.MaxLength = 50;
            this.txtBox04.Name = "txtBox04";
            this.txtBox04.ReadOnly = true;
            this.txtBox04.Size = new System.Drawing.Size(200, 27);
            this.txtBox04.TabIndex = 10;
            this.txtBox04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox04.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox04.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox04.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox04.WaterMarkText = "";
            // 
            // lblTS
            // 
            this.lblTS.BackColor = System.Drawing.Color.Transparent;
            this.lblTS.Location = new System.Drawing.Point(10, 115);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(400, 23);
            this.lblTS.TabIndex = 9;
            this.lblTS.Text = "Total value of (1) + (2) + (3)";
            this.lblTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox03
            // 
            this.txtBox03.AcceptsTab = true;
            this.txtBox03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox03.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox03.Location = new System.Drawing.Point(475, 80);
            this.txtBox03.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox03.MaxLength = 50;
            this.txtBox03.Name = "txtBox03";
            this.txtBox03.ReadOnly = true;
            this.txtBox03.Size = new System.Drawing.Size(200, 27);
            this.txtBox03.TabIndex = 7;
            this.txtBox03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox03.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox03.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox03.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox03.WaterMarkText = "";
            // 
            // lblES
            // 
            this.lblES.BackColor = System.Drawing.Color.Transparent;
            this.lblES.Location = new System.Drawing.Point(10, 80);
            this.lblES.Name = "lblES";
            this.lblES.Size = new System.Drawing.Size(400, 23);
            this.lblES.TabIndex = 6;
            this.lblES.Text = "Total value of exempt supplies";
            this.lblES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox02
            // 
            this.txtBox02.AcceptsTab = true;
            this.txtBox02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox02.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox02.Location = new System.Drawing.Point(475, 45);
            this.txtBox02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox02.MaxLength = 50;
            this.txtBox02.Name = "txtBox02";
            this.txtBox02.ReadOnly = true;
            this.txtBox02.Size = new System.Drawing.Size(200, 27);
            this.txtBox02.TabIndex = 4;
            this.txtBox02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox02.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox02.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox02.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox02.WaterMarkText = "";
            // 
            // lblZR
            // 
            this.lblZR.BackColor = System.Drawing.Color.Transparent;
            this.lblZR.Location = new System.Drawing.Point(10, 45);
            this.lblZR.Name = "lblZR";
            this.lblZR.Size = new System.Drawing.Size(400, 23);
            this.lblZR.TabIndex = 3;
            this.lblZR.Text = "Total value of zero-rated supplies";
            this.lblZR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox01
            // 
            this.txtBox01.AcceptsTab = true;
            this.txtBox01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox01.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox01.Location = new System.Drawing.Point(475, 10);
            this.txtBox01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox01.MaxLength = 50;
            this.txtBox01.Name = "txtBox01";
            this.txtBox01.ReadOnly = true;
            this.txtBox01.Size = new System.Drawing.Size(200, 27);
            this.txtBox01.TabIndex = 1;
            this.txtBox01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox01.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox01.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox01.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox01.WaterMarkText = "";
            // 
            // lblSR
            // 
            this.lblSR.BackColor = System.Drawing.Color.Transparent;
            this.lblSR.Location = new System.Drawing.Point(10, 10);
            this.lblSR.Name = "lblSR";
            this.lblSR.Size = new System.Drawing.Size(400, 23);
            this.lblSR.TabIndex = 0;
            this.lblSR.Text = "Total value of standard-rated supplies";
            this.lblSR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgPurchases
            // 
            this.pgPurchases.Controls.Add(this.lblBox05);
            this.pgPurchases.Controls.Add(this.txtBox05);
            this.pgPurchases.Controls.Add(this.lblTP);
            this.pgPurchases.Location = new System.Drawing.Point(4, 25);
            this.pgPurchases.Name = "pgPurchases";
            this.pgPurchases.Padding = new System.Windows.Forms.Padding(3);
            this.pgPurchases.Size = new System.Drawing.Size(754, 276);
            this.pgPurchases.TabIndex = 1;
            this.pgPurchases.Text = "Purchases";
            this.pgPurchases.UseVisualStyleBackColor = true;
            // 
            // lblBox05
            // 
            this.lblBox05.BackColor = System.Drawing.Color.Transparent;
            this.lblBox05.Location = new System.Drawing.Point(675, 10);
            this.lblBox05.Name = "lblBox05";
            this.lblBox05.Size = new System.Drawing.Size(60, 23);
            this.lblBox05.TabIndex = 2;
            this.lblBox05.Text = ".00  (5)";
            this.lblBox05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox05
            // 
            this.txtBox05.AcceptsTab = true;
            this.txtBox05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox05.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox05.Location = new System.Drawing.Point(475, 10);
            this.txtBox05.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox05.MaxLength = 50;
            this.txtBox05.Name = "txtBox05";
            this.txtBox05.ReadOnly = true;
            this.txtBox05.Size = new System.Drawing.Size(200, 27);
            this.txtBox05.TabIndex = 1;
            this.txtBox05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox05.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox05.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox05.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox05.WaterMarkText = "";
            // 
            // lblTP
            // 
            this.lblTP.BackColor = System.Drawing.Color.Transparent;
            this.lblTP.Location = new System.Drawing.Point(10, 10);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(400, 23);
            this.lblTP.TabIndex = 0;
            this.lblTP.Text = "Total value of taxable purchases";
            this.lblTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgTaxes
            // 
            this.pgTaxes.Controls.Add(this.lblBox08);
            this.pgTaxes.Controls.Add(this.txtBox08);
            this.pgTaxes.Controls.Add(this.lblPayable);
            this.pgTaxes.Controls.Add(this.lblEqual);
            this.pgTaxes.Controls.Add(this.lblBox07);
            this.pgTaxes.Controls.Add(this.txtBox07);
            this.pgTaxes.Controls.Add(this.lblIT);
            this.pgTaxes.Controls.Add(this.lblLess);
            this.pgTaxes.Controls.Add(this.lblBox06);
            this.pgTaxes.Controls.Add(this.txtBox06);
            this.pgTaxes.Controls.Add(this.lblOT);
            this.pgTaxes.Location = new System.Drawing.Point(4, 25);
            this.pgTaxes.Name = "pgTaxes";
            this.pgTaxes.Padding = new System.Windows.Forms.Padding(3);
            this.pgTaxes.Size = new System.Drawing.Size(754, 276);
            this.pgTaxes.TabIndex = 2;
            this.pgTaxes.Text = "Taxes";
            this.pgTaxes.UseVisualStyleBackColor = true;
            // 
            // lblBox08
            // 
            this.lblBox08.BackColor = System.Drawing.Color.Transparent;
            this.lblBox08.Location = new System.Drawing.Point(675, 120);
            this.lblBox08.Name = "lblBox08";
            this.lblBox08.Size = new System.Drawing.Size(60, 23);
            this.lblBox08.TabIndex = 10;
            this.lblBox08.Text = "(8)";
            this.lblBox08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox08
            // 
            this.txtBox08.AcceptsTab = true;
            this.txtBox08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox08.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox08.Location = new System.Drawing.Point(475, 120);
            this.txtBox08.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox08.MaxLength = 50;
            this.txtBox08.Name = "txtBox08";
            this.txtBox08.ReadOnly = true;
            this.txtBox08.Size = new System.Drawing.Size(200, 27);
            this.txtBox08.TabIndex = 9;
            this.txtBox08.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox08.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox08.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox08.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox08.WaterMarkText = "";
            // 
            // lblPayable
            // 
            this.lblPayable.BackColor = System.Drawing.Color.Transparent;
            this.lblPayable.Location = new System.Drawing.Point(10, 120);
            this.lblPayable.Name = "lblPayable";
            this.lblPayable.Size = new System.Drawing.Size(400, 23);
            this.lblPayable.TabIndex = 8;
            this.lblPayable.Text = "Net GST to be paid to IRAS";
            this.lblPayable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEqual
            // 
            this.lblEqual.BackColor = System.Drawing.Color.Transparent;
            this.lblEqual.Location = new System.Drawing.Point(10, 100);
            this.lblEqual.Name = "lblEqual";
            this.lblEqual.Size = new System.Drawing.Size(400, 23);
            this.lblEqual.TabIndex = 7;
            this.lblEqual.Text = "Equal:";
            this.lblEqual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBox07
            // 
            this.lblBox07.BackColor = System.Drawing.Color.Transparent;
            this.lblBox07.Location = new System.Drawing.Point(675, 65);
            this.lblBox07.Name = "lblBox07";
            this.lblBox07.Size = new System.Drawing.Size(60, 23);
            this.lblBox07.TabIndex = 6;
            this.lblBox07.Text = "(7)";
            this.lblBox07.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox07
            // 
            this.txtBox07.AcceptsTab = true;
            this.txtBox07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox07.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox07.Location = new System.Drawing.Point(475, 65);
            this.txtBox07.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox07.MaxLength = 50;
            this.txtBox07.Name = "txtBox07";
            this.txtBox07.ReadOnly = true;
            this.txtBox07.Size = new System.Drawing.Size(200, 27);
            this.txtBox07.TabIndex = 5;
            this.txtBox07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox07.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox07.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox07.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox07.WaterMarkText = "";
            // 
            // lblIT
            // 
            this.lblIT.BackColor = System.Drawing.Color.Transparent;
            this.lblIT.Location = new System.Drawing.Point(10, 65);
            this.lblIT.Name = "lblIT";
            this.lblIT.Size = new System.Drawing.Size(400, 23);
            this.lblIT.TabIndex = 4;
            this.lblIT.Text = "Input tax and refunds claimed";
            this.lblIT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLess
            // 
            this.lblLess.BackColor = System.Drawing.Color.Transparent;
            this.lblLess.Location = new System.Drawing.Point(10, 45);
            this.lblLess.Name = "lblLess";
            this.lblLess.Size = new System.Drawing.Size(400, 23);
            this.lblLess.TabIndex = 3;
            this.lblLess.Text = "Less:";
            this.lblLess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBox06
            // 
            this.lblBox06.BackColor = System.Drawing.Color.Transparent;
            this.lblBox06.Location = new System.Drawing.Point(675, 10);
            this.lblBox06.Name = "lblBox06";
            this.lblBox06.Size = new System.Drawing.Size(60, 23);
            this.lblBox06.TabIndex = 2;
            this.lblBox06.Text = "(6)";
            this.lblBox06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox06
            // 
            this.txtBox06.AcceptsTab = true;
            this.txtBox06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox06.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox06.Location = new System.Drawing.Point(475, 6);
            this.txtBox06.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox06.MaxLength = 50;
            this.txtBox06.Name = "txtBox06";
            this.txtBox06.ReadOnly = true;
            this.txtBox06.Size = new System.Drawing.Size(200, 27);
            this.txtBox06.TabIndex = 1;
            this.txtBox06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox06.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox06.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox06.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox06.WaterMarkText = "";
            // 
            // lblOT
            // 
            this.lblOT.BackColor = System.Drawing.Color.Transparent;
            this.lblOT.Location = new System.Drawing.Point(10, 10);
            this.lblOT.Name = "lblOT";
            this.lblOT.Size = new System.Drawing.Size(400, 23);
            this.lblOT.TabIndex = 0;
            this.lblOT.Text = "Output tax due";
            this.lblOT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgScheme
            // 
            this.pgScheme.Controls.Add(this.lblBox09);
            this.pgScheme.Controls.Add(this.txtBox09);
            this.pgScheme.Controls.Add(this.lblScheme);
            this.pgScheme.Controls.Add(this.label5);
            this.pgScheme.Location = new System.Drawing.Point(4, 25);
            this.pgScheme.Name = "pgScheme";
            this.pgScheme.Padding = new System.Windows.Forms.Padding(3);
            this.pgScheme.Size = new System.Drawing.Size(754, 276);
            this.pgScheme.TabIndex = 3;
            this.pgScheme.Text = "Scheme";
            this.pgScheme.UseVisualStyleBackColor = true;
            // 
            // lblBox09
            // 
            this.lblBox09.BackColor = System.Drawing.Color.Transparent;
            this.lblBox09.Location = new System.Drawing.Point(675, 45);
            this.lblBox09.Name = "lblBox09";
            this.lblBox09.Size = new System.Drawing.Size(60, 23);
            this.lblBox09.TabIndex = 3;
            this.lblBox09.Text = ".00  (9)";
            this.lblBox09.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox09
            // 
            this.txtBox09.AcceptsTab = true;
            this.txtBox09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox09.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox09.Location = new System.Drawing.Point(475, 45);
            this.txtBox09.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox09.MaxLength = 14;
            this.txtBox09.Name = "txtBox09";
            this.txtBox09.Size = new System.Drawing.Size(200, 27);
            this.txtBox09.TabIndex = 2;
            this.txtBox09.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox09.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox09.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox09.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox09.WaterMarkText = "";
            this.txtBox09.Validated += new System.EventHandler(this.txtBox09_Validated);
            // 
            // lblScheme
            // 
            this.lblScheme.BackColor = System.Drawing.Color.Transparent;
            this.lblScheme.Location = new System.Drawing.Point(10, 45);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new System.Drawing.Size(400, 23);
            this.lblScheme.TabIndex = 1;
            this.lblScheme.Text = "Total value of goods imported under this scheme";
            this.lblScheme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(10, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(725, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Applicable to Taxable Persons under Major Exporter Scheme / Approved 3rd Party Log" +
    "istics Company Scheme Only";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgReason
            // 
            this.pgReason.Controls.Add(this.txtReason03);
            this.pgReason.Controls.Add(this.label10);
            this.pgReason.Controls.Add(this.txtReason02);
            this.pgReason.Controls.Add(this.label9);
            this.pgReason.Controls.Add(this.label8);
            this.pgReason.Controls.Add(this.txtReason01);
            this.pgReason.Controls.Add(this.chkReason03);
            this.pgReason.Controls.Add(this.chkCredit03);
            this.pgReason.Controls.Add(this.label4);
            this.pgReason.Controls.Add(this.chkReason02);
            this.pgReason.Controls.Add(this.chkCredit02);
            this.pgReason.Controls.Add(this.chkRelief02);
            this.pgReason.Controls.Add(this.chkRefund02);
            this.pgReason.Controls.Add(this.label3);
            this.pgReason.Controls.Add(this.chkReason01);
            this.pgReason.Controls.Add(this.chkRegister01);
            this.pgReason.Controls.Add(this.chkRecovery01);
            this.pgReason.Controls.Add(this.label2);
            this.pgReason.Location = new System.Drawing.Point(4, 25);
            this.pgReason.Name = "pgReason";
            this.pgReason.Padding = new System.Windows.Forms.Padding(3);
            this.pgReason.Size = new System.Drawing.Size(754, 276);
            this.pgReason.TabIndex = 8;
            this.pgReason.Text = "Reasons";
            this.pgReason.UseVisualStyleBackColor = true;
            // 
            // txtReason03
            // 
            this.txtReason03.AcceptsTab = true;
            this.txtReason03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReason03.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason03.Location = new System.Drawing.Point(75, 240);
            this.txtReason03.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReason03.MaxLength = 200;
            this.txtReason03.Name = "txtReason03";
            this.txtReason03.Size = new System.Drawing.Size(670, 27);
            this.txtReason03.TabIndex = 17;
            this.txtReason03.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtReason03.TextForeColor = System.Drawing.Color.Empty;
            this.txtReason03.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtReason03.WaterMarkText = "";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(10, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 23);
            this.label10.TabIndex = 16;
            this.label10.Text = "Reason :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReason02
            // 
            this.txtReason02.AcceptsTab = true;
            this.txtReason02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReason02.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason02.Location = new System.Drawing.Point(75, 150);
            this.txtReason02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReason02.MaxLength = 200;
            this.txtReason02.Name = "txtReason02";
            this.txtReason02.Size = new System.Drawing.Size(670, 27);
            this.txtReason02.TabIndex = 12;
            this.txtReason02.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtReason02.TextForeColor = System.Drawing.Color.Empty;
            this.txtReason02.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtReason02.WaterMarkText = "";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(10, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 23);
            this.label9.TabIndex = 11;
            this.label9.Text = "Reason :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(10, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 23);
            this.label8.TabIndex = 4;
            this.label8.Text = "Reason :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReason01
            // 
            this.txtReason01.AcceptsTab = true;
            this.txtReason01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReason01.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason01.Location = new System.Drawing.Point(75, 60);
            this.txtReason01.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReason01.MaxLength = 200;
            this.txtReason01.Name = "txtReason01";
            this.txtReason01.Size = new System.Drawing.Size(670, 27);
            this.txtReason01.TabIndex = 5;
            this.txtReason01.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtReason01.TextForeColor = System.Drawing.Color.Empty;
            this.txtReason01.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtReason01.WaterMarkText = "";
            // 
            // chkReason03
            // 
            this.chkReason03.AutoSize = true;
            this.chkReason03.Location = new System.Drawing.Point(210, 215);
            this.chkReason03.Name = "chkReason03";
            this.chkReason03.Size = new System.Drawing.Size(111, 20);
            this.chkReason03.TabIndex = 15;
            this.chkReason03.Text = "Other Reasons";
            this.chkReason03.UseVisualStyleBackColor = true;
            this.chkReason03.Click += new System.EventHandler(this.chkReason03_Click);
            // 
            // chkCredit03
            // 
            this.chkCredit03.AutoSize = true;
            this.chkCredit03.Location = new System.Drawing.Point(13, 215);
            this.chkCredit03.Name = "chkCredit03";
            this.chkCredit03.Size = new System.Drawing.Size(97, 20);
            this.chkCredit03.TabIndex = 14;
            this.chkCredit03.Text = "Credit Notes";
            this.chkCredit03.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(735, 35);
            this.label4.TabIndex = 13;
            this.label4.Text = "Taxable purchases should include MES/3PL/Other Approved Schemes and therefore be g" +
    "reater than MES/3PL/Other Approved Schemes figures. Please indicate reasons by cl" +
    "icking on the following:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkReason02
            // 
            this.chkReason02.AutoSize = true;
            this.chkReason02.Location = new System.Drawing.Point(610, 125);
            this.chkReason02.Name = "chkReason02";
            this.chkReason02.Size = new System.Drawing.Size(111, 20);
            this.chkReason02.TabIndex = 10;
            this.chkReason02.Text = "Other Reasons";
            this.chkReason02.UseVisualStyleBackColor = true;
            this.chkReason02.Click += new System.EventHandler(this.chkReason02_Click);
            // 
            // chkCredit02
            // 
            this.chkCredit02.AutoSize = true;
            this.chkCredit02.Location = new System.Drawing.Point(410, 125);
            this.chkCredit02.Name = "chkCredit02";
            this.chkCredit02.Size = new System.Drawing.Size(97, 20);
            this.chkCredit02.TabIndex = 9;
            this.chkCredit02.Text = "Credit Notes";
            this.chkCredit02.UseVisualStyleBackColor = true;
            // 
            // chkRelief02
            // 
            this.chkRelief02.AutoSize = true;
            this.chkRelief02.Location = new System.Drawing.Point(210, 125);
            this.chkRelief02.Name = "chkRelief02";
            this.chkRelief02.Size = new System.Drawing.Size(114, 20);
            this.chkRelief02.TabIndex = 8;
            this.chkRelief02.Text = "Bad Debt Relief";
            this.chkRelief02.UseVisualStyleBackColor = true;
            // 
            // chkRefund02
            // 
            this.chkRefund02.AutoSize = true;
            this.chkRefund02.Location = new System.Drawing.Point(13, 125);
            this.chkRefund02.Name = "chkRefund02";
            this.chkRefund02.Size = new System.Drawing.Size(111, 20);
            this.chkRefund02.TabIndex = 7;
            this.chkRefund02.Text = "Tourist Refund";
            this.chkRefund02.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(735, 35);
            this.label3.TabIndex = 6;
            this.label3.Text = "Input tax and refunds claimed should be less than taxable purchases. Please indic" +
    "ate reasons by clicking on the following:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkReason01
            // 
            this.chkReason01.AutoSize = true;
            this.chkReason01.Location = new System.Drawing.Point(480, 35);
            this.chkReason01.Name = "chkReason01";
            this.chkReason01.Size = new System.Drawing.Size(111, 20);
            this.chkReason01.TabIndex = 3;
            this.chkReason01.Text = "Other Reasons";
            this.chkReason01.UseVisualStyleBackColor = true;
            this.chkReason01.Click += new System.EventHandler(this.chkReason01_Click);
            // 
            // chkRegister01
            // 
            this.chkRegister01.AutoSize = true;
            this.chkRegister01.Location = new System.Drawing.Point(210, 35);
            this.chkRegister01.Name = "chkRegister01";
            this.chkRegister01.Size = new System.Drawing.Size(225, 20);
            this.chkRegister01.TabIndex = 2;
            this.chkRegister01.Text = "GST Collected Prior to Registration";
            this.chkRegister01.UseVisualStyleBackColor = true;
            // 
            // chkRecovery01
            // 
            this.chkRecovery01.AutoSize = true;
            this.chkRecovery01.Location = new System.Drawing.Point(13, 35);
            this.chkRecovery01.Name = "chkRecovery01";
            this.chkRecovery01.Size = new System.Drawing.Size(180, 20);
            this.chkRecovery01.TabIndex = 1;
            this.chkRecovery01.Text = "GST on Bad Debt Recovery";
            this.chkRecovery01.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(735, 35);
            this.label2.TabIndex = 0;
            this.label2.Text = "Standard-rated supplies is in positive value, output tax should not be in negativ" +
    "e value. Please indicate reasons by clicking on the following:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgClaims
            // 
            this.pgClaims.Controls.Add(this.lblClaim);
            this.pgClaims.Controls.Add(this.lblBox12);
            this.pgClaims.Controls.Add(this.txtBox12);
            this.pgClaims.Controls.Add(this.pPre);
            this.pgClaims.Controls.Add(this.lblPreRegistration);
            this.pgClaims.Controls.Add(this.lblBox11);
            this.pgClaims.Controls.Add(this.txtBox11);
            this.pgClaims.Controls.Add(this.pBad);
            this.pgClaims.Controls.Add(this.lblBadDebt);
            this.pgClaims.Controls.Add(this.lblBox10);
            this.pgClaims.Controls.Add(this.txtBox10);
            this.pgClaims.Controls.Add(this.pRefund);
            this.pgClaims.Controls.Add(this.lblRefund);
            this.pgClaims.Controls.Add(this.label18);
            this.pgClaims.Location = new System.Drawing.Point(4, 25);
            this.pgClaims.Name = "pgClaims";
            this.pgClaims.Padding = new System.Windows.Forms.Padding(3);
            this.pgClaims.Size = new System.Drawing.Size(754, 276);
            this.pgClaims.TabIndex = 4;
            this.pgClaims.Text = "Claims";
            this.pgClaims.UseVisualStyleBackColor = true;
            // 
            // lblClaim
            // 
            this.lblClaim.BackColor = System.Drawing.Color.Transparent;
            this.lblClaim.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaim.Location = new System.Drawing.Point(10, 220);
            this.lblClaim.Name = "lblClaim";
            this.lblClaim.Size = new System.Drawing.Size(725, 37);
            this.lblClaim.TabIndex = 13;
            this.lblClaim.Text = "**Input tax and refund claims should not be Nil if you are claiming for Tourist Re" +
    "fund/Pre-registration claim/Bad debt relief claim.";
            this.lblClaim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBox12
            // 
            this.lblBox12.BackColor = System.Drawing.Color.Transparent;
            this.lblBox12.Location = new System.Drawing.Point(675, 165);
            this.lblBox12.Name = "lblBox12";
            this.lblBox12.Size = new System.Drawing.Size(60, 23);
            this.lblBox12.TabIndex = 12;
            this.lblBox12.Text = "(12)";
            this.lblBox12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox12
            // 
            this.txtBox12.AcceptsTab = true;
            this.txtBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox12.Location = new System.Drawing.Point(475, 165);
            this.txtBox12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox12.MaxLength = 16;
            this.txtBox12.Name = "txtBox12";
            this.txtBox12.Size = new System.Drawing.Size(200, 27);
            this.txtBox12.TabIndex = 11;
            this.txtBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox12.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox12.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox12.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox12.WaterMarkText = "";
            this.txtBox12.Validated += new System.EventHandler(this.txtBox12_Validated);
            // 
            // pPre
            // 
            this.pPre.Controls.Add(this.radPreNo);
            this.pPre.Controls.Add(this.radPreYes);
            this.pPre.Location = new System.Drawing.Point(10, 185);
            this.pPre.Name = "pPre";
            this.pPre.Size = new System.Drawing.Size(200, 30);
            this.pPre.TabIndex = 10;
            // 
            // radPreNo
            // 
            this.radPreNo.AutoSize = true;
            this.radPreNo.BackColor = System.Drawing.Color.Transparent;
            this.radPreNo.Checked = true;
            this.radPreNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPreNo.Location = new System.Drawing.Point(150, 5);
            this.radPreNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPreNo.Name = "radPreNo";
            this.radPreNo.Size = new System.Drawing.Size(41, 20);
            this.radPreNo.TabIndex = 1;
            this.radPreNo.TabStop = true;
            this.radPreNo.Text = "No";
            this.radPreNo.UseVisualStyleBackColor = false;
            this.radPreNo.Click += new System.EventHandler(this.radPreNo_Click);
            // 
            // radPreYes
            // 
            this.radPreYes.AutoSize = true;
            this.radPreYes.BackColor = System.Drawing.Color.Transparent;
            this.radPreYes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPreYes.Location = new System.Drawing.Point(10, 5);
            this.radPreYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPreYes.Name = "radPreYes";
            this.radPreYes.Size = new System.Drawing.Size(46, 20);
            this.radPreYes.TabIndex = 0;
            this.radPreYes.Text = "Yes";
            this.radPreYes.UseVisualStyleBackColor = false;
            this.radPreYes.Click += new System.EventHandler(this.radPreYes_Click);
            // 
            // lblPreRegistration
            // 
            this.lblPreRegistration.BackColor = System.Drawing.Color.Transparent;
            this.lblPreRegistration.Location = new System.Drawing.Point(10, 165);
            this.lblPreRegistration.Name = "lblPreRegistration";
            this.lblPreRegistration.Size = new System.Drawing.Size(400, 23);
            this.lblPreRegistration.TabIndex = 9;
            this.lblPreRegistration.Text = "Did you make any pre-registration claims?";
            this.lblPreRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBox11
            // 
            this.lblBox11.BackColor = System.Drawing.Color.Transparent;
            this.lblBox11.Location = new System.Drawing.Point(675, 105);
            this.lblBox11.Name = "lblBox11";
            this.lblBox11.Size = new System.Drawing.Size(60, 23);
            this.lblBox11.TabIndex = 8;
            this.lblBox11.Text = "(11)";
            this.lblBox11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox11
            // 
            this.txtBox11.AcceptsTab = true;
            this.txtBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox11.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox11.Location = new System.Drawing.Point(475, 105);
            this.txtBox11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox11.MaxLength = 16;
            this.txtBox11.Name = "txtBox11";
            this.txtBox11.Size = new System.Drawing.Size(200, 27);
            this.txtBox11.TabIndex = 7;
            this.txtBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox11.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox11.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox11.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox11.WaterMarkText = "";
            this.txtBox11.Validated += new System.EventHandler(this.txtBox11_Validated);
            // 
            // pBad
            // 
            this.pBad.Controls.Add(this.radBadNo);
            this.pBad.Controls.Add(this.radBadYes);
            this.pBad.Location = new System.Drawing.Point(10, 125);
            this.pBad.Name = "pBad";
            this.pBad.Size = new System.Drawing.Size(200, 30);
            this.pBad.TabIndex = 6;
            // 
            // radBadNo
            // 
            this.radBadNo.AutoSize = true;
            this.radBadNo.BackColor = System.Drawing.Color.Transparent;
            this.radBadNo.Checked = true;
            this.radBadNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBadNo.Location = new System.Drawing.Point(150, 5);
            this.radBadNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBadNo.Name = "radBadNo";
            this.radBadNo.Size = new System.Drawing.Size(41, 20);
            this.radBadNo.TabIndex = 1;
            this.radBadNo.TabStop = true;
            this.radBadNo.Text = "No";
            this.radBadNo.UseVisualStyleBackColor = false;
            this.radBadNo.Click += new System.EventHandler(this.radBadNo_Click);
            // 
            // radBadYes
            // 
            this.radBadYes.AutoSize = true;
            this.radBadYes.BackColor = System.Drawing.Color.Transparent;
            this.radBadYes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBadYes.Location = new System.Drawing.Point(10, 5);
            this.radBadYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBadYes.Name = "radBadYes";
            this.radBadYes.Size = new System.Drawing.Size(46, 20);
            this.radBadYes.TabIndex = 0;
            this.radBadYes.Text = "Yes";
            this.radBadYes.UseVisualStyleBackColor = false;
            this.radBadYes.Click += new System.EventHandler(this.radBadYes_Click);
            // 
            // lblBadDebt
            // 
            this.lblBadDebt.BackColor = System.Drawing.Color.Transparent;
            this.lblBadDebt.Location = new System.Drawing.Point(10, 105);
            this.lblBadDebt.Name = "lblBadDebt";
            this.lblBadDebt.Size = new System.Drawing.Size(400, 23);
            this.lblBadDebt.TabIndex = 5;
            this.lblBadDebt.Text = "Did you make any bad debt relief claims?";
            this.lblBadDebt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBox10
            // 
            this.lblBox10.BackColor = System.Drawing.Color.Transparent;
            this.lblBox10.Location = new System.Drawing.Point(675, 45);
            this.lblBox10.Name = "lblBox10";
            this.lblBox10.Size = new System.Drawing.Size(60, 23);
            this.lblBox10.TabIndex = 4;
            this.lblBox10.Text = "(10)";
            this.lblBox10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox10
            // 
            this.txtBox10.AcceptsTab = true;
            this.txtBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox10.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox10.Location = new System.Drawing.Point(475, 45);
            this.txtBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox10.MaxLength = 16;
            this.txtBox10.Name = "txtBox10";
            this.txtBox10.Size = new System.Drawing.Size(200, 27);
            this.txtBox10.TabIndex = 3;
            this.txtBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox10.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox10.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox10.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox10.WaterMarkText = "";
            this.txtBox10.Validated += new System.EventHandler(this.txtBox10_Validated);
            // 
            // pRefund
            // 
            this.pRefund.Controls.Add(this.radRefundNo);
            this.pRefund.Controls.Add(this.radRefundYes);
            this.pRefund.Location = new System.Drawing.Point(10, 65);
            this.pRefund.Name = "pRefund";
            this.pRefund.Size = new System.Drawing.Size(200, 30);
            this.pRefund.TabIndex = 2;
            // 
            // radRefundNo
            // 
            this.radRefundNo.AutoSize = true;
            this.radRefundNo.BackColor = System.Drawing.Color.Transparent;
            this.radRefundNo.Checked = true;
            this.radRefundNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRefundNo.Location = new System.Drawing.Point(150, 5);
            this.radRefundNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radRefundNo.Name = "radRefundNo";
            this.radRefundNo.Size = new System.Drawing.Size(41, 20);
            this.radRefundNo.TabIndex = 1;
            this.radRefundNo.TabStop = true;
            this.radRefundNo.Text = "No";
            this.radRefundNo.UseVisualStyleBackColor = false;
            this.radRefundNo.Click += new System.EventHandler(this.radRefundNo_Click);
            // 
            // radRefundYes
            // 
            this.radRefundYes.AutoSize = true;
            this.radRefundYes.BackColor = System.Drawing.Color.Transparent;
            this.radRefundYes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRefundYes.Location = new System.Drawing.Point(10, 5);
            this.radRefundYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radRefundYes.Name = "radRefundYes";
            this.radRefundYes.Size = new System.Drawing.Size(46, 20);
            this.radRefundYes.TabIndex = 0;
            this.radRefundYes.Text = "Yes";
            this.radRefundYes.UseVisualStyleBackColor = false;
            this.radRefundYes.Click += new System.EventHandler(this.radRefundYes_Click);
            // 
            // lblRefund
            // 
            this.lblRefund.BackColor = System.Drawing.Color.Transparent;
            this.lblRefund.Location = new System.Drawing.Point(10, 45);
            this.lblRefund.Name = "lblRefund";
            this.lblRefund.Size = new System.Drawing.Size(400, 23);
            this.lblRefund.TabIndex = 1;
            this.lblRefund.Text = "Did you claim for GST you had refunded to tourists?";
            this.lblRefund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(10, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(725, 23);
            this.label18.TabIndex = 0;
            this.label18.Text = "Did you make the followung claims in Box 7";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgRevenue
            // 
            this.pgRevenue.Controls.Add(this.lblBox13);
            this.pgRevenue.Controls.Add(this.txtBox13);
            this.pgRevenue.Controls.Add(this.lblRevenue);
            this.pgRevenue.Location = new System.Drawing.Point(4, 25);
            this.pgRevenue.Name = "pgRevenue";
            this.pgRevenue.Padding = new System.Windows.Forms.Padding(3);
            this.pgRevenue.Size = new System.Drawing.Size(754, 276);
            this.pgRevenue.TabIndex = 5;
            this.pgRevenue.Text = "Revenue";
            this.pgRevenue.UseVisualStyleBackColor = true;
            // 
            // lblBox13
            // 
            this.lblBox13.BackColor = System.Drawing.Color.Transparent;
            this.lblBox13.Location = new System.Drawing.Point(675, 10);
            this.lblBox13.Name = "lblBox13";
            this.lblBox13.Size = new System.Drawing.Size(60, 23);
            this.lblBox13.TabIndex = 2;
            this.lblBox13.Text = ".00  (13)";
            this.lblBox13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox13
            // 
            this.txtBox13.AcceptsTab = true;
            this.txtBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox13.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox13.Location = new System.Drawing.Point(475, 10);
            this.txtBox13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox13.MaxLength = 50;
            this.txtBox13.Name = "txtBox13";
            this.txtBox13.ReadOnly = true;
            this.txtBox13.Size = new System.Drawing.Size(200, 27);
            this.txtBox13.TabIndex = 1;
            this.txtBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox13.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtBox13.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox13.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox13.WaterMarkText = "";
            // 
            // lblRevenue
            // 
            this.lblRevenue.BackColor = System.Drawing.Color.Transparent;
            this.lblRevenue.Location = new System.Drawing.Point(10, 10);
            this.lblRevenue.Name = "lblRevenue";
            this.lblRevenue.Size = new System.Drawing.Size(400, 23);
            this.lblRevenue.TabIndex = 0;
            this.lblRevenue.Text = "Revenue for the accounting period";
            this.lblRevenue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgIGDS
            // 
            this.pgIGDS.Controls.Add(this.txtBox17);
            this.pgIGDS.Controls.Add(this.label11);
            this.pgIGDS.Controls.Add(this.pIGDS);
            this.pgIGDS.Controls.Add(this.lblIGDS);
            this.pgIGDS.Controls.Add(this.label17);
            this.pgIGDS.Controls.Add(this.label19);
            this.pgIGDS.Controls.Add(this.lblValueIGDS);
            this.pgIGDS.Controls.Add(this.txtBox16);
            this.pgIGDS.Controls.Add(this.lblTotalIGDS);
            this.pgIGDS.Controls.Add(this.label7);
            this.pgIGDS.Controls.Add(this.label6);
            this.pgIGDS.Controls.Add(this.txtBox15);
            this.pgIGDS.Controls.Add(this.lblDerredIGDS);
            this.pgIGDS.Controls.Add(this.txtBox14);
            this.pgIGDS.Controls.Add(this.lblNetIGDS);
            this.pgIGDS.Location = new System.Drawing.Point(4, 25);
            this.pgIGDS.Name = "pgIGDS";
            this.pgIGDS.Padding = new System.Windows.Forms.Padding(3);
            this.pgIGDS.Size = new System.Drawing.Size(754, 276);
            this.pgIGDS.TabIndex = 7;
            this.pgIGDS.Text = "IGDS";
            this.pgIGDS.UseVisualStyleBackColor = true;
            // 
            // txtBox17
            // 
            this.txtBox17.AcceptsTab = true;
            this.txtBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox17.Location = new System.Drawing.Point(475, 150);
            this.txtBox17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox17.MaxLength = 16;
            this.txtBox17.Name = "txtBox17";
            this.txtBox17.Size = new System.Drawing.Size(200, 27);
            this.txtBox17.TabIndex = 15;
            this.txtBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox17.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox17.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox17.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox17.WaterMarkText = "";
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label11.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 197);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(748, 76);
            this.label11.TabIndex = 14;
            this.label11.Text = "\r\n***Declaration***\r\nI declare that the information given above is true and com" +
    "plete";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pIGDS
            // 
            this.pIGDS.Controls.Add(this.radIGDSNo);
            this.pIGDS.Controls.Add(this.radIGDSYes);
            this.pIGDS.Location = new System.Drawing.Point(475, 10);
            this.pIGDS.Name = "pIGDS";
            this.pIGDS.Size = new System.Drawing.Size(200, 30);
            this.pIGDS.TabIndex = 1;
            // 
            // radIGDSNo
            // 
            this.radIGDSNo.AutoSize = true;
            this.radIGDSNo.BackColor = System.Drawing.Color.Transparent;
            this.radIGDSNo.Checked = true;
            this.radIGDSNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radIGDSNo.Location = new System.Drawing.Point(150, 5);
            this.radIGDSNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radIGDSNo.Name = "radIGDSNo";
            this.radIGDSNo.Size = new System.Drawing.Size(41, 20);
            this.radIGDSNo.TabIndex = 1;
            this.radIGDSNo.TabStop = true;
            this.radIGDSNo.Text = "No";
            this.radIGDSNo.UseVisualStyleBackColor = false;
            this.radIGDSNo.Click += new System.EventHandler(this.radIGDSNo_Click);
            // 
            // radIGDSYes
            // 
            this.radIGDSYes.AutoSize = true;
            this.radIGDSYes.BackColor = System.Drawing.Color.Transparent;
            this.radIGDSYes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radIGDSYes.Location = new System.Drawing.Point(10, 5);
            this.radIGDSYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radIGDSYes.Name = "radIGDSYes";
            this.radIGDSYes.Size = new System.Drawing.Size(46, 20);
            this.radIGDSYes.TabIndex = 0;
            this.radIGDSYes.Text = "Yes";
            this.radIGDSYes.UseVisualStyleBackColor = false;
            this.radIGDSYes.Click += new System.EventHandler(this.radIGDSYes_Click);
            // 
            // lblIGDS
            // 
            this.lblIGDS.BackColor = System.Drawing.Color.Transparent;
            this.lblIGDS.Location = new System.Drawing.Point(10, 10);
            this.lblIGDS.Name = "lblIGDS";
            this.lblIGDS.Size = new System.Drawing.Size(400, 23);
            this.lblIGDS.TabIndex = 0;
            this.lblIGDS.Text = "Are you under the Import GST Deferment Scheme (IGDS).";
            this.lblIGDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(675, 115);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 23);
            this.label17.TabIndex = 10;
            this.label17.Text = "(16)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(675, 152);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 23);
            this.label19.TabIndex = 13;
            this.label19.Text = ".00  (17)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValueIGDS
            // 
            this.lblValueIGDS.BackColor = System.Drawing.Color.Transparent;
            this.lblValueIGDS.Location = new System.Drawing.Point(10, 150);
            this.lblValueIGDS.Name = "lblValueIGDS";
            this.lblValueIGDS.Size = new System.Drawing.Size(400, 23);
            this.lblValueIGDS.TabIndex = 11;
            this.lblValueIGDS.Text = "Total value of goods imported under this scheme";
            this.lblValueIGDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox16
            // 
            this.txtBox16.AcceptsTab = true;
            this.txtBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox16.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox16.Location = new System.Drawing.Point(475, 115);
            this.txtBox16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox16.MaxLength = 50;
            this.txtBox16.Name = "txtBox16";
            this.txtBox16.ReadOnly = true;
            this.txtBox16.Size = new System.Drawing.Size(200, 27);
            this.txtBox16.TabIndex = 9;
            this.txtBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox16.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox16.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox16.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox16.WaterMarkText = "";
            // 
            // lblTotalIGDS
            // 
            this.lblTotalIGDS.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalIGDS.Location = new System.Drawing.Point(10, 115);
            this.lblTotalIGDS.Name = "lblTotalIGDS";
            this.lblTotalIGDS.Size = new System.Drawing.Size(400, 23);
            this.lblTotalIGDS.TabIndex = 8;
            this.lblTotalIGDS.Text = "Equals: Total tax to be paid to IRAS";
            this.lblTotalIGDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(675, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 23);
            this.label7.TabIndex = 4;
            this.label7.Text = "(14)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(675, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 23);
            this.label6.TabIndex = 7;
            this.label6.Text = "(15)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBox15
            // 
            this.txtBox15.AcceptsTab = true;
            this.txtBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox15.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox15.Location = new System.Drawing.Point(475, 80);
            this.txtBox15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox15.MaxLength = 16;
            this.txtBox15.Name = "txtBox15";
            this.txtBox15.Size = new System.Drawing.Size(200, 27);
            this.txtBox15.TabIndex = 6;
            this.txtBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox15.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox15.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox15.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox15.WaterMarkText = "";
            this.txtBox15.Validated += new System.EventHandler(this.txtBox15_Validated);
            // 
            // lblDerredIGDS
            // 
            this.lblDerredIGDS.BackColor = System.Drawing.Color.Transparent;
            this.lblDerredIGDS.Location = new System.Drawing.Point(10, 80);
            this.lblDerredIGDS.Name = "lblDerredIGDS";
            this.lblDerredIGDS.Size = new System.Drawing.Size(400, 23);
            this.lblDerredIGDS.TabIndex = 5;
            this.lblDerredIGDS.Text = "Add: Deferred import GST payable";
            this.lblDerredIGDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBox14
            // 
            this.txtBox14.AcceptsTab = true;
            this.txtBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBox14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox14.Location = new System.Drawing.Point(475, 45);
            this.txtBox14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBox14.MaxLength = 50;
            this.txtBox14.Name = "txtBox14";
            this.txtBox14.ReadOnly = true;
            this.txtBox14.Size = new System.Drawing.Size(200, 27);
            this.txtBox14.TabIndex = 3;
            this.txtBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBox14.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBox14.TextForeColor = System.Drawing.Color.Empty;
            this.txtBox14.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBox14.WaterMarkText = "";
            // 
            // lblNetIGDS
            // 
            this.lblNetIGDS.BackColor = System.Drawing.Color.Transparent;
            this.lblNetIGDS.Location = new System.Drawing.Point(10, 45);
            this.lblNetIGDS.Name = "lblNetIGDS";
            this.lblNetIGDS.Size = new System.Drawing.Size(400, 23);
            this.lblNetIGDS.TabIndex = 2;
            this.lblNetIGDS.Text = "Net GST per box 8 above";
            this.lblNetIGDS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgDeclare
            // 
            this.pgDeclare.Controls.Add(this.txtContactEmail);
            this.pgDeclare.Controls.Add(this.label1);
            this.pgDeclare.Controls.Add(this.lblContactEmail);
            this.pgDeclare.Controls.Add(this.txtContactNum);
            this.pgDeclare.Controls.Add(this.txtContactPerson);
            this.pgDeclare.Controls.Add(this.txtDesignation);
            this.pgDeclare.Controls.Add(this.label39);
            this.pgDeclare.Controls.Add(this.label38);
            this.pgDeclare.Controls.Add(this.label37);
            this.pgDeclare.Controls.Add(this.lblContactNum);
            this.pgDeclare.Controls.Add(this.lblContactPerson);
            this.pgDeclare.Controls.Add(this.lblDesignation);
            this.pgDeclare.Location = new System.Drawing.Point(4, 25);
            this.pgDeclare.Name = "pgDeclare";
            this.pgDeclare.Padding = new System.Windows.Forms.Padding(3);
            this.pgDeclare.Size = new System.Drawing.Size(754, 276);
            this.pgDeclare.TabIndex = 6;
            this.pgDeclare.Text = "Declaration";
            this.pgDeclare.UseVisualStyleBackColor = true;
            // 
            // txtContactEmail
            // 
            this.txtContactEmail.AcceptsTab = true;
            this.txtContactEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactEmail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactEmail.Location = new System.Drawing.Point(145, 115);
            this.txtContactEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContactEmail.MaxLength = 50;
            this.txtContactEmail.Name = "txtContactEmail";
            this.txtContactEmail.Size = new System.Drawing.Size(445, 27);
            this.txtContactEmail.TabIndex = 11;
            this.txtContactEmail.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtContactEmail.TextForeColor = System.Drawing.Color.Empty;
            this.txtContactEmail.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtContactEmail.WaterMarkText = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(130, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContactEmail
            // 
            this.lblContactEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblContactEmail.Location = new System.Drawing.Point(10, 115);
            this.lblContactEmail.Name = "lblContactEmail";
            this.lblContactEmail.Size = new System.Drawing.Size(120, 23);
            this.lblContactEmail.TabIndex = 9;
            this.lblContactEmail.Text = "Contact Email";
            this.lblContactEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtContactNum
            // 
            this.txtContactNum.AcceptsTab = true;
            this.txtContactNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactNum.Location = new System.Drawing.Point(145, 80);
            this.txtContactNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContactNum.MaxLength = 8;
            this.txtContactNum.Name = "txtContactNum";
            this.txtContactNum.Size = new System.Drawing.Size(445, 27);
            this.txtContactNum.TabIndex = 8;
            this.txtContactNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtContactNum.TextForeColor = System.Drawing.Color.Empty;
            this.txtContactNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtContactNum.WaterMarkText = "";
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.AcceptsTab = true;
            this.txtContactPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContactPerson.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactPerson.Location = new System.Drawing.Point(145, 45);
            this.txtContactPerson.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtContactPerson.MaxLength = 100;
            this.txtContactPerson.Name = "txtContactPerson";
            this.txtContactPerson.Size = new System.Drawing.Size(445, 27);
            this.txtContactPerson.TabIndex = 5;
            this.txtContactPerson.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtContactPerson.TextForeColor = System.Drawing.Color.Empty;
            this.txtContactPerson.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtContactPerson.WaterMarkText = "";
            // 
            // txtDesignation
            // 
            this.txtDesignation.AcceptsTab = true;
            this.txtDesignation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignation.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesignation.Location = new System.Drawing.Point(145, 10);
            this.txtDesignation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDesignation.MaxLength = 60;
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(445, 27);
            this.txtDesignation.TabIndex = 2;
            this.txtDesignation.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDesignation.TextForeColor = System.Drawing.Color.Empty;
            this.txtDesignation.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDesignation.WaterMarkText = "";
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Location = new System.Drawing.Point(130, 80);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(10, 23);
            this.label39.TabIndex = 7;
            this.label39.Text = ":";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Location = new System.Drawing.Point(130, 45);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(10, 23);
            this.label38.TabIndex = 4;
            this.label38.Text = ":";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(130, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(10, 23);
            this.label37.TabIndex = 1;
            this.label37.Text = ":";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContactNum
            // 
            this.lblContactNum.BackColor = System.Drawing.Color.Transparent;
            this.lblContactNum.Location = new System.Drawing.Point(10, 80);
            this.lblContactNum.Name = "lblContactNum";
            this.lblContactNum.Size = new System.Drawing.Size(120, 23);
            this.lblContactNum.TabIndex = 6;
            this.lblContactNum.Text = "Contact Tel. No.";
            this.lblContactNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.BackColor = System.Drawing.Color.Transparent;
            this.lblContactPerson.Location = new System.Drawing.Point(10, 45);
            this.lblContactPerson.Name = "lblContactPerson";
            this.lblContactPerson.Size = new System.Drawing.Size(120, 23);
            this.lblContactPerson.TabIndex = 3;
            this.lblContactPerson.Text = "Contact Person";
            this.lblContactPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesignation
            // 
            this.lblDesignation.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignation.Location = new System.Drawing.Point(10, 10);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.Size = new System.Drawing.Size(120, 23);
            this.lblDesignation.TabIndex = 0;
            this.lblDesignation.Text = "Designation";
            this.lblDesignation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSubmit.ImageDisabled = "";
            this.btnSubmit.ImageMouseEnter = "";
            this.btnSubmit.ImageMouseLeave = "";
            this.btnSubmit.Location = new System.Drawing.Point(682, 515);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(90, 90);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogin.ImageDisabled = "";
            this.btnLogin.ImageMouseEnter = "";
            this.btnLogin.ImageMouseLeave = "";
            this.btnLogin.Location = new System.Drawing.Point(400, 515);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 90);
            this.btnLogin.TabIndex = 21;
            this.btnLogin.Text = "SingPass Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(6, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(766, 55);
            this.label12.TabIndex = 22;
            this.label12.Text = "GST F5\r\nGOODS AND SERVICES TAX RETRUN\r\nGOODS AND SERVICES TAX ACT (CAP 117A)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTrans);
            this.groupBox1.Controls.Add(this.chkF5);
            this.groupBox1.Location = new System.Drawing.Point(496, 518);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 85);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Submission";
            // 
            // chkTrans
            // 
            this.chkTrans.AutoSize = true;
            this.chkTrans.Checked = true;
            this.chkTrans.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTrans.Location = new System.Drawing.Point(20, 55);
            this.chkTrans.Name = "chkTrans";
            this.chkTrans.Size = new System.Drawing.Size(134, 20);
            this.chkTrans.TabIndex = 1;
            this.chkTrans.Text = "Transaction Listing";
            this.chkTrans.UseVisualStyleBackColor = true;
            // 
            // chkF5
            // 
            this.chkF5.AutoSize = true;
            this.chkF5.Checked = true;
            this.chkF5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkF5.Location = new System.Drawing.Point(20, 25);
            this.chkF5.Name = "chkF5";
            this.chkF5.Size = new System.Drawing.Size(69, 20);
            this.chkF5.TabIndex = 0;
            this.chkF5.Text = "GST F5";
            this.chkF5.UseVisualStyleBackColor = true;
            // 
            // frmGstSubmit2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 611);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.tabF5);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtPeriod);
            this.Controls.Add(this.txtGstNo);
            this.Controls.Add(this.txtTaxNo);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblGSTReg);
            this.Controls.Add(this.lblTaxRef);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblStatusResult);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.cboRange);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmGstSubmit2";
            this.ShowIcon = false;
            this.Text = "F5 Submission";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabF5.ResumeLayout(false);
            this.pgSupplies.ResumeLayout(false);
            this.pgSupplies.PerformLayout();
            this.pgPurchases.ResumeLayout(false);
            this.pgPurchases.PerformLayout();
            this.pgTaxes.ResumeLayout(false);
            this.pgTaxes.PerformLayout();
            this.pgScheme.ResumeLayout(false);
            this.pgScheme.PerformLayout();
            this.pgReason.ResumeLayout(false);
            this.pgReason.PerformLayout();
            this.pgClaims.ResumeLayout(false);
            this.pgClaims.PerformLayout();
            this.pPre.ResumeLayout(false);
            this.pPre.PerformLayout();
            this.pBad.ResumeLayout(false);
            this.pBad.PerformLayout();
            this.pRefund.ResumeLayout(false);
            this.pRefund.PerformLayout();
            this.pgRevenue.ResumeLayout(false);
            this.pgRevenue.PerformLayout();
            this.pgIGDS.ResumeLayout(false);
            this.pgIGDS.PerformLayout();
            this.pIGDS.ResumeLayout(false);
            this.pIGDS.PerformLayout();
            this.pgDeclare.ResumeLayout(false);
            this.pgDeclare.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
