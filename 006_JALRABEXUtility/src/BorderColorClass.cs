/*
 * Holds the five border colours edited in a property grid: a Default colour that starts as black,
 * and one colour per side that starts as Color.Empty. PropertySorter shows it as an expandable
 * entry and writes it as five colour names joined by commas.
 */
using System.ComponentModel;
using System.Drawing;
namespace JALRABEX.Utility
{
    [TypeConverter(typeof(PropertySorter))]
    public class BorderColorClass
    {
        private Color mDefault = Color.Black;
        /// <summary>
        /// Side colours start empty rather than black, unlike Default.
        /// </summary>
        private Color mLeft = Color.Empty;
        private Color mRight = Color.Empty;
        private Color mTop = Color.Empty;
        private Color mBottom = Color.Empty;
        public Color Default
        {
            get
            { return this.mDefault; }
            set
            { this.mDefault = value; }
        }

        public Color Left
        {
            get
            { return this.mLeft; }
            set
            { this.mLeft = value; }
        }

        public Color Right
        {
            get
            { return this.mRight; }
            set
            { this.mRight = value; }
        }

        public Color Top
        {
            get
            { return this.mTop; }
            set
            { this.mTop = value; }
        }

        public Color Bottom
        {
            get
            { return this.mBottom; }
            set
            { this.mBottom = value; }
        }

    }
}
