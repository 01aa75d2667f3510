/*
 * Exposes, through static read-only properties, each jalrabexSI column name as a string and each
 * column's character limit. The limits follow the column types in SI.CreateTableSQL. Fixed
 * nvarchar columns return their declared size. int, smallint, datetime, bit and numeric columns
 * return 0. The ntext and nvarchar(MAX) columns return -1. Nothing is computed or cached: every
 * getter returns a literal.
 */
#region Custom Code
using System.Data.SqlClient;
#endregion

#region ALRONIA
namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Catalogue of column names and their lengths for jalrabexSI; each name and length must match
    /// CreateTableSQL in SI, which does not read from here.
    /// </summary>
    public class SIDCSchema
    {
        #region SIDC Schema

        /// <summary>
        /// Each name getter returns a text identical to the column name in the DDL. A column
        /// renamed in SI.CreateTableSQL needs the matching literal changed here, or SQL built from
        /// it names a column that does not exist.
        /// </summary>
        public static string iSI_id
        {
            get { return "iSI_id"; }
        }

        public static string sCompanyCode
        {
            get { return "sCompanyCode"; }
        }

        public static string sSINum
        {
            get { return "sSINum"; }
        }

        /// <summary>
        /// dtSIDate is NOT NULL in the table while dtSIDueDate beside it is nullable; this class
        /// carries only names and lengths, not nullability.
        /// </summary>
        public static string dtSIDate
        {
            get { return "dtSIDate"; }
        }

        public static string dtSIDueDate
        {
            get { return "dtSIDueDate"; }
        }

        public static string sBPCode
        {
            get { return "sBPCode"; }
        }

        public static string sBPLocationCode
        {
            get { return "sBPLocationCode"; }
        }

        public static string sBPLocationCode2
        {
            get { return "sBPLocationCode2"; }
        }

        public static string sBPLocationCode3
        {
            get { return "sBPLocationCode3"; }
        }

        public static string sBPLocationCode4
        {
            get { return "sBPLocationCode4"; }
        }

        public static string sSIRef
        {
            get { return "sSIRef"; }
        }

        public static string sSISubject
        {
            get { return "sSISubject"; }
        }

        public static string sEmployeeCode
        {
            get { return "sEmployeeCode"; }
        }

        public static string sSIRemark
        {
            get { return "sSIRemark"; }
        }

        public static string sSIComment
        {
            get { return "sSIComment"; }
        }

        public static string sCurrencyCode
        {
            get { return "sCurrencyCode"; }
        }

        /// <summary>
        /// Names the numeric(18, 6) column; its precision and scale are not recorded anywhere in
        /// this class.
        /// </summary>
        public static string nSIExchange
        {
            get { return "nSIExchange"; }
        }

        public static string sSIPayTerm
        {
            get { return "sSIPayTerm"; }
        }

        public static string sSITerms
        {
            get { return "sSITerms"; }
        }

        /// <summary>
        /// isSIVoid and isSIInclusive are NOT NULL bits in the table, but isSIOpen and isPrintLH
        /// are nullable.
        /// </summary>
        public static string isSIVoid
        {
            get { return "isSIVoid"; }
        }

        public static string isSIInclusive
        {
            get { return "isSIInclusive"; }
        }

        public static string isSIOpen
        {
            get { return "isSIOpen"; }
        }

        public static string sSIChartDebit
        {
            get { return "sSIChartDebit"; }
        }

        public static string sSIChartCredit
        {
            get { return "sSIChartCredit"; }
        }

        public static string isPrintLH
        {
            get { return "isPrintLH"; }
        }

        public static string sSIDocuProperties
        {
            get { return "sSIDocuProperties"; }
        }

        public static string sLayoutCode
        {
            get { return "sLayoutCode"; }
        }

        public static string sLayoutSize
        {
            get { return "sLayoutSize"; }
        }

        public static string sDocuTitle
        {
            get { return "sDocuTitle"; }
        }

        public static string sDocuRef1
        {
            get { return "sDocuRef1"; }
        }

        public static string sDocuRef2
        {
            get { return "sDocuRef2"; }
        }

        public static string sDocuRef3
        {
            get { return "sDocuRef3"; }
        }

        public static string sDocuRef4
        {
            get { return "sDocuRef4"; }
        }

        public static string sDocuRef5
        {
            get { return "sDocuRef5"; }
        }

        public static string sPeppolData
        {
            get { return "sPeppolData"; }
        }

        /// <summary>
        /// dtPostDate is NOT NULL in the table with no default.
        /// </summary>
        public static string dtPostDate
        {
            get { return "dtPostDate"; }
        }

        /// <summary>
        /// The four audit names and iConcurrency_id are all nullable columns in the DDL.
        /// </summary>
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
        /// 0 marks a column with no character length, such as this int key.
        /// </summary>
        public static int iSI_idMaxLength
        {
            get { return 0; }
        }

        /// <summary>
        /// 4 matches nvarchar(4) in the table and the sCompanyCode width that the foreign key to
        /// jalrabexCompany relies on.
        /// </summary>
        public static int sCompanyCodeMaxLength
        {
            get { return 4; }
        }

        public static int sSINumMaxLength
        {
            // 20 is the sSINum width. Together with sCompanyCode it forms the unique key, so a
            // value longer than 20 cannot be stored as a distinct number.
            get { return 20; }
        }

        public static int dtSIDateMaxLength
        {
            get { return 0; }
        }

        public static int dtSIDueDateMaxLength
        {
            get { return 0; }
        }

        public static int sBPCodeMaxLength
        {
            // Shares width 20 with sBPCode in jalrabexBPLocation through the composite foreign
            // key.
            get { return 20; }
        }

        public static int sBPLocationCodeMaxLength
        {
            // The four location-code columns share width 10, though only sBPLocationCode takes
            // part in a foreign key.
            get { return 10; }
        }

        public static int sBPLocationCode2MaxLength
        {
            get { return 10; }
        }

        public static int sBPLocationCode3MaxLength
        {
            get { return 10; }
        }

        public static int sBPLocationCode4MaxLength
        {
            get { return 10; }
        }

        public static int sSIRefMaxLength
        {
            get { return 50; }
        }

        public static int sSISubjectMaxLength
        {
            get { return 100; }
        }

        public static int sEmployeeCodeMaxLength
        {
            get { return 20; }
        }

        /// <summary>
        /// sSIRemark and sSIComment are both nvarchar(4000), the largest fixed nvarchar size SQL
        /// Server allows before MAX.
        /// </summary>
        public static int sSIRemarkMaxLength
        {
            get { return 4000; }
        }

        public static int sSICommentMaxLength
        {
            get { return 4000; }
        }

        public static int sCurrencyCodeMaxLength
        {
            // Matches nvarchar(3) and the referenced jalrabexCurrency key, e.g. a three-letter
            // code.
            get { return 3; }
        }

        public static int nSIExchangeMaxLength
        {
            // The numeric column reports 0 like the other non-character types, even though it has
            // precision and scale.
            get { return 0; }
        }

        public static int sSIPayTermMaxLength
        {
            // Matches nvarchar(4) referencing sPayCode in jalrabexPayTerm.
            get { return 4; }
        }

        public static int sSITermsMaxLength
        {
            get { return 50; }
        }

        /// <summary>
        /// All bit columns report 0.
        /// </summary>
        public static int isSIVoidMaxLength
        {
            get { return 0; }
        }

        public static int isSIInclusiveMaxLength
        {
            get { return 0; }
        }

        public static int isSIOpenMaxLength
        {
            get { return 0; }
        }

        public static int sSIChartDebitMaxLength
        {
            // Same width as sSIChartCredit since both reference sChartCode in jalrabexChart.
            get { return 20; }
        }

        public static int sSIChartCreditMaxLength
        {
            get { return 20; }
        }

        public static int isPrintLHMaxLength
        {
            get { return 0; }
        }

        public static int sSIDocuPropertiesMaxLength
        {
            // -1 stands for the ntext column, which has no fixed size.
            get { return -1; }
        }

        public static int sLayoutCodeMaxLength
        {
            get { return 10; }
        }

        public static int sLayoutSizeMaxLength
        {
            get { return 10; }
        }

        public static int sDocuTitleMaxLength
        {
            get { return 50; }
        }

        public static int sDocuRef1MaxLength
        {
            get { return 50; }
        }

        public static int sDocuRef2MaxLength
        {
            get { return 50; }
        }

        public static int sDocuRef3MaxLength
        {
            get { return 50; }
        }

        public static int sDocuRef4MaxLength
        {
            get { return 50; }
        }

        public static int sDocuRef5MaxLength
        {
            get { return 50; }
        }

        public static int sPeppolDataMaxLength
        {
            // sPeppolData is nvarchar(MAX), reported as -1 just like the ntext column.
            get { return -1; }
        }

        public static int dtPostDateMaxLength
        {
            get { return 0; }
        }

        /// <summary>
        /// The insert and last-update id columns are both nvarchar(50).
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
        /// iConcurrency_id is a smallint, so its length is 0.
        /// </summary>
        public static int iConcurrency_idMaxLength
        {
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// Every member is static, so an instance carries no data; the properties can be read
        /// without one.
        /// </summary>
        public SIDCSchema()
        {
        }

    }
}
#endregion
