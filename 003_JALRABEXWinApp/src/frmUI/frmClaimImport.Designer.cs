namespace JALRABEX.WinApp.frmUI
{
    partial class frmClaimImport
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
            this.btnLoad = new System.Windows.Forms.Button();
            this.colOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImport = new System.Windows.Forms.Button();
            this.grdImport = new JALRABEX.Utility.ccDataGridView();
            this.cImport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCurrencySelect = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cUen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAccountSelect = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaxSelect = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.cCreditCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cModeSelect = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
            this.lblErr = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.dtpImport = new JALRABEX.Utility.ccDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(447, 10);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(80, 25);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // colOld
            // 
            this.colOld.HeaderText = "Old";
            this.colOld.Name = "colOld";
            this.colOld.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(902, 579);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 80);
            this.btnImport.TabIndex = 12;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // grdImport
            // 
            this.grdImport.AllowUserToAddRows = false;
            this.grdImport.AllowUserToDeleteRows = false;
            this.grdImport.AllowUserToResizeColumns = false;
            this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cImport,
            this.cId,
            this.cDocument,
            this.cName,
            this.cVendor,
            this.cCurrency,
            this.cCurrencySelect,
            this.cUen,
            this.cDate,
            this.cCategory,
            this.cAccount,
            this.cAccountSelect,
            this.cDescription,
            this.cAmount,
            this.cGst,
            this.cTotal,
            this.cTaxSelect,
            this.cCreditCard,
            this.cModeSelect});
            this.grdImport.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdImport.Location = new System.Drawing.Point(12, 42);
            this.grdImport.Name = "grdImport";
            this.grdImport.RowHeadersVisible = false;
            this.grdImport.Size = new System.Drawing.Size(970, 530);
            this.grdImport.TabIndex = 6;
            // 
            // cImport
            // 
            this.cImport.HeaderText = "";
            this.cImport.Name = "cImport";
            this.cImport.Width = 50;
            // 
            // cId
            // 
            this.cId.HeaderText = "Claim ID";
            this.cId.Name = "cId";
            this.cId.ReadOnly = true;
            // 
            // cDocument
            // 
            this.cDocument.HeaderText = "Document";
            this.cDocument.Name = "cDocument";
            this.cDocument.ReadOnly = true;
            // 
            // cName
            // 
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            // 
            // cVendor
            // 
            this.cVendor.HeaderText = "Vendor";
            this.cVendor.Name = "cVendor";
            this.cVendor.ReadOnly = true;
            // 
            // cCurrency
            // 
            this.cCurrency.HeaderText = "Currency";
            this.cCurrency.Name = "cCurrency";
            this.cCurrency.ReadOnly = true;
            // 
            // cCurrencySelect
            // 
            this.cCurrencySelect.DropDownWidth = 200;
            this.cCurrencySelect.HeaderText = "Currency Selection";
            this.cCurrencySelect.ListItemString = null;
            this.cCurrencySelect.Name = "cCurrencySelect";
            this.cCurrencySelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cCurrencySelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cUen
            // 
            this.cUen.HeaderText = "UEN";
            this.cUen.Name = "cUen";
            this.cUen.ReadOnly = true;
            // 
            // cDate
            // 
            this.cDate.HeaderText = "Date";
            this.cDate.Name = "cDate";
            this.cDate.ReadOnly = true;
            // 
            // cCategory
            // 
            this.cCategory.HeaderText = "Category";
            this.cCategory.Name = "cCategory";
            this.cCategory.ReadOnly = true;
            // 
            // cAccount
            // 
            this.cAccount.HeaderText = "Account";
            this.cAccount.Name = "cAccount";
            this.cAccount.ReadOnly = true;
            // 
            // cAccountSelect
            // 
            this.cAccountSelect.DropDownWidth = 200;
            this.cAccountSelect.HeaderText = "Account Select";
            this.cAccountSelect.ListItemString = null;
            this.cAccountSelect.Name = "cAccountSelect";
            // 
            // cDescription
            // 
            this.cDescription.HeaderText = "Description";
            this.cDescription.Name = "cDescription";
            this.cDescription.ReadOnly = true;
            // 
            // cAmount
            // 
            this.cAmount.HeaderText = "Amount";
            this.cAmount.Name = "cAmount";
            this.cAmount.ReadOnly = true;
            // 
            // cGst
            // 
            this.cGst.HeaderText = "GST";
            this.cGst.Name = "cGst";
            this.cGst.ReadOnly = true;
            // 
            // cTotal
            // 
            this.cTotal.HeaderText = "Total";
            this.cTotal.Name = "cTotal";
            this.cTotal.ReadOnly = true;
            // 
            // cTaxSelect
            // 
            this.cTaxSelect.DropDownWidth = 200;
            this.cTaxSelect.HeaderText = "Tax Select";
            this.cTaxSelect.ListItemString = null;
            this.cTaxSelect.Name = "cTaxSelect";
            this.cTaxSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTaxSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cCreditCard
            // 
            this.cCreditCard.HeaderText = "Company Credit Card?";
            this.cCreditCard.Name = "cCreditCard";
            this.cCreditCard.ReadOnly = true;
            // 
            // cModeSelect
            // 
            this.cModeSelect.DropDownWidth = 200;
            this.cModeSelect.HeaderText = "Mode Select";
            this.cModeSelect.ListItemString = null;
            this.cModeSelect.Name = "cModeSelect";
            // 
            // lblErr
            // 
            this.lblErr.AutoSize = true;
            this.lblErr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErr.ForeColor = System.Drawing.Color.Red;
            this.lblErr.Location = new System.Drawing.Point(9, 575);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(239, 13);
            this.lblErr.TabIndex = 15;
            this.lblErr.Text = "Mouse over red box to find out what is the error";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(150, 10);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(125, 23);
            this.dtpFrom.TabIndex = 48;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDate.Location = new System.Drawing.Point(10, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(139, 16);
            this.lblDate.TabIndex = 49;
            this.lblDate.Text = "Import Approved Date:";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(300, 10);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(125, 23);
            this.dtpTo.TabIndex = 50;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.Location = new System.Drawing.Point(281, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 16);
            this.label1.TabIndex = 51;
            this.label1.Text = "-";
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetting.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblSetting.Location = new System.Drawing.Point(934, 17);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(48, 16);
            this.lblSetting.TabIndex = 52;
            this.lblSetting.Text = "Setting";
            this.lblSetting.Click += new System.EventHandler(this.lblSetting_Click);
            // 
            // lblRecord
            // 
            this.lblRecord.AutoSize = true;
            this.lblRecord.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblRecord.ForeColor = System.Drawing.Color.Black;
            this.lblRecord.Location = new System.Drawing.Point(795, 611);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(75, 17);
            this.lblRecord.TabIndex = 53;
            this.lblRecord.Text = "Records: 0";
            // 
            // dtpImport
            // 
            this.dtpImport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpImport.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpImport.Location = new System.Drawing.Point(745, 579);
            this.dtpImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpImport.Name = "dtpImport";
            this.dtpImport.Size = new System.Drawing.Size(125, 23);
            this.dtpImport.TabIndex = 54;
            this.dtpImport.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(642, 584);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 17);
            this.label2.TabIndex = 55;
            this.label2.Text = "Voucher Date:";
            // 
            // frmClaimImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpImport);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.grdImport);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnImport);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClaimImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Petty Cash Claims Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPayrollImport_FormClosing);
            this.Load += new System.EventHandler(this.frmPayrollImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOld;
        private System.Windows.Forms.Button btnImport;
        private JALRABEX.Utility.ccDataGridView grdImport;
        private System.Windows.Forms.Label lblErr;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn cId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cVendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCurrency;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cCurrencySelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUen;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAccount;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cAccountSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cGst;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cTaxSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCreditCard;
        private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cModeSelect;
        private System.Windows.Forms.Label lblRecord;
        private JALRABEX.Utility.ccDateTimePicker dtpImport;
        private System.Windows.Forms.Label label2;
    }
}
