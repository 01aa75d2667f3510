namespace JALRABEX.WinApp.frmUI
{
    partial class frmClosing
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClosing));
            this.btnGenerate = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.btnPost = new System.Windows.Forms.Button();
            this.grdClosing = new JALRABEX.Utility.ccDataGridView();
            this.ChartCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChartDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.cboPeriod = new JALRABEX.Utility.ccComboBox();
            this.chkIncludeBefore = new JALRABEX.Utility.ccCheckBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.txtChart = new JALRABEX.Utility.ccTextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotal2 = new JALRABEX.Utility.ccTextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdClosing)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenerate
            // 
            this.btnGenerate.Enabled = false;
            this.btnGenerate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(12, 579);
            this.btnGenerate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(80, 80);
            this.btnGenerate.TabIndex = 6;
            this.btnGenerate.Text = "Step 1 Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.Location = new System.Drawing.Point(12, 14);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(44, 16);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Period";
            // 
            // btnPost
            // 
            this.btnPost.Enabled = false;
            this.btnPost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Location = new System.Drawing.Point(98, 579);
            this.btnPost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(80, 80);
            this.btnPost.TabIndex = 7;
            this.btnPost.Text = "Step 2 Post";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // grdClosing
            // 
            this.grdClosing.AllowUserToAddRows = false;
            this.grdClosing.AllowUserToResizeColumns = false;
            this.grdClosing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdClosing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChartCode,
            this.ChartDescription,
            this.Amount,
            this.Amount2});
            this.grdClosing.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdClosing.Location = new System.Drawing.Point(12, 55);
            this.grdClosing.Name = "grdClosing";
            this.grdClosing.ReadOnly = true;
            this.grdClosing.RowHeadersWidth = 4;
            this.grdClosing.Size = new System.Drawing.Size(970, 506);
            this.grdClosing.TabIndex = 5;
            // 
            // ChartCode
            // 
            this.ChartCode.HeaderText = "Account";
            this.ChartCode.Name = "ChartCode";
            this.ChartCode.ReadOnly = true;
            // 
            // ChartDescription
            // 
            this.ChartDescription.HeaderText = "Description";
            this.ChartDescription.Name = "ChartDescription";
            this.ChartDescription.ReadOnly = true;
            // 
            // Amount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Amount.HeaderText = "Amount (Current Period)";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Amount2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Amount2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Amount2.HeaderText = "Amount (Previous Period)";
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(529, 582);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Total (Current Period) :";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(678, 579);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(200, 23);
            this.txtTotal.TabIndex = 9;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal.WaterMarkText = "";
            // 
            // cboPeriod
            // 
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(62, 11);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(183, 24);
            this.cboPeriod.TabIndex = 1;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // chkIncludeBefore
            // 
            this.chkIncludeBefore.AutoSize = true;
            this.chkIncludeBefore.Location = new System.Drawing.Point(184, 639);
            this.chkIncludeBefore.Name = "chkIncludeBefore";
            this.chkIncludeBefore.Size = new System.Drawing.Size(171, 20);
            this.chkIncludeBefore.TabIndex = 4;
            this.chkIncludeBefore.Text = "Post Previous Period Also";
            this.chkIncludeBefore.UseVisualStyleBackColor = true;
            // 
            // lblChart
            // 
            this.lblChart.AutoSize = true;
            this.lblChart.Location = new System.Drawing.Point(251, 14);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(116, 16);
            this.lblChart.TabIndex = 2;
            this.lblChart.Text = "Retain Earning A/C";
            // 
            // txtChart
            // 
            this.txtChart.Location = new System.Drawing.Point(390, 11);
            this.txtChart.Name = "txtChart";
            this.txtChart.ReadOnly = true;
            this.txtChart.Size = new System.Drawing.Size(304, 23);
            this.txtChart.TabIndex = 3;
            this.txtChart.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtChart.TextForeColor = System.Drawing.Color.Empty;
            this.txtChart.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtChart.WaterMarkText = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(902, 579);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 80);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "Print Closing Report";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(524, 613);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Total (Previous Period) :";
            // 
            // txtTotal2
            // 
            this.txtTotal2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal2.Location = new System.Drawing.Point(678, 610);
            this.txtTotal2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal2.Name = "txtTotal2";
            this.txtTotal2.ReadOnly = true;
            this.txtTotal2.Size = new System.Drawing.Size(200, 23);
            this.txtTotal2.TabIndex = 12;
            this.txtTotal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal2.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTotal2.TextForeColor = System.Drawing.Color.Empty;
            this.txtTotal2.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTotal2.WaterMarkText = "";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(422, 579);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 80);
            this.button1.TabIndex = 13;
            this.button1.Text = "Remove Post";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmClosing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotal2);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.txtChart);
            this.Controls.Add(this.lblChart);
            this.Controls.Add(this.chkIncludeBefore);
            this.Controls.Add(this.cboPeriod);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.grdClosing);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.btnGenerate);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClosing";
            this.ShowIcon = false;
            this.Text = "Year End Closing Generation";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdClosing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Button btnPost;
        private JALRABEX.Utility.ccDataGridView grdClosing;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtTotal;
        private JALRABEX.Utility.ccComboBox cboPeriod;
        private JALRABEX.Utility.ccCheckBox chkIncludeBefore;
        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ccTextBox txtChart;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChartCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChartDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount2;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtTotal2;
        private System.Windows.Forms.Button button1;
    }
}
