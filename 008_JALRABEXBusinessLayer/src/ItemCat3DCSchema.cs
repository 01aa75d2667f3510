/*
 * Exposes each jalrabexItemCat3 column name as a static string and each column's maximum length as
 * a static integer. This gives every column one name to use instead of a literal. The lengths
 * match the nvarchar sizes in CreateTableSQL, and 0 is returned for the int, datetime and smallint
 * columns, which have no text length.
 */
using System;
///
///ItemCat3DCSchema
/// 

namespace JALRABEX.BusinessLayer
{
    public class ItemCat3DCSchema
    {
        public static String iItemCat_id { get { return "iItemCat_id"; } }
        public static String sItemCatCode { get { return "sItemCatCode"; } }
        public static String sItemCatDescription { get { return "sItemCatDescription"; } }
        public static String sItemCatParent { get { return "sItemCatParent"; } }
        public static String sInsert_id { get { return "sInsert_id"; } }
        public static String dtInsert_dt { get { return "dtInsert_dt"; } }
        public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static String iConcurrency_id { get { return "iConcurrency_id"; } }
        /// <summary>
        /// For example, sItemCatCodeMaxLength is 20 because sItemCatCode is nvarchar(20), while
        /// iItemCat_id is an int column and gets 0 here.
        /// </summary>
        public static Int32 iItemCat_idMaxLength { get { return 0; } }
        public static Int32 sItemCatCodeMaxLength { get { return 20; } }
        public static Int32 sItemCatDescriptionMaxLength { get { return 1000; } }
        public static Int32 sItemCatParentMaxLength { get { return 20; } }
        public static Int32 sInsert_idMaxLength { get { return 50; } }
        public static Int32 dtInsert_dtMaxLength { get { return 0; } }
        public static Int32 sLastUpdate_idMaxLength { get { return 50; } }
        public static Int32 dtLastUpdate_dtMaxLength { get { return 0; } }
        public static Int32 iConcurrency_idMaxLength { get { return 0; } }
    } //End of class ItemCat3DCSchema
} //End of namespace JALRABEX.BusinessLayer
