/*
 * Deletes, copies and pastes report controls on the document editor's design surface, keeping the
 * undo/redo history and the control list in step. MakeCopy clones the shared SelectedControls into
 * the shared TempSelectedControls and tags each clone's Text with its source parent's name.
 * MakePaste clones those again, strips the tag, and places each copy in the active header, footer
 * or SOA header panel or back in the tagged parent. Deletion either removes the controls a stored
 * template defines or removes the current selection. Each action records one undo entry per
 * control and then pushes the entry count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {

        #region "Delete Control"
        /// <summary>
        /// The property grid's selected object decides the mode. A TemplateSetting removes every
        /// control its stored template describes, with no undo entry. Otherwise the selected report
        /// controls are removed with undo entries. Both paths finish by reloading the control list.
        /// </summary>
        private void MakeDelete()
        {

            // Stays empty in the template path and when nothing is selected, so LoadControlList
            // then gets string.Empty.
            string mControlParent = string.Empty;
            if (this.propGrid.SelectedObject is TemplateSetting)
            {
                TemplateSetting pTemplSetting = (TemplateSetting)this.propGrid.SelectedObject;

                // Nothing is touched unless the user answers Yes.
                if (MessageBox.Show("Are you sure want to delete " + pTemplSetting.Code + " Template?",
                   "Confirmation for delete",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Loads the template row whose code matches the selected setting, filtered on
                    // the template code column only.
                    JALRABEX.BusinessLayer.XMLTemplate pXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                    pXMLTemplate.sTemplateCode = pTemplSetting.Code;
                    pXMLTemplate.WhereFilter = XMLTemplateDC.WhereFilters.sTemplateCode;
                    pXMLTemplate.Open(false);
                    if (pXMLTemplate.Read())
                    {
                        XmlDocument doc = new XmlDocument();
                        // The stored XML is wrapped in a Control root, so a fragment with several
                        // top-level elements still parses as one document.
                        doc.LoadXml("<Control>" + pXMLTemplate.sTemplateXML + "</Control>");



                        // Each child element is one control definition. Element names other than
                        // Textbox, Image and Line match no case and are skipped.
                        foreach (XmlNode node in doc.ChildNodes[0].ChildNodes)
                        {
                            // A throwaway TreeNode only satisfies the setting constructors; the
                            // nodes are never added to a tree.
                            TreeNode trvNode = new TreeNode();
                            switch (node.Name)
                            {
                                case "Textbox":
                                    TextboxSetting pTexBoxSet = new TextboxSetting(trvNode);
                                    pTexBoxSet.convertXmlToProperty(node);

                                    // Editor controls are named with a type prefix plus the
                                    // setting name, for example Text_Amount. The search is
                                    // recursive through all of pnlPaper's nested panels, and each
                                    // match is removed from whatever parent holds it.
                                    Control[] lstText = pnlPaper.Controls.Find("Text_" + pTexBoxSet.Name, true);

                                    foreach (Control c in lstText)
                                    {
                                        c.Parent.Controls.Remove(c);
                                    }
                                    break;

                                case "Image":
                                    ImageSetting pImageSet = new ImageSetting(trvNode);
                                    pImageSet.convertXmlToProperty(node);

                                    Control[] lstImage = pnlPaper.Controls.Find("Image_" + pImageSet.Name, true);

                                    foreach (Control c in lstImage)
                                    {
                                        c.Parent.Controls.Remove(c);
                                    }
                                    break;

                                case "Line":
                                    LineSetting pLineSet = new LineSetting(trvNode);
                                    pLineSet.convertXmlToProperty(node);

                                    Control[] lstLine = pnlPaper.Controls.Find("Line_" + pLineSet.Name, true);

                                    foreach (Control c in lstLine)
                                    {
                                        c.Parent.Controls.Remove(c);
                                    }
                                    break;
                            }
                        }
                    }

                    // Clears the grid so it no longer shows the template that was just deleted.
                    this.propGrid.SelectedObject = null;
                }
            }
            else
            {
                if (SelectedControls.Count > 1)
                {
                    // The parent of the first selected control is used to reload the control list
                    // afterwards, even if the selection spans several panels.
                    mControlParent = SelectedControls[0].Parent.Name;

                    // Invalidate followed by Update forces the parent to repaint at once, before
                    // the modal confirmation box blocks the message loop.
                    SelectedControls[0].Parent.Invalidate();
                    SelectedControls[0].Parent.Update();

                    if (MessageBox.Show("Do you surely want to delete selected control?", "Confirmation for delete",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The selection size goes onto the undo levels stack before the
                        // per-control entries are recorded. Any new action empties the redo stack.
                        UnDoObject._UndocommandLevels.Push(SelectedControls.Count);
                        UnDoObject._RedocommandLevels.Clear();
                        // Only controls whose exact runtime type is one of the four report types
                        // are recorded and removed, because GetType() == typeof() does not match
                        // subclasses. Other selected controls stay in place.
                        foreach (Control ReportCntrl in SelectedControls)
                        {
                            if (ReportCntrl.GetType() == typeof(ReportTextBox))
                            {
                                UnDoObject.InsertInUnDoRedoForDelete(ReportCntrl, (Panel)ReportCntrl.Parent);
                                ReportCntrl.Parent.Controls.Remove(ReportCntrl);
                            }
                            else if (ReportCntrl.GetType() == typeof(ReportLabel))
                            {
                                UnDoObject.InsertInUnDoRedoForDelete(ReportCntrl, (Panel)ReportCntrl.Parent);
                                ReportCntrl.Parent.Controls.Remove(ReportCntrl);
                            }
                            else if (ReportCntrl.GetType() == typeof(ReportImage))
                            {
                                UnDoObject.InsertInUnDoRedoForDelete(ReportCntrl, (Panel)ReportCntrl.Parent);
                                ReportCntrl.Parent.Controls.Remove(ReportCntrl);

                            }
                            else if (ReportCntrl.GetType() == typeof(ReportLine))
                            {
                                UnDoObject.InsertInUnDoRedoForDelete(ReportCntrl, (Panel)ReportCntrl.Parent);
                                ReportCntrl.Parent.Controls.Remove(ReportCntrl);
                            }

                            
                        }
                        // The selection is replaced with fresh empty objects rather than null, so
                        // later code that reads SelectedControls or mSelectedControl does not meet
                        // a null.
                        SelectedControls = new List<Control>();
                        mSelectedControl = new Control();

                        this.propGrid.SelectedObject = null;
                    }
                }
                else if(SelectedControls.Count==1)
                {
                    mControlParent =  SelectedControls[0].Parent.Name;

                    SelectedControls[0].Parent.Invalidate();
                    SelectedControls[0].Parent.Update();

                    if (MessageBox.Show("Do you surely want to delete " + SelectedControls[0].Name + " control?", "Confirmation for delete",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Unlike the multi-select path, the single control is recorded in the undo
                        // history before its type is checked.
                        UnDoObject._UndocommandLevels.Push(1);
                        UnDoObject._RedocommandLevels.Clear();

                        UnDoObject.InsertInUnDoRedoForDelete(SelectedControls[0], (Panel)SelectedControls[0].Parent);
                        // A disposed tree view is replaced with a new instance so that
                        // Nodes.Clear() does not run on a disposed control; LoadControlList
                        // rebuilds the nodes afterwards.
                        if (this.trvControlList.IsDisposed)
                            this.trvControlList = new TreeView();

                        this.trvControlList.Nodes.Clear();

                        Control cntrl = SelectedControls[0];
                        if (cntrl.GetType() == typeof(ReportTextBox))
                            cntrl.Parent.Controls.Remove(cntrl);

                        else if (cntrl.GetType() == typeof(ReportLabel))
                            cntrl.Parent.Controls.Remove(cntrl);

                        else if (cntrl.GetType() == typeof(ReportImage))
                            cntrl.Parent.Controls.Remove(cntrl);

                        else if (cntrl.GetType() == typeof(ReportLine))
                            cntrl.Parent.Controls.Remove(cntrl);

                        SelectedControls = new List<Control>();
                        mSelectedControl = new Control();

                        this.propGrid.SelectedObject = null;
                    }
                }

                
            }

            // Refreshes the control list for the affected parent. The list is rebuilt even when
            // the user answered No or nothing was selected.
            this.LoadControlList(mControlParent);
        }
        #endregion


        #region "Make Copy"
        /// <summary>
        /// Static because it works only on the shared SelectedControls and TempSelectedControls
        /// lists. Each call discards the previous copy buffer. Every selected control must have a
        /// parent, since its parent's Name is read.
        /// </summary>
        public static void MakeCopy()
        {

            TempSelectedControls = new List<Control>();
            foreach(Control ReportControl in SelectedControls)
            { 
                // Clones only the four report types, matched by exact type; other controls are
                // left out of the buffer.
                if (ReportControl.GetType() == typeof(ReportTextBox))
                {
                    ReportTextBox TempControl = ((ReportTextBox)ReportControl).Clone();
                    // Adds a marker and the source parent name to the clone's Text, so MakePaste
                    // can recover both parts. For example, Text "Total" in parent "Section1"
                    // becomes "Total_C0ntr0lParent_Section1".
                    TempControl.Text = TempControl.Text + "_C0ntr0lParent_" + ReportControl.Parent.Name;
                    TempSelectedControls.Add(TempControl);
                }
                else if (ReportControl.GetType() == typeof(ReportLabel))
                {
                    ReportLabel TempControl = ((ReportLabel)ReportControl).Clone();
                    TempControl.Text = TempControl.Text + "_C0ntr0lParent_" + ReportControl.Parent.Name;
                    TempSelectedControls.Add(TempControl);
                }
                else if (ReportControl.GetType() == typeof(ReportImage))
                {
                    ReportImage TempControl = ((ReportImage)ReportControl).Clone();
                    TempControl.Text = TempControl.Text + "_C0ntr0lParent_" + ReportControl.Parent.Name;
                    TempSelectedControls.Add(TempControl);
                }
                else if (ReportControl.GetType() == typeof(ReportLine))
                {
                    ReportLine TempControl = ((ReportLine)ReportControl).Clone();
                    TempControl.Text = TempControl.Text + "_C0ntr0lParent_" + ReportControl.Parent.Name;
                    TempSelectedControls.Add(TempControl);
                }
            }
        }

        /// <summary>
        /// Takes the buffer built by MakeCopy. The parameter hides the static field of the same
        /// name. Each entry is cloned again, so the same buffer can be pasted many times and each
        /// paste creates new controls. The pasted copies become the new selection and form one undo
        /// step.
        /// </summary>
        public void MakePaste(List<Control> TempSelectedControls)
        {
            // Ends up holding the parent name parsed from the last copy that went to pnlPaper, or
            // stays empty if every copy went to a header, footer or SOA header panel.
            string mControlParent = string.Empty;
            List<Control> mPasteControllist = new List<Control>();
            int mPasteControlCount = 0;
            // The old selection is cleared before the buffer is checked, so an empty paste still
            // leaves nothing selected.
            SelectedControls = new List<Control>();
            if (TempSelectedControls.Count > 0)
            {
                foreach (Control ReportControl in TempSelectedControls)
                {
                    if (ReportControl.GetType() == typeof(ReportTextBox))
                    {
                        ReportTextBox TempControl = ((ReportTextBox)ReportControl).Clone();

                        // The copy takes the editor's current zoom factor, so it matches the
                        // present zoom rather than the zoom at copy time.
                        TempControl.RatioFactor = mPaperSize.ZoomFactor;
                        // Counts the existing controls of this exact type anywhere under pnlPaper
                        // and adds one. With 3 text boxes, index is 4, and CheckControlName's
                        // result for that index becomes the new Name.
                        int index = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportTextBox)).Count + 1;
                        string controlName = CheckControlName(typeof(ReportTextBox), index);
                        // Detaches the clone so it can be added to the panel chosen below.
                        TempControl.Parent = null;
                        TempControl.Name = controlName;
                        // Keeps the text before the marker, so "Total_C0ntr0lParent_Section1"
                        // gives "Total". The marker must be present, which MakeCopy ensures.
                        // Without it, IndexOf returns -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        string ControlText = ReportControl.Text.Substring(0, ReportControl.Text.IndexOf("_C0ntr0lParent_"));
                        TempControl.Text = ControlText;
                        // Width and height are copied from the buffered control onto the clone's
                        // own Size.
                        TempControl.Size.Width = ((ReportTextBox)ReportControl).Size.Width;
                        TempControl.Size.Height = ((ReportTextBox)ReportControl).Size.Height;
                        // Offsets the copy by 5 units on each axis, so a control at (100, 40)
                        // pastes at (105, 45) and does not hide its source.
                        TempControl.Location = new LocationClass(TempControl.Location.Left + 5, TempControl.Location.Top + 5);
                        // If the header, footer or SOA header panel is active, the copy goes there
                        // whatever its source parent was. Otherwise it returns to its tagged
                        // parent.
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(TempControl);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(TempControl);
                        else if (ActivePanel == pnlSOAHeader)
                            pnlSOAHeader.Controls.Add(TempControl);
                        else
                        {
                            // 15 is the length of "_C0ntr0lParent_", so everything after the
                            // marker is the source parent's name.
                            mControlParent = ReportControl.Text.Substring(ReportControl.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ControllParent = pnlPaper.Controls.Find(mControlParent.Trim(), true);
                            // If no control under pnlPaper has that name, the copy is added
                            // nowhere. It still gets its events, undo entry and selection.
                            if (ControllParent.Length > 0)
                                ControllParent[0].Controls.Add(TempControl);

                        }

                        // The same handlers are wired as for text boxes in the editor.
                        TempControl.Click += l_NewTextBox_Click;
                        TempControl.SizeChanged += l_NewTextBox_SizeChanged;
                        TempControl.TextChanged += l_NewTextBox_TextChanged;
                        TempControl.MouseDoubleClick += l_NewTextBox_MouseDoubleClick;

                        // Registers the copy with the mover/resizer so it can be dragged and
                        // resized.
                        frmDocuEditorNew.ControlMoverOrResizer.Init(TempControl);
                        TempControl.BringToFront();
                        // Showing the copy in the grid and then calling the change handler with
                        // null arguments runs the editor's property refresh for it. The handler
                        // must accept a null sender and null event args.
                        this.propGrid.SelectedObject = TempControl;
                        this.propGrid_PropertyValueChanged(null, null);
                        // Records one insert entry per pasted control. The count pushed after the
                        // loop tells how many entries this paste added.
                        UnDoObject.InsertInUnDoRedoForInsert(TempControl);
                        mPasteControllist.Add(TempControl);
                        mPasteControlCount = mPasteControlCount + 1;
                        SelectedControls.Add(TempControl);

                    }

                    // An independent if rather than else-if, but exact type matching means at most
                    // one branch runs per control. The label branch repeats the text-box steps
                    // with label handlers.
                    if (ReportControl.GetType() == typeof(ReportLabel))
                    {
                        ReportLabel TempControl = ((ReportLabel)ReportControl).Clone();
                        TempControl.RatioFactor = mPaperSize.ZoomFactor;
                        int index = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportLabel)).Count + 1;
                        string controlName = CheckControlName(typeof(ReportLabel), index);
                        TempControl.Parent = null;
                        TempControl.Name = controlName;
                        string ControlText = ReportControl.Text.Substring(0, ReportControl.Text.IndexOf("_C0ntr0lParent_"));
                        TempControl.Text = ControlText;
                        TempControl.Size.Width = ((ReportLabel)ReportControl).Size.Width;
                        TempControl.Size.Height = ((ReportLabel)ReportControl).Size.Height;
                        TempControl.Location = new LocationClass(TempControl.Location.Left + 5, TempControl.Location.Top + 5);
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(TempControl);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(TempControl);
                        else if (ActivePanel == pnlSOAHeader)
                            pnlSOAHeader.Controls.Add(TempControl);
                        else
                        {

                            mControlParent = ReportControl.Text.Substring(ReportControl.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ControllParent = pnlPaper.Controls.Find(mControlParent.Trim(), true);
                            if (ControllParent.Length > 0)
                                ControllParent[0].Controls.Add(TempControl);
                        }

                        TempControl.Click += l_NewLable_Click;
                        TempControl.SizeChanged += l_NewLable_SizeChanged;
                        TempControl.MouseDoubleClick += l_NewLable_MouseDoubleClick;

                        frmDocuEditorNew.ControlMoverOrResizer.Init(TempControl);
                        TempControl.BringToFront();
                        this.propGrid.SelectedObject = TempControl;
                        this.propGrid_PropertyValueChanged(null, null);
                        UnDoObject.InsertInUnDoRedoForInsert(TempControl);
                        mPasteControllist.Add(TempControl);
                        mPasteControlCount = mPasteControlCount + 1;
                        SelectedControls.Add(TempControl);
                    }
                    else if (ReportControl.GetType() == typeof(ReportImage))
                    {

                        // Image copies follow the same steps. They also subscribe to
                        // LocationChanged.
                        ReportImage TempControl = ((ReportImage)ReportControl).Clone();
                        TempControl.RatioFactor = mPaperSize.ZoomFactor;
                        int index = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportImage)).Count + 1;
                        string controlName = CheckControlName(typeof(ReportImage), index);
                        TempControl.Parent = null;
                        TempControl.Name = controlName;
                        string ControlText = ReportControl.Text.Substring(0, ReportControl.Text.IndexOf("_C0ntr0lParent_"));
                        TempControl.Text = ControlText;
                        TempControl.Size.Width = ((ReportImage)ReportControl).Size.Width;
                        TempControl.Size.Height = ((ReportImage)ReportControl).Size.Height;
                        TempControl.Location = new LocationClass(TempControl.Location.Left + 5, TempControl.Location.Top + 5);
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(TempControl);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(TempControl);
                        else if (ActivePanel == pnlSOAHeader)
                            pnlSOAHeader.Controls.Add(TempControl);
                        else
                        {
                            mControlParent = ReportControl.Text.Substring(ReportControl.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ControllParent = pnlPaper.Controls.Find(mControlParent.Trim(), true);
                            if (ControllParent.Length > 0)
                                ControllParent[0].Controls.Add(TempControl);
                        }

                        TempControl.Click += l_PictureBox_Click;
                        TempControl.SizeChanged += l_PictureBox_SizeChanged;
                        TempControl.LocationChanged += l_PictureBox_LocationChanged;
                        TempControl.MouseDoubleClick += l_ReportImage_MouseDoubleClick;
                        frmDocuEditorNew.ControlMoverOrResizer.Init(TempControl);
                        TempControl.BringToFront();
                        this.propGrid.SelectedObject = TempControl;
                        this.propGrid_PropertyValueChanged(null, null);
                        UnDoObject.InsertInUnDoRedoForInsert(TempControl);
                        mPasteControllist.Add(TempControl);
                        mPasteControlCount = mPasteControlCount + 1;
                        SelectedControls.Add(TempControl);
                    }
                    else if (ReportControl.GetType() == typeof(ReportLine))
                    {
                        // Line copies follow the same steps, except they copy the end point
                        // instead of a size.
                        ReportLine TempControl = ((ReportLine)ReportControl).Clone();
                        TempControl.RatioFactor = mPaperSize.ZoomFactor;
                        int index = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportLine)).Count + 1;
                        string controlName = CheckControlName(typeof(ReportLine), index);
                        TempControl.Parent = null;
                        TempControl.Name = controlName;

                        string ControlText = ReportControl.Text.Substring(0, ReportControl.Text.IndexOf("_C0ntr0lParent_"));
                        TempControl.Text = ControlText;
                        // The line's horizontal and vertical end coordinates are copied from the
                        // buffered line to keep its length and direction.
                        TempControl.EndPoint.Horizontal = ((ReportLine)ReportControl).EndPoint.Horizontal;
                        TempControl.EndPoint.Vertical = ((ReportLine)ReportControl).EndPoint.Vertical;
                        TempControl.Location = new LocationClass(TempControl.Location.Left + 5, TempControl.Location.Top + 5);

                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(TempControl);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(TempControl);
                        else if (ActivePanel == pnlSOAHeader)
                            pnlSOAHeader.Controls.Add(TempControl);
                        else
                        {
                            mControlParent = ReportControl.Text.Substring(ReportControl.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] ControllParent = pnlPaper.Controls.Find(mControlParent.Trim(), true);
                            if (ControllParent.Length > 0)
                                ControllParent[0].Controls.Add(TempControl);
                        }

                        // Only Click and SizeChanged are wired for lines; there is no double-click
                        // handler.
                        TempControl.Click += l_ReportLine_Click;
                        TempControl.SizeChanged += l_ReportLine_SizeChanged;

                        frmDocuEditorNew.ControlMoverOrResizer.Init(TempControl);
                        TempControl.BringToFront();
                        this.propGrid.SelectedObject = TempControl;
                        this.propGrid_PropertyValueChanged(null, null);
                        UnDoObject.InsertInUnDoRedoForInsert(TempControl);
                        mPasteControllist.Add(TempControl);
                        mPasteControlCount = mPasteControlCount + 1;
                        SelectedControls.Add(TempControl);
                    }
                }

                // Pushes the number of controls actually pasted, which can be fewer than the
                // buffer holds if it has other types. Pushing clears any redo history.
                UnDoObject._UndocommandLevels.Push(mPasteControlCount);
                UnDoObject._RedocommandLevels.Clear();
                // Rebuilds the control list using the last parsed parent name, which is empty when
                // every copy went to a fixed panel.
                this.LoadControlList(mControlParent);
               
                if (mPasteControllist.Count > 0)
                {
                    mSelectedControl = mPasteControllist[0];
                    // Starts move/resize on the first pasted control with a synthetic left click
                    // at (0, 0), so the fresh copies can be dragged right away.
                    frmDocuEditorNew.ControlMoverOrResizer.StartMovingOrResizing(mPasteControllist[0], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // Draws selection borders around every pasted copy, with the first one marked
                    // as the primary control.
                    frmDocuEditorNew.ControlMoverOrResizer.DrawControlBorder(mPasteControllist, mPasteControllist[0]);
                }
            }

        }
        #endregion
    }
}
