/*
 * Handles edits made in the document editor's property grid. Each non-null edit marks the preview
 * as stale and syncs any document-image choice into GlobalEditorValue, then checks the new value
 * against RuleBaseAttribute rules on the edited property and writes the old value back if a rule
 * fails. It then branches on the exact runtime type of propGrid.SelectedObject: paper size, single
 * text box, label, image, grid cell, multi-selections, grid or line. Each branch refreshes the
 * matching layout, re-syncs the control's location or size, or copies the edit to every selected
 * control, and records undo entries through UnDoObject. A ZoomFactor check and a final grid
 * refresh run last. State shared with the rest of the form includes mIsNeedPreview,
 * mSelectedControl, mSelectControlCount, mCheckControlList, SelectedControls, the dgvView cursor
 * fields mDGViewRowIndex and mDGViewColIndex, and the undo and redo stacks.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.WinApp.frmUI;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// Runs after the grid has already written the new value into the object, so every rollback
        /// below restores e.OldValue by reflection instead of preventing the change. When e is
        /// null, only the layout refreshes in the type branches and the final propGrid.Refresh
        /// still run, because each block that reads e.ChangedItem is guarded separately.
        /// </summary>
        private void propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Handles edits that change structure. A rename reloads the control list of the panel
            // that holds mSelectedControl, except when a PaperSize is selected, which has no such
            // parent. A Body edit rebuilds the data grid layout, and an IsNoBody edit recomputes
            // the paper size.
            if (e != null)
            {
                // Set on every non-null edit, including ones the checks below later roll back, so
                // a preview is always rebuilt after any grid interaction that changed something.
                mIsNeedPreview = true;
                if (e.ChangedItem.PropertyDescriptor.Name == "Name")
                {
                    if (propGrid.SelectedObject.GetType() != typeof(PaperSize))
                        LoadControlList(mSelectedControl.Parent.Name);
                }
                else if (e.ChangedItem.PropertyDescriptor.Name == "Body")
                    RefreshLayout("ReportDataGridView");
                else if (e.ChangedItem.PropertyDescriptor.Name == "IsNoBody")
                    RefreshPaperSize();
            }
            // Runs only for items grouped under the "Document Image" parent. The part of the
            // property name after its first eight characters selects which global image slot to
            // update. For example, a name whose tail from index 8 is "Image3" stores the new
            // value's text in GDocumentImage3. A tail matching none of the four slots leaves every
            // slot unchanged.
            if (e != null)
            {
                if (e.ChangedItem.Parent.Label == "Document Image")
                {
                    if (e.ChangedItem.PropertyDescriptor.Name.Substring(8) == "Image1")
                        GlobalEditorValue.GDocumentImage1 = e.ChangedItem.Value.ToString();
                    else if (e.ChangedItem.PropertyDescriptor.Name.Substring(8) == "Image2")
                        GlobalEditorValue.GDocumentImage2 = e.ChangedItem.Value.ToString();
                    else if (e.ChangedItem.PropertyDescriptor.Name.Substring(8) == "Image3")
                        GlobalEditorValue.GDocumentImage3 = e.ChangedItem.Value.ToString();
                    else if (e.ChangedItem.PropertyDescriptor.Name.Substring(8) == "Image4")
                        GlobalEditorValue.GDocumentImage4 = e.ChangedItem.Value.ToString();

                    // Walks the header panel's direct children only, not nested containers. It
                    // matches on exact type, so subclasses of ReportImage are not touched. It
                    // looks for image controls whose Value contains the same slot tail, for
                    // example "Image2".
                    foreach (Control ctrl in pnlHeader.Controls)
                    {
                        Type ctrlType = ctrl.GetType();
                        if (ctrlType == typeof(ReportImage))
                        {
                            // This is a substring test on the control's Value, so any Value that
                            // contains the slot tail anywhere counts as a match.
                            if (((ReportImage)ctrl).Value.Contains(e.ChangedItem.PropertyDescriptor.Name.Substring(8)))
                            {
                                // Choosing "None" leaves matching controls as they are. Any other
                                // choice assigns Value to itself, which runs the Value setter
                                // again with the same reference so that its work is redone now
                                // that the global slot has changed.
                                if (e.ChangedItem.Value.ToString() != "None")
                                {
                                    ((ReportImage)ctrl).Value = ((ReportImage)ctrl).Value;
                                }
                            }

                        }

                    }

                    // Applies the same refresh to image controls in the footer panel. With both
                    // loops, a slot change reaches image controls placed in either panel.
                    foreach (Control ctrl in pnlFooter.Controls)
                    {
                        Type ctrlType = ctrl.GetType();
                        if (ctrlType == typeof(ReportImage))
                        {
                            if (((ReportImage)ctrl).Value.Contains(e.ChangedItem.PropertyDescriptor.Name.Substring(8)))
                            {
                                if (e.ChangedItem.Value.ToString() != "None")
                                {
                                    ((ReportImage)ctrl).Value = ((ReportImage)ctrl).Value;
                                }
                            }

                        }

                    }
                }
            }

            
            if (e != null)
            {
                // BorderStyle edits skip rule checking entirely. Every other property goes through
                // the RuleBaseAttribute lookup below.
                if(e.ChangedItem.PropertyDescriptor.Name != "BorderStyle")
                {
                RuleBaseAttribute attr;
                Type objType = e.ChangedItem.PropertyDescriptor.ComponentType;
                String sPropertyName = e.ChangedItem.PropertyDescriptor.Name;
                // The lookup first asks for a string-typed property of that name. It returns null
                // when the property has another type, and the composite names are then retried
                // with their own property types.
                PropertyInfo propinfo = objType.GetProperty(sPropertyName, typeof(string));
                if (propinfo == null)
                {
                    // Location, Size, Padding and Font are each looked up with their wrapper class
                    // type. Any other name falls back to a lookup by name alone, whatever its
                    // type.
                    if(e.ChangedItem.PropertyDescriptor.Name == "Location")
                    {
                        propinfo = objType.GetProperty(sPropertyName, typeof(LocationClass));
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Size")
                    {
                        propinfo = objType.GetProperty(sPropertyName, typeof(SizeClass));
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Padding")
                    {
                        propinfo = objType.GetProperty(sPropertyName, typeof(PaddingClass));
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Font")
                    {
                        propinfo = objType.GetProperty(sPropertyName, typeof(FontClass));
                    }
                    else
                    {
                        propinfo = objType.GetProperty(sPropertyName);
                    }
                }
                // The object that receives the rollback must own the property. For a nested item
                // such as Width under Size, that owner is the parent grid item's value (the size
                // object), not the selected control.
                object objInst;
                // If leaf-level selected
                if (e.ChangedItem.Parent.Value != null)
                {
                    objInst = e.ChangedItem.Parent.Value;
                }
                // If top-level selected
                else
                {
                    objInst = propGrid.SelectedObject;
                }

                // Inherited attributes are included (true). Only attributes that are
                // RuleBaseAttribute take part; any other attributes on the property are ignored.
                object[] att = propinfo.GetCustomAttributes(true);

                if (att != null && att.Length > 0)
                {
                    foreach (object o in att)
                    {

                        attr = o as RuleBaseAttribute;
                        if (attr != null)
                        {
                            // Each rule judges the value the grid has already applied. A failing
                            // rule shows its ErrorMessage, writes e.OldValue back onto objInst and
                            // refreshes the grid. Several failing rules each show their own
                            // message and each restore the same old value.
                            if (!attr.IsValid(e.ChangedItem.Value))
                            {
                                MessageBox.Show(attr.ErrorMessage, "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                propinfo.SetValue(objInst, e.OldValue, null);
                                propGrid.Refresh();
                            }
                        }
                    }

                }
                }
            }
            // The type checks below compare exact runtime types with ==, so a derived type of any
            // listed class matches none of these branches and only the ZoomFactor check and the
            // final refresh apply to it.
            if (propGrid.SelectedObject.GetType() == typeof(PaperSize))
            {
                if (e != null)
                {
                    // A BodyColumns edit rebuilds the body from the new value's text. Documents
                    // whose sType is "SOA" use the SOA body builder and also rebuild the grid's
                    // context menu, since the SOA body gets a fresh grid.
                    if (e.ChangedItem.PropertyDescriptor.Name == "BodyColumns" && sType != "SOA")
                    {
                        CreateBody(e.ChangedItem.Value.ToString());
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "BodyColumns" && sType == "SOA")
                    {
                        CreateSOABody(e.ChangedItem.Value.ToString());
                        CreateContextMenuForDataGrid();
                    }
                }
                // Runs for every paper-size edit, and also when e is null, so the paper panel is
                // always redrawn after a paper-level change.
                RefreshLayout("pnlPaper");
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportTextBox))
            {
                if (e != null)
                {
                    // Pushes the undo level before inserting the entry, and clears redo, because a
                    // new edit invalidates any redo history. Here the undo entry is recorded
                    // before the duplicate-name check, so a rejected rename still leaves an entry
                    // behind.
                    UnDoObject._UndocommandLevels.Push(mSelectControlCount);
                    UnDoObject._RedocommandLevels.Clear();
                    // A null parent descriptor means the edited item is a top-level property, so
                    // an empty parent name is recorded. For a nested edit such as Height under
                    // Size, "Height" and "Size" are both passed so undo can find the nested value.
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                    {
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    }
                    else
                    {
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }


                    
                    // This branch compares the grid item's Label, while later checks compare
                    // PropertyDescriptor.Name. A duplicate name shows an error, writes the old
                    // name back through reflection on the component type, and refreshes the grid.
                    if (e.ChangedItem.Label == "Name")
                    {
                        if(IsDuplicateControlName(e.ChangedItem.Value.ToString()))
                        {
                            ReportTextBox txtBox = (ReportTextBox)propGrid.SelectedObject;
                            MessageBox.Show(String.Format("{0} is already in documment!", e.ChangedItem.Value.ToString()), "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);
                            
                            propinfo.SetValue(txtBox, e.OldValue, null);
                            propGrid.Refresh();
                        }
                             
                    }
                    // The grid edits the control's position and size models. These calls push the
                    // new Left/Top or Width/Height values, or whole Location or Size objects, onto
                    // the control itself. Edits to any other property need no such sync.
                    if (e.ChangedItem.PropertyDescriptor.Name == "Left" || e.ChangedItem.PropertyDescriptor.Name == "Top")
                        ((ReportTextBox)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Width" || e.ChangedItem.PropertyDescriptor.Name == "Height")
                        ((ReportTextBox)propGrid.SelectedObject).UpdateSize();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Location")
                        ((ReportTextBox)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Size")
                        ((ReportTextBox)propGrid.SelectedObject).UpdateSize();
                }
                // Runs after every text box edit, and also when e is null, to redraw text box
                // layout.
                RefreshLayout("TextBox");
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportLabel))
            {
                // Checks for a duplicate name before recording undo, the reverse of the text box
                // order. A rejected rename is then recorded as old name to old name, because the
                // rollback has already restored the value that e.ChangedItem.Value now reports.
                if (e != null)
                {
                    if (e.ChangedItem.Label == "Name")
                    {
                        if (IsDuplicateControlName(e.ChangedItem.Value.ToString()))
                        {
                            ReportLabel reportLabel  = (ReportLabel)propGrid.SelectedObject;
                            MessageBox.Show(String.Format("{0} is already in documment!", e.ChangedItem.Value.ToString()), "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);

                            propinfo.SetValue(reportLabel, e.OldValue, null);
                            propGrid.Refresh();
                        }

                    }

                    // Labels go through the text box undo recorder: the selected label is cast to
                    // ReportTextBox and passed to the same recording and location or size update
                    // routines the text box branch uses.
                    UnDoObject._UndocommandLevels.Push(mSelectControlCount);
                    UnDoObject._RedocommandLevels.Clear();
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                    {
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)(ReportLabel)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    }
                    else
                    {
                        UnDoObject.InsertInUnDoRedoForTextBoxProperty((ReportTextBox)(ReportLabel)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }

                    if (e.ChangedItem.PropertyDescriptor.Name == "Left" || e.ChangedItem.PropertyDescriptor.Name == "Top")
                        ((ReportTextBox)(ReportLabel)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Width" || e.ChangedItem.PropertyDescriptor.Name == "Height")
                        ((ReportTextBox)(ReportLabel)propGrid.SelectedObject).UpdateSize();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Location")
                        ((ReportTextBox)(ReportLabel)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Size")
                        ((ReportTextBox)(ReportLabel)propGrid.SelectedObject).UpdateSize();
                }
                // Runs after every label edit, and also when e is null, to redraw label layout.
                RefreshLayout("Label");
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportImage))
            {
                if (e != null)
                {
                    // Same duplicate-name rollback as the other branches, applied to the image
                    // control before any geometry sync.
                    if (e.ChangedItem.Label == "Name")
                    {
                        if (IsDuplicateControlName(e.ChangedItem.Value.ToString()))
                        {
                            ReportImage ImageControl = (ReportImage)propGrid.SelectedObject;
                            MessageBox.Show(String.Format("{0} is already in documment!", e.ChangedItem.Value.ToString()), "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);

                            propinfo.SetValue(ImageControl, e.OldValue, null);
                            propGrid.Refresh();
                        }

                    }
                    // For images, a Width or Height edit calls UpdateImage with the current Value
                    // rather than UpdateSize, so the picture is redrawn at the new dimensions. An
                    // edit of the whole Size object still calls UpdateSize.
                    if (e.ChangedItem.PropertyDescriptor.Name == "Left" || e.ChangedItem.PropertyDescriptor.Name == "Top")
                        ((ReportImage)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Width" || e.ChangedItem.PropertyDescriptor.Name == "Height")
                        ((ReportImage)propGrid.SelectedObject).UpdateImage(((ReportImage)propGrid.SelectedObject).Value);
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Location")
                        ((ReportImage)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Size")
                        ((ReportImage)propGrid.SelectedObject).UpdateSize();
                    // Unlike the text box and line branches, the image branch records undo after
                    // the geometry sync, using the image-specific recorder.
                    UnDoObject._UndocommandLevels.Push(mSelectControlCount);
                    UnDoObject._RedocommandLevels.Clear();
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                    {
                        UnDoObject.InsertInUnDoRedoForImageProperty((ReportImage)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    }
                    else
                    {
                        UnDoObject.InsertInUnDoRedoForImageProperty((ReportImage)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }
                }
                // Runs after every image edit, and also when e is null, to redraw the picture box
                // layout.
                RefreshLayout("PictureBox");
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridViewTextBox))
            {
                if (e != null)
                {
                    // Grid cell edits act on the cell at mDGViewRowIndex and mDGViewColIndex, and
                    // the matching control sits in each cell's Tag. Width is shared down a column,
                    // and Height across a row.
                    if (e.ChangedItem.PropertyDescriptor.Name == "Name")
                    {
                        if (IsDuplicateControlName(e.ChangedItem.Value.ToString()))
                        {
                            ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                            MessageBox.Show(String.Format("{0} is already in documment!", e.ChangedItem.Value.ToString()), "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);

                            propinfo.SetValue(txtBox, e.OldValue, null);
                            propGrid.Refresh();
                        }

                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Text" && dgvView.Rows[mDGViewRowIndex].Tag.ToString() == "Details")
                    {
                        if (dgvView.Rows[mDGViewRowIndex - 1].Tag.ToString() == "Header")
                        {
                            string myString = e.ChangedItem.Value.ToString();
                            if (myString.Contains("=[") && myString.IndexOf("]", myString.IndexOf("=[")) >= 0)
                            {
                                dgvView[mDGViewColIndex, 0].Value = myString.Substring(myString.IndexOf("=[") + 2, myString.IndexOf("]", myString.IndexOf("=[")) - myString.IndexOf("=[") - 2);
                            }
                            else if (myString.Contains("[") && myString.IndexOf("]", myString.IndexOf("[")) >= 0)
                            {
                                dgvView[mDGViewColIndex, 0].Value = myString.Substring(myString.IndexOf("[") + 1, myString.IndexOf("]", myString.IndexOf("[")) - myString.IndexOf("[") - 1);
                            }
                            else
                            {
                                dgvView[mDGViewColIndex, 0].Value = myString;
                            }

                            // The row 0 cell's Tag holds its report text box, so its Text is kept
                            // equal to the cell's displayed caption. After that, the details cell
                            // shows the full unedited text, brackets included.
                            ReportDataGridViewTextBox reportTxt = (ReportDataGridViewTextBox)dgvView[mDGViewColIndex, 0].Tag;
                            reportTxt.Text = dgvView[mDGViewColIndex, 0].Value.ToString();

                            dgvView[mDGViewColIndex, mDGViewRowIndex].Value = e.ChangedItem.Value.ToString();
                        }


                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Width")
                    {
                        // Each row's cell in the edited column that has a Tag gets the new width
                        // and keeps its own height. Cells without a Tag are skipped, because they
                        // have no control to resize.
                        foreach (DataGridViewRow row in dgvView.Rows)
                        {
                            if (row.Cells[mDGViewColIndex].Tag != null)
                            {
                                ReportDataGridViewTextBox repGridTxt = (ReportDataGridViewTextBox)row.Cells[mDGViewColIndex].Tag;
                                repGridTxt.Size = new SizeClass(JALRABEXConvert.ToDecimal(e.ChangedItem.Value), repGridTxt.Size.Height);
                            }
                        }
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Size")
                    {
                        // Whole Size changes are allowed only on Header rows. string.Concat turns
                        // a null row Tag into an empty string, so untagged rows are rejected
                        // rather than throwing. A rejection restores the old Size and returns at
                        // once, which skips the undo record, the layout refresh and the final grid
                        // refresh below.
                        if (string.Concat(dgvView.Rows[mDGViewRowIndex].Tag) != "Header")
                        {
                            ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                            MessageBox.Show("Size cannot change except Header", "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name, typeof(SizeClass));
                            propinfo.SetValue(txtBox, e.OldValue, null);
                            propGrid.Refresh();
                            return;
                        }
                    }
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Height")
                    {
                        // Height is likewise limited to Header rows. Since Height is a nested item
                        // whose component is the size class, the old value is written onto the
                        // selected control's Size object, not onto the control itself.
                        if (string.Concat(dgvView.Rows[mDGViewRowIndex].Tag) != "Header")
                        {
                            MessageBox.Show("Height cannot change except Header", "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PropertyInfo propinfo = e.ChangedItem.PropertyDescriptor.ComponentType.GetProperty(e.ChangedItem.PropertyDescriptor.Name);
                            SizeClass size = ((ReportDataGridViewTextBox)propGrid.SelectedObject).Size;
                            propinfo.SetValue(size, e.OldValue, null);
                            propGrid.Refresh();
                            return;
                        }
                        // An accepted height goes to every tagged cell in the current row and
                        // keeps each cell's width, so the whole row shares one height.
                        foreach (DataGridViewColumn column in dgvView.Columns)
                        {
                            if (dgvView[column.Index, mDGViewRowIndex].Tag != null)
                            {
                                ReportDataGridViewTextBox txtBox = (ReportDataGridViewTextBox)dgvView[column.Index, mDGViewRowIndex].Tag;
                                txtBox.Size = new SizeClass(txtBox.Size.Width, JALRABEXConvert.ToDecimal(e.ChangedItem.Value));
                            }
                        }

                    }
                    // Here the undo level is the number of currently selected grid cells rather
                    // than mSelectControlCount, and only one entry is inserted below for the
                    // selected object.
                    UnDoObject._UndocommandLevels.Push(dgvView.SelectedCells.Count);
                    UnDoObject._RedocommandLevels.Clear();
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                    {
                        UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((ReportDataGridViewTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    }
                    else
                    {
                        UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty((ReportDataGridViewTextBox)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }

                }
                // The flag is false only while the grid layout is rebuilt and is then set to true,
                // whatever it held before this handler ran.
                mIsMouseMoveDataGridSize = false;
                RefreshLayout("ReportDataGridViewTextBox");
                mIsMouseMoveDataGridSize = true;
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportMultiDataGridViewTextBox))
            {
                if (e != null)
                {
                    // Copies the single edit onto every control in mCheckControlList. count tracks
                    // how many entries are recorded, and it is pushed as one undo level after the
                    // loop, the reverse of the single-control order.
                    int count = 0;

                    foreach (ReportDataGridViewTextBox reportRepGridTxt in mCheckControlList)
                    {
                        count++;
                        // Dispatches on the edited property's name. A property with no case here
                        // is not copied, but its undo entry is still recorded and the cell is
                        // still rebound below.
                        switch (e.ChangedItem.PropertyDescriptor.Name)
                        {
                            case "PrintOnPage":
                                reportRepGridTxt.PrintOnPage = e.ChangedItem.Value.ToString();
                                break;
                            case "ShowOnGst":
                                reportRepGridTxt.ShowOnGst = e.ChangedItem.Value.ToString();
                                break;
                            case "LocalGstItem":
                                reportRepGridTxt.LocalGstItem = e.ChangedItem.Value.ToString();
                                break;
                            case "Height":
                                // Height and Width are written into each control's existing Size
                                // object, so the other dimension is kept. The value text goes
                                // through JALRABEXConvert.ToDecimal.
                                reportRepGridTxt.Size.Height = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "Width":
                                reportRepGridTxt.Size.Width = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "FontFamily":
                                reportRepGridTxt.Font.FontFamily = e.ChangedItem.Value.ToString();
                                break;
                            case "FontSize":
                                reportRepGridTxt.Font.FontSize = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                break;
                            case "FontWeight":
                                // The enum-backed font settings are rebuilt from the value's text
                                // with Enum.Parse. A name that is not a member of the enum throws.
                                reportRepGridTxt.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "FontStyle":
                                reportRepGridTxt.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "TextDecoration":
                                reportRepGridTxt.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), e.ChangedItem.Value.ToString());
                                break;
                            case "Color":
                                // Colour values are unboxed straight from the grid item's value,
                                // so that value must be a System.Drawing.Color.
                                reportRepGridTxt.Color = (System.Drawing.Color)e.ChangedItem.Value;
                                break;
                            case "UsedAlternateBackColor":
                                reportRepGridTxt.UsedAlternateBackColor = JALRABEXConvert.ToBoolean(e.ChangedItem.Value);
                                break;
                            case "FirstColor":
                                reportRepGridTxt.FirstColor = (System.Drawing.Color)e.ChangedItem.Value;
                                break;
                            case "SecondColor":
                                reportRepGridTxt.SecondColor = (System.Drawing.Color)e.ChangedItem.Value;
                                break;
                            // Left, Right, Top and Bottom exist under Padding, BorderStyle and
                            // BorderWidth alike, so the parent item's label decides which side
                            // object receives the value. Padding sides take a decimal, and border
                            // sides take the value's text. Under any other parent label nothing is
                            // changed.
                            case "Left":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                {
                                    reportRepGridTxt.Padding.Left = Convert.ToDecimal(e.ChangedItem.Value);
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                {
                                    reportRepGridTxt.BorderStyle.Left = e.ChangedItem.Value.ToString();
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                {
                                    reportRepGridTxt.BorderWidth.Left = e.ChangedItem.Value.ToString();
                                }
                                break;
                            case "Right":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                {
                                    reportRepGridTxt.Padding.Right = Convert.ToDecimal(e.ChangedItem.Value);
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                {
                                    reportRepGridTxt.BorderStyle.Right = e.ChangedItem.Value.ToString();
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                {
                                    reportRepGridTxt.BorderWidth.Right = e.ChangedItem.Value.ToString();
                                }
                                break;
                            case "Top":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                {
                                    reportRepGridTxt.Padding.Top = Convert.ToDecimal(e.ChangedItem.Value);
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                {
                                    reportRepGridTxt.BorderStyle.Top = e.ChangedItem.Value.ToString();
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                {
                                    reportRepGridTxt.BorderWidth.Top = e.ChangedItem.Value.ToString();
                                }
                                break;
                            case "Bottom":
                                if (e.ChangedItem.Parent.Label == "Padding")
                                {
                                    reportRepGridTxt.Padding.Bottom = Convert.ToDecimal(e.ChangedItem.Value);
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                {
                                    reportRepGridTxt.BorderStyle.Bottom = e.ChangedItem.Value.ToString();
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                {
                                    reportRepGridTxt.BorderWidth.Bottom = e.ChangedItem.Value.ToString();
                                }
                                break;
                            case "TextAlign":
                                reportRepGridTxt.TextAlign = e.ChangedItem.Value.ToString();
                                break;
                            case "HideOnZeroAmount":
                                reportRepGridTxt.HideOnZeroAmount = e.ChangedItem.Value.ToString();
                                break;
                            // Default exists only on the two border groups, so only those parent
                            // labels are handled here.
                            case "Default":
                                if (e.ChangedItem.Parent.Label == "BorderStyle")
                                {
                                    reportRepGridTxt.BorderStyle.Default = e.ChangedItem.Value.ToString();
                                }
                                else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                {
                                    reportRepGridTxt.BorderWidth.Default = e.ChangedItem.Value.ToString();
                                }
                                break;
                            case "VerticalAlign":
                                reportRepGridTxt.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), e.ChangedItem.Value.ToString());
                                break;
                        }
                        // Called for each control straight after its property is set, so every
                        // grid cell shows the new value before the next control is processed.
                        BindDataGridViewByProperty(reportRepGridTxt);

                        if (e.ChangedItem.Parent.PropertyDescriptor == null)
                        {
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(reportRepGridTxt, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                        }
                        else
                        {
                            UnDoObject.InsertInUnDoRedoForDataGridTextBoxProperty(reportRepGridTxt, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                        }
                    }
                    // count equals the number of entries the loop inserted, one per control, so
                    // this level spans the whole multi-control edit. With an empty list, a level
                    // of zero is still pushed.
                    UnDoObject._UndocommandLevels.Push(count);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportMultiTextBox))
            {
                if (e != null)
                {
                    int count = 0;
                    // SelectedControls may hold mixed control types. Only controls whose exact
                    // type is ReportTextBox are changed and counted, and all others are passed
                    // over silently.
                    foreach (Control reportRepTxt in SelectedControls)
                    {
                        if (reportRepTxt.GetType() == typeof(ReportTextBox))
                        {
                            count++;
                            ReportTextBox reportTxt = (ReportTextBox)reportRepTxt;
                            switch (e.ChangedItem.PropertyDescriptor.Name)
                            {
                                case "UsedAlternateBackColor":
                                    reportTxt.UsedAlternateBackColor = JALRABEXConvert.ToBoolean(e.ChangedItem.Value);
                                    break;
                                case "FirstColor":
                                    reportTxt.FirstColor = (System.Drawing.Color)e.ChangedItem.Value;
                                    break;
                                case "SecondColor":
                                    reportTxt.SecondColor = (System.Drawing.Color)e.ChangedItem.Value;
                                    break;
                                // When a whole composite (Padding, BorderStyle or BorderWidth) is
                                // set at top level, each side is copied into the text box's own
                                // object instead of assigning the edited instance. This keeps each
                                // control's object separate from the grid's value.
                                case "Padding":
                                    PaddingClass padding = (PaddingClass)e.ChangedItem.Value;
                                    reportTxt.Padding.Left = padding.Left;
                                    reportTxt.Padding.Right = padding.Right;
                                    reportTxt.Padding.Top = padding.Top;
                                    reportTxt.Padding.Bottom = padding.Bottom;
                                    break;
                                case "BorderStyle":
                                    BorderStyleClass borderStyle = (BorderStyleClass)e.ChangedItem.Value;
                                    reportTxt.BorderStyle.Default = borderStyle.Default;
                                    reportTxt.BorderStyle.Left = borderStyle.Left;
                                    reportTxt.BorderStyle.Right = borderStyle.Right;
                                    reportTxt.BorderStyle.Top = borderStyle.Top;
                                    reportTxt.BorderStyle.Bottom = borderStyle.Bottom;
                                    break;
                                case "BorderWidth":
                                    BorderWidthClass borderWidth = (BorderWidthClass)e.ChangedItem.Value;
                                    reportTxt.BorderWidth.Default = borderWidth.Default;
                                    reportTxt.BorderWidth.Left = borderWidth.Left;
                                    reportTxt.BorderWidth.Right = borderWidth.Right;
                                    reportTxt.BorderWidth.Top = borderWidth.Top;
                                    reportTxt.BorderWidth.Bottom = borderWidth.Bottom;
                                    break;
                                case "PrintOnPage":
                                    reportTxt.PrintOnPage = e.ChangedItem.Value.ToString();
                                    break;
                                case "ShowOnGst":
                                    reportTxt.ShowOnGst = e.ChangedItem.Value.ToString();
                                    break;
                                case "LocalGstItem":
                                    reportTxt.LocalGstItem = e.ChangedItem.Value.ToString();
                                    break;
                                // These cases mirror the multi-grid switch: Size and Font members
                                // are written into each text box's existing objects, and enum
                                // values are parsed from their text.
                                case "Height":
                                    reportTxt.Size.Height = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                    break;
                                case "Width":
                                    reportTxt.Size.Width = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                    break;
                                case "FontFamily":
                                    reportTxt.Font.FontFamily = e.ChangedItem.Value.ToString();
                                    break;
                                case "FontSize":
                                    reportTxt.Font.FontSize = JALRABEXConvert.ToDecimal(e.ChangedItem.Value);
                                    break;
                                case "FontWeight":
                                    reportTxt.Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), e.ChangedItem.Value.ToString());
                                    break;
                                case "FontStyle":
                                    reportTxt.Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), e.ChangedItem.Value.ToString());
                                    break;
                                case "TextDecoration":
                                    reportTxt.Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), e.ChangedItem.Value.ToString());
                                    break;
                                case "Color":
                                    reportTxt.Color = (System.Drawing.Color)e.ChangedItem.Value;
                                    break;
                                // As in the grid branch, the parent label decides whether a side
                                // value goes to Padding, BorderStyle or BorderWidth, and other
                                // parent labels change nothing.
                                case "Left":
                                    if (e.ChangedItem.Parent.Label == "Padding")
                                    {
                                        reportTxt.Padding.Left = Convert.ToDecimal(e.ChangedItem.Value);
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    {
                                        reportTxt.BorderStyle.Left = e.ChangedItem.Value.ToString();
                                    }
                                    else if(e.ChangedItem.Parent.Label == "BorderWidth")
                                    {
                                        reportTxt.BorderWidth.Left = e.ChangedItem.Value.ToString();
                                    }
                                    break;
                                case "Right":
                                    if (e.ChangedItem.Parent.Label == "Padding")
                                    {
                                        reportTxt.Padding.Right = Convert.ToDecimal(e.ChangedItem.Value);
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    {
                                        reportTxt.BorderStyle.Right = e.ChangedItem.Value.ToString();
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    {
                                        reportTxt.BorderWidth.Right = e.ChangedItem.Value.ToString();
                                    }
                                    break;
                                case "Top":
                                    if (e.ChangedItem.Parent.Label == "Padding")
                                    {
                                        reportTxt.Padding.Top = Convert.ToDecimal(e.ChangedItem.Value);
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    {
                                        reportTxt.BorderStyle.Top = e.ChangedItem.Value.ToString();
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    {
                                        reportTxt.BorderWidth.Top = e.ChangedItem.Value.ToString();
                                    }
                                    break;
                                case "Bottom":
                                    if (e.ChangedItem.Parent.Label == "Padding")
                                    {
                                        reportTxt.Padding.Bottom = Convert.ToDecimal(e.ChangedItem.Value);
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    {
                                        reportTxt.BorderStyle.Bottom = e.ChangedItem.Value.ToString();
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    {
                                        reportTxt.BorderWidth.Bottom = e.ChangedItem.Value.ToString();
                                    }
                                    break;
                                case "TextAlign":
                                    reportTxt.TextAlign = e.ChangedItem.Value.ToString();
                                    break;
                                case "Default":
                                    if (e.ChangedItem.Parent.Label == "BorderStyle")
                                    {
                                        reportTxt.BorderStyle.Default = e.ChangedItem.Value.ToString();
                                    }
                                    else if (e.ChangedItem.Parent.Label == "BorderWidth")
                                    {
                                        reportTxt.BorderWidth.Default = e.ChangedItem.Value.ToString();
                                    }
                                    break;
                                case "VerticalAlign":
                                    reportTxt.VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), e.ChangedItem.Value.ToString());
                                    break;
                            }

                            

                            // One undo entry is recorded per changed text box, carrying the parent
                            // property name when the edited item is nested.
                            if (e.ChangedItem.Parent.PropertyDescriptor == null)
                            {
                                UnDoObject.InsertInUnDoRedoForTextBoxProperty(reportTxt, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                            }
                            else
                            {
                                UnDoObject.InsertInUnDoRedoForTextBoxProperty(reportTxt, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                            }
                        }
                    }
                    // Runs once after all text boxes are updated, so each one is redrawn from its
                    // own property values. The undo level pushed next equals the number of text
                    // boxes changed.
                    RefreshTextBoxByOwnProperty();
                    UnDoObject._UndocommandLevels.Push(count);
                    UnDoObject._RedocommandLevels.Clear();
                }
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportDataGridView))
            {
                // Grid-level edits need only a layout rebuild here, and no undo entry is recorded
                // for them.
                RefreshLayout("ReportDataGridView");
            }
            else if (propGrid.SelectedObject.GetType() == typeof(ReportLine))
            {
                if (e != null)
                {
                    // Undo is recorded before the geometry sync, using the line-specific recorder.
                    UnDoObject._UndocommandLevels.Push(mSelectControlCount);
                    UnDoObject._RedocommandLevels.Clear();
                    if (e.ChangedItem.Parent.PropertyDescriptor == null)
                    {
                        UnDoObject.InsertInUnDoRedoForLineProperty((ReportLine)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, string.Empty, e.OldValue, e.ChangedItem.Value);
                    }
                    else
                    {
                        UnDoObject.InsertInUnDoRedoForLineProperty((ReportLine)propGrid.SelectedObject, e.ChangedItem.PropertyDescriptor.Name, e.ChangedItem.Parent.PropertyDescriptor.Name, e.OldValue, e.ChangedItem.Value);
                    }

                    // A line's position follows Left, Top or Location edits. Its length and
                    // direction follow Horizontal, Vertical or EndPoint edits, each through
                    // UpdateSize. No layout refresh follows for lines.
                    if (e.ChangedItem.PropertyDescriptor.Name == "Left" || e.ChangedItem.PropertyDescriptor.Name == "Top")
                        ((ReportLine)propGrid.SelectedObject).UpdateLocation();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "Location")
                        ((ReportLine)propGrid.SelectedObject).UpdateLocation();

                    if (e.ChangedItem.PropertyDescriptor.Name == "Horizontal" || e.ChangedItem.PropertyDescriptor.Name == "Vertical")
                        ((ReportLine)propGrid.SelectedObject).UpdateSize();
                    else if (e.ChangedItem.PropertyDescriptor.Name == "EndPoint")
                        ((ReportLine)propGrid.SelectedObject).UpdateSize();

                }
            }
            // This check runs whatever type is selected. The zoom is taken from mPaperSize rather
            // than from the edited value, so it applies only after the grid has written the new
            // factor into that paper size object.
            if (e != null)
            {
                if(e.ChangedItem.PropertyDescriptor.Name == "ZoomFactor")
                {
                    MakeZoom(mPaperSize.ZoomFactor);
                }
            }
            // Redraws the grid once all branches finish, so values changed by rollbacks, caption
            // updates and propagation are shown. The early returns in the grid-cell branch skip
            // this call.
            propGrid.Refresh();
        }
    }
}
