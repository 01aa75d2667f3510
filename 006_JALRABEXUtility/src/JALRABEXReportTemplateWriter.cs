/*
 * Builds RDLC report definitions, returned as XML strings, from a body plus optional header and
 * footer markup. Each public entry point first produces a body XmlDocument. It then wraps header
 * and footer markup in a PageHeader or PageFooter root, appends their embedded images to the
 * body's EmbeddedImages element, and converts them to RDLC fragments. Body, header and footer all
 * go to CreateReportCoding. For the SOA document type the body comes from a master template whose
 * fields, tablix columns, rows, row hierarchy, images, vertical lines, margins and band heights
 * are rewritten from a column-and-row meta XML. The group-tag helpers at the end split
 * '__'-separated tag strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

using Microsoft.Reporting.WinForms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public partial class JALRABEXReportTemplateWriter
    {
        /// <summary>
        /// These fields are static, so every caller in the process shares them; none of the methods
        /// below read or write them.
        /// </summary>
        public static string sType;
        public static bool bLetterHead;
        public static bool bItem;
        public static bool bLocal;
        public static IList<Stream> m_streams;
        public static int m_currentPageIndex;
		
        /// <summary>
        /// Picks the body source from the template code. The literal "__CUSTOM__" builds the body
        /// from sMetaBody and sLayoutType, and "__TEMPLATE__" uses createRDLCFromPreviewTemplate.
        /// Any other value is passed on as a template code. Header and footer are optional: an
        /// empty string skips them, but null is not treated as empty and reaches Replace.
        /// </summary>
        public static string CreateDocumentRDLC(string sBodyTemplateCode, string sMetaBody, string sMetaHeader, string sMetaFooter, string sLayoutType)
        {
            XmlDocument xmlDocHeader = null;
            XmlDocument xmlDocFooter = null;
            XmlDocument xmlDocBody;

            if (sBodyTemplateCode == "__CUSTOM__") 
                xmlDocBody = createRDLCFromMeta(sMetaBody, sLayoutType);
            else if (sBodyTemplateCode == "__TEMPLATE__") 
                xmlDocBody = createRDLCFromPreviewTemplate();
            else
                xmlDocBody = createRDLCFromBodyTemplate(sBodyTemplateCode);

            //  EmbeddedImage - Background
            XmlNode xmlTmp = xmlDocBody.GetElementsByTagName("EmbeddedImages")[0];

            //  Header
            if (sMetaHeader != "")
            {
                // Every occurrence of cm followed by a quote loses its unit, so Top="1.5cm"
                // becomes Top="1.5" and Left='2cm' becomes Left='2'. The PageHeader wrapper gives
                // the markup one root element before replaceTemplate parses it. The body must
                // contain an EmbeddedImages element, since the first one is indexed above and
                // receives these images.
                XmlDocument xmlHeader = replaceTemplate("<PageHeader>" + sMetaHeader.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageHeader>");

                // The header's images are appended into the body document's EmbeddedImages, so
                // they travel inside the body that CreateReportCoding receives; the "H" tag goes
                // to both conversions.
                xmlTmp.InnerXml += ConvertMetaToEmbeddedImage(xmlHeader, "H");
                xmlDocHeader = ConvertMetaToRDLCXml(xmlHeader, "H");
            }

            //  Footer
            if (sMetaFooter != "")
            {
                // Same steps as the header with the "F" tag; footer images are appended after any
                // header images.
                XmlDocument xmlFooter = replaceTemplate("<PageFooter>" + sMetaFooter.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageFooter>");

                xmlTmp.InnerXml += ConvertMetaToEmbeddedImage(xmlFooter, "F");
                xmlDocFooter = ConvertMetaToRDLCXml(xmlFooter, "F");
            }

            // xmlDocHeader and xmlDocFooter stay null when their markup was empty.
            return CreateReportCoding(xmlDocBody, xmlDocHeader, xmlDocFooter);
        }

        /// <summary>
        /// Method use for generate RDLC file for Drag and drop Invoice and CustomerCollection printing.
        /// </summary>
        /// <param name="sBodyTemplateCode">Template using or not</param>
        /// <param name="sMetaBody">Body html</param>
        /// <param name="sMetaHeader">Header html</param>
        /// <param name="sMetaFooter">Footer html</param>
        /// <param name="sLayoutType">Layout using (Portrait/Landscape)</param>
        /// <param name="sDocumentType">Document type</param>
        /// <returns></returns>
        public static string CreateDragAndDropDocumentRDLC(string sBodyTemplateCode, string sMetaBody, string sMetaHeader, string sMetaFooter, string sLayoutType, string sDocumentType)
        {
            XmlDocument xmlDocHeader = null;
            XmlDocument xmlDocFooter = null;
            XmlDocument xmlDocBody = null;

            // Only the SOA document type goes through the master-template builder; every other
            // type is built directly from the meta body with its layout and document type.
            if (sDocumentType != "SOA")
            {
                xmlDocBody = createDragAndDropRDLCFromMeta(sMetaBody, sLayoutType, sDocumentType);
            }
            else
            {
                xmlDocBody = createDragAndDropRDLCFromBodyTemplate(sBodyTemplateCode, sMetaBody, sLayoutType, sDocumentType);
            }

            //  EmbeddedImage - Background
            XmlNode xmlTmp = xmlDocBody.GetElementsByTagName("EmbeddedImages")[0];

            //  Header
            if (sMetaHeader != "")
            {
                XmlDocument xmlHeader = replaceTemplate("<PageHeader>" + sMetaHeader.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageHeader>");
                // The drag-and-drop converters are used here, and the image converter gets false
                // as its third argument. In the SOA case these images are appended after the
                // template builder has replaced the EmbeddedImages contents, so they sit beside
                // the blank, Body and BodyP1 images.
                xmlTmp.InnerXml += ConvertDragAndDropMetaToEmbeddedImage(xmlHeader, "H", false);
                xmlDocHeader = ConvertDragDropMetaToRDLCXml(xmlHeader, "H");
            }

            //  Footer
            if (sMetaFooter != "")
            {
                XmlDocument xmlFooter = replaceTemplate("<PageFooter>" + sMetaFooter.Replace("cm\"", "\"").Replace("cm'", "'") + "</PageFooter>");
                xmlTmp.InnerXml += ConvertDragAndDropMetaToEmbeddedImage(xmlFooter, "F", false);
                xmlDocFooter = ConvertDragDropMetaToRDLCXml(xmlFooter, "F");
            }

            XmlDocument xmlDoc = new XmlDocument();
            // sMetaBody is parsed again only to test whether its root has child elements. The
            // document's first node must be the root, so the meta cannot begin with an XML
            // declaration or comment.
            xmlDoc.LoadXml(sMetaBody);
            // With no body items, the generated RDLC is reparsed and rearranged. Body is emptied
            // and given the footer's height less 0.1 cm. It then takes over the footer's
            // ReportItems, and the footer height becomes 0mm.
            if (xmlDoc.ChildNodes[0].ChildNodes.Count == 0)
            {
                string strRDLCString = CreateReportCoding(xmlDocBody, xmlDocHeader, xmlDocFooter);
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.LoadXml(strRDLCString);

                //  Change page footer height to 0 when no detail items.
                //  Update Logo position to bodysection when no detail items.
                XmlElement xmlElement = (XmlElement)xmlDoc1.GetElementsByTagName("PageFooter")[0];
                XmlElement xmlBody = (XmlElement)xmlDoc1.GetElementsByTagName("Body")[0];
                // RemoveAll drops Body's attributes as well as its children. Body ends up holding
                // only the Height and ReportItems appended below, or nothing if the footer has
                // neither.
                xmlBody.RemoveAll();

                // jump to page content in document due to height
                // of pagefooter is not change to 0
                if (xmlElement["Height"] != null)
                {
                    // new decimal(01, 0, 0, false, 1) is 1 scaled by 10^-1, that is 0.1, so a
                    // footer of "3cm" yields "2.9cm". InvariantCulture keeps a dot as the decimal
                    // separator. The clone is taken after the subtraction and before the footer
                    // Height is reset to 0mm.
                    xmlElement["Height"].InnerText = Convert.ToString(JALRABEXConvert.ToDecimal(xmlElement["Height"].InnerText.Replace("cm", "")) - (new decimal(01, 0, 0, false, 1)), System.Globalization.CultureInfo.InvariantCulture) + "cm";
                    xmlBody.AppendChild(xmlElement["Height"].Clone());
                    xmlElement["Height"].InnerText = "0mm";
                }

                if (xmlElement["ReportItems"] != null)
                {
                    // AppendChild moves the node, so ReportItems leaves the footer rather than
                    // being copied.
                    xmlBody.AppendChild(xmlElement["ReportItems"]);
                }

                return xmlDoc1.InnerXml.ToString();
            }
            else
            {
                return CreateReportCoding(xmlDocBody, xmlDocHeader, xmlDocFooter);
            }

        }

        /// <summary>
        /// Method to convert body panels to RDLC - XML Document
        /// SOA Photoshop UI Fields in XML design
        /// </summary>
        /// <param name="sBodyTemplateCode"></param>
        /// <param name="sMetaBody"></param>
        /// <param name="sLayoutType"></param>
        /// <param name="sDocumentType"></param>
        /// <returns></returns>
        private static XmlDocument createDragAndDropRDLCFromBodyTemplate(string sBodyTemplateCode, string sMetaBody, string sLayoutType, string sDocumentType)
        {
            // createTemplateRDLC gets the template code and the name BodyMasterTemplate.rdlc, and
            // the next line loads that same name from the local Reports folder, so both calls must
            // use one file name.
            createTemplateRDLC(sBodyTemplateCode, "BodyMasterTemplate.rdlc");
            XmlDocument xmlDocBodyTmp = new XmlDocument();
            xmlDocBodyTmp.Load(JALRABEXUtility.getLocalFolder("Reports") + "\\BodyMasterTemplate.rdlc");

            // Each replacement rewrites the whole serialized document, renaming expressions
            // wherever they occur. The BP pattern includes ".Value", so it leaves
            // =Fields!BPCode.Value for the next line.
            xmlDocBodyTmp.InnerXml = xmlDocBodyTmp.InnerXml.Replace("=Fields!BP.Value", "=Fields!sBPName.Value");
            xmlDocBodyTmp.InnerXml = xmlDocBodyTmp.InnerXml.Replace("=Fields!BPCode.Value", "=Fields!sBPCode.Value");
            xmlDocBodyTmp.InnerXml = xmlDocBodyTmp.InnerXml.Replace("=Fields!Currency.Value", "=Fields!sCurrencyName.Value");

            XmlNode xmlTmp = xmlDocBodyTmp.GetElementsByTagName("Fields")[0];
            // An empty InnerText removes every existing Field under the first Fields element. The
            // list is rebuilt from EditorSOAValue.xml, the Age fields and the type overrides
            // below.
            xmlTmp.InnerText = String.Empty;

            {
                XmlNode xmlColumnFields;
                XmlDocument xmlDocColumnTmp = new XmlDocument();
                // Field definitions come from XML\EditorSOAValue.xml under CurrentAccess.sBinPath.
                // SOAOUTSTANDAGE reads the first SOA1 element and SOABALANCEAGE the first SOA2
                // element; other codes add neither. SOASubHeader entries are added for every code.
                xmlDocColumnTmp.Load(CurrentAccess.sBinPath + "\\XML\\EditorSOAValue.xml");

                if (sBodyTemplateCode == "SOAOUTSTANDAGE")
                {
                    XmlNodeList xmlSOAList = xmlDocColumnTmp.GetElementsByTagName("SOA1");
                    if (xmlSOAList.Count > 0)
                    {
                        xmlColumnFields = xmlSOAList[0];
                        foreach (XmlNode xmNode in xmlColumnFields.ChildNodes)
                        {
                            // The DataField list is fetched again for each candidate, so fields
                            // appended in earlier iterations are seen. A name already present as
                            // any DataField is skipped, which turns duplicates in the source into
                            // one Field.
                            XmlNodeList xmlFieldNodeList = xmlDocBodyTmp.GetElementsByTagName("DataField");
                            Boolean bFindNode = false;
                            foreach (XmlNode xmlFieldNode in xmlFieldNodeList)
                            {
                                if (xmlFieldNode.InnerText == JALRABEXXml.GetAttributes(xmNode, "Name"))
                                {
                                    bFindNode = true;
                                    break;
                                }
                            }
                            if (bFindNode)
                                continue;

                            String dType = String.Empty;
                            // An empty DataType value gives System.String; otherwise the stated
                            // type is used as given.
                            if (JALRABEXXml.GetAttributes(xmNode, "DataType") == "")
                                dType = "System.String";
                            else
                                dType = JALRABEXXml.GetAttributes(xmNode, "DataType");

                            xmlTmp = xmlDocBodyTmp.GetElementsByTagName("Fields")[0];

                            // The name is inserted into the markup as given. The rd prefix in the
                            // fragment parses only because it is declared in scope at the Fields
                            // element in the template.
                            xmlTmp.InnerXml += "<Field Name=\"" + JALRABEXXml.GetAttributes(xmNode, "Name") + "\"> " +
                                                "	<DataField>" + JALRABEXXml.GetAttributes(xmNode, "Name") + "</DataField> " +
                                                " <rd:TypeName>" + dType + "</rd:TypeName> " +
                                                " </Field>";
                        }
                    }
                }
                else if (sBodyTemplateCode == "SOABALANCEAGE")
                {
                    XmlNodeList xmlSOAList = xmlDocColumnTmp.GetElementsByTagName("SOA2");
                    if (xmlSOAList.Count > 0)
                    {
                        xmlColumnFields = xmlSOAList[0];
                        foreach (XmlNode xmNode in xmlColumnFields.ChildNodes)
                        {

                            XmlNodeList xmlFieldNodeList = xmlDocBodyTmp.GetElementsByTagName("DataField");
                            Boolean bFindNode = false;
                            foreach (XmlNode xmlFieldNode in xmlFieldNodeList)
                            {
                                if (xmlFieldNode.InnerText == JALRABEXXml.GetAttributes(xmNode, "Name"))
                                {
                                    bFindNode = true;
                                    break;
                                }
                            }
                            if (bFindNode)
                                continue;

                            String dType = String.Empty;
                            if (JALRABEXXml.GetAttributes(xmNode, "DataType") == "")
                                dType = "System.String";
                            else
                                dType = JALRABEXXml.GetAttributes(xmNode, "DataType");

                            xmlTmp = xmlDocBodyTmp.GetElementsByTagName("Fields")[0];

                            xmlTmp.InnerXml += "<Field Name=\"" + JALRABEXXml.GetAttributes(xmNode, "Name") + "\"> " +
                                                "	<DataField>" + JALRABEXXml.GetAttributes(xmNode, "Name") + "</DataField> " +
                                                " <rd:TypeName>" + dType + "</rd:TypeName> " +
                                                " </Field>";
                        }
                    }
                }


                XmlNodeList xmlSubHeaderList = xmlDocColumnTmp.GetElementsByTagName("SOASubHeader");
                if (xmlSubHeaderList.Count > 0)
                {
                    xmlColumnFields = xmlSubHeaderList[0];

                    // SOASubHeader is read two levels deep: each child groups entries and each
                    // grandchild is one field. Each goes through the same duplicate check and
                    // default type.
                    foreach (XmlNode xmlSubHeaderNode in xmlColumnFields.ChildNodes)
                    {
                        foreach (XmlNode xmNode in xmlSubHeaderNode.ChildNodes)
                        {
                            XmlNodeList xmlFieldNodeList = xmlDocBodyTmp.GetElementsByTagName("DataField");
                            Boolean bFindNode = false;
                            foreach (XmlNode xmlFieldNode in xmlFieldNodeList)
                            {
                                if (xmlFieldNode.InnerText == JALRABEXXml.GetAttributes(xmNode, "Name"))
                                {
                                    bFindNode = true;
                                    break;
                                }
                            }
                            if (bFindNode)
                                continue;

                            String dType = String.Empty;
                            if (JALRABEXXml.GetAttributes(xmNode, "DataType") == "")
                                dType = "System.String";
                            else
                                dType = JALRABEXXml.GetAttributes(xmNode, "DataType");

                            xmlTmp = xmlDocBodyTmp.GetElementsByTagName("Fields")[0];

                            xmlTmp.InnerXml += "<Field Name=\"" + JALRABEXXml.GetAttributes(xmNode, "Name") + "\"> " +
                                                "	<DataField>" + JALRABEXXml.GetAttributes(xmNode, "Name") + "</DataField> " +
                                                " <rd:TypeName>" + dType + "</rd:TypeName> " +
                                                " </Field>";
                        }
                    }
                }
            }

            // Twelve Double fields, Age0 to Age11, and then AgeTotal are appended without the
            // duplicate check used above.
            for (int i = 0; i < 12; i++)
            {
                xmlTmp = xmlDocBodyTmp.GetElementsByTagName("Fields")[0];
                xmlTmp.InnerXml += "<Field Name=\"Age" + i.ToString() + "\"> " +
                                    "	<DataField>Age" + i.ToString() + "</DataField> " +
                                    " <rd:TypeName>System.Double</rd:TypeName> " +
                                    " </Field>";
            }

            xmlTmp.InnerXml += "<Field Name=\"AgeTotal\"> " +
                                    "	<DataField>AgeTotal</DataField> " +
                                    " <rd:TypeName>System.Double</rd:TypeName> " +
                                    " </Field>";

            // xmlTmp still points at the Fields element here. Each Field named Invoice, Paid,
            // Outstand, Debit, Credit or Balance has its content rewritten to System.Double,
            // whatever type it got earlier.
            foreach (XmlNode xmlNode in xmlTmp.ChildNodes)
            {
                switch (JALRABEXXml.GetAttributes(xmlNode, "Name"))
                {
                    case "Invoice":
                        xmlNode.InnerXml = "<DataField>Invoice</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                    case "Paid":
                        xmlNode.InnerXml = "<DataField>Paid</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                    case "Outstand":
                        xmlNode.InnerXml = "<DataField>Outstand</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                    case "Debit":
                        xmlNode.InnerXml = "<DataField>Debit</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                    case "Credit":
                        xmlNode.InnerXml = "<DataField>Credit</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                    case "Balance":
                        xmlNode.InnerXml = "<DataField>Balance</DataField>" +
                                            "<rd:TypeName>System.Double</rd:TypeName>";
                        break;
                }
            }

            // Scan datafield
            XmlNodeList xmlDocBodyTmpNodeList = xmlDocBodyTmp.GetElementsByTagName("DataField");
            List<String> listFieldNames = new List<string>();

            foreach (XmlNode xmlNode in xmlDocBodyTmpNodeList)
                listFieldNames.Add("[" + xmlNode.InnerText + "]");

            List<float> listTablixStart = new List<float>();
            string sBackground = "";
            string sBackgroundStart = "";
            XmlDocument xmlDoc = new XmlDocument();
            // The meta root must be the document's first node and carry LineWidthPx and StartPx;
            // reading .Value of a missing attribute throws.
            xmlDoc.LoadXml(sMetaBody);

            float fImgHeight = 0;

            decimal decWidthLine = JALRABEXConvert.ToDecimal(xmlDoc.ChildNodes[0].Attributes["LineWidthPx"].Value);

            // listTablixStart begins with StartPx and gains one Pixel value per column in the loop
            // below; getBackgroundImage receives it as an array.
            listTablixStart.Add((float)JALRABEXConvert.ToInt32(xmlDoc.ChildNodes[0].Attributes["StartPx"].Value));
            int i_ColumnCount = 0;
            String l_sbLines = String.Empty;
            int i_LineCount = 0;
            decimal decLegnth = 0;
            decimal decHeight = 0;
            decimal decMaxHeight = 0;
            // A deep clone of the first column node is inserted as the new first child, with every
            // attribute blanked, Width 0.02 and Pixel 1. It keeps the original's attribute names,
            // which later drive the row loop, and adds a 0.02 cm column to every count that
            // follows. The first node must have Width and Pixel attributes.
            XmlNode newnode = xmlDoc.ChildNodes[0].ChildNodes[0].CloneNode(true);
            foreach (XmlAttribute xmlAttr in newnode.Attributes) { xmlAttr.Value = ""; }
            newnode.Attributes["Width"].Value = "0.02";
            newnode.Attributes["Pixel"].Value = "1";
            //add clone node for columns
            xmlDoc.ChildNodes[0].InsertBefore(newnode, xmlDoc.ChildNodes[0].ChildNodes[0]);
            // CreateDragAndDropDocumentRDLC calls this method only for SOA, and then this branch
            // sizes the vertical lines. decMaxHeight sums the Height in each Row's Cell_1_Format
            // markup, so heights 0.5 and 0.6 give 1.1. decHeight becomes the tallest Textbox
            // Height inside any Rows node.
            if (sDocumentType == "SOA")
            {
                foreach (XmlNode xmlLine in xmlDoc.ChildNodes[0].ChildNodes)
                {
                    if (xmlLine.Name == "Row")
                    {
                        String s_format = JALRABEXXml.GetAttributes(xmlLine, "Cell_1_Format");
                        XmlNode xnl = JALRABEXXml.CreateXmlNode(s_format);
                        // A Row whose Cell_1_Format yields no node adds nothing to the line
                        // length.
                        if (xnl != null)
                            decMaxHeight += JALRABEXConvert.ToDecimal(xnl.Attributes.GetNamedItem("Height").Value);
                    }
                    else if (xmlLine.Name == "Rows")
                    {
                        XmlElement xelmnt = (XmlElement)xmlLine;
                        XmlNodeList xnllst = xelmnt.GetElementsByTagName("Textbox");
                        foreach (XmlNode xml in xnllst)
                        {
                            if (Convert.ToDecimal(xml.Attributes["Height"].Value) > decHeight)
                            {
                                decHeight = JALRABEXConvert.ToDecimal(xml.Attributes["Height"].Value);
                            }
                        }
                    }
                }
            }

            // Every Row node, the inserted clone included, becomes one tablix column and one
            // column-hierarchy member, in document order.
            foreach (XmlNode xmlLine in xmlDoc.ChildNodes[0].ChildNodes)
            {
                if (xmlLine.Name == "Row")
                {
                    if (sBackground != "") sBackground += Environment.NewLine;
                    sBackground += "<TablixColumn><Width>" + xmlLine.Attributes["Width"].Value + "cm</Width></TablixColumn>";

                    if (sBackgroundStart != "") sBackgroundStart += Environment.NewLine;
                    sBackgroundStart += "<TablixMember />";

                    listTablixStart.Add(JALRABEXConvert.ToFloat(xmlLine.Attributes["Pixel"].Value));
                    // decLegnth accumulates the widths, so each line sits at the right edge of its
                    // column. Widths 0.02, 3 and 4 put lines at 0.02, 3.02 and 7.02 cm.
                    decLegnth += JALRABEXConvert.ToDecimal(xmlLine.Attributes["Width"].Value);
                    i_ColumnCount++;
                    // Lines are emitted only when LineWidthPx is positive. Each line uses
                    // decHeight as its top, decMaxHeight as its length and LineWidthPx as its
                    // border width in points.
                    if (decWidthLine > 0)
                    {
                        l_sbLines += "<Line Name=\"SysLine" + i_LineCount.ToString() + "\"><Top>" + decHeight.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Top><Left>" + decLegnth.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Left> <Height>" + decMaxHeight.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm</Height>" +
                       "  <Width>0cm</Width>" +
                       "  <ZIndex>1</ZIndex>" +
                       "  <RepeatWith>table1</RepeatWith>" +
                       " <Style> <Border> <Style>Solid</Style> " +
                       " <Width>" + decWidthLine.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt</Width> </Border> " +
                       " </Style> " +
                       " </Line> ";
                        i_LineCount++;
                    }

                }
            }

            XmlNode xmlTablixColumns;

            // The TablixColumns content is replaced outright, discarding the template's own column
            // widths.
            xmlTablixColumns = xmlDocBodyTmp.GetElementsByTagName("TablixColumns")[0];

            xmlTablixColumns.InnerXml = sBackground;

            // With more than one TablixColumnHierarchy, the second one gets the members; with one,
            // that one does; with none, no members are written.
            if (xmlDocBodyTmp.GetElementsByTagName("TablixColumnHierarchy").Count > 1)
            {
                XmlNode xmlTablixColumnHierarchy = xmlDocBodyTmp.GetElementsByTagName("TablixColumnHierarchy")[1];
                xmlTablixColumnHierarchy.InnerXml = "<TablixMembers>" + sBackgroundStart + "</TablixMembers>";
            }
            else if (xmlDocBodyTmp.GetElementsByTagName("TablixColumnHierarchy").Count > 0)
            {
                XmlNode xmlTablixColumnHierarchy = xmlDocBodyTmp.GetElementsByTagName("TablixColumnHierarchy")[0];
                xmlTablixColumnHierarchy.InnerXml = "<TablixMembers>" + sBackgroundStart + "</TablixMembers>";
            }

            int i_ObjectIndex = 1;

            XmlNode xmlTablixRows;
            xmlTablixRows = xmlDocBodyTmp.GetElementsByTagName("TablixRows")[0];

            // The template's rows are cleared. The new rows are built up in sRows and written
            // after the row hierarchy.
            xmlTablixRows.InnerXml = "";

            String sRows = "";
            // This opens the detail-group member. One child member per Cell attribute is added in
            // the attribute loop, and the closing tags are appended after it.
            String sHeaderMemberString = "<TablixMember><Group Name=\"table1_Details_Group\">" +
                                        "  <DataElementName>Detail</DataElementName> " +
                                        "</Group>  <TablixMembers> ";

            String sSubTotalString = "";
            String sAdjustmentString = "";
            int i_HideColumnCount = 0;

            String sHeaderRows = "";
            // The header comes from the last child of the meta root, the Rows node; its own last
            // child later supplies the footer.
            XmlNode xmlHeaderNode = xmlDoc.ChildNodes[0].LastChild;
            sRows += "<TablixRow>" + Environment.NewLine;
            // SOAHeaderHeight is read as centimetres; without it the header row is 0.07874in high.
            if (JALRABEXXml.GetAttributes(xmlDoc.ChildNodes[0], "SOAHeaderHeight") != "")
                sRows += ("<Height>" + JALRABEXXml.GetAttributes(xmlDoc.ChildNodes[0], "SOAHeaderHeight") + "cm</Height><TablixCells>");
            else
                sRows += ("<Height>0.07874in</Height><TablixCells>"); //Default height


            // The whole header is one cell holding Rectangle1. ReportItems is opened only when the
            // Rows node has a child that is not itself named Rows, so an empty header yields a
            // Rectangle with no ReportItems.
            string strCellContents = "<TablixCell><CellContents><Rectangle Name=\"Rectangle1\">";
            // report item
            bool bHasItem = false;
            foreach (XmlNode xmln in xmlHeaderNode.ChildNodes)
            { // column
                if (xmln.Name != "Rows")
                {
                    strCellContents += "<ReportItems>";
                    bHasItem = true;
                    break;
                }
            }
            foreach (XmlNode xmln in xmlHeaderNode.ChildNodes)
            { // column
                if (xmln.Name != "Rows")
                {
                    if (xmln.Name == "Line")
                    {
                        // Line children are converted by xmlLine against the template document.
                        // i_ObjectIndex rises by one per item and keeps counting into the body
                        // rows.
                        XmlElement xelLine = xmlLine(xmlDocBodyTmp, xmln);
                        strCellContents += xelLine.OuterXml;
                        i_ObjectIndex++;
                    }
                    else
                    {
                        // The ampersand chain first strips spaces around each & and then puts one
                        // space on each side. "A&B", "A &B" and "A & B" all become "A & B" before
                        // convertStringtoXML and convertSOAUIcodeToXMLcode run.
                        string strValue = convertSOAUIcodeToXMLcode(JALRABEXUtility.convertStringtoXML(xmln.Attributes["Value"].Value.Replace(" & ", "&").Replace(" &", "&").Replace("& ", "&").Replace("&", " & ")));
                        string strXml = xmln.OuterXml;
                        XmlNode xnFormat = JALRABEXXml.CreateXmlNode(strXml);
                        // The element's own markup is parsed back into a node and passed as its
                        // format, together with the "SOA" mode string.
                        strCellContents += CreatCellContnets(strValue, i_ObjectIndex, xmln, sLayoutType, xnFormat, "SOA"); // Value
                        i_ObjectIndex++;
                    }
                }
            }
            sHeaderRows += strCellContents;
            if (bHasItem) sHeaderRows += "</ReportItems>";

            // The header cell spans all root children except the last. The loop after it adds one
            // empty TablixCell per remaining column, so five root children give ColSpan 4 followed
            // by three empty cells.
            sHeaderRows += "<KeepTogether>true</KeepTogether><Style><Border><Style>None</Style></Border></Style></Rectangle>"
                            + "<ColSpan>" + Convert.ToString(xmlDoc.ChildNodes[0].ChildNodes.Count - 1) + "</ColSpan><rd:Selected>true</rd:Selected></CellContents></TablixCell>";

            for (int j = 0; j < xmlDoc.ChildNodes[0].ChildNodes.Count - 2; j++)
            {
                sHeaderRows += "<TablixCell />";
            }
            sHeaderRows = ChangeValue(sHeaderRows, listFieldNames);
            sRows += sHeaderRows;
            sRows += "</TablixCells></TablixRow>";

            int i_columnsumAry = 0;
            int i_columncellAry = 0;
            int i_SubTotalCount = 0;

            foreach (XmlAttribute xmlAttr in xmlDoc.ChildNodes[0].ChildNodes[0].Attributes)
            {
                if (!xmlAttr.Name.Contains("Title"))
                {
                    i_columnsumAry++;
                }
                else if (xmlAttr.Name.Contains("Cell"))
                {
                    i_columncellAry++;
                }
                else if (xmlAttr.Name.Contains("Sum"))
                {
                    i_SubTotalCount++;
                }
            }
            // One tablix row is produced per attribute of the first column node whose name lacks
            // Format, Width and Pixel; Title attributes count only for SOA. Rows come out in
            // attribute order, but members are collected per kind and joined as titles, cells,
            // then sums. Rows and members line up only when the attributes follow that order.
            foreach (XmlAttribute xmlAttr in xmlDoc.ChildNodes[0].ChildNodes[0].Attributes)
            {
                if (!xmlAttr.Name.Contains("Format") && !xmlAttr.Name.Contains("Width") && !xmlAttr.Name.Contains("Pixel"))
                {
                    if (!xmlAttr.Name.Contains("Title") || sDocumentType == "SOA") //  Only print Title on SOA
                    {
                        if (xmlAttr.Name.Contains("Title"))
                        {
                            // A Title row's member repeats on each new page and stays with the
                            // rows after it.
                            sAdjustmentString += "<TablixMember>" +
                                                    " <Visibility> " +
                                                    " </Visibility> " +
                                                    " <KeepWithGroup>After</KeepWithGroup> " +
                                                    " <RepeatOnNewPage>true</RepeatOnNewPage> " +
                                                    " <KeepTogether>true</KeepTogether> " +
                                                    " </TablixMember> ";
                        }
                        else if (xmlAttr.Name.Contains("Cell"))
                        {
                            i_HideColumnCount++;
                            // Every Cell row gets an empty member, except the one whose running
                            // count equals i_columncellAry. That row gets a Hidden expression,
                            // true when the second character of the Hidden parameter is "1"; a
                            // value of "01" hides it.
                            if (!(i_HideColumnCount == (i_columncellAry)))
                            {
                                sHeaderMemberString += "<TablixMember />";
                            }
                            else
                            {
                                sHeaderMemberString += "<TablixMember>" +
                                                        "  <Visibility> " +
                                                        " <Hidden>=IIF(Parameters!Hidden.Value.ToString().Substring(1, 1) = \"1\", true, false)</Hidden> " +
                                                        " </Visibility> " +
                                                        " </TablixMember>";
                            }
                        }
                        else if (xmlAttr.Name.Contains("Sum"))
                        {
                            // Each Sum row's member stays with the rows before it.
                            sSubTotalString += "<TablixMember>" +
                                                " <Visibility> " +
                                                " </Visibility> " +
                                                " <KeepWithGroup>Before</KeepWithGroup> " +
                                                " <KeepTogether>true</KeepTogether> " +
                                                " </TablixMember> ";
                        }

                        sRows += "<TablixRow>" + Environment.NewLine;
                        if (xmlDoc.ChildNodes[0].ChildNodes[0].Attributes.GetNamedItem("Height") != null)
                        {
                            // The row height is taken from the Height attribute of the first
                            // column node.
                            sRows += ("<Height>" + xmlDoc.ChildNodes[0].ChildNodes[0].Attributes.GetNamedItem("Height").Value + "in</Height><TablixCells>");
                        }
                        else
                        {
                            sRows += ("<Height>0.07874in</Height><TablixCells>"); //Default height
                        }

                        String sRowName = xmlAttr.Name;
                        String sRow = String.Empty;
                        // Cells are built for each root child that carries the attribute, the Rows
                        // node excepted. The attribute value is the cell text, and the same name
                        // with _Format holds the cell's format markup.
                        for (int j = 0; j < xmlDoc.ChildNodes[0].ChildNodes.Count; j++)
                        {
                            XmlNode xmlNode = xmlDoc.ChildNodes[0].ChildNodes[j];

                            if (xmlNode.Attributes.GetNamedItem(sRowName) != null && xmlNode.Name != "Rows")
                            {
                                String sValue = JALRABEXUtility.convertStringtoXML(xmlNode.Attributes[sRowName].Value);
                                String sRowCell = "<TablixCell>" +
                                                    "<CellContents>";

                                string s_format = JALRABEXXml.GetAttributes(xmlNode, sRowName + "_Format");
                                XmlNode xnFormat = JALRABEXXml.CreateXmlNode(s_format);
                                sRowCell += CreatCellContnets(sValue, i_ObjectIndex, xmlNode, sLayoutType, xnFormat, ""); // Value
                                i_ObjectIndex++;

                                // A ColSpan in the format makes the cell cover several columns and
                                // advances j past them.
                                if (JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "")
                                {
                                    Int32 i_ColumnSpan = 0;

                                    //Not allow increase column span, more then column cell.
                                    // The columns are the Row nodes; the last child is the Rows node.
                                    Int32 i_RowColumns = xmlDoc.ChildNodes[0].SelectNodes("Row").Count;
                                    // A span that would run past the last Row column is cut to
                                    // fit. With six Row columns, j = 4 and ColSpan 3, 4 + 3
                                    // exceeds 6, so the span becomes 2. In both branches j is set
                                    // to j - 1 + span, so the loop's increment lands on the first
                                    // column after the span.
                                    if (((j + Convert.ToInt32(JALRABEXXml.GetAttributes(xnFormat, "ColSpan")))) > i_RowColumns)
                                    {
                                        i_ColumnSpan = i_RowColumns - j;
                                        j = (j - 1) + i_ColumnSpan;
                                    }
                                    else
                                    {
                                        i_ColumnSpan = Convert.ToInt32(JALRABEXXml.GetAttributes(xnFormat, "ColSpan"));
                                        j = (j - 1) + i_ColumnSpan;
                                    }
                                    sRowCell += "<ColSpan>" + i_ColumnSpan + "</ColSpan>";
                                    sRowCell += "</CellContents></TablixCell>";
                                    if (JALRABEXXml.GetAttributes(xnFormat, "ColSpan") != "")
                                    {
                                        // A span of n is followed by n - 1 empty TablixCell
                                        // elements, which RDLC needs so that every row has one
                                        // cell per column.
                                        for (int k = 0; k < (i_ColumnSpan - 1); k++)
                                        {
                                            sRowCell += "<TablixCell />";
                                        }
                                    }
                                    sRow += sRowCell;
                                }
                                else
                                {
                                    sRowCell += "</CellContents></TablixCell>";
                                    sRow += sRowCell;
                                }
                            }
                        }

                        // replace column name
                        sRow = ChangeValue(sRow, listFieldNames);

                        sRows += sRow;
                        sRows += "</TablixCells></TablixRow>";
                    }
                }
            }

            // Without PreviewPageWidth the footer receives a page width of 0.
            decimal decPageWidth = 0;
            if (JALRABEXXml.GetAttributes(xmlDoc.ChildNodes[0], "PreviewPageWidth") != "")
            {
                decPageWidth = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlDoc.ChildNodes[0], "PreviewPageWidth"));
            }

            XmlNode xmlFooterNode = xmlHeaderNode.LastChild;
            // The footer markup is the first child of the Rows node's last child. GetSOAFooterXml
            // gets it with the column count, which includes the inserted clone column.
            sRows += GetSOAFooterXml(xmlFooterNode.ChildNodes[0], decPageWidth, i_ColumnCount);


            sHeaderMemberString += "</TablixMembers> " +
                                    "<DataElementName>Detail_Collection</DataElementName> " +
                                    " <DataElementOutput>Output</DataElementOutput> " +
                                    " <KeepTogether>true</KeepTogether> " +
                                    " </TablixMember>";

            // sFooterCount is the member for the first row in sRows, the header row; it repeats on
            // every page and stays with the rows after it.
            String sFooterCount = "<TablixMember>" +
                                "  <Visibility> " +
                                " </Visibility> " +
                                " <KeepWithGroup>After</KeepWithGroup> " +
                                " <RepeatOnNewPage>true</RepeatOnNewPage>" +
                                " <KeepTogether>true</KeepTogether> " +
                                " </TablixMember> ";


            // sSubTotalField is the member for the row GetSOAFooterXml appends, and
            // sAmountTotalField the one for the amount-in-words row.
            String sSubTotalField = "<TablixMember>" +
                                    "  <Visibility> " +
                                    " </Visibility> " +
                                    " <KeepWithGroup>Before</KeepWithGroup> " +
                                    " <KeepTogether>false</KeepTogether> " +
                                    " </TablixMember> ";

            String sAmountTotalField = String.Empty;
            // The footer node must carry ShowTotalAmountInWords. The comparison is with
            // bool.TrueString, so only the exact text "True" adds the words row and its member.
            if (xmlFooterNode.ChildNodes[0].Attributes["ShowTotalAmountInWords"].Value.ToString() == bool.TrueString)
            {
                sRows += GetNumberInWordsXml(i_ColumnCount);

                sAmountTotalField = "<TablixMember>" +
                                    "  <Visibility> " +
                                    " </Visibility> " +
                                    " <KeepWithGroup>Before</KeepWithGroup> " +
                                    " <KeepTogether>false</KeepTogether> " +
                                    " </TablixMember> ";
            }


            XmlElement xmlElementRowHierarchy = (XmlElement)xmlDocBodyTmp.GetElementsByTagName("TablixRowHierarchy")[0];
            // The replaced list is the second TablixMembers element under the row hierarchy, the
            // one nested below the template's first member.
            XmlNode xmlTablixMembers = xmlElementRowHierarchy.GetElementsByTagName("TablixMembers")[1];


            // Duplicate table header
            if (sDocumentType == "SOA")
                xmlTablixMembers.InnerXml = sFooterCount + sAdjustmentString + sHeaderMemberString + sSubTotalString + sSubTotalField + sAmountTotalField;
            else
                xmlTablixMembers.InnerXml = sHeaderMemberString + sSubTotalString;

            // For SOA the member order is header, titles, detail group, sums, footer and words. It
            // matches the order in which sRows was built, with the words member present only when
            // its row is.
            xmlTablixRows.InnerXml = sRows;

            // Embedded Image - Background
            XmlNode xmlEmbeddedImagesNode = xmlDocBodyTmp.GetElementsByTagName("EmbeddedImages")[0];
            // All EmbeddedImages content is replaced by three generated PNG images. "blank" has no
            // height or positions, while Body and BodyP1 are built from the column start pixels
            // with modes 0 and 1. fImgHeight is still 0 at this point.
            string sEmbedded = "<EmbeddedImage Name=\"blank\"><MIMEType>image/png</MIMEType>" +
                                "<ImageData>" + getBackgroundImage(0, 0.0f, new float[0]) + "</ImageData></EmbeddedImage>";
            sEmbedded += "<EmbeddedImage Name=\"Body\"><MIMEType>image/png</MIMEType>" +
                            "<ImageData>" + getBackgroundImage(0, fImgHeight, listTablixStart.ToArray()) + "</ImageData></EmbeddedImage>";
            sEmbedded += "<EmbeddedImage Name=\"BodyP1\"><MIMEType>image/png</MIMEType>" +
                            "<ImageData>" + getBackgroundImage(1, fImgHeight, listTablixStart.ToArray()) + "</ImageData></EmbeddedImage>";
            xmlEmbeddedImagesNode.InnerXml = sEmbedded;

            // The vertical lines from the column loop are appended to the first child of the
            // template's Body.
            XmlNode xmlLineNode = xmlDocBodyTmp.GetElementsByTagName("Body")[0].ChildNodes[0];
            xmlLineNode.InnerXml += l_sbLines;
            decimal leftMargin = 0;
            decimal rightMargin = 0;
            decimal decReportWidth = 20;
            decimal topMargin = 0;
            decimal bottomMargin = 0;
            decimal headerHeight = 0;
            decimal footerHeight = 0;
            // Margins and band heights come from the meta root's attributes, and any that is
            // absent stays 0.
            foreach (XmlAttribute xmlAttribute in xmlDoc.ChildNodes[0].Attributes)
            {
                if (xmlAttribute.Name == "LeftMargin")
                    leftMargin = JALRABEXConvert.ToDecimal(xmlAttribute.Value);
                else if (xmlAttribute.Name == "RightMargin")
                    rightMargin = JALRABEXConvert.ToDecimal(xmlAttribute.Value);
                else if (xmlAttribute.Name == "TopMargin")
                    topMargin = JALRABEXConvert.ToDecimal(xmlAttribute.Value);
                else if (xmlAttribute.Name == "BottomMargin")
                    bottomMargin = JALRABEXConvert.ToDecimal(xmlAttribute.Value);
                else if (xmlAttribute.Name == "HeaderHeight")
                    headerHeight = JALRABEXConvert.ToDecimal(xmlAttribute.Value);
                else if (xmlAttribute.Name == "FooterHeight")
                    footerHeight = JALRABEXConvert.ToDecimal(xmlAttribute.Value);

            }

            // Only margins whose parent is Page are set, each with a cm suffix; same-named
            // elements elsewhere keep their values.
            XmlNodeList listLeftMargin = xmlDocBodyTmp.GetElementsByTagName("LeftMargin");
            foreach (XmlNode node in listLeftMargin)
            {
                if (node.ParentNode.Name == "Page")
                    node.InnerText = leftMargin.ToString() + "cm";
            }

            XmlNodeList listRightMargin = xmlDocBodyTmp.GetElementsByTagName("RightMargin");
            foreach (XmlNode node in listRightMargin)
            {
                if (node.ParentNode.Name == "Page")
                    node.InnerText = rightMargin.ToString() + "cm";
            }

            XmlNodeList listTopMargin = xmlDocBodyTmp.GetElementsByTagName("TopMargin");
            foreach (XmlNode node in listTopMargin)
            {

                if (node.ParentNode.Name == "Page")
                    node.InnerText = topMargin.ToString() + "cm";
            }

            XmlNodeList listBottomMargin = xmlDocBodyTmp.GetElementsByTagName("BottomMargin");
            foreach (XmlNode node in listBottomMargin)
            {
                if (node.ParentNode.Name == "Page")
                    node.InnerText = bottomMargin.ToString() + "cm";
            }

            // The Report-level Width is a fixed 20 cm less both margins, so margins of 1 and 1.5
            // give 17.5cm.
            XmlNodeList listWidth = xmlDocBodyTmp.GetElementsByTagName("Width");
            foreach (XmlNode node in listWidth)
            {
                if (node.ParentNode.Name == "Report")
                    node.InnerXml = Convert.ToString(decReportWidth - (leftMargin + rightMargin), System.Globalization.CultureInfo.InvariantCulture) + "cm";
            }

            XmlNodeList listLine = xmlDocBodyTmp.GetElementsByTagName("Line");
            decimal decPageHeight = (new decimal(297, 0, 0, false, 1));
            XmlNodeList listPageHeight = xmlDocBodyTmp.GetElementsByTagName("PageHeight");
            foreach (XmlNode node in listPageHeight)
            {
                if (node.ParentNode.Name == "Page")
                {
                    decimal dec = 0;
                    if (decimal.TryParse(node.InnerText.Replace("cm", ""), out dec))
                        decPageHeight = dec;
                }
            }

            // Each Height directly under PageHeader or PageFooter takes the meta value in cm;
            // other Height elements are left alone.
            XmlNodeList listHeight = xmlDocBodyTmp.GetElementsByTagName("Height");
            foreach (XmlNode node in listHeight)
            {
                if (node.ParentNode.Name == "PageHeader")
                    node.InnerText = headerHeight.ToString() + "cm";
                else if (node.ParentNode.Name == "PageFooter")
                    node.InnerText = footerHeight.ToString() + "cm";
            }
            return xmlDocBodyTmp;
        }

        /// <summary>
        /// Function use for SOA
        /// to produce number of column in Words
        /// </summary>
        /// <param name="l_ColumnCount"></param>
        /// <returns></returns>
        private static string GetNumberInWordsXml(int l_ColumnCount)
        {
            // The row is one textbox bound to sTotalAmountInWords spanning l_ColumnCount columns,
            // followed by l_ColumnCount - 1 empty cells. With 5 columns that is ColSpan 5 and four
            // empty cells.
            string sRows = "<TablixRow> <Height>0.23622in</Height> <TablixCells> <TablixCell> " +
                            " <CellContents> " +
                            " <Textbox Name=\"sTotalAmountInWords\"> " +
                            "<CanGrow>true</CanGrow> " +
                            " <KeepTogether>true</KeepTogether> " +
                            " <Paragraphs> " +
                            " <Paragraph> " +
                            " <TextRuns> " +
                            " <TextRun> " +
                            " <Value>=Fields!sTotalAmountInWords.Value</Value> " +
                            " <Style /> " +
                            " </TextRun> " +
                            " </TextRuns> " +
                            " <Style /> " +
                            " </Paragraph> " +
                            " </Paragraphs> " +
                            " <rd:DefaultName>sTotalAmountInWords</rd:DefaultName> " +
                            " <Style> " +
                            " <Border> " +
                            " <Style>None</Style> " +
                            " </Border> " +
                            " <PaddingLeft>2pt</PaddingLeft> " +
                            " <PaddingRight>2pt</PaddingRight> " +
                            " <PaddingTop>2pt</PaddingTop> " +
                            " <PaddingBottom>2pt</PaddingBottom>" +
                            " </Style> " +
                            " </Textbox> " +
                            " <ColSpan> " + l_ColumnCount.ToString() + "</ColSpan> " +
                            " </CellContents> " +
                            " </TablixCell> ";


            for (int i = 1; i < l_ColumnCount; i++)
            {
                sRows += " <TablixCell /> ";
            }
            sRows += " </TablixCells> " +
                    " </TablixRow>";
            return sRows;
        }

        /// <summary>
        /// @__{Group1}__{Date}__{Reference}__{Inv_No}
        ///
        /// Ex:
        /// 1.
        /// InputString = "@__{Group1}__{Date}__{Reference}__{Inv_No}"
        /// GetGroupNumberString Output : "Group1"
        /// GetGroupExpression Output : { "Date", "Reference", "Inv_No" }
        /// 2.
        /// InputString = "@__{Group1}__{Name}__{Page_Break}__{Bank_Account}__{Route}"
        /// GetGroupNumberString Output : "Group1"
        /// GetGroupExpression Output : { "Name", "Page_Break", "Bank_Account", "Route" }
        /// </summary>
        /// <param name="aTagString"></param>
        /// <returns></returns>
        private static String GetGroupNumberString(String aTagString)
        {
            String[] aGroupArr = aTagString.Split(new[] { "__" }, StringSplitOptions.None);
            return aGroupArr[0].Substring(11);
        }
        private static List<String> GetGroupExpression(String aTagString)
        {
            List<String> lGroupByString = new List<string>();
            String[] aGroupArr = aTagString.Split(new[] { "__" }, StringSplitOptions.None);

            String sGroupBy = String.Empty;
            // Only the parts between the first and the last '__' separator are returned, each with
            // its first eight characters dropped. The first and last parts are not included.
            for (int i = 1; i < aGroupArr.Length - 1; i++)
            {
                lGroupByString.Add(aGroupArr[i].Substring(8));
            }
            return lGroupByString;
        }
    }
}
