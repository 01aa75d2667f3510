/*
 * Exposes the column names of jalrabexRPDtl2_Import as static string properties, along with each
 * column's size limit. Callers can use these to name columns and check lengths without literal
 * strings. Each name property returns exactly the bracketed name used in
 * RPDtl2_Import.CreateTableSQL. Each positive limit equals the n of that column's nvarchar(n).
 * Nothing ties the two files together, so a schema change has to be made in both.
 */
namespace JALRABEX.BusinessLayer
{
    public class RPDtl2_ImportDCSchema
    {
        /// <summary>
        /// Names must match the SQL column names character for character. A renamed column needs
        /// the same change here and in CreateTableSQL.
        /// </summary>
        public static string iRPDtl_id { get { return "iRPDtl_id"; } }
        public static string iRP_id { get { return "iRP_id"; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        public static string sRPNum { get { return "sRPNum"; } }
        public static string sRPDtlDescription { get { return "sRPDtlDescription"; } }
        public static string nRPDtlTAmt { get { return "nRPDtlTAmt"; } }
        public static string nRPDtlTGst { get { return "nRPDtlTGst"; } }
        public static string nRPDtlTTotal { get { return "nRPDtlTTotal"; } }
        public static string nRPDtlAAmt { get { return "nRPDtlAAmt"; } }
        public static string nRPDtlAGst { get { return "nRPDtlAGst"; } }
        public static string nRPDtlATotal { get { return "nRPDtlATotal"; } }
        public static string nRPDtlLAmt { get { return "nRPDtlLAmt"; } }
        public static string nRPDtlLGst { get { return "nRPDtlLGst"; } }
        public static string nRPDtlLTotal { get { return "nRPDtlLTotal"; } }
        public static string sChartCode { get { return "sChartCode"; } }
        public static string sJobCode { get { return "sJobCode"; } }
        public static string sTaxCode { get { return "sTaxCode"; } }
        public static string sRPChartTax { get { return "sRPChartTax"; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        /// <summary>
        /// MaxLength is 0 for each int, numeric, datetime and smallint column, which have no
        /// character length in the table definition. Only nvarchar columns return a positive value.
        /// </summary>
        public static int iRPDtl_idMaxLength { get { return 0; } }
        public static int iRP_idMaxLength { get { return 0; } }
        /// <summary>
        /// Positive limits count characters the way nvarchar(n) does. For example, sCompanyCode
        /// takes at most 4, so a 5-character code is over the limit. Under SQL Server's default
        /// settings, that insert would be rejected.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int sRPNumMaxLength { get { return 20; } }
        /// <summary>
        /// sRPDtlDescription, at 1000, is the widest column. Comparing a .NET string's Length
        /// against it counts UTF-16 code units, which matches what nvarchar counts.
        /// </summary>
        public static int sRPDtlDescriptionMaxLength { get { return 1000; } }
        public static int nRPDtlTAmtMaxLength { get { return 0; } }
        public static int nRPDtlTGstMaxLength { get { return 0; } }
        public static int nRPDtlTTotalMaxLength { get { return 0; } }
        public static int nRPDtlAAmtMaxLength { get { return 0; } }
        public static int nRPDtlAGstMaxLength { get { return 0; } }
        public static int nRPDtlATotalMaxLength { get { return 0; } }
        public static int nRPDtlLAmtMaxLength { get { return 0; } }
        public static int nRPDtlLGstMaxLength { get { return 0; } }
        public static int nRPDtlLTotalMaxLength { get { return 0; } }
        public static int sChartCodeMaxLength { get { return 10; } }
        public static int sJobCodeMaxLength { get { return 20; } }
        public static int sTaxCodeMaxLength { get { return 10; } }
        public static int sRPChartTaxMaxLength { get { return 20; } }
        /// <summary>
        /// The audit columns sInsert_id and sLastUpdate_id share the limit of 50 from their
        /// nvarchar(50) definitions.
        /// </summary>
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
