/*
 * Exposes the column names and maximum text lengths of the jalrabexBP_Import table as static
 * read-only properties, so callers can name a column or check an input's length without writing a
 * literal. Each name property returns its own identifier as a string. Each length equals the
 * nvarchar size in BP_Import.CreateTableSQL, and columns that are not nvarchar report 0.
 */
using System;

namespace JALRABEX.BusinessLayer
{
	public class BP_ImportDCSchema
	{
		/// <summary>
		/// Example: sBPCode returns "sBPCode", the same text used as the column name in the table
		/// DDL.
		/// </summary>
		public static String iBP_id
		{
			get {return "iBP_id";}
		}
		public static String sBPCode
		{
			get {return "sBPCode";}
		}
		public static String sBPName
		{
			get {return "sBPName";}
		}
		public static String sBPUEN
		{
			get {return "sBPUEN";}
		}
		public static String sCompanyCode
		{
			get {return "sCompanyCode";}
		}
		public static String sBPDtlCGroup
		{
			get {return "sBPDtlCGroup";}
		}
		public static String sBPDtlCTerm
		{
			get {return "sBPDtlCTerm";}
		}
		public static String sBPDtlCCurrency
		{
			get {return "sBPDtlCCurrency";}
		}
		public static String sBPDtlCRemark
		{
			get {return "sBPDtlCRemark";}
		}
		public static String isBPDtlCInclusive
		{
			get {return "isBPDtlCInclusive";}
		}
		public static String sBPDtlVGroup
		{
			get {return "sBPDtlVGroup";}
		}
		public static String sBPDtlVTerm
		{
			get {return "sBPDtlVTerm";}
		}
		public static String sBPDtlVCurrency
		{
			get {return "sBPDtlVCurrency";}
		}
		public static String sBPDtlVRemark
		{
			get {return "sBPDtlVRemark";}
		}
		public static String isBPDtlVInclusive
		{
			get {return "isBPDtlVInclusive";}
		}
		public static String sImportStatus
		{
			get {return "sImportStatus";}
		}
		public static String sImportResult
		{
			get {return "sImportResult";}
		}
		public static String sInsert_id
		{
			get {return "sInsert_id";}
		}
		public static String dtInsert_dt
		{
			get {return "dtInsert_dt";}
		}
		public static String sLastUpdate_id
		{
			get {return "sLastUpdate_id";}
		}
		public static String dtLastUpdate_dt
		{
			get {return "dtLastUpdate_dt";}
		}
		public static String iConcurrency_id
		{
			get {return "iConcurrency_id";}
		}

		/// <summary>
		/// 0 marks a column with no character length: here int, bit, datetime or smallint. It is
		/// not a limit of zero characters.
		/// </summary>
		public static int iBP_idMaxLength
		{
			get {return 0;}
		}
		public static int sBPCodeMaxLength
		{
			get {return 20;}
		}
		public static int sBPNameMaxLength
		{
			get {return 200;}
		}
		public static int sBPUENMaxLength
		{
			get {return 20;}
		}
		public static int sCompanyCodeMaxLength
		{
			get {return 4;}
		}
		public static int sBPDtlCGroupMaxLength
		{
			get {return 30;}
		}
		public static int sBPDtlCTermMaxLength
		{
			get {return 50;}
		}
		public static int sBPDtlCCurrencyMaxLength
		{
			get {return 3;}
		}
		/// <summary>
		/// The two remark columns allow 4000 characters, the largest sizes in this table.
		/// </summary>
		public static int sBPDtlCRemarkMaxLength
		{
			get {return 4000;}
		}
		public static int isBPDtlCInclusiveMaxLength
		{
			get {return 0;}
		}
		public static int sBPDtlVGroupMaxLength
		{
			get {return 30;}
		}
		public static int sBPDtlVTermMaxLength
		{
			get {return 50;}
		}
		public static int sBPDtlVCurrencyMaxLength
		{
			get {return 3;}
		}
		public static int sBPDtlVRemarkMaxLength
		{
			get {return 4000;}
		}
		public static int isBPDtlVInclusiveMaxLength
		{
			get {return 0;}
		}
		/// <summary>
		/// Status is a single character, matching nvarchar(1).
		/// </summary>
		public static int sImportStatusMaxLength
		{
			get {return 1;}
		}
		public static int sImportResultMaxLength
		{
			get {return 100;}
		}
		public static int sInsert_idMaxLength
		{
			get {return 50;}
		}
		public static int dtInsert_dtMaxLength
		{
			get {return 0;}
		}
		public static int sLastUpdate_idMaxLength
		{
			get {return 50;}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get {return 0;}
		}
		public static int iConcurrency_idMaxLength
		{
			get {return 0;}
		}

		/// <summary>
		/// Every member is static, so no instance is needed to read names or lengths.
		/// </summary>
		public BP_ImportDCSchema()
		{
		}
	}
}
