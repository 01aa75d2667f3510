/*
 * Rebuilds the body grid of a document editor form from the XML metadata of a predefined body, and
 * re-applies report font and alignment settings to selected text boxes. CreateBody clears
 * mDataTable and dgvView, adds one column per Row node and enough rows for header, detail and
 * total lines, then writes each Row node's Title, Cell and Sum attributes into the grid at
 * computed row offsets. Each cell it visits ends up with a ReportDataGridViewTextBox in its Tag,
 * styled from format XML, page-header text boxes or defaults. Column widths and row heights are
 * then derived from those controls, the last row is stretched to fill the grid, and the grid's
 * resize helpers run last.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using JALRABEX.Utility;
using System.Windows.Forms;
using System.Drawing;
using JALRABEX.BusinessLayer;
using System.Linq;
using System.Xml.XPath;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// Does nothing for an empty name or "__CUSTOM__"; any other name is loaded and replaces
        /// the whole grid layout. The steps depend on their order: rows and columns are created
        /// first, the HeaderNum and FooterNum offsets are counted before any cell is written, and
        /// control sizes are set before row heights are measured from them.
        /// </summary>
        void CreateBody(string aBodyName)
        {
            if (aBodyName == "" || aBodyName == "__CUSTOM__")
            {
            }
            else
            {
                mIsMouseMoveDataGridSize = false;
                // The returned string must be well-formed XML or LoadXml throws. The code reads
                // doc.ChildNodes[0] as the root element, so its children are the Row and Rows
                // nodes walked below.
                string sXml = JALRABEXReportTemplateWriter.createMetaFromXmlPredefineBody(aBodyName);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sXml);

                // Rows and columns are both removed so that the new layout starts empty; leftovers
                // from an earlier body would shift every row and column index used below.
                mDataTable.Rows.Clear();
                mDataTable.Columns.Clear();

                dgvView.Columns.Clear();

                // A root without children marks the layout as having no body, both on the form and
                // on mPaperSize, and the attribute-counting pass below is skipped through
                // isNoBody.
                if (doc.ChildNodes[0].ChildNodes.Count == 0)
                {
                    isNoBody = true;
                    mPaperSize.IsNoBody = true;
                    // Six empty rows are added before the single column; a DataTable accepts rows
                    // with no columns, and those rows get an empty value when the column is added.
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    mDataTable.Columns.Add();
                }
                else
                {
                    isNoBody = false;
                    // This first row becomes the header row that Title values are written into at
                    // index 0.
                    mDataTable.Rows.Add(mDataTable.NewRow());
                    foreach (XmlNode xn in doc.ChildNodes[0].ChildNodes)
                    {
                        // Each Row node becomes one data-table column, so column order follows the
                        // order of Row nodes in the XML.
                        if (xn.Name == "Row")
                            mDataTable.Columns.Add();
                        else if (xn.Name == "Rows")
                        {
                            decimal decHeight = 0;
                            // The Rows node's content is rewrapped and handed to LoadControl to
                            // place controls on pnlSOAHeader; the height it returns through
                            // decHeight is not used here.
                            LoadControl("<Rows>" + xn.InnerXml + "</Rows>", pnlSOAHeader, ref decHeight, 0, false);
                            XmlElement el = (XmlElement)xn;
                            var xnlAgeing = el.GetElementsByTagName("Ageing");
                            // Only the first Ageing element anywhere under this Rows node is used;
                            // indexing an empty node list yields null, so a missing Ageing element
                            // skips the whole block.
                            var xnAgeing = xnlAgeing[0];
                            if (xnAgeing != null)
                            {
                                int separateday = 0; int totalrangin = 0; bool iszero = true;
                                // SeparateDayBy and TotalRangeIn must be present, since .Value is
                                // read on the indexer result; text that is not an integer leaves
                                // the value at 0 instead of throwing.
                                int.TryParse(xnAgeing.Attributes["SeparateDayBy"].Value, out separateday);
                                int.TryParse(xnAgeing.Attributes["TotalRangeIn"].Value, out totalrangin);
                                // ShowZero is optional: when GetAttributes gives an empty string,
                                // iszero stays true; otherwise its text is converted to a bool.
                                if (JALRABEXXml.GetAttributes(xnAgeing, "ShowZero") != "")
                                { iszero = JALRABEXConvert.ToBoolean(JALRABEXXml.GetAttributes(xnAgeing, "ShowZero")); }

                                // TotalRangeIn goes through int and back to text, so "05" arrives
                                // as "5" and "abc" as "0". The AgeingFormat attribute is required.
                                AgeingFormatClass oClassAgeing = new AgeingFormatClass(xnAgeing.Attributes["AgeingFormat"].Value, separateday, totalrangin.ToString(), iszero);
                                // The ageing settings are kept in the footer panel's Tag; a later
                                // Rows node with its own Ageing element overwrites an earlier one.
                                splSOAFooter.Panel1.Tag = oClassAgeing;
                            }
                        }
                    }

                    // The number of rows comes from the attribute count of the first child node:
                    // one row per attribute beyond three, plus the header row above and one more
                    // row after. For example, a first Row node with 7 attributes gives 1 + 4 + 1 =
                    // 6 rows.
                    for (int i = 0; i < doc.ChildNodes[0].ChildNodes[0].Attributes.Count - 3; i++)
                    {
                        mDataTable.Rows.Add(mDataTable.NewRow());
                    }

                    mDataTable.Rows.Add(mDataTable.NewRow());
                }

                // Widths start at 0, so a column stays collapsed unless its Row node carries a
                // Width attribute handled below. The loop casts every grid column to
                // DataGridViewTextBoxColumn, so any other column type throws InvalidCastException.
                foreach (DataGridViewTextBoxColumn dgvCol in dgvView.Columns)
                {
                    dgvCol.Width = 0;
                }

                // iColumn advances once per Row node, matching the column that node created; iRow
                // is reused by every branch below as the row index parsed from the attribute name.
                int iColumn = 0;
                int iRow = 0;
                int iTitle = 0;
                int iCell = 0;
                int iSum = 0;

                // HeaderNum and FooterNum are row offsets, not counts. Both start at -1. Each
                // Title raises both, and each plain Cell attribute raises only HeaderNum. With one
                // Title, FooterNum ends at 0 and HeaderNum at the number of Cell attributes, so
                // detail rows start at row 1 and total rows start right below the last detail row.
                // Only the first child node is counted, so every Row node must carry the same
                // Title, Cell and Sum attribute names. A body without children counts nothing.
                int HeaderNum = -1; int FooterNum = -1;
                //Count Title, Cell, Sum
                if (!isNoBody)
                    foreach (XmlAttribute xa in doc.ChildNodes[0].ChildNodes[0].Attributes)
                    {
                        if (xa.Name == "Title")
                        {
                            iTitle += 1;
                            FooterNum += 1;
                            HeaderNum += 1;
                        }
                        else if (xa.Name != "Width" && xa.Name != "Pixel" && !xa.Name.Contains("Format") && xa.Name.Contains("Cell"))
                        {
                            iCell += 1;
                            HeaderNum += 1;
                        }
                        else if (xa.Name != "Width" && xa.Name != "Pixel" && !xa.Name.Contains("Format") && xa.Name.Contains("Sum"))
                        {
                            iSum += 1;
                        }
                    }

                // Second walk over the same nodes, now writing values and styles; Rows nodes are
                // passed over here because their controls were already placed on the header panel.
                foreach (XmlNode xn in doc.ChildNodes[0].ChildNodes)
                {
                    if (xn.Name == "Row")//which mean - Columns
                    {
                        // Branch order matters: Width, Pixel and names containing "Format" are
                        // excluded from the Cell and Sum value tests, so "Cell1_Format" falls
                        // through to the format branches instead of being written as a value.
                        foreach (XmlAttribute xa in xn.Attributes)
                        {
                            if (xa.Name == "Title")
                            {
                                // Titles always go to row 0, and that row is tagged "Header" for
                                // the border rule applied near the end.
                                dgvView.Rows[0].Cells[iColumn].Value = xa.Value;//should be won't duplicated
                                dgvView.Rows[0].Tag = "Header";
                            }
                            else if (xa.Name != "Width" && xa.Name != "Pixel" && !xa.Name.Contains("Format") && xa.Name.Contains("Cell"))
                            {
                                // The row number is the last character of the name, so "Cell2"
                                // gives 2; a two-digit suffix such as "Cell12" also reads as 2,
                                // and a non-digit makes ToInt32 throw. With one Title, FooterNum
                                // is 0 and Cell2 lands on row 2.
                                iRow = Convert.ToInt32(xa.Name.Substring(xa.Name.Length - 1));

                                // This is a substring test on the list text, so an empty sType
                                // also counts as listed and a null sType throws. Only types
                                // outside the list have their value passed through
                                // ReplaceDetailsValue first.
                                if (!"IV,OI,DN,QO,DO,PI".Contains(sType))
                                {
                                    /// for replace value
                                    string sValue = JALRABEXReportTemplateWriter.ReplaceDetailsValue(xa.Value);
                                    dgvView.Rows[iRow + FooterNum].Cells[iColumn].Value = ConvertEditorValue.ConvertDetailsNameToValue(sValue);
                                }
                                else
                                {
                                    dgvView.Rows[iRow + FooterNum].Cells[iColumn].Value = ConvertEditorValue.ConvertDetailsNameToValue(xa.Value);
                                }
                                // Rows holding Cell values are tagged "Details" and locked against
                                // user resizing; Sum rows are tagged "Footer" and are not locked
                                // here.
                                dgvView.Rows[iRow + FooterNum].Tag = "Details";
                                dgvView.Rows[iRow + FooterNum].Resizable = DataGridViewTriState.False;

                            }
                            else if (xa.Name != "Width" && xa.Name != "Pixel" && !xa.Name.Contains("Format") && xa.Name.Contains("Sum"))
                            {
                                // Sum rows use HeaderNum as their offset, which places them after
                                // the last detail row. Example: one Title and two Cell attributes
                                // give HeaderNum 2, so Sum1 lands on row 3.
                                iRow = Convert.ToInt32(xa.Name.Substring(xa.Name.Length - 1));

                                if (!"IV,OI,DN,QO,DO,PI".Contains(sType))
                                {
                                    /// for replace value
                                    string sValue = JALRABEXReportTemplateWriter.ReplaceDetailsValue(xa.Value);
                                    dgvView.Rows[iRow + HeaderNum].Cells[iColumn].Value = ConvertEditorValue.ConvertDetailsNameToValue(sValue);
                                }
                                else
                                {
                                    dgvView.Rows[iRow + HeaderNum].Cells[iColumn].Value = ConvertEditorValue.ConvertDetailsNameToValue(xa.Value);
                                }
                                dgvView.Rows[iRow + HeaderNum].Tag = "Footer";
                            }

                            else if (xa.Name.Contains("Format") && xa.Name.Contains("Title"))
                            {
                                // Title formats always belong to row 0. An empty format value
                                // leaves the cell without a Tag, and the cell gets a default
                                // control near the end.
                                iRow = 0;
                                if (!string.IsNullOrEmpty(xa.Value))
                                {
                                    // The attribute value is itself an XML fragment; LoadXml needs
                                    // a single root element, and each child node of the parsed
                                    // document becomes a control.
                                    XmlDocument docFormat = new XmlDocument();
                                    docFormat.LoadXml(xa.Value);

                                    // These font variables live outside the node loop, so when a
                                    // fragment yields several nodes their settings accumulate, and
                                    // the last control written wins the cell Tag.
                                    string sFonyStyle = "Regular"; string sFontWeight = "Regular"; string sTextDecoration = "Regular";
                                    string sFont = "Arial"; float iSize = 8;
                                    foreach (XmlNode xn2 in docFormat.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                                        aControl.convertXmlToProperty(xn2);
                                        // The base attribute is found by removing "_Format" from
                                        // the name, e.g. "Title_Format" reads "Title"; if that
                                        // attribute is missing, the lookup yields null and .Value
                                        // throws.
                                        aControl.Text = ConvertEditorValue.ConvertDetailsNameToValue(xn.Attributes[xa.Name.Replace("_Format", "")].Value);
                                        aControl.RowIndex = iRow;
                                        aControl.ColumnIndex = iColumn;

                                        // The grid indexer takes the column first, then the row,
                                        // the reverse of Rows[row].Cells[column] used above.
                                        dgvView[iColumn, iRow].Tag = aControl;


                                        foreach (XmlAttribute xa2 in xn2.Attributes)
                                        {
                                            // Any TextAlign other than Left, Center or Right falls
                                            // back to TopLeft; every alignment chosen here is
                                            // top-anchored.
                                            if (xa2.Name == "TextAlign")
                                            {
                                                if (xa2.Value == "Left")
                                                {
                                                    dgvView[iColumn, iRow].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (xa2.Value == "Center")
                                                {
                                                    dgvView[iColumn, iRow].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                }
                                                else if (xa2.Value == "Right")
                                                {
                                                    dgvView[iColumn, iRow].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                }
                                                else
                                                {
                                                    dgvView[iColumn, iRow].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                            }
                                            else if (xa2.Name == "FontStyle")
                                            {
                                                // Default and Normal mean Regular; any other
                                                // FontStyle text, such as "Italic", is passed on and
                                                // must name a FontStyle member for the Enum.Parse
                                                // below.
                                                sFonyStyle = "Regular";
                                                if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal")
                                                {
                                                    sFonyStyle = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontWeight")
                                            {
                                                // FontStyle only has Bold for weight: SemiBold and
                                                // ExtraBold become Bold; Thin, ExtraLight, Light,
                                                // Medium, Heavy, Default and Normal become Regular;
                                                // any other text, such as "Bold", passes through
                                                // unchanged.
                                                sFontWeight = "Regular";
                                                if (xa2.Value.ToString() == "SemiBold" || xa2.Value.ToString() == "ExtraBold")
                                                {
                                                    sFontWeight = "Bold";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal"
                                                    && xa2.Value.ToString() != "Thin" && xa2.Value.ToString() != "ExtraLight" && xa2.Value.ToString() != "Light"
                                                    && xa2.Value.ToString() != "Medium" && xa2.Value.ToString() != "Heavy")
                                                {
                                                    sFontWeight = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "TextDecoration")
                                            {
                                                // LineThrough becomes Strikeout; Overline, None,
                                                // Default and Normal become Regular, since FontStyle
                                                // has no overline; other text such as "Underline"
                                                // passes through.
                                                sTextDecoration = "Regular";
                                                if (xa2.Value.ToString() == "LineThrough")
                                                {
                                                    sTextDecoration = "Strikeout";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal" && xa2.Value.ToString() != "Overline"
                                                    && xa2.Value.ToString() != "None")
                                                {
                                                    sTextDecoration = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontFamily")
                                            {
                                                sFont = xa2.Value.ToString();
                                            }
                                            else if (xa2.Name == "FontSize")
                                            {
                                                // A trailing "pt" is stripped and the rest parsed
                                                // with the current culture, so "10pt" gives 10; any
                                                // other unit suffix makes the parse throw.
                                                iSize = Convert.ToSingle(Convert.ToDouble(xa2.Value.Replace("pt", "")));
                                            }
                                        }
                                    }

                                    // Each token is parsed case-insensitively and the results
                                    // OR-ed; Regular is 0, so it adds nothing. Example: SemiBold,
                                    // Italic and LineThrough give Bold | Italic | Strikeout.
                                    // GraphicsUnit.Pixel makes the size pixels, not points, and an
                                    // unrecognised token throws ArgumentException.
                                    dgvView[iColumn, iRow].Style.Font = new Font(sFont, iSize, (FontStyle)System.Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sFonyStyle, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (xa.Name.Contains("Format") && xa.Name.Contains("Cell"))
                            {
                                // Format names end in "_Format", seven characters, so the digit
                                // sits eight from the end: "Cell1_Format" has length 12 and index
                                // 4 holds '1'. Only one digit is read.
                                iRow = Convert.ToInt32(xa.Name.Substring(xa.Name.Length - 8, 1));
                                if (!string.IsNullOrEmpty(xa.Value))
                                {
                                    XmlDocument docFormat = new XmlDocument();
                                    docFormat.LoadXml(xa.Value);

                                    string sFonyStyle = "Regular"; string sFontWeight = "Regular"; string sTextDecoration = "Regular";
                                    string sFont = "Arial"; float iSize = 8;
                                    foreach (XmlNode xn2 in docFormat.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                                        aControl.convertXmlToProperty(xn2);
                                        aControl.Text = ConvertEditorValue.ConvertDetailsNameToValue(xn.Attributes[xa.Name.Replace("_Format", "")].Value);
                                        // Cell formats use the same FooterNum offset as Cell
                                        // values, so the style and control land on the same row as
                                        // the text.
                                        aControl.RowIndex = iRow + FooterNum;
                                        aControl.ColumnIndex = iColumn;

                                        dgvView[iColumn, iRow + FooterNum].Tag = aControl;


                                        foreach (XmlAttribute xa2 in xn2.Attributes)
                                        {
                                            if (xa2.Name == "TextAlign")
                                            {
                                                if (xa2.Value == "Left")
                                                {
                                                    dgvView[iColumn, iRow + FooterNum].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (xa2.Value == "Center")
                                                {
                                                    dgvView[iColumn, iRow + FooterNum].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                }
                                                else if (xa2.Value == "Right")
                                                {
                                                    dgvView[iColumn, iRow + FooterNum].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                }
                                                else
                                                {
                                                    dgvView[iColumn, iRow + FooterNum].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                            }
                                            else if (xa2.Name == "FontStyle")
                                            {
                                                sFonyStyle = "Regular";
                                                if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal")
                                                {
                                                    sFonyStyle = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontWeight")
                                            {
                                                sFontWeight = "Regular";
                                                if (xa2.Value.ToString() == "SemiBold" || xa2.Value.ToString() == "ExtraBold")
                                                {
                                                    sFontWeight = "Bold";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal"
                                                    && xa2.Value.ToString() != "Thin" && xa2.Value.ToString() != "ExtraLight" && xa2.Value.ToString() != "Light"
                                                    && xa2.Value.ToString() != "Medium" && xa2.Value.ToString() != "Heavy")
                                                {
                                                    sFontWeight = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "TextDecoration")
                                            {
                                                sTextDecoration = "Regular";
                                                if (xa2.Value.ToString() == "LineThrough")
                                                {
                                                    sTextDecoration = "Strikeout";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal" && xa2.Value.ToString() != "Overline"
                                                    && xa2.Value.ToString() != "None")
                                                {
                                                    sTextDecoration = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontFamily")
                                            {
                                                sFont = xa2.Value.ToString();
                                            }
                                            else if (xa2.Name == "FontSize")
                                            {
                                                iSize = Convert.ToSingle(Convert.ToDouble(xa2.Value.Replace("pt", "")));
                                            }
                                        }
                                    }

                                    dgvView[iColumn, iRow + FooterNum].Style.Font = new Font(sFont, iSize, (FontStyle)System.Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sFonyStyle, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (xa.Name.Contains("Format") && xa.Name.Contains("Sum"))
                            {
                                // Same digit position as for Cell formats, e.g. "Sum1_Format"
                                // yields 1.
                                iRow = Convert.ToInt32(xa.Name.Substring(xa.Name.Length - 8, 1));
                                if (!string.IsNullOrEmpty(xa.Value))
                                {
                                    XmlDocument docFormat = new XmlDocument();
                                    docFormat.LoadXml(xa.Value);

                                    string sFonyStyle = "Regular"; string sFontWeight = "Regular"; string sTextDecoration = "Regular";
                                    string sFont = "Arial"; float iSize = 8;
                                    foreach (XmlNode xn2 in docFormat.ChildNodes)
                                    {
                                        ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                                        aControl.convertXmlToProperty(xn2);
                                        aControl.Text = ConvertEditorValue.ConvertDetailsNameToValue(xn.Attributes[xa.Name.Replace("_Format", "")].Value);
                                        // Sum formats share the HeaderNum offset used for Sum
                                        // values, keeping style and text on one row.
                                        aControl.RowIndex = iRow + HeaderNum;
                                        aControl.ColumnIndex = iColumn;

                                        dgvView[iColumn, iRow + HeaderNum].Tag = aControl;


                                        foreach (XmlAttribute xa2 in xn2.Attributes)
                                        {
                                            if (xa2.Name == "TextAlign")
                                            {
                                                if (xa2.Value == "Left")
                                                {
                                                    dgvView[iColumn, iRow + HeaderNum].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                                else if (xa2.Value == "Center")
                                                {
                                                    dgvView[iColumn, iRow + HeaderNum].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                                                }
                                                else if (xa2.Value == "Right")
                                                {
                                                    dgvView[iColumn, iRow + HeaderNum].Style.Alignment = DataGridViewContentAlignment.TopRight;
                                                }
                                                else
                                                {
                                                    dgvView[iColumn, iRow + HeaderNum].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                                                }
                                            }
                                            else if (xa2.Name == "FontStyle")
                                            {
                                                sFonyStyle = "Regular";
                                                if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal")
                                                {
                                                    sFonyStyle = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontWeight")
                                            {
                                                sFontWeight = "Regular";
                                                if (xa2.Value.ToString() == "SemiBold" || xa2.Value.ToString() == "ExtraBold")
                                                {
                                                    sFontWeight = "Bold";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal"
                                                    && xa2.Value.ToString() != "Thin" && xa2.Value.ToString() != "ExtraLight" && xa2.Value.ToString() != "Light"
                                                    && xa2.Value.ToString() != "Medium" && xa2.Value.ToString() != "Heavy")
                                                {
                                                    sFontWeight = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "TextDecoration")
                                            {
                                                sTextDecoration = "Regular";
                                                if (xa2.Value.ToString() == "LineThrough")
                                                {
                                                    sTextDecoration = "Strikeout";
                                                }
                                                else if (xa2.Value.ToString() != "Default" && xa2.Value.ToString() != "Normal" && xa2.Value.ToString() != "Overline"
                                                    && xa2.Value.ToString() != "None")
                                                {
                                                    sTextDecoration = xa2.Value.ToString();
                                                }
                                            }
                                            else if (xa2.Name == "FontFamily")
                                            {
                                                sFont = xa2.Value.ToString();
                                            }
                                            else if (xa2.Name == "FontSize")
                                            {
                                                iSize = Convert.ToSingle(Convert.ToDouble(xa2.Value.Replace("pt", "")));
                                            }
                                        }
                                    }

                                    dgvView[iColumn, iRow + HeaderNum].Style.Font = new Font(sFont, iSize, (FontStyle)System.Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sFonyStyle, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sTextDecoration, true), GraphicsUnit.Pixel);
                                }
                            }
                            else if (xa.Name == "Width")
                            {
                                decimal convertedWidth = mUnit.UnitConvertTo(Convert.ToDecimal(xa.Value), UnitTypes.Cm, UnitTypes.Px).Value;
                                // Width is stored in centimetres and converted to pixels, then
                                // passed once more through UnitConvertTo and rounded. Math.Round
                                // on a decimal rounds halves to even, so 42.5 becomes 42.
                                dgvView.Columns[iColumn].Width = JALRABEXConvert.ToInt32(Math.Round(mUnit.UnitConvertTo(convertedWidth, UnitTypes.Px, UnitTypes.Px).Value));
                            }
                        }

                        iColumn += 1;
                    }
                }

                // The page-header layout is wrapped in a PageHeader element and run through
                // replaceTemplate before its Textbox nodes are collected.
                XmlDocument docHeader = JALRABEXReportTemplateWriter.replaceTemplate("<PageHeader>" + BOlayout.sLayoutMetaHeader + "</PageHeader>");
                var xnl = getControlNodeList(docHeader.InnerXml, "Textbox");
                foreach (XmlNode xn in xnl)
                {
                    // Only text boxes whose Name contains "SystemName" or "txt_Title" are matched
                    // to the grid; every Textbox node must carry a Name attribute or the lookup
                    // throws.
                    if (xn.Attributes["Name"].Value.Contains("SystemName") || xn.Attributes["Name"].Value.Contains("txt_Title"))
                    {
                        string sFonyStyle = "Regular"; string sFontWeight = "Regular"; string sTextDecoration = "Regular";
                        string sFont = "Arial"; float iSize = 8;

                        ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                        aControl.convertXmlToProperty(xn);

                        // The cell is found by the control's text; the key is the row index and
                        // the value the column index, as the two lookups below show.
                        KeyValuePair<int, int> kvp = GetCellIndex(dgvView, aControl.Text);

                        // The page-header control replaces any Tag the Title format branch placed
                        // in that cell.
                        dgvView.Rows[kvp.Key].Cells[kvp.Value].Tag = aControl;

                        if (aControl.TextAlign == "Left")
                        {
                            dgvView[kvp.Value, kvp.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        }
                        else if (aControl.TextAlign == "Center")
                        {
                            dgvView[kvp.Value, kvp.Key].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                        }
                        else if (aControl.TextAlign == "Right")
                        {
                            dgvView[kvp.Value, kvp.Key].Style.Alignment = DataGridViewContentAlignment.TopRight;
                        }
                        else
                        {
                            dgvView[kvp.Value, kvp.Key].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        }

                        // Same mapping as the format branches, but read from the control's Font
                        // properties instead of raw attributes; the variables start at Regular, so
                        // absent settings add nothing.
                        if (aControl.Font.FontStyle.ToString() != "Default" && aControl.Font.FontStyle.ToString() != "Normal")
                        {
                            sFonyStyle = aControl.Font.FontStyle.ToString();
                        }
                        if (aControl.Font.FontWeight.ToString() == "SemiBold" || aControl.Font.FontWeight.ToString() == "ExtraBold")
                        {
                            sFontWeight = "Bold";
                        }
                        else if (aControl.Font.FontWeight.ToString() != "Default" && aControl.Font.FontWeight.ToString() != "Normal"
                                        && aControl.Font.FontWeight.ToString() != "Thin" && aControl.Font.FontWeight.ToString() != "ExtraLight" && aControl.Font.FontWeight.ToString() != "Light"
                                        && aControl.Font.FontWeight.ToString() != "Medium" && aControl.Font.FontWeight.ToString() != "Heavy")
                        {
                            sFontWeight = aControl.Font.FontWeight.ToString();
                        }

                        if (aControl.Font.TextDecoration.ToString() == "LineThrough")
                        {
                            sTextDecoration = "Strikeout";
                        }
                        else if (aControl.Font.TextDecoration.ToString() != "Default" && aControl.Font.TextDecoration.ToString() != "Normal" && aControl.Font.TextDecoration.ToString() != "Overline"
                            && aControl.Font.TextDecoration.ToString() != "None")
                        {
                            sTextDecoration = aControl.Font.TextDecoration.ToString();
                        }

                        sFont = aControl.Font.FontFamily;
                        // The decimal font size is narrowed to float for the Font constructor.
                        iSize = (float)aControl.Font.FontSize;

                        dgvView[kvp.Value, kvp.Key].Style.Font = new Font(sFont, iSize, (FontStyle)System.Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sFonyStyle, true)
                                                                            | (FontStyle)System.Enum.Parse(typeof(FontStyle), sTextDecoration, true), GraphicsUnit.Pixel);
                    }
                }

                // iIndex counts only Row nodes, so it equals the column each node created in the
                // first walk.
                int iIndex = 0;
                //Change Header Size First
                foreach (XmlNode xn in doc.ChildNodes[0].ChildNodes)
                {
                    if (xn.Name == "Row")
                    {
                        foreach (DataGridViewRow row in dgvView.Rows)
                        {
                            if (row.Cells[iIndex].Tag != null)
                            {
                                ReportDataGridViewTextBox aControl = (ReportDataGridViewTextBox)row.Cells[iIndex].Tag;
                                // Every control already in this column, header controls included,
                                // gets the column's Width converted from cm to px while its height
                                // is kept. The value held in this variable is in pixels, from the
                                // Cm-to-Px conversion.
                                decimal dWidthInInch = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xn, "Width")), UnitTypes.Cm, UnitTypes.Px).Value;
                                aControl.Size = new SizeClass(dWidthInInch, aControl.Size.Height);
                            }
                        }

                        iIndex += 1;
                    }
                }

                //Find Control Which Height is bigger than Row height
                decimal decTotalHeight = 0;
                foreach (DataGridViewRow row in dgvView.Rows)
                {
                    // Each row starts at 0 and is raised to its tallest cell, so its final height
                    // is the maximum over all columns.
                    row.Height = JALRABEXConvert.ToInt32(0);

                    for (int i = 0; i < dgvView.Columns.Count; i++)
                    {
                        if ((ReportDataGridViewTextBox)row.Cells[i].Tag != null)
                        {
                            ReportDataGridViewTextBox aControl = (ReportDataGridViewTextBox)row.Cells[i].Tag;
                            // A cell holding a control contributes that control's height after it
                            // passes through UnitConvertTo.
                            int iHeight = mUnit.UnitConvertTo(aControl.Size.Height, UnitTypes.Px, UnitTypes.Px).ToInt32();
                            //Change Row Height
                            if (iHeight > row.Height)
                            {
                                row.Height = iHeight;
                            }
                        }
                        else
                        {
                            // A cell without a control contributes the converted 6.61 instead, so
                            // even a row with no controls gets a height greater than zero.
                            int iHeight = mUnit.UnitConvertTo(6.61m, UnitTypes.Px, UnitTypes.Px).ToInt32();
                            //Change Row Height
                            if (iHeight > row.Height)
                            {
                                row.Height = iHeight;
                            }
                        }
                    }
                    // decTotalHeight sums the final heights of all rows, the last row included.
                    decTotalHeight += row.Height;
                }

                // The last row takes all the grid height the other rows leave, minus 4. Example: a
                // grid 300 high with rows totalling 120, last row 20: the others use 100, so the
                // last row becomes 300 - 104 = 196.
                dgvView.Rows[dgvView.Rows.Count - 1].Height = Convert.ToInt32(dgvView.Height - (decTotalHeight - dgvView.Rows[dgvView.Rows.Count - 1].Height + 4));

                // Controls on the last row get the row's stretched height. It is converted from
                // DXPixel back to Pixel because control sizes are stored in Pixel units.
                for (int i = 0; i < dgvView.Columns.Count; i++)
                {
                    // Only cells that already hold a control are updated here; cells given a
                    // control in the next pass are sized there.
                    if ((ReportDataGridViewTextBox)dgvView.Rows[dgvView.Rows.Count - 1].Cells[i].Tag != null)
                    {
                        ReportDataGridViewTextBox aControl = (ReportDataGridViewTextBox)dgvView.Rows[dgvView.Rows.Count - 1].Cells[i].Tag;
                        aControl.Size = new SizeClass(aControl.Size.Width, mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(dgvView.Rows[dgvView.Rows.Count - 1].Height), UnitTypes.Px, UnitTypes.Px).Value);
                    }
                }

                // use default font if not exist - if changed font style, the dgv size will changed.
                foreach (DataGridViewRow rw in dgvView.Rows)
                {
                    foreach (DataGridViewColumn cl in dgvView.Columns)
                    {
                        // Cells that received no font from format XML or the page header get the
                        // grid's font family and size, Regular, in pixel units.
                        if (rw.Cells[cl.Index].Style.Font == null)
                            dgvView[cl.Index, rw.Index].Style.Font = new Font(dgvView.Font.FontFamily, dgvView.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);

                        // Cells still without a control get one now, so after this pass every cell
                        // carries a Tag.
                        if (rw.Cells[cl.Index].Tag == null)
                        {
                            // Rows are visited from row 0, and any untagged row-0 cell gets a
                            // control in the else branch first, so later rows take this branch and
                            // copy their column's header control.
                            if (dgvView.Rows[0].Cells[cl.Index].Tag != null)
                            {
                                {
                                    // The new control copies the header control's font family,
                                    // size and dimensions, but not its style or this row's height;
                                    // its text is this cell's value.
                                    ReportDataGridViewTextBox HeaderC = (ReportDataGridViewTextBox)dgvView.Rows[0].Cells[cl.Index].Tag;
                                    ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                                    aControl.Font.FontFamily = HeaderC.Font.FontFamily;
                                    aControl.Font.FontSize = HeaderC.Font.FontSize;
                                    aControl.Size = new SizeClass(HeaderC.Size.Width, HeaderC.Size.Height);
                                    // Appending "" turns a null cell value into empty text.
                                    aControl.Text = rw.Cells[cl.Index].Value + "";
                                    aControl.RowIndex = rw.Index;
                                    aControl.ColumnIndex = cl.Index;
                                    rw.Cells[cl.Index].Tag = aControl;
                                    WrapDataGrid(cl.Index, rw.Index);
                                }
                            }
                            else
                            {
                                // Without a header control, the font comes from the cell style set
                                // just above, and the size from the column width and the row
                                // height rounded to two decimals.
                                ReportDataGridViewTextBox aControl = new ReportDataGridViewTextBox();
                                aControl.Font.FontFamily = rw.Cells[cl.Index].Style.Font.FontFamily.Name;
                                aControl.Font.FontSize = (decimal)rw.Cells[cl.Index].Style.Font.Size;

                                aControl.Size = new SizeClass(mUnit.UnitConvertTo(dgvView.Columns[cl.Index].Width, UnitTypes.Px, UnitTypes.Px).Value,
                                    Math.Round(mUnit.UnitConvertTo(rw.Height, UnitTypes.Px, UnitTypes.Px).Value, 2));
                                aControl.Text = rw.Cells[cl.Index].Value.ToString();
                                // Only the row tagged "Header", row 0, gets a solid default border
                                // on controls created here.
                                if (Convert.ToString(rw.Tag) == "Header") aControl.BorderStyle.Default = "Solid";
                                aControl.RowIndex = rw.Index;
                                aControl.ColumnIndex = cl.Index;
                                rw.Cells[cl.Index].Tag = aControl;
                                // WrapDataGrid is called for each newly created control, with the
                                // column index first and then the row index.
                                WrapDataGrid(cl.Index, rw.Index);
                            }
                        }
                    }
                }

                // The flag cleared at the start is restored only here, after the grid is complete;
                // if any step above throws, it stays false.
                mIsMouseMoveDataGridSize = true;
                // Grid size is recalculated first and then heights adjusted from the inner
                // controls, now that every cell holds a control.
                ChangeDataGridViewHeightWidth();
                ResizeHeightByInnerControl();
            }
        }
        #region Copy and Paste
        /// <summary>
        /// For each selected control whose exact type is ReportTextBox, copies its report alignment
        /// and font settings onto the underlying TextBox. Subclasses of ReportTextBox fail the
        /// GetType comparison and are left untouched.
        /// </summary>
        private void RefreshTextBoxByOwnProperty()
        {
            foreach (Control itm in SelectedControls)
            {
                if (itm.GetType() == typeof(ReportTextBox))
                {
                    ReportTextBox itemP = (ReportTextBox)itm;

                    // Anything other than Left, Center or Right falls back to left alignment.
                    if (itemP.TextAlign.ToString() == "Left")
                    {
                        ((TextBox)itm).TextAlign = HorizontalAlignment.Left;
                    }
                    else if (itemP.TextAlign.ToString() == "Center")
                    {
                        ((TextBox)itm).TextAlign = HorizontalAlignment.Center;
                    }
                    else if (itemP.TextAlign.ToString() == "Right")
                    {
                        ((TextBox)itm).TextAlign = HorizontalAlignment.Right;
                    }
                    else
                    {
                        ((TextBox)itm).TextAlign = HorizontalAlignment.Left;
                    }

                    // Same mapping as the grid cells: Default and Normal become Regular, SemiBold
                    // and ExtraBold become Bold, lighter or middle weights become Regular,
                    // LineThrough becomes Strikeout, and Overline or None become Regular. The
                    // three tokens are then OR-ed into one FontStyle, sized in pixels.
                    string sFonyStyle = "Regular"; string sFontWeight = "Regular"; string sTextDecoration = "Regular";
                    if (itemP.Font.FontStyle.ToString() != "Default" && itemP.Font.FontStyle.ToString() != "Normal")
                    {
                        sFonyStyle = itemP.Font.FontStyle.ToString();
                    }
                    if (itemP.Font.FontWeight.ToString() == "SemiBold" || itemP.Font.FontWeight.ToString() == "ExtraBold")
                    {
                        sFontWeight = "Bold";
                    }
                    else if (itemP.Font.FontWeight.ToString() != "Default" && itemP.Font.FontWeight.ToString() != "Normal"
                                    && itemP.Font.FontWeight.ToString() != "Thin" && itemP.Font.FontWeight.ToString() != "ExtraLight" && itemP.Font.FontWeight.ToString() != "Light"
                                    && itemP.Font.FontWeight.ToString() != "Medium" && itemP.Font.FontWeight.ToString() != "Heavy")
                    {
                        sFontWeight = itemP.Font.FontWeight.ToString();
                    }

                    if (itemP.Font.TextDecoration.ToString() == "LineThrough")
                    {
                        sTextDecoration = "Strikeout";
                    }
                    else if (itemP.Font.TextDecoration.ToString() != "Default" && itemP.Font.TextDecoration.ToString() != "Normal" && itemP.Font.TextDecoration.ToString() != "Overline"
                        && itemP.Font.TextDecoration.ToString() != "None")
                    {
                        sTextDecoration = itemP.Font.TextDecoration.ToString();
                    }

                    ((TextBox)itm).Font = new Font(itemP.Font.FontFamily, (float)itemP.Font.FontSize, (FontStyle)System.Enum.Parse(typeof(FontStyle), sFontWeight, true)
                                       | (FontStyle)System.Enum.Parse(typeof(FontStyle), sFonyStyle, true)
                                       | (FontStyle)System.Enum.Parse(typeof(FontStyle), sTextDecoration, true), GraphicsUnit.Pixel);
                }
            }
        }
        #endregion
    }
}
