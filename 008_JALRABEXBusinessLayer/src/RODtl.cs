/*
 * Defines the SQL Server table jalrabexRODtl and exposes its column names and lengths to other
 * code. RODtl builds the CREATE TABLE text and a list of ALTER TABLE foreign key statements as
 * plain strings. Its CreateTable and CreateForeignKey methods pass that text, with a caller's
 * connection, to VALNOLIAUtility.ExecuteNonQuery. Run the table step before the key step. The keys
 * also need jalrabexItemDtl, jalrabexJob, jalrabexLocation, jalrabexRO, jalrabexTax,
 * jalrabexWarehouse and jalrabexChart to exist already, with keys on the referenced columns.
 * RODtlDCSchema repeats the column names and nvarchar sizes by hand, so keep it in step with
 * CreateTableSQL.
 */
namespace JALRABEX.BusinessLayer {
	using System.Data.SqlClient;
	using System.Xml.XPath;
	using System.Collections.Generic;

	/*
	||  Business Layer Class for jalrabexRODtl
	*/
	public class RODtl : RODtlDC {
		/// <summary>
		/// Builds an instance with no connection; the overload below hands its SqlConnection to the
		/// RODtlDC constructor instead.
		/// </summary>
		public RODtl() { }
		public RODtl(SqlConnection cn) : base(cn) { }
		#region New Befor Extract Functions

		//Create a Table Creation SQL Statement
		public static void CreateTable(SqlConnection cn) {
			// Sends the statement once; on a database where jalrabexRODtl already exists, SQL
			// Server rejects a second CREATE TABLE for the same name.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Only builds and returns the text; nothing touches the database here, and column order in
		/// the string becomes the table's column order.
		/// </summary>
		public static string CreateTableSQL() {
			string newSql = "CREATE TABLE jalrabexRODtl (";
			// The id column has no IDENTITY clause, so every insert must supply its own unique id
			// value.
			newSql += "[iRODtl_id] int NOT NULL, ";
			newSql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			newSql += "[sRONum] nvarchar(20) NOT NULL, ";
			newSql += "[iRODtlLine] int NOT NULL, ";
			newSql += "[sRODtlSN] nvarchar(5) NULL, ";
			newSql += "[sItemCode] nvarchar(50) NULL, ";
			newSql += "[sRODtlDescription] nvarchar(1000) NULL, ";
			// numeric(18, 6) keeps 12 digits before the point and 6 after, so 1234.5 is stored as
			// 1234.500000, while a value of 10^12 or more overflows.
			newSql += "[nRODtlQty] numeric(18, 6) NULL, ";
			newSql += "[nRODtlPrice] numeric(18, 6) NULL, ";
			newSql += "[nRODtlAmount] numeric(18, 6) NULL, ";
			newSql += "[sRODtlUOM] nvarchar(20) NULL, ";
			newSql += "[sUOMCode] nvarchar(20) NULL, ";
			newSql += "[sTaxCode] nvarchar(10) NULL, ";
			// The T and A amount, GST and total columns use numeric(14, 2): 12 whole digits and 2
			// decimals, so 10.005 is rounded to two places when stored.
			newSql += "[nRODtlTAmt] numeric(14, 2) NULL, ";
			newSql += "[nRODtlTGst] numeric(14, 2) NULL, ";
			newSql += "[nRODtlTTotal] numeric(14, 2) NULL, ";
			newSql += "[nRODtlAAmt] numeric(14, 2) NULL, ";
			newSql += "[nRODtlAGst] numeric(14, 2) NULL, ";
			newSql += "[nRODtlATotal] numeric(14, 2) NULL, ";
			newSql += "[sRODtlRefNum] nvarchar(20) NULL, ";
			newSql += "[iRODtlRefLine] int NULL, ";
			newSql += "[sWarehouseCode] nvarchar(10) NULL, ";
			newSql += "[sStockLocation] nvarchar(10) NULL, ";
			newSql += "[sStockLot] nvarchar(10) NULL, ";
			newSql += "[sJobCode] nvarchar(20) NULL, ";
			newSql += "[sCostCode] nvarchar(20) NULL, ";
			newSql += "[isROItemInventory] bit NULL, ";
			newSql += "[isROItemRemark] bit NULL, ";
			newSql += "[sROChartDebit] nvarchar(20) NULL, ";
			newSql += "[sROChartCredit] nvarchar(20) NULL, ";
			// ntext has no declared length, which is why RODtlDCSchema reports -1 for this column.
			newSql += "[sRODtlRemark] ntext NULL, ";
			newSql += "[sInsert_id] nvarchar(50) NULL, ";
			newSql += "[dtInsert_dt] datetime NULL, ";
			newSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			newSql += "[dtLastUpdate_dt] datetime NULL, ";
			// The last column carries no trailing comma; each constraint clause after it opens
			// with its own comma instead.
			newSql += "[iConcurrency_id] smallint NULL ";
			newSql += ", CONSTRAINT PK_jalrabexRODtl PRIMARY KEY (";
			newSql += "iRODtl_id ";
			newSql += ") ";
			newSql += ", CONSTRAINT IX_jalrabexRODtl UNIQUE (";
			newSql += "iRODtlLine, ";
			newSql += "sCompanyCode, ";
			newSql += "sRONum ";
			newSql += ") ";
			newSql += ")";
			return newSql;
		}

      //Create a table Foreign Key Creation SQL
      public static void CreateForeignKey(SqlConnection cn) {
         // Statements run in list order, one ExecuteNonQuery call each, all on the same
         // connection.
         List<string> colSql = CreateForeignKeySQL();
         foreach(string sql in colSql)
            VALNOLIAUtility.ExecuteNonQuery(sql, cn);
      }

      /// <summary>
      /// Returns eight ALTER TABLE statements, one per foreign key, without running them.
      /// </summary>
      public static List<string> CreateForeignKeySQL() {
         List<string> colSql = new List<string>();
         // sItemCode is nullable, and SQL Server skips a composite foreign key check when any of
         // its columns is NULL, so lines without an item are accepted.
         string newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexItemDtl FOREIGN KEY(";
         newSql += "sCompanyCode, ";
         newSql += "sItemCode ";
         newSql += ") REFERENCES jalrabexItemDtl (";
         newSql += "sCompanyCode, ";
         newSql += "sItemCode ";
         newSql += ")";
         colSql.Add(newSql);
         // Single-column keys like this one accept NULL, so a line without a job code passes.
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexJob FOREIGN KEY(";
         newSql += "sJobCode ";
         newSql += ") REFERENCES jalrabexJob (";
         newSql += "sJobCode ";
         newSql += ")";
         colSql.Add(newSql);
         // The names differ here: sStockLocation matches sLocationCode in jalrabexLocation, paired
         // with the warehouse code, so a location is valid only within its own warehouse.
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexLocation FOREIGN KEY(";
         newSql += "sStockLocation, ";
         newSql += "sWarehouseCode ";
         newSql += ") REFERENCES jalrabexLocation (";
         newSql += "sLocationCode, ";
         newSql += "sWarehouseCode ";
         newSql += ")";
         colSql.Add(newSql);
         // Ties each line to a header row in jalrabexRO; both columns are NOT NULL, so this key is
         // checked on every row.
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexRO FOREIGN KEY(";
         newSql += "sCompanyCode, ";
         newSql += "sRONum ";
         newSql += ") REFERENCES jalrabexRO (";
         newSql += "sCompanyCode, ";
         newSql += "sRONum ";
         newSql += ")";
         colSql.Add(newSql);
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexTax FOREIGN KEY(";
         newSql += "sTaxCode ";
         newSql += ") REFERENCES jalrabexTax (";
         newSql += "sTaxCode ";
         newSql += ")";
         colSql.Add(newSql);
         // The warehouse is also checked on its own. A line with a warehouse but a NULL location
         // skips the composite location key, yet this key still validates it.
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtl_jalrabexWarehouse FOREIGN KEY(";
         newSql += "sWarehouseCode ";
         newSql += ") REFERENCES jalrabexWarehouse (";
         newSql += "sWarehouseCode ";
         newSql += ")";
         colSql.Add(newSql);
         // The debit and credit columns both point at jalrabexChart. Each key needs its own
         // constraint name, because names must be unique in the database.
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtlCredit_jalrabexChart FOREIGN KEY(";
         newSql += "sROChartCredit ";
         newSql += ") REFERENCES jalrabexChart (";
         newSql += "sChartCode ";
         newSql += ")";
         colSql.Add(newSql);
         newSql = "ALTER TABLE jalrabexRODtl ADD CONSTRAINT FK_jalrabexRODtlDebit_jalrabexChart FOREIGN KEY(";
         newSql += "sROChartDebit ";
         newSql += ") REFERENCES jalrabexChart (";
         newSql += "sChartCode ";
         newSql += ")";
         colSql.Add(newSql);
         return colSql;
      }
      #endregion
   }

	/// <summary>
	/// Each name property returns a string identical to its own name, so callers can name columns
	/// without literals. The MaxLength properties copy the nvarchar sizes from CreateTableSQL.
	/// </summary>
	public class RODtlDCSchema {
		public static string iRODtl_id{get {return "iRODtl_id";} }
		public static string sCompanyCode{get {return "sCompanyCode";} }
		public static string sRONum{get {return "sRONum";} }
		public static string iRODtlLine{get {return "iRODtlLine";} }
		public static string sRODtlSN{get {return "sRODtlSN";} }
		public static string sItemCode{get {return "sItemCode";} }
		public static string sRODtlDescription{get {return "sRODtlDescription";} }
		public static string nRODtlQty{get {return "nRODtlQty";} }
		public static string nRODtlPrice{get {return "nRODtlPrice";} }
		public static string nRODtlAmount{get {return "nRODtlAmount";} }
		public static string sRODtlUOM{get {return "sRODtlUOM";} }
		public static string sUOMCode{get {return "sUOMCode";} }
		public static string sTaxCode{get {return "sTaxCode";} }
		public static string nRODtlTAmt{get {return "nRODtlTAmt";} }
		public static string nRODtlTGst{get {return "nRODtlTGst";} }
		public static string nRODtlTTotal{get {return "nRODtlTTotal";} }
		public static string nRODtlAAmt{get {return "nRODtlAAmt";} }
		public static string nRODtlAGst{get {return "nRODtlAGst";} }
		public static string nRODtlATotal{get {return "nRODtlATotal";} }
		public static string sRODtlRefNum{get {return "sRODtlRefNum";} }
		public static string iRODtlRefLine{get {return "iRODtlRefLine";} }
		public static string sWarehouseCode{get {return "sWarehouseCode";} }
		public static string sStockLocation{get {return "sStockLocation";} }
		public static string sStockLot{get {return "sStockLot";} }
		public static string sJobCode{get {return "sJobCode";} }
		public static string sCostCode{get {return "sCostCode";} }
		public static string isROItemInventory{get {return "isROItemInventory";} }
		public static string isROItemRemark{get {return "isROItemRemark";} }
		public static string sROChartDebit{get {return "sROChartDebit";} }
		public static string sROChartCredit{get {return "sROChartCredit";} }
		public static string sRODtlRemark{get {return "sRODtlRemark";} }
		public static string sInsert_id{get {return "sInsert_id";} }
		public static string dtInsert_dt{get {return "dtInsert_dt";} }
		public static string sLastUpdate_id{get {return "sLastUpdate_id";} }
		public static string dtLastUpdate_dt{get {return "dtLastUpdate_dt";} }
		public static string iConcurrency_id{get {return "iConcurrency_id";} }
		/// <summary>
		/// A length of 0 marks a column that is not character data, such as this int key, rather
		/// than a zero-length limit.
		/// </summary>
		public static int iRODtl_idMaxLength{get {return 0;} }
		public static int sCompanyCodeMaxLength{get {return 4;} }
		public static int sRONumMaxLength{get {return 20;} }
		public static int iRODtlLineMaxLength{get {return 0;} }
		public static int sRODtlSNMaxLength{get {return 5;} }
		public static int sItemCodeMaxLength{get {return 50;} }
		/// <summary>
		/// Must equal the nvarchar(1000) in CreateTableSQL; changing one without the other lets
		/// values pass here that the column rejects, or the reverse.
		/// </summary>
		public static int sRODtlDescriptionMaxLength{get {return 1000;} }
		public static int nRODtlQtyMaxLength{get {return 0;} }
		public static int nRODtlPriceMaxLength{get {return 0;} }
		public static int nRODtlAmountMaxLength{get {return 0;} }
		public static int sRODtlUOMMaxLength{get {return 20;} }
		public static int sTaxCodeMaxLength{get {return 10;} }
		public static int nRODtlTAmtMaxLength{get {return 0;} }
		public static int nRODtlTGstMaxLength{get {return 0;} }
		public static int nRODtlTTotalMaxLength{get {return 0;} }
		public static int nRODtlAAmtMaxLength{get {return 0;} }
		public static int nRODtlAGstMaxLength{get {return 0;} }
		public static int nRODtlATotalMaxLength{get {return 0;} }
		public static int sRODtlRefNumMaxLength{get {return 20;} }
		public static int iRODtlRefLineMaxLength{get {return 0;} }
		public static int sWarehouseCodeMaxLength{get {return 10;} }
		public static int sStockLocationMaxLength{get {return 10;} }
		public static int sStockLotMaxLength{get {return 10;} }
		public static int sJobCodeMaxLength{get {return 20;} }
		public static int sCostCodeMaxLength{get {return 20;} }
		public static int isROItemInventoryMaxLength{get {return 0;} }
		public static int isROItemRemarkMaxLength{get {return 0;} }
		public static int sROChartDebitMaxLength{get {return 20;} }
		public static int sROChartCreditMaxLength{get {return 20;} }
		/// <summary>
		/// -1 stands for the unbounded ntext remark column and is not a real limit, unlike the
		/// positive sizes above.
		/// </summary>
		public static int sRODtlRemarkMaxLength{get {return -1;} }
		public static int sInsert_idMaxLength{get {return 50;} }
		public static int dtInsert_dtMaxLength{get {return 0;} }
		public static int sLastUpdate_idMaxLength{get {return 50;} }
		public static int dtLastUpdate_dtMaxLength{get {return 0;} }
		public static int iConcurrency_idMaxLength{get {return 0;} }
	}
}
