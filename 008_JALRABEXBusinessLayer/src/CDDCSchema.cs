/*
 * Exposes the column names and maximum lengths of jalrabexCD as static read-only properties whose
 * getters each return a literal, so there is no state and no call order. Name properties return a
 * string equal to their own identifier. Length properties return the nvarchar size for character
 * columns, 0 for the int, smallint, datetime, bit and numeric columns, and -1 for the ntext and
 * nvarchar(MAX) columns. Nothing ties these values to CD.CreateTableSQL at run time, so a change
 * to a column there has to be copied here by hand.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and maximum lengths for jalrabexCD, kept as constants so callers don't
	/// hard-code strings; each name matches a column created in CD.CreateTableSQL.
	/// </summary>
	public class CDDCSchema
	{
		/// <summary>
		/// Returns the name of the primary key column.
		/// </summary>
		public static string iCD_id 
		{
			get { return "iCD_id"; }
		}

		/// <summary>
		/// Together with sCDNum, this column forms the unique key of the table.
		/// </summary>
		public static string sCompanyCode 
		{
			get { return "sCompanyCode"; }
		}

		public static string sCDNum 
		{
			get { return "sCDNum"; }
		}

		public static string dtCDDate 
		{
			get { return "dtCDDate"; }
		}

		public static string dtCDDueDate 
		{
			get { return "dtCDDueDate"; }
		}

		/// <summary>
		/// Part of the composite foreign key with sBPLocationCode.
		/// </summary>
		public static string sBPCode 
		{
			get { return "sBPCode"; }
		}

		public static string sBPLocationCode 
		{
			get { return "sBPLocationCode"; }
		}

		/// <summary>
		/// The second to fourth location codes have the same width as sBPLocationCode but are not
		/// part of any foreign key.
		/// </summary>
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

		public static string sCDRef 
		{
			get { return "sCDRef"; }
		}

		public static string sCDSubject 
		{
			get { return "sCDSubject"; }
		}

		public static string sEmployeeCode 
		{
			get { return "sEmployeeCode"; }
		}

		public static string sCDRemark 
		{
			get { return "sCDRemark"; }
		}

		public static string sCDComment 
		{
			get { return "sCDComment"; }
		}

		/// <summary>
		/// Referenced by the foreign key to jalrabexCurrency.
		/// </summary>
		public static string sCurrencyCode 
		{
			get { return "sCurrencyCode"; }
		}

		public static string nCDExchange 
		{
			get { return "nCDExchange"; }
		}

		/// <summary>
		/// Holds a key of jalrabexPayTerm, even though the column there is named sPayCode.
		/// </summary>
		public static string sCDPayTerm 
		{
			get { return "sCDPayTerm"; }
		}

		public static string sCDTerms 
		{
			get { return "sCDTerms"; }
		}

		public static string isCDVoid 
		{
			get { return "isCDVoid"; }
		}

		public static string isCDInclusive 
		{
			get { return "isCDInclusive"; }
		}

		public static string isCDDebit 
		{
			get { return "isCDDebit"; }
		}

		public static string isCDCustomer 
		{
			get { return "isCDCustomer"; }
		}

		public static string isCDInventory 
		{
			get { return "isCDInventory"; }
		}

		public static string isPrintLH 
		{
			get { return "isPrintLH"; }
		}

		public static string sCDDocuProperties 
		{
			get { return "sCDDocuProperties"; }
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

		/// <summary>
		/// Names the nvarchar(MAX) column; its length limit is reported as -1 below.
		/// </summary>
		public static string sPeppolData 
		{
			get { return "sPeppolData"; }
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

		/// <summary>
		/// Names the nullable smallint column declared last in CreateTableSQL.
		/// </summary>
		public static string iConcurrency_id 
		{
			get { return "iConcurrency_id"; }
		}

		/// <summary>
		/// 0 marks a column without a character length, here the int key.
		/// </summary>
		public static int iCD_idMaxLength 
		{
			get { return 0; }
		}

		/// <summary>
		/// Lengths count characters, not bytes, as nvarchar sizes do; a five-character company code
		/// would exceed this limit.
		/// </summary>
		public static int sCompanyCodeMaxLength 
		{
			get { return 4; }
		}

		public static int sCDNumMaxLength 
		{
			get { return 20; }
		}

		public static int dtCDDateMaxLength 
		{
			get { return 0; }
		}

		public static int dtCDDueDateMaxLength 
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

		/// <summary>
		/// The reference, title, terms and document reference columns all share this 50-character
		/// limit.
		/// </summary>
		public static int sCDRefMaxLength 
		{
			get { return 50; }
		}

		public static int sCDSubjectMaxLength 
		{
			get { return 100; }
		}

		public static int sEmployeeCodeMaxLength 
		{
			get { return 20; }
		}

		/// <summary>
		/// 4000 is the largest fixed nvarchar length; longer text needs one of the -1 columns.
		/// </summary>
		public static int sCDRemarkMaxLength 
		{
			get { return 4000; }
		}

		public static int sCDCommentMaxLength 
		{
			get { return 4000; }
		}

		/// <summary>
		/// 3 characters, matching nvarchar(3) for the currency code.
		/// </summary>
		public static int sCurrencyCodeMaxLength 
		{
			get { return 3; }
		}

		/// <summary>
		/// Stays 0 even though the column is numeric(18, 6); this class does not carry precision or
		/// scale.
		/// </summary>
		public static int nCDExchangeMaxLength 
		{
			get { return 0; }
		}

		/// <summary>
		/// Must stay the same width as sPayCode in jalrabexPayTerm, since the foreign key compares
		/// the two.
		/// </summary>
		public static int sCDPayTermMaxLength 
		{
			get { return 4; }
		}

		public static int sCDTermsMaxLength 
		{
			get { return 50; }
		}

		public static int isCDVoidMaxLength 
		{
			get { return 0; }
		}

		public static int isCDInclusiveMaxLength 
		{
			get { return 0; }
		}

		public static int isCDDebitMaxLength 
		{
			get { return 0; }
		}

		public static int isCDCustomerMaxLength 
		{
			get { return 0; }
		}

		public static int isCDInventoryMaxLength 
		{
			get { return 0; }
		}

		public static int isPrintLHMaxLength 
		{
			get { return 0; }
		}

		/// <summary>
		/// -1 marks the ntext column, which has no fixed character limit.
		/// </summary>
		public static int sCDDocuPropertiesMaxLength 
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

		/// <summary>
		/// -1 again, here for the nvarchar(MAX) column.
		/// </summary>
		public static int sPeppolDataMaxLength 
		{
			get { return -1; }
		}

		public static int dtPostDateMaxLength 
		{
			get { return 0; }
		}

		/// <summary>
		/// Same 50-character limit as sLastUpdate_id.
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
		/// The smallint column gets 0, like the other non-character columns.
		/// </summary>
		public static int iConcurrency_idMaxLength 
		{
			get { return 0; }
		}
	} //end of class CDDCSchema
} //end of namespace JALRABEX.BusinessLayer
