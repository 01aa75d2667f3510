using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Business Component for the JALRABEX PC Detail
	/// </summary>
	public class PCDtl : PCDtlDC
	{
		#region Constructors
		
		/// <summary>
		/// Instantiates the object. JALRABEX.BusinessLayer.PCDtl
		/// </summary>
		public PCDtl() : base() {}
		
		/// <summary>
		/// Instantiates the object. JALRABEX.BusinessLayer.PCDtl
		/// </summary>
		/// <param name="cn"> Connection to be used.</param>
		public PCDtl(SqlConnection cn) : base(cn) {}
		#endregion
		
		#region Functionality
		
		/// <summary>
		/// Create a new table in the database.
		/// </summary>
		/// <param name="cn"> thE connection to be used.</param>
		public static void CreateTable(SqlConnection cn)
		{
			// This runs a plain CREATE TABLE with no existence check, so calling it when
			// jalrabexPCDtl already exists makes the database raise an error.
			VALNOLIAUtility.ExecuteNonQuery(PCDtl.CreateTableSQL(), cn);
		}
		
		/// <summary>
		/// Get the script for create new table in the database.
		/// </summary>
		/// <returns>The script for create new table.</returns>
		public static string CreateTableSQL()
		{
			// The script is built from fixed text only, so no caller input reaches it. Column
			// types and lengths here must stay in step with the MaxLength values in PCDtlDCSchema.
			string tableSQL = "CREATE TABLE jalrabexPCDtl (";

			// Build Fields
			tableSQL += "[iPCDtl_id] int NOT NULL, ";
			tableSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			tableSQL += "[sPCNum] nvarchar(20) NOT NULL, ";
			tableSQL += "[dtPCDtlDate] datetime NULL, ";
			tableSQL += "[sPCDtlInvoice] nvarchar(50) NULL, ";
			tableSQL += "[sPCDtlCompany] nvarchar(50) NULL, ";
			// sClaimId sits between sPCDtlCompany and sPCDtlUEN in the table, but between
			// sPCDtlUEN and sPCDtlPermit in the schema class. Column order here sets the table's
			// physical order only.
			tableSQL += "[sClaimId] nvarchar(100) NULL, ";
			tableSQL += "[sPCDtlUEN] nvarchar(50) NULL, ";
			tableSQL += "[sPCDtlPermit] nvarchar(20) NULL, ";
			tableSQL += "[sPCDtlDescription] nvarchar(1000) NULL, ";
			// numeric(14, 2) holds up to 12 digits before the point and 2 after. The largest value
			// is 999999999999.99, and a value with more decimals is rounded to 2 when stored.
			tableSQL += "[nPCDtlTAmt] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlTGst] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlTTotal] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlAAmt] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlAGst] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlATotal] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlLAmt] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlLGst] numeric(14, 2) NULL, ";
			tableSQL += "[nPCDtlLTotal] numeric(14, 2) NULL, ";
			tableSQL += "[sChartCode] nvarchar(20) NULL, ";
			// sTaxCode is nvarchar(10), unlike the 20-character code columns next to it. It must
			// keep the same length as jalrabexTax.sTaxCode for the foreign key to be created.
			tableSQL += "[sTaxCode] nvarchar(10) NULL, ";
			tableSQL += "[sJobCode] nvarchar(20) NULL, ";
			tableSQL += "[sCostCode] nvarchar(20) NULL, ";
			// This length must stay equal to sChartCode, because both columns reference
			// jalrabexChart.sChartCode.
			tableSQL += "[sPCChartTax] nvarchar(20) NULL, ";
			tableSQL += "[sInsert_id] nvarchar(50) NULL, ";
			tableSQL += "[dtInsert_dt] datetime NULL, ";
			tableSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			tableSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// This is the only column without a trailing comma. Any column added after it must put
			// a comma here, or the script fails to parse.
			tableSQL += "[iConcurrency_id] smallint NULL ";

			
			// Build PrimaryKey
			tableSQL += ", CONSTRAINT PK_jalrabexPCDtl PRIMARY KEY (";

			// The key is iPCDtl_id alone. sCompanyCode and sPCNum are not part of it, so two
			// claims cannot reuse the same detail id.
			tableSQL += "iPCDtl_id ";
			tableSQL += ") ";

			// Closes the column list opened by "CREATE TABLE jalrabexPCDtl (". The primary key is
			// added as a table constraint before this, after a leading comma, because the last
			// column definition carries no trailing comma.
			tableSQL += ")";
			return tableSQL;
		}
		
		/// <summary>
		/// Create the foreign keys of the database table.
		/// </summary>
		/// <param name="cn">The connection to be used.</param>
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Run this only after CreateTable, and only once jalrabexChart, jalrabexJob,
			// jalrabexPC and jalrabexTax exist. Each ALTER TABLE needs the table it references.
			System.Collections.Generic.List<string> list = PCDtl.CreateForeignKeySQL();
			// Statements run in list order. If one throws, the loop stops and the remaining links
			// are not created.
			foreach(string s in list)
			{
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
			}
		}
		
		/// <summary>
		/// Get the script to create the foreign keys of the database table.
		/// </summary>
		/// <returns>The script to create the foreign keys.</returns>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
		    // Each statement is built and run on its own, so a failure in one does not undo the
		    // links already added. Running it a second time fails on the first constraint that
		    // already exists.
		    System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
		    string sql = "";

			sql = "ALTER TABLE jalrabexPCDtl ADD CONSTRAINT FK_jalrabexPCDtl_jalrabexChart FOREIGN KEY(";
			sql += "sChartCode ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			sqlList.Add(sql);

			sql = "ALTER TABLE jalrabexPCDtl ADD CONSTRAINT FK_jalrabexPCDtl_jalrabexJob FOREIGN KEY(";
			sql += "sJobCode ";
			sql += ") REFERENCES jalrabexJob (";
			sql += "sJobCode ";
			sql += ")";
			sqlList.Add(sql);

			// This is a composite key. The column order here must match the key of jalrabexPC,
			// company code then claim number, and both columns must keep the same type and length
			// as in that table: nvarchar(4) and nvarchar(20).
			sql = "ALTER TABLE jalrabexPCDtl ADD CONSTRAINT FK_jalrabexPCDtl_jalrabexPC FOREIGN KEY(";
			sql += "sCompanyCode, ";
			sql += "sPCNum ";
			sql += ") REFERENCES jalrabexPC (";
			sql += "sCompanyCode, ";
			sql += "sPCNum ";
			sql += ")";
			sqlList.Add(sql);

			sql = "ALTER TABLE jalrabexPCDtl ADD CONSTRAINT FK_jalrabexPCDtl_jalrabexTax FOREIGN KEY(";
			sql += "sTaxCode ";
			sql += ") REFERENCES jalrabexTax (";
			sql += "sTaxCode ";
			sql += ")";
			sqlList.Add(sql);

			// sPCChartTax points at the same jalrabexChart column as sChartCode, so both chart
			// codes must exist in that table. The constraint name differs from the sChartCode link
			// so the two can exist together.
			sql = "ALTER TABLE jalrabexPCDtl ADD CONSTRAINT FK_jalrabexPCDtlTax_jalrabexChart FOREIGN KEY(";
			sql += "sPCChartTax ";
			sql += ") REFERENCES jalrabexChart (";
			sql += "sChartCode ";
			sql += ")";
			sqlList.Add(sql);

			return sqlList;
		}
		#endregion
	}

	/// <summary>
	/// Schema to PC Detail
	/// </summary>
	public class PCDtlDCSchema
	{
		#region Propertys
		/// <summary>
		/// The name of the iPCDtl_id column.
		/// </summary>
		/// <value>iPCDtl_id</value>
		public static string iPCDtl_id
		{
			get { return "iPCDtl_id"; }
		}

		/// <summary>
		/// The name of the sCompanyCode column.
		/// </summary>
		/// <value>sCompanyCode</value>
		public static string sCompanyCode
		{
			get { return "sCompanyCode"; }
		}

		/// <summary>
		/// The name of the sPCNum column.
		/// </summary>
		/// <value>sPCNum</value>
		public static string sPCNum
		{
			get { return "sPCNum"; }
		}

		/// <summary>
		/// The name of the dtPCDtlDate column.
		/// </summary>
		/// <value>dtPCDtlDate</value>
		public static string dtPCDtlDate
		{
			get { return "dtPCDtlDate"; }
		}

		/// <summary>
		/// The name of the sPCDtlInvoice column.
		/// </summary>
		/// <value>sPCDtlInvoice</value>
		public static string sPCDtlInvoice
		{
			get { return "sPCDtlInvoice"; }
		}

		/// <summary>
		/// The name of the sPCDtlCompany column.
		/// </summary>
		/// <value>sPCDtlCompany</value>
		public static string sPCDtlCompany
		{
			get { return "sPCDtlCompany"; }
		}

		/// <summary>
		/// The name of the sPCDtlUEN column.
		/// </summary>
		/// <value>sPCDtlUEN</value>
		public static string sPCDtlUEN
		{
			get { return "sPCDtlUEN"; }
		}

		/// <summary>
		/// The name of the sClaimId column.
		/// </summary>
		/// <value>sClaimId</value>
		public static string sClaimId
		{
			get {return "sClaimId";}
		}

		/// <summary>
		/// The name of the sPCDtlPermit column.
		/// </summary>
		/// <value>sPCDtlPermit</value>
		public static string sPCDtlPermit
		{
			get { return "sPCDtlPermit"; }
		}

		/// <summary>
		/// The name of the sPCDtlDescription column.
		/// </summary>
		/// <value>sPCDtlDescription</value>
		public static string sPCDtlDescription
		{
			get { return "sPCDtlDescription"; }
		}

		/// <summary>
		/// The name of the nPCDtlTAmt column.
		/// </summary>
		/// <value>nPCDtlTAmt</value>
		public static string nPCDtlTAmt
		{
			get { return "nPCDtlTAmt"; }
		}

		/// <summary>
		/// The name of the nPCDtlTGst column.
		/// </summary>
		/// <value>nPCDtlTGst</value>
		public static string nPCDtlTGst
		{
			get { return "nPCDtlTGst"; }
		}

		/// <summary>
		/// The name of the nPCDtlTTotal column.
		/// </summary>
		/// <value>nPCDtlTTotal</value>
		public static string nPCDtlTTotal
		{
			get { return "nPCDtlTTotal"; }
		}

		/// <summary>
		/// The name of the nPCDtlAAmt column.
		/// </summary>
		/// <value>nPCDtlAAmt</value>
		public static string nPCDtlAAmt
		{
			get { return "nPCDtlAAmt"; }
		}

		/// <summary>
		/// The name of the nPCDtlAGst column.
		/// </summary>
		/// <value>nPCDtlAGst</value>
		public static string nPCDtlAGst
		{
			get { return "nPCDtlAGst"; }
		}

		/// <summary>
		/// The name of the nPCDtlATotal column.
		/// </summary>
		/// <value>nPCDtlATotal</value>
		public static string nPCDtlATotal
		{
			get { return "nPCDtlATotal"; }
		}

		/// <summary>
		/// The name of the nPCDtlLAmt column.
		/// </summary>
		/// <value>nPCDtlLAmt</value>
		public static string nPCDtlLAmt
		{
			get { return "nPCDtlLAmt"; }
		}

		/// <summary>
		/// The name of the nPCDtlLGst column.
		/// </summary>
		/// <value>nPCDtlLGst</value>
		public static string nPCDtlLGst
		{
			get { return "nPCDtlLGst"; }
		}

		/// <summary>
		/// The name of the nPCDtlLTotal column.
		/// </summary>
		/// <value>nPCDtlLTotal</value>
		public static string nPCDtlLTotal
		{
			get { return "nPCDtlLTotal"; }
		}

		/// <summary>
		/// The name of the sChartCode column.
		/// </summary>
		/// <value>sChartCode</value>
		public static string sChartCode
		{
			get { return "sChartCode"; }
		}

		/// <summary>
		/// The name of the sTaxCode column.
		/// </summary>
		/// <value>sTaxCode</value>
		public static string sTaxCode
		{
			get { return "sTaxCode"; }
		}

		/// <summary>
		/// The name of the sJobCode column.
		/// </summary>
		/// <value>sJobCode</value>
		public static string sJobCode
		{
			get { return "sJobCode"; }
		}

		/// <summary>
		/// The name of the sCostCode column.
		/// </summary>
		/// <value>sCostCode</value>
		public static string sCostCode
		{
			get { return "sCostCode"; }
		}

		/// <summary>
		/// The name of the sPCChartTax column.
		/// </summary>
		/// <value>sPCChartTax</value>
		public static string sPCChartTax
		{
			get { return "sPCChartTax"; }
		}

		/// <summary>
		/// The name of the sInsert_id column.
		/// </summary>
		/// <value>sInsert_id</value>
		public static string sInsert_id
		{
			get { return "sInsert_id"; }
		}

		/// <summary>
		/// The name of the dtInsert_dt column.
		/// </summary>
		/// <value>dtInsert_dt</value>
		public static string dtInsert_dt
		{
			get { return "dtInsert_dt"; }
		}

		/// <summary>
		/// The name of the sLastUpdate_id column.
		/// </summary>
		/// <value>sLastUpdate_id</value>
		public static string sLastUpdate_id
		{
			get { return "sLastUpdate_id"; }
		}

		/// <summary>
		/// The name of the dtLastUpdate_dt column.
		/// </summary>
		/// <value>dtLastUpdate_dt</value>
		public static string dtLastUpdate_dt
		{
			get { return "dtLastUpdate_dt"; }
		}

		/// <summary>
		/// The name of the iConcurrency_id column.
		/// </summary>
		/// <value>iConcurrency_id</value>
		public static string iConcurrency_id
		{
			// The column name is kept as a plain string so queries can refer to it without
			// repeating the literal. It must match the name in CreateTableSQL exactly.
			get { return "iConcurrency_id"; }
		}
		
		/// <summary>
		/// The max length of the iPCDtl_id.
		/// </summary>
		/// <value>It is a number.</value>
		public static int iPCDtl_idMaxLength
		{
		    // 0 is returned for every column that is not text: int, datetime, numeric and
		    // smallint. Callers should read 0 as no length limit, not as a zero-length field.
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the sCompanyCode.
		/// </summary>
		/// <value>4</value>
		public static int sCompanyCodeMaxLength
		{
		    // This matches nvarchar(4) in CreateTableSQL. Text longer than 4 characters is
		    // rejected by the database on insert.
		    get { return 4; }
		}

		/// <summary>
		/// The max length of the sPCNum.
		/// </summary>
		/// <value>20</value>
		public static int sPCNumMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the dtPCDtlDate.
		/// </summary>
		/// <value>It is a number.</value>
		public static int dtPCDtlDateMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the sPCDtlInvoice.
		/// </summary>
		/// <value>50</value>
		public static int sPCDtlInvoiceMaxLength
		{
		    get { return 50; }
		}

		/// <summary>
		/// The max length of the sPCDtlCompany.
		/// </summary>
		/// <value>50</value>
		public static int sPCDtlCompanyMaxLength
		{
		    get { return 50; }
		}

		/// <summary>
		/// The max length of the sPCDtlUEN.
		/// </summary>
		/// <value>50</value>
		public static int sPCDtlUENMaxLength {
		    get { return 50; }
		}

		/// <summary>
		/// The max length of the sClaimId.
		/// </summary>
		/// <value>100</value>
		public static int sClaimIdMaxLength {
			get { return 100; }
		}		

		/// <summary>
		/// The max length of the sPCDtlPermit.
		/// </summary>
		/// <value>20</value>
		public static int sPCDtlPermitMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the sPCDtlDescription.
		/// </summary>
		/// <value>1000</value>
		public static int sPCDtlDescriptionMaxLength
		{
		    // This matches nvarchar(1000). The limit counts characters, not bytes.
		    get { return 1000; }
		}

		/// <summary>
		/// The max length of the nPCDtlTAmt.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlTAmtMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlTGst.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlTGstMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlTTotal.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlTTotalMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlAAmt.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlAAmtMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlAGst.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlAGstMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlATotal.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlATotalMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlLAmt.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlLAmtMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlLGst.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlLGstMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the nPCDtlLTotal.
		/// </summary>
		/// <value>It is a number.</value>
		public static int nPCDtlLTotalMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the sChartCode.
		/// </summary>
		/// <value>20</value>
		public static int sChartCodeMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the sTaxCode.
		/// </summary>
		/// <value>10</value>
		public static int sTaxCodeMaxLength
		{
		    get { return 10; }
		}

		/// <summary>
		/// The max length of the sJobCode.
		/// </summary>
		/// <value>20</value>
		public static int sJobCodeMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the sCostCode.
		/// </summary>
		/// <value>20</value>
		public static int sCostCodeMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the sPCChartTax.
		/// </summary>
		/// <value>20</value>
		public static int sPCChartTaxMaxLength
		{
		    get { return 20; }
		}

		/// <summary>
		/// The max length of the sInsert_id.
		/// </summary>
		/// <value>50</value>
		public static int sInsert_idMaxLength
		{
		    get { return 50; }
		}

		/// <summary>
		/// The max length of the dtInsert_dt.
		/// </summary>
		/// <value>It is a number.</value>
		public static int dtInsert_dtMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the sLastUpdate_id.
		/// </summary>
		/// <value>50</value>
		public static int sLastUpdate_idMaxLength
		{
		    get { return 50; }
		}

		/// <summary>
		/// The max length of the dtLastUpdate_dt.
		/// </summary>
		/// <value>It is a number.</value>
		public static int dtLastUpdate_dtMaxLength
		{
		    get { return 0; }
		}

		/// <summary>
		/// The max length of the iConcurrency_id.
		/// </summary>
		/// <value>It is a number.</value>
		public static int iConcurrency_idMaxLength
		{
		    get { return 0; }
		}
		#endregion	
	}
}
