/*
 * Gives the column names and maximum text lengths of jalrabexItemCat2 as static properties. The
 * table has the same columns as jalrabexItemCat1 plus sItemCatParent, and the lengths follow the
 * nvarchar sizes in ItemCat2.CreateTableSQL.
 */
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// DataClass Schema ItemCat2DC for table 'jalrabexItemCat2'.
	/// </summary>
	public class ItemCat2DCSchema
	{	
		public static string iItemCat_id { get { return "iItemCat_id"; }}

		public static string sItemCatCode { get { return "sItemCatCode"; }}

		public static string sItemCatDescription { get { return "sItemCatDescription"; }}

		/// <summary>
		/// sItemCatParent is the one column not in jalrabexItemCat1; ItemCat2.CreateTableSQL makes
		/// it a nullable nvarchar(20).
		/// </summary>
		public static string sItemCatParent { get { return "sItemCatParent"; }}

		public static string isItemCatControl { get { return "isItemCatControl"; }}

		public static string sInsert_id { get { return "sInsert_id"; }}

		public static string dtInsert_dt { get { return "dtInsert_dt"; }}

		public static string sLastUpdate_id { get { return "sLastUpdate_id"; }}

		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; }}

		public static string iConcurrency_id { get { return "iConcurrency_id"; }}


		/// <summary>
		/// 0 marks a column without a text length: int, bit, datetime or smallint.
		/// </summary>
		public static int iItemCat_idMaxLength { get { return 0; }}

		public static int sItemCatCodeMaxLength { get { return 20; }}

		public static int sItemCatDescriptionMaxLength { get { return 1000; }}

		/// <summary>
		/// The same length as sItemCatCode, 20, matching nvarchar(20) in ItemCat2.CreateTableSQL.
		/// </summary>
		public static int sItemCatParentMaxLength { get { return 20; }}

		public static int isItemCatControlMaxLength { get { return 0; }}

		public static int sInsert_idMaxLength { get { return 50; }}

		public static int dtInsert_dtMaxLength { get { return 0; }}

		public static int sLastUpdate_idMaxLength { get { return 50; }}

		public static int dtLastUpdate_dtMaxLength { get { return 0; }}

		public static int iConcurrency_idMaxLength { get { return 0; }}
	} // End of class ItemCat2DCSchema
} // End of namespace
