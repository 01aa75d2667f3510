using System.Collections.Generic;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLayer
{ 
	#region DODtl Business Collection
	/// <summary>
	/// Receive, Provide and Maintain DODtl information in the jalrabexDODtl table.
	/// </summary>
	public class DODtl : DODtlDC
	{
        
		// pragma: constructors
		#region DODtl() - Constructor
		/// <summary>
		/// Initializes a new instance of the DODtl class, allowing all properties to be empty.
		/// </summary>
		public DODtl() : base() {}
		#endregion  Constructor
        
		#region DODtl(SqlConnection) - Constructor
		/// <summary>
		/// Initializes a new instance of the DODtl class, allowing all properties to be empty.  Sets the connection property.
		/// </summary>
		/// <param name="cn">SqlConnection</param>
		public DODtl(SqlConnection cn) : base(cn) {}
		#endregion  Constructor sqlconnection
        
		
		// pragma: standard SQL methods
        
		#region CreateTable - Method
		/// <summary>
		/// Creates the jalrabexDODtl table using the SqlConnection object.
		/// </summary>
		/// <param name="cn">SqlConnection to use.</param>
		
		public static new void CreateTable(SqlConnection cn)
		{
			// Only the table is created here. Foreign keys come later from CreateForeignKey, so
			// the referenced tables need not exist when this runs.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		#endregion  CreateTable
        
		#region CreateTableSQL - Method
		/// <summary>
		/// Returns the CreateTableSQL SQL string to create the jalrabexDODtl table.
		/// </summary>
		/// <returns>CreateTableSQL SQL string to create the jalrabexDODtl table.</returns>
		public static new string CreateTableSQL()
		{  
			// Quantity, price and amount use numeric(18, 6), keeping 6 decimal places. The
			// discount, tax and total columns use numeric(14, 2): 12 integer digits, so at most
			// 999,999,999,999.99.
			string s = "CREATE TABLE jalrabexDODtl (";
			
			s += "[iDODtl_id] int NOT NULL, ";
			s += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			s += "[sDONum] nvarchar(20) NOT NULL, ";
			s += "[iDODtlLine] int NOT NULL, ";
			s += "[sDODtlSN] nvarchar(5) NULL, ";
			s += "[sItemCode] nvarchar(50) NULL, ";
			s += "[sDODtlDescription] nvarchar(1000) NULL, ";
			s += "[nDODtlQty] numeric(18, 6) NULL, ";
			s += "[nDODtlPrice] numeric(18, 6) NULL, ";
			s += "[nDODtlAmount] numeric(18, 6) NULL, ";
			s += "[sDODtlUOM] nvarchar(20) NULL, ";
			s += "[sUOMCode] nvarchar(20) NULL, ";
			// numeric(5, 2) holds at most 999.99, which leaves room for percentages above 100.
			s += "[nDODtlDiscPct] numeric(5, 2) NULL, ";
			s += "[nDODtlDiscAmt] numeric(14, 2) NULL, ";
			s += "[sTaxCode] nvarchar(10) NULL, ";
			s += "[nDODtlTAmt] numeric(14, 2) NULL, ";
			s += "[nDODtlTGst] numeric(14, 2) NULL, ";
			s += "[nDODtlTTotal] numeric(14, 2) NULL, ";
			s += "[nDODtlAAmt] numeric(14, 2) NULL, ";
			s += "[nDODtlAGst] numeric(14, 2) NULL, ";
			s += "[nDODtlATotal] numeric(14, 2) NULL, ";
			s += "[sDODtlRefNum] nvarchar(20) NULL, ";
			s += "[iDODtlRefLine] int NULL, ";
			s += "[sWarehouseCode] nvarchar(10) NULL, ";
			s += "[sStockLocation] nvarchar(10) NULL, ";
			s += "[sStockLot] nvarchar(10) NULL, ";
			s += "[sJobCode] nvarchar(20) NULL, ";
			s += "[sCostCode] nvarchar(20) NULL, ";
			s += "[isDOItemInventory] bit NULL, ";
			s += "[isDOItemRemark] bit NULL, ";
			s += "[sDODtlRemark] ntext NULL, ";
			s += "[sInsert_id] nvarchar(50) NULL, ";
			s += "[dtInsert_dt] datetime NULL, ";
			s += "[sLastUpdate_id] nvarchar(50) NULL, ";
			s += "[dtLastUpdate_dt] datetime NULL, ";
			s += "[iConcurrency_id] smallint NULL ";
			// The row key is the single int iDODtl_id. The UNIQUE constraint below also forbids
			// two rows with the same line number under one company's DO number.
			s += ", CONSTRAINT PK_jalrabexDODtl PRIMARY KEY (";
			s += "iDODtl_id ";
			s += ") ";
			s += ", CONSTRAINT IX_jalrabexDODtl UNIQUE (";
			s += "iDODtlLine, ";
			s += "sCompanyCode, ";
			s += "sDONum ";
			s += ") ";
			s += ")";
			
            
            
			return s;
		}
		#endregion  CreateTable
        
		#region CreateForeignKey - Method
		/// <summary>
		/// Creates the foreign key constraint(s), specified in FKFields collection, using the SqlConnection object.
		/// </summary>
		/// <param name="cn">SqlConnection to use.</param>
		
		public static new void CreateForeignKey(SqlConnection cn)
		{
			// Statements run one call each, in list order. An exception from one call ends the
			// loop, so the constraints after it are not created.
			List<string> sList = CreateForeignKeySQL();
			foreach( string s in sList)
				VALNOLIAUtility.ExecuteNonQuery(s, cn);
           
			return;
		}
		#endregion  CreateForeignKeyraints
        
		#region CreateForeignKeySQL - Method
		/// <summary>
		/// Returns the CreateForeignKeySQL SQL string to create the jalrabexDODtl foreign key(s).
		/// </summary>
		/// <returns>CreateForeignKeySQL SQL string to create the jalrabexDODtl foreign key(s).</returns>
		public static new List<string> CreateForeignKeySQL()
		{
			List<string> sList = new List<string>();

			// Composite key: a detail row must match a jalrabexDO header with the same company and
			// DO number.
			string s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexDO FOREIGN KEY(";
			s += "sCompanyCode, ";
			s += "sDONum ";
			s += ") REFERENCES jalrabexDO (";
			s += "sCompanyCode, ";
			s += "sDONum ";
			s += ")";
			sList.Add(s);

			// Rows whose sItemCode is NULL pass this check, because a foreign key with any NULL
			// column is not enforced.
			s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexItemDtl FOREIGN KEY(";
			s += "sCompanyCode, ";
			s += "sItemCode ";
			s += ") REFERENCES jalrabexItemDtl (";
			s += "sCompanyCode, ";
			s += "sItemCode ";
			s += ")";
			sList.Add(s);

			// The job, tax and warehouse keys use a single column without sCompanyCode, unlike the
			// DO and item keys.
			s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexJob FOREIGN KEY(";
			s += "sJobCode ";
			s += ") REFERENCES jalrabexJob (";
			s += "sJobCode ";
			s += ")";
			sList.Add(s);

			// sStockLocation here pairs with sLocationCode in jalrabexLocation. Columns pair by
			// position, so both lists must stay in the same order.
			s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexLocation FOREIGN KEY(";
			s += "sStockLocation, ";
			s += "sWarehouseCode ";
			s += ") REFERENCES jalrabexLocation (";
			s += "sLocationCode, ";
			s += "sWarehouseCode ";
			s += ")";
			sList.Add(s);

			s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexTax FOREIGN KEY(";
			s += "sTaxCode ";
			s += ") REFERENCES jalrabexTax (";
			s += "sTaxCode ";
			s += ")";
			sList.Add(s);

			s = "ALTER TABLE jalrabexDODtl ADD CONSTRAINT FK_jalrabexDODtl_jalrabexWarehouse FOREIGN KEY(";
			s += "sWarehouseCode ";
			s += ") REFERENCES jalrabexWarehouse (";
			s += "sWarehouseCode ";
			s += ")";
			sList.Add(s);
            
			return sList;
		}
		#endregion  CreateForeignKeySQL
	}
	#endregion DODtl collection
}
