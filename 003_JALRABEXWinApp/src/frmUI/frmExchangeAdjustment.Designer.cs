namespace JALRABEX.WinApp.frmUI
{
    partial class frmExchangeAdjustment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExchangeAdjustment));
            this.btnPost = new System.Windows.Forms.Button();
            this.grdDocument = new JALRABEX.Utility.ccDataGridView();
            this.DtlDocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuChart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuTamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuAamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlDocuPost = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmsCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUncheck = new System.Windows.Forms.ToolStripMenuItem();
            this.grdGL = new JALRABEX.Utility.ccDataGridView();
            this.DtlGLType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlGLDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlGLDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlGLRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlGLTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DtlGLAamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpPostDate = new JALRABEX.Utility.ccDateTimePicker();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.cboTax = new JALRABEX.Utility.ccComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblPostDate = new System.Windows.Forms.Label();
            this.lblChart = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).BeginInit();
            this.cmsCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPost.Location = new System.Drawing.Point(902, 580);
            this.btnPost.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(80, 80);
            this.btnPost.TabIndex = 4;
            this.btnPost.Text = "Post";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // grdDocument
            // 
            this.grdDocument.AllowUserToAddRows = false;
            this.grdDocument.AllowUserToDeleteRows = false;
            this.grdDocument.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdDocument.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDocument.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDocument.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DtlDocuType,
            this.DtlDocuChart,
            this.DtlDocuDate,
            this.DtlDocuDocu,
            this.DtlDocuRef,
            this.DtlDocuTamt,
            this.DtlDocuAamt,
            this.DtlDocuPost});
            this.grdDocument.ContextMenuStrip = this.cmsCheck;
            this.grdDocument.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDocument.Location = new System.Drawing.Point(10, 10);
            this.grdDocument.MultiSelect = false;
            this.grdDocument.Name = "grdDocument";
            this.grdDocument.RowHeadersVisible = false;
            this.grdDocument.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDocument.Size = new System.Drawing.Size(568, 650);
            this.grdDocument.TabIndex = 47;
            this.grdDocument.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDocument_CellClick);
            // 
            // DtlDocuType
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocuType.DefaultCellStyle = dataGridViewCellStyle2;
            this.DtlDocuType.HeaderText = "Type";
            this.DtlDocuType.Name = "DtlDocuType";
            this.DtlDocuType.Visible = false;
            // 
            // DtlDocuChart
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocuChart.DefaultCellStyle = dataGridViewCellStyle3;
            this.DtlDocuChart.HeaderText = "COA";
            this.DtlDocuChart.Name = "DtlDocuChart";
            this.DtlDocuChart.Visible = false;
            // 
            // DtlDocuDate
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocuDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.DtlDocuDate.HeaderText = "Date";
            this.DtlDocuDate.Name = "DtlDocuDate";
            // 
            // DtlDocuDocu
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocuDocu.DefaultCellStyle = dataGridViewCellStyle5;
            this.DtlDocuDocu.HeaderText = "Document";
            this.DtlDocuDocu.Name = "DtlDocuDocu";
            // 
            // DtlDocuRef
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlDocuRef.DefaultCellStyle = dataGridViewCellStyle6;
            this.DtlDocuRef.HeaderText = "Reference";
            this.DtlDocuRef.Name = "DtlDocuRef";
            // 
            // DtlDocuTamt
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlDocuTamt.DefaultCellStyle = dataGridViewCellStyle7;
            this.DtlDocuTamt.HeaderText = "Transaction Amount";
            this.DtlDocuTamt.Name = "DtlDocuTamt";
            // 
            // DtlDocuAamt
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlDocuAamt.DefaultCellStyle = dataGridViewCellStyle8;
            this.DtlDocuAamt.HeaderText = "Accounting Amount";
            this.DtlDocuAamt.Name = "DtlDocuAamt";
            // 
            // DtlDocuPost
            // 
            this.DtlDocuPost.HeaderText = "Post";
            this.DtlDocuPost.Name = "DtlDocuPost";
            this.DtlDocuPost.Width = 50;
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCheck,
            this.tsUncheck});
            this.cmsCheck.Name = "cmsPresent";
            this.cmsCheck.Size = new System.Drawing.Size(138, 48);
            // 
            // tsCheck
            // 
            this.tsCheck.Name = "tsCheck";
            this.tsCheck.Size = new System.Drawing.Size(137, 22);
            this.tsCheck.Text = "Check All";
            this.tsCheck.Click += new System.EventHandler(this.tsCheck_Click);
            // 
            // tsUncheck
            // 
            this.tsUncheck.Name = "tsUncheck";
            this.tsUncheck.Size = new System.Drawing.Size(137, 22);
            this.tsUncheck.Text = "Uncheck All";
            this.tsUncheck.Click += new System.EventHandler(this.tsUncheck_Click);
            // 
            // grdGL
            // 
            this.grdGL.AllowUserToAddRows = false;
            this.grdGL.AllowUserToDeleteRows = false;
            this.grdGL.AllowUserToResizeColumns = false;
            this.grdGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DtlGLType,
            this.DtlGLDate,
            this.DtlGLDocu,
            this.DtlGLRef,
            this.DtlGLTAmt,
            this.DtlGLAamt});
            this.grdGL.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdGL.Location = new System.Drawing.Point(587, 10);
            this.grdGL.Name = "grdGL";
            this.grdGL.RowHeadersVisible = false;
            this.grdGL.Size = new System.Drawing.Size(395, 351);
            this.grdGL.TabIndex = 48;
            this.grdGL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellDoubleClick);
            this.grdGL.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellEnter);
            this.grdGL.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdGL_CellLeave);
            // 
            // DtlGLType
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlGLType.DefaultCellStyle = dataGridViewCellStyle9;
            this.DtlGLType.HeaderText = "Type";
            this.DtlGLType.Name = "DtlGLType";
            this.DtlGLType.Visible = false;
            // 
            // DtlGLDate
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlGLDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.DtlGLDate.HeaderText = "Date";
            this.DtlGLDate.Name = "DtlGLDate";
            // 
            // DtlGLDocu
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlGLDocu.DefaultCellStyle = dataGridViewCellStyle11;
            this.DtlGLDocu.HeaderText = "Document";
            this.DtlGLDocu.Name = "DtlGLDocu";
            // 
            // DtlGLRef
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DtlGLRef.DefaultCellStyle = dataGridViewCellStyle12;
            this.DtlGLRef.HeaderText = "Reference";
            this.DtlGLRef.Name = "DtlGLRef";
            // 
            // DtlGLTAmt
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlGLTAmt.DefaultCellStyle = dataGridViewCellStyle13;
            this.DtlGLTAmt.HeaderText = "Transaction Amount";
            this.DtlGLTAmt.Name = "DtlGLTAmt";
            // 
            // DtlGLAamt
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DtlGLAamt.DefaultCellStyle = dataGridViewCellStyle14;
            this.DtlGLAamt.HeaderText = "Accounting Amount";
            this.DtlGLAamt.Name = "DtlGLAamt";
            // 
            // dtpPostDate
            // 
            this.dtpPostDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPostDate.Location = new System.Drawing.Point(587, 399);
            this.dtpPostDate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpPostDate.Name = "dtpPostDate";
            this.dtpPostDate.Size = new System.Drawing.Size(174, 23);
            this.dtpPostDate.TabIndex = 50;
            this.dtpPostDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cboChart
            // 
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(587, 447);
            this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(179, 24);
            this.cboChart.TabIndex = 51;
            // 
            // cboTax
            // 
            this.cboTax.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboTax.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTax.FormattingEnabled = true;
            this.cboTax.Location = new System.Drawing.Point(587, 495);
            this.cboTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTax.Name = "cboTax";
            this.cboTax.Size = new System.Drawing.Size(179, 24);
            this.cboTax.TabIndex = 76;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(584, 475);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(29, 16);
            this.lblTax.TabIndex = 77;
            this.lblTax.Text = "Tax";
            // 
            // lblPostDate
            // 
            this.lblPostDate.AutoSize = true;
            this.lblPostDate.Location = new System.Drawing.Point(584, 378);
            this.lblPostDate.Name = "lblPostDate";
            this.lblPostDate.Size = new System.Drawing.Size(62, 16);
            this.lblPostDate.TabIndex = 78;
            this.lblPostDate.Text = "Post Date";
            // 
            // lblChart
            // 
            this.lblChart.AutoSize = true;
            this.lblChart.Location = new System.Drawing.Point(584, 427);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(170, 16);
            this.lblChart.TabIndex = 79;
            this.lblChart.Text = "Exchange Gain/Loss Account";
            // 
            // frmExchangeAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.lblChart);
            this.Controls.Add(this.lblPostDate);
            this.Controls.Add(this.cboTax);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.cboChart);
            this.Controls.Add(this.dtpPostDate);
            this.Controls.Add(this.grdGL);
            this.Controls.Add(this.grdDocument);
            this.Controls.Add(this.btnPost);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExchangeAdjustment";
            this.ShowIcon = false;
            this.Text = "Exchange Adjustment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUnbill_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).EndInit();
            this.cmsCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Data.DataTable dtDocu;

        private System.Windows.Forms.Button btnPost;
        private JALRABEX.Utility.ccDataGridView grdDocument;
        private JALRABEX.Utility.ccDataGridView grdGL;
        private JALRABEX.Utility.ccDateTimePicker dtpPostDate;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlGLAamt;
        private JALRABEX.Utility.ccComboBox cboTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblPostDate;
        private System.Windows.Forms.Label lblChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuTamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DtlDocuAamt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DtlDocuPost;
        private System.Windows.Forms.ContextMenuStrip cmsCheck;
        private System.Windows.Forms.ToolStripMenuItem tsCheck;
        private System.Windows.Forms.ToolStripMenuItem tsUncheck;
    }
}
