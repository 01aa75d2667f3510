/*
 * Defines the jalrabexRPDtl3_Log table. A schema class lists its column names and text limits, and
 * RPDtl3_Log adds static methods that build and run the CREATE TABLE and foreign key statements on
 * a given connection. CreateTable must run before CreateForeignKey, and jalrabexRP_Log must
 * already exist before the constraint can be added. Instance behavior comes from RPDtl3_LogDC
 * through the two constructors.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Web;
namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Same columns as RPDtl3DCSchema plus iRP_id, which links each log row to a jalrabexRP_Log
	/// row.
	/// </summary>
	public class RPDtl3_LogDCSchema {
		public static string iRPDtl_id { get { return "iRPDtl_id"; } }
		public static string iRP_id { get { return "iRP_id"; } }
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		public static string sRPNum { get { return "sRPNum"; } }
		public static string sChartCode { get { return "sChartCode"; } }
		public static string sRPDtlDescription { get { return "sRPDtlDescription"; } }
		public static string nRPDtlExchange { get { return "nRPDtlExchange"; } }
		public static string sCurrencyCode { get { return "sCurrencyCode"; } }
		public static string nRPDtlTAmt { get { return "nRPDtlTAmt"; } }
		public static string nRPDtlAAmt { get { return "nRPDtlAAmt"; } }
		public static string nRPDtlPayTAmt { get { return "nRPDtlPayTAmt"; } }
		public static string nRPDtlPayAAmt { get { return "nRPDtlPayAAmt"; } }
		public static string sInsert_id { get { return "sInsert_id"; } }
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }

		public static int iRPDtl_idMaxLength { get { return 0; } }
		public static int iRP_idMaxLength { get { return 0; } }
		public static int sCompanyCodeMaxLength { get { return 4; } }
		public static int sRPNumMaxLength { get { return 20; } }
		public static int sChartCodeMaxLength { get { return 20; } }
		public static int sRPDtlDescriptionMaxLength { get { return 1000; } }
		public static int nRPDtlExchangeMaxLength { get { return 0; } }
		public static int sCurrencyCodeMaxLength { get { return 3; } }
		public static int nRPDtlTAmtMaxLength { get { return 0; } }
		public static int nRPDtlAAmtMaxLength { get { return 0; } }
		public static int nRPDtlPayTAmtMaxLength { get { return 0; } }
		public static int nRPDtlPayAAmtMaxLength { get { return 0; } }
		public static int sInsert_idMaxLength { get { return 50; } }
		public static int dtInsert_dtMaxLength { get { return 0; } }
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		public static int iConcurrency_idMaxLength { get { return 0; } }
	}//end RPDtl3_LogDCSchema

	public class RPDtl3_Log : RPDtl3_LogDC
	{

		#region Constructors
		public RPDtl3_Log(): base()
		{
		}

		public RPDtl3_Log(SqlConnection cn) : base(cn)
		{
		}
		#endregion  Constructors

		#region Table Methods
		public static void CreateTable(SqlConnection cn)
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		} //end CreateTable


		/// <summary>
		/// Column sizes match the schema's MaxLength values, such as nvarchar(4) for sCompanyCode
		/// and nvarchar(1000) for sRPDtlDescription. Only iRPDtl_id, iRP_id, sCompanyCode and
		/// sRPNum are NOT NULL.
		/// </summary>
		public static string CreateTableSQL() 
		{
			String sSQL;

			sSQL =	"CREATE TABLE jalrabexRPDtl3_Log (";

			sSQL += "[iRPDtl_id] int NOT NULL, " ;
			sSQL += "[iRP_id] int NOT NULL, " ;
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, " ;
			sSQL += "[sRPNum] nvarchar(20) NOT NULL, " ;
			sSQL += "[sChartCode] nvarchar(20) NULL, " ;
			sSQL += "[sRPDtlDescription] nvarchar(1000) NULL, " ;
			// Exchange rates keep six decimal places, while the four amount columns keep two.
			sSQL += "[nRPDtlExchange] numeric(18, 6) NULL, " ;
			sSQL += "[sCurrencyCode] nvarchar(3) NULL, " ;
			sSQL += "[nRPDtlTAmt] numeric(14, 2) NULL, " ;
			sSQL += "[nRPDtlAAmt] numeric(14, 2) NULL, " ;
			sSQL += "[nRPDtlPayTAmt] numeric(14, 2) NULL, " ;
			sSQL += "[nRPDtlPayAAmt] numeric(14, 2) NULL, " ;
			sSQL += "[sInsert_id] nvarchar(50) NULL, " ;
			sSQL += "[dtInsert_dt] datetime NULL, " ;
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, " ;
			sSQL += "[dtLastUpdate_dt] datetime NULL, " ;
			// The last column has no trailing comma because the constraint clause supplies its own
			// leading comma.
			sSQL += "[iConcurrency_id] smallint NULL " ;
			sSQL += ", CONSTRAINT PK_jalrabexRPDtl3_Log PRIMARY KEY (" ;

			sSQL += "iRPDtl_id ";

			sSQL += ") " ;
			sSQL += ")";

			return sSQL;
		} //end CreateTableSQL


		/// <summary>
		/// Runs each statement from CreateForeignKeySQL on cn in list order.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> SQLList = CreateForeignKeySQL();
			foreach (string strSQL in SQLList)
			{
				VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
			}
		} //end CreateForeignKey


		/// <summary>
		/// The list holds one ALTER TABLE statement, which ties iRP_id to iRP_id in jalrabexRP_Log.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
			List<string> SQLList = new List<string>();
			String sSQL;

			sSQL = "ALTER TABLE jalrabexRPDtl3_Log ADD CONSTRAINT FK_jalrabexRPDtl3_Log_jalrabexRP_Log FOREIGN KEY(" ;

			sSQL += "iRP_id ";

			sSQL += ") REFERENCES jalrabexRP_Log (" ;

			sSQL += "iRP_id ";

			sSQL += ")";

			SQLList.Add(sSQL);
			return SQLList;
		} //end CreateForeignKeySQL

		#endregion
	}//end class RPDtl3_Log
}//end namespace
