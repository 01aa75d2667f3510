/*
 * Exposes, through static read-only properties, the string keys for the fields of an RP_Log
 * record, each paired with a maximum-length property named by adding the suffix MaxLength. Every
 * name property returns a string equal to its own identifier, so callers index rows or build
 * parameters with compile-checked names instead of repeating literals. Every key starting with i,
 * is, dt or n has a length of 0, every s key has a positive bound, and sRPDocuProperties alone
 * returns -1. The class holds no state, so its members can be read in any order.
 */
namespace JALRABEX.BusinessLayer {
    /// <summary>
    /// All members are static getters with fixed values, so the class is never instantiated to be
    /// used, and each read returns the same value.
    /// </summary>
    public class RP_LogDCSchema {
        /// <summary>
        /// The returned text must stay identical to the property name. If a rename changes only one
        /// of the two, lookups through this key and code that uses the literal name will target
        /// different fields.
        /// </summary>
        public static string iRP_id {
            get {
                return "iRP_id";
            }
        }
        public static string sCompanyCode {
            get {
                return "sCompanyCode";
            }
        }
        public static string sRPNum {
            get {
                return "sRPNum";
            }
        }
        /// <summary>
        /// The is-prefixed keys (isRPReceipt, isRPMisc, isRPBank and later isRPVoid through
        /// isPrintLH) each return their own name; their length partners all return 0.
        /// </summary>
        public static string isRPReceipt {
            get {
                return "isRPReceipt";
            }
        }
        public static string isRPMisc {
            get {
                return "isRPMisc";
            }
        }
        public static string isRPBank {
            get {
                return "isRPBank";
            }
        }
        /// <summary>
        /// dtRPDate pairs with dtRPDateMaxLength, which is 0, so any length check on this key must
        /// skip it rather than treat every value as too long.
        /// </summary>
        public static string dtRPDate {
            get {
                return "dtRPDate";
            }
        }
        public static string sBPCode {
            get {
                return "sBPCode";
            }
        }
        public static string sBPLocationCode {
            get {
                return "sBPLocationCode";
            }
        }
        public static string sRPName {
            get {
                return "sRPName";
            }
        }
        /// <summary>
        /// sRPChequeName has the same 100-character bound as sRPName, but the two are separate keys
        /// and can hold different values.
        /// </summary>
        public static string sRPChequeName {
            get {
                return "sRPChequeName";
            }
        }
        public static string sRPUEN {
            get {
                return "sRPUEN";
            }
        }
        public static string sRPMode {
            get {
                return "sRPMode";
            }
        }
        public static string sRPRef {
            get {
                return "sRPRef";
            }
        }
        /// <summary>
        /// sRPRemark and sRPComment both carry the largest positive bound in the class, 4000, while
        /// isRPRemark further down is a separate key with a length of 0.
        /// </summary>
        public static string sRPRemark {
            get {
                return "sRPRemark";
            }
        }
        public static string sRPComment {
            get {
                return "sRPComment";
            }
        }
        /// <summary>
        /// The three sRPChart keys share a 20-character bound, the same as sRPNum and sBPCode.
        /// </summary>
        public static string sRPChartBank {
            get {
                return "sRPChartBank";
            }
        }
        public static string sRPChartCharges {
            get {
                return "sRPChartCharges";
            }
        }
        public static string sRPChartExchange {
            get {
                return "sRPChartExchange";
            }
        }
        /// <summary>
        /// sCurrencyCode and sRPTransCurrency are the only keys bounded at 3, so a four-character
        /// value fails a check against either of them.
        /// </summary>
        public static string sCurrencyCode {
            get {
                return "sCurrencyCode";
            }
        }
        /// <summary>
        /// The n-prefixed keys for charges, exchange, transaction amount and bank amount all have a
        /// length of 0.
        /// </summary>
        public static string nRPCharges {
            get {
                return "nRPCharges";
            }
        }
        public static string nRPExchange {
            get {
                return "nRPExchange";
            }
        }
        public static string sRPTransCurrency {
            get {
                return "sRPTransCurrency";
            }
        }
        public static string nRPTransAmount {
            get {
                return "nRPTransAmount";
            }
        }
        public static string nRPTransExchange {
            get {
                return "nRPTransExchange";
            }
        }
        public static string nRPBankAmount {
            get {
                return "nRPBankAmount";
            }
        }
        public static string isRPVoid {
            get {
                return "isRPVoid";
            }
        }
        public static string isRPAC {
            get {
                return "isRPAC";
            }
        }
        public static string isRPBearer {
            get {
                return "isRPBearer";
            }
        }
        public static string isRPRemark {
            get {
                return "isRPRemark";
            }
        }
        public static string isPrintLH {
            get {
                return "isPrintLH";
            }
        }
        /// <summary>
        /// sRPDocuProperties is the only key whose length partner is negative. A plain check such
        /// as value.Length &gt; MaxLength would reject every value, including an empty string, so
        /// callers need a separate branch for -1.
        /// </summary>
        public static string sRPDocuProperties {
            get {
                return "sRPDocuProperties";
            }
        }
        public static string sLayoutCode {
            get {
                return "sLayoutCode";
            }
        }
        public static string sLayoutSize {
            get {
                return "sLayoutSize";
            }
        }
        public static string sDocuTitle {
            get {
                return "sDocuTitle";
            }
        }
        /// <summary>
        /// sDocuRef1 through sDocuRef5 are five parallel keys with the same 50-character bound, so
        /// a loop over them can apply one limit.
        /// </summary>
        public static string sDocuRef1 {
            get {
                return "sDocuRef1";
            }
        }
        public static string sDocuRef2 {
            get {
                return "sDocuRef2";
            }
        }
        public static string sDocuRef3 {
            get {
                return "sDocuRef3";
            }
        }
        public static string sDocuRef4 {
            get {
                return "sDocuRef4";
            }
        }
        public static string sDocuRef5 {
            get {
                return "sDocuRef5";
            }
        }
        public static string dtPostDate {
            get {
                return "dtPostDate";
            }
        }
        /// <summary>
        /// sInsert_id and sLastUpdate_id are bounded at 50, while their dt partners (dtInsert_dt,
        /// dtLastUpdate_dt) have a length of 0.
        /// </summary>
        public static string sInsert_id {
            get {
                return "sInsert_id";
            }
        }
        public static string dtInsert_dt {
            get {
                return "dtInsert_dt";
            }
        }
        public static string sLastUpdate_id {
            get {
                return "sLastUpdate_id";
            }
        }
        public static string dtLastUpdate_dt {
            get {
                return "dtLastUpdate_dt";
            }
        }
        /// <summary>
        /// iConcurrency_id and iModify_id return their own names like every other key, and both
        /// have a length of 0.
        /// </summary>
        public static string iConcurrency_id {
            get {
                return "iConcurrency_id";
            }
        }
        public static string iModify_id {
            get {
                return "iModify_id";
            }
        }
        /// <summary>
        /// The length section begins here, in the same order as the names above, so each name and
        /// its MaxLength partner can be read side by side. 0 here and on every other i, is, dt or n
        /// key means no character bound is given, not a limit of zero characters.
        /// </summary>
        public static int iRP_idMaxLength {
            get {
                return 0;
            }
        }
        /// <summary>
        /// sCompanyCode is bounded at 4, so "ABCD" fits and "ABCDE" is one character over.
        /// </summary>
        public static int sCompanyCodeMaxLength {
            get {
                return 4;
            }
        }
        /// <summary>
        /// sRPNum allows 20 characters. A validator comparing value.Length against this returns
        /// within bounds for lengths 0 through 20.
        /// </summary>
        public static int sRPNumMaxLength {
            get {
                return 20;
            }
        }
        public static int isRPReceiptMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPMiscMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPBankMaxLength {
            get {
                return 0;
            }
        }
        public static int dtRPDateMaxLength {
            get {
                return 0;
            }
        }
        public static int sBPCodeMaxLength {
            get {
                return 20;
            }
        }
        public static int sBPLocationCodeMaxLength {
            get {
                return 10;
            }
        }
        public static int sRPNameMaxLength {
            get {
                return 100;
            }
        }
        public static int sRPChequeNameMaxLength {
            get {
                return 100;
            }
        }
        public static int sRPUENMaxLength {
            get {
                return 50;
            }
        }
        public static int sRPModeMaxLength {
            get {
                return 20;
            }
        }
        public static int sRPRefMaxLength {
            get {
                return 50;
            }
        }
        /// <summary>
        /// These 4000-character bounds for sRPRemark and sRPComment are the largest positive limits
        /// here, about forty times the 100 allowed for sRPName.
        /// </summary>
        public static int sRPRemarkMaxLength {
            get {
                return 4000;
            }
        }
        public static int sRPCommentMaxLength {
            get {
                return 4000;
            }
        }
        public static int sRPChartBankMaxLength {
            get {
                return 20;
            }
        }
        public static int sRPChartChargesMaxLength {
            get {
                return 20;
            }
        }
        public static int sRPChartExchangeMaxLength {
            get {
                return 20;
            }
        }
        /// <summary>
        /// sCurrencyCode is 3, matching sRPTransCurrencyMaxLength below, so currency values checked
        /// against either key fail at four characters.
        /// </summary>
        public static int sCurrencyCodeMaxLength {
            get {
                return 3;
            }
        }
        public static int nRPChargesMaxLength {
            get {
                return 0;
            }
        }
        public static int nRPExchangeMaxLength {
            get {
                return 0;
            }
        }
        public static int sRPTransCurrencyMaxLength {
            get {
                return 3;
            }
        }
        public static int nRPTransAmountMaxLength {
            get {
                return 0;
            }
        }
        public static int nRPTransExchangeMaxLength {
            get {
                return 0;
            }
        }
        public static int nRPBankAmountMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPVoidMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPACMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPBearerMaxLength {
            get {
                return 0;
            }
        }
        public static int isRPRemarkMaxLength {
            get {
                return 0;
            }
        }
        public static int isPrintLHMaxLength {
            get {
                return 0;
            }
        }
        /// <summary>
        /// This is the only negative length. Code that takes the smallest of several limits, or
        /// truncates to MaxLength characters, would get -1 and fail, so it must handle this key
        /// before doing either.
        /// </summary>
        public static int sRPDocuPropertiesMaxLength {
            get {
                return -1;
            }
        }
        /// <summary>
        /// sLayoutCode and sLayoutSize share a bound of 10, the same as sBPLocationCode.
        /// </summary>
        public static int sLayoutCodeMaxLength {
            get {
                return 10;
            }
        }
        public static int sLayoutSizeMaxLength {
            get {
                return 10;
            }
        }
        public static int sDocuTitleMaxLength {
            get {
                return 50;
            }
        }
        public static int sDocuRef1MaxLength {
            get {
                return 50;
            }
        }
        public static int sDocuRef2MaxLength {
            get {
                return 50;
            }
        }
        public static int sDocuRef3MaxLength {
            get {
                return 50;
            }
        }
        public static int sDocuRef4MaxLength {
            get {
                return 50;
            }
        }
        public static int sDocuRef5MaxLength {
            get {
                return 50;
            }
        }
        public static int dtPostDateMaxLength {
            get {
                return 0;
            }
        }
        /// <summary>
        /// sInsert_id and sLastUpdate_id share the 50-character bound used by sRPUEN, sRPRef,
        /// sDocuTitle and the five sDocuRef keys.
        /// </summary>
        public static int sInsert_idMaxLength {
            get {
                return 50;
            }
        }
        public static int dtInsert_dtMaxLength {
            get {
                return 0;
            }
        }
        public static int sLastUpdate_idMaxLength {
            get {
                return 50;
            }
        }
        public static int dtLastUpdate_dtMaxLength {
            get {
                return 0;
            }
        }
        public static int iConcurrency_idMaxLength {
            get {
                return 0;
            }
        }
        /// <summary>
        /// This last getter closes the list with 0, like iConcurrency_id. Any new key added to the
        /// class needs a name property and a matching MaxLength property so that lookups by suffix
        /// still find a partner.
        /// </summary>
        public static int iModify_idMaxLength {
            get {
                return 0;
            }
        }
    }
}
