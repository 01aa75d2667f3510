/*
 * Gives a fixed schema description for a detail record. One set of static getters returns each
 * field's name as a string. A second set returns a maximum length for the same field, under the
 * field name plus "MaxLength". Nothing is stored or shared, because each getter returns a literal,
 * so callers can look up names and limits without retyping them. Fields whose names start with "s"
 * have positive limits, and all other fields return 0.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Every member is a static getter, so callers reach them through the type name rather than
	/// through an instance.
	/// </summary>
	public class RPDtl1_LogDCSchema
	{
		/// <summary>
		/// Each name getter returns exactly its own property name, so renaming a property without
		/// changing its literal would make the two disagree.
		/// </summary>
		public static string iRPDtl_id 
		{
			get
			{
				return "iRPDtl_id";
			}
		}
		
		public static string iRP_id 
		{
			get
			{
				return "iRP_id";
			}
		}
		
		public static string sCompanyCode 
		{
			get
			{
				return "sCompanyCode";
			}
		}
		
		public static string sRPNum 
		{
			get
			{
				return "sRPNum";
			}
		}
		
		public static string sRPDtlRef 
		{
			get
			{
				return "sRPDtlRef";
			}
		}
		
		public static string sRPDtlRefNum 
		{
			get
			{
				return "sRPDtlRefNum";
			}
		}
		
		public static string sRPDtlType 
		{
			get
			{
				return "sRPDtlType";
			}
		}
		
		public static string sRPDtlDescription 
		{
			get
			{
				return "sRPDtlDescription";
			}
		}
		
		public static string nRPDtlExchange 
		{
			get
			{
				return "nRPDtlExchange";
			}
		}
		
		public static string sCurrencyCode 
		{
			get
			{
				return "sCurrencyCode";
			}
		}
		
		public static string nRPDtlTAmt 
		{
			get
			{
				return "nRPDtlTAmt";
			}
		}
		
		public static string nRPDtlAAmt 
		{
			get
			{
				return "nRPDtlAAmt";
			}
		}
		
		public static string nRPDtlBExch 
		{
			get
			{
				return "nRPDtlBExch";
			}
		}
		
		public static string nRPDtlPayTAmt 
		{
			get
			{
				return "nRPDtlPayTAmt";
			}
		}
		
		public static string nRPDtlPayAAmt 
		{
			get
			{
				return "nRPDtlPayAAmt";
			}
		}
		
		public static string sJobCode 
		{
			get
			{
				return "sJobCode";
			}
		}
		
		public static string sCostCode 
		{
			get
			{
				return "sCostCode";
			}
		}
		
		/// <summary>
		/// The "is" prefix is kept as it stands in the returned literal; its length getter below
		/// returns 0.
		/// </summary>
		public static string isRPDtlDeposit 
		{
			get
			{
				return "isRPDtlDeposit";
			}
		}
		
		public static string sChartCode 
		{
			get
			{
				return "sChartCode";
			}
		}
		
		public static string sInsert_id 
		{
			get
			{
				return "sInsert_id";
			}
		}
		
		public static string dtInsert_dt 
		{
			get
			{
				return "dtInsert_dt";
			}
		}
		
		public static string sLastUpdate_id 
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
		
		public static string dtLastUpdate_dt 
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
		
		/// <summary>
		/// Follows the same pattern as the other name getters, and its paired length getter also
		/// returns 0.
		/// </summary>
		public static string iConcurrency_id 
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		
		/// <summary>
		/// A length of 0 is returned for every field whose name does not start with "s", for
		/// example iRPDtl_id, nRPDtlTAmt, isRPDtlDeposit and dtInsert_dt.
		/// </summary>
		public static int iRPDtl_idMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int iRP_idMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// For example, a five-character value such as "ABCDE" is one character over this limit of
		/// 4.
		/// </summary>
		public static int sCompanyCodeMaxLength 
		{
			get
			{
				return 4;
			}
		}
		
		public static int sRPNumMaxLength 
		{
			get
			{
				return 20;
			}
		}
		
		public static int sRPDtlRefMaxLength 
		{
			get
			{
				return 20;
			}
		}
		
		public static int sRPDtlRefNumMaxLength 
		{
			get
			{
				return 50;
			}
		}
		
		public static int sRPDtlTypeMaxLength 
		{
			get
			{
				return 2;
			}
		}
		
		/// <summary>
		/// At 1000, this is the largest limit in the type; most other text fields allow 20 or 50.
		/// </summary>
		public static int sRPDtlDescriptionMaxLength 
		{
			get
			{
				return 1000;
			}
		}
		
		public static int nRPDtlExchangeMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// A limit of 3 means a four-character value would exceed it by one.
		/// </summary>
		public static int sCurrencyCodeMaxLength 
		{
			get
			{
				return 3;
			}
		}
		
		public static int nRPDtlTAmtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int nRPDtlAAmtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int nRPDtlBExchMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int nRPDtlPayTAmtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int nRPDtlPayAAmtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int sJobCodeMaxLength 
		{
			get
			{
				return 20;
			}
		}
		
		public static int sCostCodeMaxLength 
		{
			get
			{
				return 20;
			}
		}
		
		public static int isRPDtlDepositMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int sChartCodeMaxLength 
		{
			get
			{
				return 20;
			}
		}
		
		/// <summary>
		/// The limit of 50 is the same as sLastUpdate_idMaxLength.
		/// </summary>
		public static int sInsert_idMaxLength 
		{
			get
			{
				return 50;
			}
		}
		
		public static int dtInsert_dtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int sLastUpdate_idMaxLength 
		{
			get
			{
				return 50;
			}
		}
		
		public static int dtLastUpdate_dtMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		public static int iConcurrency_idMaxLength 
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// An instance gives access to nothing extra, since every member is static.
		/// </summary>
		public RPDtl1_LogDCSchema() 
		{}
	}
}
