/*
 * Holds border style names for a property grid: a Default style plus one per side, all plain
 * strings picked through BorderStyleConverter. The side setters turn the exact text "Default" into
 * an empty string, so an empty side means the side has no style of its own. PropertySorter writes
 * the object as comma-separated text and rebuilds it from such text through these same setters.
 */
using System;
using System.ComponentModel;
namespace JALRABEX.Utility
{
    [TypeConverter(typeof(PropertySorter))]
    public class BorderStyleClass
    {
        private string mDefault = "Default";
        private string mLeft = "";
        private string mRight = "";
        private string mTop = "";
        private string mBottom = "";

        /// <summary>
        /// Writes the fields directly and skips the setters, so a side passed in as "Default" is
        /// stored as that text and is not cleared.
        /// </summary>
        public BorderStyleClass(string aDefault, string aLeft, string aRight, string aTop, string aBottom)
        {
            this.mDefault = aDefault;
            this.mLeft = aLeft;
            this.mRight = aRight;
            this.mTop = aTop;
            this.mBottom = aBottom;
        }

        /// <summary>
        /// Keeps the field start values: Default is "Default" and every side is empty.
        /// </summary>
        public BorderStyleClass()
        {
        }

        /// <summary>
        /// BorderStyleConverter supplies the values the grid offers; DefaultValue only tells the
        /// grid which value counts as unchanged.
        /// </summary>
        [TypeConverter(typeof(BorderStyleConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("Default")]
        public string Default
        {
            get
            { return this.mDefault; }
            set
            { this.mDefault = value; }
        }

        [TypeConverter(typeof(BorderStyleConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("No")]
        public string Left
        {
            get
            { return this.mLeft; }
            // The match is exact and case-sensitive, so "default" or " Default" is stored as
            // given.
            set
            {
                if (value == "Default")
                    mLeft = String.Empty;
                else
                    this.mLeft = value;
            }
        }

        [TypeConverter(typeof(BorderStyleConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("No")]
        public string Right
        {
            get
            { return this.mRight; }
            set
            {
                if (value == "Default")
                    mRight = String.Empty;
                else
                    this.mRight = value;
            }
        }

        [TypeConverter(typeof(BorderStyleConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("No")]
        public string Top
        {
            get
            { return this.mTop; }
            set
            {
                if (value == "Default")
                    mTop = String.Empty;
                else
                    this.mTop = value;
            }
        }

        [TypeConverter(typeof(BorderStyleConverter))]
        [ReadOnly(false)]
        [Category("Border")]
        [DefaultValue("No")]
        public string Bottom
        {
            get
            { return this.mBottom; }
            set
            {
                if (value == "Default")
                    mBottom = String.Empty;
                else
                    this.mBottom = value;
            }
        }
    }
}
