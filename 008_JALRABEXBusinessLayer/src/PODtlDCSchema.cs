/*
 * Holds the column names and length limits of the jalrabexPODtl table in one place.
 * PODtl.CreateTableSQL reads the name properties to build its DDL and key clauses.
 */
#region Generated Code
namespace JALRABEX.BusinessLayer {
public class PODtlDCSchema
{
	/// <summary>
	/// Each name property returns a string equal to its own property name.
	/// </summary>
	public static string iPODtl_id {get {return "iPODtl_id";}}
	public static string iPODtlLine {get {return "iPODtlLine";}}
	public static string sCompanyCode {get {return "sCompanyCode";}}
	public static string sPONum {get {return "sPONum";}}
	public static string sPODtlSN {get {return "sPODtlSN";}}
	public static string sItemCode {get {return "sItemCode";}}
	public static string sPODtlDescription {get {return "sPODtlDescription";}}
	public static string nPODtlQty {get {return "nPODtlQty";}}
	public static string nPODtlPrice {get {return "nPODtlPrice";}}
	public static string nPODtlAmount {get {return "nPODtlAmount";}}
	public static string sPODtlUOM {get {return "sPODtlUOM";}}
	public static string sUOMCode {get {return "sUOMCode";}}
	public static string sTaxCode {get {return "sTaxCode";}}
	public static string nPODtlTAmt {get {return "nPODtlTAmt";}}
	public static string nPODtlTGst {get {return "nPODtlTGst";}}
	public static string nPODtlTTotal {get {return "nPODtlTTotal";}}
	public static string sJobCode {get {return "sJobCode";}}
	public static string sCostCode {get {return "sCostCode";}}
	public static string sPODtlRemark {get {return "sPODtlRemark";}}
	public static string isPOItemRemark {get {return "isPOItemRemark";}}
	public static string sInsert_id {get {return "sInsert_id";}}
	public static string dtInsert_dt {get {return "dtInsert_dt";}}
	public static string sLastUpdate_id {get {return "sLastUpdate_id";}}
	public static string dtLastUpdate_dt {get {return "dtLastUpdate_dt";}}
	public static string iConcurrency_id {get {return "iConcurrency_id";}}
	/// <summary>
	/// The MaxLength properties return 0 for the int, numeric, bit, datetime and smallint columns.
	/// For the nvarchar columns they return the same length that CreateTableSQL declares.
	/// </summary>
	public static int iPODtl_idMaxLength {get {return 0;}}
	public static int iPODtlLineMaxLength {get {return 0;}}
	/// <summary>
	/// Here 4 matches nvarchar(4) on sCompanyCode, so a five-character company code would not fit
	/// the column.
	/// </summary>
	public static int sCompanyCodeMaxLength {get {return 4;}}
	public static int sPONumMaxLength {get {return 20;}}
	public static int sPODtlSNMaxLength {get {return 5;}}
	public static int sItemCodeMaxLength {get {return 50;}}
	/// <summary>
	/// This is the largest bounded length in the table and matches nvarchar(1000).
	/// </summary>
	public static int sPODtlDescriptionMaxLength {get {return 1000;}}
	public static int nPODtlQtyMaxLength {get {return 0;}}
	public static int nPODtlPriceMaxLength {get {return 0;}}
	public static int nPODtlAmountMaxLength {get {return 0;}}
	public static int sPODtlUOMMaxLength {get {return 20;}}
	public static int sUOMCodeMaxLength {get {return 20;}}
	public static int sTaxCodeMaxLength {get {return 10;}}
	public static int nPODtlTAmtMaxLength {get {return 0;}}
	public static int nPODtlTGstMaxLength {get {return 0;}}
	public static int nPODtlTTotalMaxLength {get {return 0;}}
	public static int sJobCodeMaxLength {get {return 20;}}
	public static int sCostCodeMaxLength {get {return 20;}}
	/// <summary>
	/// The value -1 marks the ntext column, which has no declared length.
	/// </summary>
	public static int sPODtlRemarkMaxLength {get {return -1;}}
	public static int isPOItemRemarkMaxLength {get {return 0;}}
	/// <summary>
	/// Both audit user-id columns allow 50 characters, matching nvarchar(50).
	/// </summary>
	public static int sInsert_idMaxLength {get {return 50;}}
	public static int dtInsert_dtMaxLength {get {return 0;}}
	public static int sLastUpdate_idMaxLength {get {return 50;}}
	public static int dtLastUpdate_dtMaxLength {get {return 0;}}
	public static int iConcurrency_idMaxLength {get {return 0;}}
}
}
#endregion
