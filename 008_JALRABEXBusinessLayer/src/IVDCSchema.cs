/*
 * Exposes each jalrabexIV column name and its size as static properties, so other code can use
 * compiled names instead of string literals. Every name property returns exactly its own name.
 * Every MaxLength property returns the n of the matching nvarchar(n) column in IV.CreateTableSQL,
 * 0 for int, datetime, numeric, bit and smallint columns, and -1 for the ntext and nvarchar(MAX)
 * columns. Nothing here holds state or touches the database.
 */
using System.Data.SqlClient;


namespace JALRABEX.BusinessLayer {
  // NCLGetTableName : jalrabexIV

  public class IVDCSchema {
    
  /// <summary>
  /// All members are static, so an instance carries no data and the constructor does nothing.
  /// </summary>
  public IVDCSchema(){
  }





    /// <summary>
    /// Each getter returns its own property name, so IVDCSchema.iIV_id evaluates to iIV_id, the
    /// primary-key column.
    /// </summary>
    public static string iIV_id {
        get { return "iIV_id"; }
    }
    public static string sCompanyCode {
        get { return "sCompanyCode"; }
    }
    /// <summary>
    /// sIVNum together with sCompanyCode forms the IX_jalrabexIV unique key.
    /// </summary>
    public static string sIVNum {
        get { return "sIVNum"; }
    }
    public static string dtIVDate {
        get { return "dtIVDate"; }
    }
    public static string dtIVDueDate {
        get { return "dtIVDueDate"; }
    }
    public static string sBPCode {
        get { return "sBPCode"; }
    }
    public static string sBPLocationCode {
        get { return "sBPLocationCode"; }
    }
    public static string sBPLocationCode2 {
        get { return "sBPLocationCode2"; }
    }
    public static string sBPLocationCode3 {
        get { return "sBPLocationCode3"; }
    }
    public static string sBPLocationCode4 {
        get { return "sBPLocationCode4"; }
    }
    public static string sIVRef {
        get { return "sIVRef"; }
    }
    public static string sIVSubject {
        get { return "sIVSubject"; }
    }
    public static string sEmployeeCode {
        get { return "sEmployeeCode"; }
    }
    public static string sIVRemark {
        get { return "sIVRemark"; }
    }
    public static string sIVComment {
        get { return "sIVComment"; }
    }
    public static string sCurrencyCode {
        get { return "sCurrencyCode"; }
    }
    /// <summary>
    /// nIVExchange maps to numeric(18, 6), which holds up to 12 digits before the point and 6
    /// after.
    /// </summary>
    public static string nIVExchange {
        get { return "nIVExchange"; }
    }
    public static string sIVPayTerm {
        get { return "sIVPayTerm"; }
    }
    public static string sIVTerms {
        get { return "sIVTerms"; }
    }
    /// <summary>
    /// isIVVoid and isIVInclusive are NOT NULL bit columns, while isIVOpen, isIVCashSale and
    /// isPrintLH allow NULL.
    /// </summary>
    public static string isIVVoid {
        get { return "isIVVoid"; }
    }
    public static string isIVInclusive {
        get { return "isIVInclusive"; }
    }
    public static string isIVOpen {
        get { return "isIVOpen"; }
    }
    public static string sIVChartDebit {
        get { return "sIVChartDebit"; }
    }
    public static string sIVChartDebitBank {
        get { return "sIVChartDebitBank"; }
    }
    public static string sIVChartCredit {
        get { return "sIVChartCredit"; }
    }
    public static string isIVCashSale {
        get { return "isIVCashSale"; }
    }
    /// <summary>
    /// nIVCashAmount has the same numeric(18, 6) type as nIVExchange but allows NULL.
    /// </summary>
    public static string nIVCashAmount {
        get { return "nIVCashAmount"; }
    }
    public static string sIVCashMode {
        get { return "sIVCashMode"; }
    }
    public static string sIVChartBank {
        get { return "sIVChartBank"; }
    }
    public static string isPrintLH {
        get { return "isPrintLH"; }
    }
    public static string sIVDocuProperties {
        get { return "sIVDocuProperties"; }
    }
    public static string sLayoutCode {
        get { return "sLayoutCode"; }
    }
    public static string sLayoutSize {
        get { return "sLayoutSize"; }
    }
    public static string sDocuTitle {
        get { return "sDocuTitle"; }
    }
    public static string sDocuRef1 {
        get { return "sDocuRef1"; }
    }
    public static string sDocuRef2 {
        get { return "sDocuRef2"; }
    }
    public static string sDocuRef3 {
        get { return "sDocuRef3"; }
    }
    public static string sDocuRef4 {
        get { return "sDocuRef4"; }
    }
    public static string sDocuRef5 {
        get { return "sDocuRef5"; }
    }
    public static string sPeppolData {
        get { return "sPeppolData"; }
    }
    public static string dtPostDate {
        get { return "dtPostDate"; }
    }
    public static string sInsert_id {
        get { return "sInsert_id"; }
    }
    public static string dtInsert_dt {
        get { return "dtInsert_dt"; }
    }
    public static string sLastUpdate_id {
        get { return "sLastUpdate_id"; }
    }
    public static string dtLastUpdate_dt {
        get { return "dtLastUpdate_dt"; }
    }
    /// <summary>
    /// iConcurrency_id is a nullable smallint column, the same 16-bit range as the C# short used
    /// for it in EODC.
    /// </summary>
    public static string iConcurrency_id {
        get { return "iConcurrency_id"; }
    }
    //max length

    public static int iIV_idMaxLength {
      // 0 goes with columns that have no character limit in CreateTableSQL. A length check that
      // took it literally would reject every non-empty value.
      get { return 0; }
    }

    public static int sCompanyCodeMaxLength {
      // Matches nvarchar(4): a value such as ABCDE, at 5 characters, exceeds 4 and does not fit
      // the column.
      get { return 4; }
    }

    public static int sIVNumMaxLength {
      get { return 20; }
    }

    public static int dtIVDateMaxLength {
      get { return 0; }
    }

    public static int dtIVDueDateMaxLength {
      get { return 0; }
    }

    public static int sBPCodeMaxLength {
      get { return 20; }
    }

    /// <summary>
    /// All four sBPLocationCode columns share the 10-character limit; only the first takes part in
    /// the jalrabexBPLocation key.
    /// </summary>
    public static int sBPLocationCodeMaxLength {
      get { return 10; }
    }

    public static int sBPLocationCode2MaxLength {
      get { return 10; }
    }

    public static int sBPLocationCode3MaxLength {
      get { return 10; }
    }

    public static int sBPLocationCode4MaxLength {
      get { return 10; }
    }

    public static int sIVRefMaxLength {
      get { return 50; }
    }

    public static int sIVSubjectMaxLength {
      get { return 100; }
    }

    public static int sEmployeeCodeMaxLength {
      get { return 20; }
    }

    public static int sIVRemarkMaxLength {
      // 4000 is the nvarchar(4000) limit of sIVRemark, the same as sIVComment below.
      get { return 4000; }
    }

    public static int sIVCommentMaxLength {
      get { return 4000; }
    }

    public static int sCurrencyCodeMaxLength {
      // 3 characters for sCurrencyCode, which must match a jalrabexCurrency row once the foreign
      // keys exist.
      get { return 3; }
    }

    public static int nIVExchangeMaxLength {
      get { return 0; }
    }

    public static int sIVPayTermMaxLength {
      get { return 4; }
    }

    public static int sIVTermsMaxLength {
      get { return 50; }
    }

    public static int isIVVoidMaxLength {
      get { return 0; }
    }

    public static int isIVInclusiveMaxLength {
      get { return 0; }
    }

    public static int isIVOpenMaxLength {
      get { return 0; }
    }

    public static int sIVChartDebitMaxLength {
      // The three chart debit and credit columns allow 20 characters, while sIVChartBank below
      // allows only 10.
      get { return 20; }
    }

    public static int sIVChartDebitBankMaxLength {
      get { return 20; }
    }

    public static int sIVChartCreditMaxLength {
      get { return 20; }
    }

    public static int isIVCashSaleMaxLength {
      get { return 0; }
    }

    public static int nIVCashAmountMaxLength {
      get { return 0; }
    }

    public static int sIVCashModeMaxLength {
      get { return 10; }
    }

    public static int sIVChartBankMaxLength {
      get { return 10; }
    }

    public static int isPrintLHMaxLength {
      get { return 0; }
    }

    public static int sIVDocuPropertiesMaxLength {
      // -1 is returned for the ntext column, and likewise for sPeppolData's nvarchar(MAX) below.
      // Neither has a fixed length in CreateTableSQL, so a length check has to skip -1 the same
      // way it skips 0.
      get { return -1; }
    }

    public static int sLayoutCodeMaxLength {
      get { return 10; }
    }

    public static int sLayoutSizeMaxLength {
      get { return 10; }
    }

    public static int sDocuTitleMaxLength {
      get { return 50; }
    }

    public static int sDocuRef1MaxLength {
      get { return 50; }
    }

    public static int sDocuRef2MaxLength {
      get { return 50; }
    }

    public static int sDocuRef3MaxLength {
      get { return 50; }
    }

    public static int sDocuRef4MaxLength {
      get { return 50; }
    }

    public static int sDocuRef5MaxLength {
      get { return 50; }
    }

    public static int sPeppolDataMaxLength {
      get { return -1; }
    }

    /// <summary>
    /// 0 for dtPostDate, a NOT NULL datetime column.
    /// </summary>
    public static int dtPostDateMaxLength {
      get { return 0; }
    }

    public static int sInsert_idMaxLength {
      // 50 matches the nvarchar(50) size of both sInsert_id and sLastUpdate_id.
      get { return 50; }
    }

    public static int dtInsert_dtMaxLength {
      get { return 0; }
    }

    public static int sLastUpdate_idMaxLength {
      get { return 50; }
    }

    public static int dtLastUpdate_dtMaxLength {
      get { return 0; }
    }

    public static int iConcurrency_idMaxLength {
      // 0, since iConcurrency_id is smallint rather than text.
      get { return 0; }
    }
    
    
    
  }

}
