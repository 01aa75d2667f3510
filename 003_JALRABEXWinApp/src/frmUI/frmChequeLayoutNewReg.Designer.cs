namespace JALRABEX.WinApp.frmUI
{
    partial class frmChequeLayoutNewReg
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
            this.reportViewer = new JALRABEX.Utility.ccReportViewer();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboFont = new JALRABEX.Utility.ccComboBox();
            this.btnPrint = new JALRABEX.Utility.ccButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRemarkLeft = new System.Windows.Forms.Label();
            this.lblRemarkTop = new System.Windows.Forms.Label();
            this.txtRemarkTop = new JALRABEX.Utility.ccTextBox();
            this.txtRemarkLeft = new JALRABEX.Utility.ccTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chk03B = new JALRABEX.Utility.ccCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chk03F = new JALRABEX.Utility.ccCheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chk02B = new JALRABEX.Utility.ccCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chk02F = new JALRABEX.Utility.ccCheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chk01B = new JALRABEX.Utility.ccCheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chk01F = new JALRABEX.Utility.ccCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCharacter = new JALRABEX.Utility.ccTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkDefault = new JALRABEX.Utility.ccCheckBox();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.chkNeg = new JALRABEX.Utility.ccCheckBox();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.btnUpdate = new JALRABEX.Utility.ccButton();
            this.pAudit = new System.Windows.Forms.Panel();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.cboCurrency = new JALRABEX.Utility.ccComboBox();
            this.cboBrand = new JALRABEX.Utility.ccComboBox();
            this.cboBank = new JALRABEX.Utility.ccComboBox();
            this.cboCountry = new JALRABEX.Utility.ccComboBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.btnPtrAdvance = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtY = new JALRABEX.Utility.ccTextBox();
            this.cboModel = new JALRABEX.Utility.ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblBrand = new System.Windows.Forms.Label();
            this.btnCheck = new JALRABEX.Utility.ccButton();
            this.imgPrinter = new System.Windows.Forms.PictureBox();
            this.btnSample = new JALRABEX.Utility.ccButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtX = new JALRABEX.Utility.ccTextBox();
            this.btnChqAdvance = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.btnGrid = new JALRABEX.Utility.ccButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imgCheque = new System.Windows.Forms.PictureBox();
            this.tpgDetail.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pAudit.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrinter)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCheque)).BeginInit();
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
            this.tpgDetail.Controls.Add(this.lblNotice);
            this.tpgDetail.Controls.Add(this.panel2);
            this.tpgDetail.Controls.Add(this.panel8);
            this.tpgDetail.Controls.Add(this.pAudit);
            this.tpgDetail.Controls.Add(this.panel7);
            this.tpgDetail.Controls.Add(this.btnPrint);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.btnPrint, 0);
            this.tpgDetail.Controls.SetChildIndex(this.panel7, 0);
            this.tpgDetail.Controls.SetChildIndex(this.pAudit, 0);
            this.tpgDetail.Controls.SetChildIndex(this.panel8, 0);
            this.tpgDetail.Controls.SetChildIndex(this.panel2, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblNotice, 0);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(10, 40);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(75, 23);
            this.lblDesc.TabIndex = 4;
            this.lblDesc.Text = "Name";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsTab = true;
            this.txtDescription.Location = new System.Drawing.Point(90, 40);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(515, 23);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(10, 70);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(75, 23);
            this.lblFont.TabIndex = 6;
            this.lblFont.Text = "Font";
            this.lblFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboFont
            // 
            this.cboFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFont.FormattingEnabled = true;
            this.cboFont.Location = new System.Drawing.Point(88, 70);
            this.cboFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboFont.Name = "cboFont";
            this.cboFont.Size = new System.Drawing.Size(250, 24);
            this.cboFont.TabIndex = 7;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.ImageDisabled = "";
            this.btnPrint.ImageMouseEnter = "PrintRO";
            this.btnPrint.ImageMouseLeave = "Print";
            this.btnPrint.Location = new System.Drawing.Point(724, 574);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblRemarkLeft);
            this.panel3.Controls.Add(this.lblRemarkTop);
            this.panel3.Controls.Add(this.txtRemarkTop);
            this.panel3.Controls.Add(this.txtRemarkLeft);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtCharacter);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new System.Drawing.Point(5, 320);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(470, 100);
            this.panel3.TabIndex = 9;
            // 
            // lblRemarkLeft
            // 
            this.lblRemarkLeft.Location = new System.Drawing.Point(315, 28);
            this.lblRemarkLeft.Name = "lblRemarkLeft";
            this.lblRemarkLeft.Size = new System.Drawing.Size(43, 23);
            this.lblRemarkLeft.TabIndex = 1041;
            this.lblRemarkLeft.Text = "Left";
            this.lblRemarkLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemarkTop
            // 
            this.lblRemarkTop.Location = new System.Drawing.Point(316, 57);
            this.lblRemarkTop.Name = "lblRemarkTop";
            this.lblRemarkTop.Size = new System.Drawing.Size(42, 23);
            this.lblRemarkTop.TabIndex = 1040;
            this.lblRemarkTop.Text = "Top";
            this.lblRemarkTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemarkTop
            // 
            this.txtRemarkTop.AcceptsTab = true;
            this.txtRemarkTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarkTop.Location = new System.Drawing.Point(365, 59);
            this.txtRemarkTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemarkTop.MaxLength = 3;
            this.txtRemarkTop.Name = "txtRemarkTop";
            this.txtRemarkTop.Size = new System.Drawing.Size(75, 21);
            this.txtRemarkTop.TabIndex = 1039;
            this.txtRemarkTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemarkTop.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtRemarkTop.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemarkTop.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemarkTop.WaterMarkText = "";
            // 
            // txtRemarkLeft
            // 
            this.txtRemarkLeft.AcceptsTab = true;
            this.txtRemarkLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarkLeft.Location = new System.Drawing.Point(365, 30);
            this.txtRemarkLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemarkLeft.MaxLength = 3;
            this.txtRemarkLeft.Name = "txtRemarkLeft";
            this.txtRemarkLeft.Size = new System.Drawing.Size(75, 21);
            this.txtRemarkLeft.TabIndex = 1038;
            this.txtRemarkLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemarkLeft.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtRemarkLeft.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemarkLeft.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemarkLeft.WaterMarkText = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(315, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 23);
            this.label5.TabIndex = 1037;
            this.label5.Text = "Remark:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chk03B);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.chk03F);
            this.panel6.Location = new System.Drawing.Point(233, -1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(75, 98);
            this.panel6.TabIndex = 1036;
            // 
            // chk03B
            // 
            this.chk03B.AutoSize = true;
            this.chk03B.Location = new System.Drawing.Point(6, 48);
            this.chk03B.Name = "chk03B";
            this.chk03B.Size = new System.Drawing.Size(53, 20);
            this.chk03B.TabIndex = 2;
            this.chk03B.Text = "Back";
            this.chk03B.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(2, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 23);
            this.label11.TabIndex = 0;
            this.label11.Text = "Amount";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk03F
            // 
            this.chk03F.AutoSize = true;
            this.chk03F.Location = new System.Drawing.Point(6, 23);
            this.chk03F.Name = "chk03F";
            this.chk03F.Size = new System.Drawing.Size(57, 20);
            this.chk03F.TabIndex = 1;
            this.chk03F.Text = "Front";
            this.chk03F.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.chk02B);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.chk02F);
            this.panel5.Location = new System.Drawing.Point(159, -1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(75, 98);
            this.panel5.TabIndex = 1035;
            // 
            // chk02B
            // 
            this.chk02B.AutoSize = true;
            this.chk02B.Location = new System.Drawing.Point(6, 48);
            this.chk02B.Name = "chk02B";
            this.chk02B.Size = new System.Drawing.Size(53, 20);
            this.chk02B.TabIndex = 2;
            this.chk02B.Text = "Back";
            this.chk02B.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(2, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 23);
            this.label8.TabIndex = 0;
            this.label8.Text = "Amt (Text)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk02F
            // 
            this.chk02F.AutoSize = true;
            this.chk02F.Location = new System.Drawing.Point(6, 23);
            this.chk02F.Name = "chk02F";
            this.chk02F.Size = new System.Drawing.Size(57, 20);
            this.chk02F.TabIndex = 1;
            this.chk02F.Text = "Front";
            this.chk02F.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chk01B);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.chk01F);
            this.panel4.Location = new System.Drawing.Point(85, -1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(75, 98);
            this.panel4.TabIndex = 1034;
            // 
            // chk01B
            // 
            this.chk01B.AutoSize = true;
            this.chk01B.Location = new System.Drawing.Point(6, 48);
            this.chk01B.Name = "chk01B";
            this.chk01B.Size = new System.Drawing.Size(53, 20);
            this.chk01B.TabIndex = 2;
            this.chk01B.Text = "Back";
            this.chk01B.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(2, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "Payee";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk01F
            // 
            this.chk01F.AutoSize = true;
            this.chk01F.Location = new System.Drawing.Point(6, 23);
            this.chk01F.Name = "chk01F";
            this.chk01F.Size = new System.Drawing.Size(57, 20);
            this.chk01F.TabIndex = 1;
            this.chk01F.Text = "Front";
            this.chk01F.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(2, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "Security:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCharacter
            // 
            this.txtCharacter.AcceptsTab = true;
            this.txtCharacter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCharacter.Location = new System.Drawing.Point(5, 50);
            this.txtCharacter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCharacter.MaxLength = 3;
            this.txtCharacter.Name = "txtCharacter";
            this.txtCharacter.Size = new System.Drawing.Size(75, 21);
            this.txtCharacter.TabIndex = 2;
            this.txtCharacter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCharacter.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCharacter.TextForeColor = System.Drawing.Color.Empty;
            this.txtCharacter.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCharacter.WaterMarkText = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(2, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 23);
            this.label9.TabIndex = 1;
            this.label9.Text = "Character";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.chkDefault);
            this.panel7.Controls.Add(this.cboType);
            this.panel7.Controls.Add(this.lblType);
            this.panel7.Controls.Add(this.lblCode);
            this.panel7.Controls.Add(this.chkNeg);
            this.panel7.Controls.Add(this.txtCode);
            this.panel7.Controls.Add(this.lblDesc);
            this.panel7.Controls.Add(this.cboFont);
            this.panel7.Controls.Add(this.txtDescription);
            this.panel7.Controls.Add(this.btnUpdate);
            this.panel7.Controls.Add(this.lblFont);
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(650, 110);
            this.panel7.TabIndex = 0;
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.BackColor = System.Drawing.Color.Transparent;
            this.chkDefault.Location = new System.Drawing.Point(260, 12);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(67, 20);
            this.chkDefault.TabIndex = 10;
            this.chkDefault.TabStop = false;
            this.chkDefault.Text = "Default";
            this.chkDefault.UseVisualStyleBackColor = false;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(444, 10);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(161, 24);
            this.cboType.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(360, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(75, 23);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type *";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(10, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(75, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code *";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkNeg
            // 
            this.chkNeg.AutoSize = true;
            this.chkNeg.BackColor = System.Drawing.Color.Transparent;
            this.chkNeg.Location = new System.Drawing.Point(363, 72);
            this.chkNeg.Name = "chkNeg";
            this.chkNeg.Size = new System.Drawing.Size(165, 20);
            this.chkNeg.TabIndex = 8;
            this.chkNeg.TabStop = false;
            this.chkNeg.Text = "Include \"Not Negotiable\"";
            this.chkNeg.UseVisualStyleBackColor = false;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(90, 10);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(161, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.Blue;
            this.btnUpdate.ImageDisabled = "";
            this.btnUpdate.ImageMouseEnter = "";
            this.btnUpdate.ImageMouseLeave = "";
            this.btnUpdate.Location = new System.Drawing.Point(583, 88);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 25);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Download";
            this.toolTip.SetToolTip(this.btnUpdate, "Download Latest Alignment Setting");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pAudit
            // 
            this.pAudit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pAudit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pAudit.Controls.Add(this.ucAuditInfo);
            this.pAudit.Location = new System.Drawing.Point(660, 5);
            this.pAudit.Name = "pAudit";
            this.pAudit.Size = new System.Drawing.Size(320, 110);
            this.pAudit.TabIndex = 3;
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(0, 5);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(325, 100);
            this.ucAuditInfo.TabIndex = 0;
            this.ucAuditInfo.TabStop = false;
            // 
            // cboCurrency
            // 
            this.cboCurrency.BackColor = System.Drawing.SystemColors.Window;
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(90, 70);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(280, 24);
            this.cboCurrency.TabIndex = 4;
            this.cboCurrency.SelectedIndexChanged += new System.EventHandler(this.cboCurrency_SelectedIndexChanged);
            // 
            // cboBrand
            // 
            this.cboBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBrand.FormattingEnabled = true;
            this.cboBrand.Location = new System.Drawing.Point(90, 30);
            this.cboBrand.Name = "cboBrand";
            this.cboBrand.Size = new System.Drawing.Size(280, 24);
            this.cboBrand.TabIndex = 2;
            this.cboBrand.SelectedIndexChanged += new System.EventHandler(this.cboBrand_SelectedIndexChanged);
            // 
            // cboBank
            // 
            this.cboBank.BackColor = System.Drawing.SystemColors.Window;
            this.cboBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBank.DropDownWidth = 300;
            this.cboBank.FormattingEnabled = true;
            this.cboBank.Location = new System.Drawing.Point(90, 110);
            this.cboBank.Name = "cboBank";
            this.cboBank.Size = new System.Drawing.Size(280, 24);
            this.cboBank.TabIndex = 6;
            this.cboBank.SelectedIndexChanged += new System.EventHandler(this.cboBank_SelectedIndexChanged);
            // 
            // cboCountry
            // 
            this.cboCountry.BackColor = System.Drawing.SystemColors.Window;
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Location = new System.Drawing.Point(90, 30);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(280, 24);
            this.cboCountry.TabIndex = 2;
            this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
            // 
            // lblBank
            // 
            this.lblBank.BackColor = System.Drawing.Color.Transparent;
            this.lblBank.Location = new System.Drawing.Point(15, 110);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(75, 24);
            this.lblBank.TabIndex = 5;
            this.lblBank.Text = "Bank";
            this.lblBank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency
            // 
            this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency.Location = new System.Drawing.Point(15, 70);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(75, 24);
            this.lblCurrency.TabIndex = 3;
            this.lblCurrency.Text = "Currency";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCountry
            // 
            this.lblCountry.BackColor = System.Drawing.Color.Transparent;
            this.lblCountry.Location = new System.Drawing.Point(15, 30);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(75, 24);
            this.lblCountry.TabIndex = 1;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPtrAdvance
            // 
            this.btnPtrAdvance.Location = new System.Drawing.Point(380, 70);
            this.btnPtrAdvance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPtrAdvance.Name = "btnPtrAdvance";
            this.btnPtrAdvance.Size = new System.Drawing.Size(25, 25);
            this.btnPtrAdvance.TabIndex = 5;
            this.btnPtrAdvance.Text = "..";
            this.btnPtrAdvance.UseVisualStyleBackColor = true;
            this.btnPtrAdvance.Click += new System.EventHandler(this.btnPtrAdvance_Click);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.btnLeft);
            this.panel8.Controls.Add(this.btnRight);
            this.panel8.Controls.Add(this.btnDown);
            this.panel8.Controls.Add(this.btnUp);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.txtY);
            this.panel8.Controls.Add(this.cboModel);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.lblRemark);
            this.panel8.Controls.Add(this.lblBrand);
            this.panel8.Controls.Add(this.btnCheck);
            this.panel8.Controls.Add(this.imgPrinter);
            this.panel8.Controls.Add(this.cboBrand);
            this.panel8.Controls.Add(this.btnSample);
            this.panel8.Controls.Add(this.btnPtrAdvance);
            this.panel8.Controls.Add(this.label6);
            this.panel8.Controls.Add(this.label12);
            this.panel8.Controls.Add(this.txtX);
            this.panel8.Location = new System.Drawing.Point(5, 120);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(485, 430);
            this.panel8.TabIndex = 0;
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BackgroundImage = global::JALRABEX.WinApp.Properties.Resources.ArrowLeft;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Location = new System.Drawing.Point(160, 150);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(21, 21);
            this.btnLeft.TabIndex = 9;
            this.btnLeft.TabStop = false;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackgroundImage = global::JALRABEX.WinApp.Properties.Resources.ArrowRight;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(190, 150);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(21, 21);
            this.btnRight.TabIndex = 10;
            this.btnRight.TabStop = false;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = global::JALRABEX.WinApp.Properties.Resources.ArrowDown;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Location = new System.Drawing.Point(175, 165);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(21, 21);
            this.btnDown.TabIndex = 14;
            this.btnDown.TabStop = false;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = global::JALRABEX.WinApp.Properties.Resources.ArrowUp;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(175, 135);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(21, 21);
            this.btnUp.TabIndex = 13;
            this.btnUp.TabStop = false;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(15, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Model";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Displacement";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtY
            // 
            this.txtY.AcceptsTab = true;
            this.txtY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtY.Location = new System.Drawing.Point(105, 165);
            this.txtY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtY.MaxLength = 5;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(50, 21);
            this.txtY.TabIndex = 12;
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtY.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtY.TextForeColor = System.Drawing.Color.Empty;
            this.txtY.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtY.WaterMarkText = "";
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModel.FormattingEnabled = true;
            this.cboModel.Location = new System.Drawing.Point(90, 70);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new System.Drawing.Size(280, 24);
            this.cboModel.TabIndex = 4;
            this.cboModel.SelectedIndexChanged += new System.EventHandler(this.cboModel_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 21);
            this.label3.TabIndex = 11;
            this.label3.Text = "Up/Down :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(220, 365);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(255, 55);
            this.lblRemark.TabIndex = 17;
            // 
            // lblBrand
            // 
            this.lblBrand.BackColor = System.Drawing.Color.Transparent;
            this.lblBrand.Location = new System.Drawing.Point(15, 30);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(75, 24);
            this.lblBrand.TabIndex = 1;
            this.lblBrand.Text = "Brand";
            this.lblBrand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCheck
            // 
            this.btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.ForeColor = System.Drawing.Color.Blue;
            this.btnCheck.ImageDisabled = "";
            this.btnCheck.ImageMouseEnter = "";
            this.btnCheck.ImageMouseLeave = "";
            this.btnCheck.Location = new System.Drawing.Point(10, 230);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(122, 25);
            this.btnCheck.TabIndex = 16;
            this.btnCheck.Text = "2. Print Alignment";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // imgPrinter
            // 
            this.imgPrinter.Location = new System.Drawing.Point(220, 105);
            this.imgPrinter.Name = "imgPrinter";
            this.imgPrinter.Size = new System.Drawing.Size(255, 255);
            this.imgPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPrinter.TabIndex = 1017;
            this.imgPrinter.TabStop = false;
            // 
            // btnSample
            // 
            this.btnSample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSample.FlatAppearance.BorderSize = 0;
            this.btnSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSample.ForeColor = System.Drawing.Color.Blue;
            this.btnSample.ImageDisabled = "";
            this.btnSample.ImageMouseEnter = "";
            this.btnSample.ImageMouseLeave = "";
            this.btnSample.Location = new System.Drawing.Point(10, 200);
            this.btnSample.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new System.Drawing.Size(114, 25);
            this.btnSample.TabIndex = 15;
            this.btnSample.Text = "1. Target Paper";
            this.btnSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSample.UseVisualStyleBackColor = true;
            this.btnSample.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 21);
            this.label6.TabIndex = 7;
            this.label6.Text = "Left/Right :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(2, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(142, 23);
            this.label12.TabIndex = 0;
            this.label12.Text = "Printer:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtX
            // 
            this.txtX.AcceptsTab = true;
            this.txtX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtX.Location = new System.Drawing.Point(105, 135);
            this.txtX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtX.MaxLength = 5;
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(50, 21);
            this.txtX.TabIndex = 8;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtX.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtX.TextForeColor = System.Drawing.Color.Empty;
            this.txtX.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtX.WaterMarkText = "";
            // 
            // btnChqAdvance
            // 
            this.btnChqAdvance.Location = new System.Drawing.Point(380, 110);
            this.btnChqAdvance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnChqAdvance.Name = "btnChqAdvance";
            this.btnChqAdvance.Size = new System.Drawing.Size(25, 25);
            this.btnChqAdvance.TabIndex = 7;
            this.btnChqAdvance.Text = "..";
            this.toolTip.SetToolTip(this.btnChqAdvance, "Custom Cheque Alignment Setting");
            this.btnChqAdvance.UseVisualStyleBackColor = true;
            this.btnChqAdvance.Click += new System.EventHandler(this.btnChqAdvance_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cheque Layout:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNotice
            // 
            this.lblNotice.Location = new System.Drawing.Point(464, 574);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(254, 52);
            this.lblNotice.TabIndex = 4;
            this.lblNotice.Text = "If your printer or cheque is not in the list, please email to: support@chequeapp.example";
            // 
            // btnGrid
            // 
            this.btnGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGrid.FlatAppearance.BorderSize = 0;
            this.btnGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGrid.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrid.ForeColor = System.Drawing.Color.Blue;
            this.btnGrid.ImageDisabled = "";
            this.btnGrid.ImageMouseEnter = "";
            this.btnGrid.ImageMouseLeave = "";
            this.btnGrid.Location = new System.Drawing.Point(7, 138);
            this.btnGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.Size = new System.Drawing.Size(144, 25);
            this.btnGrid.TabIndex = 8;
            this.btnGrid.Text = "Cheque Layout Paper";
            this.btnGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrid.UseVisualStyleBackColor = true;
            this.btnGrid.Click += new System.EventHandler(this.btnGrid_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.imgCheque);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblCountry);
            this.panel2.Controls.Add(this.btnChqAdvance);
            this.panel2.Controls.Add(this.cboBank);
            this.panel2.Controls.Add(this.lblBank);
            this.panel2.Controls.Add(this.cboCurrency);
            this.panel2.Controls.Add(this.lblCurrency);
            this.panel2.Controls.Add(this.cboCountry);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnGrid);
            this.panel2.Location = new System.Drawing.Point(495, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 430);
            this.panel2.TabIndex = 1;
            // 
            // imgCheque
            // 
            this.imgCheque.Location = new System.Drawing.Point(5, 170);
            this.imgCheque.Name = "imgCheque";
            this.imgCheque.Size = new System.Drawing.Size(470, 145);
            this.imgCheque.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgCheque.TabIndex = 1018;
            this.imgCheque.TabStop = false;
            // 
            // frmChequeLayoutNewReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmChequeLayoutNewReg";
            this.Text = "Cheque Layout";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pAudit.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrinter)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgCheque)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private JALRABEX.Utility.ccComboBox cboFont;
        private System.Windows.Forms.Label lblFont;
        private JALRABEX.Utility.ccButton btnPrint;
        private System.Windows.Forms.Label lblDesc;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private JALRABEX.Utility.ccCheckBox chk03B;
        private System.Windows.Forms.Label label11;
        private JALRABEX.Utility.ccCheckBox chk03F;
        private System.Windows.Forms.Panel panel5;
        private JALRABEX.Utility.ccCheckBox chk02B;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccCheckBox chk02F;
        private System.Windows.Forms.Panel panel4;
        private JALRABEX.Utility.ccCheckBox chk01B;
        private System.Windows.Forms.Label label10;
        private JALRABEX.Utility.ccCheckBox chk01F;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccTextBox txtCharacter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pAudit;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccComboBox cboCurrency;
        private JALRABEX.Utility.ccComboBox cboBrand;
        private JALRABEX.Utility.ccComboBox cboBank;
        private JALRABEX.Utility.ccComboBox cboCountry;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Button btnPtrAdvance;
        private JALRABEX.Utility.ccCheckBox chkNeg;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblBrand;
        private JALRABEX.Utility.ccButton btnUpdate;
        private System.Windows.Forms.Button btnChqAdvance;
        private System.Windows.Forms.PictureBox imgPrinter;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccButton btnCheck;
        private JALRABEX.Utility.ccButton btnSample;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccComboBox cboModel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNotice;
        private JALRABEX.Utility.ccButton btnGrid;
        private JALRABEX.Utility.ccTextBox txtY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ccTextBox txtX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox imgCheque;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Label lblCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private JALRABEX.Utility.ccCheckBox chkDefault;
        private System.Windows.Forms.Label lblRemarkLeft;
        private System.Windows.Forms.Label lblRemarkTop;
        private JALRABEX.Utility.ccTextBox txtRemarkTop;
        private JALRABEX.Utility.ccTextBox txtRemarkLeft;
        private System.Windows.Forms.Label label5;
        private JALRABEX.Utility.ccReportViewer reportViewer;


    }
}
