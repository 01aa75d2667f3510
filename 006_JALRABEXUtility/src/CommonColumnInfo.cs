/*
 * Holds four string settings that describe one displayed column: the source column name, the
 * header text, the width and a format string. They are set either through the properties or all at
 * once by the four-argument constructor.
 */
using System.Windows.Forms;
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class CommonColumnInfo
    {
        string mColumnName;
        public string ColumnName
        {
            get { return mColumnName; }
            set { mColumnName = value; }
        }
        
        string mDisplayText;
        public string DisplayText
        {
            get { return mDisplayText; }
            set { mDisplayText = value; }
        }

        /// <summary>
        /// The width is kept as text and nothing here parses it, so a caller must convert it and
        /// must handle values that are not numbers.
        /// </summary>
        string mColumnWidth;
        public string ColumnWidth
        {
            get { return mColumnWidth; }
            set { mColumnWidth = value; }
        }

        string mFormatString;
        public string FormatString
        {
            get { return mFormatString; }
            set { mFormatString = value; }
        }

        public CommonColumnInfo() { }
        public CommonColumnInfo(string aColumName, string aDisplayText, string aColumnWidth,string aFormatString) {
            mColumnName = aColumName;
            mDisplayText = aDisplayText;
            mColumnWidth = aColumnWidth;
            mFormatString = aFormatString;
        }
    }
}
