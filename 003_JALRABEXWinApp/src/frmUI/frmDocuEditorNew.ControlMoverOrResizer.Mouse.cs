/*
 * Handles the mouse for a report layout designer, in which report items sit as child controls on a
 * panel and can be selected, marquee-selected, resized by edge and corner handles, and grouped by
 * a shared GroupID. All methods are static and share the selection state of ControlMoverOrResizer:
 * SelectedControl (the primary item, whose handles are hit-tested), SelectedControls,
 * mSelectedControl, the resize direction, and the start location and size captured for undo. A
 * press on an item goes through StartMovingOrResizing. A press on the empty panel either starts a
 * dotted marquee or, when the timer has already set a resize cursor, snapshots the primary item.
 * MouseEventHandler then resizes or draws the marquee, and ControlParentMouseUp records the net
 * change as one undo level or turns the marquee into a selection. timer1_Tick polls the pointer to
 * pick the handle and cursor; it is stopped while the pointer is over an item or a resize is
 * running, and restarted on leave and release.
 */
namespace JALRABEX.WinApp.frmUI
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Microsoft.Reporting.WinForms;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;
    using JALRABEX.Utility;
    using JALRABEX.BusinessLayer;
    using JALRABEX.BusinessLogic;
    using Microsoft.SqlServer.Management.Smo.Agent;
    using System.Linq;

    public partial class frmDocuEditorNew : JALRABEX.Utility.ccForm
    {
        internal partial class ControlMoverOrResizer
        {
            /// <summary>
            /// Handles a press on the panel that holds the report items (control is an item whose
            /// Parent is that panel). A Default cursor on the panel means timer1_Tick found no
            /// resize handle under the pointer, so the press clears the selection and begins a
            /// marquee. Any other cursor means a handle was hit, so the primary item's current
            /// location and size are saved as the baseline that ControlParentMouseUp later diffs
            /// for undo.
            /// </summary>
            public static void ControlParentMouseDown(Control control, MouseEventArgs e)
            {
                if (!control.IsDisposed)
                {
                    if (control.Parent != null)
                    {
                        // timer1_Tick sets a resize cursor on the parent only while the pointer is
                        // inside a handle zone, so the cursor doubles as the "handle under
                        // pointer" flag.
                        if (control.Parent.Cursor == Cursors.Default)
                        {
                            // mSelectedControl gets an empty placeholder Control rather than null,
                            // because ShowContextMenu, which may be called a few lines below,
                            // reads mSelectedControl.IsDisposed and anchors the menu to it.
                            SelectedControl = null;
                            mSelectedControl = new Control();
                            SelectedControls = new List<Control>();

                            // Both the panel and its own parent are repainted so that selection
                            // borders drawn for the previous selection disappear.
                            control.Parent.Invalidate();
                            control.Parent.Parent.Invalidate();

                            // mIsSelect tells MouseEventHandler to draw the marquee rectangle
                            // instead of resizing, and tells ControlParentMouseUp to turn that
                            // rectangle into a selection.
                            mIsSelect = true;

                            // The marquee's fixed corner is stored in panel client coordinates,
                            // the same space the end point and the children's Bounds use, so the
                            // later IntersectsWith test compares like with like.
                            mSelectedStartPoint = control.Parent.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                            if (e.Button == MouseButtons.Right)
                            {
                                // A right click on empty panel space opens the shared menu in
                                // panel mode, where CheckContextMenu disables the item-only
                                // commands.
                                ShowContextMenu(ContextShowItem.Panel);
                            }
                        }
                        else
                        {
                            // Saves the baseline from the primary item when it implements
                            // IReportControl. The Location and Size values are copied into new
                            // objects, so later edits to the item do not move the baseline.
                            if (mSelectedControl is IReportControl)
                            {
                                LocationClass loc = ((IReportControl)(mSelectedControl)).Location;
                                mStartPointMoving = new LocationClass(loc.Left, loc.Top);
                                SizeClass size = ((IReportControl)(mSelectedControl)).Size;
                                mStartSize = new SizeClass(size.Width, size.Height);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Finishes a press on the panel in one of two ways. If an item is selected, any resize
            /// done since the press becomes a single undo level covering every selected item.
            /// Otherwise the marquee rectangle left by MouseEventHandler selects every intersecting
            /// report item and its group. The timer is restarted in both cases because
            /// MouseEventHandler stops it while dragging.
            /// </summary>
            private static void ControlParentMouseUp(Control control, MouseEventArgs e)
            {
                if (!control.IsDisposed)
                {
                    if (control != null)
                    {
                        // SelectedControl is null after a panel press that started a marquee
                        // (ControlParentMouseDown clears it), so this test separates resize
                        // completion from marquee completion.
                        if (SelectedControl != null && SelectedControl.Parent != null)
                        {
                            DrawControlBorder(SelectedControls, SelectedControl);
                            // mIsParentMouseMove is set by MouseEventHandler only when some step
                            // changed a size or position, so a click on a handle with no drag
                            // records nothing.
                            if (mIsParentMouseMove)
                            {
                                decimal aXmove = 0, aYmove = 0, aXSize = 0, aYSize = 0;
                                LocationClass lMovingLocation = new LocationClass();
                                SizeClass lMovingSize = new SizeClass();
                                
                                lMovingLocation = new LocationClass(((IReportControl)SelectedControl).Location.Left, ((IReportControl)SelectedControl).Location.Top);
                                lMovingSize = new SizeClass(((IReportControl)SelectedControl).Size.Width, ((IReportControl)SelectedControl).Size.Height);


                                // The deltas are the primary item's end state minus the baseline.
                                // For example, a baseline of left 10, top 20, 100 by 30 and an end
                                // state of left 15, top 20, 95 by 30 give a move of (5, 0) and a
                                // size change of (-5, 0).
                                aXmove = lMovingLocation.Left - mStartPointMoving.Left;
                                aYmove = lMovingLocation.Top - mStartPointMoving.Top;
                                aXSize = lMovingSize.Width - mStartSize.Width;
                                aYSize = lMovingSize.Height - mStartSize.Height;
                                
                                // Pushes the number of entries added for this action so that one
                                // undo can pop all of them together. Redo history is cleared
                                // because a new action invalidates it.
                                UnDoObject._UndocommandLevels.Push(SelectedControls.Count);
                                UnDoObject._RedocommandLevels.Clear();
                                // Each selected item gets the same delta because MouseEventHandler
                                // applied the primary item's gaps to every other selected item.
                                foreach (Control lControl in SelectedControls)
                                {
                                    UnDoObject.InsertInUnDoRedoForResize(
                                                    new LocationClass(aXmove, aYmove),
                                                    new SizeClass(aXSize, aYSize),
                                                    lControl);
                                }
                                // The flag and baselines are reset so the next release without a
                                // drag does not record this change again.
                                mIsParentMouseMove = false;
                                mStartPointMoving = new LocationClass();
                                mStartSize = new SizeClass();
                            }
                        }
                        else
                        {
                            // Marquee completion: every child of the panel whose Bounds touch
                            // mSelectedRectangle, even partly, is considered.
                            if (control.Parent != null)
                            {
                                for (int lControlParentControlCount = 0; lControlParentControlCount < control.Parent.Controls.Count; lControlParentControlCount++)
                                {
                                    if (control.Parent.Controls[lControlParentControlCount].Bounds.IntersectsWith(mSelectedRectangle))
                                    {
                                        Type lType = control.Parent.Controls[lControlParentControlCount].GetType();
                                        // Only the four report item types are added directly, and
                                        // the Contains check keeps the list free of duplicates
                                        // when a group member is also hit.
                                        if (lType == typeof(ReportTextBox) || lType == typeof(ReportLabel) || lType == typeof(ReportLine) || lType == typeof(ReportImage))
                                        { if (!SelectedControls.Contains(control.Parent.Controls[lControlParentControlCount])) SelectedControls.Add(control.Parent.Controls[lControlParentControlCount]); }
                                        // CheckAndSelectGroup is called for every intersecting
                                        // child, not just the four types, and it casts the child
                                        // and all its siblings to IReportControl, so every child
                                        // of the panel must implement that interface.
                                        CheckAndSelectGroup(control.Parent.Controls[lControlParentControlCount]);
                                    }
                                }
                                // Clearing the panel's surface to white erases the dotted marquee,
                                // which MouseEventHandler painted directly with CreateGraphics and
                                // so is not part of the normal paint.
                                using (Graphics g = control.Parent.CreateGraphics())
                                {
                                    g.Clear(Color.White);
                                }
                                // The first item in the list becomes the primary, so its handles
                                // are the ones timer1_Tick tests and its size drives any later
                                // group resize.
                                if (SelectedControls.Count > 0)
                                {
                                    SelectedControl = SelectedControls[0];
                                    mSelectedControl = SelectedControls[0];
                                    mSelectControlCount = SelectedControls.Count;
                                    SelectedControlName = SelectedControls[0].Name;
                                    mSelectedControl.Select();

                                    control.Parent.Invalidate();
                                    // Update forces the invalidated panel to repaint now, so the
                                    // borders drawn next are not wiped by a pending paint.
                                    control.Parent.Update(); 

                                    DrawControlBorder(SelectedControls, SelectedControls[0]);
                                    if (SelectedControls.Count > 1)
                                        mCommandString = "SetMultiControlSelection";
                                }
                                // Resetting the rectangle to empty and clearing mIsSelect stops
                                // later mouse moves from drawing a marquee until the next press on
                                // empty space.
                                mSelectedRectangle = new Rectangle(0, 0, 0, 0);
                                mIsSelect = false;
                            }
                        }
                    }
                    timer1.Start();
                }
            }
            /// <summary>
            /// Leaving an item restores its cursor and restarts the handle poll, because handles
            /// lie just outside the item on the panel.
            /// </summary>
            private static void ControlMouseLeave(Control control, EventArgs e)
            {
                if (control.IsDisposed)
                    return;
                control.Cursor = Cursors.Default;
                timer1.Start();
            }
            /// <summary>
            /// Entering an item stops the handle poll so the panel cursor and direction stop
            /// changing, and SizeAll shows that a press here selects or moves the item.
            /// </summary>
            private static void ControlMouseEnter(Control control, EventArgs e)
            {
                if (control.IsDisposed)
                    return;
                timer1.Stop();
                control.Cursor = Cursors.SizeAll;
            }
            /// <summary>
            /// Polls the pointer and, when it is inside a handle zone of the primary item, stores
            /// the resize direction and sets the matching cursor on the panel. The first matching
            /// zone wins. Corner zones are 7 by 7 pixel squares outside the corners, and edge zones
            /// are 7 pixels deep and span 3 pixels either side of the edge's midpoint.
            /// </summary>
            private static void timer1_Tick(Control control, EventArgs e)
            {
                if (!control.IsDisposed)
                {
                    if (SelectedControl != null && control.Parent != null)
                    {
                        Point mousePosition = control.Parent.PointToClient(Control.MousePosition);
                        // North-west zone: for an item at (100, 50) this covers X 93 to 100 and Y
                        // 43 to 50. Lines have no corner handles.
                        if ((mousePosition.X >= (SelectedControl.Location.X - 7)) && (mousePosition.X <= (SelectedControl.Location.X)) &&
                            (mousePosition.Y >= (SelectedControl.Location.Y - 7)) && (mousePosition.Y <= (SelectedControl.Location.Y)) && SelectedControl.GetType() != typeof(ReportLine))
                        {
                            direction = Direction.NW;
                            control.Parent.Cursor = Cursors.SizeNWSE;
                        }
                        else if ((mousePosition.X >= (SelectedControl.Location.X + SelectedControl.Width)) && (mousePosition.X <= (SelectedControl.Location.X + SelectedControl.Width) + 7) &&
                            (mousePosition.Y >= (SelectedControl.Location.Y + SelectedControl.Height)) && (mousePosition.Y <= (SelectedControl.Location.Y + SelectedControl.Height) + 7) && SelectedControl.GetType() != typeof(ReportLine))
                        {
                            // South-east zone: for an item at (100, 50) sized 80 by 40 this covers
                            // X 180 to 187 and Y 90 to 97.
                            direction = Direction.SE;
                            control.Parent.Cursor = Cursors.SizeNWSE;
                        }
                        else if ((mousePosition.X >= SelectedControl.Location.X + SelectedControl.Width / 2 - 3) && (mousePosition.X <= SelectedControl.Location.X + SelectedControl.Width / 2 + 3)
                             && mousePosition.Y >= (SelectedControl.Location.Y - 7) && mousePosition.Y <= (SelectedControl.Location.Y))
                        {
                            if (SelectedControl.GetType() == typeof(ReportLine) && SelectedControl.Height == 1)
                            {
                            }
                            else
                            {
                                direction = Direction.N;
                                control.Parent.Cursor = Cursors.SizeNS;
                            }
                        }
                        else if ((mousePosition.X >= SelectedControl.Location.X + SelectedControl.Width / 2 - 3) && (mousePosition.X <= SelectedControl.Location.X + SelectedControl.Width / 2 + 3) &&
                            mousePosition.Y >= (SelectedControl.Location.Y + SelectedControl.Height) && mousePosition.Y <= (SelectedControl.Location.Y + SelectedControl.Height) + 7)
                        {
                            if (SelectedControl.GetType() == typeof(ReportLine) && SelectedControl.Height == 1)
                            {
                            }
                            else
                            {
                                direction = Direction.S;
                                control.Parent.Cursor = Cursors.SizeNS;
                            }
                        }
                        else if ((mousePosition.X >= (SelectedControl.Location.X - 7)) && (mousePosition.X <= (SelectedControl.Location.X)) &&
                          (mousePosition.Y >= SelectedControl.Location.Y + SelectedControl.Height / 2 - 3) && (mousePosition.Y <= SelectedControl.Location.Y + SelectedControl.Height / 2 + 3))
                        {
                            if (SelectedControl.GetType() == typeof(ReportLine) && SelectedControl.Width == 1)
                            {
                            }
                            else
                            {
                                direction = Direction.W;
                                control.Parent.Cursor = Cursors.SizeWE;
                            }
                        }
                        else if ((mousePosition.X >= (SelectedControl.Location.X + SelectedControl.Width)) && (mousePosition.X <= (SelectedControl.Location.X + SelectedControl.Width) + 7) &&
                          (mousePosition.Y >= SelectedControl.Location.Y + SelectedControl.Height / 2 - 3) && (mousePosition.Y <= SelectedControl.Location.Y + SelectedControl.Height / 2 + 3))
                        {
                            if (SelectedControl.GetType() == typeof(ReportLine) && SelectedControl.Width == 1)
                            {
                            }
                            else
                            {
                                direction = Direction.E;
                                control.Parent.Cursor = Cursors.SizeWE;
                            }
                        }
                        else if ((mousePosition.X >= SelectedControl.Location.X + SelectedControl.Width) && (mousePosition.X <= (SelectedControl.Location.X + SelectedControl.Width) + 7) &&
                           mousePosition.Y >= (SelectedControl.Location.Y - 7) && mousePosition.Y <= (SelectedControl.Location.Y) && SelectedControl.GetType() != typeof(ReportLine))
                        {
                            // North-east zone sits above the top-right corner, mirroring the
                            // north-west square.
                            direction = Direction.NE;
                            control.Parent.Cursor = Cursors.SizeNESW;
                        }
                        else if ((mousePosition.X >= (SelectedControl.Location.X - 7)) && (mousePosition.X <= (SelectedControl.Location.X) + 7) &&
                            (mousePosition.Y >= (SelectedControl.Location.Y + SelectedControl.Height - 7)) && (mousePosition.Y <= (SelectedControl.Location.Y + SelectedControl.Height + 7)) && SelectedControl.GetType() != typeof(ReportLine))
                        {
                            // The south-west zone reaches 7 pixels both inside and outside the
                            // corner (X 93 to 107 and Y 83 to 97 for the example item). It is
                            // tested after the edges, so those take precedence where they overlap.
                            direction = Direction.SW;
                            control.Parent.Cursor = Cursors.SizeNESW;
                        }
                        else
                        {
                            // Outside every zone the cursor goes back to Default, which
                            // ControlParentMouseDown reads as "start a marquee". The stored
                            // direction is not cleared.
                            control.Parent.Cursor = Cursors.Default;
                        }


                    }
                    else
                    {
                        // With no primary item there are no handles, so the panel cursor is always
                        // Default.
                        if (control.Parent != null)
                            control.Parent.Cursor = Cursors.Default;
                    }
                }
            }
            /// <summary>
            /// Runs with the left button held and Ctrl up. With a primary item selected, it resizes
            /// that item according to the direction chosen by timer1_Tick and applies the same gaps
            /// to every other selected item. With no primary item and a marquee in progress, it
            /// redraws the dotted selection rectangle.
            /// </summary>
            private static void MouseEventHandler(Control aControl, MouseEventArgs e)
            {
                if (!aControl.IsDisposed)
                {
                    // Ctrl is excluded so that Ctrl clicks, which toggle membership in
                    // StartMovingOrResizing, never resize.
                    if ((SelectedControl != null) && ((e.Button == MouseButtons.Left) && ((Control.ModifierKeys & Keys.Control) != Keys.Control)))
                    {
                        if (SelectedControl.Parent == null)
                            return;
                        mMouseMoving = true;
                        // The pointer is converted to the panel's client coordinates, the same
                        // space as the item's Location, so the handle formulas below can subtract
                        // them directly.
                        Point relativeMousePosition = SelectedControl.Parent.PointToClient(Control.MousePosition);

                        // mPreviousPoint skips repeated calls at an unchanged position, so an
                        // unchanged point applies no gaps a second time.
                        if (mPreviousPoint != relativeMousePosition)
                        {
                            if (SelectedControl.Parent != null)
                            {
                                // The X coordinate is capped at the value of the parent's Right
                                // property.
                                if (relativeMousePosition.X > SelectedControl.Parent.Right)
                                {
                                    relativeMousePosition.X = SelectedControl.Parent.Right;
                                }
                            }
                            // The four gaps record how much this step changed the primary item's
                            // left, top, width and height. They start at zero, so directions that
                            // keep an edge fixed contribute nothing for it.
                            int lWidthGap = 0;
                            int lHeightGap = 0;
                            int lLeftGap = 0;
                            int ltopGap = 0;
                            // The poll is stopped so the direction cannot change in the middle of
                            // a drag when the pointer slips off the handle zone.
                            timer1.Stop();
                            SelectedControl.Parent.Invalidate();
                            mPreviousPoint = relativeMousePosition;
                            // Moves the top-left corner to the pointer while keeping the
                            // bottom-right fixed. For an item at (100, 50) sized 80 by 40 with the
                            // pointer at (90, 45), the result is (90, 45) sized 90 by 45, giving
                            // gaps of left -10, top -5, width +10, height +5.
                            if (direction == Direction.NW)
                            {
                                newLocation = new Point(relativeMousePosition.X, relativeMousePosition.Y);
                                newSize = new Size(
                                    SelectedControl.Size.Width - (newLocation.X - SelectedControl.Location.X),
                                    SelectedControl.Size.Height - (newLocation.Y - SelectedControl.Location.Y));
                                lLeftGap = newLocation.X - SelectedControl.Location.X;
                                ltopGap = newLocation.Y - SelectedControl.Location.Y;

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;

                                // Size is set before Location, each from the values computed
                                // above.
                                SelectedControl.Size = newSize;
                                SelectedControl.Location = newLocation;
                            }
                            else if (direction == Direction.SE)
                            {
                                // The width expression reduces to pointer X minus left, and the
                                // height to pointer Y minus top. The pointer becomes the
                                // bottom-right corner: an item at (100, 50) with the pointer at
                                // (200, 120) becomes 100 by 70. Only Size is applied, so the
                                // top-left stays put.
                                newLocation = new Point(relativeMousePosition.X, relativeMousePosition.Y);

                                newSize = new Size(
                                    SelectedControl.Size.Width + (newLocation.X - SelectedControl.Size.Width -
                                    SelectedControl.Location.X),
                                    SelectedControl.Height + (newLocation.Y - SelectedControl.Height -
                                    SelectedControl.Location.Y));
                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;
                                SelectedControl.Size = newSize;
                            }
                            else if (direction == Direction.N)
                            {
                                // Only the top edge follows the pointer, and the height shrinks by
                                // exactly as much as the top moves down, so the bottom edge stays
                                // fixed.
                                newLocation = new Point(SelectedControl.Location.X, relativeMousePosition.Y);
                                newSize = new Size(
                                    SelectedControl.Width,
                                    SelectedControl.Height - (relativeMousePosition.Y - SelectedControl.Location.Y));
                                lLeftGap = newLocation.X - SelectedControl.Location.X;
                                ltopGap = newLocation.Y - SelectedControl.Location.Y;

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;

                                SelectedControl.Size = newSize;
                                SelectedControl.Location = newLocation;
                            }
                            else if (direction == Direction.S)
                            {
                                // The height becomes pointer Y minus top. Only Size is applied, so
                                // the item's position is unchanged although newLocation records
                                // the pointer.
                                newLocation = new Point(relativeMousePosition.X, relativeMousePosition.Y);
                                newSize = new Size(
                                    SelectedControl.Width,
                                    (relativeMousePosition.Y - SelectedControl.Location.Y));

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;
                                SelectedControl.Size = newSize;
                            }
                            else if (direction == Direction.W)
                            {
                                // Only the left edge follows the pointer, and the width shrinks by
                                // as much as the left moves right, so the right edge stays fixed.
                                newLocation = new Point(relativeMousePosition.X, SelectedControl.Location.Y);
                                newSize = new Size(
                                    SelectedControl.Width - (relativeMousePosition.X - SelectedControl.Location.X),
                                    SelectedControl.Height);


                                lLeftGap = newLocation.X - SelectedControl.Location.X;
                                ltopGap = newLocation.Y - SelectedControl.Location.Y;

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;

                                SelectedControl.Size = newSize;
                                SelectedControl.Location = newLocation;
                            }
                            else if (direction == Direction.E)
                            {
                                // The width becomes pointer X minus left, and the height is kept.
                                // Only Size is applied.
                                newLocation = new Point(relativeMousePosition.X, relativeMousePosition.Y);
                                newSize = new Size(
                                    (relativeMousePosition.X - SelectedControl.Location.X),
                                    SelectedControl.Height);

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;
                                SelectedControl.Size = newSize;
                            }
                            else if (direction == Direction.SW)
                            {
                                // The left edge follows the pointer X, the bottom edge follows the
                                // pointer Y, and the top stays fixed, so the top gap is always
                                // zero here.
                                newLocation = new Point(relativeMousePosition.X, SelectedControl.Location.Y);
                                newSize = new Size(
                                    SelectedControl.Width - (relativeMousePosition.X - SelectedControl.Location.X),
                                    (relativeMousePosition.Y - SelectedControl.Location.Y));

                                lLeftGap = newLocation.X - SelectedControl.Location.X;
                                ltopGap = newLocation.Y - SelectedControl.Location.Y;

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;

                                SelectedControl.Size = newSize;
                                SelectedControl.Location = newLocation;
                            }
                            else if (direction == Direction.NE)
                            {
                                // The top edge follows the pointer Y and the right edge follows
                                // the pointer X, while the left stays fixed, so the left gap is
                                // always zero.
                                newLocation = new Point(SelectedControl.Location.X, relativeMousePosition.Y);
                                newSize = new Size(
                                    (relativeMousePosition.X - SelectedControl.Location.X),
                                    SelectedControl.Height - (relativeMousePosition.Y - SelectedControl.Location.Y));

                                lLeftGap = newLocation.X - SelectedControl.Location.X;
                                ltopGap = newLocation.Y - SelectedControl.Location.Y;

                                lWidthGap = newSize.Width - SelectedControl.Width;
                                lHeightGap = newSize.Height - SelectedControl.Height;

                                SelectedControl.Size = newSize;
                                SelectedControl.Location = newLocation;
                            }
                            // Any non-zero gap marks the drag as a real change, which
                            // ControlParentMouseUp records as an undo level on release.
                            if (lHeightGap != 0 || lWidthGap != 0 || lLeftGap != 0 || ltopGap != 0)
                                mIsParentMouseMove = true;
                            // Each other selected item is shifted by the left and top gaps and
                            // grown by the width and height gaps, so the whole selection is
                            // resized by the same amounts as the primary item.
                            foreach (Control selectedControl in SelectedControls)
                            {
                                if (selectedControl != SelectedControl)
                                {
                                    // An item already below 1 pixel tall is raised to 1 and
                                    // skipped for this step instead of being shifted. Height is
                                    // checked before width, so an item too small in both is fixed
                                    // one dimension per step.
                                    if (selectedControl.Height < 1)
                                    {
                                        selectedControl.Height = 1;
                                        selectedControl.Cursor = Cursors.Default;
                                    }
                                    else if (selectedControl.Width < 1)
                                    {
                                        selectedControl.Width = 1;
                                        selectedControl.Cursor = Cursors.Default;
                                    }
                                    else
                                    {
                                        selectedControl.Location = new Point(selectedControl.Location.X + lLeftGap, selectedControl.Location.Y + ltopGap);
                                        selectedControl.Width = selectedControl.Width + lWidthGap;
                                        selectedControl.Height = selectedControl.Height + lHeightGap;
                                    }
                                }
                            }
                            // If the dragged item has collapsed, its size is set to 0 and the
                            // method returns early. That return also skips clearing mMouseMoving
                            // and setting RefreshLyoutString below.
                            if (aControl.Height < 1)
                            {
                                aControl.Height = 0;
                                aControl.Cursor = Cursors.Default;
                                return;
                            }
                            if (aControl.Width < 1)
                            {
                                aControl.Width = 0;
                                aControl.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        // mMouseMoving is true only while a resize step runs. Setting
                        // RefreshLyoutString to "Fire" happens after each completed resize call.
                        mMouseMoving = false;
                        RefreshLyoutString = "Fire";
                    }
                    else if ((e.Button == MouseButtons.Left) && ((Control.ModifierKeys & Keys.Control) != Keys.Control))
                    {
                        // Marquee drawing, reached only after ControlParentMouseDown set mIsSelect
                        // on an empty-panel press.
                        if (mIsSelect)
                        {
                            if (aControl == null || aControl.Parent == null)
                                return;
                            // The old rectangle is erased by clearing the panel surface to white,
                            // then a gray dotted rectangle is drawn directly on the panel without
                            // waiting for a paint.
                            using (Graphics g = aControl.Parent.CreateGraphics())
                            {
                                g.Clear(Color.White);
                                Pen drawLine = new Pen(Brushes.Gray);
                                drawLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                mSelectedEndPoint = aControl.Parent.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

                                // The four branches turn the start and end points into a rectangle
                                // with a positive size, whatever the drag direction. From start
                                // (50, 50) to end (20, 80) the third branch gives location (20,
                                // 50) and size 30 by 30. If the two points share an X or a Y
                                // value, no branch matches and the rectangle keeps its previous
                                // value.
                                if ((mSelectedStartPoint.X < mSelectedEndPoint.X) && (mSelectedStartPoint.Y < mSelectedEndPoint.Y))
                                {
                                    mSelectedRectangle.Location = mSelectedStartPoint;
                                    mSelectedRectangle.Width = mSelectedEndPoint.X - mSelectedStartPoint.X;
                                    mSelectedRectangle.Height = mSelectedEndPoint.Y - mSelectedStartPoint.Y;
                                    g.DrawRectangle(drawLine, mSelectedRectangle);
                                }
                                else if ((mSelectedStartPoint.X > mSelectedEndPoint.X) && (mSelectedStartPoint.Y > mSelectedEndPoint.Y))
                                {
                                    mSelectedRectangle.Location = mSelectedEndPoint;
                                    mSelectedRectangle.Width = (mSelectedEndPoint.X - mSelectedStartPoint.X) * -1;
                                    mSelectedRectangle.Height = (mSelectedEndPoint.Y - mSelectedStartPoint.Y) * -1;
                                    g.DrawRectangle(drawLine, mSelectedRectangle);
                                }
                                else if ((mSelectedStartPoint.X > mSelectedEndPoint.X) && (mSelectedStartPoint.Y < mSelectedEndPoint.Y))
                                {
                                    mSelectedRectangle.Location = new Point(mSelectedEndPoint.X, mSelectedStartPoint.Y);
                                    mSelectedRectangle.Width = (mSelectedEndPoint.X - mSelectedStartPoint.X) * -1;
                                    mSelectedRectangle.Height = (mSelectedEndPoint.Y - mSelectedStartPoint.Y);
                                    g.DrawRectangle(drawLine, mSelectedRectangle);
                                }
                                else if ((mSelectedStartPoint.X < mSelectedEndPoint.X) && (mSelectedStartPoint.Y > mSelectedEndPoint.Y))
                                {
                                    mSelectedRectangle.Location = new Point(mSelectedStartPoint.X, mSelectedEndPoint.Y);
                                    mSelectedRectangle.Width = (mSelectedEndPoint.X - mSelectedStartPoint.X);
                                    mSelectedRectangle.Height = (mSelectedEndPoint.Y - mSelectedStartPoint.Y) * -1;
                                    g.DrawRectangle(drawLine, mSelectedRectangle);
                                }
                                g.Dispose();
                                drawLine.Dispose();
                            }

                        }
                    }
                }
            }
            /// <summary>
            /// Handles a press on a report item. A Ctrl press toggles the item and its group in the
            /// multi-selection. A plain press on a member of an existing multi-selection makes it
            /// the primary item, so resizing works on the whole group. Any other plain press
            /// replaces the selection with the item plus its group. In every case the item's
            /// location and size are saved as the undo baseline, it is brought forward with
            /// ShowByControlZIndex, and it takes focus.
            /// </summary>
            public static void StartMovingOrResizing(Control control, MouseEventArgs e)
            {
                if (!control.IsDisposed)
                {
                    // mFirstClick is false only when mIsMouseUp is set and this item, compared by
                    // Name, is already mSelectedControl. Changing items, having no current item,
                    // or holding Ctrl sets it to true.
                    if (mIsMouseUp)
                        mFirstClick = false;
                    else mFirstClick = true;
                    if (mSelectedControl != null)
                    {
                        if (mSelectedControl.Name != control.Name)
                        {
                            mFirstClick = true;
                        }
                    }
                    else
                    {
                        mFirstClick = true;
                    }
                      
                    // The press offset inside the item is stored negated: a press at (12, 5) in
                    // the item stores -12 and -5.
                    mouseX = -e.X;
                    mouseY = -e.Y;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        mFirstClick = true;
                        // A Ctrl click on a member of a selection of two or more removes it, and
                        // the first remaining item becomes the primary. A single selected item
                        // cannot be removed this way, so the selection is never emptied by a Ctrl
                        // click.
                        if (SelectedControls.Contains(control) && SelectedControls.Count > 1)
                        {
                            control.Parent.Invalidate();
                            SelectedControls.Remove(control);
                            SelectedControl = SelectedControls[0];
                            LocationClass loc = ((IReportControl)(control)).Location;
                            mStartPointMoving = new LocationClass(loc.Left, loc.Top);

                            SizeClass size = ((IReportControl)(control)).Size;
                            mStartSize = new SizeClass(size.Width, size.Height);

                            mSelectedControl = SelectedControls[0];
                            mSelectedControl.Invalidate();
                        }
                        else
                        {
                            // Otherwise the Ctrl-clicked item becomes the primary, and it and its
                            // whole group are added to the selection without removing anything
                            // already there.
                            control.Parent.Invalidate();
                            SelectedControl = control;
                            mSelectedControl = control;

                            CheckAndSelectGroup(control);

                            LocationClass loc = ((IReportControl)(control)).Location;
                            mStartPointMoving = new LocationClass(loc.Left, loc.Top);

                            SizeClass size = ((IReportControl)(control)).Size;
                            mStartSize = new SizeClass(size.Width, size.Height);
                            control.Invalidate();
                            if (!SelectedControls.Contains(control)) SelectedControls.Add(control);
                        }
                        ShowByControlZIndex(control);
                        DrawControlBorder(SelectedControls, SelectedControl);
                        mCommandString = "SetMultiControlSelection";
                    }
                    else
                    {
                        // Keeping the existing list here is what lets a plain press on any member
                        // of a multi-selection start a resize of the whole set. Only the primary
                        // item and the baseline change.
                        if (SelectedControls.Count > 1 && SelectedControls.Contains(control))
                        {
                            SelectedControl = control;
                            mSelectedControl = control;

                            LocationClass loc = ((IReportControl)(control)).Location;
                            mStartPointMoving = new LocationClass(loc.Left, loc.Top);

                            SizeClass size = ((IReportControl)(control)).Size;
                            mStartSize = new SizeClass(size.Width, size.Height);
                            ShowByControlZIndex(control);
                            mCommandString = "SetMultiControlSelection";
                        }
                        else
                        {
                            // A fresh list is built from this item and, when its GroupID is
                            // positive, every sibling with the same GroupID. Clicking one member
                            // of a group therefore selects the whole group.
                            SelectedControls = new List<Control>();
                            CheckAndSelectGroup(control);

                            control.Parent.Invalidate();
                            SelectedControl = control;
                            mSelectedControl = new Control();
                            mSelectedControl = control;
                            LocationClass loc = ((IReportControl)(control)).Location;
                            mStartPointMoving = new LocationClass(loc.Left, loc.Top);

                            SizeClass size = ((IReportControl)(control)).Size;
                            mStartSize = new SizeClass(size.Width, size.Height);

                            mSelectControlCount = SelectedControls.Count;
                            control.Invalidate();
                            control.Parent.Invalidate();
                            control.Parent.Update();
                            ShowByControlZIndex(control);
                            DrawControlBorder(SelectedControls, SelectedControl);
                            if (SelectedControls.Count > 1)
                                mCommandString = "SetMultiControlSelection";
                        }
                    }
                    // Giving the item focus routes keyboard input to it. A right click then opens
                    // the menu in item mode after the selection has been updated.
                    control.Select();
                    if (e.Button == MouseButtons.Right)
                    {
                        ShowContextMenu(ContextShowItem.Control);
                    }
                }
            }
            /// <summary>
            /// Adds the item to SelectedControls, or, when its GroupID is above zero, every child
            /// of the same parent with that GroupID, the item itself included. A GroupID of zero or
            /// less means the item is ungrouped. Duplicates are never added, so calling this
            /// repeatedly during a marquee is harmless.
            /// </summary>
            private static void CheckAndSelectGroup(Control control)
            {
                int lCurrentGroupId = 0;
                lCurrentGroupId = ((IReportControl)(control)).GroupID;
                if (lCurrentGroupId > 0)
                {
                    foreach (Control lControl in control.Parent.Controls)
                    {
                        int lControlGroupId = 0;
                        lControlGroupId = ((IReportControl)(lControl)).GroupID;
                        if (lCurrentGroupId == lControlGroupId)
                        {
                            if (!SelectedControls.Contains(lControl)) SelectedControls.Add(lControl);
                        }
                    }
                }
                else
                {
                    if (!SelectedControls.Contains(control)) SelectedControls.Add(control);
                }
            }
            /// <summary>
            /// Opens the shared context menu at the pointer, anchored to mSelectedControl, after
            /// CheckContextMenu sets which items are enabled. In item mode the menu opens only when
            /// the pointer is inside the item's bounds. In panel mode it always opens.
            /// </summary>
            public static void ShowContextMenu(ContextShowItem aContextShowItem)
            {
                if (!mSelectedControl.IsDisposed)
                {
                    if (aContextShowItem == ContextShowItem.Control)
                    {
                        Point loc = mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                        // For lines only the upper bounds are checked, so a press a little left of
                        // or above a thin line still opens the menu. Other items need the pointer
                        // strictly inside all four edges.
                        if (mSelectedControl.GetType() == typeof(ReportLine))
                        {
                            if ((loc.X < mSelectedControl.Width) && (loc.Y < mSelectedControl.Height))
                            {
                                CheckContextMenu(aContextShowItem);
                                mControlContextMenu.Show(mSelectedControl, mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                            }

                        }
                        else
                        {
                            if ((loc.X < mSelectedControl.Width) && (loc.Y < mSelectedControl.Height) && (loc.X > 0) && (loc.Y > 0))
                            {
                                CheckContextMenu(aContextShowItem);
                                mControlContextMenu.Show(mSelectedControl, mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                            }
                        }
                    }
                    else if (aContextShowItem == ContextShowItem.Panel)
                    {
                        // In panel mode mSelectedControl is the placeholder set by
                        // ControlParentMouseDown, and the menu is anchored to it.
                        CheckContextMenu(aContextShowItem);
                        mControlContextMenu.Show(mSelectedControl, mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                }
            }
            /// <summary>
            /// Sets the enabled state of menu items from the current state. Everything is first
            /// enabled, then items are disabled by three independent rules: Paste with an empty
            /// TempSelectedControls, the align, spacing, size and group commands with fewer than
            /// two selected items, and Copy, Delete and the edge alignments in panel mode.
            /// </summary>
            public static void CheckContextMenu(ContextShowItem aContextShowItem)
            {
                // The reset must run first, because the rules below only ever disable items, and
                // without it a command disabled on an earlier opening would stay disabled. Only
                // ToolStripMenuItem entries are touched, so separators and other item types are
                // skipped.
                foreach (object o in mControlContextMenu.Items)
                {
                    if (o.GetType() == typeof(ToolStripMenuItem))
                        ((ToolStripMenuItem)o).Enabled = true;
                }
                // Paste needs something in TempSelectedControls to paste.
                if (TempSelectedControls.Count < 1)
                {
                    if (mControlContextMenu != null && mControlContextMenu.Items.Count > 0)
                        mControlContextMenu.Items["Paste"].Enabled = false;
                }
                //To  Align the Controls
               
                if (SelectedControls.Count <= 1)
                {
                    // Alignment, equal spacing, equal sizing and grouping compare several items,
                    // so they are disabled when zero or one item is selected. Ungroup is disabled
                    // as well, even for a single grouped item, because this rule looks only at the
                    // count.
                    if (mControlContextMenu != null && mControlContextMenu.Items.Count > 0)
                    {
                        mControlContextMenu.Items["LeftAlign"].Enabled = false;
                        mControlContextMenu.Items["TopAlign"].Enabled = false;
                        mControlContextMenu.Items["RightAlign"].Enabled = false;
                        mControlContextMenu.Items["BottomAlign"].Enabled = false;
                        mControlContextMenu.Items["VerticalSpacingEqual"].Enabled = false;
                        mControlContextMenu.Items["SameWidth"].Enabled = false;
                        mControlContextMenu.Items["SameHeight"].Enabled = false;
                        mControlContextMenu.Items["Group"].Enabled = false;
                        mControlContextMenu.Items["Ungroup"].Enabled = false;
                    }
                }

                // A panel right click has no item under the pointer, so the item-only commands are
                // disabled even if items are still selected.
                if (aContextShowItem == ContextShowItem.Panel)
                {
                    if (mControlContextMenu != null && mControlContextMenu.Items.Count > 0)
                    {
                        mControlContextMenu.Items["Copy"].Enabled = false;
                        mControlContextMenu.Items["Delete"].Enabled = false;
                        mControlContextMenu.Items["AlignToLeftEdge"].Enabled = false;
                        mControlContextMenu.Items["AlignToRightEdge"].Enabled = false;
                    }
                }
                
            }
        }
    }
}
