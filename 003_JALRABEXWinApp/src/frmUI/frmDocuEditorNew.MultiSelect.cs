/*
 * Handles editing and selection on the report-layout grid dgvView and on the layout panels. A
 * double-click on a tagged grid row opens a value editor and writes the new text to the cell and
 * to the ReportDataGridViewTextBox kept in the cell's Tag. It also records undo entries and, for a
 * Details row, derives the caption of the Header row above. A right-click on a cell stores the hit
 * cell and shows a context menu whose row items depend on the row's Tag; any other click drops the
 * panel control selection. When several grid cells or panel text boxes are selected, one combined
 * object is built property by property, each holding the shared value or a fallback where the
 * selection differs, and is shown in propGrid. The grid's width is kept within the printable paper
 * width by shrinking one chosen column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Drawing.Drawing2D;
using System.Linq;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region CheckValueForDataGridView
        /// <summary>
        /// Shrinks column aColIndex in every row when the cell widths in row 0 add up to more than
        /// the printable width (paper width minus the left and right margins). Only row 0 is
        /// measured, and cells with no Tag count as zero width. The amount taken off is the total
        /// minus the printable width. For example, with widths 300
        /// + 250 + 200 = 750, paper width 700 and margins of 20 each, 750 &gt; 660 triggers the
        /// shrink and removes 750 - 660 = 90 from the column.
        /// </summary>
        private void CheckDataGridViewWidthValue(int aColIndex)
        {
            decimal lDataGridTotalWidth = 0;
            foreach (DataGridViewColumn lvardgcol in dgvView.Columns)
            {
                // Rows[0] is indexed without a check, so the grid must hold at least one row
                // whenever this method runs.
                if (dgvView.Rows[0].Cells[lvardgcol.Index].Tag != null)
                    lDataGridTotalWidth += (dgvView.Rows[0].Cells[lvardgcol.Index].Tag as ReportDataGridViewTextBox).Size.Width;
            }
            if (lDataGridTotalWidth > mPaperSize.Width - mPaperSize.Left - mPaperSize.Right)
            {
                decimal lTempDGWidthval = lDataGridTotalWidth - (mPaperSize.Width - mPaperSize.Left - mPaperSize.Right);
                foreach (DataGridViewRow mrow in dgvView.Rows)
                {
                    // The same excess is taken from the chosen column's Tag object in every row,
                    // row 0 included, so that column keeps one width down the whole grid; rows
                    // whose cell in that column has no Tag are left unchanged.
                    if (mrow.Cells[aColIndex].Tag != null)
                        (mrow.Cells[aColIndex].Tag as ReportDataGridViewTextBox).Size.Width = (mrow.Cells[aColIndex].Tag as ReportDataGridViewTextBox).Size.Width - lTempDGWidthval;
                }
            }

        }
        #endregion
        #region CellDoubleClick,DataBindingComplete,MouseClick,SetMultiGridMultiSelectProperty,SetMultiControlSelectProperty

        /// <summary>
        /// Edits the text of a grid cell through frmValueEditor. Clicks on a column or row header
        /// give a negative index and are ignored. A row with no Tag matches neither branch, so
        /// nothing happens. Row 0 gets a plain edit of the cell value only. Any other tagged row
        /// also updates the ReportDataGridViewTextBox in the cell's Tag, records undo, refreshes
        /// the layout and, for a Details row under a Header row, rewrites the header caption.
        /// </summary>
        private void mDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The handler needs sender to be a DataGridView; the cast throws for any other
                // sender.
                DataGridView dg = (DataGridView)sender;
                if (e.RowIndex != 0 && dgvView.Rows[e.RowIndex].Tag != null)
                {
                    // Runs of two spaces are stripped from the shown value before editing.
                    // lstValue is passed to the editor only in this branch, not for row 0.
                    Utility.frmValueEditor vValueEditor = new Utility.frmValueEditor(dg[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", ""), lstValue);

                    vValueEditor.IsNewLayout = true;
                    // Cancel returns before anything is written, so the cell, its Tag object and
                    // the undo history stay as they were.
                    if (vValueEditor.ShowDialog() == DialogResult.Cancel) return;
                    // Any confirmed edit marks that a preview is needed, even one that keeps the
                    // same text, because this flag is set before the text comparison below.
                    mIsNeedPreview = true;
                    dg[e.ColumnIndex, e.RowIndex].Value = vValueEditor.Value;
                    // UnDoRedo Object
                    ReportDataGridViewTextBox lReportTextbox = (dg[e.ColumnIndex, e.RowIndex].Tag as ReportDataGridViewTextBox);

                    // An undo record is made only when the text really changes. A new edit pushes
                    // one level onto the undo stack and empties the redo stack, so earlier redo
                    // steps cannot be replayed over the new text. The record holds the Text
                    // property with its old and new values.
                    if (lReportTextbox.Text != vValueEditor.Value)
                    {
                        UnDoObject._UndocommandLevels.Push(2);
                        UnDoObject._RedocommandLevels.Clear();
                        UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((dg[e.ColumnIndex, e.RowIndex].Tag as ReportDataGridViewTextBox), "Text", string.Empty, lReportTextbox.Text, vValueEditor.Value);
                    }
                    // The Tag object's Text is assigned only after the undo record is made,
                    // because that record reads the old Text from this same object.
                    lReportTextbox.Text = vValueEditor.Value;
                    // Tag is known to be non-null here from the branch test. Only a Details row
                    // whose row above is tagged Header gets that header's caption derived from the
                    // new value.
                    if (dg.Rows[e.RowIndex].Tag.ToString() == "Details")
                    {
                        if (dg.Rows[e.RowIndex - 1].Tag.ToString() == "Header")
                        {
                            // The header cell's Tag object is fetched before the header value
                            // changes, so its old Text can still go into the undo record.
                            ReportDataGridViewTextBox ReportTextbox = (dg[e.ColumnIndex, e.RowIndex - 1].Tag as ReportDataGridViewTextBox);

                            // The caption is the text between "=[" and the first "]" after it, so
                            // "x=[Total]" gives "Total". Otherwise it is the text between the
                            // first "[" and the first "]" after it, so "[Qty]" gives "Qty". A value
                            // without such brackets is copied whole.
                            if (vValueEditor.Value.Contains("=[") && vValueEditor.Value.IndexOf("]", vValueEditor.Value.IndexOf("=[")) >= 0)
                                dg[e.ColumnIndex, e.RowIndex - 1].Value = vValueEditor.Value.Substring(vValueEditor.Value.IndexOf("=[") + 2, vValueEditor.Value.IndexOf("]", vValueEditor.Value.IndexOf("=[")) - vValueEditor.Value.IndexOf("=[") - 2);
                            else if (vValueEditor.Value.Contains("[") && vValueEditor.Value.IndexOf("]", vValueEditor.Value.IndexOf("[")) >= 0)
                                dg[e.ColumnIndex, e.RowIndex - 1].Value = vValueEditor.Value.Substring(vValueEditor.Value.IndexOf("[") + 1, vValueEditor.Value.IndexOf("]", vValueEditor.Value.IndexOf("[")) - vValueEditor.Value.IndexOf("[") - 1);
                            else
                                dg[e.ColumnIndex, e.RowIndex - 1].Value = vValueEditor.Value;

                            // The header change is recorded only when the caption differs. No
                            // further undo level is pushed for it, unlike the push made for the
                            // Details edit.
                            if (ReportTextbox.Text != dg[e.ColumnIndex, e.RowIndex - 1].Value.ToString())
                                UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((dg[e.ColumnIndex, e.RowIndex - 1].Tag as ReportDataGridViewTextBox), "Text", string.Empty, ReportTextbox.Text, dg[e.ColumnIndex, e.RowIndex - 1].Value.ToString());
                            // Keeps the header's Tag object in step with the caption just written
                            // to the header cell.
                            ReportTextbox.Text = dg[e.ColumnIndex, e.RowIndex - 1].Value.ToString();
                        }
                    }
                    // EndEdit commits any cell edit in progress before propGrid is pointed at the
                    // edited Tag object and the layout is redrawn for ReportDataGridViewTextBox
                    // items.
                    dg.EndEdit();
                    propGrid.SelectedObject = lReportTextbox;
                    RefreshLayout("ReportDataGridViewTextBox");
                }
                else if (e.RowIndex == 0 && dgvView.Rows[e.RowIndex].Tag != null)
                {
                    // Row 0 opens the editor without lstValue. The next lines also preset Value to
                    // the same space-stripped text.
                    Utility.frmValueEditor vValueEditor = new Utility.frmValueEditor(dg[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", ""));

                    vValueEditor.IsNewLayout = true;
                    vValueEditor.Value = dg[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("  ", "");
                    // gLayoutType is set to "JE" only when sType is "JE"; for any other type it
                    // keeps whatever value it already had.
                    if (sType == "JE")
                        GlobalEditorValue.gLayoutType = "JE";
                    // Only OK writes back. This branch changes the cell value alone: it records no
                    // undo entry, leaves the cell's Tag object unchanged and does not call
                    // RefreshLayout.
                    if (vValueEditor.ShowDialog() == DialogResult.OK)
                    {
                        dg[e.ColumnIndex, e.RowIndex].Value = vValueEditor.Value;
                        mIsNeedPreview = true;
                    }

                }
            }
        }
        /// <summary>
        /// Sets mIsBinding and then calls the Paint handler directly with a null PaintEventArgs, so
        /// that handler must cope with a null argument whenever it is reached this way.
        /// </summary>
        private void mDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            mIsBinding = true;
            mDataGridView_Paint(sender, null);
        }
        /// <summary>
        /// A right-click shows the grid context menu for the hit cell; any other button replaces
        /// the selected panel control and list with empty ones. Both paths then show either the
        /// combined properties of several selected cells or the grid's own Tag in propGrid. They
        /// also reset the static selection members and clear ActivePanel.
        /// </summary>
        private void mDataGridView_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataGridView dg = (DataGridView)sender;
                DataGridView.HitTestInfo ht;
                ht = dg.HitTest(e.X, e.Y);
                // The hit cell is stored in form fields rather than locals, so the values outlive
                // this handler. HitTest returns -1 for a point outside the cells, such as a header
                // or an empty area, and then no menu is shown.
                mDGViewColIndex = ht.ColumnIndex;
                mDGViewRowIndex = ht.RowIndex;



                if (mDGViewColIndex >= 0 && mDGViewRowIndex >= 0)
                {
                    // The menu items follow the row's Tag. A row with no Tag enables Add Row and
                    // disables Delete Row. A Header row disables both. Any other tag, such as
                    // Details, enables both. Delete Row sits inside the mnuDelete submenu.
                    if (dgvView.Rows[mDGViewRowIndex].Tag == null || Convert.ToString(dgvView.Rows[mDGViewRowIndex].Tag) == "Header")
                    {
                        if (dgvView.Rows[mDGViewRowIndex].Tag != null)
                            dg.ContextMenu.MenuItems["mnuAddRow"].Enabled = false;
                        else
                            dg.ContextMenu.MenuItems["mnuAddRow"].Enabled = true;
                        dg.ContextMenu.MenuItems["mnuDelete"].MenuItems["mnuDeleteRow"].Enabled = false;
                    }
                    else
                    {
                        dg.ContextMenu.MenuItems["mnuAddRow"].Enabled = true;
                        dg.ContextMenu.MenuItems["mnuDelete"].MenuItems["mnuDeleteRow"].Enabled = true;
                    }
                    // The menu opens at the click point, given in the grid's own coordinates.
                    dg.ContextMenu.Show(dg, e.Location);
                }

            }
            else
            {

                // Fresh empty objects replace the selected control and the selection list, and
                // both layout panels are invalidated so they repaint.
                mSelectedControl = new Control();

                SelectedControls = new List<Control>();
                pnlHeader.Invalidate();
                pnlFooter.Invalidate();
            }

            // More than one selected cell builds a combined object. Otherwise the grid's Tag is
            // shown, except in SOA layouts, where propGrid keeps its current object.
            if (dgvView.SelectedCells.Count > 1)
                SetGridMultiSelectProperty();
            else
            {
                if (sType != "SOA")
                    propGrid.SelectedObject = dgvView.Tag;
            }
            // These members are reached through the type name, so they are static. Each is
            // replaced with an empty instance only when it is already non-null, so a null one
            // stays null.
            if (JALRABEX.WinApp.frmUI.frmDocuEditorNew.SelectedControls != null)
                JALRABEX.WinApp.frmUI.frmDocuEditorNew.SelectedControls = new List<Control>();
            if (JALRABEX.WinApp.frmUI.frmDocuEditorNew.mSelectedControl != null)
                JALRABEX.WinApp.frmUI.frmDocuEditorNew.mSelectedControl = new Control();
            // ActivePanel is cleared so no layout panel counts as active after a click on the
            // grid.
            ActivePanel = null;
        }


        /// <summary>
        /// Counts the selected controls by exact runtime type, so a subclass of ReportTextBox,
        /// ReportImage or ReportLine is not counted. Only a selection whose counted controls are
        /// all text boxes fills propGrid. Mixed selections and image-only or line-only selections
        /// match empty branches and leave propGrid as it was.
        /// </summary>
        private void SetMultiControlSelectProperty()
        {
            int lTextbox = 0, lImage = 0, lLine = 0;
            foreach (Control control in SelectedControls)
            {
                if (control.GetType() == typeof(ReportTextBox))
                    lTextbox = lTextbox + 1;
                else if (control.GetType() == typeof(ReportImage))
                    lImage = lImage + 1;
                else if (control.GetType() == typeof(ReportLine))
                    lLine = lLine + 1;
            }
            if (lTextbox > 0 && lImage > 0 && lLine > 0)
            { }
            else if (lTextbox > 0 && lImage > 0)
            { }
            else if (lTextbox > 0 && lLine > 0)
            { }
            else if (lImage > 0 && lLine > 0)
            { }
            else if (lTextbox > 0)
            {
                // Each property is read through GetValueForMultiSelectTextBox, which gives the
                // value all selected text boxes share or a fallback when they differ. Size is not
                // copied into this combined object.
                ReportMultiTextBox mTextbox = new ReportMultiTextBox();
                mTextbox.PrintOnPage = GetValueForMultiSelectTextBox(SelectedControls, "PrintOnPage");
                mTextbox.ShowOnGst = GetValueForMultiSelectTextBox(SelectedControls, "ShowOnGst");
                mTextbox.LocalGstItem = GetValueForMultiSelectTextBox(SelectedControls, "LocalGstItem");

                mTextbox.Font.FontFamily = GetValueForMultiSelectTextBox(SelectedControls, "Font.FontFamily");
                // Font size comes back as a string and goes through JALRABEXConvert.ToDecimal. A
                // mismatch yields "0" when FontSize is not a string property.
                mTextbox.Font.FontSize = JALRABEXConvert.ToDecimal(GetValueForMultiSelectTextBox(SelectedControls, "Font.FontSize"));
                // When the font values differ, the helper returns "0". Enum.Parse accepts that as
                // the numeric value 0 of the enum, so the parse succeeds even without a shared
                // value.
                mTextbox.Font.FontWeight = (Utility.FontWeightEnum)Enum.Parse(typeof(Utility.FontWeightEnum), GetValueForMultiSelectTextBox(SelectedControls, "Font.FontWeight"));
                mTextbox.Font.FontStyle = (Utility.FontStyleEnum)Enum.Parse(typeof(Utility.FontStyleEnum), GetValueForMultiSelectTextBox(SelectedControls, "Font.FontStyle"));
                mTextbox.Font.TextDecoration = (Utility.TextDecorationEnum)Enum.Parse(typeof(Utility.TextDecorationEnum), GetValueForMultiSelectTextBox(SelectedControls, "Font.TextDecoration"));
                // On a mismatch the helper returns Black in HTML form, and an empty result is also
                // mapped to Black, so Color ends up set on every path.
                string mColor = GetValueForMultiSelectTextBox(SelectedControls, "Color");
                if (mColor != "")
                    mTextbox.Color = ColorTranslator.FromHtml(mColor);
                else
                    mTextbox.Color = Color.Black;
                // UsedAlternateBackColor falls back to "False" and both alternate colors fall back
                // to White when the selection differs. The strings are parsed back into bool and
                // Color here.
                mTextbox.UsedAlternateBackColor = System.Convert.ToBoolean(GetValueForMultiSelectTextBox(SelectedControls, "UsedAlternateBackColor"));
                mTextbox.FirstColor = ColorTranslator.FromHtml(GetValueForMultiSelectTextBox(SelectedControls, "FirstColor"));
                mTextbox.SecondColor = ColorTranslator.FromHtml(GetValueForMultiSelectTextBox(SelectedControls, "SecondColor"));
                // On a mismatch the padding parts get "0" from the helper whenever the source
                // property is not a string, and that converts to a padding of 0.
                mTextbox.Padding.Left = System.Convert.ToDecimal(GetValueForMultiSelectTextBox(SelectedControls, "Padding.Left"));
                mTextbox.Padding.Right = System.Convert.ToDecimal(GetValueForMultiSelectTextBox(SelectedControls, "Padding.Right"));
                mTextbox.Padding.Top = System.Convert.ToDecimal(GetValueForMultiSelectTextBox(SelectedControls, "Padding.Top"));
                mTextbox.Padding.Bottom = System.Convert.ToDecimal(GetValueForMultiSelectTextBox(SelectedControls, "Padding.Bottom"));
                // Text alignment and border values are passed on as the helper's strings. For a
                // string-typed source property, a mismatch gives an empty string instead of "0".
                mTextbox.TextAlign = GetValueForMultiSelectTextBox(SelectedControls, "TextAlign");
                mTextbox.BorderStyle.Default = GetValueForMultiSelectTextBox(SelectedControls, "BorderStyle.Default");
                mTextbox.BorderStyle.Left = GetValueForMultiSelectTextBox(SelectedControls, "BorderStyle.Left");
                mTextbox.BorderStyle.Right = GetValueForMultiSelectTextBox(SelectedControls, "BorderStyle.Right");
                mTextbox.BorderStyle.Top = GetValueForMultiSelectTextBox(SelectedControls, "BorderStyle.Top");
                mTextbox.BorderStyle.Bottom = GetValueForMultiSelectTextBox(SelectedControls, "BorderStyle.Bottom");
                mTextbox.BorderWidth.Default = GetValueForMultiSelectTextBox(SelectedControls, "BorderWidth.Default");
                mTextbox.BorderWidth.Left = GetValueForMultiSelectTextBox(SelectedControls, "BorderWidth.Left");
                mTextbox.BorderWidth.Right = GetValueForMultiSelectTextBox(SelectedControls, "BorderWidth.Right");
                mTextbox.BorderWidth.Top = GetValueForMultiSelectTextBox(SelectedControls, "BorderWidth.Top");
                mTextbox.BorderWidth.Bottom = GetValueForMultiSelectTextBox(SelectedControls, "BorderWidth.Bottom");
                mTextbox.GroupID = JALRABEXConvert.ToInt32(GetValueForMultiSelectTextBox(SelectedControls, "GroupID"));
                // VerticalAlign uses the same numeric-zero fallback as the font enums when the
                // selection differs.
                mTextbox.VerticalAlign = (Utility.ReportVerticalAlign)Enum.Parse(typeof(Utility.ReportVerticalAlign), GetValueForMultiSelectTextBox(SelectedControls, "VerticalAlign"));

                // propGrid now edits the combined object rather than any single text box.
                propGrid.SelectedObject = mTextbox;
            }
            else if (lImage > 0)
            { }
            else if (lLine > 0)
            { }
        }
        /// <summary>
        /// Returns, as a string, the value of attributeName that all the selected controls share.
        /// The first control supplies the value. Each later one is compared by its string form, and
        /// the first difference returns a fallback at once. An empty list, a first control that is
        /// not exactly a ReportTextBox, or an attribute name the switch does not handle returns an
        /// empty string.
        /// </summary>
        private string GetValueForMultiSelectTextBox(List<Control> aSelectedControls, string attributeName)
        {

            string mvalue = "";
            if (aSelectedControls.Count > 0)
            {
                if (aSelectedControls[0].GetType() == typeof(ReportTextBox))
                {
                    // Only the first control's type is checked. The controls after it are cast to
                    // ReportTextBox without a check, so the cast throws if any of them has another
                    // type.
                    ReportTextBox mctrl1 = (ReportTextBox)(object)aSelectedControls[0];

                    // Colors are turned into their HTML form with ColorTranslator.ToHtml; every
                    // other attribute uses ToString. Later controls are compared in the same form.
                    switch (attributeName)
                    {
                        case "PrintOnPage":
                            mvalue = (mctrl1.PrintOnPage);
                            break;
                        case "ShowOnGst":
                            mvalue = (mctrl1.ShowOnGst);
                            break;
                        case "LocalGstItem":
                            mvalue = (mctrl1.LocalGstItem);
                            break;
                        case "Size.Height":
                            mvalue = (mctrl1.Size.Height.ToString());
                            break;
                        case "Size.Width":
                            mvalue = (mctrl1.Size.Width.ToString());
                            break;
                        case "Font.FontFamily":
                            mvalue = (mctrl1.Font.FontFamily.ToString());
                            break;
                        case "Font.FontSize":
                            mvalue = (mctrl1.Font.FontSize.ToString());
                            break;
                        case "Font.FontStyle":
                            mvalue = (mctrl1.Font.FontStyle.ToString());
                            break;
                        case "Font.FontWeight":
                            mvalue = (mctrl1.Font.FontWeight.ToString());
                            break;
                        case "Font.TextDecoration":
                            mvalue = (mctrl1.Font.TextDecoration.ToString());
                            break;
                        case "Color":
                            mvalue = (ColorTranslator.ToHtml(mctrl1.Color).ToString());
                            break;
                        case "UsedAlternateBackColor":
                            mvalue = (mctrl1.UsedAlternateBackColor.ToString());
                            break;
                        case "FirstColor":
                            mvalue = (ColorTranslator.ToHtml(mctrl1.FirstColor).ToString());
                            break;
                        case "SecondColor":
                            mvalue = (ColorTranslator.ToHtml(mctrl1.SecondColor).ToString());
                            break;
                        case "Padding.Left":
                            mvalue = (mctrl1.Padding.Left.ToString());
                            break;
                        case "Padding.Right":
                            mvalue = (mctrl1.Padding.Right.ToString());
                            break;
                        case "Padding.Top":
                            mvalue = (mctrl1.Padding.Top.ToString());
                            break;
                        case "Padding.Bottom":
                            mvalue = (mctrl1.Padding.Bottom.ToString());
                            break;
                        case "TextAlign":
                            mvalue = (mctrl1.TextAlign.ToString());
                            break;
                        case "BorderStyle.Default":
                            mvalue = (mctrl1.BorderStyle.Default.ToString());
                            break;
                        case "BorderStyle.Left":
                            mvalue = (mctrl1.BorderStyle.Left.ToString());
                            break;
                        case "BorderStyle.Right":
                            mvalue = (mctrl1.BorderStyle.Right.ToString());
                            break;
                        case "BorderStyle.Top":
                            mvalue = (mctrl1.BorderStyle.Top.ToString());
                            break;
                        case "BorderStyle.Bottom":
                            mvalue = (mctrl1.BorderStyle.Bottom.ToString());
                            break;
                        case "BorderWidth.Default":
                            mvalue = (mctrl1.BorderWidth.Default.ToString());
                            break;
                        case "BorderWidth.Left":
                            mvalue = (mctrl1.BorderWidth.Left.ToString());
                            break;
                        case "BorderWidth.Right":
                            mvalue = (mctrl1.BorderWidth.Right.ToString());
                            break;
                        case "BorderWidth.Top":
                            mvalue = (mctrl1.BorderWidth.Top.ToString());
                            break;
                        case "BorderWidth.Bottom":
                            mvalue = (mctrl1.BorderWidth.Bottom.ToString());
                            break;
                        case "VerticalAlign":
                            mvalue = (mctrl1.VerticalAlign.ToString());
                            break;
                        case "GroupID":
                            mvalue = (mctrl1.GroupID.ToString());
                            break;
                    }
                    // Example: three text boxes with Padding.Left values 2, 2 and 5 give mvalue
                    // "2". The second box matches, the third differs, and "0" is returned when
                    // Padding.Left is not a string. If all three were 2, the loop would finish and
                    // "2" would be returned.
                    for (int m = 1; m < aSelectedControls.Count; m++)
                    {
                        ReportTextBox mctrl2 = (ReportTextBox)(object)aSelectedControls[m];
                        switch (attributeName)
                        {
                            case "PrintOnPage":
                                if (mvalue.ToString() != (mctrl2.PrintOnPage).ToString())
                                {
                                    // The fallback depends on the property's runtime type: a
                                    // string property gives an empty string, and any other type
                                    // gives "0". The same rule repeats in the cases below, except
                                    // for the three colors and UsedAlternateBackColor.
                                    if (mctrl2.PrintOnPage.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "ShowOnGst":
                                if (mvalue.ToString() != (mctrl2.ShowOnGst).ToString())
                                {
                                    if (mctrl2.ShowOnGst.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "LocalGstItem":
                                if (mvalue.ToString() != (mctrl2.LocalGstItem).ToString())
                                {
                                    if (mctrl2.LocalGstItem.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Size.Height":
                                if (mvalue.ToString() != (mctrl2.Size.Height.ToString()))
                                {
                                    if (mctrl2.Size.Height.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Size.Width":
                                if (mvalue.ToString() != (mctrl2.Size.Width.ToString()))
                                {
                                    if (mctrl2.Size.Width.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontFamily":
                                if (mvalue.ToString() != (mctrl2.Font.FontFamily.ToString()))
                                {
                                    if (mctrl2.Font.FontFamily.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontSize":
                                if (mvalue.ToString() != (mctrl2.Font.FontSize.ToString()))
                                {
                                    if (mctrl2.Font.FontSize.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontStyle":
                                if (mvalue.ToString() != (mctrl2.Font.FontStyle.ToString()))
                                {
                                    if (mctrl2.Font.FontStyle.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontWeight":
                                if (mvalue.ToString() != (mctrl2.Font.FontWeight.ToString()))
                                {
                                    if (mctrl2.Font.FontWeight.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.TextDecoration":
                                if (mvalue.ToString() != (mctrl2.Font.TextDecoration.ToString()))
                                {
                                    if (mctrl2.Font.TextDecoration.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Color":
                                if (mvalue.ToString() != (ColorTranslator.ToHtml(mctrl2.Color)).ToString())
                                    return (ColorTranslator.ToHtml(Color.Black)).ToString();
                                break;
                            case "UsedAlternateBackColor":
                                if (mvalue.ToString() != (mctrl2.UsedAlternateBackColor.ToString()))
                                {
                                    // For UsedAlternateBackColor, a non-string property falls back
                                    // to "False" so that Convert.ToBoolean can read it.
                                    if (mctrl2.UsedAlternateBackColor.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "False";
                                }
                                break;
                            case "FirstColor":
                                if (mvalue.ToString() != (ColorTranslator.ToHtml(mctrl2.FirstColor)).ToString())
                                    return (ColorTranslator.ToHtml(Color.White)).ToString();
                                break;
                            case "SecondColor":
                                if (mvalue.ToString() != (ColorTranslator.ToHtml(mctrl2.SecondColor)).ToString())
                                    return (ColorTranslator.ToHtml(Color.White)).ToString();
                                break;
                            case "Padding.Left":
                                if (mvalue.ToString() != (mctrl2.Padding.Left.ToString()))
                                {
                                    if (mctrl2.Padding.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Right":
                                if (mvalue.ToString() != (mctrl2.Padding.Right.ToString()))
                                {
                                    if (mctrl2.Padding.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Top":
                                if (mvalue.ToString() != (mctrl2.Padding.Top.ToString()))
                                {
                                    if (mctrl2.Padding.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Bottom":
                                if (mvalue.ToString() != (mctrl2.Padding.Bottom.ToString()))
                                {
                                    if (mctrl2.Padding.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "TextAlign":
                                if (mvalue.ToString() != (mctrl2.TextAlign.ToString()))
                                {
                                    if (mctrl2.TextAlign.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Default":
                                if (mvalue.ToString() != (mctrl2.BorderStyle.Default.ToString()))
                                {
                                    if (mctrl2.BorderStyle.Default.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Left":
                                if (mvalue.ToString() != (mctrl2.BorderStyle.Left.ToString()))
                                {
                                    if (mctrl2.BorderStyle.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Right":
                                if (mvalue.ToString() != (mctrl2.BorderStyle.Right.ToString()))
                                {
                                    if (mctrl2.BorderStyle.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Top":
                                if (mvalue.ToString() != (mctrl2.BorderStyle.Top.ToString()))
                                {
                                    if (mctrl2.BorderStyle.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Bottom":
                                if (mvalue.ToString() != (mctrl2.BorderStyle.Bottom.ToString()))
                                {
                                    if (mctrl2.BorderStyle.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Default":
                                if (mvalue.ToString() != (mctrl2.BorderWidth.Default).ToString())
                                {
                                    if (mctrl2.BorderWidth.Default.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Left":
                                if (mvalue.ToString() != (mctrl2.BorderWidth.Left.ToString()))
                                {
                                    if (mctrl2.BorderWidth.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Right":
                                if (mvalue.ToString() != (mctrl2.BorderWidth.Right.ToString()))
                                {
                                    if (mctrl2.BorderWidth.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Top":
                                if (mvalue.ToString() != (mctrl2.BorderWidth.Top.ToString()))
                                {
                                    if (mctrl2.BorderWidth.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Bottom":
                                if (mvalue.ToString() != (mctrl2.BorderWidth.Bottom.ToString()))
                                {
                                    if (mctrl2.BorderWidth.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "VerticalAlign":
                                if (mvalue.ToString() != (mctrl2.VerticalAlign.ToString()))
                                {
                                    if (mctrl2.VerticalAlign.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "GroupID":
                                if (mvalue.ToString() != (mctrl2.GroupID.ToString()))
                                {
                                    if (mctrl2.GroupID.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                        }
                    }
                }
            }
            // Reached when every later control matched, when only one control was given, or when
            // nothing was read. mvalue then holds the first control's value or the empty default.
            return mvalue;
        }


        /// <summary>
        /// Shows the combined properties of all selected grid cells. The ReportDataGridViewTextBox
        /// in each selected cell's Tag is collected into mCheckControlList, which is replaced on
        /// every call. Each property is then read through GetValueForMultiSelectGridTextBox and
        /// converted back to its own type.
        /// </summary>
        private void SetGridMultiSelectProperty()
        {
            ReportMultiDataGridViewTextBox mTextbox;
            mTextbox = new ReportMultiDataGridViewTextBox();
            mCheckControlList = new List<ReportDataGridViewTextBox>();
            // Every selected cell is cast to DataGridViewTextBoxCell, so all selected cells must
            // be text box cells. A cell whose Tag is null adds a null entry to the list.
            foreach (DataGridViewTextBoxCell mc in dgvView.SelectedCells)
            {
                ReportDataGridViewTextBox mctrl = (ReportDataGridViewTextBox)dgvView[mc.ColumnIndex, mc.RowIndex].Tag;
                mCheckControlList.Add(mctrl);


            }
            mTextbox.PrintOnPage = GetValueForMultiSelectGridTextBox((mCheckControlList), "PrintOnPage");
            mTextbox.ShowOnGst = GetValueForMultiSelectGridTextBox((mCheckControlList), "ShowOnGst");
            mTextbox.LocalGstItem = GetValueForMultiSelectGridTextBox((mCheckControlList), "LocalGstItem");
            // Unlike the panel text box version, this object also takes Size.Height, Size.Width
            // and HideOnZeroAmount, and it leaves GroupID unset.
            mTextbox.Size.Height = JALRABEXConvert.ToDecimal(GetValueForMultiSelectGridTextBox((mCheckControlList), "Size.Height"));
            mTextbox.Size.Width = JALRABEXConvert.ToDecimal(GetValueForMultiSelectGridTextBox((mCheckControlList), "Size.Width"));
            mTextbox.Font.FontFamily = GetValueForMultiSelectGridTextBox((mCheckControlList), "Font.FontFamily");
            mTextbox.Font.FontSize = JALRABEXConvert.ToDecimal(GetValueForMultiSelectGridTextBox((mCheckControlList), "Font.FontSize"));
            // These parses need the returned string to be a name or a number of the target enum;
            // Enum.Parse throws for anything else, including an empty string.
            mTextbox.Font.FontWeight = (Utility.FontWeightEnum)Enum.Parse(typeof(Utility.FontWeightEnum), GetValueForMultiSelectGridTextBox((mCheckControlList), "Font.FontWeight"));
            mTextbox.Font.FontStyle = (Utility.FontStyleEnum)Enum.Parse(typeof(Utility.FontStyleEnum), GetValueForMultiSelectGridTextBox((mCheckControlList), "Font.FontStyle"));
            mTextbox.Font.TextDecoration = (Utility.TextDecorationEnum)Enum.Parse(typeof(Utility.TextDecorationEnum), GetValueForMultiSelectGridTextBox((mCheckControlList), "Font.TextDecoration"));
            string mColor = GetValueForMultiSelectGridTextBox((mCheckControlList), "Color");
            // An empty color string is shown as Black.
            if (mColor != "")
                mTextbox.Color = ColorTranslator.FromHtml(mColor);
            else
                mTextbox.Color = Color.Black;
            mTextbox.UsedAlternateBackColor = System.Convert.ToBoolean(GetValueForMultiSelectGridTextBox(mCheckControlList, "UsedAlternateBackColor"));
            mTextbox.FirstColor = ColorTranslator.FromHtml(GetValueForMultiSelectGridTextBox(mCheckControlList, "FirstColor"));
            mTextbox.SecondColor = ColorTranslator.FromHtml(GetValueForMultiSelectGridTextBox(mCheckControlList, "SecondColor"));
            mTextbox.Padding.Left = System.Convert.ToDecimal(GetValueForMultiSelectGridTextBox(mCheckControlList, "Padding.Left"));
            mTextbox.Padding.Right = System.Convert.ToDecimal(GetValueForMultiSelectGridTextBox(mCheckControlList, "Padding.Right"));
            mTextbox.Padding.Top = System.Convert.ToDecimal(GetValueForMultiSelectGridTextBox(mCheckControlList, "Padding.Top"));
            mTextbox.Padding.Bottom = System.Convert.ToDecimal(GetValueForMultiSelectGridTextBox(mCheckControlList, "Padding.Bottom"));
            mTextbox.TextAlign = GetValueForMultiSelectGridTextBox(mCheckControlList, "TextAlign");
            mTextbox.HideOnZeroAmount = GetValueForMultiSelectGridTextBox(mCheckControlList, "HideOnZeroAmount");
            mTextbox.BorderStyle.Default = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderStyle.Default");
            mTextbox.BorderStyle.Left = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderStyle.Left");
            mTextbox.BorderStyle.Right = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderStyle.Right");
            mTextbox.BorderStyle.Top = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderStyle.Top");
            mTextbox.BorderStyle.Bottom = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderStyle.Bottom");
            mTextbox.BorderWidth.Default = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderWidth.Default");
            mTextbox.BorderWidth.Left = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderWidth.Left");
            mTextbox.BorderWidth.Right = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderWidth.Right");
            mTextbox.BorderWidth.Top = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderWidth.Top");
            mTextbox.BorderWidth.Bottom = GetValueForMultiSelectGridTextBox(mCheckControlList, "BorderWidth.Bottom");
            mTextbox.VerticalAlign = (Utility.ReportVerticalAlign)Enum.Parse(typeof(Utility.ReportVerticalAlign), GetValueForMultiSelectGridTextBox(mCheckControlList, "VerticalAlign"));
            // propGrid now edits the combined grid object rather than any single cell's Tag.
            propGrid.SelectedObject = mTextbox;

        }
        #endregion
    }
}
