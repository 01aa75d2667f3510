using System;
using System.ComponentModel;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Border widths in pt as stored in a layout's BorderWidth attribute: "Default,Left,Right,Top,Bottom",
    /// an empty part meaning "not set". A single number ("1") is the default width alone. The
    /// readers strip any "pt" before handing the text to the constructor.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BorderWidthSetting
    {
        public BorderWidthSetting()
        {
            // As BorderWidthClass: only Default starts with a width.
            Default = "1";
            Left = Right = Top = Bottom = "";
        }

        public BorderWidthSetting(string aValue)
        {
            string[] parts = (aValue ?? "").Split(',');
            Func<int, string> part = i => i < parts.Length ? parts[i].Trim() : "";
            Default = part(0);
            Left = part(1);
            Right = part(2);
            Top = part(3);
            Bottom = part(4);
        }

        [PatternRule("^$|^[1-9][0-9]*$"), Description("Measurement in pt"), DisplayName("Default (pt)")]
        public string Default { get; set; }
        [PatternRule("^$|^[1-9][0-9]*$"), Description("Measurement in pt"), DisplayName("Left (pt)")]
        public string Left { get; set; }
        [PatternRule("^$|^[1-9][0-9]*$"), Description("Measurement in pt"), DisplayName("Right (pt)")]
        public string Right { get; set; }
        [PatternRule("^$|^[1-9][0-9]*$"), Description("Measurement in pt"), DisplayName("Top (pt)")]
        public string Top { get; set; }
        [PatternRule("^$|^[1-9][0-9]*$"), Description("Measurement in pt"), DisplayName("Bottom (pt)")]
        public string Bottom { get; set; }

        public override string ToString()
        {
            return string.Join(",", Default, Left, Right, Top, Bottom);
        }
    }
}
