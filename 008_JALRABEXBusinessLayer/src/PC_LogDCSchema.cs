/*
 * Supplies the column names of a PC log record as string keys, plus a maximum length for each
 * column, so other code can refer to fields and check text lengths without repeating literals.
 * Every name getter returns a literal spelled the same as its property, and every length getter is
 * a fixed integer. Nothing is stored or computed, so the getters can be called in any order.
 */
namespace JALRABEX.BusinessLayer {
public class PC_LogDCSchema {
/// <summary>
/// The returned literal is the key, not the property name, so renaming a property leaves the key
/// unchanged, while editing the literal changes what callers look up.
/// </summary>
public static string iPC_id {
get {
return "iPC_id";
}
}
public static string sCompanyCode {
get {
return "sCompanyCode";
}
}
public static string sPCNum {
get {
return "sPCNum";
}
}
public static string dtPCDate {
get {
return "dtPCDate";
}
}
public static string sPCName {
get {
return "sPCName";
}
}
public static string sPCMode {
get {
return "sPCMode";
}
}
public static string sPCRef {
get {
return "sPCRef";
}
}
public static string sPCUEN {
get {
return "sPCUEN";
}
}
public static string sPCRemark {
get {
return "sPCRemark";
}
}
public static string sPCComment {
get {
return "sPCComment";
}
}
public static string sPCChartBank {
get {
return "sPCChartBank";
}
}
public static string sCurrencyCode {
get {
return "sCurrencyCode";
}
}
public static string nPCExchange {
get {
return "nPCExchange";
}
}
public static string isPCVoid {
get {
return "isPCVoid";
}
}
public static string isPrintLH {
get {
return "isPrintLH";
}
}
public static string sPCDocuProperties {
get {
return "sPCDocuProperties";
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
/// Length getters follow the name getters one to one. This one and those for the dates,
/// nPCExchange, the is-flags and the audit counters return 0, so a check such as length greater
/// than max would reject any non-empty value for them.
/// </summary>
public static int iPC_idMaxLength {
get {
return 0;
}
}
/// <summary>
/// Positive values are limits in characters; for example, "ABCDE" has 5 characters and exceeds this
/// limit of 4.
/// </summary>
public static int sCompanyCodeMaxLength {
get {
return 4;
}
}
public static int sPCNumMaxLength {
get {
return 20;
}
}
public static int dtPCDateMaxLength {
get {
return 0;
}
}
public static int sPCNameMaxLength {
get {
return 100;
}
}
public static int sPCModeMaxLength {
get {
return 10;
}
}
public static int sPCRefMaxLength {
get {
return 50;
}
}
public static int sPCUENMaxLength {
get {
return 50;
}
}
public static int sPCRemarkMaxLength {
get {
return 4000;
}
}
public static int sPCCommentMaxLength {
get {
return 4000;
}
}
public static int sPCChartBankMaxLength {
get {
return 10;
}
}
public static int sCurrencyCodeMaxLength {
get {
return 3;
}
}
public static int nPCExchangeMaxLength {
get {
return 0;
}
}
public static int isPCVoidMaxLength {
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
/// Only this getter returns -1, and every length is greater than -1, so a check against it must
/// treat the negative value apart from the positive limits.
/// </summary>
public static int sPCDocuPropertiesMaxLength {
get {
return -1;
}
}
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
/// A new column needs both a name getter and a matching MaxLength getter, following the pattern of
/// the existing pairs.
/// </summary>
public static int iModify_idMaxLength {
get {
return 0;
}
}
}
}
