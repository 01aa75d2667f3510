/*
 * A report screen for outstanding receive orders, with filters for balance or period mode, date
 * range, completion state, document text, employee, and whether completion is judged by quantity
 * or by amount. FormShow passes those filters to CCOutstandRO.GetDataSet and binds the returned
 * dataset to the grid. It then runs its own aggregate SQL to fill the total, used and balance
 * boxes. ReportPrint either hands a snapshot of the filters in an OutROFormInfo to a report list
 * form, or renders dsRpt into an RDLC report, which needs FormShow to have run first.
 * Double-clicking a document or reference cell opens that document's form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Reporting.WinForms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public class frmRptOutstandRO : JALRABEXReportBase
    {
        /// <summary>
        /// Set to 0 by FormInit and to 1 by FormShow. The direct print path in ReportPrint shows
        /// "No Record" while it is still 0.
        /// </summary>
        private int iSelect = new int();

        public frmRptOutstandRO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Built by JALRABEXUtility.createDataSet from these column names. FormShow passes it to
        /// GetDataSet and replaces it with the result, the grid binds to its first table, and
        /// ReportPrint sends it to the RDLC as "dtOutstand".
        /// </summary>
        private System.Data.DataSet dsRpt = JALRABEXUtility.createDataSet(
                new string[] { "Date", "Document", "BPName", "Item", "Line", "Qty", "Amt", "Gst", "Total", "Qty2", "Amt2", "Gst2", "Total2", "Ref", "Currency", "Format" });

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ((components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptOutstandRO));
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.cboEmployee = new JALRABEX.Utility.ccComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cboCompleted = new JALRABEX.Utility.ccComboBox();
            this.txtDocument = new JALRABEX.Utility.ccTextBox();
            this.lblDocument = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpTo = new JALRABEX.Utility.ccDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new JALRABEX.Utility.ccDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.radPeriod = new System.Windows.Forms.RadioButton();
            this.radBalance = new System.Windows.Forms.RadioButton();
            this.grdOutstand = new JALRABEX.Utility.ccDataGridView();
            this.OutstandDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandDocu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandBP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandQty2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutstandRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBase = new System.Windows.Forms.Label();
            this.cboBase = new JALRABEX.Utility.ccComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQty = new JALRABEX.Utility.ccTextBox();
            this.txtQtyU = new JALRABEX.Utility.ccTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQtyB = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAmt = new JALRABEX.Utility.ccTextBox();
            this.txtAmtU = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAmtB = new JALRABEX.Utility.ccTextBox();
            this.tpgPreview.SuspendLayout();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstand)).BeginInit();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            // 
            // tpgPreview
            // 
            this.tpgPreview.Controls.Add(this.label3);
            this.tpgPreview.Controls.Add(this.txtQty);
            this.tpgPreview.Controls.Add(this.txtQtyU);
            this.tpgPreview.Controls.Add(this.label4);
            this.tpgPreview.Controls.Add(this.txtQtyB);
            this.tpgPreview.Controls.Add(this.label1);
            this.tpgPreview.Controls.Add(this.txtAmt);
            this.tpgPreview.Controls.Add(this.txtAmtU);
            this.tpgPreview.Controls.Add(this.label2);
            this.tpgPreview.Controls.Add(this.txtAmtB);
            this.tpgPreview.Controls.Add(this.cboBase);
            this.tpgPreview.Controls.Add(this.lblBase);
            this.tpgPreview.Controls.Add(this.grdOutstand);
            this.tpgPreview.Controls.Add(this.grpFilter);
            this.tpgPreview.Controls.SetChildIndex(this.grpFilter, 0);
            this.tpgPreview.Controls.SetChildIndex(this.grdOutstand, 0);
            this.tpgPreview.Controls.SetChildIndex(this.lblBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.cboBase, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmtB, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label2, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmtU, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtAmt, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label1, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQtyB, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label4, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQtyU, 0);
            this.tpgPreview.Controls.SetChildIndex(this.txtQty, 0);
            this.tpgPreview.Controls.SetChildIndex(this.label3, 0);
            // 
            // grpFilter
            // 
            this.grpFilter.BackColor = System.Drawing.Color.Transparent;
            this.grpFilter.Controls.Add(this.cboEmployee);
            this.grpFilter.Controls.Add(this.lblEmployee);
            this.grpFilter.Controls.Add(this.cboCompleted);
            this.grpFilter.Controls.Add(this.txtDocument);
            this.grpFilter.Controls.Add(this.lblDocument);
            this.grpFilter.Controls.Add(this.lblDate);
            this.grpFilter.Controls.Add(this.dtpTo);
            this.grpFilter.Controls.Add(this.lblTo);
            this.grpFilter.Controls.Add(this.dtpFrom);
            this.grpFilter.Controls.Add(this.lblFrom);
            this.grpFilter.Controls.Add(this.radPeriod);
            this.grpFilter.Controls.Add(this.radBalance);
            this.grpFilter.Location = new System.Drawing.Point(10, 15);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(960, 115);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Filter";
            // 
            // cboEmployee
            // 
            this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEmployee.FormattingEnabled = true;
            this.cboEmployee.Location = new System.Drawing.Point(571, 85);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(258, 24);
            this.cboEmployee.TabIndex = 8;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployee.Location = new System.Drawing.Point(500, 88);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(63, 16);
            this.lblEmployee.TabIndex = 16;
            this.lblEmployee.Text = "Employee";
            // 
            // cboCompleted
            // 
            this.cboCompleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompleted.FormattingEnabled = true;
            this.cboCompleted.Items.AddRange(new object[] {
            "Open",
            "Completed",
            "ALL"});
            this.cboCompleted.Location = new System.Drawing.Point(503, 22);
            this.cboCompleted.Name = "cboCompleted";
            this.cboCompleted.Size = new System.Drawing.Size(121, 24);
            this.cboCompleted.TabIndex = 4;
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(571, 56);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.Size = new System.Drawing.Size(258, 23);
            this.txtDocument.TabIndex = 5;
            this.txtDocument.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblDocument
            // 
            this.lblDocument.AutoSize = true;
            this.lblDocument.BackColor = System.Drawing.Color.Transparent;
            this.lblDocument.Location = new System.Drawing.Point(500, 59);
            this.lblDocument.Name = "lblDocument";
            this.lblDocument.Size = new System.Drawing.Size(65, 16);
            this.lblDocument.TabIndex = 13;
            this.lblDocument.Text = "Document";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(200, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 16);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "Date";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(250, 77);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(174, 23);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(200, 82);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 11;
            this.lblTo.Text = "Till";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(250, 47);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(174, 23);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(200, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 16);
            this.lblFrom.TabIndex = 10;
            this.lblFrom.Text = "From";
            // 
            // radPeriod
            // 
            this.radPeriod.AutoSize = true;
            this.radPeriod.BackColor = System.Drawing.Color.Transparent;
            this.radPeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radPeriod.Location = new System.Drawing.Point(20, 80);
            this.radPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radPeriod.Name = "radPeriod";
            this.radPeriod.Size = new System.Drawing.Size(71, 20);
            this.radPeriod.TabIndex = 1;
            this.radPeriod.Text = "Period :";
            this.radPeriod.UseVisualStyleBackColor = false;
            this.radPeriod.Click += new System.EventHandler(this.radPeriod_Click);
            // 
            // radBalance
            // 
            this.radBalance.AutoSize = true;
            this.radBalance.BackColor = System.Drawing.Color.Transparent;
            this.radBalance.Checked = true;
            this.radBalance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radBalance.Location = new System.Drawing.Point(20, 20);
            this.radBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radBalance.Name = "radBalance";
            this.radBalance.Size = new System.Drawing.Size(70, 20);
            this.radBalance.TabIndex = 0;
            this.radBalance.TabStop = true;
            this.radBalance.Text = "Balance";
            this.radBalance.UseVisualStyleBackColor = false;
            this.radBalance.Click += new System.EventHandler(this.radBalance_Click);
            // 
            // grdOutstand
            // 
            this.grdOutstand.AllowUserToAddRows = false;
            this.grdOutstand.AllowUserToDeleteRows = false;
            this.grdOutstand.AllowUserToResizeColumns = false;
            this.grdOutstand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOutstand.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.grdOutstand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdOutstand.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutstandDate,
            this.OutstandDocu,
            this.OutstandBP,
            this.OutstandItem,
            this.OutstandQty,
            this.OutstandAmt,
            this.OutstandQty2,
            this.OutstandAmt2,
            this.OutstandRef});
            this.grdOutstand.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.grdOutstand.Location = new System.Drawing.Point(10, 140);
            this.grdOutstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdOutstand.Name = "grdOutstand";
            this.grdOutstand.ReadOnly = true;
            this.grdOutstand.RowHeadersVisible = false;
            this.grdOutstand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOutstand.Size = new System.Drawing.Size(960, 363);
            this.grdOutstand.TabIndex = 1007;
            this.grdOutstand.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellDoubleClick);
            this.grdOutstand.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellMouseEnter);
            this.grdOutstand.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdOutstand_CellMouseLeave);
            // 
            // OutstandDate
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.OutstandDate.HeaderText = "Date";
            this.OutstandDate.Name = "OutstandDate";
            this.OutstandDate.ReadOnly = true;
            // 
            // OutstandDocu
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandDocu.DefaultCellStyle = dataGridViewCellStyle2;
            this.OutstandDocu.HeaderText = "Document";
            this.OutstandDocu.Name = "OutstandDocu";
            this.OutstandDocu.ReadOnly = true;
            // 
            // OutstandBP
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandBP.DefaultCellStyle = dataGridViewCellStyle3;
            this.OutstandBP.HeaderText = "Customer";
            this.OutstandBP.Name = "OutstandBP";
            this.OutstandBP.ReadOnly = true;
            // 
            // OutstandItem
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandItem.DefaultCellStyle = dataGridViewCellStyle4;
            this.OutstandItem.HeaderText = "Item";
            this.OutstandItem.Name = "OutstandItem";
            this.OutstandItem.ReadOnly = true;
            // 
            // OutstandQty
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutstandQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.OutstandQty.HeaderText = "Qty";
            this.OutstandQty.Name = "OutstandQty";
            this.OutstandQty.ReadOnly = true;
            // 
            // OutstandAmt
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.OutstandAmt.HeaderText = "Amount";
            this.OutstandAmt.Name = "OutstandAmt";
            this.OutstandAmt.ReadOnly = true;
            // 
            // OutstandQty2
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.OutstandQty2.DefaultCellStyle = dataGridViewCellStyle7;
            this.OutstandQty2.HeaderText = "Qty (Used)";
            this.OutstandQty2.Name = "OutstandQty2";
            this.OutstandQty2.ReadOnly = true;
            // 
            // OutstandAmt2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.OutstandAmt2.DefaultCellStyle = dataGridViewCellStyle8;
            this.OutstandAmt2.HeaderText = "Amout (Used)";
            this.OutstandAmt2.Name = "OutstandAmt2";
            this.OutstandAmt2.ReadOnly = true;
            // 
            // OutstandRef
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.OutstandRef.DefaultCellStyle = dataGridViewCellStyle9;
            this.OutstandRef.HeaderText = "Reference";
            this.OutstandRef.Name = "OutstandRef";
            this.OutstandRef.ReadOnly = true;
            // 
            // lblBase
            // 
            this.lblBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBase.AutoSize = true;
            this.lblBase.BackColor = System.Drawing.Color.Transparent;
            this.lblBase.Location = new System.Drawing.Point(7, 507);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(211, 16);
            this.lblBase.TabIndex = 1008;
            this.lblBase.Text = "Oustanding Documents are base on";
            // 
            // cboBase
            // 
            this.cboBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBase.FormattingEnabled = true;
            this.cboBase.Location = new System.Drawing.Point(224, 504);
            this.cboBase.Name = "cboBase";
            this.cboBase.Size = new System.Drawing.Size(107, 24);
            this.cboBase.TabIndex = 1009;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(388, 514);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 16);
            this.label3.TabIndex = 1026;
            this.label3.Text = "Total Qty :";
            // 
            // txtQty
            // 
            this.txtQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(463, 511);
            this.txtQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(100, 23);
            this.txtQty.TabIndex = 1022;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtQtyU
            // 
            this.txtQtyU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQtyU.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyU.Location = new System.Drawing.Point(563, 511);
            this.txtQtyU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyU.Name = "txtQtyU";
            this.txtQtyU.ReadOnly = true;
            this.txtQtyU.Size = new System.Drawing.Size(100, 23);
            this.txtQtyU.TabIndex = 1023;
            this.txtQtyU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtyU.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(396, 541);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 16);
            this.label4.TabIndex = 1025;
            this.label4.Text = "Balance :";
            // 
            // txtQtyB
            // 
            this.txtQtyB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQtyB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQtyB.Location = new System.Drawing.Point(463, 538);
            this.txtQtyB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQtyB.Name = "txtQtyB";
            this.txtQtyB.ReadOnly = true;
            this.txtQtyB.Size = new System.Drawing.Size(200, 23);
            this.txtQtyB.TabIndex = 1024;
            this.txtQtyB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQtyB.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(691, 514);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 1021;
            this.label1.Text = "Total Amt :";
            // 
            // txtAmt
            // 
            this.txtAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmt.Location = new System.Drawing.Point(770, 511);
            this.txtAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.ReadOnly = true;
            this.txtAmt.Size = new System.Drawing.Size(100, 23);
            this.txtAmt.TabIndex = 1017;
            this.txtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmt.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // txtAmtU
            // 
            this.txtAmtU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmtU.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtU.Location = new System.Drawing.Point(870, 511);
            this.txtAmtU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmtU.Name = "txtAmtU";
            this.txtAmtU.ReadOnly = true;
            this.txtAmtU.Size = new System.Drawing.Size(100, 23);
            this.txtAmtU.TabIndex = 1018;
            this.txtAmtU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmtU.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(703, 541);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 16);
            this.label2.TabIndex = 1020;
            this.label2.Text = "Balance :";
            // 
            // txtAmtB
            // 
            this.txtAmtB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmtB.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmtB.Location = new System.Drawing.Point(770, 538);
            this.txtAmtB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAmtB.Name = "txtAmtB";
            this.txtAmtB.ReadOnly = true;
            this.txtAmtB.Size = new System.Drawing.Size(200, 23);
            this.txtAmtB.TabIndex = 1019;
            this.txtAmtB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmtB.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // frmRptOutstandRO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptOutstandRO";
            this.Text = "Receive Order Outstanding";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgPreview.ResumeLayout(false);
            this.tpgPreview.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOutstand)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpFilter;
        private JALRABEX.Utility.ccTextBox txtDocument;
        private System.Windows.Forms.Label lblDocument;
        private System.Windows.Forms.Label lblDate;
        private JALRABEX.Utility.ccDateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private JALRABEX.Utility.ccDateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.RadioButton radPeriod;
        private System.Windows.Forms.RadioButton radBalance;
        private JALRABEX.Utility.ccComboBox cboCompleted;
        private System.Windows.Forms.Label lblEmployee;
        private JALRABEX.Utility.ccComboBox cboEmployee;
        private JALRABEX.Utility.ccDataGridView grdOutstand;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandDocu;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandBP;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandQty2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandAmt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutstandRef;
        private System.Windows.Forms.Label lblBase;
        private JALRABEX.Utility.ccComboBox cboBase;
        private System.Windows.Forms.Label label3;
        private JALRABEX.Utility.ccTextBox txtQty;
        private JALRABEX.Utility.ccTextBox txtQtyU;
        private System.Windows.Forms.Label label4;
        private JALRABEX.Utility.ccTextBox txtQtyB;
        private System.Windows.Forms.Label label1;
        private JALRABEX.Utility.ccTextBox txtAmt;
        private JALRABEX.Utility.ccTextBox txtAmtU;
        private System.Windows.Forms.Label label2;
        private JALRABEX.Utility.ccTextBox txtAmtB;

        #endregion

        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The print button is relabelled "Report" when the report list form is in use. cboBase is
        /// filled here, so its index 0 means Quantity and 1 means Amount, which is how FormShow
        /// reads it. cboCompleted defaults to index 0, "Open".
        /// </summary>
        private void FormInit()
        {
            if (CurrentAccess.UseReportListForm) PrintButtonText = "Report";

            InitialiseVaraible();
            iSelect = 0;

            cboCompleted.SelectedIndex = 0;

            JALRABEXLoadCombo.loadCboEmployee(cboEmployee);

            cboBase.Items.Add("Quantity");
            cboBase.Items.Add("Amount");
            cboBase.SelectedIndex = 0;
        }

        /// <summary>
        /// Default start state: period mode with the date pickers enabled and preset to the current
        /// month's first and last day. ReportDisplay is Yes while the controls change and set back
        /// to No at the end.
        /// </summary>
        public void InitialiseVaraible()
        {
            ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = false;
            radPeriod.Checked = true;
            dtpFrom.Enabled = radPeriod.Checked;
            dtpTo.Enabled = radPeriod.Checked;
            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// Opens in balance mode with the date pickers disabled, puts sText in the document filter
        /// and calls FormShow at once, so the grid fills without user action. If this runs before
        /// FormInit has filled cboBase and cboCompleted, both SelectedIndex values are -1, so the
        /// totals query takes the amount branch and adds no completion filter.
        /// </summary>
        public void InitialiseVaraible(string sText)
        {
            ReportDisplay = ReportDisplayEnum.Yes;
            radBalance.Checked = true;
            radPeriod.Checked = false;
            dtpFrom.Enabled = radPeriod.Checked;
            dtpTo.Enabled = radPeriod.Checked;
            dtpFrom.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
            dtpTo.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
            txtDocument.Text = sText;
            FormShow();
            ReportDisplay = ReportDisplayEnum.No;
        }

        /// <summary>
        /// The dates matter only in period mode, so they are greyed out when Balance is chosen.
        /// </summary>
        private void radBalance_Click(object sender, System.EventArgs e)
        {
            if (radBalance.Checked)
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void radPeriod_Click(object sender, System.EventArgs e)
        {
            if (radPeriod.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
        }

        #region "Code Display"
        /// <summary>
        /// Sets iSelect so printing is allowed. It then fills and binds the grid, and builds the
        /// totals query from the same filter controls.
        /// </summary>
        protected override void FormShow()
        {
            iSelect = 1;

            // The two combo boxes are passed as indexes, not text. The dataset returned here is
            // the one both the grid and the printed report use.
            dsRpt = JALRABEX.WinApp.CommonClass.CCOutstandRO.GetDataSet(txtDocument.Text, radPeriod.Checked, dtpFrom.Value,
                        dtpTo.Value, cboBase.SelectedIndex, cboCompleted.SelectedIndex, cboEmployee.GetSelectedValueString(), dsRpt);

            // Auto-generation is off, so only the nine designer columns appear, each mapped by
            // name to a dataset column. The Amount and used-amount columns show Total and Total2,
            // not Amt and Amt2.
            grdOutstand.AutoGenerateColumns = false;
            grdOutstand.DataSource = dsRpt;
            grdOutstand.DataMember = dsRpt.Tables[0].TableName;
            grdOutstand.Columns["OutstandDate"].DataPropertyName = "Date";
            grdOutstand.Columns["OutstandDocu"].DataPropertyName = "Document";
            grdOutstand.Columns["OutstandBP"].DataPropertyName = "BPName";
            grdOutstand.Columns["OutstandItem"].DataPropertyName = "Item";
            grdOutstand.Columns["OutstandQty"].DataPropertyName = "Qty";
            grdOutstand.Columns["OutstandAmt"].DataPropertyName = "Total";
            grdOutstand.Columns["OutstandQty2"].DataPropertyName = "Qty2";
            grdOutstand.Columns["OutstandAmt2"].DataPropertyName = "Total2";
            grdOutstand.Columns["OutstandRef"].DataPropertyName = "Ref";

            // The inner query lists each receive order detail line for the current company, joined
            // to its header and business partner, and leaves out lines with isROItemRemark set.
            // Each line is joined to the sums of the jalrabexSIDtl rows whose reference number and
            // line point at it. ISNULL turns a line with no such rows into 0 used. The outer query
            // sums the quantity, amount and used values across all lines that pass the filters.
            string sSQL = "SELECT SUM(a.nQty) AS Qty, SUM(a.nAmt) AS Amt, SUM(a.nTotalQtl) AS QtyU, SUM(a.nTotalAmt) AS AmtU FROM (";
            sSQL += "SELECT jalrabexRO.dtRODate AS dtDate, jalrabexRO.sRONum AS sDocu, jalrabexRO.sCurrencyCode AS sCurrency, jalrabexRO.sEmployeeCode AS sEmp, jalrabexBP.sBPName AS sName, ";
            sSQL += "jalrabexRODtl.sItemCode AS sItem, jalrabexRODtl.nRODtlQty AS nQty, jalrabexRODtl.nRODtlTAmt AS nAmt, jalrabexRODtl.nRODtlTGst AS nGst, jalrabexRODtl.nRODtlTTotal AS nTotal, ";
            sSQL += "ISNULL(ttl.nTotalQtl, 0) AS nTotalQtl, ISNULL(ttl.nTotalAmt, 0) AS nTotalAmt ";
            sSQL += "FROM jalrabexRO ";
            sSQL += "LEFT OUTER JOIN jalrabexBP ON jalrabexRO.sBPCode = jalrabexBP.sBPCode ";
            sSQL += "LEFT OUTER JOIN jalrabexRODtl ON jalrabexRO.sCompanyCode = jalrabexRODtl.sCompanyCode AND jalrabexRO.sRONum = jalrabexRODtl.sRONum ";
            sSQL += "LEFT OUTER JOIN (";
            sSQL += "SELECT sCompanyCode, sSIDtlRefNum, iSIDtlRefLine, SUM(nSIDtlQty) AS nTotalQtl, SUM(nSIDtlTAmt) AS nTotalAmt FROM jalrabexSIDtl GROUP BY sCompanyCode, sSIDtlRefNum, iSIDtlRefLine ";
            sSQL += ") ttl ON jalrabexRODtl.sCompanyCode = ttl.sCompanyCode AND jalrabexRODtl.sRONum = ttl.sSIDtlRefNum AND jalrabexRODtl.iRODtlLine = ttl.iSIDtlRefLine ";
            sSQL += "WHERE jalrabexRODtl.isROItemRemark = 0 AND jalrabexRO.sCompanyCode = '" + SqlEscape(CurrentAccess.sCompanyCode) + "' ";
            sSQL += ") a ";
            sSQL += "WHERE 1 = 1 ";

            // Appends whatever comparison JALRABEXConvert.ToSQLLikeString builds from the typed
            // text; an empty box adds no document filter.
            if (txtDocument.Text != "") sSQL += "AND sDocu " + JALRABEXConvert.ToSQLLikeString(txtDocument.Text);
            // Both ends of the date range are inclusive.
            if (radPeriod.Checked) sSQL += "AND dtDate >= '" + JALRABEXDate.DateToDBString(dtpFrom.Value, true) + "' AND dtDate <= '" + JALRABEXDate.DateToDBString(dtpTo.Value) + "' ";
            // Quantity basis compares ordered quantity with used quantity, and Amount basis does
            // the same with amounts. Open keeps lines where the two differ, Completed keeps lines
            // where they are equal, and ALL (index 2) adds nothing. For example, 10 ordered and 4
            // used is Open, 10 used is Completed, and 12 used also counts as Open because it is
            // not equal.
            if (cboBase.SelectedIndex == 0)
            {
                if (cboCompleted.SelectedIndex == 0) sSQL += "AND nQty <> nTotalQtl ";
                else if (cboCompleted.SelectedIndex == 1) sSQL += "AND nQty = nTotalQtl ";
            }
            else
            {
                if (cboCompleted.SelectedIndex == 0) sSQL += "AND nAmt <> nTotalAmt ";
                else if (cboCompleted.SelectedIndex == 1) sSQL += "AND nAmt = nTotalAmt ";
            }
            // An empty selected value means no employee filter.
            if (cboEmployee.GetSelectedValueString() != "") sSQL += "AND sEmp = '" + SqlEscape(cboEmployee.GetSelectedValueString()) + "'";

            // An aggregate query without GROUP BY returns one row, so the loop sets the six boxes
            // once.
            DataTable dt = JALRABEXUtility.getDataTable(sSQL);
            foreach (DataRow row in dt.Rows)
            {
                txtQty.Text = JALRABEXConvert.ToDecimal(row["Qty"]).ToString();
                txtQtyU.Text = JALRABEXConvert.ToDecimal(row["QtyU"]).ToString();
                // Balance is total minus used, for example 10 - 4 gives 6. The amount boxes use
                // thousands separators and show negatives in brackets, so -1234.5 becomes
                // (1,234.50).
                txtQtyB.Text = (JALRABEXConvert.ToDecimal(row["Qty"]) - JALRABEXConvert.ToDecimal(row["QtyU"])).ToString();
                txtAmt.Text = (JALRABEXConvert.ToDecimal(row["Amt"])).ToString("#,##0.00;(#,##0.00)");
                txtAmtU.Text = (JALRABEXConvert.ToDecimal(row["AmtU"])).ToString("#,##0.00;(#,##0.00)");
                txtAmtB.Text = (JALRABEXConvert.ToDecimal(row["Amt"]) - JALRABEXConvert.ToDecimal(row["AmtU"])).ToString("#,##0.00;(#,##0.00)");
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion

        #region "Code Print"
        /// <summary>
        /// With the report list form, only the filter snapshot is handed over and dsRpt is not
        /// used. Otherwise dsRpt is printed as last filled by FormShow.
        /// </summary>
        protected override void ReportPrint()
        {
            if (CurrentAccess.UseReportListForm)
            {
                OutROFormInfo frmInfo = GetOutROFormInfo();
                frmRptReports frm = new frmRptReports();
                frm.ParameterObjectInfo = frmInfo;
                frm.FormName = "OUT";
                frm.MenuCode = "RPRO";
                frm.ShowDialog();
            }
            else
            {
                // iSelect is still 0 when FormShow has not run since FormInit.
                if (iSelect == 0) JALRABEXMessageBox.Show("No Record", this.Text);
                else
                {
                    ReportParameter[] sParam = new ReportParameter[2];
                    sParam[0] = new ReportParameter("Company", CurrentAccess.sCompanyName, false);
                    sParam[1] = new ReportParameter("Title", "Receive Order Outstanding", false);

                    // GST-registered companies get a separate layout. Both layouts receive dsRpt
                    // under the dataset name "dtOutstand", so each RDLC file must use that name.
                    string sFullPath = CurrentAccess.sBinPath + @"\Reports\rptOutstand.rdlc";
                    if (CurrentAccess.isCompanyGstRegistered) sFullPath = CurrentAccess.sBinPath + @"\Reports\rptOutstandGst.rdlc";

                    //Here U pass the RDLC path with dataset name and dataset object as the parameters.
                    JALRABEXPrint frmPrint = new JALRABEXPrint(sFullPath, "dtOutstand", dsRpt, sParam);
                    frmPrint.StartPosition = FormStartPosition.CenterScreen;
                    frmPrint.ShowDialog();
                }
            }
        }
        #endregion

        #region "Code Function"
        /// <summary>
        /// Header clicks (RowIndex -1) are ignored. The document column opens the receive order
        /// form and the reference column opens the SI form. Any other column, or an empty value,
        /// does nothing.
        /// </summary>
        private void grdOutstand_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string sFORM, sNo;

            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "OutstandDocu":
                    sFORM = "RO";
                    sNo = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandDocu"].Value.ToString();
                    break;
                case "OutstandRef":
                    sFORM = "SI";
                    sNo = ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString();
                    break;
                default:
                    return;
            }

            if (sNo == "") return;

            JALRABEX.WinApp.Library.cUtility.openFormBase(sFORM, sNo, this);
        }

        /// <summary>
        /// The hand cursor matches what a double-click would do: it always shows over document
        /// cells, but over reference cells only when they hold a value. CellMouseLeave puts the
        /// default cursor back.
        /// </summary>
        private void grdOutstand_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandDocu")
                ((DataGridView)sender).Cursor = Cursors.Hand;
            else if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "OutstandRef" && ((DataGridView)sender).Rows[e.RowIndex].Cells["OutstandRef"].Value.ToString() != string.Empty)
                ((DataGridView)sender).Cursor = Cursors.Hand;
        }

        private void grdOutstand_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unlike FormShow, this passes the completion and basis combos as their display text, not
        /// their index. The employee filter is passed as its selected value.
        /// </summary>
        private OutROFormInfo GetOutROFormInfo()
        {
            OutROFormInfo frmInfo = new OutROFormInfo();
            frmInfo.radBalanceValue = radBalance.Checked;
            frmInfo.radPeriodValue = radPeriod.Checked;
            frmInfo.dtpFromValue = dtpFrom.Value;
            frmInfo.dtpToValue = dtpTo.Value;
            frmInfo.cboCompletedValue = cboCompleted.Text;
            frmInfo.txtDocumentValue = txtDocument.Text;
            frmInfo.cboEmployeeValue = cboEmployee.GetSelectedValueString();
            frmInfo.cboBaseValue = cboBase.Text;
            return frmInfo;
        }
        #endregion
    }

    /// <summary>
    /// Carries the filter state from this form to frmRptReports through ParameterObjectInfo.
    /// </summary>
    public class OutROFormInfo
    {
        public bool radBalanceValue { get; set; }
        public bool radPeriodValue { get; set; }
        public DateTime dtpFromValue { get; set; }
        public DateTime dtpToValue { get; set; }
        public string cboCompletedValue { get; set; }
        public string txtDocumentValue { get; set; }
        public string cboEmployeeValue { get; set; }
        public string cboBaseValue { get; set; }
    }
}
