/*
 * Gives each jalrabexGLSummary column two static read-only lookups: a property returning the
 * column name as a string, and a matching MaxLength property returning the nvarchar length
 * declared in GLSummary.CreateTableSQL. Each set has 67 entries in table order. A MaxLength of
 * zero marks a column whose SQL type is not text, so that column has no character limit. Nothing
 * is computed or stored, because every getter returns a literal, so the values change only when
 * this code is edited alongside the DDL.
 */
using System;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Column names and text lengths for jalrabexGLSummary, so other code can refer to columns
    /// without repeating string literals. Every name must stay spelled exactly as in
    /// CreateTableSQL, because a renamed property still returns its old string and SQL built from
    /// it would name a column that no longer exists.
    /// </summary>
    public class GLSummaryDCSchema
    {
        /// <summary>
        /// This is the primary key column: it is NOT NULL in the table, and an insert that repeats
        /// an existing value is rejected.
        /// </summary>
        public static String iGL_id { get { return "iGL_id"; } }
        public static String sCompanyCode { get { return "sCompanyCode"; } }
        public static String iGLGroup { get { return "iGLGroup"; } }
        public static String iGLVersion { get { return "iGLVersion"; } }
        public static String dtGLPostDate { get { return "dtGLPostDate"; } }
        public static String dtGLDate { get { return "dtGLDate"; } }
        public static String dtGLDueDate { get { return "dtGLDueDate"; } }
        public static String sChartCode { get { return "sChartCode"; } }
        /// <summary>
        /// Names starting with "is" map to bit columns; isGLDebit is NOT NULL while isCurrentDocu
        /// allows NULL, so readers of the latter must handle three states.
        /// </summary>
        public static String isGLDebit { get { return "isGLDebit"; } }
        public static String isCurrentDocu { get { return "isCurrentDocu"; } }
        public static String sCurrencyCode { get { return "sCurrencyCode"; } }
        public static String nExchange { get { return "nExchange"; } }
        /// <summary>
        /// The three GL amount columns share numeric(14, 2); the first two are NOT NULL and nGLLAmt
        /// is nullable.
        /// </summary>
        public static String nGLTAmt { get { return "nGLTAmt"; } }
        public static String nGLAAmt { get { return "nGLAAmt"; } }
        public static String nGLLAmt { get { return "nGLLAmt"; } }
        public static String sBPCode { get { return "sBPCode"; } }
        public static String sItemCode { get { return "sItemCode"; } }
        public static String sGLName { get { return "sGLName"; } }
        public static String sGLDescription { get { return "sGLDescription"; } }
        /// <summary>
        /// sDocuType is NOT NULL and only two characters wide, so every row needs a code of at most
        /// 2 characters.
        /// </summary>
        public static String sDocuType { get { return "sDocuType"; } }
        /// <summary>
        /// The ten columns from here through sDocuNum all share nvarchar(20) and allow NULL.
        /// </summary>
        public static String sDONum { get { return "sDONum"; } }
        public static String sIVNum { get { return "sIVNum"; } }
        public static String sRONum { get { return "sRONum"; } }
        public static String sSINum { get { return "sSINum"; } }
        public static String sRPNum { get { return "sRPNum"; } }
        public static String sPCNum { get { return "sPCNum"; } }
        public static String sCDNum { get { return "sCDNum"; } }
        public static String sJENum { get { return "sJENum"; } }
        public static String sSANum { get { return "sSANum"; } }
        public static String sDocuNum { get { return "sDocuNum"; } }
        public static String sDocuRef { get { return "sDocuRef"; } }
        public static String nQty { get { return "nQty"; } }
        public static String sTaxCode { get { return "sTaxCode"; } }
        public static String nTaxTAmt { get { return "nTaxTAmt"; } }
        public static String nTaxTTotal { get { return "nTaxTTotal"; } }
        public static String nTaxAAmt { get { return "nTaxAAmt"; } }
        public static String nTaxATotal { get { return "nTaxATotal"; } }
        public static String nTaxLAmt { get { return "nTaxLAmt"; } }
        public static String nTaxLTotal { get { return "nTaxLTotal"; } }
        public static String sIAFName { get { return "sIAFName"; } }
        public static String sIAFUEN { get { return "sIAFUEN"; } }
        public static String dtIAFDate { get { return "dtIAFDate"; } }
        public static String sIAFInvoice { get { return "sIAFInvoice"; } }
        public static String sIAFPermit { get { return "sIAFPermit"; } }
        public static String sIAFDescription { get { return "sIAFDescription"; } }
        public static String sIAFSourceDocID { get { return "sIAFSourceDocID"; } }
        /// <summary>
        /// sF5Date is text, nvarchar(25), unlike the dt-prefixed datetime columns, so any date it
        /// holds is stored and read as a string.
        /// </summary>
        public static String sF5Date { get { return "sF5Date"; } }
        public static String sJobCode { get { return "sJobCode"; } }
        public static String sCostCode { get { return "sCostCode"; } }
        public static String sEmployeeCode { get { return "sEmployeeCode"; } }
        public static String sGLRemark { get { return "sGLRemark"; } }
        /// <summary>
        /// The ten reference columns are numbered 1 to 10 after an underscore, so a name built as
        /// "sGLRef_" plus an index in that range equals these literals; each is nvarchar(100) and
        /// nullable.
        /// </summary>
        public static String sGLRef_1 { get { return "sGLRef_1"; } }
        public static String sGLRef_2 { get { return "sGLRef_2"; } }
        public static String sGLRef_3 { get { return "sGLRef_3"; } }
        public static String sGLRef_4 { get { return "sGLRef_4"; } }
        public static String sGLRef_5 { get { return "sGLRef_5"; } }
        public static String sGLRef_6 { get { return "sGLRef_6"; } }
        public static String sGLRef_7 { get { return "sGLRef_7"; } }
        public static String sGLRef_8 { get { return "sGLRef_8"; } }
        public static String sGLRef_9 { get { return "sGLRef_9"; } }
        public static String sGLRef_10 { get { return "sGLRef_10"; } }
        public static String sGLYERef { get { return "sGLYERef"; } }
        /// <summary>
        /// Four nullable audit columns follow: the two ids are nvarchar(50) and the two times are
        /// datetime.
        /// </summary>
        public static String sInsert_id { get { return "sInsert_id"; } }
        public static String dtInsert_dt { get { return "dtInsert_dt"; } }
        public static String sLastUpdate_id { get { return "sLastUpdate_id"; } }
        public static String dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
        /// <summary>
        /// iConcurrency_id is the table's only smallint column, with a range of -32768 to 32767.
        /// </summary>
        public static String iConcurrency_id { get { return "iConcurrency_id"; } }

        /// <summary>
        /// Zero here and below means the column is not nvarchar, so it is not a limit; a length
        /// check that used zero as a cap would reject every non-empty value.
        /// </summary>
        public static int iGL_idMaxLength { get { return 0; } }
        /// <summary>
        /// Lengths count UTF-16 code units, as nvarchar(n) does, so they compare directly with a
        /// .NET string's Length; for example, "ABCDE" has Length 5 and exceeds this 4.
        /// </summary>
        public static int sCompanyCodeMaxLength { get { return 4; } }
        public static int iGLGroupMaxLength { get { return 0; } }
        public static int iGLVersionMaxLength { get { return 0; } }
        public static int dtGLPostDateMaxLength { get { return 0; } }
        public static int dtGLDateMaxLength { get { return 0; } }
        public static int dtGLDueDateMaxLength { get { return 0; } }
        public static int sChartCodeMaxLength { get { return 20; } }
        public static int isGLDebitMaxLength { get { return 0; } }
        public static int isCurrentDocuMaxLength { get { return 0; } }
        public static int sCurrencyCodeMaxLength { get { return 3; } }
        public static int nExchangeMaxLength { get { return 0; } }
        public static int nGLTAmtMaxLength { get { return 0; } }
        public static int nGLAAmtMaxLength { get { return 0; } }
        public static int nGLLAmtMaxLength { get { return 0; } }
        public static int sBPCodeMaxLength { get { return 20; } }
        public static int sItemCodeMaxLength { get { return 50; } }
        public static int sGLNameMaxLength { get { return 200; } }
        /// <summary>
        /// sGLDescription allows 1000 characters while sIAFDescription allows only 50, so text
        /// copied from the first into the second can exceed the target's limit.
        /// </summary>
        public static int sGLDescriptionMaxLength { get { return 1000; } }
        public static int sDocuTypeMaxLength { get { return 2; } }
        public static int sDONumMaxLength { get { return 20; } }
        public static int sIVNumMaxLength { get { return 20; } }
        public static int sRONumMaxLength { get { return 20; } }
        public static int sSINumMaxLength { get { return 20; } }
        public static int sRPNumMaxLength { get { return 20; } }
        public static int sPCNumMaxLength { get { return 20; } }
        public static int sCDNumMaxLength { get { return 20; } }
        public static int sJENumMaxLength { get { return 20; } }
        public static int sSANumMaxLength { get { return 20; } }
        public static int sDocuNumMaxLength { get { return 20; } }
        public static int sDocuRefMaxLength { get { return 50; } }
        /// <summary>
        /// nQty is numeric(18, 6); these properties carry only text lengths, so its precision and
        /// scale are not expressed anywhere in this class.
        /// </summary>
        public static int nQtyMaxLength { get { return 0; } }
        public static int sTaxCodeMaxLength { get { return 10; } }
        public static int nTaxTAmtMaxLength { get { return 0; } }
        public static int nTaxTTotalMaxLength { get { return 0; } }
        public static int nTaxAAmtMaxLength { get { return 0; } }
        public static int nTaxATotalMaxLength { get { return 0; } }
        public static int nTaxLAmtMaxLength { get { return 0; } }
        public static int nTaxLTotalMaxLength { get { return 0; } }
        public static int sIAFNameMaxLength { get { return 50; } }
        public static int sIAFUENMaxLength { get { return 50; } }
        public static int dtIAFDateMaxLength { get { return 0; } }
        public static int sIAFInvoiceMaxLength { get { return 50; } }
        public static int sIAFPermitMaxLength { get { return 50; } }
        public static int sIAFDescriptionMaxLength { get { return 50; } }
        public static int sIAFSourceDocIDMaxLength { get { return 50; } }
        public static int sF5DateMaxLength { get { return 25; } }
        public static int sJobCodeMaxLength { get { return 20; } }
        public static int sCostCodeMaxLength { get { return 20; } }
        public static int sEmployeeCodeMaxLength { get { return 20; } }
        /// <summary>
        /// 4000 matches sGLRemark's nvarchar(4000); the table has no nvarchar(max) column, so no
        /// property here needs a special value for unlimited text.
        /// </summary>
        public static int sGLRemarkMaxLength { get { return 4000; } }
        public static int sGLRef_1MaxLength { get { return 100; } }
        public static int sGLRef_2MaxLength { get { return 100; } }
        public static int sGLRef_3MaxLength { get { return 100; } }
        public static int sGLRef_4MaxLength { get { return 100; } }
        public static int sGLRef_5MaxLength { get { return 100; } }
        public static int sGLRef_6MaxLength { get { return 100; } }
        public static int sGLRef_7MaxLength { get { return 100; } }
        public static int sGLRef_8MaxLength { get { return 100; } }
        public static int sGLRef_9MaxLength { get { return 100; } }
        public static int sGLRef_10MaxLength { get { return 100; } }
        public static int sGLYERefMaxLength { get { return 20; } }
        public static int sInsert_idMaxLength { get { return 50; } }
        public static int dtInsert_dtMaxLength { get { return 0; } }
        public static int sLastUpdate_idMaxLength { get { return 50; } }
        public static int dtLastUpdate_dtMaxLength { get { return 0; } }
        /// <summary>
        /// The set ends with iConcurrency_id, as the column list does; a new column needs an entry
        /// in both property groups here and a line in CreateTableSQL.
        /// </summary>
        public static int iConcurrency_idMaxLength { get { return 0; } }
    }
}
