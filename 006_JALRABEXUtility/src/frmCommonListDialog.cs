/*
 * Shows a caller-supplied DataTable as a pick list in a single-row-select grid and hands back the
 * chosen grid row. On Load the table's DefaultView is bound with its row filter cleared, and only
 * the Code and Description columns stay visible. For the type "Job" a quick-search box is added
 * that rewrites that same RowFilter as the user types. OK, or a double-click on a data row, stores
 * the grid's current row in ResultViewRow. The OK and Cancel buttons carry DialogResult values, so
 * a modal caller reads ResultViewRow after an OK result.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class frmCommonListDialog : ccForm
    {
        #region Property
        /// <summary>
        /// Held by reference, so the RowFilter set by a search stays on the caller's table's
        /// DefaultView after the dialog closes.
        /// </summary>
        private DataTable mPreviewTable;
        /// <summary>
        /// Gets or sets the preview data source table.
        /// </summary>
        /// <value>
        /// The preview data source table.
        /// </value>
        public DataTable PreviewTable
        {
            get { return mPreviewTable; }
            set { mPreviewTable = value; }
        }

        private string mType;
        /// <summary>
        /// Gets or sets the control type.
        /// </summary>
        /// <value>
        /// The control type.
        /// </value>
        public string Type
        {
            get { return mType; }
            set { mType = value; }
        }

        private DataGridViewRow mResultViewRow;
        /// <summary>
        /// Gets or sets the result view row.
        /// </summary>
        /// <value>
        /// The result view row.
        /// </value>
        public DataGridViewRow ResultViewRow
        {
            get { return mResultViewRow; }
            set { mResultViewRow = value; }
        }
        #endregion

        private ccDataGridView dgvView;
        private ccButton btnCancel;
        private ccButton btnOK;

        private IContainer components = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="frmCommonListDialog"/> class.
        /// </summary>
        public frmCommonListDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmCommonListDialog"/> class.
        /// </summary>
        /// <param name="aPreviewTable">A preview data source table.</param>
        /// <param name="aType">A control type.</param>
        public frmCommonListDialog(DataTable aPreviewTable, string aType)
        {
            InitializeComponent();

            // BindAndUpdateGridViewDisplay reads this table on Load, so with the parameterless
            // constructor PreviewTable must be set before the form is shown.
            mPreviewTable = aPreviewTable;
            Type = aType;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With FullRowSelect and MultiSelect off, CurrentRow is the highlighted row, or null
            // when the grid is empty; the form closes through the button's OK DialogResult, not
            // here.
            mResultViewRow = dgvView.CurrentRow;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void frmCommonListDialog_Load(object sender, EventArgs e)
        {
            BindAndUpdateGridViewDisplay();
            // Runs after binding because the grid only has columns once its DataSource is set, and
            // CreateFilterControl does nothing when there are no columns.
            CreateFilterControl();
        }

        private void BindAndUpdateGridViewDisplay()
        {
            BindingSource tSourceData = new BindingSource();
            // Clears any filter an earlier search left on the shared DefaultView, so the dialog
            // opens with every row.
            mPreviewTable.DefaultView.RowFilter = string.Empty;
            tSourceData.DataSource = mPreviewTable.DefaultView;
            dgvView.DataSource = tSourceData;

            // Only columns named exactly Code or Description stay visible, both read-only;
            // Description fills the leftover width. Hidden columns also drop out of the quick
            // search.
            foreach (DataGridViewColumn tColumn in dgvView.Columns)
            {
                tColumn.Visible = true;

                if (tColumn.Name == "Code")
                {
                    tColumn.ReadOnly = true;
                }
                else if (tColumn.Name == "Description")
                {
                    tColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    tColumn.ReadOnly = true;
                }
                else
                {
                    tColumn.Visible = false;
                }
            }

            dgvView.Refresh();
            dgvView.InitialiseGrid(this.Name);
        }

        private void CreateFilterControl()
        {
            if (dgvView.Columns.Count > 0)
            {
                if (mType == "Job")
                {
                    ccTextBox tCode = new ccTextBox();
                    // The box sits 3 pixels above the grid; a 20-pixel-high box lands at Y 3,
                    // since the grid starts at Y 26.
                    tCode.Location = new System.Drawing.Point(dgvView.Location.X, dgvView.Location.Y - tCode.Height - 3);
                    tCode.Width = dgvView.Width;
                    tCode.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))));
                    tCode.TextChanged += new System.EventHandler(l_CodeTextBox_TextChanged);
                    tCode.WaterMarkText = "[Quick Search]";
                    this.Controls.Add(tCode);
                    tCode.initilise();
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// Doubles each single quote and wraps each of [ ] * % in brackets, so the text matches
        /// literally inside a quoted LIKE pattern; for example, O'Neil 5% becomes O''Neil 5[%].
        /// </summary>
        private static string EscapeLikeValue(string aValue)
        {
            StringBuilder tBuilder = new StringBuilder(aValue.Length);
            foreach (char tChar in aValue)
            {
                if (tChar == '\'')
                    tBuilder.Append("''");
                else if (tChar == '[' || tChar == ']' || tChar == '*' || tChar == '%')
                    tBuilder.Append('[').Append(tChar).Append(']');
                else
                    tBuilder.Append(tChar);
            }
            return tBuilder.ToString();
        }

        private void l_CodeTextBox_TextChanged(object sender, EventArgs e)
        {
            string tDataViewFilter = string.Empty;

            ccTextBox tTextbox = (ccTextBox)sender;
            if (tTextbox.Text != string.Empty)
            {
                string tSearchText = EscapeLikeValue(tTextbox.Text);
                // Each visible column whose type is exactly DataGridViewTextBoxColumn gets one
                // LIKE clause, and the clauses are joined with OR; for ab with Code and
                // Description this gives Code LIKE '%ab%' OR Description LIKE '%ab%'.
                foreach (DataGridViewColumn tColumn in dgvView.Columns)
                {
                    if (tColumn.Visible)
                    {
                        if (tColumn.GetType() == typeof(DataGridViewTextBoxColumn))
                        {
                            if (tDataViewFilter == string.Empty)
                                tDataViewFilter = string.Format(" {0} LIKE '%{1}%' ", tColumn.Name, tSearchText);
                            else
                            {
                                tDataViewFilter += " OR ";
                                tDataViewFilter += string.Format(" {0} LIKE '%{1}%' ", tColumn.Name, tSearchText);
                            }
                        }
                    }
                }

                mPreviewTable.DefaultView.RowFilter = tDataViewFilter;
            }
            else
                mPreviewTable.DefaultView.RowFilter = string.Empty;
        }

        private void dgvView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means a header was double-clicked, which must not pick a row.
            if (e.RowIndex < 0)
                return;
            // PerformClick runs btnOK_Click and applies the button's OK DialogResult, so a
            // double-click behaves exactly like pressing OK.
            btnOK.PerformClick();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommonListDialog));
            this.dgvView = new JALRABEX.Utility.ccDataGridView();
            this.btnCancel = new JALRABEX.Utility.ccButton();
            this.btnOK = new JALRABEX.Utility.ccButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToResizeColumns = false;
            this.dgvView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.DataGridViewMode = JALRABEX.Utility.ccDataGridView.DataGridViewModeEnum.Lock;
            this.dgvView.Location = new System.Drawing.Point(0, 26);
            this.dgvView.MultiSelect = false;
            this.dgvView.Name = "dgvView";
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new System.Drawing.Size(784, 553);
            this.dgvView.TabIndex = 0;
            this.dgvView.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvView_CellDoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ImageDisabled = "";
            this.btnCancel.ImageMouseEnter = "";
            this.btnCancel.ImageMouseLeave = "";
            this.btnCancel.Location = new System.Drawing.Point(700, 580);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.ImageDisabled = "";
            this.btnOK.ImageMouseEnter = "";
            this.btnOK.ImageMouseLeave = "";
            this.btnOK.Location = new System.Drawing.Point(600, 580);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmCommonListDialog
            // 
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.dgvView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommonListDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCommonListDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
