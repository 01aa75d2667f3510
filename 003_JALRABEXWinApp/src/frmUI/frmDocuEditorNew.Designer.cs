namespace JALRABEX.WinApp.frmUI
{
    using JALRABEX.Utility;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    public partial class frmDocuEditorNew
    {
        internal partial class ControlMoverOrResizer
        {
#region Context Menu Events

            private static void mnuTopAlign_Click(object sender, System.EventArgs e)
            {
                bool isGroup = false;
                int mIndex = 0;
                if (((IReportControl)frmDocuEditorNew.mSelectedControl).GroupID != 0)
                {
                    mIndex = ((IReportControl)frmDocuEditorNew.mSelectedControl).GroupID;
                }
                foreach (Control c in frmDocuEditorNew.SelectedControls)
                {
                    if (((IReportControl)c).GroupID != 0)
                    {
                        isGroup = true;
                    }
                }
                if (isGroup == true)
                {
                    int Index = 0;
                    List<int> mGroupIndex = new List<int>();
                    foreach (Control c in frmDocuEditorNew.SelectedControls)
                    {
                        if (mGroupIndex.Contains(((IReportControl)c).GroupID))
                        {
                        }
                        else
                            mGroupIndex.Add(((IReportControl)c).GroupID);
                    }
                    foreach (int i in mGroupIndex)
                    {
                        Control aControl = new Control();
                        int mLocation = 0;
                        foreach (Control Item in frmDocuEditorNew.SelectedControls)
                        {
                            if (((IReportControl)Item).GroupID == mIndex || ((IReportControl)Item).GroupID != i)
                            {
                                if (Index == 0)
                                {
                                    Index = Item.Location.Y;
                                }
                                else
                                {
                                    if (Item.Location.Y < Index)
                                    {
                                        Index = Item.Location.Y;
                                    }
                                }
                            }
                            else
                            {
                                if (mLocation == 0)
                                {
                                    mLocation = Item.Location.Y;
                                }
                                else
                                {
                                    if (Item.Location.Y < mLocation)
                                    {
                                        mLocation = Item.Location.Y;
                                        aControl = Item;
                                    }
                                }
                            }
                        }
                        if (mIndex == i)
                        {
                        }
                        else
                        {
                            int m_mLocation = Index - mLocation;
                            int val = 0;
                            LocationClass a = new LocationClass();
                            foreach (Control Item in frmDocuEditorNew.SelectedControls)
                            {
                                if (i == 0)
                                {
                                    m_mLocation = Index - Item.Location.Y;
                                }
                                if (((IReportControl)Item).GroupID == i)
                                {
                                    a = new LocationClass(((IReportControl)Item).Location.Left, ((IReportControl)Item).Location.Top);
                                    Item.Location = new Point(Item.Location.X, Item.Location.Y + m_mLocation);
                                    decimal top = ((IReportControl)Item).Location.Top - a.Top;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(0, top), Item);
                                    val++;
                                }
                            }
                            frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                            frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                        }
                    }
                }
                else
                {
                    int mLocation = frmDocuEditorNew.mSelectedControl.Location.Y;
                    int val = 0;
                    decimal left;
                    decimal top;
                    LocationClass a = new LocationClass();
                    foreach (Control item in frmDocuEditorNew.SelectedControls)
                    {
                        a = new LocationClass(((IReportControl)item).Location.Left, ((IReportControl)item).Location.Top);
                        ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.Left, mUnit.UnitConvertTo(mLocation / ((IReportControl)item).RatioFactor, UnitTypes.Px, UnitTypes.Px).Value);
                        left = ((IReportControl)item).Location.Left - a.Left;
                        top = ((IReportControl)item).Location.Top - a.Top;
                        val = val + 1;
                        frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(left, top), item);
                    }
                    frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                    frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                }
            }
            private static void mnuBottomAlign_Click(object sender, System.EventArgs e)
            {
                bool isGroup = false;
                int mIndex = 0;
                if (((IReportControl)frmDocuEditorNew.mSelectedControl).GroupID != 0)
                {
                    mIndex = ((IReportControl)frmDocuEditorNew.mSelectedControl).GroupID;
                }
                foreach (Control c in frmDocuEditorNew.SelectedControls)
                {
                    if (((IReportControl)c).GroupID != 0)
                    {
                        isGroup = true;
                    }
                }
                if (isGroup == true)
                {
                    List<int> mGroupIndex = new List<int>();
                    foreach (Control c in frmDocuEditorNew.SelectedControls)
                    {
                        if (mGroupIndex.Contains(((IReportControl)c).GroupID))
                        {
                        }
                        else
                            mGroupIndex.Add(((IReportControl)c).GroupID);
                    }
                    int Collection = 0;
                    Control m_Control = new Control();
                    foreach (Control item in frmDocuEditorNew.SelectedControls)
                    {
                        if (((IReportControl)item).GroupID == mIndex)
                        {
                            if (Collection == 0)
                            {
                                Collection = item.Location.Y + item.Height;
                                m_Control = item;
                            }
                            else
                            {
                                if (item.Location.Y + item.Height > Collection)
                                {
                                    Collection = item.Location.Y + item.Height;
                                    m_Control = item;
                                }
                            }
                        }
                    }
                    int j = 0;
                    Control Control = new Control();
                    foreach (int i in mGroupIndex)
                    {
                        if (i == mIndex)
                        {
                        }
                        else
                        {
                            j = 0;
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                if (((IReportControl)item).GroupID == i)
                                {
                                    if (j == 0)
                                    {
                                        j = item.Location.Y + item.Height;
                                        Control = item;
                                    }
                                    else
                                    {
                                        if (item.Location.Y + item.Height > j)
                                        {
                                            j = item.Location.Y + item.Height;
                                            Control = item;
                                        }
                                    }
                                }

                            }
                            int mLocation = 0;
                            mLocation = (m_Control.Location.Y - (Control.Height - m_Control.Height)) - Control.Location.Y;
                            int val = 0;
                            LocationClass a = new LocationClass();
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                if (((IReportControl)item).GroupID == i)
                                {
                                    a = new LocationClass(((IReportControl)item).Location.Left, ((IReportControl)item).Location.Top);
                                    item.Location = new Point(item.Location.X, item.Location.Y + mLocation);
                                    decimal top = ((IReportControl)item).Location.Top - a.Top;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(0, top), item);
                                    val++;
                                }
                            }
                            frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                            frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                        }
                    }
                }
                else
                {
                    int val = 0;
                    decimal left;
                    decimal top;
                    LocationClass a = new LocationClass();
                    foreach (Control item in frmDocuEditorNew.SelectedControls)
                    {
                        a = new LocationClass(((IReportControl)item).Location.Left, ((IReportControl)item).Location.Top);
                        ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.Left, mUnit.UnitConvertTo((frmDocuEditorNew.mSelectedControl.Location.Y - (item.Height - frmDocuEditorNew.mSelectedControl.Height)) / ((IReportControl)item).RatioFactor, UnitTypes.Px, UnitTypes.Px).Value);
                        left = ((IReportControl)item).Location.Left - a.Left;
                        top = ((IReportControl)item).Location.Top - a.Top;
                        val = val + 1;
                        frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(left, top), item);
                    }
                    frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                    frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                }
            }
            private static void mnuVerticalSpacingEqual_Click(Object sender, EventArgs e)
            {
                bool swapped;
                do
                {
                    swapped = false;
                    for (int c = 0; c < frmDocuEditorNew.SelectedControls.Count - 1; c++)
                    {
                        if (frmDocuEditorNew.SelectedControls[c].Location.Y > frmDocuEditorNew.SelectedControls[c + 1].Location.Y)
                        {   //To swap
                            Control temp = frmDocuEditorNew.SelectedControls[c];
                            frmDocuEditorNew.SelectedControls[c] = frmDocuEditorNew.SelectedControls[c + 1];
                            frmDocuEditorNew.SelectedControls[c + 1] = temp;
                            swapped = true;
                        }
                    }
                } while (swapped == true);
                Point Source = new Point(frmDocuEditorNew.SelectedControls[0].Location.X, frmDocuEditorNew.SelectedControls[0].Location.Y);
                Point Target = new Point(frmDocuEditorNew.SelectedControls[(frmDocuEditorNew.SelectedControls.Count - 1)].Location.X, Convert.ToInt32(frmDocuEditorNew.SelectedControls[(frmDocuEditorNew.SelectedControls.Count - 1)].Location.Y + frmDocuEditorNew.SelectedControls[(frmDocuEditorNew.SelectedControls.Count - 1)].Height));
                decimal diffPointHeight = Target.Y - Source.Y;
                decimal TotalHeight = 0;
                foreach (Control control in frmDocuEditorNew.SelectedControls)
                {
                    TotalHeight += control.Height;
                }
                decimal diffBetweenTwoPoint = diffPointHeight - TotalHeight;
                decimal eachSpace = diffBetweenTwoPoint / (frmDocuEditorNew.SelectedControls.Count - 1);
                int counter = 0;
                decimal b = 0, rtop = 0;
                LocationClass a=new LocationClass();
                for (int i = 1; i < frmDocuEditorNew.SelectedControls.Count; i++)
                {
                    a = new LocationClass(((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location.Left, ((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location.Top);
                    ((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location = new LocationClass(((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location.Left, mUnit.UnitConvertTo((frmDocuEditorNew.SelectedControls[i - 1].Location.Y + frmDocuEditorNew.SelectedControls[i - 1].Height + eachSpace) / ((IReportControl)frmDocuEditorNew.SelectedControls[i]).RatioFactor, UnitTypes.Px, UnitTypes.Px).Value);
                    b = ((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location.Left - a.Left;
                    rtop = ((IReportControl)frmDocuEditorNew.SelectedControls[i]).Location.Top - a.Top;
                    counter++;
                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(b, rtop), frmDocuEditorNew.SelectedControls[i]);
                }
                frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(counter);
                frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
            }
#endregion
#region Moving and Resizing Control Events
            private static void control_Paint(object sender, PaintEventArgs e)
            {
            }
            private static void ControlPainting(Control aControl, PaintEventArgs e)
            {
                Rectangle border = new Rectangle(new Point(aControl.Location.X - 3, aControl.Location.Y - 3), new Size(aControl.Size.Width + 7, aControl.Size.Height + 7));
                Rectangle topLeft = new Rectangle(
                    new Point(aControl.Location.X - 7, aControl.Location.Y - 7), new Size(7, 7));
                Rectangle topMiddle = new Rectangle(
                    new Point(aControl.Location.X + (aControl.Width / 2) - 3, aControl.Location.Y - 7), new Size(7, 7));
                Rectangle topRight = new Rectangle(
                    new Point(aControl.Location.X + aControl.Width, aControl.Location.Y - 7), new Size(7, 7));
                Rectangle Left = new Rectangle(
                    new Point(aControl.Location.X - 7, aControl.Location.Y + (aControl.Height / 2) - 3), new Size(7, 7));
                Rectangle Right = new Rectangle(
                    new Point(aControl.Location.X + aControl.Width, aControl.Location.Y + (aControl.Height / 2) - 3), new Size(7, 7));
                Rectangle bottomLeft = new Rectangle(
                    new Point(aControl.Location.X - 7, aControl.Location.Y + aControl.Height), new Size(7, 7));
                Rectangle bottomMiddle = new Rectangle(
                    new Point(aControl.Location.X + (aControl.Width / 2) - 3, aControl.Location.Y + aControl.Height), new Size(7, 7));
                Rectangle bottomRight = new Rectangle(
                    new Point(aControl.Location.X + aControl.Width, aControl.Location.Y + aControl.Height), new Size(7, 7));
                if (aControl != null)
                {
                    ControlPaint.DrawBorder(e.Graphics, border, Color.Gray, ButtonBorderStyle.Dotted);

                    if (aControl.GetType() != typeof(ReportLine))
                        ControlPaint.DrawGrabHandle(e.Graphics, topLeft, true, true);
                    if (! (aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                        ControlPaint.DrawGrabHandle(e.Graphics, topMiddle, true, true);
                    if (aControl.GetType() != typeof(ReportLine))
                        ControlPaint.DrawGrabHandle(e.Graphics, topRight, true, true);
                    if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                        ControlPaint.DrawGrabHandle(e.Graphics, Left, true, true);
                    if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                        ControlPaint.DrawGrabHandle(e.Graphics, Right, true, true);
                    if (aControl.GetType() != typeof(ReportLine))
                        ControlPaint.DrawGrabHandle(e.Graphics, bottomLeft, true, true);
                    if (!(aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                        ControlPaint.DrawGrabHandle(e.Graphics, bottomMiddle, true, true);
                    if (aControl.GetType() != typeof(ReportLine))
                        ControlPaint.DrawGrabHandle(e.Graphics, bottomRight, true, true);
                }
            }
            private static void ControlKeyDown(Control control, PreviewKeyDownEventArgs e)
            {
                if (!control.IsDisposed)
                {
                    if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && e.Shift == false && e.Control == false)
                    {
                        mMouseMoving = true;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (IsCanMoveDown(frmDocuEditorNew.SelectedControls))
                            {
                                int val = 0;
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft, ((IReportControl)item).Location.mTop + 1);
                                    val = val + 1;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(0, 1), item);
                                }
                                frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                                frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            if (IsCanMoveUp(frmDocuEditorNew.SelectedControls))
                            {
                                int val = 0;
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft, ((IReportControl)item).Location.mTop - 1);
                                    val = val + 1;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(0, -1), item);
                                }
                                frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                                frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                            }
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            if (IsCanMoveLeft(frmDocuEditorNew.SelectedControls))
                            {
                                int val = 0;
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft - 1, ((IReportControl)item).Location.mTop);
                                    val = val + 1;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(-1, 0), item);
                                }
                                frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                                frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                            }
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            if (IsCanMoveRight(frmDocuEditorNew.SelectedControls))
                            {
                                int val = 0;
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft + 1, ((IReportControl)item).Location.mTop);
                                    val = val + 1;
                                    frmDocuEditorNew.UnDoObject.InsertInUnDoRedoForMove(new LocationClass(1, 0), item);
                                }
                                frmDocuEditorNew.UnDoObject._UndocommandLevels.Push(val);
                                frmDocuEditorNew.UnDoObject._RedocommandLevels.Clear();
                            }
                        }
                        control.Parent.Invalidate();
                        control.Parent.Update();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                        mMouseMoving = false;
                        frmDocuEditorNew.mCommandString = "RefreshPropGrid";
                    }
                    if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && e.Shift == false && e.Control == true)
                    {
                        mMouseMoving = true;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (IsCanMoveDown(frmDocuEditorNew.SelectedControls))
                            {
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft, ((IReportControl)item).Location.mTop + 0.1m);
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            if (IsCanMoveUp(frmDocuEditorNew.SelectedControls))
                            {
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft, ((IReportControl)item).Location.mTop - 0.1m);
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            if (IsCanMoveLeft(frmDocuEditorNew.SelectedControls))
                            {
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft - 0.1m, ((IReportControl)item).Location.mTop);
                                }
                            }
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            if (IsCanMoveRight(frmDocuEditorNew.SelectedControls))
                            {
                                foreach (Control item in frmDocuEditorNew.SelectedControls)
                                {
                                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.mLeft + 0.1m, ((IReportControl)item).Location.mTop);
                                }
                            }
                        }
                        control.Parent.Invalidate();
                        control.Parent.Update();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                        mMouseMoving = false;
                        frmDocuEditorNew.mCommandString = "RefreshPropGrid";
                    }
                    else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && e.Shift == true && e.Control == false)
                    {
                        mMouseMoving = true;
                        if (e.KeyCode == Keys.Down)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width, ((IReportControl)item).Size.Height + 1);
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width, ((IReportControl)item).Size.Height - 1);
                            }
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width - 1, ((IReportControl)item).Size.Height);
                            }
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width + 1, ((IReportControl)item).Size.Height);
                            }
                        }
                        control.Parent.Invalidate();
                        control.Parent.Update();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                        mMouseMoving = false;
                        frmDocuEditorNew.mCommandString = "RefreshPropGrid";
                    }
                    else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) && e.Shift == true && e.Control == true)
                    {
                        mMouseMoving = true;
                        if (e.KeyCode == Keys.Down)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width, ((IReportControl)item).Size.Height + 0.1m);
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width, ((IReportControl)item).Size.Height - 0.1m);
                            }
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width - 0.1m, ((IReportControl)item).Size.Height);
                            }
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            foreach (Control item in frmDocuEditorNew.SelectedControls)
                            {
                                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width + 0.1m, ((IReportControl)item).Size.Height);
                            }
                        }
                        control.Parent.Invalidate();
                        control.Parent.Update();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                        mMouseMoving = false;
                        frmDocuEditorNew.mCommandString = "RefreshPropGrid";
                    }
                }
            }

            private static bool IsCanMoveLeft(List<Control> aSelectedControls)
            {
                foreach (Control aControl in aSelectedControls)
                {
                    if (aControl.Location.X <= 0)
                        return false;
                }
                return true;
            }

            private static bool IsCanMoveRight(List<Control> aSelectedControls)
            {
                foreach (Control aControl in aSelectedControls)
                {
                    if (aControl.Location.X + (aControl.Size.Width / 2) >= aControl.Parent.Bounds.Right)
                    {
                        return false;
                    }
                }
                return true;
            }
            private static bool IsCanMoveUp(List<Control> aSelectedControls)
            {
                foreach (Control aControl in aSelectedControls)
                {
                    if (aControl.Location.Y <= 0)
                        return false;
                }
                return true;
            }
            private static bool IsCanMoveDown(List<Control> aSelectedControls)
            {
                foreach (Control aControl in aSelectedControls)
                {
                    if (aControl.Location.Y + (aControl.Size.Height / 2) >= aControl.Parent.Bounds.Bottom)
                    {
                        return false;
                    }
                }
                return true;
            }
            private static void ControlLocationChange(Control aControl, EventArgs e)
            {
                if (!aControl.IsDisposed)
                {
                    if (!mMouseMoving)
                    {
                        SelectedControl = aControl;
                        frmDocuEditorNew.mSelectedControl = aControl;
                        aControl.Parent.Invalidate();
                        aControl.Parent.Update();
                        aControl.Invalidate();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                    }
                }
            }
            private static void ControlSizeChange(Control aControl, EventArgs e)
            {
                if (!aControl.IsDisposed)
                {
                    if (!mMouseMoving)
                    {
                        aControl.Parent.Invalidate();
                        SelectedControl = aControl;
                        frmDocuEditorNew.mSelectedControl = aControl;
                        aControl.Invalidate();
                        DrawControlBorder(frmDocuEditorNew.SelectedControls, SelectedControl);
                    }
                }
            }
#endregion
        }
    }
}
