/*
 * Shows a DataTable in a read-only grid, 500 rows at a time. Initialize sets the owner and the
 * columns. setDataSet keeps the first table and shows page 0. The buttons call ShowPage, which
 * clears the grid and copies in only that page's rows. A double-click on a document cell sends the
 * row's type and number to the owner to open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// A report grid shown a page of rows at a time. Initialize names the columns as
    /// "data column|grid column|header"; a double-click on the GLDocument column opens that
    /// document through the owner.
    /// </summary>
    public class ucGridPaging : UserControl
    {
        private const int iPageSize = 500;

        private ccDataGridView grdView;
        private Button btnFirst, btnPrev, btnNext, btnLast;
        private Label lblPage;
        private IFucGridPaging owner;
        private DataTable dtData;
        private int iPage;

        public ucGridPaging()
        {
            grdView = new ccDataGridView();
            grdView.Dock = DockStyle.Fill;
            grdView.AllowUserToAddRows = false;
            grdView.AllowUserToDeleteRows = false;
            grdView.ReadOnly = true;
            grdView.RowHeadersVisible = false;
            grdView.AutoGenerateColumns = false;
            grdView.CellDoubleClick += grdView_CellDoubleClick;

            Panel pnlPage = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            btnFirst = new Button { Text = "|<", Location = new Point(0, 2), Size = new Size(40, 25) };
            btnPrev = new Button { Text = "<", Location = new Point(42, 2), Size = new Size(40, 25) };
            lblPage = new Label { Location = new Point(86, 7), Size = new Size(120, 20), TextAlign = ContentAlignment.MiddleCenter };
            btnNext = new Button { Text = ">", Location = new Point(210, 2), Size = new Size(40, 25) };
            btnLast = new Button { Text = ">|", Location = new Point(252, 2), Size = new Size(40, 25) };
            btnFirst.Click += (s, e) => ShowPage(0);
            btnPrev.Click += (s, e) => ShowPage(iPage - 1);
            btnNext.Click += (s, e) => ShowPage(iPage + 1);
            btnLast.Click += (s, e) => ShowPage(PageCount - 1);
            pnlPage.Controls.AddRange(new Control[] { btnFirst, btnPrev, lblPage, btnNext, btnLast });

            Controls.Add(grdView);
            Controls.Add(pnlPage);
        }

        private int PageCount
        {
            // Rounds up: 1001 rows give (1001 + 499) / 500 = 3 pages; no table or no rows give 0.
            get { return dtData == null ? 0 : (dtData.Rows.Count + iPageSize - 1) / iPageSize; }
        }

        /// <summary>
        /// Each entry needs at least three '|'-separated parts, such as
        /// "docno|GLDocument|Document", or s[2] throws. Call this before setDataSet, since rows are
        /// copied only into columns that exist.
        /// </summary>
        public void Initialize(IFucGridPaging parent, string[] sColumns)
        {
            owner = parent;
            grdView.Columns.Clear();
            foreach (string sColumn in sColumns)
            {
                string[] s = sColumn.Split('|');
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = s[0].Trim();
                col.Name = s[1].Trim();
                col.HeaderText = s[2].Trim();
                grdView.Columns.Add(col);
            }
        }

        public void setDataSet(DataSet ds, string sFormName)
        {
            dtData = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            grdView.InitialiseGrid(sFormName);
            ShowPage(0);
        }

        private void ShowPage(int iNewPage)
        {
            grdView.Rows.Clear();
            // Clamping lets the buttons pass any page number without checks; with 0 pages Min
            // gives -1 and Max turns it back to 0.
            iPage = Math.Max(0, Math.Min(iNewPage, PageCount - 1));
            if (dtData != null)
            {
                // Page 2 of 1001 rows starts at 1000 and ends at Min(1001, 1500) = 1001, so it
                // shows one row.
                int iEnd = Math.Min(dtData.Rows.Count, (iPage + 1) * iPageSize);
                for (int i = iPage * iPageSize; i < iEnd; i++)
                {
                    int iRow = grdView.Rows.Add();
                    // Values are copied cell by cell rather than bound, so only this page's rows
                    // reach the grid; a grid column that names no table column stays empty.
                    foreach (DataGridViewColumn col in grdView.Columns)
                        if (dtData.Columns.Contains(col.DataPropertyName))
                            grdView.Rows[iRow].Cells[col.Index].Value = dtData.Rows[i][col.DataPropertyName];
                }
            }
            // An empty grid reads "0 / 0" rather than "1 / 0".
            lblPage.Text = (PageCount == 0 ? 0 : iPage + 1) + " / " + PageCount;
            btnFirst.Enabled = btnPrev.Enabled = iPage > 0;
            // With 0 pages both tests are false, so all four buttons are disabled.
            btnNext.Enabled = btnLast.Enabled = iPage < PageCount - 1;
        }

        private void grdView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row or column index -1 and is ignored.
            if (owner == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Only the column named GLDocument opens a document, and only when a GLDocuType column
            // gives the type.
            if (grdView.Columns[e.ColumnIndex].Name != "GLDocument" || !grdView.Columns.Contains("GLDocuType"))
                return;
            owner.CursorType(Cursors.WaitCursor);
            owner.openFormBase(Convert.ToString(grdView.Rows[e.RowIndex].Cells["GLDocuType"].Value),
                               Convert.ToString(grdView.Rows[e.RowIndex].Cells["GLDocument"].Value));
            owner.CursorType(Cursors.Default);
        }
    }
}
