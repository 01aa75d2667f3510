/*
 * Holds the display settings of one text box (font, size, padding, alignment, colors, borders, and
 * page and GST visibility) as properties whose attributes drive a property grid, and converts them
 * to and from one self-closing XML Textbox element. convertPropertyToXml writes the three optional
 * flags only when they differ from their defaults, then a fixed list of attributes. It converts
 * Size from mm to cm and adds a pt suffix to font size and padding. convertXmlToProperty walks the
 * attributes of a node and sets the matching properties, converting cm back to mm and stripping
 * pt; it has a case for every attribute the first method writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.Utility
{
    public class ReportMultiDataGridViewTextBox
    {
        /// <summary>
        /// Shared converter for the mm/cm conversions in both XML methods.
        /// </summary>
        private Unit mUnit = new Unit();

        private FontClass mFont = new FontClass();
        [ReadOnly(false)]
        [Category("Font")]
        public FontClass Font
        {
            get { return mFont; }
            set { mFont = value; }
        }

        private SizeClass mSize = new SizeClass();
        /// <summary>
        /// Kept in mm, as the description says, and hidden from the property grid; the XML holds it
        /// in cm.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        [Category("Position")]
        [Description("Measurement in mm")]
        public SizeClass Size
        {
            get { return mSize; }
            set { mSize = value; }
        }

        private PaddingClass mPadding = new PaddingClass();
        [ReadOnly(false)]
        [Category("Alignment")]
        [Description("Measurement in mm")]
        public PaddingClass Padding
        {
            get { return mPadding; }
            set { mPadding = value; }
        }

        /// <summary>
        /// The field default equals the DefaultValue attribute, so the grid shows the value as
        /// unchanged and offers Reset only after it is edited.
        /// </summary>
        private string textalign = "Default";
        [TypeConverter(typeof(TextboxTextAlignConverter))]
        [ReadOnly(false)]
        [Category("Alignment")]
        [DefaultValue("Default")]
        public string TextAlign
        {
            get { return textalign; }
            set { textalign = value; }
        }

        [ReadOnly(false)]
        [Category("Alignment")]
        public ReportVerticalAlign VerticalAlign { get; set; }

        /// <summary>
        /// Kept as text supplied through a converter rather than as a bool, and written to XML as
        /// that text on every call.
        /// </summary>
        private string hideonzeroamount = "No";

        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("No")]
        public string HideOnZeroAmount
        {
            get { return hideonzeroamount; }
            set { hideonzeroamount = value; }
        }

        private bool mUsedAlternateBackColor = false;
        [ReadOnly(false)]
        [Category("BackgroundColor")]
        public bool UsedAlternateBackColor
        {
            get { return mUsedAlternateBackColor; }
            set { mUsedAlternateBackColor = value; }
        }

        /// <summary>
        /// Hidden and read-only in the grid, yet still written and read by the XML methods; it
        /// stays White unless XML sets it.
        /// </summary>
        private Color mFirstColor = Color.White;
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("BackgroundColor")]
        public Color FirstColor
        {
            get { return mFirstColor; }
            set { mFirstColor = value; }
        }

        private Color mSecondColor = Color.White;
        /// <summary>
        /// Shown in the grid as "BackgroundColor" but written to XML under its own name,
        /// SecondColor.
        /// </summary>
        [ReadOnly(false)]
        [Category("BackgroundColor")]
        [DisplayName("BackgroundColor")]
        public Color SecondColor
        {
            get { return mSecondColor; }
            set { mSecondColor = value; }
        }

        private BorderColorClass mBorderColorProp = new BorderColorClass();
        [ReadOnly(false)]
        [Category("Border")]
        public BorderColorClass BorderColor
        {
            get { return mBorderColorProp; }
            set { mBorderColorProp = value; }
        }

        private BorderStyleClass mBorderStyle = new BorderStyleClass();
        [ReadOnly(false)]
        [Category("Border")]
        [Browsable(true)]
        public BorderStyleClass BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; }
        }

        private BorderWidthClass mBorderWidth = new BorderWidthClass();
        [ReadOnly(false)]
        [Category("Border")]
        [Description("Measurement in mm")]
        public BorderWidthClass BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; }
        }

        /// <summary>
        /// Written only when it is not "All", so a missing attribute on load keeps this default.
        /// </summary>
        private string printonpage = "All";
        [TypeConverter(typeof(PrintOnPageConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("All")]
        public string PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }
		
		/// <summary>
		/// Same rule as PrintOnPage: it is left out of the XML while it is "All".
		/// </summary>
		private string showongst = "All";
        [TypeConverter(typeof(ShowOnGstConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("All")]
        public string ShowOnGst
        {
            get { return showongst; }
            set { showongst = value; }
        }

        /// <summary>
        /// Written only when it is exactly "Yes"; "No" or any other text is left out, and loading
        /// sets whatever text the attribute holds.
        /// </summary>
        private string localgstitem = "No";
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false)]
        [Category("General")]
        [DefaultValue("No")]
        public string LocalGstItem
        {
            get { return localgstitem; }
            set { localgstitem = value; }
        }
		
        private Color mColor = Color.Black;
        [ReadOnly(false)]
        [Category("Font")]
        public Color Color
        {
            get { return mColor; }
            set { mColor = value; }
        }

        /// <summary>
        /// Every field starts from its initializer, so a new instance already carries the defaults
        /// that convertPropertyToXml compares against.
        /// </summary>
        public ReportMultiDataGridViewTextBox()
        {
        }


        /// <summary>
        /// Builds the element by string concatenation in a fixed order: the optional PrintOnPage,
        /// ShowOnGst and LocalGstItem first, then every other attribute, each followed by a space
        /// before the closing "/&gt;".
        /// </summary>
        public string convertPropertyToXml()
        {
            string sResult = "<Textbox ";
            if (printonpage != "All")
                sResult = sResult + "PrintOnPage=\"" + printonpage + "\" ";
			
			if (showongst != "All")
                sResult = sResult + "ShowOnGst=\"" + showongst + "\" ";
			
			if(localgstitem == "Yes")
				sResult = sResult + "LocalGstItem=\"" + localgstitem + "\" ";

            // Numbers are formatted with the current culture, and Height and Width are read back
            // with Convert.ToDecimal, which also uses it, so a file written under one decimal
            // separator parses correctly only under the same one.
            sResult = sResult + "Height=\"" + mUnit.UnitConvertTo(Size.Height, UnitTypes.Mm , UnitTypes.Cm).ToString() + "\" ";
            sResult = sResult + "Width=\"" + mUnit.UnitConvertTo(Size.Width, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            sResult = sResult + "FontFamily=\"" + Font.FontFamily + "\" ";
            // Font size and padding carry a pt suffix, which the reader removes before parsing.
            sResult = sResult + "FontSize=\"" + Font.FontSize.ToString() + "pt\" ";
            sResult = sResult + "PaddingLeft=\"" + Padding.Left.ToString() + "pt\" ";
            sResult = sResult + "PaddingRight=\"" + Padding.Right.ToString() + "pt\" ";
            sResult = sResult + "PaddingTop=\"" + Padding.Top.ToString() + "pt\" ";
            sResult = sResult + "PaddingBottom=\"" + Padding.Bottom.ToString() + "pt\" ";
            sResult = sResult + "TextAlign=\"" + TextAlign + "\" ";
            sResult = sResult + "HideOnZeroAmount=\"" + hideonzeroamount + "\" ";
            sResult = sResult + "UsedAlternateBackColor=\"" + mUsedAlternateBackColor.ToString() + "\" ";
            // ColorTranslator.ToHtml writes a name for named colors, for example "White" for the
            // White default, and #RRGGBB for others; FromHtml reads both forms back.
            sResult = sResult + "FirstColor=\"" + HexConverter(mFirstColor) + "\" ";
            sResult = sResult + "SecondColor=\"" + HexConverter(mSecondColor) + "\" ";

            // All five sides of BorderStyle and BorderWidth are written unconditionally, even when
            // they equal the defaults.
            sResult = sResult + "BorderStyle.Default=\"" + BorderStyle.Default.ToString() + "\" ";
            sResult = sResult + "BorderStyle.Left=\"" + BorderStyle.Left.ToString() + "\" ";
            sResult = sResult + "BorderStyle.Right=\"" + BorderStyle.Right.ToString() + "\" ";
            sResult = sResult + "BorderStyle.Top=\"" + BorderStyle.Top.ToString() + "\" ";
            sResult = sResult + "BorderStyle.Bottom=\"" + BorderStyle.Bottom.ToString() + "\" ";

            sResult = sResult + "BorderWidth.Default=\"" + mBorderWidth.Default.ToString() + "\" ";
            sResult = sResult + "BorderWidth.Left=\"" + mBorderWidth.Left.ToString() + "\" ";
            sResult = sResult + "BorderWidth.Right=\"" + mBorderWidth.Right.ToString() + "\" ";
            sResult = sResult + "BorderWidth.Top=\"" + mBorderWidth.Top.ToString() + "\" ";
            sResult = sResult + "BorderWidth.Bottom=\"" + mBorderWidth.Bottom.ToString() + "\" ";

            // Written as the enum member name, matching the Enum.Parse in the reader.
            sResult = sResult + "VerticalAlign=\"" + VerticalAlign.ToString() + "\" ";

            // The element is self-closing and carries everything in attributes.
            sResult += "/>";
            return sResult;
        }


        /// <summary>
        /// Applies attributes in document order, so a later attribute overwrites an earlier one
        /// that sets the same property, such as BorderStyle.Default followed by BorderStyle. Names
        /// with no case are ignored, and properties with no attribute keep their current values.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                // Used only by the combined BorderWidth case below.
                BorderWidthSetting settings;

                switch (attrib.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = attrib.Value;
                        break;
					
					case "ShowOnGst":
                        ShowOnGst = attrib.Value;
                        break;
					
					case "LocalGstItem":
                        LocalGstItem = attrib.Value;
						break;
					
                    case "Height":
                        // Parsed with Convert.ToDecimal under the current culture, converted from
                        // cm to mm and rounded to two decimals.
                        Size.Height = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(attrib.Value), UnitTypes.Cm, UnitTypes.Mm).Value,2);
                        break;
					
                    case "Width":
                        Size.Width = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(attrib.Value), UnitTypes.Cm, UnitTypes.Mm).Value,2);
                        break;
					
                    case "FontFamily":
                        Font.FontFamily = attrib.Value;
                        break;
					
                    case "FontSize":
                        // Only the "pt" text is removed; any other unit suffix reaches the parser
                        // unchanged.
                        Font.FontSize = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;
				
                    case "PaddingLeft":
                        Padding.Left = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;
					
                    case "PaddingRight":
                        Padding.Right = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;
					
                    case "PaddingTop":
                        Padding.Top = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;
					
                    case "PaddingBottom":
                        Padding.Bottom = JALRABEXConvert.ToDecimal(attrib.Value.Replace("pt", ""));
                        break;

                    case "TextAlign":
                        TextAlign = attrib.Value;
                        break;
						
					 case "HideOnZeroAmount":
                        HideOnZeroAmount = attrib.Value;
                        break;
							
                    case "UsedAlternateBackColor":
                        // Parsed with JALRABEXConvert, matching the "True"/"False" text written by
                        // bool.ToString.
                        UsedAlternateBackColor = JALRABEXConvert.ToBoolean(attrib.Value);
                        break;
						
                    case "FirstColor":
                        FirstColor = ConvertStringToColor(attrib.Value);
                        break;
							
                    case "SecondColor":
                        SecondColor = ConvertStringToColor(attrib.Value);
                        break;
							
                    case "BorderStyle.Default":
                        BorderStyle.Default = attrib.Value;
                        break;
						
					case "BorderStyle.Left":
                        BorderStyle.Left = attrib.Value;
                        break;
						
					case "BorderStyle.Right":
                        BorderStyle.Right = attrib.Value;
                        break;
							
					case "BorderStyle.Top":
                        BorderStyle.Top = attrib.Value;
                        break;
						
					case "BorderStyle.Bottom":
                        BorderStyle.Bottom = attrib.Value;
                        break;
					
					// Combined form: "None" is skipped, so Default keeps its value; any other
					// value sets only Default, not the four sides.
					case "BorderStyle":
                        if (attrib.Value != "None")
                        {
                            BorderStyle.Default = attrib.Value;
                        }
                        break;

                    case "BorderWidth.Default":
                        // Side widths are stored as the raw attribute text, with no pt stripping,
                        // unlike the combined BorderWidth form.
                        BorderWidth.Default = attrib.Value.ToString();
                        break;
						
					case "BorderWidth.Left":
                        BorderWidth.Left = attrib.Value.ToString();
                        break;
						
					case "BorderWidth.Right":
                        BorderWidth.Right = attrib.Value.ToString();
                        break;
							
					case "BorderWidth.Top":
                        BorderWidth.Top = attrib.Value.ToString();
                        break;
						
					case "BorderWidth.Bottom":
                        BorderWidth.Bottom = attrib.Value.ToString();
                        break;
						
					case "BorderWidth":
                        // The pt-stripped value is parsed by BorderWidthSetting; only parts that
                        // come back non-empty overwrite a side, so missing parts keep their
                        // earlier values.
                        settings = new BorderWidthSetting(attrib.Value.Replace("pt", ""));
                        if (!string.IsNullOrEmpty(settings.Default))
                        {
                            BorderWidth.Default = settings.Default;
                        }
                        if (!string.IsNullOrEmpty(settings.Left))
                        {
                            BorderWidth.Left = settings.Left;
                        }
                        if (!string.IsNullOrEmpty(settings.Right))
                        {
                            BorderWidth.Right = settings.Right;
                        }
                        if (!string.IsNullOrEmpty(settings.Top))
                        {
                            BorderWidth.Top = settings.Top;
                        }
                        if (!string.IsNullOrEmpty(settings.Bottom))
                        {
                            BorderWidth.Bottom = settings.Bottom;
                        }
                        break;
						
					case "VerticalAlign":
                            // Enum.Parse is case-sensitive and throws on an unknown name, which
                            // stops the loop with the earlier attributes already applied.
                            VerticalAlign = (ReportVerticalAlign) Enum.Parse(typeof(ReportVerticalAlign), attrib.Value);
                    break;
                }
            }
        }

        /// <summary>
        /// Escapes &amp; first so the &amp; of entities added by later replacements is not escaped
        /// again; for example a&lt;b&amp;c becomes a&amp;lt;b&amp;amp;c.
        /// </summary>
        private string convertStringToXml(string sValue)
        {
            string sXml = sValue;
            sXml = sXml.Replace("&", "&amp;");
            sXml = sXml.Replace("\"", "&quot;");
            sXml = sXml.Replace(">", "&gt;");
            sXml = sXml.Replace("<", "&lt;");
            sXml = sXml.Replace("'", "&apos;");
            return sXml;
        }

        public Color ConvertStringToColor(String aColorString)
        {
            // Reads the named-color and #RRGGBB forms that HexConverter writes; text in neither
            // form makes FromHtml throw.
            return ColorTranslator.FromHtml(aColorString);
        }

        public string HexConverter(Color c)
        {
            return System.Drawing.ColorTranslator.ToHtml(c);
        }
    }
}
