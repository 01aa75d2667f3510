/*
 * Runs the customer debit note screen: users create, edit, cancel, print and e-mail debit notes,
 * and export or send them as PEPPOL XML. It overrides JALRABEXFormBase hooks for list loading,
 * display, validation, saving and sending. FormShow copies a CDBL object (BLdocu) into the header
 * controls and grdDetail. FormMoveToDataClass copies the controls back into BLdocu before
 * ItemInsert or ItemUpdate saves it while holding the database token. Each detail edit
 * recalculates that row's transaction (T), accounting (A) and local (L) amounts through
 * JALRABEXUtility, and CalculateTotal then rebuilds the grdTotal summary. While FormDisplay is
 * Yes, the change handlers skip their side effects, so code can fill controls without firing
 * recalculation.
 */
using System;
using System.Windows.Forms;
using System.Data;
using JALRABEX.Utility;
using Peppol = JALRABEX.Utility.Resources;

namespace JALRABEX.WinApp.frmUI {
	/// <summary>
	/// The public grid methods further down (GridInsertLine, updateGrid, updateGridItem,
	/// updateGridPrice, moveUpGridRow, RecalculateDetailRow and others) serve the IFupdateDetail
	/// and IFGridControl interfaces. FormInit hands this form to ucGridCtrl.
	/// </summary>
	public class frmDN : JALRABEXFormBase,
		IFupdateDetail,
		IFGridControl {

		#region Private objects
		/// <summary>
		/// FormInit creates this business object, and nearly every data method reads or writes it.
		/// FormInit must therefore run before list loading, FormShow, saving or sending. It holds
		/// the header fields and DtlList, the list of detail rows.
		/// </summary>
		JALRABEX.BusinessLogic.CDBL BLdocu;

		/// <summary>
		/// FormShow fills this with one row per distinct item on the loaded document, together with
		/// that item's group flags. setGrdChartCellReadOnly reads it to decide whether each row's
		/// account cell may be edited.
		/// </summary>
		System.Data.DataTable dtItem;

		System.Data.DataSet dsSimilarRef = new System.Data.DataSet();
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer container only when disposing is true and the container exists,
		/// then hands off to the base form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Code elsewhere looks up every grdDetail and grdTotal column by its Name
		/// string, so renaming a column here breaks those lookups at run time. The hidden columns
		/// hold working values: DetailTPrice, the T/A/L amount sets and DetailCost. The calculation
		/// helpers read and write them even though users never see them.
		/// </summary>
		private void InitializeComponent() {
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabDocu = new JALRABEX.Utility.ccTabControl();
			this.pgDetails = new System.Windows.Forms.TabPage();
			this.grdTotal = new System.Windows.Forms.DataGridView();
			this.cTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cLAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cAAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cTAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chkBPInfo = new JALRABEX.Utility.ccCheckBox();
			this.chkRecalculate = new JALRABEX.Utility.ccCheckBox();
			this.ucGridCtrl = new JALRABEX.Utility.ucGridControl();
			this.chkInventory = new JALRABEX.Utility.ccCheckBox();
			this.dtpDue = new JALRABEX.Utility.ccDateTimePicker();
			this.lblDue = new System.Windows.Forms.Label();
			this.cboTerm = new JALRABEX.Utility.ccComboBox();
			this.lblTerms = new System.Windows.Forms.Label();
			this.txtTerms = new JALRABEX.Utility.ccTextBox();
			this.dtpDate = new JALRABEX.Utility.ccDateTimePicker();
			this.lblDate = new System.Windows.Forms.Label();
			this.cboCurrency = new JALRABEX.Utility.ccComboBox();
			this.txtNum = new JALRABEX.Utility.ccTextBox();
			this.lblExchange = new System.Windows.Forms.Label();
			this.chkInclusive = new JALRABEX.Utility.ccCheckBox();
			this.txtExchange = new JALRABEX.Utility.ccTextBox();
			this.cboAddress = new JALRABEX.Utility.ccComboBox();
			this.lblCurrency = new System.Windows.Forms.Label();
			this.lblNum = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.cboEmployee = new JALRABEX.Utility.ccComboBox();
			this.cboBP = new JALRABEX.Utility.ccComboBox();
			this.lblEmployee = new System.Windows.Forms.Label();
			this.txtSubject = new JALRABEX.Utility.ccTextBox();
			this.txtRef = new JALRABEX.Utility.ccTextBox();
			this.lblRef = new System.Windows.Forms.Label();
			this.lblSubject = new System.Windows.Forms.Label();
			this.cboTerms = new JALRABEX.Utility.ccComboBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtRemark = new JALRABEX.Utility.ccTextBox();
			this.grdDetail = new JALRABEX.Utility.ccDataGridView();
			this.DetailSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailAccount = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailItem = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailLot = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailUOMCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailDiscPct = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailDiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTax = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailTTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailAAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailAGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailATotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLGst = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailLTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DetailJob = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailWarehouse = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailLocation = new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn();
			this.DetailRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pgProperties = new System.Windows.Forms.TabPage();
			this.ucPeppol1 = new JALRABEX.Utility.Resources.ucPeppol();
			this.ucDocuProperties = new JALRABEX.Utility.ucDocuProperties();
			this.tpgDetail.SuspendLayout();
			this.tabDocu.SuspendLayout();
			this.pgDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
			this.pgProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpgDetail
			// 
			this.tpgDetail.Controls.Add( this.tabDocu );
			this.tpgDetail.Location = new System.Drawing.Point( 4, 28 );
			this.tpgDetail.Size = new System.Drawing.Size( 984, 715 );
			this.tpgDetail.Controls.SetChildIndex( this.tabDocu, 0 );
			// 
			// tabDocu
			// 
			this.tabDocu.Alignment = System.Windows.Forms.TabAlignment.Right;
			this.tabDocu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabDocu.Controls.Add( this.pgDetails );
			this.tabDocu.Controls.Add( this.pgProperties );
			this.tabDocu.Font = new System.Drawing.Font( "Tahoma", 8.25F );
			this.tabDocu.Location = new System.Drawing.Point( 3, 3 );
			this.tabDocu.Multiline = true;
			this.tabDocu.Name = "tabDocu";
			this.tabDocu.SelectedIndex = 0;
			this.tabDocu.Size = new System.Drawing.Size( 977, 570 );
			this.tabDocu.TabIndex = 0;
			// 
			// pgDetails
			// 
			this.pgDetails.Controls.Add( this.grdTotal );
			this.pgDetails.Controls.Add( this.chkBPInfo );
			this.pgDetails.Controls.Add( this.chkRecalculate );
			this.pgDetails.Controls.Add( this.ucGridCtrl );
			this.pgDetails.Controls.Add( this.chkInventory );
			this.pgDetails.Controls.Add( this.dtpDue );
			this.pgDetails.Controls.Add( this.lblDue );
			this.pgDetails.Controls.Add( this.cboTerm );
			this.pgDetails.Controls.Add( this.lblTerms );
			this.pgDetails.Controls.Add( this.txtTerms );
			this.pgDetails.Controls.Add( this.dtpDate );
			this.pgDetails.Controls.Add( this.lblDate );
			this.pgDetails.Controls.Add( this.cboCurrency );
			this.pgDetails.Controls.Add( this.txtNum );
			this.pgDetails.Controls.Add( this.lblExchange );
			this.pgDetails.Controls.Add( this.chkInclusive );
			this.pgDetails.Controls.Add( this.txtExchange );
			this.pgDetails.Controls.Add( this.cboAddress );
			this.pgDetails.Controls.Add( this.lblCurrency );
			this.pgDetails.Controls.Add( this.lblNum );
			this.pgDetails.Controls.Add( this.lblCustomer );
			this.pgDetails.Controls.Add( this.cboEmployee );
			this.pgDetails.Controls.Add( this.cboBP );
			this.pgDetails.Controls.Add( this.lblEmployee );
			this.pgDetails.Controls.Add( this.txtSubject );
			this.pgDetails.Controls.Add( this.txtRef );
			this.pgDetails.Controls.Add( this.lblRef );
			this.pgDetails.Controls.Add( this.lblSubject );
			this.pgDetails.Controls.Add( this.cboTerms );
			this.pgDetails.Controls.Add( this.lblRemark );
			this.pgDetails.Controls.Add( this.txtRemark );
			this.pgDetails.Controls.Add( this.grdDetail );
			this.pgDetails.Location = new System.Drawing.Point( 4, 4 );
			this.pgDetails.Name = "pgDetails";
			this.pgDetails.Padding = new System.Windows.Forms.Padding( 3 );
			this.pgDetails.Size = new System.Drawing.Size( 949, 562 );
			this.pgDetails.TabIndex = 0;
			this.pgDetails.Text = "Details";
			this.pgDetails.UseVisualStyleBackColor = true;
			// 
			// grdTotal
			// 
			this.grdTotal.AllowUserToAddRows = false;
			this.grdTotal.AllowUserToDeleteRows = false;
			this.grdTotal.AllowUserToResizeColumns = false;
			this.grdTotal.AllowUserToResizeRows = false;
			this.grdTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.grdTotal.BackgroundColor = System.Drawing.Color.White;
			this.grdTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font( "Tahoma", 8.25F );
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdTotal.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.cTitle,
			this.cLAmount,
			this.cAAmount,
			this.cTAmount} );
			this.grdTotal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.grdTotal.Location = new System.Drawing.Point( 470, 460 );
			this.grdTotal.Name = "grdTotal";
			this.grdTotal.RowHeadersVisible = false;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			this.grdTotal.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.grdTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grdTotal.Size = new System.Drawing.Size( 470, 96 );
			this.grdTotal.TabIndex = 90;
			this.grdTotal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler( this.grdTotal_EditingControlShowing );
			// 
			// cTitle
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle3.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cTitle.DefaultCellStyle = dataGridViewCellStyle3;
			this.cTitle.HeaderText = "";
			this.cTitle.Name = "cTitle";
			this.cTitle.ReadOnly = true;
			this.cTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cTitle.Width = 70;
			// 
			// cLAmount
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle4.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cLAmount.DefaultCellStyle = dataGridViewCellStyle4;
			this.cLAmount.HeaderText = "";
			this.cLAmount.Name = "cLAmount";
			this.cLAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cLAmount.Width = 130;
			// 
			// cAAmount
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle5.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cAAmount.DefaultCellStyle = dataGridViewCellStyle5;
			this.cAAmount.HeaderText = "";
			this.cAAmount.Name = "cAAmount";
			this.cAAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cAAmount.Width = 130;
			// 
			// cTAmount
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			dataGridViewCellStyle6.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cTAmount.DefaultCellStyle = dataGridViewCellStyle6;
			this.cTAmount.HeaderText = "";
			this.cTAmount.Name = "cTAmount";
			this.cTAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cTAmount.Width = 130;
			// 
			// chkBPInfo
			// 
			this.chkBPInfo.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkBPInfo.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.chkBPInfo.Location = new System.Drawing.Point( 556, 46 );
			this.chkBPInfo.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.chkBPInfo.Name = "chkBPInfo";
			this.chkBPInfo.Size = new System.Drawing.Size( 27, 27 );
			this.chkBPInfo.TabIndex = 88;
			this.chkBPInfo.Text = "!";
			this.chkBPInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip.SetToolTip( this.chkBPInfo, "Business Partner Infomation" );
			this.chkBPInfo.UseVisualStyleBackColor = true;
			this.chkBPInfo.CheckedChanged += new System.EventHandler( this.chkBPInfo_CheckedChanged );
			// 
			// chkRecalculate
			// 
			this.chkRecalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkRecalculate.AutoSize = true;
			this.chkRecalculate.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.chkRecalculate.Location = new System.Drawing.Point( 776, 429 );
			this.chkRecalculate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.chkRecalculate.Name = "chkRecalculate";
			this.chkRecalculate.Size = new System.Drawing.Size( 156, 20 );
			this.chkRecalculate.TabIndex = 87;
			this.chkRecalculate.TabStop = false;
			this.chkRecalculate.Text = "Recalculate Stock Cost";
			this.chkRecalculate.UseVisualStyleBackColor = true;
			// 
			// ucGridCtrl
			// 
			this.ucGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.ucGridCtrl.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.ucGridCtrl.Location = new System.Drawing.Point( 2, 230 );
			this.ucGridCtrl.Name = "ucGridCtrl";
			this.ucGridCtrl.Size = new System.Drawing.Size( 27, 192 );
			this.ucGridCtrl.TabIndex = 85;
			// 
			// chkInventory
			// 
			this.chkInventory.AutoSize = true;
			this.chkInventory.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.chkInventory.Location = new System.Drawing.Point( 690, 190 );
			this.chkInventory.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.chkInventory.Name = "chkInventory";
			this.chkInventory.Size = new System.Drawing.Size( 120, 20 );
			this.chkInventory.TabIndex = 84;
			this.chkInventory.Text = "Adjust Inventory";
			this.chkInventory.UseVisualStyleBackColor = true;
			// 
			// dtpDue
			// 
			this.dtpDue.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.dtpDue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDue.Location = new System.Drawing.Point( 425, 118 );
			this.dtpDue.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.dtpDue.Name = "dtpDue";
			this.dtpDue.Size = new System.Drawing.Size( 125, 27 );
			this.dtpDue.TabIndex = 8;
			this.dtpDue.Value = new System.DateTime( 2000, 1, 1, 0, 0, 0, 0 );
			// 
			// lblDue
			// 
			this.lblDue.AutoSize = true;
			this.lblDue.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.lblDue.Location = new System.Drawing.Point( 359, 127 );
			this.lblDue.Name = "lblDue";
			this.lblDue.Size = new System.Drawing.Size( 60, 16 );
			this.lblDue.TabIndex = 57;
			this.lblDue.Text = "Due Date";
			// 
			// cboTerm
			// 
			this.cboTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboTerm.DropDownWidth = 200;
			this.cboTerm.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboTerm.FormattingEnabled = true;
			this.cboTerm.Location = new System.Drawing.Point( 100, 118 );
			this.cboTerm.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboTerm.Name = "cboTerm";
			this.cboTerm.Size = new System.Drawing.Size( 65, 27 );
			this.cboTerm.TabIndex = 6;
			this.cboTerm.SelectedIndexChanged += new System.EventHandler( this.cboTerm_SelectedIndexChanged );
			// 
			// lblTerms
			// 
			this.lblTerms.AutoSize = true;
			this.lblTerms.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblTerms.Location = new System.Drawing.Point( 10, 127 );
			this.lblTerms.Name = "lblTerms";
			this.lblTerms.Size = new System.Drawing.Size( 45, 16 );
			this.lblTerms.TabIndex = 56;
			this.lblTerms.Text = "Terms";
			// 
			// txtTerms
			// 
			this.txtTerms.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtTerms.Location = new System.Drawing.Point( 171, 118 );
			this.txtTerms.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtTerms.MaxLength = 50;
			this.txtTerms.Name = "txtTerms";
			this.txtTerms.Size = new System.Drawing.Size( 175, 27 );
			this.txtTerms.TabIndex = 7;
			this.txtTerms.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtTerms.TextForeColor = System.Drawing.Color.Empty;
			this.txtTerms.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtTerms.WaterMarkText = "";
			// 
			// dtpDate
			// 
			this.dtpDate.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point( 100, 13 );
			this.dtpDate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size( 125, 27 );
			this.dtpDate.TabIndex = 0;
			this.dtpDate.Value = new System.DateTime( 2000, 1, 1, 0, 0, 0, 0 );
			this.dtpDate.Enter += new System.EventHandler( this.dtpDate_Enter );
			this.dtpDate.Validated += new System.EventHandler( this.dtpDate_Validated );
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblDate.Location = new System.Drawing.Point( 10, 22 );
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size( 34, 16 );
			this.lblDate.TabIndex = 47;
			this.lblDate.Text = "Date";
			// 
			// cboCurrency
			// 
			this.cboCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboCurrency.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboCurrency.FormattingEnabled = true;
			this.cboCurrency.Location = new System.Drawing.Point( 100, 151 );
			this.cboCurrency.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboCurrency.Name = "cboCurrency";
			this.cboCurrency.Size = new System.Drawing.Size( 65, 27 );
			this.cboCurrency.TabIndex = 10;
			this.cboCurrency.SelectedIndexChanged += new System.EventHandler( this.cboCurrency_SelectedIndexChanged );
			// 
			// txtNum
			// 
			this.txtNum.AcceptsReturn = true;
			this.txtNum.AcceptsTab = true;
			this.txtNum.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtNum.Location = new System.Drawing.Point( 690, 13 );
			this.txtNum.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtNum.MaxLength = 20;
			this.txtNum.Name = "txtNum";
			this.txtNum.ReadOnly = true;
			this.txtNum.Size = new System.Drawing.Size( 210, 27 );
			this.txtNum.TabIndex = 1;
			this.txtNum.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtNum.TextForeColor = System.Drawing.Color.Empty;
			this.txtNum.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtNum.WaterMarkText = "";
			// 
			// lblExchange
			// 
			this.lblExchange.AutoSize = true;
			this.lblExchange.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblExchange.Location = new System.Drawing.Point( 168, 160 );
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new System.Drawing.Size( 68, 16 );
			this.lblExchange.TabIndex = 55;
			this.lblExchange.Text = "Exch. Rate";
			// 
			// chkInclusive
			// 
			this.chkInclusive.AutoSize = true;
			this.chkInclusive.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.chkInclusive.Location = new System.Drawing.Point( 690, 162 );
			this.chkInclusive.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.chkInclusive.Name = "chkInclusive";
			this.chkInclusive.Size = new System.Drawing.Size( 151, 20 );
			this.chkInclusive.TabIndex = 12;
			this.chkInclusive.Text = "Price Inclusive of GST";
			this.chkInclusive.UseVisualStyleBackColor = true;
			this.chkInclusive.Click += new System.EventHandler( this.chkInclusive_Click );
			// 
			// txtExchange
			// 
			this.txtExchange.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtExchange.Location = new System.Drawing.Point( 242, 151 );
			this.txtExchange.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtExchange.MaxLength = 20;
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.Size = new System.Drawing.Size( 104, 27 );
			this.txtExchange.TabIndex = 11;
			this.txtExchange.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtExchange.TextForeColor = System.Drawing.Color.Empty;
			this.txtExchange.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtExchange.WaterMarkText = "";
			this.txtExchange.Enter += new System.EventHandler( this.txtExchange_Enter );
			this.txtExchange.Leave += new System.EventHandler( this.txtExchange_Leave );
			// 
			// cboAddress
			// 
			this.cboAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboAddress.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboAddress.FormattingEnabled = true;
			this.cboAddress.Location = new System.Drawing.Point( 406, 46 );
			this.cboAddress.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboAddress.Name = "cboAddress";
			this.cboAddress.Size = new System.Drawing.Size( 144, 27 );
			this.cboAddress.TabIndex = 3;
			// 
			// lblCurrency
			// 
			this.lblCurrency.AutoSize = true;
			this.lblCurrency.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblCurrency.Location = new System.Drawing.Point( 10, 162 );
			this.lblCurrency.Name = "lblCurrency";
			this.lblCurrency.Size = new System.Drawing.Size( 59, 16 );
			this.lblCurrency.TabIndex = 54;
			this.lblCurrency.Text = "Currency";
			// 
			// lblNum
			// 
			this.lblNum.AutoSize = true;
			this.lblNum.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblNum.Location = new System.Drawing.Point( 590, 22 );
			this.lblNum.Name = "lblNum";
			this.lblNum.Size = new System.Drawing.Size( 90, 16 );
			this.lblNum.TabIndex = 50;
			this.lblNum.Text = "Debit Note No.";
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblCustomer.Location = new System.Drawing.Point( 10, 57 );
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size( 63, 16 );
			this.lblCustomer.TabIndex = 48;
			this.lblCustomer.Text = "Customer";
			// 
			// cboEmployee
			// 
			this.cboEmployee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboEmployee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboEmployee.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboEmployee.FormattingEnabled = true;
			this.cboEmployee.Location = new System.Drawing.Point( 690, 84 );
			this.cboEmployee.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboEmployee.Name = "cboEmployee";
			this.cboEmployee.Size = new System.Drawing.Size( 210, 27 );
			this.cboEmployee.TabIndex = 9;
			// 
			// cboBP
			// 
			this.cboBP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboBP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboBP.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboBP.FormattingEnabled = true;
			this.cboBP.Location = new System.Drawing.Point( 100, 46 );
			this.cboBP.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboBP.Name = "cboBP";
			this.cboBP.Size = new System.Drawing.Size( 300, 27 );
			this.cboBP.TabIndex = 2;
			this.cboBP.SelectedIndexChanged += new System.EventHandler( this.cboBP_SelectedIndexChanged );
			// 
			// lblEmployee
			// 
			this.lblEmployee.AutoSize = true;
			this.lblEmployee.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblEmployee.Location = new System.Drawing.Point( 590, 90 );
			this.lblEmployee.Name = "lblEmployee";
			this.lblEmployee.Size = new System.Drawing.Size( 63, 16 );
			this.lblEmployee.TabIndex = 53;
			this.lblEmployee.Text = "Employee";
			// 
			// txtSubject
			// 
			this.txtSubject.AcceptsTab = true;
			this.txtSubject.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtSubject.Location = new System.Drawing.Point( 100, 83 );
			this.txtSubject.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtSubject.MaxLength = 100;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size( 450, 27 );
			this.txtSubject.TabIndex = 4;
			this.txtSubject.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtSubject.TextForeColor = System.Drawing.Color.Empty;
			this.txtSubject.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtSubject.WaterMarkText = "";
			// 
			// txtRef
			// 
			this.txtRef.AcceptsTab = true;
			this.txtRef.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtRef.Location = new System.Drawing.Point( 690, 49 );
			this.txtRef.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtRef.MaxLength = 50;
			this.txtRef.Name = "txtRef";
			this.txtRef.Size = new System.Drawing.Size( 210, 27 );
			this.txtRef.TabIndex = 5;
			this.txtRef.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtRef.TextForeColor = System.Drawing.Color.Empty;
			this.txtRef.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtRef.WaterMarkText = "";
			// 
			// lblRef
			// 
			this.lblRef.AutoSize = true;
			this.lblRef.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblRef.Location = new System.Drawing.Point( 590, 55 );
			this.lblRef.Name = "lblRef";
			this.lblRef.Size = new System.Drawing.Size( 66, 16 );
			this.lblRef.TabIndex = 51;
			this.lblRef.Text = "Reference";
			// 
			// lblSubject
			// 
			this.lblSubject.AutoSize = true;
			this.lblSubject.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblSubject.Location = new System.Drawing.Point( 10, 92 );
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size( 51, 16 );
			this.lblSubject.TabIndex = 52;
			this.lblSubject.Text = "Subject";
			// 
			// cboTerms
			// 
			this.cboTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboTerms.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.cboTerms.FormattingEnabled = true;
			this.cboTerms.Location = new System.Drawing.Point( 260, 430 );
			this.cboTerms.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.cboTerms.Name = "cboTerms";
			this.cboTerms.Size = new System.Drawing.Size( 150, 27 );
			this.cboTerms.TabIndex = 15;
			this.cboTerms.SelectedIndexChanged += new System.EventHandler( this.cboTerms_SelectedIndexChanged );
			// 
			// lblRemark
			// 
			this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblRemark.AutoSize = true;
			this.lblRemark.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.lblRemark.Location = new System.Drawing.Point( 7, 433 );
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size( 52, 16 );
			this.lblRemark.TabIndex = 24;
			this.lblRemark.Text = "Remark";
			// 
			// txtRemark
			// 
			this.txtRemark.AcceptsReturn = true;
			this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtRemark.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
			this.txtRemark.Location = new System.Drawing.Point( 10, 458 );
			this.txtRemark.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.txtRemark.MaxLength = 4000;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size( 400, 95 );
			this.txtRemark.TabIndex = 16;
			this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
			this.txtRemark.TextForeColor = System.Drawing.Color.Empty;
			this.txtRemark.WaterMarkForeColor = System.Drawing.Color.LightGray;
			this.txtRemark.WaterMarkText = "";
			// 
			// grdDetail
			// 
			this.grdDetail.AllowUserToResizeColumns = false;
			this.grdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grdDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.grdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdDetail.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.DetailSN,
			this.DetailAccount,
			this.DetailItem,
			this.DetailLot,
			this.DetailDescription,
			this.DetailQty,
			this.DetailPrice,
			this.DetailTPrice,
			this.DetailUOMCode,
			this.DetailUOM,
			this.DetailDiscPct,
			this.DetailDiscAmt,
			this.DetailTax,
			this.DetailTAmt,
			this.DetailTGst,
			this.DetailTTotal,
			this.DetailCost,
			this.DetailAAmt,
			this.DetailAGst,
			this.DetailATotal,
			this.DetailLAmt,
			this.DetailLGst,
			this.DetailLTotal,
			this.DetailJob,
			this.DetailWarehouse,
			this.DetailLocation,
			this.DetailRemark} );
			this.grdDetail.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdDetail.Location = new System.Drawing.Point( 30, 230 );
			this.grdDetail.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.grdDetail.Name = "grdDetail";
			this.grdDetail.RowHeadersWidth = 30;
			this.grdDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdDetail.Size = new System.Drawing.Size( 902, 192 );
			this.grdDetail.TabIndex = 13;
			this.grdDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.grdDetail_CellDoubleClick );
			this.grdDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler( this.grdDetail_CellEndEdit );
			this.grdDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler( this.grdDetail_CellEnter );
			this.grdDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler( this.grdDetail_CellValueChanged );
			this.grdDetail.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler( this.grdDetail_RowsAdded );
			this.grdDetail.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler( this.grdDetail_RowsRemoved );
			this.grdDetail.KeyDown += new System.Windows.Forms.KeyEventHandler( this.grdDetail_KeyDown );
			// 
			// DetailSN
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailSN.DefaultCellStyle = dataGridViewCellStyle7;
			this.DetailSN.HeaderText = "S/N";
			this.DetailSN.MaxInputLength = 5;
			this.DetailSN.Name = "DetailSN";
			this.DetailSN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailAccount
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailAccount.DefaultCellStyle = dataGridViewCellStyle8;
			this.DetailAccount.DropDownWidth = 200;
			this.DetailAccount.HeaderText = "Account";
			this.DetailAccount.ListItemString = null;
			this.DetailAccount.Name = "DetailAccount";
			this.DetailAccount.Visible = false;
			// 
			// DetailItem
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailItem.DefaultCellStyle = dataGridViewCellStyle9;
			this.DetailItem.DropDownWidth = 200;
			this.DetailItem.HeaderText = "Item";
			this.DetailItem.ListItemString = null;
			this.DetailItem.Name = "DetailItem";
			// 
			// DetailLot
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailLot.DefaultCellStyle = dataGridViewCellStyle10;
			this.DetailLot.HeaderText = "Lot No.";
			this.DetailLot.MaxInputLength = 10;
			this.DetailLot.Name = "DetailLot";
			this.DetailLot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailDescription
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DetailDescription.DefaultCellStyle = dataGridViewCellStyle11;
			this.DetailDescription.HeaderText = "Description";
			this.DetailDescription.MaxInputLength = 1000;
			this.DetailDescription.Name = "DetailDescription";
			this.DetailDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailQty
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DetailQty.DefaultCellStyle = dataGridViewCellStyle12;
			this.DetailQty.HeaderText = "Qty";
			this.DetailQty.MaxInputLength = 20;
			this.DetailQty.Name = "DetailQty";
			this.DetailQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailPrice
			// 
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DetailPrice.DefaultCellStyle = dataGridViewCellStyle13;
			this.DetailPrice.HeaderText = "Unit Price";
			this.DetailPrice.MaxInputLength = 20;
			this.DetailPrice.Name = "DetailPrice";
			this.DetailPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTPrice
			// 
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTPrice.DefaultCellStyle = dataGridViewCellStyle14;
			this.DetailTPrice.HeaderText = "Price Before Discount";
			this.DetailTPrice.Name = "DetailTPrice";
			this.DetailTPrice.Visible = false;
			// 
			// DetailUOMCode
			// 
			this.DetailUOMCode.HeaderText = "UOM Code";
			this.DetailUOMCode.Name = "DetailUOMCode";
			this.DetailUOMCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailUOM
			// 
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DetailUOM.DefaultCellStyle = dataGridViewCellStyle15;
			this.DetailUOM.HeaderText = "UOM";
			this.DetailUOM.MaxInputLength = 20;
			this.DetailUOM.Name = "DetailUOM";
			this.DetailUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailDiscPct
			// 
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DetailDiscPct.DefaultCellStyle = dataGridViewCellStyle16;
			this.DetailDiscPct.HeaderText = "Discount(%)";
			this.DetailDiscPct.MaxInputLength = 20;
			this.DetailDiscPct.Name = "DetailDiscPct";
			this.DetailDiscPct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailDiscAmt
			// 
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			this.DetailDiscAmt.DefaultCellStyle = dataGridViewCellStyle17;
			this.DetailDiscAmt.HeaderText = "Discount";
			this.DetailDiscAmt.MaxInputLength = 20;
			this.DetailDiscAmt.Name = "DetailDiscAmt";
			this.DetailDiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTax
			// 
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailTax.DefaultCellStyle = dataGridViewCellStyle18;
			this.DetailTax.DropDownWidth = 200;
			this.DetailTax.HeaderText = "Tax";
			this.DetailTax.ListItemString = null;
			this.DetailTax.Name = "DetailTax";
			// 
			// DetailTAmt
			// 
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTAmt.DefaultCellStyle = dataGridViewCellStyle19;
			this.DetailTAmt.HeaderText = "Amount";
			this.DetailTAmt.MaxInputLength = 20;
			this.DetailTAmt.Name = "DetailTAmt";
			this.DetailTAmt.ReadOnly = true;
			this.DetailTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTGst
			// 
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTGst.DefaultCellStyle = dataGridViewCellStyle20;
			this.DetailTGst.HeaderText = "GST";
			this.DetailTGst.MaxInputLength = 20;
			this.DetailTGst.Name = "DetailTGst";
			this.DetailTGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DetailTTotal
			// 
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailTTotal.DefaultCellStyle = dataGridViewCellStyle21;
			this.DetailTTotal.HeaderText = "Total";
			this.DetailTTotal.MaxInputLength = 20;
			this.DetailTTotal.Name = "DetailTTotal";
			this.DetailTTotal.ReadOnly = true;
			this.DetailTTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailTTotal.Visible = false;
			// 
			// DetailCost
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailCost.DefaultCellStyle = dataGridViewCellStyle22;
			this.DetailCost.HeaderText = "Cost Price";
			this.DetailCost.Name = "DetailCost";
			this.DetailCost.ReadOnly = true;
			this.DetailCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailCost.Visible = false;
			// 
			// DetailAAmt
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailAAmt.DefaultCellStyle = dataGridViewCellStyle23;
			this.DetailAAmt.HeaderText = "Accounting Amount";
			this.DetailAAmt.MaxInputLength = 20;
			this.DetailAAmt.Name = "DetailAAmt";
			this.DetailAAmt.ReadOnly = true;
			this.DetailAAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailAAmt.Visible = false;
			// 
			// DetailAGst
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailAGst.DefaultCellStyle = dataGridViewCellStyle24;
			this.DetailAGst.HeaderText = "Accounting GST";
			this.DetailAGst.MaxInputLength = 20;
			this.DetailAGst.Name = "DetailAGst";
			this.DetailAGst.ReadOnly = true;
			this.DetailAGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailAGst.Visible = false;
			// 
			// DetailATotal
			// 
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailATotal.DefaultCellStyle = dataGridViewCellStyle25;
			this.DetailATotal.HeaderText = "Accounting Total";
			this.DetailATotal.MaxInputLength = 20;
			this.DetailATotal.Name = "DetailATotal";
			this.DetailATotal.ReadOnly = true;
			this.DetailATotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailATotal.Visible = false;
			// 
			// DetailLAmt
			// 
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLAmt.DefaultCellStyle = dataGridViewCellStyle26;
			this.DetailLAmt.HeaderText = "Local Amount";
			this.DetailLAmt.MaxInputLength = 20;
			this.DetailLAmt.Name = "DetailLAmt";
			this.DetailLAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLAmt.Visible = false;
			// 
			// DetailLGst
			// 
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLGst.DefaultCellStyle = dataGridViewCellStyle27;
			this.DetailLGst.HeaderText = "Local GST";
			this.DetailLGst.MaxInputLength = 20;
			this.DetailLGst.Name = "DetailLGst";
			this.DetailLGst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLGst.Visible = false;
			// 
			// DetailLTotal
			// 
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
			this.DetailLTotal.DefaultCellStyle = dataGridViewCellStyle28;
			this.DetailLTotal.HeaderText = "Local Total";
			this.DetailLTotal.MaxInputLength = 20;
			this.DetailLTotal.Name = "DetailLTotal";
			this.DetailLTotal.ReadOnly = true;
			this.DetailLTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.DetailLTotal.Visible = false;
			// 
			// DetailJob
			// 
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailJob.DefaultCellStyle = dataGridViewCellStyle29;
			this.DetailJob.DropDownWidth = 200;
			this.DetailJob.HeaderText = "Job";
			this.DetailJob.ListItemString = null;
			this.DetailJob.Name = "DetailJob";
			// 
			// DetailWarehouse
			// 
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailWarehouse.DefaultCellStyle = dataGridViewCellStyle30;
			this.DetailWarehouse.DropDownWidth = 200;
			this.DetailWarehouse.HeaderText = "Warehouse";
			this.DetailWarehouse.ListItemString = null;
			this.DetailWarehouse.Name = "DetailWarehouse";
			// 
			// DetailLocation
			// 
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			this.DetailLocation.DefaultCellStyle = dataGridViewCellStyle31;
			this.DetailLocation.DropDownWidth = 200;
			this.DetailLocation.HeaderText = "Location";
			this.DetailLocation.ListItemString = null;
			this.DetailLocation.Name = "DetailLocation";
			// 
			// DetailRemark
			// 
			dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DetailRemark.DefaultCellStyle = dataGridViewCellStyle32;
			this.DetailRemark.HeaderText = "Remark";
			this.DetailRemark.Name = "DetailRemark";
			this.DetailRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// pgProperties
			// 
			this.pgProperties.Controls.Add( this.ucPeppol1 );
			this.pgProperties.Controls.Add( this.ucDocuProperties );
			this.pgProperties.Location = new System.Drawing.Point( 4, 4 );
			this.pgProperties.Name = "pgProperties";
			this.pgProperties.Padding = new System.Windows.Forms.Padding( 3 );
			this.pgProperties.Size = new System.Drawing.Size( 949, 562 );
			this.pgProperties.TabIndex = 1;
			this.pgProperties.Text = "Properties";
			this.pgProperties.UseVisualStyleBackColor = true;
			// 
			// ucPeppol1
			// 
			this.ucPeppol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucPeppol1.Font = new System.Drawing.Font( "Tahoma", 8.25F );
			this.ucPeppol1.Location = new System.Drawing.Point( 15, 350 );
			this.ucPeppol1.Name = "ucPeppol1";
			this.ucPeppol1.Size = new System.Drawing.Size( 350, 160 );
			this.ucPeppol1.TabIndex = 33;
			// 
			// ucDocuProperties
			// 
			this.ucDocuProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDocuProperties.Location = new System.Drawing.Point( 3, 3 );
			this.ucDocuProperties.Name = "ucDocuProperties";
			this.ucDocuProperties.sAddr = "";
			this.ucDocuProperties.sAddr2 = "";
			this.ucDocuProperties.sAddr3 = "";
			this.ucDocuProperties.Size = new System.Drawing.Size( 943, 556 );
			this.ucDocuProperties.TabIndex = 30;
			// 
			// frmDN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 984, 662 );
			this.Margin = new System.Windows.Forms.Padding( 3, 5, 3, 5 );
			this.Name = "frmDN";
			this.Text = "Debit Note (Debit Note to Customer)";
			this.Load += new System.EventHandler( this.Form_Load );
			this.tpgDetail.ResumeLayout( false );
			this.tabDocu.ResumeLayout( false );
			this.pgDetails.ResumeLayout( false );
			this.pgDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
			this.pgProperties.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		/// <summary>
		/// Stays null unless the designer adds components; Dispose checks for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ccTabControl tabDocu;
		private System.Windows.Forms.TabPage pgDetails;
		private System.Windows.Forms.TabPage pgProperties;
		private ccDataGridView grdDetail;
		private System.Windows.Forms.Label lblRemark;
		private ccTextBox txtRemark;
		private ccComboBox cboTerms;
		private ccDateTimePicker dtpDue;
		private System.Windows.Forms.Label lblDue;
		private ccComboBox cboTerm;
		private System.Windows.Forms.Label lblTerms;
		private ccTextBox txtTerms;
		private ccDateTimePicker dtpDate;
		private System.Windows.Forms.Label lblDate;
		private ccComboBox cboCurrency;
		private ccTextBox txtNum;
		private System.Windows.Forms.Label lblExchange;
		private ccCheckBox chkInclusive;
		private ccTextBox txtExchange;
		private ccComboBox cboAddress;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.Label lblNum;
		private System.Windows.Forms.Label lblCustomer;
		private ccComboBox cboEmployee;
		private ccComboBox cboBP;
		private System.Windows.Forms.Label lblEmployee;
		private ccTextBox txtSubject;
		private ccTextBox txtRef;
		private System.Windows.Forms.Label lblRef;
		private System.Windows.Forms.Label lblSubject;
		private JALRABEX.Utility.ucDocuProperties ucDocuProperties;
		private ccCheckBox chkInventory;
		private ucGridControl ucGridCtrl;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailSN;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailAccount;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLot;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailQty;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOMCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailUOM;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailDiscPct;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailDiscAmt;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailTax;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailTTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailCost;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailAAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailAGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailATotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLAmt;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLGst;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailLTotal;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailJob;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailWarehouse;
		private JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn DetailLocation;
		private System.Windows.Forms.DataGridViewTextBoxColumn DetailRemark;
		private ccCheckBox chkRecalculate;
		private ccCheckBox chkBPInfo;
		private System.Windows.Forms.DataGridView grdTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn cTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn cLAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn cAAmount;
		private System.Windows.Forms.DataGridViewTextBoxColumn cTAmount;
		private Peppol.ucPeppol ucPeppol1;
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// The exchange rate box is made numeric here and again in Form_Load, so it is numeric both
		/// before and after FormInit runs.
		/// </summary>
		public frmDN() {
			InitializeComponent();

			txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
		}
		#endregion

		#region Form Events
		/// <summary>
		/// Sets up the form once. FormInit must come first because the later steps rely on BLdocu
		/// and on the grid control it initialises. The wait cursor is shown for the whole setup.
		/// </summary>
		private void Form_Load( object sender, System.EventArgs e ) {
			this.Cursor = Cursors.WaitCursor;

			FormInit();

			txtExchange.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;

			// Companies not registered for GST never see the tax code or GST columns, nor the
			// price-inclusive checkbox.
			grdDetail.Columns["DetailTax"].Visible = CurrentAccess.isCompanyGstRegistered;
			grdDetail.Columns["DetailTGst"].Visible = CurrentAccess.isCompanyGstRegistered;

			chkInclusive.Visible = CurrentAccess.isCompanyGstRegistered;

			// With the multi-UOM licence, the UOM code column is shown but is read only, and so is
			// the UOM text. Users then change the unit only through the selector opened by
			// double-click or the Insert key (see grdDetail_CellDoubleClick and
			// grdDetail_KeyDown).
			grdDetail.Columns["DetailUOMCode"].Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
			grdDetail.Columns["DetailUOMCode"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
			grdDetail.Columns["DetailUOM"].ReadOnly = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

			// sImportType is set before InitialiseFormBase so the base setup sees the "DN" import
			// type.
			sImportType = "DN";
			InitialiseFormBase( "AR", "DN", JALRABEXFormBase.FormReportTypeEnum.Custom, true, true, true, true, false, "DN" );

			ucDocuProperties.InitialiseControl( CurrentAccess.cnPublic, "DN", true );
			ucDocuProperties.ucAttachment.InitialiseControl( this.Name, false );

			// The accounting total column is labelled and formatted for the company currency, and
			// the local column for the GST currency. The document-currency column is relabelled on
			// each CalculateTotal call, because it follows cboCurrency.
			grdTotal.Columns["cAAmount"].HeaderText = CurrentAccess.sCompanyCurrency;
			grdTotal.Columns["cAAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat( CurrentAccess.sCompanyCurrency );

			grdTotal.Columns["cLAmount"].HeaderText = CurrentAccess.sCompanyGstCurrency;
			grdTotal.Columns["cLAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat( CurrentAccess.sCompanyGstCurrency );

			this.Cursor = Cursors.Default;
		}
		#endregion

		#region FormMethods
		/// <summary>
		/// Builds the business object on the shared connection and binds the side grid-control
		/// strip to this form under the "DN" code.
		/// </summary>
		private void FormInit() {
			BLdocu = new JALRABEX.BusinessLogic.CDBL( CurrentAccess.cnPublic );

			ucGridCtrl.InitaliseControl( this, "DN" );
			// When the debit note settings enable automatic serials, users cannot type serial
			// numbers. FormMoveToDataClass later fills them through updateAutoSerial.
			if( JALRABEXUtility.isAutoSerial( CurrentAccess.drSystemDefault["sDNOtherProperties"].ToString() ) )
				grdDetail.Columns["DetailSN"].ReadOnly = true;

			DisplayString = "Debit Note";
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, and treats
		/// null as an empty string. For example, A'B becomes A''B.
		/// </summary>
		private static string escapeSql( string sValue ) {
			return (sValue ?? "").Replace( "'", "''" );
		}

		/// <summary>
		/// Builds the WHERE clause for the transaction list. A drill-down loads exactly the record
		/// LastId points to. The flag is then cleared, so the next load uses the search filter
		/// again.
		/// </summary>
		protected override void LoadTransationGridList() {
			string sWhere = "";
			if( bDrillDown ) {
				sWhere = " WHERE Id = " + LastId.ToString();
				bDrillDown = false;
			} else {
				sWhere = getSearchWhere( sWhere );
			}

			// These base-form flags choose which optional columns (amount, detail, employee,
			// address and reference addresses) loadDsGridList includes in dtGridList.
			bool bAmount = hasAmountColumn();
			bool bDetail = hasDetail();
			bool bEmployee = hasEmployee();
			bool bAddress = hasAddress();
			bool bRefAddr1 = hasRefAddr1();
			bool bRefAddr2 = hasRefAddr2();

			BLdocu.loadDsGridList( sWhere, true, true, bAmount, bDetail, bEmployee, bAddress, bRefAddr1, bRefAddr2 );

			FillGrdList( BLdocu.dtGridList, false );
		}

		/// <summary>
		/// The history list needs the current record loaded first, so loadDsGridList_Log can find
		/// that record's log entries. FillGrdList gets true to show the rows as history.
		/// </summary>
		protected override void LoadHistroyGridList() {
			BLdocu.LoadByPK( CurrentId );
			BLdocu.loadDsGridList_Log();

			FillGrdList( BLdocu.dtGridList, true );
		}

		/// <summary>
		/// Builds the report preview. The base method runs first; the method stops if the base is
		/// not in preview mode or no record is selected (CurrentId 0).
		/// </summary>
		protected override void ReportShow() {
			base.ReportShow();

			if( !isReportPreview() ) return;

			if( CurrentId == 0 ) return;

			string sCompanyTaxOptions = "";
			string sDetailColumnOption = "";
			bool bLabel = false;
			bool bOmitSalesPerson = false;
			bool bOmitSerial = false;
			bool bOmitCaptionCase = false;
			string sMode = "";

			setReportViewerPrint( true );

			DataSet ds = new DataSet();
			System.Collections.Generic.List<string> rptPara = new System.Collections.Generic.List<string>();
			string sCurrency = "";
			// In log mode, the template properties come from the live record (TranId), but the
			// report data and parameters come from the log record (CurrentId). The printout
			// therefore uses the current layout with the historic figures.
			if( isLogMode() ) {
				var dt1 = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt1.LoadByPK( TranId );

				var dt2 = new JALRABEX.BusinessLayer.CD_Log( CurrentAccess.cnPublic );
				dt2.LoadByPK( CurrentId );

				// Load Report Data
				JALRABEXReportTemplateWriter.LoadReportDocument( "DN",
					CurrentAccess.drSystemDefault["sDNDocuProperties"].ToString(),
					dt1.sCDDocuProperties,
					PrintProperties,
					bRecreateReport,
					out sCompanyTaxOptions,
					out sDetailColumnOption,
					out bLabel,
					out bOmitSalesPerson,
					out bOmitSerial,
					out bOmitCaptionCase,
					out sMode );

				ds = BLdocu.dsReportDetail( dt2,
									"DN",
									sDetailColumnOption );

				rptPara = BLdocu.ReportParameterList( dt2, ds, "DN", sCompanyTaxOptions );

				sCurrency = dt2.sCurrencyCode;
			} else {
				var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt.LoadByPK( CurrentId );

				// A record whose isPrintLH is set is treated as unposted (DocuPrint refuses to
				// print it for that reason). For such a record, history is turned off and printing
				// is disabled in the viewer.
				HasHistory = !dt.isPrintLH;
				setReportViewerPrint( !dt.isPrintLH );

				// Load Report Data
				JALRABEXReportTemplateWriter.LoadReportDocument( "DN",
					CurrentAccess.drSystemDefault["sDNDocuProperties"].ToString(),
					dt.sCDDocuProperties,
					PrintProperties,
					bRecreateReport,
					out sCompanyTaxOptions,
					out sDetailColumnOption,
					out bLabel,
					out bOmitSalesPerson,
					out bOmitSerial,
					out bOmitCaptionCase,
					out sMode );

				ds = BLdocu.dsReportDetail( dt,
									"DN",
									sDetailColumnOption );

				rptPara = BLdocu.ReportParameterList( dt, ds, "DN", sCompanyTaxOptions );

				sCurrency = dt.sCurrencyCode;
			}

			JALRABEXReportLayout.filterDatasetRemarkStatus( ds );

			// Swaps each GST-exclusive column with its GST-inclusive partner, so the template's
			// plain column names show inclusive values. Each swap takes three renames through a
			// temporary "_1" name, because two columns cannot share a name at the same moment. If
			// a column is missing, the exception stops the remaining renames and is ignored, so
			// the pairs already swapped stay swapped.
			if( bOmitCaptionCase ) {
				try {
					ds.Tables[0].Columns["DetailPrice"].ColumnName = "DetailPrice_1";
					ds.Tables[0].Columns["DetailPriceIncGst"].ColumnName = "DetailPrice";
					ds.Tables[0].Columns["DetailPrice_1"].ColumnName = "DetailPriceIncGst";

					ds.Tables[0].Columns["DetailAmount"].ColumnName = "DetailAmount_1";
					ds.Tables[0].Columns["DetailAmountIncGst"].ColumnName = "DetailAmount";
					ds.Tables[0].Columns["DetailAmount_1"].ColumnName = "DetailAmountIncGst";

					ds.Tables[0].Columns["DetailDiscountTotal"].ColumnName = "DetailDiscountTotal_1";
					ds.Tables[0].Columns["DetailDiscountTotalIncGst"].ColumnName = "DetailDiscountTotal";
					ds.Tables[0].Columns["DetailDiscountTotal_1"].ColumnName = "DetailDiscountTotalIncGst";
				} catch { }
			}

			// Preview state overrides the mode chosen by the template with the fixed "PreviewDN"
			// layout.
			if( FormState == FormStateEnum.Preview )
				sMode = "PreviewDN";

			LoadReportViewer( sMode,
							  ds,
							  "jalrabexDetail_dtDetail",
							  sCompanyTaxOptions,
							  JALRABEXReportLayout.GetDocumentParameter(
									rptPara,
									sCurrency,
									bLabel,
									!bOmitSalesPerson,
									bOmitSerial ) );
		}

		/// <summary>
		/// Opens the document-properties dialog, seeded with the system default XML and the
		/// record's stored XML. In log mode the stored XML comes from the live record (TranId).
		/// Cancel leaves everything unchanged. Otherwise the chosen print properties are kept for
		/// the next report, and the record is written only when the dialog asks for it.
		/// </summary>
		protected override void SetProperties() {
			string sCurrentXml = "";

			if( isLogMode() ) {
				var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt.LoadByPK( TranId );

				sCurrentXml = dt.sCDDocuProperties;
			} else {
				var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt.LoadByPK( CurrentId );

				sCurrentXml = dt.sCDDocuProperties;
			}

			var frmDP = new frmDocuProperty( CurrentAccess.drSystemDefault["sDNDocuProperties"].ToString(),
				"DN",
				false,
				false,
				sCurrentXml );

			if( frmDP.ShowDialog() == DialogResult.Cancel )
				return;

			PrintProperties = frmDP.PropertyXML;

			if( frmDP.updateProperties )
				UpdateProperties( frmDP.DocuXML );
		}

		/// <summary>
		/// Writes the properties XML straight to the header row, with quotes doubled by escapeSql.
		/// In log mode the update targets TranId, the live record, because CurrentId then
		/// identifies a log entry.
		/// </summary>
		protected override void UpdateProperties( string sXml ) {
			string sSql = "";
			if( isLogMode() )
				sSql = "Update jalrabexCD SET sCDDocuProperties = '" + escapeSql( sXml ) + "' WHERE iCD_id = " + TranId.ToString();
			else
				sSql = "Update jalrabexCD SET sCDDocuProperties = '" + escapeSql( sXml ) + "' WHERE iCD_id = " + CurrentId.ToString();

			JALRABEXUtility.executeSqlQuery( sSql );
		}

		/// <summary>
		/// Resets the header to defaults for a new document. Subject, reference and remark come
		/// from the system default row; the currency becomes the company currency with rate 1. The
		/// address list is emptied before the value is cleared, so no addresses from the previous
		/// partner remain.
		/// </summary>
		protected override void FormClear() {
			var drSystem = CurrentAccess.drSystemDefault;

			dtpDate.Value = JALRABEXDate.Now();
			txtNum.Text = "";
			JALRABEXCombobox.NullValue( cboBP );
			JALRABEXLoadCombo.loadCboBPLocation( cboAddress, "" );
			JALRABEXCombobox.NullValue( cboAddress );
			txtSubject.Text = drSystem["sDNSubject"].ToString();
			txtRef.Text = drSystem["sDNRef"].ToString();

			JALRABEXCombobox.NullValue( cboTerm );
			txtTerms.Text = "";
			// The payment term has just been cleared, so the due date simply equals the document
			// date.
			dtpDue.Value = dtpDate.Value;

			JALRABEXCombobox.NullValue( cboEmployee );
			JALRABEXCombobox.SetSelectedValue( cboCurrency, CurrentAccess.sCompanyCurrency );
			txtExchange.Text = "1";
			txtRemark.Text = drSystem["sDNRemark"].ToString();
			chkInclusive.Checked = false;
			chkInventory.Checked = false;

			ucDocuProperties.newInfo( drSystem );
			ucDocuProperties.ucAuditInfo.fillInfo( "", "", "", "" );
			ucDocuProperties.setPostDate( "" );
			ucDocuProperties.ucAttachment.ShowAttachment( "", true );
			ucPeppol1.LoadData( false );

			// Clearing rows and then computing totals leaves grdTotal showing zero rows in the
			// current currency layout.
			grdDetail.Rows.Clear();
			CalculateTotal();

			chkRecalculate.Checked = false;
		}

		/// <summary>
		/// Loads a record into the controls. Normal mode reads the live record and log mode reads a
		/// log entry. Import is not supported: it shows a message and returns false before any
		/// control changes. Returns true once the grid and totals are filled.
		/// </summary>
		protected override bool FormShow( JALRABEXFormBase.FormShowTypeEnum FormShowType ) {
			switch( FormShowType ) {
				case FormShowTypeEnum.Normal:
					BLdocu.LoadByPK( CurrentId );

					// Collects each item used on the document once (GROUP BY), with its inventory,
					// remark and chart-edit flags from the item group. Outer joins keep items that
					// have no item or group record, leaving their flags null.
					dtItem = JALRABEXUtility.getDataTable( "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
						"FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl WHERE sCompanyCode ='" + escapeSql( BLdocu.sCompanyCode ) + "' AND sCDNum = '" + escapeSql( BLdocu.sCDNum ) + "' GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
						"LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
						"LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode" );

					break;
				case FormShowTypeEnum.Log:
					BLdocu.LoadByPK_Log( CurrentId );

					dtItem = JALRABEXUtility.getDataTable( "SELECT dtl.sItemCode, isItemGroupInventory, isItemGroupRemark, isItemGroupChartEdit" + Environment.NewLine +
						"FROM (SELECT sCompanyCode, sItemCode FROM jalrabexCDDtl_Log WHERE iCD_id = " + BLdocu.iCD_id + " GROUP BY sCompanyCode, sItemCode) dtl" + Environment.NewLine +
						"LEFT OUTER JOIN jalrabexItemDtl item ON dtl.sCompanyCode = item.sCompanyCode AND dtl.sItemCode = item.sItemCode" + Environment.NewLine +
						"LEFT OUTER JOIN jalrabexItemGroup grp on item.sItemGroupCode = grp.sItemGroupCode" );

					break;
				case FormShowTypeEnum.Import:
					JALRABEXUtility.ShowMessage( "NOT_IMPLEMENT" );
					return false;
			}

			dtpDate.Text = BLdocu.dtCDDate;
			txtNum.Text = BLdocu.sCDNum;

			JALRABEXCombobox.SetSelectedValue( cboBP, BLdocu.sBPCode );
			// The address list must be loaded for this partner before the location code is
			// selected; otherwise the value would not be in the list.
			JALRABEXLoadCombo.loadCboBPLocation( cboAddress, BLdocu.sBPCode );
			JALRABEXCombobox.SetSelectedValue( cboAddress, BLdocu.sBPLocationCode );

			txtSubject.Text = BLdocu.sCDSubject;
			txtRef.Text = BLdocu.sCDRef;
			txtRef.BackColor = System.Drawing.Color.White;

			JALRABEXCombobox.SetSelectedValue( cboTerm, BLdocu.sCDPayTerm );
			txtTerms.Text = BLdocu.sCDTerms;
			dtpDue.Text = BLdocu.dtCDDueDate;

			JALRABEXCombobox.SetSelectedValue( cboEmployee, BLdocu.sEmployeeCode );
			JALRABEXCombobox.SetSelectedValue( cboCurrency, BLdocu.sCurrencyCode );
			// Shows the rate with thousands separators and up to six decimals, dropping trailing
			// zeros. For example, 1234.5 shows as "1,234.5" and 0.735 as "0.735".
			txtExchange.Text = BLdocu.nCDExchange.ToString( "#,##0.######" );
			txtRemark.Text = BLdocu.sCDRemark;
			chkInclusive.Checked = BLdocu.isCDInclusive;
			chkInventory.Checked = BLdocu.isCDInventory;

			// The GL button is enabled only for records whose isPrintLH flag is off.
			setGLbutton( !BLdocu.isPrintLH );

			ucDocuProperties.fillInfo( BLdocu.sLayoutCode,
									   BLdocu.isPrintLH,
									   BLdocu.sDocuTitle,
									   BLdocu.sDocuRef1,
									   BLdocu.sDocuRef2,
									   BLdocu.sDocuRef3,
									   BLdocu.sDocuRef4,
									   BLdocu.sDocuRef5,
									   BLdocu.sCDComment,
									   BLdocu.sBPCode,
									   BLdocu.sBPLocationCode2,
									   BLdocu.sBPLocationCode3,
									   BLdocu.sBPLocationCode4,
									   !BLdocu.isPrintLH );
			ucDocuProperties.ucAuditInfo.fillInfo( BLdocu.dtInsert_dt,
												   BLdocu.sInsert_id,
												   BLdocu.dtLastUpdate_dt,
												   BLdocu.sLastUpdate_id );
			ucDocuProperties.setPostDate( BLdocu.dtPostDate );
			ucDocuProperties.ucAttachment.ShowAttachment( BLdocu.sCDNum, FormShowType == FormShowTypeEnum.Normal );
			ucPeppol1.LoadData( BLdocu.sPeppolData, false );

			string sFCurField = JALRABEXUtility.getDecimalFormat( BLdocu.sCurrencyCode );
			string sFAField = JALRABEXUtility.getDecimalFormat( CurrentAccess.sCompanyCurrency );
			string sFGField = JALRABEXUtility.getDecimalFormat( CurrentAccess.sCompanyGstCurrency );

			// Row auto-sizing is switched off while rows are filled, so the grid does not
			// re-measure after every cell. It is switched back on after the loop.
			grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			grdDetail.Rows.Clear();
			// Rows were just cleared, and each Rows.Add appends ahead of the new-entry row, so
			// grid row i lines up with DtlList[i].
			for( int i = 0; i < BLdocu.DtlList.Count; i++ ) {
				grdDetail.Rows.Add();

				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[i].Cells["DetailAccount"],
											   BLdocu.DtlList[i].sItemChart );
				grdDetail.Rows[i].Cells["DetailSN"].Value = BLdocu.DtlList[i].sCDDtlSN;
				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[i].Cells["DetailItem"],
											   BLdocu.DtlList[i].sItemCode );
				grdDetail.Rows[i].Cells["DetailLot"].Value = BLdocu.DtlList[i].sStockLot;
				grdDetail.Rows[i].Cells["DetailDescription"].Value = BLdocu.DtlList[i].sCDDtlDescription;
				// Quantity shows up to six decimals. Unit price shows at least two and up to six,
				// so 12.5 appears as "12.50" and 0.123456 as "0.123456". Money columns use the
				// decimal format of their own currency.
				grdDetail.Rows[i].Cells["DetailQty"].Value = BLdocu.DtlList[i].nCDDtlQty.ToString( "#,##0.######" );
				grdDetail.Rows[i].Cells["DetailPrice"].Value = BLdocu.DtlList[i].nCDDtlPrice.ToString( "#,##0.00####" );
				grdDetail.Rows[i].Cells["DetailTPrice"].Value = BLdocu.DtlList[i].nCDDtlAmount.ToString( sFCurField );
				if( JALRABEXLicenseClient.LicenseData.hasMultiUOM )
					grdDetail.Rows[i].Cells["DetailUOMCode"].Value = BLdocu.DtlList[i].sUOMCode;
				grdDetail.Rows[i].Cells["DetailUOM"].Value = BLdocu.DtlList[i].sCDDtlUOM;
				grdDetail.Rows[i].Cells["DetailDiscPct"].Value = BLdocu.DtlList[i].nCDDtlDiscPct.ToString( "#,##0.00" );
				grdDetail.Rows[i].Cells["DetailDiscAmt"].Value = BLdocu.DtlList[i].nCDDtlDiscAmt.ToString( sFCurField );
				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[i].Cells["DetailTax"],
											   BLdocu.DtlList[i].sTaxCode );
				grdDetail.Rows[i].Cells["DetailTAmt"].Value = BLdocu.DtlList[i].nCDDtlTAmt.ToString( sFCurField );
				grdDetail.Rows[i].Cells["DetailTGst"].Value = BLdocu.DtlList[i].nCDDtlTGst.ToString( sFCurField );
				grdDetail.Rows[i].Cells["DetailTTotal"].Value = BLdocu.DtlList[i].nCDDtlTTotal.ToString( sFCurField );
				grdDetail.Rows[i].Cells["DetailAAmt"].Value = BLdocu.DtlList[i].nCDDtlAAmt.ToString( sFAField );
				grdDetail.Rows[i].Cells["DetailAGst"].Value = BLdocu.DtlList[i].nCDDtlAGst.ToString( sFAField );
				grdDetail.Rows[i].Cells["DetailATotal"].Value = BLdocu.DtlList[i].nCDDtlATotal.ToString( sFAField );
				grdDetail.Rows[i].Cells["DetailLAmt"].Value = BLdocu.DtlList[i].nCDDtlLAmt.ToString( sFGField );
				grdDetail.Rows[i].Cells["DetailLGst"].Value = BLdocu.DtlList[i].nCDDtlLGst.ToString( sFGField );
				grdDetail.Rows[i].Cells["DetailLTotal"].Value = BLdocu.DtlList[i].nCDDtlLTotal.ToString( sFGField );
				// When the form is in Adding state (for example, a copy being shown), the cost is
				// zeroed and the Tag cleared, so the copy is saved without the source's cost.
				// Otherwise the Tag keeps the loaded cost string, which FormMoveToDataClass can
				// send back unchanged.
				if( FormState == FormStateEnum.Adding ) {
					grdDetail.Rows[i].Cells["DetailCost"].Value = 0.ToString( sFAField );
					grdDetail.Rows[i].Cells["DetailCost"].Tag = null;
				} else {
					grdDetail.Rows[i].Cells["DetailCost"].Value = BLdocu.DtlList[i].nCDDtlCost.ToString( sFAField );
					grdDetail.Rows[i].Cells["DetailCost"].Tag = BLdocu.DtlList[i].nCDDtlCost.ToString( sFAField );
				}
				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[i].Cells["DetailJob"],
											   BLdocu.DtlList[i].sJobCode );
				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[i].Cells["DetailWarehouse"],
											   BLdocu.DtlList[i].sWarehouseCode );
				// The location cell receives its display text together with the code. The location
				// list is loaded per warehouse only when the cell is entered, so without the text
				// the stored code would have nothing to show.
				JALRABEXCombobox.SetSelectedValue( (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdDetail.Rows[i].Cells["DetailLocation"],
											   BLdocu.DtlList[i].sStockLocation,
											   JALRABEXLoadCombo.getCboWHLocText( BLdocu.DtlList[i].sWarehouseCode,
																			  BLdocu.DtlList[i].sStockLocation ) );
				grdDetail.Rows[i].Cells["DetailRemark"].Value = BLdocu.DtlList[i].sCDDtlRemark;
				setGridRowRemark( grdDetail.Rows[i], BLdocu.DtlList[i].isCDItemRemark );

				// Applies the per-row rules for whether the tax code and GST cells are read only,
				// then whether the account cell may be edited for this item.
				JALRABEXUtility.setGrdTaxCellReadOnly( grdDetail.Rows[i].Cells["DetailTax"], grdDetail.Rows[i].Cells["DetailTGst"] );
				JALRABEXUtility.setGrdChartCellReadOnly( dtItem,
													 BLdocu.DtlList[i].sItemCode,
													 grdDetail.Rows[i].Cells["DetailAccount"],
													 false );
			}

			grdDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

			// Stock cost recalculation is off by default after every load; the user must tick the
			// box again for each edit.
			chkRecalculate.Checked = false;

			CalculateTotal();

			return true;
		}

		/// <summary>
		/// An empty type loads every header list and every grid column list. A named type reloads
		/// just that list, for example after master data was edited elsewhere.
		/// </summary>
		public override void fillCombobox( string sType ) {
			string sCurValue;
			switch( sType ) {
				case "":
					JALRABEXLoadCombo.loadCboBP( this, this.cboBP, "C" );
					JALRABEXLoadCombo.loadCboPayTerm( this, this.cboTerm );
					JALRABEXLoadCombo.loadCboEmployee( this, this.cboEmployee );
					JALRABEXLoadCombo.loadCboCurrency( this, this.cboCurrency );
					JALRABEXLoadCombo.loadCboTerms( this, this.cboTerms );

					JALRABEXLoadCombo.loadCboChart( this,
												(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailAccount"],
												"StdExcludeBank" );
					JALRABEXLoadCombo.loadCboItem( this,
											   (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailItem"] );
					JALRABEXLoadCombo.loadCboTax( this,
											  (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailTax"],
											  "Output" );
					JALRABEXLoadCombo.loadCboJob( this,
											  (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailJob"] );
					JALRABEXLoadCombo.loadCboWarehouse( this,
													(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailWarehouse"] );
					break;
				case "BP"://Business partner
					// Keeps the user's pick across a reload: the selected code is read, the list
					// reloaded and the code selected again. With nothing selected, the list is
					// just reloaded.
					if( cboBP.SelectedIndex != -1 ) {
						sCurValue = JALRABEXCombobox.GetSelectedValueString( cboBP );
						JALRABEXLoadCombo.loadCboBP( this, this.cboBP, "C" );
						JALRABEXCombobox.SetSelectedValue( cboBP, sCurValue );
					} else
						JALRABEXLoadCombo.loadCboBP( this, this.cboBP, "C" );
					break;
				case "PayTerm":
					if( cboTerm.SelectedIndex != -1 ) {
						sCurValue = JALRABEXCombobox.GetSelectedValueString( cboTerm );
						JALRABEXLoadCombo.loadCboPayTerm( this, this.cboTerm );
						JALRABEXCombobox.SetSelectedValue( cboTerm, sCurValue );
					} else
						JALRABEXLoadCombo.loadCboPayTerm( this, this.cboTerm );
					break;
				case "Employee":
					if( cboEmployee.SelectedIndex != -1 ) {
						sCurValue = JALRABEXCombobox.GetSelectedValueString( cboEmployee );
						JALRABEXLoadCombo.loadCboEmployee( this, this.cboEmployee );
						JALRABEXCombobox.SetSelectedValue( cboEmployee, sCurValue );
					} else
						JALRABEXLoadCombo.loadCboEmployee( this, this.cboEmployee );
					break;
				case "Currency":
					if( cboCurrency.SelectedIndex != -1 ) {
						sCurValue = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
						JALRABEXLoadCombo.loadCboCurrency( this, this.cboCurrency );
						JALRABEXCombobox.SetSelectedValue( cboCurrency, sCurValue );
					} else
						JALRABEXLoadCombo.loadCboCurrency( this, this.cboCurrency );
					break;
				case "Terms":
					if( cboTerms.SelectedIndex != -1 ) {
						sCurValue = JALRABEXCombobox.GetSelectedValueString( cboTerms );
						JALRABEXLoadCombo.loadCboTerms( this, this.cboTerms );
						JALRABEXCombobox.SetSelectedValue( cboTerms, sCurValue );
					} else
						JALRABEXLoadCombo.loadCboTerms( this, this.cboTerms );
					break;
				// Grid column lists are replaced without restoring anything; each cell keeps its
				// own stored value.
				case "Chart":
					JALRABEXLoadCombo.loadCboChart( this,
												(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailAccount"],
												"StdExcludeBank" );
					break;
				case "Item":
					JALRABEXLoadCombo.loadCboItem( this,
											   (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailItem"] );
					break;
				case "Tax":
					JALRABEXLoadCombo.loadCboTax( this,
											  (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailTax"],
											  "Output" );
					break;
				case "Job":
					JALRABEXLoadCombo.loadCboJob( this,
											  (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailJob"] );
					break;
				case "Warehouse":
					JALRABEXLoadCombo.loadCboWarehouse( this,
													(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailWarehouse"] );
					break;
			}
		}

		/// <summary>
		/// Checks run in order, and the first failure stops validation. The order is: partner
		/// chosen, reference duplication, exchange rate, GST difference, default tax, credit limit.
		/// </summary>
		protected override bool FormValidate() {
			if( cboBP.SelectedIndex == -1 )
				return JALRABEXUtility.ShowMessage( "Business Partner Not Selected" );

			// Delegates the reference duplication check, passing the "isDNCheckRef" setting name,
			// the header table and columns, the typed reference and the current document number.
			if( !JALRABEXUtility.allowSimilarRef( "isDNCheckRef",
												"jalrabexCD",
												"sCDRef",
												txtRef.Text,
												"sCDNum",
												txtNum.Text ) )
				return false;

			var sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			var nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );
			if( !JALRABEXUtility.checkExchangeRate( "AR", grdDetail, txtExchange, dtpDate.Value, sCurrency ) )
				return false;

			if( !JALRABEXUtility.checkGstDifference( "DN", grdDetail, dtpDate.Value, sCurrency, nExchange, chkInclusive.Checked ) )
				return false;

			if( !JALRABEXUtility.checkDefaultTax( grdDetail ) )
				return false;

			// An edit passes "DN" and the document number to the credit-limit check, while a new
			// document passes empty strings. This lets the check tell a saved document from a new
			// one.
			var sBP = JALRABEXCombobox.GetSelectedValueString( cboBP );
			bool bCreditLimit = true;
			if( FormState == FormStateEnum.Adding )
				bCreditLimit = JALRABEXUtility.validateWithinCreditLimit( sBP, grdDetail, "", "" );
			else
				bCreditLimit = JALRABEXUtility.validateWithinCreditLimit( sBP, grdDetail, "DN", txtNum.Text );

			if( !bCreditLimit ) {
				JALRABEXMessageBox.Show( "This transaction exceeds the customer's credit limit.", "Credit Limit" );
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies the screen into BLdocu ahead of insert or update. Serial numbers are filled
		/// first, so the loop below reads the final values.
		/// </summary>
		protected override void FormMoveToDataClass() {
			JALRABEXUtility.updateAutoSerial( this.grdDetail, CurrentAccess.drSystemDefault["sDNOtherProperties"].ToString() );

			// Insert stamps are set only on new documents, so an edit keeps the original creator
			// and time.
			if( FormState == FormStateEnum.Adding ) {
				BLdocu.dtInsert_dt = JALRABEXDate.NowFormatted();
				BLdocu.sInsert_id = CurrentAccess.sUserId;
			}

			BLdocu.sCompanyCode = CurrentAccess.sCompanyCode;
			BLdocu.dtCDDate = dtpDate.Value.ToString( "yyyy-MM-dd" );
			BLdocu.sCDNum = txtNum.Text;

			BLdocu.sBPCode = JALRABEXCombobox.GetSelectedValueString( cboBP );
			BLdocu.sBPLocationCode = JALRABEXCombobox.GetSelectedValueString( cboAddress );

			BLdocu.sCDSubject = txtSubject.Text;
			BLdocu.sCDRef = txtRef.Text;

			BLdocu.sCDPayTerm = JALRABEXCombobox.GetSelectedValueString( cboTerm );
			BLdocu.sCDTerms = txtTerms.Text;
			BLdocu.dtCDDueDate = dtpDue.Value.ToString( "yyyy-MM-dd" );

			BLdocu.sEmployeeCode = JALRABEXCombobox.GetSelectedValueString( cboEmployee );
			BLdocu.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			BLdocu.nCDExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );
			BLdocu.sCDRemark = txtRemark.Text;
			BLdocu.isCDInclusive = chkInclusive.Checked;
			BLdocu.isCDInventory = chkInventory.Checked;
			// These three flags are fixed for this screen. The document is never saved as void
			// here, and it is always a debit to a customer.
			BLdocu.isCDVoid = false;
			BLdocu.isCDDebit = true;
			BLdocu.isCDCustomer = true;

			BLdocu.sDocuTitle = ucDocuProperties.sTitle;
			BLdocu.sDocuRef1 = ucDocuProperties.sDocuRef1;
			BLdocu.sDocuRef2 = ucDocuProperties.sDocuRef2;
			BLdocu.sDocuRef3 = ucDocuProperties.sDocuRef3;
			BLdocu.sDocuRef4 = ucDocuProperties.sDocuRef4;
			BLdocu.sDocuRef5 = ucDocuProperties.sDocuRef5;

			BLdocu.sBPLocationCode2 = ucDocuProperties.sAddr;
			BLdocu.sBPLocationCode3 = ucDocuProperties.sAddr2;
			BLdocu.sBPLocationCode4 = ucDocuProperties.sAddr3;

			BLdocu.sCDComment = ucDocuProperties.sComment;
			// The header's isPrintLH flag is stored as the opposite of the properties panel's
			// posted state.
			BLdocu.isPrintLH = !ucDocuProperties.bPosted;

			BLdocu.sPeppolData = ucPeppol1.GetXml();

			// DtlList is rebuilt from the grid on each save. DtlList[gR.Index] addresses the
			// element just added, because skipped rows can only be the trailing new-entry row,
			// which keeps grid indexes and list positions equal.
			BLdocu.DtlList.Clear();
			foreach( DataGridViewRow gR in grdDetail.Rows ) {
				if( gR.IsNewRow ) continue;

				BLdocu.DtlList.Add( new JALRABEX.BusinessLogic.CDBL.DtlBO() );
				BLdocu.DtlList[gR.Index].sItemChart = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailAccount"] );
				BLdocu.DtlList[gR.Index].sCDDtlSN = Convert.ToString( gR.Cells["DetailSN"].Value );
				BLdocu.DtlList[gR.Index].sItemCode = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailItem"] );
				BLdocu.DtlList[gR.Index].sStockLot = Convert.ToString( gR.Cells["DetailLot"].Value );
				BLdocu.DtlList[gR.Index].sCDDtlDescription = Convert.ToString( gR.Cells["DetailDescription"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlQty = JALRABEXConvert.ToDecimal( gR.Cells["DetailQty"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlPrice = JALRABEXConvert.ToDecimal( gR.Cells["DetailPrice"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlAmount = JALRABEXConvert.ToDecimal( gR.Cells["DetailTPrice"].Value );
				if( JALRABEXLicenseClient.LicenseData.hasMultiUOM )
					BLdocu.DtlList[gR.Index].sUOMCode = Convert.ToString( gR.Cells["DetailUOMCode"].Value );
				BLdocu.DtlList[gR.Index].sCDDtlUOM = Convert.ToString( gR.Cells["DetailUOM"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlDiscPct = JALRABEXConvert.ToDecimal( gR.Cells["DetailDiscPct"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlDiscAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailDiscAmt"].Value );
				BLdocu.DtlList[gR.Index].sTaxCode = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailTax"] );
				BLdocu.DtlList[gR.Index].nCDDtlTAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailTAmt"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlTGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailTGst"].Value );
				BLdocu.DtlList[gR.Index].nCDDtlTTotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailTTotal"].Value );
				// When the document is in the company currency, the accounting amounts are copied
				// from the transaction amounts rather than the hidden A columns. For example, with
				// the company currency USD and a USD document, nCDDtlAAmt equals DetailTAmt.
				if( BLdocu.sCurrencyCode == CurrentAccess.sCompanyCurrency ) {
					BLdocu.DtlList[gR.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailTAmt"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailTGst"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailTTotal"].Value );
				} else {
					BLdocu.DtlList[gR.Index].nCDDtlAAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailAAmt"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlAGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailAGst"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlATotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailATotal"].Value );
				}
				// Local amounts come from the transaction columns when the document is in the GST
				// currency. They come from the accounting columns when the company and GST
				// currencies are the same. Only otherwise are the hidden L columns used.
				if( BLdocu.sCurrencyCode == CurrentAccess.sCompanyGstCurrency ) {
					BLdocu.DtlList[gR.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailTAmt"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailTGst"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailTTotal"].Value );
				} else if( CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency ) {
					BLdocu.DtlList[gR.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailAAmt"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailAGst"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailATotal"].Value );
				} else {
					BLdocu.DtlList[gR.Index].nCDDtlLAmt = JALRABEXConvert.ToDecimal( gR.Cells["DetailLAmt"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLGst = JALRABEXConvert.ToDecimal( gR.Cells["DetailLGst"].Value );
					BLdocu.DtlList[gR.Index].nCDDtlLTotal = JALRABEXConvert.ToDecimal( gR.Cells["DetailLTotal"].Value );
				}
				BLdocu.DtlList[gR.Index].sJobCode = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailJob"] );
				// Empty warehouse or location selections are stored as empty strings, never null.
				BLdocu.DtlList[gR.Index].sWarehouseCode = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailWarehouse"] ) ?? "";
				BLdocu.DtlList[gR.Index].sStockLocation = JALRABEXCombobox.GetSelectedValueString( gR.Cells["DetailLocation"] ) ?? "";
				BLdocu.DtlList[gR.Index].sCDDtlRemark = Convert.ToString( grdDetail.Rows[gR.Index].Cells["DetailRemark"].Value );

				// A row keeps its loaded cost only when the Recalculate box is off and its Tag
				// still holds the cost from FormShow. Editing the item, qty, warehouse or location
				// clears the Tag, so those rows are sent as JALRABEXMath.nullDouble instead of the
				// stored cost.
				if( chkRecalculate.Checked || gR.Cells["DetailCost"].Tag == null )
					BLdocu.DtlList[gR.Index].nCDDtlCost = JALRABEXMath.nullDouble;
				else
					BLdocu.DtlList[gR.Index].nCDDtlCost = JALRABEXConvert.ToDecimal( gR.Cells["DetailCost"].Tag );
			}

			// The last-update stamp is refreshed on every save, for new documents as well as
			// edits.
			BLdocu.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
			BLdocu.sLastUpdate_id = CurrentAccess.sUserId;
		}

		/// <summary>
		/// After the base picks a different running number series, a new document shows that
		/// series' name in place of a number.
		/// </summary>
		protected override void changeRunNumName() {
			base.changeRunNumName();

			if( FormState == FormStateEnum.Adding )
				txtNum.Text = RunName;
		}

		/// <summary>
		/// A new document starts with no saved number and shows the series name until ItemInsert
		/// assigns one. Stock cost recalculation is hidden, because there is no earlier cost to
		/// redo.
		/// </summary>
		protected override void ItemNew() {
			base.ItemNew();

			BLdocu.sCDNum = "";
			txtNum.Text = RunName;

			chkRecalculate.Visible = false;

			dtpDate.Focus();
		}

		/// <summary>
		/// A copy keeps the lines and partner but becomes a new document. Its number is cleared and
		/// its date becomes today, with the due date recomputed from the copied term. Posting
		/// state, audit info and attachments are reset, and the PEPPOL panel's UUID is cleared.
		/// </summary>
		protected override void ItemCopy() {
			base.ItemCopy();

			BLdocu.sCDNum = "";
			txtNum.Text = RunName;

			dtpDate.Value = JALRABEXDate.Now();
			var sTerm = JALRABEXCombobox.GetSelectedValueString( cboTerm );
			dtpDue.Value = JALRABEXUtility.getDueDate( dtpDate.Value, sTerm );

			ucDocuProperties.clearPost();
			ucDocuProperties.ucAuditInfo.fillInfo( "", "", "", "" );
			ucDocuProperties.ucAttachment.ShowAttachment( "", true );
			ucPeppol1.ClearUUID();

			chkRecalculate.Visible = false;

			dtpDate.Focus();
		}

		/// <summary>
		/// LastId is recorded before the base switches to edit mode, so the record can be found
		/// again afterwards. Stock cost recalculation becomes available only while editing.
		/// </summary>
		protected override void ItemEdit() {
			LastId = CurrentId;

			base.ItemEdit();

			chkRecalculate.Visible = true;

			dtpDate.Focus();
		}

		/// <summary>
		/// Cancels rather than deletes the record. The record is loaded first so its dates can be
		/// checked against locked periods. The user must confirm, and tranCancel runs while the
		/// database token is held.
		/// </summary>
		protected override void ItemDelete() {
			try {
				// Check if this accounting period is locked
				BLdocu.LoadByPK( CurrentId );
				if( !JALRABEXUtility.validateDatePeriod( "DN", BLdocu.sCDNum, BLdocu.dtCDDate, BLdocu.dtPostDate, false ) )
					return;

				if( JALRABEXMessageBox.MsgboxYesNo2( "Cancel this " + DisplayString + "?", "CANCEL" ) ) {
					JALRABEXDataBaseToken.getDataBaseToken();
					BLdocu.tranCancel();
					JALRABEXDataBaseToken.releaseDataBaseToken();

					LastId = BLdocu.iCD_id;
					base.ItemDelete();
				}
			} catch( Exception e ) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();

				JALRABEXUtility.ShowMessage( e.Message, "ItemDelete()" );
			}
		}

		/// <summary>
		/// Reverses a cancellation after a yes/no prompt, while holding the database token. The
		/// refresh afterwards goes through the same base step that ItemDelete uses.
		/// </summary>
		protected override void ItemUnVoid() {
			try {
				if( JALRABEXMessageBox.MsgboxYesNo( "Un-Void this " + DisplayString + "?", "CANCEL" ) ) {
					JALRABEXDataBaseToken.getDataBaseToken();
					BLdocu.LoadByPK( CurrentId );
					BLdocu.tranUnVoid();
					JALRABEXDataBaseToken.releaseDataBaseToken();

					LastId = BLdocu.iCD_id;
					base.ItemDelete();
				}
			} catch( Exception e ) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();

				JALRABEXUtility.ShowMessage( e.Message, "ItemUnVoid()" );
			}
		}

		/// <summary>
		/// Saves a new document. The order is: period check, token, insert under RunName (which
		/// assigns the number and id), attachments stored under the new number, token release. The
		/// C5 log entry is written only when that integration is ready and the record's isPrintLH
		/// flag is off.
		/// </summary>
		protected override bool ItemInsert() {
			try {
				// Check if this accounting period is locked
				if( !JALRABEXUtility.validateDatePeriod( BLdocu.dtCDDate, false ) ) return false;

				JALRABEXDataBaseToken.getDataBaseToken();
				BLdocu.tranInsert( RunName );
				ucDocuProperties.ucAttachment.UpdateAttachmentDatabase( BLdocu.sCDNum );
				JALRABEXDataBaseToken.releaseDataBaseToken();
				LastId = BLdocu.iCD_id;

				if( CurrentAccess.isC5Ready && !BLdocu.isPrintLH )
					JALRABEXUtility.insertC5Log( "DN", BLdocu.sCDNum, "INSERT" );

				return base.ItemInsert();
			} catch( Exception e ) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();

				JALRABEXUtility.ShowMessage( e.Message, "ItemInsert()" );
				return false;
			}
		}

		/// <summary>
		/// The period check gets both the new date and the stored date and post date, so moving a
		/// document into or out of a locked period is caught before tranUpdate runs.
		/// </summary>
		protected override bool ItemUpdate() {
			try {
				// Check if this accounting period is locked
				var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt.LoadByPK( BLdocu.iCD_id );
				if( !JALRABEXUtility.validateDatePeriod( "DN", BLdocu.sCDNum, BLdocu.dtCDDate, dt.dtCDDate, dt.dtPostDate, false ) )
					return false;

				JALRABEXDataBaseToken.getDataBaseToken();
				BLdocu.tranUpdate();
				ucDocuProperties.ucAttachment.UpdateAttachmentDatabase( BLdocu.sCDNum );
				JALRABEXDataBaseToken.releaseDataBaseToken();
				LastId = CurrentId;

				if( CurrentAccess.isC5Ready && !BLdocu.isPrintLH )
					JALRABEXUtility.insertC5Log( "DN", BLdocu.sCDNum, "UPDATE" );

				return base.ItemUpdate();
			} catch( Exception e ) {
				JALRABEXDataBaseToken.releaseDataBaseToken();
				BLdocu.resetConnection();

				JALRABEXUtility.ShowMessage( e.Message, "ItemUpdate()" );
				// An error whose message contains "[cx001]" reloads the record from the database
				// after the message, so the screen matches what is stored.
				if( e.Message.Contains( "[cx001]" ) )
					FormShow( FormShowTypeEnum.Normal );
				return false;
			}
		}

		/// <summary>
		/// Reloads the record rather than trusting the screen, and prints only when its isPrintLH
		/// flag is off.
		/// </summary>
		protected override void DocuPrint() {
			var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
			dt.LoadByPK( CurrentId );

			if( !dt.isPrintLH )
				base.DocuPrint();
			else
				JALRABEXMessageBox.Show( "Unable to print document. Transaction has not been posted.", "Print" );
		}

		/// <summary>
		/// Writes a PEPPOL debit note file named after the current local time (yyyyMMddHHmmss.xml).
		/// The steps stop with a message at the first unmet requirement: company network ID,
		/// partner registration text, GST number and tax codes when GST-registered, and a non-empty
		/// reference.
		/// </summary>
		protected override void ExportPEPPOLXML() {
			var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
			dt.LoadByPK( CurrentId );

			var dtls = new System.Collections.Generic.List<JALRABEX.BusinessLayer.CDDtl>();
			var depdt = new JALRABEX.BusinessLayer.CDDtl( CurrentAccess.cnPublic );

			depdt.sCDNum = dt.sCDNum;
			depdt.sCompanyCode = dt.sCompanyCode;
			depdt.WhereFilter = JALRABEX.BusinessLayer.CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
			depdt.OrderByFilter = JALRABEX.BusinessLayer.CDDtl.OrderByFilters.None;
			depdt.VALNOLIAOrderByCustom = "iCDDtl_id";
			depdt.Open( false );
			// depdt is one object reused across Read calls. Each row's writable properties and
			// public fields are copied by reflection into a fresh CDDtl, so the list holds a
			// separate object per line.
			while( depdt.Read() ) {
				var rdta = new JALRABEX.BusinessLayer.CDDtl();
				Type tpod = typeof( JALRABEX.BusinessLayer.CDDtl );

				foreach( var po in tpod.GetProperties() ) {
					if( po.CanWrite ) {
						var registered_fields = tpod.GetProperty( po.Name );

						registered_fields.SetValue( rdta, po.GetValue( depdt, null ), null );
					}
				}
				foreach( var f in tpod.GetFields() ) {
					var registered_fields = tpod.GetField( f.Name );
					registered_fields.SetValue( rdta, f.GetValue( depdt ) );
				}

				dtls.Add( rdta );
			}

			JALRABEX.BusinessLayer.Company compdt = new JALRABEX.BusinessLayer.Company( CurrentAccess.cnPublic );
			compdt.sCompanyCode = CurrentAccess.sCompanyCode;
			compdt.WhereFilter = JALRABEX.BusinessLayer.Company.WhereFilters.sCompanyCode;
			compdt.Open( false );
			compdt.Read();

			string NetworkID = "";
			string VATRegNo = "";
			try {
				var xmlDoc = new System.Xml.XmlDocument();
				// The network ID is the text of the first PEPPOL element in the company's
				// other-properties XML. Bad XML or a missing element throws and gives the same
				// message as an empty ID.
				xmlDoc.LoadXml( compdt.sOtherProperties );
				var xmlNode = xmlDoc.GetElementsByTagName( "PEPPOL" )[0];

				NetworkID = xmlNode.InnerText;
				if( NetworkID == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create" );
					return;
				}
			} catch {
				JALRABEXMessageBox.Show( "Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create" );
				return;
			}

			// The partner's registration text is taken from the first matching info row. No row
			// throws inside the try and shows the "not PEPPOL ready" message.
			string sqlC = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + escapeSql( CurrentAccess.sCompanyCode ) + "' AND sBPCode = '" + escapeSql( dt.sBPCode ) + "'";
			var dtC = JALRABEXUtility.getDataTable( sqlC );
			bool isPeppol = true;
			try {
				VATRegNo = dtC.Rows[0]["sBPInfoOthers"].ToString();
				// A "[BIS]" marker in the partner's info is stripped before use and switches the
				// output to JALRABEXPeppol_DebitNote instead of JALRABEXPint_DebitNote. For
				// example, "[BIS]123" becomes "123".
				if( VATRegNo.Contains( "[BIS]" ) ) {
					VATRegNo = VATRegNo.Replace( "[BIS]", "" );
					isPeppol = false;
				}
				if( VATRegNo == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Business Partner is not or has yet to check for PEPPOL ready." );
					return;
				}
			} catch {
				JALRABEXMessageBox.Show( "Unable to create file. Business Partner is not or has yet to check for PEPPOL ready." );
				return;
			}

			// For GST-registered companies, every non-remark line must carry a tax code, and the
			// company must have a GST number.
			if( CurrentAccess.isCompanyGstRegistered ) {
				if( compdt.sCompanyGstNum == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Company does not have GST Registration Number." );
					return;
				}

				foreach( var cddt in dtls ) {
					if( !cddt.isCDItemRemark && cddt.sTaxCode == "" ) {
						JALRABEXMessageBox.Show( "Unable to create file. Debit Note contain line that does not have Tax Code." );
						return;
					}
				}
			}

			if( dt.sCDRef == "" ) {
				JALRABEXMessageBox.Show( "Unable to create file. Invoice Reference cannot be blank." );
				return;
			} else {
				if( isPeppol ) {
					var c = new JALRABEX.Utility.JALRABEXPint_DebitNote( compdt );
					try {
						c.CreateXML( System.DateTime.Now.ToString( "yyyyMMddHHmmss" ) + ".xml", dt, dtls, NetworkID, VATRegNo, "" );
					} catch {
						JALRABEXMessageBox.Show( "Unable to generate file", "Generate PEPPOL File" );
					}
				} else {
					var c = new JALRABEX.Utility.JALRABEXPeppol_DebitNote( compdt );
					try {
						c.CreateXML( System.DateTime.Now.ToString( "yyyyMMddHHmmss" ) + ".xml", dt, dtls, NetworkID, VATRegNo, "" );
					} catch {
						JALRABEXMessageBox.Show( "Unable to generate file", "Generate PEPPOL File" );
					}
				}
			}
		}

		/// <summary>
		/// Sends the saved debit note over PEPPOL. The record must have isPrintLH off and a UUID in
		/// its PEPPOL data, and a credit check must pass. Non-remark tax codes are validated
		/// against the company registration. The file is written to the fixed invoice path and then
		/// sent. The result string is recorded as status and in the C5 log, and one credit is used.
		/// </summary>
		protected override void SendPEPPOL() {
			BLdocu.LoadByPK( CurrentId );
			if( BLdocu.isPrintLH ) {
				JALRABEXMessageBox.Show( "Unable to send transaction that has yet to post", "Peppol Send" );
				return;
			}

			string uuid = JALRABEXUtility.getDocumentUUID( BLdocu.sPeppolData );
			if( uuid == "" ) {
				JALRABEXMessageBox.Show( "Unable to send transaction. Document UUID not available. Please re-save your document", "Peppol Send" );
				return;
			}

			if( !JALRABEXUtility.CheckPeppolCredit() )
				return;

			var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
			dt.LoadByPK( CurrentId );

			var gstTax = new System.Collections.Generic.List<string>();
			foreach( var dtl in BLdocu.DtlList ) {
				if( !dtl.isCDItemRemark )
					gstTax.Add( dtl.sTaxCode );
			}

			if( !JALRABEXUtility.ValidateGST( true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime( BLdocu.dtCDDate ), gstTax.ToArray() ) )
				return;

			// The previous file at the shared path is deleted first, so a failed CreatePeppolXml
			// cannot leave an older file to be sent.
			JALRABEXUtility.DeleteFile( CurrentAccess.sPeppolInvoice );
			if( !CreatePeppolXml( false, uuid ) )
				return;

			var cPepSetting = new JALRABEXPeppolSetting();
			cPepSetting.Load();
			var odp = new NorsaVexDatapost( cPepSetting.ApiKey, cPepSetting.ApiSecret );
			var s = odp.SentDocument( NorsaVexDatapostDocumentType.Invoice, uuid, CurrentAccess.sPeppolInvoice );

			// The status timestamp is UTC shifted eight hours ahead, formatted "yyyy-MM-dd
			// HH:mm:ss".
			JALRABEXPeppolDocu.SaveStatus( "DN", dt.sCDNum, "DebitNote", uuid, System.DateTime.UtcNow.AddHours( 8 ).ToString( "yyyy-MM-dd HH:mm:ss" ), s );
			JALRABEXUtility.insertC5Log( "DN", BLdocu.sCDNum, s );
			JALRABEXUtility.UpdatePeppolCredit();

			JALRABEXMessageBox.Show( "Debit Note Sent", "PEPPOL e-Invoice" );
		}

		/// <summary>
		/// Same flow as SendPEPPOL, but with no PEPPOL credit check or credit update, and with the
		/// XML built by the C5 writer (isC5 true).
		/// </summary>
		protected override void SendC5() {
			BLdocu.LoadByPK( CurrentId );
			if( BLdocu.isPrintLH ) {
				JALRABEXMessageBox.Show( "Unable to send transaction that has yet to post", "GST InvoiceNow Send" );
				return;
			}

			string uuid = JALRABEXUtility.getDocumentUUID( BLdocu.sPeppolData );
			if( uuid == "" ) {
				JALRABEXMessageBox.Show( "Unable to send transaction. Document UUID not available. Please re-save your document", "GST InvoiceNow Send" );
				return;
			}

			var gstTax = new System.Collections.Generic.List<string>();
			foreach( var dtl in BLdocu.DtlList ) {
				if( !dtl.isCDItemRemark )
					gstTax.Add( dtl.sTaxCode );
			}

			if( !JALRABEXUtility.ValidateGST( true, CurrentAccess.sCompanyRegNum, "", JALRABEXConvert.ToDateTime( BLdocu.dtCDDate ), gstTax.ToArray() ) )
				return;

			JALRABEXUtility.DeleteFile( CurrentAccess.sPeppolInvoice );
			if( !CreatePeppolXml( true, uuid ) )
				return;

			var cPepSetting = new JALRABEXPeppolSetting();
			cPepSetting.Load();
			var odp = new NorsaVexDatapost( cPepSetting.ApiKey, cPepSetting.ApiSecret );
			var s = odp.SentDocument( NorsaVexDatapostDocumentType.Invoice, uuid, CurrentAccess.sPeppolInvoice );

			JALRABEXPeppolDocu.SaveStatus( "DN", BLdocu.sCDNum, "DebitNote", uuid, System.DateTime.UtcNow.AddHours( 8 ).ToString( "yyyy-MM-dd HH:mm:ss" ), s );
			JALRABEXUtility.insertC5Log( "DN", BLdocu.sCDNum, s );

			JALRABEXMessageBox.Show( "Debit Note Sent", "GST InvoiceNow" );
		}

		/// <summary>
		/// Builds the XML for sending at CurrentAccess.sPeppolInvoice, embedding the given UUID,
		/// and returns true only once a writer has produced it. Unlike ExportPEPPOLXML, it requires
		/// a partner address and at least one detail line but does not check the reference.
		/// </summary>
		private bool CreatePeppolXml( bool isC5, string uuid ) {
			var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
			dt.LoadByPK( CurrentId );

			var dtls = new System.Collections.Generic.List<JALRABEX.BusinessLayer.CDDtl>();
			var depdt = new JALRABEX.BusinessLayer.CDDtl( CurrentAccess.cnPublic );
			depdt.sCDNum = dt.sCDNum;
			depdt.sCompanyCode = dt.sCompanyCode;
			depdt.WhereFilter = JALRABEX.BusinessLayer.CDDtl.WhereFilters.FK_jalrabexCDDtl_jalrabexCD;
			depdt.OrderByFilter = JALRABEX.BusinessLayer.CDDtl.OrderByFilters.None;
			depdt.VALNOLIAOrderByCustom = "iCDDtl_id";
			depdt.Open( false );
			while( depdt.Read() ) {
				var rdta = new JALRABEX.BusinessLayer.CDDtl();
				Type tpod = typeof( JALRABEX.BusinessLayer.CDDtl );

				foreach( var po in tpod.GetProperties() ) {
					if( po.CanWrite ) {
						var registered_fields = tpod.GetProperty( po.Name );

						registered_fields.SetValue( rdta, po.GetValue( depdt, null ), null );
					}
				}
				foreach( var f in tpod.GetFields() ) {
					var registered_fields = tpod.GetField( f.Name );
					registered_fields.SetValue( rdta, f.GetValue( depdt ) );
				}

				dtls.Add( rdta );
			}

			JALRABEX.BusinessLayer.Company compdt = new JALRABEX.BusinessLayer.Company( CurrentAccess.cnPublic );
			compdt.sCompanyCode = CurrentAccess.sCompanyCode;
			compdt.WhereFilter = JALRABEX.BusinessLayer.Company.WhereFilters.sCompanyCode;
			compdt.Open( false );
			compdt.Read();

			string NetworkID = "";
			string VATRegNo = "";
			// Sending takes the network ID from JALRABEXPeppolSetting, not from the company XML
			// used by ExportPEPPOLXML.
			try {
				var csettings = new JALRABEXPeppolSetting();
				csettings.Load();

				NetworkID = csettings.PeppolId;
				if( NetworkID == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create" );
					return false;
				}
			} catch {
				JALRABEXMessageBox.Show( "Unable to create file. Company is not or has yet to check for PEPPOL ready.", "PEPPOL File - Create" );
				return false;
			}

			string sqlC = "SELECT * FROM jalrabexBPInfo WHERE sCompanyCode = '" + escapeSql( CurrentAccess.sCompanyCode ) + "' AND sBPCode = '" + escapeSql( dt.sBPCode ) + "'";
			var dtC = JALRABEXUtility.getDataTable( sqlC );
			bool isPeppol = true;
			try {
				VATRegNo = dtC.Rows[0]["sBPInfoOthers"].ToString();
				if( VATRegNo.Contains( "[BIS]" ) ) {
					VATRegNo = VATRegNo.Replace( "[BIS]", "" );
					isPeppol = false;
				}
				if( VATRegNo == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Business Partner is not or has yet to check for PEPPOL ready." );
					return false;
				}
			} catch {
				JALRABEXMessageBox.Show( "Unable to create file. Business Partner is not or has yet to check for PEPPOL ready." );
				return false;
			}

			if( CurrentAccess.isCompanyGstRegistered ) {
				if( compdt.sCompanyGstNum == "" ) {
					JALRABEXMessageBox.Show( "Unable to create file. Company does not have GST Registration Number." );
					return false;
				}

				foreach( var cddt in dtls ) {
					if( !cddt.isCDItemRemark && cddt.sTaxCode == "" ) {
						JALRABEXMessageBox.Show( "Unable to create file. Debit Note contain line that does not have Tax Code." );
						return false;
					}
				}
			}

			if( dt.sBPLocationCode == "" ) {
				JALRABEXMessageBox.Show( "Unable to create file. Business Partner Address cannot be blank." );
				return false;
			} else if( dtls.Count == 0 ) {
				JALRABEXMessageBox.Show( "Unable to create file. Details cannot be empty." );
				return false;
			} else {
				// isC5 always selects the JALRABEXPintC5_DebitNote writer. Otherwise the "[BIS]"
				// marker chooses between the other two.
				if( isC5 ) {
					var c = new JALRABEX.Utility.JALRABEXPintC5_DebitNote( compdt );
					try {
						c.CreateXML( CurrentAccess.sPeppolInvoice, dt, dtls, NetworkID, VATRegNo, uuid );
					} catch {
						JALRABEXMessageBox.Show( "Unable to generate file", "Generate PEPPOL File" );
						return false;
					}
				} else {
					if( isPeppol ) {
						var c = new JALRABEX.Utility.JALRABEXPint_DebitNote( compdt );
						try {
							c.CreateXML( CurrentAccess.sPeppolInvoice, dt, dtls, NetworkID, VATRegNo, uuid );
						} catch {
							JALRABEXMessageBox.Show( "Unable to generate file", "Generate PEPPOL File" );
							return false;
						}
					} else {
						var c = new JALRABEX.Utility.JALRABEXPeppol_DebitNote( compdt );
						try {
							c.CreateXML( CurrentAccess.sPeppolInvoice, dt, dtls, NetworkID, VATRegNo, uuid );
						} catch {
							JALRABEXMessageBox.Show( "Unable to generate file", "Generate PEPPOL File" );
							return false;
						}
					}
				}

				return true;
			}
		}

		/// <summary>
		/// E-mails the document as a PDF. It needs one e-mail credit and uses the subject and body
		/// templates from settings row 1. Placeholders are filled with company, partner and
		/// document values; the sender comes from settings, and the recipient from the partner and
		/// its location. Any exception, such as a missing settings, partner or location row, ends
		/// in a message box.
		/// </summary>
		protected override void SendDocumentEmail() {
			try {
				if( !JALRABEXUtility.CheckEmailCredit( 1 ) ) return;

				var dt = new JALRABEX.BusinessLayer.CD( CurrentAccess.cnPublic );
				dt.LoadByPK( CurrentId );

				var s = ExportPDF( dt.sCDNum );
				var sub = "";
				var mail = "";
				var fmail = "";

				DataTable dtMail = JALRABEXUtility.getDataTable( "SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 1" );
				DataTable dtSetting = dtMail;
				if( dtMail.Rows.Count > 0 ) {
					sub = dtMail.Rows[0]["sEmailSubject"].ToString();
					mail = dtMail.Rows[0]["sEmailContent"].ToString();
				}

				decimal nAmt = 0;
				// The amount placed in the mail is the sum of the line totals in document
				// currency. A document with no lines sums to 0.
				dtMail = JALRABEXUtility.getDataTable( "SELECT SUM(nCDDtlTTotal) AS nAmt FROM [jalrabexCDDtl] WHERE sCompanyCode = '" + escapeSql( dt.sCompanyCode ) + "' AND sCDNum = '" + escapeSql( dt.sCDNum ) + "'" );
				foreach( DataRow dr in dtMail.Rows )
					nAmt += JALRABEXConvert.ToDecimal( dr["nAmt"] );

				// Each placeholder is replaced literally wherever it appears. For example, with an
				// amount of 1234.5, "[DocuAmt]" becomes "1,234.50".
				sub = sub.Replace( "[Company]", CurrentAccess.sCompanyName );
				sub = sub.Replace( "[BPCode]", dt.sBPCode );
				sub = sub.Replace( "[BPName]", JALRABEXUtility.getBPName( dt.sBPCode ) );
				sub = sub.Replace( "[BPEmail]", JALRABEXUtility.getBPEmail( dt.sBPCode, true ) );
				sub = sub.Replace( "[DocuNum]", dt.sCDNum );
				sub = sub.Replace( "[DocuDate]", dt.dtCDDate );
				sub = sub.Replace( "[DocuCurrency]", dt.sCurrencyCode );
				sub = sub.Replace( "[DocuAmt]", nAmt.ToString( "#,##0.00" ) );

				mail = mail.Replace( "[Company]", CurrentAccess.sCompanyName );
				mail = mail.Replace( "[BPCode]", dt.sBPCode );
				mail = mail.Replace( "[BPName]", JALRABEXUtility.getBPName( dt.sBPCode ) );
				mail = mail.Replace( "[BPEmail]", JALRABEXUtility.getBPEmail( dt.sBPCode, true ) );
				mail = mail.Replace( "[DocuNum]", dt.sCDNum );
				mail = mail.Replace( "[DocuDate]", dt.dtCDDate );
				mail = mail.Replace( "[DocuCurrency]", dt.sCurrencyCode );
				mail = mail.Replace( "[DocuAmt]", nAmt.ToString( "#,##0.00" ) );

				var fromMail = new NorsaVexEmailAddress();
				fromMail.Company = CurrentAccess.sCompanyName;
				fromMail.Email = dtSetting.Rows[0]["sEmailAddress"].ToString();
				fromMail.Name = dtSetting.Rows[0]["sEmailName"].ToString();

				var toMail = new NorsaVexEmailAddress();
				dtMail = JALRABEXUtility.getDataTable( "SELECT * FROM [jalrabexBP] WHERE sBPCode = '" + escapeSql( dt.sBPCode ) + "'" );
				toMail.Company = dtMail.Rows[0]["sCompanyName"].ToString();
				dtMail = JALRABEXUtility.getDataTable( "SELECT * FROM [jalrabexBPLocation] WHERE sBPCode = '" + escapeSql( dt.sBPCode ) + "' AND sBPLocationCode = '" + escapeSql( dt.sBPLocationCode ) + "'" );
				toMail.Email = dtMail.Rows[0]["sBPLocationEmail"].ToString();
				toMail.Name = dtMail.Rows[0]["sBPLocationName"].ToString();

				string[] paths = new string[] { s };
				// A credit is used only when the send reports success.
				if( NorsaVexEmail.SendEmailWithAttachment( paths, fromMail, toMail, sub, mail, fmail ) ) {
					JALRABEXUtility.UpdateEmailCredit();
					JALRABEXMessageBox.Show( "Email Sent", "Email" );
				} else
					JALRABEXMessageBox.Show( "Failed", "Email" );
			} catch( Exception e ) {
				JALRABEXMessageBox.Show( e.Message, "Email Document" );
			}
		}

		/// <summary>
		/// Marks the form as changed for user edits only; changes made while code fills the grid
		/// are ignored.
		/// </summary>
		private void grdDetail_CellValueChanged( object sender, DataGridViewCellEventArgs e ) {
			if( FormDisplay == FormDisplayEnum.Yes ) return;

			FormValueChange = FormValueChangeEnum.Yes;
		}

		/// <summary>
		/// Recalculates a row after an edit that really changed a value. FormDisplay is held at Yes
		/// during the cascade, so the cell changes made by the helpers do not re-trigger this
		/// logic. Both flags are reset at the end.
		/// </summary>
		private void grdDetail_CellEndEdit( object sender, DataGridViewCellEventArgs e ) {
			if( FormDisplay == FormDisplayEnum.Yes || FormValueChange == FormValueChangeEnum.No ) return;

			// An edit on the new-entry row is marked dirty, so the grid commits it as a real row.
			if( grdDetail.Rows[e.RowIndex].IsNewRow ) grdDetail.NotifyCurrentCellDirty( true );

			string sCheckBP = JALRABEXCombobox.GetSelectedValueString( cboBP ) ?? "";
			string sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			decimal nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );
			string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;

			FormDisplay = FormDisplayEnum.Yes;
			switch( sColumnName ) {
				// Choosing an item fills the row from the product, then recalculates in the order
				// price, T, A, L; each step reads what the one before wrote. The cost Tag and UOM
				// code are cleared, so the save stores a fresh cost and the item's own unit is
				// used.
				case "DetailItem":
					JALRABEXUtility.validateDetailRow( grdDetail.Rows[e.RowIndex], sColumnName );
					JALRABEXUtility.fillDetailWithProductInfo( grdDetail.Rows[e.RowIndex], chkInclusive.Checked, false, sCurrency, nExchange, sCheckBP, dtpDate.Value );
					setGridRowRemark( grdDetail.Rows[e.RowIndex] );
					JALRABEXUtility.calculateDetailPrice( grdDetail.Rows[e.RowIndex], sCurrency );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					JALRABEXUtility.setGrdChartCellReadOnly( grdDetail.Rows[e.RowIndex].Cells["DetailItem"],
														 grdDetail.Rows[e.RowIndex].Cells["DetailAccount"],
														 false );
					grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
					grdDetail.Rows[e.RowIndex].Cells["DetailUOMCode"].Value = null;
					break;
				case "DetailQty":
					JALRABEXUtility.formatDetailQtyCell( grdDetail.Rows[e.RowIndex] );
					// A quantity change can alter the price through getItemPrice (for example,
					// quantity-based pricing), so the whole price chain runs again and the stored
					// cost is dropped.
					JALRABEXUtility.getItemPrice( grdDetail.Rows[e.RowIndex], sCheckBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, nExchange, true );
					JALRABEXUtility.calculateDetailPrice( grdDetail.Rows[e.RowIndex], sCurrency );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
					break;
				case "DetailPrice":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName] );
					JALRABEXUtility.calculateDetailPrice( grdDetail.Rows[e.RowIndex], sCurrency );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				case "DetailTPrice":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				case "DetailDiscPct":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName], 2, "#,##0.00" );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				case "DetailDiscAmt":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				case "DetailTax":
					JALRABEXUtility.validateDetailRow( grdDetail.Rows[e.RowIndex], sColumnName );
					JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				// A typed GST amount is kept: calculateDetailTGst works from it, instead of
				// calculateDetailT recomputing GST from the tax code.
				case "DetailTGst":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName], sCurrency );
					JALRABEXUtility.calculateDetailTGst( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked );
					JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
					JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					break;
				// Manually typed local amounts are kept, and the accounting amounts are worked
				// back from them.
				case "DetailLAmt":
				case "DetailLGst":
					JALRABEXUtility.formatDetailCell( grdDetail.Rows[e.RowIndex].Cells[sColumnName], CurrentAccess.sCompanyGstCurrency );
					JALRABEXUtility.calculateDetailLManual( grdDetail.Rows[e.RowIndex] );
					JALRABEXUtility.calculateDetailABack( grdDetail.Rows[e.RowIndex] );
					break;
				case "DetailWarehouse":
				case "DetailLocation":
					JALRABEXUtility.validateDetailRow( grdDetail.Rows[e.RowIndex], sColumnName );
					grdDetail.Rows[e.RowIndex].Cells["DetailCost"].Tag = null;
					break;
				// A job change reprices the row only when getItemPrice reports that it found a
				// price.
				case "DetailJob":
					JALRABEXUtility.validateDetailRow( grdDetail.Rows[e.RowIndex], sColumnName );
					if( JALRABEXUtility.getItemPrice( grdDetail.Rows[e.RowIndex], sCheckBP, sCurrency, false, chkInclusive.Checked, dtpDate.Value, nExchange, true ) ) {
						JALRABEXUtility.calculateDetailPrice( grdDetail.Rows[e.RowIndex], sCurrency );
						JALRABEXUtility.calculateDetailT( grdDetail.Rows[e.RowIndex], sCurrency, chkInclusive.Checked, grdDetail );
						JALRABEXUtility.calculateDetailA( grdDetail.Rows[e.RowIndex], sCurrency, nExchange, dtpDate.Value );
						JALRABEXUtility.calculateDetailL( grdDetail.Rows[e.RowIndex], sCurrency, dtpDate.Value );
					}
					break;
			}

			JALRABEXUtility.setGrdTaxCellReadOnly( grdDetail.Rows[e.RowIndex].Cells["DetailTax"], grdDetail.Rows[e.RowIndex].Cells["DetailTGst"] );

			CalculateTotal();

			FormValueChange = FormValueChangeEnum.No;
			FormDisplay = FormDisplayEnum.No;
		}

		/// <summary>
		/// The location column shares one list across all rows. Entering a location cell reloads
		/// that list for the warehouse in the same row, so each row offers only its own warehouse's
		/// locations.
		/// </summary>
		private void grdDetail_CellEnter( object sender, DataGridViewCellEventArgs e ) {
			if( ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly ) return;

			string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;

			switch( sColumnName ) {
				case "DetailLocation":
					JALRABEXLoadCombo.loadCboWarehouseLocation( this,
															(JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)this.grdDetail.Columns["DetailLocation"],
															JALRABEXCombobox.GetSelectedValueString( grdDetail.Rows[e.RowIndex].Cells["DetailWarehouse"] ) ?? "" );
					break;
			}
		}

		/// <summary>
		/// Fills defaults for a row the user adds; rows added by FormShow are skipped.
		/// getRowsToCopy gives the new row and a source row; a negative source index means there is
		/// none to copy from.
		/// </summary>
		private void grdDetail_RowsAdded( object sender, DataGridViewRowsAddedEventArgs e ) {
			if( FormDisplay == FormDisplayEnum.Yes ) return;

			int iRow = 0, iCopyRow = 0;
			JALRABEXUtility.getRowsToCopy( grdDetail, e.RowIndex, out iRow, out iCopyRow );
			if( iCopyRow >= 0 )
				JALRABEXUtility.CopyGrdCell( grdDetail.Rows[iRow], grdDetail.Rows[iCopyRow], new string[] { "DetailJob" } );

			if( CurrentAccess.isCompanyGstRegistered ) {
				// The default tax is chosen in order: the system default, then the source row's
				// tax, then the partner's customer tax. It is set only for GST-registered
				// companies.
				var sTax = CurrentAccess.drSystemDefault["DefaultTax"].ToString();
				if( sTax == "" ) {
					if( iCopyRow >= 0 )
						sTax = JALRABEXCombobox.GetSelectedValueString( grdDetail.Rows[iCopyRow].Cells["DetailTax"] );
					else
						sTax = JALRABEXUtility.getBPTax( JALRABEXCombobox.GetSelectedValueString( cboBP ), "C" );
				}

				JALRABEXCombobox.SetSelectedValue( grdDetail.Rows[iRow].Cells["DetailTax"], sTax );
			}

			JALRABEXUtility.setGrdTaxCellReadOnly( grdDetail.Rows[iRow].Cells["DetailTax"], grdDetail.Rows[iRow].Cells["DetailTGst"] );

			JALRABEXUtility.setGrdChartCellReadOnly( grdDetail.Rows[iRow].Cells["DetailItem"],
												 grdDetail.Rows[iRow].Cells["DetailAccount"],
												 false );

			// The remark is copied from the source row only when the debit note settings turn
			// remark copying on.
			if( JALRABEXUtility.isCopyRemark( CurrentAccess.drSystemDefault["sDNOtherProperties"].ToString() ) && iCopyRow >= 0 )
				JALRABEXUtility.CopyGrdCell( grdDetail.Rows[iRow], grdDetail.Rows[iCopyRow], new string[] { "DetailRemark" } );
		}

		private void grdDetail_RowsRemoved( object sender, DataGridViewRowsRemovedEventArgs e ) {
			CalculateTotal();
		}

		public void GridInsertLine() {
			grdDetail.InsertLine();
		}

		public void GridDeleteLine() {
			grdDetail.DeleteLine();
		}

		/// <summary>
		/// Opens the bulk-update dialog on the detail grid, with the current currency, rate, date
		/// and inclusive flag.
		/// </summary>
		public void updateGrid() {
			string sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			decimal nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );

			frmUpdate frm = new frmUpdate( this, "DN", grdDetail, "DetailItem", chkInclusive.Checked, sCurrency, nExchange, dtpDate.Value );
			frm.ShowDialog();
		}

		/// <summary>
		/// Picks an item with lot, warehouse and location from a dialog. A non-inventory item is
		/// passed in as "" so the dialog starts empty. Picking the same item only updates lot and
		/// stock place. A different item also refills product info and recalculates price, T, A and
		/// L.
		/// </summary>
		public void updateGridItem() {
			if( grdDetail.CurrentCell == null ) return;

			DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
			var sItem = JALRABEXCombobox.GetSelectedValueString( dr.Cells["DetailItem"] );
			if( !JALRABEXUtility.isItemInventory( sItem ) ) sItem = "";

			var FW = new frmItemDialog( sItem );
			if( FW.ShowDialog() == DialogResult.Cancel )
				return;

			if( FW.sItem == "" )
				return;

			var nSelect = FW.sItem;
			var nLot = FW.sLot;
			var nWarehouse = FW.sWarehouse;
			var nLocation = FW.sLocation;

			if( sItem == nSelect ) {
				dr.Cells["DetailLot"].Value = nLot;
				JALRABEXCombobox.SetSelectedValue( dr.Cells["DetailWarehouse"], nWarehouse );
				JALRABEXCombobox.SetSelectedValue( (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], nLocation, JALRABEXLoadCombo.getCboWHLocText( nWarehouse, nLocation ) );
			} else {
				JALRABEXCombobox.SetSelectedValue( dr.Cells["DetailItem"], nSelect );
				dr.Cells["DetailLot"].Value = nLot;
				JALRABEXCombobox.SetSelectedValue( dr.Cells["DetailWarehouse"], nWarehouse );
				JALRABEXCombobox.SetSelectedValue( (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["DetailLocation"], nLocation, JALRABEXLoadCombo.getCboWHLocText( nWarehouse, nLocation ) );

				var sCheckBP = JALRABEXCombobox.GetSelectedValueString( cboBP ) ?? "";
				var sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
				var nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );
				JALRABEXUtility.validateDetailRow( dr, "DetailItem" );
				JALRABEXUtility.fillDetailWithProductInfo( dr, chkInclusive.Checked, false, sCurrency, nExchange, dtpDate.Value, sCheckBP );
				setGridRowRemark( dr );
				JALRABEXUtility.calculateDetailPrice( dr, sCurrency );
				JALRABEXUtility.calculateDetailT( dr, sCurrency, chkInclusive.Checked, grdDetail );
				JALRABEXUtility.calculateDetailA( dr, sCurrency, nExchange, dtpDate.Value );
				JALRABEXUtility.calculateDetailL( dr, sCurrency, dtpDate.Value );
			}
		}

		/// <summary>
		/// Replaces the current row's unit price with one picked from the price dialog. Remark
		/// items, rows without an item, and a missing partner or currency are skipped.
		/// </summary>
		public void updateGridPrice() {
			if( grdDetail.CurrentCell == null ) return;

			if( cboBP.SelectedIndex == -1 ||
				cboCurrency.SelectedIndex == -1 ) return;

			DataGridViewRow dr = grdDetail.CurrentCell.OwningRow;
			var sItem = JALRABEXCombobox.GetSelectedValueString( dr.Cells["DetailItem"] );

			if( sItem == "" ) return;
			if( JALRABEXUtility.isItemRemark( sItem ) ) return;

			var sBP = JALRABEXCombobox.GetSelectedValueString( cboBP );
			var sCurrency1 = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			var nExchange1 = JALRABEXConvert.ToDecimal( txtExchange.Text );

			var FW = new frmPriceDialog( sItem, sBP, "DN", sCurrency1 );
			if( FW.ShowDialog() == DialogResult.Cancel )
				return;

			if( FW.sCurrency == "" )
				return;

			decimal tmpGPP = FW.nPrice;
			// A price in another currency is converted into the document currency using both rates
			// and the document date before it is written.
			if( sCurrency1 != FW.sCurrency )
				tmpGPP = JALRABEXUtility.convertAmountFromCurrencyToCurrency( dtpDate.Value, FW.sCurrency, FW.nExch, sCurrency1, nExchange1, tmpGPP );

			dr.Cells["DetailPrice"].Value = tmpGPP.ToString( "#,##0.00####" );

			JALRABEXUtility.formatDetailCell( dr.Cells["DetailPrice"] );
			JALRABEXUtility.calculateDetailPrice( dr, sCurrency1 );
			JALRABEXUtility.calculateDetailT( dr, sCurrency1, chkInclusive.Checked, grdDetail );
			JALRABEXUtility.calculateDetailA( dr, sCurrency1, nExchange1, dtpDate.Value );
			JALRABEXUtility.calculateDetailL( dr, sCurrency1, dtpDate.Value );

			CalculateTotal();
		}

		public void moveUpGridRow() {
			grdDetail.moveRowUp();
		}

		public void moveDownGridRow() {
			grdDetail.moveRowDown();
		}

		/// <summary>
		/// Reruns the row chain price, T, A, L with the header's current currency, rate and date,
		/// then refreshes the totals.
		/// </summary>
		public void RecalculateDetailRow( DataGridViewRow dr ) {
			string sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			decimal nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );

			JALRABEXUtility.calculateDetailPrice( dr, sCurrency );
			JALRABEXUtility.calculateDetailT( dr, sCurrency, chkInclusive.Checked, grdDetail );
			JALRABEXUtility.calculateDetailA( dr, sCurrency, nExchange, dtpDate.Value );
			JALRABEXUtility.calculateDetailL( dr, sCurrency, dtpDate.Value );

			CalculateTotal();
		}
		#endregion

		#region Calculation Utilities
		/// <summary>
		/// Rebuilds the totals grid. Column cTAmount shows the document currency. cAAmount shows
		/// only when the document currency differs from the company currency. cLAmount shows only
		/// for GST-registered companies when the GST currency differs from both. Example: a USD
		/// document, SGD company and SGD GST currency shows cAAmount but not cLAmount, and the
		/// title column becomes 200 wide.
		/// </summary>
		private void CalculateTotal() {
			grdTotal.Rows.Clear();

			grdTotal.Columns["cTAmount"].HeaderText = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			grdTotal.Columns["cTAmount"].DefaultCellStyle.Format = JALRABEXUtility.getDecimalFormat( JALRABEXCombobox.GetSelectedValueString( cboCurrency ) );

			string sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			string sField = JALRABEXUtility.getDecimalFormat( sCurrency );
			string sCurrencyA = CurrentAccess.sCompanyCurrency;
			string sCurrencyG = CurrentAccess.sCompanyGstCurrency;

			grdTotal.Columns["cAAmount"].Visible = sCurrency != sCurrencyA;
			if( CurrentAccess.isCompanyGstRegistered ) {
				if( sCurrency != sCurrencyG && sCurrencyA != sCurrencyG ) {
					grdTotal.Columns["cLAmount"].Visible = true;
				} else {
					grdTotal.Columns["cLAmount"].Visible = false;
				}
			} else {
				grdTotal.Columns["cLAmount"].Visible = false;
			}

			if( grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible )
				grdTotal.Columns["cTitle"].Width = 70;
			else if( !grdTotal.Columns["cAAmount"].Visible && grdTotal.Columns["cLAmount"].Visible )
				grdTotal.Columns["cTitle"].Width = 200;
			else if( grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible )
				grdTotal.Columns["cTitle"].Width = 200;
			else if( !grdTotal.Columns["cAAmount"].Visible && !grdTotal.Columns["cLAmount"].Visible )
				grdTotal.Columns["cTitle"].Width = 330;

			// The helper returns nine figures: amount, GST and total in transaction (0-2),
			// accounting (3-5) and local (6-8) terms. Amount and GST rows appear only for
			// GST-registered companies.
			var nTmp = JALRABEXUtility.caculateDetailTotal( grdDetail, true, CurrentAccess.isCompanyGstRegistered );

			int i;
			if( CurrentAccess.isCompanyGstRegistered ) {
				i = grdTotal.Rows.Add();
				grdTotal["cTitle", i].Value = "Amount :";
				grdTotal["cTAmount", i].Value = nTmp[0];
				grdTotal["cAAmount", i].Value = nTmp[3];
				grdTotal["cLAmount", i].Value = nTmp[6];

				i = grdTotal.Rows.Add();
				grdTotal["cTitle", i].Value = "GST :";
				grdTotal["cTAmount", i].Value = nTmp[1];
				grdTotal["cAAmount", i].Value = nTmp[4];
				grdTotal["cLAmount", i].Value = nTmp[7];
			}

			i = grdTotal.Rows.Add();
			grdTotal["cTitle", i].Value = "Total :";
			grdTotal["cTAmount", i].Value = nTmp[2];
			grdTotal["cAAmount", i].Value = nTmp[5];
			grdTotal["cLAmount", i].Value = nTmp[8];
		}
		#endregion

		#region Control Events
		/// <summary>
		/// Runs after the click has already flipped the checkbox. With real lines present (RowCount
		/// above 1 because of the new-entry row), the user must confirm. A "no" flips the box back
		/// without recalculating. With no lines, the new state stands and nothing is recalculated.
		/// </summary>
		private void chkInclusive_Click( object sender, System.EventArgs e ) {
			if( grdDetail.RowCount > 1 ) {
				if( JALRABEXMessageBox.MsgboxYesNo( "System Re-calculate GST?", "RE-CALCULATE" ) == false ) {
					chkInclusive.Checked = !chkInclusive.Checked;
					return;
				}
			} else {
				return;
			}

			var sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );

			foreach( DataGridViewRow dr in grdDetail.Rows ) {
				if( dr.IsNewRow ) continue;

				// The unit price is converted first, because price, discount and the T, A and L
				// amounts each build on it.
				JALRABEXUtility.calculateDetailUnitPrice( dr, chkInclusive.Checked );
				JALRABEXUtility.calculateDetailPrice( dr, sCurrency );
				JALRABEXUtility.calculateDetailDiscount( dr, chkInclusive.Checked, sCurrency );
				JALRABEXUtility.calculateDetailT( dr, sCurrency, chkInclusive.Checked, grdDetail );
				JALRABEXUtility.calculateDetailA( dr, sCurrency, JALRABEXConvert.ToDecimal( txtExchange.Text ), dtpDate.Value );
				JALRABEXUtility.calculateDetailL( dr, sCurrency, dtpDate.Value );
			}
			CalculateTotal();
		}

		/// <summary>
		/// The address list follows the partner even while the form is displaying. The defaults
		/// below (default address, inclusive flag, currency, term) apply only to a user's change.
		/// </summary>
		private void cboBP_SelectedIndexChanged( object sender, System.EventArgs e ) {
			string sBP = "";

			if( cboBP.SelectedIndex == -1 )
				JALRABEXLoadCombo.loadCboBPLocation( cboAddress, "" );
			else {
				sBP = JALRABEXCombobox.GetSelectedValueString( cboBP );
				JALRABEXLoadCombo.loadCboBPLocation( cboAddress, sBP );
				ucDocuProperties.refreshAddress( sBP );
			}

			if( FormDisplay == FormDisplayEnum.Yes ) return;

			if( cboBP.SelectedIndex != -1 ) {
				JALRABEXUtility.getBPDefaultLocation( cboAddress, sBP, true );
				ucDocuProperties.sAddr = JALRABEXCombobox.GetSelectedValueString( cboAddress );
			}

			chkInclusive.Checked = JALRABEXUtility.getBPInclusive( sBP, "C" );

			string sCurrency1 = JALRABEXUtility.getBPCurrency( sBP, "C" );
			// A partner with no currency leaves the currency empty, not the previous one.
			if( sCurrency1 != "" )
				JALRABEXCombobox.SetSelectedValue( cboCurrency, sCurrency1 );
			else
				JALRABEXCombobox.NullValue( cboCurrency );
			JALRABEXCombobox.SetSelectedValue( cboTerm, JALRABEXUtility.getBPTerms( sBP, "C" ) );

			// An open partner-info panel switches to the newly selected partner.
			if( chkBPInfo.Checked )
				showBPInfo( JALRABEXCombobox.GetSelectedValueString( cboBP ), "DN", BLdocu.sCDNum );
			else
				closeBPInfo();
		}

		/// <summary>
		/// Fills the term description and sets the due date from the document date and the chosen
		/// term; skipped while displaying.
		/// </summary>
		private void cboTerm_SelectedIndexChanged( object sender, System.EventArgs e ) {
			if( FormDisplay == FormDisplayEnum.Yes ) return;

			var sTerms = JALRABEXCombobox.GetSelectedValueString( cboTerm );
			txtTerms.Text = JALRABEXUtility.getPayTermName( sTerms );

			dtpDue.Value = JALRABEXUtility.getDueDate( dtpDate.Value, sTerms );
		}

		/// <summary>
		/// The rate box is disabled for the company currency even while displaying. A user's change
		/// loads the rate for the document date and then re-derives the A and L amounts only.
		/// </summary>
		private void cboCurrency_SelectedIndexChanged( object sender, System.EventArgs e ) {
			string sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );

			if( sCurrency == CurrentAccess.sCompanyCurrency )
				txtExchange.Enabled = false;
			else
				txtExchange.Enabled = true;

			if( FormDisplay == FormDisplayEnum.Yes || cboCurrency.SelectedIndex == -1 ) return;

			txtExchange.Text = JALRABEXUtility.getExchangeRate( sCurrency, dtpDate.Value ).ToString( "#,##0.######" );
			recalcualteDetail();
		}

		/// <summary>
		/// Selecting a terms entry replaces the whole remark with its value.
		/// </summary>
		private void cboTerms_SelectedIndexChanged( object sender, System.EventArgs e ) {
			txtRemark.Text = JALRABEXCombobox.GetSelectedValueString( cboTerms );
		}

		private void txtExchange_Enter( object sender, System.EventArgs e ) {
			txtExchange.Tag = txtExchange.Text;
		}

		/// <summary>
		/// Recalculates only when the numeric value differs from the one captured on Enter, so
		/// "1.0" after "1" does nothing.
		/// </summary>
		private void txtExchange_Leave( object sender, System.EventArgs e ) {
			decimal nOrigValue = JALRABEXConvert.ToDecimal( txtExchange.Tag.ToString() );
			decimal nNewValue = JALRABEXConvert.ToDecimal( txtExchange.Text.ToString() );

			if( nOrigValue == nNewValue ) return;

			recalcualteDetail();
		}

		/// <summary>
		/// The last grid row is skipped as the new-entry row. Only accounting and local amounts are
		/// redone, because a rate change leaves transaction amounts unchanged.
		/// </summary>
		private void recalcualteDetail() {
			var sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			foreach( DataGridViewRow dr in grdDetail.Rows ) {
				if( dr.Index >= grdDetail.RowCount - 1 ) continue;

				JALRABEXUtility.calculateDetailA( dr, sCurrency, JALRABEXConvert.ToDecimal( txtExchange.Text ), dtpDate.Value );
				JALRABEXUtility.calculateDetailL( dr, sCurrency, dtpDate.Value );
			}

			CalculateTotal();
		}

		protected override void OpenGLReport() {
			OpenGLReport( BLdocu.sCDNum );
		}

		private void dtpDate_Enter( object sender, System.EventArgs e ) {
			dtpDate.Tag = dtpDate.Value;
		}

		/// <summary>
		/// The value captured on Enter is compared, so the due date is recomputed from the term
		/// only when the date actually changed.
		/// </summary>
		private void dtpDate_Validated( object sender, System.EventArgs e ) {
			var oDate = JALRABEXConvert.ToDateTime( dtpDate.Tag );

			if( oDate != dtpDate.Value )
				dtpDue.Value = JALRABEXUtility.getDueDate( dtpDate.Value, JALRABEXCombobox.GetSelectedValueString( cboTerm ) );
		}

		/// <summary>
		/// Envelope printing needs a selected partner.
		/// </summary>
		protected override void printEnvelope() {
			var sBP = JALRABEXCombobox.GetSelectedValueString( cboBP );
			if( sBP == "" ) return;

			printEnvelope( sBP );
		}

		private void chkBPInfo_CheckedChanged( object sender, EventArgs e ) {
			if( chkBPInfo.Checked )
				showBPInfo( JALRABEXCombobox.GetSelectedValueString( cboBP ), "DN", BLdocu.sCDNum );
			else
				closeBPInfo();
		}

		/// <summary>
		/// Makes the totals grid display-only by putting its text editor into read-only mode
		/// whenever one opens.
		/// </summary>
		private void grdTotal_EditingControlShowing( object sender, DataGridViewEditingControlShowingEventArgs e ) {
			if( !(e.Control is System.Windows.Forms.TextBox) ) return;

			System.Windows.Forms.TextBox txt = e.Control as System.Windows.Forms.TextBox;
			txt.ReadOnly = true;
		}

		/// <summary>
		/// Double-clicking a UOM code cell of a row with an item opens the unit selector. OK writes
		/// the code and reprices the row through setDetailUOM.
		/// </summary>
		private void grdDetail_CellDoubleClick( object sender, DataGridViewCellEventArgs e ) {
			if( e.RowIndex < 0 || e.ColumnIndex < 0 ) return;

			string sItem = JALRABEXCombobox.GetSelectedValueString( grdDetail.Rows[e.RowIndex].Cells["DetailItem"] );
			string sColumnName = grdDetail.Columns[e.ColumnIndex].Name;

			if( sItem == "" ) return;

			if( sColumnName == "DetailUOMCode" ) {
				var frm = new frmUOMSelector( sItem );

				var res = frm.ShowDialog();
				if( res == DialogResult.OK ) {
					grdDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.sUOMCode;
					setDetailUOM( e.RowIndex );
				}
			}
		}

		/// <summary>
		/// On the UOM code cell of a row with an item, Insert opens the unit selector, and Delete
		/// clears the code. Either one then reprices through setDetailUOM.
		/// </summary>
		private void grdDetail_KeyDown( object sender, KeyEventArgs e ) {
			if( grdDetail.SelectedCells.Count == 0 ) return;
			var c = grdDetail.SelectedCells[0].ColumnIndex;
			var r = grdDetail.SelectedCells[0].RowIndex;

			var sItem = JALRABEXCombobox.GetSelectedValueString( grdDetail.Rows[r].Cells["DetailItem"] );
			if( sItem == "" ) return;

			if( grdDetail.Columns[c].Name == "DetailUOMCode" ) {
				if( e.KeyData == Keys.Insert ) {
					var frm = new frmUOMSelector( sItem );

					var res = frm.ShowDialog();
					if( res == DialogResult.OK ) {
						grdDetail.Rows[r].Cells[c].Value = frm.sUOMCode;
						setDetailUOM( r );
					}
				} else if( e.KeyData == Keys.Delete ) {
					grdDetail.Rows[r].Cells["DetailUOMCode"].Value = "";
					setDetailUOM( r );
				}
			}
		}

		/// <summary>
		/// Recalculates only when the helper reports that a unit was applied. The price is then
		/// re-formatted and the chain price, T, A, L runs, followed by the totals.
		/// </summary>
		private void setDetailUOM( int row ) {
			var sBP = JALRABEXCombobox.GetSelectedValueString( cboBP ) ?? "";
			var sCurrency = JALRABEXCombobox.GetSelectedValueString( cboCurrency );
			var nExchange = JALRABEXConvert.ToDecimal( txtExchange.Text );

			var bUOMSet = JALRABEXUtility.setDetailUOM( grdDetail.Rows[row] );
			if( !bUOMSet ) return;

			JALRABEXUtility.formatDetailCell( grdDetail.Rows[row].Cells["DetailPrice"] );
			JALRABEXUtility.calculateDetailPrice( grdDetail.Rows[row], sCurrency );
			JALRABEXUtility.calculateDetailT( grdDetail.Rows[row], sCurrency, chkInclusive.Checked, grdDetail );
			JALRABEXUtility.calculateDetailA( grdDetail.Rows[row], sCurrency, nExchange, dtpDate.Value );
			JALRABEXUtility.calculateDetailL( grdDetail.Rows[row], sCurrency, dtpDate.Value );

			CalculateTotal();
		}
		#endregion
	}
}
