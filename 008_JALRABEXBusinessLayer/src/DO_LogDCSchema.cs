/*
 * Exposes each jalrabexDO_Log column as a static string property whose value equals its own name,
 * plus a matching maximum-length property, so code can refer to columns and size limits through
 * members instead of literals. Nothing here holds state, and every getter returns a constant. The
 * values must be kept equal to DO_Log.CreateTableSQL by hand, because no code links the two.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column-name and size constants for jalrabexDO_Log, kept in step with DO_Log.CreateTableSQL.
	/// </summary>
	public class DO_LogDCSchema
	{

		#region Lookups
 		#endregion

		#region Properties
		/// <summary>
		/// Each getter returns a string identical to the property name; for example, iDO_id returns
		/// "iDO_id". Renaming a property without changing its literal would make the member name
		/// and the column name differ.
		/// </summary>
		public static string iDO_id { get { return "iDO_id";} }
		public static string sCompanyCode { get { return "sCompanyCode";} }
		public static string sDONum { get { return "sDONum";} }
		public static string dtDODate { get { return "dtDODate";} }
		public static string sBPCode { get { return "sBPCode";} }
		public static string sBPLocationCode { get { return "sBPLocationCode";} }
		public static string sBPLocationCode2 { get { return "sBPLocationCode2";} }
		public static string sBPLocationCode3 { get { return "sBPLocationCode3";} }
		public static string sBPLocationCode4 { get { return "sBPLocationCode4";} }
		public static string sDORef { get { return "sDORef";} }
		public static string sDOSubject { get { return "sDOSubject";} }
		public static string sEmployeeCode { get { return "sEmployeeCode";} }
		public static string sDORemark { get { return "sDORemark";} }
		public static string sDOComment { get { return "sDOComment";} }
		public static string sCurrencyCode { get { return "sCurrencyCode";} }
		public static string nDOExchange { get { return "nDOExchange";} }
		public static string sDOPayTerm { get { return "sDOPayTerm";} }
		public static string sDOTerms { get { return "sDOTerms";} }
		public static string isDOVoid { get { return "isDOVoid";} }
		public static string isDOInclusive { get { return "isDOInclusive";} }
		public static string isPrintLH { get { return "isPrintLH";} }
		/// <summary>
		/// ntext has no declared character limit, which is why sDODocuPropertiesMaxLength below
		/// returns -1.
		/// </summary>
		public static string sDODocuProperties { get { return "sDODocuProperties";} }	//<ntext>
		public static string sLayoutCode { get { return "sLayoutCode";} }
		public static string sLayoutSize { get { return "sLayoutSize";} }
		public static string sDocuTitle { get { return "sDocuTitle";} }
		public static string sDocuRef1 { get { return "sDocuRef1";} }
		public static string sDocuRef2 { get { return "sDocuRef2";} }
		public static string sDocuRef3 { get { return "sDocuRef3";} }
		public static string sDocuRef4 { get { return "sDocuRef4";} }
		public static string sDocuRef5 { get { return "sDocuRef5";} }
		public static string dtPostDate { get { return "dtPostDate";} }
		public static string sInsert_id { get { return "sInsert_id";} }
		public static string dtInsert_dt { get { return "dtInsert_dt";} }
		public static string sLastUpdate_id { get { return "sLastUpdate_id";} }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt";} }
		public static string iConcurrency_id { get { return "iConcurrency_id";} }
		/// <summary>
		/// There are 37 column properties, one per column in CreateTableSQL, listed in the same
		/// order as the table definition.
		/// </summary>
		public static string iModify_id { get { return "iModify_id";} }

		#endregion

		#region FieldLength
		//LENGTH===================================
		static public int iDO_idMaxLength { get { return 0; } }
		/// <summary>
		/// A string column returns its nvarchar size in characters. sCompanyCode is nvarchar(4), so
		/// this returns 4: a length check against it accepts "ABCD" and rejects a five-character
		/// code.
		/// </summary>
		static public int sCompanyCodeMaxLength { get { return 4; } }
		static public int sDONumMaxLength { get { return 20; } }
		/// <summary>
		/// Every int, smallint, datetime, numeric and bit column returns 0, so 0 marks a column
		/// where a character length does not apply. It does not mean that only empty values fit.
		/// </summary>
		static public int dtDODateMaxLength { get { return 0; } }
		static public int sBPCodeMaxLength { get { return 20; } }
		static public int sBPLocationCodeMaxLength { get { return 10; } }
		static public int sBPLocationCode2MaxLength { get { return 10; } }
		static public int sBPLocationCode3MaxLength { get { return 10; } }
		static public int sBPLocationCode4MaxLength { get { return 10; } }
		static public int sDORefMaxLength { get { return 50; } }
		static public int sDOSubjectMaxLength { get { return 100; } }
		static public int sEmployeeCodeMaxLength { get { return 20; } }
		/// <summary>
		/// nvarchar(4000) is the largest sized nvarchar SQL Server allows, so a remark or comment
		/// longer than 4000 characters cannot be stored in these columns.
		/// </summary>
		static public int sDORemarkMaxLength { get { return 4000; } }
		static public int sDOCommentMaxLength { get { return 4000; } }
		static public int sCurrencyCodeMaxLength { get { return 3; } }
		/// <summary>
		/// Returns 0 even though the column is numeric(18, 6), because precision and scale are not
		/// represented by these length properties.
		/// </summary>
		static public int nDOExchangeMaxLength { get { return 0; } }
		static public int sDOPayTermMaxLength { get { return 4; } }
		static public int sDOTermsMaxLength { get { return 50; } }
		static public int isDOVoidMaxLength { get { return 0; } }
		static public int isDOInclusiveMaxLength { get { return 0; } }
		static public int isPrintLHMaxLength { get { return 0; } }
		/// <summary>
		/// -1 is the only negative value in this region and corresponds to the ntext column, which
		/// has no length cap in the table definition.
		/// </summary>
		static public int sDODocuPropertiesMaxLength { get { return -1; } }
		static public int sLayoutCodeMaxLength { get { return 10; } }
		static public int sLayoutSizeMaxLength { get { return 10; } }
		static public int sDocuTitleMaxLength { get { return 50; } }
		static public int sDocuRef1MaxLength { get { return 50; } }
		static public int sDocuRef2MaxLength { get { return 50; } }
		static public int sDocuRef3MaxLength { get { return 50; } }
		static public int sDocuRef4MaxLength { get { return 50; } }
		static public int sDocuRef5MaxLength { get { return 50; } }
		static public int dtPostDateMaxLength { get { return 0; } }
		static public int sInsert_idMaxLength { get { return 50; } }
		static public int dtInsert_dtMaxLength { get { return 0; } }
		static public int sLastUpdate_idMaxLength { get { return 50; } }
		static public int dtLastUpdate_dtMaxLength { get { return 0; } }
		static public int iConcurrency_idMaxLength { get { return 0; } }
		/// <summary>
		/// Keep these numbers equal to the sizes in CreateTableSQL. For example, widening sDONum
		/// there from nvarchar(20) without changing sDONumMaxLength would leave the two
		/// disagreeing.
		/// </summary>
		static public int iModify_idMaxLength { get { return 0; } }
		#endregion
		#region FieldNullable
		
		#endregion 
	}
}
