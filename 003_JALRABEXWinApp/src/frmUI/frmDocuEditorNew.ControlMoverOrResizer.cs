/*
 * Lets the report editor drag one or more selected controls around their parent surface, snap them
 * to guide positions, and paint dotted selection frames with grab handles. All state is static, so
 * every caller shares one drag session: MoveControl turns the cursor plus the offset in
 * mouseX/mouseY into a proposed position, asks IsCanMoveOnX and IsCanMoveOnY how far the whole
 * selection may travel, and shifts every control in frmDocuEditorNew.SelectedControls by one
 * delta. It may then call CheckNearByAndMove, which sets mTempLocationX to hold a snapped
 * position. On release, StopDragOrResizing redraws the handles and, when mIsMouseMove shows a real
 * move, records one undo step for all selected controls, measured from mStartPointMoving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew
    {
        internal partial class ControlMoverOrResizer
        {
            internal enum Direction
            {
                NW, N, NE, W, E, SW, S, SE, None
            }
            internal enum MoveOrResize
            {
                Move,
                Resize,
                MoveAndResize
            }
            /// <summary>
            /// The control being dragged; MoveControl acts only when the control it receives is
            /// this one.
            /// </summary>
            public static Control SelectedControl;
            static bool mMouseMoving = false;
            /// <summary>
            /// Offset added to the cursor's parent-client position to get the proposed top-left;
            /// MoveControl treats mouseX == -e.X and mouseY == -e.Y as no movement, so these hold
            /// the negated point inside the control.
            /// </summary>
            internal static int mouseX;
            internal static int mouseY;
            internal static System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            internal static Point mPreviousPoint = new Point();
            internal static bool mIsSelect = false;
            /// <summary>
            /// While true, MoveControl ignores left-button moves.
            /// </summary>
            internal static bool mFirstClick = false;
            internal static JALRABEX.Utility.Unit mUnit;
            internal static bool mIsMouseUp = false;
            /// <summary>
            /// Location at the start of a drag; StopDragOrResizing subtracts it from the final
            /// location to get the undo delta, then resets it.
            /// </summary>
            internal static LocationClass mStartPointMoving = new LocationClass();
            /// <summary>
            /// Set by MoveControl whenever a nonzero delta is applied; tells StopDragOrResizing
            /// that a move happened, and is cleared there.
            /// </summary>
            internal static bool mIsMouseMove = false;
            internal static SizeClass mStartSize = new SizeClass();
            internal static bool mIsParentMouseMove = false;
            /// <summary>
            /// Pixel X of the selection after a snap by CheckNearByAndMove, or 0 when not snapped;
            /// while nonzero, MoveControl holds horizontal movement until the pointer pulls far
            /// enough away.
            /// </summary>
            internal static int mTempLocationX = 0;
            internal static ContextMenuStrip mControlContextMenu = new ContextMenuStrip();

            /// <summary>
            /// Puts control on top of its siblings and pushes each ReportImage sibling back;
            /// siblings are matched by Name, so any sibling sharing that name also goes to index 0,
            /// the top of the WinForms z-order.
            /// </summary>
            static void ShowByControlZIndex(Control control)
            {
                foreach (Control frm in control.Parent.Controls)
                {
                    if (frm.Name == control.Name)
                    {
                        frm.BringToFront();
                        control.Parent.Controls.SetChildIndex(frm, 0);

                    }
                    else
                    {
                        if (frm.GetType() == typeof(ReportImage))
                        {
                            // The index is recomputed for each image as one past
                            // frmDocuEditorNew.GetMaxZIndex(control).
                            int Maxid = frmDocuEditorNew.GetMaxZIndex(control);
                            Maxid = Maxid + 1;
                            control.Parent.Controls.SetChildIndex(frm, Maxid);

                        }
                    }
                }
            }

            /// <summary>
            /// Paints straight onto the parent through CreateGraphics, so the marks are not part of
            /// the parent's own painting and disappear when it repaints. A frame is drawn for every
            /// control in sender, but only when aControl is non-null and not disposed.
            /// </summary>
            public static void DrawControlBorder(List<Control>    sender, Control aControl)
            {
                if (aControl !=null)
                if (!aControl.IsDisposed)
                {
                    
                    foreach (Control frm in sender)
                    {
                        // Dotted frame 3 px outside the control: X=100 and W=40 give left 97 and
                        // width 47, so the right side sits at 144, 4 px past the control's right
                        // edge at 140.
                        System.Drawing.Rectangle viewborders = new Rectangle(new Point(frm.Location.X - 3, frm.Location.Y - 3), new Size(frm.Size.Width + 7, frm.Size.Height + 7));
                        // Handles are 7x7 squares just outside the edges; the middle ones are
                        // centred with -3, so X=100 and W=40 put the top handle across 117 to 123,
                        // around 120.
                        System.Drawing.Rectangle topleft = new Rectangle(new Point(frm.Location.X - 7, frm.Location.Y - 7), new Size(7, 7));
                        System.Drawing.Rectangle top = new Rectangle(new Point(frm.Location.X + (frm.Width / 2) - 3, frm.Location.Y - 7), new Size(7, 7));
                        System.Drawing.Rectangle topright = new Rectangle(new Point(frm.Location.X + frm.Width, frm.Location.Y - 7), new Size(7, 7));
                        System.Drawing.Rectangle left = new Rectangle(new Point(frm.Location.X - 7, frm.Location.Y + (frm.Height / 2) - 3), new Size(7, 7));
                        System.Drawing.Rectangle right = new Rectangle(new Point(frm.Location.X + frm.Width, frm.Location.Y + (frm.Height / 2) - 3), new Size(7, 7));
                        System.Drawing.Rectangle bottomleft = new Rectangle(new Point(frm.Location.X - 7, frm.Location.Y + (frm.Height)), new Size(7, 7));
                        System.Drawing.Rectangle bottom = new Rectangle(new Point(frm.Location.X + (frm.Width / 2) - 3, frm.Location.Y + (frm.Height)), new Size(7, 7));
                        System.Drawing.Rectangle bottomright = new Rectangle(new Point(frm.Location.X + (frm.Width), frm.Location.Y + (frm.Height)), new Size(7, 7));
                        if (aControl != null)
                        {
                            // The active control gets primary handles and the other selected
                            // controls get non-primary ones.
                            if (aControl == frm)
                            {
                                System.Drawing.Graphics graphic = aControl.Parent.CreateGraphics();
                                ControlPaint.DrawBorder(graphic, viewborders, Color.Gray, ButtonBorderStyle.Dotted);
                                    if (aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, topleft, true, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Height !=1)
                                        ControlPaint.DrawGrabHandle(graphic, top, true, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, topright, true, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Width !=1)
                                        ControlPaint.DrawGrabHandle(graphic, left, true, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Width !=1)
                                        ControlPaint.DrawGrabHandle(graphic, right, true, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, bottomleft, true, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Height !=1)
                                        ControlPaint.DrawGrabHandle(graphic, bottom, true, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, bottomright, true, true);
                                graphic.Dispose();
                            }
                            else
                            {
                                System.Drawing.Graphics graphic = aControl.Parent.CreateGraphics();
                                ControlPaint.DrawBorder(graphic, viewborders, Color.Gray, ButtonBorderStyle.Dotted);
                                    // These checks test aControl, not frm, so each other control
                                    // in the list gets the handle set chosen for the active
                                    // control's type and size.
                                    if (aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, topleft, false, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Height !=1)
                                        ControlPaint.DrawGrabHandle(graphic, top, false, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, topright, false, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Width !=1)
                                        ControlPaint.DrawGrabHandle(graphic, left, false, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Width !=1)
                                        ControlPaint.DrawGrabHandle(graphic, right, false, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, bottomleft, false, true);
                                    if(aControl.GetType() != typeof(ReportLine) || aControl.Height !=1)
                                        ControlPaint.DrawGrabHandle(graphic, bottom, false, true);
                                    if(aControl.GetType() != typeof(ReportLine))
                                        ControlPaint.DrawGrabHandle(graphic, bottomright, false, true);
                                graphic.Dispose();
                            }
                        }
                        else
                        {
                            System.Drawing.Graphics graphic = frm.Parent.CreateGraphics();
                            ControlPaint.DrawBorder(graphic, viewborders, Color.Gray, ButtonBorderStyle.Dotted);

                            ControlPaint.DrawGrabHandle(graphic, topleft, true, true);
                            ControlPaint.DrawGrabHandle(graphic, top, true, true);
                            ControlPaint.DrawGrabHandle(graphic, topright, true, true);
                            ControlPaint.DrawGrabHandle(graphic, left, true, true);
                            ControlPaint.DrawGrabHandle(graphic, right, true, true);
                            ControlPaint.DrawGrabHandle(graphic, bottomleft, true, true);
                            ControlPaint.DrawGrabHandle(graphic, bottom, true, true);
                            ControlPaint.DrawGrabHandle(graphic, bottomright, true, true);
                            graphic.Dispose();

                        }

                    }
                }
            }
            /// <summary>
            /// Runs for each mouse-move event and does nothing unless aControl is the undisposed,
            /// non-null SelectedControl with a parent, the left button is down and mFirstClick is
            /// false.
            /// </summary>
            private static void MoveControl(Control aControl, MouseEventArgs e)
            {
                if (!aControl.IsDisposed)
                {
                    if (SelectedControl != null)
                    {
                        if (aControl.Parent != null)
                            if (aControl == SelectedControl)
                            {
                                mMouseMoving = true;

                                int changeX = 0;
                                int changeY = 0;
                                int AllowedMoving = 0;
                                int yAllowedMoving = 0;
                                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                                    if(!mFirstClick) 
                                {
                                        // When the pointer is at the same spot inside the control
                                        // as at the press, the control already sits under it and
                                        // there is nothing to move.
                                        if (mouseX == -e.X && mouseY == -e.Y)
                                        {
                                            return;
                                        }
                                        Point p = new Point();
                                    // Cursor in parent-client coordinates plus the stored offset
                                    // gives the proposed top-left: a cursor at (210,105) with
                                    // mouseX=-10 and mouseY=-5 proposes (200,100).
                                    p = aControl.Parent.PointToClient(System.Windows.Forms.Control.MousePosition);
                                    p.Offset(mouseX, mouseY);

                                        // Limits are checked on the unclamped p for the whole
                                        // selection; on failure the out value is the largest delta
                                        // that keeps the selection inside.
                                        bool flag = IsCanMoveOnX(p,out AllowedMoving);
                                        bool yflag = IsCanMoveOnY(p,out yAllowedMoving);
                                        decimal RatioFactor = 1;
                                        int GroupID = 0;
                                        // Every dragged control must implement IReportControl,
                                        // because these casts throw otherwise.
                                        RatioFactor = ((IReportControl)aControl).RatioFactor;
                                        GroupID = ((IReportControl)aControl).GroupID;

                                        // The proposed position is kept at X >= -1 and Y >= 0.
                                        // When fewer than 20 px (X) or 10 px (Y) would remain
                                        // inside the parent, that axis falls back to the current
                                        // position, which gives a zero delta.
                                        if (p.X < -1)
                                            p.X = -1;
                                        if (p.Y < 0)
                                            p.Y = 0;

                                        if (p.X + 20 > aControl.Parent.Width)
                                        {
                                            p.X = aControl.Location.X;
                                        }

                                        if (p.Y + 10 > aControl.Parent.Height)
                                        {
                                            p.Y = aControl.Location.Y;
                                        }
                                        // After a snap the control resists: with RatioFactor 1 and
                                        // snapped X 100, p.X 108 gives no motion, while p.X 112
                                        // moves it by 12 and ends the hold.
                                        if (mTempLocationX != 0)
                                        {
                                            mTempLocationX = p.X;
                                            if (Math.Abs(mTempLocationX - aControl.Location.X) > 11 * RatioFactor)
                                            {
                                                changeX =  mTempLocationX- aControl.Location.X ;
                                                mTempLocationX = 0;
                                            }
                                            else
                                            {
                                                changeX = 0;
                                            }

                                        }
                                        else
                                        {
                                            changeX = p.X - aControl.Location.X;
                                        }
                                            changeY = p.Y - aControl.Location.Y;
                                        // Boundary limits override both the free delta and the
                                        // snap hold.
                                        if (!flag)
                                            changeX = AllowedMoving;
                                        if (!yflag)
                                            changeY = yAllowedMoving;
                                        if (changeX != 0 || changeY != 0)
                                            mIsMouseMove = true;
                                        aControl.Location = new System.Drawing.Point(aControl.Location.X + changeX, aControl.Location.Y + changeY);

                                        // Every other selected control gets the same delta, which
                                        // keeps the group's layout.
                                        foreach (Control frm in frmDocuEditorNew.SelectedControls)
                                        {
                                            if (aControl != frm)
                                            {
                                                frm.Location = new Point(frm.Location.X + changeX, frm.Location.Y + changeY);
                                            }

                                        }
                                        

                                        // Snapping is skipped while a snap hold is active, while
                                        // Ctrl is pressed, and for controls with a nonzero
                                        // GroupID; the tolerance passed is 3.
                                        if (mTempLocationX == 0&& (ModifierKeys & Keys.Control) != Keys.Control && GroupID ==0 )
                                                    CheckNearByAndMove(aControl, RatioFactor, Convert.ToDecimal(3));

                                        aControl.Parent.Invalidate();

                                        // Stored for IsCanMoveOnX and IsCanMoveOnY, which measure
                                        // the next delta from this control.
                                        frmDocuEditorNew.mSelectedControl = aControl;
                                        frmDocuEditorNew.RefreshLyoutString = "Fire";
                                }
                                mMouseMoving = false;
                            }
                    }
                }
            }
            /// <summary>
            /// Measures the delta from frmDocuEditorNew.mSelectedControl and checks it against the
            /// leftmost selected control and the one with the greatest X; returns true with
            /// aMovingX 0 when both fit. SelectedControls must not be empty, because its first
            /// control seeds both scans.
            /// </summary>
            private static bool IsCanMoveOnX(Point nextPosition, out int aMovingX)
            {
                int _X = nextPosition.X - mSelectedControl.Location.X;
                aMovingX = 0;
                int locX = 0;
                Control _OrginalControl = null;


                // Finds the leftmost control by Location.X; on ties the first one found is kept.
                foreach (Control frm in frmDocuEditorNew.SelectedControls)
                {
                    if (_OrginalControl == null)
                    {
                        locX = frm.Location.X;
                        _OrginalControl = frm;
                    }
                    else
                    {
                        if (frm.Location.X < locX)
                        {
                            locX = frm.Location.X;
                            _OrginalControl = frm;
                        }
                    }
                }
                if (_OrginalControl.Location.X + _X < -1)
                {
                    // This delta lands the leftmost control exactly on -1: X 5 with a delta of -10
                    // gives -6.
                    aMovingX = -1 - _OrginalControl.Location.X;
                    return false;
                }

                int _Maxright = 0;
                Control _MaxrightControl = null;

                foreach (Control frm in frmDocuEditorNew.SelectedControls)
                {
                    if (_MaxrightControl == null)
                    {
                        _Maxright = frm.Location.X;
                        _MaxrightControl = frm;
                    }
                    else
                    {
                        if (frm.Location.X > _Maxright)
                        {
                            _Maxright = frm.Location.X;
                            _MaxrightControl = frm;
                        }
                    }
                }

                // The right limit is judged on the control with the greatest Location.X, not the
                // greatest right edge. It may travel until its midpoint reaches
                // Parent.ClientSize.Width. With width 40 and ClientSize.Width 800, the furthest X is 780.
                if (_MaxrightControl.Location.X + _X + _MaxrightControl.Width / 2 > _MaxrightControl.Parent.ClientSize.Width)
                {
                    // This delta puts the midpoint on the edge: X 700, width 40 and delta 100 on
                    // ClientSize.Width 800 give 820 > 800, so aMovingX is 80 and X ends at 780.
                    aMovingX = _MaxrightControl.Parent.ClientSize.Width - _MaxrightControl.Width / 2 - _MaxrightControl.Location.X;
                    return false;
                }
                return true;
            }
            private static bool IsCanMoveOnY(Point nextPosition, out int aMovingY)
            {
                // Same as the X check, but the top limit is 0, not -1, and the bottom limit uses
                // half the height against Parent.ClientSize.Height.
                int _Y = nextPosition.Y - mSelectedControl.Location.Y;
                aMovingY = 0;
                int locY = 0;
                Control _OrginalControl = null;


                foreach (Control frm in frmDocuEditorNew.SelectedControls)
                {
                    if (_OrginalControl == null)
                    {
                        locY = frm.Location.Y;
                        _OrginalControl = frm;
                    }
                    else
                    {
                        if (frm.Location.Y < locY)
                        {
                            locY = frm.Location.Y;
                            _OrginalControl = frm;
                        }
                    }
                }
                if (_OrginalControl.Location.Y + _Y < 0)
                {
                    // Top Y 4 with a delta of -10 gives -4, which lands on 0.
                    aMovingY = 0 - _OrginalControl.Location.Y;
                    return false;
                }

                int _Maxbottom = 0;
                Control _MaxbottomControl = null;

                foreach (Control frm in frmDocuEditorNew.SelectedControls)
                {
                    if (_MaxbottomControl == null)
                    {
                        _Maxbottom = frm.Location.Y;
                        _MaxbottomControl = frm;
                    }
                    else
                    {
                        if (frm.Location.Y > _Maxbottom)
                        {
                            _Maxbottom = frm.Location.Y;
                            _MaxbottomControl = frm;
                        }
                    }
                }

                if (_MaxbottomControl.Location.Y + _Y + _MaxbottomControl.Height/2  > _MaxbottomControl.Parent.ClientSize.Height)
                {
                    // Height 30, Y 560 and delta 40 on ClientSize.Height 600 give 615 > 600, so
                    // aMovingY is 25 and Y ends at 585.
                    aMovingY = _MaxbottomControl.Parent.ClientSize.Height - _MaxbottomControl.Height/2 - _MaxbottomControl.Location.Y;
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Snaps the selection so its left edge, or failing that its right edge, lines up with
            /// a value in GlobalEditorValue.GNearByList that lies strictly within RoundNumber of
            /// it. The same shift goes to every selected control, and mTempLocationX records the
            /// snapped pixel X, or 0 when nothing matched. Nothing moves when the list is null.
            /// </summary>
            private static void CheckNearByAndMove(Control aControl, decimal aRatioFactor, decimal RoundNumber)
            {
                bool IsNearByFound = false;
                if (JALRABEX.Utility.GlobalEditorValue.GNearByList != null)
                {
                    decimal _CurLeft;
                    _CurLeft = ((IReportControl)aControl).Location.Left;
                    mTempLocationX = 0 ;
                    foreach (decimal aValue in JALRABEX.Utility.GlobalEditorValue.GNearByList)
                    {
                        // Left-edge check in IReportControl.Location units: value 2.00 and left
                        // 1.50 lie within 3 of each other, so the shift is 0.50 and left becomes
                        // 2.00.
                        if (aValue - RoundNumber < _CurLeft && _CurLeft < aValue + RoundNumber) // Left
                        {
                            IsNearByFound = true;
                            // The shift is rounded to two decimals before it is applied.
                            decimal _DiffLeft = Math.Round(aValue - _CurLeft, 2);
                            ((IReportControl)aControl).Location = new LocationClass(((IReportControl)aControl).Location.Left + _DiffLeft, ((IReportControl)aControl).Location.Top);
                            // The pixel X read back after the move becomes the hold point for
                            // MoveControl.
                            mTempLocationX = aControl.Location.X;
                            foreach (Control frm in frmDocuEditorNew.SelectedControls)
                            {
                                if (frm == aControl)
                                    continue;
                                ((IReportControl)frm).Location = new LocationClass(((IReportControl)frm).Location.Left + _DiffLeft, ((IReportControl)frm).Location.Top);
                            }
                            
                        }
                            
                    }
                }

                // The right edge is tried only when no left match was found, so the left edge
                // takes priority.
                if (!IsNearByFound)
                {
                    mTempLocationX = 0;
                    if (JALRABEX.Utility.GlobalEditorValue.GNearByList != null)
                    {
                        // The right edge is pixel X+1 converted from Px to In through mUnit,
                        // divided by aRatioFactor and rounded to two decimals, plus
                        // IReportControl.Size.Width.
                        decimal _CurLeftInUnit = Math.Round(mUnit.UnitConvertTo(aControl.Location.X + 1, UnitTypes.Px, UnitTypes.In).Value / aRatioFactor, 2);
                        decimal _CurWidth;
                        _CurWidth = ((IReportControl)aControl).Size.Width;
                        decimal _CurRight = _CurLeftInUnit + _CurWidth;
                        foreach (decimal aValue in JALRABEX.Utility.GlobalEditorValue.GNearByList)
                        {
                            if (aValue - RoundNumber < _CurRight && _CurRight < aValue + RoundNumber) // Right
                            {
                                // A right edge of 4.98 against value 5.00 gives a shift of 0.02,
                                // so the right edge lands on the value; this shift is not rounded.
                                decimal _DiffRight = aValue - _CurRight;
                                ((IReportControl)aControl).Location = new LocationClass(((IReportControl)aControl).Location.Left + _DiffRight, ((IReportControl)aControl).Location.Top);
                                mTempLocationX = aControl.Location.X;
                                foreach (Control frm in frmDocuEditorNew.SelectedControls)
                                {
                                    if (frm == aControl)
                                        continue;
                                    ((IReportControl)frm).Location = new LocationClass(((IReportControl)frm).Location.Left + _DiffRight, ((IReportControl)frm).Location.Top);
                                }
                            }
                        }
                    }
                }

            }

            /// <summary>
            /// Holds no state of its own; everything lives in the static fields, which all
            /// instances share.
            /// </summary>
            public ControlMoverOrResizer()
            {

            }

            /// <summary>
            /// Ends a drag: on a left-button release it clears the cursor clip, invalidates the
            /// control and redraws the selection handles. Only if the drag moved anything does it
            /// then record the move for undo.
            /// </summary>
            static void StopDragOrResizing(Control control, MouseEventArgs e)
            {
                if (!control.IsDisposed)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        // An empty rectangle lifts any clip on the cursor, so it can move over the
                        // whole screen again.
                        System.Windows.Forms.Cursor.Clip = new System.Drawing.Rectangle();
                        control.Invalidate();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, control);
                    }
                }
                // Set on every call, whatever the button or disposed state.
                mIsMouseUp = true;
                if (mIsMouseMove)
                {
                    decimal _MovedLeft;
                    _MovedLeft = 0;
                    decimal _MovedTop;
                    _MovedTop = 0;
                    LocationClass _NewLocation = new LocationClass();
                    ((IReportControl)control).UpdateLocation();
                    _NewLocation = ((IReportControl)control).Location;
                    // One delta taken from this control is used for all selected controls, because
                    // MoveControl shifted them together.
                    _MovedLeft = ((IReportControl)control).Location.Left - mStartPointMoving.Left;
                    _MovedTop = ((IReportControl)control).Location.Top - mStartPointMoving.Top;
                    // Pushing the count lets one undo step reverse all the entries inserted below,
                    // and a new move empties the redo stack.
                    frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(frmDocuEditorNew.SelectedControls.Count);
                    frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                    foreach (Control frm in frmDocuEditorNew.SelectedControls)
                    {
                        frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(_MovedLeft, _MovedTop), frm);

                    }
                    // Reset so that a later click without movement records nothing.
                    mIsMouseMove = false;
                    mStartPointMoving = new LocationClass();
                }
            }
        }
        public enum ContextShowItem
        {
            Control,Panel
        }
    }
}
