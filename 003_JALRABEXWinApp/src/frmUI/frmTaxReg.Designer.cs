namespace JALRABEX.WinApp.frmUI
{
    partial class frmTaxReg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpEntry;
        private System.Windows.Forms.Label lblPercent;
        private Utility.ccTextBox txtPercent;
        private System.Windows.Forms.Label lblDescription;
        private Utility.ccTextBox txtDescription;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblCode;
        private Utility.ccTextBox txtCode;
        private Utility.ccComboBox cboType;
        private Utility.ucAuditInfo ucAuditInfo;
        private Utility.ccComboBox cboAccount;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblIras;
        private Utility.ccCheckBox chkSame;
        private Utility.ccComboBox cboIras;
        private Utility.ccComboBox cboPeppol;
        private System.Windows.Forms.Label lblPeppol;
        private System.Windows.Forms.GroupBox grpIn;
        private Utility.ccComboBox cboRCOutput;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Utility.ccComboBox cboRCInput;
        private Utility.ccComboBox cboPGOutput;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Utility.ccComboBox cboPGInput;
        private Utility.ccCheckBox chkRC;
        private Utility.ccCheckBox chkPG;
        private Utility.ccCheckBox chkBL;
        private Utility.ccCheckBox chkBox19;
        private Utility.ccCheckBox chkBox09;
        private Utility.ccCheckBox chkBox07;
        private Utility.ccCheckBox chkBox05;
        private System.Windows.Forms.GroupBox grpOut;
        private Utility.ccCheckBox chkBox17;
        private Utility.ccCheckBox chkBox16;
        private Utility.ccCheckBox chkBox15;
        private Utility.ccCheckBox chkBox14;
        private Utility.ccCheckBox chkBox13;
        private Utility.ccCheckBox chkBox06;
        private Utility.ccCheckBox chkBox03;
        private Utility.ccCheckBox chkBox02;
        private Utility.ccCheckBox chkBox01;
        private Utility.ccCheckBox chkInactive;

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
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.chkInactive = new JALRABEX.Utility.ccCheckBox();
            this.cboPeppol = new JALRABEX.Utility.ccComboBox();
            this.lblPeppol = new System.Windows.Forms.Label();
            this.cboIras = new JALRABEX.Utility.ccComboBox();
            this.chkSame = new JALRABEX.Utility.ccCheckBox();
            this.lblIras = new System.Windows.Forms.Label();
            this.cboAccount = new JALRABEX.Utility.ccComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.txtPercent = new JALRABEX.Utility.ccTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.grpOut = new System.Windows.Forms.GroupBox();
            this.chkBox17 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox16 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox15 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox14 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox13 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox06 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox03 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox02 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox01 = new JALRABEX.Utility.ccCheckBox();
            this.grpIn = new System.Windows.Forms.GroupBox();
            this.cboRCOutput = new JALRABEX.Utility.ccComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboRCInput = new JALRABEX.Utility.ccComboBox();
            this.cboPGOutput = new JALRABEX.Utility.ccComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPGInput = new JALRABEX.Utility.ccComboBox();
            this.chkRC = new JALRABEX.Utility.ccCheckBox();
            this.chkPG = new JALRABEX.Utility.ccCheckBox();
            this.chkBL = new JALRABEX.Utility.ccCheckBox();
            this.chkBox19 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox09 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox07 = new JALRABEX.Utility.ccCheckBox();
            this.chkBox05 = new JALRABEX.Utility.ccCheckBox();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            this.grpOut.SuspendLayout();
            this.grpIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.grpIn);
            this.tpgDetail.Controls.Add(this.grpOut);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpOut, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpIn, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.chkInactive);
            this.grpEntry.Controls.Add(this.cboPeppol);
            this.grpEntry.Controls.Add(this.lblPeppol);
            this.grpEntry.Controls.Add(this.cboIras);
            this.grpEntry.Controls.Add(this.chkSame);
            this.grpEntry.Controls.Add(this.lblIras);
            this.grpEntry.Controls.Add(this.cboAccount);
            this.grpEntry.Controls.Add(this.lblAccount);
            this.grpEntry.Controls.Add(this.cboType);
            this.grpEntry.Controls.Add(this.lblPercent);
            this.grpEntry.Controls.Add(this.txtPercent);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblType);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(640, 258);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkInactive
            // 
            this.chkInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.Location = new System.Drawing.Point(550, 222);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(90, 20);
            this.chkInactive.TabIndex = 15;
            this.chkInactive.Text = "Inactive";
            this.chkInactive.UseVisualStyleBackColor = false;
            // 
            // cboPeppol
            // 
            this.cboPeppol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPeppol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPeppol.FormattingEnabled = true;
            this.cboPeppol.Location = new System.Drawing.Point(420, 99);
            this.cboPeppol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPeppol.Name = "cboPeppol";
            this.cboPeppol.Size = new System.Drawing.Size(100, 24);
            this.cboPeppol.TabIndex = 7;
            // 
            // lblPeppol
            // 
            this.lblPeppol.Location = new System.Drawing.Point(320, 100);
            this.lblPeppol.Name = "lblPeppol";
            this.lblPeppol.Size = new System.Drawing.Size(100, 23);
            this.lblPeppol.TabIndex = 6;
            this.lblPeppol.Text = "Peppol Code";
            this.lblPeppol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboIras
            // 
            this.cboIras.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboIras.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIras.FormattingEnabled = true;
            this.cboIras.Location = new System.Drawing.Point(120, 99);
            this.cboIras.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboIras.Name = "cboIras";
            this.cboIras.Size = new System.Drawing.Size(100, 24);
            this.cboIras.TabIndex = 5;
            // 
            // chkSame
            // 
            this.chkSame.BackColor = System.Drawing.Color.Transparent;
            this.chkSame.Location = new System.Drawing.Point(376, 208);
            this.chkSame.Name = "chkSame";
            this.chkSame.Size = new System.Drawing.Size(159, 48);
            this.chkSame.TabIndex = 14;
            this.chkSame.Text = "Same Account As Principal Amount";
            this.chkSame.UseVisualStyleBackColor = false;
            this.chkSame.Click += new System.EventHandler(this.chkSame_Click);
            // 
            // lblIras
            // 
            this.lblIras.Location = new System.Drawing.Point(20, 100);
            this.lblIras.Name = "lblIras";
            this.lblIras.Size = new System.Drawing.Size(100, 23);
            this.lblIras.TabIndex = 4;
            this.lblIras.Text = "IRAS Code";
            this.lblIras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboAccount
            // 
            this.cboAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(120, 220);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(250, 24);
            this.cboAccount.TabIndex = 13;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(23, 220);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(97, 21);
            this.lblAccount.TabIndex = 12;
            this.lblAccount.Text = "A/C";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboType
            // 
            this.cboType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(120, 60);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(200, 24);
            this.cboType.TabIndex = 3;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(20, 180);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(100, 23);
            this.lblPercent.TabIndex = 10;
            this.lblPercent.Text = "Percentage(%)";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(120, 180);
            this.txtPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPercent.MaxLength = 5;
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(50, 23);
            this.txtPercent.TabIndex = 11;
            this.txtPercent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPercent.TextForeColor = System.Drawing.Color.Empty;
            this.txtPercent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPercent.WaterMarkText = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 140);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 23);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(120, 140);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 200;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(400, 23);
            this.txtDescription.TabIndex = 9;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(20, 60);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 23);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(120, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 8;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 23);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(648, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 100);
            this.ucAuditInfo.TabIndex = 3;
            // 
            // grpOut
            // 
            this.grpOut.Controls.Add(this.chkBox17);
            this.grpOut.Controls.Add(this.chkBox16);
            this.grpOut.Controls.Add(this.chkBox15);
            this.grpOut.Controls.Add(this.chkBox14);
            this.grpOut.Controls.Add(this.chkBox13);
            this.grpOut.Controls.Add(this.chkBox06);
            this.grpOut.Controls.Add(this.chkBox03);
            this.grpOut.Controls.Add(this.chkBox02);
            this.grpOut.Controls.Add(this.chkBox01);
            this.grpOut.Location = new System.Drawing.Point(5, 270);
            this.grpOut.Margin = new System.Windows.Forms.Padding(0);
            this.grpOut.Name = "grpOut";
            this.grpOut.Padding = new System.Windows.Forms.Padding(0);
            this.grpOut.Size = new System.Drawing.Size(235, 315);
            this.grpOut.TabIndex = 1;
            this.grpOut.TabStop = false;
            this.grpOut.Text = "Output Tax";
            // 
            // chkBox17
            // 
            this.chkBox17.BackColor = System.Drawing.Color.Transparent;
            this.chkBox17.Location = new System.Drawing.Point(20, 270);
            this.chkBox17.Name = "chkBox17";
            this.chkBox17.Size = new System.Drawing.Size(230, 20);
            this.chkBox17.TabIndex = 8;
            this.chkBox17.Text = "LVG - Own (Box 17)";
            this.chkBox17.UseVisualStyleBackColor = false;
            // 
            // chkBox16
            // 
            this.chkBox16.BackColor = System.Drawing.Color.Transparent;
            this.chkBox16.Location = new System.Drawing.Point(20, 240);
            this.chkBox16.Name = "chkBox16";
            this.chkBox16.Size = new System.Drawing.Size(230, 20);
            this.chkBox16.TabIndex = 7;
            this.chkBox16.Text = "LVG - 3rd Party (Box 16)";
            this.chkBox16.UseVisualStyleBackColor = false;
            // 
            // chkBox15
            // 
            this.chkBox15.BackColor = System.Drawing.Color.Transparent;
            this.chkBox15.Location = new System.Drawing.Point(20, 210);
            this.chkBox15.Name = "chkBox15";
            this.chkBox15.Size = new System.Drawing.Size(230, 20);
            this.chkBox15.TabIndex = 6;
            this.chkBox15.Text = "Remote Services (Box 15)";
            this.chkBox15.UseVisualStyleBackColor = false;
            // 
            // chkBox14
            // 
            this.chkBox14.BackColor = System.Drawing.Color.Transparent;
            this.chkBox14.Location = new System.Drawing.Point(20, 180);
            this.chkBox14.Name = "chkBox14";
            this.chkBox14.Size = new System.Drawing.Size(230, 20);
            this.chkBox14.TabIndex = 5;
            this.chkBox14.Text = "Reverse Charge (Box 14)";
            this.chkBox14.UseVisualStyleBackColor = false;
            // 
            // chkBox13
            // 
            this.chkBox13.BackColor = System.Drawing.Color.Transparent;
            this.chkBox13.Location = new System.Drawing.Point(20, 150);
            this.chkBox13.Name = "chkBox13";
            this.chkBox13.Size = new System.Drawing.Size(230, 20);
            this.chkBox13.TabIndex = 4;
            this.chkBox13.Text = "Revenue (Box 13)";
            this.chkBox13.UseVisualStyleBackColor = false;
            // 
            // chkBox06
            // 
            this.chkBox06.BackColor = System.Drawing.Color.Transparent;
            this.chkBox06.Location = new System.Drawing.Point(20, 120);
            this.chkBox06.Name = "chkBox06";
            this.chkBox06.Size = new System.Drawing.Size(230, 20);
            this.chkBox06.TabIndex = 3;
            this.chkBox06.Text = "Output Tax (Box 6) ";
            this.chkBox06.UseVisualStyleBackColor = false;
            // 
            // chkBox03
            // 
            this.chkBox03.BackColor = System.Drawing.Color.Transparent;
            this.chkBox03.Location = new System.Drawing.Point(20, 90);
            this.chkBox03.Name = "chkBox03";
            this.chkBox03.Size = new System.Drawing.Size(230, 20);
            this.chkBox03.TabIndex = 2;
            this.chkBox03.Text = "Exempt Supplies (Box 3)";
            this.chkBox03.UseVisualStyleBackColor = false;
            // 
            // chkBox02
            // 
            this.chkBox02.BackColor = System.Drawing.Color.Transparent;
            this.chkBox02.Location = new System.Drawing.Point(20, 60);
            this.chkBox02.Name = "chkBox02";
            this.chkBox02.Size = new System.Drawing.Size(230, 20);
            this.chkBox02.TabIndex = 1;
            this.chkBox02.Text = "Zero-Rated Supplies (Box 2)";
            this.chkBox02.UseVisualStyleBackColor = false;
            // 
            // chkBox01
            // 
            this.chkBox01.BackColor = System.Drawing.Color.Transparent;
            this.chkBox01.Location = new System.Drawing.Point(20, 30);
            this.chkBox01.Name = "chkBox01";
            this.chkBox01.Size = new System.Drawing.Size(230, 20);
            this.chkBox01.TabIndex = 0;
            this.chkBox01.Text = "Standard-Rated Supplies (Box 1)";
            this.chkBox01.UseVisualStyleBackColor = false;
            // 
            // grpIn
            // 
            this.grpIn.Controls.Add(this.cboRCOutput);
            this.grpIn.Controls.Add(this.label5);
            this.grpIn.Controls.Add(this.label6);
            this.grpIn.Controls.Add(this.cboRCInput);
            this.grpIn.Controls.Add(this.cboPGOutput);
            this.grpIn.Controls.Add(this.label4);
            this.grpIn.Controls.Add(this.label3);
            this.grpIn.Controls.Add(this.cboPGInput);
            this.grpIn.Controls.Add(this.chkRC);
            this.grpIn.Controls.Add(this.chkPG);
            this.grpIn.Controls.Add(this.chkBL);
            this.grpIn.Controls.Add(this.chkBox19);
            this.grpIn.Controls.Add(this.chkBox09);
            this.grpIn.Controls.Add(this.chkBox07);
            this.grpIn.Controls.Add(this.chkBox05);
            this.grpIn.Location = new System.Drawing.Point(260, 270);
            this.grpIn.Margin = new System.Windows.Forms.Padding(0);
            this.grpIn.Name = "grpIn";
            this.grpIn.Padding = new System.Windows.Forms.Padding(0);
            this.grpIn.Size = new System.Drawing.Size(458, 315);
            this.grpIn.TabIndex = 2;
            this.grpIn.TabStop = false;
            this.grpIn.Text = "Input Tax";
            // 
            // cboRCOutput
            // 
            this.cboRCOutput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRCOutput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRCOutput.FormattingEnabled = true;
            this.cboRCOutput.Location = new System.Drawing.Point(302, 177);
            this.cboRCOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRCOutput.Name = "cboRCOutput";
            this.cboRCOutput.Size = new System.Drawing.Size(135, 24);
            this.cboRCOutput.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(222, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 23);
            this.label5.TabIndex = 13;
            this.label5.Text = "Output Tax";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(222, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 23);
            this.label6.TabIndex = 11;
            this.label6.Text = "Input Tax";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRCInput
            // 
            this.cboRCInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRCInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRCInput.FormattingEnabled = true;
            this.cboRCInput.Location = new System.Drawing.Point(302, 145);
            this.cboRCInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRCInput.Name = "cboRCInput";
            this.cboRCInput.Size = new System.Drawing.Size(135, 24);
            this.cboRCInput.TabIndex = 12;
            // 
            // cboPGOutput
            // 
            this.cboPGOutput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPGOutput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPGOutput.FormattingEnabled = true;
            this.cboPGOutput.Location = new System.Drawing.Point(302, 85);
            this.cboPGOutput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPGOutput.Name = "cboPGOutput";
            this.cboPGOutput.Size = new System.Drawing.Size(135, 24);
            this.cboPGOutput.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(222, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Output Tax";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(222, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Input Tax";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPGInput
            // 
            this.cboPGInput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPGInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPGInput.FormattingEnabled = true;
            this.cboPGInput.Location = new System.Drawing.Point(302, 53);
            this.cboPGInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPGInput.Name = "cboPGInput";
            this.cboPGInput.Size = new System.Drawing.Size(135, 24);
            this.cboPGInput.TabIndex = 7;
            // 
            // chkRC
            // 
            this.chkRC.BackColor = System.Drawing.Color.Transparent;
            this.chkRC.Location = new System.Drawing.Point(225, 120);
            this.chkRC.Name = "chkRC";
            this.chkRC.Size = new System.Drawing.Size(200, 20);
            this.chkRC.TabIndex = 10;
            this.chkRC.Text = "Reverse Charge";
            this.chkRC.UseVisualStyleBackColor = false;
            this.chkRC.Click += new System.EventHandler(this.chkRC_Click);
            // 
            // chkPG
            // 
            this.chkPG.BackColor = System.Drawing.Color.Transparent;
            this.chkPG.Location = new System.Drawing.Point(225, 30);
            this.chkPG.Name = "chkPG";
            this.chkPG.Size = new System.Drawing.Size(200, 20);
            this.chkPG.TabIndex = 5;
            this.chkPG.Text = "Prescribed Goods";
            this.chkPG.UseVisualStyleBackColor = false;
            this.chkPG.Click += new System.EventHandler(this.chkPG_Click);
            // 
            // chkBL
            // 
            this.chkBL.BackColor = System.Drawing.Color.Transparent;
            this.chkBL.Location = new System.Drawing.Point(20, 150);
            this.chkBL.Name = "chkBL";
            this.chkBL.Size = new System.Drawing.Size(200, 20);
            this.chkBL.TabIndex = 4;
            this.chkBL.Text = "Disallow";
            this.chkBL.UseVisualStyleBackColor = false;
            this.chkBL.Click += new System.EventHandler(this.chkBL_Click);
            // 
            // chkBox19
            // 
            this.chkBox19.BackColor = System.Drawing.Color.Transparent;
            this.chkBox19.Location = new System.Drawing.Point(20, 120);
            this.chkBox19.Name = "chkBox19";
            this.chkBox19.Size = new System.Drawing.Size(200, 20);
            this.chkBox19.TabIndex = 3;
            this.chkBox19.Text = "IGDS (Box 19 && 21)";
            this.chkBox19.UseVisualStyleBackColor = false;
            this.chkBox19.Click += new System.EventHandler(this.chkBox19_Click);
            // 
            // chkBox09
            // 
            this.chkBox09.BackColor = System.Drawing.Color.Transparent;
            this.chkBox09.Location = new System.Drawing.Point(20, 90);
            this.chkBox09.Name = "chkBox09";
            this.chkBox09.Size = new System.Drawing.Size(200, 20);
            this.chkBox09.TabIndex = 2;
            this.chkBox09.Text = "Special Scheme (Box 9)";
            this.chkBox09.UseVisualStyleBackColor = false;
            this.chkBox09.Click += new System.EventHandler(this.chkBox09_Click);
            // 
            // chkBox07
            // 
            this.chkBox07.BackColor = System.Drawing.Color.Transparent;
            this.chkBox07.Location = new System.Drawing.Point(20, 60);
            this.chkBox07.Name = "chkBox07";
            this.chkBox07.Size = new System.Drawing.Size(200, 20);
            this.chkBox07.TabIndex = 1;
            this.chkBox07.Text = "Input Tax (Box 7)";
            this.chkBox07.UseVisualStyleBackColor = false;
            this.chkBox07.Click += new System.EventHandler(this.chkBox07_Click);
            // 
            // chkBox05
            // 
            this.chkBox05.BackColor = System.Drawing.Color.Transparent;
            this.chkBox05.Location = new System.Drawing.Point(20, 30);
            this.chkBox05.Name = "chkBox05";
            this.chkBox05.Size = new System.Drawing.Size(200, 20);
            this.chkBox05.TabIndex = 0;
            this.chkBox05.Text = "Taxable Supplies (Box 5)";
            this.chkBox05.UseVisualStyleBackColor = false;
            this.chkBox05.Click += new System.EventHandler(this.chkBox05_Click);
            // 
            // frmTaxReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmTaxReg";
            this.Text = "Tax Registration";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            this.grpOut.ResumeLayout(false);
            this.grpIn.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
