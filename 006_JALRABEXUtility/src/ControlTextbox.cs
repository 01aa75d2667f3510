/*
 * Supplies fixed drop-down lists for string properties shown in a property grid, and the settings
 * of a text box inside a table cell. Each converter marks its standard values as both supported
 * and exclusive, so the grid offers only the listed strings. CellTextboxSetting holds font,
 * padding, alignment and remark visibility, and round-trips them through a Textbox XML element.
 * convertPropertyToXml writes sizes with a pt suffix and convertXmlToProperty strips it before
 * parsing. Unlike LineSetting and TemplateSetting, this settings class is not tied to a tree node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;


namespace JALRABEX.Utility
{
    /// <summary>
    /// Page choices used by the PrintOnPage properties of LineSetting and TemplateSetting; All is
    /// the value those classes leave out of their XML.
    /// </summary>
    public class PrintOnPageConverter : StringConverter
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
            list.Add("All");
            list.Add("First");
            list.Add("Last");
            list.Add("xLast");
            list.Add("LH");
            return new TypeConverter.StandardValuesCollection(list);
        }
    }

    /// <summary>
    /// Choices for LineSetting.ShowOnGst; All is listed first and is the value omitted from the
    /// XML.
    /// </summary>
    public class ShowOnGstConverter : StringConverter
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
            list.Add("All");
            list.Add("Yes");
            list.Add("No");
            return new TypeConverter.StandardValuesCollection(list);
        }
    }

    /// <summary>
    /// Choices for CellTextboxSetting.ShowOnRemark, five in all; All is the value omitted from the
    /// XML and restored when the attribute is absent.
    /// </summary>
    public class ShowOnRemarkConverter : StringConverter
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
            list.Add("All");
            list.Add("Yes");
            list.Add("Quantity");
            list.Add("Amount");
            list.Add("No");
            return new TypeConverter.StandardValuesCollection(list);
        }
    }

    /// <summary>
    /// Settings of a text box in a cell. The defaults are Tahoma at 8pt, zero padding on all four
    /// sides, Default alignment and All for ShowOnRemark.
    /// </summary>
    public class CellTextboxSetting
    {
        string fontfamily = "Tahoma";
        decimal fontsize = 8;
        int paddingleft = 0;
        int paddingright = 0;
        int paddingtop = 0;
        int paddingbottom = 0;
        string textalign = "Default";
        string showonremark = "All";

        public CellTextboxSetting()
        {
        }

        [TypeConverter(typeof(TextboxFontFamilyConverter))]
        [Category("Font")]
        [DefaultValue("Tahoma")]
        public string FontFamily
        {
            get { return fontfamily; }
            set
            {
                fontfamily = value;
            }
        }

        [Category("Font")]
        [DefaultValue(8)]
        public decimal FontSize
        {
            get { return fontsize; }
            set
            {
                fontsize = value;
            }
        }

        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingLeft
        {
            get { return paddingleft; }
            set
            {
                paddingleft = value;
            }
        }

        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingRight
        {
            get { return paddingright; }
            set
            {
                paddingright = value;
            }
        }

        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingTop
        {
            get { return paddingtop; }
            set
            {
                paddingtop = value;
            }
        }

        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingBottom
        {
            get { return paddingbottom; }
            set
            {
                paddingbottom = value;
            }
        }

        [TypeConverter(typeof(TextboxTextAlignConverter))]
        [Category("Alignment")]
        [DefaultValue("Default")]
        public string TextAlign
        {
            get { return textalign; }
            set
            {
                textalign = value;
            }
        }

        [TypeConverter(typeof(ShowOnRemarkConverter))]
        [Category("General")]
        [DefaultValue("All")]
        public string ShowOnRemark
        {
            get { return showonremark; }
            set
            {
                showonremark = value;
            }
        }

        /// <summary>
        /// Writes every setting except ShowOnRemark unconditionally and adds a pt suffix to font
        /// size and paddings. For example, FontSize 8 and PaddingLeft 2 appear as FontSize="8pt"
        /// and PaddingLeft="2pt".
        /// </summary>
        public string convertPropertyToXml()
        {
            string sValue = "<Textbox ";
            sValue += "FontFamily=\"" + fontfamily + "\" ";
            sValue += "FontSize=\"" + fontsize.ToString() + "pt\" ";
            sValue += "PaddingLeft=\"" + paddingleft.ToString() + "pt\" ";
            sValue += "PaddingRight=\"" + paddingright.ToString() + "pt\" ";
            sValue += "PaddingTop=\"" + paddingtop.ToString() + "pt\" ";
            sValue += "PaddingBottom=\"" + paddingbottom.ToString() + "pt\" ";
            sValue += "TextAlign=\"" + textalign + "\" ";
            if (showonremark != "All") sValue += "ShowOnRemark=\"" + showonremark + "\" ";
            sValue += "/>";
            return sValue;
        }

        public void convertXmlToProperty(XmlNode node)
        {
            // Reset through the property before the loop, because the attribute is missing
            // whenever the saved value was All. Other settings keep their current values when
            // their attribute is absent.
            ShowOnRemark = "All";
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "FontFamily":
                        FontFamily = attr.Value;
                        break;
                    case "FontSize":
                        // After the pt suffix is removed, FontSize is converted as a decimal while
                        // the four paddings are converted as Int32.
                        FontSize = JALRABEXConvert.ToDecimal(attr.Value.Replace("pt", ""));
                        break;
                    case "PaddingLeft":
                        PaddingLeft = JALRABEXConvert.ToInt32(attr.Value.Replace("pt", ""));
                        break;
                    case "PaddingRight":
                        PaddingRight = JALRABEXConvert.ToInt32(attr.Value.Replace("pt", ""));
                        break;
                    case "PaddingTop":
                        PaddingTop = JALRABEXConvert.ToInt32(attr.Value.Replace("pt", ""));
                        break;
                    case "PaddingBottom":
                        PaddingBottom = JALRABEXConvert.ToInt32(attr.Value.Replace("pt", ""));
                        break;
                    case "TextAlign":
                        TextAlign = attr.Value;
                        break;
                    case "ShowOnRemark":
                        ShowOnRemark = attr.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Escapes the five XML special characters for use inside attribute values. The ampersand
        /// is replaced first; doing it later would turn the entities just produced into
        /// &amp;amp;quot; and the like. Example: a"b&amp;c becomes a&amp;quot;b&amp;amp;c.
        /// </summary>
        private string convertStringToXml(string sValue)
        {
            string sReturn = sValue;
            sReturn = sReturn.Replace("&", "&amp;");
            sReturn = sReturn.Replace("\"", "&quot;");
            sReturn = sReturn.Replace(">", "&gt;");
            sReturn = sReturn.Replace("<", "&lt;");
            sReturn = sReturn.Replace("'", "&apos;");
            return sReturn;
        }
    }
}
