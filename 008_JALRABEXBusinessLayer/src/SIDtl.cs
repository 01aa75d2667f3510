/*
 * Builds and runs the SQL Server statements that create the jalrabexSIDtl table, and exposes its
 * column names and length limits as constants. CreateTable sends the one statement from
 * CreateTableSQL through VALNOLIAUtility.ExecuteNonQuery. CreateForeignKey then sends the nine
 * ALTER TABLE statements from CreateForeignKeySQL, one at a time. The keys need this table and
 * every table they point to to exist already, so the create step must come first. SIDtlDCSchema
 * holds no state, and each of its properties returns a fixed column name or a fixed maximum
 * length.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class SIDtl : SIDtlDC
	{
		public SIDtl()
		{
		}

		public SIDtl(SqlConnection cn) : base(cn)
		{
		}

		/// <summary>
		/// Throws if jalrabexSIDtl already exists, because CREATE TABLE has no existence check. Run
		/// it before CreateForeignKey.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// The whole CREATE TABLE text goes out as a single command on the connection the
			// caller passes in.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Appends one column definition per line, and the table gets its columns in this order.
		/// Each nvarchar(n) size here equals the value of the matching MaxLength property in
		/// SIDtlDCSchema, so a size change has to be made in both places.
		/// </summary>
		public static string CreateTableSQL()
		{
			string strReturn = "CREATE TABLE jalrabexSIDtl (";
			// iSIDtl_id has no IDENTITY, so each insert must supply its own value. It is the only
			// primary key column, so a second row with the same id fails with a key violation.
			strReturn += "[iSIDtl_id] int NOT NULL, ";
			// sCompanyCode and sSINum are NOT NULL, so once the jalrabexSI key is added every row
			// is checked against it. The nullable columns are different, because their keys are
			// skipped while they hold NULL.
			strReturn += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strReturn += "[sSINum] nvarchar(20) NOT NULL, ";
			strReturn += "[sSIDtlSN] nvarchar(5) NULL, ";
			strReturn += "[sItemChart] nvarchar(20) NULL, ";
			strReturn += "[sItemCode] nvarchar(50) NULL, ";
			strReturn += "[sSIDtlDescription] nvarchar(1000) NULL, ";
			// numeric(18, 6) keeps 12 digits before the point and 6 after. A quantity of 1.2345678
			// is stored as 1.234568, and a value of 10^12 or more fails with an arithmetic
			// overflow error.
			strReturn += "[nSIDtlQty] numeric(18, 6) NULL, ";
			strReturn += "[nSIDtlPrice] numeric(18, 6) NULL, ";
			strReturn += "[nSIDtlAmount] numeric(18, 6) NULL, ";
			strReturn += "[sSIDtlUOM] nvarchar(20) NULL, ";
			strReturn += "[sTaxCode] nvarchar(10) NULL, ";
			// numeric(14, 2) keeps 12 digits before the point and 2 after, so 19.999 is rounded
			// and stored as 20.00.
			strReturn += "[nSIDtlTAmt] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlTGst] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlTTotal] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlAAmt] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlAGst] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlATotal] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlLAmt] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlLGst] numeric(14, 2) NULL, ";
			strReturn += "[nSIDtlLTotal] numeric(14, 2) NULL, ";
			strReturn += "[sSIDtlRefNum] nvarchar(20) NULL, ";
			strReturn += "[iSIDtlRefLine] int NULL, ";
			strReturn += "[sDocuType] nvarchar(2) NULL, ";
			strReturn += "[sSIDtlPermit] nvarchar(20) NULL, ";
			strReturn += "[sWarehouseCode] nvarchar(10) NULL, ";
			strReturn += "[sStockLocation] nvarchar(10) NULL, ";
			strReturn += "[sStockLot] nvarchar(10) NULL, ";
			strReturn += "[sJobCode] nvarchar(20) NULL, ";
			strReturn += "[sCostCode] nvarchar(20) NULL, ";
			// Both flag columns are nullable bits, so readers must handle NULL as well as 0 and 1.
			strReturn += "[isSIItemInventory] bit NULL, ";
			strReturn += "[isSIItemRemark] bit NULL, ";
			strReturn += "[sSIChartDebit] nvarchar(20) NULL, ";
			strReturn += "[sSIChartCredit] nvarchar(20) NULL, ";
			strReturn += "[sSIChartTax] nvarchar(20) NULL, ";
			strReturn += "[sSIDtlRemark] ntext NULL, ";
			strReturn += "[sInsert_id] nvarchar(50) NULL, ";
			strReturn += "[dtInsert_dt] datetime NULL, ";
			strReturn += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strReturn += "[dtLastUpdate_dt] datetime NULL, ";
			strReturn += "[iConcurrency_id] smallint NULL ";
			// The leading comma ends the column list before the key clause. The name
			// PK_jalrabexSIDtl must not already be in use in the schema, or the whole statement
			// fails.
			strReturn += ", CONSTRAINT PK_jalrabexSIDtl PRIMARY KEY (";
			strReturn += "iSIDtl_id ";
			strReturn += ") ";
			strReturn += ")";
			return strReturn;
		}

		/// <summary>
		/// Statements run in list order. If one throws, the foreach stops, the later constraints
		/// are not added, and those that already ran stay in place. A second run fails on the first
		/// statement because that constraint name already exists.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> list = CreateForeignKeySQL();
			foreach (string sql in list)
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
		}

		/// <summary>
		/// Returns the statements without running them, so a caller can inspect them or run them
		/// another way. Each referenced column list must match a primary key or unique constraint
		/// on its target table. Existing rows in jalrabexSIDtl must already satisfy a key before
		/// that key can be added.
		/// </summary>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			System.Collections.Generic.List<string> listReturn = new System.Collections.Generic.List<string>();
			string strSQL;
			// sItemCode is nullable, so a row whose sItemCode is NULL skips this two-column check
			// even though sCompanyCode is always set.
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexItemDtl FOREIGN KEY(";
			strSQL += "sCompanyCode, ";
			strSQL += "sItemCode ";
			strSQL += ") REFERENCES jalrabexItemDtl (";
			strSQL += "sCompanyCode, ";
			strSQL += "sItemCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexJob FOREIGN KEY(";
			strSQL += "sJobCode ";
			strSQL += ") REFERENCES jalrabexJob (";
			strSQL += "sJobCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			// Columns pair by position with the referenced list, so the first local column matches
			// sWarehouseCode. The check is skipped while either column is NULL.
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexLocation FOREIGN KEY(";
			strSQL += "sWarehouseCode, ";
			strSQL += "sStockLocation ";
			strSQL += ") REFERENCES jalrabexLocation (";
			strSQL += "sWarehouseCode, ";
			strSQL += "sLocationCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexSI FOREIGN KEY(";
			strSQL += "sCompanyCode, ";
			strSQL += "sSINum ";
			strSQL += ") REFERENCES jalrabexSI (";
			strSQL += "sCompanyCode, ";
			strSQL += "sSINum ";
			strSQL += ")";
			listReturn.Add(strSQL);
			// A NULL sTaxCode passes. A non-null code must exist in jalrabexTax.
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexTax FOREIGN KEY(";
			strSQL += "sTaxCode ";
			strSQL += ") REFERENCES jalrabexTax (";
			strSQL += "sTaxCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			// sWarehouseCode is also the first column of the location key above. A non-null
			// warehouse code must therefore exist in jalrabexWarehouse on its own, even when
			// sStockLocation is NULL and the location check is skipped.
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtl_jalrabexWarehouse FOREIGN KEY(";
			strSQL += "sWarehouseCode ";
			strSQL += ") REFERENCES jalrabexWarehouse (";
			strSQL += "sWarehouseCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			// Three separate keys point at jalrabexChart.sChartCode from the credit, debit and tax
			// chart columns. Each needs its own constraint name because names must be unique. Each
			// of those nullable columns is checked only when it holds a value.
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtlCredit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSIChartCredit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtlDebit_jalrabexChart FOREIGN KEY(";
			strSQL += "sSIChartDebit ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			strSQL = "ALTER TABLE jalrabexSIDtl ADD CONSTRAINT FK_jalrabexSIDtlTax_jalrabexChart FOREIGN KEY(";
			strSQL += "sSIChartTax ";
			strSQL += ") REFERENCES jalrabexChart (";
			strSQL += "sChartCode ";
			strSQL += ")";
			listReturn.Add(strSQL);
			return listReturn;
		}
	}

	/// <summary>
	/// Each name property returns its column name as text, so other code can name columns without
	/// repeating string literals. Reading these properties has no side effects.
	/// </summary>
	public class SIDtlDCSchema
	{
		#region Schema

		public static string iSIDtl_id
		{
			get
			{
				return "iSIDtl_id";
			}
		}
		public static string sCompanyCode
		{
			get
			{
				return "sCompanyCode";
			}
		}
		public static string sSINum
		{
			get
			{
				return "sSINum";
			}
		}
		public static string sSIDtlSN
		{
			get
			{
				return "sSIDtlSN";
			}
		}
		public static string sItemChart
		{
			get
			{
				return "sItemChart";
			}
		}
		public static string sItemCode
		{
			get
			{
				return "sItemCode";
			}
		}
		public static string sSIDtlDescription
		{
			get
			{
				return "sSIDtlDescription";
			}
		}
		public static string nSIDtlQty
		{
			get
			{
				return "nSIDtlQty";
			}
		}
		public static string nSIDtlPrice
		{
			get
			{
				return "nSIDtlPrice";
			}
		}
		public static string nSIDtlAmount
		{
			get
			{
				return "nSIDtlAmount";
			}
		}
		public static string sSIDtlUOM
		{
			get
			{
				return "sSIDtlUOM";
			}
		}
		public static string sUOMCode
		{
			get
			{
				return "sUOMCode";
			}
		}
		public static string sTaxCode
		{
			get
			{
				return "sTaxCode";
			}
		}
		public static string nSIDtlTAmt
		{
			get
			{
				return "nSIDtlTAmt";
			}
		}
		public static string nSIDtlTGst
		{
			get
			{
				return "nSIDtlTGst";
			}
		}
		public static string nSIDtlTTotal
		{
			get
			{
				return "nSIDtlTTotal";
			}
		}
		public static string nSIDtlAAmt
		{
			get
			{
				return "nSIDtlAAmt";
			}
		}
		public static string nSIDtlAGst
		{
			get
			{
				return "nSIDtlAGst";
			}
		}
		public static string nSIDtlATotal
		{
			get
			{
				return "nSIDtlATotal";
			}
		}
		public static string nSIDtlLAmt
		{
			get
			{
				return "nSIDtlLAmt";
			}
		}
		public static string nSIDtlLGst
		{
			get
			{
				return "nSIDtlLGst";
			}
		}
		public static string nSIDtlLTotal
		{
			get
			{
				return "nSIDtlLTotal";
			}
		}
		public static string sSIDtlRefNum
		{
			get
			{
				return "sSIDtlRefNum";
			}
		}
		public static string iSIDtlRefLine
		{
			get
			{
				return "iSIDtlRefLine";
			}
		}
		public static string sDocuType
		{
			get
			{
				return "sDocuType";
			}
		}
		public static string sSIDtlPermit
		{
			get
			{
				return "sSIDtlPermit";
			}
		}
		public static string sWarehouseCode
		{
			get
			{
				return "sWarehouseCode";
			}
		}
		public static string sStockLocation
		{
			get
			{
				return "sStockLocation";
			}
		}
		public static string sStockLot
		{
			get
			{
				return "sStockLot";
			}
		}
		public static string sJobCode
		{
			get
			{
				return "sJobCode";
			}
		}
		public static string sCostCode
		{
			get
			{
				return "sCostCode";
			}
		}
		public static string isSIItemInventory
		{
			get
			{
				return "isSIItemInventory";
			}
		}
		public static string isSIItemRemark
		{
			get
			{
				return "isSIItemRemark";
			}
		}
		public static string sSIChartDebit
		{
			get
			{
				return "sSIChartDebit";
			}
		}
		public static string sSIChartCredit
		{
			get
			{
				return "sSIChartCredit";
			}
		}
		public static string sSIChartTax
		{
			get
			{
				return "sSIChartTax";
			}
		}
		public static string sSIDtlRemark
		{
			get
			{
				return "sSIDtlRemark";
			}
		}
		public static string sInsert_id
		{
			get
			{
				return "sInsert_id";
			}
		}
		public static string dtInsert_dt
		{
			get
			{
				return "dtInsert_dt";
			}
		}
		public static string sLastUpdate_id
		{
			get
			{
				return "sLastUpdate_id";
			}
		}
		public static string dtLastUpdate_dt
		{
			get
			{
				return "dtLastUpdate_dt";
			}
		}
		public static string iConcurrency_id
		{
			get
			{
				return "iConcurrency_id";
			}
		}
		#endregion
		#region MaxLength

		/// <summary>
		/// A length of 0 marks a column that is not a string type: int, numeric, bit, datetime or
		/// smallint. For nvarchar columns the value is the declared character count, so
		/// sCompanyCodeMaxLength returns 4 for nvarchar(4).
		/// </summary>
		public static int iSIDtl_idMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sCompanyCodeMaxLength
		{
			get
			{
				return 4;
			}
		}
		public static int sSINumMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sSIDtlSNMaxLength
		{
			get
			{
				return 5;
			}
		}
		public static int sItemChartMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sItemCodeMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int sSIDtlDescriptionMaxLength
		{
			get
			{
				return 1000;
			}
		}
		public static int nSIDtlQtyMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlPriceMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlAmountMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sSIDtlUOMMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sUOMCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sTaxCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		public static int nSIDtlTAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlTGstMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlTTotalMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlAAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlAGstMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlATotalMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlLAmtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlLGstMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int nSIDtlLTotalMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sSIDtlRefNumMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int iSIDtlRefLineMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sDocuTypeMaxLength
		{
			get
			{
				return 2;
			}
		}
		public static int sSIDtlPermitMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sWarehouseCodeMaxLength
		{
			get
			{
				return 10;
			}
		}
		public static int sStockLocationMaxLength
		{
			get
			{
				return 10;
			}
		}
		public static int sStockLotMaxLength
		{
			get
			{
				return 10;
			}
		}
		public static int sJobCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sCostCodeMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int isSIItemInventoryMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int isSIItemRemarkMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sSIChartDebitMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sSIChartCreditMaxLength
		{
			get
			{
				return 20;
			}
		}
		public static int sSIChartTaxMaxLength
		{
			get
			{
				return 20;
			}
		}
		/// <summary>
		/// The value -1 marks the ntext remark column, which has no declared size in
		/// CreateTableSQL, unlike the nvarchar columns.
		/// </summary>
		public static int sSIDtlRemarkMaxLength
		{
			get
			{
				return -1;
			}
		}
		/// <summary>
		/// The audit user columns sInsert_id and sLastUpdate_id are both nvarchar(50), so both
		/// length properties return 50.
		/// </summary>
		public static int sInsert_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int dtInsert_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int sLastUpdate_idMaxLength
		{
			get
			{
				return 50;
			}
		}
		public static int dtLastUpdate_dtMaxLength
		{
			get
			{
				return 0;
			}
		}
		public static int iConcurrency_idMaxLength
		{
			get
			{
				return 0;
			}
		}


		#endregion
	}
}
