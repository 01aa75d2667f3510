/*
 * Holds the editable settings of one text element, shows them in a property grid, and serializes
 * them to and from a single Textbox XML element. convertPropertyToXml concatenates the fields into
 * a self-closing element string: it drops some attributes when they hold their defaults and
 * appends "pt" to size values. convertXmlToProperty first resets those optional fields, then
 * copies each recognised attribute back, removing "pt" where the writer added it. The Name setter
 * keeps the tree node given to the constructor labelled "Text: " plus the trimmed name. Two string
 * converters at the end supply the drop-down lists for FontFamily and FontWeight: one built from
 * installed fonts, one fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace JALRABEX.Utility
{
    public class TextboxSetting
    {
        #region "contructor"

        /// <summary>
        /// Tree node that displays this textbox. The constructor and the Name setter both write its
        /// Text with the "Text: " prefix.
        /// </summary>
        System.Windows.Forms.TreeNode tNode;
        /// <summary>
        /// Sets the bare prefix until a name is assigned. A null node throws when Text is set.
        /// </summary>
        public TextboxSetting (System.Windows.Forms.TreeNode tNode)
        {
            this.tNode = tNode;
            tNode.Text = "Text: ";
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


        /// <summary>
        /// Kept as the strings "Yes" or "No" rather than a bool. Only the exact string "Yes" causes
        /// the attribute to be written, so any other value is saved as if it were "No".
        /// </summary>
        private string localgstitem = "No";
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [Category("General")]
        [DefaultValue("No")]
        public string LocalGstItem
        {
            get { return localgstitem; }
            set { localgstitem = value; }
        }

        private string name = "";
        [TypeConverter(typeof(NameValidator))]
        [Category("General")]
        public string Name
        {
            get { return name; }
            set {
                // Trims before storing and relabels the node, so " total " shows as "Text: total".
                // A null value throws on Trim.
                name = value.Trim();
                tNode.Text = "Text: " + name; }
        }


        /// <summary>
        /// The field shares its name with the setter's implicit parameter, which is why the setter
        /// writes this.value.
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
        [TypeConverter(typeof(TextboxBorderStyleConverter))]
        [Category("Border")]
        [DefaultValue("None")]
        public string BorderStyle
        {
            get { return borderstyle; }
            set { borderstyle = value; }
        }

        /// <summary>
        /// Holds a BorderWidthSetting object rather than a number. It is written through its
        /// ToString() and rebuilt from the attribute text in convertXmlToProperty, so that output
        /// and the constructor's input must stay compatible.
        /// </summary>
        private BorderWidthSetting borderwidth = new BorderWidthSetting() ;
        [Category("Border")]
        public BorderWidthSetting BorderWidth
        {
            get {
                return borderwidth;
            }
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

        private string fontstyle = "Default";
        [TypeConverter(typeof(TextboxFontStyleConverter))]
        [Category("Font")]
        [DefaultValue("Default")]
        public string FontStyle
        {
            get { return fontstyle; }
            set { fontstyle = value; }
        }

        private string fontfamily = "Arial";
        [TypeConverter(typeof(TextboxFontFamilyConverter))]
        [Category("Font")]
        [DefaultValue("Arial")]
        public string FontFamily
        {
            get { return fontfamily; }
            set { fontfamily = value; }
        }

        /// <summary>
        /// Decimal size in points. It is written with a "pt" suffix, so 10 becomes FontSize="10pt".
        /// </summary>
        private decimal fontsize = 10;
        [Category("Font")]
        [DefaultValue(10)]
        public decimal FontSize
        {
            get { return fontsize; }
            set { fontsize = value; }
        }


        private string fontweight = "Default";
        [TypeConverter(typeof(TextboxFontWeightConverter))]
        [Category("Font")]
        [DefaultValue("Default")]
        public string FontWeight
        {
            get { return fontweight; }
            set { fontweight = value; }
        }


        private string textdecoration = "Default";
        [TypeConverter(typeof(TextboxTextDecorationConverter))]
        [Category("Font")]
        [DefaultValue("Default")]
        public string TextDecoration
        {
            get { return textdecoration; }
            set { textdecoration = value; }
        }

        /// <summary>
        /// Padding values are whole numbers. Each one is written with a "pt" suffix and parsed back
        /// as an Int32 after the suffix is removed.
        /// </summary>
        int paddingleft = 0;
        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingLeft
        {
            get { return paddingleft; }
            set { paddingleft = value; }
        }

        int paddingright = 0;
        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingRight
        {
            get { return paddingright; }
            set { paddingright = value; }
        }

        int paddingtop = 0;
        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingTop
        {
            get { return paddingtop; }
            set { paddingtop = value; }
        }

        int paddingbottom = 0;
        [Category("Padding")]
        [DefaultValue(0)]
        public int PaddingBottom
        {
            get { return paddingbottom; }
            set { paddingbottom = value; }
        }

        private string verticalalign = "Default";
        [TypeConverter(typeof(TextboxVerticalAlignConverter))]
        [Category("Alignment")]
        [DefaultValue("Default")]
        public string VerticalAlign
        {
            get { return verticalalign; }
            set { verticalalign = value; }
        }

        private string textalign = "Default";
        [TypeConverter(typeof(TextboxTextAlignConverter))]
        [Category("Alignment")]
        [DefaultValue("Default")]
        public string TextAlign
        {
            get { return textalign; }
            set { textalign = value; }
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
            // Same scheme as the other writers: plain concatenation with a trailing space after
            // each attribute. PrintOnPage, ShowOnGst, LocalGstItem and ZIndex are left out when
            // they hold their defaults.
            string result = "<Textbox ";
            if (printonpage != "All") result = result + "PrintOnPage=\"" + printonpage+ "\" ";
            if (showongst != "All") result = result + "ShowOnGst=\"" + showongst+ "\" ";
            if (localgstitem == "Yes") result = result + "LocalGstItem=\"" + localgstitem + "\" ";
            result = result + "Name=\"" + name+ "\" ";
            // Value is escaped so that quotes, ampersands and angle brackets in the text cannot
            // break the attribute or the element.
            result = result + "Value=\"" + convertStringToXml(value)+ "\" ";
            // decimal.ToString() uses the current culture, so the decimal separator here depends
            // on regional settings.
            result = result + "Top=\"" + top.ToString()+ "\" ";
            result = result + "Left=\"" + left.ToString()+ "\" ";
            result = result + "Height=\"" + height.ToString()+ "\" ";
            result = result + "Width=\"" + width.ToString()+ "\" ";
            result = result + "BorderStyle=\"" + borderstyle+ "\" ";
            // No "pt" is appended here. Whatever BorderWidthSetting.ToString() returns is written
            // as it is, and the reader removes any "pt" it finds.
            result = result + "BorderWidth=\"" + borderwidth.ToString() + "\" ";
            result = result + "BorderGraphic=\"" + bordergraphic+ "\" ";
            result = result + "FontStyle=\"" + fontstyle+ "\" ";
            result = result + "FontFamily=\"" + fontfamily+ "\" ";
            // A size of 10.5 is written as FontSize="10.5pt". The reader removes "pt" before
            // converting.
            result = result + "FontSize=\"" + fontsize.ToString()+ "pt\" ";
            result = result + "FontWeight=\"" + fontweight+ "\" ";
            result = result + "TextDecoration=\"" + textdecoration+ "\" ";        
            // Padding of 4 is written as PaddingLeft="4pt". The same pattern applies to the other
            // three sides.
            result = result + "PaddingLeft=\"" +paddingleft.ToString() +"pt\" ";
            result = result + "PaddingRight=\"" +paddingright.ToString() +"pt\" ";
            result = result + "PaddingTop=\"" +paddingtop.ToString() +"pt\" ";
            result = result + "PaddingBottom=\"" +paddingbottom.ToString() +"pt\" ";
            result = result + "VerticalAlign=\"" +verticalalign +"\" ";
            result = result + "TextAlign=\"" +textalign +"\" ";
            if (zindex != 0) result = result + "ZIndex=\"" + zindex.ToString() + "\" ";
            result = result + "/>";

            return result;
        }

        /// <summary>
        /// Expects an element node, because XmlNode.Attributes is null for other node kinds and the
        /// foreach would throw.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            // Resets the attributes the writer omits at their defaults, so a missing attribute
            // means the default rather than a leftover value. Fields not reset here keep their
            // previous values when their attribute is absent.
            PrintOnPage = "All";
            ShowOnGst = "All";
            LocalGstItem = "No";
            ZIndex = 0;
            // Attribute names match case-sensitively, and names the switch does not list are
            // ignored.
            foreach (XmlAttribute attrib in node.Attributes)
            {
                switch (attrib.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = (attrib.Value);
                        break;
                    case "ShowOnGst":
                        ShowOnGst = (attrib.Value);
                        break;
                    case "LocalGstItem":
                        LocalGstItem = (attrib.Value);
                        break;
                    case "Name":
                        // Goes through the setter so the name is trimmed and the tree node label
                        // is refreshed.
                        Name = (attrib.Value);
                        break;
                    case "Value":
                        // The parser has already unescaped entities, so the text arrives in the
                        // form it had before convertStringToXml.
                        Value = (attrib.Value);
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
                        BorderStyle = attrib.Value.ToString();
                        break;
                    case "BorderWidth":
                        // Replaces the whole BorderWidthSetting object with a new one. The
                        // attribute text is passed to the constructor with every "pt" removed, so
                        // "1pt" becomes "1".
                        BorderWidth = new BorderWidthSetting(attrib.Value.Replace("pt", ""));
                        break;
                    case "BorderGraphic":
                        // Writes the field without going through the BorderGraphic setter. That
                        // setter only stores the value, so the result is the same.
                        bordergraphic = attrib.Value.ToString();
                        break;
                    case "FontStyle":
                        FontStyle = attrib.Value.ToString();
                        break;
                    case "FontFamily":
                        FontFamily = attrib.Value.ToString();
                        break;
                    case "FontSize":
                        // Removes every "pt" in the text before conversion, so "10.5pt" becomes
                        // "10.5".
                        FontSize = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;
                    case "FontWeight":
                        FontWeight = attrib.Value.ToString();
                        break;
                    case "TextDecoration":
                        TextDecoration = attrib.Value.ToString();
                        break;
                    case "PaddingLeft":
                        // "4pt" becomes "4" before the Int32 conversion. The three paddings below
                        // follow the same rule.
                        PaddingLeft = JALRABEXConvert.ToInt32(attrib.Value.Replace("pt", ""));
                        break;
                    case "PaddingRight":
                        PaddingRight = JALRABEXConvert.ToInt32(attrib.Value.Replace("pt", ""));
                        break;
                    case "PaddingTop":
                        PaddingTop = JALRABEXConvert.ToInt32(attrib.Value.Replace("pt", ""));
                        break;
                    case "PaddingBottom":
                        PaddingBottom = JALRABEXConvert.ToInt32(attrib.Value.Replace("pt", ""));
                        break;
                    case "VerticalAlign":
                        VerticalAlign = attrib.Value.ToString();
                        break;
                    case "TextAlign":
                        TextAlign = attrib.Value.ToString();
                        break;
                    case "ZIndex":
                        // Plain integer with no unit suffix, matching how the writer emits it.
                        ZIndex = JALRABEXConvert.ToInt32(attrib.Value);
                        break;

                }
        }
        }


        /// <summary>
        /// &amp; is replaced first so the entities produced by the later replacements keep their
        /// own ampersands. For example, Tom &amp; "Jo" becomes Tom &amp;amp; "Jo" and then Tom
        /// &amp;amp; &amp;quot;Jo&amp;quot;. A null input throws on the first Replace.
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

    /// <summary>
    /// Displays a list of Textbox fonts.
    /// </summary>
    public class TextboxFontFamilyConverter : StringConverter
    {
        /// <summary>
        /// This method returns true to indicate that the list of
        /// standard values can be picked from a list.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>True</returns>
        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This method returns true to indicate that the list of
        /// Textbox fonts is exhaustive.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>True</returns>
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            // Because the list is exclusive, a property grid offers only these names. Assignments
            // made in code or while loading XML do not consult this converter, so they can still
            // set a font that is not installed.
            return true;
        }

        /// <summary>
        /// This method returns a StandardValuesCollection containing the
        /// list of installed font families with a regular style.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>A TypeConverter.StandardValuesCollection</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Queries the installed fonts on each call rather than caching the list.
            List<string> sourceList = new List<string>();
            System.Drawing.Text.InstalledFontCollection listFontFamilies = new System.Drawing.Text.InstalledFontCollection();
            foreach (System.Drawing.FontFamily family in listFontFamilies.Families)
            {
                // Families without a Regular style are skipped, so a family available only in bold
                // or italic is not offered even though it is installed.
                if (family.IsStyleAvailable(System.Drawing.FontStyle.Regular))
                    sourceList.Add(family.Name);
            }

            // Names appear in the order the installed font collection enumerates them.
            return new TypeConverter.StandardValuesCollection(sourceList);
        }
    }

    /// <summary>
    /// Displays a list of Textbox font weights.
    /// </summary>
    public class TextboxFontWeightConverter : StringConverter
    {
        /// <summary>
        /// This method returns true to indicate that the list of
        /// standard values can be picked from a list.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>True</returns>
        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This method returns true to indicate that the list of
        /// Textbox font weights is exhaustive.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>True</returns>
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This method returns a StandardValuesCollection containing the
        /// list of available font weights.
        /// </summary>
        /// <param name="context">A formatter context</param>
        /// <returns>A TypeConverter.StandardValuesCollection</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Fixed list with "Default" first. "Default" matches the FontWeight property's
            // default, so a new textbox starts on a value that is in the list.
            List<string> sourceList = new List<string>();
            sourceList.Add("Default");
            sourceList.Add("Normal");
            sourceList.Add("Thin");
            sourceList.Add("ExtraLight");
            sourceList.Add("Light");
            sourceList.Add("Medium");
            sourceList.Add("SemiBold");
            sourceList.Add("Bold");
            sourceList.Add("ExtraBold");
            sourceList.Add("Heavy");

            return new TypeConverter.StandardValuesCollection(sourceList);
        }
    }
}
