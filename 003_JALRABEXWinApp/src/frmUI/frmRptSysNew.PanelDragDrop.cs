/*
 * Builds and places the report designer's editable controls, keeps a multi-control selection
 * within its panel while dragging, and rebuilds the list of placed controls. PanelDragDrop turns a
 * dropped or double-clicked tree node into a text box, label, image or line on a band panel,
 * converting pixel positions to inches through mUnit and the paper's zoom factor. LoadControl
 * rebuilds the same control types from saved XML. Both paths wire the same shared mouse and key
 * handlers, register inserts with UnDoObject and refresh the control list through LoadControlList.
 * IsCanMoveOnX and IsCanMoveOnY work out how far the selection may move before MoveControl shifts
 * it.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        #region Methods

        /// <summary>
        /// Creates one report control on apnlHeader, choosing its type from the node's text or
        /// parent. Branches are tried in order (text box, label, image, line), so a node whose text
        /// contains both "Text" and "Label" becomes a text box, and a node matching none adds
        /// nothing.
        /// </summary>
        private void PanelDragDrop(TreeNode aNewNode, System.Windows.Forms.Panel apnlHeader, bool aIsDoubleClick)
        {
            // The paper panel's Tag holds the current PaperSize; its ZoomFactor scales every new
            // control and converts screen positions back to unzoomed inches.
            frmRptSysNew.PaperSize aPaperSize = (PaperSize)pnlPaper.Tag;
            // Any node under "Values" takes this first branch, so value fields always become text
            // boxes.
            if (aNewNode.Text.Contains("Text") || aNewNode.Parent.Text == "Values")
            {
                ReportTextBox newControl = new ReportTextBox();
                // With three ReportTextBox controls already under pnlPaper, 4 is passed to
                // CheckControlName as the sequence number for the new name.
                int controlCount = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportTextBox)).Count + 1;
                string CtrlName = this.CheckControlName(typeof(ReportTextBox), controlCount);

                newControl.Name = CtrlName;

                newControl.RatioFactor = aPaperSize.ZoomFactor;
                newControl.BackColor = System.Drawing.SystemColors.Control;
                newControl.Color = Color.Black;

                newControl.Cursor = Cursors.SizeAll;
                newControl.Padding = new PaddingClass(0, 0, 0, 0);

                // A field node such as "Amount" under "Values" gives the text "=Amount"; any other
                // text box starts with its own generated name as text.
                if (aNewNode.Parent.Text == "Values")
                    newControl.Text = "=" + aNewNode.Text;
                else
                    newControl.Text = newControl.Name;
                
                newControl.Multiline = true;

                apnlHeader.Controls.Add(newControl);

                // The cursor position is read at call time and mapped into the target panel's
                // client coordinates, so this must run while the pointer is still at the drop
                // point.
                Point pt = apnlHeader.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

                // A double-click centres the control in the panel (half panel size minus half
                // control size, in pixels, then converted to inches) and ignores the mouse. A drop
                // converts the cursor pixels to inches and divides by the zoom factor; with a zoom
                // of 2, a point that converts to 1.5 in is stored as 0.75 in.
                if (aIsDoubleClick)
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - newControl.Width / 2, UnitTypes.Px, UnitTypes.In).Value,
                                                            mUnit.UnitConvertTo(apnlHeader.Height / 2 - newControl.Height / 2, UnitTypes.Px, UnitTypes.In).Value);
                else
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(Convert.ToDecimal(pt.X.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor,
                                                            mUnit.UnitConvertTo(Convert.ToDecimal(pt.Y.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor);

                // Type-specific handlers cover click, resize, text, location and double-click; the
                // shared l_MasterControl_* handlers drive dragging and keyboard moves for every
                // control type.
                newControl.Click += new EventHandler(l_NewTextBox_Click);
                newControl.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                newControl.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                newControl.MouseDoubleClick += new MouseEventHandler(l_NewTextBox_MouseDoubleClick);
                newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                newControl.LocationChanged += new EventHandler(l_NewTextBox_LocationChanged);
                newControl.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);

                // Only the text box branch makes the new control the current selection and binds
                // it to its properties before showing it in the property grid.
                mSelectedControl = newControl;
                BindReportTextByProperty(newControl);
                propGrid.SelectedObject = newControl;
                propGrid.Refresh();
                List<Control> mControls = new List<Control>();
                // Records the insertion so it can be undone.
                UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                mControls.Add(newControl);

                // Rebuilds the control tree and expands the band that received the control.
                LoadControlList(apnlHeader.Name);

            }
            else if (aNewNode.Text.Contains("Label") || aNewNode.Parent.Text == "Values")
            {
                // Labels follow the same naming, text and placement rules as text boxes, without a
                // TextChanged or LocationChanged handler.
                ReportLabel newControl = new ReportLabel();

                int controlCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportLabel)).Count + 1;
                string CtrlName = this.CheckControlName(typeof(ReportLabel), controlCount);

                newControl.Name = CtrlName;

                newControl.RatioFactor = aPaperSize.ZoomFactor;
                newControl.BackColor = System.Drawing.SystemColors.Control;
                newControl.Color = Color.Black;
                if (aNewNode.Parent.Text == "Values")
                    newControl.Text = "=" + aNewNode.Text;
                else
                    newControl.Text = newControl.Name;
                newControl.Multiline = true;
                apnlHeader.Controls.Add(newControl);
                Point pt = apnlHeader.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                if (aIsDoubleClick)
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width/2 - newControl.Width/2, UnitTypes.Px, UnitTypes.In).Value,
                                                           mUnit.UnitConvertTo(apnlHeader.Height/2 - newControl.Height/2, UnitTypes.Px, UnitTypes.In).Value);
                else
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(Convert.ToDecimal(pt.X.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor,
                                                           mUnit.UnitConvertTo(Convert.ToDecimal(pt.Y.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor );

                // These settings run after placement and replace the font colour set earlier, so
                // new labels are dark blue while text boxes stay black.
                newControl.BackColor = System.Drawing.SystemColors.Control;
                newControl.Color = Color.DarkBlue;
                newControl.Click += new EventHandler(l_NewLable_Click);
                newControl.SizeChanged += new EventHandler(l_NewLable_SizeChanged);
                newControl.MouseDoubleClick += new MouseEventHandler(l_NewLable_MouseDoubleClick);

                newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                // The label is shown in the property grid but mSelectedControl is left unchanged.
                propGrid.SelectedObject = newControl;
                UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                List<Control> mControls = new List<Control>();
                mControls.Add(newControl);

                LoadControlList(apnlHeader.Name);
            }
            else if (aNewNode.Text.Contains("Image"))
            {
                // Image controls get a light yellow background and an image value chosen from a
                // modal editor.
                ReportImage newControl = new ReportImage();
                int controlCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportImage)).Count + 1;
                string CtrlName = this.CheckControlName(typeof(ReportImage), controlCount);

                newControl.Name = CtrlName;
                newControl.RatioFactor = aPaperSize.ZoomFactor;
                newControl.BackColor = Color.LightYellow;

                apnlHeader.Controls.Add(newControl);
                // Only a drop sets an explicit size (100 px high, nearly the width of pnlHeader)
                // and rounds the converted position to two decimals; a double-click keeps the
                // default size and centres the image.
                if (aIsDoubleClick)
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - newControl.Width / 2, UnitTypes.Px, UnitTypes.In).Value,
                                                            mUnit.UnitConvertTo(apnlHeader.Height / 2 - newControl.Height / 2, UnitTypes.Px, UnitTypes.In).Value);
                else
                {

                    newControl.Height = 100;
                    newControl.Width = pnlHeader.Width - 3;

                    Point pt = apnlHeader.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                    newControl.Location = new LocationClass(Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.X.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2),
                                                           Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.Y.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2));
                }

                newControl.Click += new EventHandler(l_PictureBox_Click);
                newControl.SizeChanged += new EventHandler(l_PictureBox_SizeChanged);
                newControl.LocationChanged += new EventHandler(l_PictureBox_LocationChanged);
                newControl.MouseDoubleClick += new MouseEventHandler(l_ReportImage_MouseDoubleClick);

                newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);

                newControl.BringToFront();

                // The global layout type is set before the editor opens, so the editor sees "SOA"
                // only when the image was placed on pnlSOAHeader and an empty string otherwise.
                if (apnlHeader.Name == "pnlSOAHeader")
                    GlobalEditorValue.gLayoutType = "SOA";
                else
                    GlobalEditorValue.gLayoutType = string.Empty;

                // The editor starts blank; if it is closed with anything other than OK, the image
                // keeps no value.
                using (frmValueEditor aFrm = new frmValueEditor(string.Empty))
                {
                    aFrm.Value = string.Empty;
                    if (aFrm.ShowDialog() == DialogResult.OK)
                    {
                        newControl.Value = aFrm.Value;
                    }
                }

                // Sizing is set after the value so the chosen image is fitted proportionally into
                // the control's bounds.
                newControl.Sizing = SizingEnum.FitProportional;
                propGrid.SelectedObject = newControl;
                UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                List<Control> mControls = new List<Control>();
                mControls.Add(newControl);
                LoadControlList(apnlHeader.Name);
            }
            else if (aNewNode.Text.Contains("Line"))
            {
                // Lines are positioned from their end point rather than from Width and Height.
                ReportLine newControl = new ReportLine();
                int controlCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportLine)).Count + 1;
                string CtrlName = this.CheckControlName(typeof(ReportLine), controlCount);

                newControl.Name = CtrlName;
                newControl.RatioFactor = aPaperSize.ZoomFactor;

                // This first placement uses the end point before the line's direction is set
                // below.
                if (aIsDoubleClick)
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - newControl.EndPoint.Horizontal / 2, UnitTypes.Px, UnitTypes.In).Value,
                                                           mUnit.UnitConvertTo(apnlHeader.Height / 2 - newControl.EndPoint.Vertical / 2, UnitTypes.Px, UnitTypes.In).Value);
                else
                {
                    Point pt = apnlHeader.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                    decimal left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.X.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2);
                    decimal top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.Y.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2);
                    newControl.Location = new LocationClass(left, top);
                }
                // "HorizontalLine" gives an end point of (10, 0) and "VerticalLine" (0, 10); any
                // other line node keeps the default end point.
                if (aNewNode.Text == "HorizontalLine")
                {
                    newControl.EndPoint.Horizontal = 10;
                    newControl.EndPoint.Vertical = 0;
                }
                else if (aNewNode.Text == "VerticalLine")
                {
                    newControl.EndPoint.Horizontal = 0;
                    newControl.EndPoint.Vertical = 10;
                }
                // Location is computed again once the line is on the panel and its end point is
                // set. The double-click case now converts the panel centre to inches and subtracts
                // half the end point, and a drop rewrites Left and Top on the existing Location
                // object.
                apnlHeader.Controls.Add(newControl);

                if (aIsDoubleClick)
                    newControl.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2, UnitTypes.Px, UnitTypes.In).Value - newControl.EndPoint.Horizontal / 2,
                                                    mUnit.UnitConvertTo(apnlHeader.Height / 2, UnitTypes.Px, UnitTypes.In).Value - newControl.EndPoint.Vertical / 2);
                else
                {
                    Point pt = apnlHeader.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                    newControl.Location.Left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.X.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2);
                    newControl.Location.Top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(pt.Y.ToString()), UnitTypes.Px, UnitTypes.In).Value / aPaperSize.ZoomFactor, 2);
                }

                // Lines have only click and size handlers of their own, plus the shared mouse and
                // key handlers.
                newControl.Click += new EventHandler(l_ReportLine_Click);
                newControl.SizeChanged += new EventHandler(l_ReportLine_SizeChanged);

                newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                
                propGrid.SelectedObject = newControl;
                propGrid.Refresh();
                List<Control> mControls = new List<Control>();
                UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                mControls.Add(newControl);
                LoadControlList(apnlHeader.Name);

            }
        }

        

        /// <summary>
        /// Shifts every control in mSelectedControls by the same pixel offset, which keeps the
        /// selection's relative layout; callers are expected to clamp the offset first with
        /// IsCanMoveOnX and IsCanMoveOnY.
        /// </summary>
        private void MoveControl(Control aControl, int aMovingX, int aMovingY)
        {
            foreach (Control cntrl in mSelectedControls)
            {
                cntrl.Location = new Point(cntrl.Location.X + aMovingX, cntrl.Location.Y + aMovingY);
            }
        }

        /// <summary>
        /// Returns true when moving mSelectedControl to nextPosition keeps the whole selection
        /// horizontally in range. On false, aMovingX holds the largest allowed offset, or 0 when
        /// the selection is empty.
        /// </summary>
        private bool IsCanMoveOnX(Point nextPosition, out int aMovingX)
        {
            // The offset is measured on the primary selected control and applied to the whole
            // group.
            int movingX = nextPosition.X - mSelectedControl.Location.X;
            aMovingX = 0;

            int leftmost = 0;
            Control leftmostControl = null;

            foreach (Control cntrl in mSelectedControls)
            {
                if (leftmostControl == null)
                {
                    leftmost = cntrl.Location.X;
                    leftmostControl = cntrl;
                    continue;
                }

                if (cntrl.Location.X < leftmost)
                {
                    leftmost = cntrl.Location.X;
                    leftmostControl = cntrl;
                }
            }

            // An empty mSelectedControls means no movement is allowed.
            if (leftmostControl == null)
                return false;

            // The leftmost control may go as far as X = -1. With it at X = 5 and a move of -10, 5
            // - 10 = -5 is out of range, so aMovingX becomes -1 - 5 = -6.
            if (leftmostControl.Location.X + movingX < -1)
            {
                aMovingX = (-1) - leftmostControl.Location.X;
                return false;
            }

            int rightmost = 0;
            Control rightmostControl = null;
            foreach (Control cntrl in mSelectedControls)
            {
                if (rightmostControl == null)
                {
                    rightmost = cntrl.Location.X;
                    rightmostControl = cntrl;
                    continue;
                }

                if (cntrl.Location.X > rightmost)
                {
                    rightmost = cntrl.Location.X;
                    rightmostControl = cntrl;
                }
            }

            // The rightmost control may hang up to half its width past the parent's right edge.
            // With X = 300, width 80, a move of 70 and Right = 400, 300 + 70 + 40 = 410 > 400, so
            // aMovingX becomes 400 - 40 - 300 = 60.
            if (rightmostControl.Location.X + movingX + (rightmostControl.Width / 2) > rightmostControl.Parent.Bounds.Right)
            {
                aMovingX = rightmostControl.Parent.Bounds.Right - (rightmostControl.Width / 2) - rightmostControl.Location.X;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Vertical counterpart of IsCanMoveOnX, using the topmost and bottommost selected controls
        /// and the same rules for an empty selection and the out offset.
        /// </summary>
        private bool IsCanMoveOnY(Point nextPosition, out int aMovingY)
        {
            int movingY = nextPosition.Y - mSelectedControl.Location.Y;
            aMovingY = 0;

            int topmost = 0;
            Control topmostControl = null;

            foreach (Control cntrl in mSelectedControls)
            {
                if (topmostControl == null)
                {
                    topmost = cntrl.Location.Y;
                    topmostControl = cntrl;
                    continue;
                }

                if (cntrl.Location.Y < topmost)
                {
                    topmost = cntrl.Location.Y;
                    topmostControl = cntrl;
                }
            }

            if (topmostControl == null)
                return false;

            // Unlike the horizontal check, the top limit is 0, so the topmost control at Y = 8
            // with a move of -20 gives aMovingY = -8.
            if (topmostControl.Location.Y + movingY < 0)
            {
                aMovingY = 0 - topmostControl.Location.Y;
                return false;
            }

            int bottommost = 0;
            Control bottommostControl = null;

            foreach (Control cntrl in mSelectedControls)
            {
                if (bottommostControl == null)
                {
                    bottommost = cntrl.Location.Y;
                    bottommostControl = cntrl;
                    continue;
                }

                if (cntrl.Location.Y > bottommost)
                {
                    bottommost = cntrl.Location.Y;
                    bottommostControl = cntrl;
                }
            }

            // The bottommost control may hang up to half its height past the parent's bottom. With
            // Y = 200, height 40, Bottom = 230 and a move of 20, 200 + 20 + 20 = 240 exceeds 230,
            // so aMovingY = 230 - 20 - 200 = 10.
            if (bottommostControl.Location.Y + movingY + (bottommostControl.Height / 2) > bottommostControl.Parent.Bounds.Bottom)
            {
                aMovingY = bottommostControl.Parent.Bounds.Bottom - (bottommostControl.Height / 2) - bottommostControl.Location.Y;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the highest GroupID among the direct children of pnlHeader and pnlFooter, or 0
        /// when none is positive.
        /// </summary>
        private int GetMaxControlGroupNumber()
        {
            int groupID = 0;
            // Every child of both panels must implement IReportControl; any other child makes the
            // cast throw InvalidCastException.
            foreach (Control cntrl in pnlHeader.Controls)
            {
                if (((IReportControl)cntrl).GroupID > groupID)
                    groupID = ((IReportControl)cntrl).GroupID;
            }
            foreach (Control cntrl in pnlFooter.Controls)
            {
                if (((IReportControl)cntrl).GroupID > groupID)
                    groupID = ((IReportControl)cntrl).GroupID;
            }
            return groupID;
        }

        /// <summary>
        /// Rebuilds report controls on pnlPanel from an XML layout: text boxes first, then images,
        /// then lines. aGridHeaderHeight is an output taken from reserved text box nodes, aGroupID
        /// fills in missing groups, and aIsTemplate renames the loaded controls and records them
        /// for undo.
        /// </summary>
        private void LoadControl(string xmlString, Panel pnlPanel, ref decimal aGridHeaderHeight, int aGroupID, bool aIsTemplate)
        {
            frmRptSysNew.PaperSize aPaperSize = (PaperSize)pnlPaper.Tag;

            // Default parameters are substituted before custom ones, and both run on the raw XML
            // text before any node is parsed.
            xmlString = this.ReplaceDefaultParametersFromXml(xmlString);
            xmlString = this.ReplaceCustomParametersFromXml(xmlString);

            int controlCount = 0;
            XmlNodeList controlNode = getControlNodeList(xmlString, "Textbox");
            foreach (XmlNode node in controlNode)
            {
                // Every Textbox node must carry a Name attribute. Names containing "SystemName" or
                // "txt_Title" create no control; they only supply the grid header height.
                if (!node.Attributes["Name"].Value.Contains("SystemName") && !node.Attributes["Name"].Value.Contains("txt_Title"))
                {
                    ReportTextBox newControl = new ReportTextBox();
                    newControl.Multiline = true;
                    newControl.RatioFactor = aPaperSize.ZoomFactor;
                    newControl.BackColor = System.Drawing.SystemColors.Control;
                    newControl.Color = Color.Black;
                    newControl.Cursor = Cursors.SizeAll;
                    pnlPanel.Controls.Add(newControl);
                    // The control is added and stacked before its XML properties are applied, so
                    // its handlers are already attached when convertXmlToProperty sets them.
                    pnlPanel.Controls.SetChildIndex(newControl, newControl.ZIndex);

                    newControl.Click += new EventHandler(l_NewTextBox_Click);
                    newControl.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                    newControl.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                    newControl.MouseDoubleClick += new MouseEventHandler(l_NewTextBox_MouseDoubleClick);
                    newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                    newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                    newControl.LocationChanged += new EventHandler(l_NewTextBox_LocationChanged);
                    newControl.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                    newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                    newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);

                    newControl.convertXmlToProperty(node);
                    // When loading a template, each control is renamed from the current count of
                    // that type on the paper so it does not keep the template's name, and each
                    // insert is counted for the undo level pushed at the end.
                    if (aIsTemplate)
                    {
                        int controlLblCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportTextBox)).Count + 1;
                        string CtrlName = this.CheckControlName(typeof(ReportTextBox), controlLblCount);

                        newControl.Name = CtrlName;
                        UnDoObject.InsertInUnDoRedoForInsert(newControl);
                        controlCount++;
                    }

                    // The non-short-circuit | evaluates both sides. A control keeps the group
                    // stored in the XML unless that group is 0 or this is a template load, in
                    // which case it joins aGroupID.
                    if (newControl.GroupID == 0 | aIsTemplate)
                        newControl.GroupID = aGroupID;

                    mSelectedControl = newControl;
                    this.BindReportTextByProperty(newControl);
                    propGrid.SelectedObject = newControl;
                }
                else
                {
                    // A reserved node's Height is parsed only when non-empty; when several such
                    // nodes exist, the last one wins.
                    if (node.Attributes["Height"].InnerText != string.Empty)
                        aGridHeaderHeight =JALRABEXConvert.ToDecimal( node.Attributes["Height"].InnerText);
                }

            }
            // Image nodes are not filtered by name, so every Image entry becomes a control.
            XmlNodeList imageControlNode = getControlNodeList(xmlString, "Image");
            foreach (XmlNode node in imageControlNode)
            {
                ReportImage newControl = new ReportImage();
                newControl.RatioFactor = aPaperSize.ZoomFactor;

                pnlPanel.Controls.Add(newControl);
                pnlPanel.Controls.SetChildIndex(newControl, newControl.ZIndex);
                // After being stacked by ZIndex, each image is sent behind the panel's other
                // controls so text and lines stay on top.
                newControl.SendToBack();
                newControl.Click += new EventHandler(l_PictureBox_Click);
                newControl.SizeChanged += new EventHandler(l_PictureBox_SizeChanged);
                newControl.LocationChanged += new EventHandler(l_PictureBox_LocationChanged);
                newControl.MouseDoubleClick += new MouseEventHandler(l_ReportImage_MouseDoubleClick);

                newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);

                newControl.convertXmlToProperty(node);
                if (aIsTemplate)
                {
                    int controlLblCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportImage)).Count + 1;
                    string CtrlName = this.CheckControlName(typeof(ReportImage), controlLblCount);

                    newControl.Name = CtrlName;
                    UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                    controlCount++;
                }

                if (newControl.GroupID == 0 | aIsTemplate)
                    newControl.GroupID = aGroupID;

                mSelectedControl = newControl;
                propGrid.SelectedObject = newControl;
            }
            XmlNodeList lineControlNode = getControlNodeList(xmlString, "Line");
            foreach (XmlNode node in lineControlNode)
            {
                // Lines whose Name contains "SystemName" are skipped; every Line node must carry a
                // Name attribute.
                if (!node.Attributes["Name"].Value.Contains("SystemName"))
                {
                    ReportLine newControl = new ReportLine();
                    newControl.RatioFactor = aPaperSize.ZoomFactor;

                    pnlPanel.Controls.Add(newControl);
                    pnlPanel.Controls.SetChildIndex(newControl, newControl.ZIndex);

                    newControl.Click += new EventHandler(l_ReportLine_Click);
                    newControl.SizeChanged += new EventHandler(l_ReportLine_SizeChanged);

                    newControl.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                    newControl.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                    newControl.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                    newControl.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);

                    newControl.convertXmlToProperty(node);
                    if (aIsTemplate)
                    {
                        int controlLblCount = GetAllControls(pnlPaper, new System.Collections.Generic.List<System.Windows.Forms.Control>(), typeof(ReportLine)).Count + 1;
                        string CtrlName = this.CheckControlName(typeof(ReportLine), controlLblCount);

                        newControl.Name = CtrlName;
                        UnDoObject.InsertInUnDoRedoForInsert(newControl, 1);
                        controlCount++;
                    }

                    if (newControl.GroupID == 0 | aIsTemplate)
                        newControl.GroupID = aGroupID;

                    mSelectedControl = newControl;
                    propGrid.SelectedObject = newControl;
                }
            }

            // For a template load, the number of controls inserted is pushed as one undo level, so
            // the controls can be undone together.
            if (aIsTemplate)
                UnDoObject._UndocommandLevels.Push(controlCount);
            // Redo history is cleared after every load, template or not.
            UnDoObject._RedocommandLevels.Clear();
        }


        /// <summary>
        /// Rebuilds trvControlList with a "Header" and a "Footer" node listing the names of the
        /// report controls directly inside pnlHeader and pnlFooter, then expands the band named by
        /// aParentName.
        /// </summary>
        private void LoadControlList(string aParentName)
        {
            // A disposed tree is replaced with a new TreeView before it is cleared and refilled.
            if (trvControlList.IsDisposed)
                trvControlList = new System.Windows.Forms.TreeView();

            trvControlList.Nodes.Clear();

            TreeNode nodHeader = new TreeNode("Header");
            List<string> controlNames = new List<string>();
            nodHeader.Name = "nodHeader";

            TreeNode nodFooter = new TreeNode("Footer");
            List<string> footerControlNames = new List<string>();
            nodFooter.Name = "nodFooter";

            // Only the four exact report control types are listed; the GetType comparison leaves
            // out derived types and other controls.
            foreach (Control cntrl in pnlHeader.Controls)
            {
                if (cntrl.GetType() == typeof(ReportTextBox) || cntrl.GetType() == typeof(ReportLabel)
                    || cntrl.GetType() == typeof(ReportLine) || cntrl.GetType() == typeof(ReportImage))
                    controlNames.Add(cntrl.Name);
            }
            foreach (Control cntrl in pnlFooter.Controls)
            {
                if (cntrl.GetType() == typeof(ReportTextBox) || cntrl.GetType() == typeof(ReportLabel)
                    || cntrl.GetType() == typeof(ReportLine) || cntrl.GetType() == typeof(ReportImage))
                    footerControlNames.Add(cntrl.Name);
            }

            // Names are sorted with the default string comparer, so "ReportTextBox10" sorts before
            // "ReportTextBox2".
            controlNames.Sort();
            foreach (string name in controlNames)
            {
                TreeNode node = new TreeNode(name);
                node.Name = name;
                nodHeader.Nodes.Add(node);
            }

            trvControlList.Nodes.Add(nodHeader);

            footerControlNames.Sort();
            foreach (string name in footerControlNames)
            {
                TreeNode node = new TreeNode(name);
                node.Name = name;
                nodFooter.Nodes.Add(node);
            }

            trvControlList.Nodes.Add(nodFooter);
            trvControlList.CollapseAll();

            // Only a parent named pnlHeader or pnlFooter expands its node. "pnlSOAHeader" expands
            // only when a node called "nodSOAHeader" exists in the tree; any other name leaves
            // every band collapsed.
            if (aParentName == "pnlHeader")
                trvControlList.Nodes["nodHeader"].Expand();
            else if (aParentName == "pnlFooter")
                trvControlList.Nodes["nodFooter"].Expand();
            else if (aParentName == "pnlSOAHeader" && trvControlList.Nodes["nodSOAHeader"] != null)
                trvControlList.Nodes["nodSOAHeader"].Expand();
        }

        #endregion
    }
}
