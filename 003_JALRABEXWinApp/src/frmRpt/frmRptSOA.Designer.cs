namespace JALRABEX.WinApp.frmRpt
{
    partial class frmRptSOA
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptSOA));
            this.grdSOA = new JALRABEX.Utility.ccDataGridView();
            this.SOADocuType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOADocuRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOADate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOABP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOADocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOACurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOAInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOAPaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOAOutstand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radPurchase = new System.Windows.Forms.RadioButton();
            this.radSale = new System.Windows.Forms.RadioButton();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnProperties = new JALRABEX.Utility.ccButton();
            this.chkZero = new JALRABEX.Utility.ccCheckBox();
            this.chkReverse = new System.Windows.Forms.CheckBox();
            this.btnExport = new JALRABEX.Utility.ccButton();
            this.chkJob = new System.Windows.Forms.CheckBox();
            this.ucmfBP = new JALRABEX.Utility.ucMultiFilterValue();
            this.ucmfEP = new JALRABEX.Utility.ucMultiFilterValue();
            this.btnEmail = new JALRABEX.Utility.ccButton();
            this.tpgPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSOA)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.btnEmail);
            this.tpgPreview.Controls.Add(this.ucmfEP);
            this.tpgPreview.Controls.Add(this.ucmfBP);
            this.tpgPreview.Controls.Add(this.chkJob);
            this.tpgPreview.Controls.Add(this.btnExport);
            this.tpgPreview.Controls.Add(this.chkReverse);
            this.tpgPreview.Controls.Add(this.chkZero);
            this.tpgPreview.Controls.Add(this.btnProperties);
            this.tpgPreview.Controls.Add(this.lblFrom);
            this.tpgPreview.Controls.Add(this.dtpFrom);
            this.tpgPreview.Controls.Add(this.lblTo);
            this.tpgPreview.Controls.Add(this.dtpTo);
            this.tpgPreview.Controls.Add(this.radSale);
            this.tpgPreview.Controls.Add(this.radPurchase);
            this.tpgPreview.Controls.Add(this.radBoth);
            this.tpgPreview.Controls.Add(this.grdSOA);
            this.tpgPreview.Controls.SetChildIndex(this.grdSOA, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radBoth, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radPurchase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.radSale, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblTo, 0);
            this.tpgPreview.Controls.SetChildIndex(this.dtpFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblFrom, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnProperties, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkZero, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkReverse, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnExport, 0);
            this.tpgPreview.Controls.SetChildIndex(this.chkJob, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucmfBP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.ucmfEP, 0);
            this.tpgPreview.Controls.SetChildIndex(this.btnEmail, 0);
            // 
            // grdSOA
            // 
            this.grdSOA.AllowUserToAddRows = false;
            this.grdSOA.AllowUserToDeleteRows = false;
            this.grdSOA.AllowUserToResizeColumns = false;
            this.grdSOA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSOA.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdSOA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdSOA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SOADocuType,
            this.SOADocuRef,
            this.SOADate,
            this.SOABP,
            this.SOADocument,
            this.SOACurrency,
            this.SOAInvoice,
            this.SOAPaid,
            this.SOAOutstand});
            this.grdSOA.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdSOA.Location = new System.Drawing.Point(12, 148);
            this.grdSOA.Name = "grdSOA";
            this.grdSOA.ReadOnly = true;
            this.grdSOA.RowHeadersVisible = false;
            this.grdSOA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.grdSOA.Size = new System.Drawing.Size(960, 418);
            this.grdSOA.TabIndex = 3;
            this.grdSOA.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellDoubleClick);
            this.grdSOA.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellMouseEnter);
            this.grdSOA.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSOA_CellMouseLeave);
            // 
            // SOADocuType
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SOADocuType.DefaultCellStyle = dataGridViewCellStyle1;
            this.SOADocuType.HeaderText = "Type";
            this.SOADocuType.Name = "SOADocuType";
            this.SOADocuType.ReadOnly = true;
            this.SOADocuType.Visible = false;
            // 
            // SOADocuRef
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SOADocuRef.DefaultCellStyle = dataGridViewCellStyle2;
            this.SOADocuRef.HeaderText = "Ref";
            this.SOADocuRef.Name = "SOADocuRef";
            this.SOADocuRef.ReadOnly = true;
            this.SOADocuRef.Visible = false;
            // 
            // SOADate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SOADate.DefaultCellStyle = dataGridViewCellStyle3;
            this.SOADate.HeaderText = "Date";
            this.SOADate.Name = "SOADate";
            this.SOADate.ReadOnly = true;
            // 
            // SOABP
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.SOABP.DefaultCellStyle = dataGridViewCellStyle4;
            this.SOABP.HeaderText = "Business Partner";
            this.SOABP.Name = "SOABP";
            this.SOABP.ReadOnly = true;
            // 
            // SOADocument
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SOADocument.DefaultCellStyle = dataGridViewCellStyle5;
            this.SOADocument.HeaderText = "Document";
            this.SOADocument.Name = "SOADocument";
            this.SOADocument.ReadOnly = true;
            // 
            // SOACurrency
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.SOACurrency.DefaultCellStyle = dataGridViewCellStyle6;
            this.SOACurrency.HeaderText = "Currency";
            this.SOACurrency.Name = "SOACurrency";
            this.SOACurrency.ReadOnly = true;
            // 
            // SOAInvoice
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SOAInvoice.DefaultCellStyle = dataGridViewCellStyle7;
            this.SOAInvoice.HeaderText = "Invoiced";
            this.SOAInvoice.Name = "SOAInvoice";
            this.SOAInvoice.ReadOnly = true;
            // 
            // SOAPaid
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SOAPaid.DefaultCellStyle = dataGridViewCellStyle8;
            this.SOAPaid.HeaderText = "Paid";
            this.SOAPaid.Name = "SOAPaid";
            this.SOAPaid.ReadOnly = true;
            // 
            // SOAOutstand
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.SOAOutstand.DefaultCellStyle = dataGridViewCellStyle9;
            this.SOAOutstand.HeaderText = "Outstanding";
            this.SOAOutstand.Name = "SOAOutstand";
            this.SOAOutstand.ReadOnly = true;
            // 
            // radBoth
            // 
            this.radBoth.AutoSize = true;
            this.radBoth.BackColor = System.Drawing.Color.Transparent;
            this.radBoth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBoth.Location = new System.Drawing.Point(195, 50);
            this.radBoth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBoth.Name = "radBoth";
            this.radBoth.Size = new System.Drawing.Size(40, 20);
            this.radBoth.TabIndex = 1005;
            this.radBoth.Text = "All";
            this.radBoth.UseVisualStyleBackColor = false;
            // 
            // radPurchase
            // 
            this.radPurchase.AutoSize = true;
            this.radPurchase.BackColor = System.Drawing.Color.Transparent;
            this.radPurchase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPurchase.Location = new System.Drawing.Point(110, 50);
            this.radPurchase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPurchase.Name = "radPurchase";
            this.radPurchase.Size = new System.Drawing.Size(78, 20);
            this.radPurchase.TabIndex = 1006;
            this.radPurchase.Text = "Purchase";
            this.radPurchase.UseVisualStyleBackColor = false;
            // 
            // radSale
            // 
            this.radSale.AutoSize = true;
            this.radSale.BackColor = System.Drawing.Color.Transparent;
            this.radSale.Checked = true;
            this.radSale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSale.Location = new System.Drawing.Point(25, 50);
            this.radSale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radSale.Name = "radSale";
            this.radSale.Size = new System.Drawing.Size(57, 20);
            this.radSale.TabIndex = 1007;
            this.radSale.TabStop = true;
            this.radSale.Text = "Sales";
            this.radSale.UseVisualStyleBackColor = false;
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(250, 15);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 23);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(220, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 23);
            this.lblTo.TabIndex = 1009;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(65, 15);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 23);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(20, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 23);
            this.lblFrom.TabIndex = 1011;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnProperties
            // 
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProperties.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnProperties.ImageDisabled = "";
            this.btnProperties.ImageMouseEnter = "LayoutBigRO";
            this.btnProperties.ImageMouseLeave = "LayoutBig";
            this.btnProperties.Location = new System.Drawing.Point(724, 571);
            this.btnProperties.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(80, 80);
            this.btnProperties.TabIndex = 1014;
            this.btnProperties.Text = "Layout";
            this.btnProperties.UseVisualStyleBackColor = true;
            this.btnProperties.Click += new System.EventHandler(this.btnDocuProperties_Click);
            // 
            // chkZero
            // 
            this.chkZero.AutoSize = true;
            this.chkZero.BackColor = System.Drawing.Color.Transparent;
            this.chkZero.Location = new System.Drawing.Point(265, 50);
            this.chkZero.Name = "chkZero";
            this.chkZero.Size = new System.Drawing.Size(161, 20);
            this.chkZero.TabIndex = 1015;
            this.chkZero.Text = "Show Zero Outstanding";
            this.chkZero.UseVisualStyleBackColor = false;
            // 
            // chkReverse
            // 
            this.chkReverse.AutoSize = true;
            this.chkReverse.Location = new System.Drawing.Point(23, 75);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Size = new System.Drawing.Size(124, 20);
            this.chkReverse.TabIndex = 1017;
            this.chkReverse.Text = "Reverse +/- Sign";
            this.chkReverse.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExport.ImageDisabled = "";
            this.btnExport.ImageMouseEnter = "";
            this.btnExport.ImageMouseLeave = "";
            this.btnExport.Location = new System.Drawing.Point(12, 571);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 80);
            this.btnExport.TabIndex = 1018;
            this.btnExport.Text = "Export PDF";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkJob
            // 
            this.chkJob.AutoSize = true;
            this.chkJob.Location = new System.Drawing.Point(265, 75);
            this.chkJob.Name = "chkJob";
            this.chkJob.Size = new System.Drawing.Size(91, 20);
            this.chkJob.TabIndex = 1019;
            this.chkJob.Text = "Include Job";
            this.chkJob.UseVisualStyleBackColor = true;
            // 
            // ucmfBP
            // 
            this.ucmfBP.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfBP.DefaultList")));
            this.ucmfBP.Display = "Business Partner";
            this.ucmfBP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfBP.Location = new System.Drawing.Point(463, 15);
            this.ucmfBP.Name = "ucmfBP";
            this.ucmfBP.Size = new System.Drawing.Size(239, 127);
            this.ucmfBP.TabIndex = 1022;
            this.ucmfBP.Type = JALRABEX.Utility.MultiFilterType.BP;
            this.ucmfBP.WhereString = "\'All\'";
            // 
            // ucmfEP
            // 
            this.ucmfEP.DefaultList = ((System.Collections.Generic.List<System.Windows.Forms.ListViewItem>)(resources.GetObject("ucmfEP.DefaultList")));
            this.ucmfEP.Display = "Person In Charge";
            this.ucmfEP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmfEP.Location = new System.Drawing.Point(724, 15);
            this.ucmfEP.Name = "ucmfEP";
            this.ucmfEP.Size = new System.Drawing.Size(239, 127);
            this.ucmfEP.TabIndex = 1023;
            this.ucmfEP.Type = JALRABEX.Utility.MultiFilterType.Employee;
            this.ucmfEP.WhereString = "\'All\'";
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmail.ImageDisabled = "";
            this.btnEmail.ImageMouseEnter = "LayoutBigRO";
            this.btnEmail.ImageMouseLeave = "LayoutBig";
            this.btnEmail.Location = new System.Drawing.Point(98, 571);
            this.btnEmail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(80, 80);
            this.btnEmail.TabIndex = 1024;
            this.btnEmail.Text = "Email";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // frmRptSOA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptSOA";
            this.Text = "Statement of Account";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSOA)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
