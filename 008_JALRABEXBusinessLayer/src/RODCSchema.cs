/*
 * Gives every jalrabexRO column name as a static property returning the same text, plus a matching
 * MaxLength property holding the length declared in RO.CreateTableSQL. The lengths follow one
 * pattern: nvarchar columns return their character count, fixed-size types (int, datetime,
 * numeric, bit, smallint) return 0, and the ntext column returns -1. Each getter returns a
 * literal, so the class needs no instance and no call order. Nothing is read from the database, so
 * a column change in RO.CreateTableSQL has to be copied here by hand.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column name constants and maximum lengths for jalrabexRO, so callers can avoid hard-coded
	/// names when building SQL or parameters.
	/// </summary>
	public class RODCSchema
	{
		/// <summary>
		/// Name getters return the bare column name without the square brackets that
		/// RO.CreateTableSQL puts around it.
		/// </summary>
		public static string iRO_id
		{
			get { return "iRO_id"; }
		}
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}
		public static string sRONum
		{
			get { return "sRONum"; }
		}
		public static string dtRODate
		{
			get { return "dtRODate"; }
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
		public static string sRORef
		{
			get { return "sRORef"; }
		}
		public static string sROSubject
		{
			get { return "sROSubject"; }
		}
		public static string sEmployeeCode
		{
			get { return "sEmployeeCode"; }
		}
		public static string sRORemark
		{
			get { return "sRORemark"; }
		}
		public static string sROComment
		{
			get { return "sROComment"; }
		}
		public static string sCurrencyCode
		{
			get { return "sCurrencyCode"; }
		}
		public static string nROExchange
		{
			get { return "nROExchange"; }
		}
		public static string sROPayTerm
		{
			get { return "sROPayTerm"; }
		}
		public static string sROTerms
		{
			get { return "sROTerms"; }
		}
		public static string isROVoid
		{
			get { return "isROVoid"; }
		}
		public static string isROInclusive
		{
			get { return "isROInclusive"; }
		}
		public static string isPrintLH
		{
			get { return "isPrintLH"; }
		}
		public static string sRODocuProperties
		{
			get { return "sRODocuProperties"; }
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
		public static string dtPostDate
		{
			get { return "dtPostDate"; }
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
		/// A length of 0 means the type has no character length, not that the value must be empty;
		/// iRO_id is an int.
		/// </summary>
		public static int iRO_idMaxLength
		{
			get { return 0; }
		}
		public static int sCompanyCodeMaxLength
		{
			// Four characters, the same as sCompanyCode in the CREATE TABLE text; a longer value
			// fails when SQL Server stores it.
			get { return 4; }
		}
		public static int sRONumMaxLength
		{
			get { return 20; }
		}
		public static int dtRODateMaxLength
		{
			get { return 0; }
		}
		public static int sBPCodeMaxLength
		{
			get { return 20; }
		}
		public static int sBPLocationCodeMaxLength
		{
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
		public static int sRORefMaxLength
		{
			get { return 50; }
		}
		public static int sROSubjectMaxLength
		{
			get { return 100; }
		}
		public static int sEmployeeCodeMaxLength
		{
			get { return 20; }
		}
		/// <summary>
		/// 4000 is the largest fixed length SQL Server allows for nvarchar, so remark and comment
		/// already sit at that limit.
		/// </summary>
		public static int sRORemarkMaxLength
		{
			get { return 4000; }
		}
		public static int sROCommentMaxLength
		{
			get { return 4000; }
		}
		/// <summary>
		/// Three characters, as in codes such as USD; must match the sCurrencyCode length in
		/// jalrabexCurrency for the foreign key.
		/// </summary>
		public static int sCurrencyCodeMaxLength
		{
			get { return 3; }
		}
		public static int nROExchangeMaxLength
		{
			// Returns 0 even though the column is numeric(18, 6); a caller needing precision or
			// scale has to take them from RO.CreateTableSQL.
			get { return 0; }
		}
		public static int sROPayTermMaxLength
		{
			get { return 4; }
		}
		public static int sROTermsMaxLength
		{
			get { return 50; }
		}
		public static int isROVoidMaxLength
		{
			get { return 0; }
		}
		public static int isROInclusiveMaxLength
		{
			get { return 0; }
		}
		public static int isPrintLHMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// The only negative value in the class. Code that branches on these lengths must treat -1
		/// apart from both 0 and positive counts.
		/// </summary>
		public static int sRODocuPropertiesMaxLength
		{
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
		public static int dtPostDateMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Audit user columns are 50 characters, both here and in the CREATE TABLE text.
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
		/// The column is smallint, so it holds -32768 to 32767, yet it reports 0 like the other
		/// fixed-size types.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}
	}
}
