/*
 * Handles the report designer's mouse and tree interaction: selecting report controls, showing one
 * shared context menu with items enabled to suit the selection, dragging field nodes out of the
 * field tree, and resizing through grab handles. timer1_Tick hit-tests the pointer against eight
 * 7-pixel handle zones around mSelectedControl and records the result in direction and in the
 * parent's cursor. pnlMaster_MouseDown reads that cursor to choose between starting a resize and
 * starting a rubber-band selection. pnlMaster_MouseUp then either records a finished move or
 * resize as undo entries, using the start location and size captured on mouse-down, or collects
 * the controls under mSelectedRectangle into mSelectedControls. DrawControlBorder paints the
 * dotted border and handles straight onto the parent with CreateGraphics, so any repaint erases
 * them and they are redrawn after selection changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Event declaration

        /// <summary>
        /// Clicking a line puts it in the property grid, makes its parent the active panel and
        /// expands that panel's entry in the control list, then redraws the selection border. The
        /// border is drawn from the existing mSelectedControls and mSelectedControl, which this
        /// handler does not change.
        /// </summary>
        private void l_ReportLine_Click(object sender, EventArgs e)
        {
            propGrid.SelectedObject = (ReportLine)sender;

            if (((ReportLine)sender).Parent != null)
            {
                ActivePanel = ((ReportLine)sender).Parent;
                ExpandControlList(((ReportLine)sender).Parent.Name);
            }

            DrawControlBorder(mSelectedControls, mSelectedControl);
        }

        /// <summary>
        /// Parses sMeta as a whole XML document and returns every element named sName anywhere in
        /// it, in document order. Malformed markup makes LoadXml throw XmlException, and a name
        /// that does not occur yields an empty list rather than null.
        /// </summary>
        private XmlNodeList getControlNodeList(string sMeta, string sName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sMeta);
            return xmlDoc.GetElementsByTagName(sName);
        }

        /// <summary>
        /// Double-clicking an image opens the value editor on its current value. Only an OK result
        /// writes the edited value back and flags that the preview needs rebuilding; cancelling
        /// leaves the image untouched.
        /// </summary>
        private void l_ReportImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ReportImage rep = (ReportImage)sender;
            JALRABEX.Utility.frmValueEditor frmVE = new JALRABEX.Utility.frmValueEditor(rep.Value);
            frmVE.IsNewLayout = true;
            frmVE.Value = rep.Value;
            if (frmVE.ShowDialog() == DialogResult.OK)
            {
                rep.Value = frmVE.Value;
                this.mIsNeedPreview = true;
            }
        }

        /// <summary>
        /// Shows the shared context menu at the pointer, either for the selected control or for the
        /// active panel, after CheckContextMenu has set which items are usable.
        /// </summary>
        public void ShowContextMenu(ContextShowItem aContextShowItem)
        {
            if (aContextShowItem == ContextShowItem.Control)
            {
                if (mSelectedControl != null && !(mSelectedControl.IsDisposed))
                {
                    // The pointer is converted into the selected control's own coordinates so the
                    // tests below can tell whether it lies over the control.
                    Point pnt = mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

                    // For a line only the right and bottom limits are tested, so a point at or
                    // before its origin still opens the menu. Other controls need the pointer
                    // strictly inside, with X from 1 to Width-1 and Y from 1 to Height-1.
                    if (mSelectedControl.GetType() == typeof(ReportLine))
                    {
                        if ((pnt.X < mSelectedControl.Width) && (pnt.Y < mSelectedControl.Height))
                        {
                            CheckContextMenu(aContextShowItem);
                            mControlContextMenu.Show(mSelectedControl, mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                        }
                    }
                    else
                    {
                        if ((pnt.X < mSelectedControl.Width) && (pnt.Y < mSelectedControl.Height) && (pnt.X > 0 ) && (pnt.Y > 0))
                        {
                            CheckContextMenu(aContextShowItem);
                            mControlContextMenu.Show(mSelectedControl, mSelectedControl.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                        }
                    }
                }
            }
            else if (aContextShowItem == ContextShowItem.Panel)
            {
                // The panel menu is shown on ActivePanel, so whichever handler last set it decides
                // where the menu appears.
                CheckContextMenu(aContextShowItem);
                mControlContextMenu.Show(ActivePanel, ActivePanel.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
            }
        }

        /// <summary>
        /// Resets the menu to all enabled, then turns items off in three independent passes; no
        /// later pass re-enables what an earlier one disabled, so the rules add up. Items are
        /// looked up by name, so the menu must contain entries with each of these keys.
        /// </summary>
        public void CheckContextMenu(ContextShowItem aContextShowItem)
        {
            // Only ToolStripMenuItem entries are re-enabled; separators and other item kinds are
            // skipped.
            foreach (var item in mControlContextMenu.Items)
            {
                if (item.GetType() == typeof(ToolStripMenuItem))
                    ((ToolStripMenuItem)(item)).Enabled = true;
            }

            // Paste is disabled when mTempSelectedControls is empty.
            if (mTempSelectedControls.Count < 1)
            {
                if (mControlContextMenu != null)
                    mControlContextMenu.Items["Paste"].Enabled = false;
            }

            // Alignment, equal spacing, same size and grouping act across several controls, so
            // with one or none selected they are disabled. Example: one selected control leaves
            // Copy and Delete on but LeftAlign off.
            if (mSelectedControls.Count <= 1)
            {
                if (mControlContextMenu != null)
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

            // A panel menu has no control to act on, so control-only commands are disabled as
            // well; Paste keeps whatever state the first pass gave it.
            if (aContextShowItem == ContextShowItem.Panel)
            {
                if (mControlContextMenu != null)
                {
                    mControlContextMenu.Items["Copy"].Enabled = false;
                    mControlContextMenu.Items["Delete"].Enabled = false;
                    mControlContextMenu.Items["AlignToLeftEdge"].Enabled = false;
                    mControlContextMenu.Items["AlignToRightEdge"].Enabled = false;
                }
            }
        }


        #region trvFields Events

        /// <summary>
        /// Right-clicking a node selects it first so the menu's commands apply to that node. Nodes
        /// whose text is Header or Footer get the panel menu and every other node gets the control
        /// menu. A click on empty space selects nothing and shows no menu.
        /// </summary>
        private void trvControlList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode tn = trvControlList.GetNodeAt(e.X, e.Y);
                trvControlList.SelectedNode = tn;

                if (tn != null)
                {
                    if (tn.Text != "Header" && tn.Text != "Footer")
                    {
                        CheckContextMenu(ContextShowItem.Control);
                        mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (tn.Text == "Header")
                    {
                        CheckContextMenu(ContextShowItem.Panel);
                        mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (tn.Text == "Footer")
                    {
                        CheckContextMenu(ContextShowItem.Panel);
                        mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (tn.Text == "SOAHeader")
                    {
                        CheckContextMenu(ContextShowItem.Panel);
                        mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Swallows every key in the control list and hands focus back to the selected report
        /// control, so keys do not move the tree selection and later keystrokes reach the control.
        /// </summary>
        private void trvControlList_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (mSelectedControl != null)
                mSelectedControl.Select();
        }

        #region Tree Events

        /// <summary>
        /// When the name checks pass, the node under the pointer is selected and becomes the
        /// pending drag source that trvFields_MouseMove reads. Otherwise the pending source is
        /// cleared so no drag can start; a click on empty space also leaves mSelectedNode null.
        /// </summary>
        private void trvFields_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tvw = ((TreeView)sender);
            if (tvw.Name != "trTools" && trvFields.Name != "trTemplates" && trvFields.Name != "trHeaderTemplates" && trvFields.Name != "trFooterTemplates")
            {
                mSelectedNode = tvw.GetNodeAt(e.X, e.Y);
                tvw.SelectedNode = mSelectedNode;
            }
            else
                mSelectedNode = null;
        }

        /// <summary>
        /// A drag starts only while the left button is held over a pending node whose text is not
        /// one of the listed labels. The TreeNode itself is the drag data with a Copy effect, so
        /// the drop side receives a TreeNode and the tree keeps its node.
        /// </summary>
        private void trvFields_MouseMove(object sender, MouseEventArgs e)
        {
            if (mSelectedNode != null && e.Button == MouseButtons.Left)
            {
                if (mSelectedNode.Text != "Tools" && mSelectedNode.Text != "Footer" && mSelectedNode.Text != "Templates" && mSelectedNode.Text != "trHeaderTemplates" && mSelectedNode.Text != "trFooterTemplates")
                    trvFields.DoDragDrop(mSelectedNode, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// A right click is ignored here; any other button toggles the clicked node between
        /// expanded and collapsed.
        /// </summary>
        private void trvFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
            else
            {
                if (e.Node.IsExpanded)
                    e.Node.Collapse();
                else
                    e.Node.Expand();
            }
        }

        #endregion Tree Events

        #region Resize control

        /// <summary>
        /// Hit-tests the pointer against the eight handle zones around mSelectedControl, stores the
        /// result in direction and sets the matching resize cursor on the parent. Points are in the
        /// parent's client coordinates, the same space as Location. Tests run in a fixed order and
        /// the first match wins, so where zones of a small control overlap the earlier direction is
        /// chosen. A disposed control argument makes the tick do nothing.
        /// </summary>
        private void timer1_Tick(Control control, EventArgs e)
        {
            if (!(control.IsDisposed))
            {
                Point point;
                if (mSelectedControl != null && mSelectedControl.Parent != null)
                {
                    point = mSelectedControl.Parent.PointToClient(Control.MousePosition);

                    // NW zone is the square from (X-7, Y-7) to (X, Y) inclusive, covering the 7x7
                    // handle DrawControlBorder draws there. Lines have no corner handles, so every
                    // corner test excludes ReportLine.
                    if (point.X >= mSelectedControl.Location.X - 7 && point.X <= mSelectedControl.Location.X && point.Y >= mSelectedControl.Location.Y - 7 && point.Y <= mSelectedControl.Location.Y &&  mSelectedControl.GetType() != typeof(ReportLine))
                    {
                        direction = Direction.NW;
                        mSelectedControl.Parent.Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        if (point.X >= mSelectedControl.Location.X + mSelectedControl.Width && point.X <= mSelectedControl.Location.X + mSelectedControl.Width + 7 && point.Y >= mSelectedControl.Location.Y + mSelectedControl.Height && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height + 7 && mSelectedControl.GetType() != typeof(ReportLine))
                        {
                            direction = Direction.SE;
                            mSelectedControl.Parent.Cursor = Cursors.SizeNWSE;
                        }
                        else
                        {
                            // N zone: within 3 pixels either side of the horizontal centre and up
                            // to 7 pixels above the top. Example: Location (100, 50) and Width 40
                            // give x 117 to 123 and y 43 to 50; Width/2 is integer division, so
                            // Width 41 gives the same range.
                            if (point.X >= mSelectedControl.Location.X + mSelectedControl.Width / 2 - 3 && point.X <= mSelectedControl.Location.X + mSelectedControl.Width / 2 + 3 && point.Y >= mSelectedControl.Location.Y - 7 && point.Y <= mSelectedControl.Location.Y)
                            {
                                // A line one pixel high has no top or bottom handle. This empty
                                // branch leaves direction and the cursor as an earlier tick left
                                // them.
                                if (mSelectedControl.GetType() == typeof(ReportLine) && mSelectedControl.Height == 1)
                                {
                                }
                                else
                                {
                                    direction = Direction.N;
                                    mSelectedControl.Parent.Cursor = Cursors.SizeNS;
                                }
                            }
                            else
                            {
                                if (point.X >= mSelectedControl.Location.X + mSelectedControl.Width / 2 - 3 && point.X <= mSelectedControl.Location.X + mSelectedControl.Width / 2 + 3 && point.Y >= mSelectedControl.Location.Y + mSelectedControl.Height && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height + 7)
                                {
                                    if (mSelectedControl.GetType() == typeof(ReportLine) && mSelectedControl.Height == 1)
                                    {
                                    }
                                    else
                                    {
                                        direction = Direction.S;
                                        mSelectedControl.Parent.Cursor = Cursors.SizeNS;
                                    }
                                }
                                else
                                {
                                    // W zone: up to 7 pixels left of the control and within 3
                                    // pixels of its vertical middle. A line one pixel wide has no
                                    // side handles.
                                    if (point.X >= mSelectedControl.Location.X - 7 && point.X <= mSelectedControl.Location.X && point.Y >= mSelectedControl.Location.Y + mSelectedControl.Height / 2 - 3 && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height / 2 + 3)
                                    {
                                        if (mSelectedControl.GetType() == typeof(ReportLine) && mSelectedControl.Width == 1)
                                        {
                                        }
                                        else
                                        {
                                            direction = Direction.W;
                                            mSelectedControl.Parent.Cursor = Cursors.SizeWE;
                                        }
                                    }
                                    else
                                    {
                                        if (point.X >= mSelectedControl.Location.X + mSelectedControl.Width && point.X <= mSelectedControl.Location.X + mSelectedControl.Width + 7 && point.Y >= mSelectedControl.Location.Y + mSelectedControl.Height / 2 - 3 && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height / 2 + 3)
                                        {
                                            if (mSelectedControl.GetType() == typeof(ReportLine) && mSelectedControl.Width == 1)
                                            {
                                            }
                                            else
                                            {
                                                direction = Direction.E;
                                                mSelectedControl.Parent.Cursor = Cursors.SizeWE;
                                            }
                                        }
                                        else
                                        {
                                            if (point.X >= mSelectedControl.Location.X + mSelectedControl.Width && point.X <= mSelectedControl.Location.X + mSelectedControl.Width + 7 && point.Y >= mSelectedControl.Location.Y - 7 && point.Y <= mSelectedControl.Location.Y &&  mSelectedControl.GetType() != typeof(ReportLine))
                                            {
                                                direction = Direction.NE;
                                                mSelectedControl.Parent.Cursor = Cursors.SizeNESW;
                                            }
                                            else
                                            {
                                                // The SW test is wider than the other corners,
                                                // spanning 7 pixels on both sides of the left edge
                                                // and of the bottom edge. W and S are tested
                                                // earlier, so they win where they overlap this area.
                                                if (point.X >= mSelectedControl.Location.X - 7 && point.X <= mSelectedControl.Location.X + 7 && point.Y >= mSelectedControl.Location.Y + mSelectedControl.Height - 7 && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height + 7 &&  mSelectedControl.GetType() != typeof(ReportLine))
                                                {
                                                    direction = Direction.SW;
                                                    mSelectedControl.Parent.Cursor = Cursors.SizeNESW;
                                                }
                                                else
                                                {
                                                    // Inside this rectangle, which covers most of the
                                                    // control shifted 7 pixels up and left, direction is
                                                    // cleared but the cursor is left as it was; only
                                                    // outside it is the cursor reset to Default.
                                                    // Example: Location (100, 50) and Size 40x20 give x
                                                    // 93 to 133 and y 43 to 63.
                                                    if (point.X >= mSelectedControl.Location.X - 7 && point.X <= mSelectedControl.Location.X + mSelectedControl.Width - 7 && point.Y >= mSelectedControl.Location.Y - 7 && point.Y <= mSelectedControl.Location.Y + mSelectedControl.Height - 7)
                                                        direction = Direction.None;
                                                    else
                                                    {
                                                        mSelectedControl.Parent.Cursor = Cursors.Default;
                                                        direction = Direction.None;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no parented selection there is nothing to resize, so direction is
                    // cleared.
                    direction = Direction.None;
                    if (mSelectedControl != null && mSelectedControl.Parent != null)
                        mSelectedControl.Parent.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Paints a dotted border and grab handles around every control in sender onto aControl's
        /// parent, drawn as primary handles for aControl and as secondary handles for the others.
        /// Nothing happens when aControl is null or disposed. The drawing uses CreateGraphics
        /// rather than a Paint handler, so it is not kept and the next repaint of the parent erases
        /// it. Each item's Location is used as a coordinate on aControl's parent, so the list is
        /// expected to hold controls on that same parent.
        /// </summary>
        public void DrawControlBorder(List<Control> sender, Control aControl)
        {
            if(aControl != null)
            {
                if (!(aControl.IsDisposed))
                {
                    foreach (Control item in sender)
                    {
                        // The border starts 3 pixels above and left of the control and ends 4
                        // pixels below and right of it. Example: Location (10, 10) and Size 50x20
                        // give a rectangle at (7, 7) sized 57x27, reaching x 64 and y 34.
                        Rectangle BorderRect = new Rectangle(new Point(item.Location.X - 3, item.Location.Y - 3), new Size(item.Size.Width + 7, item.Size.Height + 7));
                        // Each handle is a 7x7 square just outside the control. Corner handles sit
                        // beyond both edges, and edge handles are centred on the edge's midpoint
                        // through Width/2-3 or Height/2-3. These are the squares timer1_Tick
                        // hit-tests.
                        Rectangle NWDotRect = new Rectangle(new Point(item.Location.X - 7, item.Location.Y - 7), new Size(7, 7));
                        Rectangle NDotRect = new Rectangle(new Point(item.Location.X + item.Width / 2 - 3, item.Location.Y - 7), new Size(7, 7));
                        Rectangle NEDotRect = new Rectangle(new Point(item.Location.X + item.Width, item.Location.Y - 7), new Size(7, 7));
                        Rectangle WDotRect = new Rectangle(new Point(item.Location.X - 7, item.Location.Y + item.Height / 2 - 3), new Size(7, 7));
                        Rectangle EDotRect = new Rectangle(new Point(item.Location.X + item.Width, item.Location.Y + item.Height / 2 - 3), new Size(7, 7));
                        Rectangle SWDotRect = new Rectangle(new Point(item.Location.X - 7, item.Location.Y + item.Height), new Size(7, 7));
                        Rectangle SDotRect = new Rectangle(new Point(item.Location.X + item.Width / 2 - 3, item.Location.Y + item.Height), new Size(7, 7));
                        Rectangle SEDotRect = new Rectangle(new Point(item.Location.X + item.Width, item.Location.Y + item.Height), new Size(7, 7));

                        if (aControl != null)
                        {
                            if (aControl == item)
                            {
                                Graphics g1 = aControl.Parent.CreateGraphics();
                                ControlPaint.DrawBorder(g1, BorderRect, Color.Gray,
                                ButtonBorderStyle.Dotted);
                                // A ReportLine gets no corner handles. It loses the top and bottom
                                // handles when it is one pixel high and the side handles when it
                                // is one pixel wide, matching the zones timer1_Tick skips.
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(g1, NWDotRect, true, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                                    ControlPaint.DrawGrabHandle(g1, NDotRect, true, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(g1, NEDotRect, true, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                                    ControlPaint.DrawGrabHandle(g1, WDotRect, true, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                                    ControlPaint.DrawGrabHandle(g1, EDotRect, true, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(g1, SWDotRect, true, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                                    ControlPaint.DrawGrabHandle(g1, SDotRect, true, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(g1, SEDotRect, true, true);
                                g1.Dispose();
                            }
                            else
                            {
                                // Other selected controls get the same border and handles drawn
                                // with primary set to false, so aControl stands out among the
                                // selection.
                                Graphics cg1 = aControl.Parent.CreateGraphics();
                                ControlPaint.DrawBorder(cg1, BorderRect, Color.Gray, ButtonBorderStyle.Dotted);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(cg1, NWDotRect, false, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                                    ControlPaint.DrawGrabHandle(cg1, NDotRect, false, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(cg1, NEDotRect, false, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                                    ControlPaint.DrawGrabHandle(cg1, WDotRect, false, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Width == 1))
                                    ControlPaint.DrawGrabHandle(cg1, EDotRect, false, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(cg1, SWDotRect, false, true);
                                if (!(aControl.GetType() == typeof(ReportLine) && aControl.Height == 1))
                                    ControlPaint.DrawGrabHandle(cg1, SDotRect, false, true);
                                if (aControl.GetType() != typeof(ReportLine))
                                    ControlPaint.DrawGrabHandle(cg1, SEDotRect, false, true);
                                cg1.Dispose();
                            }

                        }
                        else
                        {
                            Graphics cg1 = item.Parent.CreateGraphics();
                            ControlPaint.DrawBorder(cg1, BorderRect, Color.Gray,
                            ButtonBorderStyle.Dotted);
                            ControlPaint.DrawGrabHandle(cg1, NWDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, NDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, NEDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, WDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, EDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, SWDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, SDotRect, true, true);
                            ControlPaint.DrawGrabHandle(cg1, SEDotRect, true, true);
                            cg1.Dispose();
                        }
                    }
                }
            }
        }

        #endregion Resize control

        /// <summary>
        /// Makes the clicked panel active. When the selected control sits on this panel, a left
        /// press snapshots its report location and size as new objects, so later changes to the
        /// control do not alter the base that mouse-up subtracts from.
        /// </summary>
        private void pnlMaster_MouseDown(object sender, MouseEventArgs e)
        {
            ActivePanel = ((Panel)sender);
            if (e.Button == MouseButtons.Left)
            {
                if (mSelectedControl != null && mSelectedControl.Parent == ActivePanel)
                {
                    LocationClass p = ((IReportControl)mSelectedControl).Location;
                    mStartPointMoving = new LocationClass(p.Left, p.Top);

                    SizeClass s = ((IReportControl)mSelectedControl).Size;
                    mStartSize = new SizeClass(s.Width, s.Height);
                }

                // When the panel cursor is Default, no resize cursor from timer1_Tick is showing,
                // so the press starts a rubber-band selection: the selection is emptied, the start
                // point is kept in panel coordinates and the property grid switches to the paper's
                // properties.
                if (((Panel)sender).Cursor == Cursors.Default)
                {
                    // A new list replaces the old one, so any code still holding the previous list
                    // keeps its old contents.
                    mSelectedControls = new List<Control>();
                    mSelectedControl = null;
                    mSelectedStartPoint = ((Panel)sender).PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                    BindPropertyGrid(PropertyTypeEnum.Paper);
                }

                // Repainting both panels wipes the borders and handles that DrawControlBorder drew
                // directly on them.
                pnlHeader.Invalidate();
                pnlFooter.Invalidate();
            }
            else if (e.Button == MouseButtons.Right)
                ShowContextMenu(ContextShowItem.Panel);
        }

        /// <summary>
        /// On release, either completes a move or resize of the selected control or completes a
        /// rubber-band selection. When the selected control sits on another panel neither branch
        /// runs. timer1 is restarted in every case so hit-testing resumes.
        /// </summary>
        private void pnlMaster_MouseUp(object sender, MouseEventArgs e)
        {
            if (mSelectedControl != null && mSelectedControl.Parent == ActivePanel)
            {
                BindPropertyGrid(PropertyTypeEnum.Control);
                DrawControlBorder(mSelectedControls, mSelectedControl);

                // An undo step is recorded only when mIsParentMouseMove is set; otherwise the undo
                // and redo stacks are left alone.
                if (mIsParentMouseMove)
                {
                    decimal iStartLeft = 0;
                    decimal iStartTop = 0;
                    decimal iStartWidth = 0;
                    decimal iStartHeight = 0;
                    LocationClass LastPoint = new LocationClass();
                    SizeClass LastSize = new SizeClass();
                    LastPoint = new LocationClass(((IReportControl)mSelectedControl).Location.Left, ((IReportControl)mSelectedControl).Location.Top);
                    LastSize = new SizeClass(((IReportControl)mSelectedControl).Size.Width, ((IReportControl)mSelectedControl).Size.Height);

                    // Deltas are end minus start. Example: start (10, 20) with size 100x30 and end
                    // (15, 20) with size 120x30 give a location delta of (5, 0) and a size delta
                    // of (20, 0).
                    iStartLeft = LastPoint.Left - mStartPointMoving.Left;
                    iStartTop = LastPoint.Top - mStartPointMoving.Top;
                    iStartWidth = LastSize.Width - mStartSize.Width;
                    iStartHeight = LastSize.Height - mStartSize.Height;

                    // The count of entries about to be inserted is pushed first, so one undo can
                    // take back the change for all selected controls together; a new action clears
                    // the redo stack. Every selected control receives the same delta, the one
                    // measured on mSelectedControl.
                    UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                    UnDoObject._RedocommandLevels.Clear();

                    foreach (Control item in mSelectedControls)
                        UnDoObject.InsertInUnDoRedoForResize(new LocationClass(iStartLeft, iStartTop), new SizeClass(iStartWidth, iStartHeight), item);
                    
                    // Resetting the flag and both snapshots keeps a later release from recording
                    // this change again.
                    mIsParentMouseMove = false;
                    mStartPointMoving = new LocationClass();
                    mStartSize = new SizeClass();
                }
            }
            else if (mSelectedControl == null)
            {
                // Every child whose bounds intersect mSelectedRectangle is considered. Only text
                // boxes, labels, lines and images are added, each once, while CheckAndSelectGroup
                // runs for every intersecting child whatever its type.
                for (int i = 0; i < ((Panel)sender).Controls.Count; i++)
                {
                    if (((Panel)sender).Controls[i].Bounds.IntersectsWith(mSelectedRectangle))
                    {
                        Type tt = ((Panel)sender).Controls[i].GetType();
                        if (tt == typeof(ReportTextBox) || tt == typeof(ReportLabel) || tt == typeof(ReportLine) || tt == typeof(ReportImage))
                        {
                            if (!mSelectedControls.Contains(((Panel)sender).Controls[i]))
                                mSelectedControls.Add(((Panel)sender).Controls[i]);
                        }
                        CheckAndSelectGroup(((Panel)sender).Controls[i]);
                    }
                }
                // Paints the panel's surface white, erasing anything drawn on it with
                // CreateGraphics, such as selection borders.
                using (Graphics g = ((Control)sender).CreateGraphics())
                {
                    g.Clear(Color.White);
                }
                // The selection rectangle is reset so a later release does not reuse it.
                mSelectedRectangle = new Rectangle(0, 0, 0, 0);
                if (mSelectedControls.Count > 0)
                {
                    // The first entry in the list becomes the primary control, shown in the
                    // property grid and drawn with primary handles.
                    mSelectedControl = mSelectedControls[0];
                    BindPropertyGrid(PropertyTypeEnum.Control);
                    DrawControlBorder(mSelectedControls, mSelectedControl);
                }
            }
            timer1.Start();
        }

        #endregion Event declaration

    }
}
