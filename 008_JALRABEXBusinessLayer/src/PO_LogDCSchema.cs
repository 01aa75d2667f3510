namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Schema for table PO_Log
	/// </summary>
	public class PO_LogDCSchema
	{
		/// <summary>
		/// Get iPO_id Field's Name
		/// </summary>
		public static string iPO_id 
		{
			get
			{
				// Each name returned in this class must equal the bracketed column name in
				// PO_Log.CreateTableSQL. Renaming a column in one place without the other breaks
				// any lookup by name. The names are also the values used in the primary key clause
				// for iPO_id, so this one must stay spelled exactly "iPO_id".
				return "iPO_id";
			}
		}
		/// <summary>
		/// Get sCompanyCode Field's Name
		/// </summary>
		public static string sCompanyCode 
		{
			get
			{
				return "sCompanyCode";
			}
		}
		/// <summary>
		/// Get sPONum Field's Name
		/// </summary>
		public static string sPONum 
		{
			get
			{
				return "sPONum";
			}
		}
		/// <summary>
		/// Get sPORevise Field's Name
		/// </summary>
		public static string sPORevise 
		{
			get
			{
				return "sPORevise";
			}
		}
		/// <summary>
		/// Get dtPODate Field's Name
		/// </summary>
		public static string dtPODate 
		{
			get
			{
				return "dtPODate";
			}
		}
		/// <summary>
		/// Get sBPCode Field's Name
		/// </summary>
		public static string sBPCode 
		{
			get
			{
				return "sBPCode";
			}
		}
		/// <summary>
		/// Get sBPLocationCode Field's Name
		/// </summary>
		public static string sBPLocationCode 
		{
			get
			{
				return "sBPLocationCode";
			}
		}
		/// <summary>
		/// Get sBPLocationCode2 Field's Name
		/// </summary>
		public static string sBPLocationCode2 
		{
			get
			{
				return "sBPLocationCode2";
			}
		}
		/// <summary>
		/// Get sBPLocationCode3 Field's Name
		/// </summary>
		public static string sBPLocationCode3 
		{
			get
			{
				return "sBPLocationCode3";
			}
		}
		/// <summary>
		/// Get sBPLocationCode4 Field's Name
		/// </summary>
		public static string sBPLocationCode4 
		{
			get
			{
				return "sBPLocationCode4";
			}
		}
		/// <summary>
		/// Get sPORef Field's Name
		/// </summary>
		public static string sPORef 
		{
			get
			{
				return "sPORef";
			}
		}
		/// <summary>
		/// Get sPOSubject Field's Name
		/// </summary>
		public static string sPOSubject 
		{
			get
			{
				return "sPOSubject";
			}
		}
		/// <summary>
		/// Get sEmployeeCode Field's Name
		/// </summary>
		public static string sEmployeeCode 
		{
			get
			{
				return "sEmployeeCode";
			}
		}
		/// <summary>
		/// Get sPORemark Field's Name
		/// </summary>
		public static string sPORemark 
		{
			get
			{
				return "sPORemark";
			}
		}
		/// <summary>
		/// Get sPOComment Field's Name
		/// </summary>
		public static string sPOComment 
		{
			get
			{
				return "sPOComment";
			}
		}
		/// <summary>
		/// Get sCurrencyCode Field's Name
		/// </summary>
		public static string sCurrencyCode 
		{
			get
			{
				return "sCurrencyCode";
			}
		}
		/// <summary>
		/// Get nPOExchange Field's Name
		/// </summary>
		public static string nPOExchange 
		{
			get
			{
				return "nPOExchange";
			}
		}
		/// <summary>
		/// Get sPOPayTerm Field's Name
		/// </summary>
		public static string sPOPayTerm 
		{
			get
			{
				return "sPOPayTerm";
			}
		}
		/// <summary>
		/// Get sPOTerms Field's Name
		/// </summary>
		public static string sPOTerms 
		{
			get
			{
				return "sPOTerms";
			}
		}
		/// <summary>
		/// Get isPOApproved Field's Name
		/// </summary>
		public static string isPOApproved 
		{
			get
			{
				return "isPOApproved";
			}
		}
		/// <summary>
		/// Get isPOClose Field's Name
		/// </summary>
		public static string isPOClose 
		{
			get
			{
				return "isPOClose";
			}
		}
		/// <summary>
		/// Get isPOVoid Field's Name
		/// </summary>
		public static string isPOVoid 
		{
			get
			{
				return "isPOVoid";
			}
		}
		/// <summary>
		/// Get isPOInclusive Field's Name
		/// </summary>
		public static string isPOInclusive 
		{
			get
			{
				return "isPOInclusive";
			}
		}
		/// <summary>
		/// Get isPOContract Field's Name
		/// </summary>
		public static string isPOContract 
		{
			get
			{
				return "isPOContract";
			}
		}
		/// <summary>
		/// Get isPOInvoice Field's Name
		/// </summary>
		public static string isPOInvoice 
		{
			get
			{
				return "isPOInvoice";
			}
		}
		/// <summary>
		/// Get isPrintLH Field's Name
		/// </summary>
		public static string isPrintLH 
		{
			get
			{
				return "isPrintLH";
			}
		}
		/// <summary>
		/// Get sPODocuProperties Field's Name
		/// </summary>
		public static string sPODocuProperties 
		{
			get
			{
				return "sPODocuProperties";
			}
		}
		/// <summary>
		/// Get sLayoutCode Field's Name
		/// </summary>
		public static string sLayoutCode 
		{
			get
			{
				return "sLayoutCode";
			}
		}
		/// <summary>
		/// Get sLayoutSize Field's Name
		/// </summary>
		public static string sLayoutSize 
		{
			get
			{
				return "sLayoutSize";
			}
		}
		/// <summary>
		/// Get sDocuTitle Field's Name
		/// </summary>
		public static string sDocuTitle 
		{
			get
			{
				return "sDocuTitle";
			}
		}
		/// <summary>
		/// Get sDocuRef1 Field's Name
		/// </summary>
		public static string sDocuRef1 
		{
			get
			{
				return "sDocuRef1";
			}
		}
		/// <summary>
		/// Get sDocuRef2 Field's Name
		/// </summary>
		public static string sDocuRef2 
		{
			get
			{
				return "sDocuRef2";
			}
		}
		/// <summary>
		/// Get sDocuRef3 Field's Name
		/// </summary>
		public static string sDocuRef3 
		{
			get
			{
				return "sDocuRef3";
			}
		}
		/// <summary>
		/// Get sDocuRef4 Field's Name
		/// </summary>
		public static string sDocuRef4 
		{
			get
			{
				return "sDocuRef4";
			}
		}
		/// <summary>
		/// Get sDocuRef5 Field's Name
		/// </summary>
		public static string sDocuRef5 
		{
			get
			{
				return "sDocuRef5";
			}
		}
		/// <summary>
		/// Get sInsert_id Field's Name
		/// </summary>
		public static string sInsert_id 
		{
			get
			{
				return "sInsert_id";
			}
		}
		/// <summary>
		/// Get dtInsert_dt Field's Name
		/// </summary>
		public static string dtInsert_dt 
		{
			get
			{
				return "dtInsert_dt";
			}
		}
		/// <summary>
		/// Get sLastUpdate_id Field's Name
		/// </summary>
		public static string sLastUpdate_id 
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
		/// <summary>
		/// Get dtLastUpdate_dt Field's Name
		/// </summary>
		public static string dtLastUpdate_dt 
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
		/// <summary>
		/// Get iConcurrency_id Field's Name
		/// </summary>
		public static string iConcurrency_id 
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		/// <summary>
		/// Get iModify_id Field's Name
		/// </summary>
		public static string iModify_id 
		{
			get
			{
				return "iModify_id";
			}
		}
		#region Maximum Length
		/// <summary>
		/// Maximum length for iPO_id
		/// </summary>
		public static int iPO_idMaxLength 
		{
			get
			{
				// A MaxLength of 0 marks a column that has no character length. Here iPO_id is
				// int, and dtPODate, nPOExchange, the bit flags, the datetime audit columns and
				// the smallint ids all return 0 as well. Code reading these values has to treat 0
				// as "no limit to check", not as "empty only".
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for sCompanyCode
		/// </summary>
		public static int sCompanyCodeMaxLength 
		{
			get
			{
				// This matches nvarchar(4) for sCompanyCode. sCompanyCode is NOT NULL in the
				// table, so a value must be supplied and must stay within 4 characters.
				return 4;
			}
		}
		/// <summary>
		/// Maximum length for sPONum
		/// </summary>
		public static int sPONumMaxLength 
		{
			get
			{
				return 20;
			}
		}
		/// <summary>
		/// Maximum length for sPORevise
		/// </summary>
		public static int sPOReviseMaxLength 
		{
			get
			{
				// This matches nvarchar(2) for sPORevise, so a revision value has at most two
				// characters. The column is NOT NULL in the table.
				return 2;
			}
		}
		/// <summary>
		/// Maximum length for dtPODate
		/// </summary>
		public static int dtPODateMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for sBPCode
		/// </summary>
		public static int sBPCodeMaxLength 
		{
			get
			{
				return 20;
			}
		}
		/// <summary>
		/// Maximum length for sBPLocationCode
		/// </summary>
		public static int sBPLocationCodeMaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sBPLocationCode2
		/// </summary>
		public static int sBPLocationCode2MaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sBPLocationCode3
		/// </summary>
		public static int sBPLocationCode3MaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sBPLocationCode4
		/// </summary>
		public static int sBPLocationCode4MaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sPORef
		/// </summary>
		public static int sPORefMaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sPOSubject
		/// </summary>
		public static int sPOSubjectMaxLength 
		{
			get
			{
				return 100;
			}
		}
		/// <summary>
		/// Maximum length for sEmployeeCode
		/// </summary>
		public static int sEmployeeCodeMaxLength 
		{
			get
			{
				return 20;
			}
		}
		/// <summary>
		/// Maximum length for sPORemark
		/// </summary>
		public static int sPORemarkMaxLength 
		{
			get
			{
				// 4000 matches nvarchar(4000) for sPORemark and sPOComment. Lengths here count
				// characters, as nvarchar does. For example, a 4000-character remark fits, and a
				// 4001-character one is too long for the column.
				return 4000;
			}
		}
		/// <summary>
		/// Maximum length for sPOComment
		/// </summary>
		public static int sPOCommentMaxLength 
		{
			get
			{
				return 4000;
			}
		}
		/// <summary>
		/// Maximum length for sCurrencyCode
		/// </summary>
		public static int sCurrencyCodeMaxLength 
		{
			get
			{
				// This matches nvarchar(3) for sCurrencyCode, which is NOT NULL. Its length is the
				// same kind of limit as the other text columns, in characters.
				return 3;
			}
		}
		/// <summary>
		/// Maximum length for nPOExchange
		/// </summary>
		public static int nPOExchangeMaxLength 
		{
			get
			{
				// nPOExchange is numeric(18, 6), so precision and scale limit it, not a length.
				// That is why it returns 0 like the other non-text columns. With those settings it
				// holds up to 12 digits before the decimal point and 6 after.
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for sPOPayTerm
		/// </summary>
		public static int sPOPayTermMaxLength 
		{
			get
			{
				return 4;
			}
		}
		/// <summary>
		/// Maximum length for sPOTerms
		/// </summary>
		public static int sPOTermsMaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for isPOApproved
		/// </summary>
		public static int isPOApprovedMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPOClose
		/// </summary>
		public static int isPOCloseMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPOVoid
		/// </summary>
		public static int isPOVoidMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPOInclusive
		/// </summary>
		public static int isPOInclusiveMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPOContract
		/// </summary>
		public static int isPOContractMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPOInvoice
		/// </summary>
		public static int isPOInvoiceMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for isPrintLH
		/// </summary>
		public static int isPrintLHMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for sPODocuProperties
		/// </summary>
		public static int sPODocuPropertiesMaxLength 
		{
			get
			{
				// A MaxLength of -1 marks sPODocuProperties, which is ntext in the CREATE TABLE
				// and so has no declared length. It is the only column that returns -1. A check
				// that only compares a string's length against a positive limit must handle this
				// value separately.
				return -1;
			}
		}
		/// <summary>
		/// Maximum length for sLayoutCode
		/// </summary>
		public static int sLayoutCodeMaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sLayoutSize
		/// </summary>
		public static int sLayoutSizeMaxLength 
		{
			get
			{
				return 10;
			}
		}
		/// <summary>
		/// Maximum length for sDocuTitle
		/// </summary>
		public static int sDocuTitleMaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sDocuRef1
		/// </summary>
		public static int sDocuRef1MaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sDocuRef2
		/// </summary>
		public static int sDocuRef2MaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sDocuRef3
		/// </summary>
		public static int sDocuRef3MaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sDocuRef4
		/// </summary>
		public static int sDocuRef4MaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sDocuRef5
		/// </summary>
		public static int sDocuRef5MaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for sInsert_id
		/// </summary>
		public static int sInsert_idMaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for dtInsert_dt
		/// </summary>
		public static int dtInsert_dtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for sLastUpdate_id
		/// </summary>
		public static int sLastUpdate_idMaxLength 
		{
			get
			{
				return 50;
			}
		}
		/// <summary>
		/// Maximum length for dtLastUpdate_dt
		/// </summary>
		public static int dtLastUpdate_dtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for iConcurrency_id
		/// </summary>
		public static int iConcurrency_idMaxLength 
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Maximum length for iModify_id
		/// </summary>
		public static int iModify_idMaxLength 
		{
			get
			{
				return 0;
			}
		}
		#endregion
	}
}
