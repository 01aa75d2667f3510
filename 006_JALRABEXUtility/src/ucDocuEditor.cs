/*
 * Edits a list of positioned document elements and draws a scaled preview of them on a page
 * outline. Each element is a child of the tree's root node "pNode", and its settings object
 * (TextboxSetting, ImageSetting, LineSetting or TemplateSetting) is kept in the node's Tag, so the
 * tree, the property grid and the preview all read the same objects. Show parses an XML fragment
 * into nodes and getXml writes them back out in tree order. loadPanel recomputes the
 * centimetre-to-pixel fields and redraws; mouse hit-testing on the preview reuses the values from
 * the last redraw.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace JALRABEX.Utility
{
    public class ucDocuEditor : UserControl
    {
        /// <summary>
        /// Every element node is a direct child of the root node keyed "pNode", which
        /// InitializeComponent creates; all lookups go through that key.
        /// </summary>
        private System.Windows.Forms.TreeView treeCtrl;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ContextMenuStrip cmsCtrl;
        private System.Windows.Forms.ToolStripMenuItem mAdd;
        private System.Windows.Forms.ToolStripMenuItem mTextbox;
        private System.Windows.Forms.ToolStripMenuItem mImage;
        private System.Windows.Forms.ToolStripMenuItem mLine;
        private System.Windows.Forms.ToolStripMenuItem mTemplate;
        private System.Windows.Forms.ToolStripMenuItem mRemove;
        private System.Windows.Forms.Panel pCtrl;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private ccTextBox txtX;
        private ccTextBox txtY;
        private ccTextBox txtZoom;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ContextMenuStrip cmsPCtrl;
        private System.Windows.Forms.ToolStripMenuItem mUnGroup;

        /// <summary>
        /// Page size in centimetres; the width stays 21, and only SetDocHeight changes the height.
        /// </summary>
        private decimal DocWidth = 21;
        private decimal DocHeight = 29.7M;
        /// <summary>
        /// Pixels per centimetre at 100% zoom, recomputed by loadPanel as panel width / 21 with
        /// integer division (a 132 px panel gives 6). Until loadPanel runs it is 0, so every
        /// conversion helper returns 0.
        /// </summary>
        private int iCM2PX = 0;
        /// <summary>
        /// Zoom percentage and top-left view offset in centimetres, read from txtZoom, txtX and
        /// txtY on each loadPanel call.
        /// </summary>
        private int iZoom = 0;
        private decimal StartXCM = 0;
        private decimal StartYCM = 0 ;

        private System.ComponentModel.IContainer components = null;

        public ucDocuEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the elements but keeps the root node, and resets the offset to 0,0 and the zoom
        /// to 100. Changing txtY raises txtY_TextChanged, which redraws; the last line then drops
        /// that image.
        /// </summary>
        public void Clear()
        {
            treeCtrl.Nodes["pNode"].Nodes.Clear();
            propertyGrid1.SelectedObject = null;
            txtX.Text = "0";
            txtY.Text = "0";
            txtZoom.Text = "100";
            pCtrl.BackgroundImage = null;
        }

        public void Show(String sXml)
        {
            Show(sXml, true);
        }

        /// <summary>
        /// Wrapping sXml in a Control element lets it hold any number of sibling elements;
        /// malformed text makes LoadXml throw before any node is added.
        /// </summary>
        public void Show(String sXml, bool isClear)
        {
            if (isClear) Clear();

            XmlDocument xmldoc = new XmlDocument();

            xmldoc.LoadXml("<Control>" + sXml + "</Control>");

            // ChildNodes[0] is the added Control wrapper, so this walks the caller's elements in
            // document order.
            foreach (XmlNode xmlnode in xmldoc.ChildNodes[0].ChildNodes)
            {
                TreeNode treenode = new TreeNode();

                switch (xmlnode.Name)
                {
                    case "Textbox":
                        TextboxSetting ts = new TextboxSetting(treenode);
                        ts.convertXmlToProperty(xmlnode);
                        treenode.Tag = ts;
                        break;

                    case "Image":
                        ImageSetting iS = new ImageSetting(treenode);
                        iS.convertXmlToProperty(xmlnode);
                        treenode.Tag = iS;
                        break;

                    case "Line":
                        LineSetting ls = new LineSetting(treenode);
                        ls.convertXmlToProperty(xmlnode);
                        treenode.Tag = ls;
                        break;

                    case "Template":
                        TemplateSetting tps = new TemplateSetting(treenode);
                        tps.convertXmlToProperty(xmlnode);
                        treenode.Tag = tps;
                        break;
                }

                // A node is added even when the element name matches no case; it has no Tag, so
                // getXml writes only a newline for it, isBlank reports true and loadPanel skips
                // it.
                treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            }

            loadPanel();
        }

        /// <summary>
        /// Concatenates each element's XML in tree order, each followed by a newline, without a
        /// wrapper, so the result can be passed straight back to Show. An empty tree returns "".
        /// </summary>
        public string getXml()
        {
            String sReturn = "";

            foreach (TreeNode treenode in treeCtrl.Nodes["pNode"].Nodes)
            {
                if (treenode.Tag is TextboxSetting)
                    sReturn += ((TextboxSetting)treenode.Tag).convertPropertyToXml();
                else if (treenode.Tag is ImageSetting)
                    sReturn += ((ImageSetting)treenode.Tag).convertPropertyToXml();
                else if (treenode.Tag is LineSetting)
                    sReturn += ((LineSetting)treenode.Tag).convertPropertyToXml();
                else if (treenode.Tag is TemplateSetting)
                    sReturn += ((TemplateSetting)treenode.Tag).convertPropertyToXml(); 

                sReturn += Environment.NewLine;
            }

            return sReturn;
        }

        /// <summary>
        /// Returns true when there are no elements or when any element has an empty name; templates
        /// are judged by Code instead of Name, and untagged nodes count as blank.
        /// </summary>
        public Boolean isBlank()
        {
            if (treeCtrl.Nodes["pNode"].Nodes.Count == 0)
                return true;

            String sName;

            foreach (TreeNode treenode in treeCtrl.Nodes["pNode"].Nodes)
            {
                sName = "";

                if (treenode.Tag is TextboxSetting)
                    sName = ((TextboxSetting)treenode.Tag).Name;
                else if (treenode.Tag is ImageSetting)
                    sName = ((ImageSetting)treenode.Tag).Name;
                else if (treenode.Tag is LineSetting)
                    sName = ((LineSetting)treenode.Tag).Name;
                else if (treenode.Tag is TemplateSetting)
                    sName = ((TemplateSetting)treenode.Tag).Code;

                if (sName == "")
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Redraws at once because the red page outline uses DocHeight.
        /// </summary>
        public void SetDocHeight(decimal docHeight)
        {
            DocHeight = docHeight;

            loadPanel();
        }

        /// <summary>
        /// Adds an empty textbox at the end of the tree and selects it in both the tree and the
        /// grid, returning the settings object so the caller can fill it in; the preview is not
        /// redrawn here.
        /// </summary>
        public TextboxSetting AddTextBox()
        {
            TreeNode treenode = new TreeNode();

            TextboxSetting textboxSetting = new TextboxSetting(treenode);

            treenode.Tag = textboxSetting;

            treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            treeCtrl.SelectedNode = treenode;

            propertyGrid1.SelectedObject = treenode.Tag;

            return textboxSetting;
        }

        /// <summary>
        /// Removes every textbox whose Name starts with sBeginString; an empty prefix matches every
        /// textbox. Other element kinds are kept.
        /// </summary>
        public void DeleteTextBoxs(String sBeginString)
        {
            int i = 0;

            // The index advances only when no node is removed, because Remove shifts the following
            // nodes down one place.
            while (i < treeCtrl.Nodes["pNode"].Nodes.Count)
            {
                if (treeCtrl.Nodes["pNode"].Nodes[i].Tag is TextboxSetting)
                    if (((TextboxSetting)treeCtrl.Nodes["pNode"].Nodes[i].Tag).Name.StartsWith(sBeginString))
                    {
                        treeCtrl.Nodes["pNode"].Nodes[i].Remove();
                        continue;
                    }
                i++;
            }

            // Afterwards the first remaining element is selected, or the grid is emptied; the
            // preview is not redrawn.
            if (treeCtrl.Nodes["pNode"].Nodes.Count == 0)
                propertyGrid1.SelectedObject = null;
            else
            {
                treeCtrl.SelectedNode = treeCtrl.Nodes["pNode"].Nodes[0];
                propertyGrid1.SelectedObject = treeCtrl.SelectedNode.Tag;
            }
        }

        /// <summary>
        /// Selection is set before loadPanel so the clicked element is drawn in blue. Clicking the
        /// root node puts its null Tag into the grid.
        /// </summary>
        private void treeCtrl_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            treeCtrl.SelectedNode = e.Node;
            propertyGrid1.SelectedObject = e.Node.Tag;

            loadPanel();

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Remove is hidden on the root so only element nodes can be deleted from this
                // menu.
                if (e.Node.Name == "pNode")
                    mRemove.Visible = false;
                else
                    mRemove.Visible = true;

                cmsCtrl.Show(treeCtrl, e.Location);
            }
        }

        /// <summary>
        /// The four Add handlers append an empty element of their kind at the end of the tree and
        /// select it, without redrawing.
        /// </summary>
        private void mTextbox_Click(object sender, EventArgs e)
        {
            TreeNode treenode = new TreeNode();

            TextboxSetting textboxSetting = new TextboxSetting(treenode);

            treenode.Tag = textboxSetting;

            treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            treeCtrl.SelectedNode = treenode;

            propertyGrid1.SelectedObject = treenode.Tag;
        }

        private void mImage_Click(object sender, EventArgs e)
        {
            TreeNode treenode = new TreeNode();

            ImageSetting imageSetting = new ImageSetting(treenode);

            treenode.Tag = imageSetting;

            treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            treeCtrl.SelectedNode = treenode;

            propertyGrid1.SelectedObject = treenode.Tag;

        }

        private void mLine_Click(object sender, EventArgs e)
        {
            TreeNode treenode = new TreeNode();

            LineSetting lS = new LineSetting(treenode);

            treenode.Tag = lS;

            treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            treeCtrl.SelectedNode = treenode;

            propertyGrid1.SelectedObject = treenode.Tag;
        }

        private void mTemplate_Click(object sender, EventArgs e)
        {
            TreeNode treenode = new TreeNode();

            TemplateSetting tps = new TemplateSetting(treenode);

            treenode.Tag = tps;

            treeCtrl.Nodes["pNode"].Nodes.Add(treenode);
            treeCtrl.SelectedNode = treenode;

            propertyGrid1.SelectedObject = treenode.Tag;
        }

        private void mRemove_Click(object sender, EventArgs e)
        {
            if (treeCtrl.SelectedNode == null) return;
            if (!JALRABEXMessageBox.MsgboxYesNo("Are you sure you want to remove this control")) return;

            // The index is saved before removal so the node that moves into that slot is selected
            // next. Removing index 2 of 3 leaves 2 nodes, so index 1 is selected instead.
            int iIndex = treeCtrl.SelectedNode.Index;
            treeCtrl.SelectedNode.Remove();

            if (treeCtrl.Nodes["pNode"].Nodes.Count == 0)
                propertyGrid1.SelectedObject = null;
            else
            {
                if (iIndex < treeCtrl.Nodes["pNode"].Nodes.Count)
                    treeCtrl.SelectedNode = treeCtrl.Nodes["pNode"].Nodes[iIndex];
                else
                    treeCtrl.SelectedNode = treeCtrl.Nodes["pNode"].Nodes[iIndex - 1];
                propertyGrid1.SelectedObject = treeCtrl.SelectedNode.Tag;
            }
            loadPanel();
        }

        /// <summary>
        /// Replaces the selected template node with the elements returned by
        /// JALRABEXReportTemplateWriter.replaceTemplate for a Template element built from its Code,
        /// Top and Left.
        /// </summary>
        private void mUnGroup_Click(object sender, EventArgs e)
        {
            if (treeCtrl.SelectedNode == null) return;
            if (!(treeCtrl.SelectedNode.Tag is TemplateSetting)) return;

            if (!JALRABEXMessageBox.MsgboxYesNo("Are you sure you want to Un-Group this control")) return;

            XmlDocument xmldoc = new XmlDocument();

            xmldoc.LoadXml("<Control><Template  Code=\"" + ((TemplateSetting)treeCtrl.SelectedNode.Tag).Code + "\"  Top=\"" + ((TemplateSetting)treeCtrl.SelectedNode.Tag).Top.ToString() + "\"   Left=\"" + ((TemplateSetting)treeCtrl.SelectedNode.Tag).Left.ToString() + "\" /></Control>");

            treeCtrl.SelectedNode.Remove();

            // The Control tags are stripped because Show adds its own wrapper, and isClear is
            // false, so the new elements are appended after the existing ones and the tree is not
            // emptied.
            Show(JALRABEXReportTemplateWriter.replaceTemplate(xmldoc, 1).Replace("<Control>", "").Replace("</Control>", ""), false);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            loadPanel();
        }

        /// <summary>
        /// Converts a length with no offset: cm × pixels-per-cm × zoom / 100. With 6 px/cm, 21 cm
        /// gives 126 px at zoom 100 and 252 px at zoom 200.
        /// </summary>
        private int SizeCM2PX(decimal SizeCM)
        {
            return JALRABEXConvert.ToInt32(SizeCM * iCM2PX * iZoom / 100); ;
        }

        /// <summary>
        /// Converts a position by subtracting the view offset first. With StartXCM 1, 6 px/cm and
        /// zoom 100, 3 cm maps to (3 − 1) × 6 = 12 px.
        /// </summary>
        private int XCM2PX(decimal XCM)
        {
            return JALRABEXConvert.ToInt32((XCM - StartXCM) * iCM2PX * iZoom / 100); ;
        }

        private int YCM2PX(decimal YCM)
        {
            return JALRABEXConvert.ToInt32((YCM - StartYCM) * iCM2PX * iZoom / 100); ;
        }

        /// <summary>
        /// Projects the point onto the segment: t is the fraction along it, and values outside 0..1
        /// mean the nearest point lies past an end, so the result is false. It is true when the
        /// squared distance is under 9, that is, within 3 px. For segment (0,0)-(10,0) and point
        /// (5,2), t = 0.5 and the distance squared is 4, so it is a hit.
        /// </summary>
        private static bool IsNearSegment(int px, int py, int x1, int y1, int x2, int y2)
        {
            double dx = x2 - x1, dy = y2 - y1;
            double len2 = dx * dx + dy * dy;
            // A zero-length segment can never be hit; this also avoids dividing by zero.
            if (len2 == 0) return false;
            double t = ((px - x1) * dx + (py - y1) * dy) / len2;
            if (t < 0 || t > 1) return false;
            double cx = x1 + t * dx - px, cy = y1 + t * dy - py;
            return cx * cx + cy * cy < 9;
        }

        /// <summary>
        /// Everything is redrawn from scratch into a new bitmap the size of the panel, so callers
        /// only need to invoke this after changing any element, the selection, the zoom, the offset
        /// or the panel size.
        /// </summary>
        public void loadPanel()
        {
            pCtrl.BackgroundImage = null;

            // Create a Bitmap object the same size as the panel
            Bitmap bm = new Bitmap(pCtrl.Size.Width, pCtrl.Size.Height);

            Font fontTextBox = new Font("Tahoma", 8.0F);

            // Dividing by 21 fits the page width to the panel at zoom 100. The division is on
            // integers, so a 132 px panel draws the page 126 px wide. Any panel narrower than 21
            // px gives 0, and everything collapses to one point.
            iCM2PX = pCtrl.Size.Width / 21;

            iZoom = JALRABEXConvert.ToInt32(txtZoom.Text);

            StartXCM = JALRABEXConvert.ToDecimal(txtX.Text);
            StartYCM = JALRABEXConvert.ToDecimal(txtY.Text);

            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;                // to make the edges smooth
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;      // To Make text looks smooth
            // The red rectangle is the page outline, with its origin shifted by the view offset.
            g.DrawRectangle(new Pen(Color.Red, 1f), XCM2PX(0), YCM2PX(0), SizeCM2PX(DocWidth), SizeCM2PX(DocHeight));
            g.Flush();

            // These values are overwritten by each branch below; unknown Tags hit continue before
            // they are used.
            decimal dLeftCM = 0, dTopCM = 0, dWidthCM = 0, dHeightCM = 0;
            String sName;

            foreach (TreeNode treenode in treeCtrl.Nodes["pNode"].Nodes)
            {
                if (treenode.Tag is TextboxSetting)
                {
                    TextboxSetting tS = ((TextboxSetting)treenode.Tag);
                    dLeftCM = tS.Left;
                    dTopCM = tS.Top;
                    dWidthCM = tS.Width;
                    dHeightCM = tS.Height;
                    sName = tS.Name;
                } 
                else if (treenode.Tag is ImageSetting)
                {
                    ImageSetting iS = ((ImageSetting)treenode.Tag);
                    dLeftCM = iS.Left;
                    dTopCM = iS.Top;
                    dWidthCM = iS.Width;
                    dHeightCM = iS.Height;
                    sName = iS.Name;
                }
                else if (treenode.Tag is LineSetting)
                {
                    LineSetting lS = ((LineSetting)treenode.Tag);
                    dLeftCM = lS.Left;
                    dTopCM = lS.Top;
                    dWidthCM = lS.Width;
                    dHeightCM = lS.Height;
                    sName = lS.Name;
                } else if (treenode.Tag is TemplateSetting)
                {
                    TemplateSetting tS = ((TemplateSetting)treenode.Tag);
                    dLeftCM = tS.Left;
                    dTopCM = tS.Top;
                    dWidthCM = tS.Width;
                    dHeightCM = tS.Height;
                    sName = tS.Code;
                }
                else
                    continue;

                // Elements with an empty name or code are neither drawn nor clickable, matching
                // isBlank's idea of an incomplete element.
                if (sName != "")
                {
                    Color c;

                    if (treenode.IsSelected)
                        c = Color.Blue;
                    else
                        c = Color.Gray;

                    g.DrawString(sName, fontTextBox, new SolidBrush(c), XCM2PX(dLeftCM), YCM2PX(dTopCM));

                    // A line runs from (Left, Top) to (Left + Width, Top + Height), so its Width
                    // and Height act as offsets; every other kind is drawn as a box.
                    if (treenode.Tag is LineSetting)
                        g.DrawLine(new Pen(c, 1f), XCM2PX(dLeftCM), YCM2PX(dTopCM), XCM2PX(dLeftCM + dWidthCM), YCM2PX(dTopCM + dHeightCM));
                    else
                        g.DrawRectangle(new Pen(c, 1f), XCM2PX(dLeftCM), YCM2PX(dTopCM), SizeCM2PX(dWidthCM), SizeCM2PX(dHeightCM));

                    g.Flush();
                }
            }

            // The panel's layout is None, so the bitmap is shown at the top-left corner unscaled.
            pCtrl.BackgroundImage = bm;
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            // Each button press moves the view start by 0.1 cm; raising X shifts the drawing left.
            // Up lowers Y, which moves the drawing down.
            txtX.Text = (JALRABEXConvert.ToDecimal(txtX.Text) + 0.1M).ToString();
            loadPanel();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            txtX.Text = (JALRABEXConvert.ToDecimal(txtX.Text) - 0.1M).ToString();
            loadPanel();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            txtY.Text = (JALRABEXConvert.ToDecimal(txtY.Text) - 0.1M).ToString();
            loadPanel();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            txtY.Text = (JALRABEXConvert.ToDecimal(txtY.Text) + 0.1M).ToString();
            loadPanel();
        }

        /// <summary>
        /// Collects every named element under the click into cmsPCtrl, using the scale and offset
        /// from the last loadPanel.
        /// </summary>
        private void pCtrl_MouseClick(object sender, MouseEventArgs e)
        {
            cmsPCtrl.Items.Clear();
            decimal dLeftCM = 0, dTopCM = 0, dWidthCM = 0, dHeightCM = 0, dZIndex = 0;
            String sName;
            ToolStripMenuItem menu;
          
            foreach (TreeNode treenode in treeCtrl.Nodes["pNode"].Nodes)
            {
                if (treenode.Tag is TextboxSetting)
                {
                    TextboxSetting tS = ((TextboxSetting)treenode.Tag);
                    dLeftCM = tS.Left;
                    dTopCM = tS.Top;
                    dWidthCM = tS.Width;
                    dHeightCM = tS.Height;
                    dZIndex = tS.ZIndex;
                    sName = tS.Name;
                }
                else if (treenode.Tag is ImageSetting)
                {
                    ImageSetting iS = ((ImageSetting)treenode.Tag);
                    dLeftCM = iS.Left;
                    dTopCM = iS.Top;
                    dWidthCM = iS.Width;
                    dHeightCM = iS.Height;
                    dZIndex = iS.ZIndex;
                    sName = iS.Name;
                }
                else if (treenode.Tag is LineSetting)
                {
                    LineSetting lS = ((LineSetting)treenode.Tag);
                    dLeftCM = lS.Left;
                    dTopCM = lS.Top;
                    dWidthCM = lS.Width;
                    dHeightCM = lS.Height;
                    dZIndex = lS.ZIndex;
                    sName = lS.Name;
                }
                else if (treenode.Tag is TemplateSetting)
                {
                    TemplateSetting tS = ((TemplateSetting)treenode.Tag);
                    dLeftCM = tS.Left;
                    dTopCM = tS.Top;
                    dWidthCM = tS.Width;
                    dHeightCM = tS.Height;
                    // Templates always get z-index 0.
                    dZIndex = 0;
                    sName = tS.Code;
                }
                else
                    continue;

                if (sName != "")
                {
                    TreeNode treenodeClick = null;
                    Decimal dZIndexClick = -99999;

                    if (treenode.Tag is LineSetting)
                    {
                        // A vertical line is hit within 2 px of its x and between Top and Top +
                        // Height, taken in that order.
                        if (dWidthCM == 0)
                        {
                            if (Math.Abs(e.X - XCM2PX(dLeftCM)) < 3
                                && e.Y >= YCM2PX(dTopCM)
                                && e.Y <= YCM2PX(dTopCM + dHeightCM))
                            {
                                treenodeClick = treenode;
                                dZIndexClick = dZIndex;
                            }
                        }
                        else if (dHeightCM == 0)
                        {
                            if (Math.Abs(e.Y - YCM2PX(dTopCM)) < 3
                                && e.X >= XCM2PX(dLeftCM)
                                && e.X <= XCM2PX(dLeftCM + dWidthCM))
                            {
                                treenodeClick = treenode;
                                dZIndexClick = dZIndex;
                            }
                        }
                        else
                        {
                            // For a sloped line, a click level with the start point's column or
                            // row counts only if it is near the start point on both axes; any
                            // other click uses the segment distance test.
                            if (Math.Abs(e.X - XCM2PX(dLeftCM)) < 3 || Math.Abs(e.Y - YCM2PX(dTopCM)) < 3)
                            {
                                if (Math.Abs(e.X - XCM2PX(dLeftCM)) < 3 && Math.Abs(e.Y - YCM2PX(dTopCM)) < 3)
                                {
                                    treenodeClick = treenode;
                                    dZIndexClick = dZIndex;
                                }
                            }
                            else
                            {
                                if (IsNearSegment(e.X, e.Y, XCM2PX(dLeftCM), YCM2PX(dTopCM), XCM2PX(dLeftCM + dWidthCM), YCM2PX(dTopCM + dHeightCM)))
                                {
                                    treenodeClick = treenode;
                                    dZIndexClick = dZIndex;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Boxes are hit inclusively on all four edges.
                        if (e.X >= XCM2PX(dLeftCM)
                            && e.X <= XCM2PX(dLeftCM + dWidthCM)
                            && e.Y >= YCM2PX(dTopCM)
                            && e.Y <= YCM2PX(dTopCM + dHeightCM))
                        {
                            treenodeClick = treenode;
                            dZIndexClick = dZIndex;
                        }
                    }

                    if (treenodeClick!=null)
                    {
                        menu = new ToolStripMenuItem(sName);

                        menu.Tag = treenodeClick;

                        cmsPCtrl.Items.Add(menu);
                    }
                }
            }
            // A single hit is selected directly; several hits open a menu at the click point to
            // choose from; no hit changes nothing.
            if (cmsPCtrl.Items.Count == 1)
            {
                treeCtrl.SelectedNode = (TreeNode)cmsPCtrl.Items[0].Tag;
                propertyGrid1.SelectedObject = treeCtrl.SelectedNode.Tag;
                loadPanel();
                treeCtrl.Focus();
            }
            else if (cmsPCtrl.Items.Count > 1)
                cmsPCtrl.Show(pCtrl, e.Location);
        }

        /// <summary>
        /// The scale depends on the panel width, so a resize needs a fresh drawing.
        /// </summary>
        private void pCtrl_Resize(object sender, EventArgs e)
        {
            loadPanel();
        }

        /// <summary>
        /// X and Zoom redraw only after their boxes validate, while Y redraws on every text change,
        /// including the changes made by btnUp, btnDown and Clear.
        /// </summary>
        private void txtX_Validated(object sender, EventArgs e)
        {
            loadPanel();
        }

        private void txtY_TextChanged(object sender, EventArgs e)
        {
            loadPanel();
        }

        private void txtZoom_Validated(object sender, EventArgs e)
        {
            loadPanel();
        }

        /// <summary>
        /// The item's Tag is the tree node stored by pCtrl_MouseClick. Focus goes to the tree so
        /// the selection stays visible there.
        /// </summary>
        private void cmsPCtrl_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if(e.ClickedItem.Tag!=null)
            {
                treeCtrl.SelectedNode = (TreeNode)e.ClickedItem.Tag;
                propertyGrid1.SelectedObject = treeCtrl.SelectedNode.Tag;
            }
            loadPanel();
            treeCtrl.Focus();
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Edits are compared by the grid's label text; only those labels change a drawn
            // caption or geometry, so other edits skip the redraw.
            String sLabel = e.ChangedItem.Label;

            if (sLabel != "Code"
               && sLabel != "Name"
               && sLabel != "Top"
               && sLabel != "Left"
               && sLabel != "Height"
               && sLabel != "Width")
                return;

            loadPanel();
        }
        /// <summary>
        /// Disposes the designer container, which owns both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls and creates the root node keyed "pNode" that all other code
        /// looks up. cmsCtrl is not attached to the tree and is shown only by
        /// treeCtrl_NodeMouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Control");
            this.treeCtrl = new System.Windows.Forms.TreeView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.cmsCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mTextbox = new System.Windows.Forms.ToolStripMenuItem();
            this.mImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pCtrl = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmsPCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtX = new ccTextBox();
            this.txtZoom = new ccTextBox();
            this.txtY = new ccTextBox();
            this.mUnGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeCtrl
            // 
            this.treeCtrl.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeCtrl.HideSelection = false;
            this.treeCtrl.Location = new System.Drawing.Point(0, 0);
            this.treeCtrl.Name = "treeCtrl";
            treeNode15.Name = "pNode";
            treeNode15.Text = "Control";
            this.treeCtrl.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode15});
            this.treeCtrl.Size = new System.Drawing.Size(150, 232);
            this.treeCtrl.TabIndex = 1009;
            this.treeCtrl.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCtrl_NodeMouseClick);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Location = new System.Drawing.Point(333, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(200, 232);
            this.propertyGrid1.TabIndex = 1010;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // cmsCtrl
            // 
            this.cmsCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAdd,
            this.mRemove,
            this.mUnGroup});
            this.cmsCtrl.Name = "MenuFavourite";
            this.cmsCtrl.ShowImageMargin = false;
            this.cmsCtrl.ShowItemToolTips = false;
            this.cmsCtrl.Size = new System.Drawing.Size(129, 92);
            // 
            // mAdd
            // 
            this.mAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTextbox,
            this.mImage,
            this.mLine,
            this.mTemplate});
            this.mAdd.Name = "mAdd";
            this.mAdd.Size = new System.Drawing.Size(128, 22);
            this.mAdd.Text = "Add Tool";
            // 
            // mTextbox
            // 
            this.mTextbox.Name = "mTextbox";
            this.mTextbox.Size = new System.Drawing.Size(124, 22);
            this.mTextbox.Text = "Textbox";
            this.mTextbox.Click += new System.EventHandler(this.mTextbox_Click);
            // 
            // mImage
            // 
            this.mImage.Name = "mImage";
            this.mImage.Size = new System.Drawing.Size(124, 22);
            this.mImage.Text = "Image";
            this.mImage.Click += new System.EventHandler(this.mImage_Click);
            // 
            // mLine
            // 
            this.mLine.Name = "mLine";
            this.mLine.Size = new System.Drawing.Size(124, 22);
            this.mLine.Text = "Line";
            this.mLine.Click += new System.EventHandler(this.mLine_Click);
            // 
            // mTemplate
            // 
            this.mTemplate.Name = "mTemplate";
            this.mTemplate.Size = new System.Drawing.Size(124, 22);
            this.mTemplate.Text = "Template";
            this.mTemplate.Click += new System.EventHandler(this.mTemplate_Click);
            // 
            // mRemove
            // 
            this.mRemove.Name = "mRemove";
            this.mRemove.Size = new System.Drawing.Size(128, 22);
            this.mRemove.Text = "Remove Tool";
            this.mRemove.Click += new System.EventHandler(this.mRemove_Click);
            // 
            // pCtrl
            // 
            this.pCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pCtrl.BackColor = System.Drawing.Color.White;
            this.pCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pCtrl.Location = new System.Drawing.Point(155, 0);
            this.pCtrl.Name = "pCtrl";
            this.pCtrl.Size = new System.Drawing.Size(132, 232);
            this.pCtrl.TabIndex = 1012;
            this.pCtrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pCtrl_MouseClick);
            this.pCtrl.Resize += new System.EventHandler(this.pCtrl_Resize);
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeft.Location = new System.Drawing.Point(291, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(25, 25);
            this.btnLeft.TabIndex = 1013;
            this.btnLeft.Text = "<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.Location = new System.Drawing.Point(291, 56);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(25, 25);
            this.btnRight.TabIndex = 1014;
            this.btnRight.Text = ">";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(291, 86);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 1015;
            this.btnUp.Text = "^";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(291, 142);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 1016;
            this.btnDown.Text = "v";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(291, 207);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(25, 25);
            this.btnRefresh.TabIndex = 1021;
            this.btnRefresh.Text = "R";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmsPCtrl
            // 
            this.cmsPCtrl.Name = "cmsPCtrl";
            this.cmsPCtrl.ShowImageMargin = false;
            this.cmsPCtrl.ShowItemToolTips = false;
            this.cmsPCtrl.Size = new System.Drawing.Size(36, 4);
            this.cmsPCtrl.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsPCtrl_ItemClicked);
            // 
            // txtX
            // 
            this.txtX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtX.Location = new System.Drawing.Point(291, 30);
            this.txtX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtX.MaxLength = 50;
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(38, 21);
            this.txtX.TabIndex = 1017;
            this.txtX.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtX.Validated += new System.EventHandler(this.txtX_Validated);
            // 
            // txtZoom
            // 
            this.txtZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZoom.Location = new System.Drawing.Point(291, 181);
            this.txtZoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtZoom.MaxLength = 50;
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Size = new System.Drawing.Size(38, 21);
            this.txtZoom.TabIndex = 1019;
            this.txtZoom.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtZoom.Validated += new System.EventHandler(this.txtZoom_Validated);
            // 
            // txtY
            // 
            this.txtY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtY.Location = new System.Drawing.Point(291, 116);
            this.txtY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtY.MaxLength = 50;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(38, 21);
            this.txtY.TabIndex = 1018;
            this.txtY.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtY.TextChanged += new System.EventHandler(this.txtY_TextChanged);
            // 
            // mUnGroup
            // 
            this.mUnGroup.Name = "mUnGroup";
            this.mUnGroup.Size = new System.Drawing.Size(128, 22);
            this.mUnGroup.Text = "Un-group Tool";
            this.mUnGroup.Click += new System.EventHandler(this.mUnGroup_Click);
            // 
            // ucDocuEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pCtrl);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.txtZoom);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.treeCtrl);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.btnDown);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucDocuEditor";
            this.Size = new System.Drawing.Size(533, 232);
            this.cmsCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
