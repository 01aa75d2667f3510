/*
 * Writes envelope report layouts by loading an RDLC template from the Reports folder under
 * CurrentAccess.sBinPath, adjusting it from a settings fragment, and saving it under the same name
 * in CurrentAccess.sConfigPath. The settings string is wrapped in a Properties root and must
 * contain Address and Return elements. Whether it contains any Size element picks Envelope.rdlc or
 * Envelope2.rdlc. The one-argument overload only repositions the imgAddress and imgReturn images,
 * in centimetres. The two-argument overload rebuilds the txtAddress and txtReturn text boxes in
 * millimetres and then sets the page size through getEnvelopeSize and setEnvelopeSize.
 */
using System.Drawing;
using System.Xml;

namespace JALRABEX.Utility
{
    public class JALRABEXEnvelope
    {
        /// <summary>
        /// The template and output paths are computed once, when the class is first used, from the
        /// values CurrentAccess holds at that moment.
        /// </summary>
        static string sTemplate1 = CurrentAccess.sBinPath + "\\Reports\\Envelope.rdlc";
        static string sFile1 = CurrentAccess.sConfigPath + "\\Reports\\Envelope.rdlc";
        static string sTemplate2 = CurrentAccess.sBinPath + "\\Reports\\Envelope2.rdlc";
        static string sFile2 = CurrentAccess.sConfigPath + "\\Reports\\Envelope2.rdlc";

        /// <summary>
        /// Copies the Address and Return geometry onto the two image items of the template. Top,
        /// Left, Width and Height values that are not given stay "0". Each value is written in
        /// invariant culture, so the decimal point is always a dot whatever the machine locale.
        /// </summary>
        public static void CreateEnvelopeLayout(string sProperties)
        {
            string top = "0";
            string left = "0";
            string width = "0";
            string height = "0";

            string ttop = "0";
            string tleft = "0";
            string twidth = "0";
            string theight = "0";

            string sTemplateFile;
            string sOutputFile;

            XmlDocument xmlSetting = new XmlDocument();
            xmlSetting.LoadXml("<Properties>" + sProperties + "</Properties>");
            // GetElementsByTagName searches the whole settings tree, so a Size nested under
            // Address or Return also selects the second template.
            if (xmlSetting.GetElementsByTagName("Size").Count == 0)
            {
                sTemplateFile = sTemplate1;
                sOutputFile = sFile1;
            }
            else
            {
                sTemplateFile = sTemplate2;
                sOutputFile = sFile2;
            }


            // Both Address and Return must be present; if either is missing, the indexer yields
            // null and reading ChildNodes throws.
            XmlNode xmlNode = xmlSetting.GetElementsByTagName("Address")[0];
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                // Millimetres are divided by 10 before "cm" is added below, for
                // example 125 becomes 12.5 and then "12.5cm".
                if (node.Name == "Top") top = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Left") left = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Width") width = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Height") height = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            xmlNode = xmlSetting.GetElementsByTagName("Return")[0];
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name == "Top") ttop = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Left") tleft = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Width") twidth = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (node.Name == "Height") theight = (JALRABEXConvert.ToInt32(node.InnerText) / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            XmlDocument xml = new XmlDocument();
            xml.Load(sTemplateFile);
            
            // Top elements occur in many report items. The parent check limits the change to Image
            // items named imgAddress or imgReturn, and any other Image is left as it is.
            XmlNodeList xevList = xml.GetElementsByTagName("Top");
            foreach (XmlNode node in xevList)
            {
                XmlNode nodeParent = node.ParentNode;
                if (nodeParent.Name == "Image")
                {
                    if (nodeParent.Attributes["Name"].Value == "imgAddress") node.InnerText = top + "cm";
                    else if (nodeParent.Attributes["Name"].Value == "imgReturn") node.InnerText = ttop + "cm";
                }
            }

            xevList = xml.GetElementsByTagName("Left");
            foreach (XmlNode node in xevList)
            {
                XmlNode nodeParent = node.ParentNode;
                if (nodeParent.Name == "Image")
                {
                    if (nodeParent.Attributes["Name"].Value == "imgAddress") node.InnerText = left + "cm";
                    else if (nodeParent.Attributes["Name"].Value == "imgReturn") node.InnerText = tleft + "cm";
                }
            }

            xevList = xml.GetElementsByTagName("Width");
            foreach (XmlNode node in xevList)
            {
                XmlNode nodeParent = node.ParentNode;
                if (nodeParent.Name == "Image")
                {
                    if (nodeParent.Attributes["Name"].Value == "imgAddress") node.InnerText = width + "cm";
                    else if (nodeParent.Attributes["Name"].Value == "imgReturn") node.InnerText = twidth + "cm";
                }
            }

            xevList = xml.GetElementsByTagName("Height");
            foreach (XmlNode node in xevList)
            {
                XmlNode nodeParent = node.ParentNode;
                if (nodeParent.Name == "Image")
                {
                    if (nodeParent.Attributes["Name"].Value == "imgAddress") node.InnerText = height + "cm";
                    else if (nodeParent.Attributes["Name"].Value == "imgReturn") node.InnerText = theight + "cm";
                }
            }


            xml.Save(sOutputFile);
        }


        /// <summary>
        /// Rebuilds the address and return text boxes and sizes the page. Address and Return child
        /// values are copied as text, so positions stay in millimetres and sizes in points. isTrial
        /// only changes the text box border style from None to Dashed.
        /// </summary>
        public static void CreateEnvelopeLayout(string sProperties, bool isTrial)
        {
            string top = "0";
            string left = "0";
            string width = "0";
            string height = "0";
            string size = "0";
            string space = "0";


            string ttop = "0";
            string tleft = "0";
            string twidth = "0";
            string theight = "0";
            string tsize = "0";
            string tspace = "0";

            string sTemplateFile;
            string sOutputFile;
           
            bool b1 = false;
            bool b2 = false;


            XmlDocument xmlSetting = new XmlDocument();
            xmlSetting.LoadXml("<Properties>" + sProperties + "</Properties>");
            if (xmlSetting.GetElementsByTagName("Size").Count == 0)
            {
                sTemplateFile = sTemplate1;
                sOutputFile = sFile1;
            }
            else
            {
                sTemplateFile = sTemplate2;
                sOutputFile = sFile2;
            }


            // The first Font element anywhere in the settings supplies the family for all twenty
            // paragraphs; that element must exist.
            XmlNode xmlNode = xmlSetting.GetElementsByTagName("Font")[0];
            string fontfamily = xmlNode.InnerText;

            xmlNode = xmlSetting.GetElementsByTagName("Address")[0];
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name == "Top") top = node.InnerText;
                else if (node.Name == "Left") left = node.InnerText;
                else if (node.Name == "Width") width = node.InnerText;
                else if (node.Name == "Height") height = node.InnerText;
                else if (node.Name == "Size") size = node.InnerText;
                else if (node.Name == "LSpace") space = node.InnerText;
                else if (node.Name == "Space") { space = node.InnerText; b1 = true; }
            }
            // This runs after the loop, so the order of the children does not matter. When a Space
            // child was present, the Size value is multiplied by four; for example, Size 3 becomes
            // 12 and the text is set at 12pt.
            if (b1) size = (JALRABEXConvert.ToInt32(size) * 4).ToString();

            xmlNode = xmlSetting.GetElementsByTagName("Return")[0];
            foreach(XmlNode node in xmlNode.ChildNodes)
            {
                if (node.Name == "Top") ttop = node.InnerText;
                else if (node.Name == "Left") tleft = node.InnerText;
                else if (node.Name == "Width") twidth = node.InnerText;
                else if (node.Name == "Height") theight = node.InnerText;
                else if (node.Name == "Size") tsize = node.InnerText;
                else if (node.Name == "LSpace") tspace = node.InnerText;
                else if (node.Name == "Space") { tspace = node.InnerText; b2 = true; }
            }
            // Same rule for the return block, driven only by its own Space child.
            if (b2) tsize = (JALRABEXConvert.ToInt32(tsize) * 4).ToString();

            
            XmlDocument xml = new XmlDocument();
            xml.Load(sTemplateFile);

            string sBorderStyle = "None";
            if (isTrial) sBorderStyle = "Dashed";


            string s4 = "<Paragraphs>";
            for (int i = 0; i < 10; i++)
            {
                s4 += "\n<Paragraph><TextRuns><TextRun>";
                s4 += "\n<Value>=Fields!sAddress" + i.ToString() + ".Value</Value>";
                s4 += "\n<Style><FontFamily>" + fontfamily + "</FontFamily><FontSize>" + size + "pt</FontSize></Style>";
                if (i == 0) s4 += "\n</TextRun></TextRuns></Paragraph>";
                else s4 += "\n</TextRun></TextRuns><SpaceBefore>" + space + "pt</SpaceBefore></Paragraph>";
            }
            s4 += "\n</Paragraphs>";
            s4 += "\n<Top>" + top + "mm</Top>";
            s4 += "\n<Left>" + left + "mm</Left>";
            s4 += "\n<Height>" + height + "mm</Height>";
            s4 += "\n<Width>" + width + "mm</Width>";
            s4 += "\n<Style>";
            s4 += "\n<Border><Style>" + sBorderStyle + "</Style></Border>";
            s4 += "\n<PaddingLeft>2pt</PaddingLeft><PaddingRight>2pt</PaddingRight><PaddingTop>2pt</PaddingTop><PaddingBottom>2pt</PaddingBottom>";
            s4 += "\n</Style>";

            // Mirror of the address fragment for sReturn0 to sReturn9, using the return block's
            // size, spacing and geometry.
            string t4 = "<Paragraphs>";
            for (int i = 0; i < 10; i++)
            {
                t4 += "\n<Paragraph><TextRuns><TextRun>";
                t4 += "\n<Value>=Fields!sReturn" + i.ToString() + ".Value</Value>";
                t4 += "\n<Style><FontFamily>" + fontfamily + "</FontFamily><FontSize>" + tsize + "pt</FontSize></Style>";
                if (i == 0) t4 += "\n</TextRun></TextRuns></Paragraph>";
                else t4 += "\n</TextRun></TextRuns><SpaceBefore>" + tspace + "pt</SpaceBefore></Paragraph>";
            }
            t4 += "\n</Paragraphs>";
            t4 += "\n<Top>" + ttop + "mm</Top>";
            t4 += "\n<Left>" + tleft + "mm</Left>";
            t4 += "\n<Height>" + theight + "mm</Height>";
            t4 += "\n<Width>" + twidth + "mm</Width>";
            t4 += "\n<Style>";
            t4 += "\n<Border><Style>" + sBorderStyle + "</Style></Border>";
            t4 += "\n<PaddingLeft>2pt</PaddingLeft><PaddingRight>2pt</PaddingRight><PaddingTop>2pt</PaddingTop><PaddingBottom>2pt</PaddingBottom>";
            t4 += "\n</Style>";

            
            
            // Setting InnerXml replaces the whole content of each matching Textbox with the
            // fragment; text boxes with other names keep their template content.
            XmlNodeList xevList = xml.GetElementsByTagName("Textbox");
            foreach (XmlNode node in xevList)
            {
                if (node.Attributes["Name"].Value == "txtAddress") node.InnerXml = s4;
                else if (node.Attributes["Name"].Value == "txtReturn") node.InnerXml = t4;
            }

            // With no Size element, the A4 size is looked up; otherwise only the first Size in
            // document order is used. A top-level Size named Custom supplies its own Width and
            // Height, and any other name is looked up in EnvelopeSize.xml. If the first Size sits
            // inside Address or Return, the page falls back to A4.
            if (xmlSetting.GetElementsByTagName("Size").Count == 0)
            {
                Point pSize = getEnvelopeSize("A4");
                setEnvelopeSize(xml, pSize.X, pSize.Y);
            }
            else
            {
                xmlNode = xmlSetting.GetElementsByTagName("Size")[0];
                if (xmlNode.ParentNode.Name == "Properties")
                {
                    if (xmlNode.Attributes["Name"].Value == "Custom")
                        setEnvelopeSize(xml, JALRABEXConvert.ToInt32(xmlNode.Attributes["Width"].Value), JALRABEXConvert.ToInt32(xmlNode.Attributes["Height"].Value));
                    else
                    {
                        Point pSize = getEnvelopeSize(xmlNode.Attributes["Name"].Value);
                        setEnvelopeSize(xml, pSize.X, pSize.Y);
                    }
                }
                else
                {
                    Point pSize = getEnvelopeSize("A4");
                    setEnvelopeSize(xml, pSize.X, pSize.Y);
                }
            }


            xml.Save(sOutputFile);
        }

        /// <summary>
        /// Returns the Width and Height of the first Envelope in EnvelopeSize.xml whose Name
        /// matches exactly, as X and Y. When nothing matches, the result is (0, 0), which
        /// setEnvelopeSize then writes as a 0mm page.
        /// </summary>
        private static Point getEnvelopeSize(string sEnvelope)
        {
            Point p = new Point(0, 0);
            XmlDocument xml = new XmlDocument();
            xml.Load(CurrentAccess.sBinPath + "\\XML\\EnvelopeSize.xml");
            XmlNodeList xevList = xml.GetElementsByTagName("Envelope");
            foreach (XmlNode node in xevList)
            {
                if (node.Attributes["Name"].Value == sEnvelope)
                {
                    p.X = JALRABEXConvert.ToInt32(node.Attributes["Width"].Value);
                    p.Y = JALRABEXConvert.ToInt32(node.Attributes["Height"].Value);
                    return p;
                }
            }
            return p;
        }

        /// <summary>
        /// Writes the page size in millimetres and makes the interactive size and the containers
        /// 1mm smaller. Example: 220 by 110 gives PageWidth 220mm, InteractiveWidth 219mm, Width
        /// 219mm on Report, Tablix and TablixColumn, and Height 109mm on Body, Tablix and
        /// TablixRow. Only the first PageWidth, PageHeight, InteractiveWidth and InteractiveHeight
        /// are set.
        /// </summary>
        private static void setEnvelopeSize(XmlDocument xml, int iWidth, int iHeight)
        {
            xml.GetElementsByTagName("PageWidth")[0].InnerText = iWidth.ToString() + "mm";
            xml.GetElementsByTagName("PageHeight")[0].InnerText = iHeight.ToString() + "mm";
            xml.GetElementsByTagName("InteractiveWidth")[0].InnerText = (iWidth - 1).ToString() + "mm";
            xml.GetElementsByTagName("InteractiveHeight")[0].InnerText = (iHeight - 1).ToString() + "mm";

            XmlNodeList xevList = xml.GetElementsByTagName("Width");
            foreach (XmlNode node in xevList)
            {
                // Width and Height under other parents, such as the text boxes filled earlier,
                // keep their values.
                if (node.ParentNode.Name == "Report" || node.ParentNode.Name == "Tablix" || node.ParentNode.Name == "TablixColumn")
                    node.InnerText = (iWidth - 1).ToString() + "mm";
            }
            xevList = xml.GetElementsByTagName("Height");
            foreach (XmlNode node in xevList)
            {
                if (node.ParentNode.Name == "Body" || node.ParentNode.Name == "Tablix" || node.ParentNode.Name == "TablixRow")
                    node.InnerText = (iHeight - 1).ToString() + "mm";
            }
        }
    }
}
