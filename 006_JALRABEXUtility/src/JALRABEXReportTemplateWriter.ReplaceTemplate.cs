/*
 * Turns report-designer XML into pieces of a report definition. replaceTemplate expands each
 * Template element inline: it loads the element's stored XML by Code, then recurses with Left/Top
 * offsets that add up and a PrintOnPage value passed down. It stops a branch on a circular chain
 * of codes or when its level count reaches zero. ConvertDragAndDropMetaToEmbeddedImage sorts page
 * items into groups by PrintOnPage and wraps each group's getBackgroundImage result in
 * EmbeddedImage markup. CreateReportCoding fills the code, header and footer sections where
 * placeholder markers remain, and xmlTextbox maps one designer node's attributes onto a Textbox
 * element tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        /// <summary>
        /// Builds ten EmbeddedImage elements named sType plus a suffix; for sType "F" the names run
        /// "FAll", "FFirst", "FLast", "FXLast", "FLH", then the same five ending in "P1". Items are
        /// collected only when aIsBorderGraphic is true and the item has BorderGraphic="Yes". When
        /// aIsBorderGraphic is false, all five lists stay empty, yet all ten elements are still
        /// emitted.
        /// </summary>
        public static string ConvertDragAndDropMetaToEmbeddedImage(XmlDocument xmlMeta, string sType, bool aIsBorderGraphic)
        {
            String sImage = "";
            decimal iHeightAdj;

            // HeightAdj and Height are read from the first Page element in the document, wherever
            // it sits.
            iHeightAdj = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "HeightAdj"));

            // The image height includes the adjustment: Height 27.7 with HeightAdj 1.5 gives 29.2.
            decimal iHeight = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "Height")) + iHeightAdj;

            List<XmlNode> lstEmb, lstFirst, lstLast, lstXLast, lstLH;

            lstEmb = new List<XmlNode>(); lstFirst = new List<XmlNode>(); lstLast = new List<XmlNode>(); lstXLast = new List<XmlNode>(); lstLH = new List<XmlNode>();

            // Only direct children of the document's first child node are examined, so that first
            // node has to be the element holding the page items.
            foreach (XmlNode xmlNode in xmlMeta.ChildNodes[0].ChildNodes)
            {
                String sOnTop = "";
                Boolean bAdd = false;

                foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
                {
                    if (xmlAttribute.Name == "PrintOnPage")
                        sOnTop = xmlAttribute.Value.ToUpper();
                    else if (xmlAttribute.Name == "BorderGraphic" & aIsBorderGraphic)
                    {
                        if (xmlAttribute.Value == "Yes")
                            bAdd = true;
                    }

                    // For type "F", Top is shifted by HeightAdj on every child, whether or not it
                    // is collected. The change is written into xmlMeta itself, so the caller's
                    // document holds the shifted values afterwards.
                    if (sType == "F" & xmlAttribute.Name == "Top")
                        xmlAttribute.Value = (JALRABEXConvert.ToDecimal(xmlAttribute.Value) + iHeightAdj).ToString();
                }
                if (bAdd)
                {
                    // sOnTop was upper-cased above, so "first" and "First" both match here. An
                    // item with no PrintOnPage, or with any other value, goes into the "All" list.
                    if (sOnTop == "FIRST")
                        lstFirst.Add(xmlNode);
                    else if (sOnTop == "LAST")
                        lstLast.Add(xmlNode);
                    else if (sOnTop == "XLAST")
                        lstXLast.Add(xmlNode);
                    else if (sOnTop == "LH")
                        lstLH.Add(xmlNode);
                    else
                        lstEmb.Add(xmlNode);
                }
            }

            // The first five elements pass 0 to getBackgroundImage and the last five pass 1, with
            // the same five lists and the same height.
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "All" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iHeight, lstEmb) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "First" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iHeight, lstFirst) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "Last" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iHeight, lstLast) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "XLast" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iHeight, lstXLast) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "LH" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, iHeight, lstLH) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "AllP1" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iHeight, lstEmb) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "FirstP1" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iHeight, lstFirst) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "LastP1" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iHeight, lstLast) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "XLastP1" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iHeight, lstXLast) + @"</ImageData></EmbeddedImage>";
            sImage = sImage + @"<EmbeddedImage Name=""" + sType + "LHP1" + @"""><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, iHeight, lstLH) + @"</ImageData></EmbeddedImage>";

            return sImage;
        }

        /// <summary>
        /// Parses sXml (LoadXml throws on malformed input). If no Template element exists anywhere,
        /// the output is a fresh parse of the same text; otherwise templates are expanded with the
        /// default depth.
        /// </summary>
        public static XmlDocument replaceTemplate(string sXml)
        {
            XmlDocument xmlInput = new XmlDocument();
            xmlInput.LoadXml(sXml);

            XmlDocument xmlOutput = new XmlDocument();

            if (xmlInput.GetElementsByTagName("Template").Count == 0)
                xmlOutput.LoadXml(sXml);
            else
                xmlOutput.LoadXml(replaceTemplate(xmlInput));

            return xmlOutput;
        }

        public static String replaceTemplate(XmlDocument xml)
        {
            // 99999 levels works as no practical depth limit; cycles are caught by the code-chain
            // check in replaceTemplateNode instead.
            return replaceTemplate(xml, 99999);
        }

        /// <summary>
        /// Returns the expanded document as a string. iLevel is how many nested Template layers may
        /// still be expanded; at zero, Template elements are copied like any other node.
        /// </summary>
        public static String replaceTemplate(XmlDocument xml, int iLevel)
        {
            XmlDocument xmlDO = (XmlDocument)xml.Clone();
            // Clearing InnerText removes the cloned root's children but keeps its attributes, so
            // the recursion can rebuild its content from the original xml.
            xmlDO.ChildNodes[0].InnerText = "";

            List<string> lstNode = new List<string>();

            // Expansion starts with zero offsets, no inherited PrintOnPage and an empty chain of
            // template codes.
            replaceTemplateNode(xml.ChildNodes[0], xmlDO.ChildNodes[0], lstNode, xmlDO, 0, 0, "", iLevel);

            xml = xmlDO;

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xml.WriteTo(xw);

            return sw.ToString();
        }

        /// <summary>
        /// Handles only the direct children of Tnode. A Template child is replaced by its stored
        /// content, processed recursively. Any other child is deep-imported into xml, with Left/Top
        /// shifted and PrintOnPage applied, then appended under xmlNode. A Template nested inside
        /// some other element is copied as-is, not expanded.
        /// </summary>
        static private void replaceTemplateNode(XmlNode Tnode, XmlNode xmlNode, List<String> lstNode, XmlDocument xml, decimal nLeft, decimal nTop, string sPrint, int iLevel)
        {
            foreach (XmlNode childNode in Tnode.ChildNodes)
            {
                if (childNode.Name == "Template" && iLevel > 0)
                {
                    JALRABEX.BusinessLayer.XMLTemplate sqlXMLTemplate;
                    // Each branch works on its own copy of the chain, so only ancestors count as a
                    // cycle, not siblings. Example: A includes B, which includes A; inside B the
                    // chain is [A, B], A is found, and the message reads "A --> B --> A".
                    List<String> lstNodeClone = new List<string>();

                    lstNodeClone.AddRange(lstNode);

                    if (lstNodeClone.IndexOf(childNode.Attributes["Code"].Value) != -1)
                    {
                        String sError;

                        sError = "";
                        foreach (String s in lstNodeClone)
                        {
                            if (sError == "")
                                sError += s;
                            else
                                sError = sError + " --> " + s;
                        }
                        sError = sError + " --> " + childNode.Attributes["Code"].Value;

                        // The return leaves this whole call, so the remaining siblings at this
                        // level are skipped as well; outer levels carry on.
                        JALRABEXMessageBox.Show("Circular Template Reference" + Environment.NewLine + sError);

                        return;
                    }

                    lstNodeClone.Add(childNode.Attributes["Code"].Value);
 
                    // Looks up the stored template row by Code on the cnPublic connection. If no
                    // row is read, nothing is appended and the Template element simply disappears
                    // from the output.
                    sqlXMLTemplate = new JALRABEX.BusinessLayer.XMLTemplate(CurrentAccess.cnPublic);
                    sqlXMLTemplate.sTemplateCode = childNode.Attributes["Code"].Value;
                    sqlXMLTemplate.WhereFilter = JALRABEX.BusinessLayer.XMLTemplate.WhereFilters.sTemplateCode;
                    sqlXMLTemplate.Open(false);

                    if (sqlXMLTemplate.Read())
                    {
                        XmlDocument tmplXML = new XmlDocument();
                        // Wrapping the stored XML in a Template root allows it to hold several
                        // top-level elements; the recursion walks that root's children.
                        tmplXML.LoadXml("<Template>" + sqlXMLTemplate.sTemplateXML + "</Template>");
                        String sNewPrint = "";

                        // The outermost PrintOnPage wins: once an ancestor has set one, a nested
                        // template's own PrintOnPage attribute is ignored.
                        if (sPrint != "")
                            sNewPrint = sPrint;
                        else
                        {
                            foreach (XmlAttribute tChild in childNode.Attributes)
                            {
                                if (tChild.Name == "PrintOnPage") {
                                    sNewPrint = tChild.Value;
                                }
                            }
                        }

                        // The Template element must carry Code, Left and Top. Offsets add up
                        // through the levels: a template at Left 2 inside one at Left 1.5, holding
                        // an item at Left 0.5, puts the item at 4.
                        replaceTemplateNode(tmplXML.ChildNodes[0], xmlNode, lstNodeClone, xml, JALRABEXConvert.ToDecimal(childNode.Attributes["Left"].Value) + nLeft, JALRABEXConvert.ToDecimal(childNode.Attributes["Top"].Value) + nTop, sNewPrint, iLevel - 1);
                    }
                }
                else
                {
                    Boolean bPrintOnPage = false;
                    // ImportNode copies the node deeply into the output document, so the shifts
                    // below leave the source template untouched.
                    XmlNode xjn = xml.ImportNode(childNode, true);

                    foreach (XmlAttribute xAttribute in xjn.Attributes)
                    {
                        if (xAttribute.Name == "Left")
                            xAttribute.Value = (JALRABEXConvert.ToDecimal(xAttribute.Value) + nLeft).ToString();
                        else if (xAttribute.Name == "Top")
                            xAttribute.Value = (JALRABEXConvert.ToDecimal(xAttribute.Value) + nTop).ToString();
                        else if (xAttribute.Name == "PrintOnPage")
                            bPrintOnPage = true;
                    }

                    // An inherited print value overwrites the node's own PrintOnPage or adds one;
                    // with none inherited, the node keeps whatever it had.
                    if (sPrint != "")
                    {
                        if (bPrintOnPage)
                            xjn.Attributes["PrintOnPage"].Value = sPrint;
                        else
                        {
                            XmlAttribute xPrintOnPage = xml.CreateAttribute("PrintOnPage");
                            xPrintOnPage.Value = sPrint;

                            xjn.Attributes.Append(xPrintOnPage);
                        }
                    }
                    xmlNode.AppendChild(xjn);
                }
            }
        }

        /// <summary>
        /// Changes xmlPreCode in place and returns it serialised. Each of the three sections runs
        /// in its own try block, so a failure shows its own message and the other sections still
        /// run.
        /// </summary>
        public static String CreateReportCoding(XmlDocument xmlPreCode, XmlDocument xmlHeader, XmlDocument xmlFooter)
        {
            try
            {
                XmlDocument xmlSampleCode = new XmlDocument();

                // A missing or unreadable CodeTemplate.rdlc file also ends in the "Invalid
                // Function Coding" message, through the catch below.
                xmlSampleCode.Load(CurrentAccess.sBinPath + "\\CodeTemplate.rdlc");

                if (xmlSampleCode.GetElementsByTagName("Code").Count != 0)
                {
                    // The Code content is replaced only while it still holds the marker, so code
                    // that has already been filled in is left alone.
                    if (xmlPreCode.GetElementsByTagName("Code")[0].InnerXml.Contains("xxxFUNCTIONxxx"))
                        xmlPreCode.GetElementsByTagName("Code")[0].InnerXml = xmlSampleCode.GetElementsByTagName("Code")[0].InnerXml;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Function Coding");
            }

            try
            {
                // A null header, or one without a PageHeader element, leaves the pre-code header
                // as it is; the footer below follows the same rule.
                if (xmlHeader != null && xmlHeader.GetElementsByTagName("PageHeader").Count != 0)
                {
                    if (xmlPreCode.GetElementsByTagName("PageHeader")[0].InnerXml.Contains("xxxPageHeaderxxx"))
                        xmlPreCode.GetElementsByTagName("PageHeader")[0].InnerXml = xmlHeader.GetElementsByTagName("PageHeader")[0].InnerXml;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Header Coding");
            }

            try
            {
                if (xmlFooter != null && xmlFooter.GetElementsByTagName("PageFooter").Count != 0)
                {
                    if (xmlPreCode.GetElementsByTagName("PageFooter")[0].InnerXml.Contains("xxxPageFooterxxx"))
                        xmlPreCode.GetElementsByTagName("PageFooter")[0].InnerXml = xmlFooter.GetElementsByTagName("PageFooter")[0].InnerXml;
                }
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid Footer Coding");
            }

            // These two lines sit outside any try block, so xmlPreCode must contain PageHeight and
            // PageWidth elements. Their values become the literal tokens "|PageHeight|" and
            // "|PageWidth|".
            xmlPreCode.GetElementsByTagName("PageHeight")[0].InnerText = "|PageHeight|";
            xmlPreCode.GetElementsByTagName("PageWidth")[0].InnerText = "|PageWidth|";

            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xmlPreCode.WriteTo(xw);

            return sw.ToString();
        }

        /// <summary>
        /// Builds an element named after node. It has a fixed skeleton of KeepTogether,
        /// Paragraphs/Paragraph/TextRuns/TextRun with a run Style, a paragraph Style, and a textbox
        /// Style holding Border. Each attribute of node is then routed to one of these parts.
        /// </summary>
        private static XmlElement xmlTextbox(XmlDocument xml, XmlNode node)
        {
            XmlElement xmlTextbox = xml.CreateElement(node.Name);
            XmlElement xmlFixed, xmlElement, xmlParagraphs, xmlParagraph, xmlTextRuns, xmlTextRun;

            XmlElement xmlStyleP, xmlStyleTR, xmlStyleT;     XmlElement xmlStyleTB;

            // Children appear in the output in the order they are appended, so the skeleton comes
            // before any attribute-driven elements.
            xmlFixed = xml.CreateElement("KeepTogether"); xmlFixed.InnerText = "true"; xmlTextbox.AppendChild(xmlFixed);

            xmlParagraphs = xml.CreateElement("Paragraphs"); xmlTextbox.AppendChild(xmlParagraphs);

            xmlParagraph = xml.CreateElement("Paragraph"); xmlParagraphs.AppendChild(xmlParagraph);

            xmlTextRuns = xml.CreateElement("TextRuns"); xmlParagraph.AppendChild(xmlTextRuns); 

            xmlTextRun = xml.CreateElement("TextRun"); xmlTextRuns.AppendChild(xmlTextRun);

            xmlStyleTR = xml.CreateElement("Style"); xmlTextRun.AppendChild(xmlStyleTR);

            xmlStyleP = xml.CreateElement("Style"); xmlParagraph.AppendChild(xmlStyleP);

            xmlStyleT = xml.CreateElement("Style"); xmlTextbox.AppendChild(xmlStyleT);

            xmlStyleTB = xml.CreateElement("Border"); xmlStyleT.AppendChild(xmlStyleTB);

            Boolean bIsBorderGraphic = false, bIsLocalGst = false;

            // One Style element per side plus one for the default border. BorderStyle fills them,
            // and each is attached at most once, in the BorderWidth case.
            XmlElement xmlStyleBDL1 = xml.CreateElement("Style");
            XmlElement xmlStyleBDR1 = xml.CreateElement("Style");
            XmlElement xmlStyleBDT1 = xml.CreateElement("Style");
            XmlElement xmlStyleBDB1 = xml.CreateElement("Style");
            XmlElement xmlStyleBDA1 = xml.CreateElement("Style");

            // The flags are read in a separate first pass, so the order of attributes on node does
            // not change how BorderStyle or Value are handled.
            foreach (XmlAttribute xAttribute in node.Attributes)
            {
                if (xAttribute.Name == "BorderGraphic")
                {
                    if (xAttribute.Value == "Yes")
                        bIsBorderGraphic = true;
                }
                else if (xAttribute.Name == "LocalGstItem")
                {
                    if (xAttribute.Value == "Yes")
                        bIsLocalGst = true;
                }
            }

            // Only the first BorderStyle attribute is used; border-graphic items get "None" on
            // every side, so only the image draws their border.
            foreach (XmlAttribute xAttribute in node.Attributes)
            {
                if (xAttribute.Name == "BorderStyle")
                {
                    if (bIsBorderGraphic)
                    {
                        xmlStyleBDT1.InnerText = "None"; xmlStyleBDL1.InnerText = "None"; xmlStyleBDR1.InnerText = "None"; xmlStyleBDB1.InnerText = "None"; xmlStyleBDA1.InnerText = "None";
                    }
                    else
                    {
                        xmlStyleBDT1.InnerText = xAttribute.Value; xmlStyleBDL1.InnerText = xAttribute.Value; xmlStyleBDR1.InnerText = xAttribute.Value; xmlStyleBDB1.InnerText = xAttribute.Value; xmlStyleBDA1.InnerText = xAttribute.Value;
                    }
                    break;
                }
            }

            foreach (XmlAttribute xAttribute in node.Attributes)
            {
                BorderWidthSetting oBDw;

                switch (xAttribute.Name)
                {
                    // These attributes are consumed elsewhere or used only by the designer, so
                    // they produce no output.
                    case "PrintOnPage":
                    case "ShowOnGst":
                    case "BorderGraphic":
                    case "LocalGstItem":
                    case "BorderStyle.Default":
                    case "BorderStyle.Left":
                    case "BorderStyle.Right":
                    case "BorderStyle.Top":
                    case "BorderStyle.Bottom":
                    case "BorderWidth.Default":
                    case "BorderWidth.Left":
                    case "BorderWidth.Right":
                    case "BorderWidth.Top":
                    case "BorderWidth.Bottom":
                    case "BorderColor.Default":
                    case "BorderColor.Left":
                    case "BorderColor.Right":
                    case "BorderColor.Top":
                    case "BorderColor.Bottom":
                    case "GroupID":
                        break;
                    case "FirstColor":
                    case "SecondColor":
                    case "UsedAlternateBackColor":
                        break;
                    case "Name":
                        xmlTextbox.SetAttribute(xAttribute.Name, xAttribute.Value);
                        break;
                    case "BorderStyle":
                        break;
                    case "BorderWidth":
                        // "pt" is stripped before parsing and added back on output. If the setting
                        // yields Default "1", Border receives the default Style and then a Width
                        // element holding "1pt"; the element name comes from dropping "Border"
                        // from "BorderWidth".
                        oBDw = new BorderWidthSetting(xAttribute.Value.Replace("pt", ""));
                        if (oBDw.Default != "")
                        {
                            xmlElement = xml.CreateElement(xAttribute.Name.Replace("Border", ""));
                            xmlElement.InnerText = oBDw.Default + "pt";
                            xmlStyleTB.AppendChild(xmlStyleBDA1);
                            xmlStyleTB.AppendChild(xmlElement);
                        }
                        else
                        {
                            // Without a default, each side that has a width gets its own
                            // LeftBorder/RightBorder/TopBorder/BottomBorder element. It goes into
                            // the textbox Style, not into Border, and pairs that side's Style with
                            // its Width.
                            if (oBDw.Left != "")
                            {
                                xmlElement = xml.CreateElement("LeftBorder");
                                xmlFixed = xml.CreateElement("Width"); xmlFixed.InnerText = oBDw.Left + "pt";
                                xmlElement.AppendChild(xmlStyleBDL1); xmlElement.AppendChild(xmlFixed);
                                xmlStyleT.AppendChild(xmlElement);
                            }
                            if (oBDw.Right != "")
                            {
                                xmlElement = xml.CreateElement("RightBorder");
                                xmlFixed = xml.CreateElement("Width"); xmlFixed.InnerText = oBDw.Right + "pt";
                                xmlElement.AppendChild(xmlStyleBDR1); xmlElement.AppendChild(xmlFixed);
                                xmlStyleT.AppendChild(xmlElement);
                            }
                            if (oBDw.Top != "")
                            {
                                xmlElement = xml.CreateElement("TopBorder");
                                xmlFixed = xml.CreateElement("Width"); xmlFixed.InnerText = oBDw.Top + "pt";
                                xmlElement.AppendChild(xmlStyleBDT1); xmlElement.AppendChild(xmlFixed);
                                xmlStyleT.AppendChild(xmlElement);
                            }
                            if (oBDw.Bottom != "")
                            {
                                xmlElement = xml.CreateElement("BottomBorder");
                                xmlFixed = xml.CreateElement("Width"); xmlFixed.InnerText = oBDw.Bottom + "pt";
                                xmlElement.AppendChild(xmlStyleBDB1); xmlElement.AppendChild(xmlFixed);
                                xmlStyleT.AppendChild(xmlElement);
                            }
                        }
                        break;
                    // Alignment and padding are textbox-level style settings.
                    case "VerticalAlign":
                    case "PaddingLeft":
                    case "PaddingRight":
                    case "PaddingTop":
                    case "PaddingBottom":
                        xmlElement = xml.CreateElement(xAttribute.Name); xmlElement.InnerText = xAttribute.Value;
                        xmlStyleT.AppendChild(xmlElement);
                        break;
                    // The displayed value is placed in the TextRun after convertUIcodeToXMLcode.
                    case "Value":
                        xmlElement = xml.CreateElement(xAttribute.Name);
                        if (bIsLocalGst)
                        {
                            string s = convertUIcodeToXMLcode(xAttribute.Value);
                            // An expression keeps its leading "=" outside the IIf and its body
                            // inside; a plain literal is wrapped in quotes, so "Tax" becomes
                            // =IIf(Code.HideLocalGst(Parameters), "", "Tax"). An empty converted
                            // value is wrapped as an empty literal.
                            if (s.StartsWith("="))
                                xmlElement.InnerText = "=IIf(Code.HideLocalGst(Parameters), \"\", " + s.Substring(1) + ")";
                            else
                                xmlElement.InnerText = "=IIf(Code.HideLocalGst(Parameters), \"\", \"" + s + "\")";
                        }
                        else
                            xmlElement.InnerText = convertUIcodeToXMLcode(xAttribute.Value);

                        xmlTextRun.AppendChild(xmlElement);
                        break;
                    // Text alignment belongs to the paragraph Style.
                    case "TextAlign":
                        xmlElement = xml.CreateElement(xAttribute.Name); xmlElement.InnerText = xAttribute.Value;
                        xmlStyleP.AppendChild(xmlElement);
                        break;
                    // Font settings go to the TextRun's Style.
                    case "FontFamily":
                    case "FontSize":
                    case "FontWeight":
                    case "FontStyle":
                    case "TextDecoration":
                        xmlElement = xml.CreateElement(xAttribute.Name); xmlElement.InnerText = xAttribute.Value;
                        xmlStyleTR.AppendChild(xmlElement);
                        break;
                    // Position and size get a "cm" suffix: Left "2.5" becomes "2.5cm".
                    case "Top":
                    case "Left":
                    case "Height":
                    case "Width":
                        xmlElement = xml.CreateElement(xAttribute.Name); xmlElement.InnerText = xAttribute.Value + "cm";
                        xmlTextbox.AppendChild(xmlElement);
                        break;
                    // Any other attribute is copied as a child element of the textbox with its
                    // value unchanged.
                    default:
                        xmlElement = xml.CreateElement(xAttribute.Name); xmlElement.InnerText = xAttribute.Value;
                        xmlTextbox.AppendChild(xmlElement);
                        break;
                }
            }

            return xmlTextbox;
        }
    }
}
