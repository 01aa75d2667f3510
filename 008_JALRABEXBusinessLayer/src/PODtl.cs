/*
 * Builds and runs SQL Server statements that define the jalrabexPODtl table. CreateTableSQL
 * concatenates the column list, using names from PODtlDCSchema, with a primary key on iPODtl_id
 * and a unique key on (iPODtlLine, sCompanyCode, sPONum). CreateTable runs that text on the
 * caller's connection through VALNOLIAUtility.ExecuteNonQuery. CreateForeignKeySQL returns four
 * ALTER TABLE statements, and CreateForeignKey runs them in list order on the same connection.
 */
#region Generated Code
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer {
// DataContainer: PODtl
public class PODtl : PODtlDC 
{
	//---------------------------------------------------------------------
	// Constructors
	//---------------------------------------------------------------------
	public PODtl() : base() {}
	public PODtl(SqlConnection cn) : base(cn) {}
	
	/// <summary>
	/// The CREATE TABLE has no existence check, so SQL Server rejects a second call against the
	/// same database.
	/// </summary>
	public static void CreateTable(SqlConnection cn) 
	{
	   
	    VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
	}
	
	public static string CreateTableSQL()
	{
		string sql = "CREATE TABLE jalrabexPODtl (";
		// Attributes
		sql += "[" + PODtlDCSchema.iPODtl_id + "] int NOT NULL, ";
		// Only the id and the three unique-key columns are NOT NULL, so every row can be told
		// apart by either key.
		sql += "[" + PODtlDCSchema.iPODtlLine + "] int NOT NULL, ";
		sql += "[" + PODtlDCSchema.sCompanyCode + "] nvarchar(4) NOT NULL, ";
		sql += "[" + PODtlDCSchema.sPONum + "] nvarchar(20) NOT NULL, ";
		sql += "[" + PODtlDCSchema.sPODtlSN + "] nvarchar(5) NULL, ";
		sql += "[" + PODtlDCSchema.sItemCode + "] nvarchar(50) NULL, ";
		sql += "[" + PODtlDCSchema.sPODtlDescription + "] nvarchar(1000) NULL, ";
		// numeric(18, 6) allows 12 digits before the point and 6 after, for example
		// 123456789012.123456.
		sql += "[" + PODtlDCSchema.nPODtlQty + "] numeric(18, 6) NULL, ";
		sql += "[" + PODtlDCSchema.nPODtlPrice + "] numeric(18, 6) NULL, ";
		sql += "[" + PODtlDCSchema.nPODtlAmount + "] numeric(18, 6) NULL, ";
		sql += "[" + PODtlDCSchema.sPODtlUOM + "] nvarchar(20) NULL, ";
		sql += "[" + PODtlDCSchema.sUOMCode + "] nvarchar(20) NULL, ";
		sql += "[" + PODtlDCSchema.sTaxCode + "] nvarchar(10) NULL, ";
		// numeric(14, 2) allows 12 digits before the point and 2 after, so SQL Server rounds a
		// value such as 10.125 to two places when it is stored.
		sql += "[" + PODtlDCSchema.nPODtlTAmt + "] numeric(14, 2) NULL, ";
		sql += "[" + PODtlDCSchema.nPODtlTGst + "] numeric(14, 2) NULL, ";
		sql += "[" + PODtlDCSchema.nPODtlTTotal + "] numeric(14, 2) NULL, ";
		sql += "[" + PODtlDCSchema.sJobCode + "] nvarchar(20) NULL, ";
		sql += "[" + PODtlDCSchema.sCostCode + "] nvarchar(20) NULL, ";
		sql += "[" + PODtlDCSchema.sPODtlRemark + "] ntext NULL, ";
		sql += "[" + PODtlDCSchema.isPOItemRemark + "] bit NULL, ";
		sql += "[" + PODtlDCSchema.sInsert_id + "] nvarchar(50) NULL, ";
		sql += "[" + PODtlDCSchema.dtInsert_dt + "] datetime NULL, ";
		sql += "[" + PODtlDCSchema.sLastUpdate_id + "] nvarchar(50) NULL, ";
		sql += "[" + PODtlDCSchema.dtLastUpdate_dt + "] datetime NULL, ";
		// This column has no trailing comma because each constraint clause below starts with its
		// own comma.
		sql += "[" + PODtlDCSchema.iConcurrency_id + "] smallint NULL ";
		// Primary Keys
		sql += ", CONSTRAINT PK_jalrabexPODtl PRIMARY KEY (";
		// Key columns are written without the square brackets used in the column list.
		sql += PODtlDCSchema.iPODtl_id + " ";
		sql += ") ";
		// Alternate Keys
		sql += ", CONSTRAINT IX_jalrabexPODtl UNIQUE (";
		sql += PODtlDCSchema.iPODtlLine + ", ";
		sql += PODtlDCSchema.sCompanyCode + ", ";
		sql += PODtlDCSchema.sPONum + " ";
		sql += ") ";
		sql += ")";

		return sql;
	}
	
    public static void CreateForeignKey(SqlConnection cn)
	{
	    List<string> sqlList = CreateForeignKeySQL();
		// No transaction wraps this loop, so each ALTER TABLE stands on its own.
		foreach(string sql in sqlList)
		    VALNOLIAUtility.ExecuteNonQuery(sql, cn);
	}

	/// <summary>
	/// Each statement assumes jalrabexPODtl and the referenced table already exist. Run CreateTable
	/// for this table and for the item, job, order and tax tables first.
	/// </summary>
	public static List<string> CreateForeignKeySQL()
	{
		List<string> st = new List<string>();
		string sql;

		// The item key is matched on both columns; under SQL Server rules, a row whose sItemCode
		// is NULL is not checked against jalrabexItemDtl.
		sql = "ALTER TABLE jalrabexPODtl ADD CONSTRAINT FK_jalrabexPODtl_jalrabexItemDtl FOREIGN KEY(";
		sql += PODtlDCSchema.sCompanyCode + ", ";
		sql += PODtlDCSchema.sItemCode + " ";
		sql += ") REFERENCES jalrabexItemDtl (";
		sql += "sCompanyCode, ";
		sql += "sItemCode ";
		sql += ")";
		st.Add(sql);

		// Job codes are matched on sJobCode alone, without the company code.
		sql = "ALTER TABLE jalrabexPODtl ADD CONSTRAINT FK_jalrabexPODtl_jalrabexJob FOREIGN KEY(";
		sql += PODtlDCSchema.sJobCode + " ";
		sql += ") REFERENCES jalrabexJob (";
		sql += "sJobCode ";
		sql += ")";
		st.Add(sql);

		// Both columns are NOT NULL, so every row must match an existing jalrabexPO row.
		sql = "ALTER TABLE jalrabexPODtl ADD CONSTRAINT FK_jalrabexPODtl_jalrabexPO FOREIGN KEY(";
		sql += PODtlDCSchema.sCompanyCode + ", ";
		sql += PODtlDCSchema.sPONum + " ";
		sql += ") REFERENCES jalrabexPO (";
		sql += "sCompanyCode, ";
		sql += "sPONum ";
		sql += ")";
		st.Add(sql);

		sql = "ALTER TABLE jalrabexPODtl ADD CONSTRAINT FK_jalrabexPODtl_jalrabexTax FOREIGN KEY(";
		sql += PODtlDCSchema.sTaxCode + " ";
		sql += ") REFERENCES jalrabexTax (";
		sql += "sTaxCode ";
		sql += ")";
		st.Add(sql);
		return st;
	}
}
}
#endregion
