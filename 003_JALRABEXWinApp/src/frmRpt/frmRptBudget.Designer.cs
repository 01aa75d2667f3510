namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptBudget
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptBudget));
            this.grdBudget = new JALRABEX.Utility.ccDataGridView();
            this.cboBudget = new JALRABEX.Utility.ccComboBox();
            this.lblBP = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cboType = new JALRABEX.Utility.ccComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clbJob = new System.Windows.Forms.CheckedListBox();
            this.chkDocu = new JALRABEX.Utility.ccCheckBox();
            this.ucMLSelection1 = new JALRABEX.Utility.ucMLSelection();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBudget)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.ucMLSelection1);
            this.tpgPreview.Controls.Add(this.chkDocu);
            this.tpgPreview.Controls.Add(this.clbJob);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.cboType);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.lblBP);
            this.tpgPreview.Controls.Add(this.cboBudget);
            this.tpgPreview.Controls.Add(this.grdBudget);
            this.tpgPreview.Controls.SetChildIndex(this.grdBudget, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboBudget, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboType, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.clbJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkDocu, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucMLSelection1, 0);
            // 
            // grdBudget
            // 
            this.grdBudget.AllowUserToAddRows = false;
            this.grdBudget.AllowUserToDeleteRows = false;
            this.grdBudget.AllowUserToResizeColumns = false;
            this.grdBudget.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBudget.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdBudget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdBudget.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdBudget.Location = new System.Drawing.Point(12, 79);
            this.grdBudget.Name = "grdBudget";
            this.grdBudget.ReadOnly = true;
            this.grdBudget.RowHeadersVisible = false;
            this.grdBudget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.grdBudget.Size = new System.Drawing.Size(709, 487);
            this.grdBudget.TabIndex = 3;
            this.grdBudget.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellDoubleClick);
            this.grdBudget.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellMouseEnter);
            this.grdBudget.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellMouseLeave);
            // 
            // cboBudget
            // 
            this.cboBudget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBudget.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBudget.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBudget.FormattingEnabled = true;
            this.cboBudget.Location = new System.Drawing.Point(673, 16);
            this.cboBudget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBudget.Name = "cboBudget";
            this.cboBudget.Size = new System.Drawing.Size(258, 24);
            this.cboBudget.TabIndex = 2;
            this.cboBudget.SelectedIndexChanged += new System.EventHandler(this.cboBudget_SelectedIndexChanged);
            // 
            // lblBP
            // 
            this.lblBP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBP.AutoSize = true;
            this.lblBP.BackColor = System.Drawing.Color.Transparent;
            this.lblBP.Location = new System.Drawing.Point(564, 19);
            this.lblBP.Name = "lblBP";
            this.lblBP.Size = new System.Drawing.Size(85, 16);
            this.lblBP.TabIndex = 1004;
            this.lblBP.Text = "Budget Group";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "MMMM, yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(294, 14);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTo.Validated += new System.EventHandler(this.dtpTo_Validated);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(260, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 16);
            this.lblTo.TabIndex = 1009;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "MMMM, yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(71, 14);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpFrom.Validated += new System.EventHandler(this.dtpFrom_Validated);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(27, 19);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 1011;
            this.lblFrom.Text = "From";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(71, 46);
            this.cboType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(174, 24);
            this.cboType.TabIndex = 1012;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 1013;
            this.label1.Text = "Type";
            // 
            // clbJob
            // 
            this.clbJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clbJob.CheckOnClick = true;
            this.clbJob.FormattingEnabled = true;
            this.clbJob.Location = new System.Drawing.Point(731, 46);
            this.clbJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clbJob.Name = "clbJob";
            this.clbJob.Size = new System.Drawing.Size(200, 184);
            this.clbJob.TabIndex = 1014;
            // 
            // chkDocu
            // 
            this.chkDocu.AutoSize = true;
            this.chkDocu.BackColor = System.Drawing.Color.Transparent;
            this.chkDocu.Location = new System.Drawing.Point(263, 48);
            this.chkDocu.Name = "chkDocu";
            this.chkDocu.Size = new System.Drawing.Size(114, 20);
            this.chkDocu.TabIndex = 1015;
            this.chkDocu.Text = "Document Date";
            this.chkDocu.UseVisualStyleBackColor = false;
            // 
            // ucMLSelection1
            // 
            this.ucMLSelection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMLSelection1.Location = new System.Drawing.Point(370, 570);
            this.ucMLSelection1.Name = "ucMLSelection1";
            this.ucMLSelection1.Size = new System.Drawing.Size(350, 85);
            this.ucMLSelection1.TabIndex = 1034;
            // 
            // frmRptBudget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptBudget";
            this.Text = "Budgeting Report (Enhanced Version)";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBudget)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private JALRABEX.Utility.ccDataGridView grdBudget;
        private System.Windows.Forms.Label lblFrom;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblBP;
        private JALRABEX.Utility.ccComboBox cboBudget;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccComboBox cboType;
        private System.Windows.Forms.CheckedListBox clbJob;
        private JALRABEX.Utility.ccCheckBox chkDocu;
        private JALRABEX.Utility.ucMLSelection ucMLSelection1;
    }
}
