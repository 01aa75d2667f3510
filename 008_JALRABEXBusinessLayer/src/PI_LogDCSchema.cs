/*
 * Exposes the column names of jalrabexPI_Log as static string properties. A second group gives
 * each column a MaxLength that mirrors the sizes in PI_Log.CreateTableSQL. Queries and length
 * checks can use these instead of literal strings and numbers. Text columns report their declared
 * nvarchar size, and the int, datetime, numeric, bit and smallint columns report 0. The single
 * ntext column reports -1. Nothing ties these values to CreateTableSQL, so a change to one must be
 * made to the other by hand.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and maximum text lengths for jalrabexPI_Log, so callers avoid hard-coded
	/// strings and can check length before writing.
	/// </summary>
	public class PI_LogDCSchema
	{
		/// <summary>
		/// Each name property returns a literal equal to its own name. Renaming a column means
		/// changing both the property and the string it returns.
		/// </summary>
		public static string iPI_id
		{
			get { return "iPI_id"; }
		}
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}
		public static string sPINum
		{
			get { return "sPINum"; }
		}
		public static string dtPIDate
		{
			get { return "dtPIDate"; }
		}
		public static string dtPIDueDate
		{
			get { return "dtPIDueDate"; }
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
		public static string sPIRef
		{
			get { return "sPIRef"; }
		}
		public static string sPISubject
		{
			get { return "sPISubject"; }
		}
		public static string sEmployeeCode
		{
			get { return "sEmployeeCode"; }
		}
		public static string sPIRemark
		{
			get { return "sPIRemark"; }
		}
		public static string sPIComment
		{
			get { return "sPIComment"; }
		}
		public static string sCurrencyCode
		{
			get { return "sCurrencyCode"; }
		}
		public static string nPIExchange
		{
			get { return "nPIExchange"; }
		}
		public static string sPIPayTerm
		{
			get { return "sPIPayTerm"; }
		}
		public static string sPITerms
		{
			get { return "sPITerms"; }
		}
		public static string isPIVoid
		{
			get { return "isPIVoid"; }
		}
		public static string isPIInclusive
		{
			get { return "isPIInclusive"; }
		}
		public static string isPrintLH
		{
			get { return "isPrintLH"; }
		}
		public static string sPIDocuProperties
		{
			get { return "sPIDocuProperties"; }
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
		public static string iModify_id
		{
			get { return "iModify_id"; }
		}


		/// <summary>
		/// Returns 0, as every non-text column does. A caller comparing string lengths must treat 0
		/// as "no limit", or every non-empty value would fail the check.
		/// </summary>
		public static int iPI_idMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Matches nvarchar(4). A five-character code such as "ABCDE" exceeds it, and SQL Server
		/// would refuse the insert with a truncation error.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get { return 4; }
		}
		public static int sPINumMaxLength
		{
			get { return 20; }
		}
		public static int dtPIDateMaxLength
		{
			get { return 0; }
		}
		public static int dtPIDueDateMaxLength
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
		public static int sPIRefMaxLength
		{
			get { return 50; }
		}
		public static int sPISubjectMaxLength
		{
			get { return 100; }
		}
		public static int sEmployeeCodeMaxLength
		{
			get { return 20; }
		}
		/// <summary>
		/// 4000 is the largest size nvarchar(n) accepts, and sPIComment uses the same limit.
		/// </summary>
		public static int sPIRemarkMaxLength
		{
			get { return 4000; }
		}
		public static int sPICommentMaxLength
		{
			get { return 4000; }
		}
		/// <summary>
		/// Matches nvarchar(3), so a currency code can hold at most three characters.
		/// </summary>
		public static int sCurrencyCodeMaxLength
		{
			get { return 3; }
		}
		/// <summary>
		/// numeric(18, 6) limits digits, not characters, so the value is 0. That type allows 12
		/// digits before the decimal point and 6 after it.
		/// </summary>
		public static int nPIExchangeMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// Matches the nvarchar(4) of sPIPayTerm, the same width as sCompanyCode.
		/// </summary>
		public static int sPIPayTermMaxLength
		{
			get { return 4; }
		}
		public static int sPITermsMaxLength
		{
			get { return 50; }
		}
		public static int isPIVoidMaxLength
		{
			get { return 0; }
		}
		public static int isPIInclusiveMaxLength
		{
			get { return 0; }
		}
		public static int isPrintLHMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// -1 marks the ntext column, which has no declared size. A plain "length &gt; max" test is
		/// true for every string, even an empty one, so negatives need their own case.
		/// </summary>
		public static int sPIDocuPropertiesMaxLength
		{
			get { return (-1); }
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
		/// <summary>
		/// The insert and last-update user columns are both nvarchar(50).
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
		/// Returns 0 because smallint is numeric. Values must fall between -32768 and 32767 rather
		/// than under a character count.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get { return 0; }
		}
		/// <summary>
		/// iModify_id is smallint NOT NULL, so a length check cannot help here. Any insert must
		/// simply supply a value.
		/// </summary>
		public static int iModify_idMaxLength
		{
			get { return 0; }
		}
	}
}
