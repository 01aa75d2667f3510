using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Schema class for 'jalrabexGLTax' table
	/// </summary>
	public class GLTaxDCSchema
	{
		#region Field Name
		/// <summary>
		/// Get field name as 'string' : iGL_id
		/// </summary>
		public static string iGL_id
		{
			// Each of these strings must equal the column name used in GLTax.CreateTableSQL, so
			// renaming a column means changing both places.
			get{return "iGL_id";}
		}
		/// <summary>
		/// Get field name as 'string' : sCompanyCode
		/// </summary>
		public static string sCompanyCode
		{
			get{return "sCompanyCode";}
		}
		/// <summary>
		/// Get field name as 'string' : dtGLPostDate
		/// </summary>
		public static string dtGLPostDate
		{
			get{return "dtGLPostDate";}
		}
		/// <summary>
		/// Get field name as 'string' : dtGLDate
		/// </summary>
		public static string dtGLDate
		{
			get{return "dtGLDate";}
		}
		/// <summary>
		/// Get field name as 'string' : dtGstDate
		/// </summary>
		public static string dtGstDate
		{
			get{return "dtGstDate";}
		}
		/// <summary>
		/// Get field name as 'string' : sChartCode
		/// </summary>
		public static string sChartCode
		{
			get{return "sChartCode";}
		}
		/// <summary>
		/// Get field name as 'string' : isGLDebit
		/// </summary>
		public static string isGLDebit
		{
			get{return "isGLDebit";}
		}
		/// <summary>
		/// Get field name as 'string' : sCurrencyCode
		/// </summary>
		public static string sCurrencyCode
		{
			get{return "sCurrencyCode";}
		}
		/// <summary>
		/// Get field name as 'string' : nExchange
		/// </summary>
		public static string nExchange
		{
			get{return "nExchange";}
		}
		/// <summary>
		/// Get field name as 'string' : nGLTAmt
		/// </summary>
		public static string nGLTAmt
		{
			get{return "nGLTAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : nGLAAmt
		/// </summary>
		public static string nGLAAmt
		{
			get{return "nGLAAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : nGLLAmt
		/// </summary>
		public static string nGLLAmt
		{
			get{return "nGLLAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : sBPCode
		/// </summary>
		public static string sBPCode
		{
			get{return "sBPCode";}
		}
		/// <summary>
		/// Get field name as 'string' : sGLName
		/// </summary>
		public static string sGLName
		{
			get{return "sGLName";}
		}
		/// <summary>
		/// Get field name as 'string' : sGLDescription
		/// </summary>
		public static string sGLDescription
		{
			get{return "sGLDescription";}
		}
		/// <summary>
		/// Get field name as 'string' : sDocuType
		/// </summary>
		public static string sDocuType
		{
			get{return "sDocuType";}
		}
		/// <summary>
		/// Get field name as 'string' : sDocuNum
		/// </summary>
		public static string sDocuNum
		{
			get{return "sDocuNum";}
		}
		/// <summary>
		/// Get field name as 'string' : sDocuRef
		/// </summary>
		public static string sDocuRef
		{
			get{return "sDocuRef";}
		}
		/// <summary>
		/// Get field name as 'string' : sTaxCode
		/// </summary>
		public static string sTaxCode
		{
			get{return "sTaxCode";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxTAmt
		/// </summary>
		public static string nTaxTAmt
		{
			get{return "nTaxTAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxTTotal
		/// </summary>
		public static string nTaxTTotal
		{
			get{return "nTaxTTotal";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxAAmt
		/// </summary>
		public static string nTaxAAmt
		{
			get{return "nTaxAAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxATotal
		/// </summary>
		public static string nTaxATotal
		{
			get{return "nTaxATotal";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxLAmt
		/// </summary>
		public static string nTaxLAmt
		{
			get{return "nTaxLAmt";}
		}
		/// <summary>
		/// Get field name as 'string' : nTaxLTotal
		/// </summary>
		public static string nTaxLTotal
		{
			get{return "nTaxLTotal";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFName
		/// </summary>
		public static string sIAFName
		{
			get{return "sIAFName";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFUEN
		/// </summary>
		public static string sIAFUEN
		{
			get{return "sIAFUEN";}
		}
		/// <summary>
		/// Get field name as 'string' : dtIAFDate
		/// </summary>
		public static string dtIAFDate
		{
			get{return "dtIAFDate";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFInvoice
		/// </summary>
		public static string sIAFInvoice
		{
			get{return "sIAFInvoice";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFPermit
		/// </summary>
		public static string sIAFPermit
		{
			get{return "sIAFPermit";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFDescription
		/// </summary>
		public static string sIAFDescription
		{
			get{return "sIAFDescription";}
		}
		/// <summary>
		/// Get field name as 'string' : sIAFSourceDocID
		/// </summary>
		public static string sIAFSourceDocID
		{
			get{return "sIAFSourceDocID";}
		}
		/// <summary>
		/// Get field name as 'string' : sGLRef_9
		/// </summary>
		public static string sGLRef_9
		{
			get{return "sGLRef_9";}
		}
		/// <summary>
		/// Get field name as 'string' : sF5Date
		/// </summary>
		public static string sF5Date
		{
			get{return "sF5Date";}
		}
		#endregion
		#region Field Max length
		/// <summary>
		/// Column 'iGL_id' max length is '0'
		/// </summary>
		public static int iGL_idMaxLength
		{
			// Non-character columns (int, datetime, bit, numeric) return 0 because a length does
			// not apply to them.
			get{return 0;}
		}
		/// <summary>
		/// Column 'sCompanyCode' max length is '4'
		/// </summary>
		public static int sCompanyCodeMaxLength
		{
			// Matches nvarchar(4) in CreateTableSQL. nvarchar lengths count characters, not bytes.
			get{return 4;}
		}
		/// <summary>
		/// Column 'dtGLPostDate' max length is '0'
		/// </summary>
		public static int dtGLPostDateMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'dtGLDate' max length is '0'
		/// </summary>
		public static int dtGLDateMaxLengthRoot
		{
			// This is the length entry for dtGLDate under this property name; callers must use the
			// name as it stands.
			get{return 0;}
		}
		/// <summary>
		/// Column 'dtGstDate' max length is '0'
		/// </summary>
		public static int dtGstDateMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'sChartCode' max length is '20'
		/// </summary>
		public static int sChartCodeMaxLength
		{
			get{return 20;}
		}
		/// <summary>
		/// Column 'isGLDebit' max length is '0'
		/// </summary>
		public static int isGLDebitMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'sCurrencyCode' max length is '3'
		/// </summary>
		public static int sCurrencyCodeMaxLength
		{
			// Matches nvarchar(3) for sCurrencyCode, so only 3 characters fit.
			get{return 3;}
		}
		/// <summary>
		/// Column 'nExchange' max length is '0'
		/// </summary>
		public static int nExchangeMaxLength
		{
			// nExchange is numeric(18, 6), so precision and scale limit it rather than a length;
			// hence 0.
			get{return 0;}
		}
		/// <summary>
		/// Column 'nGLTAmt' max length is '0'
		/// </summary>
		public static int nGLTAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nGLAAmt' max length is '0'
		/// </summary>
		public static int nGLAAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nGLLAmt' max length is '0'
		/// </summary>
		public static int nGLLAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'sBPCode' max length is '20'
		/// </summary>
		public static int sBPCodeMaxLength
		{
			get{return 20;}
		}
		/// <summary>
		/// Column 'sGLName' max length is '200'
		/// </summary>
		public static int sGLNameMaxLength
		{
			get{return 200;}
		}
		/// <summary>
		/// Column 'sGLDescription' max length is '1000'
		/// </summary>
		public static int sGLDescriptionMaxLength
		{
			// Matches nvarchar(1000), the widest text column in the table.
			get{return 1000;}
		}
		/// <summary>
		/// Column 'sDocuType' max length is '2'
		/// </summary>
		public static int sDocuTypeMaxLength
		{
			// Matches nvarchar(2); sDocuType is NOT NULL, so a value of up to 2 characters is
			// always needed on insert.
			get{return 2;}
		}
		/// <summary>
		/// Column 'sDocuNum' max length is '20'
		/// </summary>
		public static int sDocuNumMaxLength
		{
			get{return 20;}
		}
		/// <summary>
		/// Column 'sDocuRef' max length is '50'
		/// </summary>
		public static int sDocuRefMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sTaxCode' max length is '10'
		/// </summary>
		public static int sTaxCodeMaxLength
		{
			get{return 10;}
		}
		/// <summary>
		/// Column 'nTaxTAmt' max length is '0'
		/// </summary>
		public static int nTaxTAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nTaxTTotal' max length is '0'
		/// </summary>
		public static int nTaxTTotalMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nTaxAAmt' max length is '0'
		/// </summary>
		public static int nTaxAAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nTaxATotal' max length is '0'
		/// </summary>
		public static int nTaxATotalMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nTaxLAmt' max length is '0'
		/// </summary>
		public static int nTaxLAmtMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'nTaxLTotal' max length is '0'
		/// </summary>
		public static int nTaxLTotalMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'sIAFName' max length is '50'
		/// </summary>
		public static int sIAFNameMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sIAFUEN' max length is '50'
		/// </summary>
		public static int sIAFUENMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'dtIAFDate' max length is '0'
		/// </summary>
		public static int dtIAFDateMaxLength
		{
			get{return 0;}
		}
		/// <summary>
		/// Column 'sIAFInvoice' max length is '50'
		/// </summary>
		public static int sIAFInvoiceMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sIAFPermit' max length is '50'
		/// </summary>
		public static int sIAFPermitMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sIAFDescription' max length is '50'
		/// </summary>
		public static int sIAFDescriptionMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sIAFSourceDocID' max length is '50'
		/// </summary>
		public static int sIAFSourceDocIDMaxLength
		{
			get{return 50;}
		}
		/// <summary>
		/// Column 'sGLRef_9' max length is '100'
		/// </summary>
		public static int sGLRef_9MaxLength
		{
			get{return 100;}
		}
		/// <summary>
		/// Column 'sF5Date' max length is '25'
		/// </summary>
		public static int sF5DateMaxLength
		{
			// sF5Date is stored as nvarchar(25) text, not datetime, which is why it has a length
			// while the dt* columns return 0.
			get{return 25;}
		}
		#endregion
	}
}
