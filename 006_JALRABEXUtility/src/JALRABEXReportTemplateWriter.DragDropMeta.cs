/*
 * Builds an RDLC report definition from an XML layout description. It loads a master template
 * named by the description and refills its Fields from the data set list for the document type. It
 * then either strips the body to zero height, or rebuilds the body tablix's columns, rows and row
 * hierarchy from the description's column elements. Both paths copy the page margins and the
 * header and footer heights into the template. The tablix path also adds zero-width lines at
 * column edges and sizes them against the page height, then passes the finished XML through
 * DragAndDropChangeLineHeight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {

        #region Drag And Drop

        /// <summary>
        /// sMetaBody must hold its root element as the document's first child node, because every
        /// read goes through ChildNodes[0]; an XML declaration or comment before it would become
        /// that child. The root's element children are read as columns, for Width, Pixel, Title and
        /// per-row attributes. sLayoutType is only forwarded to CreatCellContnets, while
        /// sDocumentType selects the data set fields, is forwarded to CreatCellContnets and decides
        /// Sum row visibility.
        /// </summary>
        public static XmlDocument createDragAndDropRDLCFromMeta(string sMetaBody, string sLayoutType, string sDocumentType)
        {
            // Seeded with the root's StartCm below; in the no-body path nothing else is added, so
            // getBackgroundImage receives only that start offset there.
            List<float> lstColumnWidth = new List<float>();
            string sbColumns, sbSpans;
            XmlDocument rmMetaDom = new XmlDocument();

            // A malformed description throws here, before any template is touched.
            rmMetaDom.LoadXml(sMetaBody);

            // Never changed, so both body background images in the no-body path are requested with
            // a depth of 0.
            var iBackgroundDepth = 0f;
            // A root without a Master, LineWidthPx or StartCm attribute throws on the Value access
            // before anything is generated.
            var sBackgroundNoBackgroundRowCode = rmMetaDom.ChildNodes[0].Attributes["Master"].Value;
            // A LineWidthPx above 0 turns on the generated SysLine elements in the tablix path,
            // and its value becomes their border width in points.
            var iLineWidthPx = JALRABEXConvert.ToDecimal(rmMetaDom.ChildNodes[0].Attributes["LineWidthPx"].Value);

            lstColumnWidth.Add(JALRABEXConvert.ToFloat(rmMetaDom.ChildNodes[0].Attributes["StartCm"].Value));

            // The load below reads a file with this same name from the local Reports folder, so
            // this call is kept ahead of it.
            createTemplateRDLC(sBackgroundNoBackgroundRowCode, "BodyMasterTemplate.rdlc");

            var rmMasterTemplete = new XmlDocument();
            rmMasterTemplete.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyMasterTemplate.rdlc");

            // Only the first Fields element is used. Its contents are cleared so that the field
            // list is rebuilt solely from the data set list, and it stays empty when no data set
            // matches.
            var iBackgroundImageNode = rmMasterTemplete.GetElementsByTagName("Fields")[0];

            iBackgroundImageNode.InnerText = string.Empty;

            var rmDataSet = new XmlDocument();

            // EditorDataSetValue.xml in the XML folder under the bin path holds one DataSet
            // element per doc attribute, each listing field definitions.
            rmDataSet.Load(CurrentAccess.sBinPath + "\\XML\\EditorDataSetValue.xml");

            // Picks the DataSet whose doc attribute equals sDocumentType; with no match the whole
            // field loop is skipped.
            var rmDataSetValue = rmDataSet.SelectSingleNode(string.Format("/Values/DataSet[@doc='{0}']", sDocumentType));

            if (rmDataSetValue != null)
            {
                foreach (XmlNode rmFieldValue in rmDataSetValue.ChildNodes)
                {
                    // Re-queried on each pass. A name already used by any DataField left in the
                    // template, or appended by an earlier pass, is therefore skipped, so a name
                    // listed twice in the data set yields one Field.
                    XmlNodeList rmDataFieldNodes = rmMasterTemplete.GetElementsByTagName("DataField");

                    bool bContainsDataField = false;

                    foreach (XmlNode rmDataField in rmDataFieldNodes)
                    {

                        // Matching is by exact, case-sensitive text of the DataField element.
                        if (rmDataField.InnerText == JALRABEXXml.GetAttributes(rmFieldValue, "Name"))
                        {
                            bContainsDataField = true;
                            break;
                        }
                    }

                    if (bContainsDataField)
                        continue;

                    // An empty DataType falls back to System.String for the rd:TypeName.
                    var sTypeofField = JALRABEXXml.GetAttributes(rmFieldValue, "DataType") == "" ? "System.String" : JALRABEXXml.GetAttributes(rmFieldValue, "DataType");

                    // Appending to InnerXml reparses the whole Fields content on each pass, so the
                    // rd prefix must be declared on an ancestor in the template or the assignment
                    // throws.
                    iBackgroundImageNode.InnerXml +=
                        "<Field Name=\"" + JALRABEXXml.GetAttributes(rmFieldValue, "Name") + "\"> " +
                        "	<DataField>" + JALRABEXXml.GetAttributes(rmFieldValue, "Name") + "</DataField>  " +
                        "<rd:TypeName>" + sTypeofField + "</rd:TypeName>  " +
                        "</Field>";
                }
            }

            // Gathers every DataField in the template, including those just added, wrapped in
            // brackets; a field named Amount becomes [Amount]. This list goes to ChangeValue with
            // each generated row.
            XmlNodeList rmOldFields = rmMasterTemplete.GetElementsByTagName("DataField");
            List<String> lstOldFields = new List<string>();

            foreach (XmlNode rmOldField in rmOldFields)
                lstOldFields.Add("[" + rmOldField.InnerText + "]");

            sbColumns = "";
            sbSpans = "";

            int iTablixCellCount = rmMasterTemplete.GetElementsByTagName("TablixCells").Count;
            string strLine = string.Empty;
            int iSystemLineCount = 0;
            decimal iMetaStartCM = 0;

            bool bIsNoBody = false;

            // IsNoBody is optional. Only a value equal to TRUE, ignoring case, selects the no-body
            // path; any other value or a missing attribute builds the tablix.
            XmlAttribute xaIsNoBodyAttribute = rmMetaDom.ChildNodes[0].Attributes["IsNoBody"];

            if (xaIsNoBodyAttribute != null)
            {
                if (xaIsNoBodyAttribute.Value.ToString().ToUpper() == "TRUE")
                {
                    bIsNoBody = true;
                }
            }

            if (bIsNoBody)
            {
                // Replaces everything inside the first Body with a zero height, discarding the
                // tablix and any report items it held.
                var iBodyNodeList = rmMasterTemplete.GetElementsByTagName("Body")[0];
                iBodyNodeList.InnerXml = "<Height>0cm</Height>";

                // Images named blank, Body and BodyP1 are removed so that the three regenerated
                // below replace them rather than sit beside them. Every EmbeddedImage child needs
                // a Name attribute for this check.
                var iEmbeddedImagesNode = rmMasterTemplete.GetElementsByTagName("EmbeddedImages")[0];

                List<XmlNode> lsDelNode = new List<XmlNode>();

                foreach (XmlNode iRenweNode in iEmbeddedImagesNode.ChildNodes)
                {
                    if (iRenweNode.Attributes["Name"].Value == "blank" || iRenweNode.Attributes["Name"].Value == "Body" || iRenweNode.Attributes["Name"].Value == "BodyP1")
                    {
                        lsDelNode.Add(iRenweNode);
                    }
                }

                foreach (XmlNode iDelNode in lsDelNode)
                {
                    iEmbeddedImagesNode.RemoveChild(iDelNode);
                }

                // A BackgroundImage counts only when its parent's parent is a Body, and in that
                // case the whole parent element is removed.
                XmlNodeList iBackgroundImage = rmMasterTemplete.GetElementsByTagName("BackgroundImage");

                foreach (XmlNode iBI in iBackgroundImage)
                {
                    if (iBI.ParentNode != null)
                    {
                        if (iBI.ParentNode.ParentNode != null && iBI.ParentNode.ParentNode.Name == "Body")
                        {
                            iBI.ParentNode.ParentNode.RemoveChild(iBI.ParentNode);
                        }
                    }
                }

                // getBackgroundImage is called with 0, 0 and no widths for blank. For Body and
                // BodyP1 it is called with first argument 0 and 1, depth 0 and the StartCm-only
                // width list. Each result is written as PNG ImageData.
                string iEmbededImageForNoBodyInnerXml =
                    "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, new float[] { }) + "</ImageData></EmbeddedImage>";

                iEmbededImageForNoBodyInnerXml += "<EmbeddedImage Name=\"Body\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iBackgroundDepth, lstColumnWidth.ToArray()) + "</ImageData></EmbeddedImage>";
                iEmbededImageForNoBodyInnerXml += "<EmbeddedImage Name=\"BodyP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iBackgroundDepth, lstColumnWidth.ToArray()) + "</ImageData></EmbeddedImage>";

                iEmbeddedImagesNode.InnerXml += iEmbededImageForNoBodyInnerXml;


                // Margins and header and footer heights default to 0 and are overwritten by
                // matching root attributes. iPageHeight stays 20 and only serves as the base of
                // the report width.
                decimal iLeftMargin = 0;
                decimal iRightMargin = 0;
                decimal iPageHeight = 20;
                decimal iTopMargin = 0;
                decimal iBottomMargin = 0;
                decimal iHeaderHeight = 0;
                decimal iFooterHeight = 0;

                // Attribute names match exactly and case-sensitively, and root attributes such as
                // Master or StartCm fall through without effect.
                foreach (XmlAttribute att in rmMetaDom.ChildNodes[0].Attributes)
                {

                    if (att.Name == "LeftMargin")
                    {
                        iLeftMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "RightMargin")
                    {
                        iRightMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "TopMargin")
                    {
                        iTopMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "BottomMargin")
                    {
                        iBottomMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "HeaderHeight")
                    {
                        iHeaderHeight = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "FooterHeight")
                    {
                        iFooterHeight = JALRABEXConvert.ToDecimal(att.Value);
                    }
                }

                // Only margins directly under Page change; margin elements under any other parent
                // keep their template values.
                var iLeftMarginNodes = rmMasterTemplete.GetElementsByTagName("LeftMargin");
                foreach (XmlNode iLeftMarginNode in iLeftMarginNodes)
                {
                    if (iLeftMarginNode.ParentNode.Name == "Page")
                    {
                        iLeftMarginNode.InnerText = iLeftMargin.ToString() + "cm";
                    }
                }

                var iRightMarginNodes = rmMasterTemplete.GetElementsByTagName("RightMargin");
                foreach (XmlNode iRightMarginNode in iRightMarginNodes)
                {
                    if (iRightMarginNode.ParentNode.Name == "Page")
                    {
                        iRightMarginNode.InnerText = iRightMargin.ToString() + "cm";
                    }
                }

                var iTopMarginNodes = rmMasterTemplete.GetElementsByTagName("TopMargin");
                foreach (XmlNode iTopMarginNode in iTopMarginNodes)
                {
                    if (iTopMarginNode.ParentNode.Name == "Page")
                    {
                        iTopMarginNode.InnerText = iTopMargin.ToString() + "cm";
                    }
                }

                var iBottomMarginNodes = rmMasterTemplete.GetElementsByTagName("BottomMargin");
                foreach (XmlNode iBottomMarginNode in iBottomMarginNodes)
                {
                    if (iBottomMarginNode.ParentNode.Name == "Page")
                    {
                        iBottomMarginNode.InnerText = iBottomMargin.ToString() + "cm";
                    }
                }

                // The report width is 20 minus both margins, formatted with the invariant culture;
                // a left margin of 1 and a right margin of 1.5 give 17.5cm.
                var iReportWidthNodes = rmMasterTemplete.GetElementsByTagName("Width");
                foreach (XmlNode iReportWidthNode in iReportWidthNodes)
                {
                    if (iReportWidthNode.ParentNode.Name == "Report")
                    {
                        iReportWidthNode.InnerXml = Convert.ToString(iPageHeight - (iLeftMargin + iRightMargin), System.Globalization.CultureInfo.InvariantCulture) + "cm";
                    }
                }

                var iLineItems = rmMasterTemplete.GetElementsByTagName("Line");

                decimal iPaperHeight = new decimal(29.7);

                var iPageHeightNodes = rmMasterTemplete.GetElementsByTagName("PageHeight");

                foreach (XmlNode iPageHeightNode in iPageHeightNodes)
                {
                    if (iPageHeightNode.ParentNode.Name == "Page")
                    {
                        decimal iPageHeightCheckResult = 0;

                        if (decimal.TryParse(iPageHeightNode.InnerText.Replace("cm", ""), out iPageHeightCheckResult))
                        {
                            iPaperHeight = iPageHeightCheckResult;
                        }
                    }
                }


                // Only heights directly under PageHeader or PageFooter change, so the body keeps
                // the 0cm set above.
                var iHeights = rmMasterTemplete.GetElementsByTagName("Height");
                foreach (XmlNode iHeight in iHeights)
                {
                    if (iHeight.ParentNode.Name == "PageHeader")
                    {
                        iHeight.InnerText = iHeaderHeight.ToString() + "cm";
                    }

                    if (iHeight.ParentNode.Name == "PageFooter")
                    {
                        iHeight.InnerText = iFooterHeight.ToString() + "cm";
                    }
                }

                // Returns the template directly, without the DragAndDropChangeLineHeight pass
                // applied at the end of the tablix path.
                return rmMasterTemplete;
            }
            else
            {
                // Deep-clones the first column so the new leading column carries exactly the same
                // attribute names. Blanking every value and then setting Width 0.02 and Pixel 0.75
                // gives a 0.02cm column with empty cells and no Title. The first column must have
                // Width and Pixel attributes, or the assignments below throw.
                var iNewColumnWidth = rmMetaDom.ChildNodes[0].ChildNodes[0].CloneNode(true);

                foreach (XmlAttribute xaFirstColumnAttribute in iNewColumnWidth.Attributes)
                {
                    xaFirstColumnAttribute.Value = "";
                }

                iNewColumnWidth.Attributes["Width"].Value = "0.02";
                iNewColumnWidth.Attributes["Pixel"].Value = "0.75";

                // Inserted ahead of every column, so every later read of ChildNodes[0], including
                // both attribute passes, sees this blank clone.
                rmMetaDom.ChildNodes[0].InsertBefore(iNewColumnWidth, rmMetaDom.ChildNodes[0].ChildNodes[0]);



                // The first SysLine sits at 0.02cm, the right edge of the inserted column.
                if (iLineWidthPx > 0)
                {
                    strLine = strLine + "<Line Name=\"SysLine" + iSystemLineCount + "\"><Top>0cm</Top><Left>0.02cm</Left> <Height>0cm</Height>  <Width>0cm</Width>  <ZIndex>1</ZIndex>  <RepeatWith>table1</RepeatWith> <Style> <Border> <Style>Solid</Style>  <Width>" + iLineWidthPx.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt</Width> </Border>  </Style>  </Line> ";
                    iSystemLineCount++;
                }



                // Each column adds one TablixColumn with its width in cm and one empty
                // TablixMember, so the column list and the column hierarchy keep the same count.
                foreach (XmlNode child in rmMetaDom.ChildNodes[0].ChildNodes)
                {
                    if (sbColumns != "")
                        sbColumns += Environment.NewLine;

                    sbColumns += "<TablixColumn><Width>" + child.Attributes["Width"].Value + "cm</Width></TablixColumn>";

                    if (sbSpans != "")
                        sbSpans += Environment.NewLine;

                    sbSpans += "<TablixMember />";

                    lstColumnWidth.Add(JALRABEXConvert.ToFloat(child.Attributes["Width"].Value));

                    // iMetaStartCM is still the column's left edge here, because it grows only
                    // after this check. Take widths 0.02, 3 and 5 with titles on the last two:
                    // together with the initial 0.02 line, lines land at 0.02 and 3.02, and the
                    // line after the loop lands at 8.02.
                    if (iLineWidthPx > 0)
                    {
                        var strChildTitle = JALRABEXXml.GetAttributes(child, "Title");

                        if (!string.IsNullOrEmpty(strChildTitle))
                        {
                            strLine = strLine + "<Line Name=\"SysLine" + iSystemLineCount + "\"><Top>0cm</Top><Left>" + iMetaStartCM.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Left> <Height>0cm</Height>  <Width>0cm</Width>  <ZIndex>1</ZIndex>  <RepeatWith>table1</RepeatWith> <Style> <Border> <Style>Solid</Style>  <Width>" + iLineWidthPx.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt</Width> </Border>  </Style>  </Line> ";
                            iSystemLineCount++;
                        }

                    }
                    iMetaStartCM = iMetaStartCM + JALRABEXConvert.ToDecimal(child.Attributes["Width"].Value);
                }
                // The closing line sits at the summed width, the right edge of the last column.
                if (iLineWidthPx > 0)
                {
                    strLine = strLine + "<Line Name=\"SysLine" + iSystemLineCount + "\"><Top>0cm</Top><Left>" + iMetaStartCM.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Left> <Height>0cm</Height>  <Width>0cm</Width>  <ZIndex>1</ZIndex>  <RepeatWith>table1</RepeatWith> <Style> <Border> <Style>Solid</Style>  <Width>" + iLineWidthPx.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt</Width> </Border>  </Style>  </Line> ";
                    iSystemLineCount++;
                }


                // Only the first TablixColumns and the first TablixColumnHierarchy in the template
                // are rewritten.
                var rmColumns = rmMasterTemplete.GetElementsByTagName("TablixColumns")[0];

                rmColumns.InnerXml = sbColumns;

                var rmSpanColumns = rmMasterTemplete.GetElementsByTagName("TablixColumnHierarchy")[0];

                rmSpanColumns.InnerXml = "<TablixMembers>" + sbSpans + "</TablixMembers>";


                //rows
                var iSequenceNumber = 1;

                // Row markup is built in sbRows. Hierarchy members for Cell rows go into
                // sbRowCollections inside the details group, and members for Sum rows go into
                // sbHRows, which is placed after that group.
                var rmRows = rmMasterTemplete.GetElementsByTagName("TablixRows")[0];
                rmRows.InnerXml = "";
                var sbRows = "";
                var sbRowCollections = "<TablixMember><Group Name=\"table1_Details_Group\">  <DataElementName>Detail</DataElementName> </Group>  <TablixMembers> ";
                var sbHRows = "";
                int iMaxTitleRow = 0;
                int iMaxSumRow = 0;
                int iMasSumCellRow = 0;
                int iMasHiddenCellRow = 0;


                // Counts the first column's attribute names, skipping any that contain Format,
                // Width or Pixel. The Contains checks run in the order Title, Cell, Sum, so a name
                // such as TitleCell is counted as a title.
                foreach (XmlAttribute attribute in rmMetaDom.ChildNodes[0].ChildNodes[0].Attributes)
                {
                    if (!attribute.Name.Contains("Format") && !attribute.Name.Contains("Width") && !attribute.Name.Contains("Pixel"))
                    {
                        if (attribute.Name.Contains("Title"))
                        {
                            iMaxTitleRow++;
                            continue;
                        }
                        else if (attribute.Name.Contains("Cell"))
                        {
                            iMasHiddenCellRow++;
                            continue;
                        }
                        else if (attribute.Name.Contains("Sum"))
                        {
                            iMaxSumRow++;
                            continue;
                        }
                    }
                }

                int iForCount = 0;
                // Every first-column attribute whose name lacks Title, Format, Width and Pixel
                // yields one TablixRow, in attribute order. Only names containing Cell or Sum also
                // add a hierarchy member.
                foreach (XmlAttribute attribute in rmMetaDom.ChildNodes[0].ChildNodes[0].Attributes)
                {
                    if (!attribute.Name.Contains("Title") && !attribute.Name.Contains("Format") && !attribute.Name.Contains("Width") && !attribute.Name.Contains("Pixel"))
                    {
                        if (attribute.Name.Contains("Cell"))
                        {
                            iForCount++;
                            // Cell members stay plain except for the last one when there are at
                            // least two. With three Cell attributes, counts 1 and 2 are plain and
                            // count 3 gets the visibility expression; with a single Cell
                            // attribute, count 1 is plain.
                            if (iForCount == 1 || iForCount != iMasHiddenCellRow)
                            {
                                sbRowCollections += "<TablixMember />";
                            }
                            else
                            {
                                // The row hides when the Hidden report parameter has 1 as its
                                // second character, since Substring(1, 1) takes the one character
                                // at index 1.
                                sbRowCollections += "<TablixMember>" +
                                "  <Visibility>" +
                                "  <Hidden>=IIF(Parameters!Hidden.Value.ToString().Substring(1, 1) = \"1\", true, false)</Hidden>" +
                                "  </Visibility>" +
                                "  </TablixMember>";
                            }
                        }
                        else if (attribute.Name.Contains("Sum"))
                        {
                            // Sum members sit outside the details group and carry KeepWithGroup
                            // Before, which keeps them with the group that precedes them.
                            sbHRows += "<TablixMember> " +
                                       "<Visibility> ";
                            // For the listed document types, the Sum rows are always visible. For
                            // other types, they are hidden when the DetailDiscountTotal sum over
                            // jalrabexDetail_dtDetail is 0.
                            if (!(sDocumentType == "JE" ||
                                    sDocumentType == "RV" ||
                                    sDocumentType == "PV" ||
                                    sDocumentType == "PC" ||
                                    sDocumentType == "CN" ||
                                    sDocumentType == "SC" ||
                                    sDocumentType == "SC" ||
                                    sDocumentType == "SD" ||
                                    sDocumentType == "SI" ||
                                    sDocumentType == "RO" ||
                                    sDocumentType == "PO"
                                    ))
                            {
                                sbHRows +=
                                         " <Hidden>=IIf(Sum(Fields!DetailDiscountTotal.Value, \"jalrabexDetail_dtDetail\") = 0, true, false)</Hidden> ";
                            }
                            sbHRows += " </Visibility>  <KeepWithGroup>Before</KeepWithGroup>  </TablixMember> ";
                        }


                        // Row markup is opened here for every attribute that passes the filter,
                        // whether it matched Cell, Sum or neither.
                        sbRows = sbRows + "<TablixRow>" + Environment.NewLine;
                        // Each generated row is 0.07874in, which is 0.2cm.
                        sbRows = sbRows + "<Height>0.07874in</Height><TablixCells>";

                        string strAttributeName = attribute.Name;
                        string strFinalTemplate = "";

                        // Walks the columns by index rather than with foreach, so that a column
                        // span can move iCount past the columns it covers.
                        for (var iCount = 0; iCount < rmMetaDom.ChildNodes[0].ChildNodes.Count; iCount++)
                        {
                            var child = rmMetaDom.ChildNodes[0].ChildNodes[iCount];

                            // A column lacking this attribute adds no cell, and an element named
                            // Rows is never treated as a column.
                            if (child.Attributes.GetNamedItem(strAttributeName) == null)
                                continue;
                            if (child.Name == "Rows")
                                continue;

                            string value = string.Empty;

                            // The raw attribute value passes through convertStringtoXML before
                            // CreatCellContnets receives it.
                            value = JALRABEXUtility.convertStringtoXML(child.Attributes[strAttributeName].Value);
                            string strTemplate = "";
                            strTemplate += "<TablixCell><CellContents>";

                            // Formatting for the cell comes from a sibling attribute named after
                            // the row attribute plus _Format, parsed into a node that also
                            // supplies ColSpan.
                            var strFormat = JALRABEXXml.GetAttributes(child, strAttributeName + "_Format");

                            var xmlFormat = JALRABEXXml.CreateXmlNode(strFormat);

                            strTemplate += CreatCellContnets(value, iSequenceNumber, child, sLayoutType, xmlFormat, sDocumentType);

                            // Numbering runs across every cell of every row, so each
                            // CreatCellContnets call receives a different number, rising in
                            // generation order.
                            iSequenceNumber++;

                            // A span that is empty, 0 or 1 takes the plain path. A non-numeric
                            // span makes Convert.ToInt32 throw.
                            if (JALRABEXXml.GetAttributes(xmlFormat, "ColSpan") != "" && JALRABEXXml.GetAttributes(xmlFormat, "ColSpan") != "0" && JALRABEXXml.GetAttributes(xmlFormat, "ColSpan") != "1")
                            {
                                int iEndSpan = 0;
                                // iMaxLoop counts the columns from this one to the end, including
                                // the inserted leading column. With 5 columns, iCount 3 and
                                // ColSpan 4, iMaxLoop is 2, so the span is clamped to 2 and iCount
                                // becomes 4, which ends the loop.
                                int iMaxLoop = rmMetaDom.ChildNodes[0].ChildNodes.Count - iCount;

                                if (Convert.ToInt32(JALRABEXXml.GetAttributes(xmlFormat, "ColSpan")) > iMaxLoop)
                                {
                                    iEndSpan = iMaxLoop;
                                    iCount = iCount + iEndSpan - 1;
                                }
                                else
                                {
                                    iEndSpan = Convert.ToInt32(JALRABEXXml.GetAttributes(xmlFormat, "ColSpan"));
                                    iCount = iCount + iEndSpan - 1;
                                }

                                // ColSpan is written inside CellContents, and span-minus-one empty
                                // TablixCell elements follow so the row still has one cell entry
                                // per column covered.
                                strTemplate += "<ColSpan>" + iEndSpan + "</ColSpan>";
                                strTemplate = strTemplate + "</CellContents></TablixCell>";

                                if (JALRABEXXml.GetAttributes(xmlFormat, "ColSpan") != "")
                                {
                                    for (int iEx = 0; iEx < iEndSpan - 1; iEx++)
                                        strTemplate += "<TablixCell />";
                                }

                                strFinalTemplate += strTemplate;
                                continue;
                            }

                            strTemplate = strTemplate + "</CellContents></TablixCell>";
                            strFinalTemplate += strTemplate;

                        }

                        // ChangeValue receives the row's complete cell markup together with the
                        // bracketed field names gathered from the template.
                        strFinalTemplate = ChangeValue(strFinalTemplate, lstOldFields);

                        sbRows += strFinalTemplate;

                        sbRows = sbRows + "</TablixCells></TablixRow>";


                    }
                }
                // Closes the details group's member list, which holds one member per Cell
                // attribute.
                sbRowCollections += "</TablixMembers> <DataElementName>Detail_Collection</DataElementName>  <DataElementOutput>Output</DataElementOutput>  <KeepTogether>true</KeepTogether>  </TablixMember>";


                var rmRowsListValues = rmMasterTemplete.GetElementsByTagName("TablixRowHierarchy")[0];

                // Sum members follow the details member at the top level of the row hierarchy.
                rmRowsListValues.InnerXml = "<TablixMembers>" + sbRowCollections + sbHRows + "</TablixMembers>";


                // The rows are parsed here as one fragment, so malformed markup returned for any
                // cell makes this assignment throw.
                rmRows.InnerXml = sbRows;


                // Clears the same three image names as the no-body path, but only blank is
                // regenerated here; Body and BodyP1 are not added back.
                var rmEmbeddedImages = rmMasterTemplete.GetElementsByTagName("EmbeddedImages")[0];

                List<XmlNode> lstDeleteNodes = new List<XmlNode>();

                foreach (XmlNode rmRenweNode in rmEmbeddedImages.ChildNodes)
                {
                    if (rmRenweNode.Attributes["Name"].Value == "blank" || rmRenweNode.Attributes["Name"].Value == "Body" || rmRenweNode.Attributes["Name"].Value == "BodyP1")
                        lstDeleteNodes.Add(rmRenweNode);
                }

                foreach (XmlNode xmlDeletenode in lstDeleteNodes)
                    rmEmbeddedImages.RemoveChild(xmlDeletenode);

                XmlNodeList xmlBackgroundImage = rmMasterTemplete.GetElementsByTagName("BackgroundImage");

                foreach (XmlNode xmlBI in xmlBackgroundImage)
                {
                    if (xmlBI.ParentNode != null)
                    {
                        if (xmlBI.ParentNode.ParentNode != null && xmlBI.ParentNode.ParentNode.Name == "Body")
                        {
                            xmlBI.ParentNode.ParentNode.RemoveChild(xmlBI.ParentNode);
                        }
                    }
                }

                string strEmbededImage = "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, 0, new float[] { }) + "</ImageData></EmbeddedImage>";

                rmEmbeddedImages.InnerXml += strEmbededImage;


                // The generated lines go into the first ReportItems directly under a Body, and the
                // break keeps them out of any later one.
                var rmBodyReportItems = rmMasterTemplete.GetElementsByTagName("ReportItems");
                foreach (XmlNode rmBodyReportItem in rmBodyReportItems)
                {

                    if (rmBodyReportItem.ParentNode.Name == "Body")
                    {
                        rmBodyReportItem.InnerXml += strLine;
                        break;
                    }
                }


                // The body's existing Style is dropped and replaced by one with border style None
                // and a width of 0.25pt.
                XmlElement rmBody = (XmlElement)rmMasterTemplete.GetElementsByTagName("Body")[0];
                foreach (XmlNode rmBodyChildNode in rmBody.ChildNodes)
                {
                    if (rmBodyChildNode.Name == "Style")
                    {
                        rmBody.RemoveChild(rmBodyChildNode);
                    }
                }

                rmBody.InnerXml += " <Style>\r\n                        <Border>\r\n                            <Style>None</Style>\r\n                                <Width>0.25pt</Width>\r\n                            </Border>\r\n                        </Style>";

                // Page settings come from the same root attributes as in the no-body path, with
                // the same defaults.
                decimal iLeftMargin = 0;
                decimal iRightMargin = 0;
                decimal iPageHeight = 20;
                decimal iTopMargin = 0;
                decimal iBottomMargin = 0;
                decimal iHeaderHeight = 0;
                decimal iFooterHeight = 0;

                foreach (XmlAttribute att in rmMetaDom.ChildNodes[0].Attributes)
                {

                    if (att.Name == "LeftMargin")
                    {
                        iLeftMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "RightMargin")
                    {
                        iRightMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "TopMargin")
                    {
                        iTopMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "BottomMargin")
                    {
                        iBottomMargin = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "HeaderHeight")
                    {
                        iHeaderHeight = JALRABEXConvert.ToDecimal(att.Value);
                    }
                    else if (att.Name == "FooterHeight")
                    {
                        iFooterHeight = JALRABEXConvert.ToDecimal(att.Value);
                    }
                }

                // As before, only Page-level margins are written.
                var iLeftMarginNodes = rmMasterTemplete.GetElementsByTagName("LeftMargin");
                foreach (XmlNode iLeftMarginNode in iLeftMarginNodes)
                {
                    if (iLeftMarginNode.ParentNode.Name == "Page")
                    {
                        iLeftMarginNode.InnerText = iLeftMargin.ToString() + "cm";
                    }
                }

                var iRightMarginNodes = rmMasterTemplete.GetElementsByTagName("RightMargin");
                foreach (XmlNode iRightMarginNode in iRightMarginNodes)
                {
                    if (iRightMarginNode.ParentNode.Name == "Page")
                    {
                        iRightMarginNode.InnerText = iRightMargin.ToString() + "cm";
                    }
                }

                var iTopMarginNodes = rmMasterTemplete.GetElementsByTagName("TopMargin");
                foreach (XmlNode iTopMarginNode in iTopMarginNodes)
                {
                    if (iTopMarginNode.ParentNode.Name == "Page")
                    {
                        iTopMarginNode.InnerText = iTopMargin.ToString() + "cm";
                    }
                }

                var iBottomMarginNodes = rmMasterTemplete.GetElementsByTagName("BottomMargin");
                foreach (XmlNode iBottomMarginNode in iBottomMarginNodes)
                {
                    if (iBottomMarginNode.ParentNode.Name == "Page")
                    {
                        iBottomMarginNode.InnerText = iBottomMargin.ToString() + "cm";
                    }
                }

                // Again 20 minus both margins, in invariant format.
                var iReportWidthNodes = rmMasterTemplete.GetElementsByTagName("Width");
                foreach (XmlNode iReportWidthNode in iReportWidthNodes)
                {
                    if (iReportWidthNode.ParentNode.Name == "Report")
                    {
                        iReportWidthNode.InnerXml = Convert.ToString(iPageHeight - (iLeftMargin + iRightMargin), System.Globalization.CultureInfo.InvariantCulture) + "cm";
                    }
                }

                var iLineItems = rmMasterTemplete.GetElementsByTagName("Line");

                // Filled from SysLine Left values in the line loop below, then used as the width
                // of SysFirstLine and SysLastLine.
                decimal iPageWidth = 0;

                // A Page-level PageHeight that parses as a number once cm is removed replaces this
                // 29.7 default. The result drives the SysLine height and the SysLastLine top.
                decimal iPaperHeight = new decimal(29.7);

                var iPageHeightNodes = rmMasterTemplete.GetElementsByTagName("PageHeight");

                foreach (XmlNode iPageHeightNode in iPageHeightNodes)
                {
                    if (iPageHeightNode.ParentNode.Name == "Page")
                    {
                        decimal iPageHeightCheckResult = 0;

                        if (decimal.TryParse(iPageHeightNode.InnerText.Replace("cm", ""), out iPageHeightCheckResult))
                        {
                            iPaperHeight = iPageHeightCheckResult;
                        }
                    }
                }


                var iHeights = rmMasterTemplete.GetElementsByTagName("Height");
                foreach (XmlNode iHeight in iHeights)
                {
                    if (iHeight.ParentNode.Name == "PageHeader")
                    {
                        iHeight.InnerText = iHeaderHeight.ToString() + "cm";
                    }

                    if (iHeight.ParentNode.Name == "PageFooter")
                    {
                        iHeight.InnerText = iFooterHeight.ToString() + "cm";
                    }
                }

                // Only lines directly under a ReportItems element are adjusted. Names are matched
                // with Contains, and the SysLine test runs first.
                foreach (XmlNode iLineItem in iLineItems)
                {
                    if (iLineItem.ParentNode.Name == "ReportItems")
                    {
                        //Change SystemLine Top and Height
                        if (iLineItem.Attributes["Name"].Value.Contains("SysLine"))
                        {
                            foreach (XmlNode iAttribute in iLineItem)
                            {
                                if (iAttribute.Name == "Top")
                                {
                                    iAttribute.InnerText = "0cm";
                                    continue;
                                }

                                if (iAttribute.Name == "Height")
                                {
                                    // Line height is the paper height minus header, footer, top
                                    // and bottom margin, plus 0.012, and never below 0. Paper
                                    // 29.7, header 3, footer 2 and margins of 1 give 29.7 - 7 +
                                    // 0.012 = 22.712cm.
                                    decimal iHeight = iPaperHeight - (iHeaderHeight + iFooterHeight + iTopMargin + iBottomMargin) + 0.012m;

                                    if (iHeight < 0)
                                        iHeight = 0;

                                    iAttribute.InnerText = iHeight.ToString() + "cm";
                                    continue;
                                }

                                if (iAttribute.Name == "Left")
                                {
                                    // Each SysLine overwrites iPageWidth with its Left. A line met
                                    // later in document order therefore sees the Left of the last
                                    // SysLine before it, or 0 if none came earlier.
                                    iPageWidth = JALRABEXConvert.ToDecimal(iAttribute.InnerText.Replace("cm", ""));
                                }
                            }
                        }
                        else if (iLineItem.Attributes["Name"].Value.Contains("SystemNameHeaderLine"))
                        {
                            foreach (XmlNode iAttribute in iLineItem)
                            {
                                if (iAttribute.Name == "Top")
                                {
                                    // The header line's Top is the header height minus 0.1, so a
                                    // 3cm header gives 2.9cm.
                                    iAttribute.InnerText = Convert.ToString(iHeaderHeight - 0.1M, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                }
                            }
                        }
                        else if (iLineItem.Attributes["Name"].Value.Contains("SysFirstLine"))
                        {
                            foreach (XmlNode iAttribute in iLineItem)
                            {
                                if (iAttribute.Name == "Width")
                                {
                                    // The width is the recorded SysLine Left minus 0.02, so a last
                                    // Left of 18.02 gives 18cm.
                                    decimal iCalcWidth = iPageWidth;

                                    iAttribute.InnerText = Convert.ToString(iCalcWidth - 0.02m, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                }
                            }
                        }
                        else if (iLineItem.Attributes["Name"].Value.Contains("SysLastLine"))
                        {
                            foreach (XmlNode iAttribute in iLineItem)
                            {
                                if (iAttribute.Name == "Top")
                                {
                                    // The Top is the usable height minus 0.7325, with no 0.012
                                    // added and no floor at 0. With the figures above, 29.7 - 7 -
                                    // 0.7325 = 21.9675cm.
                                    decimal iTop = iPaperHeight - (iHeaderHeight + iFooterHeight + iTopMargin + iBottomMargin) - 0.7325M;

                                    iAttribute.InnerText = Convert.ToString(iTop, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                }

                                if (iAttribute.Name == "Width")
                                {
                                    decimal iCalcWidth = iPageWidth;
                                    iAttribute.InnerText = Convert.ToString(iCalcWidth - 0.02M, System.Globalization.CultureInfo.InvariantCulture) + "cm";
                                }
                            }
                        }

                    }
                }

                // The whole document is replaced by the string DragAndDropChangeLineHeight returns
                // for it with argument 1, so that helper's output is the markup returned.
                rmMasterTemplete.InnerXml = DragAndDropChangeLineHeight(rmMasterTemplete, 1);

                return rmMasterTemplete;
            }
        }
        #endregion
    }
}
