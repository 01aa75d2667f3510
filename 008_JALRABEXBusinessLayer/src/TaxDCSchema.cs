/*
 * Gives the jalrabexTax column names as static string properties, so callers can refer to them
 * without typing literals. Each *MaxLength property gives the nvarchar width that CreateTableSQL
 * declares for that column. It is 0 for non-character columns and -1 for the ntext column
 * sOtherProperties.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class TaxDCSchema
	{
		/// <summary>
		/// Each property returns exactly its own name, which is also the column name used in the
		/// CREATE TABLE statement.
		/// </summary>
		public static string iTax_id{ get{ return "iTax_id"; } }
		public static string sTaxCode{ get{ return "sTaxCode"; } }
		public static string sTaxType{ get{ return "sTaxType"; } }
		public static string sTaxIras{ get{ return "sTaxIras"; } }
		public static string sTaxPeppol{ get{ return "sTaxPeppol"; } }
		public static string sTaxDescription{ get{ return "sTaxDescription"; } }
		public static string nTaxPercent{ get{ return "nTaxPercent"; } }
		public static string sChartCode{ get{ return "sChartCode"; } }
		public static string isTaxSR{ get{ return "isTaxSR"; } }
		public static string isTaxZR{ get{ return "isTaxZR"; } }
		public static string isTaxES{ get{ return "isTaxES"; } }
		public static string isTaxTP{ get{ return "isTaxTP"; } }
		public static string isTaxOT{ get{ return "isTaxOT"; } }
		public static string isTaxIT{ get{ return "isTaxIT"; } }
		public static string isTaxSS{ get{ return "isTaxSS"; } }
		public static string isTaxDisallow{ get{ return "isTaxDisallow"; } }
		public static string isAbsoluteByChart{ get{ return "isAbsoluteByChart"; } }
		public static string sOtherProperties{ get{ return "sOtherProperties"; } }
		public static string sTaxSetting{ get{ return "sTaxSetting"; } }
		public static string isTaxHidden{ get{ return "isTaxHidden"; } }
		public static string isTaxLock{ get{ return "isTaxLock"; } }
		public static string sInsert_id{ get{ return "sInsert_id"; } }
		public static string dtInsert_dt{ get{ return "dtInsert_dt"; } }
		public static string sLastUpdate_id{ get{ return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt{ get{ return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id{ get{ return "iConcurrency_id"; } }

		/// <summary>
		/// The values follow the DDL: character columns give their nvarchar size, and int, numeric,
		/// bit, datetime and smallint columns give 0.
		/// </summary>
		public static int iTax_idMaxLength{ get{ return 0; } }
		public static int sTaxCodeMaxLength{ get{ return 10; } }
		public static int sTaxTypeMaxLength{ get{ return 2; } }
		public static int sTaxIrasMaxLength{ get{ return 10; } }
		public static int sTaxPeppolMaxLength{ get{ return 10; } }
		public static int sTaxDescriptionMaxLength{ get{ return 200; } }
		public static int nTaxPercentMaxLength{ get{ return 0; } }
		public static int sChartCodeMaxLength{ get{ return 20; } }
		public static int isTaxSRMaxLength{ get{ return 0; } }
		public static int isTaxZRMaxLength{ get{ return 0; } }
		public static int isTaxESMaxLength{ get{ return 0; } }
		public static int isTaxTPMaxLength{ get{ return 0; } }
		public static int isTaxOTMaxLength{ get{ return 0; } }
		public static int isTaxITMaxLength{ get{ return 0; } }
		public static int isTaxSSMaxLength{ get{ return 0; } }
		public static int isTaxDisallowMaxLength{ get{ return 0; } }
		public static int isAbsoluteByChartMaxLength{ get{ return 0; } }
		/// <summary>
		/// -1 marks the ntext column, which has no fixed length, as distinct from the 0 used for
		/// non-character columns.
		/// </summary>
		public static int sOtherPropertiesMaxLength{ get{ return -1; } }
		/// <summary>
		/// The audit id columns are nvarchar(50), the same width in both places.
		/// </summary>
		public static int sInsert_idMaxLength{ get{ return 50; } }
		public static int dtInsert_dtMaxLength{ get{ return 0; } }
		public static int sLastUpdate_idMaxLength{ get{ return 50; } }
		public static int dtLastUpdate_dtMaxLength{ get{ return 0; } }
		public static int iConcurrency_idMaxLength{ get{ return 0; } }
	}
}
