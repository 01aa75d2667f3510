/*
 * Holds the editable settings of one line element of a report layout. A property grid edits them,
 * and the caption of the tree node passed to the constructor mirrors them. Values go out as a
 * single Line XML element through convertPropertyToXml and come back through convertXmlToProperty.
 * Most attributes are assigned through the public properties, so the node caption follows the
 * loaded name. LineBorderStyleConverter limits the BorderStyle drop-down to three fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

namespace JALRABEX.Utility
{
    public class LineSetting
    {
         /// <summary>
         /// Tree node whose Text is kept as "Line: " plus the trimmed name; the constructor writes
         /// the prefix and the Name setter appends the name.
         /// </summary>
         TreeNode tNode;
         /// <summary>
         /// PrintOnPage and ShowOnGst start at "All", which is the value convertPropertyToXml
         /// leaves out of the XML.
         /// </summary>
         string printonpage = "All";
         string showongst = "All";
         string name = "";
         decimal top = 0;
         decimal left = 0;
         decimal height = 0;
         decimal width = 0;
         string borderstyle = "Solid";
         int borderwidth = 1;
         string bordergraphic = "No";
         /// <summary>
         /// A ZIndex of 0 is likewise left out of the XML and restored by convertXmlToProperty.
         /// </summary>
         int zindex = 0;

        /// <summary>
        /// The caption shows only the bare prefix until Name is assigned.
        /// </summary>
        public LineSetting(TreeNode tNode)
        {
            this.tNode = tNode;
            tNode.Text = "Line: ";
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

        [TypeConverter(typeof(ShowOnGstConverter))]
        [Category("General")]
        [DefaultValue("All")]
        public string ShowOnGst
        {
            get { return showongst; }
            set
            {
                showongst = value;
            }
        }

        [TypeConverter(typeof(NameValidator))]
        [Category("General")]
        public string Name
        {
            get { return name; }
            set
            {
                // The value is trimmed before the caption is built, so "  L1 " is stored as "L1"
                // and shown as "Line: L1"; a null value throws here on Trim.
                name = value.Trim();
                tNode.Text = "Line: " + name;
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

        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Height
        {
            get { return height; }
            set
            {
                height = value;
            }
        }

        [Category("Size")]
        [DefaultValue(0d)]
        public decimal Width
        {
            get { return width; }
            set
            {
                width = value;
            }
        }

        [TypeConverter(typeof(LineBorderStyleConverter))]
        [Category("Border")]
        [DefaultValue("Solid")]
        public string BorderStyle
        {
            get { return borderstyle; }
            set
            {
                borderstyle = value;
            }
        }

        [Category("Border")]
         [DefaultValue(1)]
        public int BorderWidth
        {
            get { return borderwidth; }
            set
            {
                borderwidth = value;
            }
        }

        [TypeConverter(typeof(YesNoBoleanConverter))]
        [Category("Border")]
        [DefaultValue("No")]
        public string BorderGraphic
        {
            get { return bordergraphic; }
            set
            {
                bordergraphic = value;
            }
        }

        [Category("Other")]
        [DefaultValue(0)]
        public int ZIndex
        {
            get { return zindex; }
            set
            {
                zindex = value;
            }
        }

        /// <summary>
        /// Builds the element by concatenation, with a space after each attribute. For example, a
        /// default line named L1 with Width 10 gives &lt;Line Name="L1" Top="0" Left="0" Height="0"
        /// Width="10" BorderStyle="Solid" BorderWidth="1pt" BorderGraphic="No" /&gt;.
        /// </summary>
        public string convertPropertyToXml()
        {
            string sValue = "<Line ";
            if (printonpage != "All") sValue += "PrintOnPage=\"" + printonpage + "\" ";
            if (showongst != "All") sValue += "ShowOnGst=\"" + showongst + "\" ";
            sValue += "Name=\"" + name + "\" ";
            sValue += "Top=\"" + top.ToString() + "\" ";
            sValue += "Left=\"" + left.ToString() + "\" ";
            sValue += "Height=\"" + height.ToString() + "\" ";
            sValue += "Width=\"" + width.ToString() + "\" ";
            sValue += "BorderStyle=\"" + borderstyle + "\" ";
            // BorderWidth carries a pt suffix, which convertXmlToProperty strips before parsing,
            // so 2 is written as "2pt" and read back as 2.
            sValue += "BorderWidth=\"" + borderwidth.ToString() + "pt\" ";
            sValue += "BorderGraphic=\"" + bordergraphic + "\" ";
            if (zindex != 0) sValue += "ZIndex=\"" + zindex.ToString() + "\" ";
            sValue += "/>";
            return sValue;
        }

        /// <summary>
        /// Applies the attributes of a Line element to this instance. Attribute names not in the
        /// switch are ignored, and a property whose attribute is missing keeps its current value,
        /// apart from the three reset first.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            // These three are reset because convertPropertyToXml omits them at their defaults, so
            // an element without them means All, All and 0.
            printonpage = "All";
            showongst = "All";
            zindex = 0;
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = attr.Value;
                        break;
                    case "ShowOnGst":
                        ShowOnGst = attr.Value;
                        break;
                    case "Name":
                        Name = attr.Value;
                        break;
                    case "Top":
                        Top = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                    case "Left":
                        Left = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                    case "Height":
                        Height = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                    case "Width":
                        Width = JALRABEXConvert.ToDecimal(attr.Value);
                        break;
                    case "BorderStyle":
                        BorderStyle = attr.Value;
                        break;
                    case "BorderWidth":
                        BorderWidth = JALRABEXConvert.ToInt32(attr.Value.Replace("pt", ""));
                        break;
                    case "BorderGraphic":
                        // This case writes the field directly instead of going through the
                        // BorderGraphic setter like the other cases.
                        bordergraphic = attr.Value;
                        break;
                    case "ZIndex":
                        ZIndex = JALRABEXConvert.ToInt32(attr.Value);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Offers Dashed, Dotted and Solid as the only BorderStyle choices; because the standard values
    /// are exclusive, the property grid shows them as a fixed drop-down list.
    /// </summary>
    public class LineBorderStyleConverter : StringConverter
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
            list.Add("Dashed");
            list.Add("Dotted");
            list.Add("Solid");
            return new TypeConverter.StandardValuesCollection(list);
        }
    }

}
