/*
 * Shows a filterable list of business-partner locations and hands the rows the user picks to a
 * host through an IFSubSelection. Loading only prepares the buttons and the filter; the grid is
 * filled when Refresh runs populateGrid. populateGrid builds one SQL string from the radio buttons
 * and text boxes, fetches a DataTable and binds it to columns defined in the designer. Add passes
 * the grid's selected rows to the host. The form's Activated and Move events are forwarded to the
 * same host unless the public flags bActivate or bUserMove switch them off.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;


namespace JALRABEX.WinApp.frmUI
{
	public class frmBatchPrintEnvSelection : ccForm
	{
		#region Launch Parameters
		/// <summary>
		/// Host given to the constructor; it receives the selected rows and the forwarded Activated
		/// and Move notifications.
		/// </summary>
		private	IFSubSelection		ifSelect;
		#endregion
		#region Controls Declaration
		private ccButton btnAdd;
		private ccDataGridView grdContact;
		private ccButton btnRefresh;
		private GroupBox grpFilter;
		private ccTextBox txtAttn;
		private ccTextBox txtName;
		private ccTextBox txtCode;
		private Label lblAttn;
		private Label lblBP;
		private Label lblCode;
		private RadioButton radCustomer;
		private RadioButton radVendor;
		private RadioButton radBoth;
		private Label label3;
		private Label label2;
		private Label label1;
		private ccTextBox txtAddr;
		private ccTextBox txtLname;
		private ccTextBox txtLcode;
		private DataGridViewTextBoxColumn DetailId;
		private DataGridViewTextBoxColumn DtlCode;
		private DataGridViewTextBoxColumn DtlName;
		private DataGridViewTextBoxColumn DtlAttn;
		private DataGridViewTextBoxColumn DtlLocCode;
		private DataGridViewTextBoxColumn DtlLocName;
		private DataGridViewTextBoxColumn DtlAddr1;
		private DataGridViewTextBoxColumn DtlAddr2;
		private DataGridViewTextBoxColumn DtlAddr3;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Load
		/// <summary>
		/// Public switches a caller can change: while bUserMove is true Move events are forwarded,
		/// and while bActivate is true Activated events are not.
		/// </summary>
		public bool bUserMove = true;
		public bool bActivate = false;

		public frmBatchPrintEnvSelection(IFSubSelection ifContact)
		{
			InitializeComponent();
			ifSelect = ifContact;
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			btnRefresh.Initialise();
			btnAdd.Initialise();
			// The grid stays empty after loading; no query runs until Refresh is pressed.
			FormInit();
			this.Cursor = Cursors.Default;
		}
		
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		#endregion
		#region Form Initialisation
		private void FormInit()
		{
			DisplayString	= "Envelope Batch Print";
			
			//Initialise Datagrid
			grdContact.AutoGenerateColumns = false;

			//Initialise Filter
			radCustomer.Checked = true;
		}
		#endregion
		#region Data Access
		public void populateGrid()
		{
			string sSQLCmd;
			sSQLCmd =		"SELECT iBPLocation_id, bploc.sBPCode, sBPName,";
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "sBPLocationCode, sBPLocationName, sBPLocationAttn,";
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "sBPLocationAddr1, sBPLocationAddr2, sBPLocationAddr3";
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "FROM jalrabexBPLocation bploc";
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "LEFT OUTER JOIN jalrabexBP bp ON bploc.sBPCode = bp.sBPCode";
			// Each single quote in the company code is doubled so the code stays inside the SQL
			// string literal, for example O'K becomes O''K; a null code is treated as no text.
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "LEFT OUTER JOIN jalrabexBPInfo dtl ON bploc.sBPCode = dtl.sBPCode AND sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";
			// The info table is outer-joined only for the current company, so a location with no
			// info row for that company has null XML columns and is dropped by all three branches.
			if (radCustomer.Checked) sSQLCmd = sSQLCmd + System.Environment.NewLine + "WHERE sBPInfoCXml IS NOT NULL";
			else if (radVendor.Checked) sSQLCmd = sSQLCmd + System.Environment.NewLine + "WHERE sBPInfoVXml IS NOT NULL";
			else sSQLCmd = sSQLCmd + System.Environment.NewLine + "WHERE (sBPInfoCXml IS NOT NULL OR sBPInfoVXml IS NOT NULL)";

	
			
			// Each non-empty filter box appends one AND condition, so filling Code and Name adds
			// two conditions; empty boxes add nothing.
			if (txtCode.Text != "")
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND bploc.sBPCode LIKE '" + JALRABEXUtility.getSQLLikeString(txtCode.Text) + "'";
			if (txtName.Text != "")
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND sBPName LIKE '" + JALRABEXUtility.getSQLLikeString(txtName.Text) + "'";
			if (txtAttn.Text != "")
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND sBPLocationAttn LIKE '" + JALRABEXUtility.getSQLLikeString(txtAttn.Text) + "'";
			if (txtLcode.Text != "")
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND sBPLocationCode LIKE '" + JALRABEXUtility.getSQLLikeString(txtLcode.Text) + "'";
			if (txtLname.Text != "")
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND sBPLocationName LIKE '" + JALRABEXUtility.getSQLLikeString(txtLname.Text) + "'";
			if (txtAddr.Text != "")
			{
				// One address text is tried against all three address lines, with the ORs in
				// parentheses so they cannot bypass the earlier AND conditions.
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "AND (sBPLocationAddr1 LIKE '" + JALRABEXUtility.getSQLLikeString(txtAddr.Text) + "'";
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "OR sBPLocationAddr2 LIKE '" + JALRABEXUtility.getSQLLikeString(txtAddr.Text) + "'";
				sSQLCmd = sSQLCmd + System.Environment.NewLine + "OR sBPLocationAddr3 LIKE '" + JALRABEXUtility.getSQLLikeString(txtAddr.Text) + "')";
			}

			// Sorting by location id after name keeps several locations of the same partner
			// together and in a fixed order.
			sSQLCmd = sSQLCmd + System.Environment.NewLine + "ORDER BY sBPName, iBPLocation_id";



																
			DataTable	dt;
			dt = JALRABEXUtility.getDataTable(sSQLCmd, false);

			
			//Initialise Columns
			grdContact.Columns["DetailId"].DataPropertyName = "iBPLocation_id";
			// Each DataPropertyName must match a column name returned by the SELECT above; the
			// qualified bploc.sBPCode arrives as plain sBPCode. The hidden DetailId column carries
			// iBPLocation_id, so rows handed to the host by Add keep the location key.
			grdContact.Columns["DtlCode"].DataPropertyName = "sBPCode";
			grdContact.Columns["DtlName"].DataPropertyName = "sBPName";
			grdContact.Columns["DtlAttn"].DataPropertyName = "sBPLocationAttn";
            grdContact.Columns["DtlLocCode"].DataPropertyName = "sBPLocationCode";
            grdContact.Columns["DtlLocName"].DataPropertyName = "sBPLocationName";
            grdContact.Columns["DtlAddr1"].DataPropertyName = "sBPLocationAddr1";
            grdContact.Columns["DtlAddr2"].DataPropertyName = "sBPLocationAddr2";
            grdContact.Columns["DtlAddr3"].DataPropertyName = "sBPLocationAddr3";
			grdContact.DataSource = dt;
        }
		#endregion
		#region Controls
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			populateGrid();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// FullRowSelect makes every selection whole rows; with nothing selected the host gets
			// an empty collection, and the form stays open either way.
			ifSelect.add(grdContact.SelectedRows);
		}
		#endregion
		#region Sub-Form Interface
		private void frmBatchPrintChqSelection_Activated(object sender, System.EventArgs e)
		{
			// While bActivate is true, activation is not reported to the host.
			if (bActivate) return;
			ifSelect.SubForm_Activate();
		}

		private void frmBatchPrintChqSelection_Move(object sender, System.EventArgs e)
		{
			// While bUserMove is false, moves are not reported to the host.
			if (!bUserMove) return;
			ifSelect.SubForm_Move();
		}
		#endregion
		#region Windows Form Designer generated code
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchPrintEnvSelection));
			this.btnAdd = new ccButton();
			this.grdContact = new ccDataGridView();
			this.DetailId = new DataGridViewTextBoxColumn();
			this.DtlCode = new DataGridViewTextBoxColumn();
			this.DtlName = new DataGridViewTextBoxColumn();
			this.DtlAttn = new DataGridViewTextBoxColumn();
			this.DtlLocCode = new DataGridViewTextBoxColumn();
			this.DtlLocName = new DataGridViewTextBoxColumn();
			this.DtlAddr1 = new DataGridViewTextBoxColumn();
			this.DtlAddr2 = new DataGridViewTextBoxColumn();
			this.DtlAddr3 = new DataGridViewTextBoxColumn();
			this.btnRefresh = new ccButton();
			this.grpFilter = new GroupBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.txtAddr = new ccTextBox();
			this.txtLname = new ccTextBox();
			this.txtLcode = new ccTextBox();
			this.radCustomer = new RadioButton();
			this.radVendor = new RadioButton();
			this.radBoth = new RadioButton();
			this.txtAttn = new ccTextBox();
			this.txtName = new ccTextBox();
			this.txtCode = new ccTextBox();
			this.lblAttn = new Label();
			this.lblBP = new Label();
			this.lblCode = new Label();
			((System.ComponentModel.ISupportInitialize)(this.grdContact)).BeginInit();
			this.grpFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnAdd.Font = new Font("Tahoma", 9.75F);
			this.btnAdd.ImageDisabled = "";
			this.btnAdd.ImageMouseEnter = "";
			this.btnAdd.ImageMouseLeave = "";
			this.btnAdd.Location = new Point(442, 398);
			this.btnAdd.Margin = new Padding(3, 5, 3, 5);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(80, 80);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// grdContact
			// 
			this.grdContact.AllowUserToAddRows = false;
			this.grdContact.AllowUserToDeleteRows = false;
			this.grdContact.AllowUserToResizeColumns = false;
			this.grdContact.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdContact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdContact.Columns.AddRange(new DataGridViewColumn[] {
				this.DetailId,
				this.DtlCode,
				this.DtlName,
				this.DtlAttn,
				this.DtlLocCode,
				this.DtlLocName,
				this.DtlAddr1,
				this.DtlAddr2,
				this.DtlAddr3});
			this.grdContact.DataGridViewMode = ccDataGridView.DataGridViewModeEnum.Lock;
			this.grdContact.Location = new Point(12, 125);
			this.grdContact.Margin = new Padding(3, 4, 3, 4);
			this.grdContact.Name = "grdContact";
			this.grdContact.ReadOnly = true;
			this.grdContact.RowHeadersVisible = false;
			this.grdContact.RowHeadersWidth = 30;
			this.grdContact.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdContact.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grdContact.Size = new Size(510, 267);
			this.grdContact.TabIndex = 1;
			// 
			// DetailId
			// 
			this.DetailId.HeaderText = "Id";
			this.DetailId.Name = "DetailId";
			this.DetailId.ReadOnly = true;
			this.DetailId.Visible = false;
			// 
			// DtlCode
			// 
			this.DtlCode.HeaderText = "Code";
			this.DtlCode.Name = "DtlCode";
			this.DtlCode.ReadOnly = true;
			// 
			// DtlName
			// 
			this.DtlName.HeaderText = "Business Partner";
			this.DtlName.Name = "DtlName";
			this.DtlName.ReadOnly = true;
			// 
			// DtlAttn
			// 
			this.DtlAttn.HeaderText = "Attn";
			this.DtlAttn.Name = "DtlAttn";
			this.DtlAttn.ReadOnly = true;
			// 
			// DtlLocCode
			// 
			this.DtlLocCode.HeaderText = "Location Code";
			this.DtlLocCode.Name = "DtlLocCode";
			this.DtlLocCode.ReadOnly = true;
			// 
			// DtlLocName
			// 
			this.DtlLocName.HeaderText = "Location Name";
			this.DtlLocName.Name = "DtlLocName";
			this.DtlLocName.ReadOnly = true;
			// 
			// DtlAddr1
			// 
			this.DtlAddr1.HeaderText = "Address 1";
			this.DtlAddr1.Name = "DtlAddr1";
			this.DtlAddr1.ReadOnly = true;
			// 
			// DtlAddr2
			// 
			this.DtlAddr2.HeaderText = "Address 2";
			this.DtlAddr2.Name = "DtlAddr2";
			this.DtlAddr2.ReadOnly = true;
			// 
			// DtlAddr3
			// 
			this.DtlAddr3.HeaderText = "Address 3";
			this.DtlAddr3.Name = "DtlAddr3";
			this.DtlAddr3.ReadOnly = true;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnRefresh.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnRefresh.Font = new Font("Tahoma", 9.75F);
			this.btnRefresh.ImageDisabled = "";
			this.btnRefresh.ImageMouseEnter = "RefreshRO";
			this.btnRefresh.ImageMouseLeave = "Refresh";
			this.btnRefresh.Location = new Point(12, 401);
			this.btnRefresh.Margin = new Padding(3, 5, 3, 5);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new Size(80, 80);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// grpFilter
			// 
			this.grpFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.grpFilter.Controls.Add(this.label3);
			this.grpFilter.Controls.Add(this.label2);
			this.grpFilter.Controls.Add(this.label1);
			this.grpFilter.Controls.Add(this.txtAddr);
			this.grpFilter.Controls.Add(this.txtLname);
			this.grpFilter.Controls.Add(this.txtLcode);
			this.grpFilter.Controls.Add(this.radCustomer);
			this.grpFilter.Controls.Add(this.radVendor);
			this.grpFilter.Controls.Add(this.radBoth);
			this.grpFilter.Controls.Add(this.txtAttn);
			this.grpFilter.Controls.Add(this.txtName);
			this.grpFilter.Controls.Add(this.txtCode);
			this.grpFilter.Controls.Add(this.lblAttn);
			this.grpFilter.Controls.Add(this.lblBP);
			this.grpFilter.Controls.Add(this.lblCode);
			this.grpFilter.Font = new Font("Tahoma", 9.75F);
			this.grpFilter.Location = new Point(10, 10);
			this.grpFilter.Name = "grpFilter";
			this.grpFilter.Size = new Size(512, 108);
			this.grpFilter.TabIndex = 0;
			this.grpFilter.TabStop = false;
			this.grpFilter.Text = "Filter";
			// 
			// label3
			// 
			this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new Point(320, 80);
			this.label3.Name = "label3";
			this.label3.Size = new Size(70, 23);
			this.label3.TabIndex = 13;
			this.label3.Text = "Address";
			this.label3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new Point(320, 50);
			this.label2.Name = "label2";
			this.label2.Size = new Size(70, 23);
			this.label2.TabIndex = 11;
			this.label2.Text = "Loc. Name";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(320, 20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(70, 23);
			this.label1.TabIndex = 9;
			this.label1.Text = "Loc. Code";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtAddr
			// 
			this.txtAddr.Font = new Font("Tahoma", 9.75F);
			this.txtAddr.Location = new Point(394, 80);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.Size = new Size(112, 23);
			this.txtAddr.TabIndex = 14;
			this.txtAddr.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// txtLname
			// 
			this.txtLname.Font = new Font("Tahoma", 9.75F);
			this.txtLname.Location = new Point(394, 50);
			this.txtLname.Name = "txtLname";
			this.txtLname.Size = new Size(112, 23);
			this.txtLname.TabIndex = 12;
			this.txtLname.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// txtLcode
			// 
			this.txtLcode.Font = new Font("Tahoma", 9.75F);
			this.txtLcode.Location = new Point(394, 20);
			this.txtLcode.Name = "txtLcode";
			this.txtLcode.Size = new Size(112, 23);
			this.txtLcode.TabIndex = 10;
			this.txtLcode.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// radCustomer
			// 
			this.radCustomer.AutoSize = true;
			this.radCustomer.BackColor = Color.Transparent;
			this.radCustomer.Checked = true;
			this.radCustomer.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.radCustomer.Location = new Point(27, 23);
			this.radCustomer.Margin = new Padding(3, 4, 3, 4);
			this.radCustomer.Name = "radCustomer";
			this.radCustomer.Size = new Size(81, 20);
			this.radCustomer.TabIndex = 0;
			this.radCustomer.TabStop = true;
			this.radCustomer.Text = "Customer";
			this.radCustomer.UseVisualStyleBackColor = false;
			// 
			// radVendor
			// 
			this.radVendor.AutoSize = true;
			this.radVendor.BackColor = Color.Transparent;
			this.radVendor.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.radVendor.Location = new Point(27, 48);
			this.radVendor.Margin = new Padding(3, 4, 3, 4);
			this.radVendor.Name = "radVendor";
			this.radVendor.Size = new Size(67, 20);
			this.radVendor.TabIndex = 1;
			this.radVendor.Text = "Vendor";
			this.radVendor.UseVisualStyleBackColor = false;
			// 
			// radBoth
			// 
			this.radBoth.AutoSize = true;
			this.radBoth.BackColor = Color.Transparent;
			this.radBoth.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.radBoth.Location = new Point(27, 75);
			this.radBoth.Margin = new Padding(3, 4, 3, 4);
			this.radBoth.Name = "radBoth";
			this.radBoth.Size = new Size(40, 20);
			this.radBoth.TabIndex = 2;
			this.radBoth.Text = "All";
			this.radBoth.UseVisualStyleBackColor = false;
			// 
			// txtAttn
			// 
			this.txtAttn.Font = new Font("Tahoma", 9.75F);
			this.txtAttn.Location = new Point(200, 80);
			this.txtAttn.Name = "txtAttn";
			this.txtAttn.Size = new Size(112, 23);
			this.txtAttn.TabIndex = 8;
			this.txtAttn.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// txtName
			// 
			this.txtName.Font = new Font("Tahoma", 9.75F);
			this.txtName.Location = new Point(200, 50);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(112, 23);
			this.txtName.TabIndex = 6;
			this.txtName.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// txtCode
			// 
			this.txtCode.Font = new Font("Tahoma", 9.75F);
			this.txtCode.Location = new Point(200, 20);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new Size(112, 23);
			this.txtCode.TabIndex = 4;
			this.txtCode.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
			// 
			// lblAttn
			// 
			this.lblAttn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblAttn.BackColor = Color.Transparent;
			this.lblAttn.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblAttn.Location = new Point(140, 80);
			this.lblAttn.Name = "lblAttn";
			this.lblAttn.Size = new Size(55, 23);
			this.lblAttn.TabIndex = 7;
			this.lblAttn.Text = "Attn";
			this.lblAttn.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblBP
			// 
			this.lblBP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblBP.BackColor = Color.Transparent;
			this.lblBP.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblBP.Location = new Point(140, 50);
			this.lblBP.Name = "lblBP";
			this.lblBP.Size = new Size(55, 23);
			this.lblBP.TabIndex = 5;
			this.lblBP.Text = "Name";
			this.lblBP.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblCode
			// 
			this.lblCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblCode.BackColor = Color.Transparent;
			this.lblCode.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblCode.Location = new Point(140, 20);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new Size(55, 23);
			this.lblCode.TabIndex = 3;
			this.lblCode.Text = "Code";
			this.lblCode.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// frmBatchPrintEnvSelection
			// 
			this.AutoScaleDimensions = new SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(534, 492);
			this.ControlBox = false;
			this.Controls.Add(this.grpFilter);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.grdContact);
			this.Controls.Add(this.btnAdd);
			this.DoubleBuffered = true;
			this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBatchPrintEnvSelection";
			this.Text = "Contact Selection";
			this.Activated += new System.EventHandler(this.frmBatchPrintChqSelection_Activated);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Move += new System.EventHandler(this.frmBatchPrintChqSelection_Move);
			((System.ComponentModel.ISupportInitialize)(this.grdContact)).EndInit();
			this.grpFilter.ResumeLayout(false);
			this.grpFilter.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
