/*
 * Applies each edit made in the form's property grid to the report designer. The handler checks
 * which kind of object the grid is showing: a single report text box, a multi-selection of text
 * boxes, the paper size, a single grid-cell text box, or a multi-selection of grid cells. For each
 * case it copies the new value onto the affected report object or objects, redraws their preview,
 * and records undo entries. It pushes a count onto _UndocommandLevels and clears
 * _RedocommandLevels, so that one undo step covers every entry written by one edit. A paper-size
 * change reads the new paper's dimensions from mPaperSizeNodeList, then resizes the paper panel,
 * the header/body/footer split containers and the MDI child window, converting centimetres to
 * pixels and applying the zoom factor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Drawing.Imaging;
using System.Linq;
using System.Data.SqlClient;
using JALRABEX.Utility;
using System.Data.SqlTypes;
using System.Resources;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Private Method

        #region propGrid_PropertyValueChanged

        /// <summary>
        /// Handles PropertyValueChanged from propGrid. The branch is chosen by the runtime type of
        /// propGrid.SelectedObject, and within a branch by the changed property's name and, for
        /// nested items, its parent. Whatever the branch, the grid is refreshed at the end so that
        /// values set here (a reverted name, a derived header caption) are shown.
        /// </summary>
        private void propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // With no event data or no selected object, nothing is applied, but the grid refresh
            // at the end still runs.
            if (e != null && propGrid.SelectedObject != null)
            {
                // Single text box on the design surface: record the undo entry first, then update
                // the on-screen control that mSelectedControl refers to.
                if (propGrid.SelectedObject is ReportTextBox)
                {
                    // The undo level pushed here is the number of currently selected controls, and
                    // the redo stack is emptied because a new edit replaces any undone history.
                    UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    // A top-level property's parent grid item is a category or root item with no
                    // PropertyDescriptor, so an empty parent name is stored. A nested item such as
                    // Left under Location stores its parent's name, for example "Location", so
                    // undo can tell it apart from other properties named Left.
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    else
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);

                    // Only the properties listed below need extra work on the designer surface.
                    // Any other property is already set on the object by the grid and needs only
                    // the undo entry above.
                    switch (e.ChangedItem.PropertyDescriptor.Name)
                    {
                        // All of these text-appearance properties share one preview refresh, which
                        // redraws mSelectedControl from the edited ReportTextBox.
                        case "TextAlign":
                        case "Color":
                        case "Font":
                        case "FontFamily":
                        case "FontSize":
                        case "FontWeight":
                        case "TextDecoration":
                            ChangeFontPreview(mSelectedControl, (ReportTextBox)propGrid.SelectedObject);
                            break;
                        // Left is handled only when it sits under Location. A Left under Padding
                        // or BorderStyle matches this case but does nothing more.
                        case "Left":
                            // For example, editing Location.Left to 2.5 calls
                            // ChangeControlLocation(control, 2.5, current Top), so only the
                            // horizontal position moves.
                            if (e.ChangedItem.Parent != null && e.ChangedItem.Parent.PropertyDescriptor.Name == "Location")
                            {
                                // The header and footer panels are repainted before the move, and
                                // the selection border is drawn again after it, so the border
                                // follows the control's new position.
                                MakeInvalidate();
                                ChangeControlLocation(mSelectedControl, JALRABEXConvert.ToDecimal(e.ChangedItem.Value), ((ReportTextBox)mSelectedControl).Location.Top);
                                DrawControlBorder(mSelectedControls, mSelectedControl);
                            }
                            break;
                        case "Top":
                            if (e.ChangedItem.Parent != null && e.ChangedItem.Parent.PropertyDescriptor.Name == "Location")
                            {
                                MakeInvalidate();
                                ChangeControlLocation(mSelectedControl, ((ReportTextBox)mSelectedControl).Location.Left, JALRABEXConvert.ToDecimal(e.ChangedItem.Value));
                                DrawControlBorder(mSelectedControls, mSelectedControl);
                            }
                            break;
                        // When the whole Location item is replaced at once, both coordinates are
                        // taken from the new LocationClass value.
                        case "Location":
                            MakeInvalidate();
                            ChangeControlLocation(mSelectedControl, ((LocationClass)e.ChangedItem.Value).Left, ((LocationClass)e.ChangedItem.Value).Top);
                            DrawControlBorder(mSelectedControls, mSelectedControl);
                            break;
                        // Width is applied only when its parent is Size. The current height is
                        // kept, as with Left and Top above.
                        case "Width":
                            if (e.ChangedItem.Parent != null && e.ChangedItem.Parent.PropertyDescriptor.Name == "Size")
                            {
                                MakeInvalidate();
                                ChangeControlSize(mSelectedControl, JALRABEXConvert.ToDecimal(e.ChangedItem.Value), ((ReportTextBox)mSelectedControl).Size.Height);
                                DrawControlBorder(mSelectedControls, mSelectedControl);
                            }
                            break;
                        case "Height":
                            if (e.ChangedItem.Parent != null && e.ChangedItem.Parent.PropertyDescriptor.Name == "Size")
                            {
                                MakeInvalidate();
                                ChangeControlSize(mSelectedControl, ((ReportTextBox)mSelectedControl).Size.Width, JALRABEXConvert.ToDecimal(e.ChangedItem.Value));
                                DrawControlBorder(mSelectedControls, mSelectedControl);
                            }
                            break;
                        // When the whole Size item is replaced, both dimensions come from the new
                        // SizeClass value.
                        case "Size":
                            MakeInvalidate();
                            ChangeControlSize(mSelectedControl, ((SizeClass)e.ChangedItem.Value).Width, ((SizeClass)e.ChangedItem.Value).Height);
                            DrawControlBorder(mSelectedControls, mSelectedControl);
                            break;
                        // A rename reloads the control list for the container that holds the
                        // selected control, so the list shows the new name.
                        case "Name":
                            LoadControlList(mSelectedControl.Parent.Name);
                            break;
                    }
                }
                else if (propGrid.SelectedObject is ReportMultiTextBox)
                {
                    if (e != null)
                    {
                        // Counts how many controls actually received the change. The count becomes
                        // the undo level pushed after the loop.
                        int mLastControlIndex = 0;
                        foreach (Control ctrl in this.mSelectedControls)
                        {
                            // An exact type comparison, so only controls whose runtime type is
                            // exactly ReportTextBox are edited. Any other selected control is
                            // skipped and not counted.
                            if (ctrl.GetType() == typeof(ReportTextBox))
                            {
                                mLastControlIndex++;
                                ReportTextBox mRTB = (ReportTextBox)ctrl;
                                // The grid shows a combined object, so the edited value is copied
                                // by hand onto each selected text box, one property at a time.
                                switch (e.ChangedItem.PropertyDescriptor.Name)
                                {
                                    // When a whole Padding, BorderStyle or BorderWidth value is
                                    // replaced, its fields are copied into each control's own
                                    // object instead of assigning the edited object itself.
                                    case "Padding":
                                        PaddingClass p = (PaddingClass)e.ChangedItem.Value;
                                        mRTB.Padding.Left = p.Left;
                                        mRTB.Padding.Right = p.Right;
                                        mRTB.Padding.Top = p.Top;
                                        mRTB.Padding.Bottom = p.Bottom;
                                        break;
                                    case "BorderStyle":
                                        BorderStyleClass bs = (BorderStyleClass)e.ChangedItem.Value;
                                        mRTB.BorderStyle.Default = (bs.Default);
                                        mRTB.BorderStyle.Left = (bs.Left);
                                        mRTB.BorderStyle.Right = (bs.Right);
                                        mRTB.BorderStyle.Top = (bs.Top);
                                        mRTB.BorderStyle.Bottom = (bs.Bottom);
                                        break;
                                    case "BorderWidth":
                                        BorderWidthClass bw = (BorderWidthClass)e.ChangedItem.Value;
                                        mRTB.BorderWidth.Default = (bw.Default);
                                        mRTB.BorderWidth.Left = (bw.Left);
                                        mRTB.BorderWidth.Right = (bw.Right);
                                        mRTB.BorderWidth.Top = (bw.Top);
                                        mRTB.BorderWidth.Bottom = (bw.Bottom);
                                        break;
                                    case "PrintOnPage":
                                        // These flag-like properties are stored as the string form
                                        // of the grid value.
                                        mRTB.PrintOnPage = e.ChangedItem.Value.ToString();
                                        break;
                                    case "ShowOnGst":
                                        mRTB.ShowOnGst = e.ChangedItem.Value.ToString();
                                        break;
                                    case "LocalGstItem":
                                        mRTB.LocalGstItem = e.ChangedItem.Value.ToString();
                                        break;
                                    case "Height":
                                        mRTB.Size.Height = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                        break;
                                    case "Width":
                                        mRTB.Size.Width = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                        break;
                                    case "FontFamily":
                                        mRTB.Font.FontFamily = e.ChangedItem.Value.ToString();
                                        break;
                                    case "FontSize":
                                        mRTB.Font.FontSize = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                        break;
                                    case "FontWeight":
                                        // Enum-typed properties are rebuilt by parsing the grid
                                        // value's string form, for example "Bold" parsed into
                                        // FontWeightEnum.
                                        mRTB.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), e.ChangedItem.Value.ToString());
                                        break;
                                    case "FontStyle":
                                        mRTB.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), e.ChangedItem.Value.ToString());
                                        break;
                                    case "TextDecoration":
                                        mRTB.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), e.ChangedItem.Value.ToString());
                                        break;
                                    case "Color":
                                        mRTB.Color = (Color)e.ChangedItem.Value;
                                        break;
                                    case "UsedAlternateBackColor":
                                        mRTB.UsedAlternateBackColor = JALRABEX.Utility.JALRABEXConvert.ToBoolean(e.ChangedItem.Value);
                                        break;
                                    case "FirstColor":
                                        mRTB.FirstColor = (Color)e.ChangedItem.Value;
                                        break;
                                    case "SecondColor":
                                        mRTB.SecondColor = (Color)e.ChangedItem.Value;
                                        break;
                                    // A nested Left is routed by the parent item's label. Under
                                    // Padding it is converted to decimal, and under BorderStyle or
                                    // BorderWidth it is stored as a string. Under any other parent
                                    // label it is ignored.
                                    case "Left":
                                        if (e.ChangedItem.Parent.Label == "Padding")
                                            mRTB.Padding.Left = Convert.ToDecimal(e.ChangedItem.Value);
                                        else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                            mRTB.BorderStyle.Left = (e.ChangedItem.Value.ToString());
                                        else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                            mRTB.BorderWidth.Left = (e.ChangedItem.Value.ToString());
                                        break;
                                    case "Right":
                                        if (e.ChangedItem.Parent.Label == "Padding")
                                            mRTB.Padding.Right = Convert.ToDecimal(e.ChangedItem.Value);
                                        else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                            mRTB.BorderStyle.Right = (e.ChangedItem.Value.ToString());
                                        else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                            mRTB.BorderWidth.Right = (e.ChangedItem.Value.ToString());
                                        break;
                                    case "Top":
                                        if (e.ChangedItem.Parent.Label == "Padding")
                                            mRTB.Padding.Top = Convert.ToDecimal(e.ChangedItem.Value);
                                        else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                            mRTB.BorderStyle.Top = (e.ChangedItem.Value.ToString());
                                        else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                            mRTB.BorderWidth.Top = (e.ChangedItem.Value.ToString());
                                        break;
                                    case "Bottom":
                                        if (e.ChangedItem.Parent.Label == "Padding")
                                            mRTB.Padding.Bottom = Convert.ToDecimal(e.ChangedItem.Value);
                                        else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                            mRTB.BorderStyle.Bottom = (e.ChangedItem.Value.ToString());
                                        else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                            mRTB.BorderWidth.Bottom = (e.ChangedItem.Value.ToString());
                                        break;
                                    case "TextAlign":
                                        mRTB.TextAlign = e.ChangedItem.Value.ToString();
                                        break;
                                    // Default exists only under BorderStyle and BorderWidth, so
                                    // Padding has no branch here.
                                    case "Default":
                                        if (e.ChangedItem.Parent.Label == "BorderStyle")
                                            mRTB.BorderStyle.Default = (e.ChangedItem.Value.ToString());
                                        else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                            mRTB.BorderWidth.Default = (e.ChangedItem.Value.ToString());
                                        break;
                                    case "VerticalAlign":
                                        mRTB.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), e.ChangedItem.Value.ToString());
                                        break;
                                }
                                // Each text box redraws its own preview from its own values,
                                // because the selection may hold several controls.
                                ChangeFontPreview(mRTB, mRTB);
                                // One undo entry is written per control, each with the same old
                                // and new value taken from the event.
                                if (e.ChangedItem.Parent.PropertyDescriptor == null)
                                    UnDoObject.InsertInUnDoRedoForTextBoxProperty(mRTB, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                                else
                                    UnDoObject.InsertInUnDoRedoForTextBoxProperty(mRTB, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                            }
                        }
                        // The level is pushed after the loop. For example, three selected text
                        // boxes and one other control give three entries and a level of 3, so one
                        // undo step restores all three.
                        UnDoObject._UndocommandLevels.Push(mLastControlIndex);
                        UnDoObject._RedocommandLevels.Clear();
                    }
                }
                else if (propGrid.SelectedObject is PaperSize)
                {
                    // The paper's dimensions are updated first, because the layout step that
                    // follows reads the new width and height.
                    ChangePaperSize();
                    ChangeDisaplyByPaperSize();
                }
                else if (propGrid.SelectedObject is ReportDataGridViewTextBox)
                {
                    if (e != null)
                    {
                        // A new grid-cell name that already exists is rejected, and the old name
                        // is put back.
                        if (e.ChangedItem.PropertyDescriptor.Name == "Name")
                        {
                            if (IsDuplicateControlName(e.ChangedItem.Value.ToString()))
                            {
                                ReportDataGridViewTextBox mRTB = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                MessageBox.Show(string.Format("{0} is already in documment!", e.ChangedItem.Value.ToString()), "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The property is looked up on the type that declares it and set
                                // back to the old value through reflection. The grid refresh then
                                // shows the restored name.
                                PropertyInfo pi = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);
                                pi.SetValue(mRTB, e.OldValue, null);
                                propGrid.Refresh();

                            }
                        }
                        else if (e.ChangedItem.PropertyDescriptor.Name == "Text")
                        {
                            // Editing text in a Details row whose previous row is tagged Header
                            // also rewrites the column caption in grid row 0 from the field
                            // expression.
                            if (dgvView.Rows[mDGViewRowIndex].Tag.ToString() == "Details")
                            {
                                if (dgvView.Rows[mDGViewRowIndex - 1].Tag.ToString() == "Header")
                                {
                                    string sText = e.ChangedItem.Value.ToString();
                                    // For "=[Amount]", IndexOf("=[") is 0 and IndexOf("]") is 8,
                                    // so Substring(2, 6) gives "Amount". For "Sum[Qty]", "[" is at
                                    // 3 and "]" at 7, so Substring(4, 3) gives "Qty". Text with no
                                    // brackets is used unchanged.
                                    if (sText.Contains("=[") && sText.IndexOf("]") > sText.IndexOf("=["))
                                        dgvView[mDGViewColIndex, 0].Value = sText.Substring(sText.IndexOf("=[") + 2, sText.IndexOf("]") - sText.IndexOf("=[") - 2);
                                    else if (sText.Contains("[") && sText.Contains("]"))
                                        dgvView[mDGViewColIndex, 0].Value = sText.Substring(sText.IndexOf("[") + 1, sText.IndexOf("]") - sText.IndexOf("[") - 1);
                                    else
                                        dgvView[mDGViewColIndex, 0].Value = sText;
                                    // The header cell's Tag holds its report text box, whose Text
                                    // is kept equal to the caption just shown in the cell.
                                    ReportDataGridViewTextBox mHeaderTB = (ReportDataGridViewTextBox)(dgvView[mDGViewColIndex, 0].Tag);
                                    mHeaderTB.Text = dgvView[mDGViewColIndex, 0].Value.ToString();
                                    dgvView[mDGViewColIndex, mDGViewRowIndex].Value = e.ChangedItem.Value.ToString();
                                }
                            }
                        }
                        // A width change applies to the whole grid column. Every cell in the
                        // column that carries a report text box gets the new width and keeps its
                        // own height.
                        if (e.ChangedItem.PropertyDescriptor.Name == "Width")
                        {
                            // The value is taken as centimetres and converted to pixels, then
                            // rounded to an integer column width. For example, a converted 95.6
                            // gives 96.
                            dgvView.Columns[mDGViewColIndex].Width = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(e.ChangedItem.Value), UnitTypes.Cm, UnitTypes.Px).Value));
                            foreach (DataGridViewRow r in dgvView.Rows)
                            {
                                if (r.Cells[mDGViewColIndex].Tag != null)
                                {
                                    ReportDataGridViewTextBox mRTB = (ReportDataGridViewTextBox)r.Cells[mDGViewColIndex].Tag;
                                    // A new SizeClass is assigned instead of changing Width in
                                    // place, and the display for that cell is then redrawn.
                                    mRTB.Size = new SizeClass(JALRABEXConvert.ToDecimal(e.ChangedItem.Value), mRTB.Size.Height);
                                    ChangeDisplayByDataGridViewText(mRTB);
                                }
                            }
                        }
                        else if (e.ChangedItem.PropertyDescriptor.Name == "Height")
                        {
                            // A height change applies to the whole grid row in the same way: pixel
                            // row height from centimetres, and the new height on every tagged cell
                            // in the row.
                            dgvView.Rows[mDGViewRowIndex].Height = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(e.ChangedItem.Value), UnitTypes.Cm, UnitTypes.Px).Value));
                            foreach (DataGridViewColumn col in dgvView.Columns)
                            {
                                if (dgvView[col.Index, mDGViewRowIndex].Tag != null)
                                {
                                    ReportDataGridViewTextBox mRTB = (ReportDataGridViewTextBox)dgvView[col.Index, mDGViewRowIndex].Tag;
                                    mRTB.Size = new SizeClass(mRTB.Size.Width, JALRABEXConvert.ToDecimal(e.ChangedItem.Value));
                                    ChangeDisplayByDataGridViewText(mRTB);
                                }
                            }
                        }
                        else if (e.ChangedItem.PropertyDescriptor.Name == "Text")
                        {
                            // Puts the new text straight into the current cell.
                            dgvView.Rows[mDGViewRowIndex].Cells[mDGViewColIndex].Value = e.ChangedItem.Value;
                        }
                        // The undo level here is the number of selected cells, followed by one
                        // entry for the grid's selected object, with the same parent-name rule as
                        // for text boxes.
                        UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                        UnDoObject._RedocommandLevels.Clear();
                        if (e.ChangedItem.Parent.PropertyDescriptor == null)
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((ReportDataGridViewTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                        else
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((ReportDataGridViewTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }
                    // Every selected cell's display is redrawn from its tagged report text box,
                    // including the cases where only the name or text changed.
                    foreach (DataGridViewCell cell in dgvView.SelectedCells)
                        ChangeDisplayByDataGridViewText((ReportDataGridViewTextBox)cell.Tag);
                }
                else if (this.propGrid.SelectedObject is ReportMultiDataGridViewTextBox)
                {
                    // Multi-cell edit: each selected grid cell's Tag holds its
                    // ReportDataGridViewTextBox, and the counter becomes the undo level.
                    int mLastControlIndex = 0;
                    foreach (DataGridViewCell cell in dgvView.SelectedCells)
                    {
                        mLastControlIndex++;
                        // Unlike the multi text box branch, there is no type filter. Every
                        // selected cell is counted and its Tag is cast directly.
                        ReportDataGridViewTextBox mRTB = (ReportDataGridViewTextBox)cell.Tag;
                        switch (e.ChangedItem.PropertyDescriptor.Name)
                        {
                            // The property cases mirror the multi text box branch, with
                            // HideOnZeroAmount added for grid cells.
                            case "Padding":
                                PaddingClass p = (PaddingClass)e.ChangedItem.Value;
                                mRTB.Padding.Left = p.Left;
                                mRTB.Padding.Right = p.Right;
                                mRTB.Padding.Top = p.Top;
                                mRTB.Padding.Bottom = p.Bottom;
                                break;
                            case "BorderStyle":
                                BorderStyleClass bs = (BorderStyleClass)e.ChangedItem.Value;
                                mRTB.BorderStyle.Default = (bs.Default);
                                mRTB.BorderStyle.Left = (bs.Left);
                                mRTB.BorderStyle.Right = (bs.Right);
                                mRTB.BorderStyle.Top = (bs.Top);
                                mRTB.BorderStyle.Bottom = (bs.Bottom);
                                break;
                            case "BorderWidth":
                                BorderWidthClass bw = (BorderWidthClass)e.ChangedItem.Value;
                                mRTB.BorderWidth.Default = (bw.Default);
                                mRTB.BorderWidth.Left = (bw.Left);
                                mRTB.BorderWidth.Right = (bw.Right);
                                mRTB.BorderWidth.Top = (bw.Top);
                                mRTB.BorderWidth.Bottom = (bw.Bottom);
                                break;
                            case "PrintOnPage":
                                mRTB.PrintOnPage = e.ChangedItem.Value.ToString();
                                break;
                            case "ShowOnGst":
                                mRTB.ShowOnGst = e.ChangedItem.Value.ToString();
                                break;
                            case "LocalGstItem":
                                mRTB.LocalGstItem = e.ChangedItem.Value.ToString();
                                break;
                            case "Height":
                                mRTB.Size.Height = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "Width":
                                mRTB.Size.Width = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "FontFamily":
                                mRTB.Font.FontFamily = e.ChangedItem.Value.ToString();
                                break;
                            case "FontSize":
                                mRTB.Font.FontSize = JALRABEX.Utility.JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "FontWeight":
                                mRTB.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "FontStyle":
                                mRTB.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "TextDecoration":
                                mRTB.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "Color":
                                mRTB.Color = (Color)e.ChangedItem.Value;
                                break;
                            case "UsedAlternateBackColor":
                                mRTB.UsedAlternateBackColor = JALRABEX.Utility.JALRABEXConvert.ToBoolean(e.ChangedItem.Value);
                                break;
                            case "FirstColor":
                                mRTB.FirstColor = (Color)e.ChangedItem.Value;
                                break;
                            case "SecondColor":
                                mRTB.SecondColor = (Color)e.ChangedItem.Value;
                                break;
                            case "Left":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                    mRTB.Padding.Left = Convert.ToDecimal(e.ChangedItem.Value);
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    mRTB.BorderStyle.Left = (e.ChangedItem.Value.ToString());
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    mRTB.BorderWidth.Left = (e.ChangedItem.Value.ToString());
                                break;
                            case "Right":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                    mRTB.Padding.Right = Convert.ToDecimal(e.ChangedItem.Value);
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    mRTB.BorderStyle.Right = (e.ChangedItem.Value.ToString());
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    mRTB.BorderWidth.Right = (e.ChangedItem.Value.ToString());
                                break;
                            case "Top":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                    mRTB.Padding.Top = Convert.ToDecimal(e.ChangedItem.Value);
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    mRTB.BorderStyle.Top = (e.ChangedItem.Value.ToString());
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    mRTB.BorderWidth.Top = (e.ChangedItem.Value.ToString());
                                break;
                            case "Bottom":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                    mRTB.Padding.Bottom = Convert.ToDecimal(e.ChangedItem.Value);
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    mRTB.BorderStyle.Bottom = (e.ChangedItem.Value.ToString());
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    mRTB.BorderWidth.Bottom = (e.ChangedItem.Value.ToString());
                                break;
                            case "TextAlign":
                                mRTB.TextAlign = e.ChangedItem.Value.ToString();
                                break;
                            // Stored as the string form of the grid value, like the other
                            // flag-like properties.
                            case "HideOnZeroAmount":
                                mRTB.HideOnZeroAmount = e.ChangedItem.Value.ToString();
                                break;
                            case "Default":
                                if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    mRTB.BorderStyle.Default = (e.ChangedItem.Value.ToString());
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    mRTB.BorderWidth.Default = (e.ChangedItem.Value.ToString());
                                break;
                            case "VerticalAlign":
                                mRTB.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), e.ChangedItem.Value.ToString());
                                break;
                        }
                        // Each cell is redrawn and given its own undo entry immediately after its
                        // values change.
                        ChangeDisplayByDataGridViewText(mRTB);
                        if (e.ChangedItem.Parent.PropertyDescriptor == null)
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(mRTB, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                        else
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(mRTB, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }
                    // For example, five selected cells give five entries and a level of 5.
                    UnDoObject._UndocommandLevels.Push(mLastControlIndex);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            // Always runs, even when no branch matched, so the grid reflects values changed or
            // reverted above.
            propGrid.Refresh();
        }
        #endregion

        #region ChangePaperSize



        /// <summary>
        /// Sets the paper's Width and Height from the size table entry whose Name matches the
        /// paper's Paper value. An unknown paper name gives 0 for both, because getPaperSize falls
        /// back to (0,0).
        /// </summary>
        private void ChangePaperSize()
        {
            // The PaperSize being edited is the one kept in pnlPaper.Tag.
            PaperSize p = (PaperSize)(pnlPaper.Tag);
            Point ps = getPaperSize(p.Paper, mPaperSizeNodeList);
            p.Width = ps.X;
            p.Height = ps.Y;
        }
        #endregion

        #region ChangeDisaplyByPaperSize

        /// <summary>
        /// Lays out the paper panel and its inner split containers from the paper's dimensions,
        /// margins, and header and footer heights. Each centimetre value is multiplied by
        /// ZoomFactor, converted to pixels and rounded.
        /// </summary>
        private void ChangeDisaplyByPaperSize()
        {
            PaperSize p = (PaperSize)(pnlPaper.Tag);
            // For example, with a height of 29.7 and a ZoomFactor of 1, the panel height is the
            // pixel equivalent of 29.7 cm, rounded to an integer.
            pnlPaper.Height = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Height * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            pnlPaper.Width = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Width * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            if (MdiParent != null)
            {
                // The window size is based on the unzoomed paper size, plus the property grid's
                // width and 42 pixels across, and plus 250 pixels down.
                Size mNewSize = new Size(mUnit.UnitConvertTo(p.Width, UnitTypes.Cm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, mUnit.UnitConvertTo(p.Height, UnitTypes.Cm, UnitTypes.Px).ToInt32() + 250);
                if (mNewSize.Height > MdiParent.Size.Height && this.Size.Width > MdiParent.Width)
                    this.Size = MdiParent.Size;
                // The branches are checked in order. If the window would be taller than the parent
                // less 50, its height is capped at the parent's height less 80. Otherwise, if it
                // would be wider than the parent, its width becomes the parent's width. Otherwise
                // the computed size is used.
                if (mNewSize.Height > MdiParent.Height - 50)
                    this.Size = new Size(mUnit.UnitConvertTo(p.Width, UnitTypes.Cm, UnitTypes.Px).ToInt32() + propGrid.Width + 42, MdiParent.Height - 80);
                else if (mNewSize.Width > MdiParent.Width)
                    this.Size = new Size(MdiParent.Width, mUnit.UnitConvertTo(p.Height, UnitTypes.Cm, UnitTypes.Px).ToInt32() + 50);
                else
                    this.Size = mNewSize;
            }
            // The top and bottom margins are taken out of the paper height to give the inner
            // container's height.
            int mY = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Top * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            int mBottom = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Bottom * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            splInnerCotainer.Height = (pnlPaper.Height - (mY + mBottom));
            // The left and right margins are taken out of the paper width in the same way, and the
            // container is offset by the left and top margins.
            int mX = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Left * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            int mRight = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.Right * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            splInnerCotainer.Width = (pnlPaper.Width - (mX + mRight));
            splInnerCotainer.Location = new Point(mX, mY);
            // The second splitter spans the same width as the outer one.
            splInnerContainer2.Width = splInnerCotainer.Width;
            int mHeaderHeight = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.HeaderHeight * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            // The separator heights are fixed at 0, so the header band is the header height plus
            // its adjustment height.
            int mHeaderSepHeight = 0;
            int mHeaderAdjHeight = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.HeaderAdjHeight * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            // The splitter is first reset to 0 and then set to the header band height.
            splInnerCotainer.SplitterDistance = 0;
            splInnerCotainer.SplitterDistance = (mHeaderHeight + mHeaderSepHeight + mHeaderAdjHeight);
            int mFooterHeight = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.FooterHeight * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            int mFooterSepHeight = 0;
            int mFooterAdjHeight = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(p.FooterAdjHeight * p.ZoomFactor, UnitTypes.Cm, UnitTypes.Px).Value));
            // The lower container fills whatever remains below the header band. This is why the
            // header splitter must be set before this line.
            splInnerContainer2.Height = splInnerCotainer.Height - splInnerCotainer.SplitterDistance;
            splInnerContainer2.SplitterDistance = 0;
            // For example, an inner height of 1000, a header band of 150 and a footer band of 100
            // give a container of 850 and a splitter at 750, leaving 100 pixels below it.
            int mSplitterDistanceHeight = splInnerCotainer.Height - splInnerCotainer.SplitterDistance - (mFooterHeight + mFooterSepHeight + mFooterAdjHeight);
            // A negative result, meaning the margins and bands exceed the space, clamps the
            // splitter to 0. A result at or beyond the container height is placed 10 pixels above
            // its bottom.
            if (mSplitterDistanceHeight < 0)
                splInnerContainer2.SplitterDistance = 0;
            else if (mSplitterDistanceHeight >= splInnerContainer2.Height)
                splInnerContainer2.SplitterDistance = splInnerContainer2.Height - 10;
            else
                splInnerContainer2.SplitterDistance = mSplitterDistanceHeight;
            // Both containers are repainted with the new layout.
            splInnerCotainer.Refresh();
            splInnerContainer2.Refresh();
        }
        #endregion
        #region getPaperSize
        /// <summary>
        /// Returns the Width and Height attributes of the first XML node whose Name attribute
        /// equals sPaper, converted to integers. Returns (0,0) if no node matches or the list is
        /// empty.
        /// </summary>
        private Point getPaperSize(string sPaper, System.Xml.XmlNodeList aPaperSizeNodeList)
        {
            Point p=new Point(0,0); 
            foreach (XmlNode n in aPaperSizeNodeList)
            {
                // The match is an exact string comparison, and the first match ends the search.
                if (n.Attributes["Name"].Value == sPaper)
                { 
                    p.X = JALRABEXConvert.ToInt32(n.Attributes["Width"].Value);
                    p.Y = JALRABEXConvert.ToInt32(n.Attributes["Height"].Value);
                    return p;
                }
            }
            return p;
        }
        #endregion

        #region MakeInvalidate
        /// <summary>
        /// Invalidate marks the header and footer panels for repainting, and Update paints them at
        /// once instead of waiting for the message loop. Callers use it before moving or resizing a
        /// control and drawing its border again.
        /// </summary>
        private void MakeInvalidate()
        {
            pnlHeader.Invalidate();
            pnlFooter.Invalidate();
            pnlHeader.Update();
            pnlFooter.Update();
        }
        #endregion

        #region ChangeControlLocation (By Left and Top)
        /// <summary>
        /// Rounds both coordinates to 5 decimal places, for example 1.234567 to 1.23457, and
        /// assigns a new LocationClass through the IReportControl interface. The control must
        /// implement that interface, or the cast throws.
        /// </summary>
        private void ChangeControlLocation(Control mSelectedControl, decimal aLeft, decimal aTop)
        {
            ((IReportControl)mSelectedControl).Location = new LocationClass(Math.Round(aLeft, 5), Math.Round(aTop, 5));
        }
        #endregion

        #region ChangeControlSize (By Width and Height)
        /// <summary>
        /// Rounds both dimensions to 5 decimal places and assigns a new SizeClass through
        /// IReportControl, in the same way as ChangeControlLocation.
        /// </summary>
        private void ChangeControlSize(Control mSelectedControl, decimal aWidth, decimal aHeight)
        {
            ((IReportControl)mSelectedControl).Size = new SizeClass(Math.Round(aWidth, 5), Math.Round(aHeight, 5));
        }
        #endregion
        #endregion
    }
}
