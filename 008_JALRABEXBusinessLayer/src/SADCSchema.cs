using JALRABEX.BusinessLayer;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Gives column-name and maximum-length constants for the jalrabexSA table. Each value must
	/// match the DDL in SA.CreateTableSQL, so a change to a column there needs the same change
	/// here.
	/// </summary>
	public class SADCSchema
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SADCSchema" /> class.
		/// </summary>
		public SADCSchema()
		{
		}


		#region Schema Definition
		/// <summary>
		/// Gets the iSA_id field name.
		/// </summary>
		/// <value>The iSA_id field name.</value>
		public static string iSA_id 
		{
			get
			{
				// The returned text is the actual column name used in SQL. Renaming the property
				// does not change the column, but editing this string does.
				return "iSA_id";
			}
		}

		/// <summary>
		/// Gets the sCompanyCode field name.
		/// </summary>
		/// <value>The sCompanyCode field name.</value>
		public static string sCompanyCode 
		{
			get
			{
				// Part of the unique key with sSANum, and of the item foreign keys.
				return "sCompanyCode";
			}
		}

		/// <summary>
		/// Gets the sSANum field name.
		/// </summary>
		/// <value>The sSANum field name.</value>
		public static string sSANum 
		{
			get
			{
				// Unique within a company, together with sCompanyCode.
				return "sSANum";
			}
		}

		/// <summary>
		/// Gets the dtSADate field name.
		/// </summary>
		/// <value>The dtSADate field name.</value>
		public static string dtSADate 
		{
			get
			{
				return "dtSADate";
			}
		}

		/// <summary>
		/// Gets the sAdjCode field name.
		/// </summary>
		/// <value>The sAdjCode field name.</value>
		public static string sAdjCode 
		{
			get
			{
				// Must match a value in jalrabexAdjustment.sAdjCode, or be null.
				return "sAdjCode";
			}
		}

		/// <summary>
		/// Gets the sJobCode field name.
		/// </summary>
		/// <value>The sJobCode field name.</value>
		public static string sJobCode 
		{
			get
			{
				return "sJobCode";
			}
		}

		/// <summary>
		/// Gets the sCostCode field name.
		/// </summary>
		/// <value>The sCostCode field name.</value>
		public static string sCostCode 
		{
			get
			{
				return "sCostCode";
			}
		}

		/// <summary>
		/// Gets the sItemCodeOld field name.
		/// </summary>
		/// <value>The sItemCodeOld field name.</value>
		public static string sItemCodeOld 
		{
			get
			{
				// With sCompanyCode, must match an item in jalrabexItemDtl, or be null.
				return "sItemCodeOld";
			}
		}

		/// <summary>
		/// Gets the nSAQtyOld field name.
		/// </summary>
		/// <value>The nSAQtyOld field name.</value>
		public static string nSAQtyOld 
		{
			get
			{
				return "nSAQtyOld";
			}
		}

		/// <summary>
		/// Gets the nSAUnitOld field name.
		/// </summary>
		/// <value>The nSAUnitOld field name.</value>
		public static string nSAUnitOld 
		{
			get
			{
				return "nSAUnitOld";
			}
		}

		/// <summary>
		/// Gets the nSACostOld field name.
		/// </summary>
		/// <value>The nSACostOld field name.</value>
		public static string nSACostOld 
		{
			get
			{
				return "nSACostOld";
			}
		}

		/// <summary>
		/// Gets the sWarehouseCodeOld field name.
		/// </summary>
		/// <value>The sWarehouseCodeOld field name.</value>
		public static string sWarehouseCodeOld 
		{
			get
			{
				return "sWarehouseCodeOld";
			}
		}

		/// <summary>
		/// Gets the sSALocationOld field name.
		/// </summary>
		/// <value>The sSALocationOld field name.</value>
		public static string sSALocationOld 
		{
			get
			{
				return "sSALocationOld";
			}
		}

		/// <summary>
		/// Gets the sSALotOld field name.
		/// </summary>
		/// <value>The sSALotOld field name.</value>
		public static string sSALotOld 
		{
			get
			{
				return "sSALotOld";
			}
		}

		/// <summary>
		/// Gets the sItemCodeNew field name.
		/// </summary>
		/// <value>The sItemCodeNew field name.</value>
		public static string sItemCodeNew 
		{
			get
			{
				// With sCompanyCode, must match an item in jalrabexItemDtl, or be null.
				return "sItemCodeNew";
			}
		}

		/// <summary>
		/// Gets the nSAQtyNew field name.
		/// </summary>
		/// <value>The nSAQtyNew field name.</value>
		public static string nSAQtyNew 
		{
			get
			{
				return "nSAQtyNew";
			}
		}

		/// <summary>
		/// Gets the nSAUnitNew field name.
		/// </summary>
		/// <value>The nSAUnitNew field name.</value>
		public static string nSAUnitNew 
		{
			get
			{
				return "nSAUnitNew";
			}
		}

		/// <summary>
		/// Gets the nSACostNew field name.
		/// </summary>
		/// <value>The nSACostNew field name.</value>
		public static string nSACostNew 
		{
			get
			{
				return "nSACostNew";
			}
		}

		/// <summary>
		/// Gets the sWarehouseCodeNew field name.
		/// </summary>
		/// <value>The sWarehouseCodeNew field name.</value>
		public static string sWarehouseCodeNew 
		{
			get
			{
				return "sWarehouseCodeNew";
			}
		}

		/// <summary>
		/// Gets the sSALocationNew field name.
		/// </summary>
		/// <value>The sSALocationNew field name.</value>
		public static string sSALocationNew 
		{
			get
			{
				return "sSALocationNew";
			}
		}

		/// <summary>
		/// Gets the sSALotNew field name.
		/// </summary>
		/// <value>The sSALotNew field name.</value>
		public static string sSALotNew 
		{
			get
			{
				return "sSALotNew";
			}
		}

		/// <summary>
		/// Gets the sSARemark field name.
		/// </summary>
		/// <value>The sSARemark field name.</value>
		public static string sSARemark 
		{
			get
			{
				return "sSARemark";
			}
		}

		/// <summary>
		/// Gets the sSAComment field name.
		/// </summary>
		/// <value>The sSAComment field name.</value>
		public static string sSAComment 
		{
			get
			{
				return "sSAComment";
			}
		}

		/// <summary>
		/// Gets the sSAChartIvyOld field name.
		/// </summary>
		/// <value>The sSAChartIvyOld field name.</value>
		public static string sSAChartIvyOld 
		{
			get
			{
				return "sSAChartIvyOld";
			}
		}

		/// <summary>
		/// Gets the sSAChartIvyNew field name.
		/// </summary>
		/// <value>The sSAChartIvyNew field name.</value>
		public static string sSAChartIvyNew 
		{
			get
			{
				return "sSAChartIvyNew";
			}
		}

		/// <summary>
		/// Gets the sSAChartAdj field name.
		/// </summary>
		/// <value>The sSAChartAdj field name.</value>
		public static string sSAChartAdj 
		{
			get
			{
				// Must match jalrabexChart.sChartCode, or be null, like the two sSAChartIvy
				// columns.
				return "sSAChartAdj";
			}
		}

		/// <summary>
		/// Gets the isSAOpen field name.
		/// </summary>
		/// <value>The isSAOpen field name.</value>
		public static string isSAOpen 
		{
			get
			{
				// The only bit column here declared NOT NULL.
				return "isSAOpen";
			}
		}

		/// <summary>
		/// Gets the isSAVoid field name.
		/// </summary>
		/// <value>The isSAVoid field name.</value>
		public static string isSAVoid 
		{
			get
			{
				return "isSAVoid";
			}
		}

		/// <summary>
		/// Gets the sDocuTitle field name.
		/// </summary>
		/// <value>The sDocuTitle field name.</value>
		public static string sDocuTitle 
		{
			get
			{
				return "sDocuTitle";
			}
		}

		/// <summary>
		/// Gets the sDocuRef1 field name.
		/// </summary>
		/// <value>The sDocuRef1 field name.</value>
		public static string sDocuRef1 
		{
			get
			{
				return "sDocuRef1";
			}
		}

		/// <summary>
		/// Gets the sDocuRef2 field name.
		/// </summary>
		/// <value>The sDocuRef2 field name.</value>
		public static string sDocuRef2 
		{
			get
			{
				return "sDocuRef2";
			}
		}

		/// <summary>
		/// Gets the sDocuRef3 field name.
		/// </summary>
		/// <value>The sDocuRef3 field name.</value>
		public static string sDocuRef3 
		{
			get
			{
				return "sDocuRef3";
			}
		}

		/// <summary>
		/// Gets the sDocuRef4 field name.
		/// </summary>
		/// <value>The sDocuRef4 field name.</value>
		public static string sDocuRef4 
		{
			get
			{
				return "sDocuRef4";
			}
		}

		/// <summary>
		/// Gets the sDocuRef5 field name.
		/// </summary>
		/// <value>The sDocuRef5 field name.</value>
		public static string sDocuRef5 
		{
			get
			{
				return "sDocuRef5";
			}
		}

		/// <summary>
		/// Gets the dtPostDate field name.
		/// </summary>
		/// <value>The dtPostDate field name.</value>
		public static string dtPostDate 
		{
			get
			{
				// Declared NOT NULL, like dtSADate.
				return "dtPostDate";
			}
		}

		/// <summary>
		/// Gets the sInsert_id field name.
		/// </summary>
		/// <value>The sInsert_id field name.</value>
		public static string sInsert_id 
		{
			get
			{
				return "sInsert_id";
			}
		}

		/// <summary>
		/// Gets the dtInsert_dt field name.
		/// </summary>
		/// <value>The dtInsert_dt field name.</value>
		public static string dtInsert_dt 
		{
			get
			{
				return "dtInsert_dt";
			}
		}

		/// <summary>
		/// Gets the sLastUpdate_id field name.
		/// </summary>
		/// <value>The sLastUpdate_id field name.</value>
		public static string sLastUpdate_id 
		{
			get
			{
				return "sLastUpdate_id";
			}
		}

		/// <summary>
		/// Gets the dtLastUpdate_dt field name.
		/// </summary>
		/// <value>The dtLastUpdate_dt field name.</value>
		public static string dtLastUpdate_dt 
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}

		/// <summary>
		/// Gets the iConcurrency_id field name.
		/// </summary>
		/// <value>The iConcurrency_id field name.</value>
		public static string iConcurrency_id 
		{
			get
			{
				// Stored as smallint, so values range from -32768 to 32767.
				return "iConcurrency_id";
			}
		}
		#endregion

		#region Max Length Definition

		/// <summary>
		/// Gets the iSA_id field max length.
		/// </summary>
		/// <value>
		/// The iSA_id field max length.
		/// </value>
		public static int iSA_idMaxLength
		{
			get 
			{
				// Zero marks a column with no character length. It is used for the int, datetime,
				// numeric and bit columns here.
				return 0;
			}
		}

		/// <summary>
		/// Gets the sCompanyCode field max length.
		/// </summary>
		/// <value>
		/// The sCompanyCode field max length.
		/// </value>
		public static int sCompanyCodeMaxLength
		{
			get 
			{
				// Matches nvarchar(4). The length counts characters, not bytes.
				return 4;
			}
		}

		/// <summary>
		/// Gets the sSANum field max length.
		/// </summary>
		/// <value>
		/// The sSANum field max length.
		/// </value>
		public static int sSANumMaxLength
		{
			get 
			{
				// Matches nvarchar(20). A longer value is rejected or cut off depending on how it
				// is sent to SQL Server.
				return 20;
			}
		}

		/// <summary>
		/// Gets the dtSADate field max length.
		/// </summary>
		/// <value>
		/// The dtSADate field max length.
		/// </value>
		public static int dtSADateMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sAdjCode field max length.
		/// </summary>
		/// <value>
		/// The sAdjCode field max length.
		/// </value>
		public static int sAdjCodeMaxLength
		{
			get 
			{
				// Matches nvarchar(10), the same size as the key it refers to in
				// jalrabexAdjustment.
				return 10;
			}
		}

		/// <summary>
		/// Gets the sJobCode field max length.
		/// </summary>
		/// <value>
		/// The sJobCode field max length.
		/// </value>
		public static int sJobCodeMaxLength
		{
			get 
			{
				return 20;
			}
		}

		/// <summary>
		/// Gets the sCostCode field max length.
		/// </summary>
		/// <value>
		/// The sCostCode field max length.
		/// </value>
		public static int sCostCodeMaxLength
		{
			get 
			{
				return 20;
			}
		}

		/// <summary>
		/// Gets the sItemCodeOld field max length.
		/// </summary>
		/// <value>
		/// The sItemCodeOld field max length.
		/// </value>
		public static int sItemCodeOldMaxLength
		{
			get 
			{
				// Matches nvarchar(50). The same limit applies to sItemCodeNew.
				return 50;
			}
		}

		/// <summary>
		/// Gets the nSAQtyOld field max length.
		/// </summary>
		/// <value>
		/// The nSAQtyOld field max length.
		/// </value>
		public static int nSAQtyOldMaxLength
		{
			get 
			{
				// The numeric(18, 6) columns are limited by precision, not length, so they report
				// zero.
				return 0;
			}
		}

		/// <summary>
		/// Gets the nSAUnitOld field max length.
		/// </summary>
		/// <value>
		/// The nSAUnitOld field max length.
		/// </value>
		public static int nSAUnitOldMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the nSACostOld field max length.
		/// </summary>
		/// <value>
		/// The nSACostOld field max length.
		/// </value>
		public static int nSACostOldMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sWarehouseCodeOld field max length.
		/// </summary>
		/// <value>
		/// The sWarehouseCodeOld field max length.
		/// </value>
		public static int sWarehouseCodeOldMaxLength
		{
			get 
			{
				// Matches nvarchar(10). The Old and New warehouse, location and lot columns all
				// use 10.
				return 10;
			}
		}

		/// <summary>
		/// Gets the sSALocationOld field max length.
		/// </summary>
		/// <value>
		/// The sSALocationOld field max length.
		/// </value>
		public static int sSALocationOldMaxLength
		{
			get 
			{
				return 10;
			}
		}

		/// <summary>
		/// Gets the sSALotOld field max length.
		/// </summary>
		/// <value>
		/// The sSALotOld field max length.
		/// </value>
		public static int sSALotOldMaxLength
		{
			get 
			{
				return 10;
			}
		}

		/// <summary>
		/// Gets the sItemCodeNew field max length.
		/// </summary>
		/// <value>
		/// The sItemCodeNew field max length.
		/// </value>
		public static int sItemCodeNewMaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the nSAQtyNew field max length.
		/// </summary>
		/// <value>
		/// The nSAQtyNew field max length.
		/// </value>
		public static int nSAQtyNewMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the nSAUnitNew field max length.
		/// </summary>
		/// <value>
		/// The nSAUnitNew field max length.
		/// </value>
		public static int nSAUnitNewMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the nSACostNew field max length.
		/// </summary>
		/// <value>
		/// The nSACostNew field max length.
		/// </value>
		public static int nSACostNewMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sWarehouseCodeNew field max length.
		/// </summary>
		/// <value>
		/// The sWarehouseCodeNew field max length.
		/// </value>
		public static int sWarehouseCodeNewMaxLength
		{
			get 
			{
				return 10;
			}
		}

		/// <summary>
		/// Gets the sSALocationNew field max length.
		/// </summary>
		/// <value>
		/// The sSALocationNew field max length.
		/// </value>
		public static int sSALocationNewMaxLength
		{
			get 
			{
				return 10;
			}
		}

		/// <summary>
		/// Gets the sSALotNew field max length.
		/// </summary>
		/// <value>
		/// The sSALotNew field max length.
		/// </value>
		public static int sSALotNewMaxLength
		{
			get 
			{
				return 10;
			}
		}

		/// <summary>
		/// Gets the sSARemark field max length.
		/// </summary>
		/// <value>
		/// The sSARemark field max length.
		/// </value>
		public static int sSARemarkMaxLength
		{
			get 
			{
				// Matches nvarchar(4000), the largest fixed nvarchar size.
				return 4000;
			}
		}

		/// <summary>
		/// Gets the sSAComment field max length.
		/// </summary>
		/// <value>
		/// The sSAComment field max length.
		/// </value>
		public static int sSACommentMaxLength
		{
			get 
			{
				return 4000;
			}
		}

		/// <summary>
		/// Gets the sSAChartIvyOld field max length.
		/// </summary>
		/// <value>
		/// The sSAChartIvyOld field max length.
		/// </value>
		public static int sSAChartIvyOldMaxLength
		{
			get 
			{
				// Matches nvarchar(20), as do the other two chart columns.
				return 20;
			}
		}

		/// <summary>
		/// Gets the sSAChartIvyNew field max length.
		/// </summary>
		/// <value>
		/// The sSAChartIvyNew field max length.
		/// </value>
		public static int sSAChartIvyNewMaxLength
		{
			get 
			{
				return 20;
			}
		}

		/// <summary>
		/// Gets the sSAChartAdj field max length.
		/// </summary>
		/// <value>
		/// The sSAChartAdj field max length.
		/// </value>
		public static int sSAChartAdjMaxLength
		{
			get 
			{
				return 20;
			}
		}

		/// <summary>
		/// Gets the isSAOpen field max length.
		/// </summary>
		/// <value>
		/// The isSAOpen field max length.
		/// </value>
		public static int isSAOpenMaxLength
		{
			get 
			{
				// The bit columns report zero because they have no character length.
				return 0;
			}
		}

		/// <summary>
		/// Gets the isSAVoid field max length.
		/// </summary>
		/// <value>
		/// The isSAVoid field max length.
		/// </value>
		public static int isSAVoidMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sDocuTitle field max length.
		/// </summary>
		/// <value>
		/// The sDocuTitle field max length.
		/// </value>
		public static int sDocuTitleMaxLength
		{
			get 
			{
				// Matches nvarchar(50), as do the five sDocuRef columns.
				return 50;
			}
		}

		/// <summary>
		/// Gets the sDocuRef1 field max length.
		/// </summary>
		/// <value>
		/// The sDocuRef1 field max length.
		/// </value>
		public static int sDocuRef1MaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the sDocuRef2 field max length.
		/// </summary>
		/// <value>
		/// The sDocuRef2 field max length.
		/// </value>
		public static int sDocuRef2MaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the sDocuRef3 field max length.
		/// </summary>
		/// <value>
		/// The sDocuRef3 field max length.
		/// </value>
		public static int sDocuRef3MaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the sDocuRef4 field max length.
		/// </summary>
		/// <value>
		/// The sDocuRef4 field max length.
		/// </value>
		public static int sDocuRef4MaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the sDocuRef5 field max length.
		/// </summary>
		/// <value>
		/// The sDocuRef5 field max length.
		/// </value>
		public static int sDocuRef5MaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the dtPostDate field max length.
		/// </summary>
		/// <value>
		/// The dtPostDate field max length.
		/// </value>
		public static int dtPostDateMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sInsert_id field max length.
		/// </summary>
		/// <value>
		/// The sInsert_id field max length.
		/// </value>
		public static int sInsert_idMaxLength
		{
			get 
			{
				// Matches nvarchar(50), as does sLastUpdate_id.
				return 50;
			}
		}

		/// <summary>
		/// Gets the dtInsert_dt field max length.
		/// </summary>
		/// <value>
		/// The dtInsert_dt field max length.
		/// </value>
		public static int dtInsert_dtMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the sLastUpdate_id field max length.
		/// </summary>
		/// <value>
		/// The sLastUpdate_id field max length.
		/// </value>
		public static int sLastUpdate_idMaxLength
		{
			get 
			{
				return 50;
			}
		}

		/// <summary>
		/// Gets the dtLastUpdate_dt field max length.
		/// </summary>
		/// <value>
		/// The dtLastUpdate_dt field max length.
		/// </value>
		public static int dtLastUpdate_dtMaxLength
		{
			get 
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the iConcurrency_id field max length.
		/// </summary>
		/// <value>
		/// The iConcurrency_id field max length.
		/// </value>
		public static int iConcurrency_idMaxLength
		{
			get 
			{
				// A smallint has no character length, so this reports zero.
				return 0;
			}
		}

		#endregion
	}
}
