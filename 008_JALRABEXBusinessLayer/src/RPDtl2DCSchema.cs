using System;

namespace JALRABEX.BusinessLayer{
	/// <summary>
	/// This class provides access to the database schema of the jalrabexRPDtl2 table.
	/// </summary>
	public class RPDtl2DCSchema{
		/// <summary>
		/// Returns the database field name for iRPDtl_id. Field type is Int32 and it is mapped to an underlying int field with 0 precision and 0 scale with a maximum length of 0.
		/// </summary>
		public static String iRPDtl_id{
			// Each name getter returns the literal column name, which CreateTableSQL and
			// CreateForeignKeySQL paste straight into SQL. Changing a returned name without
			// renaming the column breaks the key and constraint statements.
			get{ return "iRPDtl_id"; }
		}
		/// <summary>
		/// Returns the max length of the iRPDtl_id database field.
		/// </summary>
		public static int iRPDtl_idMaxLength{
			// A MaxLength of 0 means no character length applies. int, datetime, numeric and
			// smallint columns have a fixed size, and CreateTableSQL reads MaxLength only for
			// nvarchar columns.
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for sCompanyCode. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 4.
		/// </summary>
		public static String sCompanyCode{
			get{ return "sCompanyCode"; }
		}
		/// <summary>
		/// Returns the max length of the sCompanyCode database field.
		/// </summary>
		public static int sCompanyCodeMaxLength{
			// This becomes nvarchar(4) and is one half of the foreign key to jalrabexRP, so keep
			// it in step with the length of jalrabexRP.sCompanyCode. Values longer than 4
			// characters fail on write.
			get{ return 4; }
		}
		/// <summary>
		/// Returns the database field name for sRPNum. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sRPNum{
			get{ return "sRPNum"; }
		}
		/// <summary>
		/// Returns the max length of the sRPNum database field.
		/// </summary>
		public static int sRPNumMaxLength{
			// This is the other half of the jalrabexRP foreign key, so keep it in step with
			// jalrabexRP.sRPNum. At 20 characters, a 21-character payment number fails on write.
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for sRPDtlDescription. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 1000.
		/// </summary>
		public static String sRPDtlDescription{
			get{ return "sRPDtlDescription"; }
		}
		/// <summary>
		/// Returns the max length of the sRPDtlDescription database field.
		/// </summary>
		public static int sRPDtlDescriptionMaxLength{
			// nvarchar(1000) stores up to 1000 characters at two bytes each, so up to 2000 bytes
			// per value.
			get{ return 1000; }
		}
		/// <summary>
		/// Returns the database field name for dtRPDtlDate. Field type is String and it is mapped to an underlying datetime field with 0 precision and 0 scale with a maximum length of 0.
		/// </summary>
		public static String dtRPDtlDate{
			get{ return "dtRPDtlDate"; }
		}
		/// <summary>
		/// Returns the max length of the dtRPDtlDate database field.
		/// </summary>
		public static int dtRPDtlDateMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for sRPDtlInvoice. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 50.
		/// </summary>
		public static String sRPDtlInvoice{
			get{ return "sRPDtlInvoice"; }
		}
		/// <summary>
		/// Returns the max length of the sRPDtlInvoice database field.
		/// </summary>
		public static int sRPDtlInvoiceMaxLength{
			get{ return 50; }
		}
		/// <summary>
		/// Returns the database field name for sRPDtlCompany. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 50.
		/// </summary>
		public static String sRPDtlCompany{
			get{ return "sRPDtlCompany"; }
		}
		/// <summary>
		/// Returns the max length of the sRPDtlCompany database field.
		/// </summary>
		public static int sRPDtlCompanyMaxLength{
			get{ return 50; }
		}
		/// <summary>
		/// Returns the database field name for sRPDtlUEN. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 50.
		/// </summary>
		public static String sRPDtlUEN{
			get{ return "sRPDtlUEN"; }
		}
		/// <summary>
		/// Returns the max length of the sRPDtlUEN database field.
		/// </summary>
		public static int sRPDtlUENMaxLength{
			get{ return 50; }
		}
		/// <summary>
		/// Returns the database field name for sRPDtlPermit. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sRPDtlPermit{
			get{ return "sRPDtlPermit"; }
		}
		/// <summary>
		/// Returns the max length of the sRPDtlPermit database field.
		/// </summary>
		public static int sRPDtlPermitMaxLength{
			// The permit number is capped at 20 characters, unlike the 50 allowed for invoice,
			// company and UEN.
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlTAmt. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlTAmt{
			get{ return "nRPDtlTAmt"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlTAmt database field.
		/// </summary>
		public static int nRPDtlTAmtMaxLength{
			// This column is numeric(14, 2), so the value is rounded to 2 decimal places on write.
			// For example, 12.345 is stored as 12.35.
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlTGst. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlTGst{
			get{ return "nRPDtlTGst"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlTGst database field.
		/// </summary>
		public static int nRPDtlTGstMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlTTotal. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlTTotal{
			get{ return "nRPDtlTTotal"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlTTotal database field.
		/// </summary>
		public static int nRPDtlTTotalMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlAAmt. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlAAmt{
			get{ return "nRPDtlAAmt"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlAAmt database field.
		/// </summary>
		public static int nRPDtlAAmtMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlAGst. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlAGst{
			get{ return "nRPDtlAGst"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlAGst database field.
		/// </summary>
		public static int nRPDtlAGstMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlATotal. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlATotal{
			get{ return "nRPDtlATotal"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlATotal database field.
		/// </summary>
		public static int nRPDtlATotalMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlLAmt. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlLAmt{
			get{ return "nRPDtlLAmt"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlLAmt database field.
		/// </summary>
		public static int nRPDtlLAmtMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlLGst. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlLGst{
			get{ return "nRPDtlLGst"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlLGst database field.
		/// </summary>
		public static int nRPDtlLGstMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for nRPDtlLTotal. Field type is Decimal and it is mapped to an underlying decimal field with 14 precision and 2 scale with a maximum length of 0.
		/// </summary>
		public static String nRPDtlLTotal{
			get{ return "nRPDtlLTotal"; }
		}
		/// <summary>
		/// Returns the max length of the nRPDtlLTotal database field.
		/// </summary>
		public static int nRPDtlLTotalMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for sChartCode. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sChartCode{
			// This column references jalrabexChart.sChartCode, so keep its length in step with
			// that column.
			get{ return "sChartCode"; }
		}
		/// <summary>
		/// Returns the max length of the sChartCode database field.
		/// </summary>
		public static int sChartCodeMaxLength{
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for sJobCode. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sJobCode{
			// This column references jalrabexJob.sJobCode, so keep its length in step with that
			// column.
			get{ return "sJobCode"; }
		}
		/// <summary>
		/// Returns the max length of the sJobCode database field.
		/// </summary>
		public static int sJobCodeMaxLength{
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for sCostCode. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sCostCode{
			get{ return "sCostCode"; }
		}
		/// <summary>
		/// Returns the max length of the sCostCode database field.
		/// </summary>
		public static int sCostCodeMaxLength{
			// No foreign key is built for sCostCode, so the database accepts any value up to 20
			// characters here.
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for sTaxCode. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 10.
		/// </summary>
		public static String sTaxCode{
			get{ return "sTaxCode"; }
		}
		/// <summary>
		/// Returns the max length of the sTaxCode database field.
		/// </summary>
		public static int sTaxCodeMaxLength{
			// At 10 characters, this is shorter than the other code columns. It references
			// jalrabexTax.sTaxCode, so keep the lengths in step.
			get{ return 10; }
		}
		/// <summary>
		/// Returns the database field name for sRPChartTax. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 20.
		/// </summary>
		public static String sRPChartTax{
			get{ return "sRPChartTax"; }
		}
		/// <summary>
		/// Returns the max length of the sRPChartTax database field.
		/// </summary>
		public static int sRPChartTaxMaxLength{
			// This column also references jalrabexChart.sChartCode, so it carries the same 20 as
			// sChartCode. Change both together.
			get{ return 20; }
		}
		/// <summary>
		/// Returns the database field name for sInsert_id. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 50.
		/// </summary>
		public static String sInsert_id{
			get{ return "sInsert_id"; }
		}
		/// <summary>
		/// Returns the max length of the sInsert_id database field.
		/// </summary>
		public static int sInsert_idMaxLength{
			// This is the audit column for the inserting user, up to 50 characters. The table
			// allows NULL, so nothing at the database level requires it to be set.
			get{ return 50; }
		}
		/// <summary>
		/// Returns the database field name for dtInsert_dt. Field type is String and it is mapped to an underlying datetime field with 0 precision and 0 scale with a maximum length of 0.
		/// </summary>
		public static String dtInsert_dt{
			get{ return "dtInsert_dt"; }
		}
		/// <summary>
		/// Returns the max length of the dtInsert_dt database field.
		/// </summary>
		public static int dtInsert_dtMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for sLastUpdate_id. Field type is String and it is mapped to an underlying nvarchar field with a maximum length of 50.
		/// </summary>
		public static String sLastUpdate_id{
			get{ return "sLastUpdate_id"; }
		}
		/// <summary>
		/// Returns the max length of the sLastUpdate_id database field.
		/// </summary>
		public static int sLastUpdate_idMaxLength{
			// This is the audit column for the last updating user, with the same 50-character
			// limit and NULL rule as sInsert_id.
			get{ return 50; }
		}
		/// <summary>
		/// Returns the database field name for dtLastUpdate_dt. Field type is String and it is mapped to an underlying datetime field with 0 precision and 0 scale with a maximum length of 0.
		/// </summary>
		public static String dtLastUpdate_dt{
			get{ return "dtLastUpdate_dt"; }
		}
		/// <summary>
		/// Returns the max length of the dtLastUpdate_dt database field.
		/// </summary>
		public static int dtLastUpdate_dtMaxLength{
			get{ return 0; }
		}
		/// <summary>
		/// Returns the database field name for iConcurrency_id. Field type is Int32 and it is mapped to an underlying smallint field with 0 precision and 0 scale with a maximum length of 0.
		/// </summary>
		public static String iConcurrency_id{
			// The column is smallint, so stored values must lie between -32768 and 32767. An Int32
			// outside that range fails on write.
			get{ return "iConcurrency_id"; }
		}
		/// <summary>
		/// Returns the max length of the iConcurrency_id database field.
		/// </summary>
		public static int iConcurrency_idMaxLength{
			get{ return 0; }
		}
	}
}
