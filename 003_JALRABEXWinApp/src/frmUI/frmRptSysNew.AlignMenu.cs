/*
 * Handles the report designer's layout menu and toolbar events: aligning, spacing and sizing the
 * selected report controls, resizing the header and footer bands from their splitters, applying
 * zoom, and choosing which forms list this report in their menu. The alignment and sizing handlers
 * work on the shared selection, mSelectedControls, with mSelectedControl as the anchor, and can
 * move items in blocks keyed by IReportControl.GroupID. Each of these handlers records every
 * control's position or size delta through UnDoObject, pushes the number of recorded entries as
 * one undo level and clears the redo stack, so one undo reverts that batch. They call
 * MakeInvalidate first and DrawControlBorder last. Every selected control is cast to
 * IReportControl, so each must implement it or the cast throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.VisualBasic.PowerPacks;


namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Aligns the tops of the selection to the anchor. If any selected control has a nonzero
        /// GroupID, each group moves as a block against the reference group's topmost Y. Otherwise
        /// every control takes the anchor's Y.
        /// </summary>
        private void mnuTopAlign_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            // IsAllLatel becomes true if any selected control is grouped, not only the anchor. The
            // left and right alignments test only the anchor.
            bool IsAllLatel = false;
            int GroupID = 0;

            // GroupID stays 0 when the anchor is ungrouped, and the ungrouped controls then form
            // the reference group.
            if (mSelectedControl is IReportControl && ((IReportControl)mSelectedControl).GroupID != 0)
                GroupID = ((IReportControl)mSelectedControl).GroupID;

            foreach (Control item in mSelectedControls)
            {
                if (((IReportControl)item).GroupID != 0)
                    IsAllLatel = true;
            }

            if (IsAllLatel)
            {
                int YCordinate = 0;
                // Collects the distinct group IDs in order of first appearance. ID 0 gathers all
                // ungrouped controls.
                List<int> listGroupIDs = new List<int>();

                foreach (Control item in mSelectedControls)
                {
                    if (listGroupIDs.Contains(((IReportControl)item).GroupID))
                        continue;

                    listGroupIDs.Add(((IReportControl)item).GroupID);
                }

                // Each pass rescans the whole selection. YCordinate is declared outside this loop,
                // so it keeps the reference group's topmost Y across passes.
                foreach (int gp in listGroupIDs)
                {
                    Control TopControl = new Control();
                    int YMax = 0;
                    foreach (Control item in mSelectedControls)
                    {
                        // Controls of group gp outside the anchor's group feed YMax, their topmost
                        // Y. Controls of the anchor's group feed YCordinate, that group's topmost Y.
                        // For both values, 0 means "not set yet".
                        if (((IReportControl)item).GroupID != GroupID && ((IReportControl)item).GroupID == gp)
                        {
                            if (YMax == 0)
                                YMax = item.Location.Y;
                            else
                            {
                                if (item.Location.Y < YMax)
                                {
                                    YMax = item.Location.Y;
                                    TopControl = item;
                                }
                            }
                        }
                        else if (((IReportControl)item).GroupID == GroupID)
                        {
                            if (YCordinate == 0)
                                YCordinate = item.Location.Y;
                            else
                            {
                                if (item.Location.Y < YCordinate)
                                    YCordinate = item.Location.Y;
                            }
                        }
                    }

                    // The reference group is never moved and pushes no undo level. Every other
                    // group pushes its own level, so one click can add several.
                    if (GroupID != gp)
                    {
                        // This shift keeps a group's internal layout. For example, a reference top
                        // of 40 and a group top of 100 give k = -60, and every member moves up 60
                        // pixels.
                        int k = YCordinate - YMax;
                        int Count = 0;
                        LocationClass DataToInsert = new LocationClass();

                        foreach (Control item in mSelectedControls)
                        {
                            // Ungrouped controls (gp 0) do not move as a block. k is recomputed
                            // for each item so each one lands exactly on YCordinate; a control at
                            // Y 75 gets k = -35.
                            if (gp == 0)
                                k = YCordinate - item.Location.Y;

                            if (((IReportControl)item).GroupID == gp)
                            {
                                DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                ((IReportControl)item).Location.Top);

                                // The move is applied through Control.Location in pixels. The undo
                                // delta is read back from IReportControl.Location before and
                                // after, so it is recorded in that interface's units.
                                item.Location = new Point(item.Location.X, item.Location.Y + k);
                                decimal Height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                                LocationClass lcDirection = new LocationClass(0, Height);
                                // Only a vertical delta is recorded, because X is left unchanged.
                                UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                                Count += 1;
                            }
                        }
                        UnDoObject._UndocommandLevels.Push(Count);
                        UnDoObject._RedocommandLevels.Clear();
                    }
                }
            }
            else
            {
                // The anchor's pixel Y is the target for every selected control, the anchor
                // included.
                int Distance = mSelectedControl.Location.Y;
                int Count = 0;
                decimal width;
                width = 0;
                decimal height;
                height = 0;
                LocationClass DataToInsert = new LocationClass();

                foreach (Control item in mSelectedControls)
                {
                    // The old location is kept for the undo delta. The new Top is Distance divided
                    // by the control's RatioFactor and passed through mUnit.UnitConvertTo, which
                    // turns the pixel target into an IReportControl.Location value.
                    DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                        ((IReportControl)item).Location.Top);

                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.Left,
                             mUnit.UnitConvertTo((decimal)Distance / ((IReportControl)item).RatioFactor, UnitTypes.In, UnitTypes.Px).Value);

                    width = ((IReportControl)item).Location.Left - DataToInsert.Left;
                    height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                    Count += 1;
                    LocationClass lcDirection = new LocationClass(width, height);
                    UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                }

                // One undo level covers all Count moves of this batch. Clearing the redo stack
                // discards any redo history once a new action is made.
                UnDoObject._UndocommandLevels.Push(Count);
                UnDoObject._RedocommandLevels.Clear();
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Aligns bottom edges (Y + Height) with the anchor's. In a grouped selection, each other
        /// group moves as a block so its lowest bottom meets the reference group's lowest bottom.
        /// Otherwise each control is placed so its bottom equals the anchor's.
        /// </summary>
        private void mnuBottomAlign_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            bool IsAllLatel = false;
            int GroupID = 0;

            if (mSelectedControl is IReportControl && ((IReportControl)mSelectedControl).GroupID != 0)
                GroupID = ((IReportControl)mSelectedControl).GroupID;

            foreach (Control item in mSelectedControls)
            {
                if (((IReportControl)item).GroupID != 0)
                    IsAllLatel = true;
            }

            // Unlike top alignment, ungrouped controls (gp 0) move here as one block when they are
            // not the reference group.
            if (IsAllLatel)
            {
                List<int> listGroupIDs = new List<int>();

                foreach (Control item in mSelectedControls)
                {
                    if (listGroupIDs.Contains(((IReportControl)item).GroupID))
                        continue;

                    listGroupIDs.Add(((IReportControl)item).GroupID);
                }

                // sCntrl becomes the reference group's control with the largest bottom edge. A
                // value of 0 marks that none has been found yet.
                int sCtrlYMax = 0;
                Control sCntrl = new Control();
                foreach (Control item in mSelectedControls)
                {
                    if (((IReportControl)item).GroupID != GroupID)
                        continue;

                    if (sCtrlYMax == 0)
                    {
                        sCtrlYMax = item.Location.Y + item.Height;
                        sCntrl = item;
                    }
                    else
                    {
                        if (item.Location.Y + item.Height > sCtrlYMax)
                        {
                            sCtrlYMax = item.Location.Y + item.Height;
                            sCntrl = item;
                        }
                    }
                }

                int YMax = 0;
                Control YMaxControl = new Control();
                foreach (int gp in listGroupIDs)
                {
                    if (gp == GroupID)
                        continue;

                    YMax = 0;
                    YMaxControl = new Control();

                    // YMaxControl becomes the member of gp with the largest bottom. On ties the
                    // first one found is kept.
                    foreach (Control item in mSelectedControls)
                    {
                        if (((IReportControl)item).GroupID != gp)
                            continue;

                        if (YMax == 0)
                        {
                            YMax = item.Location.Y + item.Height;
                            YMaxControl = item;
                        }
                        else
                        {
                            if (item.Location.Y + item.Height > YMax)
                            {
                                YMax = item.Location.Y + item.Height;
                                YMaxControl = item;
                            }
                        }
                    }

                    int k = 0;
                    // This works out to sCntrl's bottom minus YMaxControl's bottom. For example, a
                    // reference at Y 100, height 20 (bottom 120), and a group control at Y 50,
                    // height 30 (bottom 80), give k = 100 - 10 - 50 = 40, so the group moves down
                    // 40 pixels.
                    k = sCntrl.Location.Y - (YMaxControl.Height - sCntrl.Height) - YMaxControl.Location.Y;

                    int Count = 0;
                    LocationClass DataToInsert = new LocationClass();

                    foreach (Control item in mSelectedControls)
                    {
                        if (((IReportControl)item).GroupID != gp)
                            continue;

                        DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                            ((IReportControl)item).Location.Top);

                        item.Location = new Point(item.Location.X, item.Location.Y + k);
                        decimal Height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                        LocationClass lcDirection = new LocationClass(0, Height);
                        UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                        Count += 1;
                    }
                    // Each moved group pushes its own undo level.
                    UnDoObject._UndocommandLevels.Push(Count);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            else
            {
                int Count = 0;
                decimal width;
                width = 0;
                decimal height;
                height = 0;
                LocationClass DataToInsert = new LocationClass();

                foreach (Control item in mSelectedControls)
                {
                    // The pixel target is the anchor's Y minus the height difference. An anchor at
                    // Y 200, height 30, and an item of height 50 give 180, so both bottoms sit at
                    // 230. The target is then divided by RatioFactor and converted, as in top
                    // alignment.
                    DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                        ((IReportControl)item).Location.Top);

                    ((IReportControl)item).Location = new LocationClass(((IReportControl)item).Location.Left,
                        mUnit.UnitConvertTo((decimal)(mSelectedControl.Location.Y - (item.Height - mSelectedControl.Height)) / ((IReportControl)item).RatioFactor, UnitTypes.In, UnitTypes.Px).Value);

                    width = ((IReportControl)item).Location.Left - DataToInsert.Left;
                    height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                    Count += 1;
                    LocationClass lcDirection = new LocationClass(width, height);
                    UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                }

                UnDoObject._UndocommandLevels.Push(Count);
                UnDoObject._RedocommandLevels.Clear();
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Spreads the selection vertically so the gaps between consecutive controls are equal,
        /// with the topmost control kept in place. It needs at least two selected controls. With
        /// none, index 0 throws; with one, the divisor Count - 1 is zero and decimal division
        /// throws DivideByZeroException.
        /// </summary>
        private void mnuVerticalSpacingEqual_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            bool temp;
            // Bubble sort by Y, done in place, so the shared mSelectedControls keeps this
            // top-to-bottom order after the handler returns.
            do
            {
                temp = false;
                for (int i = 0; i < mSelectedControls.Count - 1; i++)
                {
                    if (mSelectedControls[i].Location.Y > mSelectedControls[i + 1].Location.Y)
                    {
                        var control = mSelectedControls[i];
                        mSelectedControls[i] = mSelectedControls[i + 1];
                        mSelectedControls[i + 1] = control;
                        temp = true;
                    }
                }
            } while (temp);

            // The span runs from the first control's top to the last control's Y + Height.
            Point HorTopPoint = mSelectedControls[0].Location;
            Point HorBotPoint = new Point(mSelectedControls[mSelectedControls.Count - 1].Location.X, Convert.ToInt32(mSelectedControls[mSelectedControls.Count - 1].Location.Y + mSelectedControls[mSelectedControls.Count - 1].Height));
            decimal Distance = (decimal)(HorBotPoint.Y - HorTopPoint.Y);
            decimal ControlSumHeight = 0;
            foreach (Control item in mSelectedControls)
                ControlSumHeight += (decimal)item.Height;
            decimal SpacesToSpread = Distance - ControlSumHeight;
            // For example, with the first control at Y 0 and the last at Y 180, and three controls
            // each 20 high: Distance is 200 and the heights total 60. The remaining 140 is split
            // into two gaps of 70.
            decimal space = SpacesToSpread / (mSelectedControls.Count - 1);

            int Count = 0;

            decimal width;
            width = 0;
            decimal height;
            height = 0;
            LocationClass DataToInsert = new LocationClass();

            // The loop starts at 1, so the top control stays put and n controls give n - 1 undo
            // entries. Each control's target is the previous control's pixel bottom plus space,
            // divided by RatioFactor and converted.
            for (int i = 1; i < mSelectedControls.Count; i++)
            {
                DataToInsert = new LocationClass(((IReportControl)mSelectedControls[i]).Location.Left,
                ((IReportControl)mSelectedControls[i]).Location.Top);

                ((IReportControl)mSelectedControls[i]).Location = new LocationClass(((IReportControl)mSelectedControls[i]).Location.Left,
                               mUnit.UnitConvertTo(((decimal)(mSelectedControls[i - 1].Location.Y + mSelectedControls[i - 1].Height) + space) / ((IReportControl)mSelectedControls[i]).RatioFactor, UnitTypes.In, UnitTypes.Px).Value);

                width = ((IReportControl)mSelectedControls[i]).Location.Left - DataToInsert.Left;
                height = ((IReportControl)mSelectedControls[i]).Location.Top - DataToInsert.Top;

                Count += 1;
                LocationClass lcDirection = new LocationClass(width, height);
                UnDoObject.InsertInUnDoRedoForMove(lcDirection, mSelectedControls[i]);
            }

            UnDoObject._UndocommandLevels.Push(Count);
            UnDoObject._RedocommandLevels.Clear();

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Gives every selected control the anchor's width and keeps each one's height. The resize
        /// goes through ChangeControlSize, and each control's size and location delta is recorded
        /// with InsertInUnDoRedoForResize.
        /// </summary>
        private void mnuSameWidth_Click(object sender, EventArgs e)
        {
            // Refresh repaints the form at once after the invalidation, before any size changes.
            MakeInvalidate(); this.Refresh();

            // The width is read in IReportControl.Size units, not pixels, and passed on to
            // ChangeControlSize unchanged.
            decimal width = ((IReportControl)mSelectedControl).Size.Width;

            int Count = 0;

            decimal width1;
            width1 = 0;
            decimal height;
            height = 0;
            decimal xdirection;
            xdirection = 0;
            decimal ydirection;
            ydirection = 0;
            SizeClass OldSize = new SizeClass();
            LocationClass OldLocation = new LocationClass();
            foreach (Control item in mSelectedControls)
            {
                OldSize = new SizeClass(((IReportControl)item).Size.Width,
                    ((IReportControl)item).Size.Height);

                ChangeControlSize(item, width, OldSize.Height);

                OldLocation = new LocationClass(((IReportControl)item).Location.Left,
               ((IReportControl)item).Location.Top);

                width1 = ((IReportControl)item).Size.Width - OldSize.Width;
                height = ((IReportControl)item).Size.Height - OldSize.Height;
                xdirection = ((IReportControl)item).Location.Left - OldLocation.Left;
                ydirection = ((IReportControl)item).Location.Top - OldLocation.Top;

                Count += 1;
                LocationClass lcDirection = new LocationClass(xdirection, ydirection);
                SizeClass sDirection = new SizeClass(width1, height);
                UnDoObject.InsertInUnDoRedoForResize(lcDirection, sDirection, item);
            }
            UnDoObject._UndocommandLevels.Push(Count);
            UnDoObject._RedocommandLevels.Clear();

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Gives every selected control the anchor's height by assigning IReportControl.Size
        /// directly, keeping widths. The old size and location are captured first, so each recorded
        /// resize delta is new minus old.
        /// </summary>
        private void mnuSameHeight_Click(object sender, EventArgs e)
        {
            MakeInvalidate(); this.Refresh();

            decimal height = ((IReportControl)mSelectedControl).Size.Height;

            int Count = 0;

            decimal width;
            width = 0;
            decimal height1;
            height1 = 0;
            decimal xdirection;
            xdirection = 0;
            decimal ydirection;
            ydirection = 0;
            SizeClass OldSize = new SizeClass();
            LocationClass OldLocation = new LocationClass();
            foreach (Control item in mSelectedControls)
            {
                OldSize = new SizeClass(((IReportControl)item).Size.Width,
                    ((IReportControl)item).Size.Height);

                OldLocation = new LocationClass(((IReportControl)item).Location.Left,
                    ((IReportControl)item).Location.Top);

                ((IReportControl)item).Size = new SizeClass(((IReportControl)item).Size.Width,
                    height);

                width = ((IReportControl)item).Size.Width - OldSize.Width;
                height1 = ((IReportControl)item).Size.Height - OldSize.Height;
                xdirection = ((IReportControl)item).Location.Left - OldLocation.Left;
                ydirection = ((IReportControl)item).Location.Top - OldLocation.Top;

                Count += 1;
                LocationClass lcDirection = new LocationClass(xdirection, ydirection);
                SizeClass sDirection = new SizeClass(width, height1);
                UnDoObject.InsertInUnDoRedoForResize(lcDirection, sDirection, item);
            }
            UnDoObject._UndocommandLevels.Push(Count);
            UnDoObject._RedocommandLevels.Clear();

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            MakeCopy();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            MakeDelete();
        }

        private void mnuGroup_Click(object sender, EventArgs e)
        {
            MakeGroup();
        }

        private void mnuUnGroup_Click(object sender, EventArgs e)
        {
            MakeUnGroup();
        }

        /// <summary>
        /// Pastes the controls held in mTempSelectedControls, not the current selection.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            MakePaste(mTempSelectedControls);
        }

        /// <summary>
        /// Moves the selection to the left edge at X 0, not to the anchor. If the anchor is
        /// grouped, each group shifts as a block so its leftmost member reaches 0. Otherwise every
        /// control's Left is set from a converted 0.
        /// </summary>
        private void mnuAlignToLeftEdge_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            bool IsAllLatel = false;
            int GroupID = 0;

            // Only the anchor's GroupID decides the branch here. GroupID itself is not used
            // afterwards.
            if (mSelectedControl is IReportControl)
            {
                if (((IReportControl)mSelectedControl).GroupID != 0)
                {
                    IsAllLatel = true;
                    GroupID = ((IReportControl)mSelectedControl).GroupID;
                }
            }

            if (IsAllLatel)
            {
                int XCordinate = 0;
                List<int> listGroupIDs = new List<int>();

                foreach (Control item in mSelectedControls)
                {
                    if (listGroupIDs.Contains(((IReportControl)item).GroupID))
                        continue;
                    listGroupIDs.Add(((IReportControl)item).GroupID);
                }

                foreach (int gp in listGroupIDs)
                {
                    Control LeftControl = new Control();
                    int xMax = 0;
                    foreach (Control item in mSelectedControls)
                    {
                        if (((IReportControl)item).GroupID != gp)
                            continue;

                        if (xMax == 0)
                            xMax = item.Location.X;
                        else
                        {
                            if (item.Location.X < xMax)
                            {
                                xMax = item.Location.X;
                                LeftControl = item;
                            }
                        }
                    }

                    // XCordinate stays 0, so k = -xMax. A group whose leftmost member is at X 30
                    // moves 30 pixels left and keeps its internal spacing. Unlike top alignment,
                    // the anchor's own group is moved too.
                    int k = XCordinate - xMax;

                    int Count = 0;
                    LocationClass DataToInsert = new LocationClass();

                    foreach (Control item in mSelectedControls)
                    {
                        // Ungrouped controls are moved one by one straight to X 0.
                        if (gp == 0)
                            k = XCordinate - item.Location.X;

                        if (((IReportControl)item).GroupID == gp)
                        {
                            DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                            ((IReportControl)item).Location.Top);

                            item.Location = new Point(item.Location.X + k, item.Location.Y);
                            decimal width = ((IReportControl)item).Location.Left - DataToInsert.Left;

                            LocationClass lcDirection = new LocationClass(width, 0);
                            UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                            Count += 1;
                        }
                    }
                    // Every group, the anchor's included, pushes its own undo level.
                    UnDoObject._UndocommandLevels.Push(Count);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            else
            {
                int Count = 0;
                // Distance stays 0, so each control's Left becomes 0 divided by RatioFactor and
                // passed through mUnit.UnitConvertTo.
                int Distance = 0;
                decimal width;
                width = 0;
                decimal height;
                height = 0;
                LocationClass DataToInsert = new LocationClass();

                foreach (Control item in mSelectedControls)
                {
                    DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                        ((IReportControl)item).Location.Top);

                    ((IReportControl)item).Location = new LocationClass(
                             mUnit.UnitConvertTo((decimal)(Distance) / ((IReportControl)item).RatioFactor, UnitTypes.In, UnitTypes.Px).Value, ((IReportControl)item).Location.Top);

                    width = ((IReportControl)item).Location.Left - DataToInsert.Left;
                    height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                    Count += 1;
                    LocationClass lcDirection = new LocationClass(width, height);
                    UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                }

                UnDoObject._UndocommandLevels.Push(Count);
                UnDoObject._RedocommandLevels.Clear();
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Moves the selection so right edges meet the parent's right edge. With a grouped anchor,
        /// each group shifts as a block so its rightmost edge equals the parent's width; the
        /// ungrouped controls (gp 0) also move as one block. Otherwise each control is placed
        /// against the parent width minus one pixel, using its own width.
        /// </summary>
        private void mnuAlignToRightEdge_Click(object sender, EventArgs e)
        {
            MakeInvalidate();

            bool IsAllLatel = false;
            int GroupID = 0;

            if (mSelectedControl is IReportControl && ((IReportControl)mSelectedControl).GroupID != 0)
            {
                IsAllLatel = true;
                GroupID = ((IReportControl)mSelectedControl).GroupID;
            }

            if (IsAllLatel)
            {
                List<int> listGroupIDs = new List<int>();

                foreach (Control item in mSelectedControls)
                {
                    if (listGroupIDs.Contains(((IReportControl)item).GroupID))
                        continue;
                    listGroupIDs.Add(((IReportControl)item).GroupID);
                }

                int xMax = 0;
                Control LeftControl = new Control();
                foreach (int gp in listGroupIDs)
                {
                    xMax = 0;
                    LeftControl = new Control();
                    // Despite its name, LeftControl holds the member of gp with the largest X +
                    // Width.
                    foreach (Control item in mSelectedControls)
                    {
                        if (((IReportControl)item).GroupID != gp)
                            continue;

                        if (xMax == 0)
                        {
                            xMax = item.Location.X + item.Width;
                            LeftControl = item;
                        }
                        else
                        {
                            if (item.Location.X + item.Width > xMax)
                            {
                                xMax = item.Location.X + item.Width;
                                LeftControl = item;
                            }
                        }
                    }
                    int k = 0;
                    // The +1 and -1 cancel, leaving Parent.Width - (X + Width). A parent 800 wide
                    // and a rightmost control at X 600 with width 150 give k = 50. LeftControl
                    // must have a Parent here.
                    k = LeftControl.Parent.Width - LeftControl.Width + 1 - LeftControl.Location.X - 1;

                    int Count = 0;
                    LocationClass DataToInsert = new LocationClass();

                    foreach (Control item in mSelectedControls)
                    {
                        if (((IReportControl)item).GroupID != gp)
                            continue;

                        DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                    ((IReportControl)item).Location.Top);

                        item.Location = new Point(item.Location.X + k, item.Location.Y);
                        decimal width = ((IReportControl)item).Location.Left - DataToInsert.Left;

                        LocationClass lcDirection = new LocationClass(width, 0);
                        UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                        Count += 1;
                    }
                    UnDoObject._UndocommandLevels.Push(Count);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            else
            {
                int Count = 0;
                decimal width;
                width = 0;
                decimal height;
                height = 0;
                LocationClass DataToInsert = new LocationClass();

                foreach (Control item in mSelectedControls)
                {
                    // The new Left is (Parent.Width - 1) divided by RatioFactor and converted,
                    // minus the control's IReportControl.Size.Width. The subtraction happens after
                    // conversion, in IReportControl units.
                    DataToInsert = new LocationClass(((IReportControl)item).Location.Left,
                                        ((IReportControl)item).Location.Top);

                    ((IReportControl)item).Location = new LocationClass(
                        mUnit.UnitConvertTo((decimal)(item.Parent.Width - 1) / ((IReportControl)item).RatioFactor, UnitTypes.In, UnitTypes.Px).Value - ((IReportControl)item).Size.Width, ((IReportControl)item).Location.Top);

                    width = ((IReportControl)item).Location.Left - DataToInsert.Left;
                    height = ((IReportControl)item).Location.Top - DataToInsert.Top;

                    Count += 1;
                    LocationClass lcDirection = new LocationClass(width, height);
                    UnDoObject.InsertInUnDoRedoForMove(lcDirection, item);
                }

                UnDoObject._UndocommandLevels.Push(Count);
                UnDoObject._RedocommandLevels.Clear();
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Runs when the header splitter is released. The header height becomes the drop point, but
        /// never less than the bottom of the lowest header control. For a control at Y 40, 25 high
        /// (bottom 65), a drop at 50 gives 65 and a drop at 90 gives 90. A negative drop with no
        /// controls leaves 0.
        /// </summary>
        private void splInnerCotainer_MouseUp(object sender, MouseEventArgs e)
        {
            int Distance = 0;
            Control ctrl = GetBottomMostControl(pnlHeader);

            if (ctrl != null && e.Y <= ctrl.Location.Y + ctrl.Height)
                Distance = ctrl.Location.Y + ctrl.Height;
            else if (e.Y >= 0)
                Distance = e.Y;

            PaperSize ps = (PaperSize)pnlPaper.Tag;
            // The pixel distance is converted, rounded to five decimals and stored in the
            // PaperSize held in pnlPaper.Tag. The paper layout and property grid are then
            // refreshed.
            ps.HeaderHeight = Math.Round(mUnit.UnitConvertTo((decimal)Distance, UnitTypes.In, UnitTypes.Px).Value, 5);

            ChangeDisaplyByPaperSize();
            propGrid.Refresh();

            MakeInvalidate();

            // The selection is cleared by assigning a new list, so any list held elsewhere keeps
            // its old contents.
            mSelectedControl = null;
            mSelectedControls = new List<Control>();
            pnlHeader.Invalidate();

            // Invalidating a panel does not invalidate its child controls, so each child is
            // invalidated as well.
            foreach (Control item in pnlHeader.Controls)
                item.Invalidate();
        }

        /// <summary>
        /// Returns the direct child with the largest Y + Height, the first one on ties, or null for
        /// a panel without controls.
        /// </summary>
        private Control GetBottomMostControl(Panel aPanel)
        {
            Control bottomMost = null;
            foreach (Control item in aPanel.Controls)
            {
                if (bottomMost == null)
                    bottomMost = item;
                else if (item.Location.Y + item.Height > bottomMost.Location.Y + bottomMost.Height)
                    bottomMost = item;
            }
            return bottomMost;
        }

        /// <summary>
        /// The footer counterpart measures height upward from the container's bottom as Height -
        /// e.Y. It keeps the footer at least 8 pixels beyond the lowest footer control's bottom.
        /// For a container 500 high whose lowest control ends at 60, a drop at 420 gives 80, and a
        /// drop at 460 gives 40, which is too small, so 68 is used. A drop below the container's
        /// bottom leaves 0.
        /// </summary>
        private void splInnerContainer2_MouseUp(object sender, MouseEventArgs e)
        {
            int Distance = 0;
            Control ctrl = GetBottomMostControl(pnlFooter);

            if (ctrl != null && splInnerContainer2.Height - e.Y <= ctrl.Location.Y + ctrl.Height)
                Distance = ctrl.Location.Y + ctrl.Height + 8;
            else if (e.Y <= splInnerContainer2.Height)
                Distance = splInnerContainer2.Height - e.Y;

            PaperSize ps = (PaperSize)pnlPaper.Tag;
            ps.FooterHeight = Math.Round(mUnit.UnitConvertTo((decimal)Distance, UnitTypes.In, UnitTypes.Px).Value, 5);

            ChangeDisaplyByPaperSize();
            propGrid.Refresh();

            MakeInvalidate();

            mSelectedControl = null;
            mSelectedControls = new List<Control>();
            pnlFooter.Invalidate();

            foreach (Control item in pnlFooter.Controls)
                item.Invalidate();
        }

        /// <summary>
        /// Applies a zoom picked from the list. SelectedValue is stored as the factor directly,
        /// without the division by 100 the typed path uses. Nothing happens unless pnlPaper.Tag
        /// holds a PaperSize. After zooming, the anchor is activated again with Select.
        /// </summary>
        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboZoom.SelectedValue != null)
            {
                if (pnlPaper.Tag != null)
                {
                    PaperSize ps = (PaperSize)pnlPaper.Tag;
                    ps.ZoomFactor = cboZoom.SelectedValue.ToDecimal();

                    MakeZoom(ps.ZoomFactor);

                    if (mSelectedControl != null)
                        mSelectedControl.Select();
                }
            }
        }

        /// <summary>
        /// Applies a typed zoom on Enter. The text is read as a percentage with '%' removed. Values
        /// below 100 reset the text to "100%" without zooming on that key press. Otherwise "150"
        /// sets ZoomFactor to 1.5 and the text becomes "150%". This path reads pnlPaper.Tag without
        /// a null check.
        /// </summary>
        private void cboZoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cboZoom.Text.Replace("%", "").ToDecimal() < 100)
                    cboZoom.Text = "100%";
                else
                {
                    PaperSize ps = (PaperSize)pnlPaper.Tag;
                    ps.ZoomFactor = cboZoom.Text.Replace("%", "").ToDecimal() / 100;

                    MakeZoom(ps.ZoomFactor);

                    cboZoom.Text = cboZoom.Text.Replace("%", "") + "%";
                }
            }
        }

        /// <summary>
        /// Rescales the designer to aZoomFactor. ChangeDataGridViewHeightWidth reads ps.ZoomFactor,
        /// so callers store the factor in the PaperSize before calling, as both zoom handlers do.
        /// The header, footer and splitter Tag values are cleared before ChangeRatioFactor runs.
        /// </summary>
        private void MakeZoom(decimal aZoomFactor)
        {
            pnlHeader.Tag = null;
            pnlFooter.Tag = null;
            splInnerCotainer.Tag = null;
            splInnerContainer2.Tag = null;

            ChangeRatioFactor(pnlPaper, aZoomFactor);

            pnlHeader.Invalidate();
            pnlBody.Invalidate();
            pnlFooter.Invalidate();

            ChangeDisaplyByPaperSize();

            ChangeDataGridViewHeightWidth();
        }

        /// <summary>
        /// Sizes grid columns and rows from the ReportDataGridViewTextBox held in each cell's Tag,
        /// scaled by ps.ZoomFactor, converted and rounded. Cells with a null Tag are skipped, and
        /// any other Tag type fails the cast. Every cell overwrites its column's width and its
        /// row's height, so the last sized cell in a column sets that width and the last in a row
        /// sets that height.
        /// </summary>
        private void ChangeDataGridViewHeightWidth()
        {
            PaperSize ps = (PaperSize)pnlPaper.Tag;

            // mIsMouseMoveDataGridSize is false only while these sizes are being set, and true
            // again afterwards.
            mIsMouseMoveDataGridSize = false;
            decimal width = 2;
            foreach (DataGridViewRow r in dgvView.Rows)
            {
                foreach (DataGridViewColumn c in dgvView.Columns)
                {
                    ReportDataGridViewTextBox rdgv = (ReportDataGridViewTextBox)r.Cells[c.Index].Tag;
                    if (rdgv != null)
                    {
                        int intWidth = 0;
                        // Column 0 is made 2 narrower than the converted value. A converted 100.4
                        // gives 98 there and 100 in other columns.
                        if (c.Index == 0)
                            intWidth = Math.Round(mUnit.UnitConvertTo(rdgv.Size.Width * ps.ZoomFactor, UnitTypes.Px, UnitTypes.In).Value - width).ToInt32();
                        else
                            intWidth = Math.Round(mUnit.UnitConvertTo(rdgv.Size.Width * ps.ZoomFactor, UnitTypes.Px, UnitTypes.In).Value).ToInt32();

                        c.Width = intWidth;
                        int Height = Math.Round(mUnit.UnitConvertTo(rdgv.Size.Height * ps.ZoomFactor, UnitTypes.Px, UnitTypes.In).Value).ToInt32();
                        r.Height = Height;
                    }
                }
            }
            mIsMouseMoveDataGridSize = true;
        }

        /// <summary>
        /// Lets the user choose which forms list this report in their menu. A DataTable of Key
        /// (form text) and Value (chosen) is filled from the form list, and rows already in
        /// BLreg.MenuList are marked. The table is then handed to the frmRptSysMenu dialog.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable("MenuTable");
            dt.Columns.Add("Key", typeof(string));
            dt.Columns.Add("Value", typeof(bool));

            ListBox lstbxs = new ListBox();
            // loadListFormBase fills a ListBox that is never shown, only so its items can be read.
            // Each item's Text becomes a Key with Value false.
            JALRABEXLoadListbox.loadListFormBase(lstbxs);

            foreach (JALRABEXListItemString item in lstbxs.Items)
            {
                DataRow dr = dt.NewRow();
                dr["Key"] = item.Text;
                dr["Value"] = false;

                dt.Rows.Add(dr);
            }

            foreach (CustomReportMenu item in BLreg.MenuList)
            {
                // With CaseSensitive false, the Select filter matches Key regardless of case, so
                // the upper-cased sFormName still finds mixed-case keys. A name matching several
                // rows marks all of them.
                dt.CaseSensitive = false;
                DataRow[] drs = dt.Select(" Key = '" + item.sFormName.ToUpper() + "'");

                foreach (DataRow dr in drs)
                {
                    dr["Value"] = true;
                }
            }

            frmRptSysMenu aForm = new frmRptSysMenu();
            aForm.DataTable = dt;

            // Only on OK is BLreg.MenuList rebuilt, from the rows of the same DataTable instance
            // whose Value is true. Entries whose form name had no row in the table are dropped.
            // Cancel leaves the list unchanged.
            if (aForm.ShowDialog() == DialogResult.OK)
            {
                BLreg.MenuList.Clear();
                DataRow[] drNews = dt.Select(" Value = 'True'");
                foreach (DataRow dr in drNews)
                {
                    CustomReportMenu crm = new CustomReportMenu();
                    crm.sFormName = dr["Key"].ToString();
                    BLreg.MenuList.Add(crm);
                }
            }
        }
    }
}
