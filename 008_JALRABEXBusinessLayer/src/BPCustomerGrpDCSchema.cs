/*
 * Exposes the column names and text lengths of jalrabexBPCustomerGrp as static read-only
 * properties, so callers can refer to columns through members instead of string literals.
 */
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and sizes for jalrabexBPCustomerGrp, so callers need not hard-code them.
    /// </summary>
    public class BPCustomerGrpDCSchema
    {
        /// <summary>
        /// Each getter returns a literal equal to its own property name, so
        /// BPCustomerGrpDCSchema.sIVdebit yields "sIVdebit". Renaming a column means changing both
        /// the property and its string.
        /// </summary>
        public static string iBPCustomerGrp_id                    { get { return "iBPCustomerGrp_id"; } }
        public static string sBPCustomerGrpName                { get { return "sBPCustomerGrpName"; } }
        public static string sIVdebit                { get { return "sIVdebit"; } }
        public static string sIVcredit                { get { return "sIVcredit"; } }
        public static string sDNdebit                { get { return "sDNdebit"; } }
        public static string sDNcredit                { get { return "sDNcredit"; } }
        public static string sCNdebit                { get { return "sCNdebit"; } }
        public static string sCNcredit                { get { return "sCNcredit"; } }
        public static string isLastSellingPrice                { get { return "isLastSellingPrice"; } }
        public static string sInsert_id                { get { return "sInsert_id"; } }
        public static string dtInsert_dt                { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id                { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt                { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id                { get { return "iConcurrency_id"; } }

        /// <summary>
        /// A zero here marks a column with no character length (int, bit, datetime or smallint),
        /// not a zero-length limit. Text columns carry their nvarchar size from
        /// BPCustomerGrp.CreateTableSQL, for example 30 for the group name and 20 for each code
        /// column.
        /// </summary>
        public static int iBPCustomerGrp_idMaxLength { get { return 0; } }
        public static int sBPCustomerGrpNameMaxLength { get { return 30; } }
        public static int sIVdebitMaxLength { get { return 20; } }
        public static int sIVcreditMaxLength { get { return 20; } }
        public static int sDNdebitMaxLength { get { return 20; } }
        public static int sDNcreditMaxLength { get { return 20; } }
        public static int sCNdebitMaxLength { get { return 20; } }
        public static int sCNcreditMaxLength { get { return 20; } }
        public static int isLastSellingPriceMaxLength { get { return 0; } }
        /// <summary>
        /// The two audit id columns allow 50 characters, matching their nvarchar(50) definition.
        /// </summary>
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
