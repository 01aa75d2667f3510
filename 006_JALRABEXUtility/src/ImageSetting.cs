/*
 * Holds the editable settings of one image element and keeps a Windows Forms tree node's label in
 * step with its name. The attributes on each property tell a property grid how to group each
 * value, which value counts as its default, and how to pick or edit it. convertPropertyToXml
 * writes the current settings as one self-closing Image element string. convertXmlToProperty reads
 * such an element's attributes back into the same fields, so the two methods form a round trip.
 * The tree node given to the constructor is also used by the Name setter.
 */
using System;
using System.ComponentModel;
using System.Xml;

namespace JALRABEX.Utility
{
    public class ImageSetting
    {
        #region "contructor"

        /// <summary>
        /// Tree node that displays this image. The constructor and the Name setter both rewrite its
        /// Text as "Image: " followed by the name.
        /// </summary>
        System.Windows.Forms.TreeNode tNode;
        /// <summary>
        /// Resets the node's label to the bare prefix until a name is assigned. A null node throws
        /// here when Text is set.
        /// </summary>
        public ImageSetting(System.Windows.Forms.TreeNode tNode)
        {
            this.tNode = tNode;
            tNode.Text = "Image: ";
        }
        #endregion

        #region "property"


        private string printonpage = "All";
        [TypeConverter(typeof(PrintOnPageConverter))]
        [Category("General")]
        [DefaultValue("All")]
        public string PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }



        private string showongst = "All";
        [TypeConverter(typeof(ShowOnGstConverter))]
        [Category("General")]
        [DefaultValue("All")]
        public string ShowOnGst
        {
            get { return showongst; }
            set { showongst = value; }
        }

        private string name = "";
        [TypeConverter(typeof(NameValidator))]
        [Category("General")]
        public string Name
        {
            get { return name; }
            set
            {
                // Trims before storing, so " logo " is stored as "logo" and the node label becomes
                // "Image: logo". A null value throws on Trim.
                name = value.Trim();
                tNode.Text = "Image: " + name;
            }
        }


        /// <summary>
        /// The field is named value, which is why the setter writes this.value: there the bare name
        /// means the setter's implicit parameter, while in the getter it means this field.
        /// </summary>
        private string value = "";
        [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [System.ComponentModel.Editor(typeof(ValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("General")]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }


        private decimal top = 0;
        [Category("Position")]
        [DefaultValue(0d)]
        public decimal Top
        {
            get { return top; }
            set { top = value; }
        }


        private decimal left = 0;
        [Category("Position")]
        [DefaultValue(0d)]
        public decimal Left
        {
            get { return left; }
            set { left = value; }
        }


        private decimal height = 0;
        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Height
        {
            get { return height; }
            set { height = value; }
        }


        private decimal width = 0;
        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Width
        {
            get { return width; }
            set { width = value; }
        }


        private string borderstyle = "None";
        [TypeConverter(typeof(ImageBorderStyleConverter))]
        [Category("Border")]
        [DefaultValue("None")]
        public string BorderStyle
        {
            get { return borderstyle; }
            set { borderstyle = value; }
        }

        private int borderwidth = 1;
        [Category("Border")]
        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return borderwidth; }
            set { borderwidth = value; }
        }

        private string bordergraphic = "No";
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [Category("Border")]
        [DefaultValue("No")]
        public string BorderGraphic
        {
            get { return bordergraphic; }
            set { bordergraphic = value; }
        }



        private string sizing = "AutoSize";
        [TypeConverter(typeof(ImageSizingConverter))]
        [Category("Size")]
        [DefaultValue("AutoSize")]
        public string Sizing
        {
            get { return sizing; }
            set { sizing = value; }
        }

        private string source = "External";
        [TypeConverter(typeof(ImageSourceConverter))]
        [Category("General")]
        [DefaultValue("External")]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        private int zindex = 0;
        [Category("Other")]
        [DefaultValue(0)]
        public int ZIndex
        {
            get { return zindex; }
            set { zindex = value; }
        }
        #endregion

        #region function
        public string convertPropertyToXml()
        {
            // Builds the element by plain concatenation, with a trailing space after each
            // attribute. PrintOnPage and ShowOnGst are written only when they differ from "All",
            // and ZIndex only when it is non-zero, so readers must treat a missing attribute as
            // that default.
            string result = "<Image ";
            if (printonpage != "All") result = result + "PrintOnPage=\"" + printonpage + "\" ";
            if (showongst != "All") result = result + "ShowOnGst=\"" + showongst + "\" ";
            result = result + "Name=\"" + name + "\" ";
            // Value is passed through convertStringToXml so that quotes, ampersands and angle
            // brackets in it cannot end the attribute or the element early.
            result = result + "Value=\"" + convertStringToXml(value) + "\" ";
            // decimal.ToString() formats with the current culture, so the decimal separator in the
            // output follows the machine's regional settings.
            result = result + "Top=\"" + top.ToString() + "\" ";
            result = result + "Left=\"" + left.ToString() + "\" ";
            result = result + "Height=\"" + height.ToString() + "\" ";
            result = result + "Width=\"" + width.ToString() + "\" ";
            result = result + "BorderStyle=\"" + borderstyle + "\" ";
            // Written with a "pt" suffix, so a width of 2 becomes BorderWidth="2pt".
            // convertXmlToProperty removes the suffix again before converting.
            result = result + "BorderWidth=\"" + borderwidth.ToString() + "pt\" ";
            result = result + "BorderGraphic=\"" + bordergraphic + "\" ";
            result = result + "Sizing=\"" + sizing + "\" ";
            result = result + "Source=\"" + source + "\" ";
            if (zindex != 0) result = result + "ZIndex=\"" + zindex.ToString() + "\" ";
            result = result + "/>";

            return result;
        }

        /// <summary>
        /// Expects an element node. XmlNode.Attributes is null for other node kinds, and the
        /// foreach would then throw.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            // These three are reset because the writer omits them at their defaults. Every other
            // field keeps its previous value when its attribute is absent.
            printonpage = "All";
            showongst = "All";
            zindex = 0;
            foreach (XmlAttribute attrib in node.Attributes)
            {
                switch (attrib.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = (attrib.Value?.ToString());
                        break;
                    case "ShowOnGst":
                        ShowOnGst = (attrib.Value?.ToString());
                        break;
                    case "Name":
                        // Goes through the Name setter, so the name is trimmed and the tree node
                        // label is refreshed.
                        Name = (attrib.Value);
                        break;
                    case "Value":
                        // Assigned to the field directly. The XML parser has already turned
                        // entities such as &amp; back into plain characters, so no reverse
                        // escaping is needed.
                        value = (attrib.Value);
                        break;
                    case "Top":
                        Top = JALRABEXConvert.ToDecimal(attrib.Value);
                        break;
                    case "Left":
                        Left = JALRABEXConvert.ToDecimal(attrib.Value);
                        break;
                    case "Height":
                        Height = JALRABEXConvert.ToDecimal(attrib.Value);
                        break;
                    case "Width":
                        Width = JALRABEXConvert.ToDecimal(attrib.Value);
                        break;
                    case "BorderStyle":
                        BorderStyle = attrib.Value?.ToString();
                        break;
                    case "BorderWidth":
                        // Replace removes every "pt" in the text, so "2pt" becomes "2" before
                        // conversion.
                        BorderWidth = JALRABEXConvert.ToInt32(attrib.Value.Replace("pt", ""));
                        break;
                    case "BorderGraphic":
                        bordergraphic = attrib.Value?.ToString();
                        break;
                    case "Sizing":
                        Sizing = attrib.Value?.ToString();
                        break;
                    case "Source":
                        Source = attrib.Value?.ToString();
                        break;
                    case "ZIndex":
                        ZIndex = JALRABEXConvert.ToInt32(attrib.Value);
                        break;

                }
            }
        }


        /// <summary>
        /// Escapes the five XML special characters. &amp; is replaced first so the ampersands
        /// introduced by later entities are not escaped again. For example, a&lt;b&amp;c becomes
        /// a&lt;b&amp;amp;c and then a&amp;lt;b&amp;amp;c. A null input throws on the first
        /// Replace.
        /// </summary>
        private string convertStringToXml(string sValue)
        {

            string sResult = sValue;
            sResult = sResult.Replace("&", "&amp;");
            sResult = sResult.Replace("\"", "&quot;");
            sResult = sResult.Replace(">", "&gt;");
            sResult = sResult.Replace("<", "&lt;");
            sResult = sResult.Replace("'", "&apos;");


            return sResult;

        }
        #endregion
    }
}
