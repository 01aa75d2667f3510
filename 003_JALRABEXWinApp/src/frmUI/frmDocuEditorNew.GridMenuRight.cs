/*
 * Handles three context-menu actions on the report layout grid: inserting a column to the right of
 * the clicked column, switching user column reordering on and off, and reacting to row height
 * changes. Column insertion builds one ReportDataGridViewTextBox per row and stores it in the
 * cell's Tag. Unless the menu item reads "EmptyColumn", it then fills Header, Details and Footer
 * rows from PredefineColumns.xml, choosing the section by sType and mPaperSize.BodyColumns. Both
 * insertion paths then call ResetRowColumnIndex, record the insert on UnDoObject and resize the
 * grid. The handlers share the form's dgvView, mDGViewColIndex, mUnit and undo stacks, and expect
 * mDGViewColIndex to hold the column the menu was opened on.
 */
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.Utility.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Event Handling
        /// <summary>
        ///  MenuItem call back method for ReportDataGridView Column Insert Right Click Context Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemRight_Click(object sender, EventArgs e)
        {
            // One new column object is made per click, and it ends at index mDGViewColIndex + 1 in
            // both branches, so every later step addresses the new cells by that index.
            DataGridViewTextBoxColumn lMyNewColumn = new DataGridViewTextBoxColumn();
            // The clicked column keeps its index because the new column goes to its right, so
            // lPrevColIndex points at the left neighbour whose boxes supply the border style.
            // Example: with columns 0..3 and column 1 clicked, the new column becomes 2, old
            // columns 2 and 3 move to 3 and 4, and column 1 is the source.
            int lPrevColIndex = mDGViewColIndex;
            // The last-column case appends with Add; otherwise Insert places the column at
            // mDGViewColIndex + 1, and both branches then do the same per-row work.
            if (mDGViewColIndex == dgvView.Columns.Count - 1)
            {
                dgvView.Columns.Add(lMyNewColumn);
                List<ReportDataGridViewTextBox> listTextBoxes = new List<ReportDataGridViewTextBox>();
                foreach (DataGridViewRow lObjRow in dgvView.Rows)
                {
                    // A cell without its own style font gets a regular font in pixel units, built
                    // from the grid's font family and size; without it, reading the font family
                    // and size for the box below would fail on a null Style.Font.
                    if (lObjRow.Cells[mDGViewColIndex + 1].Style.Font == null)
                        dgvView[mDGViewColIndex + 1, lObjRow.Index].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                    ReportDataGridViewTextBox myNewTextBox = new ReportDataGridViewTextBox();
                    // A fresh box is used when the left neighbour's cell has no Tag, so the border
                    // copy below still has a BorderStyle to read, with whatever values the
                    // constructor gives it.
                    ReportDataGridViewTextBox prevTextBox = new ReportDataGridViewTextBox();
                    if (lObjRow.Cells[lPrevColIndex].Tag != null)
                    {
                        prevTextBox = (ReportDataGridViewTextBox)lObjRow.Cells[lPrevColIndex].Tag;
                    }
                    // As in the other branch, the size comes from the new column's own cell and is
                    // converted from pixels to centimetres.
                    myNewTextBox.Size = new SizeClass(mUnit.UnitConvertTo(lObjRow.Cells[mDGViewColIndex + 1].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(lObjRow.Cells[mDGViewColIndex + 1].Size.Height, UnitTypes.Px, UnitTypes.Cm).Value);
                    myNewTextBox.Font.FontFamily = lObjRow.Cells[mDGViewColIndex + 1].Style.Font.FontFamily.Name;
                    myNewTextBox.Font.FontSize = (decimal)lObjRow.Cells[mDGViewColIndex + 1].Style.Font.Size;
                    myNewTextBox.BorderStyle = new BorderStyleClass(prevTextBox.BorderStyle.Default, prevTextBox.BorderStyle.Left, prevTextBox.BorderStyle.Right, prevTextBox.BorderStyle.Top, prevTextBox.BorderStyle.Bottom);
                    // The box records its own cell position, and its ColumnIndex matches the
                    // inserted column.
                    myNewTextBox.RowIndex = lObjRow.Index;
                    myNewTextBox.ColumnIndex = mDGViewColIndex + 1;
                    // Tag holds the box model for the cell, and the template step below casts this
                    // Tag back to set Text and Padding; the cell Value starts empty, so an
                    // EmptyColumn insert shows blank cells.
                    lObjRow.Cells[mDGViewColIndex + 1].Tag = myNewTextBox;
                    lObjRow.Cells[mDGViewColIndex + 1].Value = string.Empty;
                    // listTextBoxes holds references to the same boxes, so text and padding set
                    // later by the template step are also seen through the list passed to the undo
                    // record.
                    listTextBoxes.Add(myNewTextBox);
                }
                // The menu item text has two roles: "EmptyColumn" skips the template, and any
                // other text is the Name of the Column element looked up in the XML.
                string Type =((MenuItem)sender).Text;
                if (Type != "EmptyColumn")
                {
                    XmlDocument xDoc = new XmlDocument();
                    // The template file is read from the XML folder under CurrentAccess.sBinPath
                    // on every click that is not EmptyColumn.
                    xDoc.Load(CurrentAccess.sBinPath + @"\XML\PredefineColumns.xml");
                    XmlNodeList clmnLst;
                    // For SOA documents, SOA1 is selected first, which also gives clmnLst a value
                    // for any BodyColumns other than the two listed. SOABALANCEAGE replaces it
                    // with SOA2, and SOAOUTSTANDAGE selects SOA1 again. JE uses the JE section,
                    // and every other sType uses DOC.
                    if (sType == "SOA")
                    { clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA1")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    if (mPaperSize.BodyColumns == "SOAOUTSTANDAGE")
                            clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA1")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    else if (mPaperSize.BodyColumns == "SOABALANCEAGE")
                            clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA2")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));

                    }
                    else if (sType == "JE")
                        clmnLst = ((XmlElement)xDoc.GetElementsByTagName("JE")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    else
                        clmnLst = ((XmlElement)xDoc.GetElementsByTagName("DOC")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    // Each section keeps its own counter, so the n-th row of a section reads the
                    // template Row whose Type is "Row" plus n. Example: rows tagged Header,
                    // Header, Details, Footer read Header/Row0, Header/Row1, Detail/Row0 and
                    // Footer/Row0.
                    int HeaderRowCount = 0, DetailRowCount = 0, FooterRowCount = 0;
                    foreach (DataGridViewRow lObjRow in dgvView.Rows)
                    {
                        // Rows with no Tag, or with a Tag other than the three section names, are
                        // skipped and advance no counter.
                        if (lObjRow.Tag != null)
                        {
                            if (lObjRow.Tag.ToString() == "Header")
                            {
                                // Only the first matching Column element and the first matching
                                // Row are used.
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Header", "Row" + HeaderRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    // The text goes to both the visible cell Value and the box's
                                    // Text so the grid and the box model agree. The padding of 5
                                    // left and 2 top is applied only to cells that received
                                    // template text.
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                // The counter advances even when the template has no entry for
                                // this row, so later rows stay matched by position rather than by
                                // the number of entries found.
                                HeaderRowCount++;
                            }
                            else if (lObjRow.Tag.ToString() == "Details")
                            {
                                // The grid tags detail rows "Details", while the template names
                                // them "Detail".
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Detail", "Row" + DetailRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                DetailRowCount++;
                            }
                            else if (lObjRow.Tag.ToString() == "Footer")
                            {
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Footer", "Row" + FooterRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                FooterRowCount++;
                            }
                        }


                    }

                }
               
                // Runs after the new cells and their boxes are complete and before the undo record
                // is made.
                ResetRowColumnIndex();
                // Pushes one undo level for this insert and empties the redo stack, since a new
                // edit ends any redo history.
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();
                // dgvView.Columns[mDGViewColIndex + 1] is the inserted column, recorded together
                // with its boxes so the insert can be undone.
                UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex + 1], listTextBoxes);
            }
            else
            {
                // Insert shifts every column from mDGViewColIndex + 1 onward one place to the
                // right, and the new cells at that index are then filled as in the last-column
                // branch.
                dgvView.Columns.Insert(mDGViewColIndex + 1, lMyNewColumn);
                List<ReportDataGridViewTextBox> listTextBoxes = new List<ReportDataGridViewTextBox>();
                foreach (DataGridViewRow lObjRow in dgvView.Rows)
                {
                    if (lObjRow.Cells[mDGViewColIndex + 1].Style.Font == null)
                        dgvView[mDGViewColIndex + 1, lObjRow.Index].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                    ReportDataGridViewTextBox myNewTextBox = new ReportDataGridViewTextBox();
                    ReportDataGridViewTextBox prevTextBox = new ReportDataGridViewTextBox();
                    if (lObjRow.Cells[lPrevColIndex].Tag != null)
                        prevTextBox = (ReportDataGridViewTextBox)lObjRow.Cells[lPrevColIndex].Tag;
                    // The box size is the new cell's pixel width and height converted to
                    // centimetres through mUnit.
                    myNewTextBox.Size = new SizeClass(mUnit.UnitConvertTo(lObjRow.Cells[mDGViewColIndex + 1].Size.Width, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(lObjRow.Cells[mDGViewColIndex + 1].Size.Height, UnitTypes.Px, UnitTypes.Cm).Value);
                    myNewTextBox.Font.FontFamily = lObjRow.Cells[mDGViewColIndex + 1].Style.Font.FontFamily.Name;
                    myNewTextBox.Font.FontSize = (decimal)lObjRow.Cells[mDGViewColIndex + 1].Style.Font.Size;
                    // A new BorderStyleClass is built from the previous box's values, so the two
                    // cells do not share one border object.
                    myNewTextBox.BorderStyle = new BorderStyleClass(prevTextBox.BorderStyle.Default, prevTextBox.BorderStyle.Left, prevTextBox.BorderStyle.Right, prevTextBox.BorderStyle.Top, prevTextBox.BorderStyle.Bottom);
                    myNewTextBox.RowIndex = lObjRow.Index;
                    myNewTextBox.ColumnIndex = mDGViewColIndex + 1;
                    lObjRow.Cells[mDGViewColIndex + 1].Tag = myNewTextBox;
                    lObjRow.Cells[mDGViewColIndex + 1].Value = string.Empty;
                    listTextBoxes.Add(myNewTextBox);
                }
                string Type = ((MenuItem)sender).Text;
                if (Type != "EmptyColumn")
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(CurrentAccess.sBinPath + @"\XML\PredefineColumns.xml");
                    XmlNodeList clmnLst;
                    // The section choice matches the last-column branch: SOA1 by default for SOA,
                    // SOA2 for SOABALANCEAGE, JE for JE, and DOC otherwise.
                    if (sType == "SOA")
                    {
                        clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA1")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                        if (mPaperSize.BodyColumns == "SOAOUTSTANDAGE")
                            clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA1")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                        else if (mPaperSize.BodyColumns == "SOABALANCEAGE")
                            clmnLst = ((XmlElement)xDoc.GetElementsByTagName("SOA2")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));

                    }
                    else if (sType == "JE")
                        clmnLst = ((XmlElement)xDoc.GetElementsByTagName("JE")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    else
                        clmnLst = ((XmlElement)xDoc.GetElementsByTagName("DOC")[0]).SelectNodes(string.Format("Column[@Name='{0}']", Type));
                    // Per-section counters map each tagged row to its RowN template entry, as in
                    // the other branch.
                    int HeaderRowCount = 0, DetailRowCount = 0, FooterRowCount = 0;
                    foreach (DataGridViewRow lObjRow in dgvView.Rows)
                    {
                        if (lObjRow.Tag != null)
                        {
                            if (lObjRow.Tag.ToString() == "Header")
                            {
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Header", "Row" + HeaderRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                HeaderRowCount++;
                            }
                            else if (lObjRow.Tag.ToString() == "Details")
                            {
                                // "Details" rows again map to template rows named "Detail".
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Detail", "Row" + DetailRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                DetailRowCount++;
                            }
                            else if (lObjRow.Tag.ToString() == "Footer")
                            {
                                XmlNodeList nlst = clmnLst[0].SelectNodes(string.Format("Row[@Name='{0}' and @Type='{1}']", "Footer", "Row" + FooterRowCount.ToString()));
                                if (nlst.Count > 0)
                                {
                                    lObjRow.Cells[mDGViewColIndex + 1].Value = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Text = nlst[0].InnerText;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Left = 5;
                                    ((ReportDataGridViewTextBox)lObjRow.Cells[mDGViewColIndex + 1].Tag).Padding.Top = 2;
                                }
                                FooterRowCount++;
                            }
                        }

                    }

                }
                // Renumbering, the undo level push, the redo clear and the column record run in
                // the same order as in the last-column branch.
                ResetRowColumnIndex();
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();
                UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex + 1], listTextBoxes);
            }
            // The grid size is recalculated once, after either branch.
            DataGridViewSizeChange(dgvView);
        }

        /// <summary>
        ///  MenuItem call back method for ReportDataGridView Column Reorder Click Context Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuReOrderColumn_Click(object sender, EventArgs e)
        {
            // The menu item's own caption serves as the mode flag: "ReOrder Columns" turns
            // reordering on and "Cancel ReOrder Columns" turns it off; any other caption leaves
            // the grid unchanged.
            if (dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text == "ReOrder Columns")
            {
                // Headers must be visible for the user to drag columns, and every column is set to
                // NotSortable so a header click does not sort rows in this mode.
                dgvView.ColumnHeadersVisible = true;
                foreach (DataGridViewColumn column in dgvView.Columns)
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvView.AllowUserToOrderColumns = true;
                dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "Cancel ReOrder Columns";
            }
            else if (dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text == "Cancel ReOrder Columns")
            {
                // Leaving the mode hides the headers and blocks dragging, but SortMode stays
                // NotSortable and any column order the user already dragged into place is kept.
                dgvView.ColumnHeadersVisible = false;
                dgvView.AllowUserToOrderColumns = false;
                dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "ReOrder Columns";
            }

        }

        /// <summary>
        /// ReportDataGridView Row Height Changed callback method for Datagridview Size Setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mDataGridView_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // Sizing runs on every row height change, whatever caused it.
            DataGridSizing();
            // The row's properties are rebound only while mIsMouseMoveDataGridSize is set, using
            // the index of the row whose height changed.
            if (mIsMouseMoveDataGridSize)
                BindPropertyByDataGridViewRow(dgvView, e.Row.Index);
        }
        #endregion
    }
}
