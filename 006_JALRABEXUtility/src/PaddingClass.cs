/*
 * Holds padding in millimetres for each side as decimals and shows it as an expandable
 * property-grid entry. PropertySorter writes it as "Left, Right, Top, Bottom" and parses such text
 * back onto a control's padding.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace JALRABEX.Utility
{
    [TypeConverter(typeof(PropertySorter))]
    public class PaddingClass
    {
        /// <summary>
        /// Leaves every side at zero.
        /// </summary>
        public PaddingClass()
        {
        }

        /// <summary>
        /// Takes whole numbers; each int widens to decimal, so 3 is stored as 3.
        /// </summary>
        public PaddingClass(int aLeft, int aRight, int aTop, int aBottom)
        {
            this.Left = aLeft;
            this.Right = aRight;
            this.Top = aTop;
            this.Bottom = aBottom;
        }
        [PatternRule("^[1-9][0-9]*$")]
        [Description("Measurement in mm")]
        [DisplayName("Left (mm)")]
        public decimal Left
        { get; set; }

        [PatternRule("^[1-9][0-9]*$")]
        [Description("Measurement in mm")]
        [DisplayName("Right (mm)")]
        public decimal Right
        { get; set; }

        [PatternRule("^[1-9][0-9]*$")]
        [Description("Measurement in mm")]
        [DisplayName("Top (mm)")]
        public decimal Top
        { get; set; }

        [PatternRule("^[1-9][0-9]*$")]
        [Description("Measurement in mm")]
        [DisplayName("Bottom (mm)")]
        public decimal Bottom
        { get; set; }
 
    }
}
