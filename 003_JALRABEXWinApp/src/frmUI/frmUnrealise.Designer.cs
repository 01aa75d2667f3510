namespace JALRABEX.WinApp.frmUI {
    partial class frmUnrealise {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.cboChart = new JALRABEX.Utility.ccComboBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.grdRate = new JALRABEX.Utility.ccDataGridView();
            this.grdChart = new JALRABEX.Utility.ccDataGridView();
            this.ChartCode = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.btnInsertLine = new System.Windows.Forms.Button();
            this.btnDeleteLine = new System.Windows.Forms.Button();
            this.btnBS = new System.Windows.Forms.Button();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.btnPrintUnrealise = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnReverse = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboPrint = new JALRABEX.Utility.ccComboBox();
            this.chkPostDifference = new JALRABEX.Utility.ccCheckBox();
            this.RateCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RateMutiply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RateDivision = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RateExclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tpgDetail.SuspendLayout();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChart)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.chkPostDifference);
            this.tpgDetail.Controls.Add(this.cboPrint);
            this.tpgDetail.Controls.Add(this.label7);
            this.tpgDetail.Controls.Add(this.btnReverse);
            this.tpgDetail.Controls.Add(this.btnPost);
            this.tpgDetail.Controls.Add(this.btnPrintUnrealise);
            this.tpgDetail.Controls.Add(this.lblRefresh);
            this.tpgDetail.Controls.Add(this.btnBS);
            this.tpgDetail.Controls.Add(this.btnDeleteLine);
            this.tpgDetail.Controls.Add(this.btnInsertLine);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.grpEntry);
            this.tpgDetail.Controls.Add(this.grdChart);
            this.tpgDetail.Controls.Add(this.grdRate);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.grdRate, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grdChart, 0);
            this.tpgDetail.Controls.SetChildIndex(this.grpEntry, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnInsertLine, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnDeleteLine, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnBS, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblRefresh, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnPrintUnrealise, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnPost, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnReverse, 0);
            this.tpgDetail.Controls.SetChildIndex(this.label7, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboPrint, 0);
            this.tpgDetail.Controls.SetChildIndex(this.chkPostDifference, 0);
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.cboChart);
            this.grpEntry.Controls.Add(this.lblChart);
            this.grpEntry.Controls.Add(this.dtpDate);
            this.grpEntry.Controls.Add(this.lblDate);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(0);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(0);
            this.grpEntry.Size = new System.Drawing.Size(420, 91);
            this.grpEntry.TabIndex = 2;
            this.grpEntry.TabStop = false;
            // 
            // cboChart
            // 
            this.cboChart.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboChart.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboChart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboChart.FormattingEnabled = true;
            this.cboChart.Location = new System.Drawing.Point(170, 55);
            this.cboChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboChart.Name = "cboChart";
            this.cboChart.Size = new System.Drawing.Size(210, 27);
            this.cboChart.TabIndex = 21;
            // 
            // lblChart
            // 
            this.lblChart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChart.Location = new System.Drawing.Point(20, 55);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(144, 27);
            this.lblChart.TabIndex = 22;
            this.lblChart.Text = "Unrealised Exchange A/C";
            this.lblChart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "MMMM, yyyy";
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(170, 20);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowUpDown = true;
            this.dtpDate.Size = new System.Drawing.Size(210, 27);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(20, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(96, 27);
            this.lblDate.TabIndex = 18;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdRate
            // 
            this.grdRate.AllowUserToAddRows = false;
            this.grdRate.AllowUserToDeleteRows = false;
            this.grdRate.AllowUserToResizeColumns = false;
            this.grdRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RateCurrency,
            this.RateValue,
            this.RateMutiply,
            this.RateDivision,
            this.RateExclude});
            this.grdRate.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdRate.Location = new System.Drawing.Point(278, 121);
            this.grdRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdRate.Name = "grdRate";
            this.grdRate.RowHeadersVisible = false;
            this.grdRate.RowHeadersWidth = 30;
            this.grdRate.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdRate.Size = new System.Drawing.Size(527, 439);
            this.grdRate.TabIndex = 24;
            this.grdRate.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRate_CellContentClick);
            this.grdRate.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRate_CellEndEdit);
            // 
            // grdChart
            // 
            this.grdChart.AllowUserToResizeColumns = false;
            this.grdChart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdChart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChartCode});
            this.grdChart.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdChart.Location = new System.Drawing.Point(34, 100);
            this.grdChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdChart.Name = "grdChart";
            this.grdChart.RowHeadersWidth = 30;
            this.grdChart.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdChart.Size = new System.Drawing.Size(238, 460);
            this.grdChart.TabIndex = 23;
            // 
            // ChartCode
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.ChartCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.ChartCode.DropDownWidth = 200;
            this.ChartCode.HeaderText = "Code";
            this.ChartCode.ListItemString = null;
            this.ChartCode.Name = "ChartCode";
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
            // btnInsertLine
            // 
            this.btnInsertLine.Location = new System.Drawing.Point(6, 121);
            this.btnInsertLine.Name = "btnInsertLine";
            this.btnInsertLine.Size = new System.Drawing.Size(25, 25);
            this.btnInsertLine.TabIndex = 1003;
            this.btnInsertLine.Text = "+";
            this.toolTip.SetToolTip(this.btnInsertLine, "Insert Line");
            this.btnInsertLine.UseVisualStyleBackColor = true;
            this.btnInsertLine.Click += new System.EventHandler(this.btnInsertLine_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Location = new System.Drawing.Point(6, 152);
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteLine.TabIndex = 1004;
            this.btnDeleteLine.Text = "-";
            this.toolTip.SetToolTip(this.btnDeleteLine, "Delete Line");
            this.btnDeleteLine.UseVisualStyleBackColor = true;
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // btnBS
            // 
            this.btnBS.Location = new System.Drawing.Point(6, 226);
            this.btnBS.Name = "btnBS";
            this.btnBS.Size = new System.Drawing.Size(25, 25);
            this.btnBS.TabIndex = 1005;
            this.btnBS.Text = "*";
            this.toolTip.SetToolTip(this.btnBS, "Insert All Balance Sheet Account");
            this.btnBS.UseVisualStyleBackColor = true;
            this.btnBS.Click += new System.EventHandler(this.btnBS_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresh.ForeColor = System.Drawing.Color.Blue;
            this.lblRefresh.Location = new System.Drawing.Point(280, 101);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(136, 16);
            this.lblRefresh.TabIndex = 23;
            this.lblRefresh.Text = "Update Exchange Rate";
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // btnPrintUnrealise
            // 
            this.btnPrintUnrealise.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintUnrealise.Location = new System.Drawing.Point(638, 571);
            this.btnPrintUnrealise.Name = "btnPrintUnrealise";
            this.btnPrintUnrealise.Size = new System.Drawing.Size(80, 40);
            this.btnPrintUnrealise.TabIndex = 1006;
            this.btnPrintUnrealise.Text = "Print";
            this.btnPrintUnrealise.UseVisualStyleBackColor = true;
            this.btnPrintUnrealise.Click += new System.EventHandler(this.btnPrintUnrealise_Click);
            // 
            // btnPost
            // 
            this.btnPost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Location = new System.Drawing.Point(896, 308);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(80, 80);
            this.btnPost.TabIndex = 1007;
            this.btnPost.Text = "Post";
            this.btnPost.UseVisualStyleBackColor = true;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnReverse
            // 
            this.btnReverse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReverse.Location = new System.Drawing.Point(896, 394);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(80, 80);
            this.btnReverse.TabIndex = 1008;
            this.btnReverse.Text = "Post Reverse";
            this.btnReverse.UseVisualStyleBackColor = true;
            this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(297, 574);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 23);
            this.label7.TabIndex = 1010;
            this.label7.Text = "Printout :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPrint
            // 
            this.cboPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrint.DropDownWidth = 400;
            this.cboPrint.FormattingEnabled = true;
            this.cboPrint.Location = new System.Drawing.Point(392, 574);
            this.cboPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPrint.Name = "cboPrint";
            this.cboPrint.Size = new System.Drawing.Size(240, 24);
            this.cboPrint.TabIndex = 1011;
            // 
            // chkPostDifference
            // 
            this.chkPostDifference.Location = new System.Drawing.Point(811, 524);
            this.chkPostDifference.Name = "chkPostDifference";
            this.chkPostDifference.Size = new System.Drawing.Size(166, 36);
            this.chkPostDifference.TabIndex = 1012;
            this.chkPostDifference.Text = "Adjust rounding base on GL Total";
            this.chkPostDifference.UseVisualStyleBackColor = true;
            // 
            // RateCurrency
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.RateCurrency.DefaultCellStyle = dataGridViewCellStyle2;
            this.RateCurrency.HeaderText = "Currency";
            this.RateCurrency.Name = "RateCurrency";
            this.RateCurrency.ReadOnly = true;
            this.RateCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RateValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.RateValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.RateValue.HeaderText = "Exchange Rate";
            this.RateValue.Name = "RateValue";
            this.RateValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RateMutiply
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.RateMutiply.DefaultCellStyle = dataGridViewCellStyle4;
            this.RateMutiply.HeaderText = "Mutiply";
            this.RateMutiply.Name = "RateMutiply";
            // 
            // RateDivision
            // 
            this.RateDivision.HeaderText = "Division";
            this.RateDivision.Name = "RateDivision";
            // 
            // RateExclude
            // 
            this.RateExclude.HeaderText = "Exclude Currency";
            this.RateExclude.Name = "RateExclude";
            // 
            // frmUnrealise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmUnrealise";
            this.Text = "Unrealised Exchange Generation";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.grpEntry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChart)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpEntry;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccComboBox cboChart;
        private System.Windows.Forms.Label lblChart;
        private JALRABEX.Utility.ccDataGridView grdRate;
        private JALRABEX.Utility.ccDataGridView grdChart;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn ChartCode;
        private System.Windows.Forms.Button btnInsertLine;
        private System.Windows.Forms.Button btnDeleteLine;
        private System.Windows.Forms.Button btnBS;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Button btnPrintUnrealise;
        private System.Windows.Forms.Button btnReverse;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Label label7;
        private JALRABEX.Utility.ccComboBox cboPrint;
        private JALRABEX.Utility.ccCheckBox chkPostDifference;
        private System.Windows.Forms.DataGridViewTextBoxColumn RateCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn RateValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn RateMutiply;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RateDivision;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RateExclude;
    }
}
