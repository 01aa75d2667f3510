/*
 * Keeps the document editor's preview in step with zoom changes and with edits made in the
 * property grid. ChangeRatioFactor walks the container tree. The first time it meets a container
 * it stores that container's unscaled bounds in its Tag, and on later calls it rescales from that
 * stored baseline; report elements only receive the factor. RefreshLayout takes a type string and
 * pushes the property grid's selected object back onto the matching preview controls, the body
 * grid or the editor value list, with ChangeFontPreview turning report font settings into a
 * WinForms Font. The grid dgvView keeps a ReportDataGridViewTextBox in each cell Tag, and values
 * and sizes are copied between the two, with mIsMouseMoveDataGridSize cleared around programmatic
 * resizing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {

        /// <summary>
        /// Scales a control and, for containers, all of its descendants by aRatioFactor. Panel,
        /// SplitContainer and SplitterPanel have their bounds recomputed from a baseline and are
        /// then recursed into. ReportTextBox, ReportLabel, ReportLine and ReportImage only get
        /// their RatioFactor set, and any other type is left untouched.
        /// </summary>
        private void ChangeRatioFactor(Object aObject, decimal aRatioFactor)
        {
            // The type test is exact, so a control whose type derives from Panel does not enter
            // this branch.
            if (aObject.GetType() == typeof(Panel))
            {
                // A null Tag means this is the first visit, so the current bounds become the
                // baseline. For example, a panel at (10,20) sized 100x50 with factor 1.5 stores
                // "10,20,100,50" and moves to (15,30), sized 150x75.
                if (((Panel)aObject).Tag == null)
                {
                    int x = ((Panel)aObject).Location.X;
                    int y = ((Panel)aObject).Location.Y;
                    int width = ((Panel)aObject).Size.Width;
                    int height = ((Panel)aObject).Size.Height;

                    ((Panel)aObject).Tag = x.ToString() + "," + y.ToString() + "," + width.ToString() + "," + height.ToString();

                    ((Panel)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((Panel)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }
                else if (((Panel)aObject).Tag.GetType() == typeof(PaperSize))
                {
                    // A PaperSize tag holds paper settings instead of a baseline, so this panel
                    // keeps its location and size, though its children are still scaled below.
                    PaperSize ps = (PaperSize)((Panel)aObject).Tag;
                }
                else
                {
                    // Later visits scale from the stored baseline, not from the current bounds, so
                    // factors never compound. A width of 100 scaled by 1.5 and then by 2 ends at
                    // 200, not 300. Convert.ToInt32 on a decimal rounds half to even, so 25 x 0.5
                    // = 12.5 becomes 12.
                    string[] delimiterChars = { "," };
                    // The Tag must hold at least four comma-separated integers in x, y, width,
                    // height order, as written on the first visit.
                    string[] strArray = ((Panel)aObject).Tag.ToString().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    int x = Convert.ToInt32(strArray[0]);
                    int y = Convert.ToInt32(strArray[1]);
                    int width = Convert.ToInt32(strArray[2]);
                    int height = Convert.ToInt32(strArray[3]);

                    ((Panel)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((Panel)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }

                // Children are scaled after their container, each one from its own baseline.
                foreach (Control l_Control in ((Panel)aObject).Controls)
                {
                    ChangeRatioFactor(l_Control, aRatioFactor);
                }
            }
            else if (aObject.GetType() == typeof(SplitContainer))
            {
                // Same baseline-in-Tag scheme as for Panel, applied to SplitContainer.
                if (((SplitContainer)aObject).Tag == null)
                {
                    int x = ((SplitContainer)aObject).Location.X;
                    int y = ((SplitContainer)aObject).Location.Y;
                    int width = ((SplitContainer)aObject).Size.Width;
                    int height = ((SplitContainer)aObject).Size.Height;

                    ((SplitContainer)aObject).Tag = x.ToString() + "," + y.ToString() + "," + width.ToString() + "," + height.ToString();

                    ((SplitContainer)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((SplitContainer)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }
                else
                {
                    // Reads back the x, y, width, height baseline stored on the first visit.
                    string[] delimiterChars = { "," };
                    string[] strArray = ((SplitContainer)aObject).Tag.ToString().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    int x = Convert.ToInt32(strArray[0]);
                    int y = Convert.ToInt32(strArray[1]);
                    int width = Convert.ToInt32(strArray[2]);
                    int height = Convert.ToInt32(strArray[3]);

                    ((SplitContainer)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((SplitContainer)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }

                // Recursion reaches the two SplitterPanels, which are handled by the next branch.
                foreach (Control l_Control in ((SplitContainer)aObject).Controls)
                {
                    ChangeRatioFactor(l_Control, aRatioFactor);
                }
            }
            else if (aObject.GetType() == typeof(SplitterPanel))
            {
                // SplitterPanels use the same baseline scheme, except where the Tag carries ageing
                // settings.
                if (((SplitterPanel)aObject).Tag == null)
                {
                    int x = ((SplitterPanel)aObject).Location.X;
                    int y = ((SplitterPanel)aObject).Location.Y;
                    int width = ((SplitterPanel)aObject).Size.Width;
                    int height = ((SplitterPanel)aObject).Size.Height;

                    ((SplitterPanel)aObject).Tag = x.ToString() + "," + y.ToString() + "," + width.ToString() + "," + height.ToString();

                    ((SplitterPanel)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((SplitterPanel)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }
                else if (((SplitterPanel)aObject).Tag.GetType() == typeof(AgeingFormatClass))
                {
                    // The statement footer's first panel holds its ageing settings, not a baseline.
                }
                else
                {
                    // Restores the baseline so that the new factor is applied to the unscaled
                    // bounds.
                    string[] delimiterChars = { "," };
                    string[] strArray = ((SplitterPanel)aObject).Tag.ToString().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    int x = Convert.ToInt32(strArray[0]);
                    int y = Convert.ToInt32(strArray[1]);
                    int width = Convert.ToInt32(strArray[2]);
                    int height = Convert.ToInt32(strArray[3]);

                    ((SplitterPanel)aObject).Location = new Point(Convert.ToInt32(x * aRatioFactor), Convert.ToInt32(y * aRatioFactor));
                    ((SplitterPanel)aObject).Size = new Size(Convert.ToInt32(width * aRatioFactor), Convert.ToInt32(height * aRatioFactor));
                }

                // Descends into the panel's contents, where report elements receive the factor.
                foreach (Control l_Control in ((SplitterPanel)aObject).Controls)
                {
                    ChangeRatioFactor(l_Control, aRatioFactor);
                }
            }
            else if (aObject.GetType() == typeof(ReportTextBox))
            {
                ((ReportTextBox)aObject).RatioFactor = aRatioFactor;
            }
            else if (aObject.GetType() == typeof(ReportLabel))
            {
                ((ReportLabel)aObject).RatioFactor = aRatioFactor;
            }
            else if (aObject.GetType() == typeof(ReportLine))
            {
                ((ReportLine)aObject).RatioFactor = aRatioFactor;
            }
            else if (aObject.GetType() == typeof(ReportImage))
            {
                ((ReportImage)aObject).RatioFactor = aRatioFactor;
            }
        }

        /// <summary>
        /// Nothing changes when the file is missing. Otherwise the old background image is disposed
        /// after the new one replaces it.
        /// </summary>
        private void SetControlBackground(Control l_Control, String aImageName)
        {
            // The image is looked up as a .jpg named aImageName in the CompanyImage folder under
            // the configuration path.
            String picFile = CurrentAccess.sConfigPath + "\\CompanyImage\\" + aImageName + ".jpg";

            if (File.Exists(picFile) == true)
            {
                // The old image reference is kept so it can be disposed only after the control
                // points at its replacement.
                Image lOldImage = l_Control.BackgroundImage;

                // Copying into a new Bitmap lets both the file stream and the decoded image be
                // closed at once; an Image made by Image.FromStream otherwise needs its stream
                // kept open, and the file stays locked.
                using (FileStream lFileStream = new FileStream(picFile, FileMode.Open, FileAccess.Read))
                using (Image lImage = Image.FromStream(lFileStream)) { l_Control.BackgroundImage = new Bitmap(lImage); }

                // A control that had no background image has nothing to release.
                if (lOldImage != null) { lOldImage.Dispose(); }
            }
        }

        /// <summary>
        /// Returns true at the first duplicate, after showing an error naming the control and its
        /// section. Header controls are checked before footer controls, and only direct children of
        /// the two panels are tested.
        /// </summary>
        private Boolean CheckDuplicateName()
        {
            foreach (Control lControl in pnlHeader.Controls)
            {
                // The name is checked against the whole paper, so a clash with a control in any
                // section counts.
                if (IsDuplicateControlName(lControl.Name))
                {
                    MessageBox.Show(String.Format("{0} is already in {1} section of documment!", lControl.Name, "header"),
                        "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }

            foreach (Control lControl in pnlFooter.Controls)
            {
                if (IsDuplicateControlName(lControl.Name))
                {
                    MessageBox.Show(String.Format("{0} is already in {1} section of documment!", lControl.Name, "footer"),
                        "Data Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }

            // False only when no header or footer control shares its name with another control on
            // the paper.
            return false;
        }

        /// <summary>
        /// Copies each grid cell's value into the ReportDataGridViewTextBox stored in that cell's
        /// Tag, so the report objects match what the grid shows.
        /// </summary>
        private void DataGridLayoutRefresh()
        {
            int RowCount = dgvView.Rows.Count;
            int ColCount = dgvView.Columns.Count;

            // With no rows both loops are skipped and nothing is copied.
            if (RowCount > 0)
            {
                for (int RowIndex = 0; RowIndex < RowCount; RowIndex++)
                {
                    for (int ColIndex = 0; ColIndex < ColCount; ColIndex++)
                    {
                        // Cells without a Tag have no report textbox and are skipped.
                        if (dgvView[ColIndex, RowIndex].Tag != null)
                        {
                            ReportDataGridViewTextBox lDGVTextbox = (ReportDataGridViewTextBox)dgvView[ColIndex, RowIndex].Tag;
                            // Appending an empty string turns a null cell value into "" and any
                            // other value into its string form.
                            lDGVTextbox.Text = dgvView[ColIndex, RowIndex].Value + "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find searches recursively through pnlPaper, and the control being checked is itself
        /// among the results. So one match is normal and two or more mean another control has the
        /// same name.
        /// </summary>
        private Boolean IsDuplicateControlName(String aNewName)
        {
            Control[] arrControl = pnlPaper.Controls.Find(aNewName, true);

            if (arrControl.Length > 1) { return true; }
            else { return false; }
        }

        /// <summary>
        /// RefreshLayout calls these image selection handlers with null sender and arguments when a
        /// picture's value refers to the matching DocuImage slot.
        /// </summary>
        private void cboImage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void cboImage2_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void cboImage3_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void cboImage4_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on sType ("pnlPaper", "TextBox", "Label", "PictureBox", "ReportDataGridView"
        /// or "ReportDataGridViewTextBox"); any other string does nothing.
        /// </summary>
        private void RefreshLayout(String sType)
        {
            // Only the ReportDataGridView case uses this document, for the generated body
            // template.
            XmlDocument xmlDocument = null;

            switch (sType)
            {
                case "pnlPaper":
                    // The paper is resized first, and the grid is then fitted to it.
                    RefreshPaperSize();

                    // The flag is cleared while DataGridSizing runs and set again afterwards, so
                    // the resize it causes is not treated as a mouse drag.
                    mIsMouseMoveDataGridSize = false;
                    DataGridSizing();
                    mIsMouseMoveDataGridSize = true;
                    break;
                case "TextBox":
                    // Each property-grid case acts only when the selected object is of the
                    // expected type and has a non-empty name.
                    if ((propGrid.SelectedObject == null) == false)
                    {
                        if (propGrid.SelectedObject is ReportTextBox)
                        {
                            ReportTextBox lReportTextBox = (ReportTextBox)propGrid.SelectedObject;

                            if (lReportTextBox.Name != String.Empty)
                            {
                                // Every control on the paper with the trimmed name, at any depth,
                                // gets the update.
                                Control[] arrControl = pnlPaper.Controls.Find(lReportTextBox.Name.Trim(), true);
                                // mIsSizeChange stays false for the whole update and is restored
                                // after the loop.
                                lReportTextBox.mIsSizeChange = false;

                                foreach (Control lControl in arrControl)
                                {
                                    // The alignment is matched by its string name, and any value
                                    // other than Left, Center or Right falls back to Left.
                                    if (lReportTextBox.TextAlign.ToString() == "Left") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Left; }
                                    else if (lReportTextBox.TextAlign.ToString() == "Center") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Center; }
                                    else if (lReportTextBox.TextAlign.ToString() == "Right") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Right; }
                                    else { ((TextBox)lControl).TextAlign = HorizontalAlignment.Left; }

                                    // Location and size are reapplied from the report object once
                                    // per matching control, before the font preview is rebuilt.
                                    lReportTextBox.UpdateLocation();
                                    lReportTextBox.UpdateSize();
                                    this.ChangeFontPreview(lControl, lReportTextBox);
                                }

                                lReportTextBox.mIsSizeChange = true;
                            }
                        }
                    }
                    break;
                // Labels are previewed as TextBox controls, and alignment uses the same string
                // mapping as text boxes.
                case "Label":
                    if ((propGrid.SelectedObject == null) == false)
                    {
                        if (propGrid.SelectedObject is ReportLabel)
                        {
                            ReportLabel lReportLabel = (ReportLabel)propGrid.SelectedObject;

                            if (lReportLabel.Name != String.Empty)
                            {
                                Control[] arrControl = pnlPaper.Controls.Find(lReportLabel.Name.Trim(), true);

                                foreach (Control lControl in arrControl)
                                {
                                    if (lReportLabel.TextAlign.ToString() == "Left") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Left; }
                                    else if (lReportLabel.TextAlign.ToString() == "Center") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Center; }
                                    else if (lReportLabel.TextAlign.ToString() == "Right") { ((TextBox)lControl).TextAlign = HorizontalAlignment.Right; }
                                    else { ((TextBox)lControl).TextAlign = HorizontalAlignment.Left; }

                                    // Location and size come from the report label before its font
                                    // is rebuilt.
                                    lReportLabel.UpdateLocation();
                                    lReportLabel.UpdateSize();

                                    // Font style, weight and decoration go through the same
                                    // mapping as ChangeFontPreview, inlined here because that
                                    // method takes a ReportTextBox.
                                    String l_FontStyle = "Regular";
                                    if ((lReportLabel.Font.FontStyle.ToString() == "Default") == false && (lReportLabel.Font.FontStyle.ToString() == "Normal") == false)
                                    {
                                        l_FontStyle = lReportLabel.Font.FontStyle.ToString();
                                    }

                                    //Set FontWeight to First Parameter
                                    String l_FontWeight = "Regular";
                                    // SemiBold and ExtraBold map to Bold, the listed light, medium
                                    // and heavy weights map to Regular, and any other weight name
                                    // is passed through.
                                    if (lReportLabel.Font.FontWeight.ToString() == "SemiBold" || lReportLabel.Font.FontWeight.ToString() == "ExtraBold")
                                    {
                                        l_FontWeight = "Bold";
                                    }
                                    else
                                    {
                                        if ((lReportLabel.Font.FontWeight.ToString() == "Default") == false && (lReportLabel.Font.FontWeight.ToString() == "Normal") == false &&
                                            (lReportLabel.Font.FontWeight.ToString() == "Thin") == false && (lReportLabel.Font.FontWeight.ToString() == "ExtraLight") == false &&
                                            (lReportLabel.Font.FontWeight.ToString() == "Light") == false && (lReportLabel.Font.FontWeight.ToString() == "Medium") == false && (lReportLabel.Font.FontWeight.ToString() == "Heavy") == false)
                                        {
                                            l_FontWeight = lReportLabel.Font.FontWeight.ToString();
                                        }
                                    }

                                    // LineThrough becomes Strikeout, while Default, Normal,
                                    // Overline and None become Regular.
                                    String l_TextDecoration = "Regular";
                                    if (lReportLabel.Font.TextDecoration.ToString() == "LineThrough")
                                    {
                                        l_TextDecoration = "Strikeout";
                                    }
                                    else
                                    {
                                        if ((lReportLabel.Font.TextDecoration.ToString() == "Default") == false && (lReportLabel.Font.TextDecoration.ToString() == "Normal") == false &&
                                            (lReportLabel.Font.TextDecoration.ToString() == "Overline") == false && (lReportLabel.Font.TextDecoration.ToString() == "None") == false)
                                        {
                                            l_TextDecoration = lReportLabel.Font.TextDecoration.ToString();
                                        }
                                    }

                                    ((TextBox)lControl).Font = new Font(
                                                lReportLabel.Font.FontFamily,
                                                (float)lReportLabel.Font.FontSize,
                                                (FontStyle)FontStyle.Parse(typeof(FontStyle), l_FontWeight, true) |
                                                (FontStyle)FontStyle.Parse(typeof(FontStyle), l_FontStyle, true) |
                                                (FontStyle)FontStyle.Parse(typeof(FontStyle), l_TextDecoration, true),
                                                GraphicsUnit.Pixel);
                                }
                            }
                        }
                    }
                    break;
                // PictureBox refresh runs the matching image slot handler, then reapplies location
                // and size.
                case "PictureBox":
                    if ((propGrid.SelectedObject == null) == false)
                    {
                        if (propGrid.SelectedObject is ReportImage)
                        {
                            ReportImage lReportPicture = (ReportImage)propGrid.SelectedObject;

                            if (lReportPicture.Name != String.Empty)
                            {
                                // The slots are tested in order 1 to 4, and the first one whose
                                // name the value contains is used.
                                if (lReportPicture.Value.ToString().Contains("DocuImage1") == true) { cboImage1_SelectionChangeCommitted(null, null); }
                                else if (lReportPicture.Value.ToString().Contains("DocuImage2") == true) { cboImage2_SelectionChangeCommitted(null, null); }
                                else if (lReportPicture.Value.ToString().Contains("DocuImage3") == true) { cboImage3_SelectionChangeCommitted(null, null); }
                                else if (lReportPicture.Value.ToString().Contains("DocuImage4") == true) { cboImage4_SelectionChangeCommitted(null, null); }

                                lReportPicture.UpdateLocation();
                                lReportPicture.UpdateSize();
                            }
                        }
                    }
                    break;
                case "ReportDataGridViewTextBox":
                    if ((propGrid.SelectedObject == null) == false)
                    {
                        if (propGrid.SelectedObject is ReportDataGridViewTextBox)
                        {
                            ReportDataGridViewTextBox lDGVTextbox = (ReportDataGridViewTextBox)propGrid.SelectedObject;
                            // Two is subtracted from the first column's width only.
                            decimal sizeFactor = new Decimal(2);

                            // When the textbox knows its cell, that cell is resized and gets the
                            // text. Row height is the pixel-to-cm conversion of height times zoom,
                            // cast to int, which truncates.
                            if (lDGVTextbox.RowIndex != -1 && lDGVTextbox.ColumnIndex != -1)
                            {
                                //save size
                                dgvView.Rows[lDGVTextbox.RowIndex].Height = (int)mUnit.UnitConvertTo(lDGVTextbox.Size.Height * mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value;

                                // Example: a first-column converted width of 120.4 rounds to 120,
                                // and subtracting 2 gives 118; other columns just round.
                                if (lDGVTextbox.ColumnIndex == 0)
                                {
                                    dgvView.Columns[lDGVTextbox.ColumnIndex].Width = (int)(Math.Round(mUnit.UnitConvertTo(lDGVTextbox.Size.Width * mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value) - sizeFactor);
                                }
                                else
                                {
                                    dgvView.Columns[lDGVTextbox.ColumnIndex].Width = (int)Math.Round(mUnit.UnitConvertTo(lDGVTextbox.Size.Width * mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value);
                                }
                                //save value
                                dgvView[lDGVTextbox.ColumnIndex, lDGVTextbox.RowIndex].Value = lDGVTextbox.Text;
                            }
                            else
                            {
                                // Without its own indices, the textbox writes to the cell recorded
                                // in mDGViewRowIndex and mDGViewColIndex, and both width and
                                // height are truncated with no adjustment for the first column.
                                dgvView.Rows[mDGViewRowIndex].Height = (int)mUnit.UnitConvertTo(lDGVTextbox.Size.Height * mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value;
                                dgvView.Columns[mDGViewColIndex].Width = (int)mUnit.UnitConvertTo(lDGVTextbox.Size.Width * mPaperSize.ZoomFactor, UnitTypes.Px, UnitTypes.Cm).Value;
                                dgvView[mDGViewColIndex, mDGViewRowIndex].Value = lDGVTextbox.Text;
                            }

                            // GNearByList is rebuilt from scratch as running totals of the first
                            // row's cell widths. Widths 30, 40 and 25 give 30, 70 and 95.
                            Decimal tenTotal = 0;
                            GlobalEditorValue.GNearByList = new List<Decimal>();
                            foreach (DataGridViewColumn col in dgvView.Columns)
                            {
                                // With no rows the list stays empty; otherwise each first-row cell
                                // is expected to hold its textbox in the Tag.
                                if (dgvView.Rows.Count > 0)
                                {
                                    ReportDataGridViewTextBox ssps = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[col.Index].Tag;
                                    tenTotal = tenTotal + ssps.Size.Width;
                                    GlobalEditorValue.GNearByList.Add(tenTotal);
                                }
                            }

                            // The grid layout is refreshed only after the cell sizes and the
                            // running totals are in place.
                            DataGridRefreshLayout(lDGVTextbox);
                        }
                    }
                    break;
                // Rebuilds lstValue, the list of bracketed field names offered in the editor, from
                // a source chosen by the form's document type.
                case "ReportDataGridView":

                    xmlDocument = new XmlDocument();
                    // This tests the form's own sType field, not the sType parameter that selected
                    // this case.
                    if (this.sType == "SOA")
                    {
                        lstValue.Clear();
                        XmlDocument xmlDocument1 = new XmlDocument();
                        xmlDocument1.Load(CurrentAccess.sBinPath + "\\XML\\EditorSOAValue.xml");
                        // For the two ageing layouts, fields are the children of the first SOA1 or
                        // SOA2 element, and each InnerText is wrapped in brackets. If the element
                        // is missing, the list stays empty.
                        if (mPaperSize.BodyColumns == "SOAOUTSTANDAGE")
                        {
                            XmlNodeList xmlNodeL = xmlDocument1.GetElementsByTagName("SOA1");
                            if (xmlNodeL.Count > 0)
                            {
                                XmlNode xmlNode1 = xmlNodeL[0];
                                foreach (XmlNode xn1 in xmlNode1.ChildNodes)
                                {
                                    lstValue.Add("[" + xn1.InnerText + "]");
                                }
                            }
                        }
                        else if (mPaperSize.BodyColumns == "SOABALANCEAGE")
                        {
                            XmlNodeList xmlNodeL = xmlDocument1.GetElementsByTagName("SOA2");
                            if (xmlNodeL.Count > 0)
                            {
                                XmlNode xmlNode1 = xmlNodeL[0];
                                foreach (XmlNode xn1 in xmlNode1.ChildNodes)
                                {
                                    lstValue.Add("[" + xn1.InnerText + "]");
                                }
                            }
                        }
                        else
                        {
                            // Other statement layouts generate an RDLC template from the body
                            // columns and read back its DataField elements.
                            JALRABEXReportTemplateWriter.createTemplateRDLC(mPaperSize.BodyColumns, "BodyMasterTemplate.rdlc");
                            xmlDocument.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\" + "BodyMasterTemplate.rdlc");

                            XmlNodeList xmlNodeList_new = xmlDocument.GetElementsByTagName("DataField");
                            // Each DataField name is bracketed and converted to its editor value
                            // before being listed.
                            lstValue.Clear();
                            foreach (XmlNode xnFields in xmlNodeList_new)
                                lstValue.Add(ConvertEditorValue.ConvertDetailsNameToValue("[" + xnFields.InnerText + "]"));
                        }
                    }
                    else
                    {
                        // Other document types read EditorDatasetValue.xml and take the field
                        // children of each entry under the document's second top-level node whose
                        // doc attribute equals sType.
                        lstValue.Clear();
                        XmlDocument xmlDocument1 = new XmlDocument();
                        xmlDocument1.Load(CurrentAccess.sBinPath + "\\XML\\EditorDatasetValue.xml");

                        foreach (XmlNode xn in xmlDocument1.ChildNodes[1].ChildNodes)
                        {
                            // Every matching entry contributes, so more than one entry with the
                            // same doc value adds all of their fields.
                            if (xn.Attributes["doc"].Value == this.sType)
                            {
                                foreach (XmlNode xn1 in xn.ChildNodes)
                                {
                                    lstValue.Add("[" + xn1.InnerText + "]");
                                }
                            }
                        }
                    }
                    // The global now refers to the same list object, so later clears or additions
                    // to lstValue are seen through it.
                    GlobalEditorValue.mEditorList = lstValue;
                    break;
            }
        }

        /// <summary>
        /// Builds a pixel-unit WinForms Font for the preview from the report textbox's font. Style,
        /// weight and decoration names are each mapped to a FontStyle name, parsed without regard
        /// to case and combined with OR; Regular is zero, so it adds nothing. Example: Italic,
        /// SemiBold and LineThrough give Bold | Italic | Strikeout. mIsSizeChange on the target is
        /// cleared while the font is assigned.
        /// </summary>
        private void ChangeFontPreview(Control l_Control, ReportTextBox l_ReportTextBox)
        {
            String l_FontStyle = "Regular";
            // Default and Normal styles become Regular; any other style name, such as Italic, is
            // passed through.
            if ((l_ReportTextBox.Font.FontStyle.ToString() == "Default") == false && (l_ReportTextBox.Font.FontStyle.ToString() == "Normal") == false)
            {
                l_FontStyle = l_ReportTextBox.Font.FontStyle.ToString();
            }

            String l_FontWeight = "Regular";
            // Weight names that FontStyle has no member for are folded into Bold or Regular so the
            // parse below succeeds.
            if (l_ReportTextBox.Font.FontWeight.ToString() == "SemiBold" || l_ReportTextBox.Font.FontWeight.ToString() == "ExtraBold")
            {
                l_FontWeight = "Bold";
            }
            else
            {
                if ((l_ReportTextBox.Font.FontWeight.ToString() == "Default") == false && (l_ReportTextBox.Font.FontWeight.ToString() == "Normal") == false &&
                    (l_ReportTextBox.Font.FontWeight.ToString() == "Thin") == false && (l_ReportTextBox.Font.FontWeight.ToString() == "ExtraLight") == false &&
                    (l_ReportTextBox.Font.FontWeight.ToString() == "Light") == false && (l_ReportTextBox.Font.FontWeight.ToString() == "Medium") == false && (l_ReportTextBox.Font.FontWeight.ToString() == "Heavy") == false)
                {
                    l_FontWeight = l_ReportTextBox.Font.FontWeight.ToString();
                }
            }

            String l_TextDecoration = "Regular";
            // Strikethrough is named LineThrough here but Strikeout in FontStyle; Overline has no
            // FontStyle counterpart and becomes Regular.
            if (l_ReportTextBox.Font.TextDecoration.ToString() == "LineThrough")
            {
                l_TextDecoration = "Strikeout";
            }
            else
            {
                if ((l_ReportTextBox.Font.TextDecoration.ToString() == "Default") == false && (l_ReportTextBox.Font.TextDecoration.ToString() == "Normal") == false &&
                    (l_ReportTextBox.Font.TextDecoration.ToString() == "Overline") == false && (l_ReportTextBox.Font.TextDecoration.ToString() == "None") == false)
                {
                    l_TextDecoration = l_ReportTextBox.Font.TextDecoration.ToString();
                }
            }

            // The family's string form is used as the family name for the new Font.
            String l_FontFamily = l_ReportTextBox.Font.FontFamily.ToString();
            Single l_FontSize = (float)l_ReportTextBox.Font.FontSize;

            ((ReportTextBox)l_Control).mIsSizeChange = false;
            ((TextBox)l_Control).Font = new Font(
                                        l_FontFamily,
                                        l_FontSize,
                                        (FontStyle)FontStyle.Parse(typeof(FontStyle), l_FontWeight, true) |
                                        (FontStyle)FontStyle.Parse(typeof(FontStyle), l_FontStyle, true) |
                                        (FontStyle)FontStyle.Parse(typeof(FontStyle), l_TextDecoration, true),
                                        GraphicsUnit.Pixel);
            ((ReportTextBox)l_Control).mIsSizeChange = true;
        }

        /// <summary>
        /// Sizes each grid column and row from the textbox in each tagged cell. Its width and
        /// height are multiplied by the zoom factor, converted from mm to px and rounded. Later
        /// cells overwrite earlier ones, so a column takes its width from its last tagged row and a
        /// row its height from its last tagged column.
        /// </summary>
        private void ChangeDataGridViewHeightWidth()
        {
            mIsMouseMoveDataGridSize = false;
            // As in RefreshLayout, the first column is made two units narrower.
            decimal sizeFactor = new Decimal(2);
            foreach (DataGridViewRow row in dgvView.Rows)
            {
                foreach (DataGridViewColumn column in dgvView.Columns)
                {
                    ReportDataGridViewTextBox ssps = (ReportDataGridViewTextBox)row.Cells[column.Index].Tag;
                    // Cells with no textbox in the Tag leave their column and row unchanged.
                    if (ssps != null)
                    {
                        int kv = 0;
                        // Example: a converted width of 85.6 rounds to 86 for most columns, while
                        // the first column rounds 83.6 to 84.
                        if (column.Index == 0)
                            kv = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(ssps.Size.Width * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value - sizeFactor));
                        else
                            kv = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(ssps.Size.Width * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value));
                        column.Width = kv;

                        // Row height uses the same mm to px conversion, rounded, with no
                        // adjustment.
                        int c = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(ssps.Size.Height * mPaperSize.ZoomFactor, UnitTypes.Mm, UnitTypes.Px).Value));
                        row.Height = c;
                    }
                }
            }
            // The flag is set again only after every row and column has been resized.
            mIsMouseMoveDataGridSize = true;
        }
    }
}
