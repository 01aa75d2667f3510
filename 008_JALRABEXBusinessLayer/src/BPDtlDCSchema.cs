/*
 * Gives the jalrabexBPDtl column names and column size limits as static properties. Code can then
 * refer to a column through a property instead of typing its name as a string. The MaxLength
 * properties repeat the nvarchar sizes declared in BPDtl.CreateTableSQL, and the two have to be
 * changed together.
 */
namespace JALRABEX.BusinessLayer
{
  public class BPDtlDCSchema
  {
    /// <summary>
    /// Each property returns its own name as a string, which is the column name used in the table
    /// DDL.
    /// </summary>
    public static string iBPDtl_id { get {return "iBPDtl_id"; } }
    public static string sCompanyCode { get {return "sCompanyCode"; } }
    public static string sBPCode { get {return "sBPCode"; } }
    public static string sBPDtlCGroup { get {return "sBPDtlCGroup"; } }
    public static string sBPDtlCTerm { get {return "sBPDtlCTerm"; } }
    public static string sBPDtlCCurrency { get {return "sBPDtlCCurrency"; } }
    public static string sBPDtlCRemark { get {return "sBPDtlCRemark"; } }
    public static string sBPDtlCRef { get {return "sBPDtlCRef"; } }
    public static string isBPDtlCInclusive { get {return "isBPDtlCInclusive"; } }
    public static string sBPDtlCTax { get {return "sBPDtlCTax"; } }
    public static string sBPDtlVGroup { get {return "sBPDtlVGroup"; } }
    public static string sBPDtlVTerm { get {return "sBPDtlVTerm"; } }
    public static string sBPDtlVCurrency { get {return "sBPDtlVCurrency"; } }
    public static string sBPDtlVRemark { get {return "sBPDtlVRemark"; } }
    public static string sBPDtlVRef { get {return "sBPDtlVRef"; } }
    public static string isBPDtlVInclusive { get {return "isBPDtlVInclusive"; } }
    public static string sBPDtlVTax { get {return "sBPDtlVTax"; } }
    public static string sInsert_id { get {return "sInsert_id"; } }
    public static string dtInsert_dt { get {return "dtInsert_dt"; } }
    public static string sLastUpdate_id { get {return "sLastUpdate_id"; } }
    public static string dtLastUpdate_dt { get {return "dtLastUpdate_dt"; } }
    public static string iConcurrency_id { get {return "iConcurrency_id"; } }

    /// <summary>
    /// Sizes follow the nvarchar declarations, for example 4 for sCompanyCode, 20 for sBPCode and
    /// 4000 for each remark column. The int, bit, datetime and smallint columns return 0.
    /// </summary>
    public static int iBPDtl_idMaxLength { get {return 0; } }
    public static int sCompanyCodeMaxLength { get {return 4; } }
    public static int sBPCodeMaxLength { get {return 20; } }
    public static int sBPDtlCGroupMaxLength { get {return 30; } }
    public static int sBPDtlCTermMaxLength { get {return 4; } }
    public static int sBPDtlCCurrencyMaxLength { get {return 3; } }
    public static int sBPDtlCRemarkMaxLength { get {return 4000; } }
    public static int sBPDtlCRefMaxLength { get {return 100; } }
    public static int isBPDtlCInclusiveMaxLength { get {return 0; } }
    public static int sBPDtlCTaxMaxLength { get {return 10; } }
    public static int sBPDtlVGroupMaxLength { get {return 30; } }
    public static int sBPDtlVTermMaxLength { get {return 4; } }
    public static int sBPDtlVCurrencyMaxLength { get {return 3; } }
    public static int sBPDtlVRemarkMaxLength { get {return 4000; } }
    public static int sBPDtlVRefMaxLength { get {return 100; } }
    public static int isBPDtlVInclusiveMaxLength { get {return 0; } }
    public static int sBPDtlVTaxMaxLength { get {return 10; } }
    public static int sInsert_idMaxLength { get {return 50; } }
    public static int dtInsert_dtMaxLength { get {return 0; } }
    public static int sLastUpdate_idMaxLength { get {return 50; } }
    public static int dtLastUpdate_dtMaxLength { get {return 0; } }
    public static int iConcurrency_idMaxLength { get {return 0; } }
  }
}
