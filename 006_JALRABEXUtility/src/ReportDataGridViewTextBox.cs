/*
 * Holds the layout and formatting settings of one report cell: text, size in millimetres, font,
 * padding, alignment, background colours, per-side borders and several Yes/No or "All" visibility
 * choices. These are exposed as plain properties that a Windows Forms PropertyGrid can edit. Clone
 * and UpdateAttributes copy the same set of settings between instances. convertPropertyToXml
 * writes the settings as one self-closing Textbox element string, and convertXmlToProperty reads
 * such an element back one attribute at a time. Both directions share these conventions: Size is
 * held in mm but written in cm, font size and padding carry a "pt" suffix, and colours travel as
 * HTML colour strings.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Every property simply wraps a private field with no checks. The attributes only change how a
    /// PropertyGrid groups, labels, converts or hides them. Browsable(false) hides a property from
    /// the grid but does not keep it out of XML: FirstColor, BorderGraphic and ColumnSpan are still
    /// written and read.
    /// </summary>
    public class ReportDataGridViewTextBox
    {
        #region " Variable & Property "

        /// <summary>
        /// Used by both XML methods to convert Size between mm (in memory) and cm (in the Height
        /// and Width attributes).
        /// </summary>
        private Unit mUnit = new Unit();

        #region " Text Property "

        [ReadOnly(false), Category("Font")]
        public FontClass Font
        {
            get { return mFont; }
            set { mFont = value; }
        }

        private FontClass mFont = new FontClass();

        #endregion

        #region " General Property "

        /// <summary>
        /// Width and Height are in millimetres here. convertPropertyToXml writes them as
        /// centimetres, and convertXmlToProperty converts back and rounds to two decimals, so a
        /// round trip can shift a value slightly.
        /// </summary>
        [ReadOnly(false), Category("Position"), Description("Measurement in mm")]
        [TypeConverter(typeof(PropertySorter))]
        public SizeClass Size
        {
            get { return mSize; }
            set { mSize = value; }
        }

        private SizeClass mSize = new SizeClass();

        [ReadOnly(false), Category("Alignment"), Description("Measurement in mm")]
        public PaddingClass Padding
        {
            get { return mPadding; }
            set { mPadding = value; }
        }

        private PaddingClass mPadding = new PaddingClass();

        /// <summary>
        /// The DefaultValue matches the field initializer "Default", so a PropertyGrid treats that
        /// value as unchanged. The value is written to XML every time, whatever it holds.
        /// </summary>
        [TypeConverter(typeof(TextboxTextAlignConverter))]
        [ReadOnly(false), Category("Alignment"), DefaultValue("Default")]
        public string TextAlign
        {
            get { return textalign; }
            set { textalign = value; }
        }

        private string textalign = "Default";

        /// <summary>
        /// An auto-property that starts at the enum's zero value. It is written with ToString and
        /// read back with Enum.Parse, so the text in the XML must match an enum member name
        /// exactly.
        /// </summary>
        [ReadOnly(false), Category("Alignment")]
        public ReportVerticalAlign VerticalAlign { get; set; }

        /// <summary>
        /// Kept as a "Yes"/"No" string rather than a bool. The string is written to XML as it
        /// stands and read back unchanged.
        /// </summary>
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false), Category("General"), DefaultValue("No")]
        public string HideOnZeroAmount
        {
            get { return hideonzeroamount; }
            set { hideonzeroamount = value; }
        }

        private string hideonzeroamount = "No";

        #endregion

        #region " Background Color Property "

        [ReadOnly(false), Category("BackgroundColor")]
        public bool UsedAlternateBackColor
        {
            get { return mUsedAlternateBackColor; }
            set { mUsedAlternateBackColor = value; }
        }

        private bool mUsedAlternateBackColor = false;

        /// <summary>
        /// Hidden from the grid, yet Clone, UpdateAttributes and both XML methods handle it the
        /// same way as SecondColor.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true), Category("BackgroundColor")]
        public System.Drawing.Color FirstColor
        {
            get { return mFirstColor; }
            set { mFirstColor = value; }
        }

        private System.Drawing.Color mFirstColor = System.Drawing.Color.White;

        /// <summary>
        /// Shown in the grid under the name BackgroundColor.
        /// </summary>
        [ReadOnly(false), Category("BackgroundColor"), DisplayName("BackgroundColor")]
        public System.Drawing.Color SecondColor
        {
            get { return mSecondColor; }
            set { mSecondColor = value; }
        }

        private System.Drawing.Color mSecondColor = System.Drawing.Color.White;

        #endregion

        #region " Border Property "

        [ReadOnly(false), Category("Border")]
        public BorderColorClass BorderColor
        {
            get { return mBorderColorProp; }
            set { mBorderColorProp = value; }
        }

        private BorderColorClass mBorderColorProp = new BorderColorClass();

        [ReadOnly(false), Category("Border"), Browsable(true)]
        public BorderStyleClass BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; }
        }

        private BorderStyleClass mBorderStyle = new BorderStyleClass();

        [ReadOnly(false), Category("Border"), Description("Measurement in mm")]
        public BorderWidthClass BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; }
        }

        private BorderWidthClass mBorderWidth = new BorderWidthClass();

        #endregion

        #region " Hidden Property"

        /// <summary>
        /// At its default "All", convertPropertyToXml leaves this attribute out. A reader then
        /// keeps whatever value the target object already has.
        /// </summary>
        [TypeConverter(typeof(PrintOnPageConverter))]
        [ReadOnly(false), Category("General"), DefaultValue("All")]
        public string PrintOnPage
        {
            get { return printonpage; }
            set { printonpage = value; }
        }

        private string printonpage = "All";

        [TypeConverter(typeof(ShowOnGstConverter))]
        [ReadOnly(false), Category("General"), DefaultValue("All")]
        public string ShowOnGst
        {
            get { return showongst; }
            set { showongst = value; }
        }

        private string showongst = "All";

        [TypeConverter(typeof(ShowOnRemarkConverter))]
        [ReadOnly(false), Category("General"), DefaultValue("All")]
        public string ShowOnRemark
        {
            get { return showonremark; }
            set { showonremark = value; }
        }

        private string showonremark = "All";

        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false), Category("General"), DefaultValue("No")]
        public string LocalGstItem
        {
            get { return localgstitem; }
            set { localgstitem = value; }
        }

        private string localgstitem = "No";

        /// <summary>
        /// Hidden from the grid. Clone and UpdateAttributes copy the backing field directly instead
        /// of going through this property.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(YesNoBoleanConverter))]
        [ReadOnly(false), Category("Border"), DefaultValue("No")]
        public string BorderGraphic
        {
            get { return bordergraphic; }
            set { bordergraphic = value; }
        }

        private string bordergraphic = "No";

        #endregion

        #region " Virtual Variable "

        [Editor(typeof(DetailsValueEditor), typeof(UITypeEditor))]
        [ReadOnly(false), Category("General")]
        public string Text
        {
            get { return mText; }
            set { mText = value; }
        }

        private string mText = String.Empty;

        /// <summary>
        /// Empty by default. It is written as the ColSpan attribute even when empty, and read back
        /// from ColSpan.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false), Category("General")]
        public string ColumnSpan
        {
            get { return mColumnSpan; }
            set { mColumnSpan = value; }
        }

        private string mColumnSpan = "";

        /// <summary>
        /// CellPosition, RowIndex and ColumnIndex are not written to or read from XML.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false), Category("Position")]
        public CellPosition CellPosition
        {
            get { return mCellPosition; }
            set { mCellPosition = value; }
        }

        private CellPosition mCellPosition = new CellPosition();

        [ReadOnly(false), Category("Font")]
        public Color Color
        {
            get { return mColor; }
            set { mColor = value; }
        }

        private Color mColor = Color.Black;

        [Browsable(false)]
        public int RowIndex
        {
            get { return mRowIndex; }
            set { mRowIndex = value; }
        }

        /// <summary>
        /// Starts at -1, as does mColumnIndex. Neither is set anywhere in this class.
        /// </summary>
        private int mRowIndex = -1;

        [Browsable(false)]
        public int ColumnIndex
        {
            get { return mColumnIndex; }
            set { mColumnIndex = value; }
        }

        private int mColumnIndex = -1;

        #endregion

        [ReadOnly(false), Category("Image")]
        public SizingEnum Sizing
        {
            get { return mSizing; }
            set { mSizing = value; }
        }

        /// <summary>
        /// Has no initializer, so it starts at the first SizingEnum value (numeric 0). It is
        /// written to and read from XML as the member name.
        /// </summary>
        private SizingEnum mSizing;
        #endregion

        public ReportDataGridViewTextBox()
        {
        }

        #region " function"

        /// <summary>
        /// Builds a new instance, whose field initializers give it its own FontClass, SizeClass,
        /// PaddingClass and border objects. It then copies those objects' members one by one, so
        /// editing the clone's Font or BorderWidth never changes this instance.
        /// </summary>
        public ReportDataGridViewTextBox Clone()
        {
            ReportDataGridViewTextBox lRstReportTextBox = new ReportDataGridViewTextBox();

            lRstReportTextBox.Text = this.Text;

            lRstReportTextBox.Size.Width = this.Size.Width;
            lRstReportTextBox.Size.Height = this.Size.Height;

            lRstReportTextBox.BorderStyle.Default = this.BorderStyle.Default;
            lRstReportTextBox.BorderStyle.Left = this.BorderStyle.Left;
            lRstReportTextBox.BorderStyle.Right = this.BorderStyle.Right;
            lRstReportTextBox.BorderStyle.Top = this.BorderStyle.Top;
            lRstReportTextBox.BorderStyle.Bottom = this.BorderStyle.Bottom;

            lRstReportTextBox.BorderWidth.Default = this.BorderWidth.Default;
            lRstReportTextBox.BorderWidth.Left = this.BorderWidth.Left;
            lRstReportTextBox.BorderWidth.Right = this.BorderWidth.Right;
            lRstReportTextBox.BorderWidth.Top = this.BorderWidth.Top;
            lRstReportTextBox.BorderWidth.Bottom = this.BorderWidth.Bottom;

            lRstReportTextBox.BorderColor.Default = this.BorderColor.Default;
            lRstReportTextBox.BorderColor.Left = this.BorderColor.Left;
            lRstReportTextBox.BorderColor.Right = this.BorderColor.Right;
            lRstReportTextBox.BorderColor.Top = this.BorderColor.Top;
            lRstReportTextBox.BorderColor.Bottom = this.BorderColor.Bottom;

            lRstReportTextBox.Font.FontFamily = this.Font.FontFamily;
            lRstReportTextBox.Font.FontSize = this.Font.FontSize;
            lRstReportTextBox.Font.FontStyle = this.Font.FontStyle;
            lRstReportTextBox.Font.FontWeight = this.Font.FontWeight;
            lRstReportTextBox.Font.TextDecoration = this.Font.TextDecoration;

            lRstReportTextBox.Padding.Left = this.Padding.Left;
            lRstReportTextBox.Padding.Right = this.Padding.Right;
            lRstReportTextBox.Padding.Top = this.Padding.Top;
            lRstReportTextBox.Padding.Bottom = this.Padding.Bottom;

            lRstReportTextBox.VerticalAlign = this.VerticalAlign;
            lRstReportTextBox.TextAlign = this.TextAlign;
            lRstReportTextBox.ShowOnGst = this.ShowOnGst;
            lRstReportTextBox.PrintOnPage = this.PrintOnPage;
            lRstReportTextBox.LocalGstItem = this.LocalGstItem;
            lRstReportTextBox.bordergraphic = this.bordergraphic;
            lRstReportTextBox.HideOnZeroAmount = this.HideOnZeroAmount;
            lRstReportTextBox.ShowOnRemark = this.ShowOnRemark;
            lRstReportTextBox.Color = this.Color;
            lRstReportTextBox.UsedAlternateBackColor = this.UsedAlternateBackColor;
            lRstReportTextBox.FirstColor = this.FirstColor;
            lRstReportTextBox.SecondColor = this.SecondColor;
            lRstReportTextBox.ColumnSpan = this.ColumnSpan;

            return lRstReportTextBox;
        }

        /// <summary>
        /// Copies the settings from aReportTextBox into this instance's existing nested objects
        /// instead of replacing the references. Anything already holding this instance's Font,
        /// Size, Padding or border objects therefore sees the new values. A null argument throws a
        /// NullReferenceException on the first line.
        /// </summary>
        public void UpdateAttributes(ReportDataGridViewTextBox aReportTextBox)
        {
            Text = aReportTextBox.Text;

            Size.Width = aReportTextBox.Size.Width;
            Size.Height = aReportTextBox.Size.Height;

            BorderStyle.Default = aReportTextBox.BorderStyle.Default;
            BorderStyle.Left = aReportTextBox.BorderStyle.Left;
            BorderStyle.Right = aReportTextBox.BorderStyle.Right;
            BorderStyle.Top = aReportTextBox.BorderStyle.Top;
            BorderStyle.Bottom = aReportTextBox.BorderStyle.Bottom;

            BorderWidth.Default = aReportTextBox.BorderWidth.Default;
            BorderWidth.Left = aReportTextBox.BorderWidth.Left;
            BorderWidth.Right = aReportTextBox.BorderWidth.Right;
            BorderWidth.Top = aReportTextBox.BorderWidth.Top;
            BorderWidth.Bottom = aReportTextBox.BorderWidth.Bottom;

            BorderColor.Default = aReportTextBox.BorderColor.Default;
            BorderColor.Left = aReportTextBox.BorderColor.Left;
            BorderColor.Right = aReportTextBox.BorderColor.Right;
            BorderColor.Top = aReportTextBox.BorderColor.Top;
            BorderColor.Bottom = aReportTextBox.BorderColor.Bottom;

            Font.FontFamily = aReportTextBox.Font.FontFamily;
            Font.FontSize = aReportTextBox.Font.FontSize;
            Font.FontStyle = aReportTextBox.Font.FontStyle;
            Font.FontWeight = aReportTextBox.Font.FontWeight;
            Font.TextDecoration = aReportTextBox.Font.TextDecoration;

            Padding.Left = aReportTextBox.Padding.Left;
            Padding.Right = aReportTextBox.Padding.Right;
            Padding.Top = aReportTextBox.Padding.Top;
            Padding.Bottom = aReportTextBox.Padding.Bottom;

            VerticalAlign = aReportTextBox.VerticalAlign;
            TextAlign = aReportTextBox.TextAlign;
            ShowOnGst = aReportTextBox.ShowOnGst;
            PrintOnPage = aReportTextBox.PrintOnPage;
            LocalGstItem = aReportTextBox.LocalGstItem;
            bordergraphic = aReportTextBox.bordergraphic;
            HideOnZeroAmount = aReportTextBox.HideOnZeroAmount;
            ShowOnRemark = aReportTextBox.ShowOnRemark;
            Color = aReportTextBox.Color;
            UsedAlternateBackColor = aReportTextBox.UsedAlternateBackColor;
            FirstColor = aReportTextBox.FirstColor;
            SecondColor = aReportTextBox.SecondColor;
            ColumnSpan = aReportTextBox.ColumnSpan;
        }
        
        #region " to xml "

        /// <summary>
        /// Concatenates name="value" pairs, each followed by a space, onto "&lt;Textbox " and
        /// closes with "/&gt;". The output is meant for convertXmlToProperty, which accepts the
        /// attributes in any order.
        /// </summary>
        public string convertPropertyToXml()
        {
            var lText = (@"<Textbox ");

            // PrintOnPage and ShowOnGst are left out at "All". LocalGstItem is written only when
            // it equals "Yes", so "No" or any other value is omitted. Reading into a fresh
            // instance then restores the field defaults.
            if (printonpage != "All")
                lText = lText + "PrintOnPage=\"" + printonpage + "\" ";

            if (showongst != "All")
                lText = lText + "ShowOnGst=\"" + showongst + "\" ";

            if (localgstitem == "Yes")
                lText = lText + "LocalGstItem=\"" + localgstitem + "\" ";

            // The display text is first mapped by ConvertEditorValue.ConvertDetailsValueToName,
            // then escaped. The reader applies ConvertDetailsNameToValue to undo the mapping.
            lText = lText + "Value=\"" + convertStringToXml(ConvertEditorValue.ConvertDetailsValueToName(Text)) + "\" ";

            // Size is held in mm, so both dimensions pass through mUnit to cm. The "Height" and
            // "Width" cases in convertXmlToProperty convert them back.
            lText = lText + "Height=\"" + mUnit.UnitConvertTo(Size.Height, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";
            lText = lText + "Width=\"" + mUnit.UnitConvertTo(Size.Width, UnitTypes.Mm, UnitTypes.Cm).ToString() + "\" ";

            lText = lText + "FontFamily=\"" + Font.FontFamily + "\" ";
            // The "pt" suffix is stripped again by the FontSize and Padding cases when reading.
            lText = lText + "FontSize=\"" + Font.FontSize.ToString() + "pt\" ";
            // HexConverter gives "#RRGGBB" or a known colour name. For example,
            // Color.FromArgb(255, 0, 128) becomes "#FF0080", and Color.Black becomes "Black".
            // ConvertStringToColor accepts both forms.
            lText = lText + "Color=\"" + HexConverter(mColor) + "\" ";
            lText = lText + "FontStyle=\"" + Font.FontStyle.ToString() + "\" ";
            lText = lText + "FontWeight=\"" + Font.FontWeight.ToString() + "\" ";
            lText = lText + "TextDecoration=\"" + Font.TextDecoration.ToString() + "\" ";

            lText = lText + "PaddingLeft=\"" + Padding.Left.ToString() + "pt\" ";
            lText = lText + "PaddingRight=\"" + Padding.Right.ToString() + "pt\" ";
            lText = lText + "PaddingTop=\"" + Padding.Top.ToString() + "pt\" ";
            lText = lText + "PaddingBottom=\"" + Padding.Bottom.ToString() + "pt\" ";

            lText = lText + "TextAlign=\"" + TextAlign + "\" ";
            lText = lText + "HideOnZeroAmount=\"" + hideonzeroamount + "\" ";

            // bool.ToString writes "True" or "False". JALRABEXConvert.ToBoolean reads the value
            // back.
            lText = lText + "UsedAlternateBackColor=\"" + mUsedAlternateBackColor.ToString() + "\" ";
            lText = lText + "FirstColor=\"" + HexConverter(mFirstColor) + "\" ";
            lText = lText + "SecondColor=\"" + HexConverter(mSecondColor) + "\" ";

            // Each side's border style is written separately. Further down, the Default style is
            // written a second time under the combined name "BorderStyle".
            lText = lText + "BorderStyle.Default=\"" + BorderStyle.Default.ToString() + "\" ";
            lText = lText + "BorderStyle.Left=\"" + BorderStyle.Left.ToString() + "\" ";
            lText = lText + "BorderStyle.Right=\"" + BorderStyle.Right.ToString() + "\" ";
            lText = lText + "BorderStyle.Top=\"" + BorderStyle.Top.ToString() + "\" ";
            lText = lText + "BorderStyle.Bottom=\"" + BorderStyle.Bottom.ToString() + "\" ";

            // The per-side widths are written as plain strings with no unit. The same values are
            // written again in combined form through GetBorderWidthXML.
            lText = lText + "BorderWidth.Default=\"" + mBorderWidth.Default.ToString() + "\" ";
            lText = lText + "BorderWidth.Left=\"" + mBorderWidth.Left.ToString() + "\" ";
            lText = lText + "BorderWidth.Right=\"" + mBorderWidth.Right.ToString() + "\" ";
            lText = lText + "BorderWidth.Top=\"" + mBorderWidth.Top.ToString() + "\" ";
            lText = lText + "BorderWidth.Bottom=\"" + mBorderWidth.Bottom.ToString() + "\" ";

            lText = lText + "BorderColor.Default=\"" + HexConverter(mBorderColorProp.Default) + "\" ";
            lText = lText + "BorderColor.Left=\"" + HexConverter(mBorderColorProp.Left) + "\" ";
            lText = lText + "BorderColor.Right=\"" + HexConverter(mBorderColorProp.Right) + "\" ";
            lText = lText + "BorderColor.Top=\"" + HexConverter(mBorderColorProp.Top) + "\" ";
            lText = lText + "BorderColor.Bottom=\"" + HexConverter(mBorderColorProp.Bottom) + "\" ";

            lText = lText + "VerticalAlign=\"" + VerticalAlign.ToString() + "\" ";
            // Emitted after the per-side attributes. The reader walks attributes in document
            // order, so when reading this output the combined "BorderStyle" and "BorderWidth"
            // attributes are applied last and win where they set a value.
            lText = lText + "BorderStyle=\"" + mBorderStyle.Default.ToString() + "\" ";
            lText = lText + "BorderGraphic=\"" + bordergraphic + "\" ";
            lText = lText + "BorderWidth=\"" + GetBorderWidthXML() + "\" ";

            lText = lText + "Sizing=\"" + Sizing.ToString() + "\" ";

            lText = lText + "ColSpan=\"" + ColumnSpan + "\" ";

            // Written last and only when not "All", following the same rule as PrintOnPage.
            if (showonremark != "All")
                lText = lText + "ShowOnRemark=\"" + showonremark + "\" ";

            lText += "/>";

            return lText;
        }

        /// <summary>
        /// Copies the five width strings into a BorderWidthSetting and uses its ToString as the
        /// combined form. BorderWidthSetting's string constructor parses that form back in
        /// convertXmlToProperty.
        /// </summary>
        private string GetBorderWidthXML()
        {
            var lBorderWidth = new BorderWidthSetting();
            lBorderWidth.Default = mBorderWidth.Default;
            lBorderWidth.Left = mBorderWidth.Left;
            lBorderWidth.Right = mBorderWidth.Right;
            lBorderWidth.Top = mBorderWidth.Top;
            lBorderWidth.Bottom = mBorderWidth.Bottom;

            return lBorderWidth.ToString();
        }

        #endregion

        #region " xmlToProperty "

        /// <summary>
        /// Assigns only the attributes it recognises; unknown names fall through the switch without
        /// effect. Attributes that are missing leave the current values as they are, so reading
        /// into a fresh instance keeps the field defaults. A value that cannot be parsed (number,
        /// colour or enum name) throws out of the loop, leaving the attributes already processed
        /// applied.
        /// </summary>
        public void convertXmlToProperty(XmlNode node)
        {
            foreach (XmlAttribute lAttribute in node.Attributes)
            {

                switch (lAttribute.Name)
                {
                    case "PrintOnPage":
                        PrintOnPage = lAttribute.Value;
                        break;

                    case "ShowOnGst":
                        ShowOnGst = lAttribute.Value;
                        break;

                    case "LocalGstItem":
                        LocalGstItem = lAttribute.Value;
                        break;

                    case "Height":
                        // The cm value is parsed with Convert.ToDecimal under the current culture,
                        // converted to mm, then rounded with Math.Round's default to-even rule.
                        // For example, 12.345 mm becomes 12.34 and 12.355 becomes 12.36.
                        Size.Height = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(lAttribute.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;

                    case "Width":
                        Size.Width = Math.Round(mUnit.UnitConvertTo(Convert.ToDecimal(lAttribute.Value), UnitTypes.Cm, UnitTypes.Mm).Value, 2);
                        break;

                    case "FontFamily":
                        Font.FontFamily = lAttribute.Value;
                        break;

                    case "FontSize":
                        // Removes the "pt" that convertPropertyToXml appends before converting to
                        // decimal. The Padding cases below do the same.
                        Font.FontSize = JALRABEXConvert.ToDecimal(lAttribute.Value.Replace("pt", ""));
                        break;

                    case "FontStyle":
                        // Enum.Parse here is case-sensitive. A name that is not a FontStyleEnum
                        // member throws an ArgumentException.
                        Font.FontStyle = (FontStyleEnum)Enum.Parse(typeof(FontStyleEnum), lAttribute.Value);
                        break;

                    case "FontWeight":
                        Font.FontWeight = (FontWeightEnum)Enum.Parse(typeof(FontWeightEnum), lAttribute.Value);
                        break;

                    case "Color":
                        Color = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "TextDecoration":
                        Font.TextDecoration = (TextDecorationEnum)Enum.Parse(typeof(TextDecorationEnum), lAttribute.Value);
                        break;

                    case "PaddingLeft":
                        Padding.Left = JALRABEXConvert.ToDecimal(lAttribute.Value.Replace("pt", ""));
                        break;

                    case "PaddingRight":
                        Padding.Right = JALRABEXConvert.ToDecimal(lAttribute.Value.Replace("pt", ""));
                        break;

                    case "PaddingTop":
                        Padding.Top = JALRABEXConvert.ToDecimal(lAttribute.Value.Replace("pt", ""));
                        break;

                    case "PaddingBottom":
                        Padding.Bottom = JALRABEXConvert.ToDecimal(lAttribute.Value.Replace("pt", ""));
                        break;

                    case "TextAlign":
                        TextAlign = lAttribute.Value;
                        break;

                    case "HideOnZeroAmount":
                        HideOnZeroAmount = lAttribute.Value;
                        break;

                    case "BorderGraphic":
                        bordergraphic = lAttribute.Value;
                        break;

                    case "Value":
                        Text = ConvertEditorValue.ConvertDetailsNameToValue(lAttribute.Value);
                        break;

                    case "UsedAlternateBackColor":
                        UsedAlternateBackColor = JALRABEXConvert.ToBoolean((object)lAttribute.Value);
                        break;

                    case "FirstColor":
                        FirstColor = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "SecondColor":
                        SecondColor = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderStyle.Default":
                        BorderStyle.Default = lAttribute.Value;
                        break;

                    case "BorderStyle.Left":
                        BorderStyle.Left = lAttribute.Value;
                        break;

                    case "BorderStyle.Right":
                        BorderStyle.Right = lAttribute.Value;
                        break;

                    case "BorderStyle.Top":
                        BorderStyle.Top = lAttribute.Value;
                        break;

                    case "BorderStyle.Bottom":
                        BorderStyle.Bottom = lAttribute.Value;
                        break;

                    // The combined attribute overrides only the default style, and a value of
                    // "None" is skipped. For example, with BorderStyle.Default="Solid" followed by
                    // BorderStyle="None", Default stays "Solid".
                    case "BorderStyle":
                        if (lAttribute.Value != "None")
                        {
                            BorderStyle.Default = lAttribute.Value;
                        }
                        break;

                    case "BorderColor.Default":
                        BorderColor.Default = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderColor.Left":
                        BorderColor.Left = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderColor.Right":
                        BorderColor.Right = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderColor.Top":
                        BorderColor.Top = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderColor.Bottom":
                        BorderColor.Bottom = ConvertStringToColor(lAttribute.Value);
                        break;

                    case "BorderWidth.Default":
                        BorderWidth.Default = lAttribute.Value.ToString();
                        break;
                    case "BorderWidth.Left":
                        BorderWidth.Left = lAttribute.Value.ToString();
                        break;
                    case "BorderWidth.Right":
                        BorderWidth.Right = lAttribute.Value.ToString();
                        break;
                    case "BorderWidth.Top":
                        BorderWidth.Top = lAttribute.Value.ToString();
                        break;
                    case "BorderWidth.Bottom":
                        BorderWidth.Bottom = lAttribute.Value.ToString();
                        break;
                    // Parses the combined width string, after removing "pt", into a
                    // BorderWidthSetting. It then copies only the parts that are non-empty, so a
                    // part that is missing keeps the value set by an earlier per-side attribute.
                    case "BorderWidth":
                        var lBorderWidth = new BorderWidthSetting(lAttribute.Value.Replace("pt", ""));

                        if (!String.IsNullOrEmpty(lBorderWidth.Default))
                        {
                            BorderWidth.Default = lBorderWidth.Default;
                        }

                        if (!String.IsNullOrEmpty(lBorderWidth.Left))
                        {
                            BorderWidth.Left = lBorderWidth.Left;
                        }

                        if (!String.IsNullOrEmpty(lBorderWidth.Right))
                        {
                            BorderWidth.Right = lBorderWidth.Right;
                        }

                        if (!String.IsNullOrEmpty(lBorderWidth.Top))
                        {
                            BorderWidth.Top = lBorderWidth.Top;
                        }

                        if (!String.IsNullOrEmpty(lBorderWidth.Bottom))
                        {
                            BorderWidth.Bottom = lBorderWidth.Bottom;
                        }
                        break;

                    case "VerticalAlign":
                        VerticalAlign = (ReportVerticalAlign)Enum.Parse(typeof(ReportVerticalAlign), lAttribute.Value);
                        break;

                    // Read from the attribute name ColSpan, which is the name the writer uses for
                    // ColumnSpan.
                    case "ColSpan":
                        ColumnSpan = lAttribute.Value.ToString();
                        break;

                    case "ShowOnRemark":
                        ShowOnRemark = lAttribute.Value;
                        break;

                    case "Sizing":
                        Sizing = (SizingEnum)Enum.Parse(typeof(SizingEnum), lAttribute.Value);
                        break;

                }
            }
        }

        #endregion

        /// <summary>
        /// Escapes the five XML special characters so the text can sit inside a double-quoted
        /// attribute. For example, a&lt;b&amp;"c" becomes a&amp;lt;b&amp;amp;&amp;quot;c&amp;quot;.
        /// </summary>
        private string convertStringToXml(string sValue)
        {
            var lValue = sValue;

            // The ampersand must be replaced first. If it came later, the "&" inside the entities
            // added by the following replacements would be escaped again into "&amp;quot;" and the
            // like.
            lValue = lValue.Replace("&", "&amp;");
            lValue = lValue.Replace("\"", "&quot;");
            lValue = lValue.Replace(">", "&gt;");
            lValue = lValue.Replace("<", "&lt;");
            lValue = lValue.Replace("'", "&apos;");

            return (lValue);
        }

        /// <summary>
        /// Uses ColorTranslator.ToHtml, which drops alpha and returns a name for known colours.
        /// Color.Empty yields an empty string.
        /// </summary>
        public string HexConverter(System.Drawing.Color c)
        {
            return System.Drawing.ColorTranslator.ToHtml(c);
        }

        /// <summary>
        /// Produces "RGB(r,g,b)" in decimal and ignores alpha, so Color.FromArgb(255, 0, 128) gives
        /// "RGB(255,0,128)". An empty colour gives an empty string.
        /// </summary>
        public string RGBConverter(System.Drawing.Color c)
        {
            if (!c.IsEmpty) return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
            else return "";
        }

        /// <summary>
        /// Uses ColorTranslator.FromHtml, which accepts "#RRGGBB" as well as colour names and turns
        /// an empty string into Color.Empty. A string it cannot parse makes it throw, which stops
        /// convertXmlToProperty.
        /// </summary>
        public System.Drawing.Color ConvertStringToColor(string aColorString)
        {
            return System.Drawing.ColorTranslator.FromHtml(aColorString);
        }

        #endregion
    }
}
