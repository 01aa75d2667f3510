/*
 * Supplies the column names and text length limits of the jalrabexDODtl_Log table as static
 * read-only properties, so code can refer to columns without typing literals. Each name property
 * returns exactly the identifier used for that column in the CREATE TABLE statement built by
 * DODtl_Log.CreateTableSQL, so renaming a column there means changing the matching property here.
 * Each MaxLength property mirrors the nvarchar size declared for that column. Columns with no
 * character length carry 0, and the ntext remark column carries -1. Nothing here holds state or
 * touches the database.
 */
namespace JALRABEX.BusinessLayer
{
  /// <summary>
  /// Represents the DODtl_Log schema
  /// </summary>
  public class DODtl_LogDCSchema
  {
    /// <summary>
    /// Every other member is static, so an instance carries no data of its own.
    /// </summary>
    public DODtl_LogDCSchema(){}

    // Fields which define the database layout.
    public static string iDODtl_id {get { return "iDODtl_id"; }}
    /// <summary>
    /// Names the column that the FK_jalrabexDODtl_Log_jalrabexDO_Log constraint links to iDO_id in
    /// jalrabexDO_Log.
    /// </summary>
    public static string iDO_id {get { return "iDO_id"; }}
    /// <summary>
    /// This column, sDONum, iDODtlLine and the two id columns are declared NOT NULL, and every
    /// later column allows NULL.
    /// </summary>
    public static string sCompanyCode {get { return "sCompanyCode"; }}
    public static string sDONum {get { return "sDONum"; }}
    public static string iDODtlLine {get { return "iDODtlLine"; }}
    public static string sDODtlSN {get { return "sDODtlSN"; }}
    public static string sItemCode {get { return "sItemCode"; }}
    public static string sDODtlDescription {get { return "sDODtlDescription"; }}
    /// <summary>
    /// The n-prefixed columns are numeric in the table, and their precision and scale, such as (18,
    /// 6) here, are not exposed by this class.
    /// </summary>
    public static string nDODtlQty {get { return "nDODtlQty"; }}
    public static string nDODtlPrice {get { return "nDODtlPrice"; }}
    public static string nDODtlAmount {get { return "nDODtlAmount"; }}
    public static string sDODtlUOM {get { return "sDODtlUOM"; }}
    public static string sUOMCode {get { return "sUOMCode"; }}
    /// <summary>
    /// Declared numeric(5, 2), so a stored percentage holds at most three digits before the point,
    /// for example 100.00 but not 1000.00.
    /// </summary>
    public static string nDODtlDiscPct {get { return "nDODtlDiscPct"; }}
    public static string nDODtlDiscAmt {get { return "nDODtlDiscAmt"; }}
    public static string sTaxCode {get { return "sTaxCode"; }}
    public static string nDODtlTAmt {get { return "nDODtlTAmt"; }}
    public static string nDODtlTGst {get { return "nDODtlTGst"; }}
    public static string nDODtlTTotal {get { return "nDODtlTTotal"; }}
    public static string nDODtlAAmt {get { return "nDODtlAAmt"; }}
    public static string nDODtlAGst {get { return "nDODtlAGst"; }}
    public static string nDODtlATotal {get { return "nDODtlATotal"; }}
    public static string sDODtlRefNum {get { return "sDODtlRefNum"; }}
    public static string iDODtlRefLine {get { return "iDODtlRefLine"; }}
    public static string sWarehouseCode {get { return "sWarehouseCode"; }}
    public static string sStockLocation {get { return "sStockLocation"; }}
    public static string sStockLot {get { return "sStockLot"; }}
    public static string sJobCode {get { return "sJobCode"; }}
    public static string sCostCode {get { return "sCostCode"; }}
    /// <summary>
    /// Both is-prefixed columns are bit in the table.
    /// </summary>
    public static string isDOItemInventory {get { return "isDOItemInventory"; }}
    public static string isDOItemRemark {get { return "isDOItemRemark"; }}
    public static string sDODtlRemark {get { return "sDODtlRemark"; }}
    /// <summary>
    /// The four audit columns from here pair an nvarchar(50) user id with a datetime stamp, one
    /// pair for insert and one for last update.
    /// </summary>
    public static string sInsert_id {get { return "sInsert_id"; }}
    public static string dtInsert_dt {get { return "dtInsert_dt"; }}
    public static string sLastUpdate_id {get { return "sLastUpdate_id"; }}
    public static string dtLastUpdate_dt {get { return "dtLastUpdate_dt"; }}
    /// <summary>
    /// Declared smallint, so its values range from -32768 to 32767.
    /// </summary>
    public static string iConcurrency_id {get { return "iConcurrency_id"; }}

    // Fields which define the maximum length of a value.
    public static int iDODtl_idMaxLength {get { return 0; }}
    /// <summary>
    /// Zero marks a column with no character length: int here, and likewise the numeric, bit,
    /// datetime and smallint columns below.
    /// </summary>
    public static int iDO_idMaxLength {get { return 0; }}
    /// <summary>
    /// Matches nvarchar(4) in the table, so a five-character company code would not fit the column.
    /// </summary>
    public static int sCompanyCodeMaxLength {get { return 4; }}
    public static int sDONumMaxLength {get { return 20; }}
    public static int iDODtlLineMaxLength {get { return 0; }}
    public static int sDODtlSNMaxLength {get { return 5; }}
    public static int sItemCodeMaxLength {get { return 50; }}
    /// <summary>
    /// This is the longest bounded text column, declared nvarchar(1000).
    /// </summary>
    public static int sDODtlDescriptionMaxLength {get { return 1000; }}
    public static int nDODtlQtyMaxLength {get { return 0; }}
    public static int nDODtlPriceMaxLength {get { return 0; }}
    public static int nDODtlAmountMaxLength {get { return 0; }}
    public static int sDODtlUOMMaxLength {get { return 20; }}
    public static int sUOMCodeMaxLength {get { return 20; }}
    public static int nDODtlDiscPctMaxLength {get { return 0; }}
    public static int nDODtlDiscAmtMaxLength {get { return 0; }}
    public static int sTaxCodeMaxLength {get { return 10; }}
    public static int nDODtlTAmtMaxLength {get { return 0; }}
    public static int nDODtlTGstMaxLength {get { return 0; }}
    public static int nDODtlTTotalMaxLength {get { return 0; }}
    public static int nDODtlAAmtMaxLength {get { return 0; }}
    public static int nDODtlAGstMaxLength {get { return 0; }}
    public static int nDODtlATotalMaxLength {get { return 0; }}
    public static int sDODtlRefNumMaxLength {get { return 20; }}
    public static int iDODtlRefLineMaxLength {get { return 0; }}
    public static int sWarehouseCodeMaxLength {get { return 10; }}
    public static int sStockLocationMaxLength {get { return 10; }}
    public static int sStockLotMaxLength {get { return 10; }}
    public static int sJobCodeMaxLength {get { return 20; }}
    public static int sCostCodeMaxLength {get { return 20; }}
    public static int isDOItemInventoryMaxLength {get { return 0; }}
    public static int isDOItemRemarkMaxLength {get { return 0; }}
    /// <summary>
    /// The remark column is ntext, which has no declared length. It is the only column given -1
    /// rather than a positive size or 0.
    /// </summary>
    public static int sDODtlRemarkMaxLength {get { return -1; }}
    public static int sInsert_idMaxLength {get { return 50; }}
    public static int dtInsert_dtMaxLength {get { return 0; }}
    public static int sLastUpdate_idMaxLength {get { return 50; }}
    public static int dtLastUpdate_dtMaxLength {get { return 0; }}
    public static int iConcurrency_idMaxLength {get { return 0; }}
  } // end of DODtl_LogDCSchema
} // end of namespace
