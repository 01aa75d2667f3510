/*
 * Handles the context-menu commands of the report body grid: inserting blank rows before or after
 * the selected row, deleting rows, columns and groups, toggling column reordering, and wrapping a
 * section in a new group. Each row's Tag holds its section ("Header", "Footer", "Details" or a
 * "GroupHeader"/"GroupFooter" tag), and each cell's Tag holds a ReportDataGridViewTextBox.
 * Handlers act at mDGViewRowIndex or mDGViewColIndex on mBodyDataTable and dgvView. The insert
 * handlers and the row and column delete handlers record each change through UnDoObject.
 * mnuParentGroup_Click moves mDGViewRowIndex, reuses the insert handlers and retags their new rows
 * at positions found by the two FindRowIndex helpers.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /////<summary> Click event of inside before menu item.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuItemBefore_Click(object sender, EventArgs e)
        {
            // Inserts a blank row at the selected index, inside the selected row's section. The
            // tag is read before the insert because afterwards that index holds the new row, and
            // the old row, now one lower, keeps its own tag. The selected row must have a Tag,
            // since ToString is called on it. The new row is read back from dgvView at the same
            // index, so the grid is expected to list mBodyDataTable's rows in the same order.
            string aRowTag = string.Empty;
            aRowTag = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();
            DataRow aNewRow = this.mBodyDataTable.NewRow();
            this.mBodyDataTable.Rows.InsertAt(aNewRow, this.mDGViewRowIndex);
            // The new row gets the copied tag, so it joins the section of the row it pushed down.
            // For example, inserting above a "Details" row yields another "Details" row.
            this.dgvView.Rows[this.mDGViewRowIndex].Tag = aRowTag;
            List<ReportDataGridViewTextBox> aNewCellList = new List<ReportDataGridViewTextBox>();
            // A new command starts here: one entry goes on the undo level stack and any pending
            // redo steps are dropped, because they no longer follow from the current state.
            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();

            //// Adding new row
            //// by default all cell value is empty
            foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
            {
                // The FontFamily and Size reads below need a font on the cell. A cell without one
                // is given the grid's font family and size, in regular style and pixel units.
                if (this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font == null)
                {
                    this.dgvView[aColumn.Index, this.mDGViewRowIndex].Style.Font = new Font(this.dgvView.Font.FontFamily, (float)this.dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                }

                // Each column gets a fresh ReportDataGridViewTextBox. It takes its size from the
                // grid cell, passed through mUnit in pixel units, and its font from the cell; it
                // is then stored on the cell's Tag and collected for the undo record.
                ReportDataGridViewTextBox aCell = new ReportDataGridViewTextBox();
                aCell.Size = new SizeClass(this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Px).Value,
                    this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Px).Value);
                aCell.Font.FontFamily = this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font.FontFamily.Name;
                aCell.Font.FontSize = (decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font.Size;
                aCell.ColumnIndex = aColumn.Index;
                aCell.RowIndex = mDGViewRowIndex;
                this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Tag = aCell;
                this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Value = string.Empty;
                aNewCellList.Add(aCell);
                this.ChangeDisplayByDataGridViewText(aCell);
            }

            ResetRowColumnIndex();

            #region -- UnDo Redo Related --
            // The undo entry keeps the DataRow, its index, the boxes created above and the copied
            // tag, so this insert can be reversed as one step.
            UnDoObject.InsertInUnDoRedoForDataGridRowInsert(this.dgvView, this.mBodyDataTable, aNewRow, this.mDGViewRowIndex, aNewCellList, aRowTag);
            #endregion

            // ShowGroupTreeList is called last, once the inserted row and its final tag are in
            // place.
            this.ShowGroupTreeList();
        }

        /////<summary> Click event of outside before menu item.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuItemOutsideBefore_Click(object sender, EventArgs e)
        {
            // Inserts a blank row at the selected index, tagged for the block outside and above
            // the selected row's section. Within a block it copies the block's tag; at the start
            // of a block it looks for the header of the group that encloses that block. A selected
            // row with a null Tag is ignored entirely. The branches below choose the tag by where
            // the selected row sits: alone, first, last or in between.
            if (this.dgvView.Rows[this.mDGViewRowIndex].Tag != null)
            {
                string aRowTag = string.Empty;

                // A grid with a single row gets a plain "Header" row.
                if (this.mDGViewRowIndex == 0 && this.mDGViewRowIndex == this.dgvView.Rows.Count - 1)
                {
                    aRowTag = "Header";
                }
                else if (this.mDGViewRowIndex == 0)
                {
                    // Group tags start with "GroupHeader" or "GroupFooter", both 11 characters
                    // long, followed by a two-character group number at index 11. At the top, the
                    // row below decides: if it is a group row, the new row becomes that group's
                    // header by replacing the first 11 characters with "GroupHeader". For example,
                    // "GroupFooter05Details__GExpressA" becomes "GroupHeader05Details__GExpressA";
                    // otherwise the new row is a plain "Header".
                    if (this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag.ToString().Contains("Group"))
                    {
                        aRowTag = "GroupHeader" + this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag.ToString().Substring(11, this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag.ToString().Length - 11);
                    }
                    else
                    {
                        aRowTag = "Header";
                    }
                }
                else if (this.mDGViewRowIndex == this.dgvView.Rows.Count - 1)
                {
                    // At the bottom, the selected row's own tag is turned into a group header tag
                    // the same way, or yields "Header" when it is not a group row.
                    if (this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString().Contains("Group"))
                    {
                        aRowTag = "GroupHeader" + this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString().Substring(11, this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString().Length - 11);
                    }
                    else
                    {
                        aRowTag = "Header";
                    }
                }
                else if (this.mDGViewRowIndex != 0 && this.mDGViewRowIndex != this.dgvView.Rows.Count - 1)
                {
                    // In the middle, a tag equal to the previous row's means the selected row is
                    // not the first of its block, so the new row simply joins that block.
                    string aPreviousRowTag = this.dgvView.Rows[this.mDGViewRowIndex - 1].Tag.ToString();
                    if (this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString() == aPreviousRowTag)
                    {
                        aRowTag = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();
                    }
                    else
                    {
                        // Otherwise the selected row opens its block. The value to look for is its
                        // group number (characters 11–12), or the whole tag for a plain section
                        // such as "Details".
                        string aGroupNumber = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();
                        string aCurrentPointGroupNumber;

                        if (aGroupNumber.Contains("Group"))
                        {
                            aCurrentPointGroupNumber = aGroupNumber.Substring(11, 2);
                        }
                        else
                        {
                            aCurrentPointGroupNumber = aGroupNumber;
                        }

                        bool aIsExistGroupHeader = false;
                        int aHeaderCount = 0;
                        // Every row is scanned, and each must have a Tag. A group row matches when
                        // its text from index 13 up to the first "__" equals that value;
                        // mnuParentGroup_Click fills that field with what a new group was created
                        // around. For "GroupHeader07Details__GExpressA", "__" is at index 20, so
                        // the field is the 7 characters "Details". The loop never breaks, so the
                        // matching row nearest the bottom sets the tag. "Header" rows are counted
                        // for the fallback.
                        for (int i = 0; i <= this.dgvView.Rows.Count - 1; i++)
                        {
                            string aRowTagNext = this.dgvView.Rows[i].Tag.ToString();

                            if (aRowTagNext.Contains("Group"))
                            {
                                if (aRowTagNext.Substring(13, aRowTagNext.IndexOf("__") - 13) == aCurrentPointGroupNumber)
                                {
                                    aIsExistGroupHeader = true;
                                    aRowTag = "GroupHeader" + aRowTagNext.Substring(11, aRowTagNext.Length - 11);
                                }
                            }
                            else if (aRowTagNext == "Header")
                            {
                                aHeaderCount++;
                            }
                        }

                        // When no enclosing group is found, the new row becomes "Header" if any
                        // header row exists, and "Details" otherwise.
                        if (!aIsExistGroupHeader && aHeaderCount > 0)
                        {
                            aRowTag = "Header";
                        }
                        else if (!aIsExistGroupHeader)
                        {
                            aRowTag = "Details";
                        }
                    }
                }

                // The row is inserted at the selected index, pushing the selected row down, and
                // its chosen tag is set before the cells are built.
                DataRow aNewRow = this.mBodyDataTable.NewRow();
                this.mBodyDataTable.Rows.InsertAt(aNewRow, this.mDGViewRowIndex);
                this.dgvView.Rows[this.mDGViewRowIndex].Tag = aRowTag;

                List<ReportDataGridViewTextBox> aNewCellList = new List<ReportDataGridViewTextBox>();
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();

                //// Adding new row
                //// by default all cell value is empty
                foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
                {
                    if (this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font == null)
                    {
                        this.dgvView[aColumn.Index, this.mDGViewRowIndex].Style.Font = new Font(this.dgvView.Font.FontFamily, (float)this.dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                    }

                    ReportDataGridViewTextBox aCell = new ReportDataGridViewTextBox();
                    aCell.Size = new SizeClass(this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Px).Value,
                        this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Px).Value);
                    aCell.Font.FontFamily = this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font.FontFamily.Name;
                    aCell.Font.FontSize = (decimal)this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Style.Font.Size;
                    aCell.ColumnIndex = aColumn.Index;
                    aCell.RowIndex = mDGViewRowIndex + 1;
                    this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Tag = aCell;
                    this.dgvView.Rows[this.mDGViewRowIndex].Cells[aColumn.Index].Value = string.Empty;
                    aNewCellList.Add(aCell);
                    this.ChangeDisplayByDataGridViewText(aCell);
                }

                #region -- UnDo Redo Related --
                // The undo entry uses the selected index, where the new row now sits, together
                // with the chosen tag.
                UnDoObject.InsertInUnDoRedoForDataGridRowInsert(this.dgvView, this.mBodyDataTable, aNewRow, this.mDGViewRowIndex, aNewCellList, aRowTag);
                #endregion

                ResetRowColumnIndex();
                this.ShowGroupTreeList();
            }
        }

        /////<summary> Click event of inside after menu item.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuItemAfter_Click(object sender, EventArgs e)
        {
            // Inserts a blank row directly below the selected row and copies its tag, so the new
            // row joins the same section. A selected row without a Tag gets a message pointing to
            // 'Before' instead, and no row is added.
            if (this.dgvView.Rows[this.mDGViewRowIndex].Tag != null)
            {
                string aRowTag = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();

                DataRow aNewRow = this.mBodyDataTable.NewRow();
                // The index is checked against the table's row count. On a 5-row table, index 4 is
                // refused with the message, while index 3 inserts a new row at 4.
                if (this.mDGViewRowIndex == this.mBodyDataTable.Rows.Count - 1)
                {
                    MessageBox.Show("Please add row by using 'Before' instead of 'After'", "Adding Row", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // From here on, every read uses index + 1, the new row's position;
                    // mDGViewRowIndex still points at the selected row.
                    this.mBodyDataTable.Rows.InsertAt(aNewRow, this.mDGViewRowIndex + 1);
                    this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag = aRowTag;
                    List<ReportDataGridViewTextBox> aNewCellList = new List<ReportDataGridViewTextBox>();
                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();

                    //// Adding new row
                    //// by default all cell value is empty
                    foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
                    {
                        if (this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font == null)
                        {
                            this.dgvView[aColumn.Index, this.mDGViewRowIndex + 1].Style.Font = new Font(this.dgvView.Font.FontFamily, (float)this.dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                        }

                        ReportDataGridViewTextBox aCell = new ReportDataGridViewTextBox();
                        aCell.Size = new SizeClass(this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Px).Value,
                            this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Px).Value);
                        aCell.Font.FontFamily = this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font.FontFamily.Name;
                        aCell.Font.FontSize = (decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font.Size;
                        aCell.ColumnIndex = aColumn.Index;
                        aCell.RowIndex = mDGViewRowIndex + 1;
                        this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Tag = aCell;
                        this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Value = string.Empty;
                        aNewCellList.Add(aCell);
                        this.ChangeDisplayByDataGridViewText(aCell);
                    }

                    this.ResetRowColumnIndex();

                    #region -- UnDo Redo Related --
                    // The undo entry uses index + 1, the index of the inserted row.
                    UnDoObject.InsertInUnDoRedoForDataGridRowInsert(this.dgvView, this.mBodyDataTable, aNewRow, this.mDGViewRowIndex + 1, aNewCellList, aRowTag);
                    #endregion
                }

                // Also runs after the refusal message for the last row.
                this.ShowGroupTreeList();
            }
            else
            {
                MessageBox.Show("Please add row by using 'Before' instead of 'After'", "Adding Row", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /////<summary> Click event of outside after menu item.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuItemOutsideAfter_Click(object sender, EventArgs e)
        {
            // Inserts a blank row directly below the selected row, tagged for the block that
            // follows or encloses the selected row's section from below. It mirrors
            // mnuItemOutsideBefore_Click, with footers in place of headers. A selected row with a
            // null Tag is ignored.
            if (this.dgvView.Rows[this.mDGViewRowIndex].Tag != null)
            {
                string aRowTag = string.Empty;
                // A lone row, or the last row, gets a plain "Footer" row beneath it.
                if (this.mDGViewRowIndex == 0 && this.mDGViewRowIndex == this.dgvView.Rows.Count - 1)
                {
                    aRowTag = "Footer";
                }
                else if (this.mDGViewRowIndex == 0)
                {
                    // At the top, the next row's tag is copied unchanged, so the new row joins the
                    // block it pushes down.
                    aRowTag = this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag.ToString();
                }
                else if (this.mDGViewRowIndex == this.dgvView.Rows.Count - 1)
                {
                    aRowTag = "Footer";
                }
                else if (this.mDGViewRowIndex != 0 && this.mDGViewRowIndex != this.dgvView.Rows.Count - 1)
                {
                    // In the middle, a tag equal to the next row's means the selected row is not
                    // the last of its block, so the new row stays in that block.
                    string aNextRowTag = this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag.ToString();
                    if (this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString() == aNextRowTag)
                    {
                        aRowTag = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();
                    }
                    else
                    {
                        // Otherwise the selected row closes its block. Its group number, or its
                        // whole plain tag, is the value an enclosing group's field from index 13
                        // would hold.
                        string aGroupNumber = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();
                        string aCurrentPointGroupNumber;

                        if (aGroupNumber.Contains("Group"))
                        {
                            aCurrentPointGroupNumber = aGroupNumber.Substring(11, 2);
                        }
                        else
                        {
                            aCurrentPointGroupNumber = aGroupNumber;
                        }

                        bool aIsExistGroupFooter = false;
                        int aFooterCount = 0;
                        // Scanning runs from the last row upward without breaking, so the matching
                        // row nearest the top sets the tag. The tag is rewritten as "GroupFooter"
                        // followed by the rest of that row's tag from index 11. "Footer" rows are
                        // counted for the fallback.
                        for (int i = this.dgvView.Rows.Count - 1; i >= 0; i--)
                        {
                            string aRowTagNext = this.dgvView.Rows[i].Tag.ToString();
                            if (aRowTagNext.Contains("Group"))
                            {
                                if (aRowTagNext.Substring(13, aRowTagNext.IndexOf("__") - 13) == aCurrentPointGroupNumber)
                                {
                                    aIsExistGroupFooter = true;
                                    aRowTag = "GroupFooter" + aRowTagNext.Substring(11, aRowTagNext.Length - 11);
                                }
                            }
                            else if (aRowTagNext == "Footer")
                            {
                                aFooterCount++;
                            }
                        }

                        // When no enclosing group is found, the new row becomes "Footer" if any
                        // footer row exists, and "Details" otherwise.
                        if (!aIsExistGroupFooter && aFooterCount > 0)
                        {
                            aRowTag = "Footer";
                        }
                        else if (!aIsExistGroupFooter)
                        {
                            aRowTag = "Details";
                        }
                    }
                }

                DataRow aNewRow = this.mBodyDataTable.NewRow();
                // The row is inserted at index + 1, so the selected row keeps its position; every
                // read below uses index + 1.
                this.mBodyDataTable.Rows.InsertAt(aNewRow, this.mDGViewRowIndex + 1);
                this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag = aRowTag;
                List<ReportDataGridViewTextBox> aNewCellList = new List<ReportDataGridViewTextBox>();
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();

                //// Adding new row
                //// by default all cell value is empty
                foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
                {
                    if (this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font == null)
                    {
                        this.dgvView[aColumn.Index, this.mDGViewRowIndex + 1].Style.Font = new Font(this.dgvView.Font.FontFamily, (float)this.dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
                    }

                    ReportDataGridViewTextBox aCell = new ReportDataGridViewTextBox();
                    aCell.Size = new SizeClass(this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Size.Width, UnitTypes.Px, UnitTypes.Px).Value,
                        this.mUnit.UnitConvertTo((decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Size.Height, UnitTypes.Px, UnitTypes.Px).Value);
                    aCell.Font.FontFamily = this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font.FontFamily.Name;
                    aCell.Font.FontSize = (decimal)this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Style.Font.Size;
                    aCell.ColumnIndex = aColumn.Index;
                    aCell.RowIndex = mDGViewRowIndex + 1;
                    this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Tag = aCell;
                    this.dgvView.Rows[this.mDGViewRowIndex + 1].Cells[aColumn.Index].Value = string.Empty;
                    aNewCellList.Add(aCell);
                    this.ChangeDisplayByDataGridViewText(aCell);
                }

                ResetRowColumnIndex();

                #region -- UnDo Redo Related --
                UnDoObject.InsertInUnDoRedoForDataGridRowInsert(this.dgvView, this.mBodyDataTable, aNewRow, this.mDGViewRowIndex + 1, aNewCellList, aRowTag);
                #endregion

                this.ShowGroupTreeList();
            }
        }

        /////<summary> Delete column.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuDeleteColumn_Click(object sender, EventArgs e)
        {
            // Removes the selected column after a Yes/No confirmation. It refuses when the column
            // is the grid's only one, so the body keeps at least one column.
            if (this.dgvView.Columns.Count > 1)
            {
                // The prompt names the column by the value of its cell in the first row.
                if (MessageBox.Show("Are you sure want to delete " + this.dgvView.Rows[0].Cells[this.mDGViewColIndex].Value + " column?", "Deleting Column!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();

                    // The box of every cell in the column that has one is gathered. The undo entry
                    // is written before RemoveAt, while the column and its cells are still in the
                    // grid.
                    List<ReportDataGridViewTextBox> aDeleteReortTextBoxList = new List<ReportDataGridViewTextBox>();
                    foreach (DataGridViewRow aRow in this.dgvView.Rows)
                    {
                        if (aRow.Cells[this.mDGViewColIndex].Tag != null)
                        {
                            aDeleteReortTextBoxList.Add((ReportDataGridViewTextBox)aRow.Cells[this.mDGViewColIndex].Tag);
                        }
                    }

                    #region -- UnDo Redo Related --
                    UnDoObject.InsertInUnDoRedoForDataGridColumnDelete(this.dgvView, this.dgvView.Columns[this.mDGViewColIndex], aDeleteReortTextBoxList);
                    #endregion

                    this.dgvView.Columns.RemoveAt(this.mDGViewColIndex);
                    this.ResetRowColumnIndex();
                    // The selection moves one column to the left. Deleting column 0 leaves it at
                    // -1.
                    this.mDGViewColIndex--;
                }
            }
            else
            {
                MessageBox.Show("This column cannot remove. Report body must have at least one column!", "Error in deleting column!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /////<summary> Delete group.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuDeleteGroup_Click(object sender, EventArgs e)
        {
            // Removes the selected group's header and footer rows from dgvView after confirmation.
            // Both index lists are built from the selected row's tag before the prompt, so they
            // describe the grid as it was at that point. The selected row must have a Tag.
            List<int> aHeaderRowIndexList = new List<int>();
            List<int> aFooterRowIndexList = new List<int>();
            string aCurrentTagGroup = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();

            aHeaderRowIndexList = GetHeaderRowIndexList(aCurrentTagGroup);
            aFooterRowIndexList = GetFooterRowIndexList(aCurrentTagGroup);

            if (MessageBox.Show("Are you sure want to delete this group", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Each removal shifts later rows up by one, so the running count of removed rows
                // is subtracted from each index. This holds while the lists are ascending and
                // header rows come before footer rows. For example, headers [2, 3] and footer [10]
                // remove rows 2, 2 and 8.
                int aRowCountAfterGroupHeaderChange = 0;
                foreach (int aHeaderRowIndex in aHeaderRowIndexList)
                {
                    this.dgvView.Rows.RemoveAt(aHeaderRowIndex - aRowCountAfterGroupHeaderChange);
                    aRowCountAfterGroupHeaderChange++;
                }

                // The count carries over from the header loop, because the header removals have
                // already shifted the footer rows up.
                foreach (int aFooterRowIndex in aFooterRowIndexList)
                {
                    this.dgvView.Rows.RemoveAt(aFooterRowIndex - aRowCountAfterGroupHeaderChange);
                    aRowCountAfterGroupHeaderChange++;
                }

                this.ShowGroupTreeList();
            }
        }

        /////<summary> Delete row.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuDeleteRow_Click(object sender, EventArgs e)
        {
            // Deletes the selected row after confirmation. A row without a Tag is refused as a
            // system row.
            if (this.dgvView.Rows[this.mDGViewRowIndex].Tag != null)
            {
                // Counts the rows whose tag equals the selected row's tag, which gives the size of
                // its section; rows with a null Tag are skipped.
                int aNumberOfRowWithCurrentBlock = 0;
                foreach (DataGridViewRow aRow in this.dgvView.Rows)
                {
                    if (aRow.Tag != null)
                    {
                        if (aRow.Tag.ToString() == this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString())
                        {
                            aNumberOfRowWithCurrentBlock++;
                        }
                    }
                }

                // Deletion is allowed when the section has another row, when the row is a
                // "Footer", or when it is any group row. A lone "Header" or "Details" row is
                // refused, so each of those sections keeps at least one row. With two "Details"
                // rows the count is 2 and either may be deleted; with one, deletion is refused.
                if ((aNumberOfRowWithCurrentBlock > 1 || this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString() == "Footer") || this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString().Contains("Group"))
                {
                    if (MessageBox.Show("Are you sure want to delete " + this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString() + " Row?", "Deleting Row!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        #region -- UnDo Redo Related --
                        UnDoObject._UndocommandLevels.Push(1);
                        UnDoObject._RedocommandLevels.Clear();
                        #endregion

                        // The boxes from the row's cells are gathered for the undo record.
                        List<ReportDataGridViewTextBox> aDeleteReortTextBoxList = new List<ReportDataGridViewTextBox>();

                        foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
                        {
                            if (this.dgvView[aColumn.Index, this.mDGViewRowIndex].Tag != null)
                            {
                                aDeleteReortTextBoxList.Add((ReportDataGridViewTextBox)this.dgvView[aColumn.Index, this.mDGViewRowIndex].Tag);
                            }
                        }

                        #region -- UnDo Redo Related --
                        // The undo entry takes mBodyDataTable's row at the same index as the grid
                        // row, relying on the two staying aligned. It is written before RemoveAt,
                        // while the row still exists.
                        UnDoObject.InsertInUnDoRedoForDataGridRowDelete(this.dgvView, this.mBodyDataTable, this.mBodyDataTable.Rows[this.mDGViewRowIndex], this.mDGViewRowIndex, aDeleteReortTextBoxList, this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString());
                        #endregion

                        this.dgvView.Rows.RemoveAt(this.mDGViewRowIndex);
                        this.ResetRowColumnIndex();
                        this.ShowGroupTreeList();
                    }
                }
                else
                {
                    MessageBox.Show("This row cannot remove. Report body must have at least one row for " + this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString() + " !", "Error in deleting Row!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("The system row cannot remove!", "Error in deleting Row!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /////<summary> Re-order column.
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuReOrderColumn_Click(object sender, EventArgs e)
        {
            // Toggles drag-reordering of columns, using the menu item's own caption as the state.
            // Only the two exact captions are handled; any other text does nothing.
            if (this.dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text == "ReOrder Columns")
            {
                // Column headers are what the user drags to reorder, so they are shown. Making
                // every column NotSortable keeps a header click from sorting the rows.
                this.dgvView.ColumnHeadersVisible = true;
                foreach (DataGridViewColumn aColumn in this.dgvView.Columns)
                {
                    aColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                this.dgvView.AllowUserToOrderColumns = true;
                this.dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "Cancel ReOrder Columns";
            }
            else if (this.dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text == "Cancel ReOrder Columns")
            {
                // Headers are hidden and dragging is turned off again; the columns are left
                // NotSortable.
                this.dgvView.ColumnHeadersVisible = false;
                this.dgvView.AllowUserToOrderColumns = false;
                this.dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "ReOrder Columns";
            }
        }

        /////<summary> Add parent group by using groupHeader and groupFooter
        /////</summary>
        //// <param name="sender">sender provides automatically</param>
        //// <param name="e">e provides automatically</param>
        private void mnuParentGroup_Click(object sender, EventArgs e)
        {
            // Wraps the selected row's section in a new group, with a GroupHeader row above it and
            // a GroupFooter row below it. The rows are inserted through mnuItemBefore_Click and
            // mnuItemAfter_Click and then retagged, so each insert records its own undo entry.
            // mListValue supplies the data fields offered in the dialog; when it is empty, a
            // message is shown instead.
            if (mListValue.Count > 0)
            {
                // Header and footer both start checked and enabled in the dialog; the flags are
                // read back after OK, so the user may turn either one off.
                frmRptSysGroup aFormGroup = new frmRptSysGroup();
                aFormGroup.ListValue = mListValue;
                aFormGroup.IsAddGroupHeader = true;
                aFormGroup.IsAddGroupFooter = true;
                aFormGroup.GroupFooterCheckEnable = true;
                aFormGroup.GroupHeaderCheckEnable = true;
                if (aFormGroup.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(aFormGroup.SelectedValue))
                    {
                        // aRowAdded counts the rows inserted above the selection, so later indices
                        // can follow the rows that moved down.
                        int aRowAdded = 0;

                        string aGroupNumber = GetNewGroupNumber();
                        string aGroupColor = GetNewGroupColor();
                        string aGroupItemList = string.Empty;
                        // SelectedValue is split on "__", square brackets are dropped, and each
                        // item is prefixed with "__GExpress". For example, "[A]__[B]" gives
                        // "__GExpressA__GExpressB".
                        string[] aGroupItemArray = aFormGroup.SelectedValue.Split(new string[] { "__" }, StringSplitOptions.None);
                        foreach (string aGroupItem in aGroupItemArray)
                        {
                            aGroupItemList += "__GExpress" + aGroupItem.Replace("[", string.Empty).Replace("]", string.Empty);
                        }

                        string aCurrentTagGroup = string.Empty;
                        // aCurrentTagGroup is the value placed after the new group number in the
                        // new tags. It is "Details" for a detail row, the two-character group
                        // number for a group row, and empty for any other row such as "Header".
                        // Selecting "GroupHeader07Details__GExpressA" gives "07", so the new
                        // header tag is "GroupHeader", the new number, "07", the expressions, then
                        // "__GColor" and the color.
                        string aCurrentRowTag = this.dgvView.Rows[this.mDGViewRowIndex].Tag.ToString();

                        if (aCurrentRowTag == "Details")
                        {
                            aCurrentTagGroup = "Details";
                        }
                        else if (aCurrentRowTag.Contains("Group"))
                        {
                            aCurrentTagGroup = aCurrentRowTag.Substring(11, 2);
                        }

                        bool aIsHeaderUpdate = false;
                        if (aFormGroup.IsAddGroupHeader)
                        {
                            // aNextHeaderIndex is where the new header goes. aCurrentHeaderIndex
                            // is the first group header whose characters 13–14 equal the selected
                            // group, meaning a group that already encloses it.
                            int aNextHeaderIndex = FindRowIndexByGroupNumber(aCurrentTagGroup, "Header", this.mDGViewRowIndex);
                            int aCurrentHeaderIndex = FindRowIndexByTagGroup(aCurrentTagGroup, "Header");
                            if (aNextHeaderIndex >= 0)
                            {
                                if (aCurrentHeaderIndex >= 0)
                                {
                                    // The enclosing group is made to wrap the new group instead:
                                    // characters 13–14 of its tag are replaced with the new
                                    // number. For new number "09", "GroupHeader0507__X" becomes
                                    // "GroupHeader0509__X".
                                    string aTag = this.dgvView.Rows[aCurrentHeaderIndex].Tag.ToString();
                                    aTag = aTag.Substring(0, 13) + aGroupNumber + aTag.Substring(15, aTag.Length - 15);
                                    this.dgvView.Rows[aCurrentHeaderIndex].Tag = aTag;
                                }

                                // mnuItemBefore_Click inserts at mDGViewRowIndex, so the index is
                                // moved to the insertion point first. The tag it copies onto the
                                // new row is then overwritten with the group header tag, leaving
                                // the selection on the new header.
                                this.mDGViewRowIndex = aNextHeaderIndex;
                                this.mnuItemBefore_Click(null, null);
                                this.dgvView.Rows[this.mDGViewRowIndex].Tag = "GroupHeader" + aGroupNumber + aCurrentTagGroup + aGroupItemList + "__GColor" + aGroupColor;
                                aRowAdded = aRowAdded + 1;
                                // This flag is set whenever a header position was found, and it
                                // makes the footer step skip renumbering an enclosing footer.
                                aIsHeaderUpdate = true;
                            }
                            else
                            {
                                // With no header position found, the header is inserted at the
                                // selected row itself, pushing that row down by one.
                                this.mnuItemBefore_Click(null, null);
                                this.dgvView.Rows[this.mDGViewRowIndex].Tag = "GroupHeader" + aGroupNumber + aCurrentTagGroup + aGroupItemList + "__GColor" + aGroupColor;
                                aRowAdded = aRowAdded + 1;
                            }
                        }

                        if (aFormGroup.IsAddGroupFooter)
                        {
                            // The footer search starts aRowAdded rows lower, because the header
                            // insert pushed the starting row down. For example, a header inserted
                            // at 4 moves the old row 4 to 5, so the search starts from 5.
                            int aNextFooterIndex = FindRowIndexByGroupNumber(aCurrentTagGroup, "Footer", this.mDGViewRowIndex + aRowAdded);
                            int aCurrentFooterIndex = FindRowIndexByTagGroup(aCurrentTagGroup, "Footer");
                            if (aNextFooterIndex >= 0)
                            {
                                if (aCurrentFooterIndex >= 0 && !aIsHeaderUpdate)
                                {
                                    string aTag = this.dgvView.Rows[aCurrentFooterIndex].Tag.ToString();
                                    // The same renumbering of characters 13–14 is applied to the
                                    // enclosing group's footer tag.
                                    aTag = aTag.Substring(0, 13) + aGroupNumber + aTag.Substring(15, aTag.Length - 15);
                                    this.dgvView.Rows[aCurrentFooterIndex].Tag = aTag;
                                }

                                this.mDGViewRowIndex = aNextFooterIndex;
                                // mnuItemAfter_Click inserts at mDGViewRowIndex + 1, so that row's
                                // tag is the one overwritten with the group footer tag.
                                this.mnuItemAfter_Click(null, null);
                                this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag = "GroupFooter" + aGroupNumber + aCurrentTagGroup + aGroupItemList + "__GColor" + aGroupColor;
                            }
                            else
                            {
                                // Without a footer position, the footer goes directly after the
                                // selected row's shifted position.
                                this.mDGViewRowIndex = this.mDGViewRowIndex + aRowAdded;
                                this.mnuItemAfter_Click(null, null);
                                this.dgvView.Rows[this.mDGViewRowIndex + 1].Tag = "GroupFooter" + aGroupNumber + aCurrentTagGroup + aGroupItemList + "__GColor" + aGroupColor;
                            }
                        }

                        this.ShowGroupTreeList();
                    }
                }
            }
            else
            {
                MessageBox.Show("There is no data fields list to do grouping.\nPlease create query first to create data fields list.", "Grouping", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /////<summary> Find row index by group number.
        /////</summary>
        //// <param name="aCurrentTagGroup">aCurrentTagGroup Type is string</param>
        //// <param name="aType">aType Type is Header or Footer</param>
        //// <param name="aCurrentRowIndex">aCurrentRowIndex Type is int</param>
        //// <returns>
        ////   It return int.
        //// </returns>
        private int FindRowIndexByGroupNumber(string aCurrentTagGroup, string aType, int aCurrentRowIndex)
        {
            // Finds where a new group header (forward scan) or footer (backward scan) belongs,
            // returning -1 when no row qualifies. The scan stops at the first row that is either
            // "Details" or the group row numbered aCurrentTagGroup (characters 11–12); reaching
            // the group row first returns its index. Each row scanned must have a Tag. For
            // example, with aCurrentTagGroup "07" and rows Header, "GroupHeader07Details__...",
            // Details, the forward scan returns 1.
            int aRowIndex = -1;
            if (aType == "Header")
            {
                foreach (DataGridViewRow aRow in this.dgvView.Rows)
                {
                    string aTagGroup = aRow.Tag.ToString();
                    if (aTagGroup == "Details")
                    {
                        aRowIndex = aRow.Index;

                        // When a "Details" row is reached first, the row at aCurrentRowIndex
                        // decides. A "Details" row there returns aCurrentRowIndex itself, and any
                        // other non-group tag keeps the Details row's index.
                        string aGroupTag = this.dgvView.Rows[aCurrentRowIndex].Tag.ToString();

                        if (aGroupTag == "Details")
                        {
                            aRowIndex = aCurrentRowIndex;
                        }
                        else if (aGroupTag.Contains("Group"))
                        {
                            // For a group row, characters 13–14 name the group it was created
                            // around. The first row numbered with that value is located, and the
                            // search repeats from there with that number; if no such row exists,
                            // the Details row's index stands.
                            string aGroupNumber = aGroupTag.Substring(13, 2);
                            int aNewCurrentRowIndex = -1;
                            foreach (DataGridViewRow aRowChild in this.dgvView.Rows)
                            {
                                string aGroupTagChild = aRowChild.Tag.ToString();
                                if (aGroupTagChild.Contains("Group"))
                                {
                                    if (aGroupTagChild.Substring(11, 2) == aGroupNumber)
                                    {
                                        aNewCurrentRowIndex = aRowChild.Index;
                                        break;
                                    }
                                }
                            }
                            if (aNewCurrentRowIndex >= 0)
                            {
                                aRowIndex = FindRowIndexByGroupNumber(aGroupNumber, aType, aNewCurrentRowIndex);
                            }
                        }
                        // Stops at the first "Details" row, whatever the recursion returned.
                        break;
                    }
                    else if (aTagGroup.Contains("Group"))
                    {
                        if (aTagGroup.Substring(11, 2) == aCurrentTagGroup)
                        {
                            aRowIndex = aRow.Index;
                            break;
                        }
                    }
                }
            }
            else if (aType == "Footer")
            {
                // Footer search: the same rules as the header search, but scanning from the last
                // row upward, so the stopping row is the lowest qualifying one.
                for (int i = this.dgvView.Rows.Count - 1; i >= 0; i--)
                {
                    string aTagGroup = this.dgvView.Rows[i].Tag.ToString();

                    if (aTagGroup == "Details")
                    {
                        aRowIndex = i;

                        // Same decision as for headers: a "Details" row at aCurrentRowIndex
                        // returns that index, while a group row there moves the search to the
                        // group it encloses.
                        string aGroupTag = this.dgvView.Rows[aCurrentRowIndex].Tag.ToString();

                        if (aGroupTag == "Details")
                        {
                            aRowIndex = aCurrentRowIndex;
                        }
                        else if (aGroupTag.Contains("Group"))
                        {
                            string aGroupNumber = aGroupTag.Substring(13, 2);

                            int aNewCurrentRowIndex = -1;
                            foreach (DataGridViewRow aRowChild in this.dgvView.Rows)
                            {
                                string aGroupTagChild = aRowChild.Tag.ToString();

                                if (aGroupTagChild.Contains("Group"))
                                {
                                    if (aGroupTagChild.Substring(11, 2) == aGroupNumber)
                                    {
                                        aNewCurrentRowIndex = aRowChild.Index;
                                        break;
                                    }
                                }
                            }
                            if (aNewCurrentRowIndex >= 0)
                            {
                                aRowIndex = FindRowIndexByGroupNumber(aGroupNumber, aType, aNewCurrentRowIndex);
                            }
                        }
                        break;
                    }
                    else if (aTagGroup.Contains("Group"))
                    {
                        if (aTagGroup.Substring(11, 2) == aCurrentTagGroup)
                        {
                            aRowIndex = i;
                            break;
                        }
                    }
                }
            }

            return aRowIndex;
        }

        /////<summary> Find row index by tag group.
        /////</summary>
        //// <param name="aCurrentTagGroup">aCurrentTagGroup Type is string</param>
        //// <param name="aType">aType Type is header or Footer</param>
        //// <returns>
        ////   It return int.
        //// </returns>
        private int FindRowIndexByTagGroup(string aCurrentTagGroup, string aType)
        {
            // Finds the group row whose characters 13–14 equal aCurrentTagGroup: the first such
            // row from the top for "Header", or from the bottom for "Footer". It returns -1 when
            // none matches or aType is neither value. Only two characters are compared, so a
            // longer value such as "Details" yields -1. Each row scanned must have a Tag.
            int aRowIndex = -1;
            if (aType == "Header")
            {
                foreach (DataGridViewRow aRow in this.dgvView.Rows)
                {
                    string aTagGroup = aRow.Tag.ToString();

                    if (aTagGroup.Contains("Group"))
                    {
                        if (aTagGroup.Substring(13, 2) == aCurrentTagGroup)
                        {
                            aRowIndex = aRow.Index;
                            break;
                        }
                    }
                }
            }
            else if (aType == "Footer")
            {
                for (int i = this.dgvView.Rows.Count - 1; i >= 0; i--)
                {
                    string aTagGroup = this.dgvView.Rows[i].Tag.ToString();

                    if (aTagGroup.Contains("Group"))
                    {
                        if (aTagGroup.Substring(13, 2) == aCurrentTagGroup)
                        {
                            aRowIndex = i;
                            break;
                        }
                    }
                }
            }

            return aRowIndex;
        }
    }
}
