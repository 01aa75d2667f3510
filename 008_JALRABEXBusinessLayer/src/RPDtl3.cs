/*
 * Builds and runs the schema for the jalrabexRPDtl3 table: a CREATE TABLE statement with its
 * primary key, and a list of ALTER TABLE statements adding foreign keys, each run on a caller's
 * connection through VALNOLIAUtility. Creating the table and adding its keys are separate calls,
 * so the referenced tables must exist before CreateForeignKey runs.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
#region RPDtl3
	/// <summary>
	/// Adds only static schema helpers; row access comes from RPDtl3DC.
	/// </summary>
	public class RPDtl3 : RPDtl3DC
	{
	    #region Constructor
	    public RPDtl3()
	    {
	        
	    }
	    public RPDtl3(SqlConnection cn) : base(cn)
	    {
	        
	    }
	    #endregion
	    #region Methods
	    public static void CreateTable(SqlConnection cn)
	    {
	        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
	    } 
	    public static string CreateTableSQL() 
	    {
	        // Only iRPDtl_id, sCompanyCode and sRPNum are NOT NULL. The exchange rate keeps six
	        // decimals, the amounts two.
	        string sql= "CREATE TABLE jalrabexRPDtl3 (";
	        sql += "[iRPDtl_id] int NOT NULL, ";
	        sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
	        sql += "[sRPNum] nvarchar(20) NOT NULL, ";
	        sql += "[sChartCode] nvarchar(20) NULL, ";
	        sql += "[sRPDtlDescription] nvarchar(1000) NULL, ";
	        sql += "[nRPDtlExchange] numeric(18, 6) NULL, ";
	        sql += "[sCurrencyCode] nvarchar(3) NULL, ";
	        sql += "[nRPDtlTAmt] numeric(14, 2) NULL, ";
	        sql += "[nRPDtlAAmt] numeric(14, 2) NULL, ";
	        sql += "[nRPDtlPayTAmt] numeric(14, 2) NULL, ";
	        sql += "[nRPDtlPayAAmt] numeric(14, 2) NULL, ";
	        sql += "[sInsert_id] nvarchar(50) NULL, ";
	        sql += "[dtInsert_dt] datetime NULL, ";
	        sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
	        sql += "[dtLastUpdate_dt] datetime NULL, ";
	        sql += "[iConcurrency_id] smallint NULL ";
	        
	        sql += ", CONSTRAINT PK_jalrabexRPDtl3 PRIMARY KEY (";
	        sql += "iRPDtl_id ";
	        sql += ") ";
	        
	        sql += ")";
	        return sql;
	    }   
	    public static void CreateForeignKey(SqlConnection cn)
	    {
	        List<string> sqls = CreateForeignKeySQL();
	        // Runs the statements one call at a time, in list order.
	        foreach (string sql in sqls)
	        {
	            VALNOLIAUtility.ExecuteNonQuery(sql, cn);
	        }
	    }
	    public static List<string> CreateForeignKeySQL() 
	    {
	        List<string> sql = new List<string>();
	        string s;
	        
	        s = "ALTER TABLE jalrabexRPDtl3 ADD CONSTRAINT FK_jalrabexRPDtl3_jalrabexChart FOREIGN KEY(";
	        s += "sChartCode ";
	        s += ") REFERENCES jalrabexChart (";
	        s += "sChartCode ";
	        s += ")";
	        sql.Add(s);
	        
	        s = "ALTER TABLE jalrabexRPDtl3 ADD CONSTRAINT FK_jalrabexRPDtl3_jalrabexCurrency FOREIGN KEY(";
	        s += "sCurrencyCode ";
	        s += ") REFERENCES jalrabexCurrency (";
	        s += "sCurrencyCode ";
	        s += ")";
	        sql.Add(s);
	        
	        // Composite key: jalrabexRP must have a primary or unique key on (sCompanyCode,
	        // sRPNum) for SQL Server to accept this constraint.
	        s = "ALTER TABLE jalrabexRPDtl3 ADD CONSTRAINT FK_jalrabexRPDtl3_jalrabexRP FOREIGN KEY(";
	        s += "sCompanyCode, ";
	        s += "sRPNum ";
	        s += ") REFERENCES jalrabexRP (";
	        s += "sCompanyCode, ";
	        s += "sRPNum ";
	        s += ")";
	        sql.Add(s);
	        
	        return sql;
	    }
	    #endregion
	}
#endregion RPDtl3
}
