/*
 * Builds the report designer's body grid from two XML strings: a body layout in which each Row
 * element becomes one grid column, and a header template whose title text boxes are matched to
 * grid cells by their text. ShowBody empties the form's body DataTable, sizes it from the body XML
 * and binds it to dgvView through a BindingSource. It then walks every Row attribute and places
 * values, row tags, alignment, fonts and colors into fixed row bands. Each styled cell keeps a
 * ReportDataGridViewTextBox in its Tag, and the row-0 text box widths become the running totals in
 * GlobalEditorValue.GNearByList. GetCellIndex finds the first cell whose text equals a header text
 * box's text. The mIsMouseMoveDataGridSize flag stays false for the whole rebuild.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// The grid rows form bands in a fixed order: row 0 holds the Title, followed by group
        /// headers, detail cells, group footers and sums. The offset of each band is counted from
        /// the first Row's attributes, a numeric suffix on an attribute picks its row inside the
        /// band, and the Row element's position picks the column. aHeaderXmlString is read only
        /// when the body has at least one Row-level child. With an empty body the grid gets the
        /// blank layout and no header matching runs.
        /// </summary>
        private void ShowBody(String aBodyXmlString, String aHeaderXmlString)
        {
            // The flag becomes true again only on the last line, after the edge list is built, so
            // an exception anywhere in between leaves it false.
            this.mIsMouseMoveDataGridSize = false;
            // The panel's Tag must already hold the paper size object for the current page. This
            // method only ever sets IsNoBody to true and never clears it.
            PaperSize aPaperSize = (PaperSize)pnlPaper.Tag;
            XmlDocument xBody = new XmlDocument();
            XmlDocument xTemp = new XmlDocument();
            XmlDocument xTemp2 = new XmlDocument();

            XmlElement xRowsType = xTemp.CreateElement("Rows");
            XmlElement xRowsTemp2Type = xTemp2.CreateElement("Rows");
            XmlElement xRowsTemp3Type = xTemp2.CreateElement("Rows");
            XmlElement xRowsBodyType = xTemp.CreateElement("Rows");

            // A null or empty body leaves xTemp with no child nodes, which the test below treats
            // as no body. A non-empty string that is not well-formed XML makes LoadXml throw here,
            // before anything is cleared.
            if (!String.IsNullOrEmpty(aBodyXmlString))
            {
                xTemp.LoadXml(aBodyXmlString);
            }

            // Both rows and columns are cleared, so every call rebuilds the table from nothing
            // instead of adding to the previous layout.
            mBodyDataTable.Rows.Clear();
            mBodyDataTable.Columns.Clear();
            // The root has to be the document's first node, so the body string cannot start with
            // an XML declaration or a comment. An empty body or a root with no children means there
            // is no body, and three empty rows with a single column are shown instead.
            if (xTemp.ChildNodes.Count == 0 || xTemp.ChildNodes[0].ChildNodes.Count == 0)
            {
                aPaperSize.IsNoBody = true;
                mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
                mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
                mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
                mBodyDataTable.Columns.Add();
            }
            else
            {
                // One grid column is added for each Row element under the root's first child, and
                // children with any other name add no column. For example, a container holding
                // four Row elements yields four columns, in the same order that the filling loop
                // below walks them.
                foreach (XmlNode xRowNode in xTemp.ChildNodes[0].ChildNodes[0].ChildNodes)
                {
                    if (xRowNode.Name == "Row")
                    {
                        mBodyDataTable.Columns.Add();
                    }                        
                }
                // The row count comes from the attribute count of the container's first child, so
                // that child must be a Row. Integer division is used. Nine value attributes, each
                // paired with a _Format attribute, plus Width and Pixel make 20 attributes. That
                // gives (20 - 3) / 2 = 8 rows here and one more below, so nine rows in all, one
                // per value attribute.
                for (int i = 0; i < (xTemp.ChildNodes[0].ChildNodes[0].ChildNodes[0].Attributes.Count - 3) / 2; i++)
                {
                    mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
                }
                // This extra row completes the count. With Width and Pixel as the only unpaired
                // attributes, the table then has exactly one row for each value attribute.
                mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
            }

            // A new BindingSource is bound on each call. From here on, cells are written through
            // dgvView's rows and cells rather than through the DataRow objects.
            BindingSource aBindingSource = new BindingSource();
            aBindingSource.DataSource = mBodyDataTable;
            dgvView.DataSource = aBindingSource;

            // The first test short-circuits for an empty body, so xTemp.ChildNodes[0] is read only
            // after the string was loaded. This is the same condition that chose the filled layout
            // above, so the blank layout skips all of the filling below.
            if (!String.IsNullOrEmpty(aBodyXmlString) && xTemp.ChildNodes[0].ChildNodes.Count > 0)
            {
                // The body is parsed a second time into its own document, and every read below
                // uses this copy, which has the same structure as xTemp.
                XmlDocument aBodyXmlDocment = new XmlDocument();
                aBodyXmlDocment.LoadXml(aBodyXmlString);
                // aRowCount is the current grid column. It rises by one after each Row element, so
                // the n-th Row, counted from zero, fills column n.
                int aRowCount = 0;
                // The counters that start at -1 become zero-based once the first Row's Title adds
                // one to them. aTempGroupFooterRowCount, aTempDetailRowCount, aTempSpaceRowCount
                // and aTempBodyRowCount end up as the row offsets of the group header, detail,
                // group footer and sum bands.
                int aTempBodyRowCount = -1;
                int aTempColumnCount = 0;
                int aTempRowCount = 0;
                int aTempHeaderRowCount = 0;
                int aTempDetailRowCount = -1;
                int aTempTotalRowCount = 0;
                int aTempGroupHeaderRowCount = 0;
                int aTempGroupFooterRowCount = -1;
                int aTempSpaceRowCount = -1;
                int aTempFooterRowCount = 0;
                // The offsets are counted from the first Row's attributes alone and then applied
                // to every column, so each Row needs the same number of Title, GroupHeader, Cell,
                // GroupFooter and Sum attributes. Take one Title, two group headers, three cells,
                // two group footers and one sum. The group header offset is -1+1 = 0, the detail
                // offset -1+1+2 = 2, the group footer offset -1+1+2+3 = 5, and the sum offset
                // -1+1+2+3+2 = 7.
                foreach (XmlAttribute aRowAttribute in aBodyXmlDocment.ChildNodes[0].ChildNodes[0].ChildNodes[0].Attributes)
                {
                    // Only the exact name Title counts here. Title_Format falls through every
                    // branch, because each later test either excludes names containing Format or
                    // requires GroupHeader, Cell, GroupFooter or Sum.
                    if (aRowAttribute.Name == "Title")
                    {
                        aTempHeaderRowCount++;
                        aTempDetailRowCount++;
                        aTempBodyRowCount++;
                        aTempGroupFooterRowCount++;
                        aTempSpaceRowCount++;
                    }
                    else if (aRowAttribute.Name.Contains("GroupHeader") && !aRowAttribute.Name.Contains("Format"))
                    {
                        aTempDetailRowCount++;
                        aTempBodyRowCount++;
                        aTempSpaceRowCount++;
                        aTempGroupHeaderRowCount++;
                    }
                    else if (aRowAttribute.Name != "Width" && aRowAttribute.Name != "Pixel" && !aRowAttribute.Name.Contains("Format") &&
                        aRowAttribute.Name.Contains("Cell"))
                    {
                        aTempColumnCount++;
                        aTempBodyRowCount++;
                        aTempSpaceRowCount++;
                    }
                    else if (aRowAttribute.Name.Contains("GroupFooter") && !aRowAttribute.Name.Contains("Format"))
                    {
                        aTempBodyRowCount++;
                        aTempFooterRowCount++;
                    }
                    else if (aRowAttribute.Name != "Width" && aRowAttribute.Name != "Pixel" && !aRowAttribute.Name.Contains("Format") &&
                        aRowAttribute.Name.Contains("Sum"))
                    {
                        aTempTotalRowCount++;
                    }
                }

                // In this second pass each Row element is one column, and each of its attributes
                // is written into that column at the row given by its kind plus the matching
                // offset. The order of attributes inside a Row does not matter, because a value
                // and its _Format partner each work out the same row on their own.
                foreach (XmlNode aRowNode in aBodyXmlDocment.ChildNodes[0].ChildNodes[0].ChildNodes)
                {
                    if (aRowNode.Name == "Row")
                    {
                        // The branches are tested in order: the values first, then their _Format
                        // partners, then Width. Pixel and any name that matches no branch are
                        // ignored.
                        foreach (XmlAttribute aRowAttribute in aRowNode.Attributes)
                        {
                            if (aRowAttribute.Name == "Title")
                            {
                                // A Title lands in row 0 of this Row's column and marks that row
                                // as the header.
                                dgvView.Rows[0].Cells[aRowCount].Value = aRowAttribute.Value;
                                dgvView.Rows[0].Tag = "Header";
                            }
                            else if (aRowAttribute.Name.Contains("GroupHeader") && !aRowAttribute.Name.Contains("Format"))
                            {
                                // Only the last character is read as the position, so positions
                                // are single digits. Because the offsets were counted from -1,
                                // position 1 is the first row of its band. With a group header
                                // offset of 0, GroupHeader_2 lands in row 2.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 1));
                                dgvView.Rows[aTempRowCount + aTempGroupFooterRowCount].Cells[aRowCount].Value = ConvertEditorValue.ConvertDetailsNameToValue(aRowAttribute.Value);
                                // The row tag drops the last two characters, so GroupHeader_2 tags
                                // its row GroupHeader.
                                dgvView.Rows[aTempRowCount + aTempGroupFooterRowCount].Tag = aRowAttribute.Name.Substring(0, aRowAttribute.Name.Length - 2);
                            }
                            else if (aRowAttribute.Name != "Width" && aRowAttribute.Name != "Pixel" && !aRowAttribute.Name.Contains("Format") &&
                                aRowAttribute.Name.Contains("Cell"))
                            {
                                // With the detail offset of 2 from the worked counts, Cell_1 lands
                                // in row 3, just after the two group header rows.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 1));
                                dgvView.Rows[aTempRowCount + aTempDetailRowCount].Cells[aRowCount].Value = ConvertEditorValue.ConvertDetailsNameToValue(aRowAttribute.Value);
                                dgvView.Rows[aTempRowCount + aTempDetailRowCount].Tag = "Details";
                            }
                            else if (aRowAttribute.Name.Contains("GroupFooter") && !aRowAttribute.Name.Contains("Format"))
                            {
                                // Group footers use the footer offset. With offset 5,
                                // GroupFooter_1 lands in row 6, after the detail rows 3 to 5.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 1));
                                dgvView.Rows[aTempRowCount + aTempSpaceRowCount].Cells[aRowCount].Value = ConvertEditorValue.ConvertDetailsNameToValue(aRowAttribute.Value);
                                dgvView.Rows[aTempRowCount + aTempSpaceRowCount].Tag = aRowAttribute.Name.Substring(0, aRowAttribute.Name.Length - 2);

                            }
                            else if (aRowAttribute.Name != "Width" && aRowAttribute.Name != "Pixel" && !aRowAttribute.Name.Contains("Format") &&
                                aRowAttribute.Name.Contains("Sum"))
                            {
                                // Sums use the sum offset. With offset 7, Sum_1 lands in row 8,
                                // the last of the nine rows in that layout, and its row is tagged
                                // Footer.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 1));
                                dgvView.Rows[aTempRowCount + aTempBodyRowCount].Cells[aRowCount].Value = ConvertEditorValue.ConvertDetailsNameToValue(aRowAttribute.Value);
                                dgvView.Rows[aTempRowCount + aTempBodyRowCount].Tag = "Footer";
                            }
                            else if(aRowAttribute.Name.Contains("Format") && aRowAttribute.Name.Contains("Title"))
                            {
                                // Title formats carry no position suffix, so the row is fixed at
                                // 0. An empty value leaves the cell with its default style and no
                                // text box in Tag, so this column adds no edge to the width list
                                // at the end unless a header text box is later matched to that
                                // cell.
                                aTempRowCount = 0;
                                if (!String.IsNullOrEmpty(aRowAttribute.Value))
                                {
                                    XmlDocument xTempFont = new XmlDocument();
                                    // The fragment must be well-formed or LoadXml throws. Each
                                    // top-level node is read as a text box, and its attributes are
                                    // read as font settings.
                                    xTempFont.LoadXml(aRowAttribute.Value);
                                    String aFontStyle = "Regular";
                                    String aFontWeight = "Regular";
                                    String aTextDecoration = "Regular";
                                    String aFontFamily = "Arial";
                                    // These defaults stand for any font part that the fragment
                                    // does not set: Arial, size 8, and Regular for style, weight
                                    // and decoration.
                                    Single aFontSize = 8;
                                    foreach (XmlNode aFontSetting in xTempFont.ChildNodes)
                                    {
                                        // A fresh text box is filled from the setting node by
                                        // convertXmlToProperty, then its Text, RowIndex and
                                        // ColumnIndex are set to the displayed value and the grid
                                        // position.
                                        ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                        aReportDataGridViewTextBox.convertXmlToProperty(aFontSetting);
                                        // The text comes from the value attribute paired with this
                                        // format attribute, found by removing _Format from the
                                        // name, so Title_Format reads Title. The Row must carry
                                        // that partner, because the attribute indexer returns null
                                        // for a missing name.
                                        aReportDataGridViewTextBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(aRowNode.Attributes[aRowAttribute.Name.Replace("_Format", "")].Value);
                                        aReportDataGridViewTextBox.RowIndex = aTempRowCount;
                                        aReportDataGridViewTextBox.ColumnIndex = aRowCount;
                                        // The DataGridView indexer takes the column first and the
                                        // row second, the reverse of Rows[row].Cells[column] used
                                        // above.
                                        dgvView[aRowCount, aTempRowCount].Tag = aReportDataGridViewTextBox;
                                        // Each attribute of the setting node is checked by name.
                                        // TextAlign and Color are applied to the cell at once,
                                        // Color through ColorTranslator.FromHtml, so a value such
                                        // as #FF0000 or a known color name works. The font parts
                                        // are only collected and are turned into a Font after the
                                        // loop.
                                        foreach (XmlAttribute aFontAttribute in aFontSetting.Attributes)
                                        {
                                            // Every alignment is anchored to the top. Any value
                                            // other than Left, Center or Right, including an empty
                                            // one, falls back to TopLeft.
                                            if (aFontAttribute.Name == "TextAlign")
                                            {
                                                if (aFontAttribute.Value == "Left")
                                                    dgvView[aRowCount, aTempRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                else if (aFontAttribute.Value == "Center")
                                                    dgvView[aRowCount, aTempRowCount].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                else if (aFontAttribute.Value == "Right")
                                                    dgvView[aRowCount, aTempRowCount].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                else
                                                    dgvView[aRowCount, aTempRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                            }
                                            else if (aFontAttribute.Name == "FontStyle")
                                            {
                                                // Default and Normal map to Regular. Any other
                                                // value, such as Italic, is passed on unchanged and
                                                // must later parse as a System.Drawing.FontStyle
                                                // name, with case ignored.
                                                aFontStyle = "Regular";
                                                if (aFontAttribute.Value != "Default" && aFontAttribute.Value != "Normal")
                                                    aFontStyle = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontWeight")
                                            {
                                                // Weights are folded into two outcomes. SemiBold and
                                                // ExtraBold become Bold. Default, Normal, Thin,
                                                // ExtraLight, Light, Medium and Heavy become
                                                // Regular. Any other value, such as Bold, is kept
                                                // and must parse as a FontStyle name.
                                                aFontWeight = "Regular";
                                                if (aFontAttribute.Value.ToString() == "SemiBold" || aFontAttribute.Value.ToString() == "ExtraBold")
                                                    aFontWeight = "Bold";
                                                else if (
                                                    aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Thin" &&
                                                    aFontAttribute.Value.ToString() != "ExtraLight" &&
                                                    aFontAttribute.Value.ToString() != "Light" &&
                                                    aFontAttribute.Value.ToString() != "Medium" &&
                                                    aFontAttribute.Value.ToString() != "Heavy")
                                                    aFontWeight = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "TextDecoration")
                                            {
                                                // LineThrough becomes Strikeout. Default, Normal,
                                                // Overline and None become Regular, so an overline
                                                // draws nothing. Any other value, such as Underline,
                                                // is kept as a FontStyle name.
                                                aTextDecoration = "Regular";
                                                if (aFontAttribute.Value.ToString() == "LineThrough")
                                                    aTextDecoration = "Strikeout";
                                                else if(aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Overline" &&
                                                    aFontAttribute.Value.ToString() != "None")
                                                    aTextDecoration = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontFamily")
                                                aFontFamily = aFontAttribute.Value.ToString();
                                            else if (aFontAttribute.Name == "FontSize")
                                                aFontSize = (Single)Convert.ToDouble(aFontAttribute.Value.Replace("pt", ""));
                                            else if (aFontAttribute.Name == "Color")
                                                dgvView[aRowCount, aTempRowCount].Style.ForeColor = ColorTranslator.FromHtml(aFontAttribute.Value);
                                        }
                                    }

                                    // The three strings are parsed with case ignored and OR'ed
                                    // together, and Regular is zero, so it adds nothing; weight
                                    // Bold, style Italic and decoration Regular give Bold |
                                    // Italic. A string that names no FontStyle member makes
                                    // Enum.Parse throw. The size is the FontSize number with pt
                                    // removed, parsed in the current culture. The Font is created
                                    // in GraphicsUnit.Pixel, so 10pt yields a font 10 pixels high.
                                    dgvView[aRowCount, aTempRowCount].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (aRowAttribute.Name.Contains("GroupHeader") && aRowAttribute.Name.Contains("Format"))
                            {
                                // The position is the character eight places from the end, just
                                // before _Format. GroupHeader_2_Format has 20 characters and index
                                // 12 holds 2, so with a group header offset of 0 the style lands
                                // on row 2, the same cell that GroupHeader_2 fills.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 8, 1));
                                if (!String.IsNullOrEmpty(aRowAttribute.Value))
                                {
                                    XmlDocument xTempFont = new XmlDocument();
                                    // The fragment is parsed and mapped exactly as in the title
                                    // block; only the target row differs.
                                    xTempFont.LoadXml(aRowAttribute.Value);
                                    String aFontStyle = "Regular";
                                    String aFontWeight = "Regular";
                                    String aTextDecoration = "Regular";
                                    String aFontFamily = "Arial";
                                    Single aFontSize = 8;
                                    foreach (XmlNode aFontSetting in xTempFont.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                        aReportDataGridViewTextBox.convertXmlToProperty(aFontSetting);
                                        // GroupHeader_2_Format reads its text from GroupHeader_2,
                                        // so that value attribute must exist on the same Row.
                                        aReportDataGridViewTextBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(aRowNode.Attributes[aRowAttribute.Name.Replace("_Format", "")].Value);
                                        // RowIndex uses the same sum of position and offset as the
                                        // cell index just below, so the text box records the row
                                        // it styles.
                                        aReportDataGridViewTextBox.RowIndex = aTempRowCount + aTempGroupFooterRowCount;
                                        aReportDataGridViewTextBox.ColumnIndex = aRowCount;
                                        dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Tag = aReportDataGridViewTextBox;
                                        foreach (XmlAttribute aFontAttribute in aFontSetting.Attributes)
                                        {
                                            if (aFontAttribute.Name == "TextAlign")
                                            {
                                                if (aFontAttribute.Value == "Left")
                                                    dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                else if (aFontAttribute.Value == "Center")
                                                    dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                else if (aFontAttribute.Value == "Right")
                                                    dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                else
                                                    dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                            }
                                            else if (aFontAttribute.Name == "FontStyle")
                                            {
                                                aFontStyle = "Regular";
                                                if (aFontAttribute.Value != "Default" && aFontAttribute.Value != "Normal")
                                                    aFontStyle = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontWeight")
                                            {
                                                aFontWeight = "Regular";
                                                if (aFontAttribute.Value.ToString() == "SemiBold" || aFontAttribute.Value.ToString() == "ExtraBold")
                                                    aFontWeight = "Bold";
                                                else if (
                                                    aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Thin" &&
                                                    aFontAttribute.Value.ToString() != "ExtraLight" &&
                                                    aFontAttribute.Value.ToString() != "Light" &&
                                                    aFontAttribute.Value.ToString() != "Medium" &&
                                                    aFontAttribute.Value.ToString() != "Heavy")
                                                    aFontWeight = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "TextDecoration")
                                            {
                                                aTextDecoration = "Regular";
                                                if (aFontAttribute.Value.ToString() == "LineThrough")
                                                    aTextDecoration = "Strikeout";
                                                else if (aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Overline" &&
                                                    aFontAttribute.Value.ToString() != "None")
                                                    aTextDecoration = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontFamily")
                                                aFontFamily = aFontAttribute.Value.ToString();
                                            else if (aFontAttribute.Name == "FontSize")
                                                aFontSize = (Single)Convert.ToDouble(aFontAttribute.Value.Replace("pt", ""));
                                            else if (aFontAttribute.Name == "Color")
                                                dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.ForeColor = ColorTranslator.FromHtml(aFontAttribute.Value);
                                        }
                                    }

                                    // The Font is built with the same pixel size and OR'ed style
                                    // as the title, and set on the group header row.
                                    dgvView[aRowCount, aTempRowCount + aTempGroupFooterRowCount].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (aRowAttribute.Name.Contains("Format") && aRowAttribute.Name.Contains("Cell"))
                            {
                                // Cell_3_Format has 13 characters, and index 5 holds 3. With the
                                // detail offset of 2, the style lands on row 5, the last of the
                                // three detail rows in the worked layout.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 8, 1));
                                if (!String.IsNullOrEmpty(aRowAttribute.Value))
                                {
                                    XmlDocument xTempFont = new XmlDocument();
                                    xTempFont.LoadXml(aRowAttribute.Value);
                                    String aFontStyle = "Regular";
                                    String aFontWeight = "Regular";
                                    String aTextDecoration = "Regular";
                                    String aFontFamily = "Arial";
                                    Single aFontSize = 8;
                                    foreach (XmlNode aFontSetting in xTempFont.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                        // The text box is filled from the node first, so the Text
                                        // and position set next replace whatever the node supplied
                                        // for them.
                                        aReportDataGridViewTextBox.convertXmlToProperty(aFontSetting);
                                        aReportDataGridViewTextBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(aRowNode.Attributes[aRowAttribute.Name.Replace("_Format", "")].Value);
                                        // The detail offset is the same one the Cell value branch
                                        // uses, so the text box and the displayed value point to
                                        // one cell.
                                        aReportDataGridViewTextBox.RowIndex = aTempRowCount + aTempDetailRowCount;
                                        aReportDataGridViewTextBox.ColumnIndex = aRowCount;
                                        dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Tag = aReportDataGridViewTextBox;
                                        foreach (XmlAttribute aFontAttribute in aFontSetting.Attributes)
                                        {
                                            if (aFontAttribute.Name == "TextAlign")
                                            {
                                                if (aFontAttribute.Value == "Left")
                                                    dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                else if (aFontAttribute.Value == "Center")
                                                    dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                else if (aFontAttribute.Value == "Right")
                                                    dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                else
                                                    dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                            }
                                            else if (aFontAttribute.Name == "FontStyle")
                                            {
                                                aFontStyle = "Regular";
                                                if (aFontAttribute.Value != "Default" && aFontAttribute.Value != "Normal")
                                                    aFontStyle = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontWeight")
                                            {
                                                aFontWeight = "Regular";
                                                if (aFontAttribute.Value.ToString() == "SemiBold" || aFontAttribute.Value.ToString() == "ExtraBold")
                                                    aFontWeight = "Bold";
                                                else if (
                                                    aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Thin" &&
                                                    aFontAttribute.Value.ToString() != "ExtraLight" &&
                                                    aFontAttribute.Value.ToString() != "Light" &&
                                                    aFontAttribute.Value.ToString() != "Medium" &&
                                                    aFontAttribute.Value.ToString() != "Heavy")
                                                    aFontWeight = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "TextDecoration")
                                            {
                                                aTextDecoration = "Regular";
                                                if (aFontAttribute.Value.ToString() == "LineThrough")
                                                    aTextDecoration = "Strikeout";
                                                else if (aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Overline" &&
                                                    aFontAttribute.Value.ToString() != "None")
                                                    aTextDecoration = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontFamily")
                                                aFontFamily = aFontAttribute.Value.ToString();
                                            else if (aFontAttribute.Name == "FontSize")
                                                aFontSize = (Single)Convert.ToDouble(aFontAttribute.Value.Replace("pt", ""));
                                            else if (aFontAttribute.Name == "Color")
                                                dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.ForeColor = ColorTranslator.FromHtml(aFontAttribute.Value);
                                        }
                                    }

                                    // The detail cell's Font follows the same mapping, including
                                    // the pixel unit and the Arial and 8 defaults.
                                    dgvView[aRowCount, aTempRowCount + aTempDetailRowCount].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (aRowAttribute.Name.Contains("GroupFooter") && aRowAttribute.Name.Contains("Format"))
                            {
                                // GroupFooter_2_Format holds 2 at index 12, so with the footer
                                // offset of 5 the style lands on row 7, the cell that
                                // GroupFooter_2 fills.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 8, 1));
                                if (!String.IsNullOrEmpty(aRowAttribute.Value))
                                {
                                    XmlDocument xTempFont = new XmlDocument();
                                    xTempFont.LoadXml(aRowAttribute.Value);
                                    String aFontStyle = "Regular";
                                    String aFontWeight = "Regular";
                                    String aTextDecoration = "Regular";
                                    String aFontFamily = "Arial";
                                    Single aFontSize = 8;
                                    foreach (XmlNode aFontSetting in xTempFont.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                        aReportDataGridViewTextBox.convertXmlToProperty(aFontSetting);
                                        aReportDataGridViewTextBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(aRowNode.Attributes[aRowAttribute.Name.Replace("_Format", "")].Value);
                                        // The footer offset is shared with the GroupFooter value
                                        // branch, so the text box and the value sit in the same
                                        // cell.
                                        aReportDataGridViewTextBox.RowIndex = aTempRowCount + aTempSpaceRowCount;
                                        aReportDataGridViewTextBox.ColumnIndex = aRowCount;
                                        dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Tag = aReportDataGridViewTextBox;
                                        foreach (XmlAttribute aFontAttribute in aFontSetting.Attributes)
                                        {
                                            if (aFontAttribute.Name == "TextAlign")
                                            {
                                                if (aFontAttribute.Value == "Left")
                                                    dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                else if (aFontAttribute.Value == "Center")
                                                    dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                else if (aFontAttribute.Value == "Right")
                                                    dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                else
                                                    dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                            }
                                            else if (aFontAttribute.Name == "FontStyle")
                                            {
                                                aFontStyle = "Regular";
                                                if (aFontAttribute.Value != "Default" && aFontAttribute.Value != "Normal")
                                                    aFontStyle = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontWeight")
                                            {
                                                aFontWeight = "Regular";
                                                if (aFontAttribute.Value.ToString() == "SemiBold" || aFontAttribute.Value.ToString() == "ExtraBold")
                                                    aFontWeight = "Bold";
                                                else if (
                                                    aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Thin" &&
                                                    aFontAttribute.Value.ToString() != "ExtraLight" &&
                                                    aFontAttribute.Value.ToString() != "Light" &&
                                                    aFontAttribute.Value.ToString() != "Medium" &&
                                                    aFontAttribute.Value.ToString() != "Heavy")
                                                    aFontWeight = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "TextDecoration")
                                            {
                                                aTextDecoration = "Regular";
                                                if (aFontAttribute.Value.ToString() == "LineThrough")
                                                    aTextDecoration = "Strikeout";
                                                else if (aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Overline" &&
                                                    aFontAttribute.Value.ToString() != "None")
                                                    aTextDecoration = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontFamily")
                                                aFontFamily = aFontAttribute.Value.ToString();
                                            else if (aFontAttribute.Name == "FontSize")
                                                aFontSize = (Single)Convert.ToDouble(aFontAttribute.Value.Replace("pt", ""));
                                            else if (aFontAttribute.Name == "Color")
                                                dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.ForeColor = ColorTranslator.FromHtml(aFontAttribute.Value);
                                        }
                                    }

                                    // The footer cell's Font follows the same mapping, including
                                    // the pixel unit and the Arial and 8 defaults.
                                    dgvView[aRowCount, aTempRowCount + aTempSpaceRowCount].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (aRowAttribute.Name.Contains("Format") && aRowAttribute.Name.Contains("Sum"))
                            {
                                // Sum_1_Format has 12 characters, and index 4 holds 1. With the
                                // sum offset of 7 the style lands on row 8, the cell that Sum_1
                                // fills and tags Footer.
                                aTempRowCount = Convert.ToInt32(aRowAttribute.Name.Substring(aRowAttribute.Name.Length - 8, 1));
                                if (!String.IsNullOrEmpty(aRowAttribute.Value))
                                {
                                    XmlDocument xTempFont = new XmlDocument();
                                    xTempFont.LoadXml(aRowAttribute.Value);
                                    String aFontStyle = "Regular";
                                    String aFontWeight = "Regular";
                                    String aTextDecoration = "Regular";
                                    String aFontFamily = "Arial";
                                    Single aFontSize = 8;
                                    foreach (XmlNode aFontSetting in xTempFont.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                        aReportDataGridViewTextBox.convertXmlToProperty(aFontSetting);
                                        aReportDataGridViewTextBox.Text = ConvertEditorValue.ConvertDetailsNameToValue(aRowNode.Attributes[aRowAttribute.Name.Replace("_Format", "")].Value);
                                        // The sum offset is shared with the Sum value branch, so
                                        // the text box records the same row the value was written
                                        // to.
                                        aReportDataGridViewTextBox.RowIndex = aTempRowCount + aTempBodyRowCount;
                                        aReportDataGridViewTextBox.ColumnIndex = aRowCount;
                                        dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Tag = aReportDataGridViewTextBox;
                                        foreach (XmlAttribute aFontAttribute in aFontSetting.Attributes)
                                        {
                                            if (aFontAttribute.Name == "TextAlign")
                                            {
                                                if (aFontAttribute.Value == "Left")
                                                    dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                else if (aFontAttribute.Value == "Center")
                                                    dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                else if (aFontAttribute.Value == "Right")
                                                    dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                else
                                                    dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                            }
                                            else if (aFontAttribute.Name == "FontStyle")
                                            {
                                                aFontStyle = "Regular";
                                                if (aFontAttribute.Value != "Default" && aFontAttribute.Value != "Normal")
                                                    aFontStyle = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontWeight")
                                            {
                                                aFontWeight = "Regular";
                                                if (aFontAttribute.Value.ToString() == "SemiBold" || aFontAttribute.Value.ToString() == "ExtraBold")
                                                    aFontWeight = "Bold";
                                                else if (
                                                    aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Thin" &&
                                                    aFontAttribute.Value.ToString() != "ExtraLight" &&
                                                    aFontAttribute.Value.ToString() != "Light" &&
                                                    aFontAttribute.Value.ToString() != "Medium" &&
                                                    aFontAttribute.Value.ToString() != "Heavy")
                                                    aFontWeight = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "TextDecoration")
                                            {
                                                aTextDecoration = "Regular";
                                                if (aFontAttribute.Value.ToString() == "LineThrough")
                                                    aTextDecoration = "Strikeout";
                                                else if (aFontAttribute.Value.ToString() != "Default" &&
                                                    aFontAttribute.Value.ToString() != "Normal" &&
                                                    aFontAttribute.Value.ToString() != "Overline" &&
                                                    aFontAttribute.Value.ToString() != "None")
                                                    aTextDecoration = aFontAttribute.Value.ToString();
                                            }
                                            else if (aFontAttribute.Name == "FontFamily")
                                                aFontFamily = aFontAttribute.Value.ToString();
                                            else if (aFontAttribute.Name == "FontSize")
                                                aFontSize = (Single)Convert.ToDouble(aFontAttribute.Value.Replace("pt", ""));
                                            else if (aFontAttribute.Name == "Color")
                                                dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.ForeColor = ColorTranslator.FromHtml(aFontAttribute.Value);
                                        }
                                    }

                                    // The sum cell's Font is built the same way and set last,
                                    // after every setting node has been read.
                                    dgvView[aRowCount, aTempRowCount + aTempBodyRowCount].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (aRowAttribute.Name == "Width")
                            {
                                // Width is read as centimetres and converted through mUnit from Cm
                                // to Px. That pixel value is then converted from Px to In and
                                // rounded, and the result becomes this column's width. Math.Round
                                // on a decimal sends ties to the even number, so 2.5 gives 2.
                                decimal aDataGridViewWidth = mUnit.UnitConvertTo(Convert.ToDecimal(aRowAttribute.Value), UnitTypes.Cm, UnitTypes.Px).Value;
                                dgvView.Columns[aRowCount].Width = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(aDataGridViewWidth, UnitTypes.Px, UnitTypes.In).Value));
                            }
                        }
                        // This header block sits inside the loop over Row elements, so it runs
                        // once per column. The template is rewritten and searched again on each
                        // pass, and the settings of the last pass are what remain on the matched
                        // cells.
                        XmlDocument jNewDocument = JALRABEXReportTemplateWriter.replaceTemplate(aHeaderXmlString);
                        // Only Textbox controls found in the rewritten template's InnerXml are
                        // candidates for matching.
                        XmlNodeList nodelist = getControlNodeList(jNewDocument.InnerXml, "Textbox");
                        foreach (XmlNode aHeaderNode in nodelist)
                        {
                            // Only text boxes whose Name contains SystemName or txt_Title are
                            // matched, and every other header text box is ignored. Each Textbox
                            // node needs a Name attribute, because the indexer returns null
                            // without one.
                            if (aHeaderNode.Attributes["Name"].Value.Contains("SystemName") || aHeaderNode.Attributes["Name"].Value.Contains("txt_Title"))
                            {

                                // These variables are declared per matched node, so each one
                                // starts from Arial, 8 and Regular.
                                String aFontStyle = "Regular";
                                String aFontWeight = "Regular";
                                String aTextDecoration = "Regular";
                                String aFontFamily = "Arial";
                                Single aFontSize = 8;
                                ReportDataGridViewTextBox aReportDataGridViewTextBox = new ReportDataGridViewTextBox();
                                aReportDataGridViewTextBox.convertXmlToProperty(aHeaderNode);
                                // The text box's Text is looked up among the grid's cell values.
                                // Key is the row and Value is the column, which is why the indexer
                                // below is written [Value, Key].
                                KeyValuePair<Int32, Int32> aIndex = GetCellIndex(dgvView, aReportDataGridViewTextBox.Text);
                                aReportDataGridViewTextBox.ColumnIndex = aIndex.Value;
                                aReportDataGridViewTextBox.RowIndex = aIndex.Key;
                                // The text box is placed in the matched cell's Tag, replacing any
                                // text box that a format attribute left on that cell.
                                dgvView.Rows[aIndex.Key].Cells[aIndex.Value].Tag= aReportDataGridViewTextBox;

                                // Alignment follows the text box's TextAlign, with the same
                                // TopLeft fallback as the body formats.
                                if (aReportDataGridViewTextBox.TextAlign == "Left")
                                    dgvView[aIndex.Value, aIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                else if (aReportDataGridViewTextBox.TextAlign == "Center")
                                    dgvView[aIndex.Value, aIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                else if (aReportDataGridViewTextBox.TextAlign == "Right")
                                    dgvView[aIndex.Value, aIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                else
                                    dgvView[aIndex.Value, aIndex.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;

                                // The font parts come from the text box's Font object rather than
                                // from attributes, but follow the same mapping. Default or Normal
                                // style stays Regular. SemiBold and ExtraBold weights become Bold,
                                // while Default, Normal, Thin, ExtraLight, Light, Medium and Heavy
                                // stay Regular. LineThrough becomes Strikeout, and Default,
                                // Normal, Overline and None stay Regular.
                                if (aReportDataGridViewTextBox.Font.FontStyle.ToString() != "Default" && aReportDataGridViewTextBox.Font.FontStyle.ToString() != "Normal")
                                    aFontStyle = aReportDataGridViewTextBox.Font.FontStyle.ToString();

                                if (aReportDataGridViewTextBox.Font.FontWeight.ToString() == "SemiBold" || aReportDataGridViewTextBox.Font.FontWeight.ToString() == "ExtraBold")
                                    aFontWeight = "Bold";
                                else if (
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Default" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Normal" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Thin" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "ExtraLight" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Light" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Medium" &&
                                    aReportDataGridViewTextBox.Font.FontWeight.ToString() != "Heavy")
                                    aFontWeight = aReportDataGridViewTextBox.Font.FontWeight.ToString();

                                if (aReportDataGridViewTextBox.Font.TextDecoration.ToString() == "LineThrough")
                                    aTextDecoration = "Strikeout";
                                else if (aReportDataGridViewTextBox.Font.TextDecoration.ToString() != "Default" &&
                                    aReportDataGridViewTextBox.Font.TextDecoration.ToString() != "Normal" &&
                                    aReportDataGridViewTextBox.Font.TextDecoration.ToString() != "Overline" &&
                                    aReportDataGridViewTextBox.Font.TextDecoration.ToString() != "None")
                                    aTextDecoration = aReportDataGridViewTextBox.Font.TextDecoration.ToString();

                                // The family and size are taken as given, so the Arial and 8
                                // defaults are replaced. The size is again applied in pixels.
                                aFontFamily = aReportDataGridViewTextBox.Font.FontFamily;
                                aFontSize = (Single)(Single)aReportDataGridViewTextBox.Font.FontSize;
                                dgvView[aIndex.Value, aIndex.Key].Style.Font = new Font(aFontFamily, aFontSize, (FontStyle)Enum.Parse(typeof(FontStyle), aFontWeight, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aFontStyle, true) | (FontStyle)Enum.Parse(typeof(FontStyle), aTextDecoration, true), GraphicsUnit.Pixel);
                                // The matched row's height comes from the text box height,
                                // converted through mUnit from Px to In and rounded. A header text
                                // box therefore resizes its whole grid row, not just its cell.
                                dgvView.Rows[aIndex.Key].Height = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(aReportDataGridViewTextBox.Size.Height, UnitTypes.Px, UnitTypes.In).Value));
                            }
                        }

                        // The column counter moves only for Row elements, so other children
                        // between the Rows do not shift columns.
                        aRowCount++;
                    }
                }
            }
            
            // The steps from here run for both the filled layout and the blank layout.
            CreateContextMenuForDataGrid();
            // The property grid shows whatever object dgvView.Tag holds, and the change handler is
            // then called directly with a null sender and null event args, so it must not depend
            // on either.
            propGrid.SelectedObject = dgvView.Tag;
            propGrid.Refresh();
            propGrid_PropertyValueChanged(null, null);

            // The tree list and the grid size are worked out only after all values, row heights
            // and column widths above are set.
            ShowGroupTreeList();
            ChangeDataGridViewHeightWidth();

            decimal aTotal = new decimal();
            // A new list replaces the old one on every call, so no edges from a previous layout
            // remain. Each entry is a running sum of row-0 text box widths in column order. Widths
            // of 2, 3 and 1.5 give 2, 5 and 6.5.
            GlobalEditorValue.GNearByList=new List<decimal>();
            foreach (DataGridViewColumn dc in dgvView.Columns)
            {
                if (dgvView.Rows.Count > 0)
                {
                    // A column's row-0 cell may hold a ReportDataGridViewTextBox at this
                    // point. It is set only from a non-empty title format or from a matched header
                    // text box. A cell without one adds no edge.
                    ReportDataGridViewTextBox aReportDataGridViewTextBox = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[dc.Index].Tag;
                    if (aReportDataGridViewTextBox != null)
                    {
                        // The total is added only for columns that hold a text box, so a column
                        // without one adds no width to the later entries either.
                        aTotal += aReportDataGridViewTextBox.Size.Width;
                        GlobalEditorValue.GNearByList.Add(aTotal);
                    }
                }
            }
            this.mIsMouseMoveDataGridSize = true;

        }

        /// <summary>
        /// The scan goes row by row, with columns in index order inside each row, and returns the
        /// first cell whose value text equals aValue exactly, case included, as the pair (row,
        /// column). If nothing matches, the default pair (0, 0) is returned, which a caller cannot
        /// tell apart from a real match in the top-left cell.
        /// </summary>
        private KeyValuePair<Int32,Int32> GetCellIndex(DataGridView aDgvView, String aValue)
        {
            KeyValuePair<Int32, Int32> aIndex=new KeyValuePair<int, int>();
            foreach (DataGridViewRow dr in aDgvView.Rows)
            {
                foreach (DataGridViewColumn dc in aDgvView.Columns)
                {
                    if (aDgvView.Rows[dr.Index].Cells[dc.Index].Value.ToString() == aValue)
                    {
                        aIndex=new KeyValuePair<int, int>(dr.Index,dc.Index);
                        return aIndex;
                    }
                }
            }
            return aIndex;
        }

        /// <summary>
        /// Overrides the JALRABEXFormBase member with a body that takes no action for this form.
        /// </summary>
        public override void fillCombobox(String sType)
        {

        }

    }
}
