namespace JALRABEX.WinApp.frmUI
{
    partial class frmReconNew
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDocu = new JALRABEX.Utility.ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBank = new JALRABEX.Utility.ccTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUnpresent = new JALRABEX.Utility.ccTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCurrent = new JALRABEX.Utility.ccTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.tabRecon = new JALRABEX.Utility.ccTabControl();
            this.pgUnpresent = new System.Windows.Forms.TabPage();
            this.btnUndoP = new JALRABEX.Utility.ccButton();
            this.txtSearchUnpresented = new JALRABEX.Utility.ccTextBox();
            this.grdUnpresent = new JALRABEX.Utility.ccDataGridView();
            this.UnpresentPost = new System.Windows.Forms.DataGridViewButtonColumn();
            this.UnpresentDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentDeposit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentWithdrawal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentRDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnpresentStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgPresent = new System.Windows.Forms.TabPage();
            this.txtSearchPresented = new JALRABEX.Utility.ccTextBox();
            this.grdPresent = new JALRABEX.Utility.ccDataGridView();
            this.PresentPost = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PresentDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentDeposit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentWithdrawal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtYear = new JALRABEX.Utility.ccTextBox();
            this.cboMonth = new JALRABEX.Utility.ccComboBox();
            this.txtWithdrawal = new JALRABEX.Utility.ccTextBox();
            this.txtDeposit = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDifference = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtExact = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrevious = new JALRABEX.Utility.ccTextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboBank = new JALRABEX.Utility.ccComboBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.cmsPresent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsPresentAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUnpresent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsUnpresentAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            this.tabRecon.SuspendLayout();
            this.pgUnpresent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnpresent)).BeginInit();
            this.pgPresent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPresent)).BeginInit();
            this.pgProperties.SuspendLayout();
            this.cmsPresent.SuspendLayout();
            this.cmsUnpresent.SuspendLayout();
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
            this.pgDetails.Controls.Add(this.label10);
            this.pgDetails.Controls.Add(this.label9);
            this.pgDetails.Controls.Add(this.label8);
            this.pgDetails.Controls.Add(this.txtBank);
            this.pgDetails.Controls.Add(this.label7);
            this.pgDetails.Controls.Add(this.txtUnpresent);
            this.pgDetails.Controls.Add(this.label6);
            this.pgDetails.Controls.Add(this.txtCurrent);
            this.pgDetails.Controls.Add(this.label5);
            this.pgDetails.Controls.Add(this.btnGenerate);
            this.pgDetails.Controls.Add(this.tabRecon);
            this.pgDetails.Controls.Add(this.txtYear);
            this.pgDetails.Controls.Add(this.cboMonth);
            this.pgDetails.Controls.Add(this.txtWithdrawal);
            this.pgDetails.Controls.Add(this.txtDeposit);
            this.pgDetails.Controls.Add(this.label4);
            this.pgDetails.Controls.Add(this.label3);
            this.pgDetails.Controls.Add(this.txtDifference);
            this.pgDetails.Controls.Add(this.label2);
            this.pgDetails.Controls.Add(this.txtExact);
            this.pgDetails.Controls.Add(this.label1);
            this.pgDetails.Controls.Add(this.txtPrevious);
            this.pgDetails.Controls.Add(this.lblExchange);
            this.pgDetails.Controls.Add(this.cboBank);
            this.pgDetails.Controls.Add(this.lblBank);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(33, 420);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "= (6) - (4)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(33, 340);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "= (5) - (4)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(33, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "= (1) + (2) - (3)";
            // 
            // txtBank
            // 
            this.txtBank.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.Location = new System.Drawing.Point(175, 364);
            this.txtBank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBank.MaxLength = 50;
            this.txtBank.Name = "txtBank";
            this.txtBank.ReadOnly = true;
            this.txtBank.Size = new System.Drawing.Size(175, 27);
            this.txtBank.TabIndex = 24;
            this.txtBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBank.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtBank.TextForeColor = System.Drawing.Color.Empty;
            this.txtBank.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtBank.WaterMarkText = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(20, 370);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "System Bank Balance (6)";
            // 
            // txtUnpresent
            // 
            this.txtUnpresent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnpresent.Location = new System.Drawing.Point(175, 404);
            this.txtUnpresent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnpresent.MaxLength = 50;
            this.txtUnpresent.Name = "txtUnpresent";
            this.txtUnpresent.ReadOnly = true;
            this.txtUnpresent.Size = new System.Drawing.Size(175, 27);
            this.txtUnpresent.TabIndex = 19;
            this.txtUnpresent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnpresent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtUnpresent.TextForeColor = System.Drawing.Color.Empty;
            this.txtUnpresent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUnpresent.WaterMarkText = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(20, 404);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Unpresented Amount\r\n";
            // 
            // txtCurrent
            // 
            this.txtCurrent.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrent.Location = new System.Drawing.Point(175, 244);
            this.txtCurrent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCurrent.MaxLength = 50;
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            this.txtCurrent.Size = new System.Drawing.Size(175, 27);
            this.txtCurrent.TabIndex = 13;
            this.txtCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrent.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtCurrent.TextForeColor = System.Drawing.Color.Empty;
            this.txtCurrent.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCurrent.WaterMarkText = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 244);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "Reconciled Balance (4)";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(290, 90);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(60, 27);
            this.btnGenerate.TabIndex = 5;
            this.btnGenerate.Text = "Generate";
            this.toolTip.SetToolTip(this.btnGenerate, "Generate");
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // tabRecon
            // 
            this.tabRecon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRecon.Controls.Add(this.pgUnpresent);
            this.tabRecon.Controls.Add(this.pgPresent);
            this.tabRecon.Location = new System.Drawing.Point(356, 3);
            this.tabRecon.Name = "tabRecon";
            this.tabRecon.SelectedIndex = 0;
            this.tabRecon.Size = new System.Drawing.Size(590, 556);
            this.tabRecon.TabIndex = 22;
            this.tabRecon.SelectedIndexChanged += new System.EventHandler(this.tabRecon_SelectedIndexChanged);
            // 
            // pgUnpresent
            // 
            this.pgUnpresent.Controls.Add(this.btnUndoP);
            this.pgUnpresent.Controls.Add(this.txtSearchUnpresented);
            this.pgUnpresent.Controls.Add(this.grdUnpresent);
            this.pgUnpresent.Location = new System.Drawing.Point(4, 22);
            this.pgUnpresent.Name = "pgUnpresent";
            this.pgUnpresent.Padding = new System.Windows.Forms.Padding(3);
            this.pgUnpresent.Size = new System.Drawing.Size(582, 530);
            this.pgUnpresent.TabIndex = 0;
            this.pgUnpresent.Text = "Unpresented";
            this.pgUnpresent.UseVisualStyleBackColor = true;
            // 
            // btnUndoP
            // 
            this.btnUndoP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUndoP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUndoP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUndoP.ImageDisabled = "";
            this.btnUndoP.ImageMouseEnter = "";
            this.btnUndoP.ImageMouseLeave = "";
            this.btnUndoP.Location = new System.Drawing.Point(5, 495);
            this.btnUndoP.Name = "btnUndoP";
            this.btnUndoP.Size = new System.Drawing.Size(80, 30);
            this.btnUndoP.TabIndex = 2;
            this.btnUndoP.Text = "Undo Last";
            this.toolTip.SetToolTip(this.btnUndoP, "Undo Last Presented Transaction");
            this.btnUndoP.UseVisualStyleBackColor = true;
            this.btnUndoP.Click += new System.EventHandler(this.btnUndoP_Click);
            // 
            // txtSearchUnpresented
            // 
            this.txtSearchUnpresented.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchUnpresented.Location = new System.Drawing.Point(3, 4);
            this.txtSearchUnpresented.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSearchUnpresented.Name = "txtSearchUnpresented";
            this.txtSearchUnpresented.Size = new System.Drawing.Size(576, 21);
            this.txtSearchUnpresented.TabIndex = 1;
            this.txtSearchUnpresented.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearchUnpresented.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearchUnpresented.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearchUnpresented.WaterMarkText = "[Quick Search]";
            this.txtSearchUnpresented.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchUnpresented_KeyDown);
            this.txtSearchUnpresented.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchUnpresented_KeyPress);
            this.txtSearchUnpresented.Validated += new System.EventHandler(this.txtSearchUnpresented_Validated);
            // 
            // grdUnpresent
            // 
            this.grdUnpresent.AllowUserToAddRows = false;
            this.grdUnpresent.AllowUserToDeleteRows = false;
            this.grdUnpresent.AllowUserToResizeColumns = false;
            this.grdUnpresent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdUnpresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdUnpresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UnpresentPost,
            this.UnpresentDate,
            this.UnpresentDocu,
            this.UnpresentRef,
            this.UnpresentBP,
            this.UnpresentDeposit,
            this.UnpresentWithdrawal,
            this.UnpresentRDate,
            this.UnpresentType,
            this.UnpresentStatus});
            this.grdUnpresent.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdUnpresent.Location = new System.Drawing.Point(3, 29);
            this.grdUnpresent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdUnpresent.Name = "grdUnpresent";
            this.grdUnpresent.RowHeadersVisible = false;
            this.grdUnpresent.RowHeadersWidth = 30;
            this.grdUnpresent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdUnpresent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdUnpresent.Size = new System.Drawing.Size(576, 460);
            this.grdUnpresent.TabIndex = 0;
            this.grdUnpresent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUnpresent_CellContentClick);
            this.grdUnpresent.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUnpresent_CellDoubleClick);
            this.grdUnpresent.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdUnpresent_CellFormatting);
            this.grdUnpresent.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdUnpresent_CellMouseClick);
            this.grdUnpresent.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUnpresent_CellMouseEnter);
            this.grdUnpresent.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUnpresent_CellMouseLeave);
            this.grdUnpresent.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdUnpresent_DataBindingComplete);
            this.grdUnpresent.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grdUnpresent_RowPostPaint);
            // 
            // UnpresentPost
            // 
            this.UnpresentPost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.UnpresentPost.HeaderText = "Post";
            this.UnpresentPost.Name = "UnpresentPost";
            this.UnpresentPost.Text = "+";
            this.UnpresentPost.UseColumnTextForButtonValue = true;
            this.UnpresentPost.Width = 40;
            // 
            // UnpresentDate
            // 
            this.UnpresentDate.HeaderText = "Date";
            this.UnpresentDate.Name = "UnpresentDate";
            this.UnpresentDate.ReadOnly = true;
            // 
            // UnpresentDocu
            // 
            this.UnpresentDocu.HeaderText = "Document";
            this.UnpresentDocu.Name = "UnpresentDocu";
            this.UnpresentDocu.ReadOnly = true;
            // 
            // UnpresentRef
            // 
            this.UnpresentRef.HeaderText = "Reference";
            this.UnpresentRef.Name = "UnpresentRef";
            this.UnpresentRef.ReadOnly = true;
            // 
            // UnpresentBP
            // 
            this.UnpresentBP.HeaderText = "Business Partner";
            this.UnpresentBP.Name = "UnpresentBP";
            this.UnpresentBP.ReadOnly = true;
            // 
            // UnpresentDeposit
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.UnpresentDeposit.DefaultCellStyle = dataGridViewCellStyle1;
            this.UnpresentDeposit.HeaderText = "Deposit";
            this.UnpresentDeposit.Name = "UnpresentDeposit";
            this.UnpresentDeposit.ReadOnly = true;
            // 
            // UnpresentWithdrawal
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.UnpresentWithdrawal.DefaultCellStyle = dataGridViewCellStyle2;
            this.UnpresentWithdrawal.HeaderText = "Withdrawal";
            this.UnpresentWithdrawal.Name = "UnpresentWithdrawal";
            this.UnpresentWithdrawal.ReadOnly = true;
            // 
            // UnpresentRDate
            // 
            this.UnpresentRDate.HeaderText = "Recon Date";
            this.UnpresentRDate.Name = "UnpresentRDate";
            this.UnpresentRDate.ReadOnly = true;
            // 
            // UnpresentType
            // 
            this.UnpresentType.HeaderText = "Type";
            this.UnpresentType.Name = "UnpresentType";
            this.UnpresentType.ReadOnly = true;
            this.UnpresentType.Visible = false;
            // 
            // UnpresentStatus
            // 
            this.UnpresentStatus.HeaderText = "Status";
            this.UnpresentStatus.Name = "UnpresentStatus";
            this.UnpresentStatus.ReadOnly = true;
            this.UnpresentStatus.Visible = false;
            // 
            // pgPresent
            // 
            this.pgPresent.Controls.Add(this.txtSearchPresented);
            this.pgPresent.Controls.Add(this.grdPresent);
            this.pgPresent.Location = new System.Drawing.Point(4, 22);
            this.pgPresent.Name = "pgPresent";
            this.pgPresent.Padding = new System.Windows.Forms.Padding(3);
            this.pgPresent.Size = new System.Drawing.Size(582, 530);
            this.pgPresent.TabIndex = 3;
            this.pgPresent.Text = "Presented";
            this.pgPresent.UseVisualStyleBackColor = true;
            // 
            // txtSearchPresented
            // 
            this.txtSearchPresented.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchPresented.Location = new System.Drawing.Point(3, 4);
            this.txtSearchPresented.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSearchPresented.Name = "txtSearchPresented";
            this.txtSearchPresented.Size = new System.Drawing.Size(576, 21);
            this.txtSearchPresented.TabIndex = 18;
            this.txtSearchPresented.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtSearchPresented.TextForeColor = System.Drawing.Color.Empty;
            this.txtSearchPresented.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtSearchPresented.WaterMarkText = "[Quick Search]";
            this.txtSearchPresented.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchPresented_KeyDown);
            this.txtSearchPresented.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchPresented_KeyPress);
            this.txtSearchPresented.Validated += new System.EventHandler(this.txtSearchPresented_Validated);
            // 
            // grdPresent
            // 
            this.grdPresent.AllowUserToAddRows = false;
            this.grdPresent.AllowUserToDeleteRows = false;
            this.grdPresent.AllowUserToResizeColumns = false;
            this.grdPresent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize; 
            this.grdPresent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PresentPost,
            this.PresentDate,
            this.PresentDocu,
            this.PresentRef,
            this.PresentBP,
            this.PresentDeposit,
            this.PresentWithdrawal,
            this.PresentType,
            this.PresentStatus});
            this.grdPresent.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdPresent.Location = new System.Drawing.Point(3, 29);
            this.grdPresent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdPresent.Name = "grdPresent";
            this.grdPresent.RowHeadersVisible = false;
            this.grdPresent.RowHeadersWidth = 30;
            this.grdPresent.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdPresent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPresent.Size = new System.Drawing.Size(576, 498);
            this.grdPresent.TabIndex = 17;
            this.grdPresent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPresent_CellContentClick);
            this.grdPresent.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPresent_CellDoubleClick);
            this.grdPresent.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdPresent_CellFormatting);
            this.grdPresent.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdPresent_CellMouseClick);
            this.grdPresent.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPresent_CellMouseEnter);
            this.grdPresent.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPresent_CellMouseLeave);
            this.grdPresent.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdPresent_DataBindingComplete);
            this.grdPresent.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grdPresent_RowPostPaint);
            // 
            // PresentPost
            // 
            this.PresentPost.HeaderText = "Post";
            this.PresentPost.Name = "PresentPost";
            this.PresentPost.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PresentPost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PresentPost.Text = "-";
            this.PresentPost.UseColumnTextForButtonValue = true;
            this.PresentPost.Width = 40;
            // 
            // PresentDate
            // 
            this.PresentDate.HeaderText = "Date";
            this.PresentDate.Name = "PresentDate";
            this.PresentDate.ReadOnly = true;
            // 
            // PresentDocu
            // 
            this.PresentDocu.HeaderText = "Document";
            this.PresentDocu.Name = "PresentDocu";
            this.PresentDocu.ReadOnly = true;
            // 
            // PresentRef
            // 
            this.PresentRef.HeaderText = "Reference";
            this.PresentRef.Name = "PresentRef";
            this.PresentRef.ReadOnly = true;
            // 
            // PresentBP
            // 
            this.PresentBP.HeaderText = "Business Partner";
            this.PresentBP.Name = "PresentBP";
            this.PresentBP.ReadOnly = true;
            // 
            // PresentDeposit
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.PresentDeposit.DefaultCellStyle = dataGridViewCellStyle3;
            this.PresentDeposit.HeaderText = "Deposit";
            this.PresentDeposit.Name = "PresentDeposit";
            this.PresentDeposit.ReadOnly = true;
            // 
            // PresentWithdrawal
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.PresentWithdrawal.DefaultCellStyle = dataGridViewCellStyle4;
            this.PresentWithdrawal.HeaderText = "Withdrawal";
            this.PresentWithdrawal.Name = "PresentWithdrawal";
            this.PresentWithdrawal.ReadOnly = true;
            // 
            // PresentType
            // 
            this.PresentType.HeaderText = "Type";
            this.PresentType.Name = "PresentType";
            this.PresentType.ReadOnly = true;
            this.PresentType.Visible = false;
            // 
            // PresentStatus
            // 
            this.PresentStatus.HeaderText = "Status";
            this.PresentStatus.Name = "PresentStatus";
            this.PresentStatus.ReadOnly = true;
            this.PresentStatus.Visible = false;
            // 
            // txtYear
            // 
            this.txtYear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYear.Location = new System.Drawing.Point(270, 54);
            this.txtYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(80, 27);
            this.txtYear.TabIndex = 4;
            this.txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtYear.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtYear.TextForeColor = System.Drawing.Color.Empty;
            this.txtYear.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtYear.WaterMarkText = "";
            this.txtYear.Enter += new System.EventHandler(this.txtYear_Enter);
            this.txtYear.Validated += new System.EventHandler(this.txtYear_Validated);
            // 
            // cboMonth
            // 
            this.cboMonth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMonth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMonth.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.Location = new System.Drawing.Point(100, 54);
            this.cboMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(150, 27);
            this.cboMonth.TabIndex = 3;
            this.cboMonth.Enter += new System.EventHandler(this.cboMonth_Enter);
            this.cboMonth.Validated += new System.EventHandler(this.cboMonth_Validated);
            // 
            // txtWithdrawal
            // 
            this.txtWithdrawal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWithdrawal.Location = new System.Drawing.Point(175, 204);
            this.txtWithdrawal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWithdrawal.MaxLength = 50;
            this.txtWithdrawal.Name = "txtWithdrawal";
            this.txtWithdrawal.ReadOnly = true;
            this.txtWithdrawal.Size = new System.Drawing.Size(175, 27);
            this.txtWithdrawal.TabIndex = 11;
            this.txtWithdrawal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWithdrawal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtWithdrawal.TextForeColor = System.Drawing.Color.Empty;
            this.txtWithdrawal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtWithdrawal.WaterMarkText = "";
            // 
            // txtDeposit
            // 
            this.txtDeposit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeposit.Location = new System.Drawing.Point(175, 164);
            this.txtDeposit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDeposit.MaxLength = 50;
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.ReadOnly = true;
            this.txtDeposit.Size = new System.Drawing.Size(175, 27);
            this.txtDeposit.TabIndex = 9;
            this.txtDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeposit.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtDeposit.TextForeColor = System.Drawing.Color.Empty;
            this.txtDeposit.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDeposit.WaterMarkText = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Reconciled Withdrawal (3)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Reconciled Deposit (2)";
            // 
            // txtDifference
            // 
            this.txtDifference.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDifference.Location = new System.Drawing.Point(175, 324);
            this.txtDifference.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDifference.MaxLength = 50;
            this.txtDifference.Name = "txtDifference";
            this.txtDifference.ReadOnly = true;
            this.txtDifference.Size = new System.Drawing.Size(175, 27);
            this.txtDifference.TabIndex = 17;
            this.txtDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDifference.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtDifference.TextForeColor = System.Drawing.Color.Empty;
            this.txtDifference.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDifference.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 324);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "Difference\r\n";
            // 
            // txtExact
            // 
            this.txtExact.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExact.Location = new System.Drawing.Point(175, 284);
            this.txtExact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExact.MaxLength = 50;
            this.txtExact.Name = "txtExact";
            this.txtExact.Size = new System.Drawing.Size(175, 27);
            this.txtExact.TabIndex = 15;
            this.txtExact.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExact.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtExact.TextForeColor = System.Drawing.Color.Empty;
            this.txtExact.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtExact.WaterMarkText = "";
            this.txtExact.Validated += new System.EventHandler(this.txtExact_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 284);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 32);
            this.label1.TabIndex = 14;
            this.label1.Text = "Balance As At \r\nBank Statement (5)";
            // 
            // txtPrevious
            // 
            this.txtPrevious.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrevious.Location = new System.Drawing.Point(175, 124);
            this.txtPrevious.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrevious.MaxLength = 50;
            this.txtPrevious.Name = "txtPrevious";
            this.txtPrevious.ReadOnly = true;
            this.txtPrevious.Size = new System.Drawing.Size(175, 27);
            this.txtPrevious.TabIndex = 7;
            this.txtPrevious.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrevious.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtPrevious.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrevious.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrevious.WaterMarkText = "";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(20, 119);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(121, 32);
            this.lblExchange.TabIndex = 6;
            this.lblExchange.Text = "Previous Reconciled\r\nBalance (1)";
            // 
            // cboBank
            // 
            this.cboBank.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBank.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBank.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBank.FormattingEnabled = true;
            this.cboBank.Location = new System.Drawing.Point(100, 14);
            this.cboBank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBank.Name = "cboBank";
            this.cboBank.Size = new System.Drawing.Size(250, 27);
            this.cboBank.TabIndex = 1;
            this.cboBank.Enter += new System.EventHandler(this.cboBank_Enter);
            this.cboBank.Validated += new System.EventHandler(this.cboBank_Validated);
            // 
            // lblBank
            // 
            this.lblBank.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblBank.Location = new System.Drawing.Point(20, 20);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(80, 16);
            this.lblBank.TabIndex = 0;
            this.lblBank.Text = "Bank";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblRemark.Location = new System.Drawing.Point(20, 443);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 20;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtRemark.Location = new System.Drawing.Point(23, 463);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 2000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(327, 95);
            this.txtRemark.TabIndex = 21;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
            this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtRemark.WaterMarkText = "";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(20, 60);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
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
            this.ucDocuProperties.TabIndex = 31;
            // 
            // cmsPresent
            // 
            this.cmsPresent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsPresentAll});
            this.cmsPresent.Name = "cmsPresent";
            this.cmsPresent.Size = new System.Drawing.Size(131, 26);
            this.cmsPresent.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsPresent_ItemClicked);
            // 
            // tsPresentAll
            // 
            this.tsPresentAll.Name = "tsPresentAll";
            this.tsPresentAll.Size = new System.Drawing.Size(130, 22);
            this.tsPresentAll.Text = "Present All";
            // 
            // cmsUnpresent
            // 
            this.cmsUnpresent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUnpresentAll});
            this.cmsUnpresent.Name = "cmsUnpresent";
            this.cmsUnpresent.Size = new System.Drawing.Size(146, 26);
            this.cmsUnpresent.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsUnpresent_ItemClicked);
            // 
            // tsUnpresentAll
            // 
            this.tsUnpresentAll.Name = "tsUnpresentAll";
            this.tsUnpresentAll.Size = new System.Drawing.Size(145, 22);
            this.tsUnpresentAll.Text = "Unpresent All";
            // 
            // frmReconNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmReconNew";
            this.Text = "Bank Reconciliation";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            this.tabRecon.ResumeLayout(false);
            this.pgUnpresent.ResumeLayout(false);
            this.pgUnpresent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnpresent)).EndInit();
            this.pgPresent.ResumeLayout(false);
            this.pgPresent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPresent)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.cmsPresent.ResumeLayout(false);
            this.cmsUnpresent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private JALRABEX.Utility.ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccComboBox cboBank;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblRemark;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private JALRABEX.Utility.ccTextBox txtWithdrawal;
        private JALRABEX.Utility.ccTextBox txtDeposit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccTextBox txtDifference;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtExact;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtPrevious;
        private System.Windows.Forms.Label lblExchange;
        private JALRABEX.Utility.ccTextBox txtYear;
        private JALRABEX.Utility.ccComboBox cboMonth;
        private JALRABEX.Utility.ccTabControl tabRecon;
        private System.Windows.Forms.TabPage pgUnpresent;
        private System.Windows.Forms.Button btnGenerate;
        private JALRABEX.Utility.ccTextBox txtCurrent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage pgPresent;
        private JALRABEX.Utility.ccDataGridView grdUnpresent;
        private JALRABEX.Utility.ccDataGridView grdPresent;
        private JALRABEX.Utility.ccTextBox txtUnpresent;
        private System.Windows.Forms.Label label6;
        private JALRABEX.Utility.ccTextBox txtBank;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
        private System.Windows.Forms.ContextMenuStrip cmsPresent;
        private System.Windows.Forms.ToolStripMenuItem tsPresentAll;
        private System.Windows.Forms.ContextMenuStrip cmsUnpresent;
        private System.Windows.Forms.ToolStripMenuItem tsUnpresentAll;
        private JALRABEX.Utility.ccTextBox txtSearchUnpresented;
        private JALRABEX.Utility.ccTextBox txtSearchPresented;
        private System.Windows.Forms.DataGridViewButtonColumn UnpresentPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentDeposit;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentWithdrawal;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentRDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnpresentStatus;
        private System.Windows.Forms.DataGridViewButtonColumn PresentPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentDeposit;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentWithdrawal;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentStatus;
        private JALRABEX.Utility.ccButton btnUndoP;
    }
}
