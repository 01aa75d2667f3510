/*
 * Handles mouse, keyboard and property events for report controls placed on a layout designer, and
 * gives new controls unique default names. A press sets up the selection, which is
 * mSelectedControls plus a primary mSelectedControl, and records the grab offset and start
 * position. Moves then drag the primary control, snapping it to nearby X positions, and release
 * records the drag for undo. Arrow keys nudge or resize every selected control, and only plain
 * moves are recorded for undo. Clicks route the control to the property grid, the active panel and
 * the control tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Control Added Event

        /// <summary>
        ///  فعال شدن پنل های قسمت ساخت فرم چاپ برای کنترل لیست اشیاء
        /// </summary>
        public void ExpandControlList(string aParentName)
        {
            // Nothing happens while the tree is empty; otherwise every node is collapsed first so
            // that at most one section node ends up open.
            if (trvControlList.Nodes.Count > 0)
            {
                trvControlList.CollapseAll();

                // Only the three section panels map to nodes; any other parent name leaves the
                // whole tree collapsed.
                if (aParentName == "pnlHeader")
                    trvControlList.Nodes["nodHeader"].Expand();
                else if (aParentName == "pnlFooter")
                    trvControlList.Nodes["nodFooter"].Expand();
                else if (aParentName == "pnlSOAHeader")
                    trvControlList.Nodes["nodSOAHeader"].Expand();
            }
        }

        /// <summary>
        /// Walks the container depth-first and appends every descendant whose runtime type equals
        /// aType exactly, so subclasses are not matched. The same list is filled and returned, so
        /// callers can chain calls to collect across several containers.
        /// </summary>
        public List<Control> GetAllControls(Control container, List<Control> list, Type aType)
        {
            foreach (Control c in container.Controls)
            {
                if (c.GetType() == aType)
                    list.Add(c);

                // Recursion happens whether or not c matched, so a control nested inside another
                // control of the same type is also found.
                if (c.Controls.Count > 0)
                    list = GetAllControls(c, list, aType);
            }

            return list;
        }

        /// <summary>
        /// Gathers the existing controls of the given exact type under the paper and returns the
        /// first free default name for it, such as "Label3". Direct children of pnlPaper are passed
        /// as containers, so only their descendants are tested, not the children themselves. Types
        /// other than the four report controls yield an empty string.
        /// </summary>
        private string CheckControlName(Type aControlType, int aControlCount)
        {
            string l_newControlName = string.Empty;
            List<Control> l_ControlList = new List<Control>();

            foreach (Control c in pnlPaper.Controls)
                l_ControlList = GetAllControls(c, l_ControlList, aControlType);

            if (aControlType == typeof(ReportTextBox))
                l_newControlName = CheckDuplicateName("TextBox", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportLabel))
                l_newControlName = CheckDuplicateName("Label", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportImage))
                l_newControlName = CheckDuplicateName("Image", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportLine))
                l_newControlName = CheckDuplicateName("Line", aControlCount, l_ControlList);

            return l_newControlName;
        }

        private string CheckDuplicateName(string aControlText, int aControlCount, List<Control> l_ControlList)
        {
            // The result is aControlText followed by the first number, counting up from
            // aControlCount, that no control in the list uses as its Name. Example: with Label3
            // and Label4 present and a count of 3, the match on Label3 recurses with 4, that
            // matches Label4 and recurses with 5, giving "Label5".
            string strnewControlName = aControlText + aControlCount.ToString();

            foreach (Control c in l_ControlList)
            {
                if (c.Name == aControlText + aControlCount.ToString())
                {
                    // The count is incremented in place before recursing, so the rest of this loop
                    // compares against the new number.
                    strnewControlName = aControlText + Convert.ToString(aControlCount = aControlCount + 1);
                    strnewControlName = CheckDuplicateName(aControlText, aControlCount, l_ControlList);
                }
            }

            return strnewControlName;
        }

        /// <summary>
        /// Checks each control placed directly in the header and footer panels against the whole
        /// paper tree. On the first name found more than once it shows an error naming the control
        /// and section and returns true; false means no such duplicate was found among those
        /// panels' children.
        /// </summary>
        private bool CheckDuplicateName()
        {
            foreach (Control c in pnlHeader.Controls)
            {
                if (IsDuplicateControlName(c.Name))
                {
                    MessageBox.Show(
                        string.Format("{0} is already in {1} section of documment!", c.Name, "header"),
                        "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return true;
                }
            }

            foreach (Control c in pnlFooter.Controls)
            {
                if (IsDuplicateControlName(c.Name))
                {
                    MessageBox.Show(
                        string.Format("{0} is already in {1} section of documment!", c.Name, "footer"),
                        "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }

            return false;
        }

        private bool IsDuplicateControlName(string aNewName)
        {
            // Find with searchAllChildren set searches the whole paper tree. One hit is the normal
            // case when the named control is itself in that tree, so only two or more hits count
            // as a duplicate.
            Control[] l_Controls = pnlPaper.Controls.Find(aNewName, true);

            if (l_Controls.Length > 1)
                return true;

            return false;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Records whether the text box sits in the SOA header, makes its panel the active one,
        /// opens that section in the control tree, then redraws the selection borders.
        /// </summary>
        private void l_NewTextBox_Click(object sender, EventArgs e)
        {
            if (((ReportTextBox) sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOA";
            else
                GlobalEditorValue.gLayoutType = string.Empty;

            if (((ReportTextBox) sender).Parent != null)
            {
                ActivePanel = ((ReportTextBox) sender).Parent;
                ExpandControlList(((ReportTextBox) sender).Parent.Name);
            }

            // Draws from mSelectedControls and mSelectedControl as the MouseDown handler left
            // them, since MouseDown fires before Click.
            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        private void l_NewTextBox_LocationChanged(object sender, EventArgs e)
        {
            // Refresh makes the property grid re-read the values after a drag or resize; the
            // grid's selected object is not changed here.
            propGrid.Refresh();
        }

        private void l_NewTextBox_SizeChanged(object sender, EventArgs e)
        {
            propGrid.Refresh();
        }

        private void l_NewTextBox_TextChanged(object sender, EventArgs e)
        {
            ReportTextBox l_NewTextBox = (ReportTextBox) sender;
            if (l_NewTextBox.Parent != null)
            {
                // For a text box in pnlBody, Tag names a control under pnlHeader. That control's
                // text becomes the part between "=[" and the first "]", so "=[Amount]" gives
                // "Amount". Text without both markers in that order, as while typing, is not
                // copied. The Tag must match a control, or this throws.
                if (((ReportTextBox) sender).Parent.Name == "pnlBody")
                {
                    Control[] l_Controls = pnlHeader.Controls.Find(l_NewTextBox.Tag, true);
                    if (l_NewTextBox.Text.IndexOf("=[") >= 0 && l_NewTextBox.Text.IndexOf("]") >= l_NewTextBox.Text.IndexOf("=[") + 2)
                        l_Controls[0].Text = l_NewTextBox.Text.Substring(l_NewTextBox.Text.IndexOf("=[") + 2,
                            l_NewTextBox.Text.IndexOf("]") - l_NewTextBox.Text.IndexOf("=[") - 2);
                }
            }
        }

        public void l_NewTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ReportTextBox l_CurrentTextBox = (ReportTextBox) sender;

            // The editor starts from the current text and receives the form's parameter string.
            // The edited value is written back only on OK, and mIsNeedPreview then flags that the
            // preview must be rebuilt.
            frmValueEditor l_Editor = new frmValueEditor(l_CurrentTextBox.Text);
            l_Editor.ParameterString = mParameterString;
            l_Editor.IsNewLayout = true;
            l_Editor.Value = l_CurrentTextBox.Text;
            // This overwrites the layout type set on click for as long as the editor is open and
            // after it closes.
            GlobalEditorValue.gLayoutType = "ReportSystem";
            if (l_Editor.ShowDialog() == DialogResult.OK)
            {
                l_CurrentTextBox.Text = l_Editor.Value;
                mIsNeedPreview = true;
            }
        }

        /// <summary>
        /// Drags the primary control while the left button is held. MouseDown stored the negated
        /// grab point in mMouseX and mMouseY, so offsetting the cursor position in parent
        /// coordinates gives the new top-left corner: grabbed at (5,3) with the cursor at (105,53),
        /// p becomes (100,50).
        /// </summary>
        private void l_MasterControl_MouseMove(object sender, MouseEventArgs e)
        {
            int l_MovingValueX = 0;
            int l_MovingValueY = 0;

            if (e.Button == MouseButtons.Left && mSelectedControl == (Control) sender)
            {
                // The cursor is back on the exact point where it was pressed, so there is nothing
                // to move.
                if (mMouseX == -e.X && mMouseY == -e.Y)
                    return;

                Point p = mSelectedControl.Parent.PointToClient(Control.MousePosition);
                p.Offset(mMouseX, mMouseY);

                int lTempX = 0;
                int lTempY = 0;

                // When an axis is blocked, the out value from its check is used as the move on
                // that axis instead of the full distance.
                bool lXResult = IsCanMoveOnX(p, out lTempX);
                bool lYResult = IsCanMoveOnY(p, out lTempY);

                if (lXResult)
                    l_MovingValueX = p.X - mSelectedControl.Location.X;
                else
                    l_MovingValueX = lTempX;

                if (lYResult)
                    l_MovingValueY = p.Y - mSelectedControl.Location.Y;
                else
                    l_MovingValueY = lTempY;

                // A nonzero mTempLocationX means CheckNearByAndMove just snapped the control.
                // Horizontal movement is then held at zero until the target X is more than 11
                // times RatioFactor pixels from the current X, when the control jumps to the
                // target and the hold is released. Example: RatioFactor 1 and X 40 keep the
                // control in place for a target of 48 but move it 12 pixels for 52.
                if (mTempLocationX != 0)
                {
                    mTempLocationX = p.X;

                    if (Math.Abs(mTempLocationX - ((Control) sender).Location.X) >
                        11 * ((IReportControl) sender).RatioFactor)
                    {
                        l_MovingValueX = mTempLocationX - ((Control) sender).Location.X;
                        mTempLocationX = 0;
                    }
                    else
                    {
                        l_MovingValueX = 0;
                    }
                }

                pnlHeader.Invalidate();
                pnlFooter.Invalidate();

                MoveControl((Control) sender, l_MovingValueX, l_MovingValueY);

                // mIsMouseMove tells MouseUp that the drag needs undo entries; a press and release
                // without movement records nothing.
                if (l_MovingValueX != 0 || l_MovingValueY != 0)
                    mIsMouseMove = true;


                // Snapping is tried only when no hold is active, Ctrl is not pressed and the
                // control belongs to no group (GroupID 0), so holding Ctrl drags freely.
                if (mTempLocationX == 0)
                {
                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        if (((IReportControl) sender).GroupID == 0)
                            CheckNearByAndMove((Control) sender, ((IReportControl) sender).RatioFactor, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Snaps aControl horizontally to the first X in GNearByList within RoundNumber of its left
        /// edge, or, failing that, of its right edge. Every other selected control is shifted by
        /// the same amount, so the spacing between them is kept. Both bounds are strict: with
        /// RoundNumber 3 an entry of 2 accepts edges above -1 and below 5. After a snap
        /// mTempLocationX holds the control's pixel X, which starts the hold in MouseMove; without
        /// a snap it is 0.
        /// </summary>
        private void CheckNearByAndMove(Control aControl, decimal aRatioFactor, decimal RoundNumber)
        {
            bool l_IsFindNearBy = false;

            if (GlobalEditorValue.GNearByList != null)
            {
                decimal l_ControlLocation = default(decimal);
                l_ControlLocation = ((IReportControl) aControl).Location.Left;

                //default Location X 0
                mTempLocationX = 0;
                foreach (decimal l_ControlLocationX in GlobalEditorValue.GNearByList)
                {
                    if (l_ControlLocationX - RoundNumber < l_ControlLocation &&
                        l_ControlLocation < l_ControlLocationX + RoundNumber)
                    {
                        l_IsFindNearBy = true;

                        // The shift is rounded to two decimals. Example: an entry of 2.00 and a
                        // left edge of 1.5 give a shift of 0.50, putting the left edge on 2.00.
                        decimal l_LocationX = Math.Round(l_ControlLocationX - l_ControlLocation, 2);

                        ((IReportControl) aControl).Location =
                            new LocationClass(((IReportControl) aControl).Location.Left + l_LocationX,
                                ((IReportControl) aControl).Location.Top);

                        // A snap that lands on pixel X 0 starts no hold, since 0 means no hold.
                        mTempLocationX = aControl.Location.X;

                        foreach (Control c in mSelectedControls)
                        {
                            if (c == aControl)
                                continue;

                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.Left + l_LocationX,
                                ((IReportControl) c).Location.Top);
                        }

                        break;
                    }
                }
            }

            if (!l_IsFindNearBy)
            {
                mTempLocationX = 0;

                if (GlobalEditorValue.GNearByList != null)
                {
                    // The right-edge pass rebuilds the left edge from the pixel position: X + 1
                    // pixels converted to inches, divided by the ratio factor and rounded to two
                    // decimals. The control's width is added to that to get the right edge, and
                    // the shift in this pass is not rounded.
                    decimal l_ControlLocation =
                        Math.Round(
                            mUnit.UnitConvertTo(aControl.Location.X + 1, UnitTypes.Px, UnitTypes.In).Value /
                            aRatioFactor, 2);

                    decimal l_ControlWidth = default(decimal);

                    l_ControlWidth = ((IReportControl) aControl).Size.Width;

                    decimal l_ControlWidthLocation = l_ControlLocation + l_ControlWidth;

                    foreach (decimal l_ControlLocationX in GlobalEditorValue.GNearByList)
                    {
                        if (l_ControlLocationX - RoundNumber < l_ControlWidthLocation &&
                            l_ControlWidthLocation < l_ControlLocationX + RoundNumber)
                        {
                            decimal l_LocationX = l_ControlLocationX - l_ControlWidthLocation;

                            ((IReportControl) aControl).Location =
                                new LocationClass(((IReportControl) aControl).Location.Left + l_LocationX,
                                    ((IReportControl) aControl).Location.Top);

                            mTempLocationX = aControl.Location.X;

                            foreach (Control c in mSelectedControls)
                            {
                                if (c == aControl)
                                    continue;

                                ((IReportControl) c).Location =
                                    new LocationClass(((IReportControl) c).Location.Left + l_LocationX,
                                        ((IReportControl) c).Location.Top);
                            }

                            break;
                        }
                    }
                }
            }
        }

        private void l_MasterControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The grab point is stored negated so MouseMove can apply it directly as an offset.
            mMouseX = -e.X;
            mMouseY = -e.Y;

            // Ctrl+click adds the control and its group without changing mSelectedControl or the
            // drag start, so the added control is not the one MouseMove will drag.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                mSelectedControls.Add((Control) sender);

                if (((IReportControl) sender).GroupID != 0)
                    AddOtherSameGroupControl(((IReportControl) sender).GroupID);
            }
            else
            {
                // Clicking a control outside the selection clears the old borders and selects this
                // control with its group. Clicking one already selected keeps the set and makes it
                // primary, so a drag moves the whole set.
                if (!mSelectedControls.Contains((Control) sender))
                {
                    MakeInvalidate();
                    mSelectedControls = new List<Control>();
                    mSelectedControls.Add((Control) sender);
                    mSelectedControl = (Control) sender;

                    if (((IReportControl) sender).GroupID != 0)
                        AddOtherSameGroupControl(((IReportControl) sender).GroupID);
                }
                else
                {
                    mSelectedControl = (Control) sender;
                }

                // New LocationClass and SizeClass objects are built from the current values, so
                // the saved start is a separate object from the control's own Location and Size.
                // MouseUp measures the drag distance for undo from mStartPointMoving.
                LocationClass l_ControlLocation = ((IReportControl) sender).Location;
                mStartPointMoving = new LocationClass(l_ControlLocation.Left, l_ControlLocation.Top);
                SizeClass l_ControlSize = ((IReportControl) sender).Size;
                mStartSize = new SizeClass(l_ControlSize.Width, l_ControlSize.Height);
            }

            if (e.Button == MouseButtons.Right)
                ShowContextMenu(ContextShowItem.Control);

            // Uses whatever mSelectedControl holds, which after a Ctrl+click is the earlier
            // primary control.
            ShowByControlZIndex(mSelectedControl);
        }

        /// <summary>
        /// Arrow keys act on the whole selection. Plain arrows move by 1 report unit and
        /// Ctrl+arrows move by 0.1. Shift+arrows resize by 1 and Ctrl+Shift+arrows resize by 0.1.
        /// Only plain moves are recorded for undo, and disposed senders are ignored.
        /// </summary>
        private void l_MasterControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!((Control) sender).IsDisposed)
            {
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ||
                     e.KeyCode == Keys.Right) &&
                    e.Shift == false && e.Control == false)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        if (IsCanMoveDown(mSelectedControls))
                        {
                            // Each control gets its own move entry. The count pushed afterwards
                            // onto _UndocommandLevels tells undo how many entries form this one
                            // step, and the new action clears the redo stack.
                            int l_UnDoOperationCount = 0;
                            foreach (Control c in mSelectedControls)
                            {
                                ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft,
                                    ((IReportControl) c).Location.mTop + 1);

                                UnDoObject.InsertInUnDoRedoForMove(
                                    new LocationClass(0, 1), c);
                                l_UnDoOperationCount = l_UnDoOperationCount + 1;
                            }

                            UnDoObject._UndocommandLevels.Push(l_UnDoOperationCount);
                            UnDoObject._RedocommandLevels.Clear();
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (IsCanMoveUp(mSelectedControls))
                        {
                            // A selected control at pixel Y 0 stops the move for all of them; the
                            // early return also skips the redraw at the end.
                            foreach (Control c in mSelectedControls)
                            {
                                if (c.Location.Y == 0)
                                    return;
                            }

                            int l_UnDoOperationCount = 0;
                            foreach (Control c in mSelectedControls)
                            {
                                ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft,
                                    ((IReportControl) c).Location.mTop - 1);

                                UnDoObject.InsertInUnDoRedoForMove(
                                    new LocationClass(0, -1), c);
                                l_UnDoOperationCount = l_UnDoOperationCount + 1;
                            }

                            UnDoObject._UndocommandLevels.Push(l_UnDoOperationCount);
                            UnDoObject._RedocommandLevels.Clear();
                        }
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        // Any selected control at pixel X 0 blocks the move left; moving right has
                        // no bound.
                        foreach (Control c in mSelectedControls)
                        {
                            if (c.Location.X == 0)
                                return;
                        }

                        int l_UnDoOperationCount = 0;
                        foreach (Control c in mSelectedControls)
                        {
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft - 1,
                                ((IReportControl) c).Location.mTop);

                            UnDoObject.InsertInUnDoRedoForMove(
                                new LocationClass(-1, 0), c);
                            l_UnDoOperationCount = l_UnDoOperationCount + 1;
                        }

                        UnDoObject._UndocommandLevels.Push(l_UnDoOperationCount);
                        UnDoObject._RedocommandLevels.Clear();
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        int l_UnDoOperationCount = 0;
                        foreach (Control c in mSelectedControls)
                        {
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft + 1,
                                ((IReportControl) c).Location.mTop);

                            UnDoObject.InsertInUnDoRedoForMove(
                                new LocationClass(1, 0), c);
                            l_UnDoOperationCount = l_UnDoOperationCount + 1;
                        }

                        UnDoObject._UndocommandLevels.Push(l_UnDoOperationCount);
                        UnDoObject._RedocommandLevels.Clear();
                    }

                    MakeInvalidate();
                    DrawControlBorder(mSelectedControls, mSelectedControl);
                }

                // The modifier checks exclude each other, so at most one of the four blocks runs
                // per key press. Moves of 0.1 are not recorded for undo.
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ||
                     e.KeyCode == Keys.Right) &&
                    e.Shift == false && e.Control == true)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft,
                                ((IReportControl) c).Location.mTop + (decimal) 0.1);
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft,
                                ((IReportControl) c).Location.mTop - (decimal) 0.1);
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft - (decimal) 0.1,
                                ((IReportControl) c).Location.mTop);
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Location = new LocationClass(((IReportControl) c).Location.mLeft + (decimal) 0.1,
                                ((IReportControl) c).Location.mTop);
                    }

                    MakeInvalidate();
                    DrawControlBorder(mSelectedControls, mSelectedControl);
                }
                else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ||
                          e.KeyCode == Keys.Right) &&
                         e.Shift == true && e.Control == false)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width,
                                ((IReportControl) c).Size.Height + 1);
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width,
                                ((IReportControl) c).Size.Height - 1);
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width - 1,
                                ((IReportControl) c).Size.Height);
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width + 1,
                                ((IReportControl) c).Size.Height);
                    }

                    // After a resize, UpdateImage is called with the current Value on each
                    // selected control whose exact type is ReportImage; other types get no extra
                    // step.
                    foreach (Control c in mSelectedControls)
                    {
                        if (c.GetType() == typeof(ReportImage))
                            ((ReportImage) c).UpdateImage(((ReportImage) c).Value);
                    }

                    MakeInvalidate();
                    DrawControlBorder(mSelectedControls, mSelectedControl);
                }
                else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left ||
                          e.KeyCode == Keys.Right) &&
                         e.Shift == true && e.Control == true)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width,
                                ((IReportControl) c).Size.Height + (decimal) 0.1);
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width,
                                ((IReportControl) c).Size.Height - (decimal) 0.1);
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width - (decimal) 0.1,
                                ((IReportControl) c).Size.Height);
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        foreach (Control c in mSelectedControls)
                            ((IReportControl) c).Size = new SizeClass(((IReportControl) c).Size.Width + (decimal) 0.1,
                                ((IReportControl) c).Size.Height);
                    }

                    foreach (Control c in mSelectedControls)
                    {
                        if (c.GetType() == typeof(ReportImage))
                            ((ReportImage) c).UpdateImage(((ReportImage) c).Value);
                    }

                    MakeInvalidate();
                    DrawControlBorder(mSelectedControls, mSelectedControl);
                }
            }
        }

        /// <summary>
        /// The selected control goes to child index 0, the top of the WinForms z-order. Each other
        /// sibling ReportImage gets an index one above the highest ZIndex among the siblings,
        /// moving images toward the back. Siblings are matched by Name, so another control with the
        /// same name is treated as the selected one.
        /// </summary>
        private void ShowByControlZIndex(Control control)
        {
            foreach (Control c in control.Parent.Controls)
            {
                if (c.Name != control.Name)
                {
                    if (c.GetType() == typeof(ReportImage))
                    {
                        int l_SrcLevel = GetMaxZIndex(control) + 1;
                        control.Parent.Controls.SetChildIndex(c, l_SrcLevel);
                    }
                }
                else
                {
                    c.BringToFront();
                    control.Parent.Controls.SetChildIndex(c, 0);
                }
            }
        }

        private int GetMaxZIndex(Control aSelectedControl)
        {
            // Starts at 0 and keeps the largest ZIndex among siblings of the four report control
            // types, so an empty panel or all-negative values give 0; other types are skipped.
            int l_SrcLevel = 0;

            foreach (Control c in aSelectedControl.Parent.Controls)
            {
                if (c.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportTextBox) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportLabel) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportLine) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportImage) c).ZIndex;
                }
            }

            return l_SrcLevel;
        }

        public static int GetMaxZIndex(Panel aPanel)
        {
            // Same maximum as the overload above, taken over the panel's direct children.
            int l_SrcLevel = 0;

            foreach (Control c in aPanel.Controls)
            {
                if (c.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportTextBox) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportLabel) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportLine) c).ZIndex;
                }
                else if (c.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage) c).ZIndex > l_SrcLevel)
                        l_SrcLevel = ((ReportImage) c).ZIndex;
                }
            }

            return l_SrcLevel;
        }

        /// <summary>
        /// Returns false if any selected control is at or above its parent's top in pixels; an
        /// empty selection returns true.
        /// </summary>
        private bool IsCanMoveUp(List<Control> aSelectedControls)
        {
            foreach (Control c in aSelectedControls)
            {
                if (c.Location.Y <= 0)
                    return false;
            }

            return true;
        }

        private bool IsCanMoveDown(List<Control> aSelectedControls)
        {
            foreach (Control c in aSelectedControls)
            {
                // Integer arithmetic: (Y + Height) / 2 is compared with the parent's
                // Bounds.Bottom, which is in the grandparent's coordinates. Example: Y 100 and
                // height 20 give 60, so a parent bottom of 200 allows the move. One control
                // returning false blocks the whole selection.
                if ((c.Location.Y + c.Size.Height) / 2 >= c.Parent.Bounds.Bottom)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Adds each control directly in the header or footer panel whose GroupID equals aGroupId
        /// and that is not yet selected; every child of both panels is cast to IReportControl.
        /// </summary>
        private void AddOtherSameGroupControl(int aGroupId)
        {
            foreach (Control c in pnlHeader.Controls)
            {
                if (((IReportControl) c).GroupID == aGroupId)
                {
                    if (mSelectedControls.Contains(c))
                        continue;
                    else
                        mSelectedControls.Add(c);
                }
            }

            foreach (Control c in pnlFooter.Controls)
            {
                if (((IReportControl) c).GroupID == aGroupId)
                {
                    if (mSelectedControls.Contains(c))
                        continue;
                    else
                        mSelectedControls.Add(c);
                }
            }
        }

        private void l_MasterControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The property grid is rebound on every release, whether or not the control moved.
            BindPropertyGrid(PropertyTypeEnum.Control);
            if (mIsMouseMove)
            {
                decimal l_fromX = default(decimal);
                decimal l_fromY = default(decimal);

                LocationClass l_EndLocation = new LocationClass();

                ((IReportControl) sender).UpdateLocation();
                l_EndLocation = ((IReportControl) sender).Location;
                l_fromX = ((IReportControl) sender).Location.Left - mStartPointMoving.Left;
                l_fromY = ((IReportControl) sender).Location.Top - mStartPointMoving.Top;

                // The primary control's distance is recorded as one move entry for every selected
                // control, since they all moved together, and the entry count is pushed first to
                // mark one undo step.
                UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                UnDoObject._RedocommandLevels.Clear();

                foreach (Control c in mSelectedControls)
                    UnDoObject.InsertInUnDoRedoForMove(new LocationClass(l_fromX, l_fromY), c);

                // Resetting here means a later click without movement records no undo entry.
                mIsMouseMove = false;
                mStartPointMoving = new LocationClass();
            }
        }

        private void l_NewLable_Click(object sender, EventArgs e)
        {
            // Follows the same routing as the text box click, but the label is also put in the
            // property grid and no selection border is drawn.
            propGrid.SelectedObject = (ReportLabel) sender;

            if (((ReportLabel) sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOA";
            else
                GlobalEditorValue.gLayoutType = string.Empty;

            if (((ReportLabel) sender).Parent != null)
            {
                ActivePanel = ((ReportLabel) sender).Parent;
                ExpandControlList(((ReportLabel) sender).Parent.Name);
            }
        }

        private void l_NewLable_LocationChanged(object sender, EventArgs e)
        {
            // Reassigning SelectedObject makes the grid show this label's new values and makes the
            // label the grid's object.
            propGrid.SelectedObject = (ReportLabel) sender;
        }

        private void l_NewLable_SizeChanged(object sender, EventArgs e)
        {
            propGrid.SelectedObject = (ReportLabel) sender;
        }

        public void l_NewLable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ReportLabel l_CurrentLabel = (ReportLabel) sender;

            // Unlike the text box editor, no parameter string is passed and gLayoutType is left as
            // it was.
            frmValueEditor l_Editor = new frmValueEditor(l_CurrentLabel.Text);
            l_Editor.IsNewLayout = true;
            l_Editor.Value = l_CurrentLabel.Text;
            if (l_Editor.ShowDialog() == DialogResult.OK)
            {
                l_CurrentLabel.Text = l_Editor.Value;
                mIsNeedPreview = true;
            }
        }

        private void l_PictureBox_Click(object sender, EventArgs e)
        {
            // Besides the click routing, the image is shown in the property grid, borders are
            // redrawn and mSelectedControl gets input focus, so keyboard input goes to it.
            propGrid.SelectedObject = (ReportImage) sender;
            if (((ReportImage) sender).Parent.Name == "pnlSOAHeader")
                GlobalEditorValue.gLayoutType = "SOA";
            else
                GlobalEditorValue.gLayoutType = string.Empty;

            if (((ReportImage) sender).Parent != null)
            {
                ActivePanel = ((ReportImage) sender).Parent;
                ExpandControlList(((ReportImage) sender).Parent.Name);
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
            mSelectedControl.Select();
        }

        private void l_PictureBox_LocationChanged(object sender, EventArgs e)
        {
            propGrid.SelectedObject = (ReportImage) sender;
        }

        private void l_PictureBox_SizeChanged(object sender, EventArgs e)
        {
            propGrid.SelectedObject = (ReportImage) sender;
        }

        private void l_ReportLine_SizeChanged(object sender, EventArgs e)
        {
            // A size change makes the line the property grid's object.
            propGrid.SelectedObject = (ReportLine) sender;
        }

        #endregion
    }
}
