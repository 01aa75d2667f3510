/*
 * Exposes the column names of jalrabexPO and the character limit of each, as static read-only
 * properties whose values match PO.CreateTableSQL. Each column has a pair. The name property
 * returns the column name verbatim. The MaxLength property gives the nvarchar length for text
 * columns, 0 for columns with no character length (int, datetime, numeric, bit, smallint), and -1
 * for the ntext column. Every getter returns a literal with nothing computed or cached, so any
 * change to the table has to be mirrored here by hand.
 */
namespace JALRABEX.BusinessLayer
{
    public class PODCSchema
    {
        /// <summary>
        /// This returns 0 because the column is int, so 0 marks a non-text column rather than a
        /// limit of zero characters.
        /// </summary>
        public static string iPO_id { get { return "iPO_id"; } }
        public static int iPO_idMaxLength { get { return 0; } }
        public static string sCompanyCode { get { return "sCompanyCode"; } }
        /// <summary>
        /// This is 4 to match nvarchar(4), and jalrabexCompany's key must allow codes at least this
        /// long, since the foreign key points there.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static string sPONum { get { return "sPONum"; } }
        /// <summary>
        /// Together with sCompanyCode this column is unique in the table, so a PO number may repeat
        /// only across different companies.
        /// </summary>
        public static int sPONumMaxLength { get { return 20; } }
        public static string sPORevise { get { return "sPORevise"; } }
        public static int sPOReviseMaxLength { get { return 2; } }
        public static string dtPODate { get { return "dtPODate"; } }
        public static int dtPODateMaxLength { get { return 0; } }
        public static string sBPCode { get { return "sBPCode"; } }
        public static int sBPCodeMaxLength { get { return 20; } }
        public static string sBPLocationCode { get { return "sBPLocationCode"; } }
        /// <summary>
        /// sBPCode and sBPLocationCode together form the foreign key to jalrabexBPLocation. A pair
        /// that fits both limits still fails when no jalrabexBPLocation row holds the same pair.
        /// </summary>
        public static int sBPLocationCodeMaxLength { get { return 10; } }
        public static string sBPLocationCode2 { get { return "sBPLocationCode2"; } }
        /// <summary>
        /// The three extra location codes share the 10-character limit, but no foreign key covers
        /// them.
        /// </summary>
        public static int sBPLocationCode2MaxLength { get { return 10; } }
        public static string sBPLocationCode3 { get { return "sBPLocationCode3"; } }
        public static int sBPLocationCode3MaxLength { get { return 10; } }
        public static string sBPLocationCode4 { get { return "sBPLocationCode4"; } }
        public static int sBPLocationCode4MaxLength { get { return 10; } }
        public static string sPORef { get { return "sPORef"; } }
        public static int sPORefMaxLength { get { return 50; } }
        public static string sPOSubject { get { return "sPOSubject"; } }
        public static int sPOSubjectMaxLength { get { return 100; } }
        public static string sEmployeeCode { get { return "sEmployeeCode"; } }
        public static int sEmployeeCodeMaxLength { get { return 20; } }
        public static string sPORemark { get { return "sPORemark"; } }
        /// <summary>
        /// 4000 is the largest fixed nvarchar length, so remark or comment text longer than 4000
        /// characters does not fit the column.
        /// </summary>
        public static int sPORemarkMaxLength { get { return 4000; } }
        public static string sPOComment { get { return "sPOComment"; } }
        public static int sPOCommentMaxLength { get { return 4000; } }
        public static string sCurrencyCode { get { return "sCurrencyCode"; } }
        /// <summary>
        /// Three characters feed the foreign key to jalrabexCurrency, and because the column is NOT
        /// NULL, every row needs a currency code.
        /// </summary>
        public static int sCurrencyCodeMaxLength { get { return 3; } }
        public static string nPOExchange { get { return "nPOExchange"; } }
        /// <summary>
        /// numeric(18, 6) has precision and scale rather than a character length, hence 0.
        /// </summary>
        public static int nPOExchangeMaxLength { get { return 0; } }
        public static string sPOPayTerm { get { return "sPOPayTerm"; } }
        /// <summary>
        /// The column allows 4 characters, and its foreign key targets jalrabexPayTerm.sPayCode, so
        /// a value longer than that code column allows can never match.
        /// </summary>
        public static int sPOPayTermMaxLength { get { return 4; } }
        public static string sPOTerms { get { return "sPOTerms"; } }
        public static int sPOTermsMaxLength { get { return 50; } }
        public static string isPOApproved { get { return "isPOApproved"; } }
        /// <summary>
        /// All seven is* flags are nullable bit columns, so each holds true, false or NULL and
        /// reports a length of 0.
        /// </summary>
        public static int isPOApprovedMaxLength { get { return 0; } }
        public static string isPOClose { get { return "isPOClose"; } }
        public static int isPOCloseMaxLength { get { return 0; } }
        public static string isPOVoid { get { return "isPOVoid"; } }
        public static int isPOVoidMaxLength { get { return 0; } }
        public static string isPOInclusive { get { return "isPOInclusive"; } }
        public static int isPOInclusiveMaxLength { get { return 0; } }
        public static string isPOContract { get { return "isPOContract"; } }
        public static int isPOContractMaxLength { get { return 0; } }
        public static string isPOInvoice { get { return "isPOInvoice"; } }
        public static int isPOInvoiceMaxLength { get { return 0; } }
        public static string isPrintLH { get { return "isPrintLH"; } }
        public static int isPrintLHMaxLength { get { return 0; } }
        public static string sPODocuProperties { get { return "sPODocuProperties"; } }
        /// <summary>
        /// -1 means the column has no declared length. Comparing a string's Length against it
        /// directly would treat every value, even an empty one, as too long.
        /// </summary>
        public static int sPODocuPropertiesMaxLength { get { return -1; } }
        public static string sLayoutCode { get { return "sLayoutCode"; } }
        public static int sLayoutCodeMaxLength { get { return 10; } }
        public static string sLayoutSize { get { return "sLayoutSize"; } }
        public static int sLayoutSizeMaxLength { get { return 10; } }
        public static string sDocuTitle { get { return "sDocuTitle"; } }
        public static int sDocuTitleMaxLength { get { return 50; } }
        public static string sDocuRef1 { get { return "sDocuRef1"; } }
        public static int sDocuRef1MaxLength { get { return 50; } }
        public static string sDocuRef2 { get { return "sDocuRef2"; } }
        public static int sDocuRef2MaxLength { get { return 50; } }
        public static string sDocuRef3 { get { return "sDocuRef3"; } }
        public static int sDocuRef3MaxLength { get { return 50; } }
        public static string sDocuRef4 { get { return "sDocuRef4"; } }
        public static int sDocuRef4MaxLength { get { return 50; } }
        public static string sDocuRef5 { get { return "sDocuRef5"; } }
        public static int sDocuRef5MaxLength { get { return 50; } }
        public static string sInsert_id { get { return "sInsert_id"; } }
        /// <summary>
        /// Both audit id columns allow 50 characters, while their datetime partners report 0.
        /// </summary>
        public static int sInsert_idMaxLength { get { return 50; } }
        public static string dtInsert_dt { get { return "dtInsert_dt"; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        public static string iConcurrency_id { get { return "iConcurrency_id"; } }
        /// <summary>
        /// iConcurrency_id is smallint, holding -32768 to 32767, and reports 0 like the other
        /// non-text columns.
        /// </summary>
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
