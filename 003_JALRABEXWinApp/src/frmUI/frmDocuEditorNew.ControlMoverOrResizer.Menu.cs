/*
 * Provides the right-click menu and the alignment and sizing commands for report controls on the
 * document editor's design surface. Init resets the shared static drag state and makes the given
 * control the current selection. It then wires the control's mouse, key, size, location and paint
 * events and a shared timer, and rebuilds the shared context menu. The menu handlers work on
 * static selection state: SelectedControls holds the controls acted on, and mSelectedControl is
 * the reference control whose size or position they copy. Each alignment or sizing command records
 * one undo entry per changed control, then pushes that entry count as one undo level and empties
 * the redo stack.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using JALRABEX.BusinessLayer;
using System.Collections.Generic;
using JALRABEX.Utility;
using System.Linq;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {

        internal partial class ControlMoverOrResizer
        {
            #region Methods
            /// <summary>
            /// Adds control moving and resizing behavior to a control.
            /// </summary>
            /// <param name="control">The control that will be moved or resized.</param>
            /// <param name="container">The parent control from this control that is used for 
            /// calculating the parameters of mouse movement and position.</param>
            internal static void Init(Control control, Control container)
            {
                //Initialize private static fields.
                mMouseMoving = false;
                // Clears the drag start point and the edge flags so that a new control does not
                // inherit a half-finished move or resize from the previous one.
                _cursorStartPoint = Point.Empty;
                MouseIsInLeftEdge = false;
                MouseIsInLeftEdge = false;
                MouseIsInRightEdge = false;
                MouseIsInTopEdge = false;
                MouseIsInBottomEdge = false;
                // The control being attached becomes the current reference control, and the mode
                // allows it to be both dragged and resized.
                SelectedControl = control;
                WorkType = MoveOrResize.MoveAndResize;

                //Set the event handling methods.
                timer1.Tick += (sender, e) => timer1_Tick(control, e);
                // timer1 is shared static state, so every Init call adds one more Tick handler
                // bound to that call's control before the timer is started.
                timer1.Start();

                // A new list replaces any earlier selection, so attaching a control discards the
                // set of controls the menu commands would otherwise act on.
                SelectedControls = new List<Control>();
                mSelectedRectangle = new Rectangle();
                mUnit = new Unit();
                // Gives the control its own new, empty legacy ContextMenu instead of leaving the
                // property as it was.
                control.ContextMenu = new ContextMenu();
                // Each lambda captures this call's control and container, so the handlers keep
                // working on the control they were attached to, whatever SelectedControl later
                // becomes.
                control.MouseDown += (sender, e) => StartMovingOrResizing(control, e);
                control.MouseUp += (sender, e) => StopDragOrResizing(control, e);
                control.MouseMove += (sender, e) => MoveControl(container, e);
                // These handlers go on the parent, so a parent that holds several initialized
                // controls receives one extra MouseMove, MouseUp and MouseDown handler per
                // control.
                control.Parent.MouseMove += (sender, e) => MouseEventHandler(container, e);
                control.MouseEnter += (sender, e) => ControlMouseEnter(control, e);
                control.MouseLeave += (sender, e) => ControlMouseLeave(control, e);
                control.Parent.MouseUp += (sender, e) => ControlParentMouseUp(control, e);
                control.Parent.MouseDown += (sender, e) => ControlParentMouseDown(control, e);
                control.SizeChanged += (sender, e) => ControlSizeChange(control, e);
                control.LocationChanged += (sender, e) => ControlLocationChange(control, e);
                control.PreviewKeyDown += (sender, e) => ControlKeyDown(control, e);
                control.Paint += control_Paint;
                // The context menu is rebuilt from scratch on every Init call, so its items are
                // cleared first to keep them from being added again.
                mControlContextMenu.Items.Clear();
                // Each align and size item takes an icon by index from mContextImageList, so that
                // list must hold at least seven images (indices 0 to 6). The Name values give each
                // item a key other code can look up.
                ToolStripMenuItem leftAlignMnu = new ToolStripMenuItem("Left Align", mContextImageList.Images[0], mnuLeftAlign_Click); leftAlignMnu.Name = "LeftAlign";
                ToolStripMenuItem rightAlignMnu = new ToolStripMenuItem("Right Align", mContextImageList.Images[1], mnuRightAlign_Click); rightAlignMnu.Name = "RightAlign";
                ToolStripMenuItem topAlignMnu = new ToolStripMenuItem("Top Align", mContextImageList.Images[2], mnuTopAlign_Click); topAlignMnu.Name = "TopAlign";
                ToolStripMenuItem bottomAlignMnu = new ToolStripMenuItem("Bottom Align", mContextImageList.Images[3], mnuBottomAlign_Click); bottomAlignMnu.Name = "BottomAlign";
                ToolStripMenuItem sameWidthMnu = new ToolStripMenuItem("Same Width", mContextImageList.Images[5], mnuSameWidth_Click); sameWidthMnu.Name = "SameWidth";
                ToolStripMenuItem sameHeightMnu = new ToolStripMenuItem("Same Height", mContextImageList.Images[6], mnuSameHeight_Click); sameHeightMnu.Name = "SameHeight";
                ToolStripMenuItem verticalSpacingEqualMnu = new ToolStripMenuItem("Vertical Spacing Equal", mContextImageList.Images[4], mnuVerticalSpacingEqual_Click); verticalSpacingEqualMnu.Name = "VerticalSpacingEqual";
                // Copy starts disabled, so it can be chosen only after something sets Enabled back
                // to true; Paste and Delete start enabled.
                ToolStripMenuItem copyMnu = new ToolStripMenuItem("Copy", null, mnuCopy_Click); copyMnu.Name = "Copy"; copyMnu.Enabled = false;
                ToolStripMenuItem pasteMnu = new ToolStripMenuItem("Paste", null, mnuPaste_Click); pasteMnu.Name = "Paste";
                ToolStripMenuItem deleteMnu = new ToolStripMenuItem("Delete", null, mnuDelete_Click); deleteMnu.Name = "Delete";
                ToolStripMenuItem groupMnu = new ToolStripMenuItem("Group", null, mnuGroup_Click); groupMnu.Name = "Group";
                ToolStripMenuItem unGroupMnu = new ToolStripMenuItem("Ungroup", null, mnuUnGroup_Click); unGroupMnu.Name = "UnGroup";
                ToolStripMenuItem alignToLeftEdgeMnu = new ToolStripMenuItem("Align To Left Edge", null, mnuAlignToLeftEdge_Click); alignToLeftEdgeMnu.Name = "AlignToLeftEdge";
                ToolStripMenuItem alignToRightEdgeMnu = new ToolStripMenuItem("Align To Right Edge", null, mnuAlignToRightEdge_Click); alignToRightEdgeMnu.Name = "AlignToRightEdge";

                // The add order fixes the menu layout: clipboard items, then Delete, then the four
                // align items, sizing, spacing, grouping and edge alignment, with separators
                // between the sections.
                mControlContextMenu.Items.Add(copyMnu);
                mControlContextMenu.Items.Add(pasteMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(deleteMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(leftAlignMnu);
                mControlContextMenu.Items.Add(rightAlignMnu);
                mControlContextMenu.Items.Add(topAlignMnu);
                mControlContextMenu.Items.Add(bottomAlignMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(sameWidthMnu);
                mControlContextMenu.Items.Add(sameHeightMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(verticalSpacingEqualMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(groupMnu);
                mControlContextMenu.Items.Add(unGroupMnu);
                mControlContextMenu.Items.Add(new ToolStripSeparator());
                mControlContextMenu.Items.Add(alignToLeftEdgeMnu);
                mControlContextMenu.Items.Add(alignToRightEdgeMnu);


            }
            /// <summary>
            /// Copy is the one clipboard item that does its work directly, by calling MakeCopy,
            /// instead of setting CommandString.
            /// </summary>
            private static void mnuCopy_Click(System.Object sender, System.EventArgs e)
            {
                MakeCopy();
            }
            /// <summary>
            /// Delete, Paste, Group and Ungroup only store a command name in CommandString and do
            /// nothing else here.
            /// </summary>
            private static void mnuDelete_Click(System.Object sender, System.EventArgs e)
            {
                CommandString = "DeleteString";
            }

            private static void mnuGroup_Click(System.Object sender, System.EventArgs e)
            {
                CommandString = "GroupString";
            }

            private static void mnuUnGroup_Click(System.Object sender, System.EventArgs e)
            {
                CommandString = "UngroupString";

            }

            /// <summary>
            /// Moves the selection to the container's left edge. If the reference control belongs
            /// to a group, the selection is shifted one group at a time. Otherwise every selected
            /// control gets the same left position.
            /// </summary>
            private static void mnuAlignToLeftEdge_Click(System.Object sender, System.EventArgs e)
            {
                bool groupRec = false;
                int mainGID = 0;
                // This is the only handler that checks the type before casting, so a reference
                // control that is not an IReportControl leads to the ungrouped path instead of a
                // cast exception.
                if (mSelectedControl is IReportControl)
                {
                    if (((IReportControl)mSelectedControl).GroupID != 0)
                    {
                        groupRec = true;

                        mainGID = ((IReportControl)mSelectedControl).GroupID;
                    }
                }
                if (groupRec)
                {
                    int maxX = 0;
                    // Collects each distinct GroupID among the selected controls once, including 0
                    // for ungrouped ones, so that each group is moved as a unit.
                    List<int> ldsGroups = new List<int>();
                    foreach (Control ctrls in SelectedControls)
                    {
                        if (ldsGroups.Contains(((IReportControl)ctrls).GroupID))
                            continue;
                        ldsGroups.Add(((IReportControl)ctrls).GroupID);
                    }
                    foreach (int groupID in ldsGroups)
                    {
                        Control firstControl = new Control();
                        int firstMinX = 0;
                        // Finds the smallest X across the whole selection, not just the current
                        // group, so every group gets the same shift. A control at X 0 cannot
                        // become the minimum after the first value is set, because the first
                        // branch runs only while firstMinX is 0.
                        foreach (Control ctrls in SelectedControls)
                        {
                            if (firstMinX == 0)
                            {
                                firstMinX = ctrls.Location.X;
                            }
                            else
                            {
                                if (ctrls.Location.X < firstMinX)
                                {
                                    firstMinX = ctrls.Location.X;
                                    firstControl = ctrls;
                                }
                            }
                        }

                        // maxX stays 0, so diff is minus the leftmost X minus one. For example, a
                        // leftmost X of 20 gives diff -21, moving each member of the group 21
                        // pixels left.
                        int diff = maxX - firstMinX - 1;

                        int cnt = 0;
                        LocationClass prevLocation = new LocationClass();
                        foreach (Control ctrls in SelectedControls)
                        {
                            // For the ungrouped bucket (GroupID 0), diff is recomputed per control
                            // as -X, so each ungrouped control is moved to X 0 on its own rather
                            // than keeping its offset.
                            if (groupID == 0)
                            {
                                diff = maxX - ctrls.Location.X;
                            }
                            if (((IReportControl)ctrls).GroupID == groupID)
                            {
                                // The report-side location is read before and after the pixel
                                // move, so the undo entry holds the horizontal change in that
                                // location's units, with no vertical change.
                                prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                                ctrls.Location = new Point(ctrls.Location.X + diff, ctrls.Location.Y);
                                decimal moveWidth1 = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                                UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth1, 0), ctrls);
                                cnt++;
                            }
                        }
                        // One undo level is pushed per group, so a single menu click can create
                        // several levels, each covering the controls of one group.
                        UnDoObject._UndocommandLevels.Push(cnt);
                        UnDoObject._RedocommandLevels.Clear();
                    }
                }
                else
                {
                    int x = 0;
                    int cnt = 0;

                    decimal moveWidth, moveHeight;
                    moveWidth = default(decimal);
                    moveHeight = default(decimal);
                    LocationClass prevLocation = new LocationClass();
                    foreach (Control ctrls in SelectedControls)
                    {
                        prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                        ((IReportControl)ctrls).Location = new LocationClass(mUnit.UnitConvertTo(x / ((IReportControl)ctrls).RatioFactor, UnitTypes.Px, UnitTypes.In).Value, ((IReportControl)ctrls).Location.Top);
                        moveWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                        moveHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                        cnt++;
                        UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth, moveHeight), ctrls);
                    }
                    UnDoObject._UndocommandLevels.Push(cnt);
                    // Redo history is dropped after a new change, because the redo entries no
                    // longer follow from the current layout.
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            /// <summary>
            /// Moves the selection to the right edge of its parent, by group when the reference
            /// control is grouped. Unlike the left-edge handler, this casts mSelectedControl
            /// straight to IReportControl, so a non-report reference control throws here.
            /// </summary>
            private static void mnuAlignToRightEdge_Click(System.Object sender, System.EventArgs e)
            {
                bool groupRec = false;
                int mainGID = 0;

                if (((IReportControl)mSelectedControl).GroupID != 0)
                {
                    groupRec = true;
                    mainGID = ((IReportControl)mSelectedControl).GroupID;
                }

                if (groupRec)
                {
                    List<int> ldsGroups = new List<int>();
                    foreach (Control ctrls in SelectedControls)
                    {
                        if (ldsGroups.Contains(((IReportControl)ctrls).GroupID))
                            continue;
                        ldsGroups.Add(((IReportControl)ctrls).GroupID);
                    }

                    foreach (int groupID in ldsGroups)
                    {
                        int maxX = 0;
                        Control lastControl = new Control();
                        // Within the current group, finds the control whose right edge (X plus
                        // Width) is furthest right; every group in the list has at least one
                        // selected member, so lastControl is set from the selection.
                        foreach (Control ctrls in SelectedControls)
                        {
                            if (((IReportControl)ctrls).GroupID != groupID) continue;
                            if (maxX == 0)
                            {
                                maxX = ctrls.Location.X + ctrls.Width;
                                lastControl = ctrls;
                            }
                            else
                            {
                                if ((ctrls.Location.X + ctrls.Width) > maxX)
                                {
                                    maxX = ctrls.Location.X + ctrls.Width;
                                    lastControl = ctrls;
                                }
                            }
                        }


                        int diff = 0;
                        // The +1 and -1 cancel, so diff is the parent width minus the right edge
                        // of the group's rightmost control. For example, with a parent width of
                        // 800 and a control at X 600 with Width 150, diff is 50 and the whole
                        // group moves 50 pixels right.
                        diff = lastControl.Parent.Width - lastControl.Width + 1 - lastControl.Location.X - 1;

                        int cnt = 0;
                        LocationClass prevLocation = new LocationClass();
                        foreach (Control ctrls in SelectedControls)
                        {
                            // Only members of the current group are moved, so every control in the
                            // group keeps the same spacing relative to the others.
                            if (((IReportControl)ctrls).GroupID != groupID) continue;
                            prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                            ctrls.Location = new Point(ctrls.Location.X + diff, ctrls.Location.Y);
                            decimal moveWidth1 = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                            UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth1, 0), ctrls);
                            cnt++;
                        }
                        UnDoObject._UndocommandLevels.Push(cnt);
                        UnDoObject._RedocommandLevels.Clear();
                    }

                }
                else
                {
                    int cnt = 0;

                    decimal moveWidth, moveHeight;
                    moveWidth = default(decimal);
                    moveHeight = default(decimal);
                    LocationClass prevLocation = new LocationClass();
                    foreach (Control ctrls in SelectedControls)
                    {
                        prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                        ((IReportControl)ctrls).Location = new LocationClass(mUnit.UnitConvertTo(((ctrls.Parent.Width) - 1) / ((IReportControl)ctrls).RatioFactor, UnitTypes.Px, UnitTypes.In).Value - ((IReportControl)ctrls).Size.Width, ((IReportControl)ctrls).Location.Top);
                        moveWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                        moveHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                        cnt++;
                        UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth, moveHeight), ctrls);
                    }
                    UnDoObject._UndocommandLevels.Push(cnt);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }

            private static void mnuPaste_Click(System.Object sender, System.EventArgs e)
            {
                CommandString = "PasteString";
            }

            /// <summary>
            /// Gives every selected control the width of the reference control while keeping each
            /// control's own height.
            /// </summary>
            private static void mnuSameWidth_Click(System.Object sender, System.EventArgs e)
            {
                decimal wdt;
                wdt = default(decimal);
                // The width is read once before the loop, so the reference control, which may also
                // be in SelectedControls, cannot change the target partway through.
                wdt = ((IReportControl)mSelectedControl).Size.Width;

                int cnt = 0;

                decimal moveWidth, moveHeight, chWidth, chHeight;
                moveWidth = default(decimal);
                moveHeight = default(decimal);
                chWidth = default(decimal);
                chHeight = default(decimal);

                SizeClass prevSize = new SizeClass();
                LocationClass prevLocation = new LocationClass();
                foreach (Control ctrls in SelectedControls)
                {
                    prevSize = new SizeClass(((IReportControl)ctrls).Size.Width, ((IReportControl)ctrls).Size.Height);
                    prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                    ((IReportControl)ctrls).Size = new SizeClass(wdt, ((IReportControl)ctrls).Size.Height);
                    moveWidth = ((IReportControl)ctrls).Size.Width - prevSize.Width;
                    moveHeight = ((IReportControl)ctrls).Size.Height - prevSize.Height;
                    // The location delta is recorded with the size delta, so undo can also restore
                    // a position in case setting Size moved the control.
                    chWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                    chHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                    cnt += 1;
                    // Each control gets one resize undo entry holding both the location change and
                    // the size change.
                    UnDoObject.InsertInUnDoRedoForResize(new LocationClass(chWidth, chHeight), new SizeClass(moveWidth, moveHeight), ctrls);
                }
                UnDoObject._UndocommandLevels.Push(cnt);
                UnDoObject._RedocommandLevels.Clear();
            }


            /// <summary>
            /// Mirrors the same-width command for height: every selected control takes the
            /// reference control's height and keeps its own width.
            /// </summary>
            private static void mnuSameHeight_Click(System.Object sender, System.EventArgs e)
            {
                decimal ht;
                ht = default(decimal);
                ht = ((IReportControl)mSelectedControl).Size.Height;

                int cnt = 0;

                decimal moveWidth, moveHeight, chWidth, chHeight;
                moveWidth = default(decimal);
                moveHeight = default(decimal);
                chWidth = default(decimal);
                chHeight = default(decimal);
                SizeClass prevSize = new SizeClass();
                LocationClass prevLocation = new LocationClass();
                foreach (Control ctrls in SelectedControls)
                {
                    prevSize = new SizeClass(((IReportControl)ctrls).Size.Width, ((IReportControl)ctrls).Size.Height);
                    prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                    ((IReportControl)ctrls).Size = new SizeClass(((IReportControl)ctrls).Size.Width, ht);
                    moveWidth = ((IReportControl)ctrls).Size.Width - prevSize.Width;
                    moveHeight = ((IReportControl)ctrls).Size.Height - prevSize.Height;
                    chWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                    chHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                    cnt += 1;
                    UnDoObject.InsertInUnDoRedoForResize(new LocationClass(chWidth, chHeight), new SizeClass(moveWidth, moveHeight), ctrls);
                }
                UnDoObject._UndocommandLevels.Push(cnt);
                UnDoObject._RedocommandLevels.Clear();
            }

            /// <summary>
            /// Aligns left edges. When any selected control is grouped, each group other than the
            /// reference control's group is shifted as a unit onto the leftmost X of the controls
            /// outside that group. Otherwise all controls take the reference control's X plus one.
            /// </summary>
            private static void mnuLeftAlign_Click(System.Object sender, System.EventArgs e)
            {
                bool groupRec = false;
                int mainGID = 0;
                if (((IReportControl)mSelectedControl).GroupID != 0)
                {
                    mainGID = ((IReportControl)mSelectedControl).GroupID;
                }
                // groupRec depends on any selected control being grouped, not only on the
                // reference control, so a grouped control anywhere in the selection switches to
                // the group path.
                foreach (Control ctrls in SelectedControls)
                {
                    if (((IReportControl)ctrls).GroupID != 0)
                    {
                        groupRec = true;
                    }
                }
                if (groupRec)
                {
                    // minX is declared outside the group loop, so its minimum carries over and can
                    // only fall as later groups are scanned.
                    int minX = 0;
                    List<int> ldsGroups = new List<int>();
                    foreach (Control ctrls in SelectedControls)
                    {
                        if (ldsGroups.Contains(((IReportControl)ctrls).GroupID))
                            continue;
                        ldsGroups.Add(((IReportControl)ctrls).GroupID);
                    }
                    foreach (int groupID in ldsGroups)
                    {
                        Control firstControl = new Control();

                        int firstMinX = 0;
                        foreach (Control ctrls in SelectedControls)
                        {
                            // Controls in the reference group or in a different group feed minX,
                            // the alignment target. Only controls in the group being processed
                            // feed firstMinX, its current left edge.
                            if (((IReportControl)ctrls).GroupID == mainGID ||
                                    (((IReportControl)ctrls).GroupID != groupID))
                            {
                                if (minX == 0)
                                {
                                    minX = ctrls.Location.X;
                                }
                                else
                                {
                                    if (ctrls.Location.X < minX)
                                    {
                                        minX = ctrls.Location.X;
                                    }
                                }
                                continue;
                            }
                            if (firstMinX == 0)
                            {
                                firstMinX = ctrls.Location.X;
                            }
                            else
                            {
                                if (ctrls.Location.X < firstMinX)
                                {
                                    firstMinX = ctrls.Location.X;
                                    firstControl = ctrls;
                                }
                            }

                        }
                        // The reference control's group is never moved; it serves as the anchor
                        // that the other groups line up with.
                        if (mainGID == groupID)
                        {
                        }
                        else
                        {
                            // For example, with minX 40 and the group's leftmost X 100, diff is
                            // -60 and each member moves 60 pixels left while keeping its offsets.
                            int diff = minX - firstMinX;
                            int cnt = 0;
                            LocationClass prevLocation = new LocationClass();
                            foreach (Control ctrls in SelectedControls)
                            {
                                // For the ungrouped bucket (GroupID 0), diff is recomputed per
                                // control as minX minus its own X, so each ungrouped control lands
                                // on minX individually.
                                if (groupID == 0)
                                {
                                    diff = minX - ctrls.Location.X;
                                }
                                if (((IReportControl)ctrls).GroupID == groupID)
                                {
                                    prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                                    ctrls.Location = new Point(ctrls.Location.X + diff, ctrls.Location.Y);
                                    decimal moveWidth1 = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                                    UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth1, 0), ctrls);
                                    cnt++;
                                }

                            }
                            UnDoObject._UndocommandLevels.Push(cnt);
                            UnDoObject._RedocommandLevels.Clear();
                        }
                    }
                }
                else
                {
                    // In the ungrouped path the target is the reference control's pixel X plus
                    // one, converted to inches through each control's RatioFactor, and only Left
                    // changes.
                    int x = mSelectedControl.Location.X + 1;
                    int cnt = 0;

                    decimal moveWidth, moveHeight;
                    moveWidth = default(decimal);
                    moveHeight = default(decimal);
                    LocationClass prevLocation = new LocationClass();
                    foreach (Control ctrls in SelectedControls)
                    {
                        prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                        ((IReportControl)ctrls).Location = new LocationClass(mUnit.UnitConvertTo(x / ((IReportControl)ctrls).RatioFactor, UnitTypes.Px, UnitTypes.In).Value, ((IReportControl)ctrls).Location.Top);
                        moveWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                        moveHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                        cnt++;
                        UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth, moveHeight), ctrls);
                    }
                    UnDoObject._UndocommandLevels.Push(cnt);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }

            /// <summary>
            /// Aligns right edges onto the reference control's right edge. Grouped selections move
            /// each other group as a unit; ungrouped selections move each control on its own.
            /// </summary>
            private static void mnuRightAlign_Click(System.Object sender, System.EventArgs e)
            {
                bool groupRec = false;
                int mainGID = 0;
                if (((IReportControl)mSelectedControl).GroupID != 0)
                {
                    mainGID = ((IReportControl)mSelectedControl).GroupID;
                }
                foreach (Control ctrls in SelectedControls)
                {
                    if (((IReportControl)ctrls).GroupID != 0)
                    {
                        groupRec = true;
                    }
                }
                if (groupRec)
                {
                    List<int> ldsGroups = new List<int>();
                    foreach (Control ctrls in SelectedControls)
                    {
                        if (ldsGroups.Contains(((IReportControl)ctrls).GroupID))
                            continue;
                        ldsGroups.Add(((IReportControl)ctrls).GroupID);
                    }

                    // Finds the rightmost right edge among controls in the reference control's
                    // group; lastControl becomes the anchor every other group is aligned to.
                    int maxX = 0;
                    Control lastControl = new Control();
                    int firstMinX;
                    foreach (Control ctrls in SelectedControls)
                    {
                        if (((IReportControl)ctrls).GroupID != mainGID) continue;
                        if (maxX == 0)
                        {
                            maxX = ctrls.Location.X + ctrls.Width;
                            lastControl = ctrls;
                        }
                        else
                        {
                            if ((ctrls.Location.X + ctrls.Width) > maxX)
                            {
                                maxX = ctrls.Location.X + ctrls.Width;
                                lastControl = ctrls;
                            }
                        }
                    }

                    foreach (int groupID in ldsGroups)
                    {
                        // The reference control's group is skipped, since it is the anchor.
                        // Despite its name, firstMinX below holds the largest right edge in the
                        // current group.
                        if (groupID == mainGID) continue;
                        firstMinX = 0;
                        Control firstControl = new Control();
                        foreach (Control ctrls in SelectedControls)
                        {
                            if (((IReportControl)ctrls).GroupID != groupID) continue;
                            if (firstMinX == 0)
                            {
                                firstMinX = ctrls.Location.X + ctrls.Width;
                                firstControl = ctrls;
                            }
                            else
                            {
                                if ((ctrls.Location.X + ctrls.Width) > firstMinX)
                                {
                                    firstMinX = ctrls.Location.X + ctrls.Width;
                                    firstControl = ctrls;
                                }
                            }
                        }


                        int diff = 0;
                        // This equals the anchor's right edge minus the group's right edge. For
                        // example, with the anchor at X 300 and Width 100 (right edge 400), and a
                        // group's rightmost control at X 200 and Width 50 (right edge 250), diff
                        // is 300 - (50 - 100) - 200 = 150.
                        diff = (lastControl.Location.X) - (firstControl.Width - lastControl.Width) - firstControl.Location.X;

                        int cnt = 0;
                        LocationClass prevLocation = new LocationClass();
                        foreach (Control ctrls in SelectedControls)
                        {
                            if (((IReportControl)ctrls).GroupID != groupID) continue;
                            prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                            ctrls.Location = new Point(ctrls.Location.X + diff, ctrls.Location.Y);
                            decimal moveWidth1 = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                            UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth1, 0), ctrls);
                            cnt++;
                        }
                        // As in the other grouped paths, each moved group pushes its own undo
                        // level.
                        UnDoObject._UndocommandLevels.Push(cnt);
                        UnDoObject._RedocommandLevels.Clear();
                    }

                }
                else
                {
                    int cnt = 0;

                    decimal moveWidth, moveHeight;
                    moveWidth = default(decimal);
                    moveHeight = default(decimal);
                    LocationClass prevLocation = new LocationClass();

                    foreach (Control ctrls in SelectedControls)
                    {
                        prevLocation = new LocationClass(((IReportControl)ctrls).Location.Left, ((IReportControl)ctrls).Location.Top);
                        ((IReportControl)ctrls).Location = new LocationClass(((IReportControl)mSelectedControl).Location.Left - (((IReportControl)ctrls).Size.Width - ((IReportControl)mSelectedControl).Size.Width), ((IReportControl)ctrls).Location.Top);
                        moveWidth = ((IReportControl)ctrls).Location.Left - prevLocation.Left;
                        moveHeight = ((IReportControl)ctrls).Location.Top - prevLocation.Top;
                        cnt++;
                        UnDoObject.InsertInUnDoRedoForMove(new LocationClass(moveWidth, moveHeight), ctrls);
                    }
                    // All controls moved in the ungrouped path share one undo level, so one undo
                    // reverses the whole alignment.
                    UnDoObject._UndocommandLevels.Push(cnt);
                    UnDoObject._RedocommandLevels.Clear();
                }

            }
            #endregion
        }
    }
}
