/*
 * Static lookup of column names and text sizes for jalrabexCampaign, so callers can refer to a
 * column through a property instead of a literal string. Each name property returns text identical
 * to its own name, including the dtCampagin spellings, so it can be dropped straight into SQL.
 * Each MaxLength property gives the nvarchar length from the table definition, or 0 for columns
 * that are not text.
 */
using System.Data.SqlClient;



namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Column names and sizes for jalrabexCampaign, matching the CREATE TABLE statement in
	/// Campaign. Change both together, or generated SQL and length checks will disagree with the
	/// table.
	/// </summary>
	public class CampaignDCSchema
	{
		
		/// <summary>
		/// Returns the column name exactly as it appears in jalrabexCampaign.
		/// </summary>
		public static string  iCampaign_id { get { return "iCampaign_id"  ;}}
	
		public static string  sCompanyCode { get { return "sCompanyCode"  ;}}
	
		public static string  sCampaignCode { get { return "sCampaignCode"  ;}}
	
		public static string  sCampaignName { get { return "sCampaignName"  ;}}
	
		public static string  sCampaignDescription { get { return "sCampaignDescription"  ;}}
	
		public static string  dtCampaginStart { get { return "dtCampaginStart"  ;}}
	
		public static string  dtCampaginEnd { get { return "dtCampaginEnd"  ;}}
	
		public static string  sCampaignType { get { return "sCampaignType"  ;}}
	
		public static string  nCampaignBudget { get { return "nCampaignBudget"  ;}}
	
		public static string  nCampaignActual { get { return "nCampaignActual"  ;}}
	
		public static string  nCampaignEstimate { get { return "nCampaignEstimate"  ;}}
	
		public static string  nCampaignSales { get { return "nCampaignSales"  ;}}
	
		public static string  iCampaignOut { get { return "iCampaignOut"  ;}}
	
		public static string  iCampaignResponse { get { return "iCampaignResponse"  ;}}
	
		public static string  sInsert_id { get { return "sInsert_id"  ;}}
	
		public static string  dtInsert_dt { get { return "dtInsert_dt"  ;}}
	
		public static string  sLastUpdate_id { get { return "sLastUpdate_id"  ;}}
	
		public static string  dtLastUpdate_dt { get { return "dtLastUpdate_dt"  ;}}
	
		public static string  iConcurrency_id { get { return "iConcurrency_id"  ;}}
	
		/// <summary>
		/// 0 marks int, datetime, numeric and smallint columns, which have no character limit.
		/// </summary>
		public static int iCampaign_idMaxLength { get { return 0  ;}}
		
		/// <summary>
		/// Matches nvarchar(4); a five-character company code would not fit.
		/// </summary>
		public static int sCompanyCodeMaxLength { get { return 4  ;}}
		
		/// <summary>
		/// Matches nvarchar(50), the same width as sCampaignType and the audit user columns.
		/// </summary>
		public static int sCampaignCodeMaxLength { get { return 50  ;}}
		
		public static int sCampaignNameMaxLength { get { return 100  ;}}
		
		/// <summary>
		/// Matches nvarchar(4000), the widest text column and the only nullable one that is not an
		/// audit column.
		/// </summary>
		public static int sCampaignDescriptionMaxLength { get { return 4000  ;}}
		
		public static int dtCampaginStartMaxLength { get { return 0  ;}}
		
		public static int dtCampaginEndMaxLength { get { return 0  ;}}
		
		public static int sCampaignTypeMaxLength { get { return 50  ;}}
		
		public static int nCampaignBudgetMaxLength { get { return 0  ;}}
		
		public static int nCampaignActualMaxLength { get { return 0  ;}}
		
		public static int nCampaignEstimateMaxLength { get { return 0  ;}}
		
		public static int nCampaignSalesMaxLength { get { return 0  ;}}
		
		public static int iCampaignOutMaxLength { get { return 0  ;}}
		
		public static int iCampaignResponseMaxLength { get { return 0  ;}}
		
		/// <summary>
		/// Matches nvarchar(50); the same limit applies to sLastUpdate_id.
		/// </summary>
		public static int sInsert_idMaxLength { get { return 50  ;}}
		
		public static int dtInsert_dtMaxLength { get { return 0  ;}}
		
		public static int sLastUpdate_idMaxLength { get { return 50  ;}}
		
		public static int dtLastUpdate_dtMaxLength { get { return 0  ;}}
		
		public static int iConcurrency_idMaxLength { get { return 0  ;}}
	
	}
}
