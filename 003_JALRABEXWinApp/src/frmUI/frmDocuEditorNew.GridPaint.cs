/*
 * Fills and styles the report editor's grid from the stored layout XML on the first paint after
 * binding is flagged, and keeps column widths inside the printable paper width. Each Row element
 * of the body XML becomes one grid column. Its Title, Cell_n and Sum_n attributes fill the header,
 * detail and footer rows, its _Format attributes become ReportDataGridViewTextBox objects kept in
 * cell Tags with matching fonts and alignment, and its Width sets the column width. Page-header
 * textboxes are then matched to cells by their text, row heights follow the tallest textbox, the
 * last row stretches to fill the grid, and every untagged cell gets a textbox. The width handler
 * clamps a column to the paper and, once binding has finished and set mIsMouseMoveDataGridSize,
 * pushes the change into the textboxes.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : JALRABEX.Utility.ccForm
    {
        #region Bind value in datagrid when load layout

        /// <summary>
        /// Runs on every paint of the grid. The binding block inside runs at most once per load,
        /// and the WidthText block at the end runs on every paint that passes the first check.
        /// </summary>
        void mDataGridView_Paint(object sender, PaintEventArgs e)
        {
            // Until the form sets mIsLoadPaint, paints do nothing at all, not even the cell
            // position refresh at the end.
            if (!mIsLoadPaint)
            {
                return;
            }

            // Both flags are cleared at once, so later paints skip the binding block and only
            // refresh cell positions. mIsMouseMoveDataGridSize is cleared here, which makes the
            // width handler clamp widths but not sync textboxes while the widths below are set.
            if (mIsBinding && mIsFirtTime)
            {
                mIsFirtTime = false;
                mIsBinding = false;
                mIsMouseMoveDataGridSize = false;

                // The saved layout is rebuilt when editing an existing document or copying one
                // (sCopyCode not empty), and only when the layout has a body. Otherwise the else
                // branch simply tags the first three rows.
                if ((isNew == false || sCopyCode != "") && isNoBody == false)
                {
                    // Every grid column must be a DataGridViewTextBoxColumn, or this cast throws.
                    // Each column starts at its MinimumWidth, and a column whose Row element has
                    // no Width attribute keeps that width. Each assignment raises
                    // ColumnWidthChanged.
                    foreach (DataGridViewTextBoxColumn item in dgvView.Columns)
                    {
                        item.Width = item.MinimumWidth;
                    }

                    XmlDocument xmlDoc = new XmlDocument();

                    // The body XML is taken from the saved layout when it has one, and from
                    // mSOAMetaBody otherwise. Either way it must be well-formed, or LoadXml
                    // throws.
                    if (!string.IsNullOrEmpty(BOlayout.sLayoutMetaBody))
                    {
                        xmlDoc.LoadXml(BOlayout.sLayoutMetaBody);
                    }
                    else
                    {
                        xmlDoc.LoadXml(mSOAMetaBody);
                    }

                    // columnIndex counts Row elements and so picks the grid column. index is the
                    // row number parsed from each attribute name. The offsets map those numbers
                    // onto grid rows.
                    int columnIndex = 0;
                    int index = 0;
                    int indexOffSetForHeader = -1;
                    int indexOffSetForDetails = 0;
                    int colCount = 0;
                    int indexOffSetForFooter = -1;
                    int indexOffSetForSum = -1;
                    // The row offsets are counted from the attributes of the root's first child
                    // only, so every Row element is laid out with that element's set of Title,
                    // Cell and Sum attributes. With Title, Cell_1, Cell_2 and Sum_1, the header
                    // and footer offsets both start at -1. The one Title brings them to 0, and the
                    // two Cells bring the footer offset to 2.
                    foreach (XmlAttribute att in xmlDoc.ChildNodes[0].ChildNodes[0].Attributes)
                    {
                        if (att.Name == "Title")
                        {
                            indexOffSetForHeader++;
                            indexOffSetForSum++;
                            indexOffSetForFooter++;
                        }
                        else if (att.Name != "Width" && att.Name != "Pixel" && !att.Name.Contains("Format") && att.Name.Contains("Cell"))
                        {
                            indexOffSetForDetails++;
                            indexOffSetForFooter++;

                        }
                        else if (att.Name != "Width" && att.Name != "Pixel" && !att.Name.Contains("Format") && att.Name.Contains("Sum"))
                        {
                            colCount++;

                        }
                    }

                    // For this type, a trailing Row whose Title and Cell_1 are both empty is
                    // dropped, so it adds no grid column. That last Row must carry both
                    // attributes. The offsets were already counted above, so this removal does not
                    // change them.
                    if (sType == "SOA")
                    {
                        XmlNodeList xmlList = xmlDoc.GetElementsByTagName("Row");
                        if (xmlList[xmlList.Count - 1].Attributes["Title"].Value == "" && xmlList[xmlList.Count - 1].Attributes["Cell_1"].Value == "")
                        {
                            xmlDoc.ChildNodes[0].RemoveChild(xmlList[xmlList.Count - 1]);
                        }
                    }

                    // Attributes are read in document order for each Row. Value attributes fill
                    // cells, Format attributes style them, and Width sizes the column.
                    foreach (XmlNode node in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name == "Row")
                        {
                            foreach (XmlAttribute att in node.Attributes)
                            {
                                if (att.Name == "Title")
                                {
                                    // The Title value always goes to grid row 0, which is tagged
                                    // as the header row.
                                    dgvView.Rows[0].Cells[columnIndex].Value = att.Value;
                                    dgvView.Rows[0].Tag = "Header";
                                }
                                else if (att.Name != "Width" && att.Name != "Pixel" && !att.Name.Contains("Format") && att.Name.Contains("Cell"))
                                {
                                    // The row number is the last character of the attribute name,
                                    // so "Cell_3" gives 3. With a header offset of 0, it lands in
                                    // grid row 3.
                                    index = Convert.ToInt32(att.Name.Substring(att.Name.Length - 1));
                                    // This is a substring test against one comma-separated string.
                                    // When sType is not found in it, the value first goes through
                                    // ReplaceDetailsValue before being converted for display.
                                    if (!"IV,OI,DN,QO,DO,PI".Contains(sType))
                                    {
                                        string sTagText = JALRABEXReportTemplateWriter.ReplaceDetailsValue(att.Value);
                                        dgvView.Rows[index + indexOffSetForHeader].Cells[columnIndex].Value = ConvertEditorValue.ConvertDetailsNameToValue(sTagText);
                                    }
                                    else
                                        dgvView.Rows[index + indexOffSetForHeader].Cells[columnIndex].Value = ConvertEditorValue.ConvertDetailsNameToValue(att.Value);

                                    // Detail rows are tagged and locked against user resizing, so
                                    // their height comes only from the height calculation further
                                    // down.
                                    dgvView.Rows[index + indexOffSetForHeader].Tag = "Details";
                                    dgvView.Rows[index + indexOffSetForHeader].Resizable = DataGridViewTriState.False;
                                }
                                else if (att.Name != "Width" && att.Name != "Pixel" && !att.Name.Contains("Format") && att.Name.Contains("Sum"))
                                {
                                    // Sum rows sit below the details. With a footer offset of 2,
                                    // "Sum_1" lands in grid row 3.
                                    index = Convert.ToInt32(att.Name.Substring(att.Name.Length - 1));
                                    if (!"IV,OI,DN,QO,DO,PI".Contains(sType))
                                    {
                                        string sTagText = JALRABEXReportTemplateWriter.ReplaceDetailsValue(att.Value);
                                        dgvView.Rows[index + indexOffSetForFooter].Cells[columnIndex].Value = ConvertEditorValue.ConvertDetailsNameToValue(sTagText);
                                    }
                                    else
                                        dgvView.Rows[index + indexOffSetForFooter].Cells[columnIndex].Value = ConvertEditorValue.ConvertDetailsNameToValue(att.Value);

                                    dgvView.Rows[index + indexOffSetForFooter].Tag = "Footer";
                                    dgvView.Rows[index + indexOffSetForFooter].Resizable = DataGridViewTriState.False;
                                }
                                else if (att.Name.Contains("Format") && att.Name.Contains("Title"))
                                {
                                    // Title formatting always styles grid row 0 of this column.
                                    index = 0;
                                    if (!string.IsNullOrEmpty(att.Value))
                                    {
                                        XmlDocument xmlDocFormat = new XmlDocument();
                                        // The attribute value is itself an XML fragment describing
                                        // the textbox. Its child nodes are read one by one, and
                                        // the font settings from the last one win.
                                        xmlDocFormat.LoadXml(att.Value);

                                        // These defaults are reset for each Format attribute, so a
                                        // fragment that names no font gives 8-unit Arial with no
                                        // style.
                                        string sFontStyle = "Regular";
                                        string sFontWeight = "Regular";
                                        string sDecoration = "Regular";
                                        string sFontFamily = "Arial";
                                        float sFontSize = 8;

                                        foreach (XmlNode childNode in xmlDocFormat.ChildNodes)
                                        {
                                            ReportDataGridViewTextBox textBox = new ReportDataGridViewTextBox();
                                            textBox.convertXmlToProperty(childNode);
                                            // The textbox text comes from the sibling attribute
                                            // whose name drops "_Format", so "Title_Format" reads
                                            // "Title". That sibling must exist on the same Row.
                                            textBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(node.Attributes[att.Name.Replace("_Format", "")].Value);
                                            textBox.RowIndex = index;
                                            textBox.ColumnIndex = columnIndex;
                                            // The grid indexer takes the column first and the row
                                            // second. The textbox stored in the Tag is what the
                                            // later steps read back for sizes and positions.
                                            dgvView[columnIndex, index].Tag = textBox;
                                            foreach (XmlAttribute attFormat in childNode.Attributes)
                                            {
                                                if (attFormat.Name == "TextAlign")
                                                {
                                                    // Only horizontal alignment is stored here, always
                                                    // top-anchored. Any value other than Left, Center or
                                                    // Right falls back to TopLeft.
                                                    if (attFormat.Value == "Left")
                                                        dgvView[columnIndex, index].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                    else if (attFormat.Value == "Center")
                                                        dgvView[columnIndex, index].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                    else if (attFormat.Value == "Right")
                                                        dgvView[columnIndex, index].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                    else
                                                        dgvView[columnIndex, index].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (attFormat.Name == "FontStyle")
                                                {
                                                    sFontStyle = "Regular";
                                                    // Default and Normal mean no style. Any other value,
                                                    // such as "Italic", is kept and must later parse as
                                                    // a FontStyle name.
                                                    if (attFormat.Value != "Default" && attFormat.Value != "Normal")
                                                        sFontStyle = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontWeight")
                                                {
                                                    sFontWeight = "Regular";

                                                    // SemiBold and ExtraBold both become Bold. The other
                                                    // named weights in the list become Regular. Anything
                                                    // else, such as "Bold", passes through unchanged.
                                                    if (attFormat.Value.ToString() == "SemiBold" || attFormat.Value.ToString() == "ExtraBold")
                                                        sFontWeight = "Bold";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Thin"
                                                        && attFormat.Value.ToString() != "ExtraLight" && attFormat.Value.ToString() != "Light" && attFormat.Value.ToString() != "Medium" && attFormat.Value.ToString() != "Heavy")
                                                        sFontWeight = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "TextDecoration")
                                                {
                                                    sDecoration = "Regular";

                                                    // LineThrough becomes Strikeout. Default, Normal,
                                                    // Overline and None become Regular. Other values,
                                                    // such as "Underline", pass through unchanged.
                                                    if (attFormat.Value.ToString() == "LineThrough")
                                                        sDecoration = "Strikeout";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Overline" && attFormat.Value.ToString() != "None")
                                                        sDecoration = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontFamily")
                                                    sFontFamily = attFormat.Value.ToString();
                                                else if (attFormat.Name == "FontSize")
                                                    sFontSize = (float)Convert.ToDouble(attFormat.Value.Replace("pt", ""));
                                                else if (attFormat.Name == "Color")
                                                    dgvView[columnIndex, index].Style.ForeColor = ColorTranslator.FromHtml(attFormat.Value);
                                            }
                                        }

                                        // The three strings are parsed case-insensitively and
                                        // OR-ed together. Regular is zero, so it adds nothing:
                                        // SemiBold, Italic and LineThrough give Bold | Italic |
                                        // Strikeout. The size is applied in pixel units, and any
                                        // string that is not a FontStyle name makes Enum.Parse
                                        // throw.
                                        dgvView[columnIndex, index].Style.Font = new Font(sFontFamily, sFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                             | (FontStyle)Enum.Parse(typeof(FontStyle), sFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), sDecoration, true), GraphicsUnit.Pixel);
                                    }
                                }
                                else if (att.Name.Contains("Format") && att.Name.Contains("Cell"))
                                {
                                    // The row digit sits just before "_Format", which is seven
                                    // characters long. For "Cell_2_Format" (13 characters),
                                    // position 5 holds "2".
                                    index = Convert.ToInt32(att.Name.Substring(att.Name.Length - 8, 1));
                                    if (!string.IsNullOrEmpty(att.Value))
                                    {
                                        XmlDocument xmlDocFormat = new XmlDocument();
                                        xmlDocFormat.LoadXml(att.Value);

                                        string sFontStyle = "Regular";
                                        string sFontWeight = "Regular";
                                        string sDecoration = "Regular";
                                        string sFontFamily = "Arial";
                                        float sFontSize = 8;

                                        foreach (XmlNode childNode in xmlDocFormat.ChildNodes)
                                        {
                                            ReportDataGridViewTextBox textBox = new ReportDataGridViewTextBox();
                                            textBox.convertXmlToProperty(childNode);
                                            textBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(node.Attributes[att.Name.Replace("_Format", "")].Value);
                                            // This uses the same mapping as the title block,
                                            // except that the target row is the digit plus the
                                            // header offset. With an offset of 0, "Cell_2_Format"
                                            // styles grid row 2 and records that row in the
                                            // textbox.
                                            textBox.RowIndex = index + indexOffSetForHeader;
                                            textBox.ColumnIndex = columnIndex;
                                            dgvView[columnIndex, index + indexOffSetForHeader].Tag = textBox;

                                            // The TextAlign, FontStyle, FontWeight,
                                            // TextDecoration, FontFamily, FontSize and Color
                                            // handling matches the title block above.
                                            foreach (XmlAttribute attFormat in childNode.Attributes)
                                            {
                                                if (attFormat.Name == "TextAlign")
                                                {
                                                    if (attFormat.Value == "Left")
                                                        dgvView[columnIndex, index + indexOffSetForHeader].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                    else if (attFormat.Value == "Center")
                                                        dgvView[columnIndex, index + indexOffSetForHeader].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                    else if (attFormat.Value == "Right")
                                                        dgvView[columnIndex, index + indexOffSetForHeader].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                    else
                                                        dgvView[columnIndex, index + indexOffSetForHeader].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (attFormat.Name == "FontStyle")
                                                {
                                                    sFontStyle = "Regular";
                                                    if (attFormat.Value != "Default" && attFormat.Value != "Normal")
                                                        sFontStyle = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontWeight")
                                                {
                                                    sFontWeight = "Regular";

                                                    if (attFormat.Value.ToString() == "SemiBold" || attFormat.Value.ToString() == "ExtraBold")
                                                        sFontWeight = "Bold";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Thin"
                                                        && attFormat.Value.ToString() != "ExtraLight" && attFormat.Value.ToString() != "Light" && attFormat.Value.ToString() != "Medium" && attFormat.Value.ToString() != "Heavy")
                                                        sFontWeight = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "TextDecoration")
                                                {
                                                    sDecoration = "Regular";

                                                    if (attFormat.Value.ToString() == "LineThrough")
                                                        sDecoration = "Strikeout";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Overline" && attFormat.Value.ToString() != "None")
                                                        sDecoration = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontFamily")
                                                    sFontFamily = attFormat.Value.ToString();
                                                else if (attFormat.Name == "FontSize")
                                                    sFontSize = (float)Convert.ToDouble(attFormat.Value.Replace("pt", ""));
                                                else if (attFormat.Name == "Color")
                                                    dgvView[columnIndex, index + indexOffSetForHeader].Style.ForeColor = ColorTranslator.FromHtml(attFormat.Value);
                                            }
                                        }

                                        // The combined font is set once, after all child nodes of
                                        // the fragment have been read.
                                        dgvView[columnIndex, index + indexOffSetForHeader].Style.Font = new Font(sFontFamily, sFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                            | (FontStyle)Enum.Parse(typeof(FontStyle), sFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), sDecoration, true), GraphicsUnit.Pixel);
                                    }
                                }
                                else if (att.Name.Contains("Format") && att.Name.Contains("Sum"))
                                {
                                    // The digit before "_Format" is placed through the footer
                                    // offset, so "Sum_1_Format" with an offset of 2 styles grid
                                    // row 3.
                                    index = Convert.ToInt32(att.Name.Substring(att.Name.Length - 8, 1));
                                    if (!string.IsNullOrEmpty(att.Value))
                                    {
                                        XmlDocument xmlDocFormat = new XmlDocument();
                                        xmlDocFormat.LoadXml(att.Value);

                                        string sFontStyle = "Regular";
                                        string sFontWeight = "Regular";
                                        string sDecoration = "Regular";
                                        string sFontFamily = "Arial";
                                        float sFontSize = 8;

                                        foreach (XmlNode childNode in xmlDocFormat.ChildNodes)
                                        {
                                            ReportDataGridViewTextBox textBox = new ReportDataGridViewTextBox();
                                            textBox.convertXmlToProperty(childNode);
                                            textBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(node.Attributes[att.Name.Replace("_Format", "")].Value);
                                            // Recording the footer row in the textbox keeps its
                                            // RowIndex matching the cell it is stored in.
                                            textBox.RowIndex = index + indexOffSetForFooter;
                                            textBox.ColumnIndex = columnIndex;
                                            dgvView[columnIndex, index + indexOffSetForFooter].Tag = textBox;
                                            foreach (XmlAttribute attFormat in childNode.Attributes)
                                            {
                                                if (attFormat.Name == "TextAlign")
                                                {
                                                    if (attFormat.Value == "Left")
                                                        dgvView[columnIndex, index + indexOffSetForFooter].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                    else if (attFormat.Value == "Center")
                                                        dgvView[columnIndex, index + indexOffSetForFooter].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                    else if (attFormat.Value == "Right")
                                                        dgvView[columnIndex, index + indexOffSetForFooter].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                    else
                                                        dgvView[columnIndex, index + indexOffSetForFooter].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (attFormat.Name == "FontStyle")
                                                {
                                                    sFontStyle = "Regular";
                                                    if (attFormat.Value != "Default" && attFormat.Value != "Normal")
                                                        sFontStyle = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontWeight")
                                                {
                                                    sFontWeight = "Regular";

                                                    if (attFormat.Value.ToString() == "SemiBold" || attFormat.Value.ToString() == "ExtraBold")
                                                        sFontWeight = "Bold";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Thin"
                                                        && attFormat.Value.ToString() != "ExtraLight" && attFormat.Value.ToString() != "Light" && attFormat.Value.ToString() != "Medium" && attFormat.Value.ToString() != "Heavy")
                                                        sFontWeight = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "TextDecoration")
                                                {
                                                    sDecoration = "Regular";

                                                    if (attFormat.Value.ToString() == "LineThrough")
                                                        sDecoration = "Strikeout";
                                                    else if (attFormat.Value.ToString() != "Default" && attFormat.Value.ToString() != "Normal" && attFormat.Value.ToString() != "Overline" && attFormat.Value.ToString() != "None")
                                                        sDecoration = attFormat.Value.ToString();
                                                }
                                                else if (attFormat.Name == "FontFamily")
                                                    sFontFamily = attFormat.Value.ToString();
                                                else if (attFormat.Name == "FontSize")
                                                    sFontSize = (float)Convert.ToDouble(attFormat.Value.Replace("pt", ""));
                                                else if (attFormat.Name == "Color")
                                                    dgvView[columnIndex, index + indexOffSetForFooter].Style.ForeColor = ColorTranslator.FromHtml(attFormat.Value);
                                            }
                                        }

                                        // This is the same font composition as the title and
                                        // detail blocks, applied to the footer cell.
                                        dgvView[columnIndex, index + indexOffSetForFooter].Style.Font = new Font(sFontFamily, sFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                          | (FontStyle)Enum.Parse(typeof(FontStyle), sFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), sDecoration, true), GraphicsUnit.Pixel);
                                    }
                                }
                                else if (att.Name == "Width")
                                {
                                    // The stored width is in centimetres; the grid column width is its
                                    // pixel count.
                                    decimal dWidthPixel = mUnit.UnitConvertTo(Convert.ToDecimal(att.Value), UnitTypes.Cm, UnitTypes.Px).Value;
                                    // The pixel value is rounded to the nearest whole pixel before
                                    // the column width is set. Setting it raises the width
                                    // handler, which may clamp it.
                                    dgvView.Columns[columnIndex].Width = JALRABEXConvert.ToInt32(Math.Round(dWidthPixel));
                                }
                            }

                            // Each Row element, whatever its attributes, advances to the next grid
                            // column.
                            columnIndex++;

                        }

                    }

                    #region Binding Color in custom textbox for header

                    // The page header metadata is wrapped in a single PageHeader element so it
                    // forms one document before Textbox nodes are collected from it.
                    XmlDocument xmlDocHeader = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>");

                    XmlNodeList txtReportTypeList = getControlNodeList(xmlDocHeader.InnerXml, "Textbox");

                    foreach (XmlNode node in txtReportTypeList)
                    {
                        // Only textboxes whose Name contains "SystemName" or "txt_Title" are
                        // styled here. Each must have a Name attribute.
                        if (node.Attributes["Name"].Value.Contains("SystemName") || node.Attributes["Name"].Value.Contains("txt_Title"))
                        {
                            string sFontStyle = "Regular";
                            string sFontWeight = "Regular";
                            string sDecoration = "Regular";
                            string sFontFamily = "Arial";
                            float sFontSize = 8;

                            ReportDataGridViewTextBox textBox = new ReportDataGridViewTextBox();
                            textBox.convertXmlToProperty(node);
                            // GetCellIndex locates the cell whose content matches the textbox
                            // text. The Key is the row and the Value is the column, which is why
                            // the indexer calls below pass Value first.
                            KeyValuePair<int, int> objCellIndex = GetCellIndex(dgvView, textBox.Text);
                            textBox.RowIndex = objCellIndex.Key;
                            textBox.ColumnIndex = objCellIndex.Value;
                            dgvView.Rows[objCellIndex.Key].Cells[objCellIndex.Value].Tag = textBox;
                            // Horizontal and vertical alignment are combined into one cell
                            // alignment. An unknown vertical value falls back to Top, and an
                            // unknown horizontal value is treated as Left.
                            if (textBox.TextAlign == "Left")
                            {
                                if (textBox.VerticalAlign.ToString() == "Top")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                else if (textBox.VerticalAlign.ToString() == "Middle")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                else if (textBox.VerticalAlign.ToString() == "Bottom")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                                else
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }
                            else if (textBox.TextAlign == "Center")
                            {
                                if (textBox.VerticalAlign.ToString() == "Top")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                else if (textBox.VerticalAlign.ToString() == "Middle")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                else if (textBox.VerticalAlign.ToString() == "Bottom")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                                else
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                            }
                            else if (textBox.TextAlign == "Right")
                            {
                                if (textBox.VerticalAlign.ToString() == "Top")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                else if (textBox.VerticalAlign.ToString() == "Middle")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                else if (textBox.VerticalAlign.ToString() == "Bottom")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.BottomRight;
                                else
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopRight;
                            }
                            else
                            {
                                if (textBox.VerticalAlign.ToString() == "Top")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                else if (textBox.VerticalAlign.ToString() == "Middle")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                else if (textBox.VerticalAlign.ToString() == "Bottom")
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                                else
                                    dgvView[objCellIndex.Value, objCellIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                            }

                            // This applies the same style, weight and decoration mapping as the
                            // Format blocks, but reads the values from the textbox's parsed font
                            // instead of raw attributes.
                            if (textBox.Font.FontStyle.ToString() != "Default" && textBox.Font.FontStyle.ToString() != "Normal")
                                sFontStyle = textBox.Font.FontStyle.ToString();

                            if (textBox.Font.FontWeight.ToString() == "SemiBold" || textBox.Font.FontWeight.ToString() == "ExtraBold")
                                sFontWeight = "Bold";
                            else if (textBox.Font.FontWeight.ToString() != "Default" && textBox.Font.FontWeight.ToString() != "Normal" && textBox.Font.FontWeight.ToString() != "Thin"
                                && textBox.Font.FontWeight.ToString() != "ExtraLight" && textBox.Font.FontWeight.ToString() != "Light" && textBox.Font.FontWeight.ToString() != "Medium" && textBox.Font.FontWeight.ToString() != "Heavy")
                                sFontWeight = textBox.Font.FontWeight.ToString();

                            if (textBox.Font.TextDecoration.ToString() == "LineThrough")
                                sDecoration = "Strikeout";
                            else if (textBox.Font.TextDecoration.ToString() != "Default" && textBox.Font.TextDecoration.ToString() != "Normal" && textBox.Font.TextDecoration.ToString() != "Overline" && textBox.Font.TextDecoration.ToString() != "None")
                                sDecoration = textBox.Font.TextDecoration.ToString();

                            sFontFamily = textBox.Font.FontFamily;
                            // The font size is used as-is and applied in pixel units, as in the
                            // body cells.
                            sFontSize = (float)textBox.Font.FontSize;

                            dgvView[objCellIndex.Value, objCellIndex.Key].Style.Font = new Font(sFontFamily, sFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                  | (FontStyle)Enum.Parse(typeof(FontStyle), sFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), sDecoration, true), GraphicsUnit.Pixel);
                        }
                    }

                    #endregion

                    // Despite its name, this counter is a column index that advances once per Row
                    // element. Every textbox already tagged in that column gets the Row's width in
                    // millimetres.
                    int iHeightOfAllRow = 0;
                    foreach (XmlNode node in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name == "Row")
                        {
                            foreach (DataGridViewRow item in dgvView.Rows)
                            {
                                // Only cells that already hold a textbox are resized. This relies
                                // on the Row elements matching the grid columns one to one,
                                // exactly as columnIndex did in the first pass.
                                if (item.Cells[iHeightOfAllRow].Tag != null)
                                {
                                    ReportDataGridViewTextBox textBox = (ReportDataGridViewTextBox)item.Cells[iHeightOfAllRow].Tag;
                                    // Each Row's Width is read in centimetres and stored in
                                    // millimetres, with the textbox's existing height kept.
                                    decimal dWidth = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node, "Width")), UnitTypes.Cm, UnitTypes.Mm).Value;
                                    textBox.Size = new SizeClass(dWidth, textBox.Size.Height);
                                }
                            }

                            iHeightOfAllRow++;
                        }
                    }

                }
                else
                {
                    // Without a saved body, the first three grid rows are simply tagged header,
                    // details and footer, so the grid must have at least three rows.
                    dgvView.Rows[0].Tag = "Header";
                    dgvView.Rows[1].Tag = "Details";
                    dgvView.Rows[1].Resizable = DataGridViewTriState.False;
                    dgvView.Rows[2].Tag = "Footer";
                    dgvView.Rows[2].Resizable = DataGridViewTriState.False;
                }

                decimal dHeightRowRemainSize = 0;

                // Each row's height is the tallest textbox in it, converted from millimetres to
                // pixels. A cell without a textbox counts as 6.61 mm. The heights are summed
                // so the last row can take the remainder.
                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    // Each height is reset first so the loop below can keep the largest value
                    // found in the row.
                    row.Height = JALRABEXConvert.ToInt32(0);
                    for (int i = 0; i < dgvView.Columns.Count; i++)
                    {
                        if ((ReportDataGridViewTextBox)row.Cells[i].Tag != null)
                        {
                            var tag = (ReportDataGridViewTextBox)row.Cells[i].Tag;
                            // A textbox height in millimetres is converted to whole pixels. A row
                            // holding 10 mm and 6.61 mm textboxes takes the larger pixel value.
                            int iHeight = mUnit.UnitConvertTo(tag.Size.Height, UnitTypes.Mm, UnitTypes.Px).ToInt32();
                            if (iHeight > row.Height)
                                row.Height = iHeight;
                        }
                        else
                        {
                            int iHeight = mUnit.UnitConvertTo(6.61M, UnitTypes.Mm, UnitTypes.Px).ToInt32();
                            if (iHeight > row.Height)
                                row.Height = iHeight;
                        }
                    }

                    // The running total includes every row, the last one too. That is why the last
                    // row's own height is subtracted back out below.
                    dHeightRowRemainSize = dHeightRowRemainSize + row.Height;
                }

                // The last row gets whatever grid height the other rows leave, less 4. With a 300
                // px grid and rows of 25, 25 and 25, the others sum to 50, and 300 - (50 + 4)
                // gives 246.
                dgvView.Rows[dgvView.Rows.Count - 1].Height = Convert.ToInt32(dgvView.Height - (dHeightRowRemainSize - dgvView.Rows[dgvView.Rows.Count - 1].Height + 4));

                // Textboxes already in the last row get the stretched height, converted back to
                // millimetres, so their stored size matches the resized row.
                for (int i = 0; i < dgvView.Columns.Count; i++)
                {
                    if (dgvView.Rows[dgvView.Rows.Count - 1].Cells[i].Tag != null)
                    {
                        ReportDataGridViewTextBox textBox = (ReportDataGridViewTextBox)dgvView.Rows[dgvView.Rows.Count - 1].Cells[i].Tag;
                        // Textboxes in the last row are given the same stretched height, converted
                        // back from pixels to millimetres.
                        textBox.Size = new SizeClass(textBox.Size.Width, mUnit.UnitConvertTo(dgvView.Rows[dgvView.Rows.Count - 1].Height, UnitTypes.Px, UnitTypes.Mm).Value);
                    }
                }

                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    foreach (DataGridViewColumn col in dgvView.Columns)
                    {
                        // A cell with no font of its own gets the grid's font family and size in
                        // pixel units. This also ensures the untagged-cell branch below can read
                        // Style.Font.
                        if (row.Cells[col.Index].Style.Font == null)
                            dgvView[col.Index, row.Index].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);

                        // Every cell without a textbox gets one, so each cell in the grid ends up
                        // holding a ReportDataGridViewTextBox. The cell's Value must not be null,
                        // since its text is read with ToString.
                        if (row.Cells[col.Index].Tag == null)
                        {
                            // When the column's top cell has a textbox, the new one copies that
                            // textbox's font family, font size, width and height.
                            if (dgvView[col.Index, 0].Tag != null)
                            {
                                ReportDataGridViewTextBox textbox = (ReportDataGridViewTextBox)dgvView[col.Index, 0].Tag;
                                ReportDataGridViewTextBox cell = new ReportDataGridViewTextBox();
                                // WrapDataGrid is called with the same column and row before the
                                // textbox is built and again after it is stored in the Tag.
                                WrapDataGrid(col.Index, row.Index);
                                cell.Font.FontFamily = textbox.Font.FontFamily;
                                cell.Font.FontSize = textbox.Font.FontSize;
                                cell.Size = new SizeClass(textbox.Size.Width, textbox.Size.Height);
                                cell.Text = row.Cells[col.Index].Value.ToString();
                                cell.RowIndex = row.Index;
                                cell.ColumnIndex = col.Index;
                                row.Cells[col.Index].Tag = cell;
                                WrapDataGrid(col.Index, row.Index);

                            }
                            else
                            {
                                // Without a top textbox to copy, the font comes from the cell
                                // style, and the size comes from the column width and row height
                                // converted to millimetres. The height is rounded to two decimals.
                                ReportDataGridViewTextBox cell = new ReportDataGridViewTextBox();
                                WrapDataGrid(col.Index, row.Index);
                                cell.Font.FontFamily = row.Cells[col.Index].Style.Font.FontFamily.Name;
                                cell.Font.FontSize = (decimal)row.Cells[col.Index].Style.Font.Size;
                                cell.Size = new SizeClass(mUnit.UnitConvertTo(dgvView.Columns[col.Index].Width, UnitTypes.Px, UnitTypes.Mm).Value, Math.Round(mUnit.UnitConvertTo(row.Height, UnitTypes.Px, UnitTypes.Mm).Value, 2));
                                cell.Text = row.Cells[col.Index].Value.ToString();
                                // Each row reached here must have a Tag. Cells created in the
                                // header row get a solid default border.
                                if (row.Tag.ToString() == "Header")
                                    cell.BorderStyle.Default = "Solid";
                                cell.RowIndex = row.Index;
                                cell.ColumnIndex = col.Index;
                                row.Cells[col.Index].Tag = cell;
                                WrapDataGrid(col.Index, row.Index);
                            }
                        }
                    }
                }

                // The flag is set only now, so from here on the width handler also syncs textbox
                // properties. It stayed off while the widths were being set from the layout above.
                mIsMouseMoveDataGridSize = true;
                ChangeDataGridViewHeightWidth();

                ResizeHeightByInnerControl();
                DataGridSizing();
            }
            #region WidthText
            // The WidthText loop runs on every paint. It copies each tagged cell's on-screen
            // rectangle into its textbox and builds a running total of textbox widths across the
            // row.
            foreach (DataGridViewRow row in dgvView.Rows)
            {
                // A fresh list is assigned for each row. Widths of 40, 60 and 50 mm in a row add
                // 40, 100 and 150 to it.
                GlobalEditorValue.GNearByList = new List<decimal>();
                decimal jW;

                jW = 0;
                foreach (DataGridViewColumn col in dgvView.Columns)
                {
                    col.HeaderText = " ";
                    // The rectangle is in the grid's client coordinates and is clipped to the
                    // visible area. A cell that is not displayed gives an empty rectangle.
                    Rectangle rect = dgvView.GetCellDisplayRectangle(col.Index, row.Index, true);

                    if (dgvView[col.Index, row.Index].Tag != null)
                    {
                        var tag = (ReportDataGridViewTextBox)dgvView[col.Index, row.Index].Tag;

                        tag.CellPosition.LeftPosition = rect.Left;
                        tag.CellPosition.RightPosition = rect.Right;
                        tag.CellPosition.TopPosition = rect.Top;
                        tag.CellPosition.BottomPosition = rect.Bottom;

                        // Only cells holding a textbox add to the total, so untagged columns leave
                        // no entry.
                        jW += tag.Size.Width;
                        GlobalEditorValue.GNearByList.Add(jW);
                    }
                }
            }
            #endregion
        }

        private void ResizeHeightByInnerControl()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// This fires for every width change, whether made by the user or by code, including the
        /// assignments made during binding. Clamping always happens, but textbox syncing waits for
        /// mIsMouseMoveDataGridSize.
        /// </summary>
        void mDataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // mPaperSize is read in the same millimetre units as the textbox widths.
            decimal dCanUseWidthValue = mPaperSize.Width - mPaperSize.Left - mPaperSize.Right;
            decimal dRemainSize = 0;
            // Widths of the other columns are taken from their row 0 textboxes. A column with no
            // textbox at row 0 counts as zero.
            for (int i = 0; i < dgvView.Columns.Count; i++)
            {
                if (e.Column.Index != i)
                {
                    if (dgvView[i, 0].Tag != null)
                        dRemainSize = dRemainSize + ((ReportDataGridViewTextBox)dgvView[i, 0].Tag).Size.Width;
                }
            }
            decimal dColumnWidthPixel = 0;
            // For column 0, 2 px is added before converting to millimetres. The same 2 px is taken
            // off when a clamped width is written back below.
            if (e.Column.Index == 0)
                dColumnWidthPixel = mUnit.UnitConvertTo(e.Column.Width + 2, UnitTypes.Px, UnitTypes.Mm).Value;
            else
                dColumnWidthPixel = mUnit.UnitConvertTo(e.Column.Width, UnitTypes.Px, UnitTypes.Mm).Value;
            // The printable width is the paper width less the left and right margins, in the
            // millimetres of the textbox widths and the column's pixels converted to them. With
            // 190 printable, 150 used by the other columns and a new width of 50, the column is
            // cut to 40 mm and then written back in pixels.
            if (dRemainSize + dColumnWidthPixel > dCanUseWidthValue)
            {
                // Assigning Width here raises this handler again for the same column, this time
                // with the clamped width.
                dColumnWidthPixel = dCanUseWidthValue - dRemainSize;
                if (e.Column.Index == 0)
                    e.Column.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(dColumnWidthPixel, UnitTypes.Mm, UnitTypes.Px).Value) - 2;
                else
                    e.Column.Width = JALRABEXConvert.ToInt32(mUnit.UnitConvertTo(dColumnWidthPixel, UnitTypes.Mm, UnitTypes.Px).Value);
            }

            // The new width is checked and copied into the textbox properties only after binding
            // has finished, so widths loaded from the layout are not pushed back during the first
            // paint.
            if (mIsMouseMoveDataGridSize)
            {
                CheckDataGridViewWidthValue(e.Column.Index);
                BindPropertyByDataGridViewColumn(dgvView, e.Column.Index);
            }
        }

        #endregion
    }
}
