using JALRABEX.Utility;
namespace JALRABEX.WinApp.frmUI
{
    partial class frmOpenJE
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabDocu = new ccTabControl();
            this.pgDetails = new System.Windows.Forms.TabPage();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new JALRABEX.Utility.ccTextBox();
            this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new JALRABEX.Utility.ccTextBox();
            this.grdDetail = new JALRABEX.Utility.ccDataGridView();
            this.DetailChart = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailCurrency = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.DetailADebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailACredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtNum = new JALRABEX.Utility.ccTextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.pgProperties = new System.Windows.Forms.TabPage();
            this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
            this.tpgDetail.SuspendLayout();
            this.tabDocu.SuspendLayout();
            this.pgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.pgProperties.SuspendLayout();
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
            this.pgDetails.Controls.Add(this.lblSubject);
            this.pgDetails.Controls.Add(this.txtSubject);
            this.pgDetails.Controls.Add(this.ucGridCtrl);
            this.pgDetails.Controls.Add(this.lblRemark);
            this.pgDetails.Controls.Add(this.txtRemark);
            this.pgDetails.Controls.Add(this.lblTotal);
            this.pgDetails.Controls.Add(this.txtTotal);
            this.pgDetails.Controls.Add(this.grdDetail);
            this.pgDetails.Controls.Add(this.dtpDate);
            this.pgDetails.Controls.Add(this.lblDate);
            this.pgDetails.Controls.Add(this.txtNum);
            this.pgDetails.Controls.Add(this.lblNum);
            this.pgDetails.Location = new System.Drawing.Point(4, 4);
            this.pgDetails.Name = "pgDetails";
            this.pgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.pgDetails.Size = new System.Drawing.Size(949, 562);
            this.pgDetails.TabIndex = 0;
            this.pgDetails.Text = "Details";
            this.pgDetails.UseVisualStyleBackColor = true;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(10, 57);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(51, 16);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.AcceptsTab = true;
            this.txtSubject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(100, 48);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(450, 27);
            this.txtSubject.TabIndex = 3;
            this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // ucGridCtrl
            // 
            this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucGridCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGridCtrl.Location = new System.Drawing.Point(2, 83);
            this.ucGridCtrl.Name = "ucGridCtrl";
            this.ucGridCtrl.Size = new System.Drawing.Size(27, 333);
            this.ucGridCtrl.TabIndex = 11;
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(7, 433);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 16);
            this.lblRemark.TabIndex = 7;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemark.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemark.Location = new System.Drawing.Point(10, 458);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.MaxLength = 4000;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(400, 95);
            this.txtRemark.TabIndex = 8;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(709, 433);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(37, 16);
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(752, 427);
            this.txtTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(180, 27);
            this.txtTotal.TabIndex = 10;
            this.txtTotal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // grdDetail
            // 
            this.grdDetail.AllowUserToResizeColumns = false;
            this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DetailChart,
            this.DetailReference,
            this.DetailDescription,
            this.DetailDebit,
            this.DetailCredit,
            this.DetailCurrency,
            this.DetailExchange,
            this.DetailJob,
            this.DetailADebit,
            this.DetailACredit});
            this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdDetail.Location = new System.Drawing.Point(30, 83);
            this.grdDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RowHeadersWidth = 30;
            this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDetail.Size = new System.Drawing.Size(902, 336);
            this.grdDetail.TabIndex = 6;
            this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellEndEdit);
            this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDetail_CellValueChanged);
            this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdDetail_RowsRemoved);
            // 
            // DetailChart
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailChart.DefaultCellStyle = dataGridViewCellStyle1;
            this.DetailChart.DropDownWidth = 200;
            this.DetailChart.HeaderText = "Account";
            this.DetailChart.ListItemString = (JALRABEX.Utility.JALRABEXListItemString[])null;
            this.DetailChart.Name = "DetailChart";
            // 
            // DetailReference
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailReference.DefaultCellStyle = dataGridViewCellStyle2;
            this.DetailReference.HeaderText = "Reference";
            this.DetailReference.MaxInputLength = 20;
            this.DetailReference.Name = "DetailReference";
            this.DetailReference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDescription
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle3;
            this.DetailDescription.HeaderText = "Description";
            this.DetailDescription.MaxInputLength = 4000;
            this.DetailDescription.Name = "DetailDescription";
            this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailDebit
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailDebit.DefaultCellStyle = dataGridViewCellStyle4;
            this.DetailDebit.HeaderText = "Debit";
            this.DetailDebit.MaxInputLength = 20;
            this.DetailDebit.Name = "DetailDebit";
            this.DetailDebit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCredit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.DetailCredit.DefaultCellStyle = dataGridViewCellStyle5;
            this.DetailCredit.HeaderText = "Credit";
            this.DetailCredit.MaxInputLength = 20;
            this.DetailCredit.Name = "DetailCredit";
            this.DetailCredit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailCurrency
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.DetailCurrency.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailCurrency.DropDownWidth = 200;
            this.DetailCurrency.HeaderText = "Currency";
            this.DetailCurrency.ListItemString = (JALRABEX.Utility.JALRABEXListItemString[])null;
            this.DetailCurrency.Name = "DetailCurrency";
            // 
            // DetailExchange
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.DetailExchange.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailExchange.HeaderText = "Exchange Rate";
            this.DetailExchange.MaxInputLength = 20;
            this.DetailExchange.Name = "DetailExchange";
            this.DetailExchange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DetailJob
            // 
            this.DetailJob.DropDownWidth = 200;
            this.DetailJob.HeaderText = "Job";
            this.DetailJob.ListItemString = (JALRABEX.Utility.JALRABEXListItemString[])null;
            this.DetailJob.Name = "DetailJob";
            // 
            // DetailADebit
            // 
            this.DetailADebit.HeaderText = "Accounting Debit";
            this.DetailADebit.Name = "DetailADebit";
            // 
            // DetailACredit
            // 
            this.DetailACredit.HeaderText = "AccountCredit";
            this.DetailACredit.Name = "DetailACredit";
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(100, 13);
            this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(125, 27);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(10, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date";
            // 
            // txtNum
            // 
            this.txtNum.AcceptsReturn = true;
            this.txtNum.AcceptsTab = true;
            this.txtNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(690, 13);
            this.txtNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNum.MaxLength = 20;
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(210, 27);
            this.txtNum.TabIndex = 5;
            this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(590, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(72, 16);
            this.lblNum.TabIndex = 4;
            this.lblNum.Text = "Journal No.";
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
            this.ucDocuProperties.TabIndex = 30;
            // 
            // frmOpenJE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmOpenJE";
            this.Text = "Opening GL";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tabDocu.ResumeLayout(false);
            this.pgDetails.ResumeLayout(false);
            this.pgDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.pgProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ccTabControl tabDocu;
        private System.Windows.Forms.TabPage pgDetails;
        private ccDataGridView grdDetail;
        private ccDateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        private ccTextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TabPage pgProperties;
        private System.Windows.Forms.Label lblTotal;
        private ccTextBox txtTotal;
        private System.Windows.Forms.Label lblRemark;
        private ccTextBox txtRemark;
        private ucDocuProperties ucDocuProperties;
        private ucGridControl ucGridCtrl;
        private System.Windows.Forms.Label lblSubject;
        private ccTextBox txtSubject;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailCredit;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailExchange;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailADebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailACredit;
    }
}
