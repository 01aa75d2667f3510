using System.Collections.Generic;

namespace JALRABEX.Utility
{
    /// <summary>
    /// State the layout designers share with the report controls and the value editor while a
    /// layout is open: its type, the X positions controls snap to, the four company images and
    /// the field list the value editor offers.
    /// </summary>
    public static class GlobalEditorValue
    {
        public static string gLayoutType = string.Empty;
        public static List<decimal> GNearByList;
        public static string GDocumentImage1 = string.Empty;
        public static string GDocumentImage2 = string.Empty;
        public static string GDocumentImage3 = string.Empty;
        public static string GDocumentImage4 = string.Empty;
        public static List<string> mEditorList;
        public static bool mIsNewLayout;
    }
}
