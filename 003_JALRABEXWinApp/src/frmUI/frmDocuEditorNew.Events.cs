/*
 * Handles the document editor's interactive events: saving header and footer layouts as reusable
 * templates, zooming the paper, reordering grid columns, keyboard formatting of grid cells, tree
 * context menus and the polling of property changes. Each template save asks for a description,
 * then computes the next four-digit code for a prefix that depends on the panel and on whether
 * sType is "SOA". It then serialises the panel with getXml, inserts a CUSTOM2 row between
 * getDataBaseToken and releaseDataBaseToken, and rebuilds the tree with ShowTree. Every grid edit
 * pushes an undo level count and clears the redo stack before recording entries in UnDoObject, so
 * undo and redo stay in step. The mouse-down handler chooses between the control and panel context
 * menus from the node text and isAllowEdit.
 */
#region "Using"

using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

#endregion Using

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        #region "Events"

        /// <summary>
        /// btnHTemplateSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHTemplateSave_Click(object sender, EventArgs e)
        {
            // Asks for the template description; nothing is saved unless the dialog closes with
            // OK.
            frmInputDialog frmInput = new frmInputDialog("Saving header template.", true, false, true);
            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                // SOA documents store header templates under the prefix "T.S1.H_", and all other
                // documents use "T.H_". The two numbering sequences are kept apart.
                if (sType == "SOA")
                {
                    // Returns one row holding the next code suffix: "0001" when no code matches
                    // the prefix. Otherwise SQL Server takes the largest last-four-character
                    // suffix, converts it to a number and adds 1, then left-pads it to four
                    // digits. For example, a maximum of '0007' becomes 8, then '00008', then
                    // '0008'. The maximum is a string comparison, which gives numeric order only
                    // while every suffix is exactly four digits.
                    DataTable dt = JALRABEXUtility.getDataTable("SELECT CASE WHEN (SELECT COUNT(*) FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S1.H_%') = 0 THEN '0001' ELSE (SELECT CONVERT(varchar,(RIGHT('0000' + CONVERT(VARCHAR,MAX(RIGHT(T.sTemplateCode,4)) + 1) , 4) ) )FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S1.H_%') END", false);
                    // An empty description is treated as a failed save, so the user sees the error
                    // message and no row is written.
                    if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(frmInput.TemplateDescription))
                    {
                        // The template is bound to the shared public connection. The insert and
                        // update audit fields both get the same current user and formatted
                        // timestamp.
                        JALRABEX.BusinessLayer.XMLTemplate objXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                        objXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sInsert_id = CurrentAccess.sUserId;
                        // Every template saved from this form is tagged with type "CUSTOM2".
                        objXMLTemplate.sTemplateType = "CUSTOM2";
                        // The full code is the prefix followed by the computed suffix, for example
                        // "T.S1.H_0008".
                        objXMLTemplate.sTemplateCode = "T.S1.H_" + dt.Rows[0][0].ToString();
                        objXMLTemplate.sTemplateName = frmInput.TemplateDescription;
                        // The template body is the XML serialisation of the header panel's current
                        // layout.
                        objXMLTemplate.sTemplateXML = getXml(pnlHeader); //XMLs
                        objXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;
                        // The insert runs between getDataBaseToken and releaseDataBaseToken, so
                        // the token is held only for the write itself.
                        JALRABEXDataBaseToken.getDataBaseToken();
                        // A new row starts its concurrency counter at 1.
                        objXMLTemplate.iConcurrency_id = 1;
                        objXMLTemplate.Insert();
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                        MessageBox.Show("Saving process complete successfully!");
                        // Rebuilds the control tree so the new template shows up right after
                        // saving.
                        ShowTree();
                    }
                    else
                    {
                        // Reached when the description was empty or the code query returned no
                        // row.
                        MessageBox.Show("Error occur in saving process!");
                    }
                }
                else
                {
                    // Same flow as the SOA branch, but with the "T.H_" prefix, so the suffix
                    // counts only non-SOA header templates.
                    DataTable dt = JALRABEXUtility.getDataTable("SELECT CASE WHEN (SELECT COUNT(*) FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.H_%') = 0 THEN '0001' ELSE (SELECT CONVERT(varchar,(RIGHT('0000' + CONVERT(VARCHAR,MAX(RIGHT(T.sTemplateCode,4)) + 1) , 4) ) )FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.H_%') END", false);
                    if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(frmInput.TemplateDescription))
                    {
                        JALRABEX.BusinessLayer.XMLTemplate objXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                        objXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sInsert_id = CurrentAccess.sUserId;
                        objXMLTemplate.sTemplateType = "CUSTOM2";
                        // The code is "T.H_" plus the suffix, for example "T.H_0001" for the first
                        // template.
                        objXMLTemplate.sTemplateCode = "T.H_" + dt.Rows[0][0].ToString();
                        objXMLTemplate.sTemplateName = frmInput.TemplateDescription;
                        // The same header panel is serialised in both branches; only the code
                        // prefix differs.
                        objXMLTemplate.sTemplateXML = getXml(pnlHeader); //XMLs
                        objXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;
                        JALRABEXDataBaseToken.getDataBaseToken();
                        objXMLTemplate.iConcurrency_id = 1;
                        objXMLTemplate.Insert();
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                        MessageBox.Show("Saving process complete successfully!");
                        ShowTree();
                    }
                    else
                    {
                        MessageBox.Show("Error occur in saving process!");
                    }
                }
            }
        }

        /// <summary>
        /// btnFTemplateSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFTemplateSave_Click(object sender, EventArgs e)
        {
            // The footer save follows the same steps as the header save, but uses the footer
            // prefixes and serialises pnlFooter.
            frmInputDialog frmInput = new frmInputDialog("Saving footer template.", true, false, true);
            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                // SOA footers use the prefix "T.S.F_" and other documents use "T.F_", so each gets
                // its own numbering sequence.
                if (sType == "SOA")
                {
                    // Next four-digit suffix among codes that match "T.S.F_", or "0001" when there
                    // are none.
                    DataTable dt = JALRABEXUtility.getDataTable("SELECT CASE WHEN (SELECT COUNT(*) FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S.F_%') = 0 THEN '0001' ELSE (SELECT CONVERT(varchar,(RIGHT('0000' + CONVERT(VARCHAR,MAX(RIGHT(T.sTemplateCode,4)) + 1) , 4) ) )FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S.F_%') END", false);
                    if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(frmInput.TemplateDescription))
                    {
                        JALRABEX.BusinessLayer.XMLTemplate objXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                        objXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sInsert_id = CurrentAccess.sUserId;
                        objXMLTemplate.sTemplateType = "CUSTOM2";
                        // Builds a code such as "T.S.F_0003" from the SOA footer prefix and the
                        // computed suffix.
                        objXMLTemplate.sTemplateCode = "T.S.F_" + dt.Rows[0][0].ToString();
                        objXMLTemplate.sTemplateName = frmInput.TemplateDescription;
                        // Serialises the footer panel rather than the header.
                        objXMLTemplate.sTemplateXML = getXml(pnlFooter); //XMLs
                        objXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;
                        // Holds the database token only for the insert.
                        JALRABEXDataBaseToken.getDataBaseToken();
                        objXMLTemplate.iConcurrency_id = 1;
                        objXMLTemplate.Insert();
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                        MessageBox.Show("Saving process complete successfully!");
                        // Refreshes the tree so the new footer template is listed.
                        ShowTree();
                    }
                    else
                    {
                        MessageBox.Show("Error occur in saving process!");
                    }
                }
                else
                {
                    // Non-SOA footer sequence: next suffix among codes that match "T.F_".
                    DataTable dt = JALRABEXUtility.getDataTable("SELECT CASE WHEN (SELECT COUNT(*) FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.F_%') = 0 THEN '0001' ELSE (SELECT CONVERT(varchar,(RIGHT('0000' + CONVERT(VARCHAR,MAX(RIGHT(T.sTemplateCode,4)) + 1) , 4) ) )FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.F_%') END", false);
                    if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(frmInput.TemplateDescription))
                    {
                        JALRABEX.BusinessLayer.XMLTemplate objXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                        objXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sInsert_id = CurrentAccess.sUserId;
                        objXMLTemplate.sTemplateType = "CUSTOM2";
                        // Builds a code such as "T.F_0001" for a non-SOA footer.
                        objXMLTemplate.sTemplateCode = "T.F_" + dt.Rows[0][0].ToString();
                        objXMLTemplate.sTemplateName = frmInput.TemplateDescription;
                        // Stores the footer panel's XML.
                        objXMLTemplate.sTemplateXML = getXml(pnlFooter); //XMLs
                        objXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                        objXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;
                        // Holds the database token only for the insert.
                        JALRABEXDataBaseToken.getDataBaseToken();
                        objXMLTemplate.iConcurrency_id = 1;
                        objXMLTemplate.Insert();
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                        MessageBox.Show("Saving process complete successfully!");
                        // Refreshes the tree after a successful save.
                        ShowTree();
                    }
                    else
                    {
                        // Reached when the description was empty or no suffix row came back.
                        MessageBox.Show("Error occur in saving process!");
                    }
                }
            }
        }

        /// <summary>
        /// cboZoom_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes that leave no value, for example while the combo box is
            // being filled.
            if (cboZoom.SelectedValue != null)
            {
                // The paper panel's Tag holds the PaperSize that owns the zoom factor. Without it
                // there is nothing to scale.
                if (pnlPaper.Tag != null)
                {
                    PaperSize objPaperSize = (PaperSize)pnlPaper.Tag;
                    // The selected value is used directly as the factor, so the list values are
                    // ratios rather than percentages. A value of 1.5 means 150%.
                    objPaperSize.ZoomFactor = JALRABEXConvert.ToDecimal(cboZoom.SelectedValue);
                    // Applies the factor and then returns focus to the selected control, so key
                    // shortcuts keep working after a zoom change.
                    MakeZoom(objPaperSize.ZoomFactor);
                    mSelectedControl.Select();
                }
            }
        }

        /// <summary>
        /// Applies a zoom factor. The paper and its children are rescaled by ChangeRatioFactor, the
        /// three section panels are invalidated so they repaint at the new scale, the paper size is
        /// refreshed, and then the grid's height and width are recalculated.
        /// </summary>
        private void MakeZoom(decimal aZoomFactor)
        {
            // Rescales the paper before the repaint and size refresh, so those steps work with the
            // scaled dimensions.
            ChangeRatioFactor(pnlPaper, aZoomFactor);
            pnlHeader.Invalidate();
            pnlBody.Invalidate();
            pnlFooter.Invalidate();
            RefreshPaperSize();
            ChangeDataGridViewHeightWidth();
        }

        /// <summary>
        /// cboZoom_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboZoom_KeyDown(object sender, KeyEventArgs e)
        {
            // Typed zoom values are applied only when Enter is pressed.
            if (e.KeyCode == Keys.Enter)
            {
                // Values below 100% are not applied. The text is reset to "100%" and the current
                // zoom factor stays as it is.
                if (JALRABEXConvert.ToDecimal(cboZoom.Text.Replace("%", "")) < 100)
                {
                    cboZoom.Text = "100%";
                }
                else
                {
                    // This path reads pnlPaper.Tag without the null check that the selection
                    // handler uses.
                    PaperSize objPaperSize = (PaperSize)pnlPaper.Tag;
                    // Typed text is a percentage and is turned into a ratio. For example, "150%"
                    // becomes "150" after removing "%", then 150 / 100 = 1.5.
                    objPaperSize.ZoomFactor = JALRABEXConvert.ToDecimal(cboZoom.Text.Replace("%", "")) / 100;
                    MakeZoom(objPaperSize.ZoomFactor);
                    // Normalises the text so it ends in exactly one "%": both "150" and "150%"
                    // become "150%".
                    cboZoom.Text = cboZoom.Text.Replace("%", "") + "%";
                }
            }
        }

        /// <summary>
        /// dgvView_ColumnDisplayIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Reordering counts as an edit only while reorder mode is on; display index changes
            // made at other times are ignored.
            if (dgvView.AllowUserToOrderColumns)
            {
                // Records one undo level for this reorder and clears the redo stack, because a new
                // edit makes the older redo history invalid.
                UnDoObject._UndocommandLevels.Push(1);
                UnDoObject._RedocommandLevels.Clear();
                // Stores the column's index and its new display index so the reorder can be undone
                // or redone.
                UnDoObject.InsertInUnDoRedoForDataGridColumnReOrder(dgvView, e.Column.Index, e.Column.DisplayIndex);
                // Leaves reorder mode after a single move. Headers are hidden and ordering is
                // turned off, which stops this handler from acting until the menu item turns the
                // mode on again.
                dgvView.ColumnHeadersVisible = false;
                dgvView.AllowUserToOrderColumns = false;
                // Resets the context menu caption to the label that starts reorder mode again.
                dgvView.ContextMenu.MenuItems["mnuReOrderColumns"].Text = "ReOrder Columns";
                // Rebinds properties for both positions involved in the move, so each column's
                // properties match where it now sits.
                BindPropertyByDataGridViewColumn(dgvView, e.Column.Index);
                BindPropertyByDataGridViewColumn(dgvView, e.Column.DisplayIndex);
            }
        }

        /// <summary>
        /// PropertyGrid Threading
        /// Call every property when you changed.
        /// </summary>
        private void timerWindow_Tick(object sender, EventArgs e)
        {
            // mCommandString is filled by property changes and processed here on the timer. An
            // empty string means there is no pending change.
            if (mCommandString != string.Empty)
            {
                // Stops the timer while the change is processed so no later tick can start
                // handling the same command.
                timerWindow.Stop();
                CheckPropertyChangeValue(mCommandString);
                // Clears the pending command after handling, so each change is applied once before
                // the timer restarts.
                mCommandString = string.Empty;
                timerWindow.Start();
            }
        }

        /// <summary>
        /// trvControlList_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvControlList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right-clicks open context menus. Other buttons keep the tree's default
            // behaviour.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Selects the node under the pointer before showing a menu, so the menu acts on
                // the clicked node. If no node is there, the selection is cleared and no menu
                // appears.
                TreeNode n = trvControlList.GetNodeAt(e.X, e.Y);
                trvControlList.SelectedNode = n;
                if (n != null)
                {
                    // Ordinary nodes get the control menu, but only when editing is allowed.
                    // Section nodes are excluded here so they fall through to the panel menu.
                    if (n.Text != "Header" && n.Text != "Footer" && n.Text != "SOAHeader" && isAllowEdit)
                    {
                        frmDocuEditorNew.ControlMoverOrResizer.CheckContextMenu(frmDocuEditorNew.ContextShowItem.Control);
                        // MousePosition is in screen coordinates; it is converted to tree
                        // coordinates so the menu opens at the pointer.
                        frmDocuEditorNew.ControlMoverOrResizer.mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (n.Text == "Header")
                    {
                        frmDocuEditorNew.ControlMoverOrResizer.CheckContextMenu(frmDocuEditorNew.ContextShowItem.Panel);
                        frmDocuEditorNew.ControlMoverOrResizer.mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (n.Text == "Footer")
                    {
                        frmDocuEditorNew.ControlMoverOrResizer.CheckContextMenu(frmDocuEditorNew.ContextShowItem.Panel);
                        frmDocuEditorNew.ControlMoverOrResizer.mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                    else if (n.Text == "SOAHeader")
                    {
                        frmDocuEditorNew.ControlMoverOrResizer.CheckContextMenu(frmDocuEditorNew.ContextShowItem.Panel);
                        frmDocuEditorNew.ControlMoverOrResizer.mControlContextMenu.Show(trvControlList, trvControlList.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y)));
                    }
                }
            }
        }

        /// <summary>
        /// trvControlList_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvControlList_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key as handled so the tree does not act on it, and moves focus back to
            // the selected design control.
            e.Handled = true;
            mSelectedControl.Select();
        }

        /// <summary>
        /// dgvView_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier flags, so each case matches only the exact key
            // together with Ctrl+Shift.
            switch (e.KeyData)
            {
                //Right Align
                case (Keys.R | Keys.Shift | Keys.Control):
                    // Pushes the number of selected cells as one undo level, so a single undo
                    // reverses all cells changed by this keystroke. Then the redo stack is
                    // cleared.
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (DataGridViewCell dc in dgvView.SelectedCells)
                    {
                        // The cell Tag holds the ReportDataGridViewTextBox that backs the cell.
                        // Cells without one are skipped.
                        if (dc.Tag != null)
                        {
                            ReportDataGridViewTextBox rdc = (ReportDataGridViewTextBox)dc.Tag;
                            // Records the old and new TextAlign before changing them, so undo can
                            // restore the previous value.
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(rdc, "TextAlign", string.Empty, rdc.TextAlign, ReportTextAlign.Right.ToString());
                            rdc.TextAlign = ReportTextAlign.Right.ToString();
                            // Keeps the cell's on-screen alignment in step with the model value.
                            dc.Style.Alignment = DataGridViewContentAlignment.TopRight;
                            // If the property grid is showing a single or multi-cell text box, the
                            // new value is copied to it. Reassigning SelectedObject makes the grid
                            // redisplay the changed value.
                            if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                            {
                                ReportMultiDataGridViewTextBox dt = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Right.ToString();
                                propGrid.SelectedObject = dt;
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                                ReportDataGridViewTextBox dt = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Right.ToString();
                                propGrid.SelectedObject = dt;
                            }
                        }
                    }
                    break;
                //Left Align
                case (Keys.L | Keys.Shift | Keys.Control):
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (DataGridViewCell dc in dgvView.SelectedCells)
                    {
                        if (dc.Tag != null)
                        {
                            ReportDataGridViewTextBox rdc = (ReportDataGridViewTextBox)dc.Tag;
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(rdc, "TextAlign", string.Empty, rdc.TextAlign, ReportTextAlign.Left.ToString());
                            rdc.TextAlign = ReportTextAlign.Left.ToString();
                            // Keeps the cell's on-screen alignment in step with the model value.
                            dc.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                            {
                                ReportMultiDataGridViewTextBox dt = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Left.ToString();
                                propGrid.SelectedObject = dt;
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                                ReportDataGridViewTextBox dt = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Left.ToString();
                                propGrid.SelectedObject = dt;
                            }
                        }
                    }
                    break;
                //Center Align
                case (Keys.E | Keys.Shift | Keys.Control):
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (DataGridViewCell dc in dgvView.SelectedCells)
                    {
                        if (dc.Tag != null)
                        {
                            ReportDataGridViewTextBox rdc = (ReportDataGridViewTextBox)dc.Tag;
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(rdc, "TextAlign", string.Empty, rdc.TextAlign, ReportTextAlign.Center.ToString());
                            rdc.TextAlign = ReportTextAlign.Center.ToString();
                            // Keeps the cell's on-screen alignment in step with the model value.
                            dc.Style.Alignment = DataGridViewContentAlignment.TopCenter;
                            if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                            {
                                ReportMultiDataGridViewTextBox dt = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Center.ToString();
                                propGrid.SelectedObject = dt;
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                                ReportDataGridViewTextBox dt = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                dt.TextAlign = ReportTextAlign.Center.ToString();
                                propGrid.SelectedObject = dt;
                            }
                        }
                    }
                    break;
                //Font Size Up
                case (Keys.Space | Keys.MButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.F17 | Keys.Shift | Keys.Control): //SHIFT + '>'
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (DataGridViewCell dc in dgvView.SelectedCells)
                    {
                        if (dc.Tag != null)
                        {
                            ReportDataGridViewTextBox rdc = (ReportDataGridViewTextBox)dc.Tag;
                            // The font size change is recorded under the "Font" parent property
                            // with the old and new sizes. Each press changes the size by 1.
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(rdc, "FontSize", "Font", rdc.Font.FontSize, rdc.Font.FontSize + 1);
                            rdc.Font.FontSize = rdc.Font.FontSize + 1;
                            // Re-lays out the grid so the cell shows the new font size.
                            DataGridRefreshLayout(rdc);
                            if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                            {
                                ReportMultiDataGridViewTextBox dt = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                // Copies the cell's new size into the object shown in the property
                                // grid, so the two agree.
                                dt.Font.FontSize = rdc.Font.FontSize;
                                propGrid.SelectedObject = dt;
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                                ReportDataGridViewTextBox dt = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                dt.Font.FontSize = rdc.Font.FontSize;
                                propGrid.SelectedObject = dt;
                            }
                        }
                    }
                    break;
                //Font Size Down
                case (Keys.MButton | Keys.Space | Keys.Back | Keys.ShiftKey | Keys.F17 | Keys.Shift | Keys.Control): //SHIFT + '<'
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    foreach (DataGridViewCell dc in dgvView.SelectedCells)
                    {
                        if (dc.Tag != null)
                        {
                            ReportDataGridViewTextBox rdc = (ReportDataGridViewTextBox)dc.Tag;
                            // Lowers the size by 1 per press and records the change for undo.
                            // There is no lower bound on the size here.
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(rdc, "FontSize", "Font", rdc.Font.FontSize, rdc.Font.FontSize - 1);
                            rdc.Font.FontSize = rdc.Font.FontSize - 1;
                            // Re-lays out the grid so the cell shows the smaller font size.
                            DataGridRefreshLayout(rdc);
                            if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
                            {
                                ReportMultiDataGridViewTextBox dt = (ReportMultiDataGridViewTextBox)propGrid.SelectedObject;
                                dt.Font.FontSize = rdc.Font.FontSize;
                                propGrid.SelectedObject = dt;
                            }
                            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
                            {
                                ReportDataGridViewTextBox dt = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                                dt.Font.FontSize = rdc.Font.FontSize;
                                propGrid.SelectedObject = dt;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// btnH2TemplateSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnH2TemplateSave_Click(object sender, EventArgs e)
        {
            // Saves the separate SOA header panel as a template. It follows the same flow as the
            // other saves, but has no sType branch.
            frmInputDialog frmInput = new frmInputDialog("Saving header template.", true, false, true);
            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                // Next four-digit suffix among codes that match "T.S2.H_", or "0001" when there
                // are none.
                DataTable dt = JALRABEXUtility.getDataTable("SELECT CASE WHEN (SELECT COUNT(*) FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S2.H_%') = 0 THEN '0001' ELSE (SELECT CONVERT(varchar,(RIGHT('0000' + CONVERT(VARCHAR,MAX(RIGHT(T.sTemplateCode,4)) + 1) , 4) ) )FROM jalrabexXMLTemplate AS T WHERE T.sTemplateCode Like 'T.S2.H_%') END", false);
                // Requires a non-empty description; otherwise the error message is shown and
                // nothing is written.
                if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(frmInput.TemplateDescription))
                {
                    JALRABEX.BusinessLayer.XMLTemplate objXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                    objXMLTemplate.dtInsert_dt = JALRABEXDate.NowFormatted();
                    objXMLTemplate.sInsert_id = CurrentAccess.sUserId;
                    objXMLTemplate.sTemplateType = "CUSTOM2";
                    // Builds a code such as "T.S2.H_0002".
                    objXMLTemplate.sTemplateCode = "T.S2.H_" + dt.Rows[0][0].ToString();
                    objXMLTemplate.sTemplateName = frmInput.TemplateDescription;
                    // Serialises pnlSOAHeader, not pnlHeader.
                    objXMLTemplate.sTemplateXML = getXml(pnlSOAHeader); //XMLs
                    objXMLTemplate.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    objXMLTemplate.sLastUpdate_id = CurrentAccess.sUserId;
                    // Holds the database token only for the insert.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    objXMLTemplate.iConcurrency_id = 1;
                    objXMLTemplate.Insert();
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    MessageBox.Show("Saving process complete successfully!");
                    // Refreshes the tree so the saved template appears.
                    ShowTree();
                }
                else
                {
                    // Reached when the description was empty or no suffix row came back.
                    MessageBox.Show("Error occur in saving process!");
                }
            }
        }

        /// <summary>
        /// frmDocuEditorNew_Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDocuEditorNew_Shown(object sender, EventArgs e)
        {
            // Builds the SOA body only after the form is shown, and only while the body-loading
            // flag is set.
            if (sType == "SOA" && mIsLoadingBody)
            {
                // Refreshes the grid layout before CreateSOABody adds the body columns defined by
                // the paper size.
                RefreshLayout("ReportDataGridView");
                CreateSOABody(mPaperSize.BodyColumns);
            }
        }

        /// <summary>
        /// Reorders the report images of header and footer when the paper or the grid is selected.
        /// </summary>
        private void propGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            // Acts only when the paper or the grid becomes the selected object. Selecting other
            // controls leaves the image order alone.
            if (propGrid.SelectedObject is PaperSize || propGrid.SelectedObject is DataGridView)
            {
                // Each header ReportImage, apart from the selected control, is moved to the child
                // index one past GetMaxZIndex for that panel. In WinForms a larger child index
                // draws further back.
                int iMaxZIndext = GetMaxZIndex(pnlHeader);
                foreach (Control c in pnlHeader.Controls)
                {
                    if (c.GetType() == typeof(ReportImage) && c != mSelectedControl)
                    {
                        ((ReportImage)c).Parent.Controls.SetChildIndex((ReportImage)c, iMaxZIndext + 1);
                    }
                }

                // The same reordering is repeated for the footer, using that panel's own maximum.
                iMaxZIndext = GetMaxZIndex(pnlFooter);
                foreach (Control c in pnlFooter.Controls)
                {
                    if (c.GetType() == typeof(ReportImage) && c != mSelectedControl)
                    {
                        ((ReportImage)c).Parent.Controls.SetChildIndex((ReportImage)c, iMaxZIndext + 1);
                    }
                }
            }
        }

        #endregion "Events"

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components only for an explicit dispose, not during
            // finalisation. Base disposal still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
