/*
 * Holds the settings of a template placeholder in a report layout: the stored template Code it
 * refers to, its position, and the pages it prints on. Assigning Code renames the tree node and
 * derives the read-only Height and Width. It does this by expanding the template through
 * JALRABEXReportTemplateWriter.replaceTemplate and measuring the resulting elements. Only
 * PrintOnPage, Code, Top and Left are written to XML, because the size is computed again whenever
 * Code is set on load. TemplateCodeConverter fills the Code drop-down from the stored template
 * records.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class TemplateSetting
    {
        /// <summary>
        /// Node whose Text is kept as "Template: " plus the current code.
        /// </summary>
        TreeNode tNode;
        string printonpage = "All";
        string code = "";
        decimal top = 0;
        decimal left = 0;
        decimal height = 0;
        decimal width = 0;

        public TemplateSetting(TreeNode tNode)
        {
            this.tNode = tNode;
            tNode.Text = "Template: ";
        }

        [TypeConverter(typeof(PrintOnPageConverter))]
        [Category("General")]
        [DefaultValue("All")]
        public string PrintOnPage
        {
            get { return printonpage; }
            set
            {
                printonpage = value;
            }
        }

        [TypeConverter(typeof(TemplateCodeConverter))]
        [Category("General")]
        public string Code
        {
            get { return code; }
            set
            {
                code = value.Trim();
                tNode.Text = "Template: " + code;
                // A wrapper document with one Template element at origin 0,0 is passed to
                // replaceTemplate, and the returned string is loaded in its place. The
                // measurements below are taken from the children of that new root.
                XmlDocument xmlTemplate = new XmlDocument();
                xmlTemplate.LoadXml("<Control><Template  Code=\"" + code + "\"  Top=\"0\"   Left=\"0\" /></Control>");
                if (xmlTemplate.GetElementsByTagName("Template").Count != 0) xmlTemplate.LoadXml(JALRABEXReportTemplateWriter.replaceTemplate(xmlTemplate));

                // Starting from -9999 lets the first measured child set the size. Textbox, Image
                // and Line give a bottom of Top+Height and a right edge of Left+Width, and any
                // other child counts as 0. Example: a Textbox at Top 1 with Height 2 and a Line at
                // Top 4 with Height 0.5 give Height 4.5. If the root has no children, both values
                // stay -9999.
                height = -9999;
                width = -9999;
                foreach (XmlNode node in xmlTemplate.ChildNodes[0].ChildNodes)
                {
                    decimal bData = 0;
                    decimal rData = 0;
                    switch (node.Name)
                    {
                        case "Textbox":
                        case "Image":
                        case "Line":
                            // Each measured element must carry Top, Height, Left and Width
                            // attributes; otherwise the attribute indexer returns null and reading
                            // Value throws.
                            bData = JALRABEXConvert.ToDecimal(node.Attributes["Top"].Value) + JALRABEXConvert.ToDecimal(node.Attributes["Height"].Value);
                            rData = JALRABEXConvert.ToDecimal(node.Attributes["Left"].Value) + JALRABEXConvert.ToDecimal(node.Attributes["Width"].Value);
                            break;
                        case "Template":
                            break;
                    }
                    if (bData > height) height = bData;
                    if (rData > width) width = rData;
                }
            }
        }

        [Category("Position")]
        [DefaultValue(0d)]
        public decimal Top
        {
            get { return top; }
            set
            {
                top = value;
            }
        }

        [Category("Position")]
        [DefaultValue(0d)]
        public decimal Left
        {
            get { return left; }
            set
            {
                left = value;
            }
        }

        /// <summary>
        /// Height and Width have no setter; they change only as a side effect of assigning Code.
        /// </summary>
        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Height
        {
            get { return height; }
        }

        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Width
        {
            get { return width; }
        }

        /// <summary>
        /// The size is not written, since it is derived again from Code when the element is loaded.
        /// </summary>
        public string convertPropertyToXml()
        {
            string sValue = "<Template ";
            if (printonpage != "All") sValue += "PrintOnPage=\"" + printonpage + "\" ";
            sValue += "Code=\"" + code + "\" ";
            sValue += "Top=\"" + top.ToString() + "\" ";
            sValue += "Left=\"" + left.ToString() + "\" ";
            sValue += "/>";
            return sValue;
        }

        /// <summary>
        /// Code is assigned through its property so that loading also refreshes the caption and the
        /// measured size. PrintOnPage is reset first because the XML omits it when it is All.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            printonpage = "All";
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = attr.Value;
                        break;
                    case "Code":
                        Code = attr.Value;
                        break;
                    case "Top":
                        Top = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                    case "Left":
                        Left = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Builds the Code choices from the sTemplateCode of each XMLTemplate record read over
    /// CurrentAccess.cnPublic; the list is read again on every request.
    /// </summary>
    public class TemplateCodeConverter : StringConverter
    {
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<String> list = new List<String>();
            XMLTemplate template = new XMLTemplate(CurrentAccess.cnPublic);
            template.Open(false);
            while (template.Read()) list.Add(template.sTemplateCode);
            return new TypeConverter.StandardValuesCollection(list);
        }
    }
}
