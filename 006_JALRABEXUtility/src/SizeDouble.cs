/*
 * Holds a width and height as decimals. The parameterless constructor starts both at zero.
 */
namespace JALRABEX.Utility
{
    public class SizeDouble
    {
        decimal nWidth;
        decimal nHeight;

        public SizeDouble()
        {
            this.nWidth = 0;
            this.nHeight = 0;
        }

        /// <summary>
        /// Negative or zero sizes are stored as given.
        /// </summary>
        public SizeDouble(decimal width, decimal height)
        {
            this.nWidth = width;
            this.nHeight = height;
        }

        public decimal Width
        {
            get { return this.nWidth; }
            set { this.nWidth = value; }
        }

        public decimal Height
        {
            get { return this.nHeight; }
            set { this.nHeight = value; }
        }
    }
}
