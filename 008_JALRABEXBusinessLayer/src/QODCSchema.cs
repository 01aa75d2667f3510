/*
 * Exposes a fixed set of quotation header field names through static read-only properties, and
 * pairs each name with an integer length limit. Each name property returns a string that is
 * identical to its own identifier, and its limit property has the same name with a MaxLength
 * suffix. The class keeps no state and needs no instance or call order, so callers can refer to
 * fields and check input lengths without retyping literal text.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// When adding a field, add both the name property and its MaxLength property so that every
	/// entry keeps its pair.
	/// </summary>
	public class QODCSchema
	{

		/// <summary>
		/// Returns the literal "iQO_id". Renaming the property leaves this text unchanged, so the
		/// identifier and the string must be edited together to stay equal.
		/// </summary>
		public static string iQO_id
		{
			get{ return "iQO_id";}
		}
		/// <summary>
		/// The limit here is 0, as it is for the dt, n, is and iConcurrency_id entries. A check
		/// such as value.Length &lt;= limit fails for any non-empty text against 0, so a zero limit
		/// can't serve as a length cap.
		/// </summary>
		public static int iQO_idMaxLength
		{
			get{ return 0;}
		} 
		public static string sCompanyCode
		{
			get{ return "sCompanyCode";}
		}
		public static int sCompanyCodeMaxLength
		{
			get{ return 4;}
		} 
		public static string sQONum
		{
			get{ return "sQONum";}
		}
		public static int sQONumMaxLength
		{
			get{ return 20;}
		} 
		public static string sQORevise
		{
			get{ return "sQORevise";}
		}
		/// <summary>
		/// With a limit of 2, a revision such as "10" fits, but "100" is one character over.
		/// </summary>
		public static int sQOReviseMaxLength
		{
			get{ return 2;}
		} 
		public static string dtQODate
		{
			get{ return "dtQODate";}
		}
		public static int dtQODateMaxLength
		{
			get{ return 0;}
		} 
		public static string sBPCode
		{
			get{ return "sBPCode";}
		}
		public static int sBPCodeMaxLength
		{
			get{ return 20;}
		} 
		public static string sBPLocationCode
		{
			get{ return "sBPLocationCode";}
		}
		public static int sBPLocationCodeMaxLength
		{
			get{ return 10;}
		} 
		/// <summary>
		/// The numbered location entries 2 to 4 all repeat the limit of 10 that sBPLocationCode
		/// uses.
		/// </summary>
		public static string sBPLocationCode2
		{
			get{ return "sBPLocationCode2";}
		}
		public static int sBPLocationCode2MaxLength
		{
			get{ return 10;}
		} 
		public static string sBPLocationCode3
		{
			get{ return "sBPLocationCode3";}
		}
		public static int sBPLocationCode3MaxLength
		{
			get{ return 10;}
		} 
		public static string sBPLocationCode4
		{
			get{ return "sBPLocationCode4";}
		}
		public static int sBPLocationCode4MaxLength
		{
			get{ return 10;}
		} 
		public static string sQORef
		{
			get{ return "sQORef";}
		}
		public static int sQORefMaxLength
		{
			get{ return 50;}
		} 
		public static string sQOSubject
		{
			get{ return "sQOSubject";}
		}
		public static int sQOSubjectMaxLength
		{
			get{ return 100;}
		} 
		public static string sEmployeeCode
		{
			get{ return "sEmployeeCode";}
		}
		public static int sEmployeeCodeMaxLength
		{
			get{ return 20;}
		} 
		public static string sQORemark
		{
			get{ return "sQORemark";}
		}
		/// <summary>
		/// At 4000, remark and comment share the largest positive limit in the class.
		/// </summary>
		public static int sQORemarkMaxLength
		{
			get{ return 4000;}
		} 
		public static string sQOComment
		{
			get{ return "sQOComment";}
		}
		public static int sQOCommentMaxLength
		{
			get{ return 4000;}
		} 
		public static string sCurrencyCode
		{
			get{ return "sCurrencyCode";}
		}
		public static int sCurrencyCodeMaxLength
		{
			get{ return 3;}
		} 
		public static string nQOExchange
		{
			get{ return "nQOExchange";}
		}
		public static int nQOExchangeMaxLength
		{
			get{ return 0;}
		} 
		public static string sQOPayTerm
		{
			get{ return "sQOPayTerm";}
		}
		public static int sQOPayTermMaxLength
		{
			get{ return 4;}
		} 
		public static string sQOTerms
		{
			get{ return "sQOTerms";}
		}
		public static int sQOTermsMaxLength
		{
			get{ return 50;}
		} 
		public static string isQOApproved
		{
			get{ return "isQOApproved";}
		}
		public static int isQOApprovedMaxLength
		{
			get{ return 0;}
		} 
		public static string isQOClose
		{
			get{ return "isQOClose";}
		}
		public static int isQOCloseMaxLength
		{
			get{ return 0;}
		} 
		public static string isQOVoid
		{
			get{ return "isQOVoid";}
		}
		public static int isQOVoidMaxLength
		{
			get{ return 0;}
		} 
		public static string isQOInclusive
		{
			get{ return "isQOInclusive";}
		}
		public static int isQOInclusiveMaxLength
		{
			get{ return 0;}
		} 
		public static string isQOContract
		{
			get{ return "isQOContract";}
		}
		public static int isQOContractMaxLength
		{
			get{ return 0;}
		} 
		public static string isQOInvoice
		{
			get{ return "isQOInvoice";}
		}
		public static int isQOInvoiceMaxLength
		{
			get{ return 0;}
		} 
		public static string isPrintLH
		{
			get{ return "isPrintLH";}
		}
		public static int isPrintLHMaxLength
		{
			get{ return 0;}
		} 
		public static string sQODocuProperties
		{
			get{ return "sQODocuProperties";}
		}
		/// <summary>
		/// This is the only negative limit. A check of the form length &lt;= -1 fails for every
		/// string, the empty one included, so this entry needs handling apart from the positive
		/// limits.
		/// </summary>
		public static int sQODocuPropertiesMaxLength
		{
			get{ return -1;}
		} 
		public static string sLayoutCode
		{
			get{ return "sLayoutCode";}
		}
		public static int sLayoutCodeMaxLength
		{
			get{ return 10;}
		} 
		public static string sLayoutSize
		{
			get{ return "sLayoutSize";}
		}
		public static int sLayoutSizeMaxLength
		{
			get{ return 10;}
		} 
		public static string sDocuTitle
		{
			get{ return "sDocuTitle";}
		}
		public static int sDocuTitleMaxLength
		{
			get{ return 50;}
		} 
		/// <summary>
		/// The five numbered document reference entries all use the same limit of 50.
		/// </summary>
		public static string sDocuRef1
		{
			get{ return "sDocuRef1";}
		}
		public static int sDocuRef1MaxLength
		{
			get{ return 50;}
		} 
		public static string sDocuRef2
		{
			get{ return "sDocuRef2";}
		}
		public static int sDocuRef2MaxLength
		{
			get{ return 50;}
		} 
		public static string sDocuRef3
		{
			get{ return "sDocuRef3";}
		}
		public static int sDocuRef3MaxLength
		{
			get{ return 50;}
		} 
		public static string sDocuRef4
		{
			get{ return "sDocuRef4";}
		}
		public static int sDocuRef4MaxLength
		{
			get{ return 50;}
		} 
		public static string sDocuRef5
		{
			get{ return "sDocuRef5";}
		}
		public static int sDocuRef5MaxLength
		{
			get{ return 50;}
		} 
		/// <summary>
		/// The insert and last-update id entries each allow 50 characters, while their matching dt
		/// entries return 0.
		/// </summary>
		public static string sInsert_id
		{
			get{ return "sInsert_id";}
		}
		public static int sInsert_idMaxLength
		{
			get{ return 50;}
		} 
		public static string dtInsert_dt
		{
			get{ return "dtInsert_dt";}
		}
		public static int dtInsert_dtMaxLength
		{
			get{ return 0;}
		} 
		public static string sLastUpdate_id
		{
			get{ return "sLastUpdate_id";}
		}
		public static int sLastUpdate_idMaxLength
		{
			get{ return 50;}
		} 
		public static string dtLastUpdate_dt
		{
			get{ return "dtLastUpdate_dt";}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get{ return 0;}
		} 
		public static string iConcurrency_id
		{
			get{ return "iConcurrency_id";}
		}
		/// <summary>
		/// Returns 0, the same as the date and flag entries, so a length check gives no usable cap
		/// for this field.
		/// </summary>
		public static int iConcurrency_idMaxLength
		{
			get{ return 0;}
		} 
	}
}
