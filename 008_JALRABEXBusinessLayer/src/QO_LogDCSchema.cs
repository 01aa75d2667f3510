/*
 * Supplies column names and per-column string length limits for one record shape, as static
 * read-only properties that hold no state and need no call order. Each name getter returns a
 * literal equal to its own property name, so callers can refer to a column through a compiled
 * member rather than a repeated string. Each length getter pairs with the name getter it extends
 * with MaxLength. It returns a positive limit for most s-prefixed columns, 0 for every dt-, is-,
 * n- and i-prefixed column, and -1 for one column. Every getter returns a constant, so nothing is
 * computed or cached.
 */
using System;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Declares no instance members, so an instance exposes nothing and the class is useful only
	/// through its static getters.
	/// </summary>
	public class QO_LogDCSchema
	{
	
		#region Column Names
	
		/// <summary>
		/// The column text callers receive is this literal, not the member name, so renaming a
		/// property without editing its literal breaks the match between the two.
		/// </summary>
		public static string iQO_id
		{
			get
			{
				return "iQO_id";
			}
		}
		
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		
		public static string sQONum
		{
			get
			{
				return "sQONum";
			}
		}
		
		public static string sQORevise
		{
			get
			{
				return "sQORevise";
			}
		}
		
		public static string dtQODate
		{
			get
			{
				return "dtQODate";
			}
		}
		
		public static string sBPCode
		{
			get
			{
				return "sBPCode";
			}
		}
		
		public static string sBPLocationCode
		{
			get
			{
				return "sBPLocationCode";
			}
		}
		
		public static string sBPLocationCode2
		{
			get
			{
				return "sBPLocationCode2";
			}
		}
		
		public static string sBPLocationCode3
		{
			get
			{
				return "sBPLocationCode3";
			}
		}
		
		public static string sBPLocationCode4
		{
			get
			{
				return "sBPLocationCode4";
			}
		}
		
		public static string sQORef
		{
			get
			{
				return "sQORef";
			}
		}
		
		public static string sQOSubject
		{
			get
			{
				return "sQOSubject";
			}
		}
		
		public static string sEmployeeCode
		{
			get
			{
				return "sEmployeeCode";
			}
		}
		
		public static string sQORemark
		{
			get
			{
				return "sQORemark";
			}
		}
		
		public static string sQOComment
		{
			get
			{
				return "sQOComment";
			}
		}
		
		public static string sCurrencyCode
		{
			get
			{
				return "sCurrencyCode";
			}
		}
		
		public static string nQOExchange
		{
			get
			{
				return "nQOExchange";
			}
		}
		
		public static string sQOPayTerm
		{
			get
			{
				return "sQOPayTerm";
			}
		}
		
		public static string sQOTerms
		{
			get
			{
				return "sQOTerms";
			}
		}
		
		public static string isQOApproved
		{
			get
			{
				return "isQOApproved";
			}
		}
		
		public static string isQOClose
		{
			get
			{
				return "isQOClose";
			}
		}
		
		public static string isQOVoid
		{
			get
			{
				return "isQOVoid";
			}
		}
		
		public static string isQOInclusive
		{
			get
			{
				return "isQOInclusive";
			}
		}
		
		public static string isQOContract
		{
			get
			{
				return "isQOContract";
			}
		}
		
		public static string isQOInvoice
		{
			get
			{
				return "isQOInvoice";
			}
		}
		
		public static string isPrintLH
		{
			get
			{
				return "isPrintLH";
			}
		}
		
		public static string sQODocuProperties
		{
			get
			{
				return "sQODocuProperties";
			}
		}
		
		public static string sLayoutCode
		{
			get
			{
				return "sLayoutCode";
			}
		}
		
		public static string sLayoutSize
		{
			get
			{
				return "sLayoutSize";
			}
		}
		
		public static string sDocuTitle
		{
			get
			{
				return "sDocuTitle";
			}
		}
		
		public static string sDocuRef1
		{
			get
			{
				return "sDocuRef1";
			}
		}
		
		public static string sDocuRef2
		{
			get
			{
				return "sDocuRef2";
			}
		}
		
		public static string sDocuRef3
		{
			get
			{
				return "sDocuRef3";
			}
		}
		
		public static string sDocuRef4
		{
			get
			{
				return "sDocuRef4";
			}
		}
		
		public static string sDocuRef5
		{
			get
			{
				return "sDocuRef5";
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
		
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		
		public static string iModify_id
		{
			get
			{
				return "iModify_id";
			}
		}
		
		#endregion
		#region String Property Max Length
		
		/// <summary>
		/// A zero here marks a column with no text limit in this table; a check that used 0 as a
		/// cap would reject any non-empty value, so zero entries need to be skipped rather than
		/// enforced.
		/// </summary>
		public static int iQO_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// A value of 5 characters exceeds this limit of 4, while 4 characters fits exactly.
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}
		
		public static int sQONumMaxLength
		{
			get
			{
				return 20;
			}
		}
		
		/// <summary>
		/// At most two characters fit, so a revision written as the text 99 fits while 100 does
		/// not.
		/// </summary>
		public static int sQOReviseMaxLength
		{
			get
			{
				return 2;
			}
		}
		
		public static int dtQODateMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int sBPCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		
		/// <summary>
		/// The four location code columns share the limit of 10, but each has its own getter, so
		/// changing one leaves the other three unchanged.
		/// </summary>
		public static int sBPLocationCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sBPLocationCode2MaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sBPLocationCode3MaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sBPLocationCode4MaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sQORefMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sQOSubjectMaxLength
		{
			get
			{
				return 100;
			}
		}
		
		public static int sEmployeeCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		
		/// <summary>
		/// The remark and comment columns share the largest positive limit in this region, 4000.
		/// </summary>
		public static int sQORemarkMaxLength
		{
			get
			{
				return 4000;
			}
		}
		
		public static int sQOCommentMaxLength
		{
			get
			{
				return 4000;
			}
		}
		
		/// <summary>
		/// Allows three characters, so a longer currency code does not fit this column.
		/// </summary>
		public static int sCurrencyCodeMaxLength
		{
			get
			{
				return 3;
			}
		}
		
		public static int nQOExchangeMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int sQOPayTermMaxLength
		{
			get
			{
				return 4;
			}
		}
		
		public static int sQOTermsMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int isQOApprovedMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isQOCloseMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isQOVoidMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isQOInclusiveMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isQOContractMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isQOInvoiceMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		public static int isPrintLHMaxLength
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Returns -1, the only negative value in this region, so a plain greater-than test against
		/// this limit would treat every non-empty value as too long; this column needs its own case
		/// wherever limits are enforced.
		/// </summary>
		public static int sQODocuPropertiesMaxLength
		{
			get
			{
				return -1;
			}
		}
		
		public static int sLayoutCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sLayoutSizeMaxLength
		{
			get
			{
				return 10;
			}
		}
		
		public static int sDocuTitleMaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef1MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef2MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef3MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef4MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		public static int sDocuRef5MaxLength
		{
			get
			{
				return 50;
			}
		}
		
		/// <summary>
		/// The insert and last-update id columns both allow 50 characters, so a value that fits one
		/// also fits the other.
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
		/// As with the other i-prefixed columns, this returns 0, so no text length check applies to
		/// it.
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
