/*
 * Creates report elements (text boxes, labels, images and lines) on the editor's section panels
 * when a toolbox tree node is dropped or double-clicked, and keeps a tree that lists the elements
 * placed in each section. PanelDragDrop picks the element kind from the node text and builds a
 * unique name through CheckControlName and CheckDuplicateName, which use GetAllControls to gather
 * same-typed controls under pnlPaper. It then positions the element in centimetres, wires its
 * handlers, selects it in the property grid and records it for undo. After that it rebuilds the
 * section tree with LoadControlList and hands the element to ControlMoverOrResizer. The
 * double-click handlers reopen frmValueEditor to change an element's text or value and set
 * mIsNeedPreview, and GetMaxControlGroupNumber scans the three section panels for the highest
 * GroupID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Eitor Controls drag and drop Methods

        /// <summary>
        /// Code for print control drag and drop in the page
        /// </summary>
        /// <param name="aNewNode">Node from the treeview where drag started</param>
        /// <param name="apnlHeader">Pnl header</param>
        private void PanelDragDrop(TreeNode aNewNode, Panel apnlHeader, Boolean aIsDoubleClick)
        {
            // Branches are tried in order on substring matches of the node text, so any node under
            // a "Values" parent, or any node whose text contains "Text", becomes a text box; the
            // node needs a parent unless its text contains "Text", because Parent.Text is read
            // otherwise.
            if (aNewNode.Text.Contains("Text") || aNewNode.Parent.Text == "Values")
            {
                ReportTextBox l_NewTextBox = new ReportTextBox();
                // Candidate number is the count of ReportTextBox controls anywhere under pnlPaper
                // plus one, e.g. three existing boxes give 4; CheckControlName moves past any
                // number already in use.
                int newTextBoxCount = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportTextBox)).Count + 1;
                string controlName = CheckControlName(typeof(ReportTextBox), newTextBoxCount);
                
                l_NewTextBox.Name = controlName;
                // RatioFactor carries the current zoom into the control so it draws at the paper's
                // scale.
                l_NewTextBox.RatioFactor = mPaperSize.ZoomFactor;
                l_NewTextBox.BackColor = System.Drawing.SystemColors.Control;
                l_NewTextBox.Color = System.Drawing.Color.Black;
                // A field dropped from "Values" becomes an expression, e.g. node "Amount" gives
                // the text "=Amount"; a plain text box shows its own generated name.
                if (aNewNode.Parent.Text == "Values")
                    l_NewTextBox.Text = "=" + aNewNode.Text;
                else
                    l_NewTextBox.Text = l_NewTextBox.Name;

                l_NewTextBox.Multiline = true;
                // The control joins the target panel before positioning, and the cursor point
                // below is taken relative to that same panel.
                apnlHeader.Controls.Add(l_NewTextBox);
                // Screen cursor position mapped into the target panel's client pixels, giving the
                // drop point inside the section.
                Point aPanelPointOnScrren = apnlHeader.PointToClient(new Point(MousePosition.X, MousePosition.Y));

                // Double-click centres the box in the panel, e.g. a 400 px panel and 100 px box
                // give 150 px, converted to cm without zoom; a drop divides the converted cursor
                // point by ZoomFactor, so at zoom 2 a point of 6 cm is stored as 3 cm.
                if (aIsDoubleClick)
                    l_NewTextBox.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - l_NewTextBox.Width / 2, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(apnlHeader.Height / 2 - l_NewTextBox.Height / 2, UnitTypes.Px, UnitTypes.Cm).Value);
                else
                    l_NewTextBox.Location = new LocationClass(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.X.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.Y.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor);
                // Click, resize, text and double-click handlers are attached only after the name,
                // text and location are set, so that setup raises none of them.
                l_NewTextBox.Click += new EventHandler(l_NewTextBox_Click);
                l_NewTextBox.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                l_NewTextBox.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                l_NewTextBox.MouseDoubleClick += new MouseEventHandler(l_NewTextBox_MouseDoubleClick);
                // The mover is initialised for this control before the border drawing and
                // StartMovingOrResizing calls below use it.
                ControlMoverOrResizer.Init(l_NewTextBox);
                // Selecting the new control in the grid first means the property-change handling
                // invoked next works on it; that handler is called with null sender and args and
                // has to tolerate them.
                propGrid.SelectedObject = l_NewTextBox;
                propGrid_PropertyValueChanged(null, null);

                List<Control> l_selecteControls = new List<Control>();
                // The insert is recorded for undo only once the control is named, placed and
                // wired, so undo acts on the finished element.
                UnDoObject.InsertInUnDoRedoForInsert(l_NewTextBox, 1);

                l_selecteControls.Add(l_NewTextBox);

                // The control tree is rebuilt from scratch and the branch for the panel that
                // received the control is expanded.
                LoadControlList(apnlHeader.Name);

                // A synthetic left-button press at point 0,0 hands the freshly bordered control to
                // the mover as if the user had pressed on it.
                ControlMoverOrResizer.DrawControlBorder(l_selecteControls, l_NewTextBox);
                ControlMoverOrResizer.StartMovingOrResizing(l_selecteControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
            else if (aNewNode.Text.Contains("Label") || aNewNode.Parent.Text == "Values")
            {
                // Same sequence as the text box branch, with "Label" naming and ReportLabel
                // counting.
                ReportLabel l_NewLabel = new ReportLabel();
                int newLableCount = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportLabel)).Count + 1;
                string controlName = CheckControlName(typeof(ReportLabel), newLableCount);

                l_NewLabel.Name = controlName;
                l_NewLabel.RatioFactor = mPaperSize.ZoomFactor;
                l_NewLabel.BackColor = System.Drawing.SystemColors.Control;
                l_NewLabel.Color = System.Drawing.Color.Black;
                if (aNewNode.Parent.Text == "Values")
                    l_NewLabel.Text = "=" + aNewNode.Text;
                else
                    l_NewLabel.Text = l_NewLabel.Name;
                // Multiline is set before the control is added to the panel, as for text boxes.
                l_NewLabel.Multiline = true;
                apnlHeader.Controls.Add(l_NewLabel);
                Point aPanelPointOnScrren = apnlHeader.PointToClient(new Point(MousePosition.X, MousePosition.Y));

                if (aIsDoubleClick)
                    l_NewLabel.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - l_NewLabel.Width / 2, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(apnlHeader.Height / 2 - l_NewLabel.Height / 2, UnitTypes.Px, UnitTypes.Cm).Value);
                else
                    l_NewLabel.Location = new LocationClass(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.X.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.Y.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor);
                l_NewLabel.BackColor = System.Drawing.SystemColors.Control;
                // Labels end up dark blue, overriding the black set above; the background stays
                // the system control colour.
                l_NewLabel.Color = System.Drawing.Color.DarkBlue;
                // Labels get click, resize and double-click handlers but no text-changed handler,
                // unlike text boxes.
                l_NewLabel.Click += new EventHandler(l_NewLable_Click);
                l_NewLabel.SizeChanged += new EventHandler(l_NewLable_SizeChanged);
                l_NewLabel.MouseDoubleClick += new MouseEventHandler(l_NewLable_MouseDoubleClick);
                ControlMoverOrResizer.Init(l_NewLabel);
                propGrid.SelectedObject = l_NewLabel;
                propGrid_PropertyValueChanged(null, null);

                // Undo registration comes before the selection list here, but still after the
                // label is fully placed.
                UnDoObject.InsertInUnDoRedoForInsert(l_NewLabel, 1);
                List<Control> l_selecteControls = new List<Control>();

                l_selecteControls.Add(l_NewLabel);

                LoadControlList(apnlHeader.Name);

                ControlMoverOrResizer.DrawControlBorder(l_selecteControls, l_NewLabel);
                ControlMoverOrResizer.StartMovingOrResizing(l_selecteControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            }
            else if (aNewNode.Text.Contains("Image"))
            {
                // Image branch: same naming scheme with the "Image" prefix, plus a value prompt
                // before registration.
                ReportImage l_NewPicture = new ReportImage();
                int newPictureCount = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportImage)).Count + 1;

                string controlName = CheckControlName(typeof(ReportImage), newPictureCount);

                l_NewPicture.Name = controlName;
                l_NewPicture.RatioFactor = mPaperSize.ZoomFactor;
                // Light yellow background marks image placeholders on the page.
                l_NewPicture.BackColor = System.Drawing.Color.LightYellow;
                apnlHeader.Controls.Add(l_NewPicture);
                if (aIsDoubleClick)
                    l_NewPicture.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - l_NewPicture.Width / 2, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(apnlHeader.Height / 2 - l_NewPicture.Height / 2, UnitTypes.Px, UnitTypes.Cm).Value);



                else
                {

                    // On a drop the image gets a fixed 100 px height and a width 3 px narrower
                    // than pnlHeader, before its location is set.
                    l_NewPicture.Height = 100;
                    l_NewPicture.Width = pnlHeader.Width - 3;
                    Point aPanelPointOnScrren = apnlHeader.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                    // Drop coordinates for images are rounded to two decimal places of a
                    // centimetre, e.g. 3.4567 cm becomes 3.46.
                    l_NewPicture.Location = new LocationClass(Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.X.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2), Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.Y.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2));
                }
                // The mover is set up before the handlers here, the reverse of the text and label
                // branches.
                ControlMoverOrResizer.Init(l_NewPicture);

                l_NewPicture.Click += new EventHandler(l_PictureBox_Click);
                l_NewPicture.SizeChanged += new EventHandler(l_PictureBox_SizeChanged);
                l_NewPicture.LocationChanged += new EventHandler(l_PictureBox_LocationChanged);
                l_NewPicture.MouseDoubleClick += new MouseEventHandler(l_ReportImage_MouseDoubleClick);

                // BringToFront puts the image on top of its siblings in the panel's z-order.
                l_NewPicture.BringToFront();


                // The layout type is set before the value editor opens: "SOASubHeader" for the SOA
                // header panel, "SOAHeader" for other panels in SOA documents, and unchanged
                // otherwise.
                if (apnlHeader.Name == "pnlSOAHeader")
                {
                    GlobalEditorValue.gLayoutType = "SOASubHeader";
                }
                else
                {
                    if (sType == "SOA")
                    {
                        GlobalEditorValue.gLayoutType = "SOAHeader";
                    }
                }

                // The editor is modal and disposed by using; on cancel the image keeps its initial
                // value.
                using (frmValueEditor frmValue = new frmValueEditor(string.Empty))
                {
                    frmValue.Value = string.Empty;

                    if (frmValue.ShowDialog() == DialogResult.OK)
                        l_NewPicture.Value = frmValue.Value;
                }

                // AutoSize is applied after the value is chosen.
                l_NewPicture.Sizing = SizingEnum.AutoSize;
                propGrid.SelectedObject = l_NewPicture;
                propGrid_PropertyValueChanged(null, null);

                // The image is recorded for undo after the value prompt, so the chosen value is
                // part of the recorded element.
                UnDoObject.InsertInUnDoRedoForInsert(l_NewPicture, 1);

                List<Control> l_selectedControls = new List<Control>();

                l_selectedControls.Add(l_NewPicture);

                LoadControlList(apnlHeader.Name);

                ControlMoverOrResizer.DrawControlBorder(l_selectedControls, l_NewPicture);
                ControlMoverOrResizer.StartMovingOrResizing(l_selectedControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
            else if (aNewNode.Text.Contains("Line"))
            {
                // Line branch: named with the "Line" prefix and sized by EndPoint instead of width
                // and height.
                ReportLine l_NewLine = new ReportLine();
                int newLineCount = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportLine)).Count + 1;

                string controlName = CheckControlName(typeof(ReportLine), newLineCount);
                l_NewLine.Name = controlName;
                l_NewLine.RatioFactor = mPaperSize.ZoomFactor;

                // This first placement uses the default end point; the assignment after the panel
                // add below sets Location again and is the one that stands.
                if (aIsDoubleClick)
                    l_NewLine.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2 - l_NewLine.EndPoint.Horizontal / 2, UnitTypes.Px, UnitTypes.Cm).Value, mUnit.UnitConvertTo(apnlHeader.Height / 2 - l_NewLine.EndPoint.Vertical / 2, UnitTypes.Px, UnitTypes.Cm).Value);
                else
                {
                    Point aPanelPointOnScrren = apnlHeader.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                    decimal l_left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.X.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2);
                    decimal l_top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.Y.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2);
                    l_NewLine.Location = new LocationClass(l_left, l_top);

                }
                // Only the exact texts "HorizontalLine" and "VerticalLine" set a 10-unit end
                // point; any other "Line" node keeps the default.
                if (aNewNode.Text == "HorizontalLine")
                {
                    l_NewLine.EndPoint.Horizontal = 10;
                    l_NewLine.EndPoint.Vertical = 0;
                }
                else if (aNewNode.Text == "VerticalLine")
                {
                    l_NewLine.EndPoint.Horizontal = 0;
                    l_NewLine.EndPoint.Vertical = 10;
                }

                apnlHeader.Controls.Add(l_NewLine);
                // Centring works in centimetres and subtracts half the end point, e.g. a
                // horizontal line with Horizontal 10 starts 5 left of the panel centre and on the
                // centre line.
                if (aIsDoubleClick)
                    l_NewLine.Location = new LocationClass(mUnit.UnitConvertTo(apnlHeader.Width / 2, UnitTypes.Px, UnitTypes.Cm).Value - l_NewLine.EndPoint.Horizontal / 2, mUnit.UnitConvertTo(apnlHeader.Height / 2, UnitTypes.Px, UnitTypes.Cm).Value - l_NewLine.EndPoint.Vertical / 2);
                else

                {
                    Point aPanelPointOnScrren = apnlHeader.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                    // On a drop the existing Location object is changed in place, rounded to two
                    // decimals and divided by zoom as in the other branches.
                    l_NewLine.Location.Left = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.X.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2);
                    l_NewLine.Location.Top = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(aPanelPointOnScrren.Y.ToString()), UnitTypes.Px, UnitTypes.Cm).Value / mPaperSize.ZoomFactor, 2);
                }

                ControlMoverOrResizer.Init(l_NewLine);


                l_NewLine.Click += new EventHandler(l_ReportLine_Click);
                l_NewLine.SizeChanged += new EventHandler(l_ReportLine_SizeChanged);
                propGrid.SelectedObject = l_NewLine;
                // The grid is refreshed explicitly so it shows the end point set after selection.
                propGrid.Refresh();
                propGrid_PropertyValueChanged(null, null);

                List<Control> l_selecteControls = new List<Control>();
                UnDoObject.InsertInUnDoRedoForInsert(l_NewLine, 1);
                l_selecteControls.Add(l_NewLine);

                LoadControlList(apnlHeader.Name);

                ControlMoverOrResizer.DrawControlBorder(l_selecteControls, l_NewLine);

                // As in the other branches, the new line goes straight into a move operation with
                // a synthetic left-button press.
                ControlMoverOrResizer.StartMovingOrResizing(l_selecteControls[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        /// <summary>
        /// Get max control group number
        /// </summary>
        /// <returns></returns>
        private int GetMaxControlGroupNumber()
        {
            // Starts at 0, so sections with no grouped elements give 0; only direct children of
            // the three panels with one of the four exact types are checked.
            int l_groupNumber = 0;

            // Header controls are scanned first; the running maximum carries through the footer
            // and SOA header loops.
            foreach (Control l_currentControl in this.pnlHeader.Controls)
            {
                if (l_currentControl.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportTextBox)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLabel)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportImage)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLine)l_currentControl).GroupID;
                }
            }

            // Footer controls can raise the maximum found in the header.
            foreach (Control l_currentControl in this.pnlFooter.Controls)
            {
                if (l_currentControl.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportTextBox)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLabel)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportImage)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLine)l_currentControl).GroupID;
                }
            }

            // SOA header controls are scanned whether or not the document is SOA.
            foreach (Control l_currentControl in this.pnlSOAHeader.Controls)
            {
                if (l_currentControl.GetType() == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportTextBox)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLabel))
                {
                    if (((ReportLabel)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLabel)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportImage))
                {
                    if (((ReportImage)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportImage)l_currentControl).GroupID;
                }
                else if (l_currentControl.GetType() == typeof(ReportLine))
                {
                    if (((ReportLine)l_currentControl).GroupID > l_groupNumber)
                        l_groupNumber = ((ReportLine)l_currentControl).GroupID;
                }
            }

            return l_groupNumber;
        }

        /// <summary>
        /// CheckControlName
        /// </summary>
        /// <param name="aControlCount"></param>
        /// <returns></returns>
        private string CheckControlName(Type aControlType, int aControlCount)
        {
            // Types other than the four report element types yield an empty name.
            string return_control_name = string.Empty;

            List<Control> l_ControlList = new List<Control>();

            // Matches of the requested type are collected from every child of pnlPaper at any
            // depth, into one shared list.
            foreach (Control nested in pnlPaper.Controls)
                l_ControlList = this.GetAllControls(nested, l_ControlList, aControlType);

            // Each type maps to its own prefix, so a text box and a label can both be number 1.
            if (aControlType == typeof(ReportTextBox))
                return_control_name = CheckDuplicateName("TextBox", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportLabel))
                return_control_name = CheckDuplicateName("Label", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportImage))
                return_control_name = CheckDuplicateName("Image", aControlCount, l_ControlList);
            else if (aControlType == typeof(ReportLine))
                return_control_name = CheckDuplicateName("Line", aControlCount, l_ControlList);

            // The returned name is prefix plus the first free number at or above aControlCount.
            return return_control_name;
        }

        /// <summary>
        /// This method will take old number as parameter and will check if a perticular
        /// custom control name with same name exists , if it exists then it will increase value of old number by 1 and call itself again
        /// finally it will return a string which will be the case name for new custom control like label1,label2,button1,button1 etc
        /// </summary>
        /// <param name="aControltext">Control Prefix Name</param>
        /// <param name="aControlCount">new control number</param>
        /// <param name="l_ControlList">List of Controls</param>
        /// <returns>returns controlname</returns>
        private string CheckDuplicateName(string aControlText, int aControlCount, List<Control> l_ControlList)
        {
            //assign the control name txt with out incrementing the no at the end
            string controlName = aControlText + aControlCount.ToString();

            //for each custom control on the form from the parameter l_CuntomContrils
            foreach (Control customControl in l_ControlList)
            {

                //if control name already exists then contol increase the value of newNumber by 1
                if (customControl.Name == aControlText + aControlCount.ToString())
                {
                    //update controlname by adding newnumber with Prefix name

                    controlName = aControlText + Convert.ToString(aControlCount = aControlCount + 1);

                    //recursive call to the method with combination of prefix name + newnumer 
                    controlName = CheckDuplicateName(aControlText, aControlCount, l_ControlList);

                }
            }
            // Example with TextBox1 and TextBox2 taken and count 1: TextBox1 matches, so the call
            // recurses with 2, TextBox2 matches, it recurses with 3, nothing matches, and
            // "TextBox3" is returned through each level.
            return controlName;
        }

        /// <summary>
        /// Loads list of controls that has been added on the header or footer panel of the editor
        /// in the treeveiw control
        /// </summary>
        /// <param name="aParentName"></param>
        private void LoadControlList(string aParentName)
        {
            // A disposed tree is replaced so the node operations below don't run on a disposed
            // control.
            if (this.trvControlList.IsDisposed)
                this.trvControlList = new TreeView();

            // The whole tree is rebuilt on each call, so nodes always reflect the panels' current
            // children.
            this.trvControlList.Nodes.Clear();

            TreeNode l_headerNode = new TreeNode("Header");
            List<string> l_headerControlNames = new List<string>();
            l_headerNode.Name = "nodHeader";

            TreeNode l_footerNode = new TreeNode("Footer");
            List<string> l_footerControlNames = new List<string>();
            l_footerNode.Name = "nodFooter";

            // Only direct children of the four exact report types are listed; other controls on
            // the panel are skipped.
            foreach (Control l_currentControl in this.pnlHeader.Controls)
            {
                if (l_currentControl.GetType() == typeof(ReportTextBox) || l_currentControl.GetType() == typeof(ReportLabel) || l_currentControl.GetType() == typeof(ReportLine) || l_currentControl.GetType() == typeof(ReportImage))
                    l_headerControlNames.Add(l_currentControl.Name);
            }

            foreach (Control l_currentControl in this.pnlFooter.Controls)
            {
                if (l_currentControl.GetType() == typeof(ReportTextBox) || l_currentControl.GetType() == typeof(ReportLabel) || l_currentControl.GetType() == typeof(ReportLine) || l_currentControl.GetType() == typeof(ReportImage))
                    l_footerControlNames.Add(l_currentControl.Name);
            }

            // Names are sorted with the default string comparer, so "TextBox10" comes before
            // "TextBox2".
            l_headerControlNames.Sort();
            foreach (string l_controlName in l_headerControlNames)
            {
                TreeNode l_controlNode = new TreeNode(l_controlName);
                l_controlNode.Name = l_controlName;
                l_headerNode.Nodes.Add(l_controlNode);
            }
            this.trvControlList.Nodes.Add(l_headerNode);

            // The SOA header section is added only for SOA documents and sits between Header and
            // Footer.
            if (sType == "SOA")
            {
                TreeNode l_soaHeaderNode = new TreeNode("SOAHeader");
                List<string> l_soaHeaderControlNames = new List<string>();
                l_soaHeaderNode.Name = "nodSOAHeader";

                foreach (Control l_currentControl in this.pnlSOAHeader.Controls)
                {
                    if (l_currentControl.GetType() == typeof(ReportTextBox) || l_currentControl.GetType() == typeof(ReportLabel) || l_currentControl.GetType() == typeof(ReportLine) || l_currentControl.GetType() == typeof(ReportImage))
                        l_soaHeaderControlNames.Add(l_currentControl.Name);
                }

                l_soaHeaderControlNames.Sort();
                foreach (string l_controlName in l_soaHeaderControlNames)
                {
                    TreeNode l_controlNode = new TreeNode(l_controlName);
                    l_controlNode.Name = l_controlName;
                    l_soaHeaderNode.Nodes.Add(l_controlNode);
                }
                this.trvControlList.Nodes.Add(l_soaHeaderNode);
            }

            l_footerControlNames.Sort();
            foreach (string l_controlName in l_footerControlNames)
            {
                TreeNode l_controlNode = new TreeNode(l_controlName);
                l_controlNode.Name = l_controlName;
                l_footerNode.Nodes.Add(l_controlNode);
            }
            this.trvControlList.Nodes.Add(l_footerNode);

            // Everything is collapsed, then only the section named by aParentName is expanded;
            // "pnlSOAHeader" relies on the SOA node, which exists only when sType is "SOA".
            this.trvControlList.CollapseAll();

            if (aParentName == "pnlHeader")
                this.trvControlList.Nodes["nodHeader"].Expand();
            else if (aParentName == "pnlFooter")
                this.trvControlList.Nodes["nodFooter"].Expand();
            else if (aParentName == "pnlSOAHeader")
                this.trvControlList.Nodes["nodSOAHeader"].Expand();
        }

        /// <summary>
        /// Method to expand the control list node
        /// </summary>
        /// <param name="aParentName"></param>
        public void ExpandControlList(string aParentName)
        {
            // Same expansion rule as LoadControlList without rebuilding, so the nodes must already
            // have been built by it.
            this.trvControlList.CollapseAll();

            if (aParentName == "pnlHeader")
                this.trvControlList.Nodes["nodHeader"].Expand();
            else if (aParentName == "pnlFooter")
                this.trvControlList.Nodes["nodFooter"].Expand();
            else if (aParentName == "pnlSOAHeader")
                this.trvControlList.Nodes["nodSOAHeader"].Expand();
        }

        #endregion

        #region Events

        private void l_ReportImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The sender is assumed to be a ReportImage, as wired in PanelDragDrop.
            ReportImage l_Report = (ReportImage)sender;
            frmValueEditor frmValue = new frmValueEditor(l_Report.Value);
            frmValue.IsNewLayout = true;
            frmValue.Value = l_Report.Value;

            // Only OK stores the edited value and flags that the preview must be regenerated;
            // cancel leaves the image unchanged.
            if (frmValue.ShowDialog() == DialogResult.OK)
            {
                l_Report.Value = frmValue.Value;
                this.mIsNeedPreview = true;
            }
        }

        public void l_NewTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Text boxes edit their Text property, which holds literals or "=" expressions.
            ReportTextBox l_Report = (ReportTextBox)sender;
            frmValueEditor frmValue = new frmValueEditor(l_Report.Text);

            frmValue.IsNewLayout = true;
            frmValue.Value = l_Report.Text;

            // On OK the new text is applied and a preview refresh is flagged.
            if (frmValue.ShowDialog() == DialogResult.OK)
            {
                l_Report.Text = frmValue.Value;
                this.mIsNeedPreview = true;
            }
        }

        public void l_NewLable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Labels are edited through their Text in the same way as text boxes.
            ReportLabel l_Report = (ReportLabel)sender;
            frmValueEditor frmValue = new frmValueEditor(l_Report.Text);

            frmValue.IsNewLayout = true;
            frmValue.Value = l_Report.Text;

            // Cancel leaves the label text and the preview flag untouched.
            if (frmValue.ShowDialog() == DialogResult.OK)
            {
                l_Report.Text = frmValue.Value;
                this.mIsNeedPreview = true;
            }
        }

        /// <summary>
        /// Get all controls
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="aTYpe"></param>
        /// <returns></returns>
        public List<Control> GetAllControls(Control container, List<Control> list, Type aType)
        {
            //get all control from the container and add them in the list control object if its type matches

            foreach (Control ctrl in container.Controls)
            {
                // Matching is by exact runtime type, so subclasses of aType are not collected.
                if (ctrl.GetType() == aType)
                    list.Add(ctrl);
                // Children are searched even when their parent matched, so nested matches at any
                // depth are found.
                if (ctrl.Controls.Count > 0)
                    list = GetAllControls(ctrl, list, aType);
            }
            // The same list instance is filled and returned through the recursion, so a caller's
            // list accumulates every match.
            return list;
        }
        #endregion
    }
}
