/*
 * String constants give the body-template editor one spelling for template type codes, the master
 * RDLC file name, and the XML element and attribute names it reads and writes. Because these are
 * const, the compiler copies the values into referencing assemblies, so changing one needs those
 * assemblies rebuilt.
 */
namespace JALRABEX.WinApp
{
    /// <summary>
    /// Names used by the body-template editor: template types, the body master file, and the
    /// RDLC and body XML tags and attributes it reads and writes.
    /// </summary>
    public static class JALRABEXConstant
    {
        public const string sTYPE_BODYTEMPLATE_SOA = "SOA";
        public const string sTYPE_BODYTEMPLATE_JOURNALENTRY = "JE";
        public const string sREPORTTEMPLATE_BODYMASTER = "BodyMasterTemplate.rdlc";
        public const string sCUSTOM_PAPER_SIZE = "__CUSTOM__";
        public const string sUnitTypeCompare_Inch = "in";

        /// <summary>
        /// The tag names must match the element names in the RDLC and body XML exactly, because XML
        /// names are case-sensitive.
        /// </summary>
        public const string sXmlTAG_ROWS = "Rows";
        public const string sXmlTAG_ROW = "Row";
        public const string sXmlTAG_REPORTITEMS = "ReportItems";
        public const string sXmlTAG_TABLIXBODY = "TablixBody";
        public const string sXmlTAG_TABLIXCOLUMNS = "TablixColumns";
        public const string sXmlTAG_TABLIXROWS = "TablixRows";
        public const string sXmlTAG_TABLIXCELLS = "TablixCells";
        public const string sXmlTAG_TEXTBOX = "Textbox";
        public const string sXmlTAG_STYLE = "Style";
        /// <summary>
        /// System.Xml reports "#text" as the Name of a text node, so comparing against this tells
        /// text nodes apart from elements.
        /// </summary>
        public const string sXmlTAG_EMPTY = "#text";

        public const string sXmlATTRIBUTE_TITLE = "Title";
        public const string sXmlATTRIBUTE_WIDTH = "Width";
        public const string sXmlATTRIBUTE_PIXEL = "Pixel";
        public const string sXmlATTRIBUTE_MASTER = "Master";
        public const string sXmlATTRIBUTE_LINEWIDTHPX = "LineWidthPx";
        public const string sXmlATTRIBUTE_HORIZONTALLINEPX = "HorizontalLinePx";
        public const string sXmlATTRIBUTE_STARTCM = "StartCm";
        public const string sXmlATTRIBUTE_STARTPX = "StartPx";
    }
}
