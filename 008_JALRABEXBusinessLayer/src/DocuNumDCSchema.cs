/*
 * Publishes each jalrabexDocuNum column name and its text length limit as a static read-only
 * property. Callers can then name columns and check string sizes without repeating literals. The
 * names match the strings DocuNumDC uses in its SQL and field readers. The lengths match the
 * nvarchar sizes in DocuNum.CreateTableSQL. Every member is static, so reading them needs no
 * instance.
 */
using System;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Receive, Provide and Maintain DocuNumDCSchema information.
	/// </summary>
    public class DocuNumDCSchema
    {
        #region FieldNames
        /// <summary>
        /// Each name is the exact column string that DocuNumDC passes to its FieldTo readers and
        /// SQL builders. Renaming a column means changing it here, in DocuNumDC and in the CREATE
        /// TABLE text together.
        /// </summary>
        public static String iNum_id { get { return "iNum_id"; } }
        public static String sCompanyCode { get { return "sCompanyCode"; } }
        public static String sNumType { get { return "sNumType"; } }
        public static String sNumName { get { return "sNumName"; } }
        public static String sNumFormat { get { return "sNumFormat"; } }
        public static String iNumNext { get { return "iNumNext"; } }
        public static String iNumReset { get { return "iNumReset"; } }
        public static String sNumLast { get { return "sNumLast"; } }
        public static String isDefault { get { return "isDefault"; } }
        public static String sDefaultXML { get { return "sDefaultXML"; } }
        public static String sInsert_id { get { return "sInsert_id"; } }
        public static String dtInsert_dt { get { return "dtInsert_dt"; } }
        public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static String iConcurrency_id { get { return "iConcurrency_id"; } }
        #endregion
        #region FieldMaxLength

        /// <summary>
        /// The int, bit, datetime and smallint columns have no nvarchar size and report 0.
        /// </summary>
        public static int iNum_idMaxLength { get { return 0; } }
        /// <summary>
        /// Text limits copy the nvarchar sizes from CreateTableSQL. sCompanyCode is nvarchar(4), so
        /// a five-character company code would not fit.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sNumTypeMaxLength { get { return 5; } }
        public static int sNumNameMaxLength { get { return 50; } }
        public static int sNumFormatMaxLength { get { return 30; } }
        public static int iNumNextMaxLength { get { return 0; } }
        public static int iNumResetMaxLength { get { return 0; } }
        public static int sNumLastMaxLength { get { return 8; } }
        public static int isDefaultMaxLength { get { return 0; } }
        /// <summary>
        /// sDefaultXML is the only ntext column and reports -1 instead of a character size.
        /// </summary>
        public static int sDefaultXMLMaxLength { get { return -1; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
        #endregion

        // pragma: constructors
        #region DocuNumDCSchema() - Constructor
        /// <summary>
        /// Initializes a new instance of the DocuNumDCSchema class, allowing all properties to be empty.
        /// </summary>
        public DocuNumDCSchema()
        {

        }
        #endregion  Constructor

    } // end of DocuNum schema class
}
