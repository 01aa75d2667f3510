/*
 * Handles the editing commands of the report designer: keyboard shortcuts, delete, copy, paste,
 * group and ungroup for the report controls placed on the header, footer and paper panels.
 * ProcessCmdKey is the entry point that maps key chords to these methods, undo/redo, alignment,
 * zoom and font-size changes. Copy and paste share the form's clipboard list
 * mTempSelectedControls, with the source panel name carried inside each clone's Text. Every
 * editing action records entries in UnDoObject and pushes a count on its undo-level stack while
 * clearing the redo levels. The shared selection fields mSelectedControls, mSelectedControl and
 * propGrid are reset or refilled after each action.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Linq;
using JALRABEX.Utility;


namespace JALRABEX.WinApp.frmUI
{
    /**************************************************************************
    *
    * Description: This form is used for report designing.
    *
    **************************************************************************/

    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Copies the report font and alignment of l_ReportTextBox onto the WinForms font and
        /// TextAlign of l_Control, which must be a ReportTextBox because it is cast to that type
        /// and to TextBox. The report's style, weight and decoration values are each reduced to a
        /// System.Drawing.FontStyle name and then OR-ed together.
        /// </summary>
        private void ChangeFontPreview(Control l_Control, ReportTextBox l_ReportTextBox)
        {
            // "Default" and "Normal" styles map to Regular; any other style name, such as Italic,
            // is used as it stands and must match a FontStyle member for the later Enum.Parse to
            // succeed.
            string re_FontStyle = "Regular";
            if (l_ReportTextBox.Font.FontStyle.ToString() != "Default" && l_ReportTextBox.Font.FontStyle.ToString() != "Normal")
            {
                re_FontStyle = l_ReportTextBox.Font.FontStyle.ToString();
            }

            // SemiBold and ExtraBold are shown as Bold, and the lighter or heavier weights listed
            // below fall back to Regular, because FontStyle has only a Bold flag. For example,
            // Bold stays "Bold", Medium becomes "Regular" and Heavy also becomes "Regular".
            string re_FontWeight = "Regular";
            if (l_ReportTextBox.Font.FontWeight.ToString() == "SemiBold" || l_ReportTextBox.Font.FontWeight.ToString() == "ExtraBold")
            {
                re_FontWeight = "Bold";
            }
            else if (l_ReportTextBox.Font.FontWeight.ToString() != "Default" && l_ReportTextBox.Font.FontWeight.ToString() != "Normal" && l_ReportTextBox.Font.FontWeight.ToString() != "Thin" && l_ReportTextBox.Font.FontWeight.ToString() != "ExtraLight" && l_ReportTextBox.Font.FontWeight.ToString() != "Light" && l_ReportTextBox.Font.FontWeight.ToString() != "Medium" && l_ReportTextBox.Font.FontWeight.ToString() != "Heavy")
            {
                // Only a weight not listed above reaches this line, so its name goes to Enum.Parse
                // unchanged.
                re_FontWeight = l_ReportTextBox.Font.FontWeight.ToString();
            }

            // LineThrough becomes Strikeout, and Overline, None, Default and Normal become Regular
            // because FontStyle has no overline flag. Other names, such as Underline, pass through
            // unchanged.
            string re_TextDecoration = "Regular";
            if (l_ReportTextBox.Font.TextDecoration.ToString() == "LineThrough")
            {
                re_TextDecoration = "Strikeout";
            }
            else if (l_ReportTextBox.Font.TextDecoration.ToString() != "Default" && l_ReportTextBox.Font.TextDecoration.ToString() != "Normal" && l_ReportTextBox.Font.TextDecoration.ToString() != "Overline" && l_ReportTextBox.Font.TextDecoration.ToString() != "None")
            {
                re_TextDecoration = l_ReportTextBox.Font.TextDecoration.ToString();
            }

            string FontFamily = l_ReportTextBox.Font.FontFamily.ToString();
            // mIsSizeChange is cleared while the new font is assigned and set back afterwards, so
            // any code that reads the flag sees false while a font change resizes the box. The
            // font is built in pixel units. Combining Regular (zero) with Bold and Italic gives
            // Bold | Italic.
            float FontSize = (float)l_ReportTextBox.Font.FontSize;
            ((ReportTextBox)l_Control).mIsSizeChange = false;
            ((TextBox)l_Control).Font = new System.Drawing.Font(FontFamily, FontSize, (FontStyle)Enum.Parse(typeof(FontStyle), re_FontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), re_FontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), re_TextDecoration, true), System.Drawing.GraphicsUnit.Pixel);
            ((ReportTextBox)l_Control).mIsSizeChange = true;

            // Alignment is matched by enum name; any value other than Left, Center or Right also
            // gives Left.
            if (l_ReportTextBox.TextAlign.ToString() == "Left")
            {
                ((TextBox)l_Control).TextAlign = HorizontalAlignment.Left;
            }
            else if (l_ReportTextBox.TextAlign.ToString() == "Center")
            {
                ((TextBox)l_Control).TextAlign = HorizontalAlignment.Center;
            }
            else if (l_ReportTextBox.TextAlign.ToString() == "Right")
            {
                ((TextBox)l_Control).TextAlign = HorizontalAlignment.Right;
            }
            else
            {
                ((TextBox)l_Control).TextAlign = HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// Maps designer shortcuts to editing actions. Each branch runs its action and falls
        /// through to base.ProcessCmdKey, whose result is returned, so no key is marked as handled
        /// here. Unlisted chords go straight to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The paper panel's Tag is read as the PaperSize for every key press, not only for the
            // zoom chords, so pnlPaper.Tag must hold a PaperSize whenever this form receives keys.
            frmRptSysNew.PaperSize re = (frmRptSysNew.PaperSize)pnlPaper.Tag;
            switch (keyData)
            {
                // Ctrl+D deletes; MakeDelete asks for confirmation and does nothing when the
                // selection is empty.
                case Keys.Control | Keys.D:// CTRL + d
                    {
                        MakeDelete();
                        break;
                    }
                case Keys.Control | Keys.C:// CTRL + C
                    {
                        // Copy requires a selection; with none, the user is told so and the
                        // earlier clipboard contents stay in place.
                        if (mSelectedControls.Count > 0)
                        {
                            MakeCopy();
                        }
                        else
                        {
                            MessageBox.Show("Please select control first to copy", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
                case Keys.Control | Keys.V:// CTRL + V
                    {
                        // Paste always works from the clipboard list filled by the last MakeCopy,
                        // so one copy can be pasted many times.
                        MakePaste(mTempSelectedControls);
                        break;
                    }
                case Keys.Control | Keys.Z:// CTRL + Z
                    {
                        // The command is read before Undo runs so that RefreshForUndo can update
                        // the view for the action that was just reversed.
                        MakeInvalidate();
                        object l_lastCommand = UnDoObject.GetUndoLastCommand();
                        UnDoObject.Undo();
                        RefreshForUndo(l_lastCommand);
                        propGrid.Refresh();
                        break;
                    }
                case Keys.Control | Keys.Y:// CTRL + Y
                    {
                        // Redo follows the same order as undo: the command is taken first, then
                        // replayed, then used for the refresh.
                        object l_lastCommand = UnDoObject.GetRedoLastCommand();
                        UnDoObject.Redo();
                        RefreshForRedo(l_lastCommand);
                        break;
                    }
                case Keys.Control | Keys.A:// CTRL + A
                    {
                        MakeAllSelection();
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.E:// CTRL + SHIFT + E
                    {
                        ChangeTextAlign(ReportTextAlign.Center);
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.R:// CTRL + SHIFT + R
                    {
                        ChangeTextAlign(ReportTextAlign.Right);
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.L:// CTRL + SHIFT + L
                    {
                        ChangeTextAlign(ReportTextAlign.Left);
                        break;
                    }
                case Keys.Control | Keys.Oemplus:// CTRL + +
                    {
                        // Zoom is kept between 1 and 3 in steps of 0.1. Decimal arithmetic keeps
                        // the steps exact: from 2.9 one press gives 3.0, and a further press is
                        // ignored.
                        if (re.ZoomFactor < (decimal)3)
                        {
                            re.ZoomFactor += (decimal)0.1;
                            MakeZoom(re.ZoomFactor);
                        }
                        break;
                    }
                case Keys.Control | Keys.OemMinus:// CTRL + -
                    {
                        // Zooming out stops at 1. From 1.1 one press gives 1.0, and the next press
                        // leaves it unchanged.
                        if (re.ZoomFactor > (decimal)1)
                        {
                            re.ZoomFactor -= (decimal)0.1;
                            MakeZoom(re.ZoomFactor);
                        }
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.OemPeriod:// CTRL + SHIFT + .
                    {
                        // Ctrl+Shift+. and Ctrl+Shift+, change the font size by +1 and -1 through
                        // ChangeFontSize.
                        ChangeFontSize(1);
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.Oemcomma:// CTRL + SHIFT + ,
                    {
                        ChangeFontSize(-1);
                        break;
                    }
            }
            // The base call runs after every branch, including handled ones, so the chord still
            // reaches the standard key processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Removes the selected report controls from their parent panels after a Yes/No
        /// confirmation and records each removal for undo. It then rebuilds the control list for
        /// the parent panel. If nothing is selected or the user answers No, the control list is
        /// still reloaded, and the panel name is empty when nothing was selected.
        /// </summary>
        private void MakeDelete()
        {
            string l_ParentPanelName = string.Empty;
            // The parent of the first selected control is taken as the panel to reload for the
            // whole multi-selection.
            if (mSelectedControls.Count > 1)
            {
                l_ParentPanelName = mSelectedControls[0].Parent.Name;
                // The parent panel is repainted at once so its current state is drawn before the
                // modal confirmation box appears.
                mSelectedControls[0].Parent.Invalidate();
                mSelectedControls[0].Parent.Update();
                if (MessageBox.Show("Do you surely want to delete selected control?", "Confirmation for delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The full selection count is pushed as this action's undo level, and redo
                    // history is dropped because a new edit has been made.
                    UnDoObject._UndocommandLevels.Push(mSelectedControls.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (Control l_Temp in mSelectedControls)
                    {
                        //Remove all selected control
                        if (l_Temp.GetType() == typeof(ReportTextBox))
                        {
                            // Each removal is recorded with its parent panel before the control is
                            // detached, while Parent is still set.
                            UnDoObject.InsertInUnDoRedoForDelete(l_Temp, (Panel)l_Temp.Parent);
                            l_Temp.Parent.Controls.Remove(l_Temp);
                        }
                        else if (l_Temp.GetType() == typeof(ReportLabel))
                        {
                            UnDoObject.InsertInUnDoRedoForDelete(l_Temp, (Panel)l_Temp.Parent);
                            l_Temp.Parent.Controls.Remove(l_Temp);
                        }
                        else if (l_Temp.GetType() == typeof(ReportImage))
                        {
                            UnDoObject.InsertInUnDoRedoForDelete(l_Temp, (Panel)l_Temp.Parent);
                            l_Temp.Parent.Controls.Remove(l_Temp);
                        }
                        else if (l_Temp.GetType() == typeof(ReportLine))
                        {
                            UnDoObject.InsertInUnDoRedoForDelete(l_Temp, (Panel)l_Temp.Parent);
                            l_Temp.Parent.Controls.Remove(l_Temp);
                        }
                    }
                    //After all selected control removed
                    //Clear entire selected control array
                    mSelectedControls = new List<Control>();
                    // The selection fields are replaced with an empty list and a fresh placeholder
                    // Control, not null, so later code that reads mSelectedControl still has an
                    // object. The property grid shows nothing.
                    mSelectedControl = new Control();
                    propGrid.SelectedObject = null;
                }
            }
            else if (mSelectedControls.Count == 1)
            {
                l_ParentPanelName = mSelectedControls[0].Parent.Name;
                mSelectedControls[0].Parent.Invalidate();
                mSelectedControls[0].Parent.Update();
                if (MessageBox.Show("Do you surely want to delete " + mSelectedControls[0].Name + " control?", "Confirmation for delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A single delete counts as one undo level and is recorded before the control
                    // is detached, while its Parent is still available.
                    UnDoObject._UndocommandLevels.Push(1);
                    UnDoObject._RedocommandLevels.Clear();
                    UnDoObject.InsertInUnDoRedoForDelete(mSelectedControls[0], (Panel)mSelectedControls[0].Parent);
                    // The tree view is recreated if it was disposed, so the Nodes.Clear call below
                    // and LoadControlList have a live control to work with.
                    if (trvControlList.IsDisposed)
                    {
                        trvControlList = new TreeView();
                    }
                    trvControlList.Nodes.Clear();

                    //Remove Selected control
                    Control l_Temp = mSelectedControls[0];
                    // Only the four report control types are removed. A selected control of any
                    // other type stays on its panel but is still cleared from the selection.
                    if (l_Temp.GetType() == typeof(ReportTextBox))
                    {
                        l_Temp.Parent.Controls.Remove(l_Temp);
                    }
                    else if (l_Temp.GetType() == typeof(ReportLabel))
                    {
                        l_Temp.Parent.Controls.Remove(l_Temp);
                    }
                    else if (l_Temp.GetType() == typeof(ReportImage))
                    {
                        l_Temp.Parent.Controls.Remove(l_Temp);
                    }
                    else if (l_Temp.GetType() == typeof(ReportLine))
                    {
                        l_Temp.Parent.Controls.Remove(l_Temp);
                    }
                    mSelectedControls = new List<Control>();
                    mSelectedControl = new Control();
                    propGrid.SelectedObject = null;
                }
            }
            // Runs on every path, including a declined confirmation, and rebuilds the list for the
            // panel captured above.
            LoadControlList(l_ParentPanelName);
        }

        /// <summary>
        /// Fills the clipboard list with clones of the selected report controls. Cloning means
        /// later edits to the originals do not change what is pasted. Controls of other types are
        /// skipped.
        /// </summary>
        public void MakeCopy()
        {
            // Each copy replaces the whole clipboard rather than adding to it.
            mTempSelectedControls = new List<Control>();
            foreach (Control l_Temp in mSelectedControls)
            {
                if (l_Temp.GetType() == typeof(ReportTextBox))
                {
                    ReportTextBox l_SelectedText = ((ReportTextBox)l_Temp).Clone();
                    // The source panel's name is appended to the clone's Text after a 15-character
                    // marker, so MakePaste can restore the text and find the panel again. For
                    // example, Text "Total" in panel "pnlGroup1" is stored as
                    // "Total_C0ntr0lParent_pnlGroup1".
                    l_SelectedText.Text += "_C0ntr0lParent_" + l_Temp.Parent.Name;
                    mTempSelectedControls.Add(l_SelectedText);
                }
                else if (l_Temp.GetType() == typeof(ReportLabel))
                {
                    ReportLabel l_SelectedText = ((ReportLabel)l_Temp).Clone();
                    l_SelectedText.Text += "_C0ntr0lParent_" + l_Temp.Parent.Name;
                    mTempSelectedControls.Add(l_SelectedText);
                }
                else if (l_Temp.GetType() == typeof(ReportImage))
                {
                    ReportImage l_SelectedText = ((ReportImage)l_Temp).Clone();
                    l_SelectedText.Text += "_C0ntr0lParent_" + l_Temp.Parent.Name;
                    mTempSelectedControls.Add(l_SelectedText);
                }
                else if (l_Temp.GetType() == typeof(ReportLine))
                {
                    ReportLine l_SelectedText = ((ReportLine)l_Temp).Clone();
                    l_SelectedText.Text += "_C0ntr0lParent_" + l_Temp.Parent.Name;
                    mTempSelectedControls.Add(l_SelectedText);
                }
            }
        }

        /// <summary>
        /// Adds fresh clones of the clipboard controls to the designer and makes them the new
        /// selection. Each clone gets a new name, the current zoom factor, its original text, a
        /// location 5 units down and right, event handlers, a property binding and an undo entry.
        /// At the end, one undo level covers all the pasted controls, and the first one is focused
        /// and outlined.
        /// </summary>
        public void MakePaste(List<Control> TempSelectedControls)
        {
            string l_ParentPanelName = string.Empty;
            frmRptSysNew.PaperSize The = (frmRptSysNew.PaperSize)pnlPaper.Tag;
            List<Control> l_TempControl = new List<Control>();
            int l_ctrlcnt = 0;
            // The selection is replaced before the clipboard is checked, so pasting an empty
            // clipboard still leaves nothing selected.
            mSelectedControls = new List<Control>();
            if (TempSelectedControls.Count > 0)
            {
                foreach (Control l_Temp in TempSelectedControls)
                {
                    if (l_Temp.GetType() == typeof(ReportTextBox))
                    {
                        // The clipboard item is cloned again rather than inserted, so it stays
                        // available for later pastes. RatioFactor takes the current zoom so the
                        // clone scales with the paper.
                        ReportTextBox l_NewPictureBoxText = ((ReportTextBox)l_Temp).Clone();
                        l_NewPictureBoxText.RatioFactor = The.ZoomFactor;
                        // The count of existing ReportTextBoxes anywhere under pnlPaper, plus one,
                        // is passed to CheckControlName to produce the new name. It is counted
                        // before the clone is added, so three existing boxes give 4.
                        int l_count = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportTextBox)).Count + 1;
                        string l_ControlName = CheckControlName(typeof(ReportTextBox), l_count);
                        // Parent is cleared before the control is named and placed, so the clone
                        // is attached only to the panel chosen below.
                        l_NewPictureBoxText.Parent = null;
                        l_NewPictureBoxText.Name = l_ControlName;

                        // The text is cut back to what precedes the marker, restoring the original
                        // text. "Total_C0ntr0lParent_pnlGroup1" becomes "Total". An item whose
                        // Text lacks the marker makes IndexOf return -1 and Substring throw, so
                        // only items made by MakeCopy are expected here.
                        string l_SelectedControlTest = l_Temp.Text.Substring(0, l_Temp.Text.IndexOf("_C0ntr0lParent_"));
                        l_NewPictureBoxText.Text = l_SelectedControlTest;
                        l_NewPictureBoxText.Size.Width = ((ReportTextBox)l_Temp).Size.Width;
                        l_NewPictureBoxText.Size.Height = ((ReportTextBox)l_Temp).Size.Height;
                        // Location is rebuilt as a new LocationClass shifted 5 units right and
                        // down from the clone's own location, so the paste does not sit exactly on
                        // the source.
                        l_NewPictureBoxText.Location = new LocationClass(l_NewPictureBoxText.Location.Left + (decimal)5, l_NewPictureBoxText.Location.Top + (decimal)5);
                        l_NewPictureBoxText.Cursor = Cursors.SizeAll;
                        // An active header or footer panel takes the paste. Otherwise the control
                        // goes back into the panel it was copied from.
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(l_NewPictureBoxText);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(l_NewPictureBoxText);
                        else
                        {
                            // Skipping the marker's 15 characters leaves the source panel name.
                            // "Total_C0ntr0lParent_pnlGroup1" yields "pnlGroup1", and the same
                            // value is later used to reload the control list.
                            l_ParentPanelName = l_Temp.Text.Substring(l_Temp.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] controlArr = pnlPaper.Controls.Find(l_ParentPanelName.Trim(), true);
                            // The panel is searched for by name in all nested children of
                            // pnlPaper. If no match is found, the clone is attached to no panel
                            // but is still selected and recorded for undo.
                            if (controlArr.Length > 0)
                                controlArr[0].Controls.Add(l_NewPictureBoxText);
                        }
                        // Text boxes and labels get the same designer handlers for selection,
                        // editing, moving and resizing that the form attaches to its other report
                        // controls.
                        l_NewPictureBoxText.Click += new System.EventHandler(l_NewTextBox_Click);
                        l_NewPictureBoxText.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                        l_NewPictureBoxText.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                        l_NewPictureBoxText.MouseDoubleClick += new MouseEventHandler(l_NewTextBox_MouseDoubleClick);
                        l_NewPictureBoxText.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                        l_NewPictureBoxText.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                        l_NewPictureBoxText.LocationChanged += new EventHandler(l_NewTextBox_LocationChanged);
                        l_NewPictureBoxText.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                        l_NewPictureBoxText.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                        l_NewPictureBoxText.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                        l_NewPictureBoxText.BringToFront();
                        mSelectedControl = l_NewPictureBoxText;
                        mSelectedControls.Add(l_NewPictureBoxText);

                        // After the bindings are made, the property grid shows the newly pasted
                        // control.
                        BindReportTextByProperty(l_NewPictureBoxText);
                        propGrid.SelectedObject = l_NewPictureBoxText;
                        // Each pasted control adds one insert entry; the undo level pushed after
                        // the loop tells how many belong to this paste.
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewPictureBoxText);
                        l_TempControl.Add(l_NewPictureBoxText);
                        l_ctrlcnt = l_ctrlcnt + 1;
                    }
                    // ReportLabel follows the same steps as ReportTextBox, including naming from a
                    // count of labels under pnlPaper and restoring the text from before the
                    // marker.
                    if (l_Temp.GetType() == typeof(ReportLabel))
                    {
                        ReportLabel l_NewPictureBoxText = ((ReportLabel)l_Temp).Clone();
                        l_NewPictureBoxText.RatioFactor = The.ZoomFactor;
                        int l_count = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportLabel)).Count + 1;
                        string l_ControlName = CheckControlName(typeof(ReportLabel), l_count);
                        l_NewPictureBoxText.Parent = null;
                        l_NewPictureBoxText.Name = l_ControlName;
                        string l_SelectedControlTest = l_Temp.Text.Substring(0, l_Temp.Text.IndexOf("_C0ntr0lParent_"));
                        l_NewPictureBoxText.Text = l_SelectedControlTest;
                        l_NewPictureBoxText.Size.Width = ((ReportLabel)l_Temp).Size.Width;
                        l_NewPictureBoxText.Size.Height = ((ReportLabel)l_Temp).Size.Height;
                        l_NewPictureBoxText.Location = new LocationClass(l_NewPictureBoxText.Location.Left + (decimal)5, l_NewPictureBoxText.Location.Top + (decimal)5);
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(l_NewPictureBoxText);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(l_NewPictureBoxText);
                        else
                        {
                            l_ParentPanelName = l_Temp.Text.Substring(l_Temp.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] controlArr = pnlPaper.Controls.Find(l_ParentPanelName.Trim(), true);
                            if (controlArr.Length > 0)
                                controlArr[0].Controls.Add(l_NewPictureBoxText);
                        }
                        l_NewPictureBoxText.Click += new System.EventHandler(l_NewTextBox_Click);
                        l_NewPictureBoxText.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                        l_NewPictureBoxText.TextChanged += new EventHandler(l_NewTextBox_TextChanged);
                        l_NewPictureBoxText.MouseDoubleClick += new MouseEventHandler(l_NewTextBox_MouseDoubleClick);
                        l_NewPictureBoxText.MouseDown += new MouseEventHandler(l_MasterControl_MouseDown);
                        l_NewPictureBoxText.MouseMove += new MouseEventHandler(l_MasterControl_MouseMove);
                        l_NewPictureBoxText.LocationChanged += new EventHandler(l_NewTextBox_LocationChanged);
                        l_NewPictureBoxText.SizeChanged += new EventHandler(l_NewTextBox_SizeChanged);
                        l_NewPictureBoxText.MouseUp += new MouseEventHandler(l_MasterControl_MouseUp);
                        l_NewPictureBoxText.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                        l_NewPictureBoxText.BringToFront();
                        mSelectedControl = l_NewPictureBoxText;
                        mSelectedControls.Add(l_NewPictureBoxText);
                        BindReportTextByProperty(l_NewPictureBoxText);
                        propGrid.SelectedObject = l_NewPictureBoxText;
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewPictureBoxText);
                        l_TempControl.Add(l_NewPictureBoxText);
                        l_ctrlcnt = l_ctrlcnt + 1;
                    }
                    else if (l_Temp.GetType() == typeof(ReportImage))
                    {
                        // Images follow the same naming, text restore and placement steps but get
                        // a smaller set of handlers. They are refreshed through
                        // propGrid_PropertyValueChanged instead of BindReportTextByProperty.
                        ReportImage l_NewPictureBox = ((ReportImage)l_Temp).Clone();
                        l_NewPictureBox.RatioFactor = The.ZoomFactor;
                        int l_count = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportImage)).Count + 1;
                        string l_ControlName = CheckControlName(typeof(ReportImage), l_count);
                        l_NewPictureBox.Parent = null;
                        l_NewPictureBox.Name = l_ControlName;
                        string l_SelectedControlTest = l_Temp.Text.Substring(0, l_Temp.Text.IndexOf("_C0ntr0lParent_"));
                        l_NewPictureBox.Text = l_SelectedControlTest;
                        l_NewPictureBox.Size.Width = ((ReportImage)l_Temp).Size.Width;
                        l_NewPictureBox.Size.Height = ((ReportImage)l_Temp).Size.Height;
                        l_NewPictureBox.Location = new LocationClass(l_NewPictureBox.Location.Left + (decimal)5, l_NewPictureBox.Location.Top + (decimal)5);
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(l_NewPictureBox);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(l_NewPictureBox);
                        else
                        {
                            l_ParentPanelName = l_Temp.Text.Substring(l_Temp.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] controlArr = pnlPaper.Controls.Find(l_ParentPanelName.Trim(), true);
                            if (controlArr.Length > 0)
                                controlArr[0].Controls.Add(l_NewPictureBox);
                        }
                        l_NewPictureBox.Click += new System.EventHandler(l_PictureBox_Click);
                        l_NewPictureBox.SizeChanged += new EventHandler(l_PictureBox_SizeChanged);
                        l_NewPictureBox.LocationChanged += new EventHandler(l_PictureBox_LocationChanged);
                        l_NewPictureBox.MouseDoubleClick += new MouseEventHandler(l_ReportImage_MouseDoubleClick);
                        l_NewPictureBox.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                        l_NewPictureBox.BringToFront();
                        mSelectedControl = l_NewPictureBox;
                        mSelectedControls.Add(l_NewPictureBox);
                        propGrid.SelectedObject = l_NewPictureBox;
                        // The property-changed handler is called directly with null arguments
                        // after the grid selects the image, so the grid's values are applied to
                        // it.
                        propGrid_PropertyValueChanged(null, null);
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewPictureBox);
                        l_TempControl.Add(l_NewPictureBox);
                        l_ctrlcnt = l_ctrlcnt + 1;
                    }
                    else if (l_Temp.GetType() == typeof(ReportLine))
                    {
                        // For lines, the end point is copied instead of a size, and only click,
                        // size-change and key-preview handlers are attached.
                        ReportLine l_NewReportLine = ((ReportLine)l_Temp).Clone();
                        l_NewReportLine.RatioFactor = The.ZoomFactor;
                        int l_count = GetAllControls(pnlPaper, new List<Control>(), typeof(ReportLine)).Count + 1;
                        string l_ControlName = CheckControlName(typeof(ReportLine), l_count);
                        l_NewReportLine.Parent = null;
                        l_NewReportLine.Name = l_ControlName;
                        string l_SelectedControlTest = l_Temp.Text.Substring(0, l_Temp.Text.IndexOf("_C0ntr0lParent_"));
                        l_NewReportLine.Text = l_SelectedControlTest;
                        l_NewReportLine.EndPoint.Horizontal = ((ReportLine)l_Temp).EndPoint.Horizontal;
                        l_NewReportLine.EndPoint.Vertical = ((ReportLine)l_Temp).EndPoint.Vertical;
                        l_NewReportLine.Location = new LocationClass(l_NewReportLine.Location.Left + (decimal)5, l_NewReportLine.Location.Top + (decimal)5);
                        if (ActivePanel == pnlHeader)
                            pnlHeader.Controls.Add(l_NewReportLine);
                        else if (ActivePanel == pnlFooter)
                            pnlFooter.Controls.Add(l_NewReportLine);
                        else
                        {
                            l_ParentPanelName = l_Temp.Text.Substring(l_Temp.Text.IndexOf("_C0ntr0lParent_") + 15);
                            Control[] controlArr = pnlPaper.Controls.Find(l_ParentPanelName.Trim(), true);
                            if (controlArr.Length > 0)
                                controlArr[0].Controls.Add(l_NewReportLine);
                        }
                        l_NewReportLine.Click += new EventHandler(l_ReportLine_Click);
                        l_NewReportLine.SizeChanged += new EventHandler(l_ReportLine_SizeChanged);
                        l_NewReportLine.PreviewKeyDown += new PreviewKeyDownEventHandler(l_MasterControl_PreviewKeyDown);
                        l_NewReportLine.BringToFront();
                        mSelectedControl = l_NewReportLine;
                        mSelectedControls.Add(l_NewReportLine);
                        propGrid.SelectedObject = l_NewReportLine;
                        propGrid_PropertyValueChanged(null, null);
                        UnDoObject.InsertInUnDoRedoForInsert(l_NewReportLine);
                        l_TempControl.Add(l_NewReportLine);
                        l_ctrlcnt = l_ctrlcnt + 1;
                    }
                }
                // One undo level equal to the number of controls pasted is pushed, so the entries
                // recorded above form a single step. Redo history is cleared because a new edit
                // has been made.
                UnDoObject._UndocommandLevels.Push(l_ctrlcnt);
                UnDoObject._RedocommandLevels.Clear();
                // Reloads the list for the last source panel found in the loop. The name is empty
                // if every control went into the header or footer.
                LoadControlList(l_ParentPanelName);
                // With at least one control pasted, the designer is repainted, the first pasted
                // control gets focus, and the selection border is drawn around all of them.
                if (l_TempControl.Count > 0)
                {
                    MakeInvalidate();
                    mSelectedControl = l_TempControl[0];
                    mSelectedControl.Focus();
                    DrawControlBorder(l_TempControl, l_TempControl[0]);
                }
            }
        }

        /// <summary>
        /// Assign a common unique group Id for all selected control
        /// </summary>
        public void MakeGroup()
        {
            // The new group ID is one more than the highest ID in use, so it never matches an
            // existing group. A current maximum of 3 gives 4.
            int l_GroupId = GetMaxControlGroupNumber() + 1;

            // The whole grouping counts as one undo level, and redo history is cleared because a
            // new edit has been made.
            UnDoObject._UndocommandLevels.Push(1);
            UnDoObject._RedocommandLevels.Clear();
            // The undo entry is recorded before the loop below writes the new ID, so the controls
            // still hold their previous group IDs when it is made.
            UnDoObject.InsertInUnDoRedoForGroup(mSelectedControls, pnlPaper, l_GroupId);
            foreach (Control l_Temp in mSelectedControls)
            {
                Type type = l_Temp.GetType();
                if (type == typeof(ReportTextBox))
                    ((ReportTextBox)l_Temp).GroupID = l_GroupId;
                else if (type == typeof(ReportLabel))
                    ((ReportLabel)l_Temp).GroupID = l_GroupId;
                else if (type == typeof(ReportLine))
                    ((ReportLine)l_Temp).GroupID = l_GroupId;
                else if (type == typeof(ReportImage))
                    ((ReportImage)l_Temp).GroupID = l_GroupId;
            }

            // Reassigning the grid's object refreshes it so the new GroupID of the focused control
            // is shown.
            propGrid.SelectedObject = mSelectedControl;
        }

        /// <summary>
        /// Make ungroup if there is any group
        /// </summary>
        public void MakeUnGroup()
        {

            // The group to dissolve is the one of the focused control. If that control is not one
            // of the four report types, the ID stays 0, and resetting 0 to 0 changes nothing.
            int l_groupid = 0;
            Type type = mSelectedControl.GetType();
            if (type == typeof(ReportTextBox))
                l_groupid = ((ReportTextBox)mSelectedControl).GroupID;
            else if (type == typeof(ReportLabel))
                l_groupid = ((ReportLabel)mSelectedControl).GroupID;
            else if (type == typeof(ReportLine))
                l_groupid = ((ReportLine)mSelectedControl).GroupID;
            else if (type == typeof(ReportImage))
                l_groupid = ((ReportImage)mSelectedControl).GroupID;
            // Only the direct children of the header panel are checked here; a matching GroupID is
            // reset to 0, the value used for no group.
            foreach (Control l_Temp in pnlHeader.Controls)
            {
                Type type1 = l_Temp.GetType();
                if (type1 == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)l_Temp).GroupID == l_groupid)
                        ((ReportTextBox)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportLabel))
                {
                    if (((ReportLabel)l_Temp).GroupID == l_groupid)
                        ((ReportLabel)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportLine))
                {
                    if (((ReportLine)l_Temp).GroupID == l_groupid)
                        ((ReportLine)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportImage))
                {
                    if (((ReportImage)l_Temp).GroupID == l_groupid)
                        ((ReportImage)l_Temp).GroupID = 0;
                }
            }
            // The footer's direct children are handled the same way. Controls held in other panels
            // are not visited by this method.
            foreach (Control l_Temp in pnlFooter.Controls)
            {
                Type type1 = l_Temp.GetType();
                if (type1 == typeof(ReportTextBox))
                {
                    if (((ReportTextBox)l_Temp).GroupID == l_groupid)
                        ((ReportTextBox)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportLabel))
                {
                    if (((ReportLabel)l_Temp).GroupID == l_groupid)
                        ((ReportLabel)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportLine))
                {
                    if (((ReportLine)l_Temp).GroupID == l_groupid)
                        ((ReportLine)l_Temp).GroupID = 0;
                }
                else if (type1 == typeof(ReportImage))
                {
                    if (((ReportImage)l_Temp).GroupID == l_groupid)
                        ((ReportImage)l_Temp).GroupID = 0;
                }
            }
            // The multi-selection list is emptied, but mSelectedControl stays focused and is shown
            // again in the property grid with its cleared GroupID.
            mSelectedControls.Clear();
            propGrid.SelectedObject = mSelectedControl;
        }
    }
}
