namespace JALRABEX.WinApp.frmUI
{
    partial class frmDocuEditor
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
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.cboBody = new System.Windows.Forms.ComboBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.cboImage1 = new System.Windows.Forms.ComboBox();
            this.lblImage1 = new System.Windows.Forms.Label();
            this.cboImage2 = new System.Windows.Forms.ComboBox();
            this.lblImage2 = new System.Windows.Forms.Label();
            this.cboImage3 = new System.Windows.Forms.ComboBox();
            this.lblImage3 = new System.Windows.Forms.Label();
            this.cboImage4 = new System.Windows.Forms.ComboBox();
            this.lblImage4 = new System.Windows.Forms.Label();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkHide = new JALRABEX.Utility.ccCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHeaderHeight = new JALRABEX.Utility.ccTextBox();
            this.txtFooterHeight = new JALRABEX.Utility.ccTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ucDEHeader = new JALRABEX.Utility.ucDocuEditor();
            this.ucDEFooter = new JALRABEX.Utility.ucDocuEditor();
            this.btnProperties = new System.Windows.Forms.Button();
            this.lblProperties = new System.Windows.Forms.Label();
            this.btnBT = new System.Windows.Forms.Button();
            this.btnCreateTitle = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHeaderHeightAdj = new JALRABEX.Utility.ccTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFooterHeightAdj = new JALRABEX.Utility.ccTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtType = new JALRABEX.Utility.ccTextBox();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(5, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Footer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(249, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "Body";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(807, 568);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 80);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Location = new System.Drawing.Point(892, 568);
            this.btnUndo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 80);
            this.btnUndo.TabIndex = 17;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // cboBody
            // 
            this.cboBody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBody.DropDownWidth = 500;
            this.cboBody.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBody.FormattingEnabled = true;
            this.cboBody.Location = new System.Drawing.Point(296, 31);
            this.cboBody.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBody.Name = "cboBody";
            this.cboBody.Size = new System.Drawing.Size(302, 24);
            this.cboBody.TabIndex = 2;
            this.cboBody.SelectedIndexChanged += new System.EventHandler(this.cboBody_SelectedIndexChanged);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(636, 568);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 80);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // cboImage1
            // 
            this.cboImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage1.DropDownWidth = 500;
            this.cboImage1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImage1.FormattingEnabled = true;
            this.cboImage1.Location = new System.Drawing.Point(85, 574);
            this.cboImage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboImage1.Name = "cboImage1";
            this.cboImage1.Size = new System.Drawing.Size(180, 24);
            this.cboImage1.TabIndex = 9;
            // 
            // lblImage1
            // 
            this.lblImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImage1.AutoSize = true;
            this.lblImage1.BackColor = System.Drawing.Color.Transparent;
            this.lblImage1.Location = new System.Drawing.Point(5, 579);
            this.lblImage1.Name = "lblImage1";
            this.lblImage1.Size = new System.Drawing.Size(55, 16);
            this.lblImage1.TabIndex = 39;
            this.lblImage1.Text = "Image 1";
            // 
            // cboImage2
            // 
            this.cboImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage2.DropDownWidth = 500;
            this.cboImage2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImage2.FormattingEnabled = true;
            this.cboImage2.Location = new System.Drawing.Point(84, 606);
            this.cboImage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboImage2.Name = "cboImage2";
            this.cboImage2.Size = new System.Drawing.Size(181, 24);
            this.cboImage2.TabIndex = 10;
            // 
            // lblImage2
            // 
            this.lblImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImage2.AutoSize = true;
            this.lblImage2.BackColor = System.Drawing.Color.Transparent;
            this.lblImage2.Location = new System.Drawing.Point(5, 609);
            this.lblImage2.Name = "lblImage2";
            this.lblImage2.Size = new System.Drawing.Size(55, 16);
            this.lblImage2.TabIndex = 41;
            this.lblImage2.Text = "Image 2";
            // 
            // cboImage3
            // 
            this.cboImage3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboImage3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage3.DropDownWidth = 500;
            this.cboImage3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImage3.FormattingEnabled = true;
            this.cboImage3.Location = new System.Drawing.Point(365, 574);
            this.cboImage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboImage3.Name = "cboImage3";
            this.cboImage3.Size = new System.Drawing.Size(180, 24);
            this.cboImage3.TabIndex = 11;
            // 
            // lblImage3
            // 
            this.lblImage3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImage3.AutoSize = true;
            this.lblImage3.BackColor = System.Drawing.Color.Transparent;
            this.lblImage3.Location = new System.Drawing.Point(285, 579);
            this.lblImage3.Name = "lblImage3";
            this.lblImage3.Size = new System.Drawing.Size(55, 16);
            this.lblImage3.TabIndex = 43;
            this.lblImage3.Text = "Image 3";
            // 
            // cboImage4
            // 
            this.cboImage4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboImage4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage4.DropDownWidth = 500;
            this.cboImage4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImage4.FormattingEnabled = true;
            this.cboImage4.Location = new System.Drawing.Point(365, 606);
            this.cboImage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboImage4.Name = "cboImage4";
            this.cboImage4.Size = new System.Drawing.Size(180, 24);
            this.cboImage4.TabIndex = 12;
            // 
            // lblImage4
            // 
            this.lblImage4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblImage4.AutoSize = true;
            this.lblImage4.BackColor = System.Drawing.Color.Transparent;
            this.lblImage4.Location = new System.Drawing.Point(285, 609);
            this.lblImage4.Name = "lblImage4";
            this.lblImage4.Size = new System.Drawing.Size(55, 16);
            this.lblImage4.TabIndex = 45;
            this.lblImage4.Text = "Image 4";
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployeeName.Location = new System.Drawing.Point(249, 6);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(41, 16);
            this.lblEmployeeName.TabIndex = 49;
            this.lblEmployeeName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(296, 2);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(249, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtName.TextForeColor = System.Drawing.Color.Empty;
            this.txtName.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtName.WaterMarkText = "";
            // 
            // lblEmployeeCode
            // 
            this.lblEmployeeCode.AutoSize = true;
            this.lblEmployeeCode.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployeeCode.Location = new System.Drawing.Point(5, 5);
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            this.lblEmployeeCode.Size = new System.Drawing.Size(37, 16);
            this.lblEmployeeCode.TabIndex = 48;
            this.lblEmployeeCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(60, 2);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(174, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(722, 568);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 80);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.BackColor = System.Drawing.Color.Transparent;
            this.chkHide.Location = new System.Drawing.Point(604, 5);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(68, 20);
            this.chkHide.TabIndex = 54;
            this.chkHide.Text = "Disable";
            this.chkHide.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(5, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Header";
            // 
            // txtHeaderHeight
            // 
            this.txtHeaderHeight.Location = new System.Drawing.Point(85, 62);
            this.txtHeaderHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtHeaderHeight.MaxLength = 50;
            this.txtHeaderHeight.Name = "txtHeaderHeight";
            this.txtHeaderHeight.Size = new System.Drawing.Size(70, 23);
            this.txtHeaderHeight.TabIndex = 5;
            this.txtHeaderHeight.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtHeaderHeight.TextForeColor = System.Drawing.Color.Empty;
            this.txtHeaderHeight.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtHeaderHeight.WaterMarkText = "";
            this.txtHeaderHeight.TextChanged += new System.EventHandler(this.txtHeaderHeight_TextChanged);
            // 
            // txtFooterHeight
            // 
            this.txtFooterHeight.Location = new System.Drawing.Point(85, 317);
            this.txtFooterHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFooterHeight.MaxLength = 50;
            this.txtFooterHeight.Name = "txtFooterHeight";
            this.txtFooterHeight.Size = new System.Drawing.Size(70, 23);
            this.txtFooterHeight.TabIndex = 7;
            this.txtFooterHeight.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtFooterHeight.TextForeColor = System.Drawing.Color.Empty;
            this.txtFooterHeight.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFooterHeight.WaterMarkText = "";
            this.txtFooterHeight.TextChanged += new System.EventHandler(this.txtFooterHeight_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(155, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 16);
            this.label3.TabIndex = 60;
            this.label3.Text = "cm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(155, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 61;
            this.label5.Text = "cm";
            // 
            // ucDEHeader
            // 
            this.ucDEHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDEHeader.BackColor = System.Drawing.Color.Transparent;
            this.ucDEHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDEHeader.Location = new System.Drawing.Point(5, 86);
            this.ucDEHeader.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.ucDEHeader.Name = "ucDEHeader";
            this.ucDEHeader.Size = new System.Drawing.Size(970, 225);
            this.ucDEHeader.TabIndex = 1010;
            // 
            // ucDEFooter
            // 
            this.ucDEFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDEFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucDEFooter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDEFooter.Location = new System.Drawing.Point(5, 341);
            this.ucDEFooter.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.ucDEFooter.Name = "ucDEFooter";
            this.ucDEFooter.Size = new System.Drawing.Size(970, 225);
            this.ucDEFooter.TabIndex = 1011;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProperties.Location = new System.Drawing.Point(550, 568);
            this.btnProperties.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(80, 80);
            this.btnProperties.TabIndex = 13;
            this.btnProperties.Text = "Document Properties";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // lblProperties
            // 
            this.lblProperties.BackColor = System.Drawing.Color.Transparent;
            this.lblProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProperties.Location = new System.Drawing.Point(722, 8);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(253, 71);
            this.lblProperties.TabIndex = 1013;
            // 
            // btnBT
            // 
            this.btnBT.Location = new System.Drawing.Point(604, 31);
            this.btnBT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBT.Name = "btnBT";
            this.btnBT.Size = new System.Drawing.Size(53, 24);
            this.btnBT.TabIndex = 3;
            this.btnBT.Text = "Edit";
            this.btnBT.UseVisualStyleBackColor = true;
            this.btnBT.Click += new System.EventHandler(this.btnBT_Click);
            // 
            // btnCreateTitle
            // 
            this.btnCreateTitle.Location = new System.Drawing.Point(663, 31);
            this.btnCreateTitle.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCreateTitle.Name = "btnCreateTitle";
            this.btnCreateTitle.Size = new System.Drawing.Size(53, 24);
            this.btnCreateTitle.TabIndex = 4;
            this.btnCreateTitle.Text = "Title";
            this.btnCreateTitle.UseVisualStyleBackColor = true;
            this.btnCreateTitle.Click += new System.EventHandler(this.btnCreateTitle_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(196, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 16);
            this.label6.TabIndex = 1016;
            this.label6.Text = "Header Adj.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(196, 320);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 16);
            this.label7.TabIndex = 1017;
            this.label7.Text = "Footer Adj.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(363, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 16);
            this.label8.TabIndex = 1019;
            this.label8.Text = "cm";
            // 
            // txtHeaderHeightAdj
            // 
            this.txtHeaderHeightAdj.Location = new System.Drawing.Point(293, 62);
            this.txtHeaderHeightAdj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtHeaderHeightAdj.MaxLength = 50;
            this.txtHeaderHeightAdj.Name = "txtHeaderHeightAdj";
            this.txtHeaderHeightAdj.Size = new System.Drawing.Size(70, 23);
            this.txtHeaderHeightAdj.TabIndex = 6;
            this.txtHeaderHeightAdj.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtHeaderHeightAdj.TextForeColor = System.Drawing.Color.Empty;
            this.txtHeaderHeightAdj.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtHeaderHeightAdj.WaterMarkText = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(363, 324);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 16);
            this.label9.TabIndex = 1021;
            this.label9.Text = "cm";
            // 
            // txtFooterHeightAdj
            // 
            this.txtFooterHeightAdj.Location = new System.Drawing.Point(293, 317);
            this.txtFooterHeightAdj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFooterHeightAdj.MaxLength = 50;
            this.txtFooterHeightAdj.Name = "txtFooterHeightAdj";
            this.txtFooterHeightAdj.Size = new System.Drawing.Size(70, 23);
            this.txtFooterHeightAdj.TabIndex = 8;
            this.txtFooterHeightAdj.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtFooterHeightAdj.TextForeColor = System.Drawing.Color.Empty;
            this.txtFooterHeightAdj.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtFooterHeightAdj.WaterMarkText = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(5, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 16);
            this.label10.TabIndex = 1022;
            this.label10.Text = "Type";
            // 
            // txtType
            // 
            this.txtType.Enabled = false;
            this.txtType.Location = new System.Drawing.Point(60, 32);
            this.txtType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtType.MaxLength = 50;
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(174, 23);
            this.txtType.TabIndex = 1023;
            this.txtType.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtType.TextForeColor = System.Drawing.Color.Empty;
            this.txtType.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtType.WaterMarkText = "";
            // 
            // frmDocuEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtFooterHeightAdj);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtHeaderHeightAdj);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCreateTitle);
            this.Controls.Add(this.btnBT);
            this.Controls.Add(this.lblProperties);
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this.ucDEFooter);
            this.Controls.Add(this.ucDEHeader);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFooterHeight);
            this.Controls.Add(this.txtHeaderHeight);
            this.Controls.Add(this.chkHide);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblEmployeeName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEmployeeCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.cboImage4);
            this.Controls.Add(this.lblImage4);
            this.Controls.Add(this.cboImage3);
            this.Controls.Add(this.lblImage3);
            this.Controls.Add(this.cboImage2);
            this.Controls.Add(this.lblImage2);
            this.Controls.Add(this.cboImage1);
            this.Controls.Add(this.lblImage1);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.cboBody);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmDocuEditor";
            this.ShowIcon = false;
            this.Text = "Document Setting";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDocuSetting_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.ComboBox cboBody;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.ComboBox cboImage1;
        private System.Windows.Forms.Label lblImage1;
        private System.Windows.Forms.ComboBox cboImage2;
        private System.Windows.Forms.Label lblImage2;
        private System.Windows.Forms.ComboBox cboImage3;
        private System.Windows.Forms.Label lblImage3;
        private System.Windows.Forms.ComboBox cboImage4;
        private System.Windows.Forms.Label lblImage4;
        private System.Windows.Forms.Label lblEmployeeName;
        private JALRABEX.Utility.ccTextBox txtName;
        private System.Windows.Forms.Label lblEmployeeCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Button btnDelete;
        private JALRABEX.Utility.ccCheckBox chkHide;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtHeaderHeight;
        private JALRABEX.Utility.ccTextBox txtFooterHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private JALRABEX.Utility.ucDocuEditor ucDEHeader;
        private JALRABEX.Utility.ucDocuEditor ucDEFooter;
        private System.Windows.Forms.Button btnProperties;
        private System.Windows.Forms.Label lblProperties;
        private System.Windows.Forms.Button btnBT;
        private System.Windows.Forms.Button btnCreateTitle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ccTextBox txtHeaderHeightAdj;
        private System.Windows.Forms.Label label9;
        private JALRABEX.Utility.ccTextBox txtFooterHeightAdj;
        private System.Windows.Forms.Label label10;
        private JALRABEX.Utility.ccTextBox txtType;
    }
}
