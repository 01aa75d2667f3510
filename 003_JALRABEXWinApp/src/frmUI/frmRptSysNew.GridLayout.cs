/*
 * Edits a report layout held in the dgvView grid. Each row's Tag names its band (Header, Details,
 * Footer, or a tag containing "Group"), and each cell's Tag holds the ReportDataGridViewTextBox
 * that models that cell. Cell edits go through frmValueEditor, are written to both the grid and
 * the model, and are pushed onto UnDoObject's undo stack; ChangeDisplayByDataGridViewText then
 * redraws the cell from the model. Column width changes flow back into the models as millimetre
 * sizes scaled by the paper ZoomFactor, and WrapDataGrid splits long text with a double-space
 * marker that the edit path strips again. A right click stores the hit cell in mDGViewColIndex and
 * mDGViewRowIndex for the menu handlers, so CreateContextMenuForDataGrid must attach the menu
 * before the first right click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Layout Operation
        /// <summary>
        /// Picks the background from the row's Tag. The three exact band names use their own colour
        /// fields, and any tag containing "Group" uses the colour encoded in the tag. Every other
        /// row, including untagged ones, is made read-only. Exact matches are tested first, so
        /// "Header" never reaches the Group branch.
        /// </summary>
        private void dgvView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvView.Rows[e.RowIndex].Tag != null)
            {
                if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Header")
                {
                    e.CellStyle.BackColor = mHeaderColor;
                }
                else if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Details")
                {
                    e.CellStyle.BackColor = mDetailsColor;
                }
                else if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Footer")
                {
                    e.CellStyle.BackColor = mFooterColor;
                }
                else if (dgvView.Rows[e.RowIndex].Tag.ToString().Contains("Group"))
                {
                    string l_TagString = dgvView.Rows[e.RowIndex].Tag.ToString();
                    // The tail of the tag is turned into a signed ARGB integer. For a tag ending
                    // "__abcdef-65536", GetGroupColorString returns "-65536", and if
                    // JALRABEXConvert.ToInt32 yields -65536, Color.FromArgb gives opaque red
                    // (0xFFFF0000).
                    e.CellStyle.BackColor = Color.FromArgb(JALRABEXConvert.ToInt32(GetGroupColorString(l_TagString)));
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                    // Rows with an unrecognised tag are locked against editing, and this is
                    // reapplied on every formatting pass of their cells.
                    this.dgvView.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            else
            {
                // Untagged rows keep their current colour and are locked the same way.
                this.dgvView.Rows[e.RowIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// Splits the tag on "__", keeping empty pieces, and returns the last piece without its
        /// first six characters; for example, "G__x__abcdef-65536" gives "-65536". A last piece
        /// shorter than six characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private string GetGroupColorString(string l_TagString)
        {
            string[] l_Strings = l_TagString.Split(new string[] { "__" }, StringSplitOptions.None);
            return l_Strings[l_Strings.Length - 1].Substring(6);
        }
        /// <summary>
        /// Returns the two characters at positions 11 and 12 of the first "__" piece, so
        /// "abcdefghijk07" gives "07". The first piece must be at least 13 characters long or
        /// Substring throws.
        /// </summary>
        private string GetGroupNumberString(string aTagString)
        {
            string[] l_Strings = aTagString.Split(new string[] { "__" }, StringSplitOptions.None);
            return l_Strings[0].Substring(11, 2);
        }

        /// <summary>
        /// Returns the pieces between the first and last "__" pieces, each without its first eight
        /// characters, joined again with "__". For "H__12345678exprA__12345678exprB__C" the loop
        /// builds "exprA__exprB__", and the final Substring trims the trailing separator to give
        /// "exprA__exprB". With fewer than three pieces the result stays empty and Substring(0, -2)
        /// throws.
        /// </summary>
        private string GetGroupExpression(string aTagString)
        {
            string[] l_Strings = aTagString.Split(new string[] { "__" }, StringSplitOptions.None);
            string l_result = string.Empty;
            for (int i = 1; i < l_Strings.Length - 1; i++)
                l_result = l_result + l_Strings[i].Substring(8) + "__";
            return l_result.Substring(0, l_result.Length - 2);
        }

        /// <summary>
        /// A double-click edits a cell through frmValueEditor. Details, Footer and group rows
        /// update the cell model and record undo; Header rows change only the grid value.
        /// </summary>
        private void dgvView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Clicks on the column header (row -1) and on untagged rows are ignored.
            if (e.RowIndex < 0 || dgvView.Rows[e.RowIndex].Tag == null)
                return;
            if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Details" || dgvView.Rows[e.RowIndex].Tag.ToString() == "Footer" || dgvView.Rows[e.RowIndex].Tag.ToString().Contains("Group"))
            {
                // The double spaces that WrapDataGrid inserts as line breaks are removed, so the
                // editor sees the unwrapped text.
                frmValueEditor l_frm = new frmValueEditor(dgv[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", "") ?? "", mListValue);
                l_frm.IsReportLayout = true;
                // Cancel leaves the grid, the model and the undo history untouched.
                if (l_frm.ShowDialog() == DialogResult.Cancel)
                    return;
                // mIsNeedPreview is set on every accepted edit, even when the value did not
                // change.
                mIsNeedPreview = true;
                dgv[e.ColumnIndex, e.RowIndex].Value = l_frm.Value;
                // The cell's Tag must hold a ReportDataGridViewTextBox, or the cast throws.
                ReportDataGridViewTextBox l_GridTextBox = (ReportDataGridViewTextBox)dgv[e.ColumnIndex, e.RowIndex].Tag;

                // Undo is recorded only for an actual change, with both old and new text. Any new
                // action empties the redo stack, so stale redo steps cannot be replayed over it.
                if (l_GridTextBox.Text != l_frm.Value)
                {
                    // For UnDo Redo
                    UnDoObject._UndocommandLevels.Push(2);

                    UnDoObject._RedocommandLevels.Clear();

                    UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(l_GridTextBox, "Text", "", l_GridTextBox.Text, l_frm.Value);
                }

                // The model text is assigned even when unchanged, which keeps it equal to what the
                // grid now shows.
                l_GridTextBox.Text = l_frm.Value;

                // When a Details cell sits directly below a Header row, editing it also renames
                // the header cell above, using the bracketed field name from the new value.
                if (dgv.Rows[e.RowIndex].Tag.ToString() == "Details")
                {
                    if (dgv.Rows[e.RowIndex - 1].Tag.ToString() == "Header")
                    {
                        #region ComboCondition
                        ReportDataGridViewTextBox l_HeaderGridTextBox = (ReportDataGridViewTextBox)dgv[e.ColumnIndex, e.RowIndex - 1].Tag;
                        // "=[Amount]" gives "Amount": IndexOf("=[") is 0 and IndexOf("]") is 8, so
                        // Substring(2, 6). "Sum [Qty]" falls to the next branch and gives "Qty"
                        // via Substring(5, 3). A value without brackets is copied whole. Only the
                        // first "]" in the text is used.
                        if (l_frm.Value.Contains("=["))
                            dgv[e.ColumnIndex, e.RowIndex - 1].Value = l_frm.Value.Substring(l_frm.Value.IndexOf("=[") + 2, l_frm.Value.IndexOf("]") - l_frm.Value.IndexOf("=[") - 2);
                        else if (l_frm.Value.Contains("[") && l_frm.Value.Contains("]"))
                            dgv[e.ColumnIndex, e.RowIndex - 1].Value = l_frm.Value.Substring(l_frm.Value.IndexOf("[") + 1, l_frm.Value.IndexOf("]") - l_frm.Value.IndexOf("[") - 1);
                        else
                            dgv[e.ColumnIndex, e.RowIndex - 1].Value = l_frm.Value;

                        // The header model gets its own undo entry when its text changes; no
                        // further level is pushed here.
                        if (l_HeaderGridTextBox.Text != dgv[e.ColumnIndex, e.RowIndex - 1].Value.ToString())
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(l_HeaderGridTextBox, "Text", "", l_HeaderGridTextBox.Text, dgv[e.ColumnIndex, e.RowIndex - 1].Value.ToString());

                        l_HeaderGridTextBox.Text = dgv[e.ColumnIndex, e.RowIndex - 1].Value.ToString();
                        #endregion

                    }
                }
                // EndEdit commits the grid edit before the property grid is pointed at the model
                // and the cell is redrawn from it.
                dgv.EndEdit();
                propGrid.SelectedObject = l_GridTextBox;
                // Reapplies alignment, colour and font, and writes the model text back into the
                // cell value.
                ChangeDisplayByDataGridViewText(l_GridTextBox);
            }
            else if (dgvView.Rows[e.RowIndex].Tag.ToString() == "Header")
            {
                // Header cells open the editor in layout mode with the report's parameter string.
                // The result replaces only the grid value, leaving the cell's model and the undo
                // history as they were.
                frmValueEditor l_frm = new frmValueEditor(dgv[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", ""));
                l_frm.ParameterString = mParameterString;
                l_frm.IsNewLayout = true;
                l_frm.Value = dgv[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", "");
                if (l_frm.ShowDialog() == DialogResult.OK)
                {
                    dgv[e.ColumnIndex, e.RowIndex].Value = l_frm.Value;
                    mIsNeedPreview = true;
                }
            }
        }

        /// <summary>
        /// Copies a model's display settings onto the grid cell named by its RowIndex and
        /// ColumnIndex, so those indexes must be current. Alignment is matched by enum name. A
        /// vertical "Default" counts as Top, and an unknown horizontal value falls back to Left. A
        /// vertical value other than Default, Top, Middle or Bottom leaves the cell's alignment
        /// unchanged.
        /// </summary>
        private void ChangeDisplayByDataGridViewText(ReportDataGridViewTextBox aDGViewTextBox)
        {
            if (aDGViewTextBox.VerticalAlign.ToString() == "Default" || aDGViewTextBox.VerticalAlign.ToString() == "Top")
            {
                if (aDGViewTextBox.TextAlign.ToString() == "Left")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                else if (aDGViewTextBox.TextAlign.ToString() == "Center")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                else if (aDGViewTextBox.TextAlign.ToString() == "Right")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.TopRight;
                else
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.TopLeft;
            }
            else if (aDGViewTextBox.VerticalAlign.ToString() == "Middle")
            {
                if (aDGViewTextBox.TextAlign.ToString() == "Left")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                else if (aDGViewTextBox.TextAlign.ToString() == "Center")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (aDGViewTextBox.TextAlign.ToString() == "Right")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                else
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else if (aDGViewTextBox.VerticalAlign.ToString() == "Bottom")
            {
                if (aDGViewTextBox.TextAlign.ToString() == "Left")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                else if (aDGViewTextBox.TextAlign.ToString() == "Center")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                else if (aDGViewTextBox.TextAlign.ToString() == "Right")
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.BottomRight;
                else
                    this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
            }
            this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.ForeColor = aDGViewTextBox.Color;

            // The model's style, weight and decoration names are each reduced to a
            // System.Drawing.FontStyle name, and the three parsed flags are OR-ed together.
            // "Regular" is zero, so it adds nothing.
            string l_FontStyle = "Regular";
            if (aDGViewTextBox.Font.FontStyle.ToString() != "Default" && aDGViewTextBox.Font.FontStyle.ToString() != "Normal")
                l_FontStyle = aDGViewTextBox.Font.FontStyle.ToString();

            string l_FontWeight = "Regular";
            // SemiBold and ExtraBold map to Bold, and the light and medium weights listed below
            // map to Regular. Any other name, such as "Bold", is passed through and must exist in
            // FontStyle, or Enum.Parse throws ArgumentException.
            if (aDGViewTextBox.Font.FontWeight.ToString() == "SemiBold" || aDGViewTextBox.Font.FontWeight.ToString() == "ExtraBold")
                l_FontWeight = "Bold";
            else if (aDGViewTextBox.Font.FontWeight.ToString() != "Default" && aDGViewTextBox.Font.FontWeight.ToString() != "Normal" && aDGViewTextBox.Font.FontWeight.ToString() != "Thin"
                && aDGViewTextBox.Font.FontWeight.ToString() != "ExtraLight" && aDGViewTextBox.Font.FontWeight.ToString() != "Light" && aDGViewTextBox.Font.FontWeight.ToString() != "Medium"
                && aDGViewTextBox.Font.FontWeight.ToString() != "Heavy")
                l_FontWeight = aDGViewTextBox.Font.FontWeight.ToString();

            string l_FontUnderline = "Regular";
            // LineThrough maps to Strikeout, Overline and None are dropped, and other names such
            // as Underline are passed through. Example: SemiBold, Italic and Underline give Bold |
            // Italic | Underline.
            if (aDGViewTextBox.Font.TextDecoration.ToString() == "LineThrough")
                l_FontUnderline = "Strikeout";
            else if (aDGViewTextBox.Font.TextDecoration.ToString() != "Default" && aDGViewTextBox.Font.TextDecoration.ToString() != "Normal" && aDGViewTextBox.Font.TextDecoration.ToString() != "Overline"
                && aDGViewTextBox.Font.TextDecoration.ToString() != "None")
                l_FontUnderline = aDGViewTextBox.Font.TextDecoration.ToString();

            // The font size is taken as pixels (GraphicsUnit.Pixel), matching the fonts created
            // for new columns.
            this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Style.Font = new Font(aDGViewTextBox.Font.FontFamily, (float)aDGViewTextBox.Font.FontSize, (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), l_FontWeight, true) | (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), l_FontStyle, true) | (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), l_FontUnderline, true), System.Drawing.GraphicsUnit.Pixel);
            // Setting the value from the model discards any wrap markers in the cell until
            // WrapDataGrid runs again.
            this.dgvView.Rows[aDGViewTextBox.RowIndex].Cells[aDGViewTextBox.ColumnIndex].Value = aDGViewTextBox.Text;
        }

        /// <summary>
        /// A click on a cell shows in the property grid either the shared multi-cell properties or
        /// that cell's model. Any click then drops the panel control selection and the active
        /// panel.
        /// </summary>
        private void dgvView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //To Show Property of DataGridView
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvView.SelectedCells.Count > 1)
                {
                    //Set Multiple Property for all grid
                    SetGridMultiSelectProperty();
                }
                else
                {
                    propGrid.SelectedObject = ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Tag;
                }
            }
            // The selections are replaced only when they already exist, so null fields stay null.
            if (mSelectedControls != null)
                mSelectedControls = new List<Control>();

            if (mSelectedControl != null)
                mSelectedControl = new Control();

            ActivePanel = null;
        }

        private void dgvView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView dgv = (DataGridView)sender;
                // The hit cell is saved for the menu handlers, which act on mDGViewColIndex and
                // mDGViewRowIndex rather than on the current selection.
                DataGridView.HitTestInfo l_dgvInfo = dgv.HitTest(e.X, e.Y);
                mDGViewColIndex = l_dgvInfo.ColumnIndex;
                mDGViewRowIndex = l_dgvInfo.RowIndex;
                // The menu opens only over a cell. A hit outside cells stores negative indexes,
                // which are left in place.
                if (mDGViewColIndex >= 0 && mDGViewRowIndex >= 0)
                {
                    // Which items are enabled depends on the hit row, so this is refreshed before
                    // each show.
                    CheckContextMenuForDataGrid("DataGrid");
                    dgv.ContextMenu.Show(dgv, e.Location);
                }
            }
            else
            {
                // A left click clears the selection of controls on the header and footer panels
                // and repaints both panels.
                mSelectedControl = new Control();
                mSelectedControls = new List<Control>();
                //To Set All Control Are Deselected
                pnlHeader.Invalidate();
                pnlFooter.Invalidate();
            }

            // With a single selected cell, the property grid shows the object stored in
            // dgvView.Tag rather than a cell model.
            if (dgvView.SelectedCells.Count > 1)
            {
                //Set Multiple Property for all grid
                SetGridMultiSelectProperty();
            }
            else
            {
                //Grid Property is Show
                propGrid.SelectedObject = dgvView.Tag;
            }
            if (mSelectedControls != null)
                mSelectedControls = new List<Control>();

            if (mSelectedControl != null)
                mSelectedControl = new Control();

            ActivePanel = null;
        }

        /// <summary>
        /// Keeps the columns inside the grid. If their total plus two pixels exceeds dgvView.Width,
        /// the resized column gives back the overflow plus three. Example: with width 500 and total
        /// 510, 512 &gt; 500, so the column changes by 500 - 3 - 510 = -13 and the total becomes
        /// 497. Setting Width raises this event again, which then finds 499 ≤ 500 and stops.
        /// </summary>
        private void dgvView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            int l_intTotalWidth = 0;
            foreach (DataGridViewColumn l_Col in dgvView.Columns)
                l_intTotalWidth = l_intTotalWidth + l_Col.Width;
            if (l_intTotalWidth + 2 > dgvView.Width)
                e.Column.Width = e.Column.Width + (dgvView.Width - 3 - l_intTotalWidth);
            // Model sizes and the paper-width check are updated only while
            // mIsMouseMoveDataGridSize is set; other width changes touch only the grid.
            if (mIsMouseMoveDataGridSize)
            {
                BindPropertyByDataGridView(dgvView);
                CheckDataGridViewWidthValue(e.Column.Index);
            }
            // Refreshes the property grid so it shows any rebound sizes.
            propGrid.Refresh();
        }
        /// <summary>
        /// Rebuilds every cell model's size in millimetres from the grid's pixel sizes divided by
        /// the paper ZoomFactor. It also rewraps each cell and records, per row, the running right
        /// edges of its cells in GlobalEditorValue.GNearByList.
        /// </summary>
        private void BindPropertyByDataGridView(DataGridView l_DataGridView)
        {
            PaperSize p_Paper = (PaperSize)pnlPaper.Tag;

            decimal l_intLeftSpace = 2;
            decimal l_dceNearBy;
            foreach (DataGridViewRow l_dgvRow in l_DataGridView.Rows)
            {
                // The list is recreated for each row, so after the loop it holds only the last
                // row's edges, and cells without a model add nothing. Example: model widths 30 and
                // 40 mm give [30, 70].
                GlobalEditorValue.GNearByList = new List<decimal>();
                l_dceNearBy = 0;
                foreach (DataGridViewColumn l_dgvCol in l_DataGridView.Columns)
                {
                    ReportDataGridViewTextBox l_grdTextBox = (ReportDataGridViewTextBox)l_dgvRow.Cells[l_dgvCol.Index].Tag;
                    if (l_grdTextBox != null)
                    {
                        // The column shown first gets two extra pixels before flooring. Width 100
                        // at zoom 1.25 gives floor(102) / 1.25 = 81.6 px before the mm conversion;
                        // other columns use floor(width) / zoom.
                        if (l_dgvCol.DisplayIndex == 0)
                        {
                            l_grdTextBox.Size = new SizeClass(mUnit.UnitConvertTo((Math.Floor(Convert.ToDecimal(dgvView.Columns[l_dgvCol.Index].Width) + l_intLeftSpace) / p_Paper.ZoomFactor), UnitTypes.Px, UnitTypes.Mm).Value, mUnit.UnitConvertTo((decimal)l_dgvRow.Height / p_Paper.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value);
                        }
                        else
                        {
                            l_grdTextBox.Size = new SizeClass(mUnit.UnitConvertTo((Math.Floor(JALRABEXConvert.ToDecimal(dgvView.Columns[l_dgvCol.Index].Width)) / p_Paper.ZoomFactor), UnitTypes.Px, UnitTypes.Mm).Value, mUnit.UnitConvertTo((decimal)l_dgvRow.Height / p_Paper.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value);
                        }
                        // Wrapping uses the pixel column width and the cell's font, independent of
                        // the zoom.
                        WrapDataGrid(l_dgvCol.Index, l_dgvRow.Index);
                        l_dceNearBy = l_dceNearBy + l_grdTextBox.Size.Width;
                        GlobalEditorValue.GNearByList.Add(l_dceNearBy);
                    }
                }
            }
        }
        /// <summary>
        /// The total width is taken from row 0. When it exceeds the printable width (paper width
        /// minus left and right margins), the column is reduced by total minus printable width. For
        /// example, a 220 total on 210 paper with 10 mm margins is over the 190 limit, and the
        /// column loses 30.
        /// </summary>
        private void CheckDataGridViewWidthValue(int aColIndex)
        {
            PaperSize p_Paper = (PaperSize)pnlPaper.Tag;
            decimal l_dceTotalWidth = 0;
            foreach (DataGridViewColumn l_dgvCol in dgvView.Columns)
            {
                // Only row 0 is summed, and cells without a model are skipped. The grid needs at
                // least one row, or Rows[0] throws.
                if (dgvView.Rows[0].Cells[l_dgvCol.Index].Tag != null)
                    l_dceTotalWidth = l_dceTotalWidth + ((ReportDataGridViewTextBox)dgvView.Rows[0].Cells[l_dgvCol.Index].Tag).Size.Width;
            }

            if (l_dceTotalWidth > p_Paper.Width - p_Paper.Left - p_Paper.Right)
            {
                decimal l_dceDiffValue = l_dceTotalWidth - (p_Paper.Width - p_Paper.Left - p_Paper.Right);
                // The grid column is narrowed too (not below its minimum width), so the boxes
                // rebound from its pixel width below keep the reduction.
                dgvView.Columns[aColIndex].Width = Math.Max(dgvView.Columns[aColIndex].MinimumWidth, dgvView.Columns[aColIndex].Width - JALRABEXConvert.ToInt32(Math.Ceiling(mUnit.UnitConvertTo(l_dceDiffValue * p_Paper.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value)));
                // Every row's model in the column is narrowed by the full difference.
                foreach (DataGridViewRow l_dgvRow in dgvView.Rows)
                {
                    if (l_dgvRow.Cells[aColIndex].Tag != null)
                    {
                        ((ReportDataGridViewTextBox)l_dgvRow.Cells[aColIndex].Tag).Size.Width = ((ReportDataGridViewTextBox)l_dgvRow.Cells[aColIndex].Tag).Size.Width - l_dceDiffValue;
                        // BindPropertyByDataGridView runs once per row that has a model. Each run
                        // resets all model sizes from the narrowed pixel widths and rewraps every
                        // cell.
                        BindPropertyByDataGridView(dgvView);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a cell's text to its column by inserting a double space wherever a line grows
        /// wider than the column; the double-click path removes these markers before editing.
        /// Existing double spaces are stripped first, so repeated wrapping does not stack markers.
        /// </summary>
        public void WrapDataGrid(int ColumnIndex, int RowIndex)
        {
            DataGridViewCell myCell = dgvView.Rows[RowIndex].Cells[ColumnIndex];
            string l_CellValue = dgvView.Rows[RowIndex].Cells[ColumnIndex].Value.ToString().Replace("  ", "");
            string l_DefaultValue = string.Empty;
            string l_AddonValue = string.Empty;
            // Each character is appended after measuring the text gathered so far, so a line is
            // cut only once it already measures wider than the column. Example: if "ABC" fits and
            // "ABCD" does not, "ABCDEFG" becomes "ABCD  EFG".
            foreach (var charitem in l_CellValue)
            {
                // A Graphics is created and disposed for every character.
                using (Graphics g = dgvView.CreateGraphics())
                {
                    float width = g.MeasureString(l_DefaultValue, dgvView[ColumnIndex, RowIndex].Style.Font).Width;
                    if (width > dgvView.Columns[ColumnIndex].Width)
                    {
                        l_AddonValue = l_AddonValue + l_DefaultValue + "  ";
                        l_DefaultValue = string.Empty;
                    }
                    l_DefaultValue = l_DefaultValue + charitem.ToString();
                }
            }
            // Without any cut, the stripped text is written back, so this also removes double
            // spaces from short texts.
            if (l_AddonValue != string.Empty)
                dgvView[ColumnIndex, RowIndex].Value = l_AddonValue + l_DefaultValue;
            else
                dgvView[ColumnIndex, RowIndex].Value = l_CellValue;
        }
        #endregion
        #region Context Menu For DataGrid
        /// <summary>
        /// Builds the grid's context menu and attaches it to dgvView. CheckContextMenuForDataGrid
        /// finds top items by their text and sub-items by position, so renaming or reordering them
        /// here changes what it enables. The positions are: Add Group [0] Parent, [1] Child; Delete
        /// [0] Column, [2] Group; Add Row [2] Outside - Above, [3] Outside - Below.
        /// </summary>
        private void CreateContextMenuForDataGrid()
        {
            ContextMenu l_mnu = new ContextMenu();
            MenuItem l_mnuItem = new MenuItem("Add Column");
            l_mnuItem.MenuItems.Add("Left", new System.EventHandler(mnuItemLeft_Click));
            l_mnuItem.MenuItems.Add("Right", new System.EventHandler(mnuItemRight_Click));
            l_mnu.MenuItems.Add(l_mnuItem);
            MenuItem l_mnuItemRow = new MenuItem("Add Row");
            l_mnuItemRow.MenuItems.Add("Above", new System.EventHandler(mnuItemBefore_Click));
            l_mnuItemRow.MenuItems.Add("Below", new System.EventHandler(mnuItemAfter_Click));
            l_mnuItemRow.MenuItems.Add("Outside - Above", new System.EventHandler(mnuItemOutsideBefore_Click));
            l_mnuItemRow.MenuItems.Add("Outside - Below", new System.EventHandler(mnuItemOutsideAfter_Click));
            l_mnu.MenuItems.Add(l_mnuItemRow);

            MenuItem l_mnuItemDelete = new MenuItem("Delete");
            l_mnuItemDelete.MenuItems.Add("Column", new System.EventHandler(mnuDeleteColumn_Click));
            l_mnuItemDelete.MenuItems.Add("Row", new System.EventHandler(mnuDeleteRow_Click));
            l_mnuItemDelete.MenuItems.Add("Group", new System.EventHandler(mnuDeleteGroup_Click));
            l_mnu.MenuItems.Add(l_mnuItemDelete);

            MenuItem l_mnuReOrderColumns = new MenuItem("ReOrder Columns", new System.EventHandler(mnuReOrderColumn_Click));
            l_mnuReOrderColumns.Name = "mnuReOrderColumns";
            l_mnu.MenuItems.Add(l_mnuReOrderColumns);

            MenuItem l_mnuItemAddGroup = new MenuItem("Add Group");
            l_mnuItemAddGroup.MenuItems.Add("Parent Group", new System.EventHandler(mnuParentGroup_Click));
            l_mnuItemAddGroup.MenuItems.Add("Child Group", new System.EventHandler(mnuChildGroup_Click));
            l_mnu.MenuItems.Add(l_mnuItemAddGroup);

            MenuItem l_mnuItemGroupProperty = new MenuItem("Group Properties", new System.EventHandler(mnuGroupProperties_Click));
            l_mnu.MenuItems.Add(l_mnuItemGroupProperty);
            dgvView.ContextMenu = l_mnu;
        }

        /// <summary>
        /// Every item this method can disable is first re-enabled, then turned off if it does not
        /// fit the row at mDGViewRowIndex or the aType, so no state carries over from the previous
        /// right click. With aType "GroupList" the column commands are off; the only call here
        /// passes "DataGrid".
        /// </summary>
        private void CheckContextMenuForDataGrid(string aType)
        {
            foreach (MenuItem l_mnu in dgvView.ContextMenu.MenuItems)
            {
                if (l_mnu.Text == "Add Group")
                {
                    l_mnu.Enabled = true;
                    l_mnu.MenuItems[0].Enabled = true;
                    l_mnu.MenuItems[1].Enabled = true;
                    // Untagged and group rows keep every Add Group entry. A Details row loses
                    // Child Group, and a Header or Footer row loses the whole submenu.
                    if (dgvView.Rows[mDGViewRowIndex].Tag != null && (!dgvView.Rows[mDGViewRowIndex].Tag.ToString().Contains("Group")))
                    {
                        if (dgvView.Rows[mDGViewRowIndex].Tag != null && dgvView.Rows[mDGViewRowIndex].Tag.ToString().Contains("Details"))
                            l_mnu.MenuItems[1].Enabled = false;
                        else if (dgvView.Rows[mDGViewRowIndex].Tag != null && (dgvView.Rows[mDGViewRowIndex].Tag.ToString().Contains("Header") || dgvView.Rows[mDGViewRowIndex].Tag.ToString().Contains("Footer")))
                            l_mnu.Enabled = false;
                    }
                }
                else if (l_mnu.Text == "Group Properties")
                {
                    l_mnu.Enabled = false;
                    if (dgvView.Rows[mDGViewRowIndex].Tag != null && dgvView.Rows[mDGViewRowIndex].Tag.ToString().Contains("Group"))
                        l_mnu.Enabled = true;
                }
                else if (l_mnu.Text == "Add Column")
                {
                    l_mnu.Enabled = true;
                    if (aType == "GroupList")
                        l_mnu.Enabled = false;
                }
                else if (l_mnu.Text == "Delete")
                {
                    l_mnu.MenuItems[0].Enabled = true;
                    l_mnu.MenuItems[2].Enabled = true;
                    if (aType == "GroupList")
                        l_mnu.MenuItems[0].Enabled = false;
                    // Convert.ToString turns a null Tag into an empty string, so untagged rows
                    // also lose Delete Group.
                    if (!Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag).Contains("Group"))
                        l_mnu.MenuItems[2].Enabled = false;
                }
                else if (l_mnu.Text == "ReOrder Columns")
                {
                    l_mnu.Enabled = true;
                    if (aType == "GroupList")
                        l_mnu.Enabled = false;
                }
                else if (l_mnu.Text == "Add Row")
                {
                    l_mnu.MenuItems[2].Enabled = true;
                    l_mnu.MenuItems[3].Enabled = true;
                    // GroupHeader and GroupFooter are tested before the plain Header/Footer check
                    // because both names also contain those words. A group header loses Outside -
                    // Below, a group footer loses Outside - Above, and any other tag containing
                    // Header or Footer loses both.
                    if (Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag).Contains("GroupHeader"))
                        l_mnu.MenuItems[3].Enabled = false;
                    else if (Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag).Contains("GroupFooter"))
                        l_mnu.MenuItems[2].Enabled = false;
                    else if (Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag).Contains("Header") || Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag).Contains("Footer"))
                    {
                        l_mnu.MenuItems[2].Enabled = false;
                        l_mnu.MenuItems[3].Enabled = false;
                    }
                }
            }
        }
        #endregion
        #region Event For Context Menu
        /// <summary>
        /// Adds an empty column to the right of the clicked one. Each row gets a new model sized
        /// from its cell, with the grid font in pixels and the borders of the clicked column's
        /// model (or of a fresh model when that cell has none). The insertion is then recorded for
        /// undo.
        /// </summary>
        private void mnuItemRight_Click(System.Object sender, System.EventArgs e)
        {
            DataGridViewTextBoxColumn l_Column = new DataGridViewTextBoxColumn();
            int l_intChangeIndex = this.mDGViewColIndex;
            // Appending and inserting both put the new column at mDGViewColIndex + 1. In this
            // branch the size is read from the clicked column's cell; in the other branch it is
            // read from the new cell.
            if (this.mDGViewColIndex == this.dgvView.Columns.Count - 1)
            {
                dgvView.Columns.Add(l_Column);
                List<ReportDataGridViewTextBox> l_grdList = new List<ReportDataGridViewTextBox>();
                foreach (DataGridViewRow dgvRow in dgvView.Rows)
                {
                    // Style.Font is null for cells of a fresh column, so the grid font is applied
                    // at its size in pixels before the model copies family and size from it.
                    if (dgvRow.Cells[mDGViewColIndex + 1].Style.Font == null)
                        dgvView[mDGViewColIndex + 1, dgvRow.Index].Style.Font = new Font(dgvView.Font.FontFamily, (float)dgvView.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    ReportDataGridViewTextBox l_grdTextBox = new ReportDataGridViewTextBox();
                    ReportDataGridViewTextBox l_grdLastTextBox = new ReportDataGridViewTextBox();
                    if (dgvRow.Cells[l_intChangeIndex].Tag != null)
                        l_grdLastTextBox = (ReportDataGridViewTextBox)dgvRow.Cells[l_intChangeIndex].Tag;
                    // Pixels are converted to millimetres without dividing by ZoomFactor, unlike
                    // BindPropertyByDataGridView.
                    l_grdTextBox.Size = new SizeClass(mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex].Size.Width, UnitTypes.Px, UnitTypes.Mm).Value, mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex].Size.Height, UnitTypes.Px, UnitTypes.Mm).Value);
                    l_grdTextBox.Font.FontFamily = dgvRow.Cells[mDGViewColIndex + 1].Style.Font.FontFamily.Name;
                    l_grdTextBox.Font.FontSize = (decimal)dgvRow.Cells[mDGViewColIndex + 1].Style.Font.Size;
                    l_grdTextBox.BorderStyle = new BorderStyleClass(l_grdLastTextBox.BorderStyle.Default, l_grdLastTextBox.BorderStyle.Left, l_grdLastTextBox.BorderStyle.Right, l_grdLastTextBox.BorderStyle.Top, l_grdLastTextBox.BorderStyle.Bottom);
                    l_grdTextBox.RowIndex = dgvRow.Index;
                    l_grdTextBox.ColumnIndex = mDGViewColIndex + 1;
                    // The model goes into the cell Tag, where the formatting, editing and width
                    // code look for it.
                    dgvRow.Cells[mDGViewColIndex + 1].Tag = l_grdTextBox;
                    dgvRow.Cells[mDGViewColIndex + 1].Value = string.Empty;
                    l_grdList.Add(l_grdTextBox);
                    ChangeDisplayByDataGridViewText(l_grdTextBox);
                }
                // ResetRowColumnIndex runs only after every row has its new cell and model.
                ResetRowColumnIndex();
                //set undo
                UnDoObject._UndocommandLevels.Push(1);
                // Level 1 has just been pushed. Redo is cleared as for a text edit, and then the
                // new column and all its row models are recorded in row order.
                UnDoObject._RedocommandLevels.Clear();
                UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex + 1], l_grdList);
            }
            else
            {
                // Insert shifts the columns after the clicked one to the right, while the clicked
                // column keeps its index, so l_intChangeIndex still points at it.
                dgvView.Columns.Insert(mDGViewColIndex + 1, l_Column);
                List<ReportDataGridViewTextBox> l_grdList = new List<ReportDataGridViewTextBox>();
                foreach (DataGridViewRow dgvRow in dgvView.Rows)
                {
                    if (dgvRow.Cells[mDGViewColIndex + 1].Style.Font == null)
                        dgvView[mDGViewColIndex + 1, dgvRow.Index].Style.Font = new Font(dgvView.Font.FontFamily, (float)dgvView.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    ReportDataGridViewTextBox l_grdTextBox = new ReportDataGridViewTextBox();
                    ReportDataGridViewTextBox l_grdLastTextBox = new ReportDataGridViewTextBox();
                    if (dgvRow.Cells[l_intChangeIndex].Tag != null)
                        l_grdLastTextBox = (ReportDataGridViewTextBox)dgvRow.Cells[l_intChangeIndex].Tag;
                    l_grdTextBox.Size = new SizeClass(mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex + 1].Size.Width, UnitTypes.Px, UnitTypes.Mm).Value, mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex + 1].Size.Height, UnitTypes.Px, UnitTypes.Mm).Value);
                    l_grdTextBox.Font.FontFamily = dgvRow.Cells[mDGViewColIndex + 1].Style.Font.FontFamily.Name;
                    l_grdTextBox.Font.FontSize = (decimal)dgvRow.Cells[mDGViewColIndex + 1].Style.Font.Size;
                    l_grdTextBox.BorderStyle = new BorderStyleClass(l_grdLastTextBox.BorderStyle.Default, l_grdLastTextBox.BorderStyle.Left, l_grdLastTextBox.BorderStyle.Right, l_grdLastTextBox.BorderStyle.Top, l_grdLastTextBox.BorderStyle.Bottom);
                    l_grdTextBox.RowIndex = dgvRow.Index;
                    l_grdTextBox.ColumnIndex = mDGViewColIndex + 1;
                    dgvRow.Cells[mDGViewColIndex + 1].Tag = l_grdTextBox;
                    dgvRow.Cells[mDGViewColIndex + 1].Value = string.Empty;
                    l_grdList.Add(l_grdTextBox);
                    ChangeDisplayByDataGridViewText(l_grdTextBox);
                }
                ResetRowColumnIndex();
                //set undo
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();
                UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex + 1], l_grdList);
            }
        }
        /// <summary>
        /// Inserting at the clicked index moves the clicked column to mDGViewColIndex + 1. That is
        /// why borders are copied from l_intChangeIndex while the new cells sit at mDGViewColIndex.
        /// </summary>
        private void mnuItemLeft_Click(System.Object sender, System.EventArgs e)
        {
            DataGridViewTextBoxColumn l_Column = new DataGridViewTextBoxColumn();
            dgvView.Columns.Insert(mDGViewColIndex, l_Column);
            List<ReportDataGridViewTextBox> l_grdList = new List<ReportDataGridViewTextBox>();
            int l_intChangeIndex = mDGViewColIndex + 1;
            foreach (DataGridViewRow dgvRow in dgvView.Rows)
            {
                if (dgvRow.Cells[mDGViewColIndex].Style.Font == null)
                    dgvView[mDGViewColIndex, dgvRow.Index].Style.Font = new Font(dgvView.Font.FontFamily, (float)dgvView.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                ReportDataGridViewTextBox l_grdTextBox = new ReportDataGridViewTextBox();
                ReportDataGridViewTextBox l_grdNextTextBox = new ReportDataGridViewTextBox();
                if (dgvRow.Cells[l_intChangeIndex].Tag != null)
                    l_grdNextTextBox = (ReportDataGridViewTextBox)dgvRow.Cells[l_intChangeIndex].Tag;
                // The size is read from the new cell's pixels and converted to millimetres without
                // the zoom.
                l_grdTextBox.Size = new SizeClass(mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex].Size.Width, UnitTypes.Px, UnitTypes.Mm).Value, mUnit.UnitConvertTo((decimal)dgvRow.Cells[mDGViewColIndex].Size.Height, UnitTypes.Px, UnitTypes.Mm).Value);
                l_grdTextBox.Font.FontFamily = dgvRow.Cells[mDGViewColIndex].Style.Font.FontFamily.Name;
                l_grdTextBox.Font.FontSize = (decimal)dgvRow.Cells[mDGViewColIndex].Style.Font.Size;
                l_grdTextBox.BorderStyle = new BorderStyleClass(l_grdNextTextBox.BorderStyle.Default, l_grdNextTextBox.BorderStyle.Left, l_grdNextTextBox.BorderStyle.Right, l_grdNextTextBox.BorderStyle.Top, l_grdNextTextBox.BorderStyle.Bottom);
                l_grdTextBox.RowIndex = dgvRow.Index;
                l_grdTextBox.ColumnIndex = mDGViewColIndex;
                dgvRow.Cells[mDGViewColIndex].Tag = l_grdTextBox;
                dgvRow.Cells[mDGViewColIndex].Value = string.Empty;
                l_grdList.Add(l_grdTextBox);
                ChangeDisplayByDataGridViewText(l_grdTextBox);
            }
            ResetRowColumnIndex();
            //set undo
            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();
            // The undo entry names the new column, which now sits at the clicked index.
            UnDoObject.InsertInUnDoRedoForDataGridColumnInsert(dgvView, dgvView.Columns[mDGViewColIndex], l_grdList);
        }
        #endregion
    }
}
