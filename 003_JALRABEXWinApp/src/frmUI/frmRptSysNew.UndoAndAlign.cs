/*
 * Refreshes the report designer after an undo or redo, and applies alignment, font size, text
 * alignment and zoom changes to the selected report controls. Edits read the shared selection
 * (mSelectedControls plus the anchor mSelectedControl) and record one undo entry per changed
 * control through UnDoObject. Each edit also pushes a count onto _UndocommandLevels so that one
 * undo step reverts all of that edit's entries, and it clears _RedocommandLevels. RefreshForUndo
 * and RefreshForRedo take the command just replayed. They bring the property grid, the header and
 * footer surfaces, the grid view and the selection borders back in line with the model.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Function

        /// <summary>
        /// Picks a refresh path from the class name of the command that was just undone. Control
        /// edits rebind the view from the model. An undone insert leaves nothing selected. Grid
        /// edits re-index and repaint the cells. A null command or an unlisted name does nothing.
        /// </summary>
        private void RefreshForUndo(Object aLastCommandObject)
        {
            if (aLastCommandObject != null)
            {
                // The match is on the runtime type's short name as a string, so a command class
                // with a different name falls through every case without refreshing anything.
                switch (aLastCommandObject.GetType().Name.ToString())
                {
                    case "MoveCommand":
                    case "ResizeCommand":
                    case "DeleteCommand":
                    case "GroupCommand":
                    case "TextBoxPropertyChangedCommand":
                    case "ImagePropertyChangedCommand":
                    case "LinePropertyChangedCommand":
                        if (propGrid.SelectedObject != null)
                        {
                            // GetType() equality matches only the exact ReportTextBox type, so a
                            // ReportLabel selected in the grid is not rebound here. The later pass
                            // over all header and footer text boxes skips it for the same reason.
                            if (propGrid.SelectedObject.GetType() == typeof(ReportTextBox))
                                BindReportTextByProperty((ReportTextBox)propGrid.SelectedObject);
                            if (propGrid.SelectedObject.GetType() == typeof(ReportImage))
                            {
                            }
                            if (propGrid.SelectedObject.GetType() == typeof(ReportLine))
                            {
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                            }
                        }

                        // Repaints the font of every text box on both surfaces, not just the
                        // selected one, because a move, group or delete being undone can involve
                        // several controls.
                        BindReportMultiTextByProperty();

                        // Each cell whose Tag is not null has that Tag cast to
                        // ReportDataGridViewTextBox, so a cell carrying any other Tag type would
                        // throw here.
                        foreach (DataGridViewRow aRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn aColuum in dgvView.Columns)
                            {
                                if (dgvView[aColuum.Index, aRow.Index].Tag != null)
                                    ChangeDisplayByDataGridViewText((ReportDataGridViewTextBox)dgvView[aColuum.Index, aRow.Index].Tag);
                            }
                        }
                        // The empty Control that replaces the selection after an insert is undone
                        // has no Parent, so the control list is reloaded only for a real selected
                        // control.
                        if (mSelectedControl != null && mSelectedControl.Parent != null)
                            LoadControlList(mSelectedControl.Parent.Name);

                        // Borders are redrawn last, after positions and sizes have been restored,
                        // so they surround the controls where they now sit.
                        DrawControlBorder(mSelectedControls, mSelectedControl);
                        break;
                    case "InsertCommand":
                        // after inserting by undo then empty all selection variables...
                        mSelectedControl = new Control();
                        mSelectedControls = new List<Control>();
                        // Both surfaces are repainted so that no border is left drawn around
                        // controls that the undo removed.
                        pnlHeader.Invalidate();
                        pnlFooter.Invalidate();
                        propGrid.SelectedObject = null;
                        break;
                    case "DataGridTextBoxPropertyChangedCommand":
                    case "DataGridColumnInsertCommand":
                    case "DataGridColumnDeleteCommand":
                    case "DataGridRowInsertCommand":
                    case "DataGridRowDeleteCommand":
                    case "DataGridColumnReOrderCommand":
                        // Row and column indexes are reset before the cell loop, because row or
                        // column inserts, deletes and reorders change the positions the cells are
                        // read from.
                        ResetRowColumnIndex();
                        foreach (DataGridViewRow aRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn aColuum in dgvView.Columns)
                            {
                                if (dgvView[aColuum.Index, aRow.Index].Tag != null)
                                    ChangeDisplayByDataGridViewText((ReportDataGridViewTextBox)dgvView[aColuum.Index, aRow.Index].Tag);
                            }
                        }
                        propGrid.Refresh();
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the font, location and size stored on the given text box to mSelectedControl, so
        /// the anchor control's preview follows the property values the undo restored. The caller
        /// passes the property grid's selected object.
        /// </summary>
        private void BindReportTextByProperty(ReportTextBox aReportTextBox)
        {
            // Location and size are passed as the model's Left/Top and Width/Height values.
            // ChangeControlLocation and ChangeControlSize receive them unconverted.
            ChangeFontPreview(mSelectedControl, aReportTextBox);
            ChangeControlLocation(mSelectedControl, aReportTextBox.Location.Left, aReportTextBox.Location.Top);
            ChangeControlSize(mSelectedControl, aReportTextBox.Size.Width, aReportTextBox.Size.Height);
        }

        /// <summary>
        /// Re-renders the font preview for every exact ReportTextBox that is a direct child of the
        /// header or footer panel. Controls nested deeper, and subclasses, are not visited.
        /// </summary>
        private void BindReportMultiTextByProperty()
        {
            foreach (Control aControl in this.pnlHeader.Controls)
            {
                if (aControl.GetType() == typeof(ReportTextBox))
                    ChangeFontPreview(aControl, (ReportTextBox)aControl);
            }
            foreach (Control aControl1 in this.pnlFooter.Controls)
            {
                if (aControl1.GetType() == typeof(ReportTextBox))
                    ChangeFontPreview(aControl1, (ReportTextBox)aControl1);
            }
        }

        /// <summary>
        /// Mirrors RefreshForUndo for a replayed command, with the insert and delete roles swapped.
        /// A redone insert gets the full refresh, and a redone delete clears the selection. Unlike
        /// the undo path, it does not rebind the selected text box from its properties and does not
        /// redraw selection borders.
        /// </summary>
        private void RefreshForRedo(Object aLastCommandObject)
        {
            if (aLastCommandObject != null)
            {
                switch (aLastCommandObject.GetType().Name.ToString())
                {
                    case "MoveCommand":
                    case "ResizeCommand":
                    // A redone insert puts the control back, so it takes the same rebind path as a
                    // move or resize instead of clearing the selection.
                    case "InsertCommand":
                    case "GroupCommand":
                    case "TextBoxPropertyChangedCommand":
                    case "ImagePropertyChangedCommand":
                    case "LinePropertyChangedCommand":
                        // The property grid is refreshed before the previews so that it shows the
                        // replayed values first.
                        propGrid.Refresh();
                        if (propGrid.SelectedObject != null)
                        {
                            if (propGrid.SelectedObject.GetType() == typeof(ReportTextBox))
                            {
                            }
                            if (propGrid.SelectedObject.GetType() == typeof(ReportImage))
                            {
                            }
                            if (propGrid.SelectedObject.GetType() == typeof(ReportLine))
                            {

                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                            }
                        }

                        BindReportMultiTextByProperty();

                        foreach (DataGridViewRow aRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn aColuum in dgvView.Columns)
                            {
                                if (dgvView[aColuum.Index, aRow.Index].Tag != null)
                                    ChangeDisplayByDataGridViewText((ReportDataGridViewTextBox)dgvView[aColuum.Index, aRow.Index].Tag);
                            }
                        }
                        if (mSelectedControl != null && mSelectedControl.Parent != null)
                            LoadControlList(mSelectedControl.Parent.Name);
                        break;
                    // A redone delete removes the controls again, so the selection is emptied the
                    // same way as for an undone insert.
                    case "DeleteCommand":
                        // after deleting by redo then empty all selection variables...
                        mSelectedControl = new Control();
                        mSelectedControls = new List<Control>();
                        pnlHeader.Invalidate();
                        pnlFooter.Invalidate();
                        propGrid.SelectedObject = null;
                        break;
                    case "DataGridTextBoxPropertyChangedCommand":
                    case "DataGridColumnInsertCommand":
                    case "DataGridColumnDeleteCommand":
                    case "DataGridRowInsertCommand":
                    case "DataGridRowDeleteCommand":
                    case "DataGridColumnReOrderCommand":
                        // Indexes are reset before the cells are redrawn, for the same reason as
                        // in the undo path.
                        ResetRowColumnIndex();
                        foreach (DataGridViewRow aRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn aColuum in dgvView.Columns)
                            {
                                if (dgvView[aColuum.Index, aRow.Index].Tag != null)
                                    ChangeDisplayByDataGridViewText((ReportDataGridViewTextBox)dgvView[aColuum.Index, aRow.Index].Tag);
                            }
                        }
                        propGrid.Refresh();
                        break;
                }
            }
        }

        #region  Align Functions.....

        /// <summary>
        /// Selects every direct child of the active surface (header or footer) by rebuilding
        /// mSelectedControls. The anchor mSelectedControl is left unchanged. If neither panel is
        /// active, the existing selection is kept.
        /// </summary>
        private void MakeAllSelection()
        {
            //if surface is selected
            if (ActivePanel == pnlHeader || ActivePanel == pnlFooter)
            {
                // Clearing first makes the result exactly the surface's children, with nothing
                // left over from an earlier selection.
                mSelectedControls.Clear();
                if (ActivePanel == pnlHeader)
                {
                    foreach (Control aCtr in pnlHeader.Controls)
                    {
                        // The Contains check keeps each control in the list only once.
                        if (!mSelectedControls.Contains(aCtr))
                            mSelectedControls.Add(aCtr);
                    }
                }
                else if (ActivePanel == pnlFooter)
                {
                    foreach (Control aCtr in pnlFooter.Controls)
                    {
                        if (!mSelectedControls.Contains(aCtr))
                            mSelectedControls.Add(aCtr);
                    }
                }
                if (mSelectedControls.Count > 1)
                {
                }
            }
        }

        /// <summary>
        /// Sets the text alignment of every selected text box or label, records one undo entry per
        /// changed control, and then updates the on-screen TextBox alignment to match. Images and
        /// lines are still counted in the pushed level but are left unchanged.
        /// </summary>
        private void ChangeTextAlign(ReportTextAlign reportTextAlign)
        {
            if (mSelectedControls.Count > 0)
            {
                //push how many controls are selected to undo...
                UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                // A new edit makes the redo history invalid, so it is emptied as soon as the undo
                // level is pushed.
                UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
                foreach (Control aTextCtrl in mSelectedControls)
                {
                    if (aTextCtrl.GetType() == typeof(ReportTextBox))
                    {
                        ReportTextBox aRepTextBox = (ReportTextBox)aTextCtrl;
                        // The entry is recorded with the current TextAlign before the assignment,
                        // so undo has the old value to restore.
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(aRepTextBox, "TextAlign", string.Empty, aRepTextBox.TextAlign, reportTextAlign.ToString());

                        // The model stores the enum's name as a string. That name is then mapped
                        // to HorizontalAlignment, and any name other than Left, Center or Right
                        // falls back to Left. For example, Center gives
                        // HorizontalAlignment.Center.
                        aRepTextBox.TextAlign = reportTextAlign.ToString();
                        if (aRepTextBox.TextAlign.ToString() == "Left")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Left;
                        else if (aRepTextBox.TextAlign.ToString() == "Center")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Center;
                        else if (aRepTextBox.TextAlign.ToString() == "Right")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Right;
                        else
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Left;
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportLabel))
                    {
                        ReportLabel aRepTextBox = (ReportLabel)aTextCtrl;

                        // A ReportLabel is handled through casts to ReportTextBox and TextBox, so
                        // it shares the text box model property and the same alignment mapping.
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)aRepTextBox, "TextAlign", string.Empty, ((ReportTextBox)aRepTextBox).TextAlign, reportTextAlign.ToString());

                        ((ReportTextBox)aRepTextBox).TextAlign = reportTextAlign.ToString();
                        if (((ReportTextBox)aRepTextBox).TextAlign.ToString() == "Left")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Left;
                        else if (((ReportTextBox)aRepTextBox).TextAlign.ToString() == "Center")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Center;
                        else if (((ReportTextBox)aRepTextBox).TextAlign.ToString() == "Right")
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Right;
                        else
                            ((TextBox)aTextCtrl).TextAlign = HorizontalAlignment.Left;
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportImage))
                    {
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportLine))
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Adds aChangeSize to the font size of every selected text box or label, so a negative
        /// value shrinks the font. Each control gets one undo entry, and the count pushed is the
        /// size of the whole selection.
        /// </summary>
        private void ChangeFontSize(float aChangeSize)
        {
            if (mSelectedControls.Count > 0)
            {
                //push how many controls are selected to undo...
                UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
                foreach (Control aTextCtrl in mSelectedControls)
                {
                    if (aTextCtrl.GetType() == typeof(ReportTextBox))
                    {
                        ReportTextBox aRepTextBox = (ReportTextBox)aTextCtrl;
                        // The undo entry receives the size before the change and the delta, not
                        // the new size. "Font" names the parent property that holds FontSize.
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(aRepTextBox, "FontSize", "Font", aRepTextBox.Font.FontSize, aChangeSize);

                        // The float delta is converted to decimal and added to the current size.
                        // For example, 10 + 2 gives 12, and 10 + (-1.5) gives 8.5.
                        aRepTextBox.Font.FontSize = aRepTextBox.Font.FontSize + (decimal)aChangeSize;
                        ChangeFontPreview(aTextCtrl, aRepTextBox);
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportLabel))
                    {
                        ReportLabel aRepTextBox = (ReportLabel)aTextCtrl;
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)aRepTextBox, "FontSize", "Font", ((ReportTextBox)aRepTextBox).Font.FontSize, aChangeSize);

                        ((ReportTextBox)aRepTextBox).Font.FontSize = ((ReportTextBox)aRepTextBox).Font.FontSize + (decimal)aChangeSize;
                        // The preview is redrawn right after the model change so the control shows
                        // the new size at once.
                        ChangeFontPreview(aTextCtrl, aRepTextBox);
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportImage))
                    {
                    }
                    else if (aTextCtrl.GetType() == typeof(ReportLine))
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Applies a zoom ratio to the design surface. Panels, SplitContainers and SplitterPanels
        /// are scaled from their original geometry, and the method recurses into their children.
        /// Report text boxes, labels, lines and images only have their RatioFactor set. Any other
        /// control type is ignored and its children are not visited. Types are matched by exact
        /// GetType(), so subclasses of these containers are skipped.
        /// </summary>
        private void ChangeRatioFactor(Object aObject, decimal aRatioFactor)
        {
            if (aObject.GetType() == typeof(Panel))
            {
                // On the first call the container's original x, y, width and height are saved in
                // Tag as "x,y,w,h". Later calls scale from that saved text, so repeated zooms do
                // not compound rounding. For example, a panel at (10,20) sized 400x300 with factor
                // 1.5 becomes (15,30) and 600x450. A later factor of 2 gives (20,40) and 800x600,
                // not 1200x900.
                if (((Panel)aObject).Tag == null)
                {
                    int xVal = ((Panel)aObject).Location.X;
                    int yVal = ((Panel)aObject).Location.Y;
                    int sWidth = ((Panel)aObject).Size.Width;
                    int sHeight = ((Panel)aObject).Size.Height;

                    //save last location and size

                    ((Panel)aObject).Tag = xVal.ToString() + "," + yVal.ToString() + "," + sWidth.ToString() + "," + sHeight.ToString();

                    ((Panel)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((Panel)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                else if (((Panel)aObject).Tag.GetType() == typeof(PaperSize))
                {
                    // A panel whose Tag holds a PaperSize keeps its location and size. Only its
                    // children are rescaled.
                    PaperSize aPaperSize = (PaperSize)((Panel)aObject).Tag;
                }
                else
                {
                    char[] delimChars = { ',' };
                    // The saved text is split on commas and parsed as four integers in the order
                    // x, y, width, height. Convert.ToInt32 on the decimal products rounds half to
                    // even, so 12.5 becomes 12.
                    string[] reconvert = ((Panel)aObject).Tag.ToString().Split(delimChars, StringSplitOptions.RemoveEmptyEntries);
                    int xVal = Convert.ToInt32(reconvert[0]);
                    int yVal = Convert.ToInt32(reconvert[1]);
                    int sWidth = Convert.ToInt32(reconvert[2]);
                    int sHeight = Convert.ToInt32(reconvert[3]);

                    ((Panel)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((Panel)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                // Recursion reaches the report controls inside the panel so that they receive the
                // same ratio.
                foreach (Control aGoDown in ((Panel)aObject).Controls)
                    ChangeRatioFactor(aGoDown, aRatioFactor);
            }
            else if (aObject.GetType() == typeof(SplitContainer))
            {
                // A SplitContainer is scaled exactly like a Panel, with its own Tag cache.
                if (((SplitContainer)aObject).Tag == null)
                {
                    int xVal = ((SplitContainer)aObject).Location.X;
                    int yVal = ((SplitContainer)aObject).Location.Y;
                    int sWidth = ((SplitContainer)aObject).Size.Width;
                    int sHeight = ((SplitContainer)aObject).Size.Height;

                    //save last location and size

                    ((SplitContainer)aObject).Tag = xVal.ToString() + "," + yVal.ToString() + "," + sWidth.ToString() + "," + sHeight.ToString();

                    ((SplitContainer)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((SplitContainer)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                else
                {
                    char[] delimChars = { ',' };
                    string[] reconvert = ((SplitContainer)aObject).Tag.ToString().Split(delimChars, StringSplitOptions.RemoveEmptyEntries);
                    int xVal = Convert.ToInt32(reconvert[0]);
                    int yVal = Convert.ToInt32(reconvert[1]);
                    int sWidth = Convert.ToInt32(reconvert[2]);
                    int sHeight = Convert.ToInt32(reconvert[3]);

                    ((SplitContainer)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((SplitContainer)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                foreach (Control aGoDown in ((SplitContainer)aObject).Controls)
                    ChangeRatioFactor(aGoDown, aRatioFactor);
            }
            else if (aObject.GetType() == typeof(SplitterPanel))
            {
                // Each SplitterPanel inside a SplitContainer is reached by the recursion above and
                // caches its own geometry as well.
                if (((SplitterPanel)aObject).Tag == null)
                {
                    int xVal = ((SplitterPanel)aObject).Location.X;
                    int yVal = ((SplitterPanel)aObject).Location.Y;
                    int sWidth = ((SplitterPanel)aObject).Size.Width;
                    int sHeight = ((SplitterPanel)aObject).Size.Height;

                    //save last location and size

                    ((SplitterPanel)aObject).Tag = xVal.ToString() + "," + yVal.ToString() + "," + sWidth.ToString() + "," + sHeight.ToString();

                    ((SplitterPanel)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((SplitterPanel)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                else
                {
                    char[] delimChars = { ',' };
                    string[] reconvert = ((SplitterPanel)aObject).Tag.ToString().Split(delimChars, StringSplitOptions.RemoveEmptyEntries);
                    int xVal = Convert.ToInt32(reconvert[0]);
                    int yVal = Convert.ToInt32(reconvert[1]);
                    int sWidth = Convert.ToInt32(reconvert[2]);
                    int sHeight = Convert.ToInt32(reconvert[3]);

                    ((SplitterPanel)aObject).Location = new Point(Convert.ToInt32(xVal * aRatioFactor), Convert.ToInt32(yVal * aRatioFactor));
                    ((SplitterPanel)aObject).Size = new Size(Convert.ToInt32(sWidth * aRatioFactor), Convert.ToInt32(sHeight * aRatioFactor));
                }
                // After the container itself is scaled, its children are visited, and report
                // controls found at this level get RatioFactor set.
                foreach (Control aGoDown in ((SplitterPanel)aObject).Controls)
                    ChangeRatioFactor(aGoDown, aRatioFactor);
            }
            else if (aObject.GetType() == typeof(ReportTextBox))
                ((ReportTextBox)aObject).RatioFactor = aRatioFactor;
            else if (aObject.GetType() == typeof(ReportLabel))
                ((ReportTextBox)(ReportLabel)aObject).RatioFactor = aRatioFactor;
            else if (aObject.GetType() == typeof(ReportLine))
                ((ReportLine)aObject).RatioFactor = aRatioFactor;
            else if (aObject.GetType() == typeof(ReportImage))
                ((ReportImage)aObject).RatioFactor = aRatioFactor;
        }

        /// <summary>
        /// Left-aligns the selection. If no selected control belongs to a group, every control's
        /// model Left is set to the anchor's X. Otherwise whole groups are shifted as blocks so
        /// that each group's leftmost edge meets the leftmost edge of the anchor's group, and
        /// ungrouped controls move one by one. Every moved control gets one undo entry, and borders
        /// are redrawn at the end.
        /// </summary>
        private void mnuLeftAlign_Click(object sender, EventArgs e)
        {
            MakeInvalidate();
            bool bGroupExists = false;
            int primaryGroupId = 0;

            // mSelectedControl and every selected control must implement IReportControl or these
            // casts throw. The plain Control placed in mSelectedControl after an undone insert or
            // a redone delete does not implement it, so its group is taken as zero.
            if (mSelectedControl is IReportControl && ((IReportControl)mSelectedControl).GroupID != 0)
                primaryGroupId = ((IReportControl)mSelectedControl).GroupID;

            foreach (Control aControl in mSelectedControls)
            {
                // A single selected control with a nonzero GroupID is enough to switch to the
                // group-based path.
                if (((IReportControl)aControl).GroupID != 0)
                    bGroupExists = true;
            }

            if (bGroupExists)
            {
                int minimumLeft = 0; // need to find out minimum left all control's
                List<int> groupIDList = new List<int>();
                // Collects each distinct GroupID once, including 0 for ungrouped controls, so each
                // group is handled once in the next loop.
                foreach (Control aControl in mSelectedControls)
                {
                    if (groupIDList.Contains(((IReportControl)aControl).GroupID))
                        continue;
                    else
                        groupIDList.Add(((IReportControl)aControl).GroupID);
                }

                //Fig out 2nd minimum left already aligned...
                foreach (int aGroupId in groupIDList)
                {
                    // Only assigned inside the loop below and not read afterwards.
                    Control primaryGroupControl = new Control();

                    // 0 doubles as the value for unset. A control at X = 0 is therefore replaced
                    // by the next member of the group that is considered.
                    int second_minimum_left = 0;
                    foreach (Control aControl in mSelectedControls)
                    {
                        // For the group being handled, the target is the smallest X among controls
                        // of the anchor's group. second_minimum_left is
                        // the smallest X inside this group.
                        if (((IReportControl)aControl).GroupID == primaryGroupId)
                        {
                            // minimumLeft is rebuilt on every pass over groupIDList but can only
                            // go down, so it stays the leftmost X among the anchor group's
                            // members. The same 0-as-unset rule applies.
                            if (minimumLeft == 0)
                                minimumLeft = aControl.Location.X;
                            else
                            {
                                if (aControl.Location.X < minimumLeft)
                                    minimumLeft = aControl.Location.X;
                            }
                        }
                        else if (((IReportControl)aControl).GroupID == aGroupId)
                        {
                            // The anchor group is tested first, so when aGroupId equals
                            // primaryGroupId this branch never runs for it and that group is not
                            // moved.
                            if (second_minimum_left == 0)
                                second_minimum_left = aControl.Location.X;
                            else
                            {
                                if (aControl.Location.X < second_minimum_left)
                                {
                                    second_minimum_left = aControl.Location.X;
                                    primaryGroupControl = aControl;
                                }
                            }
                        }
                    }
                    //What is the distance to be moved...
                    if (primaryGroupId == aGroupId)
                    {
                        //need not to do any thing...
                    }
                    else
                    {
                        // For example, if the anchor group's leftmost X is 40 and this group's
                        // leftmost X is 120, distance is -80. Every member then shifts left by 80
                        // and keeps its place inside the group.
                        int distance = minimumLeft - second_minimum_left;
                        // Counts the entries recorded for this group, so one undo level covers the
                        // whole group's move.
                        int aEntryCount = 0;
                        LocationClass aLocationClass = new LocationClass();
                        foreach (Control aControl in mSelectedControls)
                        {
                            //this is to find out seperate group's distance
                            if (aGroupId == 0)
                                distance = minimumLeft - aControl.Location.X;

                            //Means group moving....
                            if (((IReportControl)aControl).GroupID == aGroupId)
                            {
                                //NOTES : as we are updating the location here directly so always we need to add all the undo/redo
                                //stacks first and then change the location otherwise  may problems can be inserted in undo for first time
                                //Here first time undo is holding the indiremental change value and then we are pushing the undo stack time.
                                //The unit change has not effected to changed into reportUnit otherwise it will cause unit redundency problem.

                                aLocationClass = new LocationClass(((IReportControl)aControl).Location.Left, ((IReportControl)aControl).Location.Top);
                                
                                // The move is made on the pixel Location. xDist is then the change
                                // in the model's Location.Left measured across that move, and it
                                // is stored as a relative move with no vertical part.
                                aControl.Location = new Point(aControl.Location.X + distance, aControl.Location.Y);

                                decimal xDist = ((IReportControl)aControl).Location.Left - aLocationClass.Left;
                                UnDoObject.InsertInUnDoRedoForMove(new LocationClass(xDist, 0), aControl);

                                aEntryCount = aEntryCount + 1;
                            }
                        }
                        // One undo level is pushed per group that was moved, so undoing reverts
                        // one group at a time.
                        UnDoObject._UndocommandLevels.Push(aEntryCount);
                        UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
                    }
                }
            }
            else
            {
                //get the left(X) position of the mSelectedControl move all mSelectedControls to this location
                int leftPosition = mSelectedControl.Location.X + 1; // 1 is margin from the border
                int aEntryCount = 0;
                decimal xDist = decimal.Zero;
                decimal yDist = decimal.Zero;
                LocationClass aLocationClass = new LocationClass();

                // Each control's model Left is set from the pixel target. The pixel value is
                // divided by the control's RatioFactor to remove the zoom and then converted from
                // pixels to inches. For example, an anchor at X = 99 gives a target of 100 px, and
                // with RatioFactor 1.25 the value converted is 80 px. The recorded move is the
                // difference between the new and old model location.
                foreach (Control aControl in mSelectedControls)
                {
                    //NOTES : as we are updating the location here directly so always we need to add all the undo/redo
                    //stacks first and then change the location otherwise  may problems can be inserted in undo for first time.
                    //Here first time undo is holding the indiremental change value and then we are pushing the undo stack time.
                    //The unit change has not effected to changed into reportUnit otherwise it will cause unit redundency problem.

                    aLocationClass = new LocationClass(((IReportControl)aControl).Location.Left, ((IReportControl)aControl).Location.Top);

                    ((IReportControl)aControl).Location = new LocationClass(mUnit.UnitConvertTo((decimal)leftPosition / ((IReportControl)aControl).RatioFactor, UnitTypes.Px, UnitTypes.In).Value,
                                                                                                ((IReportControl)aControl).Location.Top);

                    // Top is copied unchanged, so yDist is always zero here. It is still passed so
                    // the entry has the same form as other moves.
                    xDist = ((IReportControl)aControl).Location.Left - aLocationClass.Left;
                    yDist = ((IReportControl)aControl).Location.Top - aLocationClass.Top;

                    aEntryCount = aEntryCount + 1;
                    UnDoObject.InsertInUnDoRedoForMove(new LocationClass(xDist, yDist), aControl);
                }

                // One level covers the whole selection, so a single undo returns every control to
                // its old Left.
                UnDoObject._UndocommandLevels.Push(aEntryCount);
                UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
            }
            // Borders are redrawn around the controls at their new positions.
            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Right-aligns the selection. Groups are shifted as blocks so that each group's rightmost
        /// edge meets the rightmost edge of the anchor's group. Without groups, each control's
        /// model Left is set so that its right edge matches the anchor's. Each group move, or the
        /// ungrouped move, pushes its own undo level.
        /// </summary>
        private void mnuRightAlign_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            bool bGroupExists = false;
            int primaryGroupId = 0;

            // Only an anchor that implements IReportControl and has a nonzero group sets
            // primaryGroupId. Otherwise controls in group 0 act as the anchor group.
            if (mSelectedControl is IReportControl && ((IReportControl)mSelectedControl).GroupID != 0)
                primaryGroupId = ((IReportControl)mSelectedControl).GroupID;

            foreach (Control aControl in mSelectedControls)
            {
                if (((IReportControl)aControl).GroupID != 0)
                    bGroupExists = true;
            }

            if (bGroupExists)
            {
                List<int> groupIDList = new List<int>();
                foreach (Control aControl in mSelectedControls)
                {
                    if (groupIDList.Contains(((IReportControl)aControl).GroupID))
                        continue;
                    else
                        groupIDList.Add(((IReportControl)aControl).GroupID);
                }

                // The right edge is X + Width in pixels. maximumRightControl holds the
                // anchor-group control that has the largest right edge.
                int maximumRight = 0; // need to find out max right all control's
                Control maximumRightControl = new Control();
                foreach (Control aControl in mSelectedControls)
                {
                    if (((IReportControl)aControl).GroupID == primaryGroupId)
                    {
                        if (maximumRight == 0)
                        {
                            maximumRight = aControl.Location.X + aControl.Width;
                            maximumRightControl = aControl;
                        }
                        else
                        {
                            if ((aControl.Location.X + aControl.Width) > maximumRight)
                            {
                                maximumRight = aControl.Location.X + aControl.Width;
                                maximumRightControl = aControl;
                            }
                        }
                    }
                }

                int second_maximum_right = 0;
                Control primaryGroupControl = new Control();
                foreach (int aGroupId in groupIDList)
                {
                    // The anchor group defines the target and is never moved. Group 0 is not
                    // treated specially here, so ungrouped controls move together as one block,
                    // unlike in left alignment.
                    if (aGroupId == primaryGroupId)
                        continue;

                    second_maximum_right = 0;
                    primaryGroupControl = new Control();
                    foreach (Control aControl in mSelectedControls)
                    {
                        if (((IReportControl)aControl).GroupID == aGroupId)
                        {
                            if (second_maximum_right == 0)
                            {
                                second_maximum_right = aControl.Location.X + aControl.Width;
                                primaryGroupControl = aControl;
                            }
                            else
                            {
                                if ((aControl.Location.X + aControl.Width) > second_maximum_right)
                                {
                                    second_maximum_right = aControl.Location.X + aControl.Width;
                                    primaryGroupControl = aControl;
                                }
                            }
                        }
                    }

                    //What is the distance to be moved...

                    int distance = 0;
                    // This reduces to maximumRight minus the right edge of the group's rightmost
                    // control. For example, with an anchor control at X 200, width 100 and a
                    // group's rightmost control at X 50, width 80: (200 - (80 - 100)) - 50 = 170,
                    // and that control's right edge moves from 130 to 300.
                    distance = (maximumRightControl.Location.X - (primaryGroupControl.Width - maximumRightControl.Width)) - primaryGroupControl.Location.X;

                    int aEntryCount = 0;
                    LocationClass aLocationClass = new LocationClass();
                    //Means group moving....

                    foreach (Control aControl in mSelectedControls)
                    {
                        if (((IReportControl)aControl).GroupID == aGroupId)
                        {
                            aLocationClass = new LocationClass(((IReportControl)aControl).Location.Left, ((IReportControl)aControl).Location.Top);
                            // As in left alignment, the pixel Location is moved and the change in
                            // model Left becomes the recorded undo distance.
                            aControl.Location = new Point(aControl.Location.X + distance, aControl.Location.Y);

                            decimal xDist = ((IReportControl)aControl).Location.Left - aLocationClass.Left;
                            UnDoObject.InsertInUnDoRedoForMove(new LocationClass(xDist,0), aControl);
                            aEntryCount = aEntryCount + 1;
                        }
                    }
                    // Pushed once per group, so each group's shift is a separate undo step.
                    UnDoObject._UndocommandLevels.Push(aEntryCount);
                    UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
                }
            }
            else
            {
                int aEntryCount = 0;
                decimal xDist = decimal.Zero;
                decimal yDist = decimal.Zero;
                LocationClass aLocationClass = new LocationClass();

                // This path casts mSelectedControl to IReportControl without checking, so the
                // anchor must be a report control here.
                foreach (Control aControl in mSelectedControls)
                {
                    aLocationClass = new LocationClass(((IReportControl)aControl).Location.Left, ((IReportControl)aControl).Location.Top);

                    ((IReportControl)aControl).Location = new LocationClass(((IReportControl)mSelectedControl).Location.Left - (((IReportControl)aControl).Size.Width - ((IReportControl)mSelectedControl).Size.Width),
                                                                                                ((IReportControl)aControl).Location.Top);

                    // For example, with the anchor's Left at 2.0 and Width at 1.5, a control of
                    // width 0.5 gets Left 2.0 - (0.5 - 1.5) = 3.0, and both right edges end at
                    // 3.5. These values are in the model's units, not pixels.
                    xDist = ((IReportControl)aControl).Location.Left - aLocationClass.Left;
                    yDist = ((IReportControl)aControl).Location.Top - aLocationClass.Top;

                    aEntryCount = aEntryCount + 1;
                    UnDoObject.InsertInUnDoRedoForMove(new LocationClass(xDist,yDist), aControl);
                }

                // A single undo level covers every control moved on this path.
                UnDoObject._UndocommandLevels.Push(aEntryCount);
                UnDoObject._RedocommandLevels.Clear(); // redostack will be cleared...
            }
            // Selection borders are redrawn after all moves are finished.
            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        #endregion

        #endregion
    }
}
