/*
 * Builds one of two statement-of-account body layouts, chosen by name, into the shared mDataTable
 * and shows it in dgvView. Each layout has a header row of labels, a detail row of field
 * expressions, a footer row of totals and a blank fourth row. After binding, every grid cell gets
 * a ReportDataGridViewTextBox in its Tag holding its text, size, font and padding.
 * ChangeDataGridViewHeightWidth and BindDataGridViewByProperty then run over the tagged cells. An
 * unmatched name skips both layouts and only re-runs that final sizing and binding over what the
 * grid already holds.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Data;
using System.Drawing;
using JALRABEX.WinApp;
using JALRABEX.BusinessLayer;

#endregion

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// aBodyName is compared by exact, case-sensitive string equality, so any other spelling or
        /// casing falls through to the final loop without rebuilding the grid.
        /// </summary>
        private void CreateSOABody(string aBodyName)
        {
            if (aBodyName == "SOAOUTSTANDAGE")
            {
                // This branch empties and reuses the existing mDataTable object, unlike the
                // balance branch, which replaces it.
                mDataTable.Columns.Clear();
                mDataTable.Rows.Clear();
                mDataTable.Clear();
                // Six unnamed columns, which DataTable names Column1 to Column6; the switch below
                // gives widths to indices 0 to 5 only.
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();

                // Row 0 holds the header labels, with column 0 left empty in every row.
                mDataTable.Rows.Add(string.Empty, "Date", "Document", "Amount Invoice", "Amount Paid", "Balance Amount");
                // Row 1 holds the bracketed field expressions as plain cell text; nothing here
                // evaluates them.
                mDataTable.Rows.Add(string.Empty, "=Format([Date],\"dd/MM/yyyy\")", "=[Document Info]", "=Format([Invoice],[Currency Format])", "=Format([Paid],[Currency Format])", "=Format([Outstand],[Currency Format])");
                mDataTable.Rows.Add(string.Empty, string.Empty, "Total :", "=Format(Sum([Invoice]),[Currency Format])", "=Format(Sum([Paid]),[Currency Format])","=Format(Sum([Outstand]),[Currency Format])");
                // An empty value array adds a fourth row whose cells are all DBNull; it gets a
                // cell object below but no band tag, font or padding.
                mDataTable.Rows.Add(new object[] { });

                var BindingSource1 = new BindingSource { DataSource = mDataTable };
                // The grid is unbound and its rows and columns cleared before rebinding, so the
                // columns are rebuilt from the new table rather than mixed with the previous
                // layout.
                dgvView.DataSource = null;
                dgvView.Rows.Clear();
                dgvView.Columns.Clear();
                dgvView.DataSource = BindingSource1;
                // These tags and indices assume the rows were added in the order header, details,
                // footer above.
                dgvView.Rows[0].Tag = "Header";
                dgvView.Rows[1].Tag = "Details";
                // The details and footer rows cannot be resized by the user; the header row keeps
                // the grid's default.
                dgvView.Rows[1].Resizable = DataGridViewTriState.False;
                dgvView.Rows[2].Tag = "Footer";
                dgvView.Rows[2].Resizable = DataGridViewTriState.False;

                foreach (DataGridViewRow Row in dgvView.Rows)
                {
                    // Every cell is 5.63 high. Widths by column index sum to 189.43 (10.05 + 29.9
                    // + 53.97 + 32.01 + 32.01 + 31.49). MyWidth is reset only once per row, so a
                    // seventh column would reuse the width of column 5.
                    decimal MyWidth = 0;
                    var Height = new decimal(5.63);
                    foreach (DataGridViewColumn Column in dgvView.Columns)
                    {
                        switch (Column.Index)
                        {
                            case 0:
                                MyWidth = new decimal(10.05);
                                break;
                            case 1:
                                MyWidth = new decimal(29.9);
                                break;
                            case 2:
                                MyWidth = new decimal(53.97);
                                break;
                            case 3:
                                MyWidth = new decimal(32.01);
                                break;
                            case 4:
                                MyWidth = new decimal(32.01);
                                break;
                            case 5:
                                MyWidth = new decimal(31.49);
                                break;
                        }
                        var MyCell = new ReportDataGridViewTextBox();
                        // Appending string.Empty turns a DBNull or null value into an empty
                        // string, so the blank fourth row gets empty text.
                        MyCell.Text = Row.Cells[Column.Index].Value + string.Empty;
                        MyCell.Size = new SizeClass(MyWidth, Height);
                        MyCell.ColumnIndex = Column.Index;
                        MyCell.RowIndex = Row.Index;
                        // Only rows 0 to 2 get font and padding: a 9.75 Tahoma header with a solid
                        // border, an 8-point detail row and a bold 8-point footer.
                        if (Row.Index == 0)
                        {
                            MyCell.Font = new FontClass("Tahoma", new decimal(9.75), FontStyleEnum.Normal, FontWeightEnum.Normal, TextDecorationEnum.None);
                            MyCell.BorderStyle = new BorderStyleClass("Solid", "", "", "", "");
                            MyCell.Padding = new PaddingClass(5, 0, 0, 0);
                        }
                        else if (Row.Index == 1)
                        {
                            MyCell.Font = new FontClass("Tahoma", 8, FontStyleEnum.Normal, FontWeightEnum.Normal, TextDecorationEnum.None);
                            MyCell.Padding = new PaddingClass(5, 0, 2, 0);
                        }
                        else if (Row.Index == 2)
                        {
                            MyCell.Font = new FontClass("Tahoma", 8, FontStyleEnum.Normal, FontWeightEnum.Bold, TextDecorationEnum.None);
                            MyCell.Padding = new PaddingClass(5, 0, 2, 0);
                        }
                        // The cell object is kept in the cell's Tag, where the final loop reads it
                        // back.
                        Row.Cells[Column.Index].Tag = MyCell;
                    }
                }
            }
            else if (aBodyName == "SOABALANCEAGE")
            {
                // mIsLoadPaint is false only while the old table is cleared and swapped for a new
                // one, and it is set back to true before any columns are added.
                mIsLoadPaint = false;
                mDataTable.Columns.Clear();
                mDataTable.Rows.Clear();
                // Replacing the field means this branch builds on a fresh table object, while the
                // outstanding-age branch keeps the old one.
                mDataTable = new DataTable();
                mIsLoadPaint = true;
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();
                mDataTable.Columns.Add();

                mDataTable.Rows.Add(string.Empty, "Date", "Document", "Debit", "Credit", "Balance");
                mDataTable.Rows.Add(string.Empty, "=Format([Date],\"dd/MM/yyyy\")", "=[Document Info]", "=Format([Debit], [Currency Format]  )", "=Format([Credit], [Currency Format])", "=Format([Balance], [Currency Format])");
                // The footer puts its label in column 4 and the carried-forward figure, the sum of
                // Debit minus Credit, in column 5, leaving columns 0 to 3 empty.
                mDataTable.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty, "Balance C  /F :", "=Format(Sum([Debit] - [Credit]), [Currency Format])");
                mDataTable.Rows.Add(new object[] { });

                var BindingSource1 = new BindingSource { DataSource = mDataTable };
                dgvView.DataSource = null;
                dgvView.Rows.Clear();
                dgvView.Columns.Clear();
                dgvView.DataSource = BindingSource1;
                dgvView.Rows[0].Tag = "Header";
                dgvView.Rows[1].Tag = "Details";
                dgvView.Rows[1].Resizable = DataGridViewTriState.False;
                dgvView.Rows[2].Tag = "Footer";
                dgvView.Rows[2].Resizable = DataGridViewTriState.False;


                // This sizing and styling loop repeats the one in the other branch, so a width or
                // font change made in one branch does not reach the other.
                foreach (DataGridViewRow Row in dgvView.Rows)
                {
                    decimal MyWidth = 0;
                    var Height = new decimal(5.63);
                    foreach (DataGridViewColumn Column in dgvView.Columns)
                    {
                        switch (Column.Index)
                        {
                            case 0:
                                MyWidth = new decimal(10.05);
                                break;
                            case 1:
                                MyWidth = new decimal(29.9);
                                break;
                            case 2:
                                MyWidth = new decimal(53.97);
                                break;
                            case 3:
                                MyWidth = new decimal(32.01);
                                break;
                            case 4:
                                MyWidth = new decimal(32.01);
                                break;
                            case 5:
                                MyWidth = new decimal(31.49);
                                break;
                        }
                        var MyCell = new ReportDataGridViewTextBox();
                        MyCell.Text = Row.Cells[Column.Index].Value + string.Empty;
                        MyCell.Size = new SizeClass(MyWidth, Height);
                        MyCell.ColumnIndex = Column.Index;
                        MyCell.RowIndex = Row.Index;
                        if (Row.Index == 0)
                        {
                            MyCell.Font = new FontClass("Tahoma", new decimal(9.75), FontStyleEnum.Normal, FontWeightEnum.Normal, TextDecorationEnum.None);
                            MyCell.BorderStyle = new BorderStyleClass("Solid", "", "", "", "");
                            MyCell.Padding = new PaddingClass(5, 0, 0, 0);
                        }
                        else if (Row.Index == 1)
                        {
                            MyCell.Font = new FontClass("Tahoma", 8, FontStyleEnum.Normal, FontWeightEnum.Normal, TextDecorationEnum.None);
                            MyCell.Padding = new PaddingClass(5, 0, 2, 0);
                        }
                        else if (Row.Index == 2)
                        {
                            MyCell.Font = new FontClass("Tahoma", 8, FontStyleEnum.Normal, FontWeightEnum.Bold, TextDecorationEnum.None);
                            MyCell.Padding = new PaddingClass(5, 0, 2, 0);
                        }
                        Row.Cells[Column.Index].Tag = MyCell;
                    }
                }
            }

            // Runs after either branch, or alone when the name matched neither, and works on the
            // current grid rows and columns.
            ChangeDataGridViewHeightWidth();
            foreach (DataGridViewRow MyRow in dgvView.Rows)
            {
                foreach (DataGridViewColumn MyColumn in dgvView.Columns)
                {
                    // Cells with no Tag are skipped, for example grid cells that were never built
                    // by either branch.
                    if (dgvView[MyColumn.Index, MyRow.Index].Tag != null)
                    {
                        // The cast expects every non-null Tag to be a ReportDataGridViewTextBox,
                        // as both branches store.
                        BindDataGridViewByProperty((ReportDataGridViewTextBox)dgvView[MyColumn.Index, MyRow.Index].Tag);
                    }
                }
            }
        }

    }
}
