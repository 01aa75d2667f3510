/*
 * Holds border widths in points as strings: a Default width plus optional widths for each side,
 * with PatternRule attributes giving the allowed text. The constructor sets Default to "1" and
 * clears every side. LimitNumConverter is a separate string converter that accepts only whole
 * numbers and throws on anything else.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows;
using System.Globalization;
using System.Text.RegularExpressions;

namespace JALRABEX.Utility
{
    [TypeConverter(typeof(PropertySorter))]
    public class BorderWidthClass
    {
        private string mLeft = "";

        public BorderWidthClass()
        {
            this.Default = "1";
            this.Left = "";
            this.Right = "";
            this.Top = "";
            this.Bottom = "";
        }
        /// <summary>
        /// Default must be a positive integer without a leading zero, such as "3" or "12"; it may
        /// not be empty or "0".
        /// </summary>
        [PatternRule("^[1-9][0-9]*$") ]
        [Description("Measurement in pt")]
        [DisplayName("Default (pt)")]
        public string Default
        { get; set; }

        /// <summary>
        /// A side may also be the empty string, and PropertySorter leaves empty sides out of the
        /// text it displays.
        /// </summary>
        [PatternRule("^$|^[1-9][0-9]*$")]
        [Description("Measurement in pt")]
        [DisplayName("Left (pt)")]
        public string Left
        {
            get
            { return this.mLeft; }
            set
            { this.mLeft = value; }
        }

        [PatternRule("^$|^[1-9][0-9]*$")]
        [Description("Measurement in pt")]
        [DisplayName("Right (pt)")]
        public string Right
        { get; set; }

        [PatternRule("^$|^[1-9][0-9]*$")]
        [Description("Measurement in pt")]
        [DisplayName("Top (pt)")]
        public string Top
        { get; set; }

        [PatternRule("^$|^[1-9][0-9]*$")]
        [Description("Measurement in pt")]
        [DisplayName("Bottom (pt)")]
        public string Bottom
        { get; set; }

    }

    public class LimitNumConverter : TypeConverter
    {

        public LimitNumConverter()
            : base()
        {
        }

        public override bool CanConvertFrom(
            ITypeDescriptorContext context, Type sourceType)
        {
            // Only string input is handled here; every other source type is passed to the base
            // converter.
            if (sourceType == typeof(string))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
           CultureInfo culture, object value)
        {

            if (value is string)
            {
                // Accepts "0" or a positive integer without a sign or leading zeros: "25" passes,
                // while "07", "-1" and "1.5" throw.
                Regex r = new Regex("^([1-9][0-9]*|0)$");
                if (!r.IsMatch(System.Convert.ToString(value)))
                {
                    throw new FormatException(
                        "Your input value must be number and greater than zero");
                }
                // The input string is returned as it is, not as a number.
                return value;
            }
            else
                return base.ConvertFrom(context, culture, value);
        }
    }
}
