/*
 * Holds four decimal positions, one for each edge of a cell, and each starts at zero.
 * PropertySorter shows it as an expandable property-grid entry but has no text format for it, so
 * its summary text comes from the base converter.
 */
using System.ComponentModel;

namespace JALRABEX.Utility
{
      [TypeConverter(typeof(PropertySorter))]
    public class CellPosition
    {
        private decimal mLeftPosition;
        private decimal mRightPosition;
        private decimal mTopPosition;
        private decimal mBottomPosition;

        public decimal LeftPosition
        {
            get { return mLeftPosition; }
            set { mLeftPosition = value; }
        }
        public decimal RightPosition
        {
            get { return mRightPosition; }
            set { mRightPosition = value; }
        }

        public decimal TopPosition
        {
            get { return mTopPosition; }
            set { mTopPosition = value; }
        }

        public decimal BottomPosition
        {
            get { return mBottomPosition; }
            set { mBottomPosition = value; }
        }

    }
}
