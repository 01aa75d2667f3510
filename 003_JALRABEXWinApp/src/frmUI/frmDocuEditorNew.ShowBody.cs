/*
 * Builds the body layout for the document editor's grid and loads it into the form. ShowBody
 * either loads stored body XML or, when none is stored, generates an RDLC statement template and
 * walks its tablix row hierarchy to split rows into header, title, data and group rows. It then
 * turns each tablix column into a Row element with Title, Cell_n and Sum_n attributes, plus a
 * nested Rows element of header textboxes. From that XML it sizes mDataTable, wires dgvView, loads
 * the body template list for sType and fills the ReportDataGridView settings kept in dgvView.Tag.
 * TextBoxConvertRdlcToXml and convertStringToXml serialize one RDLC textbox into the string kept
 * in each Cell_n_Format and Sum_n_Format attribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System.Xml;
using System.Linq;



namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuEditorNew : ccForm
    {
        /// <summary>
        /// BOlayout, mPaperSize, sType and mUnit are dereferenced before anything else, so they
        /// must be set before this runs. When a stored body is used, mSOAMetaBody is left as it
        /// was.
        /// </summary>
        private void ShowBody()
        {
            // xdLayout holds the RDLC report being read, xdBody the body shown in the grid, and
            // xdSOBody owns the parallel copy that ends up in mSOAMetaBody.
            XmlDocument xdLayout = new XmlDocument();
            XmlDocument xdBody = new XmlDocument();
            XmlDocument xdSOBody = new XmlDocument();
            // When a body is generated, xmlBodyRow becomes xdBody's root. xelBody collects the
            // header textboxes and is later nested inside xmlBodyRow as its last child.
            XmlElement xmlBodyRow = xdBody.CreateElement(JALRABEXConstant.sXmlTAG_ROWS);
            XmlElement xmlBodyRow2 = xdSOBody.CreateElement(JALRABEXConstant.sXmlTAG_ROWS);
            // xmlSoaBodyRow only wraps xmlBodyRow2, so that its InnerXml yields xmlBodyRow2's own
            // markup.
            XmlElement xmlSoaBodyRow = xdSOBody.CreateElement(JALRABEXConstant.sXmlTAG_ROWS);
            XmlElement xelBody = xdBody.CreateElement(JALRABEXConstant.sXmlTAG_ROWS);

            // A stored body is used as it stands; everything in the else branch runs only for a
            // layout with no stored body.
            if (!string.IsNullOrEmpty(BOlayout.sLayoutMetaBody))
                xdBody.LoadXml(BOlayout.sLayoutMetaBody);
            else if (string.IsNullOrEmpty(BOlayout.sLayoutMetaBody))
            {
                string sPaperSizeCode = string.Empty;
                // An empty or custom paper size falls back to the fixed code MDOCUMENT_2R_2S for
                // the template, while the name value list below still receives the raw BodyColumns
                // value.
                if (mPaperSize.BodyColumns == "" || mPaperSize.BodyColumns == JALRABEXConstant.sCUSTOM_PAPER_SIZE)
                    sPaperSizeCode = "MDOCUMENT_2R_2S";
                else
                    sPaperSizeCode = mPaperSize.BodyColumns;

                //load name value list 
                ConvertEditorValue.LoadNameValeListTable(sType, mPaperSize.BodyColumns);

                // Only statement bodies are generated here. The template for the chosen code is
                // written to the local Reports folder and then read back into xdLayout.
                if (!string.IsNullOrEmpty(sPaperSizeCode) && sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                {
                    JALRABEXReportTemplateWriter.createTemplateRDLC(sPaperSizeCode, JALRABEXConstant.sREPORTTEMPLATE_BODYMASTER);
                    xdLayout.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\" + JALRABEXConstant.sREPORTTEMPLATE_BODYMASTER);
                }
                else if (!string.IsNullOrEmpty(sPaperSizeCode))// doc
                {
                    // Any other body type that has no stored XML is refused with this message.
                    MessageBox.Show("This old document layout cannot use in new document layout editor!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Close is queued with BeginInvoke, so it runs only after the current message
                    // has been handled. No body is built for a layout this editor refuses.
                    BeginInvoke(new MethodInvoker(Close));
                    // Returning here also skips the grid binding and handler wiring below, so
                    // dgvView gets no data source from this call.
                    return;
                }

                // Rows are classified from the tablix's top-level row members. Members before the
                // one holding a nested TablixMembers list are header rows, that list's children
                // are data rows, and members after it are group rows. For members H1, H2, G (3
                // children), F1: iTotalRow reaches 3 at G, giving iHeadRowCount = 2 and
                // iDataRowCount = 3. The counter then restarts, F1 brings it to 1, and
                // iDataGrpRowCount = 1.
                XmlNodeList xlsTablixHeadRow = xdLayout.GetElementsByTagName("TablixRowHierarchy");
                int iHeadRowCount = 0, iDataRowCount = 0, iDataGrpRowCount = 0, iTotalRow = 0;
                string sBlankCell = String.Empty;
                if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                {
                    foreach (XmlNode xnTablix in xlsTablixHeadRow)
                    {
                        // Only tablixes whose hierarchy's grandparent is the report items element
                        // are counted, which limits the walk to tablixes placed directly in a
                        // report items collection.
                        if (xnTablix.ParentNode.ParentNode.Name == JALRABEXConstant.sXmlTAG_REPORTITEMS)
                        {
                            // For statements the member list is read two first-child levels below
                            // the hierarchy element, so this depends on the template keeping that
                            // nesting.
                            foreach (XmlNode xnTablixCol in xnTablix.ChildNodes[0].ChildNodes[0].ChildNodes)
                            {
                                if (xnTablixCol.Name == "TablixMembers")
                                {
                                    foreach (XmlNode xnRow in xnTablixCol.ChildNodes)
                                    {
                                        iTotalRow = iTotalRow + 1;

                                        foreach (XmlNode xn in xnRow.ChildNodes)
                                        {
                                            if (xn.Name == "TablixMembers")
                                            {
                                                // The header count is the number of members seen
                                                // before this one. Restarting iTotalRow makes the
                                                // members that follow count as group rows.
                                                iHeadRowCount = iTotalRow - 1;
                                                iTotalRow = 0;

                                                foreach (XmlNode xnChildRow in xn.ChildNodes)
                                                    iDataRowCount++;
                                            }
                                        }
                                    }
                                    // Whatever iTotalRow holds after the last member becomes the
                                    // group row count. iDataRowCount is never reset, so it sums
                                    // every nested list found.
                                    iDataGrpRowCount = iTotalRow;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Same walk as the statement branch, except that the member list is read
                    // directly under the hierarchy element.
                    XmlNodeList xlsTablixHeadCol;
                    foreach (XmlNode xnTablix in xlsTablixHeadRow)
                    {
                        if (xnTablix.ParentNode.ParentNode.Name == JALRABEXConstant.sXmlTAG_REPORTITEMS)
                        {
                            foreach (XmlNode xn in xnTablix.ChildNodes)
                            {
                                if (xn.Name == "TablixMembers")
                                {
                                    foreach (XmlNode xnRow in xn.ChildNodes)
                                    {
                                        iTotalRow = iTotalRow + 1;

                                        foreach (XmlNode xn1 in xnRow.ChildNodes)
                                        {
                                            if (xn1.Name == "TablixMembers")
                                            {
                                                iHeadRowCount = iTotalRow - 1;
                                                iTotalRow = 0;

                                                foreach (XmlNode xnChild in xn1.ChildNodes)
                                                    iDataRowCount++;
                                            }
                                        }
                                    }
                                    iDataGrpRowCount = iTotalRow;
                                }
                            }
                        }
                    }

                    // The computed header count is overridden here, so only the first row is
                    // treated as the title row in this branch.
                    iHeadRowCount = 1;

                    // sBlankCell gets one empty TablixCell per column member of the first column
                    // hierarchy; a non-empty sBlankCell triggers the blank row insertion below.
                    xlsTablixHeadCol = xdLayout.GetElementsByTagName("TablixColumnHierarchy");

                    foreach (XmlNode xnTablix in xlsTablixHeadCol[0].ChildNodes[0].ChildNodes)
                        sBlankCell = sBlankCell + "<TablixCell></TablixCell>";
                }

                // Add Paper Size
                xmlBodyRow.SetAttribute("Master", mPaperSize.BodyColumns);
                // Fixed defaults for a generated body: one-pixel lines and a start offset of 0.02
                // cm and 0.5 px. The attribute loop near the end copies root attributes like these
                // into GridRdlc.
                xmlBodyRow.SetAttribute("LineWidthPx", "1");
                xmlBodyRow.SetAttribute("StartCm", "0.02");
                xmlBodyRow.SetAttribute("StartPx", "0.5");

                // xmlBodyRow2 gets the same root attributes, so the markup stored in mSOAMetaBody
                // carries its own settings.
                xmlBodyRow2.SetAttribute("Master", mPaperSize.BodyColumns);
                xmlBodyRow2.SetAttribute("LineWidthPx", "1");
                xmlBodyRow2.SetAttribute("StartCm", "0.02");
                xmlBodyRow2.SetAttribute("StartPx", "0.5");

                // Only the first Body element of the report is read, and every column and row
                // lookup below is scoped to it.
                XmlElement xelBody2 = (XmlElement)xdLayout.GetElementsByTagName("Body")[0];

                XmlNodeList TablixColnsList = xelBody2.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXCOLUMNS);

                if (sBlankCell != string.Empty)
                {
                    // Adding Blank Row
                    XmlElement xnTablixRows = (XmlElement)xelBody2.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXROWS)[0];
                    // The blank row is a deep clone of the first existing row, so it keeps that
                    // row's structure and height while its cells are replaced by the empty ones.
                    XmlNode newNode = (XmlElement)xelBody2.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXROWS)[0].ChildNodes[0].CloneNode(true);
                    XmlElement newElement = (XmlElement)newNode;
                    XmlNode xnCells = newElement.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXCELLS)[0];
                    xnCells.InnerXml = sBlankCell;

                    XmlElement xnTablixBody = (XmlElement)xelBody2.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXBODY)[0];
                    // The clone is inserted before the first child of the TablixBody's second
                    // child node, ahead of the rows that were already there.
                    xnTablixBody.ChildNodes[1].InsertBefore(newNode, xnTablixBody.ChildNodes[1].ChildNodes[0]);
                }

                XmlNodeList TablixRowList = xelBody2.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXROWS);

                // i ends up fixed at 0, so only the first TablixRows list of the body is read; j
                // is the column index into each row's cells.
                int i = -1, j = -1;
                i++;
                // decColTopCm adds up the widths of columns that had a header-row cell and is
                // written as a textbox's Left. decColLeftCm adds up header-row heights within one
                // column and is written as Top. With a first column 2 cm wide and header rows 0.5
                // cm high, the second header textbox of the second column gets Left 2 and Top 0.5.
                decimal decColTopCm = 0, decLefElmntTxtBox = 0, decTopElmntTxtBox = 0, decColWidthCm = 0;
                // Each tablix column becomes one Row element, that is, one grid column. Its cells,
                // read down the rows, become that Row's Title, Cell_n and Sum_n attributes.
                foreach (XmlNode TablixCols in TablixColnsList[0])
                {
                    j++;

                    // Separate elements are created in each document because an XmlElement can
                    // only be appended within the document that created it.
                    XmlElement xmlWidthRow = xdBody.CreateElement(JALRABEXConstant.sXmlTAG_ROW);
                    XmlElement xmlWidthRow2 = xdSOBody.CreateElement(JALRABEXConstant.sXmlTAG_ROW);

                    XmlNode TablixRows = TablixRowList[i];
                    // iRepeatColCnt and iSumColCnt restart for each column, so Cell_1, Cell_2 and
                    // Sum_1 are numbered down the rows of a single column.
                    int i1 = -1, iRepeatColCnt = 0, iSumColCnt = 0;
                    decimal decColLeftCm = 0;

                    for (int i2 = 0; i2 < ((XmlElement)TablixRows).ChildNodes.Count; i2++)
                    {
                        XmlNode TablixRow = ((XmlElement)TablixRows).ChildNodes[i2];

                        i1 = i1 + 1;
                        var xnTablixrow = (XmlElement)TablixRow;

                        XmlNodeList xnlTablixCells = xnTablixrow.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TABLIXCELLS);
                        // Picks this row's cell in column j from the row's first TablixCells list.
                        XmlElement xnTablixCell = (XmlElement)xnlTablixCells[0].ChildNodes[j];

                        // Cells with content are converted. An empty cell still gets its Title,
                        // Cell_n or Sum_n slot below with empty strings, so the numbering matches
                        // columns that have content.
                        if (!String.IsNullOrEmpty(xnTablixCell.InnerXml))
                        {
                            var xntxtbxMain = (XmlElement)xnTablixCell.GetElementsByTagName(JALRABEXConstant.sXmlTAG_TEXTBOX)[0];
                            // A cell whose content holds no Textbox adds nothing for this row.
                            if (xntxtbxMain != null)
                            {
                                // Rows above the title row are free-standing header textboxes,
                                // placed by coordinates rather than as grid cells.
                                if (i1 + 1 < iHeadRowCount)
                                {
                                    XmlElement xmlBody = xdBody.CreateElement("Textbox");

                                    xmlBody.SetAttribute("Name", xntxtbxMain.Attributes["Name"].Value);

                                    string sString = string.Empty;

                                    // Expressions are rewritten into the editor's bracket form.
                                    // Every "=" is removed, Fields!X.Value becomes [X], and a
                                    // single "=" is put back in front when the original contained
                                    // any. For example, =Fields!Amount.Value becomes =[Amount],
                                    // while plain text is kept without the prefix.
                                    if (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Contains("="))
                                        sString = "=" + xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Replace("=", "").Replace("Fields!", "[").Replace(".Value", "]");
                                    else
                                        sString = (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Replace("=", "").Replace("Fields!", "[").Replace(".Value", "]"));

                                    xmlBody.SetAttribute("Value", sString);
                                    xmlBody.SetAttribute("Top", decColLeftCm.ToString());
                                    xmlBody.SetAttribute("Left", decColTopCm.ToString());
                                    // Height is taken from the row and Width from the column; the
                                    // inch unit text is stripped from each before it is converted
                                    // to centimetres.
                                    xmlBody.SetAttribute("Height", mUnit.UnitConvertTo(Convert.ToDecimal(TablixRow["Height"].InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString());
                                    xmlBody.SetAttribute("Width", mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString());

                                    XmlNodeList xlsTxtBoxStyle = xntxtbxMain.GetElementsByTagName(JALRABEXConstant.sXmlTAG_STYLE);
                                    // GetElementsByTagName searches all descendants, so every
                                    // child of every Style element becomes an attribute named
                                    // after that child, and a later duplicate name overwrites an
                                    // earlier one.
                                    foreach (XmlNode xnn in xlsTxtBoxStyle)
                                    {
                                        foreach (XmlNode xn in xnn)
                                        {
                                            if (xn.Name != JALRABEXConstant.sXmlTAG_STYLE && xn.Name != JALRABEXConstant.sXmlTAG_EMPTY)
                                                xmlBody.SetAttribute(xn.Name.ToString(), xn.InnerText.ToString());
                                        }
                                    }

                                    // The header textbox joins xelBody. This row's height and the
                                    // column width are kept so that Top advances after the row and
                                    // Left advances after the column.
                                    XmlNode ChildNode = xelBody.AppendChild(xmlBody);
                                    decLefElmntTxtBox = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                                    decTopElmntTxtBox = mUnit.UnitConvertTo(Convert.ToDecimal(TablixRow["Height"].InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                                }

                                // The title row supplies the grid column's caption.
                                if (i1 + 1 == iHeadRowCount)
                                {
                                    string sString = string.Empty;

                                    // Parameters!ValueFormat.Value is replaced before the Fields!
                                    // and .Value replacements; otherwise the .Value replacement
                                    // would leave it as Parameters!ValueFormat].
                                    if (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Contains("="))
                                        sString = "=" + xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]");
                                    else
                                        sString = (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]"));

                                    xmlWidthRow.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_TITLE, sString);
                                    xmlWidthRow2.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_TITLE, sString);

                                    // decColWidthCm is refreshed on every handled row of the
                                    // column, and each time it is the same column width converted
                                    // to centimetres.
                                    decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                                }
                                else if (i1 + 1 <= iHeadRowCount + iDataRowCount && i1 + 1 > iHeadRowCount)
                                {
                                    iRepeatColCnt = iRepeatColCnt + 1;

                                    string sString = string.Empty;

                                    if (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Contains("="))
                                        sString = "=" + xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]");
                                    else
                                        sString = (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]"));

                                    decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;

                                    string sHeight = mUnit.UnitConvertTo(decimal.Parse(TablixRow["Height"].InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString();
                                    string sWidth = mUnit.UnitConvertTo(decimal.Parse(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString();

                                    string sTextBoxElement = String.Empty;

                                    // The format string is a complete Textbox tag stored as an
                                    // attribute value; SetAttribute keeps it as text, and it is
                                    // escaped when the document is written out.
                                    sTextBoxElement = TextBoxConvertRdlcToXml(xntxtbxMain, sHeight, sWidth);
                                    xmlWidthRow.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt), sString);
                                    xmlWidthRow.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt) + "_Format", sTextBoxElement);

                                    xmlWidthRow2.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt), sString);
                                    xmlWidthRow2.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt) + "_Format", sTextBoxElement);
                                }
                                else if (i1 + 1 <= iHeadRowCount + iDataRowCount + iDataGrpRowCount && i1 + 1 > iHeadRowCount + iDataRowCount)
                                {
                                    iSumColCnt = iSumColCnt + 1;

                                    string sString = string.Empty;

                                    if (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText.Contains("="))
                                        sString = "=" + xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]");
                                    else
                                        sString = (xntxtbxMain.GetElementsByTagName("Value")[0].InnerText
                                            .Replace("=", "").Replace("Parameters!ValueFormat.Value", "[ValueFormat]").Replace("Fields!", "[").Replace(".Value", "]"));

                                    decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;

                                    string sHeight = mUnit.UnitConvertTo(decimal.Parse(TablixRow["Height"].InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString();
                                    string sWidth = mUnit.UnitConvertTo(decimal.Parse(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value.ToString();

                                    string sTextBoxElement = TextBoxConvertRdlcToXml(xntxtbxMain, sHeight, sWidth);

                                    xmlWidthRow.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt), sString);
                                    xmlWidthRow.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt) + "_Format", sTextBoxElement);

                                    xmlWidthRow2.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt), sString);
                                    xmlWidthRow2.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt) + "_Format", sTextBoxElement);
                                }
                            }
                        }
                        else
                        {
                            // An empty header-row cell adds no textbox but still records the
                            // column width and row height, so later textboxes keep their
                            // positions.
                            if (i1 + 1 < iHeadRowCount)
                            {
                                decLefElmntTxtBox = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                                decTopElmntTxtBox = mUnit.UnitConvertTo(Convert.ToDecimal(TablixRow["Height"].InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                            }
                            // An empty title cell still writes an empty Title and sets the column
                            // width.
                            if (i1 + 1 == iHeadRowCount)
                            {
                                string sString = "";

                                xmlWidthRow.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_TITLE, sString);
                                xmlWidthRow2.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_TITLE, sString);
                                decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                            }
                            else if (i1 + 1 <= iHeadRowCount + iDataRowCount && i1 + 1 > iHeadRowCount)
                            {
                                // Empty data and group cells still take the next Cell_n or Sum_n
                                // number with empty value and format.
                                iRepeatColCnt = iRepeatColCnt + 1;
                                string sString = "";

                                decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;

                                string sTextBoxElement = "";

                                xmlWidthRow.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt), sString);
                                xmlWidthRow.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt) + "_Format", sTextBoxElement);

                                xmlWidthRow2.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt), sString);
                                xmlWidthRow2.SetAttribute("Cell_" + System.Convert.ToString(iRepeatColCnt) + "_Format", sTextBoxElement);
                                decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                            }
                            else if (i1 + 1 <= iHeadRowCount + iDataRowCount + iDataGrpRowCount && i1 + 1 > iHeadRowCount + iDataRowCount)
                            {
                                iSumColCnt = iSumColCnt + 1;
                                string sString = "";

                                decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;

                                string sTextBoxElement = "";

                                xmlWidthRow.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt), sString);
                                xmlWidthRow.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt) + "_Format", sTextBoxElement);

                                xmlWidthRow2.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt), sString);
                                xmlWidthRow2.SetAttribute("Sum_" + System.Convert.ToString(iSumColCnt) + "_Format", sTextBoxElement);
                                decColWidthCm = mUnit.UnitConvertTo(Convert.ToDecimal(TablixCols.InnerText.Replace(JALRABEXConstant.sUnitTypeCompare_Inch, "")), UnitTypes.In, UnitTypes.Cm).Value;
                            }
                        }
                        // Only header rows set decTopElmntTxtBox, and it is reset after every row,
                        // so Top advances by header-row heights alone.
                        decColLeftCm = decColLeftCm + decTopElmntTxtBox;
                        decTopElmntTxtBox = 0;
                    }

                    // Likewise, Left advances only for columns whose header rows set
                    // decLefElmntTxtBox.
                    decColTopCm = decColTopCm + decLefElmntTxtBox;
                    decLefElmntTxtBox = 0;

                    // A column that produced no attributes is left out of the grid. Otherwise
                    // Width is stored rounded to two decimals and Pixel is that width converted to
                    // pixels.
                    if (xmlWidthRow.Attributes.Count > 0)
                    {
                        xmlWidthRow.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_WIDTH, Math.Round(decColWidthCm, 2).ToString());
                        xmlWidthRow.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_PIXEL, (Math.Round(mUnit.UnitConvertTo(decColWidthCm, UnitTypes.Cm, UnitTypes.Px).Value, 2)).ToString());

                        xmlBodyRow.AppendChild(xmlWidthRow);

                        xmlWidthRow2.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_WIDTH, Math.Round(decColWidthCm, 2).ToString());
                        xmlWidthRow2.SetAttribute(JALRABEXConstant.sXmlATTRIBUTE_PIXEL, (Math.Round(mUnit.UnitConvertTo(decColWidthCm, UnitTypes.Cm, UnitTypes.Px).Value, 2)).ToString());
                        xmlBodyRow2.AppendChild(xmlWidthRow2);
                    }
                }
                // The header textbox container is appended after every Row element, so it is the
                // root's last child; xmlBodyRow2 gets no header textboxes.
                xmlBodyRow.AppendChild(xelBody);

                xdBody.AppendChild(xmlBodyRow);
                xmlSoaBodyRow.AppendChild(xmlBodyRow2); 
                // mSOAMetaBody receives xmlBodyRow2's markup, since xmlSoaBodyRow only wraps it.
                mSOAMetaBody = xmlSoaBodyRow.InnerXml;
            }

            // The grid's rows and columns are rebuilt from scratch on each call.
            mDataTable.Rows.Clear();
            mDataTable.Columns.Clear();

            // A root with no children means no columns were built. Six blank rows in a single
            // column then stand for an empty body, and isNoBody marks it on both the form and the
            // paper size.
            if (xdBody.ChildNodes[0].ChildNodes.Count == 0)
            {
                isNoBody = true;
                mPaperSize.IsNoBody = true;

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
                // This first grid row comes before the rows added per Cell or Sum pair below.
                mDataTable.Rows.Add(mDataTable.NewRow());

                if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                {
                    XmlNodeList xnRow = xdBody.GetElementsByTagName("Row");
                    // For statements, a trailing column whose Title and Cell_1 are both empty is
                    // dropped. Both attributes are read as present on the last Row.
                    if (xnRow[xnRow.Count - 1].Attributes["Title"].Value == "" && xnRow[xnRow.Count - 1].Attributes["Cell_1"].Value == "")
                    {
                        xdBody.ChildNodes[0].RemoveChild(xnRow[xnRow.Count - 1]);
                    }
                }

                // Each Row child adds one grid column, and a nested Rows child holds the header
                // block.
                foreach (XmlNode xmlRow in xdBody.ChildNodes[0].ChildNodes)
                {
                    if (xmlRow.Name == JALRABEXConstant.sXmlTAG_ROW)
                        mDataTable.Columns.Add();
                    else if (xmlRow.Name == JALRABEXConstant.sXmlTAG_ROWS)
                    {
                        decimal decTop = 0;
                        // The header textboxes are wrapped back into a Rows element and loaded
                        // onto pnlSOAHeader, starting from a top offset of 0.
                        LoadControl("<Rows>" + xmlRow.InnerXml + "</Rows>", pnlSOAHeader, ref decTop, 0, false);

                        //get ageing formula
                        XmlElement myElement = (XmlElement)xmlRow;
                        // Only the first Ageing element under the header block is read. When there
                        // is none, the footer panel's Tag is left untouched.
                        XmlNode myElementList = myElement.GetElementsByTagName("Ageing")[0];
                        if (myElementList != null)
                        {
                            int iSeparateDayBy = 0, iTotalRangeIn = 0;

                            // TryParse leaves 0 when the text is not an integer, but both
                            // attributes must be present for the lookup to succeed.
                            int.TryParse(myElementList.Attributes["SeparateDayBy"].Value, out iSeparateDayBy);
                            int.TryParse(myElementList.Attributes["TotalRangeIn"].Value, out iTotalRangeIn);

                            // ShowZero defaults to true and ShowTotalAmountInWords to false; each
                            // is overridden only by a non-empty attribute.
                            bool bShowZero = true , bShowTotalAmountInWords = false ;
                            if (JALRABEXXml.GetAttributes(myElementList, "ShowZero") != "")
                                bShowZero = JALRABEXConvert.ToBoolean(JALRABEXXml.GetAttributes(myElementList, "ShowZero"));

                            if (JALRABEXXml.GetAttributes(myElementList, "ShowTotalAmountInWords") != "")
                                bShowTotalAmountInWords = JALRABEXConvert.ToBoolean(JALRABEXXml.GetAttributes(myElementList, "ShowTotalAmountInWords"));

                            AgeingFormatClass myAgeng = new AgeingFormatClass(
                                myElementList.Attributes["AgeingFormat"].Value,
                                iSeparateDayBy,
                                iTotalRangeIn.ToString(),
                                bShowZero);

                            myAgeng.ShowTotalAmountInWords = bShowTotalAmountInWords;

                            // The ageing settings reach the footer through
                            // splSOAFooter.Panel1.Tag.
                            splSOAFooter.Panel1.Tag = myAgeng;
                        }
                    }
                }

                // One extra grid row is added per Cell or Sum pair of the root's first child: its
                // attribute count minus Title, Width and Pixel, halved. A generated Row with
                // Title, Cell_1, Cell_1_Format, Cell_2, Cell_2_Format, Width and Pixel has 7
                // attributes, giving (7 - 3) / 2 = 2 rows.
                for (int i = 0; i < ((xdBody.ChildNodes[0].ChildNodes[0].Attributes.Count - 3) / 2); i++)
                    mDataTable.Rows.Add(mDataTable.NewRow());

                // One more row is added after the per-pair rows.
                mDataTable.Rows.Add(mDataTable.NewRow());
            }

            BindingSource bs = new BindingSource();
            bs.DataSource = mDataTable;
            dgvView.DataBindingComplete += this.mDataGridView_DataBindingComplete;
            dgvView.CellDoubleClick += this.mDataGridView_CellDoubleClick;
            dgvView.MouseClick += this.mDataGridView_MouseClick;
            dgvView.SelectionChanged += this.mDataGridView_SelectionChanged;
            dgvView.CellMouseClick += this.mDataGridView_CellMouseClick;
            dgvView.CellEndEdit += this.mDataGridView_CellEndEdit;
            dgvView.ColumnWidthChanged += this.mDataGridView_ColumnWidthChanged;
            dgvView.RowHeightChanged += this.mDataGridView_RowHeightChanged;
            dgvView.Paint += this.mDataGridView_Paint;
            // The grid is used as a fixed layout surface: users cannot add rows, no headers are
            // shown, it fills its container, and cell text wraps.
            dgvView.AllowUserToAddRows = false;
            dgvView.ColumnHeadersVisible = false;
            dgvView.RowHeadersVisible = false;
            dgvView.Dock = DockStyle.Fill;

            dgvView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//BugsBD-2117

            // The body template list is rebuilt as (code, name) pairs, limited to the body kind
            // that matches sType.
            mParentListString = new List<JALRABEXListItemString>();

            var myTemplate = new BodyTemplate(CurrentAccess.cnPublic);

            myTemplate.WhereFilter =
                                BodyTemplateDC.WhereFilters.VALNOLIAWhereCustom;
            // Journal entries select MJOURNAL, statements select STATEMENT, and every other type
            // selects MDOCUMENT.
            if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_JOURNALENTRY)
                myTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'MJOURNAL' ";
            else if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                myTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'STATEMENT' ";
            else
                myTemplate.VALNOLIAWhereCustom = " WHERE sBodyDocu = 'MDOCUMENT' ";

            // Templates are ordered by sBodyName, so the list comes out sorted by name.
            myTemplate.OrderByFilter = BodyTemplateDC.OrderByFilters.VALNOLIAOrderByCustom; myTemplate.VALNOLIAOrderByCustom = "sBodyName";
            myTemplate.Open(false);

            // Each Read moves to the next record, and its sBodyCode and sBodyName become one list
            // item.
            while (myTemplate.Read())
                mParentListString.Add(new JALRABEXListItemString(myTemplate.sBodyCode, myTemplate.sBodyName));

            XmlDocument tdBody = new XmlDocument();
            if (!string.IsNullOrEmpty(BOlayout.sLayoutMetaBody))
                tdBody.LoadXml(BOlayout.sLayoutMetaBody);
            else
                tdBody.LoadXml(xmlSoaBodyRow.InnerXml);

            // The grid settings object is filled from the root element's attributes, whether the
            // body was stored or generated.
            ReportDataGridView GridRdlc = new ReportDataGridView();

            foreach (XmlAttribute xaAttr in xdBody.ChildNodes[0].Attributes)
            {
                if (xaAttr.Name == JALRABEXConstant.sXmlATTRIBUTE_MASTER)
                    GridRdlc.Parent = xaAttr.Value;
                else if (xaAttr.Name == JALRABEXConstant.sXmlATTRIBUTE_LINEWIDTHPX)
                {
                    // Statement bodies get zero-width vertical and horizontal lines, whatever the
                    // stored values are.
                    if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                        GridRdlc.VerticalLinePx = decimal.Zero;
                    else
                        GridRdlc.VerticalLinePx = JALRABEXConvert.ToDecimal(xaAttr.Value);
                }
                else if (xaAttr.Name == JALRABEXConstant.sXmlATTRIBUTE_HORIZONTALLINEPX)
                {
                    if (sType == JALRABEXConstant.sTYPE_BODYTEMPLATE_SOA)
                        GridRdlc.HorizontalLinePx = decimal.Zero;
                    else
                        GridRdlc.HorizontalLinePx = JALRABEXConvert.ToDecimal(xaAttr.Value);
                }
                else if (xaAttr.Name == JALRABEXConstant.sXmlATTRIBUTE_STARTCM)
                    GridRdlc.StartCm = JALRABEXConvert.ToDecimal(xaAttr.Value);
                else if (xaAttr.Name == JALRABEXConstant.sXmlATTRIBUTE_STARTPX)
                    GridRdlc.StartPx = JALRABEXConvert.ToDecimal(xaAttr.Value);
            }
            // dgvView.Tag carries these settings, and the property grid below edits the same
            // object.
            dgvView.Tag = GridRdlc;

            CreateContextMenuForDataGrid();
            // Bound last, with its handlers attached and its Tag set: DataBindingComplete builds each cell's settings.
            dgvView.DataSource = bs;

            // The property grid shows the GridRdlc object stored in the Tag.
            propGrid.SelectedObject = dgvView.Tag;
            propGrid.Refresh();
            // The change handler is invoked directly with null sender and arguments, so it has to
            // cope with both being null.
            propGrid_PropertyValueChanged(null, null);
        }

        /// <summary>
        /// Builds a self-closing Textbox tag as text: the element's name, the escaped Value
        /// expression, the given Height and Width, then one attribute per Style child. Unlike the
        /// Cell_n strings, the value keeps its RDLC form, so =Fields!Amount.Value with height 0.5
        /// and width 2 gives Value="=Fields!Amount.Value" Height="0.5" Width="2".
        /// </summary>
        private string TextBoxConvertRdlcToXml(XmlElement aTextBoxElement, string aHeight, string aWidth)
        {
            string sTextBoxElement = string.Empty;
            sTextBoxElement = "<Textbox ";
            sTextBoxElement += "Name=\"" + aTextBoxElement.Name.ToString() + "\" ";
            // The Value text is escaped so that quotes or angle brackets in an expression do not
            // end the attribute or tag early.
            sTextBoxElement += "Value=\"" + convertStringToXml(aTextBoxElement.GetElementsByTagName("Value")[0].InnerText) + "\" ";
            sTextBoxElement += "Height=\"" + aHeight + "\" ";
            sTextBoxElement += "Width=\"" + aWidth + "\" ";

            XmlNodeList xlElementsByTagNameStyle = aTextBoxElement.GetElementsByTagName("Style");
            // Style elements at any depth contribute, since GetElementsByTagName searches all
            // descendants. Each child's name becomes an attribute name, and its InnerText is
            // inserted as it is.
            foreach (XmlNode xn in xlElementsByTagNameStyle)
            {
                foreach (XmlNode xn2 in xn)
                {
                    if (xn2.Name != "Style" && xn2.Name != "#text")
                        sTextBoxElement += xn2.Name.ToString() + "=\"" + xn2.InnerText.ToString() + "\" ";
                }
            }
            sTextBoxElement += "/>";

            return sTextBoxElement;
        }

        /// <summary>
        /// Escapes the five XML special characters. The &amp; is replaced first, because otherwise
        /// the &amp; in entities added by the later steps would be escaped again: a &lt; b &amp;
        /// "c" becomes a &amp;lt; b &amp;amp; &amp;quot;c&amp;quot;.
        /// </summary>
        public string convertStringToXml(string sValue)
        {
            string sString = sValue;
            sString = sString.Replace("&", "&amp;");
            sString = sString.Replace("\"", "&quot;");
            sString = sString.Replace(">", "&gt;");
            sString = sString.Replace("<", "&lt;");
            sString = sString.Replace("'", "&apos;");

            return sString;
        }                
    }
}
