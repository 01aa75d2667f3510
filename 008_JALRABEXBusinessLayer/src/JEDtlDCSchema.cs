/*
 * Publishes the column names of jalrabexJEDtl and the text limit of each column as static
 * read-only properties, in two parallel sets that follow the table's column order. Each name
 * property returns a fixed literal, and each MaxLength property equals the nvarchar size of its
 * column. Columns with no character length, which are the int, bit, numeric, datetime and smallint
 * ones, report 0.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and text limits for jalrabexJEDtl, so callers do not hard-code string literals;
    /// each name must match the column in JEDtl.CreateTableSQL.
    /// </summary>
    public class JEDtlDCSchema
    {
        /// <summary>
        /// The returned literal is what has to match the column, not the property name, so renaming
        /// a property without changing its literal keeps working.
        /// </summary>
        public static string iJEDtl_id {get {return "iJEDtl_id";}}
        public static string sCompanyCode {get {return "sCompanyCode";}}
        public static string sJENum {get {return "sJENum";}}
        public static string sChartCode {get {return "sChartCode";}}
        public static string sBPCode {get {return "sBPCode";}}
        public static string sDocuType {get {return "sDocuType";}}
        public static string sDocuNum {get {return "sDocuNum";}}
        public static string isDebit {get {return "isDebit";}}
        public static string sJERef {get {return "sJERef";}}
        public static string sJEDescription {get {return "sJEDescription";}}
        public static string nJEDtlTAmt {get {return "nJEDtlTAmt";}}
        public static string sCurrencyCode {get {return "sCurrencyCode";}}
        public static string nJEDtlExchange {get {return "nJEDtlExchange";}}
        public static string nJEDtlAAmt {get {return "nJEDtlAAmt";}}
        public static string sTaxCode {get {return "sTaxCode";}}
        public static string sJobCode {get {return "sJobCode";}}
        public static string sCostCode {get {return "sCostCode";}}
        public static string nJEDtlLAmt {get {return "nJEDtlLAmt";}}
        public static string nTaxTAmt {get {return "nTaxTAmt";}}
        public static string nTaxAAmt {get {return "nTaxAAmt";}}
        public static string nTaxLAmt {get {return "nTaxLAmt";}}
        /// <summary>
        /// The four audit columns are nullable, so rows can be written without them.
        /// </summary>
        public static string sInsert_id {get {return "sInsert_id";}}
        public static string dtInsert_dt {get {return "dtInsert_dt";}}
        public static string sLastUpdate_id {get {return "sLastUpdate_id";}}
        public static string dtLastUpdate_dt {get {return "dtLastUpdate_dt";}}
        public static string iConcurrency_id {get {return "iConcurrency_id";}}
        /// <summary>
        /// Here 0 means the column has no character length, not that only empty text fits;
        /// iJEDtl_id is an int.
        /// </summary>
        public static int iJEDtl_idMaxLength {get {return 0;}}
        /// <summary>
        /// Text limits are nvarchar sizes, counted in two-byte units, so a four-character company
        /// code such as A001 fits but a five-character one does not.
        /// </summary>
        public static int sCompanyCodeMaxLength {get {return 4;}}
        public static int sJENumMaxLength {get {return 20;}}
        public static int sChartCodeMaxLength {get {return 20;}}
        public static int sBPCodeMaxLength {get {return 20;}}
        public static int sDocuTypeMaxLength {get {return 2;}}
        public static int sDocuNumMaxLength {get {return 20;}}
        public static int isDebitMaxLength {get {return 0;}}
        public static int sJERefMaxLength {get {return 20;}}
        /// <summary>
        /// 4000 is the largest explicit size nvarchar(n) accepts in SQL Server.
        /// </summary>
        public static int sJEDescriptionMaxLength {get {return 4000;}}
        /// <summary>
        /// Amount, rate and tax columns are numeric, so their limits are 0, and their range comes
        /// from the precision and scale in CreateTableSQL.
        /// </summary>
        public static int nJEDtlTAmtMaxLength {get {return 0;}}
        /// <summary>
        /// Matches nvarchar(3) on sCurrencyCode, which is also the key into jalrabexCurrency, so
        /// longer codes cannot be stored.
        /// </summary>
        public static int sCurrencyCodeMaxLength {get {return 3;}}
        public static int nJEDtlExchangeMaxLength {get {return 0;}}
        public static int nJEDtlAAmtMaxLength {get {return 0;}}
        public static int sTaxCodeMaxLength {get {return 10;}}
        public static int sJobCodeMaxLength {get {return 20;}}
        public static int sCostCodeMaxLength {get {return 20;}}
        public static int nJEDtlLAmtMaxLength {get {return 0;}}
        public static int nTaxTAmtMaxLength {get {return 0;}}
        public static int nTaxAAmtMaxLength {get {return 0;}}
        public static int nTaxLAmtMaxLength {get {return 0;}}
        /// <summary>
        /// 50 matches nvarchar(50) on both user-id audit columns.
        /// </summary>
        public static int sInsert_idMaxLength {get {return 50;}}
        public static int dtInsert_dtMaxLength {get {return 0;}}
        public static int sLastUpdate_idMaxLength {get {return 50;}}
        public static int dtLastUpdate_dtMaxLength {get {return 0;}}
        /// <summary>
        /// iConcurrency_id is a smallint, which holds -32768 to 32767, so it reports 0.
        /// </summary>
        public static int iConcurrency_idMaxLength {get {return 0;}}
    }
}
