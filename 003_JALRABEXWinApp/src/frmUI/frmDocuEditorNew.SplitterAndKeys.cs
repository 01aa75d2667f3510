/*
 * Handles the document editor's mouse and keyboard input: dragging the splitters that size the
 * header and footer bands, dragging field nodes out of the tree view, and Ctrl shortcuts for
 * editing, undo and redo, zoom, alignment and font size. The MouseDown handlers of the SOA header
 * and SOA footer splitters set IsSplitterFixed. Each splitter's MouseMove handler then moves
 * SplitterDistance by hand while the left button is down. The MouseUp handlers turn the final
 * pixel height into a paper measurement on the PaperSize kept in pnlPaper.Tag and push it through
 * the property grid. Undo and redo share UnDoObject, and after each one a refresh method picks the
 * redraw work from the command's class name.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using System.Data.Sql;
using JALRABEX.Utility;
#endregion

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region Events
        #region SplitContainer

        /// <summary>
        /// Runs when the mouse is released on splInnerContainer2 and recomputes the footer band
        /// height from a panel's pixel height and the controls inside it. The SOA document type
        /// measures splSOAFooter.Panel1 and writes SOAFooterHeight in inches; every other type
        /// measures pnlFooter and writes FooterHeight in millimetres.
        /// </summary>
        private void splInnerContainer2_MouseUp(object sender, MouseEventArgs e)
        {

            ((SplitContainer)sender).IsSplitterFixed = false;

            // sType chooses between the SOA footer splitter and the ordinary footer panel.
            if (sType == "SOA")
            {
                // The paper model lives in pnlPaper.Tag; changes made to pPaper are what propGrid
                // shows afterwards.
                PaperSize pPaper = (PaperSize)this.pnlPaper.Tag;

                decimal mDesignDefaultFooterHeight = (decimal)this.splSOAFooter.Panel1.Height;

                decimal mMaxControlLocation = 0;

                // The height is stored only while the converted footer plus the zoomed header
                // stays below the zoomed paper height; otherwise PaperSize is left unchanged,
                // though the property grid is still refreshed below.
                if (Math.Round(mUnit.UnitConvertTo(mDesignDefaultFooterHeight, UnitTypes.Px, UnitTypes.In).Value, 2) + pPaper.HeaderHeight * mPaperSize.ZoomFactor < pPaper.Height * mPaperSize.ZoomFactor)
                {


                    Type rType;
                    // Finds the lowest bottom edge (Y plus Height) among report text boxes,
                    // labels, images and lines. Types are compared exactly, so subclasses and
                    // other controls are ignored; with no such control the maximum stays 0 and the
                    // panel height wins.
                    foreach (Control rControl in this.splSOAFooter.Panel1.Controls)
                    {
                        rType = rControl.GetType();
                        if (rType == typeof(ReportTextBox) || rType == typeof(ReportLabel) || rType == typeof(ReportImage) || rType == typeof(ReportLine))
                            if ((rControl.Location.Y + rControl.Size.Height) > mMaxControlLocation)
                                mMaxControlLocation = (rControl.Location.Y + rControl.Size.Height);
                    }

                    // The band never ends above its lowest control. Example: panel 80 px, lowest
                    // control bottom 95 px, zoom 1.5: 95 / 1.5 = 63.33 px is converted to inches
                    // and rounded to 5 places. Dividing by the zoom stores the unzoomed size.
                    if (mDesignDefaultFooterHeight < mMaxControlLocation)
                        pPaper.SOAFooterHeight = Math.Round(mUnit.UnitConvertTo(mMaxControlLocation / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.In).Value, 5);
                    else
                        pPaper.SOAFooterHeight = Math.Round(mUnit.UnitConvertTo(mDesignDefaultFooterHeight / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.In).Value, 5);
                }

            }
            else
            {
                PaperSize pPaper = (PaperSize)this.pnlPaper.Tag;

                decimal mDesignDefaultFooterHeight = (decimal)this.pnlFooter.Height;

                decimal mMaxControlLocation = 0;

                // Same guard as the SOA branch, but the footer pixels are converted to
                // millimetres.
                if (Math.Round(mUnit.UnitConvertTo(mDesignDefaultFooterHeight, UnitTypes.Px, UnitTypes.Mm).Value, 2) + pPaper.HeaderHeight * mPaperSize.ZoomFactor < pPaper.Height * mPaperSize.ZoomFactor)
                {


                    Type rType;
                    foreach (Control rControl in this.pnlFooter.Controls)
                    {
                        rType = rControl.GetType();
                        if (rType == typeof(ReportTextBox) || rType == typeof(ReportLabel) || rType == typeof(ReportImage) || rType == typeof(ReportLine))
                            if ((rControl.Location.Y + rControl.Size.Height) > mMaxControlLocation)
                                mMaxControlLocation = (rControl.Location.Y + rControl.Size.Height);
                    }

                    // Takes the larger of panel height and lowest control bottom, unzooms it and
                    // stores millimetres rounded to 5 places.
                    if (mDesignDefaultFooterHeight < mMaxControlLocation)
                        pPaper.FooterHeight = Math.Round(mUnit.UnitConvertTo(mMaxControlLocation / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value, 5);
                    else
                        pPaper.FooterHeight = Math.Round(mUnit.UnitConvertTo(mDesignDefaultFooterHeight / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value, 5);

                    // With no body section the header takes whatever the footer and both
                    // adjustment heights leave, so the parts add up to the paper height. Example:
                    // Height 297, FooterHeight 40, adjustments 5 and 2 give HeaderHeight 250.
                    if (pPaper.IsNoBody)
                        pPaper.HeaderHeight = pPaper.Height - (pPaper.FooterHeight + pPaper.HeaderAdjHeight + pPaper.FooterAdjHeight);
                }
            }
            // Reloads the paper into the grid and runs the same handler a grid edit would, so the
            // designer layout follows the new heights. The splitter is unfixed during that call
            // and fixed again afterwards.
            propGrid.SelectedObject = this.pnlPaper.Tag;
            this.splInnerContainer2.IsSplitterFixed = false;
            propGrid_PropertyValueChanged(null, null);
            this.splInnerContainer2.IsSplitterFixed = true;

        }

        /// <summary>
        /// Drags the splitter by hand while IsSplitterFixed is set. The position must lie strictly
        /// inside the container, so 0 and the full width or height are rejected and the splitter
        /// stays where it was.
        /// </summary>
        private void splInnerContainer2_MouseMove(object sender, MouseEventArgs e)
        {

            if (((SplitContainer)sender).IsSplitterFixed)
            {
                // A move without the left button ends the drag by clearing IsSplitterFixed, which
                // also makes later moves do nothing.
                if (e.Button.Equals(MouseButtons.Left))
                {


                    // A vertical splitter divides left from right, so the X coordinate is the
                    // splitter distance; a horizontal one uses Y.
                    if (((SplitContainer)sender).Orientation.Equals(Orientation.Vertical))
                    {
                        if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.X;
                            ((SplitContainer)sender).Refresh();
                        }
                    }
                    else
                    {
                        if (e.Y > 0 && e.Y < ((SplitContainer)sender).Height)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.Y;
                            ((SplitContainer)sender).Refresh();
                        }
                    }
                }
                else
                {
                    ((SplitContainer)sender).IsSplitterFixed = false;

                }
            }
        }

        private void splSOAHeader_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Starts a manual drag; both the MouseMove and the MouseUp handler of this splitter check
        /// this flag.
        /// </summary>
        private void splSOAHeader_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        /// <summary>
        /// Starts a manual drag on the SOA footer splitter; splSOAFooter_MouseMove moves it only
        /// while this flag is set.
        /// </summary>
        private void splSOAFooter_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        /// <summary>
        /// Same bounded manual drag as splInnerContainer2_MouseMove, written with one position and
        /// limit for both orientations. Example: a horizontal splitter 200 px high accepts Y from 1
        /// to 199.
        /// </summary>
        private void splSOAFooter_MouseMove(object sender, MouseEventArgs e)
        {
            SplitContainer splitter = (SplitContainer)sender;

            if (!splitter.IsSplitterFixed)
                return;

            if (e.Button.Equals(MouseButtons.Left))
            {
                bool isVertical = splitter.Orientation.Equals(Orientation.Vertical);
                int position = isVertical ? e.X : e.Y;
                int limit = isVertical ? splitter.Width : splitter.Height;

                if (position > 0 && position < limit)
                {
                    splitter.SplitterDistance = position;
                    splitter.Refresh();
                }
            }
            else
            {
                splitter.IsSplitterFixed = false;
            }
        }

        /// <summary>
        /// Ends an SOA footer drag and stores the footer height. It measures splSOAFooter.Panel2,
        /// scans pnlFooter for the lowest report control and writes FooterHeight in millimetres.
        /// Unlike splSOAHeader_MouseUp, it runs whether or not a drag was in progress.
        /// </summary>
        private void splSOAFooter_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;

            PaperSize pPaper = (PaperSize)this.pnlPaper.Tag;

            decimal mDesignFooterHeight = (decimal)this.splSOAFooter.Panel2.Height;

            decimal mMaxControlLocation = 0;

            // Skips the update when the converted footer plus the zoomed header would reach the
            // zoomed paper height.
            if (Math.Round(mUnit.UnitConvertTo(mDesignFooterHeight, UnitTypes.Px, UnitTypes.Mm).Value, 2) + pPaper.HeaderHeight * mPaperSize.ZoomFactor < pPaper.Height * mPaperSize.ZoomFactor)
            {
                foreach (Control rControl in this.pnlFooter.Controls)
                {
                    Type rType = rControl.GetType();
                    bool isReportControl = rType == typeof(ReportTextBox) || rType == typeof(ReportLabel) || rType == typeof(ReportImage) || rType == typeof(ReportLine);
                    decimal controlBottom = rControl.Location.Y + rControl.Size.Height;

                    if (isReportControl && controlBottom > mMaxControlLocation)
                        mMaxControlLocation = controlBottom;
                }

                // Uses the larger of the panel height and the lowest control bottom, so controls
                // are never cut off by the band edge; the value is unzoomed before conversion.
                decimal mNewFooterHeight = mDesignFooterHeight < mMaxControlLocation ? mMaxControlLocation : mDesignFooterHeight;
                pPaper.FooterHeight = Math.Round(mUnit.UnitConvertTo(mNewFooterHeight / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value, 5);
            }

            // Pushes the new paper size through propGrid_PropertyValueChanged with
            // splInnerContainer2 unfixed during the call, leaving it fixed afterwards.
            propGrid.SelectedObject = this.pnlPaper.Tag;
            this.splInnerContainer2.IsSplitterFixed = false;
            propGrid_PropertyValueChanged(null, null);
            this.splInnerContainer2.IsSplitterFixed = true;
        }

        /// <summary>
        /// Stores the SOA header height after a drag. It runs only if the drag flag is still set,
        /// so a release without a prior MouseDown, or after MouseMove cleared the flag, changes
        /// nothing.
        /// </summary>
        private void splSOAHeader_MouseUp(object sender, MouseEventArgs e)
        {
            SplitContainer splitter = (SplitContainer)sender;

            if (!splitter.IsSplitterFixed)
                return;

            PaperSize pPaper = (PaperSize)this.pnlPaper.Tag;

            decimal mMaxControlLocation = 0;

            decimal mDesignHeaderHeight = (decimal)this.splSOAHeader.Panel1.Height;

            // This guard adds the zoomed footer height rather than the header height, because the
            // header is the band being resized.
            if (Math.Round(mUnit.UnitConvertTo(mDesignHeaderHeight, UnitTypes.Px, UnitTypes.Mm).Value, 2) + pPaper.FooterHeight * mPaperSize.ZoomFactor < pPaper.Height * mPaperSize.ZoomFactor)
            {
                foreach (Control rControl in this.pnlHeader.Controls)
                {
                    Type rType = rControl.GetType();
                    bool isReportControl = rType == typeof(ReportTextBox) || rType == typeof(ReportLabel) || rType == typeof(ReportImage) || rType == typeof(ReportLine);
                    decimal controlBottom = rControl.Location.Y + rControl.Size.Height;

                    if (isReportControl && controlBottom > mMaxControlLocation)
                        mMaxControlLocation = controlBottom;
                }

                // The header grows to the lowest report control when that lies below the splitter.
                // The result is divided by the zoom and stored in millimetres to 5 decimals.
                decimal mNewHeaderHeight = mDesignHeaderHeight < mMaxControlLocation ? mMaxControlLocation : mDesignHeaderHeight;
                pPaper.HeaderHeight = Math.Round(mUnit.UnitConvertTo(mNewHeaderHeight / mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Mm).Value, 5);
            }

            // Unlike the footer handlers, this toggles the sender's own flag around the grid
            // refresh and leaves this splitter fixed. The next MouseMove without the left button
            // clears the flag again.
            propGrid.SelectedObject = this.pnlPaper.Tag;
            splitter.IsSplitterFixed = false;
            propGrid_PropertyValueChanged(null, null);
            splitter.IsSplitterFixed = true;
        }

        /// <summary>
        /// Same bounded manual drag as the SOA footer splitter.
        /// </summary>
        private void splSOAHeader_MouseMove(object sender, MouseEventArgs e)
        {
            SplitContainer splitter = (SplitContainer)sender;

            if (!splitter.IsSplitterFixed)
                return;

            if (e.Button.Equals(MouseButtons.Left))
            {
                bool isVertical = splitter.Orientation.Equals(Orientation.Vertical);
                int position = isVertical ? e.X : e.Y;
                int limit = isVertical ? splitter.Width : splitter.Height;

                if (position > 0 && position < limit)
                {
                    splitter.SplitterDistance = position;
                    splitter.Refresh();
                }
            }
            else
            {
                splitter.IsSplitterFixed = false;
            }
        }

        #endregion


        #region Treeview

        #region "MouseEvent"


        /// <summary>
        /// Remembers the node under the cursor and selects it, so trvFields_MouseMove can drag it.
        /// The sender's name is checked against trTools, while the template names are compared with
        /// trvFields itself. When the check fails, mSelectedNode becomes null and no drag can
        /// start. GetNodeAt returns null over empty space.
        /// </summary>
        private void trvFields_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView sendTreeView = (TreeView)sender;
            if (sendTreeView.Name != "trTools" && this.trvFields.Name != "trTemplates" && this.trvFields.Name != "trHeaderTemplates" && this.trvFields.Name != "trFooterTemplates" && this.trvFields.Name != "trSOAHeader1Templates" && this.trvFields.Name != "trSOAHeader2Templates" && this.trvFields.Name != "trSOAFooterTemplates")
            {
                this.mSelectedNode = sendTreeView.GetNodeAt(e.X, e.Y);
                sendTreeView.SelectedNode = this.mSelectedNode;
            }
            else
                mSelectedNode = null;

        }

        private void trvFields_MouseMove(object sender, MouseEventArgs e)
        {
            // Starts a copy drag only while the left button is held and a node was recorded on
            // MouseDown. Nodes whose text matches one of the listed group captions are not
            // dragged. The TreeNode itself is the drag data, and DoDragDrop does not return until
            // the drag ends.
            if (this.mSelectedNode != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.mSelectedNode.Text != "Tools" && this.mSelectedNode.Text != "Footer Templates" && this.mSelectedNode.Text != "Templates" && this.mSelectedNode.Text != "Header Templates" && this.mSelectedNode.Text != "trSOAHeader1Templates" && this.mSelectedNode.Text != "Header1 Templates" && this.mSelectedNode.Text != "Header2 Templates")
                    this.trvFields.DoDragDrop(this.mSelectedNode, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// A click with any button other than the right one toggles the node between expanded and
        /// collapsed; right clicks do nothing here.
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

        #endregion

        #endregion

        #region DocumentEditor

        #region DrawControl - MouseDown, MouseMove, MouseUp


        #endregion

        #region UniversalCommon

        /// <summary>
        /// Maps Ctrl shortcuts to editor actions. The return value always comes from
        /// base.ProcessCmdKey, whether or not a shortcut ran, so normal key processing continues;
        /// keys that match no case go straight to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.D | Keys.Control:
                    this.MakeDelete();
                    break;
                // Copy needs a selection; with none, an information box is shown and nothing is
                // copied.
                case Keys.C | Keys.Control:
                    if (SelectedControls.Count > 0)
                        MakeCopy();
                    else
                        MessageBox.Show("Please select control first to copy", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case Keys.V | Keys.Control:
                    // Paste passes TempSelectedControls rather than the current selection.
                    this.MakePaste(TempSelectedControls);
                    break;
                case Keys.Z | Keys.Control:
                    // The last command is read before Undo runs and handed to RefreshForUndo,
                    // which chooses what to redraw from its class name.
                    object LastCommandObject = UnDoObject.GetUndoLastCommand();
                    UnDoObject.Undo();
                    RefreshForUndo(LastCommandObject);
                    break;
                case Keys.Y | Keys.Control:
                    // Same order as undo: the command is read first, then Redo runs, then
                    // RefreshForRedo redraws.
                    object lastCommandObject = UnDoObject.GetRedoLastCommand();
                    UnDoObject.Redo();
                    RefreshForRedo(lastCommandObject);
                    break;
                case Keys.A | Keys.Control:
                    this.MakeAllSelection();
                    break;
                case Keys.E | Keys.Shift | Keys.Control:
                    this.ChangeTextAlign(Utility.ReportTextAlign.Center);
                    break;
                case Keys.R | Keys.Shift | Keys.Control:
                    this.ChangeTextAlign(Utility.ReportTextAlign.Right);
                    break;
                case Keys.L | Keys.Shift | Keys.Control:
                    this.ChangeTextAlign(Utility.ReportTextAlign.Left);
                    break;
                // Zoom grows by 0.1 only while below 3, so stepping from 1.0 ends at 3.0. The
                // combo shows the factor times 100: 1.1m gives 110.0, displayed as 110.0%.
                case Keys.Oemplus | Keys.Control:
                    if (this.mPaperSize.ZoomFactor < 3)
                    {
                        this.mPaperSize.ZoomFactor += 0.1m;
                        this.MakeZoom(this.mPaperSize.ZoomFactor);
                        this.cboZoom.Text = Convert.ToString(this.mPaperSize.ZoomFactor * 100) + "%";
                    }
                    break;
                case Keys.OemMinus | Keys.Control:
                    // Zoom shrinks only while above 1, so stepping down in tenths stops at 100%.
                    if (this.mPaperSize.ZoomFactor > 1)
                    {
                        this.mPaperSize.ZoomFactor -= 0.1m;
                        this.MakeZoom(this.mPaperSize.ZoomFactor);
                        this.cboZoom.Text = Convert.ToString(this.mPaperSize.ZoomFactor * 100) + "%";
                    }
                    break;
                // Ctrl+Shift+period and Ctrl+Shift+comma change the font size of selected text
                // boxes and labels by 1 up or down.
                case Keys.OemPeriod | Keys.Shift | Keys.Control:
                    this.ChangeFontSize(1);
                    break;
                case Keys.Oemcomma | Keys.Shift | Keys.Control:
                    this.ChangeFontSize(-1);
                    break;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Redraws after an undo, choosing the work by the class name of the undone command; null
        /// or an unknown name does nothing. Each control is loaded into the property grid in turn,
        /// so afterwards the grid shows the last control visited.
        /// </summary>
        private void RefreshForUndo(object aLastCommandObject)
        {
            if (aLastCommandObject != null)
            {
                // GetType().Name is the class name without its namespace, so commands are matched
                // by that name only.
                switch (aLastCommandObject.GetType().Name.ToString())
                {

                    case "MoveCommand":
                    case "ResizeCommand":
                    case "DeleteCommand":
                    case "GroupCommand":
                    case "TextBoxPropertyChangedCommand":
                    case "ImagePropertyChangedCommand":
                    case "LinePropertyChangedCommand":
                        // Every control in the header panel, then the footer panel, is loaded into
                        // propGrid before its RefreshLayout call, which receives only a type name.
                        // Lines need nothing, and other types are skipped.
                        foreach (Control PControl in pnlHeader.Controls)
                        {
                            propGrid.SelectedObject = PControl;
                            propGrid.Refresh();
                            if (propGrid.SelectedObject != null)
                            {
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportTextBox))
                                    RefreshLayout("TextBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportImage))
                                    RefreshLayout("PictureBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportLine))
                                {
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportDataGridViewTextBox))
                                    RefreshLayout("ReportDataGridViewTextBox");
                            }
                        }
                        foreach (Control PControl in pnlFooter.Controls)
                        {
                            propGrid.SelectedObject = PControl;
                            propGrid.Refresh();
                            if (propGrid.SelectedObject != null)
                            {
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportTextBox))
                                    RefreshLayout("TextBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportImage))
                                    RefreshLayout("PictureBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportLine))
                                {
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportDataGridViewTextBox))
                                    RefreshLayout("ReportDataGridViewTextBox");

                            }
                        }
                        // Rebinds each grid cell that carries a ReportDataGridViewTextBox in its
                        // Tag; untagged cells are skipped.
                        foreach (DataGridViewRow dRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn dCol in dgvView.Columns)
                            {
                                if (dgvView[dCol.Index, dRow.Index].Tag != null)
                                    BindDataGridViewByProperty((Utility.ReportDataGridViewTextBox)dgvView[dCol.Index, dRow.Index].Tag);
                            }

                        }
                        // Reloads the control list for the panel that holds the selected control,
                        // if that control still has a parent.
                        if (mSelectedControl != null && mSelectedControl.Parent != null)
                            LoadControlList(mSelectedControl.Parent.Name);

                        break;
                    // Undoing an insert removes controls, so the selection is reset to a new
                    // placeholder Control and an empty list, the three panels are repainted and
                    // the grid is cleared.
                    case "InsertCommand":
                        mSelectedControl = new Control();
                        SelectedControls = new List<Control>();
                        pnlHeader.Invalidate();
                        pnlSOAHeader.Invalidate();
                        pnlFooter.Invalidate();
                        propGrid.SelectedObject = null;

                        break;
                    case "DataGridTextBoxPropertyChangedCommand":
                    case "DataGridColumnInsertCommand":
                    case "DataGridColumnDeleteCommand":
                    case "DataGridRowInsertCommand":
                    case "DataGridRowDeleteCommand":
                    case "DataGridColumnReOrderCommand":
                        // Grid-structure commands renumber rows and columns first, so the
                        // rebinding and sizing that follow see the restored layout.
                        ResetRowColumnIndex();
                        foreach (DataGridViewRow dRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn dCol in dgvView.Columns)
                            {
                                if (dgvView[dCol.Index, dRow.Index].Tag != null)
                                    BindDataGridViewByProperty((Utility.ReportDataGridViewTextBox)dgvView[dCol.Index, dRow.Index].Tag);
                            }
                        }
                        DataGridSizing();
                        propGrid.Refresh();

                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors RefreshForUndo with insert and delete swapped. Redoing an insert brings controls
        /// back and gets the full layout refresh, while redoing a delete removes them and gets the
        /// selection reset.
        /// </summary>
        private void RefreshForRedo(object aLastCommandObject)
        {
            if (aLastCommandObject != null)
            {
                switch (aLastCommandObject.GetType().Name.ToString())
                {

                    case "MoveCommand":
                    case "ResizeCommand":
                    case "InsertCommand":
                    case "GroupCommand":
                    case "TextBoxPropertyChangedCommand":
                    case "ImagePropertyChangedCommand":
                    case "LinePropertyChangedCommand":
                        foreach (Control PControl in pnlHeader.Controls)
                        {
                            propGrid.SelectedObject = PControl;
                            propGrid.Refresh();
                            if (propGrid.SelectedObject != null)
                            {
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportTextBox))
                                    RefreshLayout("TextBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportImage))
                                    RefreshLayout("PictureBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportLine))
                                {
                                }

                                else if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportDataGridViewTextBox))
                                    RefreshLayout("ReportDataGridViewTextBox");
                            }
                        }
                        foreach (Control PControl in pnlFooter.Controls)
                        {
                            propGrid.SelectedObject = PControl;
                            propGrid.Refresh();
                            if (propGrid.SelectedObject != null)
                            {
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportTextBox))
                                    RefreshLayout("TextBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportImage))
                                    RefreshLayout("PictureBox");
                                if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportLine))
                                {
                                }
                                else if (propGrid.SelectedObject.GetType() == typeof(Utility.ReportDataGridViewTextBox))
                                    RefreshLayout("ReportDataGridViewTextBox");

                            }
                        }

                        foreach (DataGridViewRow dRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn dCol in dgvView.Columns)
                            {
                                if (dgvView[dCol.Index, dRow.Index].Tag != null)
                                    BindDataGridViewByProperty((Utility.ReportDataGridViewTextBox)dgvView[dCol.Index, dRow.Index].Tag);
                            }
                        }

                        if (mSelectedControl != null && mSelectedControl.Parent != null)
                            LoadControlList(mSelectedControl.Parent.Name);

                        break;
                    case "DeleteCommand":
                        mSelectedControl = new Control();
                        SelectedControls = new List<Control>();

                        pnlHeader.Invalidate();
                        pnlSOAHeader.Invalidate();
                        pnlFooter.Invalidate();
                        propGrid.SelectedObject = null;

                        break;
                    case "DataGridTextBoxPropertyChangedCommand":
                    case "DataGridColumnInsertCommand":
                    case "DataGridColumnDeleteCommand":
                    case "DataGridRowInsertCommand":
                    case "DataGridRowDeleteCommand":
                    case "DataGridColumnReOrderCommand":
                        ResetRowColumnIndex();
                        foreach (DataGridViewRow dRow in dgvView.Rows)
                        {
                            foreach (DataGridViewColumn dCol in dgvView.Columns)
                            {
                                if (dgvView[dCol.Index, dRow.Index].Tag != null)
                                    BindDataGridViewByProperty((Utility.ReportDataGridViewTextBox)dgvView[dCol.Index, dRow.Index].Tag);
                            }
                        }
                        DataGridSizing();
                        propGrid.Refresh();


                        break;
                }
            }
        }

        /// <summary>
        /// Selects every control on the active panel (header, SOA header or footer); any other
        /// active panel leaves the selection untouched.
        /// </summary>
        private void MakeAllSelection()
        {
            if (this.ActivePanel == this.pnlHeader || this.ActivePanel == this.pnlSOAHeader || this.ActivePanel == this.pnlFooter)
            {
                // The shared static selection is cleared first, so Ctrl+A replaces the selection
                // rather than extending it.
                frmDocuEditorNew.SelectedControls.Clear();
                if (this.ActivePanel == this.pnlHeader)
                {
                    foreach (Control rControl in this.pnlHeader.Controls)
                    {
                        // The Contains check keeps each control in the list once.
                        if (!frmDocuEditorNew.SelectedControls.Contains(rControl)) frmDocuEditorNew.SelectedControls.Add(rControl);
                    }
                }
                else if (this.ActivePanel == this.pnlSOAHeader)
                {
                    foreach (Control rControl in this.pnlSOAHeader.Controls)
                    {
                        if (!frmDocuEditorNew.SelectedControls.Contains(rControl)) frmDocuEditorNew.SelectedControls.Add(rControl);
                    }
                }
                else if (this.ActivePanel == this.pnlFooter)
                {
                    foreach (Control rControl in this.pnlFooter.Controls)
                    {
                        if (!frmDocuEditorNew.SelectedControls.Contains(rControl)) frmDocuEditorNew.SelectedControls.Add(rControl);
                    }

                }
                // Borders and the multi-selection command string are set only for two or more
                // controls, with the first control passed as the reference. A single control ends
                // up in the list without a border drawn here.
                if (frmDocuEditorNew.SelectedControls.Count > 1)
                {
                    frmDocuEditorNew.ControlMoverOrResizer.DrawControlBorder(frmDocuEditorNew.SelectedControls, frmDocuEditorNew.SelectedControls[0]);
                    frmDocuEditorNew.mCommandString = "SetMultiControlSelection";
                }
            }
        }

        /// <summary>
        /// Sets the alignment of every selected text box and label and records each change for
        /// undo. The pushed level is the count of all selected controls, so one undo step covers
        /// the whole batch, and clearing the redo stack discards any redo history.
        /// </summary>
        private void ChangeTextAlign(Utility.ReportTextAlign reportTextAlign)
        {
            if (SelectedControls.Count > 0)
            {
                UnDoObject._UndocommandLevels.Push(SelectedControls.Count);
                UnDoObject._RedocommandLevels.Clear();
                foreach (System.Windows.Forms.Control control in SelectedControls)
                {
                    if (control.GetType() == typeof(Utility.ReportTextBox))
                    {
                        JALRABEX.Utility.ReportTextBox txtDesign = (JALRABEX.Utility.ReportTextBox)control;
                        // The undo entry keeps the old alignment and the new name, captured before
                        // the property changes.
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(txtDesign, "TextAlign", string.Empty, txtDesign.TextAlign, reportTextAlign.ToString());
                        txtDesign.TextAlign = reportTextAlign.ToString();
                        // The stored string is then mapped onto the WinForms alignment so the
                        // designer shows it; any value other than Left, Center or Right falls back
                        // to Left.
                        if (txtDesign.TextAlign.ToString() == "Left")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

                        else if (txtDesign.TextAlign.ToString() == "Center")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

                        else if (txtDesign.TextAlign.ToString() == "Right")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        else
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

                    }
                    else if (control.GetType() == typeof(Utility.ReportLabel))
                    {
                        JALRABEX.Utility.ReportLabel lblDesign = (JALRABEX.Utility.ReportLabel)control;
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(lblDesign, "TextAlign", string.Empty, lblDesign.TextAlign, reportTextAlign.ToString());
                        lblDesign.TextAlign = reportTextAlign.ToString();
                        if (lblDesign.TextAlign.ToString() == "Left")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

                        else if (lblDesign.TextAlign.ToString() == "Center")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

                        else if (lblDesign.TextAlign.ToString() == "Right")
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        else
                            ((System.Windows.Forms.TextBox)control).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    }
                    else if (control.GetType() == typeof(Utility.ReportImage))
                    {
                        // Images have no text alignment and are skipped; lines pass through with
                        // no change.
                        continue;                      
                    }
                    else if (control.GetType() == typeof(Utility.ReportLine))
                    {

                    }





                }
            }
        }

        /// <summary>
        /// Adds aChangeSize to the font size of every selected text box and label as one undo
        /// batch, like ChangeTextAlign. Example: a size of 10 becomes 11 with Ctrl+Shift+period.
        /// </summary>
        private void ChangeFontSize(float aChangeSize)
        {
            if (SelectedControls.Count > 0)
            {
                UnDoObject._UndocommandLevels.Push(SelectedControls.Count);
                UnDoObject._RedocommandLevels.Clear();
                foreach (System.Windows.Forms.Control control in SelectedControls)
                {
                    if (control.GetType() == typeof(Utility.ReportTextBox))
                    {
                        JALRABEX.Utility.ReportTextBox txtDesign = (JALRABEX.Utility.ReportTextBox)control;
                        // The undo entry stores the old size and the delta, not the new size.
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(txtDesign, "FontSize", "Font", txtDesign.Font.FontSize, aChangeSize);
                        txtDesign.Font.FontSize = txtDesign.Font.FontSize + Convert.ToDecimal(aChangeSize);
                        // ChangeFontPreview redraws the control with the changed model font.
                        this.ChangeFontPreview(control, txtDesign);
                    }
                    else if (control.GetType() == typeof(Utility.ReportLabel))
                    {
                        JALRABEX.Utility.ReportLabel lblDesign = (JALRABEX.Utility.ReportLabel)control;
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty(lblDesign, "FontSize", "Font", lblDesign.Font.FontSize, aChangeSize);
                        lblDesign.Font.FontSize = lblDesign.Font.FontSize + Convert.ToDecimal(aChangeSize);
                        this.ChangeFontPreview(control, lblDesign);
                    }
                    else if (control.GetType() == typeof(Utility.ReportImage))
                    {
                        continue;   

                    }
                    else if (control.GetType() == typeof(Utility.ReportLine))
                    {
                    }
                }
            }
        }

        #endregion

        #region ToolBar
        #endregion
        #endregion

        #region DataGridView

        #endregion


        #endregion
    }
}
