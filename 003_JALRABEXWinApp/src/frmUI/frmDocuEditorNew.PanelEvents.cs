/*
 * Restores deleted report controls for undo, groups and ungroups controls, and handles mouse and
 * drag-and-drop events on the paper, header, footer and statement header panels. Restored and
 * dropped controls are attached to a panel, wired to event handlers, registered with
 * ControlMoverOrResizer, and then the control tree list is refreshed through LoadControlList.
 * Grouping puts one shared GroupID, one above GetMaxControlGroupNumber, on the selected controls
 * after the undo and redo stacks are updated, and each dropped template also gets a fresh number.
 * Selection lives in mSelectedControl and SelectedControls; a paper click resets them to an empty
 * list and a blank Control, whose empty Name the panel click handlers test.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using JALRABEX.Utility;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Undo Redo

        /// <summary>
        /// Rebuilds each deleted control as a clone with a new name, its original text, and its
        /// original size or end point, then puts it back on a panel. Each item's Text must hold the
        /// original text, then "_C0ntr0lParent_", then the parent panel name. Without the marker,
        /// IndexOf returns -1 and Substring throws.
        /// </summary>
        public void MakeUndoDelete(List<Control> TempSelectedControls)
        {
            // Holds the parent name parsed from the most recent item that took the lookup branch,
            // and is passed to LoadControlList after the loop.
            String TxtPostMessage = string.Empty;
            List<Control> MyCntrl = new List<Control>();
            // An empty list restores nothing and skips the control list refresh.
            if (TempSelectedControls.Count > 0)
            {
                foreach (Control item in TempSelectedControls)
                {
                    // Types are compared exactly, so subclasses of the four report types are
                    // skipped. The textbox test stands apart from the label/image/line chain, but
                    // an item can still match only one type.
                    if (item.GetType() == typeof(ReportTextBox))
                    {
                        ReportTextBox MyTxtNew = ((ReportTextBox)item).Clone();
                        // Scales the clone to the editor's current zoom instead of the zoom saved
                        // with the deleted control.
                        MyTxtNew.RatioFactor = mPaperSize.ZoomFactor;
                        // Counts the ReportTextBoxes already under pnlPaper and adds one. For
                        // example, three existing boxes give 4, which CheckControlName turns into
                        // the clone's name.
                        int iCntTxt = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportTextBox)).Count + 1;
                        String NewControlTxtName = CheckControlName(typeof(ReportTextBox), iCntTxt);
                        MyTxtNew.Parent = null;
                        MyTxtNew.Name = NewControlTxtName;
                        // For "Amount_C0ntr0lParent_pnlHeader" this keeps "Amount" as the text, so
                        // the marker never reaches the restored control.
                        String strControlText = item.Text.Substring(0, item.Text.IndexOf("_C0ntr0lParent_"));
                        MyTxtNew.Text = strControlText;
                        MyTxtNew.Size.Width = ((ReportTextBox)item).Size.Width;
                        MyTxtNew.Size.Height = ((ReportTextBox)item).Size.Height;
                        // Gives the clone a new LocationClass instance with the same Left and Top
                        // values.
                        MyTxtNew.Location = new LocationClass(MyTxtNew.Location.Left, MyTxtNew.Location.Top);

                        // The header or footer branch is taken only when that panel has focus and
                        // is also the stored parent. Otherwise the stored parent name is looked up.
                        if (base.ActiveControl == this.pnlHeader && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlHeader.Name))
                            this.pnlHeader.Controls.Add(MyTxtNew);
                        else if (base.ActiveControl == this.pnlFooter && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlFooter.Name))
                            this.pnlFooter.Controls.Add(MyTxtNew);
                        else
                        {
                            // Skips the 15 characters of "_C0ntr0lParent_" to get the parent name.
                            // For "Amount_C0ntr0lParent_pnlHeader" this yields "pnlHeader".
                            TxtPostMessage = item.Text.Substring(item.Text.IndexOf("_C0ntr0lParent_") + 15);
                            // Searches every nested level of pnlPaper for the name. If nothing
                            // matches, the clone is attached nowhere but still gets handlers and
                            // goes into MyCntrl.
                            Control[] ctrl1 = pnlPaper.Controls.Find(TxtPostMessage.Trim(), true);
                            if (ctrl1.Length > 0)
                                ctrl1[0].Controls.Add(MyTxtNew);
                        }
                        // Attaches the same handlers a new textbox gets, so the restored one
                        // responds to clicks, resizing, text edits and double-clicks.
                        MyTxtNew.Click += new EventHandler(l_NewTextBox_Click);
                        MyTxtNew.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                        MyTxtNew.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                        MyTxtNew.MouseDoubleClick += new MouseEventHandler(this.l_NewTextBox_MouseDoubleClick);
                        // Registers the clone with ControlMoverOrResizer so it can be dragged and
                        // resized on the panel.
                        ControlMoverOrResizer.Init(MyTxtNew);
                        MyTxtNew.BringToFront();
                        // Shows the clone in the property grid, then runs the grid's change
                        // handler with null arguments so it processes the new selection.
                        propGrid.SelectedObject = MyTxtNew;
                        propGrid_PropertyValueChanged(null, null);
                        MyCntrl.Add(MyTxtNew);
                    }
                    // Labels follow the same steps as textboxes but have no TextChanged handler.
                    if (item.GetType() == typeof(ReportLabel))
                    {
                        ReportLabel MyLblNew = ((ReportLabel)item).Clone();
                        MyLblNew.RatioFactor = mPaperSize.ZoomFactor;
                        int iCntLbl = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportLabel)).Count + 1;
                        String NewControlLblName = CheckControlName(typeof(ReportLabel), iCntLbl);
                        MyLblNew.Parent = null;
                        MyLblNew.Name = NewControlLblName;
                        String strControlText = item.Text.Substring(0, item.Text.IndexOf("_C0ntr0lParent_"));
                        MyLblNew.Text = strControlText;
                        MyLblNew.Size.Width = ((ReportLabel)item).Size.Width;
                        MyLblNew.Size.Height = ((ReportLabel)item).Size.Height;
                        MyLblNew.Location = new LocationClass(MyLblNew.Location.Left, MyLblNew.Location.Top);

                        if (base.ActiveControl == this.pnlHeader && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlHeader.Name))
                            this.pnlHeader.Controls.Add(MyLblNew);
                        else if (base.ActiveControl == this.pnlFooter && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlFooter.Name))
                            this.pnlFooter.Controls.Add(MyLblNew);
                        else
                        {
                            TxtPostMessage = item.Text.Substring(item.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ctrl1 = pnlPaper.Controls.Find(TxtPostMessage.Trim(), true);
                            if (ctrl1.Length > 0)
                                ctrl1[0].Controls.Add(MyLblNew);
                        }

                        MyLblNew.Click += new EventHandler(l_NewLable_Click);
                        MyLblNew.SizeChanged += new EventHandler(l_NewLable_SizeChanged);
                        MyLblNew.MouseDoubleClick += new MouseEventHandler(this.l_NewLable_MouseDoubleClick);
                        ControlMoverOrResizer.Init(MyLblNew);
                        MyLblNew.BringToFront();
                        propGrid.SelectedObject = MyLblNew;
                        propGrid_PropertyValueChanged(null, null);
                        MyCntrl.Add(MyLblNew);
                    }
                    else if (item.GetType() == typeof(ReportImage))
                    {
                        // Images also subscribe to LocationChanged, which the textbox and label
                        // branches do not.
                        ReportImage MyPicNew = ((ReportImage)item).Clone();
                        MyPicNew.RatioFactor = mPaperSize.ZoomFactor;
                        int iCntImg = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportImage)).Count + 1;
                        String NewControlImgName = CheckControlName(typeof(ReportImage), iCntImg);
                        MyPicNew.Parent = null;
                        MyPicNew.Name = NewControlImgName;
                        String strControlText = item.Text.Substring(0, item.Text.IndexOf("_C0ntr0lParent_"));
                        MyPicNew.Text = strControlText;
                        MyPicNew.Size.Width = ((ReportImage)item).Size.Width;
                        MyPicNew.Size.Height = ((ReportImage)item).Size.Height;
                        MyPicNew.Location = new LocationClass(MyPicNew.Location.Left, MyPicNew.Location.Top);

                        if (base.ActiveControl == this.pnlHeader && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlHeader.Name))
                            this.pnlHeader.Controls.Add(MyPicNew);
                        else if (base.ActiveControl == this.pnlFooter && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlFooter.Name))
                            this.pnlFooter.Controls.Add(MyPicNew);
                        else
                        {
                            TxtPostMessage = item.Text.Substring(item.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ctrl1 = pnlPaper.Controls.Find(TxtPostMessage.Trim(), true);
                            if (ctrl1.Length > 0)
                                ctrl1[0].Controls.Add(MyPicNew);
                        }
                        MyPicNew.Click += new EventHandler(l_PictureBox_Click);
                        MyPicNew.SizeChanged += new EventHandler(l_PictureBox_SizeChanged);
                        MyPicNew.LocationChanged += new EventHandler(l_PictureBox_LocationChanged);
                        MyPicNew.MouseDoubleClick += new MouseEventHandler(this.l_ReportImage_MouseDoubleClick);
                        ControlMoverOrResizer.Init(MyPicNew);
                        MyPicNew.BringToFront();
                        propGrid.SelectedObject = MyPicNew;
                        propGrid_PropertyValueChanged(null, null);
                        MyCntrl.Add(MyPicNew);
                    }
                    else if (item.GetType() == typeof(ReportLine))
                    {
                        // Lines copy their EndPoint instead of a Size. They have no double-click
                        // handler.
                        ReportLine MyLineNew = ((ReportLine)item).Clone();
                        MyLineNew.RatioFactor = mPaperSize.ZoomFactor;
                        int iCntLine = GetAllControls(this.pnlPaper, new List<Control>(), typeof(ReportLine)).Count + 1;
                        String NewControlLineName = CheckControlName(typeof(ReportLine), iCntLine);
                        MyLineNew.Parent = null;
                        MyLineNew.Name = NewControlLineName;
                        String strControlText = item.Text.Substring(0, item.Text.IndexOf("_C0ntr0lParent_"));
                        MyLineNew.Text = strControlText;
                        // Copies the end point coordinates from the deleted line onto the clone.
                        MyLineNew.EndPoint.Horizontal = ((ReportLine)item).EndPoint.Horizontal;
                        MyLineNew.EndPoint.Vertical = ((ReportLine)item).EndPoint.Vertical;
                        MyLineNew.Location = new LocationClass(MyLineNew.Location.Left, MyLineNew.Location.Top);
                        if (base.ActiveControl == this.pnlHeader && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlHeader.Name))
                            this.pnlHeader.Controls.Add(MyLineNew);
                        else if (base.ActiveControl == this.pnlFooter && item.Text.EndsWith("_C0ntr0lParent_" + this.pnlFooter.Name))
                            this.pnlFooter.Controls.Add(MyLineNew);
                        else
                        {
                            TxtPostMessage = item.Text.Substring(item.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ctrl1 = pnlPaper.Controls.Find(TxtPostMessage.Trim(), true);
                            if (ctrl1.Length > 0)
                                ctrl1[0].Controls.Add(MyLineNew);
                        }
                        MyLineNew.Click += new EventHandler(l_ReportLine_Click);
                        MyLineNew.SizeChanged += new EventHandler(l_ReportLine_SizeChanged);
                        ControlMoverOrResizer.Init(MyLineNew);
                        MyLineNew.BringToFront();
                        propGrid.SelectedObject = MyLineNew;
                        propGrid_PropertyValueChanged(null, null);
                        MyCntrl.Add(MyLineNew);
                    }
                }
                // Refreshes the control list for the last parent name found by lookup. If every
                // item went into the focused header or footer, the name passed is an empty string.
                this.LoadControlList(TxtPostMessage);
                if (MyCntrl.Count > 0)
                {
                    // Makes the first restored control the current selection. A synthetic left
                    // click starts the move/resize mode, and a border is drawn around all restored
                    // controls with the first one as primary.
                    mSelectedControl = MyCntrl[0];
                    ControlMoverOrResizer.StartMovingOrResizing(MyCntrl[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    ControlMoverOrResizer.DrawControlBorder(MyCntrl, MyCntrl[0]);
                }
            }
        }
        #endregion

        #region Multiple Controls Grouping
        /// <summary>
        /// Puts one new group number on every selected control. The undo state is recorded before
        /// the GroupIDs change, so undo can return the controls to their earlier groups.
        /// </summary>
        public void MakeGroup()
        {
            // If the highest GroupID in use is 3, the new group becomes 4, so it never joins an
            // existing group.
            Int32 GroupNo = GetMaxControlGroupNumber() + 1;
            // Pushes one command level for this grouping and clears the redo stack, because a new
            // action makes the old redo history invalid.
            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();
            UnDoObject.InsertInUnDoRedoForGroup(SelectedControls, pnlPaper, GroupNo);
            // Only the four report control types carry a GroupID; any other selected control is
            // left unchanged.
            foreach (Control C in SelectedControls)
            {
                Type CType = C.GetType();
                if (CType == typeof(ReportTextBox))
                {
                    ((ReportTextBox)C).GroupID = GroupNo;
                }
                else if (CType == typeof(ReportLabel))
                {
                    ((ReportLabel)C).GroupID = GroupNo;
                }
                else if (CType == typeof(ReportLine))
                {
                    ((ReportLine)C).GroupID = GroupNo;
                }
                else if (CType == typeof(ReportImage))
                {
                    ((ReportImage)C).GroupID = GroupNo;
                }
            }
            // Shows the current selection in the property grid again after the group change.
            propGrid.SelectedObject = mSelectedControl;
        }
        /// <summary>
        /// Finds the group of mSelectedControl and sets GroupID to 0 on every control in that group
        /// across the three panels. mSelectedControl must not be null, because GetType is called on
        /// it.
        /// </summary>
        public void MakeUnGroup()
        {
            // Stays 0 when the selected control is none of the four report types. The scans below
            // then only set 0 on controls that already have 0, so nothing changes.
            int GroupId = 0;

            Type mSelecteObjectType = mSelectedControl.GetType();
            if (mSelecteObjectType == typeof(ReportTextBox))
            {
                GroupId = ((ReportTextBox)mSelectedControl).GroupID;
            }
            else if (mSelecteObjectType == typeof(ReportLabel))
            {
                GroupId = ((ReportLabel)mSelectedControl).GroupID;
            }
            else if (mSelecteObjectType == typeof(ReportLine))
            {
                GroupId = ((ReportLine)mSelectedControl).GroupID;
            }
            else if (mSelecteObjectType == typeof(ReportImage))
            {
                GroupId = ((ReportImage)mSelectedControl).GroupID;
            }

            // Only direct children of the header, footer and statement header panels are scanned.
            foreach (Control C in pnlHeader.Controls)
            {
                Type CType = C.GetType();
                if (CType == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)C).GroupID == GroupId)
                        ((ReportTextBox)C).GroupID = 0;
                }
                else if (CType == typeof(ReportLabel))
                {
                    if (((ReportLabel)C).GroupID == GroupId)
                        ((ReportLabel)C).GroupID = 0;
                }
                else if (CType == typeof(ReportLine))
                {
                    if (((ReportLine)C).GroupID == GroupId)
                        ((ReportLine)C).GroupID = 0;
                }
                else if (CType == typeof(ReportImage))
                {
                    if (((ReportImage)C).GroupID == GroupId)
                        ((ReportImage)C).GroupID = 0;
                }
            }
            // Performs the same reset on the direct children of the footer and the statement
            // header panel.
            foreach (Control P in new Control[] { pnlFooter, pnlSOAHeader })
            foreach (Control C in P.Controls)
            {
                Type CType = C.GetType();
                if (CType == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)C).GroupID == GroupId)
                        ((ReportTextBox)C).GroupID = 0;
                }
                else if (CType == typeof(ReportLabel))
                {
                    if (((ReportLabel)C).GroupID == GroupId)
                        ((ReportLabel)C).GroupID = 0;
                }
                else if (CType == typeof(ReportLine))
                {
                    if (((ReportLine)C).GroupID == GroupId)
                        ((ReportLine)C).GroupID = 0;
                }
                else if (CType == typeof(ReportImage))
                {
                    if (((ReportImage)C).GroupID == GroupId)
                        ((ReportImage)C).GroupID = 0;
                }
            }
            // Clears the multi-selection so the former group members are no longer moved together.
            // The selected control is then put back into move/resize mode with a synthetic left
            // click.
            SelectedControls.Clear();
            propGrid.SelectedObject = mSelectedControl;
            ControlMoverOrResizer.StartMovingOrResizing(mSelectedControl, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
        #endregion

        #region PageClicked
        /// <summary>
        /// Clears the selection when the blank page area is clicked and shows pnlPaper.Tag in the
        /// property grid.
        /// </summary>
        private void pnlPaper_Click(object sender, EventArgs e)
        {
            // A new empty list replaces the selection only when one exists. A null
            // SelectedControls stays null.
            if (SelectedControls != null)
                SelectedControls = new List<Control>();
            // A blank Control, rather than null, keeps later calls like mSelectedControl.Name from
            // failing and makes the panel click handlers see an empty Name.
            if (mSelectedControl != null)
                mSelectedControl = new Control();
            propGrid.SelectedObject = pnlPaper.Tag;
            // Repaints the header and footer so they redraw with the cleared selection.
            pnlHeader.Invalidate();
            pnlFooter.Invalidate();
            // Moves focus to rptPanel, away from any report control.
            rptPanel.Focus();
        }
        #endregion
        #region Drag Drop Events

        /// <summary>
        /// Accepts only tree-node drags from the header template groups, the shared template group
        /// or the tools group. Drags of other data types leave Effect unchanged.
        /// </summary>
        private void pnlHeader_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // Reads the dragged node's Parent.Name, so the node must have a parent.
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (mNode.Parent.Name == "trSOAHeader1Templates" || mNode.Parent.Name == "trHeaderTemplates"
                    || mNode.Parent.Name == "trTemplates" || mNode.Parent.Name == "trTools")
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Tool nodes go to PanelDragDrop for any report type. Template nodes go through template
        /// expansion, and which template group is accepted depends on sType.
        /// </summary>
        private void pnlHeader_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // The false argument is passed to PanelDragDrop unchanged by every panel's drop
                // handler.
                if (mNode.Parent.Name == "trTools")
                    PanelDragDrop(mNode, pnlHeader, false);
                else
                {
                    // In "SOA" mode only trSOAHeader1Templates nodes are loaded. trHeaderTemplates
                    // and trTemplates nodes pass DragEnter but are ignored here.
                    if (sType == "SOA")
                    {
                        if (mNode.Parent.Name == "trSOAHeader1Templates")
                        {
                            // Builds a template reference at the panel origin. For a node named
                            // "H1" this gives <Template Code="H1" Top="0" Left="0" />.
                            string strXML = "<Template ";
                            strXML += "Code=\"" + mNode.Name + "\" ";
                            strXML += "Top=\"" + 0 + "\" "; strXML += "Left=\"" + 0 + "\" ";
                            strXML += "/>";

                            // replaceTemplate receives the reference wrapped in a PageHeader
                            // element and returns an XmlDocument, whose InnerXml is then given to
                            // LoadControl.
                            XmlDocument doc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + strXML + "</PageHeader>");

                            // One new group number is shared by all controls created from this
                            // template, so the template moves and ungroups as a single unit.
                            Int32 GroupCounterSOAH1 = GetMaxControlGroupNumber() + 1;
                            // LoadControl receives ht by reference, starting from 0, and its value
                            // is not used after the call.
                            decimal ht = 0;
                            LoadControl(doc.InnerXml, pnlHeader, ref ht, GroupCounterSOAH1, true);
                            // Rebuilds the control tree list for the header so the new controls
                            // show up.
                            LoadControlList(pnlHeader.Name);
                        }
                    }
                    else
                    {
                        // Outside "SOA" mode, both header templates and shared templates can be
                        // dropped on the header.
                        if (mNode.Parent.Name == "trHeaderTemplates" || mNode.Parent.Name == "trTemplates")
                        {
                            string strXML = "<Template ";
                            strXML += "Code=\"" + mNode.Name + "\" ";
                            strXML += "Top=\"" + 0 + "\" "; strXML += "Left=\"" + 0 + "\" ";
                            strXML += "/>";

                            XmlDocument doc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + strXML + "</PageHeader>");

                            Int32 GroupCounterSOAH1 = GetMaxControlGroupNumber() + 1;
                            decimal ht = 0;
                            LoadControl(doc.InnerXml, pnlHeader, ref ht, GroupCounterSOAH1, true);
                            LoadControlList(pnlHeader.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty Name, such as the blank Control set by a paper click, means nothing is
        /// selected, so the property grid shows the page settings object instead. mSelectedControl
        /// must not be null.
        /// </summary>
        private void pnlHeader_MouseClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(mSelectedControl.Name))
                propGrid.SelectedObject = pnlPaper.Tag;
            // Marks the header as the active panel for other code in this form.
            ActivePanel = pnlHeader;
            // Expands the header's branch of the control list only when it is collapsed.
            if (!trvControlList.Nodes["nodHeader"].IsExpanded)
                ExpandControlList("pnlHeader");
        }

        /// <summary>
        /// Works like the header click handler but for the footer and its nodFooter branch.
        /// </summary>
        private void pnlFooter_MouseClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(mSelectedControl.Name))
                propGrid.SelectedObject = pnlPaper.Tag;
            ActivePanel = pnlFooter;
            if (!trvControlList.Nodes["nodFooter"].IsExpanded)
                ExpandControlList("pnlFooter");
        }

        /// <summary>
        /// Works like the header DragEnter but accepts the footer template groups instead of the
        /// header ones.
        /// </summary>
        private void pnlFooter_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (mNode.Parent.Name == "trSOAFooterTemplates" || mNode.Parent.Name == "trFooterTemplates"
                    || mNode.Parent.Name == "trTemplates" || mNode.Parent.Name == "trTools")
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Works like the header drop handler but targets pnlFooter and uses the footer template
        /// groups.
        /// </summary>
        private void pnlFooter_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (mNode.Parent.Name == "trTools")
                    PanelDragDrop(mNode, pnlFooter, false);
                else
                {
                    if (sType == "SOA")
                    {
                        if (mNode.Parent.Name == "trSOAFooterTemplates")
                        {
                            string strXML = "<Template ";
                            strXML += "Code=\"" + mNode.Name + "\" ";
                            strXML += "Top=\"" + 0 + "\" "; strXML += "Left=\"" + 0 + "\" ";
                            strXML += "/>";

                            // The footer template is wrapped in a PageHeader element as well, so
                            // the wrapper is the same for every target panel.
                            XmlDocument doc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + strXML + "</PageHeader>");

                            Int32 GroupCounterSOAH1 = GetMaxControlGroupNumber() + 1;
                            decimal ht = 0;
                            LoadControl(doc.InnerXml, pnlFooter, ref ht, GroupCounterSOAH1, true);
                            LoadControlList(pnlFooter.Name);
                        }
                    }
                    else
                    {
                        if (mNode.Parent.Name == "trFooterTemplates" || mNode.Parent.Name == "trTemplates")
                        {
                            string strXML = "<Template ";
                            strXML += "Code=\"" + mNode.Name + "\" ";
                            strXML += "Top=\"" + 0 + "\" "; strXML += "Left=\"" + 0 + "\" ";
                            strXML += "/>";

                            XmlDocument doc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + strXML + "</PageHeader>");

                            Int32 GroupCounterSOAH1 = GetMaxControlGroupNumber() + 1;
                            decimal ht = 0;
                            LoadControl(doc.InnerXml, pnlFooter, ref ht, GroupCounterSOAH1, true);
                            LoadControlList(pnlFooter.Name);
                        }
                    }

                }
            }
        }
        #endregion
        #region SOAHeader
        /// <summary>
        /// Loads templates only in "SOA" mode and only from trSOAHeader2Templates. Tool nodes go to
        /// PanelDragDrop in any mode.
        /// </summary>
        private void pnlSOAHeader_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                if (mNode.Parent.Name == "trTools")
                    PanelDragDrop(mNode, pnlSOAHeader, false);
                else
                {
                    if (sType == "SOA")
                    {
                        if (mNode.Parent.Name == "trSOAHeader2Templates")
                        {
                            string strXML = "<Template ";
                            strXML += "Code=\"" + mNode.Name + "\" ";
                            strXML += "Top=\"" + 0 + "\" "; strXML += "Left=\"" + 0 + "\" ";
                            strXML += "/>";

                            XmlDocument doc = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + strXML + "</PageHeader>");

                            // Gives the dropped template's controls their own group number, one
                            // above the highest one in use.
                            Int32 GroupCounterSOAH2 = GetMaxControlGroupNumber() + 1;
                            decimal ht = 0;
                            LoadControl(doc.InnerXml, pnlSOAHeader, ref ht, GroupCounterSOAH2, true);
                            LoadControlList(pnlSOAHeader.Name);
                        }
                    }
                }
            }
        }

        private void pnlSOAHeader_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode mNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // Rejects any node whose Text is "Image", even one from the tools group, so images
                // cannot be dropped on the statement header.
                if ((mNode.Parent.Name == "trSOAHeader2Templates" || mNode.Parent.Name == "trTools") && mNode.Text != "Image")
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Works like the header click handler but for the statement header panel and its
        /// nodSOAHeader branch.
        /// </summary>
        private void pnlSOAHeader_MouseClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(mSelectedControl.Name))
                propGrid.SelectedObject = pnlPaper.Tag;
            ActivePanel = pnlSOAHeader;

            if (!trvControlList.Nodes["nodSOAHeader"].IsExpanded)
                ExpandControlList("pnlSOAHeader");
        }
        #endregion






    }
}
