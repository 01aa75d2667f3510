/*
 * Exposes, as static read-only properties, the column names of jalrabexOpenItem and the character
 * limit of each column. It needs no instance and keeps no state. Each name getter returns a
 * literal equal to its property name and to the column name in OpenItem.CreateTableSQL. Each
 * MaxLength getter returns the nvarchar size from that statement, or 0 for int, bit, datetime,
 * numeric and smallint columns. Renaming or resizing a column means changing both files together.
 */
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and text limits for jalrabexOpenItem, for building queries and checking input
    /// without repeating string literals.
    /// </summary>
    public class OpenItemDCSchema
    {
		#region property
        /// <summary>
        /// The getter returns the key column name. There is no IDENTITY on that column, so the
        /// value has to be supplied on insert.
        /// </summary>
        public static string iOpenItem_id
        {
			get { return "iOpenItem_id"; }
		}
        public static string sCompanyCode
        {
			get { return "sCompanyCode"; }
		}
        public static string sChartCode
        {
			get { return "sChartCode"; }
		}
        public static string isDebit
        {
			get { return "isDebit"; }
		}
        public static string dtGLPostDate
        {
			get { return "dtGLPostDate"; }
		}
        public static string dtGLDate
        {
			get { return "dtGLDate"; }
		}
        public static string sDocuType
        {
			get { return "sDocuType"; }
		}
        public static string sDocuNum
        {
			get { return "sDocuNum"; }
		}
        public static string sDocuRef
        {
			get { return "sDocuRef"; }
		}
        public static string sBPCode
        {
			get { return "sBPCode"; }
		}
        public static string sGLName
        {
			get { return "sGLName"; }
		}
        public static string sGLDescription
        {
			get { return "sGLDescription"; }
		}
        public static string sCurrencyCode
        {
			get { return "sCurrencyCode"; }
		}
        public static string nExchange
        {
			get { return "nExchange"; }
		}
        public static string nTAmt
        {
			get { return "nTAmt"; }
		}
        public static string nAAmt
        {
			get { return "nAAmt"; }
		}
        public static string nLAmt
        {
			get { return "nLAmt"; }
		}
        public static string sTaxCode
        {
			get { return "sTaxCode"; }
		}
        public static string nTaxTAmt
        {
			get { return "nTaxTAmt"; }
		}
        public static string nTaxAAmt
        {
			get { return "nTaxAAmt"; }
		}
        public static string nTaxLAmt
        {
			get { return "nTaxLAmt"; }
		}
        public static string sJobCode
        {
			get { return "sJobCode"; }
		}
        public static string sInsert_id
        {
			get { return "sInsert_id"; }
		}
        public static string dtInsert_dt
        {
			get { return "dtInsert_dt"; }
		}
        public static string sLastUpdate_id
        {
			get { return "sLastUpdate_id"; }
		}
        public static string dtLastUpdate_dt
        {
			get { return "dtLastUpdate_dt"; }
		}
        public static string iConcurrency_id
        {
			get { return "iConcurrency_id"; }
		}
        /// <summary>
        /// The 0 here and on the other non-text columns is not a real length. A check that compared
        /// a string's length with it would reject every non-empty value, so the limits are only
        /// meaningful for the nvarchar columns.
        /// </summary>
        public static int iOpenItem_idMaxLength
		{
			get { return 0; }
		}
        public static int sCompanyCodeMaxLength
		{
			// This value matches nvarchar(4), which counts characters. For example, "ABCDE" has 5
			// characters, is over the limit, and would be rejected by SQL Server on insert.
			get { return 4; }
		}
        public static int sChartCodeMaxLength
		{
			get { return 20; }
		}
        public static int isDebitMaxLength
		{
			get { return 0; }
		}
        public static int dtGLPostDateMaxLength
		{
			get { return 0; }
		}
        public static int dtGLDateMaxLength
		{
			get { return 0; }
		}
        public static int sDocuTypeMaxLength
		{
			// This matches nvarchar(2), the smallest text column in the table.
			get { return 2; }
		}
        public static int sDocuNumMaxLength
		{
			get { return 20; }
		}
        public static int sDocuRefMaxLength
		{
			get { return 50; }
		}
        public static int sBPCodeMaxLength
		{
			get { return 20; }
		}
        public static int sGLNameMaxLength
		{
			get { return 200; }
		}
        public static int sGLDescriptionMaxLength
		{
			// 1000 is the largest limit in the table and matches nvarchar(1000) for
			// sGLDescription.
			get { return 1000; }
		}
        public static int sCurrencyCodeMaxLength
		{
			// This matches nvarchar(3). The same column is also constrained by the foreign key to
			// jalrabexCurrency.
			get { return 3; }
		}
        public static int nExchangeMaxLength
		{
			// This returns 0, so the numeric(18, 6) precision and scale of nExchange are not
			// represented by this property. The same holds for the numeric(14, 2) amount columns
			// below.
			get { return 0; }
		}
        public static int nTAmtMaxLength
		{
			get { return 0; }
		}
        public static int nAAmtMaxLength
		{
			get { return 0; }
		}
        public static int nLAmtMaxLength
		{
			get { return 0; }
		}
        public static int sTaxCodeMaxLength
		{
			// This matches nvarchar(10). Values must also exist in jalrabexTax, unless they are
			// NULL.
			get { return 10; }
		}
        public static int nTaxTAmtMaxLength
		{
			get { return 0; }
		}
        public static int nTaxAAmtMaxLength
		{
			get { return 0; }
		}
        public static int nTaxLAmtMaxLength
		{
			get { return 0; }
		}
        public static int sJobCodeMaxLength
		{
			get { return 20; }
		}
        /// <summary>
        /// 50 matches the nvarchar(50) insert user column. sLastUpdate_idMaxLength uses the same
        /// size.
        /// </summary>
        public static int sInsert_idMaxLength
		{
			get { return 50; }
		}
        public static int dtInsert_dtMaxLength
		{
			get { return 0; }
		}
        public static int sLastUpdate_idMaxLength
		{
			get { return 50; }
		}
        public static int dtLastUpdate_dtMaxLength
		{
			get { return 0; }
		}
        /// <summary>
        /// This returns 0 because iConcurrency_id is a smallint column, the last column before the
        /// primary key in CreateTableSQL.
        /// </summary>
        public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}
	#endregion

    }
}
