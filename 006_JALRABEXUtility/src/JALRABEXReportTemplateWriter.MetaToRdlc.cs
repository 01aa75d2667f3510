/*
 * Turns a layout description XML document into report XML and into embedded background image
 * markup. The two converters walk the children of the document's first node, which are Page,
 * Textbox, Image and Line elements. Each child is routed to the page's shared ReportItems or to
 * one of four full-page rectangles that only become visible under a page condition, and rectangles
 * that get no items are left out. The converters differ in the builders they call per item, in the
 * root Style, and in that only ConvertMetaToRDLCXml drops items by GST registration.
 * ConvertMetaToEmbeddedImage groups BorderGraphic items under the same group names and renders
 * them into named PNG entries, which the BackgroundImage Value strings here refer to by the same
 * sType-plus-group prefix. Whenever sType is "F", every call adds HeightAdj to each Top attribute
 * of the input document in place, so running more than one of these methods on the same document
 * shifts items once per call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace JALRABEX.Utility {
    public partial class JALRABEXReportTemplateWriter {

        /// <summary>
        /// Builds a new document with a root named after the meta root, holding ReportItems, a
        /// Style, and Height, PrintOnFirstPage and PrintOnLastPage from the Page node. Items are
        /// built by xmlTextbox, xmlImage and xmlLine. Nodes with ShowOnGst "YES" are dropped when
        /// the company is not GST registered, and nodes with "NO" are dropped when it is. sType is
        /// pasted into names and InnerXml markup without escaping, so it must not contain markup
        /// characters such as quotes or angle brackets.
        /// </summary>
        public static XmlDocument ConvertMetaToRDLCXml(XmlDocument xmlMeta, string sType) {
            // All four page rectangles get this fixed width whatever the Page node says; only
            // their height follows the meta.
            string Width = "20cm";
            // Each flag becomes true once an item is routed into its rectangle. Only rectangles
            // whose flag is set are attached at the end, so an unused page condition adds nothing
            // to the output.
            bool bFirst = false, bLast = false, bXLast = false, bLH = false;
            string sPrint; //---- ALL, FIRST, LAST, XLAST, LH
            string sGst; //---- YES, NO, then ALL;
            // HeightAdj of the first Page element has two uses: it is added to the page height,
            // and when sType is "F" it is added to every item's Top, so the whole layout moves
            // down by the same amount.
            decimal Top = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "HeightAdj"));
            // Example: Height 27.7 and HeightAdj 1 give "28.7cm". A missing HeightAdj goes through
            // JALRABEXConvert.ToDecimal, so the result depends on what that returns for a missing
            // value.
            string Height = (JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "Height")) + Top).ToString() + "cm";
            XmlDocument xmlDoc;
            XmlElement xEle;
            XmlElement xRoot;

            xmlDoc = new XmlDocument();
            // ChildNodes[0] must be the layout root element itself; a leading XML declaration or
            // comment would become the "root" here and in the loop below.
            xRoot = xmlDoc.CreateElement(xmlMeta.ChildNodes[0].Name);
            xmlDoc.AppendChild(xRoot);

            // Receives items printed on every page and, at the end, the conditional rectangles; it
            // is removed again if nothing was added.
            XmlElement xRIS = xmlDoc.CreateElement("ReportItems");
            xRoot.AppendChild(xRIS);
            xEle = xmlDoc.CreateElement("Style");
            // InnerXml parses this string as markup, so the Value becomes text naming the sType
            // "All" background image built by ConvertMetaToEmbeddedImage.
            xEle.InnerXml = "<BackgroundImage><MIMEType>image/png</MIMEType><Source>Embedded</Source><Value>" + sType + "All|Printer|" + "</Value><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRoot.AppendChild(xEle);

            // First-page rectangle, covering the whole page from 0,0 and stacked at ZIndex 1.
            // KeepTogether keeps its content from being split.
            XmlElement xRF = xmlDoc.CreateElement("Rectangle");
            xRF.SetAttribute("Name", "Rect" + sType + "First");
            XmlElement xFRis = xmlDoc.CreateElement("ReportItems");
            xRF.AppendChild(xFRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "1";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // The entities are needed because InnerXml parses the text; they decode to the
            // expression's not-equal operator. The rectangle is hidden on every page except page
            // 1.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber &lt;&gt; 1, true, false)</Hidden>";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "First|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRF.AppendChild(xEle);

            // Last-page rectangle, built like the first-page one but at ZIndex 2 with its own
            // background image name.
            XmlElement xRL = xmlDoc.CreateElement("Rectangle");
            xRL.SetAttribute("Name", "Rect" + sType + "Last");
            XmlElement xLRis = xmlDoc.CreateElement("ReportItems");
            xRL.AppendChild(xLRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "2";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // Hidden unless the current page is the final page.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber &lt;&gt; Globals!TotalPages, true, false)</Hidden>";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "Last|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRL.AppendChild(xEle);

            // This rectangle's condition is the reverse of the last-page one: it is hidden only on
            // the final page, so its items show on every page before the last.
            XmlElement xRX = xmlDoc.CreateElement("Rectangle");
            xRX.SetAttribute("Name", "Rect" + sType + "XLast");
            XmlElement xXLRis = xmlDoc.CreateElement("ReportItems");
            xRX.AppendChild(xXLRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "3";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // For a one-page report PageNumber equals TotalPages on page 1, so this rectangle
            // never appears there while the Last rectangle does.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber = Globals!TotalPages, true, false)</Hidden>";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "XLast|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRX.AppendChild(xEle);

            // Letterhead rectangle. It shares ZIndex 3 with the XLast rectangle, and its
            // visibility comes from the report's custom code function HideLetterHead rather than
            // from a page number.
            XmlElement xRC = xmlDoc.CreateElement("Rectangle");
            xRC.SetAttribute("Name", "Rect" + sType + "LH");
            XmlElement xLHRis = xmlDoc.CreateElement("ReportItems");
            xRC.AppendChild(xLHRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "3";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            xEle.InnerXml = "<Hidden>=Code.HideLetterHead(Parameters)</Hidden>";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "LH|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRC.AppendChild(xEle);
            // Every child must be an element: for a text or comment node, Attributes is null and
            // the inner foreach throws a NullReferenceException.
            foreach (XmlNode node in xmlMeta.ChildNodes[0].ChildNodes) {
                // Defaults apply to nodes without the attributes: such a node goes to the shared
                // ReportItems and is not filtered by GST.
                sPrint = "ALL";
                sGst = "ALL";
                foreach (XmlAttribute xAtt in node.Attributes) {
                    if (xAtt.Name == "PrintOnPage") sPrint = xAtt.Value;
                    if (xAtt.Name == "ShowOnGst") sGst = xAtt.Value;  
                    // The & on two bools evaluates both sides, which is harmless here. For
                    // example, Top "2.5" with HeightAdj 1 is rewritten to "3.5" in the caller's
                    // document. This runs before the GST check, so nodes that are skipped
                    // afterwards are shifted too.
                    if (sType == "F" & xAtt.Name == "Top") xAtt.Value = (JALRABEXConvert.ToDecimal(xAtt.Value) + Top).ToString();
                }
                // The comparison ignores case through ToUpper. The continue skips the rest of this
                // node, so it is neither routed nor flagged. Values other than YES and NO,
                // including the ALL default, keep the node.
                switch (sGst.ToUpper()) {
                    case "YES" :
                        if(!CurrentAccess.isCompanyGstRegistered)
                            continue;
                    break;
                    case "NO" :
                        if(CurrentAccess.isCompanyGstRegistered)
                            continue;
                    break;
                } 
                // Node names other than these four are skipped silently, without error.
                switch (node.Name) {
                    // Emits Height only when the Page node has a Height attribute. It uses the
                    // already adjusted Height string, not the raw attribute, so 27.7 with
                    // HeightAdj 1 is written as "28.7cm".
                    case "Page": 
                        foreach (XmlAttribute xAtt in node.Attributes) {
                            if (xAtt.Name == "Height") {
                                xEle = xmlDoc.CreateElement(xAtt.Name);
                                xEle.InnerText = Height;
                                xRoot.AppendChild(xEle);
                            }
                        }
                        // These are appended after ReportItems and Style, so the root's child
                        // order is ReportItems, Style, then these Page-derived elements.
                        xEle = xmlDoc.CreateElement("PrintOnFirstPage");
                        xEle.InnerText = "true";
                        xRoot.AppendChild(xEle);
                        xEle = xmlDoc.CreateElement("PrintOnLastPage");
                        xEle.InnerText = "true";
                        xRoot.AppendChild(xEle);
                        break;
                    case "Textbox":
                        // Matching ignores case. Any unrecognised PrintOnPage value falls to
                        // default and is treated like ALL, so the item appears on every page.
                        switch(sPrint.ToUpper()) {
                            case "FIRST":
                                bFirst = true;
                                xFRis.AppendChild(xmlTextbox(xmlDoc, node));
                                break;
                            case "LAST":
                                bLast = true;
                                xLRis.AppendChild(xmlTextbox(xmlDoc, node));
                                break;
                            case "XLAST":
                                bXLast = true;
                                xXLRis.AppendChild(xmlTextbox(xmlDoc, node));
                                break;
                            case "LH":
                                bLH = true;
                                xLHRis.AppendChild(xmlTextbox(xmlDoc, node));
                                break;
                            default:
                                xRIS.AppendChild(xmlTextbox(xmlDoc, node));
                                break;
                        }
                        break;
                    case "Image":
                        switch(sPrint.ToUpper()) {
                            case "FIRST":
                                bFirst = true;
                                xFRis.AppendChild(xmlImage(xmlDoc, node));
                                break;
                            case "LAST":
                                bLast = true;
                                xLRis.AppendChild(xmlImage(xmlDoc, node));
                                break;
                            case "XLAST":
                                bXLast = true;
                                xXLRis.AppendChild(xmlImage(xmlDoc, node));
                                break;
                            case "LH":
                                bLH = true;
                                xLHRis.AppendChild(xmlImage(xmlDoc, node));
                                break;
                            default:
                                xRIS.AppendChild(xmlImage(xmlDoc, node));
                                break;
                        }
                        break;
                    case "Line":
                        // A null result from xmlLine means the line is dropped entirely and no
                        // rectangle flag is set for it.
                        XmlElement xLine = xmlLine(xmlDoc, node);         
                        if (xLine != null) {
                            switch(sPrint.ToUpper()) {
                                case "FIRST":
                                    bFirst = true;
                                    xFRis.AppendChild(xLine);
                                    break;
                                case "LAST":
                                    bLast = true;
                                    xLRis.AppendChild(xLine);
                                    break;
                                case "XLAST":
                                    bXLast = true;
                                    xXLRis.AppendChild(xLine);
                                    break;
                                case "LH":
                                    bLH = true;
                                    xLHRis.AppendChild(xLine);
                                    break;
                                default:
                                    xRIS.AppendChild(xLine);
                                    break;
                            }
                        }
                        break;
                }
            }
            // Rectangles are appended after all loose items and in a fixed order: First, Last,
            // XLast, LH. Items inside each rectangle keep their source order.
            if (bFirst)
                xRIS.AppendChild(xRF);
            if (bLast)
                xRIS.AppendChild(xRL);
            if (bXLast)
                xRIS.AppendChild(xRX);
            if (bLH)
                xRIS.AppendChild(xRC);
            // IsEmpty is true only while ReportItems has no children, meaning no ALL items and no
            // flagged rectangle. The empty element is then removed rather than emitted.
            if (xRIS.IsEmpty)
                xRoot.RemoveChild(xRIS);

            return xmlDoc;
        }

        /// <summary>
        /// Produces the same structure as ConvertMetaToRDLCXml, with three differences: items come
        /// from xmlReportTextbox, xmlReportImage and xmlReportLine; the root Style adds a border
        /// block; and no node is skipped for GST registration.
        /// </summary>
        public static XmlDocument ConvertDragDropMetaToRDLCXml(XmlDocument xmlMeta, string sType) {
            string Width = "20cm";
            bool bFirst = false, bLast = false, bXLast = false, bLH = false;
            string sPrint; //---- ALL, FIRST, LAST, XLAST, LH
            string sGst; //---- YES, NO, then ALL;
            // The same HeightAdj offset is used for page height and, when sType is "F", for
            // shifting every Top in the input document.
            decimal Top = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "HeightAdj"));
            string Height = (JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "Height")) + Top).ToString() + "cm";
            XmlDocument xmlDoc;
            XmlElement xEle;
            XmlElement xRoot;

            xmlDoc = new XmlDocument();
            // As in the other converter, the output root takes the name of the input's first child
            // node.
            xRoot = xmlDoc.CreateElement(xmlMeta.ChildNodes[0].Name);
            xmlDoc.AppendChild(xRoot);
            XmlElement xRIS = xmlDoc.CreateElement("ReportItems");
            xRoot.AppendChild(xRIS);       
            xEle = xmlDoc.CreateElement("Style");
            // The += on InnerXml reparses the existing Border markup together with the appended
            // BackgroundImage, so the Style ends up with both children.
            xEle.InnerXml = "<Border><Style>None</Style><Width>0.25pt</Width></Border>";
            xEle.InnerXml += "<BackgroundImage><MIMEType>image/png</MIMEType><Source>Embedded</Source><Value>" + sType + "All|Printer|" + "</Value><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRoot.AppendChild(xEle);

            // The four rectangles are identical to those of ConvertMetaToRDLCXml: same names,
            // ZIndex values, visibility expressions and background image names.
            XmlElement xRF = xmlDoc.CreateElement("Rectangle");
            xRF.SetAttribute("Name", "Rect" + sType + "First");
            XmlElement xFRis = xmlDoc.CreateElement("ReportItems");
            xRF.AppendChild(xFRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "1";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // Visible on page 1 only.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber &lt;&gt; 1, true, false)</Hidden>";
            xRF.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "First|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRF.AppendChild(xEle);
         
            XmlElement xRL = xmlDoc.CreateElement("Rectangle");
            xRL.SetAttribute("Name", "Rect" + sType + "Last");
            XmlElement xLRis = xmlDoc.CreateElement("ReportItems");
            xRL.AppendChild(xLRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "2";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // Visible on the final page only.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber &lt;&gt; Globals!TotalPages, true, false)</Hidden>";
            xRL.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "Last|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRL.AppendChild(xEle);

            XmlElement xRX = xmlDoc.CreateElement("Rectangle");
            xRX.SetAttribute("Name", "Rect" + sType + "XLast");
            XmlElement xXLRis = xmlDoc.CreateElement("ReportItems");
            xRX.AppendChild(xXLRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "3";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // Visible on every page except the final one.
            xEle.InnerXml = "<Hidden>=IIF(Globals!PageNumber = Globals!TotalPages, true, false)</Hidden>";
            xRX.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "XLast|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRX.AppendChild(xEle);

            XmlElement xRC = xmlDoc.CreateElement("Rectangle");
            xRC.SetAttribute("Name", "Rect" + sType + "LH");
            XmlElement xLHRis = xmlDoc.CreateElement("ReportItems");
            xRC.AppendChild(xLHRis);
            xEle = xmlDoc.CreateElement("KeepTogether");
            xEle.InnerText = "true";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Top");
            xEle.InnerText = "0cm";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Left");
            xEle.InnerText = "0cm";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Height");
            xEle.InnerText = Height;
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Width");
            xEle.InnerText = Width;
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("ZIndex");
            xEle.InnerText = "3";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Visibility");
            // Visibility depends on the report's HideLetterHead custom code and on the report
            // parameters.
            xEle.InnerXml = "<Hidden>=Code.HideLetterHead(Parameters)</Hidden>";
            xRC.AppendChild(xEle);
            xEle = xmlDoc.CreateElement("Style");
            xEle.InnerXml = "<Border><Style>None</Style></Border><BackgroundImage><Source>Embedded</Source><Value>" + sType + "LH|Printer|" + "</Value><MIMEType>image/png</MIMEType><BackgroundRepeat>Clip</BackgroundRepeat></BackgroundImage>";
            xRC.AppendChild(xEle);
            foreach (XmlNode node in xmlMeta.ChildNodes[0].ChildNodes) {
                sPrint = "ALL";
                sGst = "ALL";
                // ShowOnGst is read into sGst here, but nothing below checks it, so GST
                // registration does not change which items are emitted.
                foreach (XmlAttribute xAtt in node.Attributes) {  
                    if (xAtt.Name == "PrintOnPage") sPrint = xAtt.Value;
                    if (xAtt.Name == "ShowOnGst") sGst = xAtt.Value;           
                    // The in-place shift of Top is the same as in ConvertMetaToRDLCXml; a second
                    // call with "F" on the same document adds HeightAdj again.
                    if (sType == "F" & xAtt.Name == "Top") xAtt.Value = (JALRABEXConvert.ToDecimal(xAtt.Value) + Top).ToString();
                }
                // Page, Textbox, Image and Line are handled; any other element name produces
                // nothing.
                switch (node.Name) {
                    case "Page": 
                        foreach (XmlAttribute xAtt in node.Attributes) {
                            if (xAtt.Name == "Height") {
                                xEle = xmlDoc.CreateElement(xAtt.Name);
                                xEle.InnerText = Height;
                                xRoot.AppendChild(xEle);
                            }
                        }
                        xEle = xmlDoc.CreateElement("PrintOnFirstPage");
                        xEle.InnerText = "true";
                        xRoot.AppendChild(xEle);
                        xEle = xmlDoc.CreateElement("PrintOnLastPage");
                        xEle.InnerText = "true";
                        xRoot.AppendChild(xEle);
                        break;
                    case "Textbox":
                        switch(sPrint.ToUpper()) {
                            case "FIRST":
                                bFirst = true;
                                xFRis.AppendChild(xmlReportTextbox(xmlDoc, node));
                                break;
                            case "LAST":
                                bLast = true;
                                xLRis.AppendChild(xmlReportTextbox(xmlDoc, node));
                                break;
                            case "XLAST":
                                bXLast = true;
                                xXLRis.AppendChild(xmlReportTextbox(xmlDoc, node));
                                break;
                            case "LH":
                                bLH = true;
                                xLHRis.AppendChild(xmlReportTextbox(xmlDoc, node));
                                break;
                            default:
                                xRIS.AppendChild(xmlReportTextbox(xmlDoc, node));
                                break;
                        }
                        break;
                    case "Image":
                        switch(sPrint.ToUpper()) {
                            case "FIRST":
                                bFirst = true;
                                xFRis.AppendChild(xmlReportImage(xmlDoc, node));
                                break;
                            case "LAST":
                                bLast = true;
                                xLRis.AppendChild(xmlReportImage(xmlDoc, node));
                                break;
                            case "XLAST":
                                bXLast = true;
                                xXLRis.AppendChild(xmlReportImage(xmlDoc, node));
                                break;
                            case "LH":
                                bLH = true;
                                xLHRis.AppendChild(xmlReportImage(xmlDoc, node));
                                break;
                            default:
                                xRIS.AppendChild(xmlReportImage(xmlDoc, node));
                                break;
                        }
                        break;
                    case "Line":
                        // This local shares its name with the xmlLine builder and hides it within
                        // this case. A null from xmlReportLine drops the line.
                        XmlElement xmlLine = xmlReportLine(xmlDoc, node);         
                        if (xmlLine != null) {
                            switch(sPrint.ToUpper()) {
                                case "FIRST":
                                    bFirst = true;
                                    xFRis.AppendChild(xmlLine);
                                    break;
                                case "LAST":
                                    bLast = true;
                                    xLRis.AppendChild(xmlLine);
                                    break;
                                case "XLAST":
                                    bXLast = true;
                                    xXLRis.AppendChild(xmlLine);
                                    break;
                                case "LH":
                                    bLH = true;
                                    xLHRis.AppendChild(xmlLine);
                                    break;
                                default:
                                    xRIS.AppendChild(xmlLine);
                                    break;
                            }
                        }
                        break;
                }
            }
            // Only rectangles that received at least one item are attached, in the order First,
            // Last, XLast, LH.
            if (bFirst)
                xRIS.AppendChild(xRF);
            if (bLast)
                xRIS.AppendChild(xRL);
            if (bXLast)
                xRIS.AppendChild(xRX);
            if (bLH)
                xRIS.AppendChild(xRC);
            // If no item landed in ReportItems, the container is removed, leaving only Style and
            // the Page-derived elements under the root.
            if (xRIS.IsEmpty)
                xRoot.RemoveChild(xRIS);

            return xmlDoc;
        }
        /// <summary>
        /// Returns a string of ten sibling EmbeddedImage elements with no enclosing element, so the
        /// caller must place it inside a container. Only nodes flagged BorderGraphic are drawn.
        /// Each group is rendered twice by getBackgroundImage, with first argument 0 and then 1,
        /// and the second set gets a "P1" name suffix.
        /// </summary>
        public static string ConvertMetaToEmbeddedImage(XmlDocument xmlMeta, string sType) {            
            decimal cPageHeight, cTop;
            List<XmlNode> colL = new List<XmlNode>();
            List<XmlNode> colF = new List<XmlNode>();
            List<XmlNode> colX = new List<XmlNode>();
            List<XmlNode> colALL = new List<XmlNode>();
            List<XmlNode> colLH = new List<XmlNode>();
            string sPrint; //---- ALL, First, Last, XLast, LH         
            string sImg = "";
            // The height passed to every getBackgroundImage call is the Page Height plus
            // HeightAdj. The same HeightAdj shifts Top when sType is "F".
            cTop = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "HeightAdj"));
            cPageHeight = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(xmlMeta.GetElementsByTagName("Page")[0], "Height")) + cTop;
            
            foreach (XmlNode node in xmlMeta.ChildNodes[0].ChildNodes) {
                // sPrint is reset for each node. An empty value, like any unknown one, lands in
                // the ALL group.
                sPrint = "";
                bool boBorderGraphic = false;
                // Unlike the converters, this loop reads no ShowOnGst value, so GST registration
                // does not affect which graphics are drawn.
                foreach (XmlAttribute xAtt in node.Attributes) {
                    if (xAtt.Name == "PrintOnPage")
                        sPrint = xAtt.Value.ToUpper();
                    else if (xAtt.Name == "BorderGraphic"){
                        // Only the exact text "Yes" counts, matched case-sensitively; "YES" or
                        // "yes" leave the node out. PrintOnPage, by contrast, is upper-cased
                        // before matching.
                        if (xAtt.Value == "Yes") boBorderGraphic = true;
                    }
                    // This shift runs for every node, including those not drawn, and it writes
                    // into the caller's document.
                    if (sType == "F" & xAtt.Name == "Top") xAtt.Value = (JALRABEXConvert.ToDecimal(xAtt.Value) + cTop).ToString();
                }
                // Nodes are grouped by PrintOnPage into five lists that mirror the converters'
                // routing, so each group's image can sit behind its matching rectangle or the
                // page.
                if (boBorderGraphic) {
                    switch (sPrint) {
                        case "FIRST" :
                            colF.Add(node);
                            break;
                        case "LAST" :
                            colL.Add(node);
                            break;
                        case "XLAST" :
                            colX.Add(node);
                            break;
                        case "LH" :
                            colLH.Add(node);
                            break;
                        default :
                            colALL.Add(node);
                            break;
                    }
                }
             }
            // Every group produces an element even when its list is empty; the ImageData is then
            // whatever getBackgroundImage returns for no nodes.
            sImg += "<EmbeddedImage Name=\"" + sType + "All\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, cPageHeight, colALL) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "First\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, cPageHeight, colF) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "Last\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, cPageHeight, colL) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "XLast\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, cPageHeight, colX) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "LH\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(0, cPageHeight, colLH) + "</ImageData></EmbeddedImage>";

            // The same five groups are rendered again with first argument 1 and named with a "P1"
            // suffix; the page height and node lists are unchanged.
            sImg += "<EmbeddedImage Name=\"" + sType + "AllP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, cPageHeight, colALL) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "FirstP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, cPageHeight, colF) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "LastP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, cPageHeight, colL) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "XLastP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, cPageHeight, colX) + "</ImageData></EmbeddedImage>";
            sImg += "<EmbeddedImage Name=\"" + sType + "LHP1\"><MIMEType>image/png</MIMEType><ImageData>" + getBackgroundImage(1, cPageHeight, colLH) + "</ImageData></EmbeddedImage>";
            // Image names are built only from sType and group names, so two calls with the same
            // sType produce entries with identical names.
            return sImg;
        }
      }
  } 
