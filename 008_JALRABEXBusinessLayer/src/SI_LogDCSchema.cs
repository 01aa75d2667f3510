#region NameSpaces

using System.Data.SqlClient;

#endregion

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and maximum lengths for jalrabexSI_Log. Each name getter returns exactly the
	/// bracketed column name in CreateTableSQL, so renaming a column means changing both places.
	/// </summary>
	public class SI_LogDCSchema 
	{
				
		public static string iSI_id 
		{ 
			get 
			{
				return "iSI_id";
			}
		}//end property
		
		public static string sCompanyCode 
		{ 
			get 
			{
				return "sCompanyCode";
			}
		}//end property
		
		public static string sSINum 
		{ 
			get 
			{
				return "sSINum";
			}
		}//end property
		
		public static string dtSIDate 
		{ 
			get 
			{
				return "dtSIDate";
			}
		}//end property
		
		public static string dtSIDueDate 
		{ 
			get 
			{
				return "dtSIDueDate";
			}
		}//end property
		
		public static string sBPCode 
		{ 
			get 
			{
				return "sBPCode";
			}
		}//end property
		
		public static string sBPLocationCode 
		{ 
			get 
			{
				return "sBPLocationCode";
			}
		}//end property
		
		public static string sBPLocationCode2 
		{ 
			get 
			{
				return "sBPLocationCode2";
			}
		}//end property
		
		public static string sBPLocationCode3 
		{ 
			get 
			{
				return "sBPLocationCode3";
			}
		}//end property
		
		public static string sBPLocationCode4 
		{ 
			get 
			{
				return "sBPLocationCode4";
			}
		}//end property
		
		public static string sSIRef 
		{ 
			get 
			{
				return "sSIRef";
			}
		}//end property
		
		public static string sSISubject 
		{ 
			get 
			{
				return "sSISubject";
			}
		}//end property
		
		public static string sEmployeeCode 
		{ 
			get 
			{
				return "sEmployeeCode";
			}
		}//end property
		
		public static string sSIRemark 
		{ 
			get 
			{
				return "sSIRemark";
			}
		}//end property
		
		public static string sSIComment 
		{ 
			get 
			{
				return "sSIComment";
			}
		}//end property
		
		public static string sCurrencyCode 
		{ 
			get 
			{
				return "sCurrencyCode";
			}
		}//end property
		
		public static string nSIExchange 
		{ 
			get 
			{
				return "nSIExchange";
			}
		}//end property
		
		public static string sSIPayTerm 
		{ 
			get 
			{
				return "sSIPayTerm";
			}
		}//end property
		
		public static string sSITerms 
		{ 
			get 
			{
				return "sSITerms";
			}
		}//end property
		
		public static string isSIVoid 
		{ 
			get 
			{
				return "isSIVoid";
			}
		}//end property
		
		public static string isSIInclusive 
		{ 
			get 
			{
				return "isSIInclusive";
			}
		}//end property
		
		public static string isSIOpen 
		{ 
			get 
			{
				return "isSIOpen";
			}
		}//end property
		
		public static string sSIChartDebit 
		{ 
			get 
			{
				return "sSIChartDebit";
			}
		}//end property
		
		public static string sSIChartCredit 
		{ 
			get 
			{
				return "sSIChartCredit";
			}
		}//end property
		
		public static string isPrintLH 
		{ 
			get 
			{
				return "isPrintLH";
			}
		}//end property
		
		public static string sSIDocuProperties 
		{ 
			get 
			{
				return "sSIDocuProperties";
			}
		}//end property
		
		public static string sLayoutCode 
		{ 
			get 
			{
				return "sLayoutCode";
			}
		}//end property
		
		public static string sLayoutSize 
		{ 
			get 
			{
				return "sLayoutSize";
			}
		}//end property
		
		public static string sDocuTitle 
		{ 
			get 
			{
				return "sDocuTitle";
			}
		}//end property
		
		public static string sDocuRef1 
		{ 
			get 
			{
				return "sDocuRef1";
			}
		}//end property
		
		public static string sDocuRef2 
		{ 
			get 
			{
				return "sDocuRef2";
			}
		}//end property
		
		public static string sDocuRef3 
		{ 
			get 
			{
				return "sDocuRef3";
			}
		}//end property
		
		public static string sDocuRef4 
		{ 
			get 
			{
				return "sDocuRef4";
			}
		}//end property
		
		public static string sDocuRef5 
		{ 
			get 
			{
				return "sDocuRef5";
			}
		}//end property
		
		public static string dtPostDate 
		{ 
			get 
			{
				return "dtPostDate";
			}
		}//end property
		
		public static string sInsert_id 
		{ 
			get 
			{
				return "sInsert_id";
			}
		}//end property
		
		public static string dtInsert_dt 
		{ 
			get 
			{
				return "dtInsert_dt";
			}
		}//end property
		
		public static string sLastUpdate_id 
		{ 
			get 
			{
				return "sLastUpdate_id";
			}
		}//end property
		
		public static string dtLastUpdate_dt 
		{ 
			get 
			{
				return "dtLastUpdate_dt";
			}
		}//end property
		
		public static string iConcurrency_id 
		{ 
			get 
			{
				return "iConcurrency_id";
			}
		}//end property
		
		public static string iModify_id 
		{ 
			get 
			{
				return "iModify_id";
			}
		}//end property
		

		/// <summary>
		/// A length of 0 marks a column with no character length: int, smallint, datetime, bit or
		/// numeric. Callers should not treat 0 as a limit of zero characters.
		/// </summary>
		public static int iSI_idMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		/// <summary>
		/// Character lengths match the nvarchar sizes in CreateTableSQL and count characters, not
		/// bytes. For example, nvarchar(4) allows "ABCD" and a five-character code is too long.
		/// </summary>
		public static int sCompanyCodeMaxLength 
		{ 
			get 
			{
				return 4;
			}
		}//end property
		
		public static int sSINumMaxLength 
		{ 
			get 
			{
				return 20;
			}
		}//end property
		
		public static int dtSIDateMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int dtSIDueDateMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int sBPCodeMaxLength 
		{ 
			get 
			{
				return 20;
			}
		}//end property
		
		public static int sBPLocationCodeMaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sBPLocationCode2MaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sBPLocationCode3MaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sBPLocationCode4MaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sSIRefMaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sSISubjectMaxLength 
		{ 
			get 
			{
				return 100;
			}
		}//end property
		
		public static int sEmployeeCodeMaxLength 
		{ 
			get 
			{
				return 20;
			}
		}//end property
		
		/// <summary>
		/// 4000 is the largest fixed nvarchar size SQL Server allows, so this column cannot be made
		/// longer without changing its type.
		/// </summary>
		public static int sSIRemarkMaxLength 
		{ 
			get 
			{
				return 4000;
			}
		}//end property
		
		public static int sSICommentMaxLength 
		{ 
			get 
			{
				return 4000;
			}
		}//end property
		
		/// <summary>
		/// Three characters, the same width as nvarchar(3) in the table. The column is NOT NULL, so
		/// an empty string is stored, but null is not.
		/// </summary>
		public static int sCurrencyCodeMaxLength 
		{ 
			get 
			{
				return 3;
			}
		}//end property
		
		/// <summary>
		/// numeric(18, 6) is limited by precision and scale, not by length, so it reports 0 like
		/// the other non-text columns.
		/// </summary>
		public static int nSIExchangeMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int sSIPayTermMaxLength 
		{ 
			get 
			{
				return 4;
			}
		}//end property
		
		public static int sSITermsMaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int isSIVoidMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int isSIInclusiveMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int isSIOpenMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int sSIChartDebitMaxLength 
		{ 
			get 
			{
				return 20;
			}
		}//end property
		
		public static int sSIChartCreditMaxLength 
		{ 
			get 
			{
				return 20;
			}
		}//end property
		
		public static int isPrintLHMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		/// <summary>
		/// -1 stands for the unbounded ntext column. Any check that compares a value's length
		/// against this figure must treat -1 as no limit, or every value will look too long.
		/// </summary>
		public static int sSIDocuPropertiesMaxLength 
		{ 
			get 
			{
				return -1;
			}
		}//end property
		
		public static int sLayoutCodeMaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sLayoutSizeMaxLength 
		{ 
			get 
			{
				return 10;
			}
		}//end property
		
		public static int sDocuTitleMaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sDocuRef1MaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sDocuRef2MaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sDocuRef3MaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sDocuRef4MaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int sDocuRef5MaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int dtPostDateMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		/// <summary>
		/// These audit columns have the same 50-character size as the table definition. They allow
		/// null, unlike the identifying columns near the top of the list.
		/// </summary>
		public static int sInsert_idMaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int dtInsert_dtMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int sLastUpdate_idMaxLength 
		{ 
			get 
			{
				return 50;
			}
		}//end property
		
		public static int dtLastUpdate_dtMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		/// <summary>
		/// smallint holds values from -32768 to 32767, so a counter stored here cannot go beyond
		/// 32767. Its reported length is 0 because it is not a text column.
		/// </summary>
		public static int iConcurrency_idMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
		public static int iModify_idMaxLength 
		{ 
			get 
			{
				return 0;
			}
		}//end property
		
			
		#region Constructors

		public  SI_LogDCSchema() {}	
			

		#endregion
		

	}//end class
	

}//end Namespace
