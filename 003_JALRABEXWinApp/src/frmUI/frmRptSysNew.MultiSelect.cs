/*
 * Backs a report designer: left-button drags on the active panel either resize the selected
 * control from the edge or corner held in direction, or, with nothing selected, draw a dotted
 * selection rectangle between mSelectedStartPoint and the mouse. Each resize yields position and
 * size deltas, which ChangeOtherControlSizeLocation adds to every other control in
 * mSelectedControls, so a multi-selection changes together. CheckAndSelectGroup grows that list by
 * GroupID, and BindPropertyGrid shows either the one selected control or a combined text-box
 * object built by SetMultiControlSelectProperty. GetValueForMultiSelectTextBox fills that object,
 * keeping a value only when all selected text boxes agree on it and a fixed default otherwise.
 * SetGridMultiSelectProperty builds the same kind of combined object from the objects held in the
 * Tag of each selected grid cell.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Runs on every mouse move but acts only while the left button is down. The resize branch
        /// needs a selected control whose parent is ActivePanel; the rubber-band branch needs no
        /// selected control. Any other state, such as a selected control on another panel, does
        /// nothing.
        /// </summary>
        private void pnlMaster_MouseMove(object sender, MouseEventArgs e)
        {
            // Deltas stay zero for axes a direction does not touch, so other selected controls get
            // no movement or resizing there.
            int changeWidth = 0;
            int changeHeight = 0;

            int changeX = 0;
            int changeY = 0;
            if (mSelectedControl != null && e.Button == MouseButtons.Left && mSelectedControl.Parent != null && mSelectedControl.Parent == ActivePanel)
            {
                // The screen mouse position is turned into the parent's client coordinates so it
                // can be compared directly with the control's Location.
                Point transfatmedPoint = mSelectedControl.Parent.PointToClient(Control.MousePosition);

                // timer1 is stopped on each resizing move, before any geometry is changed.
                timer1.Stop();

                // Top-left corner drag: the corner jumps to the mouse and width and height shrink
                // by the same amounts, keeping the right and bottom edges fixed. Example: control
                // at (100,50) sized 80x40, mouse at (110,60) gives location (110,60), size 70x30
                // and deltas X=10, Y=10, width=-10, height=-10.
                if (direction == Direction.NW)
                {
                    Point updatedLocation = new Point(transfatmedPoint.X, transfatmedPoint.Y);
                    Size updatedSize = new Size(mSelectedControl.Size.Width - (updatedLocation.X - mSelectedControl.Location.X), mSelectedControl.Size.Height - (updatedLocation.Y - mSelectedControl.Location.Y));

                    // Deltas are taken against the current Location and Size, so they must be
                    // computed before the new values are assigned, or they would come out as zero.
                    changeX = updatedLocation.X - mSelectedControl.Location.X;
                    changeY = updatedLocation.Y - mSelectedControl.Location.Y;

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    // The new size and location are set only after all four deltas are recorded.
                    mSelectedControl.Size = updatedSize;
                    mSelectedControl.Location = updatedLocation;
                }
                else if (direction == Direction.SE)
                {
                    // Bottom-right drag: the location stays, and the size sums simplify to mouse.X
                    // - Location.X and mouse.Y - Location.Y. Example: control at (100,50) sized
                    // 80x40, mouse at (200,120) gives size 100x70, width delta 20 and height delta
                    // 30. updatedLocation only carries the mouse point here and is never applied.
                    Point updatedLocation = new Point(transfatmedPoint.X, transfatmedPoint.Y);
                    Size updatedSize = new Size(mSelectedControl.Size.Width + (updatedLocation.X - mSelectedControl.Size.Width - mSelectedControl.Location.X), mSelectedControl.Height + (updatedLocation.Y - mSelectedControl.Height - mSelectedControl.Location.Y));

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                }
                else if (direction == Direction.N)
                {
                    // Top-edge drag: X is kept, the top follows the mouse Y and the height shrinks
                    // by the same distance, so the bottom edge stays put. changeX is therefore
                    // always zero.
                    Point updatedLocation = new Point(mSelectedControl.Location.X, transfatmedPoint.Y);
                    Size updatedSize = new Size(mSelectedControl.Width, mSelectedControl.Height - (transfatmedPoint.Y - mSelectedControl.Location.Y));

                    changeX = updatedLocation.X - mSelectedControl.Location.X;
                    changeY = updatedLocation.Y - mSelectedControl.Location.Y;

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                    mSelectedControl.Location = updatedLocation;
                }
                else if (direction == Direction.S)
                {
                    // Bottom-edge drag: only the height changes, set to the distance from the top
                    // edge down to the mouse. updatedLocation is built but not applied, so X and Y
                    // deltas remain zero.
                    Point updatedLocation = new Point(transfatmedPoint.X, transfatmedPoint.Y);
                    Size updatedSize = new System.Drawing.Size(mSelectedControl.Width, transfatmedPoint.Y - mSelectedControl.Location.Y);

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                }
                else if (direction == Direction.W)
                {
                    // Left-edge drag: the left side follows the mouse X and the width takes the
                    // opposite change, keeping the right edge fixed. Y is kept, so changeY is
                    // zero.
                    Point updatedLocation = new Point(transfatmedPoint.X, mSelectedControl.Location.Y);
                    Size updatedSize = new System.Drawing.Size(mSelectedControl.Width - (transfatmedPoint.X - mSelectedControl.Location.X), mSelectedControl.Height);

                    changeX = updatedLocation.X - mSelectedControl.Location.X;
                    changeY = updatedLocation.Y - mSelectedControl.Location.Y;

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                    mSelectedControl.Location = updatedLocation;
                }
                else if (direction == Direction.E)
                {
                    // Right-edge drag: the width becomes the distance from the left edge to the
                    // mouse X. The location and height are untouched.
                    Point updatedLocation = new Point(transfatmedPoint.X, transfatmedPoint.Y);
                    Size updatedSize = new System.Drawing.Size(transfatmedPoint.X - mSelectedControl.Location.X, mSelectedControl.Height);

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                }
                else if (direction == Direction.SW)
                {
                    // Bottom-left drag mixes W and S: the left follows the mouse with the width
                    // adjusted to match, the top stays, and the height reaches down to the mouse
                    // Y.
                    Point updatedLocation = new Point(transfatmedPoint.X, mSelectedControl.Location.Y);
                    Size updatedSize = new System.Drawing.Size(mSelectedControl.Width - (transfatmedPoint.X - mSelectedControl.Location.X), transfatmedPoint.Y - mSelectedControl.Location.Y);

                    changeX = updatedLocation.X - mSelectedControl.Location.X;
                    changeY = updatedLocation.Y - mSelectedControl.Location.Y;

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                    mSelectedControl.Location = updatedLocation;
                }
                else if (direction == Direction.NE)
                {
                    // Top-right drag mixes N and E: the top follows the mouse with the height
                    // adjusted to match, the left stays, and the width reaches to the mouse X.
                    Point updatedLocation = new Point(mSelectedControl.Location.X, transfatmedPoint.Y);
                    Size updatedSize = new System.Drawing.Size(transfatmedPoint.X - mSelectedControl.Location.X, mSelectedControl.Height - (transfatmedPoint.Y - mSelectedControl.Location.Y));

                    changeX = updatedLocation.X - mSelectedControl.Location.X;
                    changeY = updatedLocation.Y - mSelectedControl.Location.Y;

                    changeWidth = updatedSize.Width - mSelectedControl.Width;
                    changeHeight = updatedSize.Height - mSelectedControl.Height;

                    mSelectedControl.Size = updatedSize;
                    mSelectedControl.Location = updatedLocation;
                }

                // The flag is raised only when at least one delta is positive. A pure shrink from
                // the SE corner (width and height deltas negative, X and Y zero) leaves it
                // unchanged, and nothing here resets it to false.
                if (changeHeight > 0 || changeWidth > 0 || changeX > 0 || changeY > 0)
                    mIsParentMouseMove = true;

                // Called on every resize move, including a move that produced all-zero deltas,
                // which then changes nothing for the other controls.
                ChangeOtherControlSizeLocation(changeX, changeY, changeWidth, changeHeight);
            }
            else if (mSelectedControl == null && e.Button == MouseButtons.Left)
            {
                // Rubber-band mode: the whole panel surface is cleared to white on each move, so
                // only the latest rectangle stays visible. Anything painted outside the normal
                // paint cycle is lost.
                using (Graphics g = ((Panel)sender).CreateGraphics())
                {
                    g.Clear(Color.White);
                    Pen dashedPen = new Pen(Brushes.Gray);
                    dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    // The end point is stored in panel client coordinates, the same space in which
                    // mSelectedStartPoint is compared.
                    mSelectedEndPoint = ((Panel)sender).PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

                    // The four branches normalize the drag so the rectangle's Location is its
                    // top-left corner and its width and height are positive, whichever way the
                    // mouse went. If the end shares an X or a Y with the start, no branch matches,
                    // nothing is drawn and mSelectedRectangle keeps its previous value.
                    if (mSelectedStartPoint.X < mSelectedEndPoint.X && mSelectedStartPoint.Y < mSelectedEndPoint.Y)
                    {
                        mSelectedRectangle.Location = mSelectedStartPoint;
                        mSelectedRectangle.Width = mSelectedEndPoint.X - mSelectedStartPoint.X;
                        mSelectedRectangle.Height = mSelectedEndPoint.Y - mSelectedStartPoint.Y;
                        g.DrawRectangle(dashedPen, mSelectedRectangle);
                    }
                    else if (mSelectedStartPoint.X > mSelectedEndPoint.X && mSelectedStartPoint.Y > mSelectedEndPoint.Y)
                    {
                        // Drag up and left: the end point is the top-left corner, and the negative
                        // differences are flipped by multiplying by -1.
                        mSelectedRectangle.Location = mSelectedEndPoint;
                        mSelectedRectangle.Width = (mSelectedEndPoint.X - mSelectedStartPoint.X) * -1;
                        mSelectedRectangle.Height = (mSelectedEndPoint.Y - mSelectedStartPoint.Y) * -1;
                        g.DrawRectangle(dashedPen, mSelectedRectangle);
                    }
                    else if (mSelectedStartPoint.X > mSelectedEndPoint.X && mSelectedStartPoint.Y < mSelectedEndPoint.Y)
                    {
                        // Drag down and left. Example: start (50,80), end (20,100) gives location
                        // (20,80), width 30 and height 20.
                        mSelectedRectangle.Location = new Point(mSelectedEndPoint.X, mSelectedStartPoint.Y);
                        mSelectedRectangle.Width = (mSelectedEndPoint.X - mSelectedStartPoint.X) * -1;
                        mSelectedRectangle.Height = mSelectedEndPoint.Y - mSelectedStartPoint.Y;
                        g.DrawRectangle(dashedPen, mSelectedRectangle);
                    }
                    else if (mSelectedStartPoint.X < mSelectedEndPoint.X && mSelectedStartPoint.Y > mSelectedEndPoint.Y)
                    {
                        // Drag up and right: X comes from the start, Y from the end, and the
                        // height difference is flipped to positive.
                        mSelectedRectangle.Location = new Point(mSelectedStartPoint.X, mSelectedEndPoint.Y);
                        mSelectedRectangle.Width = mSelectedEndPoint.X - mSelectedStartPoint.X;
                        mSelectedRectangle.Height = (mSelectedEndPoint.Y - mSelectedStartPoint.Y) * -1;
                        g.DrawRectangle(dashedPen, mSelectedRectangle);
                    }

                    g.Dispose();
                    // The pen is not covered by the using block, so it is disposed here
                    // explicitly.
                    dashedPen.Dispose();
                }
            }

        }
        /// <summary>
        /// Adds the same X, Y, width and height deltas to every selected control except the one
        /// being dragged, which already has its new geometry. Example: with deltas (10,10,-10,-10),
        /// another control at (300,50) sized 60x40 becomes (310,60) sized 50x30. The deltas are
        /// added unchanged, with no lower limit applied to the resulting sizes.
        /// </summary>
        private void ChangeOtherControlSizeLocation(int aChangingX, int aChangingY, int aChangingWidth, int aChangingHeight)
        {

            foreach (Control contTmp in mSelectedControls)
            {
                if (contTmp != mSelectedControl)
                {
                    contTmp.Location = new Point(contTmp.Location.X + aChangingX, contTmp.Location.Y + aChangingY);
                    contTmp.Size = new Size(contTmp.Size.Width + aChangingWidth, contTmp.Size.Height + aChangingHeight);
                }
            }
        }
       
        /// <summary>
        /// Adds a control to mSelectedControls, or, when its GroupID is positive, every control
        /// under the same parent with that GroupID, the control itself included. A GroupID of zero
        /// or less adds only the control. Contains checks prevent duplicates. Every sibling is cast
        /// to IReportControl, so a parent containing any other kind of control makes the cast
        /// throw.
        /// </summary>
        private void  CheckAndSelectGroup(Control control)
        {
           
            int intGroupId=0;

            intGroupId = ((IReportControl)control).GroupID;

            if (intGroupId > 0)
            {

                foreach (Control ctr in control.Parent.Controls)
                {
                    int intTempGroupId = 0;
                    intTempGroupId = ((IReportControl)ctr).GroupID;
                    if (intGroupId == intTempGroupId)
                    {
                        if (!mSelectedControls.Contains(ctr))
                            mSelectedControls.Add(ctr);
                    }
                     
                }
            }
            else
            {
                if (!mSelectedControls.Contains(control))
                    mSelectedControls.Add(control);
            }
        }

        /// <summary>
        /// Fills the property grid for the kind of item chosen. Control shows mSelectedControl
        /// directly only when exactly one control is selected; any other count, zero included, goes
        /// through SetMultiControlSelectProperty. Paper shows the PaperSize held in pnlPaper's Tag.
        /// The two DataGrid kinds change nothing here. Refresh runs in every case.
        /// </summary>
        private void BindPropertyGrid(PropertyTypeEnum aPropertyTypeEnum)
        {
            switch (aPropertyTypeEnum)
            {
                case PropertyTypeEnum.Control:
                    if (mSelectedControls.Count == 1)
                        propGrid.SelectedObject = mSelectedControl;
                    else SetMultiControlSelectProperty();
                    break;
                case PropertyTypeEnum.Paper:
                    propGrid.SelectedObject = (PaperSize)pnlPaper.Tag;
                    break;
                case PropertyTypeEnum.DataGrid:
                    break;
                case PropertyTypeEnum.DataGridCell:
                    break;
                default:
                    break;
            }
            propGrid.Refresh();
        }
        /// <summary>
        /// Counts the selected controls by exact runtime type, so subclasses of the three report
        /// types and all other control types are not counted. Any mix of two or more counted types
        /// returns without touching propGrid, so the grid keeps whatever it showed before. The same
        /// happens for image-only, line-only and empty selections. Only a selection with text boxes
        /// and no images or lines builds a combined object.
        /// </summary>
        private void SetMultiControlSelectProperty()
        {
            {
                int intTxtControl=0;
                int intImageControl = 0;
                int intLineControl = 0;
                foreach (Control ctr in mSelectedControls)
                   
                {
                    if (ctr.GetType() == typeof(ReportTextBox))
                        intTxtControl++;
                    else if (ctr.GetType() == typeof(ReportImage))
                        intImageControl++;
                    else if (ctr.GetType() == typeof(ReportLine))
                        intLineControl++;
                }

                if (intTxtControl > 0 && intImageControl > 0 && intLineControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                    return;
                }
                if (intTxtControl > 0 && intImageControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                    return;
                }
                if (intTxtControl > 0 && intLineControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                    return;
                }
                else if (intImageControl > 0 && intLineControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                    return;
                }
                else if (intTxtControl > 0)
                {
                    // Each field of the combined object is read through
                    // GetValueForMultiSelectTextBox. It passes on the shared value when all text
                    // boxes agree and a default when they do not, so the grid shows that default
                    // for properties that differ.
                    ReportMultiTextBox mul = new ReportMultiTextBox();

                    mul.PrintOnPage = GetValueForMultiSelectTextBox(mSelectedControls, "PrintOnPage");
                    mul.ShowOnGst = GetValueForMultiSelectTextBox(mSelectedControls, "ShowOnGst");
                    mul.LocalGstItem = GetValueForMultiSelectTextBox(mSelectedControls, "LocalGstItem");
                    mul.Font.FontFamily = GetValueForMultiSelectTextBox(mSelectedControls, "Font.FontFamily");

                    // When font sizes differ, the helper supplies "0" or an empty string,
                    // depending on the runtime type of the differing value.
                    mul.Font.FontSize = GetValueForMultiSelectTextBox(mSelectedControls, "Font.FontSize").ToDecimal();

                    // Enum.Parse takes either a member name or a numeric string. The "0" returned
                    // for differing values parses as the enum value 0, while an empty string would
                    // make Enum.Parse throw.
                    mul.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), GetValueForMultiSelectTextBox(mSelectedControls, "Font.FontWeight"));
                    mul.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), GetValueForMultiSelectTextBox(mSelectedControls, "Font.FontStyle"));
                    mul.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), GetValueForMultiSelectTextBox(mSelectedControls, "Font.TextDecoration"));

                    string strColor = GetValueForMultiSelectTextBox(mSelectedControls, "Color");

                    // The helper turns a colour mismatch into Black's HTML form, so the empty
                    // string arises only when it found no text box to read. Black is used in that
                    // case too.
                    if (strColor != "")
                        mul.Color = System.Drawing.ColorTranslator.FromHtml(strColor);
                    else
                        mul.Color = Color.Black;


                    // On a mismatch the helper returns "False", which Convert.ToBoolean parses.
                    // Agreeing values arrive as the bool's own ToString output.
                    mul.UsedAlternateBackColor = Convert.ToBoolean(GetValueForMultiSelectTextBox(mSelectedControls, "UsedAlternateBackColor"));
                    // Disagreeing first or second colours come back as White's HTML form and are
                    // converted back into a Color here.
                    mul.FirstColor = System.Drawing.ColorTranslator.FromHtml(GetValueForMultiSelectTextBox(mSelectedControls, "FirstColor"));
                    mul.SecondColor = System.Drawing.ColorTranslator.FromHtml(GetValueForMultiSelectTextBox(mSelectedControls, "SecondColor"));

                    // Padding values travel as strings. A mismatch gives "0", which
                    // Convert.ToDecimal reads as zero padding.
                    mul.Padding.Left = Convert.ToDecimal(GetValueForMultiSelectTextBox(mSelectedControls, "Padding.Left"));
                    mul.Padding.Right = Convert.ToDecimal(GetValueForMultiSelectTextBox(mSelectedControls, "Padding.Right"));
                    mul.Padding.Top = Convert.ToDecimal(GetValueForMultiSelectTextBox(mSelectedControls, "Padding.Top"));
                    mul.Padding.Bottom = Convert.ToDecimal(GetValueForMultiSelectTextBox(mSelectedControls, "Padding.Bottom"));

                    // Text alignment and the border fields below are passed through as strings
                    // unchanged. Disagreement shows as an empty string or "0", depending on the
                    // runtime type of the differing control's value.
                    mul.TextAlign = GetValueForMultiSelectTextBox(mSelectedControls, "TextAlign");

                    mul.BorderStyle.Default = GetValueForMultiSelectTextBox(mSelectedControls, "BorderStyle.Default");
                    mul.BorderStyle.Left = GetValueForMultiSelectTextBox(mSelectedControls, "BorderStyle.Left");
                    mul.BorderStyle.Right = GetValueForMultiSelectTextBox(mSelectedControls, "BorderStyle.Right");
                    mul.BorderStyle.Top = GetValueForMultiSelectTextBox(mSelectedControls, "BorderStyle.Top");
                    mul.BorderStyle.Bottom = GetValueForMultiSelectTextBox(mSelectedControls, "BorderStyle.Bottom");

                    mul.BorderWidth.Default = GetValueForMultiSelectTextBox(mSelectedControls, "BorderWidth.Default");
                    mul.BorderWidth.Left = GetValueForMultiSelectTextBox(mSelectedControls, "BorderWidth.Left");
                    mul.BorderWidth.Right = GetValueForMultiSelectTextBox(mSelectedControls, "BorderWidth.Right");
                    mul.BorderWidth.Top = GetValueForMultiSelectTextBox(mSelectedControls, "BorderWidth.Top");
                    mul.BorderWidth.Bottom = GetValueForMultiSelectTextBox(mSelectedControls, "BorderWidth.Bottom");


                    // GroupID is converted back to an integer. Mixed groups produce the mismatch
                    // default rather than any one group's id.
                    mul.GroupID = GetValueForMultiSelectTextBox(mSelectedControls, "GroupID").ToInt32();



                    // Parsed the same way as the font enums, so a mismatch yields enum value 0.
                    mul.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), GetValueForMultiSelectTextBox(mSelectedControls, "VerticalAlign"));
                    // The grid now shows this standalone combined object instead of any of the
                    // selected controls.
                    propGrid.SelectedObject = mul;
                }
                else if (intImageControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                    return;
                }
                else if (intLineControl > 0)
                {
                    //We cant set it here for all Control now, so we just return
                }
            }

        }
        /// <summary>
        /// Returns one property of the selected text boxes as a string. The value is read from the
        /// first control, and its string form is then compared with every later control. At the
        /// first difference it returns a default: "" when that later control's value is a string at
        /// runtime and "0" otherwise. Color differences give Black's HTML form, FirstColor and
        /// SecondColor give White's, and UsedAlternateBackColor gives "False". Example:
        /// padding-left values 2, 2 and 5 agree at index 1 and differ at index 2, so "0" is
        /// returned for a non-string value. ToString and GetType are called on these values, so
        /// they are expected to be non-null.
        /// </summary>
        private string GetValueForMultiSelectTextBox(List<Control> aSelectedControls, string attributeName)
        {
            // Stays empty for an empty list, a first control that is not exactly a ReportTextBox,
            // or an attribute name with no matching case.
            string strValue = "";
            if (aSelectedControls.Count > 0)
            {
                // Only the first control's type is checked. Later controls are cast to
                // ReportTextBox unconditionally in the loop, so another type among them throws.
                if (aSelectedControls[0].GetType() == typeof(ReportTextBox))
                {
                    ReportTextBox txtTmp = (ReportTextBox)aSelectedControls[0];
                    switch (attributeName)
                    {
                        case "PrintOnPage":
                            strValue = txtTmp.PrintOnPage;
                            break;
                        case "ShowOnGst":
                            strValue = txtTmp.ShowOnGst;
                            break;
                        case "LocalGstItem":
                            strValue = txtTmp.LocalGstItem;
                            break;
                        case "Size.Height":
                            strValue = txtTmp.Size.Height.ToString();
                            break;
                        case "Size.Width":
                            strValue = txtTmp.Size.Width.ToString();
                            break;
                        case "Font.FontFamily":
                            strValue = txtTmp.Font.FontFamily.ToString();
                            break;
                        case "Font.FontSize":
                            strValue = txtTmp.Font.FontSize.ToString();
                            break;
                        case "Font.FontWeight":
                            strValue = txtTmp.Font.FontWeight.ToString();
                            break;
                        case "Font.FontStyle":
                            strValue = txtTmp.Font.FontStyle.ToString();
                            break;
                        case "Font.TextDecoration":
                            strValue = txtTmp.Font.TextDecoration.ToString();
                            break;
                        case "Color":
                            // Colours are compared through ColorTranslator.ToHtml strings, which
                            // give a name for known colours and a hex form otherwise. Two colours
                            // with the same visible value can therefore still differ as strings.
                            strValue = System.Drawing.ColorTranslator.ToHtml(txtTmp.Color).ToString();
                            break;
                        case "UsedAlternateBackColor":
                            strValue = txtTmp.UsedAlternateBackColor.ToString();
                            break;
                        case "FirstColor":
                            strValue = System.Drawing.ColorTranslator.ToHtml(txtTmp.FirstColor).ToString();
                            break;
                        case "SecondColor":
                            strValue = System.Drawing.ColorTranslator.ToHtml(txtTmp.SecondColor).ToString();
                            break;
                        case "Padding.Left":
                            strValue = txtTmp.Padding.Left.ToString();
                            break;
                        case "Padding.Right":
                            strValue = txtTmp.Padding.Right.ToString();
                            break;
                        case "Padding.Top":
                            strValue = txtTmp.Padding.Top.ToString();
                            break;
                        case "Padding.Bottom":
                            strValue = txtTmp.Padding.Bottom.ToString();
                            break;
                        case "TextAlign":
                            strValue = txtTmp.TextAlign.ToString();
                            break;
                        case "BorderStyle.Default":
                            strValue = txtTmp.BorderStyle.Default.ToString();
                            break;
                        case "BorderStyle.Left":
                            strValue = txtTmp.BorderStyle.Left.ToString();
                            break;
                        case "BorderStyle.Right":
                            strValue = txtTmp.BorderStyle.Right.ToString();
                            break;
                        case "BorderStyle.Top":
                            strValue = txtTmp.BorderStyle.Top.ToString();
                            break;
                        case "BorderStyle.Bottom":
                            strValue = txtTmp.BorderStyle.Bottom.ToString();
                            break;
                        case "BorderWidth.Default":
                            strValue = txtTmp.BorderWidth.Default.ToString();
                            break;
                        case "BorderWidth.Left":
                            strValue = txtTmp.BorderWidth.Left.ToString();
                            break;
                        case "BorderWidth.Right":
                            strValue = txtTmp.BorderWidth.Right.ToString();
                            break;
                        case "BorderWidth.Top":
                            strValue = txtTmp.BorderWidth.Top.ToString();
                            break;
                        case "BorderWidth.Bottom":
                            strValue = txtTmp.BorderWidth.Bottom.ToString();
                            break;
                        case "VerticalAlign":
                            strValue = txtTmp.VerticalAlign.ToString();
                            break;
                        case "GroupID":
                            strValue = txtTmp.GroupID.ToString();
                            break;
                        default:
                            break;
                    }

                    // Starts at index 1 because index 0 supplied the reference value. A single
                    // selected control skips the loop and returns its own value.
                    for (int i = 1; i < aSelectedControls.Count; i++)
                    {
                        ReportTextBox txtTmpAll = (ReportTextBox)aSelectedControls[i];



                        switch (attributeName)
                        {
                            case "PrintOnPage":
                                if (strValue.ToString() != txtTmpAll.PrintOnPage.ToString())
                                {
                                    // The default on a mismatch depends on the runtime type of the
                                    // differing control's value: an empty string for string values
                                    // and "0" for everything else.
                                    if (txtTmpAll.PrintOnPage.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "ShowOnGst":
                                if (strValue.ToString() != txtTmpAll.ShowOnGst.ToString())
                                {
                                    if (txtTmpAll.ShowOnGst.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "LocalGstItem":
                                if (strValue.ToString() != txtTmpAll.LocalGstItem.ToString())
                                {
                                    if (txtTmpAll.LocalGstItem.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Size.Height":
                                if (strValue.ToString() != txtTmpAll.Size.Height.ToString())
                                {
                                    if (txtTmpAll.Size.Height.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Size.Width":
                                if (strValue.ToString() != txtTmpAll.Size.Width.ToString())
                                {
                                    if (txtTmpAll.Size.Height.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontFamily":
                                if ((strValue.ToString() != txtTmpAll.Font.FontFamily.ToString()))
                                {
                                    if (txtTmpAll.Font.FontFamily.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.FontSize":
                                if ((strValue.ToString() != txtTmpAll.Font.FontSize.ToString()))
                                {
                                    if (txtTmpAll.Font.FontSize.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;

                            case "Font.FontStyle":
                                if ((strValue.ToString() != txtTmpAll.Font.FontStyle.ToString()))
                                {
                                    if (txtTmpAll.Font.FontStyle.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Font.TextDecoration":
                                if ((strValue.ToString() != txtTmpAll.Font.TextDecoration.ToString()))
                                {
                                    if (txtTmpAll.Font.TextDecoration.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;

                            case "Font.FontWeight":
                                if ((strValue.ToString() != txtTmpAll.Font.FontWeight.ToString()))
                                {
                                    if (txtTmpAll.Font.FontWeight.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;

                            case "Color":
                                // A colour mismatch returns Black's HTML form instead of an empty
                                // value, so the caller's FromHtml always gets a colour string.
                                if ((strValue.ToString() != System.Drawing.ColorTranslator.ToHtml(txtTmpAll.Color).ToString()))
                                {
                                    return System.Drawing.ColorTranslator.ToHtml(Color.Black).ToString();
                                }

                                break;
                            case "UsedAlternateBackColor":
                                // For the bool property the non-string default is "False", which
                                // keeps Convert.ToBoolean in the caller working.
                                if ((strValue.ToString() != txtTmpAll.UsedAlternateBackColor.ToString()))
                                {
                                    if (txtTmpAll.UsedAlternateBackColor.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "False";
                                }

                                break;
                            case "FirstColor":
                                // Differing alternate colours fall back to White's HTML form,
                                // which FromHtml parses back in the caller.
                                if ((strValue.ToString() != System.Drawing.ColorTranslator.ToHtml(txtTmpAll.FirstColor).ToString()))
                                    return System.Drawing.ColorTranslator.ToHtml(Color.White).ToString();

                                break;
                            case "SecondColor":
                                if ((strValue.ToString() != System.Drawing.ColorTranslator.ToHtml(txtTmpAll.SecondColor).ToString()))
                                    return System.Drawing.ColorTranslator.ToHtml(Color.White).ToString();

                                break;
                            case "Padding.Left":
                                if ((strValue.ToString() != txtTmpAll.Padding.Left.ToString()))
                                {
                                    if (txtTmpAll.Padding.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Right":
                                if ((strValue.ToString() != txtTmpAll.Padding.Right.ToString()))
                                {
                                    if (txtTmpAll.Padding.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Top":
                                if ((strValue.ToString() != txtTmpAll.Padding.Top.ToString()))
                                {
                                    if (txtTmpAll.Padding.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "Padding.Bottom":
                                if ((strValue.ToString() != txtTmpAll.Padding.Bottom.ToString()))
                                {
                                    if (txtTmpAll.Padding.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;

                            case "TextAlign":
                                if ((strValue.ToString() != txtTmpAll.TextAlign.ToString()))
                                {
                                    if (txtTmpAll.TextAlign.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Default":
                                if ((strValue.ToString() != txtTmpAll.BorderStyle.Default.ToString()))
                                {
                                    if (txtTmpAll.BorderStyle.Default.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Left":
                                if ((strValue.ToString() != txtTmpAll.BorderStyle.Left.ToString()))
                                {
                                    if (txtTmpAll.BorderStyle.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Right":
                                if ((strValue.ToString() != txtTmpAll.BorderStyle.Right.ToString()))
                                {
                                    if (txtTmpAll.BorderStyle.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Top":
                                if ((strValue.ToString() != txtTmpAll.BorderStyle.Top.ToString()))
                                {
                                    if (txtTmpAll.BorderStyle.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderStyle.Bottom":
                                if ((strValue.ToString() != txtTmpAll.BorderStyle.Bottom.ToString()))
                                {
                                    if (txtTmpAll.BorderStyle.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Default":
                                if ((strValue.ToString() != txtTmpAll.BorderWidth.Default.ToString()))
                                {
                                    if (txtTmpAll.BorderWidth.Default.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Left":
                                if ((strValue.ToString() != txtTmpAll.BorderWidth.Left.ToString()))
                                {
                                    if (txtTmpAll.BorderWidth.Left.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Right":
                                if ((strValue.ToString() != txtTmpAll.BorderWidth.Right.ToString()))
                                {
                                    if (txtTmpAll.BorderWidth.Right.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Top":
                                if ((strValue.ToString() != txtTmpAll.BorderWidth.Top.ToString()))
                                {
                                    if (txtTmpAll.BorderWidth.Top.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "BorderWidth.Bottom":
                                if ((strValue.ToString() != txtTmpAll.BorderWidth.Bottom.ToString()))
                                {
                                    if (txtTmpAll.BorderWidth.Bottom.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "VerticalAlign":
                                if ((strValue.ToString() != txtTmpAll.VerticalAlign.ToString()))
                                {
                                    if (txtTmpAll.VerticalAlign.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            case "GroupID":
                                if ((strValue.ToString() != txtTmpAll.GroupID.ToString()))
                                {
                                    if (txtTmpAll.GroupID.GetType() == typeof(string))
                                        return string.Empty;
                                    else
                                        return "0";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Reached when every control matched, or when no comparison was possible, in which
            // case the empty initial value is returned.
            return strValue;
        }

        /// <summary>
        /// Builds a combined grid-cell object for the property grid. The ReportDataGridViewTextBox
        /// stored in each selected cell's Tag is collected, in SelectedCells order, and each field
        /// is then resolved by GetValueForMultiSelectGridTextBox. Unlike the text-box path, it also
        /// sets Size and HideOnZeroAmount and does not check the kinds of the selected items.
        /// </summary>
        private void SetGridMultiSelectProperty()
        {
            ReportMultiDataGridViewTextBox controlMulti = new ReportMultiDataGridViewTextBox();
            List<ReportDataGridViewTextBox> aSelectedControls = new List<ReportDataGridViewTextBox>();
            // Each selected cell is cast to DataGridViewTextBoxCell by the foreach, and its Tag is
            // cast to ReportDataGridViewTextBox. Any other cell type, or a Tag of another type,
            // makes the cast throw. A Tag with no object adds null to the list.
            foreach (DataGridViewTextBoxCell cell in dgvView.SelectedCells)
            {
                ReportDataGridViewTextBox cellTxt = (ReportDataGridViewTextBox)dgvView[cell.ColumnIndex, cell.RowIndex].Tag;
                aSelectedControls.Add(cellTxt);
            }

            controlMulti.PrintOnPage = GetValueForMultiSelectGridTextBox(aSelectedControls, "PrintOnPage");
            controlMulti.ShowOnGst = GetValueForMultiSelectGridTextBox(aSelectedControls, "ShowOnGst");
            controlMulti.LocalGstItem = GetValueForMultiSelectGridTextBox(aSelectedControls, "LocalGstItem");
            // Sizes come back as strings and are converted to decimals with ToDecimal.
            controlMulti.Size.Height = GetValueForMultiSelectGridTextBox(aSelectedControls, "Size.Height").ToDecimal();
            controlMulti.Size.Width = GetValueForMultiSelectGridTextBox(aSelectedControls, "Size.Width").ToDecimal(); ;
            controlMulti.Font.FontFamily = GetValueForMultiSelectGridTextBox(aSelectedControls, "Font.FontFamily");
            controlMulti.Font.FontSize = GetValueForMultiSelectGridTextBox(aSelectedControls, "Font.FontSize").ToDecimal();
            controlMulti.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), GetValueForMultiSelectGridTextBox(aSelectedControls, "Font.FontWeight"));
            controlMulti.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), GetValueForMultiSelectGridTextBox(aSelectedControls, "Font.FontStyle"));
            controlMulti.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), GetValueForMultiSelectGridTextBox(aSelectedControls, "Font.TextDecoration"));


            // An empty result falls back to Black, the same way as in the text-box path.
            string strColor = GetValueForMultiSelectGridTextBox(aSelectedControls, "Color");

            if (strColor != "")
                controlMulti.Color = System.Drawing.ColorTranslator.FromHtml(strColor);
            else
                controlMulti.Color = Color.Black;


            controlMulti.UsedAlternateBackColor = Convert.ToBoolean(GetValueForMultiSelectGridTextBox(aSelectedControls, "UsedAlternateBackColor"));
            controlMulti.FirstColor = System.Drawing.ColorTranslator.FromHtml(GetValueForMultiSelectGridTextBox(aSelectedControls, "FirstColor"));
            controlMulti.SecondColor = System.Drawing.ColorTranslator.FromHtml(GetValueForMultiSelectGridTextBox(aSelectedControls, "SecondColor"));
            controlMulti.Padding.Left = Convert.ToDecimal(GetValueForMultiSelectGridTextBox(aSelectedControls, "Padding.Left"));
            controlMulti.Padding.Right = Convert.ToDecimal(GetValueForMultiSelectGridTextBox(aSelectedControls, "Padding.Right"));
            controlMulti.Padding.Top = Convert.ToDecimal(GetValueForMultiSelectGridTextBox(aSelectedControls, "Padding.Top"));
            controlMulti.Padding.Bottom = Convert.ToDecimal(GetValueForMultiSelectGridTextBox(aSelectedControls, "Padding.Bottom"));
            controlMulti.TextAlign = GetValueForMultiSelectGridTextBox(aSelectedControls, "TextAlign");
            controlMulti.HideOnZeroAmount = GetValueForMultiSelectGridTextBox(aSelectedControls, "HideOnZeroAmount");
            controlMulti.BorderStyle.Default = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderStyle.Default");
            controlMulti.BorderStyle.Left = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderStyle.Left");
            controlMulti.BorderStyle.Right = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderStyle.Right");
            controlMulti.BorderStyle.Top = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderStyle.Top");
            controlMulti.BorderStyle.Bottom = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderStyle.Bottom");

            controlMulti.BorderWidth.Default = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderWidth.Default");
            controlMulti.BorderWidth.Left = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderWidth.Left");
            controlMulti.BorderWidth.Right = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderWidth.Right");
            controlMulti.BorderWidth.Top = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderWidth.Top");
            controlMulti.BorderWidth.Bottom = GetValueForMultiSelectGridTextBox(aSelectedControls, "BorderWidth.Bottom");

            // The string from GetValueForMultiSelectGridTextBox goes to Enum.Parse, which needs a
            // member name or numeric string and throws on an empty one.
            controlMulti.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), GetValueForMultiSelectGridTextBox(aSelectedControls, "VerticalAlign"));

            // Replaces whatever the grid showed with this combined object, built from every
            // selected cell at once.
            propGrid.SelectedObject = controlMulti;
        }
    }
}
